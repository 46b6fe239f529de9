using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// The responses of the requests an IAsyncRequestDispatcher processed, in order.
    /// </summary>
    public class ResponseBatch
    {
        private readonly List<Response> m_responses;

        internal ResponseBatch(List<Response> responses)
        {
            m_responses = responses;
        }

        /// <summary>
        /// The first response of type T, or null.
        /// </summary>
        public T Get<T>()
        {
            return m_responses.OfType<T>().FirstOrDefault();
        }
    }
}
