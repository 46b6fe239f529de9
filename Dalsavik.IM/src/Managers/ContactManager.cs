/*
 * Turns server push messages and monitor events into changes to the local contact repository and
 * into raised contact events. Each push handler maps its protocol message with the mapping engine
 * and finds the affected contact by turning its byte-string user id into a Guid. It then updates
 * that contact, adds new contacts or removes one. Adding goes through DoAddContacts, which drops
 * user ids the repository already holds, so the added event carries only new contacts. Removal
 * raises its event first and then deletes and destroys the contact, and closing the client flushes
 * the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Contact = Dalsavik.IM.Model.Domain.Contact;
using Favorite = Dalsavik.IM.Model.Domain.Favorite;
using Group = Dalsavik.IM.Model.Domain.Group;
using Profile = Dalsavik.IM.Model.Domain.Profile;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

namespace Dalsavik.IM.Managers
{
    internal class ContactManager : ClientLifecycleMonitorSupport,
        IPushHandler<PresenceUpdatedPushUp>,
        IPushHandler<ProfileUpdatedPushUp>,
        IPushHandler<ContactSubscriptionReceivedPushUp>,
        IPushHandler<ContactSubscriptionAcceptedPushUp>,
        IPushHandler<OwnContactSubscriptionAcceptedPushUp>,
        IPushHandler<AvatarUpdatedPushUp>,
        IPushHandler<OwnContactGroupChangedPushUp>,
        IPushHandler<OwnContactSubscribedPushUp>,
        IPushHandler<OwnContactRemovedPushUp>,
        IPushHandler<UserRegisteredPushUp>,
        IPushHandler<ExternalContactRegisteredPushUp>,
        IPushHandler<ContactsAddedPushUp>,
        IPushHandler<ContactsSuggestionPushUp>,
        IPushHandler<ContactsMatchedPushUp>,
        IPushHandler<FavoritesUpdatedPushUp>
    {
        private readonly IContactRepository m_repository;
        private readonly IGroupRepository m_groupRepository;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IContactFactory m_factory;

        public ContactManager(IPushAggregator pushAggregator, IContactRepository repository, IMappingEngine mappingEngine, IGroupRepository groupRepository, IContactFactory factory)
        {
            m_repository = repository;
            m_mappingEngine = mappingEngine;
            m_groupRepository = groupRepository;
            m_factory = factory;
            // Registering with the aggregator comes last, after every field is assigned, so a push
            // delivered right after construction never meets an unset repository or mapper.
            pushAggregator.Subscribe(this);
        }

        [Publishes("SubscriptionReceived")]
        public event EventHandler<SubscriptionEventArgs> OnSubscriptionReceived;

        [Publishes("SubscriptionAccepted")]
        public event EventHandler<ContactEventArgs> OnSubscriptionAccepted;

        [Publishes("ContactAdded")]
        public event EventHandler<ContactsEventArgs> OnContactsAdded;

        [Publishes("ContactRemoved")]
        public event EventHandler<ContactEventArgs> OnContactRemoved;

        [Publishes("ContactSuggested")]
        public event EventHandler<ShortProfileEventArgs> OnContactSuggested;

        [Publishes("ExternalContactAdded")]
        public event EventHandler<ExternalContactsEventArgs> OnExternalContactsAdded;

        [Publishes("FavoritesUpdated")]
        public event EventHandler<FavoriteUpdatedEventArgs> OnFavoritesUpdated;

        public void Handle(PresenceUpdatedPushUp push)
        {
            // A push for a user who is not in the repository is dropped without any event.
            Contact contact = FindContact(push.UserId);
            if (contact != null)
            {
                PresenceType presenceType = GetFromStatus(push.PresenceStatus);
                contact.RaisePresenceChanged(presenceType);
            }
        }

        public void Handle(ProfileUpdatedPushUp push)
        {
            Contact contact = FindContact(push.UserId);
            if (contact != null)
            {
                Profile profile = m_mappingEngine.Map<Profile>(push);
                // The profile mapped from the push is given the contact's current presence and
                // login before being raised.
                profile.Presence = contact.Presence;
                profile.Login = contact.Login;
                contact.RaiseProfileUpdated(profile);
            }
        }

        public void Handle(AvatarUpdatedPushUp push)
        {
            Contact contact = FindContact(push.UserId);
            if (contact != null)
            {
                // Only the photo id is replaced here; the rest of the raised profile comes from
                // the contact's existing Profile.
                Profile profile = contact.Profile;
                profile.Presence = contact.Presence;
                profile.PhotoId = m_mappingEngine.Map<Guid>(push.PhotoId);
                contact.RaiseProfileUpdated(profile);
            }
        }

        public void Handle(ContactSubscriptionReceivedPushUp push)
        {
            Subscription subscription = m_mappingEngine.Map<Subscription>(push);
            // The subscription is mapped even when nobody listens; only the raise is skipped.
            if (OnSubscriptionReceived != null)
            {
                OnSubscriptionReceived(this, new SubscriptionEventArgs { Subscription = subscription });
            }
        }

        public void Handle(ContactsAddedPushUp push)
        {
            // Every pushed contact is mapped, and DoAddContacts later discards those already
            // stored.
            List<Contact> list = push.ContactsList.Select(contact => m_mappingEngine.Map<Contact>(contact)).ToList();
            DoAddContacts(list);
        }

        public void Handle(ContactsMatchedPushUp push)
        {
            // Mapping happens only when there is a subscriber, since its result is used only as
            // event arguments.
            if (OnExternalContactsAdded != null)
            {
                var args = m_mappingEngine.Map<ExternalContactsEventArgs>(push);
                OnExternalContactsAdded(this, args);
            }
        }

        public void Handle(OwnContactSubscriptionAcceptedPushUp push)
        {
            var contact = FindContact(push.Contact.UserId);
            // An unknown contact is added, which raises only OnContactsAdded. A known contact only
            // has its group set, and this handler raises no event of its own.
            if (contact == null)
            {
                contact = m_mappingEngine.Map<Contact>(push);
                DoAddContact(contact);
            }
            else
            {
                Group group = FindGroup(push.GroupId);
                // A group id that is not found locally leaves the contact's GroupId unchanged.
                if (group != null)
                    contact.GroupId = group.Id;
            }
        }

        public void Handle(ContactSubscriptionAcceptedPushUp push)
        {
            Contact contact = FindContact(push.Contact.UserId);

            // For a new contact, OnContactsAdded (from DoAddContact) fires before
            // OnSubscriptionAccepted. If DoAddContact finds the id already stored, nothing is
            // added but the accepted event still fires.
            if (contact == null)
            {
                contact = m_mappingEngine.Map<Contact>(push);
                DoAddContact(contact);
                if (OnSubscriptionAccepted != null)
                {
                    OnSubscriptionAccepted(this, new ContactEventArgs { Contact = contact });
                }
            }
            else
            {
                Group group = FindGroup(push.GroupId);
                // For a known contact, the accepted event fires only when the group is found and
                // assigned.
                if (group != null)
                {
                    contact.GroupId = group.Id;
                    if (OnSubscriptionAccepted != null)
                    {
                        OnSubscriptionAccepted(this, new ContactEventArgs { Contact = contact });
                    }
                }
            }
        }

        public void Handle(OwnContactSubscribedPushUp push)
        {
            Contact contact = m_mappingEngine.Map<Contact>(push);
            DoAddContact(contact);
        }

        public void Handle(OwnContactGroupChangedPushUp push)
        {
            // Ids with no matching contact are skipped; the query is lazy and runs as the loop
            // enumerates it.
            var contacts = push.ContactIdList.Select(FindContact).Where(contact => contact != null);
            foreach (var contact in contacts)
            {
                // The group is looked up again for each contact. If it is missing, that contact
                // gets no group-changed event.
                Group group = FindGroup(push.GroupId);
                if (group != null)
                {
                    // The contact raises the change itself here, unlike the subscription handlers,
                    // which assign GroupId directly.
                    contact.RaiseGroupChanged(group.Id);
                }
            }
        }

        public void Handle(OwnContactRemovedPushUp push)
        {
            Contact contact = FindContact(push.ContactId);
            if (contact != null)
            {
                DoRemoveContact(contact);
            }
        }

        public void Handle(UserRegisteredPushUp push)
        {
            Contact contact = m_mappingEngine.Map<Contact>(push);
            DoAddContact(contact);
        }

        public void Handle(ExternalContactRegisteredPushUp push)
        {
            var contact = m_mappingEngine.Map<Contact>(push);
            DoAddContact(contact);
        }

        public void Handle(ContactsSuggestionPushUp push)
        {
            var suggestedContacts = m_mappingEngine.Map<List<ShortProfile>>(push.SuggestedContactsList);

            foreach (var suggestedContact in suggestedContacts)
            {
                // The subscriber check is made per suggestion, so one event is raised for each
                // suggested profile.
                if(OnContactSuggested != null)
                {
                    OnContactSuggested(this, new ShortProfileEventArgs { ShortProfile = suggestedContact});
                }
            }
        }

        public void Handle(FavoritesUpdatedPushUp push)
        {
            var favoriteIds = m_mappingEngine.Map<List<Favorite>>(push.FavoritesList);
            // An empty favorites list raises nothing, even when there are subscribers.
            if(OnFavoritesUpdated != null && favoriteIds.Any())
            {
                OnFavoritesUpdated(this, new FavoriteUpdatedEventArgs(favoriteIds));
            }
        }

        protected override void OnClosed()
        {
            // Persists the repository's pending state when the client lifecycle reaches its closed
            // stage.
            m_repository.Flush();
        }

        /// <summary>
        /// Invited external contacts take the same de-duplicating path as pushed contacts.
        /// </summary>
        [Monitor]
        public void ExternalContactsInvitedMonitorEvent(ExternalContactsInvitedMonitorEvent e)
        {
            DoAddContacts(e.Contacts);
        }

        [Monitor]
        public void ContactRemovedMonitorEvent(ContactRemovedMonitorEvent e)
        {
            // The monitor event already carries a domain contact, so its UserId is used as the key
            // without any byte-string conversion.
            Contact contact = m_repository.FindById(e.Contact.UserId);

            if (contact != null)
            {
                DoRemoveContact(contact);
            }
        }

        /// <summary>
        /// Wraps one contact in an array so that single adds and batches share the same filtering
        /// and event.
        /// </summary>
        private void DoAddContact(Contact contact)
        {
            DoAddContacts(new[] { contact });
        }

        private void DoAddContacts(IEnumerable<Contact> contacts)
        {
            // The user ids of the contacts already stored are compared against the incoming ones.
            var existed = m_repository.FindAll().Select(c => c.UserId);
            // ToList forces the filter to run before Add. A deferred query read after Add would
            // compare against the enlarged repository and could drop every new contact. Example:
            // stored A and B, incoming B and C, so the list holds only C.
            List<Contact> list = contacts.Where(c => !existed.Contains(c.UserId)).ToList();

            // If the input is empty or every contact is already known, nothing is stored and no
            // event is raised.
            if (list.Any())
            {
                m_repository.Add(list);
                if (OnContactsAdded != null)
                {
                    OnContactsAdded(this, new ContactsEventArgs { Contacts = list });
                }
            }
        }

        private void DoRemoveContact(Contact contact)
        {
            // The removal event fires before Delete and Destroy, so handlers still get the contact
            // while it is in the repository and not yet destroyed.
            if (OnContactRemoved != null)
            {
                OnContactRemoved(this, new ContactEventArgs { Contact = contact });
            }

            m_repository.Delete(contact);
            m_factory.Destroy(contact);
        }

        private Contact FindContact(ByteString byteString)
        {
            // Push messages carry user ids as protobuf byte strings, while the repository is keyed
            // by Guid.
            return m_repository.FindById(byteString.ToGuid());
        }

        private Group FindGroup(Dalsavik.Protobuf.Protocol.GroupId groupId)
        {
            // The domain group key combines the id bytes, turned into a Guid, with the protocol
            // group type turned into the domain group type.
            return m_groupRepository.FindById(new Model.Domain.GroupId(groupId.Id.ToGuid(), groupId.Type.ToGroupType()));
        }

        private PresenceType GetFromStatus(PresenceStatus status)
        {
            // The mapping engine turns the protocol presence status into the domain PresenceType
            // raised on the contact.
            return m_mappingEngine.Map<PresenceType>(status);
        }
    }
}
