/*
 * Converts protocol responses, invitations and history entries into conference domain objects, and
 * WebRTC session messages into SDP types, through AutoMapper maps. Each map into Conference or
 * DemoConference uses ConstructUsingServiceLocator, so destination instances come from the service
 * constructor set in the mapper configuration rather than from a plain default constructor. Source
 * and target member names often differ, and those pairs are wired explicitly.
 */
using AutoMapper;
using System;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Protocol;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
    /// <summary>
    /// Registered as an AutoMapper profile; all maps are declared in the constructor.
    /// </summary>
    internal class ConferenceMapper : Profile
    {
        /// <summary>
        /// The maps take effect once this profile is added to an AutoMapper configuration.
        /// </summary>
        public ConferenceMapper()
        {
            // Built from a creation response: ConferenceId becomes Id and the Conference-prefixed
            // manager host and port fill ManagerHost and ManagerPort, while InvitationsList and
            // ConferenceInfo feed Invitations and InternalInfos.
            CreateMap<ConferenceCreatedResponse, Conference>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.Invitations, d => d.MapFrom(src => src.InvitationsList))
                .ForMember(m => m.InternalInfos, d => d.MapFrom(src => src.ConferenceInfo))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));

            // Built from an invitation, where only ConferenceId is renamed; Invitations is not
            // listed here.
            CreateMap<Domain.Invitation, Conference>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.InternalInfos, d => d.MapFrom(src => src.InternalInfos))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ManagerPort));

            // Invitations is forced to null, so a conference rebuilt from history never carries an
            // invitation list, and ConferenceInfos is renamed to InternalInfos.
            CreateMap<ActiveConferenceHistory, Conference>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.Id))
                .ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ManagerHost))
                .ForMember(m => m.InternalInfos, d => d.MapFrom(src => src.ConferenceInfos))
                .ForMember(m => m.Invitations, d => d.UseValue(null))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ManagerPort));

            // A demo conference maps only its id and manager endpoint explicitly; SecurityToken
            // and Invitations are not listed.
            CreateMap<DemoConferenceCreatedResponse, DemoConference>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
                .ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));

            // Infos already built are handed on as they are.
            CreateMap<Domain.IConferenceInfos, Domain.ConferenceInfos>().ConvertUsing(s => (Domain.ConferenceInfos)s);

            // The fallback E.164 number becomes PstnDefaultNumber and its formatted form becomes
            // DisplayPstnDefaultNumber; Owner fills OwnerInternal and SelectedNodesList fills
            // InternalSelectedIdPstnNodes.
            CreateMap<ConferenceInfo, Domain.ConferenceInfos>()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.ConferenceId))
                .ForMember(m => m.PstnPinCode, d => d.MapFrom(src => src.PstnPinCode))
                .ForMember(m => m.PstnDefaultNumber, d => d.MapFrom(src => src.FallbackE164PhoneNumber))
                .ForMember(m => m.DisplayPstnDefaultNumber, d => d.MapFrom(src => src.FallbackFormattedPhoneNumber))
                .ForMember(m => m.OwnerInternal, d => d.MapFrom(src => src.Owner))
                .ForMember(m => m.Title, d => d.MapFrom(src => src.ConferenceTitle))
                .ForMember(m => m.Description, d => d.MapFrom(src => src.ConferenceDescription))
                .ForMember(m => m.Location, d => d.MapFrom(src => src.Location))
                .ForMember(m => m.MeetingId, d => d.MapFrom(src => src.MeetingId))
                .ForMember(m => m.InternalSelectedIdPstnNodes, d => d.MapFrom(src => src.SelectedNodesList))
                .ForMember(m => m.Type, d => d.MapFrom(src => src.ConferenceType));

            // Type and Sdp carry over by the same names from the conference session description.
            CreateMap<ConferenceSessionDescription, SdpDescription>()
                .ForMember(m => m.Type, d => d.MapFrom(src => src.Type))
                .ForMember(m => m.Sdp, d => d.MapFrom(src => src.Sdp));

            // The source spells SdpMlineIndex with a lowercase l, while the target uses
            // SdpMLineIndex.
            CreateMap<ConferenceSessionCandidate, SdpCandidate>()
                .ForMember(m => m.SdpMid, d => d.MapFrom(src => src.SdpMid))
                .ForMember(m => m.SdpMLineIndex, d => d.MapFrom(src => src.SdpMlineIndex))
                .ForMember(m => m.Sdp, d => d.MapFrom(src => src.Sdp));
        }
    }
}
