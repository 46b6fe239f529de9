/*
 * Opens and ends the session for a settable ServerHost. It also opens anonymous sessions or
 * requests, and isAnonymousSession reports which kind is in use.
 */
using Castle.Core.Logging;

namespace Dalsavik.IM.Services.Session
{
    internal interface ISessionStore
    {
        string ServerHost { get; set; }

        ISession OpenSession();

        void EndSession();

        bool isAnonymousSession
        {
            get;
        }

        ISession OpenAnonymousSession();

        ISession OpenAnonymousRequest();
    }
}
