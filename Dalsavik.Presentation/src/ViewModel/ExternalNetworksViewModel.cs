/*
 * Handles external-network login prompts and owns at most one active ExternalImportViewModel at a
 * time. A login-required notification from the service becomes an ExternalNetworkItem and is
 * broadcast as CoreEvent.ExternalLoginRequired. CancelLogin raises OnCancelLogin, which an import
 * listens to while StartImport runs. GetImportModel replaces the current import through the
 * factory and, for contact-type networks, turns on CanImportContacts once that import is no longer
 * in progress.
 */
using System;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Tools;
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight.Threading;
using log4net;
using GalaSoft.MvvmLight;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.IM.API;
using Dalsavik.Presentation.Data;
using System.Collections.Generic;
using System.ComponentModel;
using Dalsavik.IM.Model.Events;
using System.Collections.Concurrent;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.Presentation.ViewModel
{
    public class ExternalNetworksViewModel : LoadableViewModelBase
    {
        /// <summary>
        /// The <see cref="CanImportContacts" /> property's name.
        /// </summary>
        public const string CanImportContactsPropertyName = "CanImportContacts";

        private static ILog _log = LogManager.GetLogger(typeof(ExternalNetworksViewModel));

        private IExternalNetworkService m_ExternalNeworkService;
        private IExternalImportViewModelFactory m_ImportFactory;
        private ExternalImportViewModel m_CurentImport;
        private bool m_CanImportContacts;

        public event EventHandler OnCancelLogin;
        /// <summary>
        /// Every assignment resets CanImportContacts to false, including the null assigned by
        /// ReleaseImportModel.
        /// </summary>
        public ExternalImportViewModel CurentImport
        {
            get
            {
                return m_CurentImport;
            }
            private set
            {
                m_CurentImport = value;
                CanImportContacts = false;
            }
        }
        /// <summary>
        /// Raises OnCancelLogin with null arguments. ExternalImportViewModel handles it by raising
        /// its own OnCancelImport.
        /// </summary>
        public void CancelLogin()
        {
            if (OnCancelLogin != null)
                OnCancelLogin(this, null);
        }
        public ExternalNetworksViewModel(IExternalNetworkService externalNeworkService,
            IExternalImportViewModelFactory importFactory)
        {
            m_ImportFactory = importFactory;
            m_ExternalNeworkService = externalNeworkService;
            m_ExternalNeworkService.OnExternalLoginRequired += m_ExternalNeworkService_OnExternalLoginRequired;
            
        }

        protected override void RemoveEvent()
        {
            m_ExternalNeworkService.OnExternalLoginRequired -= m_ExternalNeworkService_OnExternalLoginRequired;
        }
        
        /// <summary>
        /// Returns the static registry list directly, so callers see and share the same list
        /// instance.
        /// </summary>
        public List<ExternalNetworkItem> ActiveNetworks
        {
            get
            {
                return ExternalNetworks.ActiveNetworks;
            }
        }


        #region External Login

        /// <summary>
        /// Overrides cookie handling, then resolves the network item from the notification's
        /// network and ParamsString, and broadcasts the login request with that item.
        /// </summary>
        void m_ExternalNeworkService_OnExternalLoginRequired(object sender, NotificationEventArgs<ExternalAuthenticationRequiredNotification> e)
        {
            Dalsavik.Tools.net.Cookies.OverrideCookiesManagement();
            ExternalNetworkItem network = ExternalNetworks.Get(e.Notification.Network.ToInternal(), e.Notification.ParamsString);
            CoreEventMessage.Send(CoreEvent.ExternalLoginRequired, network);
        }

        #endregion
        #region External Import

        /// <summary>
        /// Disposes any current import first, so only one import is live. A new import starts with
        /// ImportInProgress true, so CanImportContacts stays false until that import's finally
        /// block sets ImportInProgress to false and the handler flips it. Only Contact-type
        /// networks get the handler.
        /// </summary>
        public ExternalImportViewModel GetImportModel(ExternalNetwork network)
        {
            ReleaseImportModel(m_CurentImport);
            CurentImport = m_ImportFactory.Create();
            CurentImport.Network = network;
            if(CurentImport.ExternalNetworkItem.ImportType == ExternalNetworkTypeImport.Contact)
            {
                m_CurentImport.PropertyChanged += m_CurentImport_PropertyChanged;
                if (!m_CurentImport.ImportInProgress)
                {
                    CanImportContacts = true;
                }
            }
            return m_CurentImport;
        }
        private void m_CurentImport_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == ExternalImportViewModel.ImportInProgressPropertyName)
            {
                if(!m_CurentImport.ImportInProgress)
                {
                    CanImportContacts = true;
                }
            }
        }
        /// <summary>
        /// Ignores any model other than the current one, so releasing a stale model cannot dispose
        /// a newer import. It detaches the handler before disposing.
        /// </summary>
        public void ReleaseImportModel(ExternalImportViewModel src)
        {
            if (m_CurentImport != null && src == m_CurentImport)
            {
                m_CurentImport.PropertyChanged -= m_CurentImport_PropertyChanged;
                m_CurentImport.Dispose();
                CurentImport = null;
            }
        }
        #endregion

        /// <summary>
        /// Sets and gets the CanImportContacts property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool CanImportContacts
        {
            get
            {
                return m_CanImportContacts;
            }
            set
            {
                if (m_CanImportContacts == value)
                {
                    return;
                }
                m_CanImportContacts = value;
                RaisePropertyChanged(CanImportContactsPropertyName);
            }
        }
    }
}
