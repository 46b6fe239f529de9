using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sets the media quality of Conference to TargetQuality.
    /// </summary>
    internal class UpdateConferenceQualityRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public ConferenceQuality TargetQuality { get; set; }
    }
}
