/*
 * Phone and email event items, each with an assembly-settable Label and the Resend method of
 * IExternalEventItem.
 */
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
  internal class ExternalPhoneEvent : IExternalEventItem
  {
    public string   Label    { get; internal set; }

    public void Resend()
    {
      
    }
  }

  internal class ExternalEmailEvent : IExternalEventItem
  {
    public string Label { get; internal set; }

    public void Resend()
    {
      
    }
  }
}
