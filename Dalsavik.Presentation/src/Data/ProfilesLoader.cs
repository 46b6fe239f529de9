/*
 * Queues profile ids and loads them in batches on one background thread, as a producer-consumer
 * pair sharing a lock. LoadProfile and LoadProfiles add ids not already pending and pulse the
 * worker; Consume sleeps while the queue is empty, otherwise takes up to twenty ids, releases the
 * lock and calls the contact service. Each batch blocks the worker until the service callback has
 * run, and the loaded profiles are pushed into contacts found through ContactManager. Shutdown
 * clears the queue and wakes the worker so its loop exits.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dalsavik.IM.Model;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain;
using log4net;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Exceptions;
#endregion

namespace Dalsavik.Presentation.Data
{
    public class ProfilesLoader
    {
        private IContactService m_contactService;
        private const int ProfilesToLoad = 20; // number of profile loaded by service call

        #region LOGGING
        static ILog _log = LogManager.GetLogger(typeof(ProfilesLoader));
        #endregion
        #region PRODUCER -> CONSUMER       
        /// <summary>
        /// Started in the constructor and the only consumer of m_Profiles.
        /// </summary>
        private Thread _worker;
        private bool _shutDown;
        /// <summary>
        /// Guards m_Profiles and _shutDown and serves as the monitor for Wait and Pulse.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Pending ids in arrival order, without duplicates; an id leaves the list once taken into
        /// a batch and may then be queued again.
        /// </summary>
        private List<Guid> m_Profiles = new List<Guid>();
        #endregion
                        
        /// <summary>
        /// The worker starts at once and waits on the empty queue until the first ids arrive.
        /// </summary>
        public ProfilesLoader(IContactService contactService)
        {
            m_contactService = contactService;
            _worker = new Thread(Consume);
            _worker.Start();
        }

        /// <summary>
        /// Must be assigned before the first batch returns, since the load callback dereferences
        /// it; an exception there is caught and logged.
        /// </summary>
        internal ContactManager ContactManager { get; set; }

        #region PRODUCER - CONSUMER LOADER
        /// <summary>
        /// Queued but unloaded ids are dropped. With waitForWorkers the caller blocks until the
        /// worker leaves its loop, which includes finishing a batch already in progress.
        /// </summary>
        public void Shutdown(bool waitForWorkers = false)
        {
            lock (_locker)
            { 
                m_Profiles.Clear();
                _shutDown = true; // Indicate to the consumer that we're closing 
                Monitor.Pulse(_locker); 
            }
            if (waitForWorkers)
            {
                _worker.Join();
            }
        }

        public void LoadProfile(System.Guid item)
        {
            lock (_locker)
            {
                // A duplicate is skipped, but the worker is still pulsed.
                if (!m_Profiles.Contains(item))  
                {
                    m_Profiles.Add(item);  // We must pulse because we're 
                }
                Monitor.Pulse(_locker);    // changing a blocking condition. 
            } 
        }

        public void LoadProfiles(IEnumerable<Guid> items)
        {
            lock (_locker)
            {
                // Ids already pending are filtered out before the range is appended.
                m_Profiles.AddRange(items.Where(i => !m_Profiles.Contains(i)));
                Monitor.Pulse(_locker);
            }
        }
        private void Consume()
        {
            while (!_shutDown) // Keep consuming until told otherwise. 
            {
                Guid[] items = null;
                lock (_locker) // Wait until there is data in the queue 
                {
                    // Wait releases the lock until a pulse arrives; the loop then goes round once
                    // more to take items, since nothing is taken on a waking pass.
                    if (m_Profiles.Count == 0)
                    {
                        Monitor.Wait (_locker); 
                    }
                    else
                    {
                        // With 45 pending ids the batches are 20, 20 and 5; Take reads from the
                        // front, so RemoveRange(0, count) removes exactly the ids taken.
                        items = m_Profiles.Take(ProfilesToLoad).ToArray();
                        m_Profiles.RemoveRange(0, items.Count());
                    }
                    // Checked inside the lock after waking, so the pulse from Shutdown ends the
                    // loop without loading a batch.
                    if (_shutDown) // if this was a signal for shutdown exit loop
                    {
                        break;     // rather than processing items
                    }
                }
                // items stays null on a pass that only waited.
                if (items != null && items.Count() > 0)
                {
                    LoadProfliesFromServeur(items);
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns the callback-style service call into a blocking one, so the worker does not take
        /// the next batch until this batch's callback has finished, whether it succeeded or threw.
        /// </summary>
        private void LoadProfliesFromServeur(IEnumerable<Guid> profilesID)
        {
            EventWaitHandle profileLoaded = new EventWaitHandle(false, EventResetMode.ManualReset);
            m_contactService.LoadProfiles(profilesID, (actionResult) =>
            {
                try
                {
                    var profiles = actionResult.Result.Profiles;
                    foreach (var profile in profiles)
                    {
                        // Profiles whose user has no contact are skipped.
                        var contact = ContactManager.GetContact(profile.UserId);
                        if (contact != null)
                        {
                             contact.SetProfile(profile);               
                        }
                    }
                    // Raised once per batch rather than once per profile.
                    ContactManager.SendContactOrderChanged();
                }
                catch (IM.Model.Exceptions.IMException ex)
                {
                    // IMException failures are logged at Info; any other exception is logged at
                    // Error.
                    _log.Info("Load Profiles failed", ex);
                }
                catch (Exception ex)
                {
                    _log.Error("Load Profiles failed", ex);
                }
                finally
                {
                    // Set in finally so the waiting worker is released on both success and
                    // failure.
                    profileLoaded.Set();
                }
            });
            // Blocks the worker thread until the callback's finally sets the event.
            profileLoaded.WaitOne();
        }
    }
}
