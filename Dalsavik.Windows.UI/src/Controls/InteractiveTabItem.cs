using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// Settings tab that its page applies or cancels with the others. Load runs LoadTask on a
    /// worker thread; a new Load cancels the token of the one before.
    /// </summary>
    public class InteractiveTabItem : TabItem
    {
        private CancellationTokenSource m_LoadCancel;

        public Task Load()
        {
            if (m_LoadCancel != null)
                m_LoadCancel.Cancel();
            var cancel = m_LoadCancel = new CancellationTokenSource();
            return Task.Factory.StartNew(() => LoadTask(cancel.Token));
        }

        protected virtual void LoadTask(CancellationToken token)
        {
        }

        public virtual void OnApply()
        {
        }

        public virtual void OnCancel()
        {
        }
    }
}
