/*
 * Deletes a group in three steps. The removal is first sent to the server over a session; then the
 * group is deleted from the local repository and destroyed through the group factory.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Factories;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on remove group.
	/// </summary>
	internal class RemoveGroupHandler : OneWayRequestHandler<RemoveGroupRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IGroupRepository m_groupRepository;
		private readonly IGroupFactory m_groupFactory;
        // ReSharper restore FieldCanBeMadeReadOnly.Local

		public RemoveGroupHandler(ISessionStore sessionStore, IGroupRepository groupRepository, IGroupFactory groupFactory)
        {
			m_sessionStore = sessionStore;
			m_groupRepository = groupRepository;
			m_groupFactory = groupFactory;
        }

		public override void Handle(RemoveGroupRequest request)
		{
			using (ISession session = m_sessionStore.OpenSession())
			{
				DoRemove(session, request);
			}
			// These local steps run only after the server request returned without throwing. If
			// that request throws, the repository and factory keep the group.
			m_groupRepository.Delete(request.Group);
		    m_groupFactory.Destroy(request.Group);
		}

		protected virtual void DoRemove(ISession session, RemoveGroupRequest request)
		{
			// The nested Id.Id of the group is sent as a byte string.
			session.Request(RequestBuilder.RemoveGroup(request.Group.Id.Id.ToByteString()));
		}
	}
}
