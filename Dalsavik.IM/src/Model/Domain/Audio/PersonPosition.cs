namespace Dalsavik.IM.Model.Domain.Audio
{
    /// <summary>
    /// Where a participant is heard: angle towards the user (0° is front, 90° right, -90° left)
    /// and distance.
    /// </summary>
    public class PersonPosition
    {
        public PersonPosition(double angle, double distance)
        {
            Angle = angle;
            Distance = distance;
        }

        public double Angle { get; private set; }

        public double Distance { get; private set; }
    }
}
