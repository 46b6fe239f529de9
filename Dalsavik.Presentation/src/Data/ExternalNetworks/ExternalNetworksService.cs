/*
 * Keeps a static registry of external networks and hands out per-request copies whose Url is the
 * network's pattern filled with escaped parameters. The static constructor builds three items but
 * registers only Facebook and Google, so lookups see those two. ActiveNetworks further keeps only
 * items that are both enabled and importable. Get clones the registered item, so Title and Loading
 * set on the copy never touch the shared one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Presentation.Data.ExternalNetworks
{
	public class ExternalNetworkItem : GalaSoft.MvvmLight.ObservableObject
	{
		public string Name { get; internal set; }
		public const string LoadingPropertyName = "Loading";

		private bool m_Loading = false;

		public bool Loading
		{
			get
			{
				return m_Loading;
			}

			set
			{
				if (m_Loading == value)
				{
					return;
				}

				m_Loading = value;
				RaisePropertyChanged(LoadingPropertyName);
			}
		}

		public const string TitlePropertyName = "Title";

		private string m_Title = null;

		public string Title
		{
			get
			{
				return m_Title;
			}

			set
			{
				if (m_Title == value)
				{
					return;
				}

				m_Title = value;
				RaisePropertyChanged(TitlePropertyName);
			}
		}

		internal string UrlParams { get; set; }
		public bool Enabled { get; internal set; }
		internal string UrlPatern { get; set; }
		/// <summary>
		/// Substitutes UrlParams for the {0} placeholder in UrlPatern. Each read formats again, so
		/// changing either property changes the next result.
		/// </summary>
		public string Url
		{
			get
			{
				return String.Format(this.UrlPatern, this.UrlParams);
			}
		}

		public bool CanImport { get; internal set; }
		public bool CanShare { get; internal set; }

		public ExternalNetworkTypeImport ImportType { get; internal set; }
		public ExternalNetwork Network { get; internal set; }

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The copy leaves out Title and Loading.
		/// </summary>
		public ExternalNetworkItem Clone(string parmeters)
		{
			return new ExternalNetworkItem()
			{
				Name = this.Name,
				Network = this.Network,
				UrlParams = parmeters,
				UrlPatern = this.UrlPatern,
				ImportType = this.ImportType,
				Enabled = this.Enabled,
				CanImport = this.CanImport,
				CanShare = this.CanShare
			};

		}

		/// <summary>
		/// Sharing is allowed unless an initializer sets CanShare false, as Google's does.
		/// </summary>
		public ExternalNetworkItem()
		{
			CanShare = true;
		}
	}

	public class ExternalNetworks
	{
		private static Dictionary<ExternalNetwork, ExternalNetworkItem> m_Networks = new Dictionary<ExternalNetwork, ExternalNetworkItem>();
		public static readonly ExternalNetworkItem LinkedIn;
		public static readonly ExternalNetworkItem Facebook;
		public static readonly ExternalNetworkItem Google;

		/// <summary>
		/// Searches ActiveNetworks, so a registered network that is disabled or not importable
		/// yields null. Dictionary keys are unique, so at most one item matches.
		/// </summary>
		public static ExternalNetworkItem GetNetwork(ExternalNetwork network)
		{
			return ActiveNetworks.Where(i => i.Network == network).SingleOrDefault();
		}

		public static List<ExternalNetworkItem> ActiveNetworks
		{
			get
			{
				// Builds a new list on each read, so callers can change it without affecting the
				// registry.
				return m_Networks.Values.Where(p => p.Enabled && p.CanImport).ToList();
			}
		}

		static ExternalNetworks()
		{
			LinkedIn = new ExternalNetworkItem()
			{
				Network = ExternalNetwork.LinkedIn,
				Name = "LinkedIn",
				Enabled = false
			};

			Facebook = new ExternalNetworkItem()
			{
				Network = ExternalNetwork.Facebook,
				UrlPatern = "https://www.facebook.com/dialog/oauth?display=popup&{0}",
				Name = "Facebook",
				Enabled = true,
				CanImport = true
			};

			Google = new ExternalNetworkItem()
			{
				Network = ExternalNetwork.Google,
				UrlPatern = "https://accounts.google.com/o/oauth2/auth?{0}",
				Name = "Google",
				Enabled = true,
				CanImport = true,
				CanShare = false,
				ImportType = ExternalNetworkTypeImport.Contact
			};

			Add(Facebook);
			Add(Google);
		}

		public static ExternalNetworkItem Get(ExternalNetwork network, string parameters)
		{
			ExternalNetworkItem net = null;
			m_Networks.TryGetValue(network, out net);

			// Escapes characters not allowed in a URI before the string is placed into the
			// pattern; for example, a space becomes %20.
			string param = Uri.EscapeUriString(parameters);
			return net.Clone(param);
		}

		private static void Add(ExternalNetworkItem network)
		{
			// Dictionary.Add throws on a duplicate key, so each network can be registered only
			// once.
			m_Networks.Add(network.Network, network);
		}
	}

}
