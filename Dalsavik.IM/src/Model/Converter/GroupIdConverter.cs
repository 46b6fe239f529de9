/*
 * Builds a domain GroupId from its protocol counterpart for AutoMapper: the id bytes become a Guid
 * through ToGuid, and the protocol type is mapped through ToGroupType.
 */
using System;
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Domain;
using AutoMapper;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class GroupIdConverter: TypeConverter<Dalsavik.Protobuf.Protocol.GroupId, Domain.GroupId>
    {
        protected override Domain.GroupId ConvertCore(Dalsavik.Protobuf.Protocol.GroupId source)
        {
            return new Domain.GroupId
                (
                    source.Id.ToGuid(),
                    source.Type.ToGroupType()
                );
        }
    }
}
