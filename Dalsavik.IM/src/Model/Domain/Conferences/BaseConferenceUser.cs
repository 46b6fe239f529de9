/*
 * Base for a conference participant that stores identity, status, device type and codec qualities,
 * and raises events when any of them change. Audio reads and updates are all forwarded to a
 * swappable IAudioUserState that starts as a PendingUserState, so replacing AudioState redirects
 * every audio call without touching callers. Status and quality changes go through internal
 * mutators that update the fields and then notify subscribers. Whisper start, stop and ping-back
 * are left to subclasses, while the raise methods let other code signal whisper invitations and
 * responses.
 */
using System;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain.Audio;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Media.Audio;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    internal abstract class BaseConferenceUser: IConferenceUser
    {
        public event EventHandler<NotificationEventArgs<UserStatusNotification>> OnStatusUpdated;

        public event EventHandler<NotificationEventArgs<WhisperInvitationNotification>> OnWhisperInvitationReceived;

        public event EventHandler<NotificationEventArgs<QualityNotification>> OnCodecQualityChanged;

        public event EventHandler OnWhisperAccepted;

        public event EventHandler OnWhisperDeclined;

        public event EventHandler OnWhisperLeft;

        #region Conference
        public Guid UserId { get; set; }

        public virtual ConferenceUserStatus Status { get; set; }
        #endregion

        #region Audio
        /// <summary>
        /// Set to a PendingUserState by the constructor and replaceable internally; VuMeter,
        /// NetworkState, NetworkStatistics and every update method read whichever state is current
        /// at call time.
        /// </summary>
        internal IAudioUserState AudioState { get; set; }

        public double VuMeter
        {
            get
            {
                return AudioState.VuMeter;
            }
        }


        public NetworkState NetworkState
        {
            get
            {
                return AudioState.NetworkState;
            }
        }

        public ReceiverNetworkStatistics NetworkStatistics
        {
            get
            {
                return AudioState.NetworkStatistics;
            }
        }

        internal bool IsWhispering { get; set; }
        public UserDeviceType DeviceType { get; set; }
        #endregion



        #region Quality
        public ConferenceQuality AskedCodecQuality { get; set; }

        public ConferenceQuality SendCodecQuality { get; set; }
        #endregion

        protected BaseConferenceUser()
        {
            AudioState = new PendingUserState();
        }

        public void UpdateAudio()
        {
            AudioState.UpdateAudio();
        }

        public void UpdatePosition(double angle, double distance)
        {
            AudioState.UpdatePosition(angle, distance);
        }

        public void UpdatePosition(double angle, double distance, float gain)
        {
            AudioState.UpdatePosition(angle, distance, gain);
        }

        public virtual void UpdateGain(float gain)
        {
            AudioState.UpdateGain(gain);
        }

        public virtual void UpdateVolume(float volume)
        {
            AudioState.UpdateVolume(volume);
        }


        /// <summary>
        /// Status is always replaced, but DeviceType changes only when a value is given, so passing
        /// null keeps the last known device. The event fires only when notify is true and carries
        /// the values after the update.
        /// </summary>
        internal virtual void UpdateStatus(ConferenceUserStatus newStatus, UserDeviceType? deviceType = null, bool notify = false)
        {
            Status = newStatus;
            if (deviceType != null)
                DeviceType = deviceType.Value;

            if (notify)
                RaiseStatusUpdated(new NotificationEventArgs<UserStatusNotification>(new UserStatusNotification(Status, DeviceType)));
        }

        /// <summary>
        /// Sets asked and send quality to the same value, so the raised notification reports them
        /// as equal.
        /// </summary>
        internal void ChangeAskedQuality(ConferenceQuality quality)
        {
            AskedCodecQuality = quality;
            SendCodecQuality = quality;
            RaiseOnQualityChanged();
        }

        /// <summary>
        /// The comparison uses the enum's underlying numeric values: a send quality above the
        /// previous send quality also lifts AskedCodecQuality to it, while an equal or lower one
        /// leaves the asked quality unchanged. Either way the send quality is replaced and
        /// subscribers are notified.
        /// </summary>
        internal void ChangeSendQuality(ConferenceQuality quality)
        {
            if(quality > SendCodecQuality)
                AskedCodecQuality = quality;
            SendCodecQuality = quality;
            RaiseOnQualityChanged();
        }

        public abstract void StartWhisper(Action<ExecutionCallback> callback);
        public abstract void StopWhisper(Action<ExecutionCallback> callback);

        public abstract void PingBack(Action<ExecutionCallback> callback);

        internal void RaiseWhisperInvitationReceived(WhisperInvitation invitation)
        {
            if (OnWhisperInvitationReceived != null)
                OnWhisperInvitationReceived(this, new NotificationEventArgs<WhisperInvitationNotification>(new WhisperInvitationNotification(invitation)));
        }

        internal void RaiseWhisperAccepted()
        {
            if (OnWhisperAccepted != null)
                OnWhisperAccepted(this, EventArgs.Empty);
        }

        internal void RaiseWhisperLeft()
        {
            if (OnWhisperLeft != null)
                OnWhisperLeft(this, EventArgs.Empty);
        }

        /// <summary>
        /// Subscribers are checked for null first, so raising with none attached does nothing; the
        /// notification carries the send quality followed by the asked quality.
        /// </summary>
        protected virtual void RaiseOnQualityChanged()
        {
            if (OnCodecQualityChanged != null)
                OnCodecQualityChanged(this, new NotificationEventArgs<QualityNotification>(new QualityNotification(SendCodecQuality, AskedCodecQuality)));

        }

        /// <summary>
        /// IsWhispering is cleared before notifying, so handlers already see the user as not
        /// whispering; the accept and leave raisers do not change this flag.
        /// </summary>
        internal void RaiseWhisperDeclined()
        {
            IsWhispering = false;
            if (OnWhisperDeclined != null)
                OnWhisperDeclined(this, EventArgs.Empty);
        }

        protected virtual void RaiseStatusUpdated(NotificationEventArgs<UserStatusNotification> e)
        {
            if (OnStatusUpdated != null)
                OnStatusUpdated(this, e);
        }
    }
}
