// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RegisterUserRequest : GeneratedMessage<RegisterUserRequest, RegisterUserRequest.Builder> {
    /// <summary>
    /// There are twelve fields, numbered 1 through 12 in declaration order. Each getter, its Has
    /// flag and its setter share one number; for example, Country is 9 in all three. Renumbering
    /// one of them without the others splits the read from the write.
    /// </summary>
    [F(1)] public string Mail => Get<string>(1);
    public bool HasMail => Has(1);
    /// <summary>
    /// DeviceType comes second here and uses the DeviceType from outside the class. LoginRequest
    /// puts its device type at 6 and uses its own nested enum, so the two differ in both type and
    /// position.
    /// </summary>
    [F(2)] public DeviceType DeviceType => Get<DeviceType>(2);
    public bool HasDeviceType => Has(2);
    [F(3)] public string Timezone => Get<string>(3);
    public bool HasTimezone => Has(3);
    [F(4)] public string Locale => Get<string>(4);
    public bool HasLocale => Has(4);
    /// <summary>
    /// Password is a ByteString, as in LoginRequest, but it sits at number 5 instead of 2.
    /// </summary>
    [F(5)] public ByteString Password => Get<ByteString>(5);
    public bool HasPassword => Has(5);
    [F(6)] public string Nickname => Get<string>(6);
    public bool HasNickname => Has(6);
    [F(7)] public string Lastname => Get<string>(7);
    public bool HasLastname => Has(7);
    [F(8)] public string Firstname => Get<string>(8);
    public bool HasFirstname => Has(8);
    [F(9)] public string Country => Get<string>(9);
    public bool HasCountry => Has(9);
    [F(10)] public string City => Get<string>(10);
    public bool HasCity => Has(10);
    [F(11)] public string Company => Get<string>(11);
    public bool HasCompany => Has(11);
    [F(12)] public string JobTitle => Get<string>(12);
    public bool HasJobTitle => Has(12);
    /// <summary>
    /// Every setter returns the builder, so a whole registration can be assembled in one chain of
    /// calls.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<RegisterUserRequest, Builder> {
      public Builder SetMail(string value) => Set(1, value);
      public Builder SetDeviceType(DeviceType value) => Set(2, value);
      public Builder SetTimezone(string value) => Set(3, value);
      public Builder SetLocale(string value) => Set(4, value);
      public Builder SetPassword(ByteString value) => Set(5, value);
      public Builder SetNickname(string value) => Set(6, value);
      public Builder SetLastname(string value) => Set(7, value);
      public Builder SetFirstname(string value) => Set(8, value);
      public Builder SetCountry(string value) => Set(9, value);
      public Builder SetCity(string value) => Set(10, value);
      public Builder SetCompany(string value) => Set(11, value);
      public Builder SetJobTitle(string value) => Set(12, value);
    }
  }
}
