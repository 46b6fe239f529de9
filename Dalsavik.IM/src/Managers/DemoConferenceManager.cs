/*
 * Drives peer connection setup for the current demo conference from pushes, and leaves it when the
 * client closes. An incoming offer and its candidates are mapped to SDP objects, the conference
 * builds an answer for that participant, and the answer goes back through a request dispatcher
 * created for that one send. Answer and user-status pushes are applied to the conference directly.
 * Each handler does nothing while DemoConference.Current is null, the shared state all these
 * methods read. Closing sends a leave request in OnClosing and clears Current in OnClosed.
 */
using System;
using System.Linq;
using log4net;
using Dalsavik.IM.Engine.Execution.Factories;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Support;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using LeaveDemoConferenceRequest = Dalsavik.IM.Model.Requests.LeaveDemoConferenceRequest;
using Exception = System.Exception;

namespace Dalsavik.IM.Managers
{
    internal class DemoConferenceManager : ClientLifecycleMonitorSupport,
        IPushHandler<ConferenceOfferCreatedPushUp>,
        IPushHandler<DemoConferenceAnswerCreatedPushUp>,
        IPushHandler<DemoUserStatusUpdatedPushUp>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DemoConferenceManager));

        private readonly IRequestDispatcherFactory m_dispatcherFactory;
        private readonly IMappingEngine m_mappingEngine;

        public DemoConferenceManager(IPushAggregator pushAggregator,
                                     IRequestDispatcherFactory dispatcherFactory,
                                     IMappingEngine mappingEngine)
        {
            m_dispatcherFactory = dispatcherFactory;
            m_mappingEngine = mappingEngine;

            pushAggregator.Subscribe(this);
        }

        public void Handle(ConferenceOfferCreatedPushUp push)
        {
            // Any failure in mapping, answer creation or sending is logged here instead of
            // escaping this handler.
            try
            {
                if (DemoConference.Current != null)
                {                    
                    var offer = m_mappingEngine.Map<SdpDescription>(push.Offer);

                    var candidates = push.CandidatesList
                        .Select(candidate => m_mappingEngine.Map<SdpCandidate>(candidate))
                        .ToList();

                    //Create answer creating the local peer for this participant.
                    var answer = DemoConference.Current.CreateAnswerForParticipant(
                        push.UserId.ToGuid(),
                        offer,
                        candidates,
                        push.DeviceType.ToUserDeviceType(),
                        push.QualityIndicator.ToQuality());

                    // When the conference returns no answer, no reply is sent to the offering
                    // user.
                    if (answer != null)
                    {
                        // A dispatcher is created per send and disposed right after it.
                        using (var dispatcher = m_dispatcherFactory.Create())
                        {
                            dispatcher.Send(new CreateAnswerRequest { Conference = DemoConference.Current, To = push.UserId.ToGuid(), Answer = answer });
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Logger.Error("Handle ConferenceOfferCreatedPushUp", error);
            }
        }

        /// <summary>
        /// Unlike the offer handler, this one has no try/catch, so exceptions from mapping or
        /// SetParticipantAnswer reach the caller.
        /// </summary>
        public void Handle(DemoConferenceAnswerCreatedPushUp push)
        {
            if (DemoConference.Current != null)
            {
                var answer = m_mappingEngine.Map<SdpDescription>(push.Answer);

                var candidates = push.CandidatesList
                    .Select(candidate => m_mappingEngine.Map<SdpCandidate>(candidate))
                    .ToList();

                DemoConference.Current.SetParticipantAnswer(push.UserId.ToGuid(), answer, candidates, push.QualityIndicator.ToQuality());
            }
        }

        public void Handle(DemoUserStatusUpdatedPushUp push)
        {
            if (DemoConference.Current != null)
            {
                ConferenceUserStatus status = m_mappingEngine.Map<ConferenceUserStatus>(push.UserStatus);

                DemoConference.Current.UpdateUser(push.UserId.ToGuid(), status, null);
            }
        }

        /// <summary>
        /// The leave request is sent only while a conference is current. Current itself is cleared
        /// separately in OnClosed.
        /// </summary>
        protected override void OnClosing()
        {
            if (DemoConference.Current != null)
            {
                using (var dispatcher = m_dispatcherFactory.Create())
                {
                    dispatcher.Send(new LeaveDemoConferenceRequest { Conference = DemoConference.Current });
                }
            }
        }

        protected override void OnClosed()
        {
            DemoConference.Current = null;
        }

        /// <summary>
        /// Reads Current once into a local, so the null check and the action use the same instance
        /// even if Current is reassigned in between.
        /// </summary>
        private static void DoWithDemoConferenceIfExists(Action<DemoConference> action)
        {
            DemoConference current = DemoConference.Current;

            if (current != null)
            {
                action(current);
            }
        }
    }
}
