/*
 * Sends an invitation to an e-mail address and, when the request asks for it, announces it. Handle
 * stores the contact ID returned by the server in a field. AfterHandle reads that field to publish
 * a ContactInvitedMonitorEvent with the ID and the mail. Both calls must therefore be made on the
 * same instance, with Handle first.
 */
using System;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using SendDalsavikInvitationRequest = Dalsavik.IM.Model.Requests.SendDalsavikInvitationRequest;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on send invitations.
	/// </summary>
	internal class SendDalsavikInvitationHandler : OneWayRequestHandler<SendDalsavikInvitationRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IMonitoringEngine m_monitoringEngine;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		private Guid m_contactId;

		public SendDalsavikInvitationHandler(ISessionStore sessionStore, IMonitoringEngine monitoringEngine)
		{
			m_sessionStore = sessionStore;
			m_monitoringEngine = monitoringEngine;
		}

		public override void Handle(SendDalsavikInvitationRequest request)
		{
			DalsavikInvitationSentResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoSend(session, request);
			}
			// The reply's contact ID is converted to a Guid for AfterHandle. If the request throws
			// before this line, the field keeps its previous value.
			m_contactId = response.ContactId.ToGuid();
		}

		public override void AfterHandle(SendDalsavikInvitationRequest request)
		{
			// When Notify is false, nothing is published, although the invitation has still been
			// sent.
			if (!request.Notify)
			{
				return;
			}

			m_monitoringEngine.Publish(new ContactInvitedMonitorEvent
										{
			                             	ContactId = m_contactId,
			                             	ContactMail = request.Mail
			                             });
		}

		protected virtual DalsavikInvitationSentResponse DoSend(ISession session, SendDalsavikInvitationRequest request)
		{
			var response = session.Request<DalsavikInvitationSentResponse>(RequestBuilder.SendDalsavikInvitation(request.Mail), DalsavikResponse.DalsavikInvitationSentResponse);
			return response;
		}
	}
}
