/*
 * Reacts to server pushes about conferences and invitations by updating the local conference and
 * invitation repositories and the Conference objects they hold, and sends follow-up requests
 * through short-lived dispatchers. The constructor subscribes the instance to the push aggregator,
 * which calls the matching Handle overload for each push type. Most handlers find their conference
 * through DoWithConferenceIfExists, which turns the protobuf key into a Guid and ignores pushes
 * for conferences that are not in the repository. Every handler catches and logs its own
 * exceptions, so a failing push never reaches the aggregator. Closed media connections are also
 * watched, and the client lifecycle hooks leave the active conference and then flush the
 * repository.
 */
namespace Dalsavik.IM.Managers
{
    using System;
    using System.Linq;
    using log4net;
    using AutoMapper;
    using Castle.Core.Internal;
    using Dalsavik.Media.Peer;
    using Dalsavik.IM.Engine;
    using Dalsavik.Protobuf.Core;
    using Dalsavik.IM.Model.Requests;
    using Dalsavik.IM.Model.Results;
    using Dalsavik.IM.Model.Monitor;
    using Dalsavik.IM.Model.Extensions;
    using Dalsavik.IM.Model.Domain.Error;
    using Dalsavik.IM.Model.Domain.Conferences;
    using Dalsavik.IM.Repositories;
    using Dalsavik.IM.Services.Session;
    using Dalsavik.IM.Engine.DataStore;
    using Dalsavik.IM.Engine.Monitoring;
    using Dalsavik.IM.Services.Support;
    using Dalsavik.IM.Engine.Execution;
    using Dalsavik.IM.Engine.Execution.Factories;
    using Dalsavik.Protobuf.Protocol;
    using Dalsavik.Protobuf.Model;
    using DomainUserDeviceType = Dalsavik.IM.Model.Domain.UserDeviceType;
    using Invitation = Dalsavik.IM.Model.Domain.Invitation;
    using Dalsavik.IM.Model.Events;
    using Dalsavik.IM.Engine.EventBroker;
    using Dalsavik.IM.Model.Domain;
    using LeaveConferenceRequest = Dalsavik.IM.Model.Requests.LeaveConferenceRequest;
    using Exception = System.Exception;
    using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;

