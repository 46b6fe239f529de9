/*
 * Single-content layout for any UIElement, reporting widths from 900 to 1000 and no maximize. Its
 * width is kept in its own setting, and the content raises a change notification only when a
 * different element is assigned.
 */
using GalaSoft.MvvmLight;
using System.Windows;
using Dalsavik.Windows.UI.Properties;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    internal class FixedAccountWindowContent : BaseWindowContent
    {
        public const string ContentPropertyName = "Content";
        public const string WidthPropertyName = "Width";
        private UIElement m_Content;

        public FixedAccountWindowContent()
        {
            // This raises the stored width to at least 900 whenever this layout is created.
            Settings.Default.FixedAccountWindowContentWidth =
                System.Math.Max(MinWidth, Settings.Default.FixedAccountWindowContentWidth);
        }

        public UIElement Content
        {
            get { return m_Content; }
            set
            {
                if (m_Content == value)
                {
                    return;
                }

                m_Content = value;
                RaisePropertyChanged(ContentPropertyName);
            }
        }

        public override double MaxHeight
        {
            get { return double.PositiveInfinity; }
        }
        public override double MinWidth
        {
            get { return 900; }
        }
        public override double MaxWidth
        {
            // Only MinWidth is applied by the Width setter below, so this upper limit is not
            // enforced in this class.
            get { return  1000; }
        }

        public override bool CanMaximize
        {
            get { return false; }
        }

        public override double Width
        {
            get { return System.Math.Max(Settings.Default.FixedAccountWindowContentWidth, 
                MinWidth); }
            // Setting 500 stores 900; setting 1200 stores 1200, since only the lower bound is
            // applied before notifying.
            set { Settings.Default.FixedAccountWindowContentWidth = 
                System.Math.Max(value, MinWidth);
            RaisePropertyChanged(WidthPropertyName);
            }
        }
    }
}
