using System;

namespace Dalsavik.Protobuf.Model.Exceptions
{
    /// <summary>
    /// Signals an operation the current connection is not allowed to perform.
    /// </summary>
    internal class UnauthorizedOperationException : Exception
    {
        public UnauthorizedOperationException(string message) : base(message)
        {
        }
    }
}
