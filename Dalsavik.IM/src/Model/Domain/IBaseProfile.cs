using System;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Profile fields shared by every kind of profile.
    /// </summary>
    public interface IBaseProfile
    {
        Guid UserId { get; }
        string Nickname { get; set; }
        string Firstname { get; set; }
        string Lastname { get; set; }
        Guid PhotoId { get; set; }

        /// <summary>
        /// Loads the avatar picture named by PhotoId.
        /// </summary>
        void LoadAvatar(Action<ExecutionCallback<AvatarLoadedResult>> callback);
    }
}
