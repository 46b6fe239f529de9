// Stand-in for the Dalsavik server: scheduled conferences. Scheduled (or changed) with participants,
// cancelled by their owner, or started before their time; each participant's sessions are told of it
// added, updated or deleted, and the participants load them among their activities.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private readonly Dictionary<string, Schedule> m_schedules = new Dictionary<string, Schedule>();

        private void RegisterScheduling()
        {
            On(DalsavikRequest.ScheduleConferenceRequest, (c, r) =>
            {
                Schedule schedule;
                bool known = m_schedules.TryGetValue(r.MeetId, out schedule);
                if (known && schedule.Owner != c.User)
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("not the owner").Build());
                }
                List<Account> before = known ? ParticipantsOf(schedule).ToList() : new List<Account>();
                schedule = schedule ?? new Schedule { MeetId = r.MeetId.Length > 0 ? r.MeetId : Guid.NewGuid().ToString("N"), Owner = c.User };
                schedule.MeetingId = ToGuid(r.MeetingId);
                schedule.Title = r.ConferenceTitle;
                schedule.Description = r.ConferenceDescription;
                schedule.Rule = r.RecurrenceRule;
                schedule.Start = r.StartAtTimestamp;
                schedule.Duration = r.Duration;
                schedule.Guests = r.GuestIdsList.Select(id => Find(ToGuid(id))).Concat(r.GuestMailsList.Select(FindByLogin).Where(a => a != null))
                    .Where(a => a != c.User).Distinct().ToList();
                schedule.Mails = r.GuestMailsList.Where(mail => FindByLogin(mail) == null).Distinct().ToList();
                m_schedules[schedule.MeetId] = schedule;

                ScheduledConferenceActivity activity = ActivityOf(schedule);
                foreach (Account account in ParticipantsOf(schedule))
                {
                    if (before.Contains(account))
                    {
                        Push(account.Sessions, DalsavikPushUp.ScheduledConferenceActivityUpdatedPushUp, ScheduledConferenceActivityUpdatedPushUp.CreateBuilder()
                            .AddScheduledConferencesUpdated(activity).Build());
                    }
                    else
                    {
                        Push(account.Sessions, DalsavikPushUp.ScheduledConferenceActivityAddedPushUp, ScheduledConferenceActivityAddedPushUp.CreateBuilder()
                            .AddScheduledConferencesAdded(activity).Build());
                        if (account != c.User)
                        {
                            AddEvent(account, EventType.SCHEDULED_CONFERENCE, c.User);
                            Bump(account, BadgeCounterType.SCHEDULE, 1);
                        }
                    }
                }
                Deleted(schedule, before.Except(ParticipantsOf(schedule)));
            });

            On(DalsavikRequest.CancelScheduledConferenceRequest, (c, r) =>
            {
                Schedule schedule = ScheduleOf(r.MeetId);
                if (schedule.Owner != c.User)
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("not the owner").Build());
                }
                m_schedules.Remove(schedule.MeetId);
                Deleted(schedule, ParticipantsOf(schedule));
            });

            // Started before its time (or at it): a conference of the scheduled kind, its participants rung.
            On(DalsavikRequest.CreateConferenceFromMeetRequest, DalsavikResponse.ConferenceCreatedResponse, (c, r) =>
            {
                Schedule schedule = ScheduleOf(r.MeetId);
                if (!ParticipantsOf(schedule).Contains(c.User))
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("not invited").Build());
                }
                Conf conf = NewConference(c, ConferenceType.SCHEDULED, schedule.MeetingId, schedule.Title, schedule.Description);
                conf.MeetId = schedule.MeetId;
                schedule.Live = conf.Id;
                Invite(conf, c.User, ParticipantsOf(schedule).Where(a => a != c.User), c);
                Updated(schedule);
                return Created(conf, c.User);
            });
        }

        /// <summary>A conference started from a schedule has ended: the schedule is no longer live.</summary>
        private void Ended(Conf conf)
        {
            Schedule schedule;
            if (conf.MeetId != null && m_schedules.TryGetValue(conf.MeetId, out schedule) && schedule.Live == conf.Id)
            {
                schedule.Live = Guid.Empty;
                Updated(schedule);
            }
        }

        private void Updated(Schedule schedule)
        {
            Push(ParticipantsOf(schedule).SelectMany(a => a.Sessions), DalsavikPushUp.ScheduledConferenceActivityUpdatedPushUp,
                ScheduledConferenceActivityUpdatedPushUp.CreateBuilder().AddScheduledConferencesUpdated(ActivityOf(schedule)).Build());
        }

        private static void Deleted(Schedule schedule, IEnumerable<Account> from)
        {
            Push(from.SelectMany(a => a.Sessions), DalsavikPushUp.ScheduledConferenceActivityDeletedPushUp,
                ScheduledConferenceActivityDeletedPushUp.CreateBuilder().AddMeetDeletedIds(schedule.MeetId).Build());
        }

        private Schedule ScheduleOf(string meetId)
        {
            Schedule schedule;
            if (!m_schedules.TryGetValue(meetId, out schedule))
            {
                throw NotFound("no scheduled conference " + meetId);
            }
            return schedule;
        }

        /// <summary>The scheduled conferences the user is in.</summary>
        private IEnumerable<ScheduledConferenceActivity> SchedulesOf(Account user)
        {
            return m_schedules.Values.Where(s => ParticipantsOf(s).Contains(user)).Select(ActivityOf).ToList();
        }

        private static IEnumerable<Account> ParticipantsOf(Schedule schedule)
        {
            return new[] { schedule.Owner }.Concat(schedule.Guests);
        }

        private ScheduledConferenceActivity ActivityOf(Schedule schedule)
        {
            ConferenceInfo.Builder info = ConferenceInfo.CreateBuilder().SetConferenceType(ConferenceType.SCHEDULED)
                .SetOwner(ShortProfileOf(schedule.Owner)).SetConferenceTitle(schedule.Title).SetConferenceDescription(schedule.Description)
                .SetMeetingId(Bytes(schedule.MeetingId));
            Node dialIn = DialInOf(schedule.Owner);
            if (dialIn != null)
            {
                info.SetFallbackE164PhoneNumber(dialIn.E164PhoneNumber).SetFallbackFormattedPhoneNumber(dialIn.FormattedPhoneNumber).AddSelectedNodes(dialIn);
            }
            ScheduledConferenceActivity.Builder activity = ScheduledConferenceActivity.CreateBuilder().SetMeetId(schedule.MeetId)
                .SetNextOccurrenceTimestamp(schedule.Start).SetRecurrenceString(schedule.Rule).SetRecurrenceRule(schedule.Rule)
                .AddParticipants(Participant(schedule.Owner, ScheduledMeetParticipantStatus.ACCEPTED))
                .AddRangeParticipants(schedule.Guests.Select(a => Participant(a, ScheduledMeetParticipantStatus.NEEDS_ACTION)))
                .AddRangeParticipants(schedule.Mails.Select(mail => ScheduledMeetParticipant.CreateBuilder().SetMail(mail)
                    .SetStatus(ScheduledMeetParticipantStatus.NEEDS_ACTION).Build()));
            if (schedule.Live != Guid.Empty)
            {
                activity.SetLiveConferenceId(Bytes(schedule.Live));
                info.SetConferenceId(Bytes(schedule.Live));
            }
            return activity.SetConferenceInfo(info.Build()).Build();
        }

        private static ScheduledMeetParticipant Participant(Account account, ScheduledMeetParticipantStatus status)
        {
            return ScheduledMeetParticipant.CreateBuilder().SetMail(account.Login).SetProfile(ShortProfileOf(account)).SetStatus(status).Build();
        }

        private sealed class Schedule
        {
            public string MeetId;
            public Account Owner;
            public Guid MeetingId;
            public string Title, Description, Rule;
            public long Start;
            public int Duration;
            public List<Account> Guests;
            /// <summary>Guests known by mail only.</summary>
            public List<string> Mails;
            /// <summary>The conference started from it and not ended yet, or empty.</summary>
            public Guid Live;
        }
    }
}
