/*
 * Event data that carries the exception behind a critical error to whoever handles the event.
 */
namespace Dalsavik.Media.Event
{
    using System;

    public class CriticalErrorEventArgs : System.EventArgs
    {
        public Exception InternalException;
        public CriticalErrorEventArgs(System.Exception ex)
        {
            InternalException = ex;
        }
    }
}
