/*
 * Response carrying a sequence of IEvent items as Events, which stays null until assigned.
 */
using Dalsavik.IM.Model.Results;
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class ContactEventsLoadedResult : Response, IResult
    {
        public System.Collections.Generic.IEnumerable<IEvent> Events { get; set; }
    }
}
