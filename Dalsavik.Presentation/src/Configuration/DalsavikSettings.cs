/*
 * Keeps one shared set of referral, version and network-info settings objects refreshed from an
 * XML manifest whose URL comes from the cached "updateConfiguration" section. Start loads once,
 * then a repeating timer reloads, waiting 30 minutes after a successful load and 5 seconds after a
 * failed one. Each load hands the /dalsavik/common and /dalsavik/win nodes to every object
 * registered in the constructor, in registration order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GalaSoft.MvvmLight;
using Dalsavik.Tools.Configuration;
using Dalsavik.Tools;
namespace Dalsavik.Presentation.Configuration
{
	public class DalsavikSettings : ObservableObject
	{
		public const string VersionsPropertyName = "Versions";

		public const string NetworkInfosPropertyName = "NetworkInfos";

		public const string ReferralPropertyName = "Referral";

		private static volatile DalsavikSettings instance;

		/// <summary>
		/// Filled only by the constructor; an object assigned later through a setter is not added,
		/// so loads keep going to the original instances.
		/// </summary>
		private List<DalsavikSettingsBase> _settingsObjects = new List<DalsavikSettingsBase>();

		private static string m_ManifestUrl;

		private VersionSettings m_Versions = new VersionSettings();

		private NetworkInfosSettings m_NetworkInfos = new NetworkInfosSettings();

		private ReferralSettings m_Referral = new ReferralSettings();

		internal Dictionary<string, string> ApplicationParms { get; set; }

		System.Timers.Timer m_timer = new System.Timers.Timer();

		public DalsavikSettings()
		{
			_settingsObjects.Add(this.Referral);
			_settingsObjects.Add(this.Versions);
			_settingsObjects.Add(this.NetworkInfos);
		}

		public VersionSettings Versions
		{
			get
			{
				return this.m_Versions;
			}
			set
			{
				if (this.m_Versions == value)
				{
					return;
				}
				this.m_Versions = value;
				RaisePropertyChanged(VersionsPropertyName);
			}
		}

		public NetworkInfosSettings NetworkInfos
		{
			get
			{
				return this.m_NetworkInfos;
			}
			set
			{
				if (this.m_NetworkInfos == value)
				{
					return;
				}
				this.m_NetworkInfos = value;
				RaisePropertyChanged(NetworkInfosPropertyName);
			}
		}

		public ReferralSettings Referral
		{
			get
			{
				return this.m_Referral;
			}
			set
			{
				if (this.m_Referral == value)
				{
					return;
				}
				this.m_Referral = value;
				RaisePropertyChanged(ReferralPropertyName);
			}
		}

		public string ExternalAvatarBaseUrl
		{
			get
			{
				string url;
				// Null when no parameters have been set or the key is absent.
				if (ApplicationParms != null && ApplicationParms.TryGetValue("AvatarBaseUrl", out url))
					return url;

				return null;
			}
		}

		public static DalsavikSettings Instance
		{
			get
			{
				// Double-checked locking: the volatile field lets the unlocked check see a
				// finished instance, and the locked recheck stops two threads both constructing
				// one.
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new DalsavikSettings();
					}
				}

				return instance;
			}
		}

		private static object syncRoot = new Object();

		public void Start()
		{
			CheckConfiguration();
			m_timer.AutoReset = true;
			m_timer.Elapsed += new System.Timers.ElapsedEventHandler(m_timer_Elapsed);
			m_timer.Start();
		}

		public void Stop()
		{
			if (m_timer.Enabled)
			{
				m_timer.Stop();
			}
		}
		private void m_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			this.CheckConfiguration();
		}

		void CheckConfiguration()
		{
			// Success waits 30 minutes (1,800,000 ms) before the next load; failure retries after
			// 5 seconds (5,000 ms).
			if (LoadConfiguration())
			{
				m_timer.Interval = new TimeSpan(0, 30, 0).TotalMilliseconds;
			}
			else
			{
				m_timer.Interval = new TimeSpan(0, 0, 5).TotalMilliseconds;
			}
		}


		public static UpdateSettings Settings
		{
			get
			{
				if (m_Settings == null)
				{
					m_Settings = (UpdateSettings)ViewModelLocator.DalsavikConfiguration.GetSection("updateConfiguration");
				}
				return m_Settings;
			}
		}


		public static string ManifestUrl
		{
			get
			{
				// A missing section returns null without caching, so later reads retry; once read,
				// the URL is kept for the process.
				if (m_ManifestUrl == null)
				{
					if (Settings == null)
						return null;
					m_ManifestUrl = Settings.ManifestUrl;
				}
				return m_ManifestUrl;
			}
		}

		static UpdateSettings m_Settings = null;

		public bool LoadConfiguration()
		{
			try
			{
				// No configured manifest counts as success, so the timer settles on the 30-minute
				// interval.
				if (string.IsNullOrWhiteSpace(ManifestUrl))
					return true;
				
				XmlDocument doc = new XmlDocument();
				// A null resolver stops the loader from fetching external entities or DTDs that
				// the manifest references.
				doc.XmlResolver = null;
				doc.Load(ManifestUrl);
				var commonNode = doc.SelectSingleNode("/dalsavik/common");
				var winNode = doc.SelectSingleNode("/dalsavik/win");
				// An exception from any object ends the loop and returns false; objects loaded
				// before it keep their new values.
				foreach (var obj in _settingsObjects)
				{
					obj.Load(commonNode, winNode);
				}
			}
			catch { return false; }
			return true;
		}

	}
}
