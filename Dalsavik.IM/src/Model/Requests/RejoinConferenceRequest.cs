/*
 * Request data for rejoining a conference: the conference to enter again and the user who rejoins
 * it.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Rejoins Conference as UserId.
    /// </summary>
    internal class RejoinConferenceRequest : RequestBase
    {
        public Conference Conference { get; set; }
        public Guid UserId { get; set; }
    }
}
