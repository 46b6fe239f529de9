// Stand-in for the Dalsavik server: the social network side (accounts linked to a user, their access
// tokens, the friends invited, the address book sync). The networks themselves can't be had here, so
// what the client says of them is taken as it is.
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private void RegisterSocialNetworks()
        {
            On(DalsavikRequest.LinkSocialNetworkAccountRequest, (c, r) => c.User.SocialAccounts[r.SocialNetworkCode] = r.SocialNetworkId);
            On(DalsavikRequest.RemoveSocialNetworkLinkRequest, (c, r) => c.User.SocialAccounts.Remove(r.SocialNetworkCode));
            On(DalsavikRequest.GetSocialNetworkLinkRequest, DalsavikResponse.SocialNetworkLinkGetResponse, (c, r) =>
                SocialNetworkLinkGetResponse.CreateBuilder().SetSocialNetworkAccountId(Social(c.User.SocialAccounts, r.SocialNetworkCode)).Build());
            On(DalsavikRequest.SetSocialNetworkAccessTokenRequest, (c, r) => c.User.SocialTokens[r.SocialNetworkCode] = r.SocialNetworkAccessToken);
            On(DalsavikRequest.GetSocialNetworkAccessTokenRequest, DalsavikResponse.SocialNetworkAccessTokenGetResponse, (c, r) =>
                SocialNetworkAccessTokenGetResponse.CreateBuilder().SetSocialNetworkAccessToken(Social(c.User.SocialTokens, r.SocialNetworkCode)).Build());
            On(DalsavikRequest.GetLinkedAccountRequest, DalsavikResponse.LinkedAccountGetResponse, (c, r) =>
                LinkedAccountGetResponse.CreateBuilder().SetSocialNetworkCode(r.SocialNetworkCode).AddRangeLinkedAccounts(
                    from account in m_accounts.Values
                    where account.SocialAccounts.ContainsKey(r.SocialNetworkCode) && r.SocialNetworkAccountIdsList.Contains(account.SocialAccounts[r.SocialNetworkCode])
                    select LinkedAccountGetResponse.Types.LinkedAccount.CreateBuilder().SetSocialNetworkAccountId(account.SocialAccounts[r.SocialNetworkCode])
                        .SetShortProfile(ShortProfileOf(account)).Build()).Build());

            On(DalsavikRequest.SendSocialNetworkInvitationsRequest, (c, r) =>
            {
                List<string> invited;
                if (!c.User.SocialInvitations.TryGetValue(r.SocialNetworkCode, out invited))
                {
                    c.User.SocialInvitations[r.SocialNetworkCode] = invited = new List<string>();
                }
                invited.AddRange(r.InvitationsList.Select(i => i.UserId).Except(invited));
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnSocialNetworkInvitationsSentPushUp, OwnSocialNetworkInvitationsSentPushUp.CreateBuilder()
                    .SetSocialNetworkCode(r.SocialNetworkCode).AddRangeInvitations(r.InvitationsList).SetGroupId(Group(System.Guid.Empty, GroupType.REQUESTED_BY_SOCIAL_NETWORK)).Build());
            });
            On(DalsavikRequest.LoadSocialNetworkInvitationsRequest, DalsavikResponse.SocialNetworkInvitationsLoadedResponse, (c, r) =>
                SocialNetworkInvitationsLoadedResponse.CreateBuilder().AddRangeAccountIds(c.User.SocialInvitations.TryGetValue(r.SocialNetworkCode, out List<string> invited)
                    ? invited : new List<string>()).Build());
            On(DalsavikRequest.LoadReferralProgramRequest, DalsavikResponse.ReferralProgramLoadedResponse, (c, r) =>
                ReferralProgramLoadedResponse.CreateBuilder().SetSentInvitations(c.User.MailInvitations.Count + c.User.SocialInvitations.Values.Sum(i => i.Count))
                    .SetQualifiedInvitations(0).Build());

            // The address book and the networks' friend lists are on the user's side: here there is nothing to match.
            On(DalsavikRequest.ExternalContactSyncRequest, DalsavikResponse.ContactsSyncResultResponse, (c, r) =>
                ContactsSyncResultResponse.CreateBuilder().SetExternalNetwork(r.ExternalNetwork).SetNbScannedContacts(0).SetNbNonDalsavikContacts(0)
                    .SetNbMatchedContacts(0).SetNbNewMatchedContacts(0).Build());
        }

        private static string Social(Dictionary<string, string> values, string code)
        {
            string value;
            if (!values.TryGetValue(code, out value))
            {
                throw NotFound("nothing for " + code);
            }
            return value;
        }
    }
}
