/*
 * Response exposing the internally set Meeting as IMeeting; the public property returns that same
 * object, or null before assignment.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Results
{
    public class MeetingLoadedResult : Response, IResult
    {
        public IMeeting Meeting
        {
            get
            {
                return InternalMeeting;
            }
        }

        internal Meeting InternalMeeting { get; set; }
    }
}
