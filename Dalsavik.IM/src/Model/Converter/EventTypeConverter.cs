/*
 * AutoMapper converter from the protocol EventType to the domain EVENT_TYPE enum. The value
 * translation is delegated to the ToApi extension.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class EventTypeConverter : TypeConverter<EventType, EVENT_TYPE>
    {
        protected override EVENT_TYPE ConvertCore(EventType source)
        {
            return source.ToApi();
        }
    }
}
