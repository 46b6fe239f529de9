// Part of the stand-in for the native WebRTC module behind 006's Wrapper: one peer connection's state
// (its local audio stream, the remote description and candidates, and the mixer settings for the peer).
namespace dalsavik
{
    internal sealed class Peer
    {
        public bool Master;
        public uint Ssrc;
        public int Port;
        public string SessionId, Ufrag, Pwd, Fingerprint;
        public int Version;
        public string LocalType, RemoteType, RemoteSdp;
        public long RemoteSsrc;
        public int RemoteCandidates;
        public double X, Y;
        public float Gain = 1f, Volume = 1f;
    }
}
