/*
 * Reconnect runs a connect function that must return a reference type, and takes an action that
 * receives an int when reconnection fails.
 */
using System;

using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Services.Session;

namespace Dalsavik.IM.Services
{
    internal interface IReconnectionPolicy
    {
        TResult Reconnect<TResult>(Func<TResult> connectFunc, Action<int> reconnectionFailedAction)
            where TResult : class;
    }
}
