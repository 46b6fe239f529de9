/*
 * Base for all event items. It wraps an IEvent, copies its Id once, and copies TimeStamp, Readed
 * and Params through change-notifying setters in Update. A null event leaves all of these at their
 * defaults.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIEvent : ObservableObject
  {
    public IEvent Event { get; private set; }

    /// <summary>
    /// Update is virtual and runs from this constructor. Derived overrides therefore run before
    /// derived constructor bodies and must not rely on anything those bodies set.
    /// </summary>
    internal UIEvent(IEvent evt)
    {
      Event = evt;
      if (evt != null)
      {
        this.Id = evt.Id;
        this.Update(evt);
      }
    }

    internal virtual void Update(IEvent evt)
    {
      TimeStamp = evt.TimeStamp;
      Readed = evt.Readed;
      // The dictionary reference is assigned, and the setter compares references, so changes made
      // inside the same dictionary raise no notification.
      Params = evt.Params;
    }

    public Guid Id
    {
      get;
      set;
    }

    #region Observable properties

    public const string TimeStampPropertyName = "TimeStamp";
    private DateTime m_TimeStamp;
    public DateTime TimeStamp
    {
      get
      {
        return m_TimeStamp;
      }

      protected set
      {
        if (m_TimeStamp == value)
        {
          return;
        }

        m_TimeStamp = value;
        RaisePropertyChanged(TimeStampPropertyName);
      }
    }

    public const string ReadedPropertyName = "Readed";
    private bool m_Readed;
    public bool Readed
    {
      get
      {
        return m_Readed;
      }

      internal set
      {
        if (m_Readed == value)
        {
          return;
        }

        m_Readed = value;
        RaisePropertyChanged(ReadedPropertyName);
      }
    }

    public const string ParamsPropertyName = "Params";
    private Dictionary<string, string> m_Params;
    public Dictionary<string, string> Params
    {
      get
      {
        return m_Params;
      }

      set
      {
        if (m_Params == value)
        {
          return;
        }

        m_Params = value;
        RaisePropertyChanged(ParamsPropertyName);
      }
    }
    #endregion

  }
}
