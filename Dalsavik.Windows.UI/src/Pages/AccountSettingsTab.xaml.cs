/*
 * Settings tab that edits the user profile through the shared profile editor view model. It takes
 * that view model from the locator and then builds the UI. Applying the tab commits the editor's
 * changes, cancelling reloads the editor to drop unsaved edits, and goTo points the embedded frame
 * at a relative or absolute address.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Popups;

namespace Dalsavik.Windows.UI.Pages
{
    /// <summary>
    /// Interaction logic for AccountSettingsTab.xaml
    /// </summary>
    public partial class AccountSettingsTab : InteractiveTabItem
    {
         private ProfileEditorViewModel m_editor;

        public AccountSettingsTab()
        {

            // The editor is assigned before the XAML is built and Load runs, so both can rely on
            // it being set.
            m_editor = ViewModelLocator.Instance.ProfileEditor;
            InitializeComponent();

             Load();

        }
     

        public override void  OnApply()
        {
            m_editor.ApplyChanges();
 	        base.OnApply();
        }

        public override void OnCancel()
        {
            m_editor.ReLoad();
 	        base.OnCancel();
        }

        public void goTo(string url)
        {
            frame.Source = new Uri(url, UriKind.RelativeOrAbsolute);
        }


    }


}
