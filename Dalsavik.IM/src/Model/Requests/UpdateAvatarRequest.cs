/*
 * Request carrying a new avatar as raw bytes, adding one property to RequestBase.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdateAvatarRequest : RequestBase
    {
        public byte[] Avatar { get; set; }
    }
}
