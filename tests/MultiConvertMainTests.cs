/*
 * Runs the program end to end through Program.Run and Program.Convert and checks its printed text.
 * Help arguments print the help first and then go on to a run that finds no wrapper. Parameters
 * split at the first '=', a repeated name keeps its last value, and bare file names are joined to
 * the working directory. An unknown extension, an unknown method and an absent file are each
 * reported.
 */
namespace MultiConvert.Tests
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using Xunit;

    public class MultiConvertMainTests
    {
        [Theory]
        [InlineData( "help" )]
        [InlineData( "--help" )]
        [InlineData( "-h" )]
        [InlineData( "ToFileName=letter.pdf" )]
        public void HelpIsPrintedAndTheRunGoesOn( string argument )
        {
            string output = Program.Run( argument );

            // HelpContext converts to the help text implicitly, and the banner must come after
            // that text.
            string help = new HelpContext();
            Assert.StartsWith( help, output );
            Assert.Contains( "--- MulitConvert ---", output.Substring( help.Length ) );
            // Even with no FromFileName, the run goes on to the wrapper lookup and reports that no
            // wrapper fits.
            Assert.Contains( "No ApplicationWrapper for File-Extension ", output );
        }

        [Fact]
        public void UnknownFileTypeIsReportedBetweenTheBanners()
        {
            string notes = Program.Write( "notes.txt", "a note" );

            string output = Program.Convert( "doc2pdf", notes, ".pdf" );

            // Expects the banner, one line of any text, the .txt message, then a rule of exactly
            // 75 dashes; \r?\n accepts either line ending.
            Assert.Matches( new Regex( "--- MulitConvert ---\r?\n.*\r?\nNo ApplicationWrapper for File-Extension .txt\r?\n-{75}" ), output );
        }

        [Fact]
        public void ParametersSplitAtTheFirstEqualsAndJoinBareNamesToTheWorkingDirectory()
        {
            MultiConvertParameters parameters = new MultiConvertParameters( new[] {
                "ConvertMethod=doc2pdf", "ConvertMethod=a=b", "FromFileName=letter.doc", "ToFileName=/out/letter.pdf" } );

            Assert.Equal( "a=b", parameters.ConvertMethod );
            // A bare name gets the working directory and a backslash, while a name with a path
            // stays as given.
            Assert.Equal( Environment.CurrentDirectory + "\\letter.doc", parameters.FromFile );
            Assert.Equal( "/out/letter.pdf", parameters.ToFile );
        }

        [Theory]
        [InlineData( "frame.asm", "occurrence A" )]
        [InlineData( "bracket.psm", "face top plane 100" )]
        [InlineData( "letter.doc", "Dear reader" )]
        public void AMethodThatTheConverterLacksIsNotImplemented( string name, string line )
        {
            // Each of the three wrappers (.asm, .psm, .doc) reaches its converter, which reports
            // doc2xls as not implemented.
            string output = Program.Convert( "doc2xls", Program.Write( name, line ), ".xls" );

            Assert.Contains( "doc2xls No conversion implemented for this convertmethod!", output );
        }

        [Fact]
        public void AMissingFileIsReported()
        {
            // Write serves only to make a fresh folder; frame.asm and letter.doc are never created
            // in it.
            string folder = Path.GetDirectoryName( Program.Write( "other.txt" ) );
            string frame = Path.Combine( folder, "frame.asm" );
            string letter = Path.Combine( folder, "letter.doc" );

            Assert.Contains( "Can not open File " + frame, Program.Convert( "asm2par_simpl", frame, ".par" ) );
            // Word's error carries the text of the exception from reading the absent file,
            // including its path.
            string output = Program.Convert( "doc2pdf", letter, ".pdf" );
            Assert.Contains( "Could not find file", output );
            Assert.Contains( letter, output );
        }
    }
}
