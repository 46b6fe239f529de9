using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the profile of the signed-in user; carries no data.
    /// </summary>
    internal class LoadOwnProfileRequest : RequestBase
    {
    }
}
