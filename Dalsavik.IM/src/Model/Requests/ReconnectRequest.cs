using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Signs in again with the held session token after the connection was lost; carries no data.
    /// </summary>
    internal class ReconnectRequest : RequestBase
    {
    }
}
