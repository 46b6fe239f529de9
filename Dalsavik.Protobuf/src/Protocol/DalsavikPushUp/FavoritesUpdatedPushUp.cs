// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class FavoritesUpdatedPushUp : GeneratedMessage<FavoritesUpdatedPushUp, FavoritesUpdatedPushUp.Builder> {
    /// <summary>
    /// Favorite entries repeat under key 1, and there is no Has accessor, so callers check the
    /// list's contents instead.
    /// </summary>
    [F(1)] public IList<Favorite> FavoritesList => GetList<Favorite>(1);
    internal sealed class Builder : GeneratedBuilder<FavoritesUpdatedPushUp, Builder> {
      /// <summary>
      /// The builder appends one entry, appends many, or clears key 1, and each of these returns a
      /// Builder for chaining.
      /// </summary>
      public Builder AddFavorites(Favorite value) => Add(1, value);
      public Builder AddRangeFavorites(IEnumerable<Favorite> values) => AddRange(1, values);
      public Builder ClearFavorites() => Clear(1);
    }
  }
}
