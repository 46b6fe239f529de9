using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Presentation.Data.ConferenceUsers;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Logique d'interaction pour ConferenceView.xaml
    /// </summary>
    public partial class ConferenceView : DalsavikPage
    {
        public ConferenceView(string id)
        {
            InitializeComponent();
            // Keyed lookup: the same id resolves to the same conference model in the container, so
            // views opened for one conference share its state.
            m_model = SimpleIoc.Default.GetInstance<ConferenceViewModel>(id);
            DataContext = m_model;
        }
        
        /// <summary>
        /// The two filters are exact complements, so every participant appears in exactly one list:
        /// on-air users are in the conference and any other status is in the waiting room.
        /// </summary>
        void cvsInConference_Filter(object sender, FilterEventArgs e)
        {
            var user = (e.Item as UIConferenceBaseUser);
            e.Accepted = (user.Status == UserStatus.OnAir);
        }
        void cvsInWaitingRoom_Filter(object sender, FilterEventArgs e)
        {
            var user = (e.Item as UIConferenceBaseUser);
            e.Accepted = !(user.Status == UserStatus.OnAir);
        }

        ConferenceViewModel m_model = null;
    }
}
