using System.Threading;
using System.Threading.Tasks;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// View model whose content is loaded off the UI thread by LoadTask. A new Load cancels the
    /// token of the one before, and Dispose cancels the last one.
    /// </summary>
    public abstract class LoadableViewModelBase : DisposableViewModelBase
    {
        private readonly object m_LoadLock = new object();
        private CancellationTokenSource m_LoadCancel;

        /// <summary>
        /// The task of the last Load, null before the first.
        /// </summary>
        public Task LoadingTask { get; private set; }

        public Task Load()
        {
            lock (m_LoadLock)
            {
                if (m_LoadCancel != null)
                {
                    m_LoadCancel.Cancel();
                }
                var cancel = new CancellationTokenSource();
                m_LoadCancel = cancel;
                LoadingTask = Task.Factory.StartNew(() => LoadTask(cancel.Token));
                return LoadingTask;
            }
        }

        protected virtual void LoadTask(CancellationToken token)
        {
        }

        public override void Dispose()
        {
            lock (m_LoadLock)
            {
                if (m_LoadCancel != null)
                {
                    m_LoadCancel.Cancel();
                }
            }
            base.Dispose();
        }
    }
}
