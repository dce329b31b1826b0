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
            File.WriteAllLines(input, new[] { "input=2", "input=-1.5" });

            Assert.Equal(0, Program.Main(new[] { input, result }));
            Assert.Equal("output=2.25", File.ReadAllText(result).Trim());
        }

        [Fact]
        public void FailsOnLineThatIsNoNumber()
        {
            string input = Path.GetTempFileName();
            string result = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllLines(input, new[] { "input=2", "input=two" });

            Assert.Equal(-1, Program.Main(new[] { input, result }));
            Assert.False(File.Exists(result));
        }
    }
}
