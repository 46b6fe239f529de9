/*
 * Drives the application core's lifecycle in response to core command messages. It builds a Castle
 * Windsor container, points the common ServiceLocator at it, and starts network, status and login
 * services on a background task. It tears these down on hibernate, stop or reset. m_container is
 * the shared state: ResetIOC disposes and clears it, and RegisterIOC creates a new one only when
 * it is null, so a restart after a reset runs against fresh registrations. On every shutdown path,
 * user preferences are saved before the view models are disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Ioc;
using Castle.Windsor;
using System.Threading.Tasks;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using log4net;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Media;
using Dalsavik.IM.Configuration;
using Dalsavik.IM;
using Castle.MicroKernel.Registration;
using CommonServiceLocator.WindsorAdapter;
using Dalsavik.Presentation.Properties;

namespace Dalsavik.Presentation {
    public class CoreManager : IDisposable {

        #region ATTRIBUTES
        private const string EnvironmentFileName = "environment.config";
        
        static private ILog _log = LogManager.GetLogger(typeof (CoreManager));
        
        /// <summary>
        /// http://www.castleproject.org/projects/windsor/
        /// </summary>
        private IWindsorContainer m_container;

        #endregion

        /// <summary>
        /// Runs once, before the first use of CoreManager. For each settings class whose
        /// CallUpgrade flag is set, Upgrade pulls in values saved by an earlier application
        /// version, and the flag is then cleared and saved so the upgrade does not repeat on the
        /// next launch.
        /// </summary>
        static CoreManager() {
            //Upgrade user settings
            if (GroupsSettings.Default.CallUpgrade) {
                GroupsSettings.Default.Upgrade();
                GroupsSettings.Default.CallUpgrade = false;
                GroupsSettings.Default.Save();
            }
            if (ModelSettings.Default.CallUpgrade) {
                ModelSettings.Default.Upgrade();
                ModelSettings.Default.CallUpgrade = false;
                ModelSettings.Default.Save();
            }
            if (NetworkSettings.Default.CallUpgrade) {
                NetworkSettings.Default.Upgrade();
                NetworkSettings.Default.CallUpgrade = false;
                NetworkSettings.Default.Save();
            }
        }

        #region CONSTRUCTORS
        
        public CoreManager() {
            // Both handlers are subscribed before the container is built, and they stay registered
            // until Dispose.
            CoreCommandMessage.Register(this, CoreCommandProcess);
            InternalCoreCommandMessage.Register(this, InternalCoreCommandProcess); 
            //Register All Ioc
            RegisterIOC();
        }

        #endregion

        #region COMMAND
        private void InternalCoreCommandProcess(InternalCoreCommandMessage msg) {
            switch (msg.Command) {
                // Order matters: preferences are saved while the view models still exist, the
                // locator is disposed, and the container is dropped so that RestartCore's
                // RegisterIOC builds a new one. CommandProced is called from the background task
                // only after network, status check and login have started.
                case InternalCoreCommand.ResetCore:
                    SaveUserPrefs();
                    if (ViewModelLocator.HasInstace) {
                        ViewModelLocator.Instance.Dispose();
                    }
                    ResetIOC();
                    RestartCore(new Action(() => {
                        msg.CommandProced();
                    }));
                    break;
                default:
                    break;
            }
        }

        private void CoreCommandProcess(CoreCommandMessage msg) {

            switch (msg.Command) {
                case CoreCommand.Start:
                    RestartCore(()=>{
                        ViewModelLocator.Instance.Login.DoAutoLoging();
                    });
                    break;
                case CoreCommand.StateAway:
                case CoreCommand.StateOnline:
                    break;
                case CoreCommand.WakeUp:
                    // Subscribers are told the core is disconnected before the restart, and
                    // RegisterIOC reuses the current container unless a Stop or a reset has
                    // cleared it.
                    CoreStateMessage.Send(CoreState.Disconnected, null);
                    RestartCore(()=>{
                        ViewModelLocator.Instance.Login.DoAutoLoging();
                    });
                    break;
                case CoreCommand.Hibernate:
                    SaveUserPrefs();
                    if (ViewModelLocator.HasInstace == true) {
                        // Disconnects with WaitForSystemWakeUp as the resulting state; unlike
                        // Stop, this keeps the container for the later WakeUp restart.
                        ViewModelLocator.Instance.Login.DisconnectAsync(CoreState.WaitForSystemWakeUp);
                        ViewModelLocator.Instance.Dispose();
                    }
                    break;
                    
                case CoreCommand.Stop:
                    SaveUserPrefs();
                    if (ViewModelLocator.HasInstace == true) {
                        ViewModelLocator.Instance.Login.KillConnection();
                        ViewModelLocator.Instance.Dispose();
                        // This is the only command path that discards the container, and it does
                        // so only when a locator instance existed.
                        ResetIOC();
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Starts network and status services on a thread-pool task without touching the container
        /// or starting login; end runs on that task's thread after both Start calls return.
        /// </summary>
        public void StartCore(System.Action end = null) {
            Task.Factory.StartNew(() => {
                ViewModelLocator.Instance.Network.Start();            
                ViewModelLocator.Instance.StatusService.Start();
                if (end != null)
                    end();
            });
        }

        /// <summary>
        /// Ensures a container exists, then starts network, status checking and login on a
        /// thread-pool task; end, if given, runs there afterwards rather than on the UI thread.
        /// </summary>
        private void RestartCore(System.Action end = null) {
            RegisterIOC();
            Task.Factory.StartNew(() => {
                ViewModelLocator.Instance.Network.Start();
                ViewModelLocator.Instance.StatusService.StartCheck();
                ViewModelLocator.Instance.Login.Start();
                if (end != null)
                    end();
            });
        }

        #region IDISPOSABLE
        /// <summary>
        /// Only removes the message subscriptions; the container and view models are left as they
        /// are.
        /// </summary>
        public void Dispose() {
            CoreCommandMessage.UnRegister(this);
            InternalCoreCommandMessage.UnRegister(this);
        }
        #endregion      

        #region USER PREFS
        /// <summary>
        /// Requires ViewModelLocator.Instance; activity and contact-event configuration are saved
        /// before the two settings classes.
        /// </summary>
        public void SaveUserPrefs() {
            ViewModelLocator.Instance.Activities.SaveConfiguration();
            ViewModelLocator.Instance.ContactsEvents.SaveConfiguration();
            ModelSettings.Default.Save();
            GroupsSettings.Default.Save();
        }
        #endregion

        #region IOC
        private void ResetIOC() {
            _log.Info("ResetIOC");

            try {

                // Conference view models created through SimpleIoc are cleaned up before the
                // container goes; ToList takes a snapshot before any Cleanup call runs.
                List<ConferenceViewModel> oldList = SimpleIoc.Default.GetAllCreatedInstances<ConferenceViewModel>().ToList();
                foreach (ConferenceViewModel tmp in oldList) {
                    tmp.Cleanup();
                }

                // The container is disposed on a background task while the field is cleared at
                // once, so a following RegisterIOC can create a new container without waiting. Any
                // exception is logged and not rethrown.
                IWindsorContainer tmpContainer = m_container;
                Task.Factory.StartNew(tmpContainer.Dispose);
                m_container = null;
            } catch (Exception e) {
                _log.Error("ResetIOC", e);
            }   
        }

        private void RegisterIOC() {
            if (m_container == null) {
                m_container = new WindsorContainer();
                // The as cast yields null when the section is not an IMSettings, and that null is
                // then passed to the installer.
                var config = ViewModelLocator.DalsavikConfiguration.GetSection("messagingConfiguration") as IMSettings;
                IMInstaller installer = new IMInstaller(config);
                m_container.Install(installer, new ModelsModule());

                ServiceLocatorProvider serviceLocProvider = null;
                if (serviceLocProvider == null) {
                    // The provider reads m_container on each call rather than capturing one
                    // container, so locator lookups follow whichever container the field holds at
                    // that moment.
                    serviceLocProvider = () => {
                        IServiceLocator tmp = new WindsorServiceLocator(m_container);
                        return tmp;
                    };
                }
                ServiceLocator.SetLocatorProvider(serviceLocProvider);
            }
        }		
		#endregion
    }
}
