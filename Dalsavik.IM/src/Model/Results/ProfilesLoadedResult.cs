/*
 * Response carrying a sequence of IProfile items, the list counterpart of ProfileLoadedResult.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class ProfilesLoadedResult : Response, IResult
    {
        public IEnumerable<IProfile> Profiles { get; set; }
    }
}
