/*
 * Gathers receiver-side statistics about an incoming audio stream into a plain object of settable
 * properties. The internal factory fills only the NetEq buffer, rate, waiting-time and
 * decode-count properties, reading them through getters on a ReceiverNetworkReport. The RTP
 * jitter, discarded-packet and RTCP properties are not set there and stay at zero unless a caller
 * assigns them. Every value is copied as an int or uint, so the result is a snapshot that does not
 * follow later changes to the report.
 */
using Dalsavik.Media;

namespace Dalsavik.Media.Audio
{
    /*
        Encapsulated resumed statistics about incoming RTP stream : 
        -Network
        -Jitter
        -Discarded Packets
    */
    public class ReceiverNetworkStatistics
    {
        public int NetEqCurrentBufferSize {   get; set; }
        public int NetEqPreferredBufferSize { get; set; }
        public int NetEqCurrentDiscardRate { get; set; }
        public int NetEqCurrentExpandRate { get; set; }
        public int NetEqCurrentPacketLossRate { get; set; }
        public int NetEqCurrentPreemptiveRate { get; set; }
        public int NetEqMinWaitingTime { get; set; }
        public int NetEqMeanWaitingTime { get; set; }
        public int NetEqMedianWaitingTime { get; set; }
        public int NetEqMaxWaitingTime { get; set; }
        /// <summary>
        /// These three RTP values are unsigned, unlike the NetEq ones, and FromNetworkReporting
        /// leaves them at zero.
        /// </summary>
        public uint RtpAverageJitter { get; set; }
        public uint RtpMaxJitter { get; set; }
        public uint RtpDiscardedPackets { get; set; }
        /// <summary>
        /// The RTCP values are likewise never assigned by FromNetworkReporting.
        /// </summary>
        public int RtcpBytesReceived { get; set; }
        public int RtcpPacketsReceived { get; set; }
        public uint RtcpJitterSamples { get; set; }
        public int RtcpRoundTripTime { get; set; }
        public int NetEqCallsToSilenceGen { get; set; }
        public int NetEqCallsToNeteq { get; set; }
        public int NetEqDecodedNormal{ get; set; }
        public int NetEqDecodedPlc { get; set; }
        public int NetEqDecodedCng { get; set; }
        public int NetEqDecodedPlcCng { get; set; }

        /// <summary>
        /// Calls each getter once, in the order the initializer lists them, and returns a new
        /// instance on every call; a null report throws NullReferenceException on the first getter.
        /// </summary>
        internal static ReceiverNetworkStatistics FromNetworkReporting(ReceiverNetworkReport reporting)
        {
            var stats = new ReceiverNetworkStatistics
                            {
                                NetEqCurrentBufferSize = reporting.GetNetEqCurrentBufferSize(),
                                NetEqPreferredBufferSize = reporting.GetNetEqPreferredBufferSize(),
                                NetEqCurrentDiscardRate = reporting.GetNetEqCurrentDiscardRate(),
                                NetEqCurrentPacketLossRate = reporting.GetNetEqCurrentPacketLossRate(),
                                NetEqCurrentPreemptiveRate = reporting.GetNetEqCurrentPreemptiveRate(),
                                NetEqCurrentExpandRate = reporting.GetNetEqCurrentExpandRate(),
                                NetEqMinWaitingTime = reporting.GetNetEqMinWaitingTimeMs(),
                                NetEqMaxWaitingTime = reporting.GetNetEqMaxWaitingTimeMs(),
                                NetEqMeanWaitingTime = reporting.GetNetEqMeanWaitingTimeMs(),
                                NetEqMedianWaitingTime = reporting.GetNetEqMedianWaitingTimeMs(),
                                NetEqCallsToSilenceGen  = reporting.GetNetEqCallsToSilenceGen(),
                                NetEqCallsToNeteq = reporting.GetNetEqCallsToNeteq(),
                                NetEqDecodedCng = reporting.GetNetEqDecodedCng(),
                                NetEqDecodedNormal = reporting.GetNetEqDecodedNormal(),
                                NetEqDecodedPlc = reporting.GetNetEqDecodedPlc(),
                                NetEqDecodedPlcCng = reporting.GetNetEqDecodedPlcCng()
                            };
           
            return stats;
        }
	}
}
