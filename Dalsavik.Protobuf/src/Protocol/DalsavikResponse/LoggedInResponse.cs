// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoggedInResponse : GeneratedMessage<LoggedInResponse, LoggedInResponse.Builder> {
    /// <summary>
    /// Each sign-in value sits in its own numbered field, 1 to 6, with a Has property on the same
    /// number; field 7 is a repeated list without one.
    /// </summary>
    [F(1)] public string Login => Get<string>(1);
    public bool HasLogin => Has(1);
    /// <summary>
    /// UserId and SessionId are raw bytes, not text.
    /// </summary>
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public ByteString SessionId => Get<ByteString>(3);
    public bool HasSessionId => Has(3);
    /// <summary>
    /// ServerTimestamp is read as a 64-bit long, so holding it in a narrower type would cut it.
    /// </summary>
    [F(4)] public long ServerTimestamp => Get<long>(4);
    public bool HasServerTimestamp => Has(4);
    [F(5)] public ExternalNetwork Network => Get<ExternalNetwork>(5);
    public bool HasNetwork => Has(5);
    /// <summary>
    /// FirstLogin is a bool in field 6; HasFirstLogin reports Has(6) for that same field.
    /// </summary>
    [F(6)] public bool FirstLogin => Get<bool>(6);
    public bool HasFirstLogin => Has(6);
    [F(7)] public IList<Param> ApplicationParamsList => GetList<Param>(7);
    internal sealed class Builder : GeneratedBuilder<LoggedInResponse, Builder> {
      public Builder SetLogin(string value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      public Builder SetSessionId(ByteString value) => Set(3, value);
      public Builder SetServerTimestamp(long value) => Set(4, value);
      public Builder SetNetwork(ExternalNetwork value) => Set(5, value);
      public Builder SetFirstLogin(bool value) => Set(6, value);
      /// <summary>
      /// Application params are repeated field 7, filled one at a time with AddApplicationParams,
      /// in bulk with AddRangeApplicationParams, or emptied with ClearApplicationParams.
      /// </summary>
      public Builder AddApplicationParams(Param value) => Add(7, value);
      public Builder AddRangeApplicationParams(IEnumerable<Param> values) => AddRange(7, values);
      public Builder ClearApplicationParams() => Clear(7);
    }
  }
}
