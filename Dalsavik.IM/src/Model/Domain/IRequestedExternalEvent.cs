using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// An invitation this user sent to someone on an outside network.
    /// </summary>
    public interface IRequestedExternalEvent : IRequestedInvitationEvent
    {
        string Name { get; }
        IEnumerable<string> Requests { get; }
    }
}
