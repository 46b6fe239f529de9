/*
 * Narrow layout that shows a single page through the menu slot of ILayoutMenu. MaxWidth returns
 * MinWidth, so it reports a fixed width of 310 and cannot be maximized. Its width is kept in its
 * own setting, clamped to at least 310.
 */
using GalaSoft.MvvmLight;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Properties;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    internal class FixedContactListWindowContent : BaseWindowContent, ILayoutMenu
    {
        /// <summary>
        /// The value is "MenuContent" despite the constant's name, because it must match the
        /// property that actually raises it.
        /// </summary>
        public const string ContentPropertyName = "MenuContent";
        public const string WidthPropertyName = "Width";
        private DalsavikPage m_Content;

        public FixedContactListWindowContent()
        {
            Settings.Default.FixedContactListWindowContentWidth =
                System.Math.Max(MinWidth, Settings.Default.FixedContactListWindowContentWidth);
        }

        public DalsavikPage MenuContent
        {
            get { return m_Content; }
            set
            {
                // Assigning the same page again returns without raising a notification.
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
            get { return 310; }
        }
        public override double MaxWidth
        {
            // Returning MinWidth makes the lower and upper limits both 310.
            get { return MinWidth; }
        }
        public override bool CanMaximize
        {
            get { return false; }
        }
        public override double Width
        {
            get { return System.Math.Max(Settings.Default.FixedContactListWindowContentWidth, MinWidth); }
            // Setting 200 stores 310, while a larger value such as 400 is kept as given.
            set { Settings.Default.FixedContactListWindowContentWidth = System.Math.Max(value, MinWidth);
            RaisePropertyChanged(WidthPropertyName);
            }
        }
    }
}
