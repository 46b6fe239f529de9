/*
 * Wraps an external conference participant for display, adding no members beyond its base class.
 */
using System.Windows;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    public class UIConferenceExternalUser : UIConferenceBaseUser
    {
        /// <summary>
        /// Both arguments go unchanged to the base constructor, which does all setup.
        /// </summary>
        public UIConferenceExternalUser(IExternalConferenceUser confUser, ConferenceViewModel conference) : base(confUser, conference)
        {
        }
    }
}
