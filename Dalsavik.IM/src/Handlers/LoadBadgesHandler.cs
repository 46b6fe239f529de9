/*
 * Fetches counters for every badge type from the server, maps them to Badge objects, adds them to
 * the badge repository and returns the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Badge = Dalsavik.IM.Model.Domain.Badge;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoadBadgesHandler : RequestHandler<LoadBadgesRequest, BadgesLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IBadgeRepository m_badgeRepository;


        /// <summary>
        /// Converts every BadgeType value with ToProtocol. The query is deferred, so Enum.GetValues
        /// and the conversion run again each time it is enumerated, for example on each DoLoad
        /// call.
        /// </summary>
        private readonly IEnumerable<BadgeCounterType> allBadges =
            Enum.GetValues(typeof (BadgeType)).Cast<BadgeType>().Select(b => b.ToProtocol());

        public LoadBadgesHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IBadgeRepository badgeRepository)
        {
            this.m_sessionStore = sessionStore;
            this.m_mappingEngine = mappingEngine;
            this.m_badgeRepository = badgeRepository;
        }

        public override Response Handle(LoadBadgesRequest request)
        {
            BadgeCounterGetResponse response;

            using (var session = m_sessionStore.OpenSession())
            {
                response = DoLoad(session, request);
            }
            // Each counter in the reply becomes one Badge. ToList materialises them once, so the
            // repository and the result receive the same objects.
            var badges =
                response.BadgeCountersList.Select(badgeCounter => m_mappingEngine.Map<Badge>(badgeCounter)).ToList();

            m_badgeRepository.Add(badges);

            return new BadgesLoadedResult {Badges = badges};
        }

        protected virtual BadgeCounterGetResponse DoLoad(ISession session, LoadBadgesRequest request)
        {
            // Asks for all badge types in one request and expects a BadgeCounterGetResponse reply
            // type.
            return session.Request<BadgeCounterGetResponse>(
                RequestBuilder.GetBadgeCounter(allBadges),
                DalsavikResponse.BadgeCounterGetResponse);
        }
    }
}
