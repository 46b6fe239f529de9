namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Lets a dispatcher run a handler whose request type is known only at run time.
    /// </summary>
    internal interface IHandlerInvoker
    {
        Response Invoke(object request);
    }
}
