/*
 * Named notification whose text form is just its name.
 */
namespace Dalsavik.Presentation.Data
{
    public class Notification
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
