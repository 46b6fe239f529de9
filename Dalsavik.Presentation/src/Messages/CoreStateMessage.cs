/*
 * Announces a change of core state, with an optional untyped parameter, to handlers registered for
 * this type on the MVVM Light default messenger; the static Send logs the state at Info level
 * first.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Messages
{
	public class CoreStateMessage
	{
		#region Constructors

		public CoreStateMessage(CoreState state, object param = null)
		{
			State = state;
			Param = param;
		}

		#endregion

		public CoreState State { get; private set; }

		/// <summary>
		/// Untyped; what it holds depends on State, so receivers must cast it.
		/// </summary>
		public object Param { get; private set; }

		public void Send()
		{
			Messenger.Default.Send(this);
		}

		private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(CoreStateMessage));
		public static void Send(CoreState msg, object param = null)
		{
			_log.Info("Send state :" + msg);
			var message = new CoreStateMessage(msg, param);
			message.Send();
		}

		public static void Register(object recipient, Action<CoreStateMessage> action)
		{
			Messenger.Default.Register(recipient, action);
		}

		public static void UnRegister(object recipient)
		{
			Messenger.Default.Unregister<CoreStateMessage>(recipient);
		}
	}
}
