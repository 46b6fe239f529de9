/*
 * AutoMapper converter from the protocol GroupType to the domain GroupType, delegating entirely to
 * the ToGroupType extension so the same rules apply everywhere.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class GroupTypeConverter: TypeConverter<Dalsavik.Protobuf.Protocol.GroupType, Domain.GroupType>
    {
        protected override Domain.GroupType ConvertCore(Dalsavik.Protobuf.Protocol.GroupType source)
        {
            return source.ToGroupType();
        }
    }
}
