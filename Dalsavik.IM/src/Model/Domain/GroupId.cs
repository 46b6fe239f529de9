using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Key of a group: its Guid together with its type. Two ids are equal when both parts are, so
    /// the well-known groups, which all use Guid.Empty, differ by type alone.
    /// </summary>
    public class GroupId : IEquatable<GroupId>
    {
        public GroupId(Guid id, GroupType type)
        {
            Id = id;
            Type = type;
        }

        public Guid Id { get; private set; }

        public GroupType Type { get; private set; }

        public bool Equals(GroupId other)
        {
            return !ReferenceEquals(other, null) && Id == other.Id && Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GroupId);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode() ^ Type.GetHashCode();
        }

        public static bool operator ==(GroupId left, GroupId right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(GroupId left, GroupId right)
        {
            return !(left == right);
        }
    }
}
