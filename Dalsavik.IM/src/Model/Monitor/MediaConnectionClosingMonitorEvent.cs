/*
 * Monitor event for a media connection that is closing. It is identified by a conference Guid that
 * is given to the constructor and is read-only after that. Unlike the closed event, it carries no
 * Exception.
 */
using System;
namespace Dalsavik.IM.Model.Monitor
{

    internal class MediaConnectionClosingMonitorEvent : Engine.Monitoring.IMonitorEvent
    {

        #region properties
        public Guid ConferenceId
        {
            get
            {
                return m_conferenceId;
            }
        }
        #endregion

        #region fields
        private readonly Guid m_conferenceId;
        #endregion

        #region constructors

        public MediaConnectionClosingMonitorEvent(Guid conferenceId)
        {
            m_conferenceId = conferenceId;
        }

        #endregion
    }
}
