/*
 * Abstract base for items backed by a server event; it only forwards the event to UIEvent.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIServerEvent : UIEvent
  {
    internal UIServerEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
