/*
 * Declares one callback-based lookup of public phone numbers under a node given by its Guid and an
 * integer level.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Public phone number search.
    /// </summary>
    public interface IPstnPhoneSearchService
    {
        void LoadPhones(Guid nodeId, int nodeLevel, Action<ExecutionCallback<PstnPhoneNumberResult>> callback);
    }
}
