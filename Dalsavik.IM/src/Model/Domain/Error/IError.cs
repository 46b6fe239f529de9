/*
 * Defines error contracts. Each error carries the caught Exception and can be reported, with or
 * without a message. The subtypes add a recovery call whose outcome comes back through a callback:
 * a LoginResult after a lost connection, a ConferenceResult after a lost media connection, or a
 * plain ExecutionCallback after an audio restart.
 */
using System;

using Dalsavik.IM.Model.Results;
using Dalsavik.Media.Audio;

namespace Dalsavik.IM.Model.Domain.Error
{
    public interface IError
    {
        Exception Error
        {
            get;
        }

        void Report(Action<ExecutionCallback> callback);

        void Report(string message, Action<ExecutionCallback> callback);
    }

    public interface IConnectionLost : IError
    {
        void Reconnect(Action<ExecutionCallback<LoginResult>> callback);
    }

    public interface IMediaConnectionLost : IError
    {
        void Reconnect(Action<ExecutionCallback<ConferenceResult>> callback);
    }

    public interface IAudioError : IError
    {
        void Restart(Action<ExecutionCallback> callback);
    }
}
