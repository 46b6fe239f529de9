/*
 * Response listing loaded activity histories as a sequence of IHistory items, null until assigned.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Activities;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Results
{
    public class ActivitiesLoadedResult : Response, IResult
    {
        public IEnumerable<IHistory> Activities { get; set; }
    }
}
