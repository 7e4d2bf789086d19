using System;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Encapsulates a state within an HCMF framework
    /// </summary>
    /// <typeparam name="TState">Derived state type</typeparam>
    /// <typeparam name="TMachine">Machine type to be hosted</typeparam>
    public abstract class HcmfState<TState, TMachine> : IHcmfState
        where TState : class, IHcmfState
        where TMachine : HcmfStateMachine<TState>
    {
        /// <summary>
        ///     Sub-machine
        /// </summary>
        protected IHcmfStateMachine SubMachine { get; private set; }

        /// <summary>
        ///     Machine hosting this state
        /// </summary>
        protected TMachine HostMachine { get; private set; }

        /// <summary>
        ///     Static contstructor
        /// </summary>
        /// <exception cref="ArgumentException">When TState does not specify TSelf to TMachine</exception>
        static HcmfState()
        {
            // This requires the TState argument to be this class or derive from it. A mismatch
            // throws when the type is first used, and it surfaces as a
            // TypeInitializationException.
            if (!typeof(HcmfState<TState, TMachine>).IsAssignableFrom(typeof(TState)))
                throw new ArgumentException();
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        internal HcmfState(TMachine machine)
        {
            HostMachine = machine;
        }

        /// <summary>
        ///     Forwards the message to sub-machine first, then to self
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>Result passed from sub-machine or self</returns>
        bool IHcmfMachineHandler.HandleMessage(IHcmfMessage message)
        {
            // A sub-machine gets the first chance at each message. The state itself handles it
            // only when the sub-machine returns false or there is no sub-machine.
            var result = ((IHcmfMachineHandler)SubMachine)?.HandleMessage(message) ?? false;

            if (!result)
            {
                result = message.Handle(this);
                Log.Info("HCMF: {0} was {2} by {1}", message.GetType().Name, GetType().Name, result ? "consumed" : "passed on");
            }

            return result;
        }

        /// <summary>
        ///     Posts given message to host machine
        /// </summary>
        /// <param name="message">HCMF message</param>
        public void SendMessage(IHcmfMessage message)
        {
            // Messages are always queued on the host machine rather than handled right away, so
            // timer callbacks on other threads can use this safely.
            HostMachine.SendMessage(message);
        }

        /// <summary>
        ///     Called by machine to instantiate and initialize
        /// </summary>
        public virtual void OnActivated()
        {
            SubMachine = InstantiateSubMachine();
            // A sub-machine initializes on the current thread, which is the host machine's worker
            // thread during activation.
            SubMachine?.Init();
        }

        /// <summary>
        ///     Called by machine to uninstantiate
        /// </summary>
        public virtual void OnDeactivated()
        {
            // Deactivation disposes the state, so a state instance must not be activated again
            // after it has left.
            Dispose();
        }

        /// <summary>
        ///     Instantiates a sub-machine if needed
        /// </summary>
        /// <returns>Instantiated sub-machine or null</returns>
        protected virtual IHcmfStateMachine InstantiateSubMachine()
        {
            return null;
        }

        /// <summary>
        ///     Disposes resources and does cleanup
        /// </summary>
        public virtual void Dispose()
        {
            Log.Info("HCMF: {0} is disposing", GetType().Name);
            SubMachine?.Dispose();
        }
    }
}
