/*
 * Notification that asks for authentication with an external network and carries a list of
 * name/value parameters.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class NetworkParam
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            // Renders a single parameter as Name=Value; a null part is treated as empty.
            return Name + "=" + Value;
        }
    }

    public class ExternalAuthenticationRequiredNotification : INotification
    {
        public IEnumerable<NetworkParam> Params { get; set; }

        public string ParamsString
        {
            // Joins the Name=Value text of each parameter with ampersands. For example, a=1 and
            // b=2 become a=1&b=2.
            get { return string.Join("&", Params); }
        }

        public ExternalNetworkType Network { get; set; }
    }
}
