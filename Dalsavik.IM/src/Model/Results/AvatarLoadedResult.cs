/*
 * Response carrying loaded avatar image data as a raw byte array.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class AvatarLoadedResult : Response, IResult
    {
        public byte[] Avatar { get; set; }
    }
}
