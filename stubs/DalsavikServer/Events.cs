// Stand-in for the Dalsavik server: the events feed, contact events and badge counters, with their
// read and clear requests.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private static readonly BadgeCounterType[] Counters = { BadgeCounterType.LIVE_CONF, BadgeCounterType.MISSED_CONF,
            BadgeCounterType.INVITATION, BadgeCounterType.MEETING, BadgeCounterType.SCHEDULE };

        private void RegisterEvents()
        {
            On(DalsavikRequest.LoadEventsRequest, DalsavikResponse.EventsLoadedResponse, (c, r) =>
            {
                IEnumerable<Event> events = Enumerable.Reverse(c.User.Events);
                if (r.HasLastEventId && ToGuid(r.LastEventId) != Guid.Empty)
                {
                    events = events.SkipWhile(e => e.Id.Equals(r.LastEventId) == false).Skip(1);
                }
                return EventsLoadedResponse.CreateBuilder().AddRangeEvents(events.Take(r.NbEvents > 0 ? r.NbEvents : 20)).Build();
            });
            On(DalsavikRequest.ReadEventsRequest, (c, r) =>
            {
                List<Event> read = new List<Event>();
                for (int i = 0; i < c.User.Events.Count; i++)
                {
                    Event e = c.User.Events[i];
                    if (!e.IsRead && r.EventIdList.Contains(e.Id))
                    {
                        read.Add(c.User.Events[i] = Event.CreateBuilder().SetId(e.Id).SetType(e.Type).SetTimestamp(e.Timestamp)
                            .SetIsRead(true).AddRangeParams(e.ParamsList).Build());
                    }
                }
                Push(c.User.Sessions, DalsavikPushUp.EventUpdatedPushUp, EventUpdatedPushUp.CreateBuilder().AddRangeEventUpdated(read).Build());
            });

            On(DalsavikRequest.LoadContactEventsRequest, DalsavikResponse.ContactEventsLoadedResponse, (c, r) =>
            {
                Account user = c.User;
                Func<GroupType, IEnumerable<KeyValuePair<Guid, long>>> linked = type => user.Since.Where(l => user.Contacts[l.Key].Type == type);
                return ContactEventsLoadedResponse.CreateBuilder()
                    .AddRangeContactInvitationEvent(linked(GroupType.RECEIVED).Select(l => ContactInvitedEvent.CreateBuilder()
                        .SetUtcTimestamp(l.Value).SetContact(ShortProfileOf(m_accounts[l.Key])).Build()))
                    .AddRangeContactRequestedEvent(linked(GroupType.REQUESTED_IN_APP).Select(l => ContactRequestedEvent.CreateBuilder()
                        .SetUtcTimestamp(l.Value).SetContact(ShortProfileOf(m_accounts[l.Key])).Build()))
                    .AddRangeContactAcceptedEvent(user.Since.Where(l => user.IsContact(l.Key) && l.Value > user.ContactEventsClearedAt)
                        .Select(l => ContactAcceptedEvent.CreateBuilder().SetUtcTimestamp(l.Value).SetContact(ShortProfileOf(m_accounts[l.Key])).Build()))
                    .AddRangeContactRequestedByMailEvent(user.MailInvitations)
                    .Build();
            });

            On(DalsavikRequest.GetBadgeCounterRequest, DalsavikResponse.BadgeCounterGetResponse, (c, r) =>
                BadgeCounterGetResponse.CreateBuilder().AddRangeBadgeCounters((r.BadgeCounterTypesList.Count > 0 ? r.BadgeCounterTypesList.Distinct() : Counters)
                    .Select(type => Counter(c.User, type))).Build());
            // One request for two jobs: with counter types it reads those badges, with a time it
            // clears the contact events up to it.
            On(DalsavikRequest.ClearEventsRequest, (c, r) =>
            {
                if (r.BadgeCounterTypesList.Count > 0)
                {
                    foreach (BadgeCounterType type in r.BadgeCounterTypesList.Contains(BadgeCounterType.ALL) ? Counters : r.BadgeCounterTypesList.ToArray())
                    {
                        Bump(c.User, type, -Counter(c.User, type).Number);
                    }
                }
                else
                {
                    c.User.ContactEventsClearedAt = Math.Max(c.User.ContactEventsClearedAt, r.Timestamp);
                }
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnEventsClearedPushUp,
                    OwnEventsClearedPushUp.CreateBuilder().SetTimestamp(r.Timestamp).AddRangeBadgeCounterTypes(r.BadgeCounterTypesList).Build());
            });
        }

        /// <summary>Adds an event about another user to the user's feed.</summary>
        private void AddEvent(Account user, EventType type, Account about)
        {
            Event e = Event.CreateBuilder().SetId(Bytes(Guid.NewGuid())).SetType(type).SetTimestamp(Now()).SetIsRead(false)
                .AddParams(Param.CreateBuilder().SetKey("UserId").SetValue(about.Id.ToString()).Build()).Build();
            user.Events.Add(e);
            Push(user.Sessions, DalsavikPushUp.EventAddedPushUp, EventAddedPushUp.CreateBuilder().AddEventAdded(e).Build());
        }

        /// <summary>Moves a badge counter (never below zero) and tells the user's sessions.</summary>
        private void Bump(Account user, BadgeCounterType type, int by)
        {
            int number;
            user.Badges.TryGetValue(type, out number);
            if (by != 0 && number + by >= 0)
            {
                user.Badges[type] = number + by;
                Push(user.Sessions, DalsavikPushUp.BadgeCounterUpdatedPushUp, BadgeCounterUpdatedPushUp.CreateBuilder()
                    .AddBadgeCounters(Counter(user, type)).Build());
            }
        }

        private static BadgeCounter Counter(Account user, BadgeCounterType type)
        {
            int number;
            number = type == BadgeCounterType.ALL ? user.Badges.Values.Sum() : user.Badges.TryGetValue(type, out number) ? number : 0;
            return BadgeCounter.CreateBuilder().SetBadgeCounterType(type).SetNumber(number).Build();
        }
    }
}
