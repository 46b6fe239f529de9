// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalLoginRequest : GeneratedMessage<ExternalLoginRequest, ExternalLoginRequest.Builder> {
    /// <summary>
    /// Network, timezone, locale, device identifier and device type fill slots 1 to 5. Each holds a
    /// single value and has its own Has check.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    /// <summary>
    /// Timezone, Locale and DeviceIdentifier are plain strings, and nothing here checks their
    /// format.
    /// </summary>
    [F(2)] public string Timezone => Get<string>(2);
    public bool HasTimezone => Has(2);
    [F(3)] public string Locale => Get<string>(3);
    public bool HasLocale => Has(3);
    [F(4)] public string DeviceIdentifier => Get<string>(4);
    public bool HasDeviceIdentifier => Has(4);
    /// <summary>
    /// DeviceType sits in slot 5 here, but in slot 1 of CreateDemoConferenceRequest and slot 4 of
    /// JoinConferenceRequest. Copy values between these messages by property, not by number.
    /// </summary>
    [F(5)] public DeviceType DeviceType => Get<DeviceType>(5);
    public bool HasDeviceType => Has(5);
    internal sealed class Builder : GeneratedBuilder<ExternalLoginRequest, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
      public Builder SetTimezone(string value) => Set(2, value);
      public Builder SetLocale(string value) => Set(3, value);
      public Builder SetDeviceIdentifier(string value) => Set(4, value);
      public Builder SetDeviceType(DeviceType value) => Set(5, value);
    }
  }
}
