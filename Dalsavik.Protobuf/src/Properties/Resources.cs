namespace Dalsavik.Protobuf.Properties
{
    /// <summary>
    /// Messages of the messaging layer's exceptions; {0} is the request's displayable output.
    /// </summary>
    internal static class Resources
    {
        internal static string CancellationRequested
        {
            get { return "Cancellation requested while waiting for the response to {0}."; }
        }

        internal static string NoResponseReceived
        {
            get { return "No response received for {0}."; }
        }
    }
}
