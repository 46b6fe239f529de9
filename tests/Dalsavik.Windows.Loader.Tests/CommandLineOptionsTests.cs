/*
 * Checks how CommandLineOptions parses the loader's arguments: each switch sets only its own flag,
 * the process id option reads the value after it, and an unknown switch makes the parse fail.
 */
using System.Linq;
using CommandLine;
using Xunit;

namespace Dalsavik.Windows.Loader.Tests
{
    public class CommandLineOptionsTests
    {
        /// <summary>
        /// Parses as App.Main and SignalExternalCommandLineArgs do; null when the strict parse fails.
        /// </summary>
        private static CommandLineOptions Parse(params string[] args)
        {
            var options = new CommandLineOptions();
            // The factory returns the very instance the parser fills, so options holds the parsed
            // values whenever Tag is Parsed.
            return Parser.Default.ParseArguments(() => options, args).Tag == ParserResultType.Parsed ? options : null;
        }

        [Theory]
        [InlineData("--minimized")]
        [InlineData("--close")]
        [InlineData("--exit")]
        [InlineData("--logout")]
        [InlineData("--start")]
        [InlineData("--show")]
        public void EachSwitchSetsItsOwnFlagOnly(string arg)
        {
            // Must stay in the same order as the property array below. For "--exit" the expected
            // sequence is false, false, true, false, false, false.
            var switches = new[] { "--minimized", "--close", "--exit", "--logout", "--start", "--show" };
            CommandLineOptions options = Parse(arg);

            Assert.Equal(switches.Select(s => s == arg), new[] { options.Minimized, options.Close, options.Exit, options.Lougout, options.Start, options.Show });
        }

        [Fact]
        public void PidTakesItsValueAfterTheExecutablePath()
        {
            // The executable path comes first, as it does in the process's own arguments, and must
            // not stop the parse.
            CommandLineOptions options = Parse(@"C:\Dalsavik\Dalsavik.Windows.Loader.exe", "-i", "work", "--start");

            Assert.Equal("work", options.ProcessID);
            Assert.True(options.Start);
        }

        [Fact]
        public void UnknownSwitchFailsTheStrictParse()
        {
            // A misspelled switch must make Parse return null.
            Assert.Null(Parse("--minimised"));
        }
    }
}
