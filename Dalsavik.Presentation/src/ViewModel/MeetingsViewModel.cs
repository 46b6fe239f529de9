using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using GalaSoft.MvvmLight.Threading;
using log4net;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Data.Meetings;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Meetings (persistent chats) of the signed-in user, loaded when made. Each meeting gets one UIMeeting
    /// wrapper and, once asked for, one UIMeetingDetails; pushed updates refresh the wrappers, which raise
    /// the chat notification for received messages.
    /// </summary>
    public class MeetingsViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// How long CreateMeetingInternal waits for the server before giving up with null.
        /// </summary>
        private static readonly TimeSpan CreateTimeout = TimeSpan.FromSeconds(30);

        private static readonly ILog _log = LogManager.GetLogger(typeof(MeetingsViewModel));

        private readonly IMeetingsService m_MeetingsService;
        private readonly object m_Lock = new object();
        private readonly Dictionary<Guid, UIMeeting> m_Meetings = new Dictionary<Guid, UIMeeting>();
        private readonly Dictionary<Guid, UIMeetingDetails> m_Details = new Dictionary<Guid, UIMeetingDetails>();

        /// <summary>
        /// The wrappers in the order they were made, as the chats tab lists them; filled on the UI thread.
        /// </summary>
        public ObservableCollection<UIMeeting> Meetings { get; } = new ObservableCollection<UIMeeting>();

        public MeetingsViewModel(IMeetingsService meetingsService)
        {
            m_MeetingsService = meetingsService;
            m_MeetingsService.OnMeetingsAdded += m_MeetingsService_OnMeetingsAdded;
            m_MeetingsService.OnMeetingsUpdated += m_MeetingsService_OnMeetingsUpdated;

            // The meetings the user already has; later ones come with the pushes above.
            m_MeetingsService.LoadMeetings(null, res =>
            {
                if (!res.Success)
                {
                    _log.Info("LoadMeetings failed", res.InnerException.Cause);
                    return;
                }
                var meetings = res.Result.Meetings;
                OnUI("LoadMeetings", () =>
                {
                    foreach (var meeting in meetings)
                    {
                        GetOrCreate(meeting);
                    }
                });
            });
        }

        protected override void RemoveEvent()
        {
            m_MeetingsService.OnMeetingsAdded -= m_MeetingsService_OnMeetingsAdded;
            m_MeetingsService.OnMeetingsUpdated -= m_MeetingsService_OnMeetingsUpdated;
            lock (m_Lock)
            {
                foreach (var details in m_Details.Values)
                {
                    details.Dispose();
                }
                foreach (var meeting in m_Meetings.Values)
                {
                    meeting.Dispose();
                }
                m_Details.Clear();
                m_Meetings.Clear();
            }
        }

        /// <summary>
        /// The meeting with these contacts and e-mail guests, created on the server if none exists yet
        /// (its history is kept). Null when the server does not answer or refuses.
        /// </summary>
        public UIMeeting CreateMeeting(IEnumerable<Guid> contacts, IEnumerable<string> emails)
        {
            return CreateMeetingInternal(contacts, emails, true);
        }

        /// <summary>
        /// Asks the server for the meeting and waits for its answer.
        /// </summary>
        internal UIMeeting CreateMeetingInternal(IEnumerable<Guid> contacts, IEnumerable<string> emails, bool keepHistory)
        {
            IMeeting meeting = null;
            // Not disposed: a late answer may still set it after the wait has given up.
            var done = new ManualResetEvent(false);
            m_MeetingsService.CreateMeeting(contacts, emails, keepHistory, res =>
            {
                try
                {
                    if (res.Success)
                    {
                        meeting = res.Result.Meeting;
                    }
                    else
                    {
                        _log.Info("CreateMeeting failed", res.InnerException.Cause);
                    }
                }
                finally
                {
                    done.Set();
                }
            });
            if (!done.WaitOne(CreateTimeout))
            {
                _log.Info("CreateMeeting timed out");
                return null;
            }
            return meeting == null ? null : GetOrCreate(meeting);
        }

        /// <summary>
        /// The chat of a known meeting, built on first demand; null for an unknown meeting.
        /// </summary>
        public UIMeetingDetails GetDetails(Guid meetingId)
        {
            lock (m_Lock)
            {
                UIMeetingDetails details;
                if (!m_Details.TryGetValue(meetingId, out details))
                {
                    UIMeeting meeting;
                    if (!m_Meetings.TryGetValue(meetingId, out meeting))
                    {
                        return null;
                    }
                    details = new UIMeetingDetails(meeting);
                    m_Details.Add(meetingId, details);
                }
                return details;
            }
        }

        private UIMeeting GetOrCreate(IMeeting meeting)
        {
            lock (m_Lock)
            {
                UIMeeting ui;
                if (!m_Meetings.TryGetValue(meeting.Id, out ui))
                {
                    ui = new UIMeeting(meeting);
                    m_Meetings.Add(meeting.Id, ui);
                    Meetings.Add(ui);
                }
                return ui;
            }
        }

        /// <summary>
        /// Wrappers are made and refreshed on the UI thread, which their contact lists need; an error
        /// there is logged rather than handed back to the engine's push.
        /// </summary>
        private void m_MeetingsService_OnMeetingsAdded(object sender, NotificationEventArgs<MeetingsNotification> e)
        {
            OnUI("MeetingsAdded", () =>
            {
                foreach (var meeting in e.Notification.Meetings)
                {
                    GetOrCreate(meeting);
                }
            });
        }

        /// <summary>
        /// A meeting seen for the first time is wrapped; a known one is refreshed and announces a
        /// received message.
        /// </summary>
        private void m_MeetingsService_OnMeetingsUpdated(object sender, NotificationEventArgs<MeetingsNotification> e)
        {
            OnUI("MeetingsUpdated", () =>
            {
                foreach (var meeting in e.Notification.Meetings)
                {
                    UIMeeting ui;
                    lock (m_Lock)
                    {
                        m_Meetings.TryGetValue(meeting.Id, out ui);
                    }
                    if (ui == null)
                    {
                        GetOrCreate(meeting);
                    }
                    else
                    {
                        ui.Update(true);
                    }
                }
            });
        }

        private static void OnUI(string what, Action action)
        {
            try
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        _log.Error(what + " failed", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                _log.Error(what + " failed", ex);
            }
        }
    }
}
