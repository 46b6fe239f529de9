namespace Dalsavik.IM.Engine.Execution.Factories
{
    /// <summary>
    /// Typed factory (Windsor) of the asynchronous dispatcher.
    /// </summary>
    public interface IAsyncRequestDispatcherFactory
    {
        IAsyncRequestDispatcher Create();

        void Destroy(IAsyncRequestDispatcher dispatcher);
    }
}
