using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    /// <summary>
    /// Carries the updated own profile.
    /// </summary>
    internal class UserProfileEventArgs : EventArgs
    {
        public UserProfile Profile { get; set; }
    }
}
