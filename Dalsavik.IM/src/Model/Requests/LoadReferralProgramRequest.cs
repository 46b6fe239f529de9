using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Loads the referral program; carries no data.
    /// </summary>
    internal class LoadReferralProgramRequest : RequestBase
    {
    }
}
