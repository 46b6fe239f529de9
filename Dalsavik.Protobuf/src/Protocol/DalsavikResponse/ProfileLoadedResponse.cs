// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ProfileLoadedResponse : GeneratedMessage<ProfileLoadedResponse, ProfileLoadedResponse.Builder> {
    /// <summary>
    /// Profiles are repeated field 1 of ContactProfile, read as a list with no Has property.
    /// </summary>
    [F(1)] public IList<ContactProfile> ProfilesList => GetList<ContactProfile>(1);
    internal sealed class Builder : GeneratedBuilder<ProfileLoadedResponse, Builder> {
      /// <summary>
      /// AddProfiles appends one, AddRangeProfiles several and ClearProfiles empties the list, all
      /// on field 1.
      /// </summary>
      public Builder AddProfiles(ContactProfile value) => Add(1, value);
      public Builder AddRangeProfiles(IEnumerable<ContactProfile> values) => AddRange(1, values);
      public Builder ClearProfiles() => Clear(1);
    }
  }
}
