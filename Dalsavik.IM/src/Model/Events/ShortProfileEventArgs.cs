using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    /// <summary>
    /// Carries the profile the notification is about.
    /// </summary>
    internal class ShortProfileEventArgs : EventArgs
    {
        public IBaseProfile ShortProfile { get; set; }
    }
}
