/*
 * Item built by UIEventsFactory for ACCEPTED_CONTACT_INVITATION; it adds nothing to its base.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIAcceptedContactInvitationEvent : UIInvitationsEvents
  {
    internal UIAcceptedContactInvitationEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
