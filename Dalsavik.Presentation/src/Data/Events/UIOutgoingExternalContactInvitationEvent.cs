/*
 * Item built for OUTGOING_EXTERNAL_CONTACT_INVITATION; it is also an outgoing invitation item by
 * inheritance.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIOutgoingExternalContactInvitationEvent : UIOutgoingContactInvitationEvent
  {
    internal UIOutgoingExternalContactInvitationEvent(IEvent evt)
      :
      base(evt)
    {

    }
  }
}
