/*
 * Event arguments that carry one exception. It is set once in the constructor and read through the
 * Exception property.
 */
using System;

namespace Dalsavik.Protobuf.Model.Events
{
    public class ErrorEventArgs : EventArgs
    {
        #region Variables

        private readonly Exception m_exception;

        #endregion

        #region Events

        #endregion

        #region Constructors

        public ErrorEventArgs(Exception exception)
        {
            // Stored exactly as passed, null included.
            m_exception = exception;
        }

        #endregion

        #region Methods

        public Exception Exception { get { return m_exception; } }

        #endregion
    }
}
