using System;

namespace Dalsavik.IM.Engine.Statistics
{
    /// <summary>
    /// Arguments of IStatisticSnapshotBuilder.OnSnapshotGenerated.
    /// </summary>
    public class SnapshotGeneratedEventArgs : EventArgs
    {
    }
}
