/*
 * AutoMapper converter from the protocol ExternalNetwork to the domain ExternalNetworkType; it
 * hands all of the work to ExternalNetworkExtentions.ToExternalNetworkType, so the mapping rules
 * live there.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class ExternalNetworkTypeConverter : TypeConverter<ExternalNetwork, ExternalNetworkType>
    {
        protected override ExternalNetworkType ConvertCore(ExternalNetwork source)
        {
            return ExternalNetworkExtentions.ToExternalNetworkType(source); ;
        }
    }
}
