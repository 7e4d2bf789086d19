using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     Minimal [HC]SM framework class
    /// </summary>
    public abstract class HcmfStateMachine<TState> : IHcmfStateMachine where TState : class, IHcmfState
    {
        /// <summary>
        ///     Worker thread ID
        /// </summary>
        private int? workThreadId;

        /// <summary>
        ///     Active State
        /// </summary>
        private TState activeState;

        /// <summary>
        ///     Maintains reference to current state to which messages are forwarded
        /// </summary>
        internal TState ActiveState
        {
            get
            {
                CheckWorkThread();
                return activeState;
            }

            set
            {
                CheckWorkThread();

                // Assigning the state that is already active does nothing, so OnDeactivated and
                // OnActivated are not run on the same instance.
                if (ReferenceEquals(activeState, value))
                {
                    return;
                }

                if (activeState != null)
                {
                    Log.Info("HCMF: {0} Deactivating state {1}", GetType().Name, activeState.GetType().Name);
                    // The old state is deactivated and disposed before the new one is stored. A
                    // state that sets ActiveState inside its own OnActivated nests a second
                    // transition before the first one finishes logging.
                    activeState.OnDeactivated();
                }

                activeState = value;
                Log.Info("HCMF: {0} Activating state {1}", GetType().Name, activeState.GetType().Name);
                activeState.OnActivated();
            }
        }

        /// <summary>
        ///     Forwards message to current state.
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>Result passed from active state.  False is state was not initialized.</returns>
        bool IHcmfMachineHandler.HandleMessage(IHcmfMessage message)
        {
            // Before initialization CheckWorkThread throws instead of returning false. The null
            // check only covers a machine that is initialized but has no state.
            return ((IHcmfMachineHandler)ActiveState)?.HandleMessage(message) ?? false;
        }

        /// <summary>
        ///     Convenience method to validate worker thread and state initialization
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CheckWorkThread()
        {
            // The thread id is null until Initialize runs, so every access before initialization
            // throws too.
            if (workThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                throw new InvalidOperationException("HCMF: " + GetType().Name +
                                                    " is not running or is running on another thread");
            }
        }

        void IHcmfStateMachine.Init()
        {
            Initialize();
        }

        /// <summary>
        ///     Initializes the machine on current thread
        /// </summary>
        protected void Initialize()
        {
            if (workThreadId.HasValue)
            {
                throw new InvalidOperationException(
                    "HCMF: " + GetType().Name + " is already initialized");
            }

            // The thread id must be recorded before ActiveState is read or set, because both
            // accessors check the calling thread.
            workThreadId = Thread.CurrentThread.ManagedThreadId;

            if (ActiveState != null)
            {
                throw new InvalidOperationException(GetType().Name + " is already initialized");
            }

            ActiveState = InstantiateInitialState();
            Log.Info("HCMF: " + GetType().Name + " was successfully initialized");
        }

        /// <summary>
        ///     Instantiates the immediate state instance to set as initial
        /// </summary>
        /// <returns>Initial state</returns>
        internal abstract TState InstantiateInitialState();

        /// <summary>
        ///     Sends given message asynchronously to this state machine
        /// </summary>
        /// <param name="message">HCMF message</param>
        public abstract void SendMessage(IHcmfMessage message);

        /// <summary>
        ///     Forwards HCMF start message to active state for evaluation.
        /// </summary>
        /// <param name="message">HCMF message</param>
        /// <returns>Result passed from active state.  False is state was not initialized.</returns>
        bool IHcmfMessageHandler.Handle(HcmfMessageStart message)
        {
            return ((IHcmfMessageHandler)ActiveState)?.Handle(message) ?? false;
        }

        /// <summary>
        ///     Free all resources allocated by this machine instance
        /// </summary>
        public virtual void Dispose()
        {
            Log.Info("HCMF: {0} is disposing", GetType().Name);
            // The backing field is used here instead of ActiveState, so Dispose can run from any
            // thread without throwing. The state is disposed but not deactivated.
            activeState?.Dispose();
        }
    }
}
