using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the favorites; carries no data.
    /// </summary>
    internal class LoadFavoritesRequest : RequestBase
    {
    }
}
