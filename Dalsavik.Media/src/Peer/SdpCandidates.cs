/*
 * Collects candidate entries grouped by a peer key. SdpCandidate is an immutable value holding a
 * media id, a media-line index and the candidate text. SdpCandidates keeps one list per peer and
 * appends to it in the order Add is called. Its indexer returns the stored list itself, and it
 * creates and stores an empty list for an unknown peer.
 */
namespace Dalsavik.Media.Peer
{
    using System.Collections.Generic;

    public class SdpCandidate
    {
        private readonly string m_sdpMid;
        private readonly int m_sdpMLineIndex;
        private readonly string m_sdp;

        public SdpCandidate(string sdpMid, int sdpMLineIndex, string sdp)
        {
            m_sdpMid = sdpMid;
            m_sdpMLineIndex = sdpMLineIndex;
            m_sdp = sdp;
        }

        public string SdpMid
        {
            get { return m_sdpMid; }
        }

        public int SdpMLineIndex
        {
            get { return m_sdpMLineIndex; }
        }

        public string Sdp
        {
            get { return m_sdp; }
        }
    }

    class SdpCandidates
    {
        private readonly IDictionary<string, List<SdpCandidate>> m_candidates;

        public SdpCandidates()
        {
            m_candidates = new Dictionary<string, List<SdpCandidate>>();
        }

        /// <summary>
        /// Duplicates are not filtered, so adding one candidate twice stores it twice; a null peer
        /// key makes the dictionary throw ArgumentNullException.
        /// </summary>
        public void Add(string peer, SdpCandidate candidate)
        {
            List<SdpCandidate> list;
            if (m_candidates.TryGetValue(peer, out list))
            {
                list.Add(candidate);
            }
            else
            {
                m_candidates[peer] = new List<SdpCandidate>{candidate};
            }
        }
        /// <summary>
        /// Reading the indexer stores an empty list for an unknown peer, so later Add calls append
        /// to that same list, and any change a caller makes to the returned list changes the stored
        /// one.
        /// </summary>
        public List<SdpCandidate> this[string peer]
        {
            get
            {
                List<SdpCandidate> candidates;
                if (!m_candidates.TryGetValue(peer, out candidates))
                {
                    candidates = new List<SdpCandidate>();
                    m_candidates[peer] = candidates;
                }
                return candidates;
            }
        }
    }

}
