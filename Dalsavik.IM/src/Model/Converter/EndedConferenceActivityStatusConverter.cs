/*
 * Maps the protocol status of an ended conference onto the domain EndedConferenceHistoryStatus for
 * AutoMapper, case by case for ATTENDED, MISSED and CANCELLED.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.Protobuf.Protocol;
using EndedConferenceActivityStatus = Dalsavik.Protobuf.Protocol.EndedConferenceActivityStatus;

namespace Dalsavik.IM.Model.Converter
{
    class EndedConferenceActivityStatusConverter : TypeConverter<EndedConferenceActivityStatus, EndedConferenceHistoryStatus>
    {
        protected override EndedConferenceHistoryStatus ConvertCore(EndedConferenceActivityStatus source)
        {
            switch (source)
            {
                case EndedConferenceActivityStatus.ATTENDED: return EndedConferenceHistoryStatus.ATTENDED;
                case EndedConferenceActivityStatus.MISSED: return EndedConferenceHistoryStatus.MISSED;
                case EndedConferenceActivityStatus.CANCELLED: return EndedConferenceHistoryStatus.CANCELLED;
                // Any value outside the three named cases falls back to MISSED instead of
                // throwing.
                default: return EndedConferenceHistoryStatus.MISSED;
            }
        }
    }
}
