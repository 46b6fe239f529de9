using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A whisper invitation from Inviter in Conference. The key is the conference Guid's text
    /// followed directly by the inviter Guid's text, as WhisperManager looks it up.
    /// </summary>
    internal class WhisperInvitation : IWhisperInvitation, IHasKey<string>
    {
        public WhisperInvitation(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        public event EventHandler OnCancelled;

        public string Key
        {
            get { return string.Concat(Conference.Id, Inviter.UserId); }
        }

        internal Conference Conference { get; set; }

        internal ConferenceUser Inviter { get; set; }

        public void Accept(Action<ExecutionCallback> callback)
        {
            m_requestExecutor.DispatchAsync(new AcceptWhisperRequest { Whisper = this }, callback);
        }

        public void Decline(Action<ExecutionCallback> callback)
        {
            m_requestExecutor.DispatchAsync(new DeclineWhisperRequest { Whisper = this }, callback);
        }

        internal void RaiseCancelled()
        {
            if (OnCancelled != null)
                OnCancelled(this, EventArgs.Empty);
        }

        private readonly IRequestExecutor m_requestExecutor;
    }
}
