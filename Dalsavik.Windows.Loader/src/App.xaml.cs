/*
 * Runs a single-instance WPF application. Main first rewrites the per-user config file, then
 * parses the command line into shared static options, and runs the app only if it is the first
 * instance for its identifier. OnStartup and SignalExternalCommandLineArgs dispatch commands the
 * same way: a legacy slash switch is tried first, then the parsed options, and otherwise the core
 * is started and the main window shown. StartCore keeps one shared core object and rebuilds the
 * taskbar jump list on every call; the list's tasks relaunch the executable with option-style
 * arguments. On exit the jump list is cleared and the core is stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices;
using Dalsavik.Windows.Common;
using Microsoft.Shell;
using System.Configuration;
using log4net;
using GalaSoft.MvvmLight.Threading;
using System.Text.RegularExpressions;
using System.IO;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using CommandLine;
using System.Windows.Markup;
using System.Windows.Controls;
using CommandLine.Text;
using System.Windows.Shell;
using Dalsavik.Windows.Loader.Properties;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.Loader.Notifs;

namespace Dalsavik.Windows.Loader
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application, ISingleInstanceApp, INamedInstance
    {
        /// <summary>
        /// Identifier for single-instance registration when no ProcessID option is given;
        /// CreateJumpTask compares against it to decide whether to append --pid.
        /// </summary>
        private const string DefaultIdentifier = "Dalsavik";

        static private ILog _log;
        static private DalsavikCore m_core;
        static private CommandLineOptions m_Options;
        static private string UniqueApplicationIdentifier;

        private string m_applicationPath;
        private string m_iconResourcePath;

        [DllImport("Kernel32.dll", EntryPoint = "AttachConsole")]
        public static extern bool AttachConsole(int processId);

        /// <summary>
        /// Main is a member of this class, so this runs before Main. The logger therefore exists,
        /// and DispatcherHelper captures the dispatcher of the thread that later calls Run.
        /// </summary>
        static App()
        {
            _log = LogManager.GetLogger(typeof(App));
            m_Options = null;
            UniqueApplicationIdentifier = DefaultIdentifier;

            DispatcherHelper.Initialize();
            _log.Info("Start application");
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // Called before anything reads settings, so a corrupt or outdated per-user config is
            // dealt with before Settings.Default is touched.
            upgradeConfigFile();

            m_Options = new CommandLineOptions();
            try
            {
                // On a parse failure the options are dropped, and OnStartup falls back to the
                // default start. An exception from the parser is swallowed and leaves the freshly
                // created options in place.
                if (Parser.Default.ParseArguments(() => m_Options, args).Tag == ParserResultType.Parsed)
                {
                    if (m_Options.ProcessID != null)
                    {
                        // A ProcessID value replaces the default identifier, so processes given
                        // different values register under different names and do not block each
                        // other.
                        UniqueApplicationIdentifier = m_Options.ProcessID;
                    }
                }
                else
                {
                    m_Options = null;
                }
            }
            catch
            {
            }
            // Only the first process for this identifier builds and runs the App; a later process
            // skips this block and ends when Main returns.
            if (SingleInstance<App>.InitializeAsFirstInstance(UniqueApplicationIdentifier))
            {
                App app = new App();
                app.InitializeComponent();
                app.Run();

                // Allow single instance code to perform cleanup operations
                SingleInstance<App>.Cleanup();
            }
        }

        /// <summary>
        /// True only for NT version 6 with a minor number above 0. For example, 6.1 or 6.2 gives
        /// true, 6.0 gives false, and any other major number, such as 10, gives false.
        /// </summary>
        public static bool RunningOnWindows7
        {
            get
            {
                OperatingSystem OS = System.Environment.OSVersion;
                Version VS = OS.Version;

                return OS.Platform == PlatformID.Win32NT && VS.Major == 6 && VS.Minor > 0;
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Closing the last window does not end the process. It ends when Shutdown is called,
            // as the exit commands do, and OnExit then runs.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;

            if (e.Args.Any())
            {
                // The first argument is checked against the legacy slash switches before the
                // parsed options. A match clears the options and skips the option dispatch.
                if (ProcessCommandOld(e.Args[0]))
                {
                    m_Options = null;
                    return;
                }
            
                if (m_Options != null)
                {
                    ProcessCommand();
                    return;
                }
            }

            // Reached with no arguments, or when parsing failed: log in automatically, then show
            // the window only if the core started.
            ProcessCommandLine.AutomateLogin();
            if (StartCore())
            {
                ShowMainWindows();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            ClearJumpList();

            if (m_core != null)
            {
                m_core.Stop();
            }
            _log.Info("Stop application");
            base.OnExit(e);
        }

        /// <summary>
        /// Acts on the first set flag in the fixed order Minimized, Close, Exit, Lougout, then
        /// returns. For example, with both Close and Exit set, only the window is hidden. Unlike
        /// the /minimized switch, Minimized starts the core without calling AutomateLogin.
        /// </summary>
        private void ProcessCommand()
        {
            if (m_Options.Minimized)
            {
                StartCore();
                return;
            }

            if (m_Options.Close)
            {
                HideMainWindows();
                return;
            }

            if (m_Options.Exit)
            {
                HideMainWindows();
                Shutdown();
                return;
            }

            if (m_Options.Lougout)
            {
                CoreCommandMessage.Send(CoreCommand.Logout);
                return;
            }

            // Reached only when none of those four flags is set. The remaining options are handed
            // over before the start-or-show decision below.
            ProcessCommandLine.process(m_Options);

            if (m_Options.Start)
            {
                if (StartCore())
                {
                    // With Start, the window appears only if the ShowWindowOnStart setting allows
                    // it. Without Start, a successful core start always shows it.
                    if (Settings.Default.ShowWindowOnStart)
                    {
                        ShowMainWindows();
                    }
                }
                return;
            }

            if (StartCore())
            {
                ShowMainWindows();
            }
        }

        /// <summary>
        /// Returns true when arg is one of the five slash switches, compared after ToLower, so
        /// /EXIT matches /exit. Null is treated as empty and returns false, as does any --style
        /// option, which is left to the parser.
        /// </summary>
        private bool ProcessCommandOld(string arg)
        {
            bool commandfound = true;
#region command

            switch (((arg == null) ? "" : arg.ToLower()))
            {
                case "/minimized":
                    ProcessCommandLine.AutomateLogin();
                    StartCore();
                    break;

                case "/close":
                    HideMainWindows();
                    break;

                case "/exit":
                    HideMainWindows();
                    this.Shutdown();
                    break;

                case "/logout":
                    CoreCommandMessage.Send(CoreCommand.Logout);
                    break;

                case "/start":
                    ProcessCommandLine.AutomateLogin();
                    if (StartCore())
                    {
                        if (Settings.Default.ShowWindowOnStart)
                        {
                            ShowMainWindows();
                        }
                    }
                    break;

                default:
                    commandfound = false;
                    break;
            }
#endregion
            return commandfound;
        }

        /// <summary>
        /// Rebuilds the jump list on every call, even when the core then fails to start. Returns
        /// false if Start returns false or throws; m_core is then left null so the next call tries
        /// again.
        /// </summary>
        private bool StartCore()
        {
            // InitializeJumpList must run first, because CreateJumpList only fills a jump list
            // that is already attached to the application.
            InitializeJumpList();
            CreateJumpList();

            bool isRunning = false;
            try
            {
                // The core is created and started until one start succeeds. Later calls report it
                // as running without calling Start again.
                if (m_core == null)
                {
                    m_core = new DalsavikCore();
                    isRunning = m_core.Start();
                    if (!isRunning)
                    {
                        m_core = null;
                    }
                }
                else
                {
                    isRunning = true;
                }
            }
            catch (Exception)
            {
                m_core = null;
                isRunning = false;
            }
            return isRunning;
        }

        /// <summary>
        /// Public entry point that swaps the current main window for the update window.
        /// </summary>
        public void switchInUpdateMode()
        {
            ShowUpdate();
        }

        private static void ChangeLogFileName(string name)
        {
            log4net.Repository.ILoggerRepository repository = LogManager.GetRepository(Assembly.GetCallingAssembly());
            System.Xml.XmlElement configuration = ConfigurationManager.GetSection("log4net") as System.Xml.XmlElement;
            var navigator = configuration.CreateNavigator();
            var nodes = navigator.Select("appender/file");
            foreach (System.Xml.XPath.XPathNavigator node in nodes)
            {
                node.MoveToAttribute("value", String.Empty);
                node.SetValue(name);
            }
            var configurator = repository as log4net.Repository.IXmlRepositoryConfigurator;
            configurator.Configure(configuration);
        }

        private void ShowUpdate()
        {
            // Marshalled to the UI thread, so it can be called from any thread. An existing
            // UpdateWindow is left alone; any other main window is closed and replaced.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (MainWindow == null || !(MainWindow is UpdateWindow))
                {
                    if (MainWindow != null)
                        MainWindow.Close();

                    MainWindow = new UpdateWindow();
                    MainWindow.Show();
                }
            });
        }

        internal void ShowMainWindows()
        {
            // A window is created only when none exists. If MainWindow is currently an
            // UpdateWindow, that window is focused instead of the main UI being opened.
            if (MainWindow == null)
            {
                MainWindow = new Windows.UI.MainWindow();
                MainWindow.Show();
            }
            // Lever la fenętre
            MainWindow.Focus();
            MainWindow.Activate();
        }

        private void HideMainWindows()
        {
            if (MainWindow != null)
            {
                // Hide keeps the window object, so MainWindow stays set and ShowMainWindows will
                // not create a second window.
                MainWindow.Hide();
            }
        }

        /// <summary>
        /// Handles arguments passed in from a later launch. Index 0 is not checked as a command and
        /// the switch is read from index 1, but the full list, including index 0, goes to the
        /// parser. Every path returns true, and arguments that neither match a switch nor parse are
        /// ignored.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            string[] argsarray = args.Cast<string>().ToArray();

            if (args.Count() > 1)
            {
                if (ProcessCommandOld(args[1]))
                {
                    m_Options = null;
                }
                else
                {
                    m_Options = new CommandLineOptions();
                    if (Parser.Default.ParseArguments(() => m_Options, argsarray).Tag == ParserResultType.Parsed)
                    {
                        this.ProcessCommand();
                        return true;
                    }
                }
            }
            else
            {
                // One argument or none: start the core if needed and bring the main window
                // forward.
                if (StartCore())
                {
                    ShowMainWindows();
                    return true;
                }
            }
            return true;
        }

        private static void upgradeConfigFile()
        {
            try
            {
                // The per-user roaming and local config file is rewritten in place, replacing
                // type-name prefixes containing "Pelmevel.Dalsavik." with "Dalsavik.".
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (File.Exists(configFile.FilePath))
                {
                    var configFileContent = File.ReadAllText(configFile.FilePath);

                    if (configFileContent.Contains("Pelmevel.Dalsavik."))
                    {
                        File.WriteAllText(configFile.FilePath, Regex.Replace(configFileContent, "Pelmevel.Dalsavik.", "Dalsavik."));
                    }
                }
            }
            catch (Exception e)
            {
                // A config file that cannot be parsed is deleted, using the file name carried by
                // the exception, so settings come from defaults on the next load. Other errors are
                // ignored and startup continues.
                if (e is ConfigurationErrorsException)
                {
                    ConfigurationErrorsException err = e as ConfigurationErrorsException;
                    if (File.Exists(err.Filename))
                        File.Delete(err.Filename);
                }
            }
        }


        /// <summary>
        /// Ensures the application has a jump list attached, creating an empty one if needed, and
        /// applies it. Does nothing outside the version range of RunningOnWindows7.
        /// </summary>
        private static void InitializeJumpList()
        {
            if (App.RunningOnWindows7)
            {
                JumpList jumpList = JumpList.GetJumpList(App.Current);

                if (jumpList == null)
                {
                    jumpList = new JumpList();
                    JumpList.SetJumpList(App.Current, jumpList);
                }

                jumpList.Apply();
            }
        }

        /// <summary>
        /// Reads m_applicationPath and m_iconResourcePath, so it gives correct paths only after
        /// CreateJumpList has set them.
        /// </summary>
        private JumpTask CreateJumpTask(string title, string desprition, string cmdLine, int inconIndex)
        {
            JumpTask jumpTask = new JumpTask();

            jumpTask.ApplicationPath = m_applicationPath;
            jumpTask.IconResourcePath = m_iconResourcePath;
            jumpTask.Title = title;
            jumpTask.Description = desprition;
            // The index points into the icons of Dalsavik.Windows.Loader.Resources.dll.
            jumpTask.IconResourceIndex = inconIndex;
            jumpTask.Arguments = cmdLine;
            // With a non-default identifier the task carries it. For example, identifier work
            // turns --show into "--show --pid work".
            if (UniqueApplicationIdentifier != DefaultIdentifier)
            {
                jumpTask.Arguments += " --pid " + UniqueApplicationIdentifier;
            }
            return jumpTask;
        }

        private void CreateJumpList()
        {
            if (App.RunningOnWindows7)
            {
                JumpList jumpList = JumpList.GetJumpList(App.Current);

                // Both paths are recomputed on every call from the executing assembly; the icon
                // file is the resources DLL in the same folder.
                m_applicationPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                m_iconResourcePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_applicationPath), "Dalsavik.Windows.Loader.Resources.dll");

                if (jumpList != null)
                {
                    // Clearing first stops repeated StartCore calls from stacking duplicate tasks.
                    // Three tasks follow: show (icon 1), log out (icon 0) and quit (icon 2).
                    jumpList.JumpItems.Clear();
                    jumpList.JumpItems.Add(CreateJumpTask("Show", "Show main window", "--show", 1));
                    jumpList.JumpItems.Add(CreateJumpTask("Log out", "Log out", "--logout", 0));
                    jumpList.JumpItems.Add(CreateJumpTask("Quit", "Quit", "--exit", 2));

                    jumpList.Apply();
                }
            }
        }

        private static void ClearJumpList()
        {
            if (App.RunningOnWindows7)
            {
                JumpList jumpList = JumpList.GetJumpList(App.Current);

                if (jumpList != null)
                {
                    // Emptied on exit so the taskbar no longer offers tasks for a process that has
                    // ended.
                    jumpList.JumpItems.Clear();
                    jumpList.Apply();
                }
            }
        }

        #region INamedInstance
        /// <summary>
        /// The identifier this instance registered under: either the default or the ProcessID
        /// option.
        /// </summary>
        public string NamedInstance
        {
            get
            {
                return UniqueApplicationIdentifier;
            }
        }
        #endregion
    }
}
