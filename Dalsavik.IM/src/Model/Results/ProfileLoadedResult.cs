/*
 * Response carrying one IProfile, marked obsolete in favour of the list-based
 * ProfilesLoadedResult.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System;

namespace Dalsavik.IM.Model.Results
{
    [Obsolete("Use ProfilesLoadedResult")]
    public class ProfileLoadedResult : Response, IResult
    {
        public IProfile Profile { get; set; }
    }
}
