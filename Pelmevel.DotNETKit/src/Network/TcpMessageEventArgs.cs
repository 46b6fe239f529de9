namespace Pelmevel.DotNETKit.Network
{
    using System;

    /// <summary>
    /// Event Args for Messages.
    /// </summary>
    /// <typeparam name="TMessage">Message Type.</typeparam>
    public class TcpMessageEventArgs<TMessage> : EventArgs where TMessage : class
    {        
        /// <summary>
        /// Message.
        /// </summary>
        public TMessage Message { get; set; }        
    }
}
