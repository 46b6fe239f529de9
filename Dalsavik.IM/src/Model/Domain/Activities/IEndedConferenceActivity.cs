/*
 * Gives public access to a finished conference's outcome and a way to start it again.
 */
using System;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IEndedConferenceActivity : IConferenceActivity
    {
        EndedConferenceActivityStatus Status { get; }
        void ReCreate(Action<ExecutionCallback<ConferenceResult>> callback);
    }
}
