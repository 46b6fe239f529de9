/*
 * Pairs the values of three enums with localized display text, looked up under keys such as
 * "PresenceState_" followed by the value's name.
 */
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Presentation.Enums
{
	public static class Enums
	{

		public static Dictionary<PresenceState, string> GetPresences()
		{
			// Sorted by numeric value rather than by name; OffLine is then dropped, so it never
			// appears in the result.
			var list = EnumsTools.ToList<PresenceState>().OrderBy(key => (int)key).ToDictionary(key => key, key => ModelLocalization.Localize("PresenceState_" + key));
			list.Remove(PresenceState.OffLine);

			return list;
		}

		public static Dictionary<UserStatus, string> GetUsersStatus()
		{
			return EnumsTools.ToList<UserStatus>().OrderBy(key => key.ToString()).ToDictionary(key => key, key => ModelLocalization.Localize("UserStatus_" + key));
		}

		public static Dictionary<ProxyProtocol, string> GetProxyProtocols()
		{
			return EnumsTools.ToList<ProxyProtocol>().OrderBy(key => key.ToString()).ToDictionary(key => key, key => ModelLocalization.Localize("ProxyProtocol_" + key));
		}
	}
}
