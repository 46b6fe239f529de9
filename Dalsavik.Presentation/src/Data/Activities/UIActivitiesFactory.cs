/*
 * Wraps a domain activity in the UI activity type that matches its runtime interface, passing
 * along the owning view model.
 */
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;
using System.Windows;

namespace Dalsavik.Presentation.Data.Activities
{
    internal static class UIActivitiesFactory
    {
        internal static IUIActivity CreateFrom(IActivity activity, ActivitiesViewModel owner)
        {
            IUIActivity ret = null;

            // The checks run in this order and the first match wins; an activity that implements
            // none of the three interfaces returns null, so callers must handle a null result.
            if (activity is IActiveConferenceActivity)
            {
                ret = new UIActiveConferenceActivity(activity as IActiveConferenceActivity, owner);
            }
            else if (activity is IEndedConferenceActivity)
            {
                ret = new UIEndedConferenceActivity(activity as IEndedConferenceActivity, owner);
            }
            else if (activity is IScheduledConferenceActivity)
            {
                ret = new UIScheduledConferenceActivity(activity as IScheduledConferenceActivity, owner);
            }

            return ret;
        }
    }
}
