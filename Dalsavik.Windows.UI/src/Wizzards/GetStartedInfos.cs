/*
 * Runs a first-launch wizard as a page state machine that a view binds to. CurrentPage is the
 * single switch point: setting it resets the button-visibility flags, builds a control for the new
 * page, assigns it to View and re-queries all four commands. Next, Back and Skip ask GetNextPage,
 * GetPreviousPage and GetSkipPage for a target page and assign it to CurrentPage. Each command's
 * enabled state combines the current page with flags exposed by the page control. Replacing View
 * calls Apply on the outgoing control, and Quit saves settings and raises Exit for the hosting
 * window.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Windows.UI.Wizzards.Controls;

namespace Dalsavik.Windows.UI.Wizzards
{
    public class GetStartedInfos : ObservableObject, IWizzardControler
    {
        /// <summary>
        /// Empty is the default value of m_currentPage, so the first StartPage assignment always
        /// counts as a page change.
        /// </summary>
        public enum Pages
        {
            Empty = 0,
            AskImport = 1,
            Import = 2,
            ImportUnknow=3,
            SelectImport = 4,
			Setup = 5
        }
        #region binding properties

        public const string ViewPropertyName = "View";
        public const string CurrentPagePropertyName = "CurrentPage";
        public const string ShowOnStartupPropertyName = "ShowOnStartup";
        public const string ShowCheckStartupPropertyName = "ShowCheckStartup";
        public const string ShowBackPropertyName = "ShowBack";
        public const string ShowStartNowPropertyName = "ShowStartNow";
        public const string ShowSkipPropertyName = "ShowSkip";
        public const string ShowNextPropertyName = "ShowNext";
        public const string ShowAcceptPropertyName = "ShowAccept";
        #endregion
        #region Events

        public event System.EventHandler Exit;
        #endregion
        /// <summary>
        /// The page the wizard opens on; Back is hidden there, and GetNextPage and GetSkipPage fall
        /// back to it for values they don't list.
        /// </summary>
        private Pages m_StartPage;
	    /// <summary>
	    /// The final page: Next and Skip are disabled here, and when no page control is set, Quit
	    /// is enabled only here.
	    /// </summary>
	    private Pages m_LastPage = Pages.Setup;
        private IPageInfos m_view;
        private RelayCommand m_NextCommand;
        private RelayCommand m_BackCommand;
        private RelayCommand m_SkipCommand;
        private RelayCommand m_QuitCommand;
        private Pages m_currentPage;
        private bool m_ShowCheckStartup;
	    private bool m_ShowBack;
	    private bool m_ShowStartNow;
	    private bool m_ShowSkip;
	    /// <summary>
	    /// Next starts visible; CurrentPage turns it off on AskImport and Setup.
	    /// </summary>
	    private bool m_ShowNext=true;
	    private bool m_ShowAccept;

        #region Constructor
        public GetStartedInfos()
        {
        // This assignment already shows the AskImport page and creates the four commands. The test
        // below then either keeps AskImport, where the CurrentPage setter returns early and only
        // the commands are re-queried, or moves to Setup.
        StartPage = Pages.AskImport;
            CurentNetwork = Presentation.ViewModelLocator.Instance.Login.Network;
            // && binds tighter than ||, so ForceWizzard alone reopens the import pages; otherwise
            // FirstLaunch and AccountCreated must both hold. Example: FirstLaunch true,
            // AccountCreated false and ForceWizzard false give Setup.
            if (Presentation.ViewModelLocator.DalsavikSession.FirstLaunch&& Presentation.ViewModelLocator.DalsavikSession.AccountCreated || Properties.Settings.Default.ForceWizzard)
            {
                StartPage = Pages.AskImport;
            }
            else
            {
                // Moving from AskImport to Setup replaces the control built above, so its Apply
                // runs through the View setter.
                StartPage = Pages.Setup;
            }
            
        }
        #endregion
        #region methods
        public  void UpdateCommands()
        {
        }

        /// <summary>
        /// Maps a page to the page Next leads to; values not listed keep the start page.
        /// </summary>
        private Pages GetNextPage(Pages curent)
        {
            var res = m_StartPage;
            switch (curent)
            {
                case Pages.Empty:
                    res = Pages.AskImport;
                    break;
                case Pages.AskImport:
                    // The choice reads the session's network, not CurentNetwork. A Dalsavik
                    // session goes straight to the import selector; any other network opens its
                    // import page.
                    if (Presentation.ViewModelLocator.DalsavikSession.Network == ExternalNetwork.Dalsavik)
                    {
                        res = Pages.SelectImport;
                    }
                    else
                    {
                        res = Pages.Import;
                    }
                    break;
                case Pages.Import:
                    // Any exception raised while reading the current import model or its contact
                    // list sends the wizard to the selector page instead.
                    try
                    {
                        var model = Presentation.ViewModelLocator.Instance.ExternalNetworks.CurentImport;
                        if (model.ExternalNetworkItem.ImportType == ExternalNetworkTypeImport.Contact)
                        {
                            // Only address-book imports lead to the unmatched-contacts page, and only when
                            // at least one contact went unmatched.
                            if (model.m_lstContactsUnknow.Count > 0)
                            {
                                res = Pages.ImportUnknow;
                            }
                            else
                            {
                                res = Pages.SelectImport;
                            }
                        }
                        else
                        {
                            res = Pages.SelectImport;
                        }
                    }
                    catch
                    {
                        res = Pages.SelectImport;
                    }
                    break;
                case Pages.ImportUnknow:
                   res = Pages.SelectImport;
                    break;
				case Pages.SelectImport:
					res = Pages.Setup;
                    break;
				case Pages.Setup:
		            res = Pages.Setup;
		            // Setup maps to itself. ShowStartNow is set here directly because the
		            // CurrentPage setter returns early when the page does not change.
		            ShowStartNow = true;
					break;
            }
            return res;
        }
        /// <summary>
        /// Maps a page to its Back target; Empty goes to the last page. Back from SelectImport
        /// returns to AskImport, passing over Import and ImportUnknow, and AskImport maps to
        /// itself.
        /// </summary>
        private Pages GetPreviousPage(Pages curent)
        {
            var res = m_LastPage;
            switch (curent)
            {
				case Pages.Setup:
					res = Pages.SelectImport;
                    break;
                case Pages.SelectImport:
                    res = Pages.AskImport;
                    break;
                case Pages.Import:
                    res = Pages.AskImport;
                    break;
                case Pages.ImportUnknow:
                    // Going back from the unmatched list rebuilds the Import page, which asks
                    // again for the import model of CurentNetwork.
                    res = Pages.Import;
                    break;
                case Pages.AskImport:
                    res = Pages.AskImport;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Skip differs from Next only on AskImport, where it passes over the import pages. For
        /// example, AskImport gives SelectImport whatever the network, while from Import it follows
        /// GetNextPage.
        /// </summary>
        private Pages GetSkipPage(Pages curent)
        {
            var res = m_StartPage;
            switch (curent)
            {
                case Pages.AskImport:
                    res = Pages.SelectImport;
                    break;
				default:
                    res = GetNextPage(curent);
                    break;
            }
            return res;
        }
        #endregion
        #region bindaded properties

        /// <summary>
        /// The network whose Import page gets built; it is taken from the login at construction and
        /// replaced by DoImport.
        /// </summary>
        public ExternalNetwork CurentNetwork { get; private set; }
        public Pages StartPage
        {
            get { return m_StartPage; }
            private set
            {
              m_StartPage = value;
                // ShowBack is computed against StartPage, so m_StartPage must be stored before
                // CurrentPage is set.
                CurrentPage = m_StartPage;
              NextCommand.RaiseCanExecuteChanged();
              QuitCommand.RaiseCanExecuteChanged();
              BackCommand.RaiseCanExecuteChanged();
              SkipCommand.RaiseCanExecuteChanged();
            }
        }
        public IPageInfos View
        {
            get { return m_view; }
            set
            {
                // Reassigning the same control is ignored, so Apply runs once per replacement.
                if (m_view == value)
                {
                    return;
                }
                if (m_view != null)
                {
                    // The outgoing page commits its state before it is dropped. This happens on
                    // every page change that builds a new control, including Back.
                    m_view.Apply();
                }

                m_view = value;

                RaisePropertyChanged(ViewPropertyName);
            }
        }
        public RelayCommand NextCommand
        {
            get
            {
                return m_NextCommand
                    ?? (m_NextCommand = new RelayCommand(
                    () =>
                    {
                        CurrentPage = GetNextPage(m_currentPage);
                    },
                    () => (View == null || View.CanGoNext) && m_currentPage!=m_LastPage));
            }
        }
        public RelayCommand AcceptCommand
        {
            get
            {
                // Accept is the same command instance as Next, so it moves forward from AskImport
                // and shares Next's enabled state.
                return NextCommand;
            }
        }
        public RelayCommand BackCommand
        {
            get
            {
                return m_BackCommand
                    ?? (m_BackCommand = new RelayCommand(
                    () =>
                    {
                        CurrentPage = GetPreviousPage(m_currentPage);
                    },
                    () => (View == null || View.CanGoNext) && ShowBack));
            }
        }
        public RelayCommand SkipCommand
        {
            get
            {
                return m_SkipCommand
                    ?? (m_SkipCommand = new RelayCommand(
                    () =>
                    {
                        CurrentPage = GetSkipPage(m_currentPage);
                    },
                    () => (View == null || View.CanSkip) && m_currentPage != m_LastPage));
            }
        }
        public RelayCommand QuitCommand
        {
            get
            {
                return m_QuitCommand
                    ?? (m_QuitCommand = new RelayCommand(
                    () =>
                    {
                        // Saving here persists ShowOnStartup, whose setter only changes the
                        // in-memory setting.
                        Properties.Settings.Default.Save();
                        if (Exit != null)
                            Exit(this, null);
                    },
                    () => View == null ? m_currentPage == m_LastPage : View.CanQuit));
            }
        }

        public void DoImport(ExternalNetwork network)
        {
            // The network is stored before the page changes, so the Import control built by
            // CurrentPage uses it. If the wizard is already on Import, the setter returns early
            // and no control is built for the new network.
            CurentNetwork = network;
            CurrentPage = Pages.Import;
        }

        public Pages CurrentPage
        {
            get { return m_currentPage; }
            set
            {
                // A same-page assignment changes nothing and raises nothing.
                if (m_currentPage == value)
                {
                    return;
                }
                m_currentPage = value;
                // All flags return to their defaults before the per-page overrides, so none
                // carries over from the previous page. Example: leaving AskImport for SelectImport
                // turns ShowSkip and ShowAccept off and ShowNext back on.
                ShowBack = m_currentPage!=StartPage;
                ShowSkip = false;
                ShowStartNow = false;
                ShowNext = true;
                ShowAccept = false;
                // Empty has no case, so the previous page control stays as View.
                switch ((Pages)m_currentPage)
                {
                    case Pages.Setup:
                        ShowStartNow = true;
                        ShowNext = false;
                        View = new SetupControl();
                        break;
                    case Pages.Import:
                        // Each visit asks for the import model of CurentNetwork and builds a new
                        // control around it.
                        View = new ExternalImportControl(Presentation.ViewModelLocator.Instance.ExternalNetworks.GetImportModel(CurentNetwork), this);
                        break;
                    case Pages.ImportUnknow:
                        // The unmatched-contacts page works on the import that the Import page
                        // left as current.
                        View = new ExternalImportUnknowControl(Presentation.ViewModelLocator.Instance.ExternalNetworks.CurentImport, this);
                        break;
                    case Pages.SelectImport:
                        View = new ExternalImportSelectorControl(this);
                        break;
                    case Pages.AskImport:
						ShowSkip = true;
                        ShowNext = false;
                        ShowAccept = true;
                        View = new AskForImportControl(this);
                        break;
                }

                // The commands are re-queried after the flags and View change, because their
                // predicates read the current page, ShowBack and the new control.
                RaisePropertyChanged(CurrentPagePropertyName);
                NextCommand.RaiseCanExecuteChanged();
                QuitCommand.RaiseCanExecuteChanged();
                BackCommand.RaiseCanExecuteChanged();
                SkipCommand.RaiseCanExecuteChanged();
            }
        }
        public bool ShowOnStartup
        {
            // Backed directly by the application settings with no field; the value reaches disk
            // only when Quit saves the settings.
            get { return Properties.Settings.Default.ShowGetStarted; }
            set
            {
                if (Properties.Settings.Default.ShowGetStarted == value)
                {
                    return;
                }

                Properties.Settings.Default.ShowGetStarted = value;
                
                RaisePropertyChanged(ShowOnStartupPropertyName);
            }
        }

        public bool ShowCheckStartup
        {
            get { return m_ShowCheckStartup; }
            set
            {
                if (m_ShowCheckStartup == value)
                {
                    return;
                }

                m_ShowCheckStartup = value;
                RaisePropertyChanged(ShowCheckStartupPropertyName);
            }
        }

        public bool ShowBack
        {
            get
            {
                return m_ShowBack;
            }
            set
            {
                if (m_ShowBack == value)
                {
                    return;
                }

                m_ShowBack = value;
                RaisePropertyChanged(ShowBackPropertyName);
            }
        }

        public bool ShowStartNow
        {
            get
            {
                return m_ShowStartNow;
            }
            set
            {
                if (m_ShowStartNow == value)
                {
                    return;
                }

                m_ShowStartNow = value;
                RaisePropertyChanged(ShowStartNowPropertyName);
            }
        }

        public bool ShowSkip
        {
            get
            {
                return m_ShowSkip;
            }
            set
            {
                if (m_ShowSkip == value)
                {
                    return;
                }

                m_ShowSkip = value;
                RaisePropertyChanged(ShowSkipPropertyName);
            }
        }

        public bool ShowNext
        {
            get
            {
                return m_ShowNext;
            }
            set
            {
                if (m_ShowNext == value)
                {
                    return;
                }

                m_ShowNext = value;
                RaisePropertyChanged(ShowNextPropertyName);
            }
        }

        public bool ShowAccept
        {
            get
            {
                return m_ShowAccept;
            }
            set
            {
                if (m_ShowAccept == value)
                {
                    return;
                }

                m_ShowAccept = value;
                RaisePropertyChanged(ShowAcceptPropertyName);
            }
        }

		#endregion

    }
}
