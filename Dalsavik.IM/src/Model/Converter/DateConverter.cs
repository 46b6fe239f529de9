/*
 * AutoMapper converter that turns a long timestamp into a local DateTime through the
 * ToLocalDateTime extension.
 */
using System;
using AutoMapper;
using Dalsavik.IM.Model.Extensions;

namespace Dalsavik.IM.Model.Converter
{
    class DateConverter : TypeConverter<long, DateTime>
    {
        protected override DateTime ConvertCore(long source)
        {
            return source.ToLocalDateTime();
        }
    }
}
