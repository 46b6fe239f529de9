/*
 * Response carrying one IUserProfile, null until the Profile setter runs.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class UserProfileLoadedResult : Response, IResult
    {
        public IUserProfile Profile { get; set; }
    }
}
