/*
 * Chip entries for the picker, each tied to its owner picker. Its Delete command is built on first
 * read and reused, and it hands the chip back to the owner's Delete(PickerItem). Subclasses add a
 * read-only contact or email address, the values the picker matches chips by.
 */
using GalaSoft.MvvmLight;
using Dalsavik.Presentation.Data;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Windows.UI.Controls.Picker
{
    public class PickerItem : IPickerItem
    {
        ContactPicker m_Owner;

        public PickerItem(ContactPicker owner)
        {
            m_Owner = owner;
        }

        private RelayCommand m_Delete;
        public RelayCommand Delete
        {
            get
            {
                return m_Delete ?? (m_Delete = new RelayCommand(() => { m_Owner.Delete(this); }));
            }
        }
    }

    public class ContactPickerItem : PickerItem
    {
        public ContactPickerItem(ContactPicker owner, UIContact contact) : base(owner)
        {
            Contact = contact;
        }

        public UIContact Contact
        {
            get;
            private set;
        }
    }

    public class EmailPickerItem : PickerItem
    {
        public EmailPickerItem(ContactPicker owner, string email) : base(owner)
        {
            Email = email;
        }

        public string Email
        {
            get;
            private set;
        }
    }
}
