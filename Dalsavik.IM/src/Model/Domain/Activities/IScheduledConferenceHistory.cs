/*
 * Planned conference entry with a string Id, whether it is live and the Guid of that live
 * conference, its recurrence in two string forms and its invitees. ForceCreate and
 * CancelSchedulation report through callbacks.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IScheduledConferenceHistory : IHistory
    {
        String Id { get; }
        bool IsLive { get; }
        Guid LiveConferenceId { get; }
        String RecurrenceString { get; }
        String RecurrenceRule { get; }
        IEnumerable<IScheduledParticipant> Participants { get; }
        /// <summary>
        /// Starts the scheduled conference now instead of waiting.
        /// </summary>
        void ForceCreate(Action<ExecutionCallback<ConferenceResult>> callback);
        void CancelSchedulation(Action<ExecutionCallback> callback);
    }
}
