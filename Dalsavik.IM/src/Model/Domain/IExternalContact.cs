/*
 * Returns phone numbers and emails as List, so a caller holding one can change its contents.
 */
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain
{
    public interface IExternalContact
    {
        Guid Id { get; }
        string NickName { get; }
        List<string> PhoneNumbers { get; }
        List<string> Emails { get; }
    }
}
