/*
 * Offers every IMException constructor, so it can stand alone, carry text, or wrap the exception
 * that caused it.
 */
using System;

namespace Dalsavik.IM.Model.Exceptions
{
    public class UnexpectedException : IMException
    {
        public UnexpectedException()
        {
        }

        public UnexpectedException(string message) : base(message)
        {
        }

        public UnexpectedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
