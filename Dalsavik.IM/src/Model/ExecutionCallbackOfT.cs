using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model
{
    /// <summary>
    /// Outcome of an asynchronous call that returns a result. Reading Result of a failed call
    /// throws its cause, which callers catch around it.
    /// </summary>
    public class ExecutionCallback<TResult> : ExecutionCallback
    {
        private readonly TResult m_result;

        public ExecutionCallback(TResult result)
        {
            m_result = result;
        }

        public ExecutionCallback(ExceptionInfo error)
            : base(error)
        {
        }

        public TResult Result
        {
            get
            {
                if (!Success)
                {
                    throw InnerException.Cause;
                }

                return m_result;
            }
        }
    }
}
