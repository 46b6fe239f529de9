/*
 * Response carrying the IGroup produced by an add operation.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class GroupAddedResult : Response, IResult
    {
        public IGroup Group { get; set; }
    }
}
