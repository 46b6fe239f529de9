/*
 * Response carrying a sequence of IBaseProfile items, the plural counterpart of
 * SearchContactResult.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Results
{
    public class SearchContactsResult : Response, IResult
    {
        public IEnumerable<IBaseProfile> Profiles { get; set; }
    }
}
