/*
 * Response wrapping one string value, null until set.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class StringResult : Response, IResult
    {
        public string Value { get; set; }
    }
}
