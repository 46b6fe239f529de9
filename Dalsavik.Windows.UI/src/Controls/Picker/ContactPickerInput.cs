/*
 * Holds the text typed into the picker's trailing input entry. The setter raises Input's change
 * only when the value differs, and ContactPicker handles that change to parse addresses and start
 * suggestions.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data;

namespace Dalsavik.Windows.UI.Controls.Picker
{
    public class ContactPickerInput : ObservableObject, IPickerItem
    {
        public const string InputPropertyName = "Input";

        private string m_Input;
        public string Input
        {
            get
            {
                return m_Input;
            }

            set
            {
                if (m_Input == value)
                {
                    return;
                }

                m_Input = value;
                RaisePropertyChanged(InputPropertyName);
            }
        }
    }
}
