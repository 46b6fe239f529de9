/*
 * AutoMapper converter that turns a protobuf ByteString into a byte array through its ToByteArray
 * method.
 */
using System;
using AutoMapper;
using Google.ProtocolBuffers;

namespace Dalsavik.IM.Model.Converter
{
    internal class ByteArrayConverter : TypeConverter<ByteString, Byte[]>
    {
        protected override byte[] ConvertCore(ByteString source)
        {
            return source.ToByteArray();
        }
    }
}
