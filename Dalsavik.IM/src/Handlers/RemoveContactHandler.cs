/*
 * Removes a contact on the server and then announces it. Handle sends the contact's user ID,
 * converted to a byte string, over a session opened for this request. AfterHandle publishes a
 * ContactRemovedMonitorEvent carrying the same contact.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on remove contact.
	/// </summary>
	internal class RemoveContactHandler : OneWayRequestHandler<RemoveContactRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IMonitoringEngine m_monitoringEngine;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public RemoveContactHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
		{
			m_sessionStore = sessionStore;
			m_monitoringEngine = monitoringEngine;
		}

		public override void Handle(RemoveContactRequest request)
		{
			// The session is disposed once the removal request returns or throws.
			using (ISession session = m_sessionStore.OpenSession())
			{
				DoRemove(session, request);
			}
		}

		public override void AfterHandle(RemoveContactRequest request)
		{
			// This method uses only the request, so it needs no state kept from Handle.
			m_monitoringEngine.Publish(new ContactRemovedMonitorEvent { Contact = request.Contact });
		}

		protected void DoRemove(ISession session, RemoveContactRequest request)
		{
			session.Request(RequestBuilder.RemoveContact(request.Contact.UserId.ToByteString()));
		}
	}
}
