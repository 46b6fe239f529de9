namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Base of the requests that return a Response; each request type has exactly one
    /// RequestHandler.
    /// </summary>
    public abstract class RequestBase
    {
    }
}
