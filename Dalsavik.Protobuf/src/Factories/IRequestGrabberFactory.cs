/*
 * Factory contract that creates a request grabber bound to a given client and destroys it
 * afterwards.
 */
using Dalsavik.Protobuf.Core;

namespace Dalsavik.Protobuf.Factories
{
    interface IRequestGrabberFactory
    {
        IRequestGrabber Create(IProtobufClient client);

        void Destroy(IRequestGrabber instance);
    }
}
