/*
 * Public contract that reads the protocol version and returns it as a string.
 */
namespace Dalsavik.Protobuf.Core
{
    public interface IProtocolVersionReader
    {
        string ReadVersion();
    }
}
