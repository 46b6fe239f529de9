/*
 * Response carrying loaded IFavorite items as a sequence, null until assigned.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class LoadFavoriteResult : Response, IResult
    {
        public System.Collections.Generic.IEnumerable<IFavorite> Favorites { get; set; }
    }
}
