using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// The signed-in user's own profile; CommitUpdate sends the fields set on it to the server.
    /// </summary>
    public interface IUserProfile : IProfile
    {
        IEnumerable<IPhoneNumber> PhoneNumbers { get; }
        IEnumerable<IEmail> Emails { get; }

        void CommitUpdate(Action<ExecutionCallback> callback);
    }
}
