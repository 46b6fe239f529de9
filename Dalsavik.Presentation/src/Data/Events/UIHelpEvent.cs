/*
 * Help items that have no server event behind them. Each subclass sends one message when
 * HelpCommand executes.
 */
using System;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Presentation.Data.Events
{
  public abstract class UIHelpEvent : UIEvent
  {
    /// <summary>
    /// Shared by every help subclass and never reset.
    /// </summary>
    static int counter = 0;

    internal UIHelpEvent()
      :
      base(null)
    {
      // Each help item gets a timestamp one second after the previous one: the first is MinValue,
      // the second MinValue plus 1 s. Sorting by TimeStamp therefore keeps creation order and
      // places these items before any real date.
      TimeStamp = DateTime.MinValue.AddSeconds(counter++);
    }

    protected abstract void Command();

    #region RelayCommand

    private RelayCommand m_HelpCommand = null;

    public RelayCommand HelpCommand
    {
      get
      {
        // Created on first access and bound to the subclass's Command override.
        return m_HelpCommand ?? (m_HelpCommand = new RelayCommand(Command));
      }
    }

    #endregion
  }

  public class UIHelpDemoEvent : UIHelpEvent
  {
    protected override void Command()
    {
      ConferenceStateMessage.Send(null, ConferenceState.CreatingDemo);
    }
  }

  public class UIHelpScheduleEvent : UIHelpEvent
  {
    protected override void Command()
    {
      CoreEventMessage.Send(CoreEvent.HelpSchedule);
    }
  }

  public class UIHelpNewCallEvent : UIHelpEvent
  {
    protected override void Command()
    {
      CoreEventMessage.Send(CoreEvent.HelpNewCall);
    }
  }

  public class UIHelpUpdateProfileEvent : UIHelpEvent
  {
    protected override void Command()
    {
      CoreEventMessage.Send(CoreEvent.HelpUpdateProfile);
    }
  }
}
