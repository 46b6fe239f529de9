/*
 * Gives each picker list container the Item style for chips (any PickerItem) or the Input style
 * for the text input entry; any other item gets null, so its default style applies.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls.Picker
{
    public class ItemContainerStyleSelector : StyleSelector
    {
        public Style Item { get; set; }

        public Style Input { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is PickerItem)
            { 
                return Item;
            }
            else if (item is ContactPickerInput)
            {
                return Input;
            }

            return null;
        }
    }
}
