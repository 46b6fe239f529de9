/*
 * Converts a domain conference record into read-only display values, mapping its type, putting a
 * placeholder in for a blank title and resolving the owner to a shared contact.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data
{
    public class UIConferencesInfo
    {

        public UIConferenceType Type { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        public string Location { get; private set; }

        public UIBaseContact Owner { get; private set; }

        internal UIConferencesInfo(IConferenceInfos infos)
        {
            if (infos == null)
            {
                // With null input, every property keeps its default value.
                return;
            }
            this.Type = infos.Type.ToInternal();
            this.Name = infos.Title;

            //User must see a non empty information
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = "No subject";
            }

            this.Description = infos.Description;
            this.Location = infos.Location;
            // Owner comes from the app-wide contact manager's get-or-create lookup rather than a
            // new object.
            this.Owner = ViewModelLocator.Instance.ContactManager.GetOrCreateContact(infos.Owner);
        }
    }
}
