/*
 * Checks the wire form of protocol messages without a network. Messages are written with a length
 * prefix into memory, then either read back or compared byte for byte with constant arrays.
 * Registry builds the extension registry that ParseFrom is given, so the extensions set on
 * requests, responses and pushes can be read again after parsing.
 */
using System.IO;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;
using Xunit;

namespace Dalsavik.Protobuf.Tests
{
    public class ProtocolWireTests
    {
        // The registry ProtobufInstaller builds; filling it also runs every umbrella's static constructor.
        private static ExtensionRegistry Registry()
        {
            ExtensionRegistry registry = ExtensionRegistry.CreateInstance();
            // Each umbrella class registers its own extension family. Leaving one out would leave
            // that family unrecognized when parsing with this registry.
            DalsavikRequest.RegisterAllExtensions(registry);
            DalsavikResponse.RegisterAllExtensions(registry);
            DalsavikPushDown.RegisterAllExtensions(registry);
            DalsavikPushUp.RegisterAllExtensions(registry);
            return registry;
        }

        private static byte[] Delimited(IMessageLite message)
        {
            // WriteDelimitedTo writes a varint length ahead of the message, and ToArray returns
            // the whole stream with the prefix included.
            MemoryStream stream = new MemoryStream();
            message.WriteDelimitedTo(stream);
            return stream.ToArray();
        }

        [Fact]
        public void LoginRequestComesBackTheSameAfterTheWire()
        {
            LoginRequest login = LoginRequest.CreateBuilder()
                .SetLogin("alice@example.org")
                .SetPassword(ByteString.CopyFrom(new byte[] { 1, 2, 250 }))
                .SetDeviceType(LoginRequest.Types.DeviceType.WINDOWS)
                .Build();
            Request request = Request.CreateBuilder().SetMessageId(7).SetExtension(DalsavikRequest.LoginRequest, login).Build();
            ClientMessageDown down = ClientMessageDown.CreateBuilder().SetProtocolVersion("1.0").SetRequest(request).Build();

            MemoryStream stream = new MemoryStream(Delimited(down));
            // ReadRawVarint32 consumes the length prefix and leaves the stream at the message, and
            // BinaryReader then reads exactly that many bytes.
            byte[] bytes = new BinaryReader(stream).ReadBytes((int)CodedInputStream.ReadRawVarint32(stream));
            ClientMessageDown read = ClientMessageDown.ParseFrom(bytes, Registry());

            // The prefix must equal SerializedSize, so the prefix and the body agree.
            Assert.Equal(down.SerializedSize, bytes.Length);
            Assert.Equal("1.0", read.ProtocolVersion);
            Assert.Equal(7, read.Request.MessageId);
            // Only the extension that was set reads as present.
            Assert.False(read.Request.HasExtension(DalsavikRequest.LogoutRequest));
            LoginRequest readLogin = read.Request.GetExtension(DalsavikRequest.LoginRequest);
            Assert.Equal("alice@example.org", readLogin.Login);
            Assert.Equal(new byte[] { 1, 2, 250 }, readLogin.Password.ToByteArray());
            Assert.True(readLogin.HasDeviceType);
        }

        [Fact]
        public void LoginFailedErrorIsWrittenAsDocumentedAndReadBack()
        {
            LoginFailedError failure = LoginFailedError.CreateBuilder().SetCause(LoginFailedError.Types.LoginFailedCause.AUTHENTICATION_FAILED).Build();
            ErrorResponse error = ErrorResponse.CreateBuilder().SetExtension(DalsavikResponse.LoginFailedError, failure).Build();
            Response response = Response.CreateBuilder().SetMessageId(2).SetExtension(DalsavikResponse.ErrorResponse, error).Build();
            byte[] bytes = Delimited(ClientMessageUp.CreateBuilder().SetResponse(response).Build());

            // Compared with a constant array, so any change in how these nested messages encode
            // fails here.
            Assert.Equal(new byte[] { 0x0e, 0x0a, 0x0c, 0x08, 0x02, 0x8a, 0xe2, 0x09, 0x06, 0x9a, 0xb6, 0x18, 0x02, 0x08, 0x01 }, bytes);
            // Skips the first byte and takes bytes[0] as the body length. This holds only while
            // the varint prefix fits in one byte, that is, for bodies under 128 bytes.
            ClientMessageUp read = ClientMessageUp.ParseFrom(new BinaryReader(new MemoryStream(bytes, 1, bytes.Length - 1)).ReadBytes(bytes[0]), Registry());
            Assert.True(read.HasResponse);
            Assert.False(read.Response.HasExtension(DalsavikResponse.LoggedInResponse));
            // The cause sits two extension levels down: an ErrorResponse extension on the
            // response, and a LoginFailedError extension on that.
            LoginFailedError readFailure = read.Response.GetExtension(DalsavikResponse.ErrorResponse).GetExtension(DalsavikResponse.LoginFailedError);
            Assert.True(readFailure.HasCause);
            Assert.Equal(LoginFailedError.Types.LoginFailedCause.AUTHENTICATION_FAILED, readFailure.Cause);
        }

        [Fact]
        public void WorkedCheckVersionBytesDecodeAndEncodeAgain()
        {
            // Constant delimited encodings of a version check request and of its reply.
            byte[] downBytes = { 0x0d, 0x0a, 0x06, 0x08, 0x01, 0x8a, 0xe8, 0x07, 0x00, 0x1a, 0x03, 0x31, 0x2e, 0x30 };
            byte[] upBytes = { 0x13, 0x0a, 0x11, 0x08, 0x01, 0x8a, 0xd9, 0x0c, 0x0b, 0x0a, 0x09,
                               0x31, 0x32, 0x37, 0x2e, 0x30, 0x2e, 0x30, 0x2e, 0x31 };

            // ParseDelimitedFrom reads the length prefix itself, unlike the manual reads above.
            ClientMessageDown down = ClientMessageDown.ParseDelimitedFrom(new MemoryStream(downBytes));
            ClientMessageUp up = ClientMessageUp.ParseDelimitedFrom(new MemoryStream(upBytes));

            Assert.Equal("1.0", down.ProtocolVersion);
            Assert.Equal(1, down.Request.MessageId);
            Assert.True(down.Request.HasExtension(DalsavikRequest.CheckVersionRequest));
            Assert.Equal(1, up.Response.MessageId);
            Assert.Equal("127.0.0.1", up.Response.GetExtension(DalsavikResponse.VersionCheckedResponse).SessionManagerPublicAddress);
            // Re-encoding must reproduce the input exactly, so decoding and encoding agree for
            // these messages.
            Assert.Equal(downBytes, Delimited(down));
            Assert.Equal(upBytes, Delimited(up));
        }

        [Fact]
        public void UnsetNestedMessageReadsAsItsDefaultInstance()
        {
            ContactProfile contact = ContactProfile.ParseFrom(ContactProfile.CreateBuilder().SetLogin("bob").Build().ToByteArray());

            Assert.Equal("bob", contact.Login);
            Assert.False(contact.HasProfile);
            // An unset nested message reads as the shared default instance, not null, so its
            // fields can be read without a presence check. HasProfile is what tells that it was
            // absent.
            Assert.Same(Profile.DefaultInstance, contact.Profile);
            Assert.Equal("", contact.Profile.Nickname);
            Assert.Empty(contact.Profile.EmailsList);
            Assert.True(contact.UserId.IsEmpty);
        }
    }
}
