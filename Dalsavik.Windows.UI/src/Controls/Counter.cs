/*
 * Holds a count, set only by the constructor, for display through CounterTemplate.
 */
using Dalsavik.Presentation.Data;
namespace Dalsavik.Windows.UI.Controls
{
  public class Counter
  {
    public Counter(int nb)
    {
      this.Nb = nb;
    }

    public int Nb { get; private set; }
  }
}
