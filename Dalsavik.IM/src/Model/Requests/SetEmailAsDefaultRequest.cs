using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that makes Email the default address of the own profile.
    /// </summary>
    internal class SetEmailAsDefaultRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
