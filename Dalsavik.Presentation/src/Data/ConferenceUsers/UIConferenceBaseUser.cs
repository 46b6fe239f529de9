/*
 * Wraps a conference participant model (IConferenceUser) for the UI. It mirrors the participant's
 * status, waiting-room flag, audio state, volume, gain, vu-meter level and screen position as
 * change-notifying properties, and it pushes volume, gain and position changes back to the model.
 * Status notifications from the model go through the Status setter into updateStatus, which
 * derives IsInWaitingRoom and broadcasts a conference event. The radial menu is an Id-sorted view
 * over a collection that is changed only from UI-thread callbacks; it starts with a Mute entry
 * whose title and icon flip on each toggle. Subclasses extend this through the virtual
 * registerEvents, updateAudioState, updateStatus, AddMenu and UpdateMenu hooks.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Linq;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Tools;
using log4net;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using System.Collections.Generic;
using System.ComponentModel;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model;

namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    /// <summary>
    /// The base constructor calls the virtual registerEvents and AddMenu, so subclass overrides run
    /// before the subclass constructor body has set its own fields.
    /// </summary>
    public abstract class UIConferenceBaseUser : Dalsavik.Presentation.Data.UIBaseContact, IConferenceElement
    {
        private static ILog _log = LogManager.GetLogger(typeof(UIConferenceBaseUser));

        /// <summary>
        /// Every change to Audio raises PropertyChanged, then calls updateAudioState, and also
        /// feeds DisplayIsMuted.
        /// </summary>
        public enum AudioState
        {
            Normal = 0,
            Whispering,
            WaitingForWhisper,
            WhisperingDown
        };

        public const string AudioStatePropertyName = "Audio";
        public const string IsInWaitingRoomPropertyName = "IsInWaitingRoom";
        public const string GainPropertyName = "Gain";
        public const string VolumePropertyName = "Volume";
        public const string ApiVolumePropertyName = "ApiVolume";
        public const string VisualPositionPropertyName = "VisualPosition";
        public const string VueMeterLevelPropertyName = "VuMeterLevel";
        public const string IsMutedPropertyName = "IsMuted";
        public const string MenuItemsPropertyName = "MenuItems";
        public const string StatusPropertyName = "Status";

        /// <summary>
        /// Mute/Unmute radial entry; MuteCommand rewrites its title and icon on each toggle so that
        /// it offers the opposite action.
        /// </summary>
        private MenuCommand m_MCMute = null;

        protected IConferenceUser m_conferenceUser;
        protected string m_ConfID;
        protected ConferenceViewModel m_conference;
        protected AudioState m_Audio = AudioState.Normal;
        private bool m_IsInWaitingRoom = false;
        private double m_Gain = 1;
        /// <summary>
        /// The slider value, on a 0..100 scale; the default of 70 maps to an ApiVolume of 1, which
        /// matches the initial m_ApiVolume.
        /// </summary>
        private float m_Volume = volumeDefault;
        private float m_ApiVolume = 1;
        /// <summary>
        /// A gain supplied by SetAudioPosition or SetAudioGain; RealGain multiplies it by the
        /// user's own m_Gain before it is sent.
        /// </summary>
        private double m_ContextGain = 1;
        /// <summary>
        /// Starts at Later, so a constructor assignment of Later hits the equality check:
        /// updateStatus does not run and no UserLater event is sent.
        /// </summary>
        private UserStatus m_status = UserStatus.Later;

        /// <summary>
        /// Slider scale: 0..70 maps linearly to 0..1, and 70..100 rises from 1 to 10 over the top
        /// span of 100*(1-0.7) = 30 units.
        /// </summary>
        const float volumeRange = 100f;
        const float volumeFactor = 0.7f;

        const float volumeThreshold = 70f;

        private GalaSoft.MvvmLight.Command.RelayCommand m_VolumeReset;
        /// <summary>
        /// Raised with null args from the IsInWaitingRoom setter, before its PropertyChanged
        /// notification.
        /// </summary>
        public event EventHandler RoomChanged;
        void SendRoomChanged()
        {
            if (RoomChanged != null)
            {
                RoomChanged(this, null);
            }
        }

        private PolarPoint m_VisualPosition;
        private double m_VuMeterLevel;
        private bool m_IsMuted;

        private GalaSoft.MvvmLight.Command.RelayCommand m_MuteCommand;


        private ObservableCollection<MenuCommand> m_MenuItems;
        private CollectionViewSource m_MenuItemsView;

        internal IConferenceUser ConferenceUser
        {
            get
            {
                return m_conferenceUser;
            }
        }

        public ConferenceViewModel Conference
        {
            get
            {
                return m_conference;
            }
        }

        public AudioState Audio
        {
            get
            {
                return m_Audio;
            }
            // The equality check skips both the notification and the updateAudioState hook when
            // nothing changes; the whisper subclass uses that hook to refresh WhisperCommand.
            internal set
            {
                if (m_Audio == value)
                {
                    return;
                }

                m_Audio = value;
                RaisePropertyChanged(AudioStatePropertyName);
                updateAudioState(m_Audio);
            }
        }

        /// <summary>
        /// The base version only re-notifies DisplayIsMuted, because its value reads Audio.
        /// </summary>
        protected virtual void updateAudioState(AudioState Audio)
        {
            RaisePropertyChanged("DisplayIsMuted");
        }

        /// <summary>
        /// The order matters here. m_conferenceUser is set before registerEvents because overrides
        /// subscribe to it. NetworkInfos exists before menu setup because the whisper subclass's
        /// AddMenu reads AskedCodecQuality. The Status assignment runs the virtual updateStatus, so
        /// a status other than Later sends its conference event during construction.
        /// </summary>
        public UIConferenceBaseUser(IConferenceUser confUser, ConferenceViewModel conference)
        {
            m_conference = conference;
            m_ConfID = m_conference.Id;
            m_conferenceUser = confUser;
            this.UserID = m_conferenceUser.UserId;
            this.Status = m_conferenceUser.Status.ToInternal();
            this.NetworkInfos = new ContactNetworkInfos(this);

            registerEvents();

            m_MCMute = new MenuCommand(MenuCommand.MenuId.MuteUnmute, "Mute", MuteCommand, new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/Unmute.png", UriKind.RelativeOrAbsolute));

            m_MenuItems = new ObservableCollection<MenuCommand>();
            // The view and the first entry are created inside this UI-thread callback; MenuItems
            // reads m_MenuItemsView, so it yields a view only once this has run.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                m_MenuItemsView = new CollectionViewSource();
                m_MenuItemsView.Source = m_MenuItems;
                // Sorting on Id keeps entries in MenuId order whatever order AddMenu is called in.
                m_MenuItemsView.SortDescriptions.Add(new SortDescription("Id", ListSortDirection.Ascending));
                AddMenu(m_MCMute);
            });
        }

        protected virtual void registerEvents()
        {
            m_conferenceUser.OnStatusUpdated += m_conferenceUser_OnStatusUpdated;
        }

        /// <summary>
        /// Detaches the status handler and the NetworkInfos events before base disposal; the
        /// subclass Dispose detaches its own handlers first and then calls this.
        /// </summary>
        public override void Dispose()
        {
            m_conferenceUser.OnStatusUpdated -= m_conferenceUser_OnStatusUpdated;

            if(this.NetworkInfos != null)
            {
                this.NetworkInfos.ReleaseEvents();
            }

            base.Dispose();
        }

        /// <summary>
        /// Goes through the Status setter, so a repeated status is ignored and updateStatus runs
        /// only on a change; DeviceType is refreshed on every notification.
        /// </summary>
        void m_conferenceUser_OnStatusUpdated(object sender, NotificationEventArgs<UserStatusNotification> e)
        {
            this.Status = e.Notification.Status.ToInternal();
            this.NetworkInfos.DeviceType = e.Notification.DeviceType.ToInternal();
        }

        /// <summary>
        /// Empty in the base class; LinkTo calls it so subclasses can add or remove entries.
        /// </summary>
        public virtual void UpdateMenu()
        {
            
        }

        public void UpdateVueMeter()
        {
            // Clamps the meter below 1: a model value of 1.3 becomes 0.99999, while 0.4 passes
            // through unchanged.
            VuMeterLevel = Math.Min(m_conferenceUser.VuMeter, 0.99999);
        }

        public void UpdateNetworkIndicator()
        {
            NetworkInfos.Update();
        }

        /// <summary>
        /// The base version builds a new command on every read, and that command can never execute.
        /// </summary>
        public virtual GalaSoft.MvvmLight.Command.RelayCommand PingBack
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand(delegate { }, delegate { return false; });
            }
        }

        /// <summary>
        /// #WAITING_ROOM
        /// </summary>
        public bool IsInWaitingRoom
        {
            get
            {
                return m_IsInWaitingRoom;
            }
            set
            {
                if (m_IsInWaitingRoom == value)
                {
                    return;
                }

                m_IsInWaitingRoom = value;
                SendRoomChanged();
                RaisePropertyChanged(IsInWaitingRoomPropertyName);
            }
        }

        public double Gain
        {
            get
            {
                return m_Gain;
            }
            // A change re-sends the combined gain; for example, Gain 2 with a context gain of 0.5
            // sends 1.0 to the model.
            set
            {
                if (m_Gain == value)
                {
                    return;
                }

                m_Gain = value;
                UpdateAudioGain();
                RaisePropertyChanged(GainPropertyName);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand VolumeReset
        {
            get
            {
                // Created once. It resets the slider to 70 through the Volume setter, which yields
                // ApiVolume 1 and clears IsMuted.
                return m_VolumeReset ?? (
                    m_VolumeReset = new GalaSoft.MvvmLight.Command.RelayCommand(
                    delegate
                    {
                        Volume = UIConferenceBaseUser.volumeDefault;
                    }));
            }
        }

        public float VolumeRange
        {
            get
            {
                return volumeRange;
            }
        }

        public float VolumeDefault
        {
            get
            {
                return volumeDefault;
            }
        }


        /// <summary>
        /// Worked values: 35 gives 0.5, 70 gives 1, 85 gives 1 + 9*15/30 = 5.5, and 100 gives 10;
        /// inputs below 0 give 0 and inputs above 100 give 10.
        /// </summary>
        private static float ComputeVolume(float input)
        {
            if (input < 0f) return 0f;
            if (input > volumeRange) return 10f;
            if (input < volumeThreshold)
                return input / volumeThreshold;

            return 1 + (9f * (input - volumeThreshold)) / (volumeRange * (1 - volumeFactor));
        }

        public float Volume
        {
            get
            {
                return m_Volume;
            }
            // ApiVolume is set before IsMuted. A Volume of 0 yields ApiVolume 0 and mutes. A move
            // from 0 to 35 sets ApiVolume to 0.5, and the unmute then recomputes the same 0.5,
            // which the ApiVolume equality check drops. Any nonzero Volume clears a mute set by
            // MuteCommand.
            set
            {
                if (m_Volume == value)
                {
                    return;
                }

                m_Volume = value;
                ApiVolume = ComputeVolume(m_Volume);
                IsMuted = Volume == 0f;
                RaisePropertyChanged(VolumePropertyName);
            }
        }

        public float ApiVolume
        {
            get
            {
                return m_ApiVolume;
            }
            // Each real change is forwarded to the participant model; equal values are not
            // re-sent.
            set
            {
                if (m_ApiVolume == value)
                {
                    return;
                }

                m_ApiVolume = value;

                m_conferenceUser.UpdateVolume(m_ApiVolume);

                RaisePropertyChanged(ApiVolumePropertyName);
            }
        }

        public PolarPoint VisualPosition
        {
            get
            {
                return m_VisualPosition;
            }
            // With no equality check, every assignment notifies; this only moves the participant
            // on screen, and the audio position is sent separately by SetAudioPosition.
            set
            {
                m_VisualPosition = value;
                RaisePropertyChanged(VisualPositionPropertyName);
            }
        }

        /// <summary>
        /// Sends only angle and radius; m_ContextGain is left as it is.
        /// </summary>
        public void SetAudioPosition(PolarPoint position)
        {
            m_conferenceUser.UpdatePosition(position.Theta, position.R);
        }

        /// <summary>
        /// Stores the context gain and sends it combined with Gain; for example, gain 0.5 with Gain
        /// 1.2 sends 0.6.
        /// </summary>
        public void SetAudioPosition(PolarPoint position, double gain)
        {
            m_ContextGain = gain;
            m_conferenceUser.UpdatePosition(position.Theta, position.R, RealGain);
        }

        public void SetAudioGain(double gain)
        {
            m_ContextGain = gain;
            UpdateAudioGain();
        }

        public void UpdateAudioGain()
        {
            m_conferenceUser.UpdateGain((float)RealGain);
        }

        /// <summary>
        /// The product of the context gain and the user gain, narrowed to float for the model.
        /// </summary>
        private float RealGain
        {
            get
            {
                return (float)(m_ContextGain * m_Gain);
            }
        }

        public double VuMeterLevel
        {
            get
            {
                return m_VuMeterLevel;
            }
            set
            {
                if (m_VuMeterLevel == value)
                {
                    return;
                }

                m_VuMeterLevel = value;
                RaisePropertyChanged(VueMeterLevelPropertyName);
            }
        }

        /// <summary>
        /// Replaces any entry with the same Id and ignores null. The match runs on the calling
        /// thread, while the removal and the add are queued to the UI thread. The whisper subclass
        /// overrides this to filter its entry.
        /// </summary>
        public virtual void AddMenu(MenuCommand cmd)
        {
            if (cmd == null)
            {
                return;
            }

            List<MenuCommand> toRemove = m_MenuItems.Where(m => m.Id == cmd.Id).ToList();

            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                foreach (MenuCommand rmCmd in toRemove)
                {
                    m_MenuItems.Remove(rmCmd);
                }
                m_MenuItems.Add(cmd);
            });
        }

        /// <summary>
        /// Matches by Id, so a different instance with the same Id is removed as well.
        /// </summary>
        public void RemoveMenu(MenuCommand cmd)
        {
            if (cmd == null)
            {
                return;
            }

            List<MenuCommand> toRemove = m_MenuItems.Where(m => m.Id == cmd.Id).ToList();

            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                foreach (MenuCommand rmCmd in toRemove)
                {
                    m_MenuItems.Remove(rmCmd);
                }
            });
        }

        public bool IsMuted
        {
            get
            {
                return m_IsMuted;
            }
            // Muting forces ApiVolume to 0 but leaves Volume unchanged; unmuting restores
            // ComputeVolume(Volume). When Volume is 0, unmuting leaves ApiVolume at 0.
            private set
            {
                if (m_IsMuted == value)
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

        /// <summary>
        /// return true if the user should be displayed as muted
        /// last condition is here to display the user as not muted when it is whispering
        /// </summary>
        public bool DisplayIsMuted
        {
            get
            {
                return m_IsMuted && (Audio != AudioState.Whispering);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand MuteCommand
        {
            get
            {
                // Created once. It toggles IsMuted, then sets the entry to the opposite action:
                // when muted it shows "Unmute" with the Mute icon.
                return m_MuteCommand ?? (
                    m_MuteCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    delegate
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

        public System.ComponentModel.ICollectionView MenuItems
        {
            get
            {
                return m_MenuItemsView.View;
            }
        }

        /// <summary>
        /// Counts the underlying collection, so changes queued by AddMenu or RemoveMenu that have
        /// not yet run on the UI thread are not counted.
        /// </summary>
        public int NbMenuItem
        {
            get
            {
                return m_MenuItems.Count;
            }
        }

        /// <summary>
        /// After the base link, UpdateMenu lets subclasses re-evaluate their entries, such as
        /// contact-list or codec-dependent ones.
        /// </summary>
        public override void LinkTo(UIBaseContact source)
        {
            base.LinkTo(source);
            UpdateMenu();
        }

        public UserStatus Status
        {
            get
            {
                return m_status;
            }
            // Only a real change notifies and runs updateStatus, which subclasses extend.
            protected set
            {
                if (m_status == value)
                {
                    return;
                }

                m_status = value;
                RaisePropertyChanged(StatusPropertyName);
                updateStatus(m_status);
            }
        }

        /// <summary>
        /// IsInWaitingRoom is recomputed first, so RoomChanged fires before the conference event.
        /// InProgress sends nothing, and any status not listed sends EndCalling.
        /// </summary>
        protected virtual void updateStatus(UserStatus status)
        {
            IsInWaitingRoom = m_status.IsInWaitingRoom();

            switch (Status)
            {
                case UserStatus.OnAir:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserJoin);
                    break;

                case UserStatus.Left:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserLeft);
                    break;

                case UserStatus.Missed:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserNoAnwser);
                    break;

                case UserStatus.Later:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserLater);
                    break;

                case UserStatus.Decline:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.UserDeny);
                    break;

                case UserStatus.InProgress:
                    break;

                default:
                    ConferenceEventMessage.Send(m_ConfID, ConferenceEvent.EndCalling);
                    break;
            }
        }

        /// <summary>
        /// Equal to volumeThreshold, so the default slider position maps to an ApiVolume of exactly
        /// 1.
        /// </summary>
        private const float volumeDefault = 70f;

        /// <summary>
        /// Assigned once in the constructor; Dispose releases its events.
        /// </summary>
        public NetworkInfos NetworkInfos { get; private set; }
    }
}
