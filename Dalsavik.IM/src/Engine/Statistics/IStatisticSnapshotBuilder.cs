using System;

namespace Dalsavik.IM.Engine.Statistics
{
    /// <summary>
    /// Raises OnSnapshotGenerated each time it has taken a snapshot of the statistics.
    /// </summary>
    public interface IStatisticSnapshotBuilder
    {
        event EventHandler<SnapshotGeneratedEventArgs> OnSnapshotGenerated;
    }
}
