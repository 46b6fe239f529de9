// Stands in for Microsoft.Shell's ISingleInstanceApp (SingleInstance.cs of the WPF samples, not a package).
using System.Collections.Generic;

namespace Microsoft.Shell
{
    /// <summary>
    /// The application that receives the command line of a later launch.
    /// </summary>
    public interface ISingleInstanceApp
    {
        /// <summary>
        /// Receives the later launch's arguments, the executable path first.
        /// </summary>
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
