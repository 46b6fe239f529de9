/*
 * AutoMapper converter from the protocol PresenceStatus to the domain PresenceType, delegating the
 * mapping to the ToPresenceType extension.
 */
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain;
using System;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class PresenceConverter: TypeConverter<PresenceStatus, PresenceType>
    {
        protected override PresenceType ConvertCore(PresenceStatus source)
        {
            return source.ToPresenceType();
        }
    }
}
