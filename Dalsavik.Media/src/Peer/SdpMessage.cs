/*
 * Bundles one session description with a sequence of candidates and hands both back unchanged
 * through read-only properties.
 */
using System.Collections.Generic;

namespace Dalsavik.Media.Peer
{
    public class SdpMessage
    {
        private readonly SdpDescription m_description;
        private readonly IEnumerable<SdpCandidate> m_candidates;

        public SdpMessage(
            SdpDescription description,
            IEnumerable<SdpCandidate> candidates)
        {
            m_description = description;
            // The sequence reference is stored without copying or null checks, so a lazy query is
            // re-evaluated on each enumeration.
            m_candidates = candidates;
        }

        public SdpDescription Description
        {
            get { return m_description; }
        }

        public IEnumerable<SdpCandidate> Candidates
        {
            get { return m_candidates; }
        }
    }
}
