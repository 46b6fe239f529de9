// Stand-in for the Dalsavik server: a user's activities, as they follow from its conferences: the live
// ones it's in (joined or missed so far), the ended ones (attended, missed), and its scheduled ones.
// Clearing drops the ended ones that began up to a time (the client sends the latest end it knows, on its
// own reckoning of the server clock), and tells the user's other sessions.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private readonly Dictionary<Guid, List<EndedConferenceActivity>> m_ended = new Dictionary<Guid, List<EndedConferenceActivity>>();

        private void RegisterActivities()
        {
            On(DalsavikRequest.LoadActivitiesRequest, DalsavikResponse.ActivitiesLoadedResponse, (c, r) =>
                ActivitiesLoadedResponse.CreateBuilder()
                    .AddRangeActiveConferences(m_conferences.Values.Where(conf => conf.Type != ConferenceType.DEMO)
                        .SelectMany(conf => conf.Members.Where(m => m.User == c.User).Select(m => LiveOf(conf, m))))
                    .AddRangeEndedConferences(EndedOf(c.User))
                    .AddRangeScheduledConferences(SchedulesOf(c.User)).Build());

            On(DalsavikRequest.ClearActivitiesRequest, (c, r) =>
            {
                EndedOf(c.User).RemoveAll(a => a.Timestamp <= r.Timestamp);
                Bump(c.User, BadgeCounterType.MISSED_CONF, -Counter(c.User, BadgeCounterType.MISSED_CONF).Number);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnActivitiesClearedPushUp, OwnActivitiesClearedPushUp.CreateBuilder().SetTimestamp(r.Timestamp).Build());
            });
        }

        private List<EndedConferenceActivity> EndedOf(Account user)
        {
            List<EndedConferenceActivity> ended;
            if (!m_ended.TryGetValue(user.Id, out ended))
            {
                m_ended.Add(user.Id, ended = new List<EndedConferenceActivity>());
            }
            return ended;
        }

        private ActiveConferenceActivity LiveOf(Conf conf, Member member)
        {
            return ActiveConferenceActivity.CreateBuilder().SetConferenceId(Bytes(conf.Id)).SetSecurityToken(conf.Token)
                .SetConferenceManagerHost(Host).SetConferenceManagerPort(Port).SetInvitationTimestamp(member.InvitedAt)
                .AddRangeInvitation(InvitationsOf(conf, member.Id)).SetConferenceInfo(InfoOf(conf)).Build();
        }
    }
}
