using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Joins the conference ConferenceId again after its media connection was lost.
    /// </summary>
    internal class ReconnectConferenceRequest : RequestBase
    {
        public Guid ConferenceId { get; set; }
    }
}
