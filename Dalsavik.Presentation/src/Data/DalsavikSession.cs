using System;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Data
{
	public class DalsavikSession : IDisposable
	{
		/// <summary>
		/// Shared lock object for callers that touch this session from several threads; nothing in
		/// this class takes it itself.
		/// </summary>
		public object SessionLock = new object();

		/// <summary>
		/// Create new session.
		/// </summary>
		/// <param name="sessionTokken"></param>
		/// <param name="network"></param>
		public DalsavikSession(Guid sessionTokken, ExternalNetwork network)
		{
			SessionTokken = sessionTokken;
			Network = network;
		}

		/// <summary>
		/// Create new session.
		/// </summary>
		/// <param name="result"></param>
		public DalsavikSession(IM.Model.Results.LoginResult result)
		{
			SessionTokken = result.SessionToken;
			// The network value from the login result is mapped to the client's own
			// ExternalNetwork type before it is kept.
			Network = result.Network.ToInternal();
			AccountCreated = result.AccountCreated;
		}

		#region session Informations

		public string Login { get; set; }
		public Guid SessionTokken { get; private set; }
		public ExternalNetwork Network { get; private set; }

		#endregion

		/// <summary>
		/// Dispose and clear the session
		/// </summary>
		public void Dispose()
		{
			// Disposing only resets the token to Guid.Empty; Login, Network and the flags keep
			// their values.
			SessionTokken = Guid.Empty;
		}

		public bool AccountCreated { get; set; }
		public bool FirstLaunch { get; set; }

		public bool ExternalLoginCatched { get; set; }
	}
}
