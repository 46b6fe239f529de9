/*
 * Keeps the local store of the signed-in user's own groups in step with server pushes. The push
 * aggregator calls one Handle overload per push kind. An added group is mapped to the domain
 * Group, stored in the group repository and announced through OnNewGroup. A modified or removed
 * group is looked up in the same repository by its id as a USER-type group and, if found, is told
 * to raise its own name-updated or removed event. Pushes naming an unknown group are dropped, and
 * the repository is flushed when the client closes.
 */
using System;
using System.Diagnostics.Contracts;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using log4net;

namespace Dalsavik.IM.Managers
{
    using Dalsavik.IM.Engine.Execution.Factories;
    using Dalsavik.IM.Engine.Execution;
    using Dalsavik.IM.Model.Domain;
    using Dalsavik.IM.Model.Exceptions;
    using Dalsavik.IM.Model.Extensions;
    using global::AutoMapper;
    using Dalsavik.IM.Model.Events;
    using Dalsavik.IM.Model.Requests;
    using Dalsavik.IM.Repositories;
    using Dalsavik.IM.Services;
    using Dalsavik.IM.Engine.Statistics;
    using Dalsavik.IM.Engine.Monitoring;

    internal class GroupManager : ClientLifecycleMonitorSupport,
        IPushHandler<OwnGroupAddedPushUp>,
        IPushHandler<OwnGroupModifiedPushUp>,
        IPushHandler<OwnGroupRemovedPushUp>
    {
        private readonly IMappingEngine m_mappingEngine;
        private readonly IGroupRepository m_groupRepository;

        [Publishes("GroupAdded")]
        public event EventHandler<GroupEventArgs> OnNewGroup;

        public GroupManager(IPushAggregator aggregator, IMappingEngine mappingEngine, IGroupRepository groupRepository)
        {
            m_mappingEngine = mappingEngine;
            m_groupRepository = groupRepository;
            // Subscribing registers this instance for the three push types it implements. The
            // fields are set first, so handlers invoked through the aggregator see them assigned.
            aggregator.Subscribe(this);
        }

        #region IPushHandler<GroupAddedPushUp> Members

        /// <summary>
        /// Allows to handle new received group
        /// </summary>
        /// <param name="push">A new group</param>
        public void Handle(OwnGroupAddedPushUp push)
        {
            var ownGroup = m_mappingEngine.Map <Dalsavik.IM.Model.Domain.Group>(push.Group);

            m_groupRepository.Add(ownGroup);

            // The event fires after Add, so a subscriber that queries the repository already finds
            // the new group.
            if (OnNewGroup != null)
                OnNewGroup (this, new GroupEventArgs () {Group = ownGroup});
        }

        /// <summary>
        /// Handle group modifications
        /// </summary>
        /// <param name="push">A modified group</param>
        public void Handle(OwnGroupModifiedPushUp push)
        {
            var ownGroup = FindUserGroup(push.Group.GroupId.Id);
            if (ownGroup == null)
                return;

            ownGroup.RaiseNameUpdated(push.Group.GroupName);
        }

        /// <summary>
        /// Handle a removed group
        /// </summary>
        /// <param name="push">A removed group</param>
        public void Handle(OwnGroupRemovedPushUp push)
        {
            var ownGroup = FindUserGroup(push.GroupId);
            if (ownGroup == null)
                return;

            // Deleting before RaiseRemoved means listeners of the group's removed event no longer
            // find it in the repository.
            m_groupRepository.Delete(ownGroup);
            ownGroup.RaiseRemoved();
        }

        protected Dalsavik.IM.Model.Domain.Group FindUserGroup(Google.ProtocolBuffers.ByteString byteString)
        {
            // The id is always paired with GroupType.USER, and every caller treats a null result
            // as an unknown group and ignores the push.
            return m_groupRepository.FindById(
                    new GroupId(byteString.ToGuid(), GroupType.USER));
        }
        #endregion

        #region ClientLifecycleMonitorSupport overrides

        protected override void OnClosed()
        {
            m_groupRepository.Flush();
        }

        #endregion
    }
}
