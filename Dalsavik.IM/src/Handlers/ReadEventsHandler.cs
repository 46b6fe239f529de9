/*
 * Tells the server that events have been read, sending the request's EnventsId converted to a byte
 * string. Handle opens a session, passes it to the overridable DoSend, and disposes it when DoSend
 * returns or throws. Nothing is returned to the caller.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Handlers
{
	internal class ReadEventsHandler : OneWayRequestHandler<ReadEventRequest>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private InvitationsSentResponse m_response;

		public ReadEventsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
		}

		public override void Handle(ReadEventRequest request)
		{
			using (var session = m_sessionStore.OpenSession())
			{
				DoSend(session, request);
			}
		}

		protected virtual void DoSend(ISession session, ReadEventRequest request)
		{
			session.Request(RequestBuilder.SendReadEvents(request.EnventsId.ToByteString()));
		}
	}
}
