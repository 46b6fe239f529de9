/*
 * Stores a session description's type and raw text and, on construction, pulls a numeric source
 * identifier out of the text's ssrc attribute lines.
 */
using System;

namespace Dalsavik.Media.Peer
{
    public class SdpDescription
    {
        private const string SSRC_TAG_KEY = "a=ssrc:";

        private readonly string m_type;
        private readonly string m_sdp;
        private readonly long m_ssrc;

        public SdpDescription(string type, string sdp)
        {
            m_type = type;
            m_sdp = sdp;
            // The text is split only on the platform newline. If several lines match, the last
            // one's value wins. If none match, Ssrc stays 0.
            foreach (var line in sdp.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Contains(SSRC_TAG_KEY))
                    m_ssrc = uint.Parse(line.Substring(SSRC_TAG_KEY.Length).Split(' ')[0]);
            }
        }

        public string Type
        {
            get { return m_type; }
        }

        public string Sdp
        {
            get { return m_sdp; }
        }

        public long Ssrc
        {
            get { return m_ssrc; }
        }
    }
}
