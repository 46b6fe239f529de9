/*
 * Response carrying a single IConference from a conference operation.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Results
{
    public class ConferenceResult : Response, IResult
    {
        public IConference Conference { get; set; }
    }
}
