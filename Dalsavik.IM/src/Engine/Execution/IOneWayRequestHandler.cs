namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Service under which the handler of the one-way TRequest is registered and resolved.
    /// </summary>
    public interface IOneWayRequestHandler<TRequest> where TRequest : OneWayRequest
    {
    }
}
