/*
 * Pairs a ConferenceUserStatus with a UserDeviceType in one INotification payload, and both values
 * are set together in the constructor and read separately through Status and DeviceType.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable status of a conference user with the device it uses.
    /// </summary>
    public class UserStatusNotification : INotification
    {
        private readonly ConferenceUserStatus m_status;
        private readonly UserDeviceType m_deviceType;

        /// <summary>
        /// Both arguments are required together, so a sender must supply a device type whenever it
        /// reports a status.
        /// </summary>
        public UserStatusNotification(ConferenceUserStatus status, UserDeviceType deviceType)
        {
            m_status = status;
            m_deviceType = deviceType;
        }

        public ConferenceUserStatus Status
        {
            get { return m_status; }
        }

        public UserDeviceType DeviceType
        {
            get { return m_deviceType; }
        }
    }
}
