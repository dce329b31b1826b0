using System;
using System.Globalization;
using System.IO;

namespace ExampleAddinExternalSolver
{
    /// <summary>
    // Example solver that reads a number from a textfile
    // and writes its square as a result to a result file.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// The main entry point for the program.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        /// <returns>0 if succesfull, -1 if failed.</returns>
        public static int Main(string[] args)
        {
            double input = 0.0;
            double result = 0.0;

            string readLine = "";

            try
            {
                // This examples simulates a slow algorithm
                System.Threading.Thread.Sleep(10000);

                // A missing argument throws IndexOutOfRangeException, which is caught below and
                // turns into return code -1.
                string filePathInput = args[0];
                string filePathResult = args[1];

                using TextReader readerInput = new StreamReader(filePathInput);

                // Every line is parsed and each one overwrites input, so the number on the last
                // line wins; one line that fails to parse makes the whole run fail.
                while ((readLine = readerInput.ReadLine()) != null)
                {
                    input = double.Parse(readLine.Replace("input=", ""), CultureInfo.InvariantCulture);
                }

                readerInput.Close();

                // The square can grow past double's range, e.g. 1e200 squared gives Infinity, and
                // that value is still written.
                result = input * input;

                TextWriter writer = new StreamWriter(filePathResult);
                writer.WriteLine("output=" + result.ToString(CultureInfo.InvariantCulture));
                writer.Close();
            }
            catch (Exception ex)
            {
                // Only the message is printed and the exit code carries the failure to the caller.
                Console.Out.WriteLine(ex.Message);
                return -1;
            }
            return 0;
        }
    }
}
