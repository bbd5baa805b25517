/*
 * Runs one conversion from the command line: parse the arguments, pick a wrapper by the source
 * file's extension, run the wrapper lifecycle in order and print a summary. Any exception in that
 * sequence, including ConvertException from an unknown extension or a failed open, is caught and
 * only its message is printed between dash lines.
 */
namespace MultiConvert
{
    using System;
    using System.IO;

    class MultiConvertMain
    {
        static MultiConvertParameters Parameters;

        static MultiConvertApplicationWrapper Framework;

        static string LineMessage;

        static void Main( string[] args )
        {

            Console.ForegroundColor= ConsoleColor.Yellow;
            Parameters = new MultiConvertParameters( args );

            // Help is printed when asked for or when no method was given; the conversion attempt
            // below still runs afterwards.
            if ( Parameters.GetHelp || Parameters.ConvertMethod == null )
            {
                Console.WriteLine( new HelpContext() );
            }

            try
            {

                // The extension keeps its dot and is matched case-sensitively, so "part.ASM" falls
                // to the default branch and throws.
                switch ( Parameters.FromExtension )
                {
                    case ".asm":
                        Framework = MultiConvertApplicationWrapper.ApplicationFactory( "SolidEdge.Application" );
                        break;

                    case ".psm":
                        Framework = MultiConvertApplicationWrapper.ApplicationFactory( "SolidEdge.Application" );
                        break;

                    case ".doc":
                        Framework = MultiConvertApplicationWrapper.ApplicationFactory( "Word.Application" );
                        break;

                    default:
                        throw new ConvertException( string.Format( MultiConvert.Properties.Resources.ExNoApplication
                                    , Parameters.FromExtension ) );
                }

                Framework.ArrangeApplication();

                Framework.OpenDocument( Parameters.FromFile );

                // Removes any existing target before converting; any error from the delete is
                // ignored.
                try { File.Delete( Parameters.ToFile ); } catch { }

                // A document type with no matching converter leaves Document null; conversion is
                // then skipped and LineMessage stays null.
                if ( Framework.Document != null )
                {
                    LineMessage = Framework.ConvertDocument( Parameters.ConvertMethod, Parameters.ToFile );
                }

                Framework.CloseDocuments();

                Framework.ReArrangeApplication();

                // The cast makes 55 dashes, and the string conversion lets + join them to the
                // title.
                Console.WriteLine( ( DashLine ) 55 + "--- MulitConvert ---" );
                Console.WriteLine( DateTime.Now );
                Console.WriteLine( Parameters.ConvertMethod + " " + LineMessage );
                Console.WriteLine( Parameters.FromFile + " to " + Parameters.ToFile );
                Console.WriteLine( ( DashLine ) 75 );
            }
            catch ( Exception ex )
            {
                Console.WriteLine( ( DashLine ) 55 + "--- MulitConvert ---" );
                Console.WriteLine( DateTime.Now );
                Console.WriteLine( ex.Message );
                Console.WriteLine( ( DashLine ) 75 );
            }
        }
    }
}
