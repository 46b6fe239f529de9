/*
 * A plain mutable record describing one audio codec's network settings, with no validation or
 * behavior.
 */
namespace Dalsavik.Media.Audio
{
	public class NetworkCodec
	{
        public int PayloadType { get; set; }
		public string PayloadName { get; set; }
		public int PayloadFrequency { get; set; }
        public int PacketSize { get; set; }
        public int NumChannels { get; set; }
		public int Rate { get; set; }
	}
}
