/*
 * Chat user control that exposes a MeetingDetails dependency property, so its XAML can bind to the
 * meeting shown by the hosting view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Windows.Common;
using Dalsavik.Presentation.Data;
using Dalsavik.Windows.UI.MainWindowTools;
using Dalsavik.Windows.UI.Tools;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Data.Meetings;

namespace Dalsavik.Windows.UI.ViewsControls {
    public partial class ChatView : UserControl {

        public static readonly DependencyProperty MeetingDetailsProperty =
DependencyProperty.Register("MeetingDetails", typeof(UIMeetingDetails),
  typeof(ChatView), new UIPropertyMetadata(null));


        /// <summary>
        /// WPF bindings call GetValue and SetValue directly and skip this wrapper, so logic added
        /// here would not run for bound values.
        /// </summary>
        public UIMeetingDetails MeetingDetails {
            get { return (UIMeetingDetails)GetValue(MeetingDetailsProperty); }
            set { SetValue(MeetingDetailsProperty, value); }
        }

        /// <summary>
        /// Must match the name passed to Register above, "MeetingDetails".
        /// </summary>
        public const string MeetingPropertyName = "MeetingDetails";

        #region Constructors
        public ChatView() {
            this.InitializeComponent();
        }
        #endregion
    }
}
