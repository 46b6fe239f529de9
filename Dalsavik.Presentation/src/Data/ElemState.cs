/*
 * Lifecycle states of an editable element: validation progress, creation and deletion.
 */
namespace Dalsavik.Presentation.Data
{
    public enum ElemState
    {
        Default,
        Validated,
        Validating,
        NotValidable,
        Creating,
        Deleting
    }
}
