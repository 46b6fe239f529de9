/*
 * Forwards badge counter pushes to stored Badge objects. Each counter in a
 * BadgeCounterUpdatedPushUp is converted to the API badge type, its Badge is looked up in the
 * repository, and that Badge is given the new number through RaiseChanged.
 */
using System;
using System.Linq.Expressions;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Managers
{
    internal class BadgeManager : ClientLifecycleMonitorSupport,
        IPushHandler<BadgeCounterUpdatedPushUp>
    {
        private readonly IBadgeRepository m_badgeRepository;
        
        public BadgeManager(IPushAggregator pushAggregator, IBadgeRepository badgeRepository)
        {
            m_badgeRepository = badgeRepository;
            // Subscribing last means the repository field is set before any push can arrive.
            pushAggregator.Subscribe(this);
        }

        public void Handle(BadgeCounterUpdatedPushUp push)
        {
            // Counters are applied in list order; a type with no stored badge is skipped without
            // notice.
            foreach (var counter in push.BadgeCountersList)
            {
                NotifyBadgeChanged(counter.BadgeCounterType.ToApi(), counter.Number);
            }
        }

        private void NotifyBadgeChanged(BadgeType type, int newValue)
        {
            Badge badge = m_badgeRepository.FindById(type);
            if (badge != null)
            {
                badge.RaiseChanged(newValue);
            }
        }
    }
}
