/*
 * Handler type for each ICE candidate the native layer reports for a peer.
 */
namespace Dalsavik.Media
{
	public delegate void IceCandidateDiscoveredEventHandler(string peer, string sdpMid, int sdpMLineIndex, string sdp);
}
