/*
 * Tracks the current user's session id, which the lifecycle base class sets on authentication and
 * clears on close, alongside plain settable token, presence and device fields.
 */
using System;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Services.Support;

namespace Dalsavik.IM.Services
{
    internal class UserSessionHolder : ClientLifecycleMonitorSupport, IUserSessionHolder
    {
        private Guid? m_sessionId;

        #region Implementation of IUserSessionHolder

        /// <summary>
        /// Throws InvalidOperationException rather than returning an empty id while no session
        /// exists; check HasSession first.
        /// </summary>
        public Guid Id
        {
            get 
            {
                if (m_sessionId != null)
                    return m_sessionId.Value;

                throw new InvalidOperationException("Cannot request id for an unexisting session");
            }
        }

        public Guid SessionToken
        {
            get;
            set;
        }

        public PresenceType Presence
        {
            get;
            set;
        }


        public bool HasSession
        {
            get { return m_sessionId.HasValue; }
        }

        public string DeviceID { get; set; }
       
        /// <summary>
        /// Marks a session as present with a random id, without any authentication.
        /// </summary>
        public void createFake()
        {
            m_sessionId = Guid.NewGuid();
        }

        #endregion

        #region Overrides of ClientLifecycleMonitorSupport

        protected override void OnAuthenticated(Guid userId)
        {
            // The authenticated user's id doubles as the session id.
            m_sessionId = userId;
        }

        protected override void OnClosed()
        {
            m_sessionId = null;
        }

        #endregion
    }
}
