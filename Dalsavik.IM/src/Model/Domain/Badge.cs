using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A badge counter, keyed by its type.
    /// </summary>
    internal class Badge : IBadge, IHasKey<BadgeType>
    {
        public Badge(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        public event EventHandler OnChanged;

        public BadgeType Key
        {
            get { return Type; }
        }

        public BadgeType Type { get; set; }

        public int Value { get; set; }

        /// <summary>
        /// Only tells the server; Value changes when the server pushes the new counter.
        /// </summary>
        public void MarkAsRead(Action<ExecutionCallback> callback)
        {
            m_requestExecutor.DispatchAsync(new ReadBadgeRequest { Type = Type }, callback);
        }

        /// <summary>
        /// Stores the value before notifying, so handlers read the new one.
        /// </summary>
        internal void RaiseChanged(int newValue)
        {
            Value = newValue;
            if (OnChanged != null)
                OnChanged(this, EventArgs.Empty);
        }

        private readonly IRequestExecutor m_requestExecutor;
    }
}
