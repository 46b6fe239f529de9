/*
 * Creates a contact group on the server and mirrors it in the local group repository. Handle opens
 * a session, DoAdd sends AddGroup with the requested name and waits for a GroupAddedResponse, and
 * the session is disposed. The response is then mapped to a domain Group, its Name is set from the
 * request, and the group is stored in the repository and returned in a GroupAddedResult. The
 * repository is only updated after the server call has returned, so a failed request leaves local
 * state unchanged.
 */
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AddGroupRequest = Dalsavik.IM.Model.Requests.AddGroupRequest;
using Group = Dalsavik.IM.Model.Domain.Group;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class AddGroupHandler : RequestHandler<AddGroupRequest, GroupAddedResult>
    {
        #region ctor

        public AddGroupHandler(
            ISessionStore sessionStore,
            IMappingEngine mappingEngine,
            IGroupRepository groupRepository

            )
        {
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_groupRepository = groupRepository;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<AddGroupRequest,GroupAddedResult>

        /// <summary>
        /// The session is closed before mapping and saving, so it is not held open during local
        /// work.
        /// </summary>
        public override Response Handle(AddGroupRequest request)
        {
            GroupAddedResponse response;
            using (ISession session = m_sessionStore.OpenSession())
            {
                response = DoAdd(session, request);
            }
            var group = m_mappingEngine.Map<Group>(response);
            // The name is taken from the request, which overwrites whatever Name the mapping
            // produced from the response.
            group.Name = request.Name;
            m_groupRepository.Add(group);
            return new GroupAddedResult
            {
                Group = group
            };
        }

        /// <summary>
        /// Waits for the GroupAddedResponse extension of the reply and returns it to Handle.
        /// </summary>
        protected virtual GroupAddedResponse DoAdd(ISession session, AddGroupRequest request)
        {
            GroupAddedResponse response =
              session.Request<GroupAddedResponse>(
                RequestBuilder.AddGroup(request.Name),
                DalsavikResponse.GroupAddedResponse);
            return response;
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IGroupRepository m_groupRepository;

        #endregion
    }
}
