/*
 * Forges a keep-alive message by setting an empty KeepAlivePushDown as an extension on a PushDown,
 * which the given builder then wraps with the protocol version.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
	internal class KeepAlive : IKeepAlive
	{
		#region IKeepAlive implementation

		public ClientMessageDown ForgeKeepAlive(IClientMessageBuilder messageBuilder)
		{
			return messageBuilder.Build( ForgePushDown() );
		}

		#endregion

		private static PushDown ForgePushDown()
		{
			return PushDown
				.CreateBuilder()
				.SetExtension( DalsavikPushDown.KeepAlivePushDown, KeepAlivePushDown
				              .CreateBuilder()
				              .Build()
				              )
				.Build();
		}
	}
}
