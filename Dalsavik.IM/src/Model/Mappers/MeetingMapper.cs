/*
 * Registers AutoMapper maps that turn protobuf meeting messages into domain meetings, meeting
 * events and result wrappers. The response-to-result maps depend on the Meeting and MeetingEvent
 * maps to convert their nested meetings and event lists. All maps are declared in the constructor,
 * so they apply once this profile is added to a mapper configuration.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Results;
using Dalsavik.Protobuf.Protocol;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    class MeetingMapper : Profile
    {
        public MeetingMapper()
        {

            // Domain meetings are built through the configuration's service locator. Whether
            // conference info is present decides both the infos and the state: with it the meeting
            // is Live, and without it the infos are null and the state is Off.
            CreateMap<Dalsavik.Protobuf.Protocol.Meeting, Dalsavik.IM.Model.Domain.Meetings.Meeting>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.MeetingId))
                .ForMember(m => m.InternalParticipants, d => d.MapFrom(src => src.ParticipantsList))
                .ForMember(m => m.InternalInfos, d => d.MapFrom(src => src.HasConferenceInfo ? src.ConferenceInfo : null))
                .ForMember(m => m.State, d => d.MapFrom(src => src.HasConferenceInfo ? MeetingConferenceState.Live : MeetingConferenceState.Off))
                .ForMember(m => m.LastRead, d => d.MapFrom(src => src.ReadTimestamp))
                .ForMember(m => m.InternalLastEvent, d => d.MapFrom(src => src.MeetingEventsList.Count > 0 ? src.MeetingEventsList[0] : null));

            CreateMap<Dalsavik.Protobuf.Protocol.MeetingEvent, Dalsavik.IM.Model.Domain.Meetings.MeetingEvent> ()
                .ForMember(m => m.ID,  d => d.MapFrom(src => src.MeetingEventId))
                .ForMember(m => m.MeetingID,  d => d.MapFrom(src => src.MeetingId))
                .ForMember(m => m.TimeStamp,  d => d.MapFrom(src => src.Timestamp))
                .ForMember(m => m.Type,  d => d.MapFrom(src => src.MeetingType))
                .ForMember(m => m.ContactId,  d => d.MapFrom(src => src.ProfileId))
                .ForMember(m => m.Attributes,  d => d.MapFrom(src => src.AttributesList));

            CreateMap<MeetingsLoadedResponse, MeetingsLoadedResult>()
                .ForMember(m => m.InternalMeetings, d => d.MapFrom(src => src.MeetingsList));

            CreateMap<MeetingDetailsLoadedResponse, MeetingLoadedResult>()
                .ForMember(m => m.InternalMeeting, d => d.MapFrom(src => src.Meeting));

            // The same response type also maps to MeetingLoadedResult; this map keeps only the
            // meeting's event list, converting each entry through the MeetingEvent map.
            CreateMap<MeetingDetailsLoadedResponse, MeetingDetailsLoadedResult>()
                .ForMember(m => m.InternalEvents, d => d.MapFrom(src => src.Meeting.MeetingEventsList));

            CreateMap<MeetingGetResponse , GuidResult>()
                .ForMember(m => m.Guid, d => d.MapFrom(src => src.MeetingId));

            CreateMap<MeetingCreatedResponse, MeetingLoadedResult >()
                .ForMember(m => m.InternalMeeting, d => d.MapFrom(src => src.Meeting));  
    }
}
}
