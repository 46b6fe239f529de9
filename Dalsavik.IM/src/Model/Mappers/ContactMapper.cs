/*
 * Registers AutoMapper conversions from protobuf protocol messages to the client's domain objects:
 * contacts, external contacts, sync results and favorites. Many message shapes produce a Contact.
 * Some carry the contact fields flat, some nest them under a Contact member, and some nest the
 * nickname one level deeper under Profile. Most push-up and subscription messages force Presence
 * to OFFLINE instead of reading a status. Every map uses ConstructUsingServiceLocator, so
 * AutoMapper creates each destination through the service constructor it was configured with.
 * Destination members not listed fall back to AutoMapper's name-matching convention.
 */
namespace Dalsavik.IM.Model.Mappers
{
    using Dalsavik.IM.Model.Domain;
    using Dalsavik.IM.Model.Results;
    using PB = Dalsavik.Protobuf.Protocol;

    using AutoMapper;
    using Profile = AutoMapper.Profile;

    /// <summary>
    /// AutoMapper discovers the maps by building this Profile, so all of them are declared in its
    /// constructor.
    /// </summary>
    internal class ContactMapper : Profile
    {
        public ContactMapper()
        {
            // Fields are copied straight across. PresenceStatus is the only map here that reads a
            // live presence into Presence, apart from the ContactSubscriptionAcceptedResponse map
            // below.
            CreateMap<PB.Contact, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.UserId))
                .ForMember(m => m.Login, d => d.MapFrom(src => src.Login))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.MapFrom(src => src.PresenceStatus));


            // UserId and Nickname come from the nested Contact, while GroupId comes from the
            // envelope. If Contact is null, AutoMapper's expression handling yields default values
            // instead of throwing. Presence is always OFFLINE, whatever the payload says.
            CreateMap<PB.ContactSubscribedResponse, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Nickname))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            // Unlike the subscribed response, this map takes Login and the real PresenceStatus.
            // The nickname is read from Contact.Profile rather than from Contact.
            CreateMap<PB.ContactSubscriptionAcceptedResponse, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.Login, d => d.MapFrom(src => src.Contact.Login))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Profile.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.MapFrom(src => src.Contact.PresenceStatus));

            // Same shape as the ContactSubscribedResponse map: nested Contact, envelope GroupId
            // and a fixed OFFLINE presence.
            CreateMap<PB.OwnContactSubscribedPushUp, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            // The protobuf C# generator nests message types under Types and renames a field that
            // clashes with its enclosing type, which is why the source member is Contact_.
            CreateMap<PB.ContactsAddedPushUp.Types.Contact, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact_.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact_.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            // The nickname path goes through Profile here, while the similar
            // ContactSubscriptionAcceptedPushUp map below reads Contact.Nickname directly.
            CreateMap<PB.OwnContactSubscriptionAcceptedPushUp, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Profile.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            CreateMap<PB.ContactSubscriptionAcceptedPushUp, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));               

            // Flat fields like PB.Contact, including Login, but presence is forced to OFFLINE.
            CreateMap<PB.UserRegisteredPushUp, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.UserId))
                .ForMember(m => m.Login, d => d.MapFrom(src => src.Login))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Nickname))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            CreateMap<PB.ExternalContactRegisteredPushUp, Contact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.Contact.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Contact.Nickname))
                .ForMember(m => m.GroupId, d => d.MapFrom(src => src.GroupId))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.OFFLINE));

            // Guid becomes Id. The two protobuf repeated lists are mapped element by element into
            // the domain collections.
            CreateMap<PB.ExternalContact, ExternalContact>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.Guid))
                .ForMember(m => m.NickName, d => d.MapFrom(src => src.NickName))
                .ForMember(m => m.PhoneNumbers, d => d.MapFrom(src => src.PhoneNumberList))
                .ForMember(m => m.Emails, d => d.MapFrom(src => src.EmailList));
            
            // Counts are copied one to one under the destination's own member names, for example
            // NbMatchedContacts to NbMached.
            CreateMap<PB.ContactsSyncResultResponse, ContactsResultSync>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.NbMached, d => d.MapFrom(src => src.NbMatchedContacts))
                .ForMember(m => m.NbNewMached, d => d.MapFrom(src => src.NbNewMatchedContacts))
                .ForMember(m => m.NbNonDalsavikContacts, d => d.MapFrom(src => src.NbNonDalsavikContacts))
                .ForMember(m => m.NbScanned, d => d.MapFrom(src => src.NbScannedContacts))
                .ForMember(m => m.Network, d => d.MapFrom(src => src.ExternalNetwork))
                .ForMember(m => m.InternalNonDalsavikContacts, d => d.MapFrom(src => src.NonDalsavikContactsList));

            // IdsList fills InternalContacts, so a favorite keeps only the identifiers from the
            // message.
            CreateMap<PB.Favorite, Favorite>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Id, d => d.MapFrom(src => src.FavoriteId))
                .ForMember(m => m.Type, d => d.MapFrom(src => src.Type))
                .ForMember(m => m.InternalContacts, d => d.MapFrom(src => src.IdsList));
            
        }
    }
}
