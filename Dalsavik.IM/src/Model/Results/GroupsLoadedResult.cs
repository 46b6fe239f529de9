/*
 * Response holding IGroup items; InternalGroups filters them to concrete Group objects each time
 * it is enumerated.
 */
using System.Linq;
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Results
{
    public class GroupsLoadedResult : Response, IResult
    {

        public IEnumerable<IGroup> Groups { get; set; }
        internal IEnumerable<Group> InternalGroups
        {
            get
            {
                // OfType throws on a null Groups, so Groups must be set first.
                return Groups.OfType<Group>();
            }
        }
    }
}
