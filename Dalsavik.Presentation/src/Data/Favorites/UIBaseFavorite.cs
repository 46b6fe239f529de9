/*
 * Abstract base for favorite items; each subclass defines IsValid.
 */
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.Data.Favorites
{
  public abstract class UIBaseFavorite : ObservableObject
  {
    protected UIBaseFavorite()
    {
    }

    public abstract bool IsValid { get; }
  }
}
