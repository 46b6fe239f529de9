/*
 * Turns a server push asking for external-network authentication into an
 * ExternalAuthenticationRequiredNotification and raises OnExternalLoginRequired with it. The
 * network is converted with ToExternalNetworkType, and each push parameter is mapped to a
 * NetworkParam through AutoMapper, keeping the push's order. The constructor subscribes the
 * instance to the push aggregator, so it receives pushes only after construction.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using log4net;
using AutoMapper;
using Dalsavik.IM.Engine.Monitoring;

namespace Dalsavik.IM.Managers
{
    using System.Collections.Generic;
    using Dalsavik.Protobuf.Core;
    using Dalsavik.IM.Engine.Execution.Factories;
    using Dalsavik.IM.Repositories;
    using Dalsavik.IM.Model;
    using Dalsavik.IM.Services;
    using Dalsavik.IM.Engine.Statistics;

    internal class LoginManager : IPushHandler<ExternalAuthenticationRequiredPushUp>
    {
        [Publishes("ExternalLoginResult")]
        public event EventHandler<NotificationEventArgs<ExternalAuthenticationRequiredNotification>> OnExternalLoginRequired;

        private readonly IMappingEngine m_mappingEngine;
        private readonly IMonitoringEngine m_monitoringEngine;

        public LoginManager(
            IMappingEngine mappingEngine,
            IMonitoringEngine monitoringEngine,
            IPushAggregator aggregator)
        {
            m_monitoringEngine = monitoringEngine;
            m_mappingEngine = mappingEngine;
            aggregator.Subscribe(this);
        }

        public void Handle(ExternalAuthenticationRequiredPushUp push)
        {
            // Any exception from conversion, mapping or a subscriber's handler is caught and
            // discarded. A failure here therefore never propagates back into the push aggregator,
            // and subscribers simply receive nothing.
            try
            {
                var notification = new ExternalAuthenticationRequiredNotification();

                notification.Network = push.ExternalNetwork.ToExternalNetworkType();

                List<NetworkParam> networkParams = new List<NetworkParam>();
                // An empty ParamsList yields an empty, non-null Params list.
                foreach(var param in push.ParamsList)
                {
                    networkParams.Add(m_mappingEngine.Map<NetworkParam>(param));
                }
                notification.Params = networkParams;

                if (OnExternalLoginRequired != null)
                    OnExternalLoginRequired(this, new NotificationEventArgs<ExternalAuthenticationRequiredNotification>(notification));

            } catch { }
        }

    }
}
