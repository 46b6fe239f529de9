/*
 * AutoMapper converter between the protocol and domain MeetingEventType enums. Because the two
 * share a name, each is fully qualified, and the ToApi extension does the translation.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class MeetingEventTypeConverter : TypeConverter<Protobuf.Protocol.MeetingEventType, Dalsavik.IM.Model.Domain.Meetings.MeetingEventType>
    {
        protected override Dalsavik.IM.Model.Domain.Meetings.MeetingEventType ConvertCore(Protobuf.Protocol.MeetingEventType source)
        {
            return source.ToApi();
        }
    }
}
