/*
 * AutoMapper converter from the protocol FavoriteType to the domain FavoriteType, mapping CONTACT
 * and GROUP explicitly.
 */
using AutoMapper;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Converter
{
    internal class FavoriteTypeConverter : TypeConverter<FavoriteType, Domain.FavoriteType>
    {
        protected override Domain.FavoriteType ConvertCore(FavoriteType source)
        {
            switch (source)
            {
                case FavoriteType.CONTACT:
                    return Model.Domain.FavoriteType.Contact;
                case FavoriteType.GROUP:
                    return Dalsavik.IM.Model.Domain.FavoriteType.Group;
            }

            // Any other value falls back to Contact, so every input yields a domain value.
            return Dalsavik.IM.Model.Domain.FavoriteType.Contact;
        }
    }
}
