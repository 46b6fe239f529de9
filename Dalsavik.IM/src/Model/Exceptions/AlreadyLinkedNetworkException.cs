using System;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Exceptions
{
    /// <summary>
    /// The account is already linked on the named network: DALSAVIK when this account is tied to
    /// another external account, the external network when that account is tied to another one.
    /// </summary>
    public class AlreadyLinkedNetworkException : IMException
    {
        private readonly ExternalNetworkType m_externalNetwork;

        public AlreadyLinkedNetworkException(ExternalNetworkType externalNetwork)
            : base(string.Format("Account already linked on {0}", externalNetwork))
        {
            m_externalNetwork = externalNetwork;
        }

        public ExternalNetworkType ExternalNetwork
        {
            get { return m_externalNetwork; }
        }
    }
}
