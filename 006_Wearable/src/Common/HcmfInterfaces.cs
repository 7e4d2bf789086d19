using System;

namespace Wearable.Common
{
    /// <summary>
    ///     HCMF message; it picks the handler method meant for its own type
    /// </summary>
    public interface IHcmfMessage
    {
        /// <summary>
        ///     Passes this message to the handler
        /// </summary>
        /// <param name="handler">Handler to send message to</param>
        /// <returns>True if consumed; false if not consumed</returns>
        bool Handle(IHcmfMessageHandler handler);
    }

    /// <summary>
    ///     Something that takes HCMF messages: a state or a machine
    /// </summary>
    public interface IHcmfMachineHandler
    {
        /// <summary>
        ///     Handles the message now, on the machine thread
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>True if consumed; false if not consumed</returns>
        bool HandleMessage(IHcmfMessage message);

        /// <summary>
        ///     Queues the message on the machine that runs this handler
        /// </summary>
        /// <param name="message">HCMF message</param>
        void SendMessage(IHcmfMessage message);
    }

    /// <summary>
    ///     State of an HCMF machine
    /// </summary>
    public interface IHcmfState : IHcmfMachineHandler, IHcmfMessageHandler, IDisposable
    {
        /// <summary>
        ///     Called by the machine when the state becomes active
        /// </summary>
        void OnActivated();

        /// <summary>
        ///     Called by the machine when the state is left
        /// </summary>
        void OnDeactivated();
    }

    /// <summary>
    ///     HCMF state machine
    /// </summary>
    public interface IHcmfStateMachine : IHcmfMachineHandler, IHcmfMessageHandler, IDisposable
    {
        /// <summary>
        ///     Makes the current thread the machine thread and enters the initial state
        /// </summary>
        void Init();
    }
}
