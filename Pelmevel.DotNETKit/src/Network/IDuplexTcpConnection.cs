namespace Pelmevel.DotNETKit.Network
{
    using System;

    /// <summary>
    /// Interface for Duplex Connection.
    /// </summary>
    /// <typeparam name="TMessageDown">Message Down Connection.</typeparam>
    /// <typeparam name="TMessageUp">Message Up Connection.</typeparam>
    public interface IDuplexTcpConnection<in TMessageDown, TMessageUp> : IOneWayTcpConnection<TMessageDown>
        where TMessageDown : class
        where TMessageUp : class
    {
        /// <summary>
        /// Method fire when receive message from one way connection.
        /// </summary>
        event EventHandler<TcpMessageEventArgs<TMessageUp>> OnMessage;
    }
}
