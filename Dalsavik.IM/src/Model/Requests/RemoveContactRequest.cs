using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that removes Contact.
    /// </summary>
    internal class RemoveContactRequest : OneWayRequest
    {
        public Contact Contact { get; set; }
    }
}
