using System.Windows.Input;

namespace Dalsavik.Windows.UI.MainWindowTools
{
	/// <summary>
	/// This static class contains a number of predefined roouted commands related to popup state.
	/// </summary>
	public static class PopupsCommands
    {		    
        /// <summary>
        /// A single shared instance that handlers attach to through command bindings.
        /// </summary>
        public static RoutedCommand Close = new RoutedCommand();
    }
}
