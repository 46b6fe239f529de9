/*
 * Item built for SUGGESTED_CONTACT; it adds nothing to its base.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UISuggestedContactEvent : UIServerEvent
  {
    internal UISuggestedContactEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
