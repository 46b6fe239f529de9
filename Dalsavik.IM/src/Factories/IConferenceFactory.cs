using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Factories
{
    /// <summary>
    /// Implemented by KernelReleasingFactory; both methods hand a conference built by the container back to it.
    /// </summary>
    internal interface IConferenceFactory
    {
        void Destroy(Conference conference);

        void DestroyDemo(DemoConference conference);
    }
}
