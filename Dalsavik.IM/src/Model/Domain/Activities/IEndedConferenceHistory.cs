/*
 * Ended conference entry with its outcome; ReCreate passes a conference result to its callback.
 */
using System;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IEndedConferenceHistory : IConferenceHistory
    {
        EndedConferenceHistoryStatus Status { get; }
        void ReCreate(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
