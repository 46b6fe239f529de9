// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Profile : GeneratedMessage<Profile, Profile.Builder> {
    /// <summary>
    /// Version (1) is a long kept with the profile data. Every scalar here keeps one number shared
    /// by F, Get, Has and the builder's Set, and each must match client-common.proto.
    /// </summary>
    [F(1)] public long Version => Get<long>(1);
    public bool HasVersion => Has(1);
    [F(2)] public string Nickname => Get<string>(2);
    public bool HasNickname => Has(2);
    [F(3)] public string Firstname => Get<string>(3);
    public bool HasFirstname => Has(3);
    [F(4)] public string Lastname => Get<string>(4);
    public bool HasLastname => Has(4);
    [F(5)] public ByteString PhotoId => Get<ByteString>(5);
    public bool HasPhotoId => Has(5);
    [F(6)] public string Status => Get<string>(6);
    public bool HasStatus => Has(6);
    [F(7)] public string Country => Get<string>(7);
    public bool HasCountry => Has(7);
    [F(8)] public string City => Get<string>(8);
    public bool HasCity => Has(8);
    [F(9)] public string Company => Get<string>(9);
    public bool HasCompany => Has(9);
    [F(10)] public string JobTitle => Get<string>(10);
    public bool HasJobTitle => Has(10);
    /// <summary>
    /// Fields 11 to 14 are booleans named after City (8), Country (7), Company (9) and JobTitle
    /// (10). HasCityEditable, not CityEditable alone, shows whether the flag was sent at all.
    /// </summary>
    [F(11)] public bool CityEditable => Get<bool>(11);
    public bool HasCityEditable => Has(11);
    [F(12)] public bool CountryEditable => Get<bool>(12);
    public bool HasCountryEditable => Has(12);
    [F(13)] public bool CompanyEditable => Get<bool>(13);
    public bool HasCompanyEditable => Has(13);
    [F(14)] public bool JobTitleEditable => Get<bool>(14);
    public bool HasJobTitleEditable => Has(14);
    /// <summary>
    /// Emails (15) and Phones (16) are repeated and have no Has check, so an empty list is seen
    /// through its Count.
    /// </summary>
    [F(15)] public IList<Email> EmailsList => GetList<Email>(15);
    [F(16)] public IList<Phone> PhonesList => GetList<Phone>(16);
    /// <summary>
    /// Every builder method returns a Builder, so calls chain, for example
    /// SetNickname(n).SetCity(c).AddEmails(e). The numbers in the setters must match the getters
    /// above.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<Profile, Builder> {
      public Builder SetVersion(long value) => Set(1, value);
      public Builder SetNickname(string value) => Set(2, value);
      public Builder SetFirstname(string value) => Set(3, value);
      public Builder SetLastname(string value) => Set(4, value);
      public Builder SetPhotoId(ByteString value) => Set(5, value);
      public Builder SetStatus(string value) => Set(6, value);
      public Builder SetCountry(string value) => Set(7, value);
      public Builder SetCity(string value) => Set(8, value);
      public Builder SetCompany(string value) => Set(9, value);
      public Builder SetJobTitle(string value) => Set(10, value);
      /// <summary>
      /// The Editable setters write numbers 11 to 14, not the numbers of the fields they are named
      /// after.
      /// </summary>
      public Builder SetCityEditable(bool value) => Set(11, value);
      public Builder SetCountryEditable(bool value) => Set(12, value);
      public Builder SetCompanyEditable(bool value) => Set(13, value);
      public Builder SetJobTitleEditable(bool value) => Set(14, value);
      public Builder AddEmails(Email value) => Add(15, value);
      public Builder AddRangeEmails(IEnumerable<Email> values) => AddRange(15, values);
      public Builder ClearEmails() => Clear(15);
      public Builder AddPhones(Phone value) => Add(16, value);
      public Builder AddRangePhones(IEnumerable<Phone> values) => AddRange(16, values);
      public Builder ClearPhones() => Clear(16);
    }
  }
}
