using Pelmevel.DotNETKit.Network.Proxy;

namespace Dalsavik.Protobuf.Core
{
	/// <summary>
	/// Settings used to configure a network connection.
	/// </summary>
	public class ConnectionConfiguration
	{
		/// <summary>
		/// Gets or sets the server IP address as a string.
		/// </summary>
		public string Host { get; set; }

		/// <summary>
		/// Gets or sets the port on which the server is listenning.
		/// </summary>
		/// <value>
		/// The port.
		/// </value>
		public int Port { get; set; }

		/// <summary>
		/// Gets or sets the connection timeout in seconds.
		/// </summary>
		public int ConnectionTimeout { get; set; }

		/// <summary>
		/// Gets or sets the keep alive interval in seconds.
		/// </summary>
		public int KeepAliveInterval { get; set; }

		/// <summary>
		/// Gets or sets the proxy.
		/// </summary>
		public ProxyConfiguration Proxy { get; set; }
	}
}
