/*
 * Response whose public Events view is the internal MeetingEvent sequence itself, exposed through
 * IEnumerable covariance without copying.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Results
{
    public class MeetingDetailsLoadedResult : Response, IResult
    {
        public IEnumerable<IMeetingEvent> Events
        {
            get
            {
                // Returns null until InternalEvents is set.
                return InternalEvents;
            }
        }
        internal IEnumerable<MeetingEvent> InternalEvents { get; set; }
    }
}
