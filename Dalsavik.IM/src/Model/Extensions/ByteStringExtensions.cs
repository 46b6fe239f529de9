using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;

namespace Dalsavik.IM.Model.Extensions
{
    /// <summary>
    /// Ids travel on the wire as the 16 bytes of the Guid (Guid.ToByteArray order).
    /// </summary>
    internal static class ByteStringExtensions
    {
        /// <summary>
        /// Guid.Empty gives sixteen zero bytes, not ByteString.Empty.
        /// </summary>
        public static ByteString ToByteString(this Guid guid)
        {
            return ByteString.CopyFrom(guid.ToByteArray());
        }

        public static IEnumerable<ByteString> ToByteString(this IEnumerable<Guid> guids)
        {
            return guids.Select(guid => guid.ToByteString()).ToList();
        }

        /// <summary>
        /// An absent (empty) id reads as Guid.Empty.
        /// </summary>
        public static Guid ToGuid(this ByteString bytes)
        {
            return bytes.IsEmpty ? Guid.Empty : new Guid(bytes.ToByteArray());
        }
    }
}
