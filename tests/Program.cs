// The tests redirect Console, so they run one at a time.
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace MultiConvert.Tests
{
    using System;
    using System.IO;

    static class Program
    {
        /// <summary>
        /// Runs MultiConvert.exe's entry point with the arguments of a command line and returns
        /// what it prints.
        /// </summary>
        internal static string Run( params string[] args )
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut( output );
            try
            {
                typeof( MultiConvertParameters ).Assembly.EntryPoint.Invoke( null, new object[] { args } );
            }
            finally
            {
                Console.SetOut( console );
            }
            return output.ToString();
        }

        /// <summary>
        /// Writes the lines to a file of that name in a new folder and returns its path.
        /// </summary>
        internal static string Write( string name, params string[] lines )
        {
            string folder = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
            Directory.CreateDirectory( folder );
            string path = Path.Combine( folder, name );
            File.WriteAllLines( path, lines );
            return path;
        }

        /// <summary>
        /// Converts fromFile by the method to the file beside it with the extension toExtension,
        /// and returns what the program prints.
        /// </summary>
        internal static string Convert( string method, string fromFile, string toExtension )
        {
            return Run( "ConvertMethod=" + method, "FromFileName=" + fromFile, "ToFileName=" + Path.ChangeExtension( fromFile, toExtension ) );
        }
    }
}
