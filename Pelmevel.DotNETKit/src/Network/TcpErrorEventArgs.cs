namespace Pelmevel.DotNETKit.Network
{
    using System;

    /// <summary>
    /// Eventt Args for Error Connection.
    /// </summary>
    public class TcpErrorEventArgs : EventArgs
    {        
        /// <summary>
        /// Exception received.
        /// </summary>
        public Exception Error { get; set; }        
    }
}
