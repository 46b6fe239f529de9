/*
 * Event payload carrying a general error object for handlers.
 */
using System;
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Events
{
    internal class DefaultErrorEventArgs : EventArgs
    {
        public DefaultError DefaultError { get; set; }
    }
}
