// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoginWithTokenRequest : GeneratedMessage<LoginWithTokenRequest, LoginWithTokenRequest.Builder> {
    /// <summary>
    /// Token is first, so Timezone, Locale and DeviceIdentifier sit one number lower than in
    /// LoginRequest (3, 4, 5 there; 2, 3, 4 here). Do not copy numbers between the two when
    /// editing.
    /// </summary>
    [F(1)] public ByteString Token => Get<ByteString>(1);
    public bool HasToken => Has(1);
    [F(2)] public string Timezone => Get<string>(2);
    public bool HasTimezone => Has(2);
    [F(3)] public string Locale => Get<string>(3);
    public bool HasLocale => Has(3);
    [F(4)] public string DeviceIdentifier => Get<string>(4);
    public bool HasDeviceIdentifier => Has(4);
    /// <summary>
    /// DeviceType here names a type outside this class, not LoginRequest.Types.DeviceType. Values
    /// of the two are distinct enum types and need a cast to move between them.
    /// </summary>
    [F(5)] public DeviceType DeviceType => Get<DeviceType>(5);
    public bool HasDeviceType => Has(5);
    internal sealed class Builder : GeneratedBuilder<LoginWithTokenRequest, Builder> {
      public Builder SetToken(ByteString value) => Set(1, value);
      public Builder SetTimezone(string value) => Set(2, value);
      public Builder SetLocale(string value) => Set(3, value);
      public Builder SetDeviceIdentifier(string value) => Set(4, value);
      public Builder SetDeviceType(DeviceType value) => Set(5, value);
    }
  }
}
