/*
 * Response mapping string keys to IBaseProfile entries describing associated accounts, null until
 * assigned.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Results
{
    public class GetAssociatedDalsavikAccountsResult : Response, IResult
    {
        public IDictionary<string, IBaseProfile> AssociatedDalsavikAccounts { get; set; }
    }
}
