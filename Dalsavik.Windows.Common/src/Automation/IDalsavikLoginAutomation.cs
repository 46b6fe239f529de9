namespace Dalsavik.Windows.Common.Automation
{
    /// <summary>
    /// An automation that signs the user in.
    /// </summary>
    public interface IDalsavikLoginAutomation : IDalsavikAutomation
    {
    }
}
