/*
 * Response wrapping IBadge items; the parameterless constructor leaves Badges null, and only
 * same-assembly code can set it later.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class BadgesLoadedResult : Response, IResult
    {
        public BadgesLoadedResult()
        {
        }

        public BadgesLoadedResult(IEnumerable<IBadge> badges)
        {
            Badges = badges;
        }

        public IEnumerable<IBadge> Badges { get; internal set; }
    }
}
