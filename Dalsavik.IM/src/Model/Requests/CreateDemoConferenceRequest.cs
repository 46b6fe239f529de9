using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates and joins a demo conference; carries no data.
    /// </summary>
    internal class CreateDemoConferenceRequest : RequestBase
    {
    }
}
