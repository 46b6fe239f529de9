namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Handles one request that returns nothing. BeforeHandle, Handle and AfterHandle run in that
    /// order on the same instance; AfterHandle runs only when Handle succeeded.
    /// </summary>
    public abstract class OneWayRequestHandler<TRequest> : IOneWayRequestHandler<TRequest>, IHandlerInvoker
        where TRequest : OneWayRequest
    {
        public virtual void BeforeHandle(TRequest request)
        {
        }

        public abstract void Handle(TRequest request);

        public virtual void AfterHandle(TRequest request)
        {
        }

        Response IHandlerInvoker.Invoke(object request)
        {
            TRequest typed = (TRequest)request;
            BeforeHandle(typed);
            Handle(typed);
            AfterHandle(typed);
            return null;
        }
    }
}
