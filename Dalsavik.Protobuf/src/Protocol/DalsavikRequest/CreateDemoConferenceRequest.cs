// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateDemoConferenceRequest : GeneratedMessage<CreateDemoConferenceRequest, CreateDemoConferenceRequest.Builder> {
    /// <summary>
    /// Field 1 carries the device type and field 2 the ServerNegociation flag. Each has a Has
    /// partner that reports whether that slot was set, apart from its value.
    /// </summary>
    [F(1)] public DeviceType DeviceType => Get<DeviceType>(1);
    public bool HasDeviceType => Has(1);
    [F(2)] public bool ServerNegociation => Get<bool>(2);
    public bool HasServerNegociation => Has(2);
    internal sealed class Builder : GeneratedBuilder<CreateDemoConferenceRequest, Builder> {
      public Builder SetDeviceType(DeviceType value) => Set(1, value);
      /// <summary>
      /// SetServerNegociation writes slot 2, matching its getter, so keep the two numbers in step.
      /// </summary>
      public Builder SetServerNegociation(bool value) => Set(2, value);
    }
  }
}
