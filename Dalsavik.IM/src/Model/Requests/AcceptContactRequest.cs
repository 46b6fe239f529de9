using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Accepts the contact request of the user identified by ContactId.
    /// </summary>
    internal class AcceptContactRequest : RequestBase
    {
        public Guid ContactId { get; set; }
    }
}
