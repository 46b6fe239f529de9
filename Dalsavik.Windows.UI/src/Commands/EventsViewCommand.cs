/*
 * Provides three shared RelayCommands that act on events from the events view. Each command is
 * created on first read and reused afterwards. Each one marks the event as read through the Events
 * view model and then sends an application message that switches the view. A single conference
 * event opens its history or scheduled entry, a bundled event opens the matching history category,
 * and any event can open the contact list.
 */
using GalaSoft.MvvmLight.Command;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI.Commands.ContactView;

namespace Dalsavik.Windows.UI.Commands
{
    public static class EventsViewCommand
    {
        /// <summary>
        /// These backing fields stay null until their property is read for the first time.
        /// </summary>
        private static RelayCommand<Presentation.Data.Events.UIServerEvent> m_ViewHistoryConference;
        private static RelayCommand<Presentation.Data.Events.UIBundeledEvent> m_ViewHistoryCategory;

        private static RelayCommand<Presentation.Data.Events.UIServerEvent> m_ViewContacts;

        public static RelayCommand<Presentation.Data.Events.UIServerEvent> ViewHistoryConference
        {
            get
            {
                // The ??-assignment builds the command on the first read and returns that same
                // instance on every later read.
                return m_ViewHistoryConference ??
                    (m_ViewHistoryConference =
                        new RelayCommand<Presentation.Data.Events.UIServerEvent>(
                            e =>
                            {
                                Presentation.ViewModelLocator.Instance.Events.ReadEvents(e);
                                // Only UIConfEvent and UIScheduledConferenceEvent lead to
                                // navigation. Any other event is marked read and nothing is sent.
                                if (e is Presentation.Data.Events.UIConfEvent)
                                {
                                    Presentation.Data.Events.UIConfEvent lConference = e as Presentation.Data.Events.UIConfEvent;
                                    // This changes application state to Contact. The command looks
                                    // up ConfID itself, so an unknown id produces a command whose
                                    // isValid is false.
                                    ApplicationStateMessage.Send(ApplicationState.Contact, new DisplayConferenceHistoryViewCommand(lConference.ConfID));
                                }
                                else if (e is Presentation.Data.Events.UIScheduledConferenceEvent)
                                {
                                    Presentation.Data.Events.UIScheduledConferenceEvent lConference = e as Presentation.Data.Events.UIScheduledConferenceEvent;
                                    // Scheduled conferences are identified by the string MeetID
                                    // rather than by a Guid.
                                    ApplicationStateMessage.Send(ApplicationState.Contact, new DisplayConferenceScheduledViewCommand(lConference.MeetID));
                                }
                            }));
            }
        }


        public static RelayCommand<Presentation.Data.Events.UIBundeledEvent> ViewHistoryCategory
        {
            get
            {
                return m_ViewHistoryCategory ??
                    (m_ViewHistoryCategory =
                        new RelayCommand<Presentation.Data.Events.UIBundeledEvent>(
                            e =>
                            {
                                Presentation.ViewModelLocator.Instance.Events.ReadEvents(e);
                                // If e matches neither bundled type, lCategory stays null and the
                                // message is still sent with a null category.
                                Presentation.Data.CustomGroup lCategory = null;
                                if (e is Presentation.Data.Events.UIMissedBundeledConferenceEvent)
                                {
                                    lCategory = Presentation.Data.ConferenceHistory.ConferenceHistoryCategory.Missed;
                                }
                                if (e is Presentation.Data.Events.UIScheduledBundeledConferenceEvent)
                                {
                                    lCategory = Presentation.Data.ConferenceHistory.ConferenceHistoryCategory.Scheduled;
                                }
                                // Unlike ViewHistoryConference, this sends an ApplicationCommand
                                // for the ContactView rather than an ApplicationState change.
                                ApplicationCommandMessage.Send(ApplicationCommand.ContactView, new Dalsavik.Windows.UI.Commands.ContactView.DisplayConferenceHistoryCategoryViewCommand(lCategory));
                            }));
            }
        }

        public static RelayCommand<Presentation.Data.Events.UIServerEvent> ViewContacts
        {
            get
            {
                return m_ViewContacts ??
                    (m_ViewContacts =
                        new RelayCommand<Presentation.Data.Events.UIServerEvent>(
                            e =>
                            {
                                // Outgoing contact invitations are left unread. Every other event
                                // is marked read before the contact list is requested.
                                if (!(e is Presentation.Data.Events.UIOutgoingContactInvitationEvent))
                                {
                                    Presentation.ViewModelLocator.Instance.Events.ReadEvents(e);
                                }
                                ApplicationCommandMessage.Send(ApplicationCommand.ContactView, "Contacts");
                            }));
            }
        }
    }
}
