/*
 * Gives the CustomDispatcher base a fixed name and normal thread priority, and adds no behavior of
 * its own.
 */
using Dalsavik.Tools.Threading;
using System.Threading;

namespace Dalsavik.Presentation.Data
{
    public class LoadContactDispatcher : Dalsavik.Tools.Threading.CustomDispatcher
    {
        
        public LoadContactDispatcher()
            : base("Contacts images dispatcher", ThreadPriority.Normal)
        {



        }
    }
}
