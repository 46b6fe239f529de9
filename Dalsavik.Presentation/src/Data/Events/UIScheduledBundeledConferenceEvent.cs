/*
 * Bundle item for scheduled conferences, exposing how many are bundled. Update re-runs the base
 * copy and then reads the count from Params.
 */
using Dalsavik.IM.Model.Domain.Events;
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.Data.Events
{
  public class UIScheduledBundeledConferenceEvent : UIBundeledEvent
  {
    internal UIScheduledBundeledConferenceEvent(IEvent evt)
      :
      base(evt)
    {
    }
    public const string NbBundeledPropertyName = "NbBundeled";
    private int m_NbBundeled;
    public int NbBundeled
    {
      get
      {
        return m_NbBundeled;
      }

      private set
      {
        if (m_NbBundeled == value)
        {
          return;
        }

        m_NbBundeled = value;
        RaisePropertyChanged(NbBundeledPropertyName);
      }
    }

    internal override void Update(IEvent evt)
    {
      base.Update(evt);

      string val = null;
      // The key is "NbScheduledConference". If it is missing, the count becomes 0; if its value is
      // not numeric, int.Parse throws.
      NbBundeled = Params.TryGetValue("NbScheduledConference", out val) ? int.Parse(val) : 0;
    }
  }
}
