/*
 * Fetches the user's groups from the server, maps each one to a domain Group, stores them in the
 * group repository and returns them. The session stays open only while DoLoad sends the request.
 * Mapping happens after it is closed, on the group list from the response. DoLoad is virtual and
 * returns only the group list, not the whole response.
 */
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using Group = Dalsavik.IM.Model.Domain.Group;
using LoadGroupsRequest = Dalsavik.IM.Model.Requests.LoadGroupsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoadGroupsHandler : RequestHandler<LoadGroupsRequest, GroupsLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IGroupRepository m_groupRepository;

		public LoadGroupsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IGroupRepository groupRepository)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
			m_groupRepository = groupRepository;
		}

		public override Response Handle(LoadGroupsRequest request)
		{
			IEnumerable<Protobuf.Protocol.Group> protobufGroups;
			using (ISession session = m_sessionStore.OpenSession())
			{
				protobufGroups = DoLoad(session, request);
			}

			{
				// ToList maps every group once, right away, so the repository and the result share
				// one materialized list. An empty group list gives an empty result.
				var groups = protobufGroups.Select(protobufGroup => m_mappingEngine.Map<Group>(protobufGroup)).ToList();
				m_groupRepository.Add(groups);
				return new GroupsLoadedResult { Groups = groups };
			}
		}

		protected virtual IEnumerable<Protobuf.Protocol.Group> DoLoad(ISession session, LoadGroupsRequest request)
		{
			GroupsLoadedResponse response = session.Request<GroupsLoadedResponse>(Protobuf.Model.RequestBuilder.LoadGroups(), DalsavikResponse.GroupsLoadedResponse);
			return response.GroupList;
		}

	}
}
