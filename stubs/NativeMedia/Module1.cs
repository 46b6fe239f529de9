// Stands in for the native WebRTC module's entry points that 006's Wrapper calls (Module1.dalsavik_* and
// string_c_str; the module was statically linked C++, so Wrapper reaches it as the global Module1 class).
// A plain stand-in: strings come in as a P/Invoke would marshal them, objects go out as opaque pointers,
// and the callbacks are the function pointers the Wrapper registers. The work is done in Engine.
using System;
using dalsavik;
using webrtc;

/// <summary>
/// A Connections pointer is a GCHandle to an Engine, allocated in dalsavik_CreateConnections
/// through a scope that is never disposed, so it lives until dalsavik_DestroyConnections frees it;
/// every other call recovers the Engine from it. Session description and candidate pointers are
/// handles to Engine's Description and Candidate objects, and device counts and names come from
/// Engine statics whatever Connections is passed.
/// </summary>
public static unsafe class Module1
{
    /// <summary>
    /// A std.bt* already points at the NUL-terminated characters, so the pointer is returned as it
    /// is.
    /// </summary>
    public static sbyte* string_c_str(std.bt* value)
    {
        return (sbyte*)value;
    }

    public static Connections* dalsavik_CreateConnections(string local_peer, string ice_server, IntPtr session_created,
        IntPtr candidate_discovered, IntPtr gathering_complete, IntPtr stream_added, IntPtr print_trace, IntPtr on_error)
    {
        var engine = new Engine(local_peer, ice_server, session_created, candidate_discovered, gathering_complete,
                                stream_added, print_trace, on_error);
        return (Connections*)new NativeScope().Object(engine);
    }

    public static void dalsavik_DestroyConnections(Connections* connections)
    {
        System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)connections).Free();
    }

    public static bool dalsavik_CreatePeerConnection(Connections* connections, string peer, bool master)
    {
        return E(connections).CreatePeerConnection(peer, master);
    }

    public static bool dalsavik_CreateOffer(Connections* connections, string peer)
    {
        return E(connections).CreateDescription(peer, "offer");
    }

    public static bool dalsavik_CreateAnswer(Connections* connections, string peer)
    {
        return E(connections).CreateDescription(peer, "answer");
    }

    public static bool dalsavik_SetRemoteDescription(Connections* connections, string peer, long ssrc, string type, string sdp)
    {
        return E(connections).SetRemoteDescription(peer, ssrc, type, sdp);
    }

    public static bool dalsavik_AddIceCandidate(Connections* connections, string peer, string sdp_mid, int sdp_mline_index, string sdp)
    {
        return E(connections).AddIceCandidate(peer, sdp);
    }

    public static int dalsavik_RemovePeer(Connections* connections, string peer)
    {
        return E(connections).RemovePeer(peer) ? 0 : -1;
    }

    public static bool dalsavik_PstnNeeded(Connections* connections)
    {
        return false;
    }

    public static void dalsavik_SetMute(Connections* connections, bool mute)
    {
        E(connections).Muted = mute;
    }

    public static void dalsavik_SetAudioOptions(Connections* connections, bool ns, bool agc, bool ec, bool typing_detection, DeviceType device)
    {
        Engine engine = E(connections);
        engine.NoiseSuppression = ns;
        engine.GainControl = agc;
        engine.EchoControl = ec;
        engine.TypingDetection = typing_detection;
    }

    public static int dalsavik_GetLocalVuMeter(Connections* connections)
    {
        return E(connections).Muted ? 0 : Engine.SpeechLevel;
    }

    public static int dalsavik_GetPeerVuMeter(Connections* connections, string peer)
    {
        return E(connections).GetPeerLevel(peer);
    }

    public static bool dalsavik_SetUserPosition(Connections* connections, string peer, double x, double y)
    {
        return E(connections).With(peer, p => { p.X = x; p.Y = y; });
    }

    public static bool dalsavik_SetUserPosition(Connections* connections, string peer, double x, double y, float volume)
    {
        return E(connections).With(peer, p => { p.X = x; p.Y = y; p.Gain = volume; });
    }

    public static bool dalsavik_SetUserVolume(Connections* connections, string peer, float volume)
    {
        return E(connections).With(peer, p => p.Gain = volume);
    }

    public static bool dalsavik_SetPeerVolume(Connections* connections, string peer, float volume)
    {
        return E(connections).With(peer, p => p.Volume = volume);
    }

    public static int dalsavik_GetNumOfRecordingDevices(Connections* connections)
    {
        return Engine.RecordingDevices.Length;
    }

    public static int dalsavik_GetNumOfPlayoutDevices(Connections* connections)
    {
        return Engine.PlayoutDevices.Length;
    }

    public static int dalsavik_GetRecordingDeviceName(Connections* connections, int index, sbyte* name, sbyte* guid)
    {
        return Engine.DeviceName(Engine.RecordingDevices, index, name, guid);
    }

    public static int dalsavik_GetPlayoutDeviceName(Connections* connections, int index, sbyte* name, sbyte* guid)
    {
        return Engine.DeviceName(Engine.PlayoutDevices, index, name, guid);
    }

    public static int dalsavik_SetRecordingDevice(Connections* connections, int index)
    {
        return E(connections).SelectDevice(false, index);
    }

    public static int dalsavik_SetPlayoutDevice(Connections* connections, int index)
    {
        return E(connections).SelectDevice(true, index);
    }

    public static int dalsavik_GetSendCodec(Connections* connections, CodecInst* codec)
    {
        E(connections).GetSendCodec(codec);
        return 0;
    }

    public static bool dalsavik_SetCodecQuality(Connections* connections, int quality)
    {
        if (quality < 1 || quality > 5)
        {
            return false;
        }
        E(connections).CodecQuality = quality;
        return true;
    }

    public static int dalsavik_SetOpusCustomProperties(Connections* connections, int type, int value)
    {
        E(connections).OpusProperties[type] = value;
        return 0;
    }

    public static bool dalsavik_DecreasePeersQuality(Connections* connections)
    {
        return false;
    }

    public static std.bt* dalsavik_SessionDescription_type(SessionDescriptionInterface* session)
    {
        return NativeScope.Get<Engine.Description>(session).Type;
    }

    public static std.bt* dalsavik_SessionDescription_sdp(SessionDescriptionInterface* session)
    {
        return NativeScope.Get<Engine.Description>(session).Sdp;
    }

    public static std.bt* dalsavik_IceCandidate_sdp_mid(IceCandidateInterface* candidate)
    {
        return NativeScope.Get<Engine.Candidate>(candidate).Mid;
    }

    public static int dalsavik_IceCandidate_sdp_mline_index(IceCandidateInterface* candidate)
    {
        return NativeScope.Get<Engine.Candidate>(candidate).Index;
    }

    public static std.bt* dalsavik_IceCandidate_sdp(IceCandidateInterface* candidate)
    {
        return NativeScope.Get<Engine.Candidate>(candidate).Sdp;
    }

    private static Engine E(Connections* connections)
    {
        return NativeScope.Get<Engine>(connections);
    }
}
