using System;
using log4net;

namespace Dalsavik.IM.Model.Domain.Error
{
    /// <summary>
    /// An error raised by the engine; Error is the exception that caused it. There is no report
    /// request on the server, so Report writes the error to the log and then calls back.
    /// </summary>
    public class DefaultError : IError
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DefaultError));

        public Exception Error { get; set; }

        public void Report(Action<ExecutionCallback> callback)
        {
            Report(null, callback);
        }

        public void Report(string message, Action<ExecutionCallback> callback)
        {
            Logger.Error(message ?? "Error reported", Error);
            callback(new ExecutionCallback());
        }
    }
}
