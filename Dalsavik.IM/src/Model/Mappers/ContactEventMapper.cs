/*
 * Converts contact-related protocol messages and monitor events into the SDK's contact event
 * objects by registering AutoMapper maps in the profile's constructor. Every destination is
 * created through ConstructUsingServiceLocator, so the mapper configuration's service constructor
 * builds it. Sources that carry a timestamp copy it into Date. Sources without one stamp Date with
 * the local time at the moment of mapping. The three ReceivedContactEvent maps differ only in
 * which field supplies the profile and in the fixed Type they set.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
  internal class ContactEventMapper : Profile
  {
    #region Implementation of IProfile

    // Configure the mapper
    public ContactEventMapper()
    {
      //protobuf to IMSDK model
      CreateMap<Dalsavik.Protobuf.Protocol.ContactInvitedEvent, ReceivedContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Contact))
          .ForMember(m => m.Type, d => d.UseValue(ContactEventType.PENDING));

      // The profile comes from Sender, not Contact, yet Type is PENDING, the same as for an
      // invitation.
      CreateMap<Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp, ReceivedContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Sender))
          .ForMember(m => m.Type, d => d.UseValue(ContactEventType.PENDING));

      // Same destination and fields as the invitation map; only the fixed Type changes, to
      // ACCEPTED.
      CreateMap<Dalsavik.Protobuf.Protocol.ContactAcceptedEvent, ReceivedContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Contact))
          .ForMember(m => m.Type, d => d.UseValue(ContactEventType.ACCEPTED));

      // No Type is set for this destination; only Date and the profile are mapped from the source.
      CreateMap<Dalsavik.Protobuf.Protocol.ContactRequestedEvent, RequestedInAppContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Contact));

      // The mail-request form carries an id and an address instead of a profile, so those two
      // fields are copied directly.
      CreateMap<Dalsavik.Protobuf.Protocol.ContactRequestedByMailEvent, RequestedByMailContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.ContactId, d => d.MapFrom(src => src.ContactId))
          .ForMember(m => m.Mail, d => d.MapFrom(src => src.ContactMail));

      // Key and name are read through the nested ExternalContact. InternalRequests is ignored, so
      // it keeps whatever value the constructed object already had.
      CreateMap<Dalsavik.Protobuf.Protocol.ExternalContactRequestedEvent, RequestedExternalEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => src.UtcTimestamp))
          .ForMember(m => m.InteranlKey, d => d.MapFrom(src => src.ExternalContact.Guid))
          .ForMember(m => m.Name, d => d.MapFrom(src => src.ExternalContact.NickName))
          .ForMember(m => m.InternalRequests, d => d.Ignore());

      //IMS model pushes to IMSDK model
      CreateMap<Model.Monitor.ContactAddedMonitorEvent, RequestedInAppContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => DateTime.UtcNow.ToLocalTime()))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Contact));

      // Date is the time of mapping converted to local time, not a time taken from the source
      // event.
      CreateMap<Model.Monitor.ContactInvitedMonitorEvent, RequestedByMailContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => DateTime.UtcNow.ToLocalTime()))
          .ForMember(m => m.ContactId, d => d.MapFrom(src => src.ContactId))
          .ForMember(m => m.Mail, d => d.MapFrom(src => src.ContactMail));

      // Shares its destination type with the monitor contact-added map, so both arrive in the same
      // form.
      CreateMap<Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp, RequestedInAppContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => DateTime.UtcNow.ToLocalTime()))
          .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.Contact));

      // Mail is filled from the source's Login field, since this push has no ContactMail.
      CreateMap<Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp, RequestedByMailContactEvent>()
          .ConstructUsingServiceLocator()
          .ForMember(m => m.Date, d => d.MapFrom(src => DateTime.UtcNow.ToLocalTime()))
          .ForMember(m => m.ContactId, d => d.MapFrom(src => src.ContactId))
          .ForMember(m => m.Mail, d => d.MapFrom(src => src.Login));
    }

    #endregion
  }
}
