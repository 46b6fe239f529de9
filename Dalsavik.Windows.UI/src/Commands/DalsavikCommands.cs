/*
 * Exposes the application's UI commands as static properties for XAML bindings and code. Each
 * RelayCommand is built the first time its property is read and is then cached in a static field,
 * so every caller shares one instance for the life of the process. Most commands only broadcast an
 * application state message that carries the command parameter, and leave the work to its
 * receivers. A few open a URL with Process.Start, and the conference and chat commands call view
 * models from ViewModelLocator.Instance directly. None of the RelayCommands is given a CanExecute
 * predicate, so all of them are always enabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI.Properties;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Windows.UI.Commands
{
    public class DalsavikCommands
    {
        #region Private variables

        /// <summary>
        /// Backing fields for the command properties below; each stays null until its property is
        /// first read, and after that it keeps the command built at that moment.
        /// </summary>
        private static RelayCommand<string> _ShowsSettings;
        private static RelayCommand _ShowFeedBack;
        private static RelayCommand _ShowHelp;

        private static RelayCommand m_SearchContact;
        private static RelayCommand m_ExitPanel;
        private static RelayCommand<UIContact> m_ShowDetailContact;
        private static RelayCommand<IUIConferenceHistory> m_ShowActivityDetail;
        private static RelayCommand<string> m_LaunchWeb;
        private static RelayCommand<ExternalNetwork> m_ExternalContactsImport;
        private static RelayCommand m_DemoConference;
        private static RelayCommand m_HowToSwchedule;
        private static RelayCommand<UIScheduledConferenceHistory> m_CreateScheduledConference;
        private static RelayCommand m_ViewContacts;
        private static RelayCommand m_RunDemoConference;
        private static RelayCommand<UIConferenceInfo> m_ShowPstnPopup;
        private static RelayCommand<ContactsCollection> m_CreateConferenceCommand;
        private static RelayCommand<UIMeeting> m_ViewMeetingDetails;
        private static RelayCommand<UIBaseContact> m_CreateOneOneChat;

        #endregion //Private variables

        #region Public defined RoutedCommands

        /// <summary>
        /// Unlike the relay commands, this RoutedCommand carries no handler of its own; executing
        /// it does something only where a CommandBinding for it is registered in the element tree.
        /// </summary>
        public static RoutedCommand ShowNetworkSettings = new RoutedCommand();

        #endregion //Public defined RoutedCommands

        #region Public Defined Commands

        public static RelayCommand<string> ShowSettings
        {
            get
            {
                // A null, empty or whitespace parameter opens the AudioSettings tab, and any other
                // string is forwarded as the tab to show. For example, a button with no
                // CommandParameter lands on AudioSettings.
                return _ShowsSettings ?? (_ShowsSettings = new RelayCommand<string>(
                    (p) =>
                    {
                        if (string.IsNullOrWhiteSpace(p))
                        {
                            ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ShowsTab,
                              "AudioSettings");
                        }
                        else
                        {
                            ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ShowsTab,
                                p);
                        }
                    }));
            }
        }

        public static RelayCommand ShowFeedback
        {
            get
            {
                // The address comes from the application settings. Any exception from
                // Process.Start, such as for a missing or unopenable address, is swallowed, so a
                // failure leaves the UI unchanged and unreported.
                return _ShowFeedBack ?? (_ShowFeedBack = new RelayCommand(
                    () =>
                    {
                        try
                        {
                            Process.Start(Settings.Default.FeedbackPage);
                        }
                        catch
                        {
                        }
                    }));
            }
        }

        public static RelayCommand ShowHelp
        {
            get
            {
                // Same pattern as ShowFeedback, using the HelpPage setting instead.
                return _ShowHelp ?? (_ShowHelp = new RelayCommand(
                    () =>
                    {
                        try
                        {
                            Process.Start(Settings.Default.HelpPage);
                        }
                        catch
                        {
                        }
                    }));
            }
        }

        public static RelayCommand SearchContact
        {
            get
            {
                // Sends ShowSearch with a null payload, so receivers get no search text from this
                // command.
                return m_SearchContact ?? (m_SearchContact = new RelayCommand(
                    () => ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ShowSearch,
                                                       null)));
            }
        }

        public static RelayCommand ExitPanel
        {
            get { return m_ExitPanel ?? (m_ExitPanel = new RelayCommand(() => ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ExitPanel, null))); }
        }

        public static RelayCommand<UIContact> ShowDetailContact
        {
            // The contact parameter is forwarded as the payload unchanged, including null when the
            // binding supplies none.
            get { return m_ShowDetailContact ?? (m_ShowDetailContact = new RelayCommand<UIContact>(p => ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ShowDetailContact, p))); }
        }

        public static RelayCommand<IUIConferenceHistory> ShowActivityDetail
        {
            get { return m_ShowActivityDetail ?? (m_ShowActivityDetail = new RelayCommand<IUIConferenceHistory>(p => ApplicationStateMessage.Send(Dalsavik.Windows.Common.ApplicationMessage.ApplicationState.ShowActivityDetail, p))); }
        }

        public static RelayCommand<string> LaunchWeb
        {
            get { return m_LaunchWeb ?? (m_LaunchWeb = new RelayCommand<string>(
                p => { try { Process.Start(p); } catch{} })); }
        }

        public static RelayCommand<ExternalNetwork> ExternalContactsImport
        {
            get { return m_ExternalContactsImport ?? (m_ExternalContactsImport = new RelayCommand<ExternalNetwork>(p => ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.ShowExternalContactImport, p))); }
        }

        public static RelayCommand DemoConference
        {
            get { return m_DemoConference ?? (m_DemoConference = new RelayCommand(() => ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.ShowDemoConference, null))); }
        }

        public static RelayCommand HowToSwchedule
        {
            get { return m_HowToSwchedule ?? (m_HowToSwchedule = new RelayCommand(() => ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.ShowScheduleHelpPage, null))); }
        }

        public static RelayCommand<UIScheduledConferenceHistory> CreateScheduledConference
        {
            get { return m_CreateScheduledConference ?? (m_CreateScheduledConference = new RelayCommand<UIScheduledConferenceHistory>(p => ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.CreateScheduledConferenceFromHistory, p))); }
        }

        public static RelayCommand ViewContacts
        {
            // Uses ApplicationCommandMessage with ApplicationCommand.ShowTab, a different message
            // type from the ApplicationState.ShowsTab that ShowSettings sends.
            get { return m_ViewContacts ?? (m_ViewContacts = new RelayCommand(() => ApplicationCommandMessage.Send(Common.ApplicationMessage.ApplicationCommand.ShowTab, "Contacts"))); }
        }

        public static RelayCommand RunDemoConference
        {
            // Calls the conferences view model directly instead of sending a message, passing an
            // empty string as its only argument.
            get { return m_RunDemoConference ?? (m_RunDemoConference = new RelayCommand(() => ViewModelLocator.Instance.Conferences.CreateDemoConference(string.Empty))); }
        }

        public static RelayCommand<UIConferenceInfo> ShowPstnPopup
        {
            // Raised as the core event Pstn with the conference as payload, not as an
            // application state change.
            get { return m_ShowPstnPopup ?? (m_ShowPstnPopup = new RelayCommand<UIConferenceInfo>(p => CoreEventMessage.Send(CoreEvent.Pstn, p))); }
        }

        public static RelayCommand<ContactsCollection> CreateConference
        {
            get { return m_CreateConferenceCommand ?? (m_CreateConferenceCommand = new RelayCommand<ContactsCollection>(p =>
                                     {
                                         // OfType keeps only the UIContact entries and drops any
                                         // other kind of entry in the collection. The parameter
                                         // must not be null, because OfType throws
                                         // ArgumentNullException on a null source. The query is
                                         // deferred and is only evaluated when CreateConference
                                         // enumerates it.
                                         var users = from u in p.OfType<UIContact>() select u;
                                         // The conference is named "conf" here, with an empty list
                                         // and null as its remaining arguments.
                                         ViewModelLocator.Instance.Conferences.CreateConference("conf", users, new List<string>(), null);
                                     })); }
        }

        public static RelayCommand<UIMeeting> ViewMeetingDetails
        {
            // Sends the same ShowChat state that CreateOneOneChat uses, with the given meeting as
            // the payload.
            get { return m_ViewMeetingDetails ?? (m_ViewMeetingDetails = new RelayCommand<UIMeeting>(p => ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.ShowChat, p))); }
        }

        public static RelayCommand<UIBaseContact> CreateOneOneChat
        {
            get { return m_CreateOneOneChat ?? (m_CreateOneOneChat = new RelayCommand<UIBaseContact>(p =>
                                     {
                                         // Builds a meeting whose participant list holds only this
                                         // contact's UserID; p must not be null, because its
                                         // UserID is read here.
                                         var m = ViewModelLocator.Instance.Meetings.CreateMeeting(new List<Guid> {p.UserID}, null);
                                         // The chat is shown only when CreateMeeting returns a
                                         // meeting; on null the command ends without sending any
                                         // message.
                                         if (m != null)
                                         {
                                             ApplicationStateMessage.Send(Common.ApplicationMessage.ApplicationState.ShowChat, m);
                                         }
                                     })); }
        }

        #endregion //Public Defined Commands
    }
}
