// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LinkedAccountGetResponse : GeneratedMessage<LinkedAccountGetResponse, LinkedAccountGetResponse.Builder> {
    /// <summary>
    /// Types holds the nested LinkedAccount message; its field numbers 1 and 2 are counted apart
    /// from the outer message's own 1 and 2.
    /// </summary>
    internal static class Types {
      internal sealed partial class LinkedAccount : GeneratedMessage<LinkedAccount, LinkedAccount.Builder> {
        [F(1)] public string SocialNetworkAccountId => Get<string>(1);
        public bool HasSocialNetworkAccountId => Has(1);
        /// <summary>
        /// ShortProfile is a nested message in field 2 of LinkedAccount, with HasShortProfile on
        /// the same number.
        /// </summary>
        [F(2)] public ShortProfile ShortProfile => Get<ShortProfile>(2);
        public bool HasShortProfile => Has(2);
        internal sealed class Builder : GeneratedBuilder<LinkedAccount, Builder> {
          public Builder SetSocialNetworkAccountId(string value) => Set(1, value);
          public Builder SetShortProfile(ShortProfile value) => Set(2, value);
        }
      }
    }
    /// <summary>
    /// The outer message has a single string in field 1 and a repeated list of LinkedAccount
    /// entries in field 2.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    [F(2)] public IList<Types.LinkedAccount> LinkedAccountsList => GetList<Types.LinkedAccount>(2);
    internal sealed class Builder : GeneratedBuilder<LinkedAccountGetResponse, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      /// <summary>
      /// Add, AddRange and Clear all act on field 2 and take the nested Types.LinkedAccount, not a
      /// top-level type.
      /// </summary>
      public Builder AddLinkedAccounts(Types.LinkedAccount value) => Add(2, value);
      public Builder AddRangeLinkedAccounts(IEnumerable<Types.LinkedAccount> values) => AddRange(2, values);
      public Builder ClearLinkedAccounts() => Clear(2);
    }
  }
}
