using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Clears the conference activities; carries no data.
    /// </summary>
    internal class ClearActivitiesRequest : RequestBase
    {
    }
}
