/*
 * Declares one callback-based operation that loads the badge counters as a BadgesLoadedResult.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Badge counters.
    /// </summary>
    public interface IBadgeService
    {
        void LoadBadges(Action<ExecutionCallback<BadgesLoadedResult>> callback);
    }
}
