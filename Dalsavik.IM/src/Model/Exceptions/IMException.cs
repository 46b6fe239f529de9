using System;

namespace Dalsavik.IM.Model.Exceptions
{
    /// <summary>
    /// Base of every failure the engine reports to its callers, directly or as the cause of a
    /// failed ExecutionCallback.
    /// </summary>
    public class IMException : Exception
    {
        public IMException()
        {
        }

        public IMException(string message) : base(message)
        {
        }

        public IMException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
