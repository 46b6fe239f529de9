using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Clears the read contact events; carries no data.
    /// </summary>
    internal class ClearEventsRequest : RequestBase
    {
    }
}
