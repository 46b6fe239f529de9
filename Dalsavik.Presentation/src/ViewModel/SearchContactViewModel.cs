/*
 * Searches contacts by full name. Each change to SearchedString trims the text, clears old results
 * and flags, and re-queries the command. SearchCommand is enabled from two characters; it sets the
 * in-progress flag and passes the lowercased text to the contact service. The SearchByPattern
 * callback refills Results on the UI thread and resets the in-progress and done flags, which
 * Search's exception handlers also reset on failure. SearchResult exposes a view over Results that
 * the constructor creates through the dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Windows.Data;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ExternalNetworks;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;
using GalaSoft.MvvmLight.Threading;
using System.Timers;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Exceptions;
using log4net;


namespace Dalsavik.Presentation.ViewModel
{
    public class SearchContactViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// The <see cref="SerachInProgress" /> property's name.
        /// </summary>
        public const string SerachInProgressPropertyName = "SerachInProgress";
        /// <summary>
        /// The <see cref="ShowFirstHelp" /> property's name.
        /// </summary>
        public const string ShowFirstHelpPropertyName = "ShowFirstHelp";
        /// <summary>
        /// The <see cref="SearchedString" /> property's name.
        /// </summary>
        public const string SearchStringName = "SearchedString";
        /// <summary>
        /// The <see cref="ResultFound" /> property's name.
        /// </summary> 
        public const string ResultFoundPropertyName = "ResultFound";
        /// <summary>
        /// The <see cref="SearchDone" /> property's name.
        /// </summary>
        public const string SearchDonePropertyName = "SearchDone";


        /// <summary>
        /// Source of the ContactService used for the full-name search.
        /// </summary>
        ContactManager m_contactManager;
        bool m_SearchInProgress = false;
        CollectionViewSource m_SearchResultView;
        RelayCommand m_SearchCommand;
        bool m_resultFound;
        bool m_SearchDone;
        /// <summary>
        /// Starts true and returns to true when the search text becomes blank; this class never
        /// sets it false.
        /// </summary>
        private bool m_showFirstHelp = true;

        /// <summary>
        /// Starts empty rather than null, so Search and the command's length check can read it
        /// before any input.
        /// </summary>
        private string m_SearchedString = "";

        /// <summary>
        /// Initializes a new instance of the SearchContactViewModel class.
        /// </summary> 
        public SearchContactViewModel(ContactManager contactManager)
        {
            Results = new ObservableCollection<UIContactSearchResult>();
            Results = new ObservableCollection<UIContactSearchResult>();

            // The view source is created through the dispatcher. When the constructor runs off the
            // UI thread, creation is queued, and m_SearchResultView stays null until it runs, so
            // SearchResult cannot be read before then.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_SearchResultView = new CollectionViewSource();
                m_SearchResultView.Source = Results;
            });

            m_contactManager = contactManager;
        }

        /// <summary>
        /// Only base disposal; this class releases nothing of its own.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        } 
 
        /// <summary>
        /// Sets and gets the SerachInProgress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool SerachInProgress
        {
            get
            {
                return m_SearchInProgress;
            }

            set
            {
                if (m_SearchInProgress == value)
                {
                    return;
                }

                m_SearchInProgress = value;
                RaisePropertyChanged(SerachInProgressPropertyName);
            }
        }

        public bool ShowFirstHelp
        {
            get
            {
                return m_showFirstHelp;
            }

            set
            {
                if (m_showFirstHelp == value)
                {
                    return;
                }

                m_showFirstHelp = value;
                RaisePropertyChanged(ShowFirstHelpPropertyName);
            }
        }

        public ObservableCollection<UIContactSearchResult> Results { get; private set; }

        /// <summary>
        /// Runs Search directly, without setting SerachInProgress first as SearchCommand does.
        /// </summary>
        void m_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Search(); 
        }

        /// <summary>
        /// Lowercases the already trimmed text and starts the service search, with SearchByPattern
        /// as the callback.
        /// </summary>
        void Search()
        {
            string search = m_SearchedString.ToLower();

            try
            {
                m_contactManager.ContactService.SearchByFullname(search, SearchByPattern);
            }
            catch (Dalsavik.IM.Model.Exceptions.IMException exc)
            {
                // An exception thrown synchronously by the service call is logged, Info for
                // IMException and Error otherwise. Either way the search is marked finished with
                // no results.
                _log.Info("Search failed", exc);
                SerachInProgress = false;
                SearchDone = true;
            }
            catch (Exception e)
            {
                _log.Error("Search failed", e);
                SerachInProgress = false;
                SearchDone = true;
            }
        }

        /// <summary>
        /// Service callback. Result handling is posted to the UI thread, where Results is cleared
        /// and refilled from the returned profiles.
        /// </summary>
        void SearchByPattern(ExecutionCallback<SearchContactsResult> res)
        {
            try
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    ResultFound = false;
                    Results.Clear();

                    if (res.Result.Profiles.Any())
                    {
                        foreach (var profil in res.Result.Profiles)
                        {
                            var result = new UIContactSearchResult(profil);
                            // This nested call already runs on the UI thread, so it adds the item
                            // at once. Every profile is therefore added before ResultFound turns
                            // true.
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                Results.Add(result));
                        }

                        ResultFound = true;
                    }
                    else
                    {
                        ResultFound = false;
                    }
                });
            }
            catch(Dalsavik.IM.Model.Exceptions.IMException exc)
            {
                _log.Info("Search by pattern failed", exc);
            }
            catch (Exception e)
            {
                _log.Error("Search by pattern failed", e);
            }

            // The flags are set right after posting. When the callback arrives off the UI thread,
            // they can change before the results appear.
            SerachInProgress = false; 
            SearchDone = true;
        }
       
        /// <summary>
        /// View over Results from the CollectionViewSource.
        /// </summary>
        public ICollectionView SearchResult
        {
            get { return m_SearchResultView.View; }
        }

        /// <summary>
        /// Sets and gets the SearchedString property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string SearchedString
        {
            get
            {
                return m_SearchedString;
            }

            set
            {
                if (m_SearchedString == value)
                {
                    return;
                }

                // The value is stored trimmed, so ' ab ' becomes 'ab' and enables the command. The
                // equality check compares the untrimmed value, so assigning ' ab' after 'ab'
                // passes it and clears the results again.
                m_SearchedString = value.Trim();
                
                // Any edit discards the previous results and done flag, so old results do not stay
                // beside new text.
                SearchDone = false;
                Results.Clear();
                ResultFound = false; 

                if (string.IsNullOrWhiteSpace(m_SearchedString))
                {
                    ResultFound = false;
                }

                // An edit can cross the two-character threshold, so the command re-queries
                // CanExecute.
                SearchCommand.RaiseCanExecuteChanged();

                if (string.IsNullOrWhiteSpace(m_SearchedString))
                {
                    // Blank text brings back the first-use help.
                    ShowFirstHelp = true;
                }

                RaisePropertyChanged(SearchStringName);
            }
        }

        /// <summary>
        /// Gets the SearchCommand property.
        /// </summary>
        public RelayCommand SearchCommand
        {
            get
            {
                return m_SearchCommand
                    ?? (m_SearchCommand = new RelayCommand(
                    () =>
                    {
                        // Marks the search in progress before calling the service; SearchByPattern
                        // or Search's exception handlers clear it again.
                        SerachInProgress = true;
                        Search();
                    },
                    () =>
                    {
                        // Needs at least two characters after trimming: 'a' disables the command
                        // and 'ab' enables it.
                        return m_SearchedString.Length >= 2;
                    }));
            }
        }
      

        /// <summary>
        /// True only after a callback delivered at least one profile; any text change resets it.
        /// </summary>
        public bool ResultFound
        {
            get
            {
                return m_resultFound;
            }
            set
            {
                if (m_resultFound == value)
                {
                    return;
                }

                m_resultFound = value;
                RaisePropertyChanged(ResultFoundPropertyName);
            }
        }

        /// <summary>
        /// Sets and gets the SearchDone property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool SearchDone
        {
            get
            {
                return m_SearchDone;
            }

            set
            {
                if (m_SearchDone == value)
                {
                    return;
                }

                m_SearchDone = value;
                RaisePropertyChanged(SearchDonePropertyName);
            }
        }
        private static ILog _log = log4net.LogManager.GetLogger(typeof(SearchContactViewModel));

    }
}
