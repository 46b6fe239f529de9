using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the avatar image identified by PhotoId.
    /// </summary>
    internal class LoadAvatarRequest : RequestBase
    {
        public Guid PhotoId { get; set; }
    }
}
