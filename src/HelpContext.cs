namespace MultiConvert
{
    /// <summary>
    /// class HelpContext um den ausgabe in der Konsole noch mehr auf msdn zu halten
    /// </summary>
    class HelpContext
    {
        /// <summary>
        /// Same method names as listed in the help text.
        /// </summary>
        internal enum Methodes : uint { asm2par_simpl, psm2dxf, doc2pdf, doc2doc }
        internal static string maintext;
        
        public HelpContext()
        {
            // Static text, reassigned by every constructor call.
            maintext =
@"MultiConvert.exe ConvertMethod=[METHODE] 
                 FromFileName=[PATH] 
                 ToFileName=[PATH] 

METHODES:        asm2par_simpl 
                 psm2dxf 
                 doc2pdf 
                 doc2doc 
";
        }

        /// <summary>
        /// Hides object.ToString rather than overriding it; the implicit conversion below calls
        /// this version.
        /// </summary>
        public string ToString()
        {
            return maintext;
        }

        public static implicit operator string( HelpContext help )
        {
            return help.ToString();
        }
    }
}
