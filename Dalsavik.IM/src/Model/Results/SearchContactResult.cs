/*
 * Response carrying a single IBaseProfile as the User of a contact search.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class SearchContactResult : Response, IResult
    {
        public IBaseProfile User { get; set; }
    }
}
