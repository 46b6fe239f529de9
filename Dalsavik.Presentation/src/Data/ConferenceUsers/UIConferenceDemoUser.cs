namespace Dalsavik.Presentation.Data.ConferenceUsers
{
    using Dalsavik.IM.Model.Domain.Conferences;
    using Dalsavik.Presentation.ViewModel;


    /// <summary>
    /// Represents the behaviour of a user.
    /// </summary>
    public class UIConferenceDemoUser : UIConferenceBaseUser
    {
        /// <summary>
        /// Initializes a new instance of <see cref="UIConferenceDemoUser"/>.
        /// </summary>
        public UIConferenceDemoUser(IDemoConferenceUser confUser, ConferenceViewModel conference)
            : base(confUser, conference)
        {

        }
    }
}
