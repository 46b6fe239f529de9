/*
 * Item built by UIEventsFactory for INCOMING_CONTACT_INVITATION; it adds nothing to its base.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIIncomingContactInvitationEvent : UIInvitationsEvents
  {
    internal UIIncomingContactInvitationEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
