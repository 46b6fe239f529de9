/*
 * One-way request carrying the old and the new password, each as a byte array.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdatePasswordRequest : OneWayRequest
    {
        public byte[] OldPassword { get; set; }
        public byte[] NewPassword { get; set; }
    }
}
