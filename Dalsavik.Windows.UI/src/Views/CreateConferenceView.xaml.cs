/*
 * Page for creating a conference. It starts with no data context. When navigated to with a string
 * key, it binds to the ConferenceViewModel registered under that key in the default SimpleIoc
 * container.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Properties;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Views
{
    /// <summary>
    /// Logique d'interaction pour CreateConferenceView.xaml
    /// </summary>
    public partial class CreateConferenceView : DalsavikPage
    {

        /// <summary>
        /// The argument is not used; this overload only chains to the parameterless constructor.
        /// </summary>
        public CreateConferenceView(object parm = null) : this ()
        { 
            

        }

        public CreateConferenceView()
        {
            this.DataContext = null;
            InitializeComponent();
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }




        public override void NavigateTo(object param)
        {
            // A null parameter leaves the current DataContext as it is.
            if (param != null)
            {
                var t = param as string;
                DataContext = SimpleIoc.Default.GetInstance<ConferenceViewModel>(t);
             }

        }

      
    }
}
