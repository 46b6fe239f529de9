namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Handles one request that returns a response. BeforeHandle, Handle and AfterHandle run in
    /// that order on the same instance; AfterHandle runs only when Handle succeeded. TResult is
    /// nominal: the caller receives whatever Handle returns.
    /// </summary>
    public abstract class RequestHandler<TRequest, TResult> : IRequestHandler<TRequest>, IHandlerInvoker
        where TRequest : RequestBase
        where TResult : Response
    {
        public virtual void BeforeHandle(TRequest request)
        {
        }

        public abstract Response Handle(TRequest request);

        public virtual void AfterHandle(TRequest request)
        {
        }

        Response IHandlerInvoker.Invoke(object request)
        {
            TRequest typed = (TRequest)request;
            BeforeHandle(typed);
            Response response = Handle(typed);
            AfterHandle(typed);
            return response;
        }
    }
}
