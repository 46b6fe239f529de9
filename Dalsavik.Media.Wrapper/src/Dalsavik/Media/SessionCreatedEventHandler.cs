namespace Dalsavik.Media
{
	/// <summary>
	/// type is the SDP type, such as offer or answer.
	/// </summary>
	public delegate void SessionCreatedEventHandler(string peer, string type, string sdp);
}
