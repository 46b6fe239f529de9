/*
 * AutoMapper converter from the wire ParticipantStatus to the domain ConferenceUserStatus,
 * translating four named states one to one.
 */
using AutoMapper;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class ConferenceUserStatusConverter : TypeConverter<ParticipantStatus, ConferenceUserStatus>
    {
        protected override ConferenceUserStatus ConvertCore(ParticipantStatus source)
        {
            switch (source)
            {
                // The domain spelling ONAIR differs from the protocol's ON_AIR.
                case ParticipantStatus.ON_AIR:
                    return ConferenceUserStatus.ONAIR;

                case ParticipantStatus.LATER:
                    return ConferenceUserStatus.LATER;

                case ParticipantStatus.LEFT:
                    return ConferenceUserStatus.LEFT;

                case ParticipantStatus.DECLINE:
                    return ConferenceUserStatus.DECLINE;

                // Every other ParticipantStatus value, named or not, becomes IN_PROGRESS, so the
                // conversion never throws.
                default:
                    return ConferenceUserStatus.IN_PROGRESS;
            }
        }
    }
}
