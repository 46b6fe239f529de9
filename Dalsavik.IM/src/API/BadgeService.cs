/*
 * Forwards badge loading to the injected request executor; the BadgesLoadedResult reaches the
 * caller only through its callback, and the class keeps no badge state.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Facade use to manage badges
    /// </summary>
    internal class BadgeService : IBadgeService
    {
        private readonly IRequestExecutor m_requestExecutor;

        public BadgeService(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        public void LoadBadges(Action<ExecutionCallback<BadgesLoadedResult>> callback)
        {
            m_requestExecutor.DispatchAsync(new LoadBadgesRequest(), callback);
        }
    }
}
