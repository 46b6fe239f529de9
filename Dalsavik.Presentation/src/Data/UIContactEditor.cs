/*
 * Holds an editable copy of a contact: the constructor binds to the same model contact as the
 * source and copies its values, ApplyChangesCommand pushes group and profile differences through
 * the source and the shared model contact, and CancelChangesCommand copies the source back over
 * the edits.
 */
namespace Dalsavik.Presentation.Data
{
    using GalaSoft.MvvmLight.Command;

    public class UIContactEditor : Dalsavik.Presentation.Data.UIContact
    {
        private UIContact m_srcContact;
        public UIContactEditor(UIContact contact)
        {
            m_srcContact = contact;
            this.InitContact(contact);
            this.CopyFrom(m_srcContact);
        }

        private RelayCommand m_ApplyChangesCommand;
        public RelayCommand ApplyChangesCommand
        {
            get
            {
                return m_ApplyChangesCommand
                    ?? (m_ApplyChangesCommand = new RelayCommand(() =>
                    {
                        updateProfile();
                    }));

            }
        }

        /// <summary>
        /// The group goes through the source's ChangeGroup, so the source shows the move and rolls
        /// back on failure. The profile call runs only if one of the five text fields differs;
        /// editing only City still sends all five current values.
        /// </summary>
        protected override void updateProfile()
        {
            if (m_srcContact.Group != this.Group)
            {
                m_srcContact.ChangeGroup(this.Group);
            }
            if (m_srcContact.NickName != NickName || m_srcContact.Country != Country || m_srcContact.City != City || m_srcContact.Company != Company || m_srcContact.JobTitle != JobTitle)
            {
                base.updateProfile();
            }
        }

        private RelayCommand m_CancelChangesCommand;
        public RelayCommand CancelChangesCommand
        {
            get
            {
                return m_CancelChangesCommand
                    ?? (m_CancelChangesCommand = new RelayCommand(() =>
                    {
                        this.CopyFrom(m_srcContact);
                    }));
            }
        }
    }
}
