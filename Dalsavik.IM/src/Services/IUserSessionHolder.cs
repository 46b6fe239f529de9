/*
 * Holds the current user's id and session data. The session token, device id and presence can be
 * set, and the holder also exposes HasSession and createFake.
 */
using System;

using Dalsavik.IM;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Services.Session;
using Dalsavik.IM.Model.Domain;


namespace Dalsavik.IM.Services
{
    internal interface IUserSessionHolder
    {
        Guid Id { get; }

        Guid SessionToken { get; set; }
        
        string DeviceID { get; set; }

        PresenceType Presence { get; set; }

        bool HasSession { get; }

        void createFake();
    }
}
