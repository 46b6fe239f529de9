/*
 * Wraps a native media and connection layer in a managed class. It keeps raw pointers to native
 * objects and forwards calls such as mute, audio options, device selection and codec tuning to
 * static Module1 functions, passing the connections_ pointer. Private handler methods turn native
 * callbacks into managed events, converting native strings to .NET strings first. The constructor
 * binds delegate instances to those handlers and stores them in fields, so they stay referenced
 * for the object's lifetime. Dispose(true) runs ReleaseResources and then suppresses finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using System.Security.Permissions;

using std;
using dalsavik;
using webrtc;


namespace Dalsavik.Media
{
	public partial class Wrapper : IDisposable
    {
#region Variables locales

		/// <summary>
		/// Backing multicast delegate for OnSessionCreated. It is null while nothing is subscribed,
		/// which is why raise_OnSessionCreated checks for null.
		/// </summary>
		private SessionCreatedEventHandler sessionCreatedEvent_;

		private IceCandidateDiscoveredEventHandler iceCandidateDiscoveredEvent_;

		private IceCandidateGatheringCompleteEventHandler iceGatheringCompleteEvent_;

		private unsafe dalsavik.FactoryOwner* factory_;

		private unsafe dalsavik.StreamOwner* stream_;

		/// <summary>
		/// Native connections object that every Module1 call in the methods region receives as its
		/// first argument.
		/// </summary>
		private unsafe dalsavik.Connections* connections_;

		private unsafe dalsavik.AudioManager* audio_manager_;

		private unsafe dalsavik.VoEObserver* voe_observer_;

		private string stun_server_;

		private long ssrc_;

        /// <summary>
        /// Callback signatures use raw native pointers for the peer and the session, candidate or
        /// stream, so the handlers must be unsafe and must copy anything they need before
        /// returning.
        /// </summary>
        internal unsafe delegate void SessionCreatedDelegate(std.bt* peer, webrtc.SessionDescriptionInterface* session);
		internal unsafe delegate void IceCandidateDiscoveredDelegate(std.bt* peer, webrtc.IceCandidateInterface* candidate);
		internal unsafe delegate void IceGatheringCompleteDelegate(std.bt* peer);
		internal unsafe delegate void StreamAddedDelegate(std.bt* peer, webrtc.MediaStreamInterface* stream);
		internal unsafe delegate void PrintTraceDelegate(int level, sbyte* message, int length);
		internal delegate void OnErrorDelegate(int channel, int errCode);

		/// <summary>
		/// These fields are filled in the constructor. Holding the delegates here keeps them
		/// reachable by the garbage collector for as long as this Wrapper is.
		/// </summary>
		private SessionCreatedDelegate sessionCreatedCallback_;
		private IceCandidateDiscoveredDelegate candidatesDiscoveredCallback_;
		private IceGatheringCompleteDelegate gatheringCompleteCallback_;
		private StreamAddedDelegate streamAddedCallback_;
		private PrintTraceDelegate printTraceCallback_;
		private OnErrorDelegate onErrorCallback_;

#endregion

#region "Tokens de eventos"

		public event SessionCreatedEventHandler OnSessionCreated
        {
				// Synchronized locks the instance for the add and remove accessors. Without it,
				// two concurrent Combine or Remove calls could each read the old field and one
				// subscription would be lost.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					sessionCreatedEvent_ = (SessionCreatedEventHandler)System.Delegate.Combine(sessionCreatedEvent_, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					sessionCreatedEvent_ = (SessionCreatedEventHandler)Delegate.Remove(sessionCreatedEvent_, value);
				}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName()]
		protected void raise_OnSessionCreated(string value0, string value1, string value2)
		{
			SessionCreatedEventHandler OnSessionCreatedEvent = null;

			// The field is copied to a local before the null check. A concurrent unsubscribe that
			// sets the field to null after the check therefore cannot cause a null invocation.
			OnSessionCreatedEvent = this.sessionCreatedEvent_;
			if ((OnSessionCreatedEvent != null))
            {
                OnSessionCreatedEvent(value0, value1, value2);
            }
		}
		public event IceCandidateDiscoveredEventHandler OnIceCandidateDiscovered
        {
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					iceCandidateDiscoveredEvent_ = (IceCandidateDiscoveredEventHandler)System.Delegate.Combine(iceCandidateDiscoveredEvent_, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					iceCandidateDiscoveredEvent_ = (IceCandidateDiscoveredEventHandler)Delegate.Remove(iceCandidateDiscoveredEvent_, value);
				}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName()]
		protected void raise_OnIceCandidateDiscovered(string value0, string value1, int value2, string value3)
		{
			IceCandidateDiscoveredEventHandler OnIceCandidateDiscoveredEvent = null;

			// Same copy-then-check pattern as raise_OnSessionCreated. The four values are passed
			// to subscribers unchanged.
			OnIceCandidateDiscoveredEvent = this.iceCandidateDiscoveredEvent_;
			if ((OnIceCandidateDiscoveredEvent != null))
            {
                OnIceCandidateDiscoveredEvent(value0, value1, value2, value3);
            }
		}
		public event IceCandidateGatheringCompleteEventHandler OnIceGatheringComplete
        {
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					iceGatheringCompleteEvent_ = (IceCandidateGatheringCompleteEventHandler)System.Delegate.Combine(iceGatheringCompleteEvent_, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					iceGatheringCompleteEvent_ = (IceCandidateGatheringCompleteEventHandler)Delegate.Remove(iceGatheringCompleteEvent_, value);
				}
		}
		
		[global::System.Runtime.CompilerServices.SpecialName()]
		protected void raise_OnIceGatheringComplete(string value0)
		{
			IceCandidateGatheringCompleteEventHandler OnIceGatheringCompleteEvent = null;

			OnIceGatheringCompleteEvent = this.iceGatheringCompleteEvent_;
			if ((OnIceGatheringCompleteEvent != null))
            {
                OnIceGatheringCompleteEvent(value0);
            }
		}
        #endregion

		#region "Constructores y Destructores"

		public unsafe Wrapper()
		{
			this.sessionCreatedCallback_ = new SessionCreatedDelegate(SessionCreated);
			this.candidatesDiscoveredCallback_ = new IceCandidateDiscoveredDelegate(IceCandidateDiscovered);
			this.gatheringCompleteCallback_ = new IceGatheringCompleteDelegate(IceGatheringComplete);
			this.streamAddedCallback_ = new StreamAddedDelegate(StreamAdded);
			this.printTraceCallback_ = new PrintTraceDelegate(PrintTrace);
			this.onErrorCallback_ = new OnErrorDelegate(VoEOnError);
		}

		#endregion

		#region Metodos

		//Check Pstn Status

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool PstnNeeded()
		{
			// The native result is returned as a bool and marshalled to callers as a one-byte
			// value because of the I1 return attribute.
			var ret_val = Module1.dalsavik_PstnNeeded(connections_);
			return ret_val;
		}

		//Mute and Volume

		public unsafe void SetMute([MarshalAs(UnmanagedType.I1)] bool mute)
		{
			Module1.dalsavik_SetMute(connections_, mute);
		}

		public unsafe void SetAudioOptions([MarshalAs(UnmanagedType.I1)] bool ns, [MarshalAs(UnmanagedType.I1)] bool agc, [MarshalAs(UnmanagedType.I1)] bool ec, [MarshalAs(UnmanagedType.I1)] bool typing_detection)
		{
			// The device type argument is always k_DEVICE_TYPE_NONE, so callers can only choose
			// the four boolean options.
			Module1.dalsavik_SetAudioOptions(connections_, ns, agc, ec, typing_detection, dalsavik.DeviceType.k_DEVICE_TYPE_NONE);
		}

		public unsafe int GetLocalVuMeter()
		{
			// Passes the native level reading through unchanged. No scaling or range check is done
			// here.
			var ret_val = Module1.dalsavik_GetLocalVuMeter(connections_);
			return ret_val;
		}
		
		//Audio Device Manager

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetRecordingDevice(int device_id)
		{
			// The native call reports success as 0. For example, a return of 0 gives true and any
			// nonzero code gives false.
			var ret_val = Module1.dalsavik_SetRecordingDevice(connections_, device_id);

			return ret_val == 0;
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetPlayoutDevice(int device_id)
		{

			// Uses the same convention as SetRecordingDevice: a native 0 maps to true.
			var ret_val = Module1.dalsavik_SetPlayoutDevice(connections_, device_id);

			return ret_val == 0;
		}

		public ReceiverNetworkReport GetPeerNetworkReporting(string peer)
		{
			ReceiverNetworkReport receiver_report = new ReceiverNetworkReport();
			return receiver_report;
		}
		
		//Codec Adaptation

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetCodecQuality(int quality)
		{
			// Unlike the device and Opus setters, this native call already returns a bool, so the
			// value is passed through without comparing to 0.
			var ret_val = Module1.dalsavik_SetCodecQuality(connections_, quality);

			return ret_val;
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool SetOpusCustomProperties(int type, int value)
		{
			// Here a native status of 0 means success, so the comparison turns it into true.
			var ret_val = Module1.dalsavik_SetOpusCustomProperties(connections_, type, value);

			return ret_val == 0;
		}

		[return: MarshalAs(UnmanagedType.I1)]
		public unsafe bool DecreasePeersQuality()
		{
			var ret_val = Module1.dalsavik_DecreasePeersQuality(connections_);
			return ret_val;
		}
		private unsafe void IceGatheringComplete(std.bt* peer)
		{
			// Module1.string_c_str yields the native peer string, and new String copies it into a
			// managed string before the event is raised, so subscribers never touch native memory.
			raise_OnIceGatheringComplete(new String(Module1.string_c_str(peer)));
		} // Called whent the stack is done gathering the candidates
#endregion

		#region "Soporte IDisposable"

		/// <summary>
		/// When disposing is false, nothing is released.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing) {
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Called after resources are released so the finalizer does not run again for an
			// already disposed object.
			System.GC.SuppressFinalize(this);
		}

		#endregion

	}
}
