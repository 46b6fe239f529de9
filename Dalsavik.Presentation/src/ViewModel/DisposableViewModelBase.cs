using System;
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Base of the view models that attach handlers to services or messages: Dispose detaches
    /// them through RemoveEvent, then runs Cleanup. The container disposes its singletons when it
    /// is reset, so each view model is disposed once per container.
    /// </summary>
    public abstract class DisposableViewModelBase : ViewModelBase, IDisposable
    {
        /// <summary>
        /// True once Cleanup has run; callbacks that arrive later check it and drop their result.
        /// </summary>
        public bool IsCleaned { get; private set; }

        /// <summary>
        /// Called by the core when it starts or restarts. Reading the view model through the
        /// locator has already created it and attached its handlers.
        /// </summary>
        public virtual void Start()
        {
        }

        public virtual void LoadConfiguration()
        {
        }

        public virtual void SaveConfiguration()
        {
        }

        /// <summary>
        /// Detaches what the constructor attached.
        /// </summary>
        protected virtual void RemoveEvent()
        {
        }

        public override void Cleanup()
        {
            IsCleaned = true;
            base.Cleanup();
        }

        public virtual void Dispose()
        {
            RemoveEvent();
            Cleanup();
        }
    }
}
