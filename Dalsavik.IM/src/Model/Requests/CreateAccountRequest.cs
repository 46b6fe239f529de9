using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Creates a new account with the given mail, password and profile fields.
    /// </summary>
    internal class CreateAccountRequest : RequestBase
    {
        public string Mail { get; set; }
        public byte[] Password { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Nickname { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string JobTitle { get; set; }
    }
}
