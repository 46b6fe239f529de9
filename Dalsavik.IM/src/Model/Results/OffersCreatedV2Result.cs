/*
 * Response splitting processed offer Guids into a Succeded sequence and a Failed sequence, both
 * null until assigned.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Results
{
    public class OffersCreatedV2Result : Response, IResult
    {
        public IEnumerable<Guid> Succeded { get; set; }
        public IEnumerable<Guid> Failed { get; set; }
    }
}
