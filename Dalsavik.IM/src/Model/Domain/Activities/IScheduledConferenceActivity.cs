/*
 * Describes a scheduled conference activity, exposing its identifiers, live state, recurrence and
 * participants, plus two callback-based operations that force-create the conference or cancel its
 * schedule.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Results;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IScheduledConferenceActivity : IActivity
    {
        String Id { get; }
        bool IsLive { get; }
        Guid LiveConferenceId { get; }
        /// <summary>
        /// Returns nothing directly; the outcome arrives through the callback as an
        /// ExecutionCallback carrying a ConferenceResult.
        /// </summary>
        void ForceCreate(Action<ExecutionCallback<ConferenceResult>> callback);
        void CancelSchedulation(Action<ExecutionCallback> callback);
        String RecurrenceString { get; }
        IEnumerable<IScheduledParticipant> Participants { get; }
    }
}
