using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Dalsavik.Windows.UI.MainWindowTools;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// One layer of a LayeredContent: covers the window and centers its popup. The popup closes
    /// it with PopupsCommands.Close.
    /// </summary>
    public class LayerItemContainer : ContentControl
    {
        private readonly LayeredContent m_Owner;

        internal LayerItemContainer(LayeredContent owner, object content)
        {
            m_Owner = owner;
            Content = content;
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0));
            HorizontalContentAlignment = HorizontalAlignment.Center;
            VerticalContentAlignment = VerticalAlignment.Center;
            CommandBindings.Add(new CommandBinding(PopupsCommands.Close, (sender, e) => Remove()));
        }

        /// <summary>
        /// Takes the layer away and tells its popup, once; later calls do nothing.
        /// </summary>
        public void Remove()
        {
            if (!m_Owner.Remove(this))
            {
                return;
            }

            var item = Content as ILayerItem;
            if (item != null)
            {
                item.OnClose();
            }
        }
    }
}
