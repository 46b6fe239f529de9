// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceParticipant : GeneratedMessage<ConferenceParticipant, ConferenceParticipant.Builder> {
    /// <summary>
    /// Each of the three fields has its own Has property, so a participant can carry a user id with
    /// no status or device type. Status and DeviceType come from fields 2 and 3.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public ParticipantStatus Status => Get<ParticipantStatus>(2);
    public bool HasStatus => Has(2);
    [F(3)] public DeviceType DeviceType => Get<DeviceType>(3);
    public bool HasDeviceType => Has(3);
    internal sealed class Builder : GeneratedBuilder<ConferenceParticipant, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetStatus(ParticipantStatus value) => Set(2, value);
      public Builder SetDeviceType(DeviceType value) => Set(3, value);
    }
  }
}
