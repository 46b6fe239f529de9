using Dalsavik.Presentation.Data;

namespace Dalsavik.Presentation.Messages.Contents
{
	/// <summary>
	/// Payload telling the UI which contact event occurred and for which contact.
	/// </summary>
	public class UIContactMessageContent : IMessageContent
	{
		public enum ContactEvent
		{
			/// <summary>
			/// A receipt of invitation
			/// </summary>
			ReciveInvitation,
			/// <summary>
			/// An accepted invitation
			/// </summary>
			AcceptedInvitation,
			/// <summary>
			/// A removed contact
			/// </summary>
			DeleteContact,
			/// <summary>
			/// The whisper ended message
			/// </summary>
			WhipserEnded,
			/// <summary>
			/// The suggest contact message
			/// </summary>
			SuggestedContact,
			/// <summary>
			/// Contact import results: a match was found, none was, the list is being refreshed
			/// </summary>
			Match,
			NoMatch,
			Refreshing,
			/// <summary>
			/// A contact's presence changed, the contact came on line, went off line (tray pop-ups)
			/// </summary>
			PresenceUpdated,
			Connected,
			Disconnected,
		}

		#region Constructor

		/// <param name="contact">The contact concerned by the event</param>
		/// <param name="evt">The concerned contact's event</param>
		public UIContactMessageContent(UIBaseContact contact, ContactEvent evt)
		{
			// Neither argument is checked, so Contact may be null.
			Contact = contact;
			Event = evt;
		}

		#endregion

		/// <summary>
		/// The contact who made the event
		/// </summary>
		public UIBaseContact Contact { get; internal set; }

		/// <summary>
		/// The contact's event type
		/// </summary>
		public ContactEvent Event { get; internal set; }
	}
}
