/*
 * Holds two shared groups for invitation events, built once by the static constructor. Received
 * invitations get order 0 and sent invitations get order 1, so sorting by CustomGroup order puts
 * received first.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Data;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
	public class EventCategory
	{
		public static CustomGroup Recived { get; private set; }
		public static CustomGroup Sent { get; private set; }

		static EventCategory()
		{
			Recived = new CustomGroup(0, "Invitations received", VisualLevel.Normal);
			Sent = new CustomGroup(1, "Invitations sent", VisualLevel.Normal);
		}
	}
}
