/*
 * Publishes a core event with an optional untyped parameter over the MVVM Light default messenger;
 * the static Send logs each event at Info level before publishing, whereas the instance Send does
 * not log.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	public class CoreEventMessage
	{
		#region Constructors

		public CoreEventMessage(CoreEvent evt, object param = null)
		{
			Event = evt;
			Param = param;
		}

		#endregion

		public CoreEvent Event { get; private set; }
		public object Param { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		/// <summary>
		/// One logger, named after this type, is shared by every instance.
		/// </summary>
		private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(CoreEventMessage));
		public static void Send(CoreEvent msg, object param = null)
		{
			_log.Info("Send event :" + msg);
			var message = new CoreEventMessage(msg, param);
			message.Send();
		}

		public static void Register(object recipient, Action<CoreEventMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			Messenger.Default.Unregister<CoreEventMessage>(recipient);
		}
	}
}
