using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Model.Domain.Audio;
using Dalsavik.IM.Model.Domain.Error;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Media.Audio;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    /// <summary>
    /// DECLINE is the only negative value, so code that orders statuses numerically puts it below
    /// IN_PROGRESS.
    /// </summary>
    public enum ConferenceUserStatus
    {
        DECLINE = -1,
        IN_PROGRESS = 0,
        LATER = 1,
        ONAIR = 2,
        MISSED = 3, 
        LEFT = 4
    }

    /// <summary>
    /// Calls that change membership or leave report their outcome through an ExecutionCallback
    /// instead of a return value, so callers must wait for the callback before relying on the new
    /// state.
    /// </summary>
    public interface IConference
    {

        /// <summary>
        /// Joins and removals each raise their own event with a UserNotification payload, so a
        /// listener that tracks Users must subscribe to both.
        /// </summary>
        event EventHandler<NotificationEventArgs<UserNotification>> OnUserJoined;
        event EventHandler<NotificationEventArgs<UserNotification>> OnUserRemoved;

        event EventHandler<NotificationEventArgs<QualityNotification>> OnUserCodecQualityChanged;

        event EventHandler OnSwitch;

        /// <summary>
        /// Audio and network failures arrive as separate events; their notification types match
        /// IAudioError and IMediaConnectionLost, which offer Restart and Reconnect.
        /// </summary>
        event EventHandler<NotificationEventArgs<AudioErrorNotification>> OnAudioError;

        event EventHandler<NotificationEventArgs<MediaConnectionLostNotification>> OnNetworkError;

#pragma warning disable 0465
        // Id of the conference
        Guid Id {
            get;
        }

        // Is PSTN needed
        bool PstnNeeded {
            get;
        }

        // Users of this conference
        IEnumerable<IConferenceUser> Users {
            get;
        }

        // various informations about th conference
        IConferenceInfos Infos {
            get;
        }

        // VU-meter (normalized from 0 to 1)
        double VuMeter { get; }

        // is that a new conference
        bool IsDemo { get; }

        // the codec quality of the local user
        ConferenceQuality SendCodecQuality { get; }

        // the codec quality asked by remote user
        ConferenceQuality AskedCodecQuality { get; }

        // Network codec
        NetworkCodec NetworkCodec { get; }

        // Invite a registred user to join the conference
        void Invite(Guid userId, Action<ExecutionCallback> callback);

        // Invite a group of registred users to join the conference
        void Invite(IEnumerable<Guid> userIds, Action<ExecutionCallback> callback);

        // Leave the conference
        void Leave(Action<ExecutionCallback> callback);

        // Mute local user
        void Mute();

        // unmute local user
        void UnMute();
#pragma warning restore
    }


    /// <summary>
    /// A participant seen from the local client; its position, gain and volume calls only change
    /// that participant's audio as the local user hears it.
    /// </summary>
    public interface IConferenceUser
    {
        event EventHandler<NotificationEventArgs<UserStatusNotification>> OnStatusUpdated;
        event EventHandler<NotificationEventArgs<WhisperInvitationNotification>> OnWhisperInvitationReceived;

        event EventHandler<NotificationEventArgs<QualityNotification>> OnCodecQualityChanged;

        /// <summary>
        /// Whisper outcomes carry no payload, so listeners learn which participant changed only
        /// from the sender.
        /// </summary>
        event EventHandler OnWhisperAccepted;
        event EventHandler OnWhisperDeclined;
        event EventHandler OnWhisperLeft;


#pragma warning disable 0465
        // the user id
        Guid UserId {
            get;
        }

        // status of the user
        ConferenceUserStatus Status {
            get;
        }

        // VU-meter (normalized from 0 to 1)
        double VuMeter { get; }

        // state of the network between the user and the backbone
        NetworkState NetworkState { get; }

        // the statistics about network condition
        ReceiverNetworkStatistics NetworkStatistics {
            get;
        }

        // the device of the user
        UserDeviceType DeviceType
        {
            get;
        }

        // the codec quality the user asked for
        ConferenceQuality AskedCodecQuality { get; }

        // the codec quality of the user
        ConferenceQuality SendCodecQuality { get; }

        // Update audio (takes into account changes
        void UpdateAudio();

        // Angle is directed towards user (0° is front, 90° right, -90° is left)
        void UpdatePosition(double angle, double distance);

        // Angle is directed towards user (0° is front, 90° right, -90° is left), gain is a factor beyond the gain dedicated to distance
        void UpdatePosition(double angle, double distance, float gain);

        // Gain is a factor beyond the gain dedicated to distance
        void UpdateGain(float gain);

        // Update the volume for the audio source (0 -> silent, 1 -> regular volume)
        void UpdateVolume(float volume);

        // start a side conversation with the user
        void StartWhisper(Action<ExecutionCallback> callback);

        // stop the currently active side conversation
        void StopWhisper(Action<ExecutionCallback> callback);

        // tells that an audio error occured in the transmission, we expect to have received a correct stream again
        void PingBack(Action<ExecutionCallback> callback);
#pragma warning restore
    }

    /// <summary>
    /// Adds a settable Profile for participants whose profile the client may need to set after the
    /// user is created.
    /// </summary>
    public interface IUnknownConferenceUser : IConferenceUser
    {
        // Accessors
        IBaseProfile Profile { get; set; }
    }

}
