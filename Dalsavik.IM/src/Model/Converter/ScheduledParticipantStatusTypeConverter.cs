/*
 * Maps the protocol reply status of a scheduled meeting participant onto the domain
 * ScheduledParticipantStatus.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class ScheduledParticipantStatusTypeConverter : TypeConverter<ScheduledMeetParticipantStatus, ScheduledParticipantStatus>
    {
        protected override ScheduledParticipantStatus ConvertCore(ScheduledMeetParticipantStatus source)
        {
            switch (source)
            {
                // NEEDS_ACTION is shown as Pending.
                case ScheduledMeetParticipantStatus.NEEDS_ACTION: return ScheduledParticipantStatus.Pending;
                case ScheduledMeetParticipantStatus.ACCEPTED: return ScheduledParticipantStatus.Accepted;
                case ScheduledMeetParticipantStatus.DECLINED: return ScheduledParticipantStatus.Declined;
                // Unrecognised values also count as Pending, so the converter never throws.
                default: return ScheduledParticipantStatus.Pending;
            }
        }
    }
}
