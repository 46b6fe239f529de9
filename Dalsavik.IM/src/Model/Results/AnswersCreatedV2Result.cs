/*
 * Response carrying a Guid ID and a Succeded flag that reports whether the creation worked.
 */
using System;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Results
{
    public class AnswersCreatedV2Result : Response, IResult
    {
        public Guid ID { get; set; }
        public bool Succeded { get; set; }
    }
}
