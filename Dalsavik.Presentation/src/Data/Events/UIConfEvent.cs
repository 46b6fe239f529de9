/*
 * Abstract base for conference event items, giving them a conference id and an attendee count read
 * from Params. Update re-runs the base copy and then re-parses the count, whose setter keeps
 * HasAttendees in step.
 */
using System;
using Dalsavik.IM.Model.Domain.Events;
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIConfEvent : UIServerEvent
  {
    #region fields
    /// <summary>
    /// Guid.Empty here means not parsed yet.
    /// </summary>
    private Guid m_ConfID = Guid.Empty;
    #endregion

    internal UIConfEvent(IEvent evt)
      :
      base(evt)
    {
    }

    public Guid ConfID
    {
      get
      {
        // The parsed id is cached and not reset by Update. If the key is missing, the field stays
        // Empty and the lookup repeats on each read. A malformed value makes Guid.Parse throw
        // FormatException.
        if (m_ConfID == Guid.Empty)
        {
          string val = null;
          m_ConfID = Params.TryGetValue("ConferenceId", out val) ? Guid.Parse(val) : Guid.Empty;
        }

        return m_ConfID;
      }
    }

    #region Observable properties

    public const string HasAttendeesPropertyName = "HasAttendees";
    private bool m_HasAttendees;
    public bool HasAttendees
    {
      get
      {
        return m_HasAttendees;
      }

      private set
      {
        if (m_HasAttendees == value)
        {
          return;
        }

        m_HasAttendees = value;
        RaisePropertyChanged(HasAttendeesPropertyName);
      }
    }

    public const string NbAttendeesPropertyName = "NbAttendees";
    private int m_NbAttendees;
    public int NbAttendees
    {
      get
      {
        return m_NbAttendees;
      }

      private set
      {
        if (m_NbAttendees == value)
        {
          return;
        }

        m_NbAttendees = value;
        HasAttendees = m_NbAttendees > 0;
        RaisePropertyChanged(NbAttendeesPropertyName);
      }
    }

    internal override void Update(IEvent evt)
    {
      base.Update(evt);

      string val = null;
      // A missing "NbAttendees" key gives 0. A non-numeric value makes int.Parse throw.
      NbAttendees = Params.TryGetValue(NbAttendeesPropertyName, out val) ? int.Parse(val) : 0;
    }
    #endregion
  }
}
