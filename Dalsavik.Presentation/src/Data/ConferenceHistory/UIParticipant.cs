/*
 * Participant types for a conference: the base holds the participant's status, one subclass is
 * backed by a UIBaseContact and the other is identified only by an email address, and each gives
 * its display text through ToString.
 */
using System;

namespace Dalsavik.Presentation.Data.ConferenceHistory {
    public abstract class UIParticipant{
        public UIParticipant(ParticipantStatus status) {
            Status = status;
        }

        public ParticipantStatus Status { get; protected set; }
    }

    public class UIDalsavikParticipant : UIParticipant {
        public UIDalsavikParticipant(ParticipantStatus status, UIBaseContact contact, String email) : base(status) {
            Contact = contact;
            Email = email;
        }

        public UIBaseContact Contact { get; protected set; }
        public String Email { get; protected set; }

        /// <summary>
        /// Reads the contact's nickname, so Contact must be set; the email is not used here.
        /// </summary>
        public override string ToString() {
            return Contact.NickName;
        }
    }

    public class UIExternalParticipant : UIParticipant {
        public UIExternalParticipant(ParticipantStatus status, String email) : base(status) {
            Email = email;
        }

        public String Email { get; protected set; }

        public override string ToString() {
            return Email;
        }
    }
}
