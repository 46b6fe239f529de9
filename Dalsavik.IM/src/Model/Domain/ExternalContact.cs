/*
 * Holds an outside contact: id, nickname, and phone and email lists, all settable only inside the
 * assembly.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;

namespace Dalsavik.IM.Model.Domain
{
  internal class ExternalContact : IExternalContact
  {
    public Guid         Id           { get; internal set; }
    public string       NickName     { get; internal set; }
    public List<string> PhoneNumbers { get; internal set; }
    public List<string> Emails       { get; internal set; }
  }
}
