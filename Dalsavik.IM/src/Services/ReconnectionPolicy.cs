/*
 * Retries a connect function supplied by the caller, waiting longer after each failure up to a
 * limit set by the environment. An InvalidTokenException stops retrying at once; any other
 * exception is logged, waited out and retried. After the last failed attempt, or on a bad token,
 * the failure callback runs and null is returned.
 */
using Dalsavik.IM.Model.Exceptions;
using System;
using System.Threading;

namespace Dalsavik.IM.Services
{
    /// <summary>
    /// This class is responsible to manage the reconnection
    /// </summary>
    internal class ReconnectionPolicy : IReconnectionPolicy
    {
        private readonly IEnvironment m_environment;

        public ReconnectionPolicy(IEnvironment environment)
        {
            m_environment = environment;
        }

        /// <summary>
        /// This method tries to reconnect
        /// with a exponential back-off 
        /// </summary>
        public TResult Reconnect<TResult>(Func<TResult> connectFunc, Action<int> reconnectionFailedAction) where TResult : class
        {
            var reconnectionDelay = m_environment.ReconnectionDelay;

            Logger.Info("start Reconnect");

            // Attempts are numbered from 1; if MaxReconnectionAttempts is 0 or less, the loop is
            // skipped and the failure is reported at once.
            for (int attempt = 1; attempt <= m_environment.MaxReconnectionAttempts; attempt++)
            {
                try
                {
                    var result = connectFunc();
                    Logger.Info("Reconnect success");
                    return result;
                }
                catch(InvalidTokenException e)
                {
                    Logger.WarnFormat("Failure executing reconnection  bad token", attempt, reconnectionDelay, e.Message);

                    // The callback receives MaxReconnectionAttempts, not the number of the current
                    // attempt.
                    reconnectionFailedAction(m_environment.MaxReconnectionAttempts);
                    return null;
                }
                catch (Exception e)
                {
                    Logger.WarnFormat("Failure executing reconnection (Attempt={0}, Next Retry={1}ms) : {2}", attempt, reconnectionDelay, e.Message);
                    
                    // Blocks the calling thread, and the wait also happens after the final failed
                    // attempt, before the loop exits.
                    Thread.Sleep(reconnectionDelay);
                    var next = reconnectionDelay * 2;
                    // The delay doubles and is then capped: with a start of 1000 and a limit of
                    // 5000, the waits run 1000, 2000, 4000, 5000, 5000.
                    reconnectionDelay = (next > m_environment.ReconnectionLimit) ? m_environment.ReconnectionLimit : next;
                }
            }

            reconnectionFailedAction(m_environment.MaxReconnectionAttempts);

            return null;
        }

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ReconnectionPolicy));
    }
}
