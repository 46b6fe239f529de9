/*
 * An MVVM Light message about a contact action, carrying its sender, an optional target and a
 * pop-up element.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Presentation.Messages
{
	public class ContactActionMessage : MessageBase
	{
		public ContactActionMessage(object sender) : base(sender) { }

		public ContactActionMessage(object sender, object target) : base(sender, target) { }

		public UIElement Popup { get; set; }
	}
}
