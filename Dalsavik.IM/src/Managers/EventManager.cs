/*
 * Keeps the repository of contact events in step with server pushes and local monitor events, and
 * raises EventAdded when events are stored. The constructor subscribes the instance to the push
 * aggregator, so it starts receiving pushes as soon as it is built. Some pushes describe a new
 * request or invitation. Those are mapped with AutoMapper into event objects and stored through
 * DoAddEvents. Other pushes report that an existing request was accepted or declined. Those look
 * up the stored event with DoGetEvent and call RaiseTypeUpdated on it, and they do nothing when no
 * stored event matches. Monitor methods record the user's own outgoing requests along the same add
 * path.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

#endregion

namespace Dalsavik.IM.Managers
{
    internal class EventManager : IPushHandler<OwnContactSubscriptionAcceptedPushUp>,
                                  IPushHandler<OwnContactSubscriptionDeclinedPushUp>,
                                  IPushHandler<ContactSubscriptionAcceptedPushUp>,
                                  IPushHandler<OwnContactSubscribedPushUp>,
                                  IPushHandler<OwnDalsavikInvitationSentPushUp>,
                                  IPushHandler<OwnExternalInvitationsSentPushUp>,
                                  IPushHandler<ExternalContactRegisteredPushUp>,
                                  IPushHandler<ContactSubscriptionReceivedPushUp>
    {

        #region -- Events

        [Publishes("EventAdded")]
        public event EventHandler<EventEventArgs> OnEventsAdded;
        #endregion

        #region -- Members

        /// <summary>
        /// Shared store for every event this manager creates or updates. Both lookups and additions
        /// go through it.
        /// </summary>
        private readonly Repositories.IEventRepository m_contactEventRepository;
        private readonly IMappingEngine m_mappingEngine;

        #endregion

        #region -- Constructors

        public EventManager(IMappingEngine mappingEngine, Repositories.IEventRepository contactEventRepository, IPushAggregator aggregator)
        {
            m_mappingEngine = mappingEngine;
            m_contactEventRepository = contactEventRepository;
            // Registers this instance as a handler for each push type it implements. Every
            // EventManager built with an aggregator therefore receives pushes.
            aggregator.Subscribe(this);
        }

        #endregion

        #region IPushHandler Members

        /// <summary>
        /// Only a ReceivedContactEvent whose key matches the contact's user id is updated. Events
        /// of any other type with that key are ignored.
        /// </summary>
        public void Handle(OwnContactSubscriptionAcceptedPushUp push)
        {
            ReceivedContactEvent contactEvent = DoGetEvent<ReceivedContactEvent>(push.Contact.UserId);
            if (contactEvent != null)
            {
                contactEvent.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }

        public void Handle(OwnContactSubscriptionDeclinedPushUp push)
        {
            ReceivedContactEvent contactEvent = DoGetEvent<ReceivedContactEvent>(push.ContactId);
            if (contactEvent != null)
            {
                contactEvent.RaiseTypeUpdated(ContactEventType.DECLINED);
            }
        }

        /// <summary>
        /// Looks up any InvitationEventBase subtype rather than a single event class, so whichever
        /// invitation event holds the contact's key is marked accepted.
        /// </summary>
        public void Handle(ContactSubscriptionAcceptedPushUp push)
        {
            InvitationEventBase contactEvent = DoGetEvent<InvitationEventBase>(push.Contact.UserId);
            if (contactEvent != null)
            {
                contactEvent.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }

        public void Handle(OwnContactSubscribedPushUp push)
        {
            RequestedInAppContactEvent contactEvent = m_mappingEngine.Map<RequestedInAppContactEvent>(push);
            DoAddEvent(contactEvent);
        }

        public void Handle(OwnDalsavikInvitationSentPushUp push)
        {
            RequestedByMailContactEvent contactEvent = m_mappingEngine.Map<RequestedByMailContactEvent>(push);
            DoAddEvent(contactEvent);
        }

        public void Handle(OwnExternalInvitationsSentPushUp push)
        {
            // The whole list of external requests is mapped and stored as one batch, so
            // subscribers get a single EventAdded notification for all of them.
            List<RequestedExternalEvent> contactEvent = m_mappingEngine.Map<List<RequestedExternalEvent>>(push.ExternalContactRequestedEventList);
            DoAddEvents(contactEvent);
        }

        public void Handle(ContactSubscriptionReceivedPushUp push)
        {
            ReceivedContactEvent contactEvent = m_mappingEngine.Map<ReceivedContactEvent>(push);
            DoAddEvent(contactEvent);
        }

        /// <summary>
        /// The external contact's old Guid is the lookup key, so the invitation stored under that
        /// Guid is the one marked accepted.
        /// </summary>
        public void Handle(ExternalContactRegisteredPushUp push)
        {
            InvitationEventBase contactEvent = DoGetEvent<InvitationEventBase>(push.OldExternalContact.Guid);
            if (contactEvent != null)
            {
                contactEvent.RaiseTypeUpdated(ContactEventType.ACCEPTED);
            }
        }

        #endregion

        #region -- Monitor events

        [Monitor]
        public void OnContactAdded(ContactAddedMonitorEvent e)
        {
            // Contacts added to a user group do not produce an event. Only additions to other
            // groups are recorded as in-app requests.
            if (!Groups.IsUserGroup(e.GroupId))
            {
                RequestedInAppContactEvent contactEvent = m_mappingEngine.Map<RequestedInAppContactEvent>(e);
                DoAddEvent(contactEvent);
            }
        }

        [Monitor]
        public void OnContactInvited(ContactInvitedMonitorEvent e)
        {
            RequestedByMailContactEvent contactEvent = m_mappingEngine.Map<RequestedByMailContactEvent>(e);
            DoAddEvent(contactEvent);
        }

        /// <summary>
        /// The by-mail and external requests are stored in two separate calls. This raises
        /// EventAdded twice, once per list, even when a list is empty.
        /// </summary>
        [Monitor]
        public void ExternalContactsInvitedMonitorEvent(ExternalContactsInvitedMonitorEvent e)
        {
            DoAddEvents(e.ByMailRequests);
            DoAddEvents(e.ExternalRequests);
        }

        #endregion

        #region -- Tools

        /// <summary>
        /// Wraps a single event in a one-element list so that single and batch additions share the
        /// same store-and-notify path.
        /// </summary>
        protected void DoAddEvent(IEvent @event)
        {
            DoAddEvents(new List<IEvent> { @event });
        }

        /// <summary>
        /// Copies the sequence into an array once, so a lazy sequence is enumerated only a single
        /// time and subscribers see exactly the events that were stored.
        /// </summary>
        protected void DoAddEvents(IEnumerable<IEvent> events)
        {
            IEvent[] array = events.ToArray();
            foreach (IEvent e in array)
            {
                // Each event is passed to Delete before Add, so any stored entry that Delete
                // matches is replaced instead of existing alongside the new one.
                m_contactEventRepository.Delete(e);
                m_contactEventRepository.Add(e);
            }

            // Raised once per call with the whole array, after all events are stored. With an
            // empty input it still fires, with an empty Events array.
            if (OnEventsAdded != null)
            {
                OnEventsAdded(this, new EventEventArgs { Events = array });
            }
        }

        /// <summary>
        /// Scans every stored event of type T and compares its Key with the id converted to a Guid.
        /// It returns null for a reference type when nothing matches. SingleOrDefault throws
        /// InvalidOperationException if two events of that type share the key.
        /// </summary>
        protected T DoGetEvent<T>(ByteString id) where T : IEvent
        {
            return m_contactEventRepository.FindAll().OfType<T>().SingleOrDefault(x => x.Key == id.ToGuid());
        }

        #endregion
    }
}
