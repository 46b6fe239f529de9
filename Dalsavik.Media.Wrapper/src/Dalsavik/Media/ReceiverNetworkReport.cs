/*
 * Read-only holder of jitter-buffer statistics for one received stream; each getter returns its
 * matching private field as is, with no scaling or conversion, so callers must apply the units
 * themselves.
 */
namespace Dalsavik.Media
{
	/// <summary>
	/// NetEq statistics of the stream received from one peer (rates in Q14, waiting times in ms). Wrapper
	/// hands out an empty report, so every value reads 0.
	/// </summary>
	public class ReceiverNetworkReport
	{
		/// <summary>
		/// The rate fields are Q14 fixed point: 16384 stands for 1.0, so a reading of 8192 means a
		/// rate of 50 percent.
		/// </summary>
		private int currentBufferSize_, preferredBufferSize_, currentDiscardRate_, currentPacketLossRate_;
		private int currentPreemptiveRate_, currentExpandRate_, minWaitingTimeMs_, maxWaitingTimeMs_;
		/// <summary>
		/// The four waiting times are in milliseconds; the two call counters are plain counts.
		/// </summary>
		private int meanWaitingTimeMs_, medianWaitingTimeMs_, callsToSilenceGen_, callsToNeteq_;
		/// <summary>
		/// Counts of decoded output by kind: comfort noise, normal speech, packet loss concealment,
		/// and concealment mixed with comfort noise.
		/// </summary>
		private int decodedCng_, decodedNormal_, decodedPlc_, decodedPlcCng_;

		public int GetNetEqCurrentBufferSize() { return currentBufferSize_; }

		public int GetNetEqPreferredBufferSize() { return preferredBufferSize_; }

		public int GetNetEqCurrentDiscardRate() { return currentDiscardRate_; }

		/// <summary>
		/// To show this as a percentage, compute value * 100 / 16384; for example, 1638 gives about
		/// 10 percent.
		/// </summary>
		public int GetNetEqCurrentPacketLossRate() { return currentPacketLossRate_; }

		public int GetNetEqCurrentPreemptiveRate() { return currentPreemptiveRate_; }

		public int GetNetEqCurrentExpandRate() { return currentExpandRate_; }

		public int GetNetEqMinWaitingTimeMs() { return minWaitingTimeMs_; }

		public int GetNetEqMaxWaitingTimeMs() { return maxWaitingTimeMs_; }

		public int GetNetEqMeanWaitingTimeMs() { return meanWaitingTimeMs_; }

		public int GetNetEqMedianWaitingTimeMs() { return medianWaitingTimeMs_; }

		public int GetNetEqCallsToSilenceGen() { return callsToSilenceGen_; }

		public int GetNetEqCallsToNeteq() { return callsToNeteq_; }

		public int GetNetEqDecodedCng() { return decodedCng_; }

		public int GetNetEqDecodedNormal() { return decodedNormal_; }

		public int GetNetEqDecodedPlc() { return decodedPlc_; }

		public int GetNetEqDecodedPlcCng() { return decodedPlcCng_; }
	}
}
