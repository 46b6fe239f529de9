using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the conference activities; carries no data.
    /// </summary>
    internal class LoadActivitiesRequest : RequestBase
    {
    }
}
