/*
 * Response for a login: user id, session token, network, an account-created flag, and application
 * parameters that only code in the same assembly can set.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Results
{
    public class LoginResult : Response, IResult
    {
        public Guid UserID { get; set; }
        public Guid SessionToken { get; set; }
        public ExternalNetworkType Network { get; set; }
        public bool AccountCreated { get; set; }

        public Dictionary<string, string> ApplicationParams { get; internal set; }

    }
}
