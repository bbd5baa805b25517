/*
 * Parses arguments of the form Key=Value into the method, source and target names, and resolves
 * bare file names against the working directory read at construction. FromFileName, ToFileName and
 * ConvertMethod are recognised, and "help", "--help" and "-h" set GetHelp. Other arguments are
 * ignored, and a repeated key keeps its last value.
 */
namespace MultiConvert
{
    using System;
    using System.IO;

    public class MultiConvertParameters
    {
        /// <summary>
        /// Read once when the object is created, so later changes of the working directory do not
        /// affect FromFile or ToFile.
        /// </summary>
        string CurDir = Environment.CurrentDirectory;

        public string ConvertMethod { get; set; }

        public bool GetHelp { get; set; }

        string fromFileName;
        string toFileName;

        char[] Separator = new char[] { '=' };
        string[] SubPhrase;

        public MultiConvertParameters( string[] args )
        {
            GetHelp = false;


            for ( int i = 0 ; i < args.Length ; i++ )
            {
                // Splitting into at most two parts keeps any further '=' in the value:
                // "ToFileName=a=b.dxf" gives key "ToFileName" and value "a=b.dxf".
                SubPhrase = args[ i ].Split( Separator, 2 );

                switch ( SubPhrase[ 0 ] )
                {
                    case "FromFileName":
                        fromFileName = SubPhrase[ 1 ];
                        break;
                    case "ToFileName":
                        toFileName = SubPhrase[ 1 ];
                        break;
                    case "ConvertMethod":
                        ConvertMethod = SubPhrase[ 1 ];
                        break;
                    case "help":
                        GetHelp = true;
                        break;
                    case "--help":
                        GetHelp = true;
                        break;
                    case "-h":
                        GetHelp = true;
                        break;
                }
            }
        }

        public string FromFile
        {
            get
            {
                // A bare name has an empty directory part and is placed in the working directory,
                // e.g. "part.psm" with CurDir X gives X\part.psm; a name with any directory part,
                // relative or absolute, is returned unchanged.
                if ( FromDirectory.Length == 0 )
                {
                    return CurDir + "\\" + fromFileName;
                }
                else
                    return fromFileName;
            }
        }

        public string FromExtension
        {
            get
            {
                // Returns the extension with its leading dot, e.g. ".asm", which Main switches on.
                return Path.GetExtension( fromFileName );
            }
        }
        public string FromDirectory
        {
            get
            {
                return Path.GetDirectoryName( fromFileName );
            }
        }

        public string ToFile
        {
            get
            {
                // Same rule as FromFile, applied to the target name.
                if ( ToDirectory.Length == 0 )
                {
                    return CurDir + "\\" + toFileName;
                }
                else
                    return toFileName;
            }
        }

        public string ToDirectory
        {
            get
            {
                return Path.GetDirectoryName( toFileName );
            }
        }
    }
}
