using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the badge counters; carries no data.
    /// </summary>
    internal class LoadBadgesRequest : RequestBase
    {
    }
}
