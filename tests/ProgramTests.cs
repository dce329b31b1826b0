/*
 * Tests that Program.Main squares the last "input=" value into the result file, keeps dot decimals
 * under a comma culture, and returns -1 without writing on a non-numeric line.
 */
using System.Globalization;
using System.IO;
using Xunit;

namespace ExampleAddinExternalSolver.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void WritesSquareOfLastInput()
        {
            string input = Path.GetTempFileName();
            string result = Path.GetTempFileName();
            // Only the last value counts: (-1.5)² gives 2.25, whereas 2 would give 4.
            File.WriteAllLines(input, new[] { "input=2", "input=-1.5" });

            Assert.Equal(0, Program.Main(new[] { input, result }));
            Assert.Equal("output=2.25", File.ReadAllText(result).Trim());
        }

        [Fact]
        public void ReadsAndWritesDotDecimalsUnderCommaCulture()
        {
            string input = Path.GetTempFileName();
            string result = Path.GetTempFileName();
            File.WriteAllLines(input, new[] { "input=-1.5" });
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma decimal separator, so culture-dependent parsing or formatting
            // would break "-1.5" or "2.25".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(0, Program.Main(new[] { input, result }));
            }
            finally
            {
                // Restoring in finally stops the culture leaking into other tests if Main throws.
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal("output=2.25", File.ReadAllText(result).Trim());
        }

        [Fact]
        public void FailsOnLineThatIsNoNumber()
        {
            string input = Path.GetTempFileName();
            // Unlike GetTempFileName, a random name creates no file, so File.Exists below shows
            // whether Main wrote one.
            string result = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllLines(input, new[] { "input=2", "input=two" });

            Assert.Equal(-1, Program.Main(new[] { input, result }));
            Assert.False(File.Exists(result));
        }
    }
}
