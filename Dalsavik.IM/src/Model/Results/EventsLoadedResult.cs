/*
 * Response carrying a sequence of IEvent items; Events stays null until assigned.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.IM.Model.Results
{
    public class EventsLoadedResult : Response, IResult
    {
        public IEnumerable<IEvent> Events { get; set; }
    }
}
