/*
 * Wraps a social network contact to invite and converts it to the protocol message. A separate
 * helper turns a network type into the protocol's short code.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Domain
{
    public class SocialNetworkInvitation
    {
        readonly string m_accountId;
        readonly string m_firstname;
        readonly string m_lastname;

        public SocialNetworkInvitation(string accountId, string firstname, string lastname)
        {
            this.m_accountId = accountId;
            this.m_firstname = firstname;
            this.m_lastname = lastname;
        }

        public string AccountId { get { return this.m_accountId; } }
        public string Firstname { get { return this.m_firstname; } }
        public string Lastname { get { return this.m_lastname; } }

        /// <summary>
        /// The protocol builder receives AccountId as its user id field, together with the first
        /// and last names.
        /// </summary>
        internal Protobuf.Protocol.SocialNetworkInvitation ToProtocolInvitation()
        {
            return Protobuf.Protocol.SocialNetworkInvitation.CreateBuilder().SetUserId(this.AccountId).SetFirstName(this.Firstname).SetLastName(this.Lastname).Build();
        }
    }

    public static class SocialNetworkExtensions
    {
        /// <summary>
        /// Only FACEBOOK has a code, "FB"; every other network returns null, which callers must
        /// handle.
        /// </summary>
        public static string ToProtocolString(this SocialNetworkType type)
        {
            switch (type)
            {
                case SocialNetworkType.FACEBOOK:
                    return "FB";
                default:
                    return null;
            }
        }

    }
}
