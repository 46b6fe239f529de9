// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DemoConferenceCreatedResponse : GeneratedMessage<DemoConferenceCreatedResponse, DemoConferenceCreatedResponse.Builder> {
    /// <summary>
    /// Numbers differ from ConferenceCreatedResponse: host is 1, port 2 and id 3 here, against id
    /// 1, host 3 and port 4 there. There is also no token or invitation list, so values cannot be
    /// copied across by field number.
    /// </summary>
    [F(1)] public string ConferenceManagerHost => Get<string>(1);
    public bool HasConferenceManagerHost => Has(1);
    [F(2)] public int ConferenceManagerPort => Get<int>(2);
    public bool HasConferenceManagerPort => Has(2);
    [F(3)] public ByteString ConferenceId => Get<ByteString>(3);
    public bool HasConferenceId => Has(3);
    internal sealed class Builder : GeneratedBuilder<DemoConferenceCreatedResponse, Builder> {
      public Builder SetConferenceManagerHost(string value) => Set(1, value);
      public Builder SetConferenceManagerPort(int value) => Set(2, value);
      public Builder SetConferenceId(ByteString value) => Set(3, value);
    }
  }
}
