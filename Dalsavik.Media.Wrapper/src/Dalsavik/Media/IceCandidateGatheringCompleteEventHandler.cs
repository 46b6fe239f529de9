/*
 * Handler type for the end of ICE candidate gathering for one peer.
 */
namespace Dalsavik.Media
{
	public delegate void IceCandidateGatheringCompleteEventHandler(string peer);
}
