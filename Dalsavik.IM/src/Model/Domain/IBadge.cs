using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// One badge counter; OnChanged is raised after Value changed.
    /// </summary>
    public interface IBadge
    {
        event EventHandler OnChanged;

        BadgeType Type { get; }
        int Value { get; }

        void MarkAsRead(Action<ExecutionCallback> callback);
    }
}
