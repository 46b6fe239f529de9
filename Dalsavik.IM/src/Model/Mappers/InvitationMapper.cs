/*
 * Registers AutoMapper conversions from protobuf invitation messages: a conference invitation push
 * becomes a domain Invitation, and a contact invitation becomes a ContactInvitation with an
 * optional countdown.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Invitation=Dalsavik.Protobuf.Protocol.Invitation;
using InvitationReceivedPushUp=Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
	internal class InvitationMapper : Profile
	{
		public InvitationMapper() {

			// The target is built through the service constructor; the invitations list is mapped
			// element by element into Users, and the conference info goes into InternalInfos.
			CreateMap<InvitationReceivedPushUp, Domain.Invitation>()
				.ConstructUsingServiceLocator()
                .ForMember(m => m.ConferenceId, d => d.MapFrom(src => src.ConferenceId))
				.ForMember(m => m.Inviter, d => d.MapFrom(src => src.InviterId))
				.ForMember(m => m.InternalInfos, d => d.MapFrom(src => src.ConferenceInfo))
				.ForMember(m => m.Users, d => d.MapFrom(src => src.InvitationsList))
				.ForMember(m => m.SecurityToken, d => d.MapFrom(src => src.SecurityToken))
				.ForMember(m => m.ManagerHost, d => d.MapFrom(src => src.ConferenceManagerHost))
				.ForMember(m => m.ManagerPort, d => d.MapFrom(src => src.ConferenceManagerPort));
			
			// An unset protobuf field reads as 0, so the has-flag decides the value: unset gives
			// null, while a set value such as 1500 is copied as 1500.
			CreateMap<Invitation, ContactInvitation>()
                .ForMember(m => m.CountDownTimestamp, d => d.MapFrom(src => src.HasCountdownTimestamp ? src.CountdownTimestamp : (long?)null))
                .ForMember(m => m.User, d => d.MapFrom(src => src.User));
		}
	}
}
