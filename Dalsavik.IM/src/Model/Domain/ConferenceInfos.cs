/*
 * Holds a conference's descriptive data (type, title, description, location, PSTN pin and numbers,
 * meeting and conference ids) as settable properties. The owner and the selected PSTN phone nodes
 * are exposed as read-only interface views over internal concrete members, so code that fills an
 * instance sets OwnerInternal and InternalSelectedIdPstnNodes and consumers read Owner and
 * SelectedPstnIdNodes.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    internal class ConferenceInfos: IConferenceInfos
    {
        /// <summary>
        /// Type of the conference.
        /// </summary>
        public ConferenceType Type { get; set; }
        /// <summary>
        /// Event's title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Event's description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Event's location
        /// </summary>
        public string Location { get; set; }

        public IBaseProfile Owner { get { return OwnerInternal; } }

        public ShortProfile OwnerInternal { get; set; }

        public String PstnPinCode { get; set; }

        public String PstnDefaultNumber { get; set; }

        public String DisplayPstnDefaultNumber { get; set; }

        public Guid MeetingId { get; set; }

        /// <summary>
        /// Returns null until InternalSelectedIdPstnNodes is assigned, since the constructor does
        /// not create the list.
        /// </summary>
        public IEnumerable<PhoneNode> SelectedPstnIdNodes { get { return InternalSelectedIdPstnNodes; } }

        internal List<PhoneNode> InternalSelectedIdPstnNodes { get; set; }

        public Guid Id { get; set; }

        public ConferenceInfos()
        {
        }
    }
}
