using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model
{
    /// <summary>
    /// Outcome of an asynchronous call that returns a result.
    /// </summary>
    public class ExecutionCallback<TResult> : ExecutionCallback
    {
        public ExecutionCallback(TResult result)
        {
            Result = result;
        }

        public ExecutionCallback(ExceptionInfo error)
            : base(error)
        {
        }

        public TResult Result { get; private set; }
    }
}
