/*
 * Exposes audio network quality for binding, either for a whole conference or for one participant.
 * The abstract base keeps the asked and sent codec quality and derives ShowBlame from them.
 * Subclasses fill those two values at construction and again from quality-change events, while
 * Update pulls codec details or jitter-buffer statistics on demand. Each subclass subscribes in
 * its constructor when given a non-null source, and ReleaseEvents unsubscribes. Every setter
 * returns early on an equal value, so notifications fire only on real changes.
 */
using System;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Media.Audio;
using Dalsavik.Presentation.Data.ConferenceUsers;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Data
{
	public abstract class NetworkInfos : ObservableObject
	{
		public const string DeviceTypePropertyName = "DeviceType";
		private DeviceType m_DeviceType;

		public const string ShowBlamePropertyName = "ShowBlame";
		private bool m_ShowBlame = false;

		public const string AskedCodecQualityPropertyName = "AskedCodecQuality";
		private int m_AskedCodecQuality;

		public const string SendCodecQualityPropertyName = "SendCodecQuality";
		private int m_SendCodecQuality;

		/// <summary>
		/// Subclass hook run by Update to copy current values from the source into the bindable
		/// properties.
		/// </summary>
		protected abstract void DoUpdate();
		/// <summary>
		/// Subclass hook that attaches to the source's quality-change event. The constructors call
		/// it last, after the initial values are in place.
		/// </summary>
		protected abstract void RegisterEvents();
		/// <summary>
		/// Detaches the handler added by RegisterEvents. Until this runs, the event source holds a
		/// reference to this object through the handler.
		/// </summary>
		internal abstract void ReleaseEvents();

		/// <summary>
		/// Set by ContactNetworkInfos from the participant. ConferenceNetworkInfos never sets it,
		/// so there it keeps the enum's default.
		/// </summary>
		public DeviceType DeviceType
		{
			get
			{
				return m_DeviceType;
			}

			set
			{
				if (m_DeviceType == value)
				{
					return;
				}

				m_DeviceType = value;
				RaisePropertyChanged(DeviceTypePropertyName);
			}
		}


		public bool ShowBlame
		{
			get
			{
				return m_ShowBlame;
			}

			set
			{
				if (m_ShowBlame == value)
				{
					return;
				}

				m_ShowBlame = value;
				RaisePropertyChanged(ShowBlamePropertyName);
			}
		}

		public int AskedCodecQuality
		{
			get
			{
				return m_AskedCodecQuality;
			}

			set
			{
				if (m_AskedCodecQuality == value)
				{
					return;
				}

				m_AskedCodecQuality = value;
				RaisePropertyChanged(AskedCodecQualityPropertyName);
			}
		}

		public int SendCodecQuality
		{
			get
			{
				return m_SendCodecQuality;
			}

			set
			{
				if (m_SendCodecQuality == value)
				{
					return;
				}

				m_SendCodecQuality = value;
				RaisePropertyChanged(SendCodecQualityPropertyName);
			}
		}

		/// <summary>
		/// Public entry point for a refresh; what is read depends on the subclass's DoUpdate.
		/// </summary>
		public void Update()
		{
			DoUpdate();
		}

		/// <summary>
		/// ShowBlame is true only when sent quality is below asked quality. For example, asked 3
		/// and sent 2 gives true, while equal values or sent above asked give false. Call it after
		/// both qualities are set, since it reads both.
		/// </summary>
		protected void updateBlame()
		{
			ShowBlame = (SendCodecQuality < AskedCodecQuality);
		}

	}

	/// <summary>
	/// Shows the conference-wide asked and sent quality plus the codec currently used on the
	/// network.
	/// </summary>
	public class ConferenceNetworkInfos : NetworkInfos
	{
		public const string CodecNamePropertyName = "CodecName";
		protected string m_CodecName = null;

		public const string CodecFrequencyPropertyName = "CodecFrequency";
		protected int m_CodecFrequency;

		public const string CodecPacketSizePropertyName = "CodecPacketSize";
		protected int m_CodecPacketSize;

		public const string CodecRatePropertyName = "CodecRate";
		protected int m_CodecRate;

		/// <summary>
		/// The conference whose quality and codec are shown. When it is null, the constructor reads
		/// no values and attaches no event.
		/// </summary>
		readonly IConference m_conf;

		public ConferenceNetworkInfos(IConference conf)
		{
			m_conf = conf;
			if (m_conf != null)
			{
				// Initial values come straight from the conference, so the view has data before
				// the first quality event arrives.
				AskedCodecQuality = (int)m_conf.AskedCodecQuality;
				SendCodecQuality = (int)m_conf.SendCodecQuality;
				updateBlame();
				RegisterEvents();
			}
		}

		protected override void RegisterEvents()
		{
			if (m_conf != null)
			{
				m_conf.OnUserCodecQualityChanged += m_conf_OnUserCodecQualityChanged;
			}
		}

		internal override void ReleaseEvents()
		{
			if (m_conf != null)
			{
				m_conf.OnUserCodecQualityChanged -= m_conf_OnUserCodecQualityChanged;
			}
		}

		/// <summary>
		/// Both qualities are stored before updateBlame runs, so the flag is computed from one
		/// notification's values.
		/// </summary>
		void m_conf_OnUserCodecQualityChanged(object sender, NotificationEventArgs<QualityNotification> e)
		{
			AskedCodecQuality = (int)e.Notification.AskedQuality;
			SendCodecQuality = (int)e.Notification.SendQuality;
			updateBlame();
		}

		public string CodecName
		{
			get
			{
				return this.m_CodecName;
			}

			set
			{
				if (m_CodecName == value)
				{
					return;
				}

				m_CodecName = value;
				RaisePropertyChanged(CodecNamePropertyName);
			}
		}

		public int CodecFrequency
		{
			get
			{
				return this.m_CodecFrequency;
			}

			set
			{
				if (m_CodecFrequency == value)
				{
					return;
				}

				m_CodecFrequency = value;
				RaisePropertyChanged(CodecFrequencyPropertyName);
			}
		}

		public int CodecPacketSize
		{
			get
			{
				return this.m_CodecPacketSize;
			}

			set
			{
				if (m_CodecPacketSize == value)
				{
					return;
				}

				m_CodecPacketSize = value;
				RaisePropertyChanged(CodecPacketSizePropertyName);
			}
		}

		public int CodecRate
		{
			get
			{
				return this.m_CodecRate;
			}

			set
			{
				if (m_CodecRate == value)
				{
					return;
				}

				m_CodecRate = value;
				RaisePropertyChanged(CodecRatePropertyName);
			}
		}

		/// <summary>
		/// Reads the conference's current network codec. When there is none, the previous codec
		/// values stay as they were.
		/// </summary>
		protected override void DoUpdate()
		{

			var codec = m_conf.NetworkCodec;

			if (codec != null)
			{
				CodecName = codec.PayloadName;
				CodecFrequency = codec.PayloadFrequency;
				CodecPacketSize = codec.PacketSize;
				CodecRate = codec.Rate;
			}
		}
	}

	/// <summary>
	/// Shows quality and jitter-buffer statistics for a single conference participant, plus that
	/// participant's device type.
	/// </summary>
	public class ContactNetworkInfos : NetworkInfos
	{
		#region NetEQ

		/// <summary>
		/// Backing fields for the statistics copied by DoUpdate. The four double fields hold the
		/// scaled rates, not the raw values.
		/// </summary>
		protected int m_NetEQCurrentBufferSize;

		protected int m_NetEQPreferredBufferSize;

		protected double m_NetEQDiscardRate;

		protected double m_NetEQExpandRate;

		protected double m_NetEQPacketLostRate;

		protected double m_NetEQCurrentPreemptiveRate;

		protected int m_NetEQMinWaitingTime;

		protected int m_NetEQMeanWaitingTime;

		protected int m_NetEQMedianWaitingTime;

		protected int m_NetEQMaxWaitingTime;

		protected int m_NetEQCallsToSilenceGen;

		protected int m_NetEQCallsToNeteq;

		protected int m_NetEQDecodedNormal;

		protected int m_NetEQDecodedCng;

		protected int m_NetEQDecodedPlc;

		protected int m_NetEQDecodedPlcCng;

		public int NetEQCurrentBufferSize
		{
			get
			{
				return this.m_NetEQCurrentBufferSize;
			}

			set
			{
				if (m_NetEQCurrentBufferSize == value)
				{
					return;
				}

				m_NetEQCurrentBufferSize = value;
				RaisePropertyChanged("NetEQCurrentBufferSize");
			}
		}

		public int NetEQPreferredBufferSize
		{
			get
			{
				return this.m_NetEQPreferredBufferSize;
			}

			set
			{
				if (m_NetEQPreferredBufferSize == value)
				{
					return;
				}

				m_NetEQPreferredBufferSize = value;
				RaisePropertyChanged("NetEQPreferredBufferSize");
			}
		}

		public double NetEQDiscardRate
		{
			get
			{
				return this.m_NetEQDiscardRate;
			}

			set
			{
				if (m_NetEQDiscardRate == value)
				{
					return;
				}

				m_NetEQDiscardRate = value;
				RaisePropertyChanged("NetEQDiscardRate");
			}
		}

		public double NetEQExpandRate
		{
			get
			{
				return this.m_NetEQExpandRate;
			}

			set
			{
				if (m_NetEQExpandRate == value)
				{
					return;
				}

				m_NetEQExpandRate = value;
				RaisePropertyChanged("NetEQExpandRate");
			}
		}

		public double NetEQPacketLostRate
		{
			get
			{
				return this.m_NetEQPacketLostRate;
			}

			set
			{
				if (m_NetEQPacketLostRate == value)
				{
					return;

				}

				m_NetEQPacketLostRate = value;
				RaisePropertyChanged("NetEQPacketLostRate");
			}
		}

		public double NetEQCurrentPreemptiveRate
		{
			get
			{
				return this.m_NetEQCurrentPreemptiveRate;
			}

			set
			{
				if (m_NetEQCurrentPreemptiveRate == value)
				{
					return;

				}

				m_NetEQCurrentPreemptiveRate = value;
				RaisePropertyChanged("NetEQCurrentPreemptiveRate");
			}
		}

		public int NetEQMinWaitingTime
		{
			get
			{
				return this.m_NetEQMinWaitingTime;
			}

			set
			{
				if (m_NetEQMinWaitingTime == value)
				{
					return;
				}

				m_NetEQMinWaitingTime = value;
				RaisePropertyChanged("NetEQMinWaitingTime");
			}
		}

		public int NetEQMeanWaitingTime
		{
			get
			{
				return this.m_NetEQMeanWaitingTime;
			}

			set
			{
				if (m_NetEQMeanWaitingTime == value)
				{
					return;
				}

				m_NetEQMeanWaitingTime = value;
				RaisePropertyChanged("NetEQMeanWaitingTime");
			}
		}

		public int NetEQMedianWaitingTime
		{
			get
			{
				return this.m_NetEQMedianWaitingTime;
			}

			set
			{
				if (m_NetEQMedianWaitingTime == value)
				{
					return;
				}

				m_NetEQMedianWaitingTime = value;
				RaisePropertyChanged("NetEQMedianWaitingTime");
			}
		}

		public int NetEQMaxWaitingTime
		{
			get
			{
				return this.m_NetEQMaxWaitingTime;
			}

			set
			{
				if (m_NetEQMaxWaitingTime == value)
				{
					return;
				}

				m_NetEQMaxWaitingTime = value;
				RaisePropertyChanged("NetEQMaxWaitingTime");
			}
		}

		public int NetEQCallsToSilenceGen
		{
			get
			{
				return this.m_NetEQCallsToSilenceGen;
			}

			set
			{
				if (m_NetEQCallsToSilenceGen == value)
				{
					return;
				}

				m_NetEQCallsToSilenceGen = value;
				RaisePropertyChanged("NetEQCallsToSilenceGen");
			}
		}

		public int NetEQCallsToNeteq
		{
			get
			{
				return this.m_NetEQCallsToNeteq;
			}

			set
			{
				if (m_NetEQCallsToNeteq == value)
				{
					return;
				}

				m_NetEQCallsToNeteq = value;
				RaisePropertyChanged("NetEQCallsToNeteq");
			}
		}

		public int NetEQDecodedNormal
		{
			get
			{
				return this.m_NetEQDecodedNormal;
			}

			set
			{
				if (m_NetEQDecodedNormal == value)
				{
					return;
				}

				m_NetEQDecodedNormal = value;
				RaisePropertyChanged("NetEQDecodedNormal");
			}
		}

		public int NetEQDecodedCng
		{
			get
			{
				return this.m_NetEQDecodedCng;
			}

			set
			{
				if (m_NetEQDecodedCng == value)
				{
					return;
				}

				m_NetEQDecodedCng = value;
				RaisePropertyChanged("NetEQDecodedCng");
			}
		}

		public int NetEQDecodedPlc
		{
			get
			{
				return this.m_NetEQDecodedPlc;
			}

			set
			{
				if (m_NetEQDecodedPlc == value)
				{
					return;
				}

				m_NetEQDecodedPlc = value;
				RaisePropertyChanged("NetEQDecodedPlc");
			}
		}

		public int NetEQDecodedPlcCng
		{
			get
			{
				return this.m_NetEQDecodedPlcCng;
			}

			set
			{
				if (m_NetEQDecodedPlcCng == value)
				{
					return;
				}

				m_NetEQDecodedPlcCng = value;
				RaisePropertyChanged("NetEQDecodedPlcCng");
			}
		}
		#endregion

		/// <summary>
		/// Copies the participant's current statistics. When none are available, every property
		/// keeps its last value.
		/// </summary>
		protected override void DoUpdate()
		{
			var nt = m_contact.ConferenceUser.NetworkStatistics;
			if (nt != null)
			{
				NetEQCurrentBufferSize = nt.NetEqCurrentBufferSize;
				NetEQPreferredBufferSize = nt.NetEqPreferredBufferSize;
				// Each rate is divided by 16384, rounded to two decimals, then multiplied by 100.
				// For example, a raw 1000 gives 0.0610, rounds to 0.06 and becomes 6. Rounding
				// before the multiply means small raw differences collapse to the same shown
				// number.
				NetEQDiscardRate = Math.Round(nt.NetEqCurrentDiscardRate / 16384d, 2) * 100;
				NetEQExpandRate = Math.Round(nt.NetEqCurrentExpandRate / 16384d, 2) * 100;
				NetEQPacketLostRate = Math.Round(nt.NetEqCurrentPacketLossRate / 16384d, 2) * 100;
				NetEQCurrentPreemptiveRate = Math.Round(nt.NetEqCurrentPreemptiveRate / 16384d, 2) * 100;
				NetEQMinWaitingTime = nt.NetEqMinWaitingTime;
				NetEQMeanWaitingTime = nt.NetEqMeanWaitingTime;
				NetEQMedianWaitingTime = nt.NetEqMedianWaitingTime;
				NetEQMaxWaitingTime = nt.NetEqMaxWaitingTime;
				NetEQCallsToSilenceGen = nt.NetEqCallsToSilenceGen;
				NetEQCallsToNeteq = nt.NetEqCallsToNeteq;
				NetEQDecodedNormal = nt.NetEqDecodedNormal;
				NetEQDecodedCng = nt.NetEqDecodedCng;
				NetEQDecodedPlc = nt.NetEqDecodedPlc;
				NetEQDecodedPlcCng = nt.NetEqDecodedPlcCng;
			}
		}

		/// <summary>
		/// Subscribes to the participant's own codec-quality event rather than a conference-wide
		/// one.
		/// </summary>
		protected override void RegisterEvents()
		{
			if (m_contact != null)
			{
				m_contact.ConferenceUser.OnCodecQualityChanged += m_conf_OnUserCodecQualityChanged;
			}
		}

		internal override void ReleaseEvents()
		{
			if (m_contact != null)
			{
				m_contact.ConferenceUser.OnCodecQualityChanged -= m_conf_OnUserCodecQualityChanged;
			}
		}

		/// <summary>
		/// Stores the new qualities and asks the participant to rebuild its menu before recomputing
		/// ShowBlame.
		/// </summary>
		void m_conf_OnUserCodecQualityChanged(object sender, NotificationEventArgs<QualityNotification> e)
		{
			AskedCodecQuality = (int)e.Notification.AskedQuality;
			SendCodecQuality = (int)e.Notification.SendQuality;
			m_contact.UpdateMenu();
			updateBlame();
		}

		/// <summary>
		/// The participant whose statistics are shown. A null value skips initialization and event
		/// registration.
		/// </summary>
		readonly UIConferenceBaseUser m_contact;
		public ContactNetworkInfos(UIConferenceBaseUser contact)
		{
			m_contact = contact;
			if (m_contact != null)
			{
				AskedCodecQuality = (int)m_contact.ConferenceUser.AskedCodecQuality;
				SendCodecQuality = (int)m_contact.ConferenceUser.SendCodecQuality;
				updateBlame();
				// Within this class the device type is read only here, once, at construction.
				DeviceType = m_contact.ConferenceUser.DeviceType.ToInternal();
				RegisterEvents();
			}
		}


	}
}
