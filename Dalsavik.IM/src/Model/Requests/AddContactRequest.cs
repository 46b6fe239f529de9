using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Adds the user identified by UserId to the contacts.
    /// </summary>
    internal class AddContactRequest : RequestBase
    {
        public Guid UserId { get; set; }
    }
}
