/*
 * Abstract base for contact invitation items; it only forwards the event to UIServerEvent.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIInvitationsEvents : UIServerEvent
  {
    internal UIInvitationsEvents(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
