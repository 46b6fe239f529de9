namespace Pelmevel.DotNETKit.Network
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security.Authentication;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Abstract class that represent a secured duplex connection.
    /// </summary>
    /// <typeparam name="TMessageUp">Type of the Message Up</typeparam>
    /// <typeparam name="TMessageDown">Type of the Message Down</typeparam>
    public abstract class SecuredDuplexTcpConnection<TMessageUp, TMessageDown> : DuplexTcpConnection<TMessageUp, TMessageDown>
        where TMessageUp : class
        where TMessageDown : class

    {
        /// <summary>
        /// The first type argument fills the base's sent type and the second its received type,
        /// whatever the names here suggest.
        /// </summary>
        private readonly X509Certificate m_certificate;
        private readonly RemoteCertificateValidationCallback m_validationCallback;

        /// <summary>
        /// Constructor protected for create Duplex Connection.
        /// </summary>
        protected SecuredDuplexTcpConnection(X509Certificate certificate, RemoteCertificateValidationCallback validationCallback)
        {
            m_certificate = certificate;
            m_validationCallback = validationCallback;
        }

        /// <summary>
        /// Simple Connection to endpoint.
        /// </summary>
        /// <param name="endPoint">End point to connect.</param>
        /// <param name="connectionTimeout">Timeout to established connection.</param>
        /// <returns></returns>
        protected internal override Stream DoConnect(IPEndPoint endPoint, int connectionTimeout)
        {
            LocalCertificateSelectionCallback selectionHandler = OnLocalCertificateSelection;
            // The TCP connection must be up before the stream can be wrapped; a timeout throws
            // before any TLS work starts.
            m_client.ConnectWithTimeout(endPoint, connectionTimeout);

            // Passing false disposes the network stream together with the SslStream. The given
            // callback decides whether the server certificate is accepted.
            var secureStream = new SslStream(m_client.GetStream(), false, m_validationCallback, selectionHandler, EncryptionPolicy.RequireEncryption);
            // The target host is "address:port", not a DNS name, so any name check happens in the
            // validation callback. Revocation is not checked.
            secureStream.AuthenticateAsClient(endPoint.ToString(), CreateX509CertificateCollection(), SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
            return secureStream;
        }

        private X509CertificateCollection CreateX509CertificateCollection()
        {
            // Always holds exactly one entry, the certificate given to the constructor.
            return new X509CertificateCollection
                {
                    m_certificate
                };
        }

        private static X509Certificate OnLocalCertificateSelection(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            // The collection offered here is the one built above, so index 0 is that certificate.
            return localCertificates[0]; //always return only one cert.
        }

    }
}
