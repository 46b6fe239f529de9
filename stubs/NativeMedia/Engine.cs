// Part of the stand-in for the native WebRTC module behind 006's Wrapper: what a dalsavik::Connections
// holds. Peer connections, SDP offers and answers written from what it is given (audio only, a 127.0.0.1
// host candidate inline, a=ssrc lines), the callbacks that report them, and mute, volumes, levels, devices
// and codec quality kept as state. No audio is captured or played and no socket is opened; no host name
// is looked up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace dalsavik
{
    /// <summary>
    /// Keeps one Peer per remote name in a dictionary that every per-peer call locks, so
    /// CreatePeerConnection must come first: for an unknown name the other per-peer calls return
    /// false or 0. CreateDescription builds the SDP through Describe and records LocalType under
    /// the lock. After the lock is released, it passes native copies to the session, candidate and
    /// gathering-complete callbacks in that order, and they are freed when the NativeScope is
    /// disposed after those callbacks return. SetRemoteDescription enforces the offer and answer
    /// order, stores the remote SDP and counts its candidates, and fires the stream callback only
    /// for a peer's first remote description. AddIceCandidate raises that count, which GetPeerLevel
    /// needs to be above zero. The device and codec calls only read and write the public fields.
    /// </summary>
    internal sealed unsafe class Engine
    {
        /// <summary>Level reported for a sound source that is heard (the meters run from 0 to 32767).</summary>
        public const int SpeechLevel = 16384;

        /// <summary>Error code passed to the VoE error callback for a device index out of range.</summary>
        private const int InvalidArgument = 8005;

        public static readonly string[] RecordingDevices = { "{0.0.1.00000000}.{00000000-0000-0000-0000-000000000000}" };
        public static readonly string[] PlayoutDevices = { "{0.0.0.00000000}.{00000000-0000-0000-0000-000000000000}" };

        private static readonly string[] Codecs = { "111 opus/48000/2", "0 PCMU/8000", "8 PCMA/8000" };
        private static readonly int[] Rates = { 12000, 20000, 32000, 40000, 64000 };
        private static readonly Random Random = new Random();
        private static int nextPort_ = 49150;

        private readonly string localPeer_;
        private readonly IntPtr sessionCreated_, candidateDiscovered_, gatheringComplete_, streamAdded_, printTrace_, onError_;
        private readonly Dictionary<string, Peer> peers_ = new Dictionary<string, Peer>();

        public string IceServer;
        public bool Muted, NoiseSuppression, GainControl, EchoControl, TypingDetection;
        public int RecordingDevice, PlayoutDevice;
        public int CodecQuality = 3;
        public readonly Dictionary<int, int> OpusProperties = new Dictionary<int, int>();

        public Engine(string localPeer, string iceServer, IntPtr sessionCreated, IntPtr candidateDiscovered,
                      IntPtr gatheringComplete, IntPtr streamAdded, IntPtr printTrace, IntPtr onError)
        {
            localPeer_ = localPeer;
            IceServer = iceServer;
            sessionCreated_ = sessionCreated;
            candidateDiscovered_ = candidateDiscovered;
            gatheringComplete_ = gatheringComplete;
            streamAdded_ = streamAdded;
            printTrace_ = printTrace;
            onError_ = onError;
        }

        public bool CreatePeerConnection(string peer, bool master)
        {
            lock (peers_)
            {
                if (!peers_.ContainsKey(peer))
                {
                    // In WebRTC the a=fingerprint value is the SHA-256 hash of the DTLS
                    // certificate; here it is 32 random bytes and no certificate exists. The port
                    // comes from a counter shared by all instances that grows by 2 per new peer,
                    // so the first peer gets 49150 + 2 = 49152.
                    peers_[peer] = new Peer
                    {
                        Master = master,
                        Ssrc = (uint)Next(1, int.MaxValue),
                        Port = Interlocked.Add(ref nextPort_, 2),
                        SessionId = Next(1, int.MaxValue).ToString() + Next(0, 1000000),
                        Ufrag = Token(8),
                        Pwd = Token(24),
                        Fingerprint = string.Join(":", Enumerable.Range(0, 32).Select(i => Next(0, 256).ToString("X2")))
                    };
                }
            }
            Trace("peer connection ready for " + peer);
            return true;
        }

        public bool RemovePeer(string peer)
        {
            bool removed;
            lock (peers_)
            {
                removed = peers_.Remove(peer);
            }
            Trace("peer connection closed for " + peer);
            return removed;
        }

        /// <summary>
        /// Writes the local offer or answer and reports it, then its candidate and the end of gathering,
        /// as the native session and connection observers do. An answer needs a remote offer.
        /// </summary>
        public bool CreateDescription(string peer, string type)
        {
            string sdp;
            lock (peers_)
            {
                Peer p;
                if (!peers_.TryGetValue(peer, out p) || (type == "answer" && p.RemoteType != "offer"))
                {
                    return false;
                }
                sdp = Describe(p, type);
                if (sdp == null)
                {
                    return false;
                }
                p.LocalType = type;
            }

            using (var scope = new NativeScope())
            {
                var session = new Description { Type = scope.String(type), Sdp = scope.String(sdp) };
                ((delegate* unmanaged[Stdcall]<std.bt*, webrtc.SessionDescriptionInterface*, void>)sessionCreated_)(
                    scope.String(peer), (webrtc.SessionDescriptionInterface*)scope.Object(session));

                string mid = Attribute(sdp, "a=mid:");
                foreach (string line in Lines(sdp).Where(line => line.StartsWith("a=candidate:")))
                {
                    var candidate = new Candidate { Mid = scope.String(mid), Index = 0, Sdp = scope.String(line.Substring(2)) };
                    ((delegate* unmanaged[Stdcall]<std.bt*, webrtc.IceCandidateInterface*, void>)candidateDiscovered_)(
                        scope.String(peer), (webrtc.IceCandidateInterface*)scope.Object(candidate));
                }
                ((delegate* unmanaged[Stdcall]<std.bt*, void>)gatheringComplete_)(scope.String(peer));
            }
            return true;
        }

        /// <summary>
        /// Takes an offer at any time and an answer only after a local offer. The first remote
        /// description adds the peer's stream.
        /// </summary>
        public bool SetRemoteDescription(string peer, long ssrc, string type, string sdp)
        {
            bool first;
            lock (peers_)
            {
                Peer p;
                if (!peers_.TryGetValue(peer, out p) || sdp == null || !sdp.StartsWith("v=0") || !Lines(sdp).Any(line => line.StartsWith("m=audio "))
                    || !(type == "offer" || (type == "answer" && p.LocalType == "offer")))
                {
                    return false;
                }
                first = p.RemoteSdp == null;
                p.RemoteType = type;
                p.RemoteSdp = sdp;
                p.RemoteSsrc = ssrc;
                p.RemoteCandidates = Lines(sdp).Count(line => line.StartsWith("a=candidate:"));
            }

            if (first)
            {
                using (var scope = new NativeScope())
                {
                    ((delegate* unmanaged[Stdcall]<std.bt*, webrtc.MediaStreamInterface*, void>)streamAdded_)(
                        scope.String(peer), (webrtc.MediaStreamInterface*)scope.Object(peer));
                }
            }
            return true;
        }

        public bool AddIceCandidate(string peer, string sdp)
        {
            return With(peer, p => p.RemoteSdp != null && sdp != null && sdp.Contains("candidate:"), p => p.RemoteCandidates++);
        }

        public bool With(string peer, Action<Peer> change)
        {
            return With(peer, p => true, change);
        }

        /// <summary>
        /// A peer is heard once its remote description and at least one remote candidate are known,
        /// at the speech level scaled by its gain and volume.
        /// </summary>
        public int GetPeerLevel(string peer)
        {
            lock (peers_)
            {
                Peer p;
                if (!peers_.TryGetValue(peer, out p) || p.RemoteSdp == null || p.RemoteCandidates == 0)
                {
                    return 0;
                }
                return (int)Math.Min(32767f, SpeechLevel * p.Gain * p.Volume);
            }
        }

        public int SelectDevice(bool playout, int index)
        {
            if (index < 0 || index >= (playout ? PlayoutDevices : RecordingDevices).Length)
            {
                ((delegate* unmanaged[Stdcall]<int, int, void>)onError_)(-1, InvalidArgument);
                return -1;
            }
            if (playout)
            {
                PlayoutDevice = index;
            }
            else
            {
                RecordingDevice = index;
            }
            return 0;
        }

        public static int DeviceName(string[] devices, int index, sbyte* name, sbyte* guid)
        {
            if (index < 0 || index >= devices.Length)
            {
                return -1;
            }
            Copy("Stand-in audio device " + index, name, 128);
            Copy(devices[index], guid, 128);
            return 0;
        }

        public void GetSendCodec(webrtc.CodecInst* codec)
        {
            codec->pltype = 111;
            Copy("opus", codec->plname, 32);
            codec->plfreq = 48000;
            codec->pacsize = 960;
            codec->channels = 2;
            codec->rate = Rates[CodecQuality - 1];
        }

        private bool With(string peer, Func<Peer, bool> allowed, Action<Peer> change)
        {
            lock (peers_)
            {
                Peer p;
                if (!peers_.TryGetValue(peer, out p) || !allowed(p))
                {
                    return false;
                }
                change(p);
                return true;
            }
        }

        /// <summary>
        /// An offer lists every codec this module has; an answer keeps those of the remote offer that it
        /// has, in the offer's order and with its payload types, and its mid. Null when none is shared.
        /// </summary>
        private string Describe(Peer p, string type)
        {
            bool answer = type == "answer";
            string mid = answer ? Attribute(p.RemoteSdp, "a=mid:") ?? "audio" : "audio";
            var codecs = answer
                ? Lines(p.RemoteSdp).Where(line => line.StartsWith("a=rtpmap:")).Select(line => line.Substring(9))
                                    .Where(codec => Codecs.Any(own => Name(own) == Name(codec))).ToList()
                : Codecs.ToList();
            if (codecs.Count == 0)
            {
                return null;
            }

            var sdp = new StringBuilder();
            Action<string> line = text => sdp.Append(text).Append("\r\n");
            line("v=0");
            line(string.Format("o=- {0} {1} IN IP4 127.0.0.1", p.SessionId, ++p.Version));
            line("s=-");
            line("t=0 0");
            line("a=group:BUNDLE " + mid);
            line("a=msid-semantic: WMS " + localPeer_);
            line(string.Format("m=audio {0} UDP/TLS/RTP/SAVPF {1}", p.Port, string.Join(" ", codecs.Select(codec => codec.Split(' ')[0]))));
            line("c=IN IP4 127.0.0.1");
            line(string.Format("a=rtcp:{0} IN IP4 127.0.0.1", p.Port));
            line(string.Format("a=candidate:1 1 udp 2122260223 127.0.0.1 {0} typ host generation 0", p.Port));
            line("a=ice-ufrag:" + p.Ufrag);
            line("a=ice-pwd:" + p.Pwd);
            line("a=fingerprint:sha-256 " + p.Fingerprint);
            line("a=setup:" + (answer ? "active" : "actpass"));
            line("a=mid:" + mid);
            line("a=sendrecv");
            line("a=rtcp-mux");
            foreach (string codec in codecs)
            {
                line("a=rtpmap:" + codec);
            }
            line(string.Format("a=ssrc:{0} cname:{1}", p.Ssrc, localPeer_));
            line(string.Format("a=ssrc:{0} msid:{1} {1}-audio", p.Ssrc, localPeer_));
            return sdp.ToString();
        }

        private void Trace(string text)
        {
            using (var scope = new NativeScope())
            {
                ((delegate* unmanaged[Stdcall]<int, sbyte*, int, void>)printTrace_)(1, (sbyte*)scope.String(text), text.Length);
            }
        }

        private static IEnumerable<string> Lines(string sdp)
        {
            return sdp.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string Attribute(string sdp, string key)
        {
            return Lines(sdp).Where(line => line.StartsWith(key)).Select(line => line.Substring(key.Length)).FirstOrDefault();
        }

        private static string Name(string codec)
        {
            return codec.Split(' ').Last().Split('/')[0].ToLowerInvariant();
        }

        private static void Copy(string text, sbyte* buffer, int size)
        {
            int length = Math.Min(text.Length, size - 1);
            for (int i = 0; i < length; i++)
            {
                buffer[i] = (sbyte)text[i];
            }
            buffer[length] = 0;
        }

        private static string Token(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789+/";
            return new string(Enumerable.Range(0, length).Select(i => chars[Next(0, chars.Length)]).ToArray());
        }

        private static int Next(int min, int max)
        {
            lock (Random)
            {
                return Random.Next(min, max);
            }
        }

        /// <summary>A session description as the session observer hands it over.</summary>
        public sealed class Description
        {
            public std.bt* Type, Sdp;
        }

        /// <summary>An ICE candidate as the connection observer hands it over.</summary>
        public sealed class Candidate
        {
            public std.bt* Mid, Sdp;
            public int Index;
        }
    }
}
