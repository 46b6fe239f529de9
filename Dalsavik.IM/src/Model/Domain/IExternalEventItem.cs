/*
 * Resend takes no callback, so callers get no outcome back.
 */
namespace Dalsavik.IM.Model.Domain
{
    public interface IExternalEventItem
    {
        void Resend();
    }
}
