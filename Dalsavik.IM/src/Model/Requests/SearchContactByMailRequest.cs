using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Searches a user by e-mail address.
    /// </summary>
    internal class SearchContactByMailRequest : RequestBase
    {
        public string Mail { get; set; }
    }
}
