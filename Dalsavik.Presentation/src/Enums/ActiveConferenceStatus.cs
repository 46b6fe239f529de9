/*
 * States of an ongoing conference: reachable, on air, dead or joined.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum ActiveConferenceStatus
    {
        Reachable,
        OnAir,
        Dead, 
        Joined, 
    }
}
