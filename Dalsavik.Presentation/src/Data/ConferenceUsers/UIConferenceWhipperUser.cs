/*
 * Adds the whisper flow to the base participant. An outgoing invitation starts from WhisperCommand
 * and StartWhisper, which set Audio to WaitingForWhisper and keep m_InvitationSentAlert non-null
 * while the invitation is pending. The model's accepted, declined and left events clear that alert
 * and hand control to the conference view model's EnterWisperingWith, QuitWispering and
 * StopWispering. An incoming invitation becomes an alert whose accept, decline, timeout and cancel
 * callbacks answer it. The Whisper entry is removed when an invitation starts and added back when
 * it ends, but AddMenu admits it only while NetworkInfos.AskedCodecQuality is above zero.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using log4net;
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Data.Notifs;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    public abstract class UIConferenceWhipperUser : UIConferenceBaseUser
    {
        private static ILog _log = LogManager.GetLogger(typeof(UIConferenceWhipperUser));
        private MenuCommand m_MCWhisper = null;

        private WhisperInvitationSentAlert m_InvitationSentAlert;
        private GalaSoft.MvvmLight.Command.RelayCommand m_WhisperCommand;
        private GalaSoft.MvvmLight.Command.RelayCommand m_QuitWhisperCommand;

        /// <summary>
        /// The entry is added through the AddMenu override, so it appears only if the codec quality
        /// allows it.
        /// </summary>
        public UIConferenceWhipperUser(IConferenceUser confUser, ConferenceViewModel conference)
            : base(confUser, conference)
        {
            m_MCWhisper = new MenuCommand(MenuCommand.MenuId.whisper, "Whisper", WhisperCommand, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Whisper.png", UriKind.RelativeOrAbsolute));
            DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                AddMenu(m_MCWhisper);
            });
        }

        /// <summary>
        /// Called from the base constructor, before this constructor body runs; it subscribes the
        /// four whisper events and then lets the base add the status handler.
        /// </summary>
        protected override void registerEvents()
        {
            m_conferenceUser.OnWhisperInvitationReceived += m_conferenceUser_OnWhisperInvitationReceived;
            m_conferenceUser.OnWhisperAccepted += m_conferenceUser_OnWhisperAccepted;
            m_conferenceUser.OnWhisperDeclined += m_conferenceUser_OnWhisperDeclined;
            m_conferenceUser.OnWhisperLeft += m_conferenceUser_OnWhisperLeft;
            base.registerEvents();
        }

        /// <summary>
        /// Unsubscribes the same four handlers before the base detaches the status handler and the
        /// NetworkInfos events.
        /// </summary>
        public override void Dispose()
        {
            m_conferenceUser.OnWhisperInvitationReceived -= m_conferenceUser_OnWhisperInvitationReceived;
            m_conferenceUser.OnWhisperAccepted -= m_conferenceUser_OnWhisperAccepted;
            m_conferenceUser.OnWhisperDeclined -= m_conferenceUser_OnWhisperDeclined;
            m_conferenceUser.OnWhisperLeft -= m_conferenceUser_OnWhisperLeft;
            base.Dispose();
        }

        void m_conferenceUser_OnWhisperLeft(object sender, EventArgs e)
        {
            AddMenu(m_MCWhisper);
            m_conference.StopWispering();
            ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.ExitWhisperContact, this);
        }

        /// <summary>
        /// WhisperCommand's CanExecute reads Audio, so it is re-queried after each Audio change.
        /// </summary>
        protected override void updateAudioState(AudioState Audio)
        {
            base.updateAudioState(Audio);
            WhisperCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Clears the pending outgoing alert, restores the entry, resets Audio to Normal and shows
        /// a Declined alert for this participant.
        /// </summary>
        void m_conferenceUser_OnWhisperDeclined(object sender, EventArgs e)
        {
            RemoveInvitationSentAlert();
            AddMenu(m_MCWhisper);
            Audio = AudioState.Normal;

            WhisperAlert notif = new WhisperAlert(WhisperAlert.WhisperAlertInfo.Declined);
            notif.User = this;
            m_conference.SenfNotification(notif);
        }

        /// <summary>
        /// Clears the pending outgoing alert before the conference view model switches into
        /// whispering with this participant.
        /// </summary>
        void m_conferenceUser_OnWhisperAccepted(object sender, EventArgs e)
        {
            RemoveInvitationSentAlert();
            m_conference.EnterWisperingWith(this);
            ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.Whisper);
        }

        /// <summary>
        /// Hides the Whisper entry while the incoming invitation is pending. Timeout and decline
        /// both decline the invitation and then run QuitWhispering in its callback. Accept enters
        /// whispering only when the callback reports success. A cancellation by the other side
        /// shows a Canceled alert, removes the pending alert and restores the entry.
        /// </summary>
        void m_conferenceUser_OnWhisperInvitationReceived(object sender, NotificationEventArgs<WhisperInvitationNotification> e)
        {
            RemoveMenu(m_MCWhisper);
            WhisperInvitationRecivedAlert notif = new WhisperInvitationRecivedAlert();

            notif.OnTimeOut = delegate
            {
                e.Notification.Invitation.Decline(delegate(ExecutionCallback f)
                {
                    QuitWhispering();
                });
            };

            notif.User = this;
            notif.Accept = delegate
            {
                e.Notification.Invitation.Accept(delegate(ExecutionCallback f)
                {
                    if (!f.Success)
                        return;
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.Whisper);
                    m_conference.EnterWisperingWith(this);
                });
            };

            notif.Decline = delegate
            {
                e.Notification.Invitation.Decline(delegate(ExecutionCallback f)
                {
                    QuitWhispering();
                });
            };

            e.Notification.Invitation.OnCancelled += delegate(object f, EventArgs u)
            {
                WhisperAlert alert = new WhisperAlert(WhisperAlert.WhisperAlertInfo.Canceled);
                alert.User = this;
                m_conference.SenfNotification(alert);
                notif.Remove();
                AddMenu(m_MCWhisper);
            };

            m_conference.SenfNotification(notif);
        }

        private void RemoveInvitationSentAlert()
        {
            if (m_InvitationSentAlert != null)
            {
                m_InvitationSentAlert.Remove();
                m_InvitationSentAlert = null;
            }
        }

        /// <summary>
        /// Acts only from Normal. The Cancel delegate clears the field before it calls
        /// CancelWhisper, so CancelWhisper does not remove that alert again. The sent alert is
        /// shown only after StartWhisper returns without throwing; a throw restores Normal and the
        /// entry.
        /// </summary>
        private void StartWhisper()
        {
            if (Audio == AudioState.Normal)
            {
                RemoveMenu(m_MCWhisper);
                m_InvitationSentAlert = new WhisperInvitationSentAlert();
                m_InvitationSentAlert.User = this;
                m_InvitationSentAlert.Cancel = delegate
                {
                    m_InvitationSentAlert = null;
                    CancelWhisper();
                };

                Audio = AudioState.WaitingForWhisper;
                try
                {
                    m_conferenceUser.StartWhisper(delegate(ExecutionCallback res)
                    {
                        // Audio is set to waiting before the call; the callback sets it only while
                        // the invitation is still pending. If StartWhisper throws, no alert is shown.
                        if (m_InvitationSentAlert != null)
                        {
                            Audio = AudioState.WaitingForWhisper;
                        }
                    });
                }
                catch (Exception e)
                {
                    _log.Debug("StartWhisper failed", e);
                    m_InvitationSentAlert = null;
                    Audio = AudioState.Normal;
                    AddMenu(m_MCWhisper);
                    return;
                }
                m_conference.SenfNotification(m_InvitationSentAlert);
            }
        }

        /// <summary>
        /// Audio is set to Normal right after StopWhisper is issued, without waiting for its
        /// callback; QuitWhispering runs from the callback, or at once if StopWhisper throws.
        /// </summary>
        private void CancelWhisper()
        {
            if (m_InvitationSentAlert != null)
            {
                m_InvitationSentAlert.Remove();
                m_InvitationSentAlert = null;
            }
            if (Audio == AudioState.Whispering || Audio == AudioState.WaitingForWhisper)
            {
                try
                {
                    m_conferenceUser.StopWhisper(delegate(ExecutionCallback res)
                    {
                        QuitWhispering();
                    });
                }
                catch (Exception e)
                {
                    _log.Debug("StartWhisper failed", e);

                    QuitWhispering();
                }
                Audio = AudioState.Normal;
            }
        }

        /// <summary>
        /// Created once. It starts a whisper from Normal and otherwise cancels; it can execute in
        /// Normal, Whispering and WaitingForWhisper, but not in WhisperingDown.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand WhisperCommand
        {
            get
            {
                return m_WhisperCommand ?? (m_WhisperCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    delegate
                    {
                        if (Audio == AudioState.Normal)
                        {
                            StartWhisper();
                        }
                        else
                        {
                            CancelWhisper();
                        }
                    },
                    delegate
                    {
                        return Audio == AudioState.Normal || Audio == AudioState.Whispering || Audio == AudioState.WaitingForWhisper;
                    }));
            }
        }

        /// <summary>
        /// Created once. It announces ExitWhisper and leaves whispering only in StopWhisper's
        /// callback.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand QuitWhisperCommand
        {
            get
            {
                return m_QuitWhisperCommand ?? (m_QuitWhisperCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    delegate
                    {
                        m_conferenceUser.StopWhisper(delegate(ExecutionCallback res)
                           {
                               ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.ExitWhisper);
                               QuitWhispering();
                           });
                    }));
            }
        }

        /// <summary>
        /// Tells the conference view model to leave whispering and offers the entry again, subject
        /// to the codec gate in AddMenu.
        /// </summary>
        public void QuitWhispering()
        {
            m_conference.QuitWispering();
            AddMenu(m_MCWhisper);
        }

        /// <summary>
        /// The CanExecute refresh is queued to the UI thread before the base handles the status and
        /// sends its event.
        /// </summary>
        protected override void updateStatus(UserStatus status)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(delegate()
                {
                    WhisperCommand.RaiseCanExecuteChanged();
                });
            base.updateStatus(status); 
        }

        /// <summary>
        /// The Whisper entry passes only when AskedCodecQuality is above 0; at 0 the add is
        /// silently dropped. Every other entry passes unchanged.
        /// </summary>
        public override void AddMenu(MenuCommand cmd)
        {
            if (NetworkInfos.AskedCodecQuality > 0 && cmd == m_MCWhisper)
            {
                base.AddMenu(cmd);
            }
            else if (cmd != m_MCWhisper)
            {
                base.AddMenu(cmd);
            }
        }

        /// <summary>
        /// Syncs the Whisper entry with codec quality: at 0 it is removed, otherwise it is added
        /// back through the gated AddMenu.
        /// </summary>
        public override void UpdateMenu()
        {
            if (NetworkInfos.AskedCodecQuality == 0)
            {
                RemoveMenu(m_MCWhisper);
            }
            else
            {
                AddMenu(m_MCWhisper);
            }

            base.UpdateMenu();
        }
    }
}
