/*
 * Picks the concrete participant class when AutoMapper maps a ScheduledMeetParticipant to the
 * IScheduledParticipant interface, then passes the field mapping back to the same mapper through
 * the context.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class ScheduledParticipantConverter : ITypeConverter<ScheduledMeetParticipant, IScheduledParticipant>
    {
        public IScheduledParticipant Convert(ScheduledMeetParticipant source, IScheduledParticipant destination, ResolutionContext context)
        {
            IScheduledParticipant p = null;
            // A missing profile, or a profile whose UserId bytes are empty, gives an external
            // participant; otherwise the Dalsavik variant with a user profile is built.
            if (source.Profile == null || source.Profile.UserId.IsEmpty)
            {
                p = context.Mapper.Map<ScheduledExternalParticipant>(source);
            }
            else
            {
                p = context.Mapper.Map<ScheduledDalsavikParticipant>(source);
            }
            return p;
        }
    }
}
