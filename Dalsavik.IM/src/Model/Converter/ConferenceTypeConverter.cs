/*
 * AutoMapper converter from the protocol ConferenceType to the domain ConferenceType of the same
 * name. The ToApi extension does the actual translation.
 */
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Converter
{
    internal class ConferenceTypeConverter : TypeConverter<Protobuf.Protocol.ConferenceType, Domain.ConferenceType>
    {
        protected override Domain.ConferenceType ConvertCore(Protobuf.Protocol.ConferenceType source)
        {
            return source.ToApi();
        }
    }
}
