/*
 * Handles parsed command-line options by registering a fresh login-automation object in the
 * SimpleIoc container. Both the public entry point and process go through the same private method,
 * so each call replaces any automation registered before.
 */
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Windows.Common.Automation;
using System.Security.Principal;

namespace Dalsavik.Windows.Loader
{
    class ProcessCommandLine
    {


        public static void AutomateLogin()
        {
            AutomateLogin(null);
        }

        private static void AutomateLogin(CommandLineOptions options)
        {
            IDalsavikLoginAutomation loginAutomation = new AutoLoginAutomation();

            // registering existing object; a later launch's automation replaces the former one
            SimpleIoc.Default.Unregister<IDalsavikLoginAutomation>();
            // The factory returns the same captured instance on every resolve, so the registration
            // acts as a singleton.
            SimpleIoc.Default.Register<IDalsavikLoginAutomation>(() => loginAutomation);
        }


        public static void process(CommandLineOptions options)
        {
            AutomateLogin(options);
        }
    }
}
