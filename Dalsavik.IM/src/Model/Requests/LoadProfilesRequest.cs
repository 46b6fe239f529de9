using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the profiles of UserIds.
    /// </summary>
    internal class LoadProfilesRequest : RequestBase
    {
        public List<Guid> UserIds { get; set; }
    }
}