    /// <summary>
    /// There is one IPushHandler per push type handled below, and ClientLifecycleMonitorSupport
    /// provides the OnClosing and OnClosed hooks that are overridden near the end.
    /// </summary>
    internal class ConferenceManager :
        ClientLifecycleMonitorSupport,
        IPushHandler<InvitationReceivedPushUp>,
        IPushHandler<ConferenceOfferCreatedPushUp>,
        IPushHandler<ConferenceAnswerCreatedPushUp>,
        IPushHandler<ConferenceOfferRequestedPushUp>,
        IPushHandler<UserInvitedPushUp>,
        IPushHandler<UserStatusUpdatedPushUp>,
        IPushHandler<UserSwitchedPushUp>,
        IPushHandler<OwnUserSwitchedPushUp>,
        IPushHandler<OwnConferenceJoinedPushUp>,
        IPushHandler<OwnConferenceDeclinedPushUp>,
        IPushHandler<ConferenceCodecQualityRequestedPushUp>,
        IPushHandler<ConferenceUserQualityChangedPushUp>,
        IPushHandler<ConferenceDestroyedPushUp>
    {
        /// <summary>
        /// Shared by all instances; each handler logs what it caught under a message naming the
        /// push type.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConferenceManager));

        private readonly IMonitoringEngine m_monitoringEngine;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IConferenceRepository m_repository;
        private readonly IInvitationRepository m_invitationRepository;
        private readonly IRequestDispatcherFactory m_dispatcherFactory;
        /// <summary>
        /// Used in one place only: it ends a conference's media session when a media connection
        /// closes with an exception.
        /// </summary>
        private readonly IMediaSessionStore m_mediasessionStore;

        /// <summary>
        /// Raised only for an invitation to a conference not yet known, after both the invitation
        /// and its conference are stored, so subscribers can already find them in the repositories.
        /// </summary>
        [Publishes("InvitationReceived")]
        public event EventHandler<InvitationEventArgs> OnInvitationReceived;

        public ConferenceManager(
            IPushAggregator pushAggregator,
            IConferenceRepository repository,
            IMappingEngine mappingEngine,
            IMediaSessionStore mediasessionStore,
            IMonitoringEngine monitoringEngine,
            IRequestDispatcherFactory dispatcherFactory,
            IInvitationRepository invitationRepository)
        {
            m_repository = repository;
            m_mappingEngine = mappingEngine;
            m_dispatcherFactory = dispatcherFactory;
            m_invitationRepository = invitationRepository;
            m_mediasessionStore = mediasessionStore;
            m_monitoringEngine = monitoringEngine;

            // Subscription comes after every field is assigned, so no handler can run with an
            // unset dependency.
            pushAggregator.Subscribe(this);
        }

        public void Handle(InvitationReceivedPushUp push)
        {
            try
            {
                // The push is mapped to an invitation first, because its ConferenceId is needed
                // for the lookup below.
                var invitation = m_mappingEngine.Map<Invitation>(push);

                // the conference is already known
                var conference = m_repository.FindById(invitation.ConferenceId);
                // An invitation for a conference that is already in the repository is dropped
                // completely: nothing is stored, no event is raised and no monitor event is
                // published.
                if (conference != null)
                    return;

                // The conference is built from the invitation and linked back to it before
                // storing, so both repositories refer to the same Conference instance.
                var conf = m_mappingEngine.Map<Conference>(invitation);
                invitation.Conference = conf;

                m_invitationRepository.Add(invitation);
                m_repository.Add(conf);

                // The null check covers the case of no subscribers. Date is UtcNow converted to
                // local time, which gives the same value as DateTime.Now.
                if (OnInvitationReceived != null)
                {
                    OnInvitationReceived(this, new InvitationEventArgs()
                    {
                        Date = DateTime.UtcNow.ToLocalTime(),
                        Invitation = invitation
                    });
                }

                m_monitoringEngine.Publish(new ConferenceReciveCallMonitorEvent
                {
                    ConferenceId = conf.Id
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle InvitationReceivedPushUp", ex);
            }
        }

        public void Handle(ConferenceOfferCreatedPushUp push)
        {
            try
            {
                // A participant sent an offer. The conference builds an answer from the mapped
                // SDP, the candidates, the device type and the quality, and only a non-null answer
                // is sent back to that user.
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    var offer = m_mappingEngine.Map<SdpDescription>(push.Offer);
                    var candidates = push.CandidatesList.Select((candidate) => m_mappingEngine.Map<SdpCandidate>(candidate)).ToList();

                    var answer = conference.CreateAnswerForParticipant(push.UserId.ToGuid(), offer, candidates, push.DeviceType.ToUserDeviceType(), push.QualityIndicator.ToQuality());

                    if (answer != null)
                    {
                        // A dispatcher is created for each request and disposed when the using
                        // block ends.
                        using (var dispatcher = m_dispatcherFactory.Create())
                        {
                            dispatcher.Send(new CreateAnswerRequest
                            {
                                Conference = conference,
                                To = push.UserId.ToGuid(),
                                Answer = answer
                            });
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceOfferCreatedPushUp", ex);
            }
        }

        public void Handle(ConferenceOfferRequestedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // A null offer means the conference produced nothing for this user, and no
                    // request is sent.
                    var offer = conference.CreateOfferForParticipant(push.UserId.ToGuid());

                    if (offer != null)
                    {
                        using (var dispatcher = m_dispatcherFactory.Create())
                        {
                            // The request takes a dictionary keyed by user Guid. Here it holds a
                            // single entry, built from an anonymous pair so that the key is the
                            // converted UserId and the value is the new offer.
                            var result = dispatcher.Get<OffersCreatedV2Result>(
                                new CreateOffersV2Request
                                {
                                    Conference = conference,
                                    Offers = new[] {new {user_id = push.UserId, offer = offer}}.ToDictionary(x => x.user_id.ToGuid(), x => x.offer)
                                }
                            );
                            
                            // Each user the result reports as failed is marked LEFT locally. A
                            // null or empty Failed list leaves the conference untouched.
                            if(result.Failed != null && result.Failed.Any())
                            {
                                Logger.Error("OffersCreatedV2Result has invalid result");
                                foreach (var failedUserId in result.Failed)
                                {
                                    conference.UpdateUser(failedUserId, ConferenceUserStatus.LEFT, null);
                                }
                            }

                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceOfferRequestedPushUp", ex);
            }
        }

        public void Handle(ConferenceAnswerCreatedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // The answer and candidates are mapped the same way as the offer above, then
                    // stored on the conference for the answering user.
                    var answer = m_mappingEngine.Map<SdpDescription>(push.Answer);
                    var candidates = push.CandidatesList.Select((candidate) => m_mappingEngine.Map<SdpCandidate>(candidate)).ToList();

                    conference.SetParticipantAnswer(push.UserId.ToGuid(), answer, candidates, push.QualityIndicator.ToQuality());
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceAnswerCreatedPushUp", ex);
            }
        }

        public void Handle(UserInvitedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // Each invitation adds a pending user. An unset countdown timestamp is passed
                    // as null, so it is not confused with a timestamp of zero.
                    foreach (var invitation in push.InvitationsList)
                    {
                        conference.AddPendingUser(m_mappingEngine.Map<ShortProfile>(invitation.User), invitation.HasCountdownTimestamp ? invitation.CountdownTimestamp : (long?)null, true);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle UserInvitedPushUp", ex);
            }
        }

        public void Handle(UserStatusUpdatedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // The protobuf status is mapped to the domain status before the conference is
                    // updated; the third argument is passed as null.
                    var newStatus = m_mappingEngine.Map<ConferenceUserStatus>(push.UserStatus);

                    conference.UpdateUser(push.UserId.ToGuid(), newStatus, null);
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle UserStatusUpdatedPushUp", ex);
            }
        }

        public void Handle(UserSwitchedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    conference.SwitchUser(push.UserId.ToGuid());
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle UserSwitchedPushUp", ex);
            }
        }

        public void Handle(OwnUserSwitchedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // The switch is raised on the conference before the leave request is
                    // dispatched, so the switch is signalled before the leave is processed.
                    // SendLeaveRequest is set to false on that request.
                    conference.RaiseSwitch();

                    using (var dispatcher = m_dispatcherFactory.Create())
                    {
                        dispatcher.Send(new LeaveConferenceRequest
                        {
                            Conference = conference,
                            SendLeaveRequest = false
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle OwnUserSwitchedPushUp", ex);
            }
        }

        public void Handle(ConferenceUserQualityChangedPushUp push)
        {
            try
            {
                // The conference is looked up again for each indicator, and every pass does
                // nothing if it is missing. The catch sits outside the loop, so an exception on
                // one indicator skips all the indicators after it.
                foreach (var qualityIndicator in push.QualityIndicatorsList)
                {
                    DoWithConferenceIfExists(push.ConferenceId, conference =>
                    {
                        conference.UpdateUserQuality(qualityIndicator.UserId.ToGuid(), qualityIndicator.QualityIndicator_.ToQuality());
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceUserQualityChangedPushUp", ex);
            }
        }

        public void Handle(ConferenceCodecQualityRequestedPushUp push)
        {
            try
            {
                DoWithConferenceIfExists(push.ConferenceId, conference =>
                {
                    // The previous quality is read before the conference changes it, because the
                    // comparison below needs the old value.
                    var newSendQuality = push.QualityIndicator.ToQuality();

                    var previousSendQuality = conference.SendCodecQuality;

                    conference.ChangeSendQuality(newSendQuality, true);

                    // Internal users are raised to the new quality only when it is higher. For
                    // example, going from a lower to a higher quality updates every internal user,
                    // while a request for a lower quality changes only the conference's own send
                    // quality.
                    if (newSendQuality > previousSendQuality)
                    {
                        // ToList copies the users so that ForEach runs over a snapshot.
                        conference.InternalUsers.ToList().ForEach(x => x.ChangeSendQuality(newSendQuality));
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceCodecQualityRequestedPushUp", ex);
            }
        }

        public void Handle(OwnConferenceJoinedPushUp push)
        {
            try
            {
                // This handler and the two after it look up the invitation rather than the
                // conference, using the conference Guid as the invitation key. They convert it
                // with ToGuid instead of the mapping engine that GetFromKey uses.
                var conferenceId = push.ConferenceId.ToGuid();

                var invitation = m_invitationRepository.FindById(conferenceId);
                // A missing invitation is skipped, and the monitor event below is still published.
                if (invitation != null)
                {
                    invitation.RaiseJoinedOnOtherDevice();
                }

                m_monitoringEngine.Publish(new OwnConferenceJoinedMonitorEvent
                {
                    ConferenceId = conferenceId
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle OwnConferenceJoinedPushUp", ex);
            }
        }

        public void Handle(ConferenceDestroyedPushUp push)
        {
            try
            {
                var conferenceId = push.ConferenceId.ToGuid();

                // When an invitation is still pending, it is told that its conference was
                // cancelled. The destroyed monitor event is published whether or not an invitation
                // exists.
                var invitation = m_invitationRepository.FindById(conferenceId);
                if (invitation != null)
                {
                    invitation.RaiseCancelled();
                }

                m_monitoringEngine.Publish(new ConferenceDestroyedMonitorEvent
                {
                    ConferenceId = conferenceId
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Handle ConferenceDestroyedPushUp", ex);
            }
        }

        public void Handle(OwnConferenceDeclinedPushUp push)
        {
            try
            {
                var conferenceId = push.ConferenceId.ToGuid();

                // Unlike the join and destroy handlers, this one publishes no monitor event.
                var invitation = m_invitationRepository.FindById(conferenceId);
                if (invitation != null)
                {
                    invitation.RaiseDeclinedOnOtherDevice();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Handle OwnConferenceDeclinedPushUp", ex);
            }
        }

        [Monitor]
        public void Monitor(MediaConnectionClosedMonitorEvent @event)
        {
            // Only connections closed with an exception count as network errors, so a normal close
            // is ignored here.
            if (@event.Exception == null)
                return;

            var conference = m_repository.FindById(@event.ConferenceId);

            if (conference != null)
            {
                // The media session is ended before the conference raises the error, so
                // subscribers see the error after the session has already ended.
                m_mediasessionStore.EndMediaSession(conference.Id);

                // The monitor event is mapped to a MediaConnectionLost error, which the conference
                // then raises.
                var networkError = m_mappingEngine.Map<MediaConnectionLost>(@event);

                conference.RaiseNetworkError(networkError);
            }
        }

        protected override void OnClosing()
        {
            // Runs while the client is closing and sends a LeaveActiveConferenceRequest with no
            // fields set, through its own disposed dispatcher.
            using (IRequestDispatcher dispatcher = m_dispatcherFactory.Create())
            {
                dispatcher.Send(new LeaveActiveConferenceRequest
                {

                });
            }
        }

        protected override void OnClosed()
        {
            // Runs after closing, so the repository is flushed after the leave request sent in
            // OnClosing.
            m_repository.Flush();
        }

        /// <summary>
        /// Used by every handler that works on an existing conference: the action runs only when
        /// the key resolves to a stored conference, and nothing happens otherwise.
        /// </summary>
        private void DoWithConferenceIfExists(Google.ProtocolBuffers.ByteString key, Action<Conference> action)
        {
            var conference = GetFromKey(key);
            if (conference != null)
            {
                action(conference);
            }
        }

        private Conference GetFromKey(Google.ProtocolBuffers.ByteString key)
        {
            // The protobuf bytes are mapped to a Guid through the mapping engine, and a Guid with
            // no stored conference yields null from the repository.
            var conferenceId = m_mappingEngine.Map<Guid>(key);
            return m_repository.FindById(conferenceId);
        }
    }
}
