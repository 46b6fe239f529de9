/*
 * Declares the command-line switches the loader accepts, as CommandLineParser option attributes on
 * boolean flags and one string id, and builds a help screen from those declarations. Each flag
 * defaults to false when absent, and the pid defaults to null.
 */
using CommandLine;
using CommandLine.Text;

namespace Dalsavik.Windows.Loader
{
    class CommandLineOptions
    {
        private byte[] m_EncrypedPassword;

        [Option("minimized", Default = false, HelpText = "Start Dalsavik in system tray")]
        public bool Minimized { get; set; }

        [Option("close", Default = false, HelpText = "Close Dalsavik's main window")]
        public bool Close { get; set; }

        [Option("exit", Default = false, HelpText = "Quit Dalsavik")]
        public bool Exit { get; set; }

        [Option("logout", Default = false, HelpText = "Log out from Dalsavik")]
        public bool Lougout { get; set; }

        /// <summary>
        /// Has no HelpText, so the generated help lists the switch without a description.
        /// </summary>
        [Option("start", Default = false)]
        public bool Start { get; set; }

        /// <summary>
        /// Sent by the jump list's Show task; with no other switch the main window is shown.
        /// </summary>
        [Option("show", Default = false, HelpText = "Show Dalsavik's main window")]
        public bool Show { get; set; }

        /// <summary>
        /// Accepted either as the short form -i or the long form --pid.
        /// </summary>
        [Option('i', "pid", Default = null, HelpText = "Set an id for a Dalsavik live instance")]
        public string ProcessID { get; set; }

        public string GetUsage()
        {
            var help = new HelpText
            {
                Heading = new HeadingInfo("Dalsavik"),
                Copyright = new CopyrightInfo("Dalsavik", 2012),
                AdditionalNewLineAfterOption = true,
                AddDashesToOption = true
            };
            // Parsing an empty argument array gives a parser result that carries these options'
            // metadata, and AddOptions uses it to list every declared switch.
            help.AddOptions(Parser.Default.ParseArguments<CommandLineOptions>(new string[0]));
            // HelpText converts implicitly to its rendered string.
            return help;
        }



        public byte[] EncrypedPassword { get { return m_EncrypedPassword; } }
    }
}
