/*
 * Reacts to server pushes about whispers inside a conference. It finds the conference in the
 * conference repository and the affected participant among its internal users, then raises the
 * matching event on that participant or on a stored invitation. Received invitations are mapped,
 * linked to their conference and inviter, and kept in the whisper invitation repository, from
 * which a leave push can later retrieve them. A user-switched push in a conference that is in a
 * whisper sends a LeaveWhisperRequest through a freshly created request dispatcher. Pushes naming
 * an unknown conference or user are ignored, and closing the client flushes the invitation
 * repository.
 */
using System;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Engine.Execution.Factories;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using log4net;
using AutoMapper;

namespace Dalsavik.IM.Managers
{
    using Google.ProtocolBuffers;
    using Dalsavik.IM.Engine.Statistics;
    using Dalsavik.IM.Model.Domain;
    using Dalsavik.IM.Model.Exceptions;
    using Dalsavik.IM.Model.Extensions;
    using Dalsavik.IM.Services;
    using Dalsavik.Media.Settings;
    using LeaveWhisperRequest = Dalsavik.IM.Model.Requests.LeaveWhisperRequest;

    internal class WhisperManager : ClientLifecycleMonitorSupport,
        IPushHandler<WhisperInvitationReceivedPushUp>,
        IPushHandler<WhisperAcceptedPushUp>,
        IPushHandler<WhisperDeclinedPushUp>,
        IPushHandler<WhisperLeftPushUp>,
        IPushHandler<UserSwitchedPushUp>
    {
        private readonly IWhisperInvitationRepository m_whisperRepository;
        private readonly IConferenceRepository m_conferenceRepository;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IRequestDispatcherFactory m_dispatcherFactory;

        public WhisperManager(IPushAggregator pushAggregator,
            IConferenceRepository conferenceRepository,
            IMappingEngine mappingEngine,
            IWhisperInvitationRepository whisperRepository,
            IRequestDispatcherFactory dispatcherFactory)
        {
            m_conferenceRepository = conferenceRepository;
            m_mappingEngine = mappingEngine;
            m_whisperRepository = whisperRepository;
            m_dispatcherFactory = dispatcherFactory;

            pushAggregator.Subscribe(this);
        }

        public void Handle(WhisperInvitationReceivedPushUp push)
        {
            var conf = GetConference(push.ConferenceId);
            if (conf == null)
                return;

            var inviter = GetConferenceUser(conf, push.InviterId);
            if (inviter == null)
                return;

            // The invitation is linked to its conference and inviter and stored before the event
            // is raised, so handlers of RaiseWhisperInvitationReceived see a complete, retrievable
            // invitation.
            var whisper = m_mappingEngine.Map<WhisperInvitation>(push);
            whisper.Conference = conf;
            whisper.Inviter = inviter;

            m_whisperRepository.Add(whisper);

            inviter.RaiseWhisperInvitationReceived(whisper);
        }

        public void Handle(WhisperAcceptedPushUp push)
        {
            var user = GetConferenceUser(push.ConferenceId, push.GuestId);
            if (user == null)
                return;

            user.RaiseWhisperAccepted();
        }

        public void Handle(WhisperDeclinedPushUp push)
        {
            var user = GetConferenceUser(push.ConferenceId, push.GuestId);
            if (user == null)
                return;

            user.RaiseWhisperDeclined();
        }

        public void Handle(WhisperLeftPushUp push)
        {
            var user = GetConferenceUser(push.ConferenceId, push.UserId);
            if (user == null)
                return;

            // A user already whispering is leaving an active whisper. Otherwise the push is
            // treated as withdrawing a pending invitation, which is cancelled if one is stored.
            if (user.IsWhispering)
            {
                user.RaiseWhisperLeft();
                return;
            }

            var invitation = GetWhisperInvitation(push.ConferenceId, push.UserId);

            if (invitation == null)
                return;

            invitation.RaiseCancelled();
        }

        public void Handle(UserSwitchedPushUp push)
        {
            var conf = GetConference(push.ConferenceId);

            if (conf == null)
                return;

            if (!conf.InWhisper)
                return;

            using (var dispatcher = m_dispatcherFactory.Create())
            {
                // The user is the first internal user with IsWhispering set, or null if there is
                // none. The dispatcher is disposed when the using block ends, after Send returns.
                dispatcher.Send(new LeaveWhisperRequest()
                {
                    Conference = conf,
                    User = conf.InternalUsers.Cast<ConferenceUser>().FirstOrDefault(x => x.IsWhispering)
                });
            }
        }

        private Conference GetConference(ByteString conferenceId)
        {
            return m_conferenceRepository.FindById(conferenceId.ToGuid());
        }

        private static ConferenceUser GetConferenceUser(Conference conference, ByteString userId)
        {
            // Cast requires every element of InternalUsers to be a ConferenceUser, otherwise
            // enumeration throws InvalidCastException. The first user whose UserId equals the
            // converted id is returned, and null means no match.
            return
                conference.InternalUsers.Cast<ConferenceUser>().FirstOrDefault(
                    x => x.UserId.Equals(userId.ToGuid()));
        }

        private ConferenceUser GetConferenceUser(ByteString conferenceId, ByteString userId)
        {
            var conf = GetConference(conferenceId);

            if (conf == null)
                return null;

            return GetConferenceUser(conf, userId);
        }

        private WhisperInvitation GetWhisperInvitation(ByteString conferenceId, ByteString userId)
        {
            // The key is the two Guids' default string forms joined with no separator. For
            // example, conference 11111111-1111-1111-1111-111111111111 and user
            // 22222222-2222-2222-2222-222222222222 give the 72-character key
            // 11111111-1111-1111-1111-11111111111122222222-2222-2222-2222-222222222222.
            var idx = string.Concat(conferenceId.ToGuid(), userId.ToGuid());
            return m_whisperRepository.FindById(idx);
        }

        #region ClientLifecycleMonitorSupport overrides

        protected override void OnClosed()
        {
            m_whisperRepository.Flush();
        }

        #endregion
    }
}
