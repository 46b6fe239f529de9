/*
 * Records contact and invitation events and updates their state as subscription pushes and local
 * monitor events arrive. Pushes and monitor events that start or receive a request are mapped by
 * the mapping engine into event objects and handed to DoAddEvents, which stores them in the
 * repository and then raises OnContactEventsAdded with the same array. Pushes that report an
 * acceptance or a decline look up an already stored event by its Guid key through DoGetEvent and
 * call RaiseTypeUpdated on it. If no stored event matches, such a push changes nothing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using AutoMapper;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ContactEventType = Dalsavik.IM.Model.Domain.ContactEventType;

namespace Dalsavik.IM.Managers
{
    internal class ConferenceEventManager :
        IPushHandler<OwnContactSubscriptionAcceptedPushUp>,
        IPushHandler<OwnContactSubscriptionDeclinedPushUp>,
        IPushHandler<ContactSubscriptionAcceptedPushUp>,
        IPushHandler<OwnContactSubscribedPushUp>,
        IPushHandler<OwnDalsavikInvitationSentPushUp>,
        IPushHandler<OwnExternalInvitationsSentPushUp>,
        IPushHandler<ExternalContactRegisteredPushUp>,
        IPushHandler<ContactSubscriptionReceivedPushUp>
    {

        /// <summary>
        /// Subscribers get the array from each DoAddEvents call, after the repository has already
        /// stored it.
        /// </summary>
        [Publishes("ContactEventAdded")]
        public event EventHandler<ContactEventEventArgs> OnContactEventsAdded;

        private readonly IMappingEngine m_mappingEngine;
        private readonly IContactEventsRepository m_ContactEventsRepository;

        public ConferenceEventManager(IMappingEngine mappingEngine, IContactEventsRepository contactEventsRepository, IPushAggregator aggregator)
        {
            m_mappingEngine = mappingEngine;
            m_ContactEventsRepository = contactEventsRepository;

            // Registration comes last, so the fields used by every Handle method are already
            // assigned.
            aggregator.Subscribe(this);
        }
        #region Push Handlers

        /// <summary>
        /// handle push Own contact subscription accepted
        /// </summary>
        public void Handle(OwnContactSubscriptionAcceptedPushUp push)
        {
            // Looks up the stored received-request event keyed by the contact's user id. A push
            // for a contact with no such event is ignored.
            ReceivedContactEvent @event = DoGetEvent<ReceivedContactEvent>(push.Contact.UserId);
            if (@event != null)
            {
                @event.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }

        /// <summary>
        /// handle push Own contact subscription declined
        /// </summary>
        public void Handle(OwnContactSubscriptionDeclinedPushUp push)
        {
            // This push carries the id directly as ContactId rather than on a Contact object.
            ReceivedContactEvent @event = DoGetEvent<ReceivedContactEvent>(push.ContactId);
            if (@event != null)
            {
                @event.RaiseTypeUpdated(ContactEventType.DECLINED);
            }
        }

        /// <summary>
        /// handle push contact subscription accepted
        /// </summary>
        public void Handle(ContactSubscriptionAcceptedPushUp push)
        {
            // Searching by the base type matches any stored invitation subtype with this key.
            // SingleOrDefault throws if more than one stored event of that type has the key.
            InvitationEventBase @event = DoGetEvent<InvitationEventBase>(push.Contact.UserId);
            if (@event != null)
            {
                @event.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }

        /// <summary>
        /// handle push own contact subscribed
        /// </summary>
        public void Handle(OwnContactSubscribedPushUp push)
        {
            // The mapped event is always added as a new entry. No existing event with the same key
            // is looked up first.
            RequestedInAppContactEvent @event = m_mappingEngine.Map<RequestedInAppContactEvent>(push);

            DoAddEvent(@event);
        }

        /// <summary>
        /// handle push own dalsavik invitation sent
        /// </summary>
        public void Handle(OwnDalsavikInvitationSentPushUp push)
        {
            RequestedByMailContactEvent @event = m_mappingEngine.Map<RequestedByMailContactEvent>(push);

            DoAddEvent(@event);
        }

        /// <summary>
        /// handle push own external invitations sent
        /// </summary>
        public void Handle(OwnExternalInvitationsSentPushUp push)
        {
            // The whole list is stored and announced in one call, so subscribers get one
            // notification per push. An empty list still reaches the repository and raises the
            // event with an empty array.
            List<RequestedExternalEvent> events = m_mappingEngine.Map<List<RequestedExternalEvent>>(push.ExternalContactRequestedEventList);

            DoAddEvents(events);
        }

        /// <summary>
        /// handle push contact subscription received
        /// </summary>
        public void Handle(ContactSubscriptionReceivedPushUp push)
        {
            ReceivedContactEvent @event = m_mappingEngine.Map<ReceivedContactEvent>(push);

            DoAddEvent(@event);
        }


        /// <summary>
        /// handle push external contact registered
        /// </summary>
        public void Handle(ExternalContactRegisteredPushUp push)
        {
            // The stored invitation is found by the Guid of the old external contact, not by the
            // newly registered user.
            InvitationEventBase @event = DoGetEvent<InvitationEventBase>(push.OldExternalContact.Guid);

            if (@event != null)
            {
                @event.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }
        #endregion

        #region Monitor Event Handlers
        /// <summary>
        /// on contact added
        /// </summary>
        [Monitor]
        public void OnContactAdded(ContactAddedMonitorEvent e)
        {
            // When Groups.IsUserGroup reports the target group as a user group, no event is
            // recorded.
            if (!Groups.IsUserGroup(e.GroupId))
            {
                RequestedInAppContactEvent @event = m_mappingEngine.Map<RequestedInAppContactEvent>(e);

                DoAddEvent(@event);
            }
        }

        /// <summary>
        /// on contact invited
        /// </summary>
        [Monitor]
        public void OnContactInvited(ContactInvitedMonitorEvent e)
        {
            RequestedByMailContactEvent @event = m_mappingEngine.Map<RequestedByMailContactEvent>(e);

            DoAddEvent(@event);
        }

        /// <summary>
        /// external contact invitation monitor event
        /// </summary>
        [Monitor]
        public void ExternalContactsInvitedMonitorEvent(ExternalContactsInvitedMonitorEvent e) {
            // These are two separate calls, so subscribers get two notifications: mail requests
            // first, then external requests.
            DoAddEvents(e.ByMailRequests);
            DoAddEvents(e.ExternalRequests);
        }
        #endregion

        #region Local
        /// <summary>
        /// push an event
        /// </summary>
        /// <param name="event">event</param>
        protected void DoAddEvent(IEvent @event)
        {
            // Wraps the single event so single and batch additions share one store-then-notify
            // path.
            DoAddEvents(new List<IEvent>(){ @event });
        }

        /// <summary>
        /// push a collection of event
        /// </summary>
        protected void DoAddEvents(IEnumerable<IEvent> events)
        {
            // The sequence is materialised once. The repository and the event args then receive
            // the same array, and a lazy sequence is not enumerated twice.
            IEvent[] eventsArray = events.ToArray();

            // Storing comes before notifying, so a subscriber that reads the repository in its
            // handler already finds the new events.
            m_ContactEventsRepository.Add(eventsArray);

            // Copying the delegate to a local keeps the null check and the call on the same
            // instance, even if a subscriber detaches in between.
            EventHandler<ContactEventEventArgs> handler = OnContactEventsAdded;
            if (handler != null)
            {
                handler(this, new ContactEventEventArgs { Events = eventsArray });
            }
        }

        /// <summary>
        /// generic gets the an event
        /// </summary>
        /// <param name="id">id of the event</param>
        /// <typeparam name="T">Concrete Event Class</typeparam>
        protected T DoGetEvent<T>(Google.ProtocolBuffers.ByteString id) where T : IEvent
        {
            // Scans every stored event, keeps those of type T, and compares each one's Guid key
            // with the ByteString converted by ToGuid. The cast requires every matching T instance
            // to implement IHasKey<Guid>.
            return m_ContactEventsRepository
                .FindAll()
                .OfType<T>()
                .SingleOrDefault(x => ((IHasKey<Guid>)x).Key == id.ToGuid());
        }
        #endregion
    }
}
