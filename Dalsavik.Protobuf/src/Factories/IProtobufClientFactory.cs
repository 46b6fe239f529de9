/*
 * Factory contract that creates IProtobufClient instances and takes them back through Destroy.
 */
using Dalsavik.Protobuf.Core;

namespace Dalsavik.Protobuf.Factories
{
    interface IProtobufClientFactory
    {
        /// <returns>An instance of IProtobufClient.</returns>
        IProtobufClient Create();

        void Destroy(IProtobufClient instance);
    }
}
