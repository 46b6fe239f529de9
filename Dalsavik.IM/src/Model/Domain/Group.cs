/*
 * Models a contact group and converts group types between protocol and model. Group sends rename
 * and remove requests through the request executor given to its constructor. Its Name changes only
 * when RaiseNameUpdated is called, which also fires OnNameUpdated; RaiseRemoved fires OnRemoved.
 * GroupTypeExtensions maps types in both directions, and Groups holds fixed ids for the built-in
 * groups plus checks on group type.
 */
using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.Protobuf.Protocol;
using RemoveGroupRequest = Dalsavik.IM.Model.Requests.RemoveGroupRequest;

namespace Dalsavik.IM.Model.Domain
{
  internal class Group : IGroup
  {
    public GroupId Key
    {
      get { return Id; }
    }

    #region Events

    public event EventHandler<NotificationEventArgs<StringNotification>> OnNameUpdated;

    public event EventHandler OnRemoved;

    #endregion


    /// <summary>
    /// The executor is kept for the life of the group and carries both the rename and the remove
    /// request.
    /// </summary>
    public Group(IRequestExecutor requestExecutor)
    {
      m_requestExecutor = requestExecutor;
    }

    #region Properties

    public GroupId Id { get; set; }

    public string Name { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Sends the request and leaves Name untouched; the outcome goes to callback, and the local
    /// Name changes only once RaiseNameUpdated runs.
    /// </summary>
    public void UpdateName(string newName, Action<ExecutionCallback> callback)
    {
      m_requestExecutor.DispatchAsync(new UpdateGroupNameRequest {Group = this, NewName = newName}, callback);
    }

    public void Remove(Action<ExecutionCallback> callback)
    {
      m_requestExecutor.DispatchAsync(new RemoveGroupRequest() {Group = this}, callback);
    }

    /// <summary>
    /// Name is set before the event fires, so handlers that read the group see the new value; with
    /// no subscribers only Name changes.
    /// </summary>
    internal void RaiseNameUpdated(string newName)
    {
      Name = newName;
      var notification = new StringNotification(newName);
      if(OnNameUpdated != null)
        OnNameUpdated(this, new NotificationEventArgs<StringNotification>(notification));
    }

    internal void RaiseRemoved()
    {
      if(OnRemoved != null)
        OnRemoved(this, EventArgs.Empty);
    }

    #endregion

    #region Privates

    private readonly IRequestExecutor m_requestExecutor;

    #endregion
  }

  internal static class GroupTypeExtensions
  {
    /// <summary>
    /// Protocol to model. REQUESTED_BY_SOCIAL_NETWORK maps to REQUESTED_IN_SN, and any value not
    /// listed becomes UNKNOWN.
    /// </summary>
    public static GroupType ToGroupType(this Dalsavik.Protobuf.Protocol.GroupType source)
    {
      switch (source)
      {
        case Dalsavik.Protobuf.Protocol.GroupType.DEFAULT:
          return GroupType.DEFAULT;
        case Dalsavik.Protobuf.Protocol.GroupType.USER:
          return GroupType.USER;
        case Dalsavik.Protobuf.Protocol.GroupType.RECEIVED:
          return GroupType.RECEIVED;
        case Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_BY_MAIL:
          return GroupType.REQUESTED_BY_MAIL;
        case Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_IN_APP:
          return GroupType.REQUESTED_IN_APP;
        case Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_BY_SOCIAL_NETWORK:
          return GroupType.REQUESTED_IN_SN;
        case Dalsavik.Protobuf.Protocol.GroupType.DELETED:
          return GroupType.DELETED;
        default:
          return GroupType.UNKNOWN;
      }
    }

    /// <summary>
    /// Model to protocol. USER has no case and reaches the default, which returns USER. UNKNOWN,
    /// DEMO and any other unlisted value also become USER, so a DEMO type sent and read back
    /// arrives as USER.
    /// </summary>
    public static Dalsavik.Protobuf.Protocol.GroupType ToGroupType(this GroupType source)
    {
      switch (source)
      {
        case GroupType.DEFAULT:
          return Dalsavik.Protobuf.Protocol.GroupType.DEFAULT;
        case GroupType.RECEIVED:
          return Dalsavik.Protobuf.Protocol.GroupType.RECEIVED;
        case GroupType.REQUESTED_BY_MAIL:
          return Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_BY_MAIL;
        case GroupType.REQUESTED_IN_APP:
          return Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_IN_APP;
        case GroupType.REQUESTED_IN_SN:
          return Dalsavik.Protobuf.Protocol.GroupType.REQUESTED_BY_SOCIAL_NETWORK;
        case GroupType.DELETED:
          return Dalsavik.Protobuf.Protocol.GroupType.DELETED;
        default:
          return Dalsavik.Protobuf.Protocol.GroupType.USER;
      }
    }
  }

  public static class Groups
  {
    /// <summary>
    /// The built-in groups all use Guid.Empty as their id and are told apart only by type.
    /// </summary>
    public static readonly GroupId Default = new GroupId(Guid.Empty, GroupType.DEFAULT);
    public static readonly GroupId Received = new GroupId(Guid.Empty, GroupType.RECEIVED);
    public static readonly GroupId Demo = new GroupId(Guid.Empty, GroupType.DEMO);
    public static readonly GroupId RequestedInApp = new GroupId(Guid.Empty, GroupType.REQUESTED_IN_APP);
    public static readonly GroupId RequestedByMail = new GroupId(Guid.Empty, GroupType.REQUESTED_BY_MAIL);
    public static readonly GroupId Deleted = new GroupId(Guid.Empty, GroupType.DELETED);


    /// <summary>
    /// Checks the type alone and never looks at the Guid, so any id whose type is USER passes.
    /// </summary>
    public static bool IsUserGroup(IGroup group)
    {
      return group.Id.Type == GroupType.USER;
    }
    public static bool IsUserGroup(GroupId groupId)
    {
      return groupId.Type == GroupType.USER;
    }

    /// <summary>
    /// True for DEFAULT or USER; RECEIVED, DELETED and the requested types give false.
    /// </summary>
    public static bool IsUserOrDefaultGroup(GroupId groupId)
    {
      return groupId.Type == GroupType.DEFAULT || IsUserGroup(groupId);
    }

  
  }
}
