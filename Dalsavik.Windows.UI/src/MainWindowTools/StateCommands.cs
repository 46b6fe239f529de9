using System.Windows.Input;

namespace Dalsavik.Windows.UI.MainWindowTools
{
	/// <summary>
	/// This static class contains a number of predefined roouted commands related to conversation state.
	/// </summary>
	public static class StateCommands
    {	
        /// <summary>
        /// A single shared instance that handlers attach to through command bindings.
        /// </summary>
        public static RoutedCommand ChangeState = new RoutedCommand();
    }
}
