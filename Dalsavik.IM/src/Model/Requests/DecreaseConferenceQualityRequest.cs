using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that lowers the media quality of Conference to Quality.
    /// </summary>
    internal class DecreaseConferenceQualityRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public ConferenceQuality Quality { get; set; }
    }
}
