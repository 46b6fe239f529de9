/*
 * Response carrying one Guid value, Guid.Empty until it is set.
 */
using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Results
{
    public class GuidResult : Response, IResult
    {
        public Guid Guid { get; set; }
    }
}
