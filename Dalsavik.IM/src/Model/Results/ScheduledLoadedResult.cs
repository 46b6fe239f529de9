/*
 * Response carrying loaded IScheduledConferenceHistory items as the Scheduleds sequence, null
 * until assigned.
 */
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Activities;

namespace Dalsavik.IM.Model.Results
{
    public class ScheduledLoadedResult : Response, IResult
    {
        public IEnumerable<IScheduledConferenceHistory> Scheduleds { get; set; }
    }
}
