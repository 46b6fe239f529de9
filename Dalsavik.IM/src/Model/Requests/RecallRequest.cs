using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that calls UserIds again into Conference.
    /// </summary>
    internal class RecallRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public List<Guid> UserIds { get; set; }
    }
}
