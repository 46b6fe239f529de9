/*
 * Monitor event for a closed media connection. The conference Guid is fixed by the constructor and
 * cannot change afterwards. The Exception stays settable and is null unless someone assigns it.
 */
using System;

namespace Dalsavik.IM.Model.Monitor
{

    internal class MediaConnectionClosedMonitorEvent : Engine.Monitoring.IMonitorEvent
    {
        #region properties
        public Guid ConferenceId
        {
            get
            {
                return m_conferenceId;
            }
        }

        public Exception Exception { get; set; }

        #endregion

        #region fields
        private readonly Guid m_conferenceId;
        #endregion

        #region constructors

        public MediaConnectionClosedMonitorEvent(Guid conferenceId)
        {
            m_conferenceId = conferenceId;
        }

        #endregion
    }
}
