/*
 * AutoMapper converter from the protocol ShortProfileType to the domain ProfileType, delegating to
 * the ToProfileType extension.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class ProfileTypeConverter : TypeConverter<ShortProfileType, Domain.ProfileType>
    {
        protected override Domain.ProfileType ConvertCore(ShortProfileType source)
        {
            return source.ToProfileType();
        }
    }
}
