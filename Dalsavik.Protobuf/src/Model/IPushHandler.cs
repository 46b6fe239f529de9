/*
 * Public handler contract for a push of type TPush. It is contravariant, so a handler written for
 * a base type also accepts derived pushes.
 */
namespace Dalsavik.Protobuf.Model
{
    public interface IPushHandler<in TPush>
    {
        void Handle(TPush push);
    }
}
