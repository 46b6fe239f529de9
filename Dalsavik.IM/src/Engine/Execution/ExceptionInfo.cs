using System;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Carries the exception a handler threw back to the caller.
    /// </summary>
    public class ExceptionInfo
    {
        public ExceptionInfo(Exception cause)
        {
            Cause = cause;
        }

        public Exception Cause { get; private set; }
    }
}
