/*
 * Item built for LIVE_CONFERENCE, with all behaviour inherited from UIConfEvent.
 */
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UILiveConferenceEvent : UIConfEvent
  {
    internal UILiveConferenceEvent(IEvent evt)
      :
      base(evt)
    {
    }
  }
}
