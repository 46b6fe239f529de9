/*
 * Defines the four history categories and a factory that wraps a domain history record in its
 * presentation object. Each category is a CustomGroup with an ordinal, a display label, a visual
 * level and an icon resource. The static constructor creates each category once, so callers share
 * single instances. The factory tries the active, ended and scheduled history interfaces in that
 * order and returns null for any other record, so callers must handle a null result.
 */
namespace Dalsavik.Presentation.Data.ConferenceHistory
{
  using System;

  using GalaSoft.MvvmLight.Command;

  using Dalsavik.IM.Model.Domain.Activities;
  using Dalsavik.IM.Model.Domain.Conferences;
  using Dalsavik.IM.Model.Results;
  using Dalsavik.Presentation.Enums;
  using Dalsavik.Presentation.Messages;
  using Dalsavik.Presentation.Tools;

  public class ConferenceHistoryCategory {
    /// <summary>
    /// Each category is assigned only in the static constructor. Code elsewhere compares categories
    /// with ==, which tests reference equality on these shared instances.
    /// </summary>
    public static CustomGroup Live { get; private set; }
    public static CustomGroup Ended { get; private set; }
    public static CustomGroup Missed { get; private set; }
    public static CustomGroup Scheduled { get; private set; }

    /// <summary>
    /// Initializes the conference history categories.
    /// </summary>
    static ConferenceHistoryCategory()
    {
      Live = new CustomGroup(1, "Live conferences", VisualLevel.Normal) {
        Icon = new Uri(@"/Dalsavik.Windows.Resources;component/Images/Icons/Activities/LiveConference.png", UriKind.RelativeOrAbsolute)
      };
      Scheduled = new CustomGroup(2, "Scheduled conferences", VisualLevel.Normal) {
        Icon = new Uri(@"/Dalsavik.Windows.Resources;component/Images/Icons/Activities/ScheduledConference.png", UriKind.RelativeOrAbsolute)
      };
      // Missed is the only category created with VisualLevel.High. The other three use
      // VisualLevel.Normal.
      Missed = new CustomGroup(3, "Missed conferences", VisualLevel.High) {
        Icon = new Uri(@"/Dalsavik.Windows.Resources;component/Images/Icons/Activities/MissedConference.png", UriKind.RelativeOrAbsolute)
      };
      Ended = new CustomGroup(4, "Past conferences", VisualLevel.Normal) {
        Icon = new Uri(@"/Dalsavik.Windows.Resources;component/Images/Icons/Activities/EndedConference.png", UriKind.RelativeOrAbsolute) 
      };
    }
  }

  internal static class UIHistoryFactory
  {
    internal static IUIConferenceHistory CreateFrom(IHistory history, Dalsavik.Presentation.ViewModel.ActivitiesViewModel owner)
    {
      IUIConferenceHistory uiData = null;

      // The first matching interface wins. A record that implements more than one of these
      // interfaces is wrapped by the earliest branch.
      if (history is IActiveConferenceHistory) {
        uiData = new UIActiveConferenceHistory(history as IActiveConferenceHistory, owner);
      } else if (history is IEndedConferenceHistory) {
        uiData = new UIEndedConferenceHistory(history as IEndedConferenceHistory, owner);
      } else if (history is IScheduledConferenceHistory) {
        uiData = new UIScheduledConferenceHistory(history as IScheduledConferenceHistory, owner);
      }

      return uiData;
    }
  }

}
