using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Asks the server whether Mail is still free for a new account.
    /// </summary>
    internal class CheckMailAvailabilityRequest : RequestBase
    {
        public string Mail { get; set; }
    }
}
