// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsSuggestionPushUp : GeneratedMessage<ContactsSuggestionPushUp, ContactsSuggestionPushUp.Builder> {
    /// <summary>
    /// The only field is repeated field 1 of full ShortProfile messages; unlike the other contact
    /// pushes it carries no ExternalNetwork, group id or timestamp.
    /// </summary>
    [F(1)] public IList<ShortProfile> SuggestedContactsList => GetList<ShortProfile>(1);
    /// <summary>
    /// Clear, add and add-range all return the builder, so the list can be replaced in one chain.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ContactsSuggestionPushUp, Builder> {
      public Builder AddSuggestedContacts(ShortProfile value) => Add(1, value);
      public Builder AddRangeSuggestedContacts(IEnumerable<ShortProfile> values) => AddRange(1, values);
      public Builder ClearSuggestedContacts() => Clear(1);
    }
  }
}
