using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the profile of UserId.
    /// </summary>
    internal class LoadProfileRequest : RequestBase
    {
        public Guid UserId { get; set; }
    }
}
