using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model
{
    /// <summary>
    /// Outcome of an asynchronous call: a success when InnerException is null.
    /// </summary>
    public class ExecutionCallback
    {
        public ExecutionCallback()
        {
        }

        public ExecutionCallback(ExceptionInfo error)
        {
            InnerException = error;
        }

        public bool Success
        {
            get { return InnerException == null; }
        }

        public ExceptionInfo InnerException { get; private set; }
    }
}
