using Dalsavik.IM.Engine.Execution;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that marks the events EnventsId as read.
    /// </summary>
    internal class ReadEventRequest : OneWayRequest
    {
        public IEnumerable<Guid> EnventsId { get; set; }
    }
}
