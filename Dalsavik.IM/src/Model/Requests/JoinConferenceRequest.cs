using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Joins the media session of Conference.
    /// </summary>
    internal class JoinConferenceRequest : RequestBase
    {
        public Conference Conference { get; set; }
    }
}
