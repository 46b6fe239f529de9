/*
 * Registers AutoMapper maps that turn incoming protobuf protocol messages (phones, emails, contact
 * and own profiles, short profiles, profile-update pushes and contact-match pushes) into the
 * client's domain and event objects. Most maps flatten the message's nested Profile sub-message
 * into flat properties on the destination. The user-profile and contact-match maps rely on the
 * phone, email, short-profile and contact-match maps declared alongside them to convert their list
 * and nested members. All mapping rules are set in the constructor, so the profile must be added
 * to the AutoMapper configuration before any of these conversions are requested.
 */
using System;
using System.Linq.Expressions;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Domain = Dalsavik.IM.Model.Domain;
using IMProtocol = Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Mappers
{
	/// <summary>
	/// Groups every protocol-to-model rule for profiles so that one configuration step registers
	/// them together.
	/// </summary>
	class ProfileMapper : AutoMapper.Profile
	{
		/// <summary>
		/// Each CreateMap call only records a rule; no message is converted here.
		/// </summary>
		public ProfileMapper()
		{
            // ConstructUsingServiceLocator makes AutoMapper create the PhoneNumber through the
            // service constructor set in its configuration rather than with a plain new, so
            // destination instances can come from a container. The E164 form goes to
            // NormalizedPhoneNumber and the raw form to LocalPhoneNumber.
            CreateMap<IMProtocol.Phone, PhoneNumber>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.NormalizedPhoneNumber, d => d.MapFrom(src => src.E164PhoneNumber))
                .ForMember(m => m.LocalPhoneNumber, d => d.MapFrom(src => src.RawPhoneNumber))
                .ForMember(m => m.Validated, d => d.MapFrom(src => src.Validated))
                .ForMember(m => m.IsDefault, d => d.MapFrom(src => src.IsDefault))
                .ForMember(m => m.IsValidable, d => d.MapFrom(src => src.Validable));

            // Used on its own and for each element of a profile's EmailsList when a UserProfile is
            // built, so a change here also changes InternalEmails.
            CreateMap<IMProtocol.Email, Email>()
                .ConstructUsingServiceLocator()
		        .ForMember(m => m.Address, d => d.MapFrom(src => src.Email_))
                .ForMember(m => m.Validated, d => d.MapFrom(src => src.Validated))
                .ForMember(m => m.IsDefault, d => d.MapFrom(src => src.IsDefault));

            // Contact profiles keep identity and presence on the outer message, while every name,
            // location and job field, plus its editable flag, is read from the nested Profile. An
            // unset nested message in the Google.ProtocolBuffers port reads as its default
            // instance, so these members then receive default values rather than failing.
            CreateMap<IMProtocol.ContactProfile, Domain.Profile>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.UserId))
                .ForMember(m => m.Login, d => d.MapFrom(src => src.Login))
                .ForMember(m => m.Presence, d => d.MapFrom(src => src.PresenceStatus))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Profile.Nickname))
                .ForMember(m => m.Firstname, d => d.MapFrom(src => src.Profile.Firstname))
                .ForMember(m => m.Lastname, d => d.MapFrom(src => src.Profile.Lastname))
                .ForMember(m => m.Status, d => d.MapFrom(src => src.Profile.Status))
                .ForMember(m => m.PhotoId, d => d.MapFrom(src => src.Profile.PhotoId))
                .ForMember(m => m.Country, d => d.MapFrom(src => src.Profile.Country))
                .ForMember(m => m.IsCountryEditable, d => d.MapFrom(src => src.Profile.CountryEditable))
                .ForMember(m => m.City, d => d.MapFrom(src => src.Profile.City))
                .ForMember(m => m.IsCityEditable, d => d.MapFrom(src => src.Profile.CityEditable))
                .ForMember(m => m.Company, d => d.MapFrom(src => src.Profile.Company))
                .ForMember(m => m.IsCompanyEditable, d => d.MapFrom(src => src.Profile.CompanyEditable))
                .ForMember(m => m.JobTitle, d => d.MapFrom(src => src.Profile.JobTitle))
                .ForMember(m => m.IsJobTitleEditable, d => d.MapFrom(src => src.Profile.JobTitleEditable));

            // Presence is never read from the response but fixed to AVAILABLE, so loading one's
            // own profile always reports that state. The email and phone lists are converted
            // element by element through the Email and PhoneNumber maps above.
            CreateMap<IMProtocol.OwnProfileLoadedResponse, UserProfile>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Profile.Nickname))
                .ForMember(m => m.Presence, d => d.UseValue(PresenceType.AVAILABLE))
                .ForMember(m => m.Firstname, d => d.MapFrom(src => src.Profile.Firstname))
                .ForMember(m => m.Lastname, d => d.MapFrom(src => src.Profile.Lastname))
                .ForMember(m => m.Status, d => d.MapFrom(src => src.Profile.Status))
                .ForMember(m => m.PhotoId, d => d.MapFrom(src => src.Profile.PhotoId))
                .ForMember(m => m.Country, d => d.MapFrom(src => src.Profile.Country))
                .ForMember(m => m.City, d => d.MapFrom(src => src.Profile.City))
                .ForMember(m => m.Company, d => d.MapFrom(src => src.Profile.Company))
                .ForMember(m => m.JobTitle, d => d.MapFrom(src => src.Profile.JobTitle))
                .ForMember(m => m.InternalEmails, d => d.MapFrom(src => src.Profile.EmailsList))
                .ForMember(m => m.InternalPhoneNumbers, d => d.MapFrom(src => src.Profile.PhonesList));

            // Matches the loaded-profile map except that Presence is not set explicitly, so a push
            // that updates one's own profile does not force the presence value.
            CreateMap<IMProtocol.OwnProfileUpdatedPushUp, UserProfile>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Profile.Nickname))
                .ForMember(m => m.Firstname, d => d.MapFrom(src => src.Profile.Firstname))
                .ForMember(m => m.Lastname, d => d.MapFrom(src => src.Profile.Lastname))
                .ForMember(m => m.Status, d => d.MapFrom(src => src.Profile.Status))
                .ForMember(m => m.PhotoId, d => d.MapFrom(src => src.Profile.PhotoId))
                .ForMember(m => m.Country, d => d.MapFrom(src => src.Profile.Country))
                .ForMember(m => m.City, d => d.MapFrom(src => src.Profile.City))
                .ForMember(m => m.Company, d => d.MapFrom(src => src.Profile.Company))
                .ForMember(m => m.JobTitle, d => d.MapFrom(src => src.Profile.JobTitle))
                .ForMember(m => m.InternalEmails, d => d.MapFrom(src => src.Profile.EmailsList))
                .ForMember(m => m.InternalPhoneNumbers, d => d.MapFrom(src => src.Profile.PhonesList));

            // A flat source: every field sits on the message itself, with ShortProfileType feeding
            // Type.
            CreateMap<IMProtocol.ShortProfile, ShortProfile>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.Type, d => d.MapFrom(src => src.ShortProfileType))
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Nickname))
                .ForMember(m => m.Firstname, d => d.MapFrom(src => src.Firstname))
                .ForMember(m => m.Lastname, d => d.MapFrom(src => src.Lastname))
                .ForMember(m => m.PhotoId, d => d.MapFrom(src => src.PhotoId));

            // Unlike the contact-profile map, Login and Presence are not configured here, so an
            // update push supplies only the user id and the profile details with their editable
            // flags.
            CreateMap<IMProtocol.ProfileUpdatedPushUp, Domain.Profile>()
                .ConstructUsingServiceLocator()
                .ForMember(m => m.UserId, d => d.MapFrom(src => src.UserId))
                .ForMember(m => m.Nickname, d => d.MapFrom(src => src.Profile.Nickname))
                .ForMember(m => m.Firstname, d => d.MapFrom(src => src.Profile.Firstname))
                .ForMember(m => m.Lastname, d => d.MapFrom(src => src.Profile.Lastname))
                .ForMember(m => m.Status, d => d.MapFrom(src => src.Profile.Status))
                .ForMember(m => m.PhotoId, d => d.MapFrom(src => src.Profile.PhotoId))
                .ForMember(m => m.Country, d => d.MapFrom(src => src.Profile.Country))
                .ForMember(m => m.IsCountryEditable, d => d.MapFrom(src => src.Profile.CountryEditable))
                .ForMember(m => m.City, d => d.MapFrom(src => src.Profile.City))
                .ForMember(m => m.IsCityEditable, d => d.MapFrom(src => src.Profile.CityEditable))
                .ForMember(m => m.Company, d => d.MapFrom(src => src.Profile.Company))
                .ForMember(m => m.IsCompanyEditable, d => d.MapFrom(src => src.Profile.CompanyEditable))
                .ForMember(m => m.JobTitle, d => d.MapFrom(src => src.Profile.JobTitle))
                .ForMember(m => m.IsJobTitleEditable, d => d.MapFrom(src => src.Profile.JobTitleEditable));

            // No service-locator construction here, so AutoMapper builds the event object itself.
            // IsNewContact is the negation of IsAlreadyContact; for example, a match already in
            // the contact list yields IsNewContact false. InternalProfile goes through the
            // ShortProfile map.
            CreateMap<IMProtocol.ContactMatched, Dalsavik.IM.Model.Events.ContactMatched>()
                .ForMember(m => m.IsNewContact, d => d.MapFrom(src => !src.IsAlreadyContact))
                .ForMember(m => m.InternalProfile, d => d.MapFrom(src => src.ShortProfile));

            // Each entry of ContactsMatchedList is converted with the ContactMatched map above to
            // fill Matches, and ExternalNetwork names the network the matches came from.
            CreateMap<IMProtocol.ContactsMatchedPushUp, ExternalContactsEventArgs>()
                .ForMember(m => m.Matches, d=>d.MapFrom(src=>src.ContactsMatchedList))
                .ForMember(m => m.Network, d => d.MapFrom(src => src.ExternalNetwork));
		}
	}
}
