using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// The popups shown over a part of the main window, the last added on top.
    /// </summary>
    public class LayeredContent : ObservableCollection<LayerItemContainer>, IDisposable
    {
        /// <summary>
        /// Shows content in a new layer on top of the others.
        /// </summary>
        public LayerItemContainer AddLayer(object content)
        {
            var container = new LayerItemContainer(this, content);
            Add(container);
            return container;
        }

        /// <summary>
        /// Closes every layer, as if each popup had been closed.
        /// </summary>
        public void RemoveAll()
        {
            foreach (var container in this.ToList())
            {
                container.Remove();
            }
        }

        public void Dispose()
        {
            RemoveAll();
        }
    }
}
