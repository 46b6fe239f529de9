/*
 * Invites guests to a conference and records them as pending users. Handle sends the conference
 * id, security token and guest list through DoInvite. For each invitation in the reply it maps the
 * user profile, adds it to the conference as pending and remembers it in m_guests. AfterHandle
 * then publishes one monitor event with the conference and the remembered guests, so it relies on
 * Handle having run on the same instance.
 */
using System.Collections.Generic;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using InviteUserRequest = Dalsavik.IM.Model.Requests.InviteUserRequest;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

namespace Dalsavik.IM.Handlers
{
    internal class InviteUserHandler : OneWayRequestHandler<InviteUserRequest>
    {
        #region Members
        private readonly ISessionStore m_sessionStore;
        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IMappingEngine m_mappingEngine;
        /// <summary>
        /// Collects the guests found by Handle for the event that AfterHandle publishes.
        /// </summary>
        private readonly List<ContactInvitation> m_guests;
        #endregion

        public InviteUserHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine, IMappingEngine mappingEngine)
        {
            m_sessionStore = sessionStore;
            m_monitoringEngine = monitoringEngine;
            m_mappingEngine = mappingEngine;
            m_guests = new List<ContactInvitation>();
        }

        public override void Handle(InviteUserRequest request)
        {
            UserInvitedResponse result;
            using (var session = m_sessionStore.OpenSession())
            {
                result = DoInvite(session, request);
            }

            foreach (var invitation in result.InvitationsList)
            {
                var userInviations = m_mappingEngine.Map<ShortProfile>(invitation.User);
                // An invitation without HasCountdownTimestamp gets a null timestamp rather than 0,
                // both on the conference and in the guest entry.
                var timestamp = invitation.HasCountdownTimestamp ? (long?) invitation.CountdownTimestamp : null;
                // The conference from the request is changed in place, so the caller's Conference
                // instance gains the pending users.
                request.Conference.AddPendingUser(userInviations, timestamp, true);

                m_guests.Add(new ContactInvitation
                {
                    User = userInviations,
                    CountDownTimestamp = timestamp
                });
            }
        }

        /// <summary>
        /// If the reply held no invitations, Handle adds no guests and the event carries none for
        /// this request.
        /// </summary>
        public override void AfterHandle(InviteUserRequest request)
        {
            m_monitoringEngine.Publish(new InvitationSentMonitorEvent
            {
                Conference = request.Conference,
                Guests = m_guests
            });
        }

        protected virtual UserInvitedResponse DoInvite(ISession session, InviteUserRequest request)
        {
            UserInvitedResponse response = session.Request<UserInvitedResponse>(RequestBuilder.InviteUsers(request.Conference.Id.ToByteString(), request.Conference.SecurityToken, request.Guests.ToByteString()), DalsavikResponse.UserInvitedResponse);
            return response;
        }
    }

}
