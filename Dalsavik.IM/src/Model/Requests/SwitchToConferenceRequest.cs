/*
 * Request carrying the ActiveConferenceHistory to switch to, adding only that property to
 * RequestBase.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Requests
{
    internal class SwitchToConferenceRequest : RequestBase
    {
        public ActiveConferenceHistory ConferenceHistory { get; set; }
    }
}
