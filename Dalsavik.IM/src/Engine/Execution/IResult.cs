namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Marks the responses that can be handed to an asynchronous callback.
    /// </summary>
    public interface IResult
    {
    }
}
