/*
 * Exception raised for media-layer failures such as connection errors, device lookup misses and
 * timeouts.
 */
using System;

namespace Dalsavik.Media
{
    public class MediaException : Exception
    {
        public MediaException(string message) : base(message)
        {
        }

        public MediaException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
