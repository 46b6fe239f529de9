// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Favorite : GeneratedMessage<Favorite, Favorite.Builder> {
    /// <summary>
    /// Type at field 1 is a FavoriteType and FavoriteId at field 2 is a ByteString, each with a Has
    /// check.
    /// </summary>
    [F(1)] public FavoriteType Type => Get<FavoriteType>(1);
    public bool HasType => Has(1);
    [F(2)] public ByteString FavoriteId => Get<ByteString>(2);
    public bool HasFavoriteId => Has(2);
    /// <summary>
    /// IdsList is a repeated ByteString at field 3 with no Has check. The Builder changes it only
    /// through AddIds, AddRangeIds and ClearIds. Nothing here keeps FavoriteId out of the list or
    /// removes duplicates.
    /// </summary>
    [F(3)] public IList<ByteString> IdsList => GetList<ByteString>(3);
    internal sealed class Builder : GeneratedBuilder<Favorite, Builder> {
      public Builder SetType(FavoriteType value) => Set(1, value);
      public Builder SetFavoriteId(ByteString value) => Set(2, value);
      public Builder AddIds(ByteString value) => Add(3, value);
      public Builder AddRangeIds(IEnumerable<ByteString> values) => AddRange(3, values);
      public Builder ClearIds() => Clear(3);
    }
  }
}
