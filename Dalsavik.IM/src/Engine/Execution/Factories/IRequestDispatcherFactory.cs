namespace Dalsavik.IM.Engine.Execution.Factories
{
    /// <summary>
    /// Typed factory (Windsor) of the synchronous dispatcher.
    /// </summary>
    public interface IRequestDispatcherFactory
    {
        IRequestDispatcher Create();

        void Destroy(IRequestDispatcher dispatcher);
    }
}
