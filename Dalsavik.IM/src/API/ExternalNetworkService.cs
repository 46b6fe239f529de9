/*
 * Bridges external networks: two methods dispatch requests through the executor, and two
 * broker-subscribed handlers turn incoming events into this service's public events. For requests,
 * the network value is converted with ToExternalNetwork before it goes into the request. For
 * events, each handler raises its public event with this service as sender, so subscribers never
 * see the original sender; when nobody is subscribed the event is dropped.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class ExternalNetworkService : IExternalNetworkService
	{
		private readonly IRequestExecutor m_executor;
		private readonly IEnvironment m_environment;

		public ExternalNetworkService(IRequestExecutor executor, IEnvironment environment)
		{
			m_executor = executor;
			m_environment = environment;
		}

		public event EventHandler<NotificationEventArgs<ExternalAuthenticationRequiredNotification>> OnExternalLoginRequired;
		public event EventHandler<NotificationEventArgs<ExternalContactsNotification>> OnExternalContactsAdded;

		public void ExternalContactSync(ExternalNetworkType network, Action<Model.ExecutionCallback<ContactsResultSync>> callback)
		{
			m_executor.DispatchAsync(new ExternalContactSyncRequest()
			{
				ExternalNetwork = network.ToExternalNetwork()
			}, callback);
		}

		[SubscribesTo("ExternalLoginResult")]
		public void ExternalLoginRequired(object sender, NotificationEventArgs<ExternalAuthenticationRequiredNotification> e)
		{
			if (OnExternalLoginRequired != null)
				OnExternalLoginRequired(this, new NotificationEventArgs<ExternalAuthenticationRequiredNotification>(e.Notification));
		}

		[SubscribesTo("ExternalContactAdded")]
		public void ExternalContactsAdded(object sender, ExternalContactsEventArgs e)
		{
			// Builds a fresh notification from the event's Matches and Network instead of
			// forwarding an existing one.
			if (OnExternalContactsAdded != null)
				OnExternalContactsAdded(this, new NotificationEventArgs<ExternalContactsNotification>(new ExternalContactsNotification() { Matches = e.Matches, Network = e.Network }));

		}

		public void ExternalShare(ExternalNetworkType network, Action<Model.ExecutionCallback> callback)
		{
			// Unlike the sync request, the converted network is passed through the request's
			// constructor.
			m_executor.DispatchAsync(new ExternalNetworkShareRequest(network.ToExternalNetwork()), callback);
		}
	}
}
