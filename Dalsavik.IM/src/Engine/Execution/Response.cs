namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Base of every result. A dispatcher sets Exception when the handler failed.
    /// </summary>
    public class Response
    {
        public ExceptionInfo Exception { get; set; }
    }
}
