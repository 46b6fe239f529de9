/*
 * Scheduled conference item. It derives from UIServerEvent rather than UIConfEvent, so it carries
 * its own attendee count, kept in step with HasAttendees on each Update, and a meeting id read
 * lazily from Params.
 */
using Dalsavik.IM.Model.Domain.Events;
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIScheduledConferenceEvent : UIServerEvent
  {
    internal UIScheduledConferenceEvent(IEvent evt)
      :
      base(evt)
    {

    }

    #region Observable Properties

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
        // HasAttendees is derived before NbAttendees is notified, so handlers of the count see a
        // consistent flag.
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

    #region MeetID

    private string m_MeetID = null;
    public string MeetID
    {
      get
      {
        // When "MeetId" is absent, TryGetValue writes null into the field, so the lookup is
        // retried on the next read. Once found, the value is not refreshed by later Updates.
        if (m_MeetID == null)
          Params.TryGetValue("MeetId", out m_MeetID);

        return m_MeetID;
      }
    }
    #endregion

    #endregion
  }
}
