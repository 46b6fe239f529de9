using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Searches users by name.
    /// </summary>
    internal class SearchContactsRequest : RequestBase
    {
        public string Query { get; set; }
    }
}
