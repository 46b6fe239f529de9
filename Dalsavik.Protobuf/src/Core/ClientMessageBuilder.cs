/*
 * Wraps a request or a push-down in a ClientMessageDown stamped with the protocol version, read
 * from the injected version reader on each build.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
	internal class ClientMessageBuilder : IClientMessageBuilder
	{
		private readonly IProtocolVersionReader m_versionReader;

		public ClientMessageBuilder(IProtocolVersionReader versionReader)
		{
			m_versionReader = versionReader;
		}

		/// <summary>
		/// Not cached, so each message carries whatever version the reader returns at that moment.
		/// </summary>
		protected string ProtocolVersion
		{
			get
			{
				return m_versionReader.ReadVersion();
			}
		}

		public ClientMessageDown Build(Request request)
		{
			return ClientMessageDown.CreateBuilder()
				.SetProtocolVersion( ProtocolVersion )
				.SetRequest( request )
				.Build();
		}

		public ClientMessageDown Build(PushDown push)
		{
			return ClientMessageDown.CreateBuilder()
				.SetProtocolVersion( ProtocolVersion )
				.SetPushDown( push )
				.Build();
		}
	}
}
