/*
 * Converts a one-line letter by each Word method and checks the stub's output. Opening the letter
 * updates its one header's fields once, and CloseDocuments leaves one of two opened documents.
 */
namespace MultiConvert.Tests
{
    using System.IO;
    using Xunit;

    public class WordTests
    {
        [Theory]
        [InlineData( "doc2pdf", ".pdf", WDSaveFormat.wdFormatPDF )]
        [InlineData( "doc2doc", ".copy.doc", WDSaveFormat.wdFormatDocument )]
        public void ConvertSavesInTheFormatAfterTheHeaderFieldsAreUpdated( string method, string extension, WDSaveFormat format )
        {
            string letter = Program.Write( "letter.doc", "Dear reader" );

            string output = Program.Convert( method, letter, extension );

            Assert.Contains( method + " Conversion successful", output );
            // The text ends with a newline because Write uses WriteAllLines.
            Assert.Equal( format + "\nDear reader\n", File.ReadAllText( Path.ChangeExtension( letter, extension ) ) );

            MSWordWrapper word = new MSWordWrapper();
            word.OpenDocument( letter );
            Assert.Equal( 1, ( ( MswFields ) word.Application.ActiveDocument.Sections.Item( 1 ).Headers.Item( 1 ).Range.Fields ).Updates );

            word.OpenDocument( letter );
            word.CloseDocuments();
            Assert.Equal( 1, word.Documents.Count );
        }
    }
}
