/*
 * Item built for MISSED_CONFERENCE.
 */
using System;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIMissedConferenceEvent : UIConfEvent
  {
    internal UIMissedConferenceEvent(IEvent evt)
      :
      base(evt)
    {
    }

    /// <summary>
    /// This hides the cached base ConfID, re-parsing Params on every read. Access through a
    /// UIConfEvent reference still uses the cached value.
    /// </summary>
    public new Guid ConfID
    {
      get
      {
        string val = null;
        return Params.TryGetValue("ConferenceId", out val) ? Guid.Parse(val) : Guid.Empty;
      }
    }
  }
}
