namespace Dalsavik.Presentation.Data
{
    /// <summary>
    /// An item of a conference's on-air list: the inset or a participant.
    /// </summary>
    public interface IConferenceElement
    {
    }
}
