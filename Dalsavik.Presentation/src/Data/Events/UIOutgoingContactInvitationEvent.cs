/*
 * Item built by UIEventsFactory for OUTGOING_CONTACT_INVITATION; it adds nothing to its base.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIOutgoingContactInvitationEvent : UIInvitationsEvents
  {
    internal UIOutgoingContactInvitationEvent(IEvent evt)
      :
      base(evt)
    {

    }
  }
}
