/*
 * Keeps the events repository in step with event pushes and raises .NET events for what changed.
 * The constructor subscribes the instance to the aggregator, which then calls the Handle methods.
 * Added and updated pushes are both mapped to domain events and sent through DoUpdateEvents, which
 * updates events already stored and stores and announces the rest as added. Delete pushes remove
 * only the ids the repository holds.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Events;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

using domain = Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Managers
{
    internal class EventsManager : IPushHandler<EventAddedPushUp>,
        IPushHandler<EventDeletedPushUp>,
        IPushHandler<EventUpdatedPushUp>
    {
        private readonly IMappingEngine m_mappingEngine;
        private readonly IEventsRepository m_EventsRepository;

        public EventsManager(IMappingEngine mappingEngine,
                             IEventsRepository eventsRepository,
                             IPushAggregator aggregator)
        {
            m_mappingEngine = mappingEngine;
            m_EventsRepository = eventsRepository;

            aggregator.Subscribe(this);
        }

        [Publishes("EventAdded")]
        public event EventHandler<EventEventArgs> OnEventsAdded;

        [Publishes("EventDeleted")]
        public event EventHandler<IdsEventArgs> OnEventsDeleted;

        [Publishes("EventUpdated")]
        public event EventHandler<EventEventArgs> OnEventsUpdated;

        #region IPushHandler implementation

        public void Handle(EventAddedPushUp push)
        {
            // This goes through DoUpdateEvents, so an added event whose id is already stored is
            // reported as updated rather than added twice.
            var evts = m_mappingEngine.Map<List<domain.Events.Event>>(push.EventAddedList);

            DoUpdateEvents(evts.ToList());
        }

        public void Handle(EventDeletedPushUp push)
        {
            var ids = push.EventIdsList.Select(id => id.ToGuid());

            // Ids the repository does not hold are dropped here; if none match, Delete and
            // OnEventsDeleted still run with an empty list.
            var toDelete = m_EventsRepository.FindByIds(ids).Select(e => e.Id).ToList();

            DoRomeEvents(toDelete);
        }

        public void Handle(EventUpdatedPushUp push)
        {
            var evts = m_mappingEngine.Map<List<domain.Events.Event>>(push.EventUpdatedList);

            DoUpdateEvents(evts.ToList());
        }

        #endregion

        private void DoAddEvents(List<domain.Events.IEvent> evts)
        {
            m_EventsRepository.Add(evts);

            if (OnEventsAdded != null)
            {
                OnEventsAdded(this, new EventEventArgs() { Events = evts });
            }
        }

        private void DoRomeEvents(List<Guid> evts)
        {
            m_EventsRepository.Delete(evts);

            if (OnEventsDeleted != null)
            {
                OnEventsDeleted(this, new IdsEventArgs() { Ids = evts });
            }
        }

        /// <summary>
        /// Example: for incoming A, whose id is stored, and new B, the stored copy of A is updated
        /// and raised in OnEventsUpdated, then B is added to the repository and raised in
        /// OnEventsAdded; the update event comes first.
        /// </summary>
        private void DoUpdateEvents(IEnumerable<domain.Events.IEvent> evts)
        {
            List<domain.Events.IEvent> updated = new List<domain.Events.IEvent>();
            List<domain.Events.IEvent> add = new List<domain.Events.IEvent>();

            foreach (var evt in evts)
            {
                var exists = m_EventsRepository.FindById(evt.Id);

                if (exists != null)
                {
                    exists.update(evt);

                    // The list takes the repository's own instance after the update, so handlers
                    // see the stored object, not the mapped copy.
                    updated.Add(exists);

                }
                else
                {
                    add.Add(evt);
                }
            }

            if (updated.Any() && OnEventsUpdated != null)
            {
                OnEventsUpdated(this, new EventEventArgs() { Events = updated });
            }

            if (add.Any())
            {
                DoAddEvents(add);
            }
        }
    }
}
