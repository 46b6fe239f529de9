namespace Dalsavik.Windows.UI.Controls.Picker
{
    /// <summary>
    /// An entry of the ContactPicker list: a picked contact or e-mail (PickerItem) or the text box
    /// entry (ContactPickerInput).
    /// </summary>
    public interface IPickerItem
    {
    }
}
