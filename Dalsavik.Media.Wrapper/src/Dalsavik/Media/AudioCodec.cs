namespace Dalsavik.Media
{
	/// <summary>
	/// The send codec as the native module reports it (a copy of its CodecInst).
	/// </summary>
	public class AudioCodec
	{
		private readonly int pltype_;
		private readonly string plname_;
		private readonly int plfreq_;
		private readonly int pacsize_;
		private readonly int channels_;
		private readonly int rate_;

		internal AudioCodec(int pltype, string plname, int plfreq, int pacsize, int channels, int rate)
		{
			pltype_ = pltype;
			plname_ = plname;
			plfreq_ = plfreq;
			pacsize_ = pacsize;
			channels_ = channels;
			rate_ = rate;
		}

		public int GetPlType() { return pltype_; }

		public string GetPlName() { return plname_; }

		public int GetPlFreq() { return plfreq_; }

		public int GetPacSize() { return pacsize_; }

		public int GetChannels() { return channels_; }

		public int GetRate() { return rate_; }
	}
}
