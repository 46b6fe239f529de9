/*
 * Base class for wizard pages whose navigation permissions change at run time. Each of the four
 * flags is stored in a field, and setting it asks the matching command on the wizard controller
 * (back, next, quit, skip) to re-query whether it can run, so the buttons update right away. Pages
 * built with the parameterless constructor have no controller, so setting a flag only updates the
 * stored value. Subclasses must supply a title and may override Apply and Dispose.
 */
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    public abstract class PageInfos : UserControl, IPageInfos
    {
        protected IWizzardControler m_wControler;

        private bool m_CanGoBack;
        private bool m_CanGoNext;
        private bool m_CanQuit;
        /// <summary>
        /// Holds the CanSkip value.
        /// </summary>
        private bool m_SkipQuit;
        public PageInfos()
        {
        }


        public PageInfos(IWizzardControler ctrl)
        {
            m_wControler = ctrl;
        }

        public virtual void Apply()
        {
        }

        /// <summary>
        /// All four flags start false, so a subclass must set the ones it wants, as the import
        /// pages do in their constructors.
        /// </summary>
        public bool CanGoBack
        {
            get { return m_CanGoBack; }
            set 
            { 
                m_CanGoBack = value;
                if (m_wControler != null)
                    m_wControler.BackCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CanGoNext
        {
            get { return m_CanGoNext; }
            set 
            { 
                m_CanGoNext = value;
                if (m_wControler != null)
                    m_wControler.NextCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CanQuit
        {
            get { return m_CanQuit; }
            set 
            { 
                m_CanQuit = value;
                if(m_wControler != null)
                    m_wControler.QuitCommand.RaiseCanExecuteChanged();
            }
        }

        public bool CanSkip
        {
            get { return m_SkipQuit; }
            set 
            { 
                m_SkipQuit = value;
                if (m_wControler != null)
                    m_wControler.SkipCommand.RaiseCanExecuteChanged();
            }
        }

        public abstract string Title
        {
            get;
        }

        public virtual void Dispose()
        {
            
        }
    }
}
