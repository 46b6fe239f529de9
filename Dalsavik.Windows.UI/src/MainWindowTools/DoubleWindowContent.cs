/*
 * Resizable, maximizable layout that shows a menu page beside a content page. Its width is kept in
 * its own setting, clamped to at least 900, and both page properties send change notifications so
 * the bound template updates when a page is swapped. Its height comes from the base class.
 */
using GalaSoft.MvvmLight;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Properties;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    internal class DoubleWindowContent : BaseWindowContent, ILayoutMenu
    {
        /// <summary>
        /// These strings must match the property names exactly, because they are what
        /// RaisePropertyChanged reports to bindings.
        /// </summary>
        public const string MenuPropertyName = "MenuContent";
        public const string ContentName = "Content";
        public const string WidthPropertyName = "Width";
        private DalsavikPage m_Menu;
        private DalsavikPage m_Content;

        public DoubleWindowContent()
        {
            // This writes the clamp back to the setting, so a stored width of 700 becomes 900 as
            // soon as this layout is created.
            Settings.Default.DoubleWindowContentWidth =
                System.Math.Max(MinWidth, Settings.Default.DoubleWindowContentWidth);
        }

        public DalsavikPage MenuContent
        {
            get { return m_Menu; }
            set
            {
                // Assigning the page that is already shown returns early, so no change
                // notification is raised.
                if (m_Menu == value)
                {
                    return;
                }

                m_Menu = value;
                RaisePropertyChanged(MenuPropertyName);
            }
        }

        public DalsavikPage Content
        {
            get { return m_Content; }
            set
            {
                if (m_Content == value)
                {
                    return;
                }

                m_Content = value;
                RaisePropertyChanged(ContentName);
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
            get { return double.PositiveInfinity; }
        }
        public override bool CanMaximize
        {
            get { return true; }
        }

        public override double Width
        {
            // The getter clamps too: a setting of 700 reads as 900, and 1200 reads as 1200.
            get { return System.Math.Max(Settings.Default.DoubleWindowContentWidth, MinWidth); }
            set
            {
                Settings.Default.DoubleWindowContentWidth = System.Math.Max(value, MinWidth);
                RaisePropertyChanged(WidthPropertyName);
            }
        }
    }
}
