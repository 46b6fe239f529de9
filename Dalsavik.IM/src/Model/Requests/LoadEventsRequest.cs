using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the events feed; with a LastEvent, the page that follows it.
    /// </summary>
    internal class LoadEventsRequest : RequestBase
    {
        public IEvent LastEvent { get; set; }
    }
}
