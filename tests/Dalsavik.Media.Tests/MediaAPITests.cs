/*
 * Tests MediaAPI by answering a fixed server offer and answering again after a rejected answer.
 * Two instances are paired by offer and answer, and mute and volume changes are checked against
 * the meter levels. It also checks that an unmatched recording device is refused and that quality
 * analysis runs without a caller asking. The pairing tests keep one order: offer on one side,
 * answer on the other, then AddPeerFromAnswer on the offerer. Every MediaAPI instance is disposed
 * by a using block.
 */
using System;
using System.Linq;
using System.Threading;
using Dalsavik.Media.Peer;
using Dalsavik.Media.Settings;
using Xunit;

namespace Dalsavik.Media.Tests
{
    /// <summary>
    /// MediaAPI driven as AudioSession drives it, over the Wrapper and the native module's stand-in.
    /// </summary>
    public class MediaAPITests
    {
        /// <summary>
        /// A fixed remote offer with one audio line offering payloads 111 and 0, one loopback host
        /// candidate, ICE credentials and rtcp-mux; tests pass its parsed Ssrc as the peer's SSRC.
        /// </summary>
        private const string ServerOffer =
            "v=0\r\no=- 4611731400430051336 2 IN IP4 127.0.0.1\r\ns=-\r\nt=0 0\r\n" +
            "m=audio 40000 UDP/TLS/RTP/SAVPF 111 0\r\nc=IN IP4 127.0.0.1\r\n" +
            "a=candidate:1 1 udp 2122260223 127.0.0.1 40000 typ host generation 0\r\n" +
            "a=ice-ufrag:srvU\r\na=ice-pwd:serverpasswordserverpass\r\na=setup:actpass\r\na=mid:audio\r\n" +
            "a=sendrecv\r\na=rtcp-mux\r\na=rtpmap:111 opus/48000/2\r\na=rtpmap:0 PCMU/8000\r\n" +
            "a=ssrc:3735928559 cname:server\r\n";

        [Fact]
        public void AnswersTheServerOfferWithCandidatesInTheSdp()
        {
            // Settings as AudioService makes them: the STUN name must not be looked up.
            var settings = new AudioSettings { StunSettings = new StunSettings("stun.invalid", 19302) };
            using (var media = new MediaAPI("alice", settings))
            {
                var offer = new SdpDescription("offer", ServerOffer);

                // No separate candidates are passed, so only the candidate line inside the offer's
                // SDP is available; the answer's own candidates are looked for in its SDP text.
                SdpMessage answer = media.CreateAnswerForPeer("alice", offer.Ssrc, offer, new SdpCandidate[0], true);

                Assert.Equal("answer", answer.Description.Type);
                Assert.Contains("a=candidate:", answer.Description.Sdp);
                Assert.Contains("a=rtpmap:111 opus/48000/2", answer.Description.Sdp);
                Assert.NotEqual(0L, answer.Description.Ssrc);
            }
        }

        [Fact]
        public void AnswersAgainAfterAFailedAnswer()
        {
            using (var media = new MediaAPI("alice", new AudioSettings()))
            {
                // After a local offer the module takes a remote answer, but answers only an offer,
                // so the first answer fails.
                media.CreateOfferForPeer("server", true);
                var notAnOffer = new SdpDescription("answer", ServerOffer);
                // The same SDP typed "answer" is refused after the local offer; the next call
                // shows this failure still lets a real offer for the same peer be answered.
                Assert.Throws<MediaException>(() => media.CreateAnswerForPeer("server", notAnOffer.Ssrc, notAnOffer, new SdpCandidate[0], true));

                var offer = new SdpDescription("offer", ServerOffer);
                Assert.Equal("answer", media.CreateAnswerForPeer("server", offer.Ssrc, offer, new SdpCandidate[0], true).Description.Type);
            }
        }

        [Fact]
        public void AddsThePeerFromItsAnswer()
        {
            using (var alice = new MediaAPI("alice", new AudioSettings()))
            using (var bob = new MediaAPI("bob", new AudioSettings()))
            {
                SdpMessage offer = alice.CreateOfferForPeer("bob", false);
                SdpMessage answer = bob.CreateAnswerForPeer("alice", offer.Description.Ssrc, offer.Description, offer.Candidates, false);
                // Before AddPeerFromAnswer, alice has no connected peer "bob", so its meter reads
                // 0; afterwards the level must be positive.
                Assert.Equal(0d, alice.GetPeerVuMeterLevel("bob"));

                alice.AddPeerFromAnswer("bob", answer.Description.Ssrc, answer.Description, answer.Candidates);

                Assert.True(alice.GetPeerVuMeterLevel("bob") > 0);
            }
        }

        [Fact]
        public void MuteAndVolumeReachTheModule()
        {
            using (var alice = new MediaAPI("alice", new AudioSettings()))
            {
                // Answer builds a real answer with a throwaway MediaAPI; SSRC 0 and an empty
                // candidate list are passed, so the peer is set up from the SDP alone.
                alice.AddPeerFromAnswer("server", 0, Answer(alice, "server"), Enumerable.Empty<SdpCandidate>());
                double level = alice.GetPeerVuMeterLevel("server");

                alice.MuteRecording();
                Assert.Equal(0d, alice.GetLocalVuMeterLevel());
                alice.UnMuteRecording();
                Assert.True(alice.GetLocalVuMeterLevel() > 0);

                alice.ChangeVolume("server", 0.5f);
                // Halving the volume must halve the peer's meter, compared to three decimal
                // places: a level of 0.8 before must read 0.4 after.
                Assert.Equal(level / 2, alice.GetPeerVuMeterLevel("server"), 3);
            }
        }

        [Fact]
        public void FailsWhenNoDeviceMatchesTheSelectedOne()
        {
            var settings = new AudioSettings { RecordingDevice = Guid.NewGuid() };

            // The constructor itself throws, because a freshly generated Guid cannot match any
            // device.
            Assert.Throws<MediaException>(() => new MediaAPI("alice", settings));
        }

        [Fact]
        public void ChecksTheQualityOnItsOwn()
        {
            using (var media = new QualityWatch())
            {
                Assert.True(media.Checked.Wait(TimeSpan.FromSeconds(10)));
            }
        }

        /// <summary>
        /// Signals after the base AnalyzeQuality has run, so the test passes only if MediaAPI calls
        /// it by itself within 10 seconds of construction.
        /// </summary>
        private class QualityWatch : MediaAPI
        {
            public readonly ManualResetEventSlim Checked = new ManualResetEventSlim();

            public QualityWatch() : base("alice", new AudioSettings()) { }

            protected override void AnalyzeQuality(object data)
            {
                base.AnalyzeQuality(data);
                Checked.Set();
            }
        }

        private static SdpDescription Answer(MediaAPI media, string peer)
        {
            SdpMessage offer = media.CreateOfferForPeer(peer, true);
            // The answering instance is disposed on return; only the answer description it
            // produced is kept.
            using (var server = new MediaAPI(peer, new AudioSettings()))
            {
                return server.CreateAnswerForPeer("alice", offer.Description.Ssrc, offer.Description, offer.Candidates, true).Description;
            }
        }
    }
}
