namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Base of the requests that return nothing; each request type has exactly one
    /// OneWayRequestHandler.
    /// </summary>
    public abstract class OneWayRequest
    {
    }
}
