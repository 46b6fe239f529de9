/*
 * Response carrying the normalized phone number and an IsValidable flag.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class PhoneAddedResult : Response, IResult
    {
        public string NormalizedPhoneNumber { get; set; }
        public bool IsValidable { get; set; }
    }
}
