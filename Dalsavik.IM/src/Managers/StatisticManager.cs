/*
 * Hooks a handler onto the snapshot builder's OnSnapshotGenerated event at construction. The
 * handler is protected virtual, so a derived class overrides it to act on each generated
 * statistics snapshot.
 */
using Dalsavik.IM.Services.Support;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using log4net;
using AutoMapper;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;

namespace Dalsavik.IM.Managers
{
	using Dalsavik.IM.Model.Requests;
    using Dalsavik.IM.Engine.Statistics;

    internal class StatisticManager
    {
        public StatisticManager(IStatisticSnapshotBuilder snapshotBuilder)
        {
            snapshotBuilder.OnSnapshotGenerated += OnSnapshotGenerated;
        }
        protected virtual void OnSnapshotGenerated(object sender, Dalsavik.IM.Engine.Statistics.SnapshotGeneratedEventArgs e)
        {
        }
    }
}
