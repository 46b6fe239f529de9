/*
 * A message that offers a list of actions as enums and receives the chosen result.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Presentation.Messages
{
    public interface IActionsMessage
    {
        List<Enum> Actions { get; }
        void SendResult(object obj);
    }
}
