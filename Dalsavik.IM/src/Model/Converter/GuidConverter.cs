/*
 * Lets AutoMapper turn any protobuf ByteString field into a Guid, relying on the ToGuid extension
 * for the byte layout.
 */
using System;
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Domain;
using AutoMapper;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class GuidConverter: TypeConverter<ByteString, Guid>
    {
        protected override Guid ConvertCore(ByteString source)
        {
            return source.ToGuid();
        }
    }
}
