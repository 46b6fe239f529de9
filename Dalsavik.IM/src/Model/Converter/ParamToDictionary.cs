/*
 * AutoMapper converter that flattens protocol Param key/value pairs into a string dictionary. A
 * null input converts to null.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class ParamToDictionary : TypeConverter<IList<Param>, Dictionary<string, string>>
    {
        protected override Dictionary<string, string> ConvertCore(IList<Param> source)
        {
            if (source == null)
                return null;

            var dict = new Dictionary<string, string>();
            foreach (var param in source)
            {
                // Assigning through the indexer lets a repeated key overwrite the earlier one, so
                // pairs (a,1) then (a,2) give a=2.
                dict[param.Key] = param.Value;
            }

            return dict;
        }
    }
}
