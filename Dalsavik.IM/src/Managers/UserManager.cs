/*
 * Relays pushes about the signed-in user's own presence, avatar and profile to subscribers of
 * three matching events. Each handler converts the protocol payload with AutoMapper: the presence
 * status becomes a PresenceType, the photo id a Guid, and the whole profile push a UserProfile.
 * Only the presence handler writes into the shared user session holder, and the profile handler
 * reads the user id from it.
 */
using System;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using log4net;
using Dalsavik.IM.Model.Domain;
using AutoMapper;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Events;

namespace Dalsavik.IM.Managers
{
    using Dalsavik.IM.Services;
    using Dalsavik.Media.Settings;
	using Dalsavik.IM.Model.Requests;

    internal class UserManager : 
        IPushHandler<OwnPresenceUpdatedPushUp>, 
        IPushHandler<OwnAvatarUpdatedPushUp>,
        IPushHandler<OwnProfileUpdatedPushUp>
    {
        [Publishes("OwnPresenceUpdated")]
        public event EventHandler<PresenceEventArgs> OnOwnPresenceUpdated;

        [Publishes("OwnAvatarUpdated")]
        public event EventHandler<GuidEventArgs> OnOwnAvatarUpdated;

        [Publishes("OwnProfileUpdated")]
        public event EventHandler<UserProfileEventArgs> OnOwnProfileUpdated;

        private readonly IMappingEngine m_mappingEngine;
        private readonly IUserSessionHolder m_sessionHolder;
        public UserManager(
            IMappingEngine mappingEngine,
            IPushAggregator aggregator,
            IUserSessionHolder sessionHolder)
        {
            m_mappingEngine = mappingEngine;

            m_sessionHolder = sessionHolder;

            aggregator.Subscribe(this);
        }

        public void Handle(OwnPresenceUpdatedPushUp push)
        {
            var presenceType = GetFromStatus(push.PresenceStatus);

            // The session holder is updated before the event fires, so subscribers reading the
            // session presence already see the new value.
            m_sessionHolder.Presence = presenceType;

            //Publish Message
            if (OnOwnPresenceUpdated != null)
                OnOwnPresenceUpdated(this, new PresenceEventArgs() {Presence = presenceType});
        }

        public void Handle(OwnAvatarUpdatedPushUp push)
        {
            var guid = m_mappingEngine.Map<Guid>(push.PhotoId);

            //Publish Message
            if (OnOwnAvatarUpdated != null)
                OnOwnAvatarUpdated(this, new GuidEventArgs() {Guid = guid});
        }

        public void Handle(OwnProfileUpdatedPushUp push)
        {
            var profile = m_mappingEngine.Map<UserProfile>(push);
            // The mapped profile is stamped with the session user's id, since the push concerns
            // the signed-in user's own profile.
            profile.UserId = m_sessionHolder.Id;
            if (OnOwnProfileUpdated != null)
                OnOwnProfileUpdated(this, new UserProfileEventArgs(){ Profile = profile});
        }
        /// <summary>
        /// Used by the presence handler. The PresenceStatus to PresenceType translation is whatever
        /// mapping AutoMapper has configured.
        /// </summary>
        private PresenceType GetFromStatus(PresenceStatus status)
        {
            return m_mappingEngine.Map<PresenceType>(status);
        }
    }
}
