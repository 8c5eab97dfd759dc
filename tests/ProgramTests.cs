/*
 * Tests the scraper end to end: each case writes a page to a temporary file, runs Program.Main on
 * that path and compares what Main printed to the console.
 */
using System;
using System.IO;
using Xunit;

namespace gscrapper.Tests
{
    public class ProgramTests
    {
        // A marker as it stands in a page, and the one character the program skips after it.
        const string Marker = @"\n,null,null,null,null,\x";

        static string Run(string page)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, page);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is shared by the whole process, so finally puts it back even if Main
            // throws; otherwise later tests would write into this writer.
            Console.SetOut(output);
            try { gscrapper.Program.Main(new[] { path }); }
            finally { Console.SetOut(console); File.Delete(path); }
            return output.ToString();
        }

        [Fact]
        public void PrintsTheValueAfterEachMarker()
        {
            Assert.Equal("first\nsecond\n", Run("<p>" + Marker + "first,x" + Marker + "second,</p>"));
        }

        /// <summary>
        /// Cases: a value with a backslash or of one character prints nothing, only the first of
        /// two values prints, and text without a marker prints nothing.
        /// </summary>
        [Theory]
        [InlineData(Marker + @"a\b,", "")]
        [InlineData(Marker + "a,", "")]
        [InlineData(Marker + "one,two,", "one\n")]
        [InlineData("one,two,", "")]
        public void KeepsOnlyTheFirstValueOfMoreThanOneCharacterWithoutBackslash(string page, string expected)
        {
            Assert.Equal(expected, Run(page));
        }
    }
}
