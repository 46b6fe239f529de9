namespace Dalsavik.IM.Model.Domain
{
    public interface IExternalEventItem
    {
        string Label { get; }

        void Resend();
    }
}
