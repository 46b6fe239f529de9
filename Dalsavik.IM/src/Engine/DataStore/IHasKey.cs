namespace Dalsavik.IM.Engine.DataStore
{
    /// <summary>
    /// A value stored in a repository under its own key.
    /// </summary>
    public interface IHasKey<TKey>
    {
        TKey Key { get; }
    }
}
