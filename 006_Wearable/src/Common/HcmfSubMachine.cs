namespace Wearable.Common
{
    /// <summary>
    ///     Hcmf machine hosted by parent machine
    /// </summary>
    internal abstract class HcmfSubMachine<TState> : HcmfStateMachine<TState> where TState : class, IHcmfState
    {
        /// <summary>
        ///     Parent machine
        /// </summary>
        protected IHcmfStateMachine ParentMachine { get; }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="parent">Parent machine</param>
        internal HcmfSubMachine(IHcmfStateMachine parent) => ParentMachine = parent;

        /// <summary>
        ///     Send messages to parent machine
        /// </summary>
        /// <param name="msg">Message to handle</param>
        public sealed override void SendMessage(IHcmfMessage msg) => ParentMachine.SendMessage(msg);
    }
}
