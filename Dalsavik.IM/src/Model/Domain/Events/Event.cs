using System;
using System.Collections.Generic;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model;

namespace Dalsavik.IM.Model.Domain.Events
{
  /// <summary>
  /// Base class representing event.
  /// </summary>
  public class Event : IEvent
  {
    /// <summary>
    /// Event id.
    /// </summary>
    public Guid             Id        { get; internal set; }

    /// <summary>
    /// Event type.
    /// </summary>
    public EVENT_TYPE       Type      { get; internal set; }

    /// <summary>
    /// Event timestamp.
    /// </summary>
    public DateTime         TimeStamp { get; internal set; }

    /// <summary>
    /// Indicates whether event has already been read.
    /// </summary>
    public bool             Readed    { get; internal set; }

    /// <summary>
    /// Event custom params.
    /// </summary>
    public Dictionary<string, string> Params { get; internal set; }

    /// <summary>
    /// Update the destination class by specified event.
    /// </summary>
    /// <param name="src">Event to take values from.</param>
    public void update(IEvent src)
    {
      // Id and Type are left unchanged, so only an event with the same identity should be passed
      // in.
      TimeStamp = src.TimeStamp;
      Readed    = src.Readed;
      // Shares the source dictionary instead of copying it, so later edits to either are seen by
      // both.
      Params    = src.Params;
    }

    /// <summary>
    /// Key is the event Id.
    /// </summary>
    public Guid Key
    {
      get { return Id; }
    }
  }
}
