using Dalsavik.IM.Engine.Execution;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the public phone numbers below the node NodeId at NodeLevel.
    /// </summary>
    internal class SearchPstnPhoneNumberRequest : RequestBase
    {
        public Guid NodeId { get; set; }
        public int NodeLevel { get; set; }
    }
}
