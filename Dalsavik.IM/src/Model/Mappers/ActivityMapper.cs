/*
 * Registers how conference data becomes history entries. Protocol messages for one-to-one calls,
 * multi-session invitations, your own new conferences and scheduled meetings are mapped, along
 * with a live Conference and the step from an active entry to an ended one. Collection members
 * such as invitation, participant and conference-info lists are copied element by element, so each
 * element type needs its own map in the same configuration; only the ScheduledMeetParticipant maps
 * are set up here. The container that loads this profile decides how each destination instance is
 * created.
 */
using System;
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Protobuf.Protocol;
using ActiveConferenceActivity = Dalsavik.Protobuf.Protocol.ActiveConferenceActivity;
using EndedConferenceActivity = Dalsavik.Protobuf.Protocol.EndedConferenceActivity;
using Profile = AutoMapper.Profile;
using ScheduledConferenceActivity = Dalsavik.Protobuf.Protocol.ScheduledConferenceActivity;

namespace Dalsavik.IM.Model.Mappers
{
    /// <summary>
    /// AutoMapper profile that turns server conference messages and in-app conferences into call
    /// history records. Every map builds its destination through the service locator, so history
    /// types come from the container rather than from a default constructor.
    /// </summary>
    class ActivityMapper : Profile
    {
        /// <summary>
        /// Each CreateMap names only the members whose source differs in name or shape; any other
        /// destination member is filled by AutoMapper's usual same-name matching or left as built.
        /// Some maps leave out Date or Users, so those come from the constructed object or from
        /// matching names. ScheduledMeetParticipant has two targets, and the destination type the
        /// caller asks for decides which one is used. The Conference map ignores the source and
        /// stamps Date with the current local time at the moment of mapping. Ending an active entry
        /// takes the User of each invitation entry as its contacts and reads the ConferenceInfos
        /// property, not InternalConferenceInfos.
        /// </summary>
        public ActivityMapper()
        {
            #region Protobuf -> Model

            #region One2One
            // ActiveConferenceHistory
            CreateMap<ActiveConferenceActivity, ActiveConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.Date, d => d.MapFrom(src => src.InvitationTimestamp))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.Users, d => d.MapFrom(src => src.InvitationList))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));

            // EndedConferenceHistory
            CreateMap<EndedConferenceActivity, EndedConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Date, d => d.MapFrom(src => src.Timestamp))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.InternalContacts, d => d.MapFrom(src => src.ParticipantsList))
                .ForMember(m => m.Status, d => d.MapFrom(src => src.Status))
                .ForMember(m => m.Duration, d => d.MapFrom(src => src.Duration));

            // ActiveConferenceHistory -> EndedConferenceHistory
            CreateMap<ActiveConferenceHistory, EndedConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Date, d => d.MapFrom(src => src.Date))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.ConferenceInfos))
                .ForMember(m => m.InternalContacts, d => d.MapFrom(src => src.Users.Select(x => x.User)));

            #endregion

            #region Multi-session

            // InvitationReceivedPushUp => ActiveConferenceHistory
            CreateMap<InvitationReceivedPushUp, ActiveConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.Users, d => d.MapFrom(src => src.InvitationsList))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));

            // ScheduledConferenceActivity => ScheduledConferenceHistory
            CreateMap<ScheduledConferenceActivity, ScheduledConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id,
                    d => d.MapFrom(src => src.MeetId))
                .ForMember(m => m.Participants,
                    d => d.MapFrom(src => src.ParticipantsList))
                .ForMember(m => m.LiveConferenceId,
                    d => d.MapFrom(src => src.LiveConferenceId))
                .ForMember(m => m.RecurrenceString,
                    d => d.MapFrom(src => src.RecurrenceString))
                .ForMember(m => m.RecurrenceRule,
                    d => d.MapFrom(src => src.RecurrenceRule))
                .ForMember(m => m.InternalConferenceInfos,
                    d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.Date,
                    d => d.MapFrom(src => src.NextOccurrenceTimestamp));

            // ScheduledMeetParticipant => ScheduledExternalParticipant
            CreateMap<ScheduledMeetParticipant, ScheduledExternalParticipant>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Email,
                    d => d.MapFrom(src => src.Mail))
                .ForMember(m => m.Status,
                    d => d.MapFrom(src => src.Status));

            // ScheduledMeetParticipant => ScheduledDalsavikParticipant
            CreateMap<ScheduledMeetParticipant, ScheduledDalsavikParticipant>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.InternalUser,
                    d => d.MapFrom(src => src.Profile))
                .ForMember(m => m.Email,
                    d => d.MapFrom(src => src.Mail))
                .ForMember(m => m.Status,
                    d => d.MapFrom(src => src.Status));

            // OwnConferenceCreatedPushUp
            CreateMap<OwnConferenceCreatedPushUp, ActiveConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));

            #endregion

            #endregion

            #region Model -> Model

            #region One2One

            // Conference -> ActiveConferenceHistory
            CreateMap<Conference, ActiveConferenceHistory>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.Id))
                .ForMember(m => m.Date, d => d.ResolveUsing(src => DateTime.UtcNow.ToLocalTime()))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.InternalConferenceInfos, d => d.MapFrom(src => src.Infos))
                .ForMember(m => m.Users, d => d.MapFrom(src => src.Invitations))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ManagerPort));

            #endregion

            #endregion
        }
    }
}
