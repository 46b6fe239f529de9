// Stands in for the webrtc types that the native module passes to 006's Wrapper: the session description,
// ICE candidate and media stream interfaces (opaque, read through Module1) and the VoiceEngine CodecInst
// struct (its C layout).
using System.Runtime.InteropServices;

namespace webrtc
{
    public struct SessionDescriptionInterface
    {
    }

    public struct IceCandidateInterface
    {
    }

    public struct MediaStreamInterface
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CodecInst
    {
        public int pltype;
        public fixed sbyte plname[32];
        public int plfreq;
        public int pacsize;
        public int channels;
        public int rate;
    }
}
