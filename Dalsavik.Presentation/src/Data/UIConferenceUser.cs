/*
 * Wraps one conference participant for the UI. It mirrors the participant's status, device type
 * and vu-meter level into bindable properties, and it pushes volume, gain and audio position back
 * to the participant object. The constructor subscribes to the participant's status and whisper
 * events and Dispose removes them. Status changes are broadcast as ConferenceEventMessage values
 * keyed by the owning conference's id. The radial menu is a MenuCommand collection sorted by Id,
 * and entries are added or removed as the whisper state held in Audio changes. Whisper alerts are
 * shown through the owning ConferenceViewModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Data.Notifs;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.ViewModel;
using log4net;

namespace Dalsavik.Presentation.Data
{    
    public class UIConferenceUser : UIBaseContact, IConferenceElement
    {
        /// <summary>
        /// The participant model that receives every volume, gain, position and whisper call. Its
        /// events are subscribed in the constructor.
        /// </summary>
        private IConferenceUser m_conferenceUser;

        /// <summary>
        /// Conference id copied once at construction. Every ConferenceEventMessage this user sends
        /// uses it as its key.
        /// </summary>
        private string m_ConfID;

        /// <summary>
        /// Owning conference view model. It receives whisper alerts and is told when whispering
        /// starts, stops or ends.
        /// </summary>
        private ConferenceViewModel m_conference;


        public ConferenceViewModel Conference
        {
            get
            {
                return m_conference;
            }
        }

        #region Menu commands

        private MenuCommand m_MCAddToContatlist;
        private MenuCommand m_MCWhisper;
        private MenuCommand m_MCMute;
        /// <summary>
        /// Copied from confUser.IsDemo. When true, AddMenu refuses the add-to-contact and whisper
        /// entries.
        /// </summary>
        private bool m_IsDemoMode;

        #endregion

        /// <summary>
        /// confUser.IsDemo is read before any assignment, and m_ConfID is read from the conference,
        /// so both arguments must be non-null. The add-to-contact entry is not added here; LinkTo
        /// and UpdateMenu decide on it from contact-list membership.
        /// </summary>
        public UIConferenceUser(IConferenceUser confUser, ConferenceViewModel conference) : base()
        {
            m_conference = conference;
            m_ConfID = m_conference.Id;
            m_IsDemoMode = confUser.IsDemo;

            NetworkInfos = new ContactNetworkInfos(confUser);

            m_conferenceUser = confUser;

            this.UserID = m_conferenceUser.UserId;
             
            // The status field starts at Later, so the setter's side effects (waiting-room flag,
            // ConferenceEventMessage) run here only when the incoming status differs from Later.
            // For example, an initial OnAir sends UserJoin immediately, while an initial Later
            // sends nothing.
            this.Status = m_conferenceUser.Status.ToInternal();

            this.registerEvents();
            m_MCAddToContatlist = new MenuCommand(MenuCommand.MenuId.AddToContactlist, "Invite", AddToContactList, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Add.png", UriKind.RelativeOrAbsolute));
            m_MCWhisper = new MenuCommand(MenuCommand.MenuId.whisper, "Whisper", WhisperCommand, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Whisper.png", UriKind.RelativeOrAbsolute));
            m_MCMute = new MenuCommand(MenuCommand.MenuId.MuteUnmute, "Mute", MuteCommand, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Unmute.png", UriKind.RelativeOrAbsolute));

            // The collection and its CollectionViewSource are built through the UI dispatcher.
            // MenuItems and NbMenuItem work only after this action has run. In demo mode AddMenu
            // drops the whisper entry, which leaves only Mute.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_MenuItems = new ObservableCollection<MenuCommand>();

                m_MenuItemsView = new CollectionViewSource();

                AddMenu(m_MCWhisper);
                AddMenu(m_MCMute);


                m_MenuItemsView.Source = m_MenuItems;

                // Sorting by Id keeps menu order fixed by MenuCommand.MenuId. An entry that
                // AddMenu removes and appends again returns to the same slot rather than moving to
                // the end.
                m_MenuItemsView.SortDescriptions.Add(new SortDescription("Id", ListSortDirection.Ascending));
            });
        }

        
        
        #region Event Registering

        /// <summary>
        /// Dispose removes each of these subscriptions. A new subscription added here needs a
        /// matching removal there; otherwise the participant's event keeps a reference to this
        /// object.
        /// </summary>
        private void registerEvents()
        {
            m_conferenceUser.OnStatusUpdated += m_conferenceUser_OnStatusUpdated;
            
            m_conferenceUser.OnWhisperInvitationReceived += m_conferenceUser_OnWhisperInvitationReceived;
            m_conferenceUser.OnWhisperAccepted += m_conferenceUser_OnWhisperAccepted;
            m_conferenceUser.OnWhisperDeclined += m_conferenceUser_OnWhisperDeclined;
            m_conferenceUser.OnWhisperLeft += m_conferenceUser_OnWhisperLeft;
        }

        /// <summary>
        /// Detaches from the participant's events and releases NetworkInfos before base disposal.
        /// The participant object itself is not disposed here.
        /// </summary>
        public override void Dispose()
        {
            m_conferenceUser.OnStatusUpdated -= m_conferenceUser_OnStatusUpdated;
            
            m_conferenceUser.OnWhisperInvitationReceived -= m_conferenceUser_OnWhisperInvitationReceived;
            m_conferenceUser.OnWhisperAccepted -= m_conferenceUser_OnWhisperAccepted;
            m_conferenceUser.OnWhisperDeclined -= m_conferenceUser_OnWhisperDeclined;
            m_conferenceUser.OnWhisperLeft -= m_conferenceUser_OnWhisperLeft;

            if(NetworkInfos != null)
            {
                NetworkInfos.ReleaseEvents();
            }

            base.Dispose();
        }

        /// <summary>
        /// The whisper partner left. The whisper entry is offered again, the conference stops
        /// whispering, and ExitWhisperContact is broadcast with this user as payload.
        /// </summary>
        void m_conferenceUser_OnWhisperLeft(object sender, EventArgs e)
        {
            AddMenu(m_MCWhisper);
            m_conference.StopWispering();
            ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.ExitWhisperContact, this);
        }

        /// <summary>
        /// Our outgoing invitation was declined. The pending sent-alert is removed and whisper is
        /// offered again. Audio returns to Normal, which also refreshes WhisperCommand's
        /// CanExecute, and a Declined alert is shown.
        /// </summary>
        void m_conferenceUser_OnWhisperDeclined(object sender, EventArgs e)
        {
            RemoveInvitationSentAlert();
            AddMenu(m_MCWhisper);
            Audio = AudioState.Normal;
            var alert = new WhisperAlert(WhisperAlert.WhisperAlertInfo.Declined);
            alert.User = this;
            m_conference.SenfNotification(alert);
        }

        /// <summary>
        /// Our outgoing invitation was accepted. The sent-alert is cleared, the conference enters
        /// whispering with this user, and Whisper is broadcast with no payload.
        /// </summary>
        void m_conferenceUser_OnWhisperAccepted(object sender, EventArgs e)
        {            
            RemoveInvitationSentAlert();
            m_conference.EnterWisperingWith(this);
            ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.Whisper, null);
        }

        /// <summary>
        /// An incoming invitation hides the whisper entry while a received-alert is pending.
        /// Timeout and Decline both decline the invitation, and the decline callback runs
        /// QuitWhispering, which restores the entry. Accept waits for the accept callback, then
        /// broadcasts Whisper and enters whispering. If the inviter cancels, a Canceled alert is
        /// shown, the received-alert is removed and whisper is offered again.
        /// </summary>
        void m_conferenceUser_OnWhisperInvitationReceived(object sender, NotificationEventArgs<WhisperInvitationNotification> e)
        {
            RemoveMenu(m_MCWhisper);



            var notif = new WhisperInvitationRecivedAlert();
            notif.OnTimeOut = () =>
                {
                    e.Notification.Invitation.Decline(r => QuitWhispering());
                };

            notif.User = this;

            notif.Accept = () =>
            {
                e.Notification.Invitation.Accept(r =>
                    {
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.Whisper, null);
                        m_conference.EnterWisperingWith(this);
                    });
            };
            notif.Decline = () =>
            {
                e.Notification.Invitation.Decline(r => QuitWhispering());
            };
            e.Notification.Invitation.OnCancelled += (f, u) =>
                {
                    var alert = new WhisperAlert(WhisperAlert.WhisperAlertInfo.Canceled);
                    alert.User = this;
                    m_conference.SenfNotification(alert);
                    
                    notif.Remove();
                    AddMenu(m_MCWhisper);
                };

            m_conference.SenfNotification(notif);
        }

        /// <summary>
        /// A status notification also carries the device type, which is copied into NetworkInfos
        /// alongside the converted status.
        /// </summary>
        void m_conferenceUser_OnStatusUpdated(object sender, NotificationEventArgs<UserStatusNotification> e)
        {
            Status = e.Notification.Status.ToInternal();
            this.NetworkInfos.DeviceType = e.Notification.DeviceType.ToInternal();
        }


        #endregion

        #region Properties

        #region Appearence

        #region Status

        /// <summary>
        /// The <see cref="Status" /> property's name.
        /// </summary>
        public const string StatusPropertyName = "Status";

        /// <summary>
        /// Later is the starting value, and it decides whether the constructor's first assignment
        /// fires anything.
        /// </summary>
        private UserStatus m_status = UserStatus.Later;

        /// <summary>
        /// Sets and gets the Status property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public UserStatus Status
        {
            get
            {
                return m_status;
            }
            // The order is deliberate. IsInWaitingRoom is derived first, so RoomChanged and its
            // property change come before the Status notification. The WhisperCommand CanExecute
            // refresh is queued to the UI thread. Equal values return early, so no duplicate
            // conference message is sent.
            private set
            {
                if(m_status == value)
                {
                    return;
                }
                m_status = value;
                IsInWaitingRoom = m_status.IsInWaitingRoom();
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    WhisperCommand.RaiseCanExecuteChanged();
                });
                RaisePropertyChanged(StatusPropertyName);

                // Exactly one mapping applies: OnAir sends UserJoin, Left sends UserLeft, Missed
                // sends UserNoAnwser, Later sends UserLater and Decline sends UserDeny. InProgress
                // sends nothing, and any other status sends EndCalling.
                switch(Status)
                {
                    case UserStatus.OnAir:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserJoin, null);
                        break;
                    case UserStatus.Left:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserLeft, null);
                        break;
                    case UserStatus.Missed:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserNoAnwser, null);
                        break;
                    case UserStatus.Later:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserLater, null);
                        break;
                    case UserStatus.Decline:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserDeny, null);
                        break;
                    case UserStatus.InProgress:
                        break;
                    default:
                        ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.EndCalling, null);
                        break;
                }
            }
        }

        #endregion

        #region IsInWaitingRoom

        public const string IsInWaitingRoomPropertyName = "IsInWaitingRoom";

        private bool m_IsInWaitingRoom = false;

        /// <summary>
        /// Raised with null EventArgs only when IsInWaitingRoom actually changes, before its
        /// PropertyChanged.
        /// </summary>
        public event EventHandler RoomChanged;
        
        /// <summary>
        /// The setter is public, but every Status change recomputes this flag from the new status
        /// and overwrites any value set directly.
        /// </summary>
        public bool IsInWaitingRoom
        {
            get
            {
                return m_IsInWaitingRoom;
            }
            set
            {
                if(m_IsInWaitingRoom == value)
                {
                    return;
                }
                m_IsInWaitingRoom = value;
                SendRoomChanged();
                RaisePropertyChanged(IsInWaitingRoomPropertyName);
            }
        }

        private void SendRoomChanged()
        {
            if(RoomChanged!=null)
            {
                RoomChanged(this, null);
            }
        }

        #endregion

        #region Audio

        public const string AudioStatePropertyName = "Audio";

        /// <summary>
        /// Whisper state. WhisperCommand is enabled in Normal, Whispering and WaitingForWhisper,
        /// and disabled in WhisperingDown. DisplayIsMuted hides the mute indicator while
        /// Whispering.
        /// </summary>
        public enum AudioState
        {
            Normal,
            Whispering,
            WaitingForWhisper,
            WhisperingDown
        }

        private AudioState m_Audio;

        public AudioState Audio
        {
            get
            {
                return m_Audio;
            }
            // Also raises DisplayIsMuted, because that value is computed from Audio and IsMuted.
            internal set
            {
                if(m_Audio == value)
                {
                    return;
                }
                m_Audio = value;
                WhisperCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(AudioStatePropertyName);
                RaisePropertyChanged("DisplayIsMuted");
            }
        }

        #endregion

        #region Gain

        public const string GainPropertyName = "Gain";

        private enum CallQualityUpdateState
        {
            Downgrading = 0,
            Upgrading = 1
        }

        #endregion

        #endregion


        #region CallQuality



        #endregion

        #region Volume

        /// <summary>
        /// Slider scale: Volume runs from 0 to m_volumeRange. m_volumeThreshold is both the default
        /// slider value and the point that ComputeVolume maps to 1.0.
        /// </summary>
        const float m_volumeRange = 100.0f;
        const float m_volumeFactor = 0.7f;
        const float m_volumeThreshold = 70f;

        /// <summary>
        /// The <see cref="Volume" /> property's name.
        /// </summary>
        public const string VolumePropertyName = "Volume";

        /// <summary>
        /// The <see cref="ApiVolume" /> property's name.
        /// </summary>
        public const string ApiVolumePropertyName = "ApiVolume";

        RelayCommand m_VolumeReset;
        public RelayCommand VolumeReset
        {
            get
            {
                // Resets the slider to VolumeDefault (70), which maps to API volume 1.0. Through
                // the Volume setter this also clears mute and notifies the participant, unless
                // Volume is already 70.
                return m_VolumeReset ?? (m_VolumeReset = new RelayCommand(() =>
                {
                    Volume = VolumeDefault;
                }));
            }
        }

        public float VolumeRange
        {
            get
            {
                return m_volumeRange;
            }
        }

        public float VolumeDefault
        {
            get
            {
                return m_volumeThreshold;
            }
        }

        /// <summary>
        /// A piecewise-linear curve from slider value to API volume. Negative input gives 0 and
        /// input above 100 gives 10. The range 0 to 70 maps linearly to 0 to 1, and 70 to 100 maps
        /// linearly to 1 to 10. Examples: 35 gives 0.5, 70 gives 1.0, 85 gives 1 + 9*15/30 = 5.5,
        /// and 150 gives 10.
        /// </summary>
        static float ComputeVolume(float input)
        {
            if(input <0)
            {
                return 0;
            }
            if(input > m_volumeRange)
            {
                return 10;
            }

            if(input <m_volumeThreshold)
            {
                return input / m_volumeThreshold;
            }

            return 1.0f + 9.0f * (input - m_volumeThreshold) / (m_volumeRange - m_volumeThreshold);
        }

        /// <summary>
        /// Starts at 70, which is consistent with m_ApiVolume starting at 1 = ComputeVolume(70).
        /// </summary>
        private float m_Volume = m_volumeThreshold;

        /// <summary>
        /// Sets and gets the Volume property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public float Volume
        {
            get
            {
                return m_Volume;
            }
            // ApiVolume is set from the curve first, then IsMuted follows Volume == 0. A slider
            // value of 0 therefore mutes, and any nonzero value clears a mute set by MuteCommand.
            // The IsMuted setter then recomputes ApiVolume to the same value, so nothing extra is
            // sent.
            set
            {
                if(m_Volume == value)
                {
                    return;
                }
                m_Volume = value;
                ApiVolume = ComputeVolume(m_Volume);
                IsMuted = Volume == 0;
                RaisePropertyChanged(VolumePropertyName);
            }
        }

        private float m_ApiVolume = 1f;

        /// <summary>
        /// Sets and gets the ApiVolume property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public float ApiVolume
        {
            get
            {
                return m_ApiVolume;
            }
            // Each real change is forwarded to the participant through UpdateVolume. A repeated
            // equal value is neither sent nor raised.
            set
            {
                if(m_ApiVolume == value)
                {
                    return;
                }
                m_ApiVolume = value;
                m_conferenceUser.UpdateVolume(m_ApiVolume);
                RaisePropertyChanged(ApiVolumePropertyName);
            }
        }

        #endregion

        #region Gain

        #region Old Gain management

        /// <summary>
        /// Gain supplied by the placement context through SetAudioPosition or SetAudioGain. It is
        /// multiplied with the user-set Gain to form RealGain.
        /// </summary>
        private double m_ContextGain = 1.0;


        private double m_Gain = 1.0;

        /// <summary>
        /// Sets and gets the Gain property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public double Gain
        {
            get
            {
                return m_Gain;
            }
            // Each change resends the combined RealGain to the participant.
            set
            {
                if(m_Gain == value)
                {
                    return;
                }
                m_Gain = value;
                UpdateAudioGain();
                RaisePropertyChanged(GainPropertyName);
            }
        }

        /// <summary>
        /// The context gain times the user gain, as a float. For example, a context of 0.5 and a
        /// Gain of 1.5 send 0.75.
        /// </summary>
        private float RealGain
        {
            get
            {
                return (float)(m_ContextGain * m_Gain);
            }
        }
        #endregion
        #endregion

        #region Element positioning

        /// <summary>
        /// The <see cref="VisualPosition" /> property's name.
        /// </summary>
        public const string VisualPositionPropertyName = "VisualPosition";

        private PolarPoint m_VisualPosition;

        /// <summary>
        /// Sets and gets the VisualPosition property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public PolarPoint VisualPosition
        {
            get
            {
                return m_VisualPosition;
            }
            // This has no equality check, so every assignment raises PropertyChanged. It only
            // moves the visual; the audio position is sent separately through SetAudioPosition.
            set
            {
                m_VisualPosition = value;
                RaisePropertyChanged(VisualPositionPropertyName);
            }
        }

        /// <summary>
        /// Link a radar entry to an element in the contact list
        /// </summary>
        /// <param name="source">This element will be used to collect data needed by this element</param>
        public override void LinkTo(UIBaseContact source)
        {
            // Linking can change contact-list membership, so the add-to-contact menu entry is
            // re-evaluated afterwards.
            base.LinkTo(source);
            UpdateMenu();
        }

        /// <summary>
        /// Sends only the angle and radius. The gain in effect at the participant is left as it
        /// was.
        /// </summary>
        public void SetAudioPosition(PolarPoint position)
        {
            m_conferenceUser.UpdatePosition(position.Theta, position.R);
        }

        /// <summary>
        /// Stores the context gain and sends it, combined with Gain, in the same call as the
        /// position.
        /// </summary>
        public void SetAudioPosition(PolarPoint position, double gain)
        {
            m_ContextGain = gain;
            m_conferenceUser.UpdatePosition(position.Theta, position.R, RealGain);
        }

        /// <summary>
        /// Stores the context gain and resends the product with the current Gain, leaving the
        /// position unchanged.
        /// </summary>
        public void SetAudioGain(double gain)
        {
            m_ContextGain = gain;
            UpdateAudioGain();
        }

        public void UpdateAudioGain()
        {
            m_conferenceUser.UpdateGain(RealGain);
        }

        #endregion
        #region Menu

        public const string MenuItemsPropertyName = "MenuItems";

        private ObservableCollection<MenuCommand> m_MenuItems;

        private CollectionViewSource m_MenuItemsView;

        /// <summary>
        /// The sorted view over m_MenuItems. AddMenu and RemoveMenu change the underlying
        /// collection, and the view follows.
        /// </summary>
        public ICollectionView MenuItems
        {
            get
            {
                return m_MenuItemsView.View;
            }
        }

        public int NbMenuItem
        {
            get
            {
                return m_MenuItems.Count;
            }
        }

        #endregion


        #region Commands
      
        #region AddToContactList
        /// <summary>
        /// The add-to-contact entry is removed only when the base invitation reports success. On
        /// failure the entry stays so the user can retry.
        /// </summary>
        protected override bool Invite()
        {
            if(base.Invite())
            {
                RemoveMenu(m_MCAddToContatlist);
                return true;
            }
            return false;
        }

        #endregion

        #region VuMeter

        public const string VueMeterLevelPropertyName = "VuMeterLevel";

        private double m_VuMeterLevel;

        public void UpdateMenu()
        {
            // Runs on the UI thread. When the user is not a contact, AddMenu replaces any entry
            // with the same Id, so calling this repeatedly never duplicates the entry. When the
            // user is a contact, the entry is removed only if the view holds it.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if(!IsInContactList)
                {
                    AddMenu(m_MCAddToContatlist);
                }
                else
                {
                    if(MenuItems.Contains(m_MCAddToContatlist))
                    {
                        RemoveMenu(m_MCAddToContatlist);
                    }
                }
            });
        }

        /// <summary>
        /// Pulls the current level from the participant and caps it just below 1. For example, 1.2
        /// becomes 0.99999 and 0.4 stays 0.4; there is no lower bound.
        /// </summary>
        public void UpdateVueMeter()
        {
            VuMeterLevel = Math.Min(m_conferenceUser.VuMeter, 0.99999);
        }

        /// <summary>
        /// Refreshes the network indicators on demand; nothing in this class calls it.
        /// </summary>
        public void UpdateNetworkIndicator()
        {
            NetworkInfos.Update();
        }
            
        /// <summary>
        /// Sets and gets the VuMeterLevel property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public double VuMeterLevel
        {
            get
            {
                return m_VuMeterLevel;
            }
            set
            {
                if(m_VuMeterLevel == value)
                {
                    return;
                }
                m_VuMeterLevel = value;
                RaisePropertyChanged(VueMeterLevelPropertyName);
            }
        }

        #endregion

        #region Menu management

        /// <summary>
        /// The outgoing whisper invitation alert while it is pending. It is cleared on accept, on
        /// decline, by the alert's own Cancel, and when StartWhisper throws.
        /// </summary>
        private WhisperInvitationSentAlert m_InvitationSentAlert;

        private void RemoveInvitationSentAlert()
        {
            if(m_InvitationSentAlert != null)
            {
                m_InvitationSentAlert.Remove();
                m_InvitationSentAlert = null;
            }
        }

        /// <summary>
        /// Replaces rather than duplicates. Entries with the same Id are collected on the calling
        /// thread, then removed on the UI thread before cmd is appended. Adding m_MCWhisper while
        /// it is present therefore leaves exactly one. A null cmd is ignored.
        /// </summary>
        public void AddMenu(MenuCommand cmd)
        {
            if(cmd == null)
            {
                return;
            }

            // if in demo mode, these commands are not added
            if (m_IsDemoMode)
            {
                if (cmd == m_MCAddToContatlist || cmd == m_MCWhisper)
                {
                    return;
                }
            }


            List<MenuCommand> toRemove = m_MenuItems.Where(m => m.Id == cmd.Id).ToList();
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                foreach (var item in toRemove)
                {
                    m_MenuItems.Remove(item);
                }

                m_MenuItems.Add(cmd);
            });
        }

        /// <summary>
        /// Removes every entry sharing cmd's Id, not only the same instance. A null cmd is ignored.
        /// </summary>
        public void RemoveMenu(MenuCommand cmd)
        {
            if(cmd == null)
            {
                return;
            }
            List<MenuCommand> toRemove = m_MenuItems.Where(m => m.Id == cmd.Id).ToList();
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                foreach(var item in toRemove)
                {
                    m_MenuItems.Remove(item);
                }
            });
        }
        #endregion

        #region Whispering
        /// <summary>
        /// Acts only from Normal. It hides the whisper entry, prepares a sent-alert whose Cancel
        /// runs CancelWhisper, and asks the participant to start. Audio becomes WaitingForWhisper
        /// only when the participant's callback runs, not when this method returns. If the call
        /// throws, the alert is dropped without being shown and the entry is restored.
        /// </summary>
        private void StartWhisper()
        {
            if(Audio == AudioState.Normal)
            {
                RemoveMenu(m_MCWhisper);
                m_InvitationSentAlert = new WhisperInvitationSentAlert();
                m_InvitationSentAlert.User = this;
                m_InvitationSentAlert.Cancel = () =>
                    {
                        // The field is cleared before CancelWhisper runs, so CancelWhisper does
                        // not call Remove again on the alert that triggered the cancel.
                        m_InvitationSentAlert = null;
                        CancelWhisper();
                    };

                try
                {
                    m_conferenceUser.StartWhisper(res =>
                        {
                            Audio = AudioState.WaitingForWhisper;
                        });
                   
                }
                catch(Exception e)
                {
                    _log.Debug("StartWhisper failed", e);
                    m_InvitationSentAlert = null;
                    AddMenu(m_MCWhisper);
                    return;
                }
                // The "invitation sent" alert is shown only when StartWhisper did not throw.
                m_conference.SenfNotification(m_InvitationSentAlert);
            }
        }

        /// <summary>
        /// Handles both a pending invitation and an active or awaited whisper. Audio is set to
        /// Normal right away, without waiting for the stop callback, whose QuitWhispering restores
        /// the whisper entry. If StopWhisper throws, the failure is logged and the menu is restored
        /// at once.
        /// </summary>
        private void CancelWhisper()
        {
            // First : remove invitation sent box if any.
            if(m_InvitationSentAlert != null)
            {
                m_InvitationSentAlert.Remove();
                m_InvitationSentAlert = null;
            }

            // Second : cancel the current whisper operation if any
            if(Audio == AudioState.Whispering ||
                Audio == AudioState.WaitingForWhisper)
            {
                try
                {
                    m_conferenceUser.StopWhisper(res =>
                        {
                            QuitWhispering();
                        });
                }
                catch(Exception e)
                {
                    _log.Debug("StartWhisper failed", e);
                    QuitWhispering();
                }
                Audio = AudioState.Normal;
            }
        }

        #endregion

        #region Mute/unmute
        /// <summary>
        /// The <see cref="IsMuted" /> property's name.
        /// </summary>
        public const string IsMutedPropertyName = "IsMuted";

        /// <summary>
        /// Mute is kept separately from Volume, so unmuting can restore the previous slider level.
        /// </summary>
        private bool m_IsMuted = false;

        /// <summary>
        /// Sets and gets the IsMuted property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsMuted
        {
            get
            {
                return m_IsMuted;
            }
            // Muting forces ApiVolume to 0 while leaving Volume untouched, and unmuting recomputes
            // ApiVolume from Volume. For example, Volume 85 muted sends 0, and unmuting sends 5.5
            // again.
            private set
            {
                if(m_IsMuted == value)
                {
                    return;
                }
                m_IsMuted = value;
                if(m_IsMuted)
                {
                    ApiVolume = 0;
                }
                else
                {
                    ApiVolume = ComputeVolume(Volume);
                }
                RaisePropertyChanged(IsMutedPropertyName);
                RaisePropertyChanged("DisplayIsMuted");
            }
        }

        public bool DisplayIsMuted
        {
            get
            {
                // A whispering user is never shown as muted. For example, IsMuted true with Audio
                // Whispering gives false.
                return IsMuted && !(Audio == UIConferenceUser.AudioState.Whispering);
            }
        }
        #endregion

        #region DelegateCommand Commands
        RelayCommand m_MuteCommand;
        /// <summary>
        /// Command to mute/unmute the conference there is also a button in the call : so make sure both are in sinc
        /// </summary>
        public RelayCommand MuteCommand
        {
            get
            {
                // Toggles mute and swaps the radial entry's title and icon to offer the opposite
                // action. With the slider at 0, the Volume setter has already set IsMuted, so this
                // toggles it off while ComputeVolume(0) keeps the API volume at 0.
                return m_MuteCommand ?? (m_MuteCommand = new RelayCommand(() =>
                {
                    IsMuted = !IsMuted;
                    if (IsMuted)
                    {
                        m_MCMute.Title = "Unmute";
                        m_MCMute.Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Mute.png", UriKind.RelativeOrAbsolute);
                    }
                    else
                    {
                        m_MCMute.Title = "Mute";
                        m_MCMute.Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Unmute.png", UriKind.RelativeOrAbsolute);
                    }
                }));
            }
        }

        RelayCommand m_WhisperCommand;

        public RelayCommand WhisperCommand
        {
            get
            {
                // One command both starts and cancels: it starts from Normal and cancels
                // otherwise. CanExecute excludes WhisperingDown and is re-evaluated whenever
                // Status or Audio changes.
                return m_WhisperCommand ?? (m_WhisperCommand = new RelayCommand(() =>
                    {
                        if(Audio == AudioState.Normal)
                        {
                            StartWhisper();
                        }
                        else
                        {
                            CancelWhisper();
                        }
                    },
                    () => Audio == AudioState.Normal || Audio == AudioState.Whispering || Audio == AudioState.WaitingForWhisper)
                );
            }
        }


        RelayCommand m_QuitWhisperCommand;
        public RelayCommand QuitWhisperCommand
        {
            get
            {
                // Unlike CancelWhisper, this waits for the participant's stop callback before
                // broadcasting ExitWhisper and quitting. It leaves Audio and any pending
                // sent-alert as they are.
                return m_QuitWhisperCommand ?? (m_QuitWhisperCommand = new RelayCommand(
                    () =>
                    {
                        m_conferenceUser.StopWhisper(res =>
                            {
                                ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.ExitWhisper, null);
                                QuitWhispering();
                            });
                    }));
            }
        }

        /// <summary>
        /// The shared exit path for declines, timeouts and stop callbacks. It leaves the
        /// conference's whisper mode and offers the whisper entry again, which demo mode still
        /// refuses.
        /// </summary>
        public void QuitWhispering()
        {

            m_conference.QuitWispering();
            AddMenu(m_MCWhisper);
        }
        #endregion
        #endregion


        #region Network Indicators

        /// <summary>
        /// Created in the constructor from the participant, updated with the device type on each
        /// status notification, and released in Dispose.
        /// </summary>
        public NetworkInfos NetworkInfos { get; private set; }
        #endregion

        #endregion


        /// <summary>
        /// Used only to log, at Debug level, exceptions thrown by the participant's StartWhisper
        /// and StopWhisper calls.
        /// </summary>
        private static ILog _log = LogManager.GetLogger(typeof(UIConferenceUser));
    }
}
