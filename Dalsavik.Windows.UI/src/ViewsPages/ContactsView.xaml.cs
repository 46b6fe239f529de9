/*
 * Contacts page with contacts, scheduled and events tabs, where the navigation parameter picks the
 * selected tab. A string parameter is compared in lower case. A contact-view command selects a tab
 * by its target. A null parameter, or one of any other type, leaves the selection unchanged.
 */
using GalaSoft.MvvmLight;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Commands.ContactView;
using Dalsavik.Windows.UI.Controls;


namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Logique d'interaction pour ContactsView.xaml
    /// </summary>
    public partial class ContactsView : DalsavikPage
    {
        public ContactsView()
        {
            InitializeComponent();
        }

        public override void NavigateTo(object param)
        {
            if (param == null)
                return;

            if (param is string)
            {
                var s = param as string;


                switch (s.ToLower())
                {
                    case "scheduled":
                        Tabs.SelectedValue = ScheduledTab;
                        break;
                    // Both words open the events tab, so "Events" or "ACTIVITIES" select
                    // EventsTab.
                    case "activities":
                    case "events":
                        Tabs.SelectedValue = EventsTab;
                        break;
                    // Any other string falls back to the contacts tab; for example, "Friends" or
                    // an empty string selects ContactsTab.
                    default:
                        Tabs.SelectedValue = ContactsTab;
                        break;
                }

            }

            if (param is BaseContactViewCommand)
            {
                var s = param as BaseContactViewCommand; ;

                // A target that matches neither case leaves the selection unchanged.
                switch (s.Target)
                {
                    case TagetConyactView.Contacts:
                        Tabs.SelectedValue = ContactsTab;
                        break;
                    case TagetConyactView.Activity:
                        Tabs.SelectedValue = EventsTab;
                        break;
                }

            }


        }

       

    }
}
