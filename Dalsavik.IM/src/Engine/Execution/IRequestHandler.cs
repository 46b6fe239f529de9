namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Service under which the handler of TRequest is registered and resolved.
    /// </summary>
    public interface IRequestHandler<TRequest> where TRequest : RequestBase
    {
    }
}
