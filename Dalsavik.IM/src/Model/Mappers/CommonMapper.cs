/*
 * Registers type-level conversions from protocol (protobuf) types to domain types, each handed to
 * its own converter object. Because these are whole-type maps, AutoMapper applies them wherever
 * any mapping in the same configuration meets a member with the matching source and destination
 * types. Member maps in other profiles therefore reach these conversions without naming them.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Converter;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.IM.Model.Domain.Activities;
using AutoMapper;
using EndedConferenceActivityStatus = Dalsavik.Protobuf.Protocol.EndedConferenceActivityStatus;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    class CommonMapper : Profile
    {
        public CommonMapper()
        {
            // ConvertUsing gives the whole conversion to the converter, so no member-by-member
            // mapping runs, and the one converter instance created here is reused for every
            // conversion of this pair.
            CreateMap<PresenceStatus, PresenceType>()
                .ConvertUsing(new PresenceConverter());

            // Both sides are fully qualified because ConferenceType exists in both the protocol
            // and domain namespaces, which are both imported; GroupId, GroupType and FavoriteType
            // below follow the same rule.
            CreateMap<Dalsavik.Protobuf.Protocol.ConferenceType, Dalsavik.IM.Model.Domain.ConferenceType>()
                .ConvertUsing(new ConferenceTypeConverter());

            // ByteString has two maps, to Guid here and to byte[] below, and AutoMapper picks
            // between them by the destination member's type.
            CreateMap< Google.ProtocolBuffers.ByteString,Guid>()
                .ConvertUsing(new GuidConverter());

            CreateMap<ScheduledMeetParticipantStatus, ScheduledParticipantStatus>()
                .ConvertUsing(new ScheduledParticipantStatusTypeConverter());

            CreateMap<ScheduledMeetParticipant, IScheduledParticipant>()
                .ConvertUsing(new ScheduledParticipantConverter());

            CreateMap<ExternalNetwork, ExternalNetworkType>()
                .ConvertUsing(new ExternalNetworkTypeConverter());

            CreateMap<Google.ProtocolBuffers.ByteString, byte[]>()
                .ConvertUsing(new ByteArrayConverter());

            CreateMap<ShortProfileType, ProfileType>()
                .ConvertUsing(new ProfileTypeConverter());

            // This covers every long-to-DateTime mapping in the configuration, not only date
            // fields, since AutoMapper matches on the types alone.
            CreateMap<Int64, DateTime>()
                .ConvertUsing(new DateConverter());

            CreateMap<ParticipantStatus, ConferenceUserStatus>()
                .ConvertUsing(new ConferenceUserStatusConverter());

            CreateMap<Dalsavik.Protobuf.Protocol.GroupId, Dalsavik.IM.Model.Domain.GroupId>()
                .ConvertUsing(new GroupIdConverter());

            CreateMap<Dalsavik.Protobuf.Protocol.GroupType, Dalsavik.IM.Model.Domain.GroupType>()
                .ConvertUsing(new GroupTypeConverter());

            CreateMap<EventType, EVENT_TYPE>()
                .ConvertUsing(new EventTypeConverter());

            CreateMap<MeetingEventType, Domain.Meetings.MeetingEventType>()
                .ConvertUsing(new MeetingEventTypeConverter());

            // The source is declared as IList<Param>, so this map is keyed on that interface
            // rather than on a concrete list type.
            CreateMap<IList<Param>, Dictionary<string, string>>()
                .ConvertUsing(new ParamToDictionary());

            CreateMap<Dalsavik.Protobuf.Protocol.FavoriteType, Dalsavik.IM.Model.Domain.FavoriteType>()
                .ConvertUsing(new FavoriteTypeConverter());

            // The alias at the top fixes this source type to the protocol enum, keeping the name
            // unambiguous next to the imported domain namespaces.
            CreateMap<EndedConferenceActivityStatus, EndedConferenceHistoryStatus>()
                .ConvertUsing(new EndedConferenceActivityStatusConverter());

            CreateMap<BadgeCounterType, BadgeType>()
                .ConvertUsing(new BadgeTypeConverter());

        }
    }
}
