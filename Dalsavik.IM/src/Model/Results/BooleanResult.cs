/*
 * Response wrapping one bool, with True as a shared instance that can still be changed.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class BooleanResult : Response, IResult
    {
        public static readonly BooleanResult True = new BooleanResult{Value = true};

        public bool Value { get; set; }
    }
}
