/*
 * Abstract base for the main window's layout models that keeps one content height, shared by every
 * layout, in the application settings and never lets it fall below a minimum. The constructor
 * first raises the stored height to at least MinHeight, then lowers that minimum from 600 to 450
 * when the primary screen is shorter than 600 device-independent units. Subclasses supply the
 * width limits, maximize ability and their own stored width.
 */
using System.Windows;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using Dalsavik.Windows.UI.Properties;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    internal abstract class BaseWindowContent : ObservableObject
    {
        public const string HeightPropertyName = "Height";

        private double _minHeight = 600;

        public BaseWindowContent()
        {
            Settings.Default.WindowContentHeight =
                System.Math.Max(MinHeight, Settings.Default.WindowContentHeight);

            var mainWindow = Application.Current.MainWindow;

            var presentationSource = PresentationSource.FromVisual(mainWindow);
            // FromVisual gives null when the main window is not yet connected to a presentation
            // source; the minimum then stays at 600.
            if (presentationSource != null)
            {
                var dpiFactor = presentationSource.CompositionTarget.TransformToDevice.M11;
                var primWorkAreaHeightInPix = SystemParameters.PrimaryScreenHeight * dpiFactor;
                // This multiplies by the DPI factor and then divides by it, so the result equals
                // PrimaryScreenHeight: at factor 1.5, 720 becomes 1080 pixels and then 720 again.
                var primWorkAreaHeightIndependent = primWorkAreaHeightInPix / dpiFactor;

                if (_minHeight > primWorkAreaHeightIndependent)
                {
                    _minHeight = 450;
                }
            }
        }
        public abstract double MaxHeight { get; }

        public double MinHeight
        {
            get { return _minHeight; }
        }

        public double Height
        {
            // The getter clamps as well, so a stored value below the minimum still reads as
            // MinHeight.
            get { return System.Math.Max(Settings.Default.WindowContentHeight, 
                MinHeight); }
            set
            {
                Settings.Default.WindowContentHeight = System.Math.Max(value, 
                    MinHeight);
                RaisePropertyChanged(HeightPropertyName);
            }
        }

        public abstract double MinWidth { get; }
        public abstract double MaxWidth { get; }

        public abstract bool CanMaximize { get; }
        public abstract double Width { get; set; }
    }
}
