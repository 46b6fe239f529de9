// Stand-in for the Dalsavik server: own and others' profiles, their update, e-mails, phones and
// avatars.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private readonly Dictionary<Guid, ByteString> m_photos = new Dictionary<Guid, ByteString>();

        private void RegisterProfiles()
        {
            On(DalsavikRequest.LoadOwnProfileRequest, DalsavikResponse.OwnProfileLoadedResponse, (c, r) =>
                OwnProfileLoadedResponse.CreateBuilder().SetProfile(c.User.Profile).Build());
            On(DalsavikRequest.LoadProfileRequest, DalsavikResponse.ProfileLoadedResponse, (c, r) =>
                ProfileLoadedResponse.CreateBuilder().AddRangeProfiles(r.ContactIdsList.Select(id => ContactProfileOf(c.User, Find(ToGuid(id))))).Build());

            On(DalsavikRequest.UpdateProfileRequest, (c, r) =>
            {
                Profile p = r.Profile;
                Profile.Builder profile = Copy(c.User.Profile);
                if (p.HasNickname) profile.SetNickname(p.Nickname);
                if (p.HasFirstname) profile.SetFirstname(p.Firstname);
                if (p.HasLastname) profile.SetLastname(p.Lastname);
                if (p.HasStatus) profile.SetStatus(p.Status);
                if (p.HasPhotoId) profile.SetPhotoId(p.PhotoId);
                if (p.HasCountry) profile.SetCountry(p.Country);
                if (p.HasCity) profile.SetCity(p.City);
                if (p.HasCompany) profile.SetCompany(p.Company);
                if (p.HasJobTitle) profile.SetJobTitle(p.JobTitle);
                Publish(c.User, profile);
            });
            On(DalsavikRequest.UpdateContactProfileRequest, (c, r) =>
            {
                if (!c.User.Contacts.ContainsKey(ToGuid(r.ContactId)))
                {
                    throw NotFound("no contact " + ToGuid(r.ContactId));
                }
                c.User.Nicknames[ToGuid(r.ContactId)] = r.Profile.Nickname;
            });

            On(DalsavikRequest.AddEmailRequest, (c, r) => Publish(c.User, Copy(c.User.Profile)
                .AddEmails(Email.CreateBuilder().SetEmail_(r.Email).SetValidated(false).SetIsDefault(false).Build())));
            On(DalsavikRequest.RemoveEmailRequest, (c, r) => SetEmails(c.User, r.Email, (e, b) => e.Email_ == r.Email ? null : b));
            On(DalsavikRequest.SetEmailAsDefaultRequest, (c, r) => SetEmails(c.User, r.Email, (e, b) => b.SetIsDefault(e.Email_ == r.Email)));
            // No mail goes out from here: asking for one is all there is to do.
            On(DalsavikRequest.ResendValidationEmailRequest, (c, r) => SetEmails(c.User, r.Email, (e, b) => b));

            On(DalsavikRequest.AddPhoneRequest, DalsavikResponse.PhoneAddedResponse, (c, r) =>
            {
                string e164 = E164(r.PhoneNumber, r.CountryCode);
                Publish(c.User, Copy(c.User.Profile).AddPhones(Phone.CreateBuilder().SetRawPhoneNumber(r.PhoneNumber).SetE164PhoneNumber(e164)
                    .SetValidated(false).SetIsDefault(c.User.Profile.PhonesList.Count == 0).SetValidable(true).Build()));
                return PhoneAddedResponse.CreateBuilder().SetE164PhoneNumber(e164).SetValidable(true).Build();
            });
            On(DalsavikRequest.RemovePhoneRequest, (c, r) => SetPhones(c.User, r.E164PhoneNumber, (p, b) => p.E164PhoneNumber == r.E164PhoneNumber ? null : b));
            On(DalsavikRequest.SetPhoneAsDefaultRequest, (c, r) => SetPhones(c.User, r.E164PhoneNumber, (p, b) => b.SetIsDefault(p.E164PhoneNumber == r.E164PhoneNumber)));
            // No SMS goes out from here: the validation code is the number's last four digits.
            On(DalsavikRequest.ResendValidationSmsRequest, (c, r) => SetPhones(c.User, r.E164PhoneNumber, (p, b) => b));
            On(DalsavikRequest.ValidatePhoneRequest, (c, r) =>
            {
                if (r.E164PhoneNumber.Length < 4 || r.ValidationCode != r.E164PhoneNumber.Substring(r.E164PhoneNumber.Length - 4))
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("wrong validation code").Build());
                }
                SetPhones(c.User, r.E164PhoneNumber, (p, b) => p.E164PhoneNumber == r.E164PhoneNumber ? b.SetValidated(true) : b);
            });

            On(DalsavikRequest.UpdateAvatarRequest, DalsavikResponse.AvatarUpdatedResponse, (c, r) =>
            {
                Guid id = Guid.NewGuid();
                m_photos[id] = r.Photo;
                Profile profile = Publish(c.User, Copy(c.User.Profile).SetPhotoId(Bytes(id)));
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnAvatarUpdatedPushUp,
                    OwnAvatarUpdatedPushUp.CreateBuilder().SetVersion(profile.Version).SetPhotoId(Bytes(id)).Build());
                Push(ContactsOf(c.User).SelectMany(a => a.Sessions), DalsavikPushUp.AvatarUpdatedPushUp,
                    AvatarUpdatedPushUp.CreateBuilder().SetVersion(profile.Version).SetUserId(Bytes(c.User.Id)).SetPhotoId(Bytes(id)).Build());
                return AvatarUpdatedResponse.CreateBuilder().SetPhotoId(Bytes(id)).Build();
            });
            On(DalsavikRequest.LoadAvatarRequest, DalsavikResponse.AvatarLoadedResponse, (c, r) =>
            {
                ByteString photo;
                if (!m_photos.TryGetValue(ToGuid(r.PhotoId), out photo))
                {
                    throw NotFound("no photo " + ToGuid(r.PhotoId));
                }
                return AvatarLoadedResponse.CreateBuilder().SetPhoto(photo).Build();
            });
        }

        /// <summary>Stores a changed profile under the next version and tells the user's sessions and contacts.</summary>
        private Profile Publish(Account user, Profile.Builder changed)
        {
            Profile profile = user.Profile = changed.SetVersion(user.Profile.Version + 1).Build();
            Push(user.Sessions, DalsavikPushUp.OwnProfileUpdatedPushUp, OwnProfileUpdatedPushUp.CreateBuilder().SetProfile(profile).Build());
            Push(ContactsOf(user).SelectMany(a => a.Sessions), DalsavikPushUp.ProfileUpdatedPushUp,
                ProfileUpdatedPushUp.CreateBuilder().SetUserId(Bytes(user.Id)).SetProfile(profile).Build());
            return profile;
        }

        /// <summary>Rewrites each e-mail through change (a null builder drops it); the named one must exist.</summary>
        private void SetEmails(Account user, string email, Func<Email, Email.Builder, Email.Builder> change)
        {
            if (user.Profile.EmailsList.All(e => e.Email_ != email))
            {
                throw NotFound("no e-mail " + email);
            }
            List<Email> emails = user.Profile.EmailsList.Select(e => change(e, Email.CreateBuilder().SetEmail_(e.Email_)
                .SetValidated(e.Validated).SetIsDefault(e.IsDefault))).Where(b => b != null).Select(b => b.Build()).ToList();
            Publish(user, Copy(user.Profile).ClearEmails().AddRangeEmails(emails));
        }

        /// <summary>Rewrites each phone through change (a null builder drops it); the named one must exist.</summary>
        private void SetPhones(Account user, string e164, Func<Phone, Phone.Builder, Phone.Builder> change)
        {
            if (user.Profile.PhonesList.All(p => p.E164PhoneNumber != e164))
            {
                throw NotFound("no phone " + e164);
            }
            List<Phone> phones = user.Profile.PhonesList.Select(p => change(p, Phone.CreateBuilder().SetRawPhoneNumber(p.RawPhoneNumber)
                .SetE164PhoneNumber(p.E164PhoneNumber).SetValidated(p.Validated).SetIsDefault(p.IsDefault).SetValidable(p.Validable)))
                .Where(b => b != null).Select(b => b.Build()).ToList();
            Publish(user, Copy(user.Profile).ClearPhones().AddRangePhones(phones));
        }

        /// <summary>A number in E.164 form: digits after a plus, with the country's calling code when it is given in digits.</summary>
        private static string E164(string number, string countryCode)
        {
            string digits = new string(number.Where(char.IsDigit).ToArray());
            if (!number.TrimStart().StartsWith("+") && countryCode.Length > 0 && countryCode.All(char.IsDigit))
            {
                digits = countryCode + digits.TrimStart('0');
            }
            return "+" + digits;
        }

        private static Profile.Builder Copy(Profile p)
        {
            Profile.Builder b = Profile.CreateBuilder().SetVersion(p.Version).SetNickname(p.Nickname).SetFirstname(p.Firstname)
                .SetLastname(p.Lastname).SetStatus(p.Status).SetCountry(p.Country).SetCity(p.City).SetCompany(p.Company)
                .SetJobTitle(p.JobTitle).SetCityEditable(true).SetCountryEditable(true).SetCompanyEditable(true).SetJobTitleEditable(true)
                .AddRangeEmails(p.EmailsList).AddRangePhones(p.PhonesList);
            return p.HasPhotoId ? b.SetPhotoId(p.PhotoId) : b;
        }
    }
}
