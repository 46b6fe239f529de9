using System;
using System.Linq;

namespace Dalsavik.Windows.UI.Behavior
{
    /// <summary>
    /// used to convert a list of items to another one when drag and drop takes place.
    /// </summary>
    public interface IListItemConverter
    {
        /// <summary>
        /// converts the Item from master list to the item of the target list.
        /// </summary>
        /// <param name="masterListItem">The item of the master data source.</param>
        /// <returns>A converted object, that will be inserted in the target list.</returns>
        object Convert(object masterListItem);

        /// <summary>
        /// converts the Item from target list to the master list.
        /// </summary>
        /// <param name="targetListItem">The item of the target data source.</param>
        /// <returns>A converted object, that will be inserted in the master list.</returns>
        object ConvertBack(object targetListItem);
  }
}
