/*
 * Always needs a message, and can wrap the lower-level exception behind it; there is no
 * parameterless form.
 */
using System;

namespace Dalsavik.IM.Model.Exceptions
{
    public class NetworkSessionException : IMException
    {
        public NetworkSessionException(string message) : base(message)
        {
        }

        public NetworkSessionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
