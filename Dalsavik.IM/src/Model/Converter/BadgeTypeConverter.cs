/*
 * AutoMapper type converter that turns a protocol BadgeCounterType into the domain BadgeType by
 * delegating to the ToApi extension.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class BadgeTypeConverter : TypeConverter<BadgeCounterType, BadgeType>
    {
        protected override BadgeType ConvertCore(BadgeCounterType source)
        {
            return source.ToApi();
        }
    }
}
