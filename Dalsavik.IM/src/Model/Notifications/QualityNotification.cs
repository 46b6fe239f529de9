using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable pair of codec qualities: the one sent and the one asked for.
    /// </summary>
    public class QualityNotification : INotification
    {
        private readonly ConferenceQuality m_sendQuality;
        private readonly ConferenceQuality m_askedQuality;

        public QualityNotification(ConferenceQuality sendQuality, ConferenceQuality askedQuality)
        {
            m_sendQuality = sendQuality;
            m_askedQuality = askedQuality;
        }

        public ConferenceQuality SendQuality
        {
            get { return m_sendQuality; }
        }

        public ConferenceQuality AskedQuality
        {
            get { return m_askedQuality; }
        }
    }
}
