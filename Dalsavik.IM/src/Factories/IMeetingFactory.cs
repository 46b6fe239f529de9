namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Windsor typed factory for meetings; registered, but nothing calls it yet.
    /// </summary>
    internal interface IMeetingFactory
    {
    }
}
