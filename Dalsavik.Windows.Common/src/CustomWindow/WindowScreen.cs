using System.Windows;

namespace Dalsavik.Windows.Common.CustomWindow
{
    /// <summary>
    /// The screen a window is on, with its working area in device-independent units.
    /// </summary>
    public class WindowScreen
    {
        public WindowScreen(Rect workingArea)
        {
            WorkingArea = workingArea;
        }

        /// <summary>
        /// The screen less the taskbar and docked bars.
        /// </summary>
        public Rect WorkingArea { get; private set; }
    }
}
