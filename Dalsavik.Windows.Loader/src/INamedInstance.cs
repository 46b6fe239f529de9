namespace Dalsavik.Windows.Loader
{
    /// <summary>
    /// A running instance known by the identifier it was started with (--pid).
    /// </summary>
    public interface INamedInstance
    {
        string NamedInstance { get; }
    }
}
