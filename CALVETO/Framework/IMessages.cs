/*
 * Contract pairing a method that raises a MessageInfo with a subscribable event.
 */
using System;

namespace CALVETO.Framework
{
    public interface IMessages
    {
        void RaiseMessage(MessageInfo info);

        event Action<MessageInfo> EventRaiseMessage;
    }
}
