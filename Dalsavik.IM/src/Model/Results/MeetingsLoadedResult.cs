/*
 * Response whose public Meetings returns the internal Meeting sequence unchanged, typed as
 * IMeeting; only assembly code can set it, and it is null until then.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Results
{
    public class MeetingsLoadedResult : Response, IResult
    {
        public IEnumerable<IMeeting> Meetings
        {
            get
            {
                return InternalMeetings;
            }
        }
        internal IEnumerable<Meeting> InternalMeetings { get; set; }
    }
}
