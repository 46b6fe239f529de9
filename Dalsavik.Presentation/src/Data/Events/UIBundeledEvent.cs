/*
 * Abstract base for bundle items; it only forwards the event to UIServerEvent.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIBundeledEvent : UIServerEvent
  {
    internal UIBundeledEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
