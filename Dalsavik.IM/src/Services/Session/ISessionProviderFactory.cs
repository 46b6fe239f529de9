/*
 * A factory whose Create method returns an ISessionProvider.
 */
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Services.Session
{
    internal interface ISessionProviderFactory
    {
        ISessionProvider Create();
    }
}
