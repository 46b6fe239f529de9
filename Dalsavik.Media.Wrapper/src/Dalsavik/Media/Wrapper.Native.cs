using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Dalsavik.Media.Settings;

namespace Dalsavik.Media
{
	public partial class Wrapper
	{
		#region Inicializacion

		/// <summary>
		/// Creates the native connections for the local peer and hands them the callbacks built in the
		/// constructor, then applies the audio options of the settings. The STUN server is passed as its
		/// name and port: reading StunHost would resolve the name here.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool Init(string peer, IAudioSettings settings)
		{
			StunSettings stun = settings is AudioSettings audio ? audio.StunSettings : null;
			stun_server_ = stun != null ? String.Format("stun:{0}:{1}", stun.StunHost, stun.StunPort) : null;

			connections_ = Module1.dalsavik_CreateConnections(peer, stun_server_,
				Marshal.GetFunctionPointerForDelegate(sessionCreatedCallback_),
				Marshal.GetFunctionPointerForDelegate(candidatesDiscoveredCallback_),
				Marshal.GetFunctionPointerForDelegate(gatheringCompleteCallback_),
				Marshal.GetFunctionPointerForDelegate(streamAddedCallback_),
				Marshal.GetFunctionPointerForDelegate(printTraceCallback_),
				Marshal.GetFunctionPointerForDelegate(onErrorCallback_));
			if (connections_ == null) {
				return false;
			}

			SetAudioOptions(settings.NoiseSuppressionEnabled, settings.AutomaticGainControlEnabled,
				settings.EchoControlEnabled, settings.TypingDetectionEnabled);
			return true;
		}

		#endregion

		#region Conexiones

		/// <summary>
		/// Creates the peer connection once; later calls for the same peer keep the existing one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool CreatePeerConnection(string peer, [MarshalAs(UnmanagedType.I1)] bool master)
		{
			return Module1.dalsavik_CreatePeerConnection(connections_, peer, master);
		}

		/// <summary>
		/// The offer itself arrives through OnSessionCreated.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool CreateOffer(string peer)
		{
			return Module1.dalsavik_CreateOffer(connections_, peer);
		}

		/// <summary>
		/// Needs the peer's offer set first; the answer arrives through OnSessionCreated.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool CreateAnswer(string peer)
		{
			return Module1.dalsavik_CreateAnswer(connections_, peer);
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPeerDescription(string peer, long ssrc, string type, string sdp)
		{
			return Module1.dalsavik_SetRemoteDescription(connections_, peer, ssrc, type, sdp);
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPeerCandidate(string peer, string sdpMid, int sdpMLineIndex, string sdp)
		{
			return Module1.dalsavik_AddIceCandidate(connections_, peer, sdpMid, sdpMLineIndex, sdp);
		}

		/// <summary>
		/// Only a native result of 0 counts as success; an unknown peer gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool ClosePeerConnection(string peer)
		{
			return Module1.dalsavik_RemovePeer(connections_, peer) == 0;
		}

		#endregion

		#region Audio posicional y volumen

		/// <summary>
		/// The position is given in polar form (angle in radians) and placed on the native plane as x, y.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPeerPosition(string peer, double angle, double distance)
		{
			return Module1.dalsavik_SetUserPosition(connections_, peer, distance * Math.Cos(angle), distance * Math.Sin(angle));
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPeerPosition(string peer, double angle, double distance, float gain)
		{
			return Module1.dalsavik_SetUserPosition(connections_, peer, distance * Math.Cos(angle), distance * Math.Sin(angle), gain);
		}

		/// <summary>
		/// The gain is the peer's level in the positional mix.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPeerGain(string peer, float gain)
		{
			return Module1.dalsavik_SetUserVolume(connections_, peer, gain);
		}

		/// <summary>
		/// The scaling factor applies to the peer's received stream.
		/// </summary>
		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetVolumeScalingFactor(string peer, float factor)
		{
			return Module1.dalsavik_SetPeerVolume(connections_, peer, factor);
		}

		public unsafe int GetPeerVuMeter(string peer)
		{
			return Module1.dalsavik_GetPeerVuMeter(connections_, peer);
		}

		#endregion

		#region Codec y dispositivos

		public unsafe AudioCodec GetSendCodec()
		{
			webrtc.CodecInst codec;
			Module1.dalsavik_GetSendCodec(connections_, &codec);
			return new AudioCodec(codec.pltype, new String(codec.plname), codec.plfreq, codec.pacsize, codec.channels, codec.rate);
		}

		/// <summary>
		/// Each device is listed by its id (the endpoint id) and its native index.
		/// </summary>
		public unsafe IEnumerable<KeyValuePair<string, int>> GetRecordingDevices()
		{
			var devices = new List<KeyValuePair<string, int>>();
			sbyte* name = stackalloc sbyte[128];
			sbyte* guid = stackalloc sbyte[128];
			int count = Module1.dalsavik_GetNumOfRecordingDevices(connections_);
			for (int index = 0; index < count; index++) {
				if (Module1.dalsavik_GetRecordingDeviceName(connections_, index, name, guid) == 0) {
					devices.Add(new KeyValuePair<string, int>(new String(guid), index));
				}
			}
			return devices;
		}

		public unsafe IEnumerable<KeyValuePair<string, int>> GetPlayoutDevices()
		{
			var devices = new List<KeyValuePair<string, int>>();
			sbyte* name = stackalloc sbyte[128];
			sbyte* guid = stackalloc sbyte[128];
			int count = Module1.dalsavik_GetNumOfPlayoutDevices(connections_);
			for (int index = 0; index < count; index++) {
				if (Module1.dalsavik_GetPlayoutDeviceName(connections_, index, name, guid) == 0) {
					devices.Add(new KeyValuePair<string, int>(new String(guid), index));
				}
			}
			return devices;
		}

		#endregion

		#region Callbacks nativos

		private unsafe void SessionCreated(std.bt* peer, webrtc.SessionDescriptionInterface* session)
		{
			raise_OnSessionCreated(new String(Module1.string_c_str(peer)),
				new String(Module1.string_c_str(Module1.dalsavik_SessionDescription_type(session))),
				new String(Module1.string_c_str(Module1.dalsavik_SessionDescription_sdp(session))));
		}

		private unsafe void IceCandidateDiscovered(std.bt* peer, webrtc.IceCandidateInterface* candidate)
		{
			raise_OnIceCandidateDiscovered(new String(Module1.string_c_str(peer)),
				new String(Module1.string_c_str(Module1.dalsavik_IceCandidate_sdp_mid(candidate))),
				Module1.dalsavik_IceCandidate_sdp_mline_index(candidate),
				new String(Module1.string_c_str(Module1.dalsavik_IceCandidate_sdp(candidate))));
		}

		private unsafe void StreamAdded(std.bt* peer, webrtc.MediaStreamInterface* stream)
		{
			Trace.WriteLine("Stream added for peer " + new String(Module1.string_c_str(peer)), "webrtc");
		}

		private unsafe void PrintTrace(int level, sbyte* message, int length)
		{
			Trace.WriteLine(new String(message, 0, length), "webrtc");
		}

		private void VoEOnError(int channel, int errCode)
		{
			Trace.TraceError("VoiceEngine error {0} on channel {1}", errCode, channel);
		}

		#endregion

		private unsafe void ReleaseResources()
		{
			if (connections_ != null) {
				Module1.dalsavik_DestroyConnections(connections_);
				connections_ = null;
			}
		}
	}
}
