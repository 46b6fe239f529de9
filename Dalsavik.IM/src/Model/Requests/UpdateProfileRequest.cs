/*
 * One-way request carrying a whole Profile object as the update payload.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdateProfileRequest : OneWayRequest
    {
        public Profile Profile { get; set; }
    }
}
