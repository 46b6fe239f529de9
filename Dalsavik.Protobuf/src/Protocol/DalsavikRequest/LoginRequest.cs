// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoginRequest : GeneratedMessage<LoginRequest, LoginRequest.Builder> {
    /// <summary>
    /// The enum sits inside Types because the class also has a property named DeviceType, and C#
    /// forbids a nested type and a member from sharing one name.
    /// </summary>
    internal static class Types {
      internal enum DeviceType {
        /// <summary>
        /// WINDOWS is the only member and has value 0, so default(Types.DeviceType) is also
        /// WINDOWS.
        /// </summary>
        WINDOWS = 0,
      }
    }
    [F(1)] public string Login => Get<string>(1);
    public bool HasLogin => Has(1);
    /// <summary>
    /// The password is carried as raw bytes in a ByteString rather than as a string, so callers
    /// pass already-encoded bytes.
    /// </summary>
    [F(2)] public ByteString Password => Get<ByteString>(2);
    public bool HasPassword => Has(2);
    [F(3)] public string Timezone => Get<string>(3);
    public bool HasTimezone => Has(3);
    [F(4)] public string Locale => Get<string>(4);
    public bool HasLocale => Has(4);
    [F(5)] public string DeviceIdentifier => Get<string>(5);
    public bool HasDeviceIdentifier => Has(5);
    /// <summary>
    /// The property returns the nested Types.DeviceType at number 6, the last field here, whereas
    /// RegisterUserRequest keeps its device type at number 2.
    /// </summary>
    [F(6)] public Types.DeviceType DeviceType => Get<Types.DeviceType>(6);
    public bool HasDeviceType => Has(6);
    internal sealed class Builder : GeneratedBuilder<LoginRequest, Builder> {
      public Builder SetLogin(string value) => Set(1, value);
      public Builder SetPassword(ByteString value) => Set(2, value);
      public Builder SetTimezone(string value) => Set(3, value);
      public Builder SetLocale(string value) => Set(4, value);
      public Builder SetDeviceIdentifier(string value) => Set(5, value);
      public Builder SetDeviceType(Types.DeviceType value) => Set(6, value);
    }
  }
}
