#region usings

using Dalsavik.IM.Engine.Monitoring;

#endregion

namespace Dalsavik.IM.Model.Monitor
{

    /// <summary>
    /// Defines the <see cref="EventsClearedMonitorEvent" />
    /// </summary>
    internal class EventsClearedMonitorEvent : IMonitorEvent
    {
    }

}
