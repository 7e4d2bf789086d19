using System;
using System.Threading;
using System.Threading.Tasks;
using Utils.Common;

namespace Wearable.Common
{
    /// <summary>
    ///     HCMF UX machine
    /// </summary>
    public sealed class HcmfUxMachine : HcmfStateMachine<HcmfUxState>
    {
        /// <summary>
        ///     Currently not used/initialized
        /// </summary>
        public const int UxStateNotInitialized = 0;

        /// <summary>
        ///     Idle where the machine is waiting to be kicked off
        /// </summary>
        public const int UxStateIdle = 1;

        /// <summary>
        ///     Detecting state that times out by sending failure over to presentation engine
        /// </summary>
        public const int UxStateDetecting = 2;

        /// <summary>
        ///     Success of detection; meter was detected
        /// </summary>
        public const int UxStateDetected = 3;

        /// <summary>
        ///     Meter has been lost after successful detection
        /// </summary>
        public const int UxStateLost = 4;

        /// <summary>
        ///     Timed out to detect the meter
        /// </summary>
        public const int UxStateNotDetected = 5;

        /// <summary>
        ///     Timed out to connect after meter has been detected to UI can accurately show this state
        /// </summary>
        public const int UxStateNotFound = 6;

        /// <summary>
        ///     Workflow interrupted
        /// </summary>
        public const int UxStateInterrupted = 7;

        /// <summary>
        ///     UX states under the names the connection screens use
        /// </summary>
        public const int STATE_NONE = UxStateNotInitialized,
                         STATE_CONNECTING = UxStateDetecting,
                         STATE_CONNECTED = UxStateDetected,
                         STATE_CONNECTION_LOST = UxStateLost,
                         STATE_UNABLE_TO_CONNECT = UxStateNotDetected,
                         STATE_CONNECTION_TIMEOUT = UxStateNotFound,
                         STATE_INTERRUPTED = UxStateInterrupted;

        /// <summary>
        ///     UX states under the names the finder's member list uses
        /// </summary>
        public const int FinderStateIdOff = UxStateNotInitialized,
                         FinderStateIdSearch = UxStateIdle,
                         FinderStateIdDeviceFound = UxStateDetecting,
                         FinderStateIdConnected = UxStateDetected,
                         FinderStateIdConfirmed = UxStateLost,
                         FinderStateIdConnectionFailed = UxStateNotDetected,
                         FinderStateIdTimedOut = UxStateNotFound,
                         FinderStateIdInterrupted = UxStateInterrupted;

        /// <summary>
        ///     Finder timeouts in seconds
        /// </summary>
        public sealed class Config
        {
            /// <summary>
            ///     Time the meter has to connect before the session ends as not detected
            /// </summary>
            public double CmTimeoutDetecting { get; set; } = Miscellaneous.FindMeterConnectionTimeout.TotalSeconds;

            /// <summary>
            ///     Time the panelist has to find a connected meter before the session ends as not
            ///     found
            /// </summary>
            public double CmTimeoutSearchingFirstPhase { get; set; } = Miscellaneous.FindMeterConnectedSearchTimeout.TotalSeconds;
        }

        /// <summary>
        ///     Timeouts of the sessions started from now on
        /// </summary>
        public static Config ConfigProvider { get; set; } = new Config();

        /// <summary>
        ///     UX state change
        /// </summary>
        public event EventHandler UxStateChanged;

        /// <summary>
        ///     Finder start time even raw data
        /// </summary>
        private long finderStartTimeTicks;

        /// <summary>
        ///     Finder end time even raw data
        /// </summary>
        private long finderEndTimeTicks;

        /// <summary>
        ///     UX state backing field
        /// </summary>
        private volatile int uxState = UxStateNotInitialized;

        /// <summary>
        ///     Internal meter task manager
        /// </summary>
        private readonly IoService stateMachineSvc = new IoService();

        /// <summary>
        ///     UX state
        /// </summary>
        public int UxState
        {
            get => uxState;
            internal set
            {
                // Exchange together with the comparison raises UxStateChanged only on a real
                // change. The event runs on the thread that set the value, and its args are null.
                var oldState = Interlocked.Exchange(ref uxState, value);

                if (oldState != value)
                {
                    UxStateChanged?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        ///     Finder start time
        /// </summary>
        public DateTime FinderStartTime
        {
            // The ticks are stored as a long so reads from other threads are atomic. A value that
            // was never set reads as DateTime.MinValue in UTC.
            get => new DateTime(Interlocked.Read(ref finderStartTimeTicks), DateTimeKind.Utc);
            internal set => Interlocked.Exchange(ref finderStartTimeTicks, value.Ticks);
        }

        /// <summary>
        ///     Finder end time
        /// </summary>
        public DateTime FinderEndTime
        {
            get => new DateTime(Interlocked.Read(ref finderEndTimeTicks), DateTimeKind.Utc);
            internal set => Interlocked.Exchange(ref finderEndTimeTicks, value.Ticks);
        }

        /// <summary>
        ///     Initial state of the machine
        /// </summary>
        /// <returns>Idle state</returns>
        internal override HcmfUxState InstantiateInitialState()
        {
            return new HcmfUxStateIdle(this);
        }

        /// <summary>
        ///     Runs the machine on the current thread
        /// </summary>
        public void Run()
        {
            // Run blocks until the service stops. Run makes this thread the worker, so a second
            // Run or RunAsync on the same instance throws.
            Initialize();
            Log.Info("HCMF: " + GetType().Name + " is starting");
            stateMachineSvc.Run();
            Log.Info("HCMF: " + GetType().Name + " is stopped");
        }

        /// <summary>
        ///     Runs the machine on a new thread
        /// </summary>
        public async Task RunAsync()
        {
            // The synchronous Run holds a thread-pool thread for the lifetime of the machine.
            await Task.Factory.StartNew(() => Run()).ConfigureAwait(false);
        }

        /// <summary>
        ///     Posts HCMF message on UX machine thread
        /// </summary>
        /// <param name="message">HCMF message</param>
        public override void SendMessage(IHcmfMessage message)
        {
            // The queued closure holds only a weak reference, so a pending message does not keep
            // the machine alive. If the machine has been collected, the message is dropped.
            var wThis = new WeakReference<IHcmfMachineHandler>(this);

            stateMachineSvc.Post(() =>
            {
                if (wThis.TryGetTarget(out var machine))
                {
                    Log.Info("HCMF: Message received - {0}", message.GetType().Name);
                    machine.HandleMessage(message);
                }
            });
        }

        /// <summary>
        ///     Clean up and deinit stat machine thread
        /// </summary>
        public override void Dispose()
        {
            // States are disposed before the worker service stops, which means queued messages may
            // still run against disposed states.
            base.Dispose();
            stateMachineSvc.Stop();
        }

        /// <summary>
        ///     UX state identification
        /// </summary>
        /// <param name="uxState">UX state</param>
        /// <returns>State identity component</returns>
        public static int GetUxStateId(int uxState) =>
            uxState & 0xf;

        /// <summary>
        ///     UX state data
        /// </summary>
        /// <param name="uxState">UX state</param>
        /// <returns>State data component</returns>
        public static int GetUxStateData(int uxState) =>
            uxState >> 4;

        /// <summary>
        ///     Creates combined UX state
        /// </summary>
        /// <param name="uxState">UX state ID</param>
        /// <param name="data">UX state data</param>
        /// <returns>Combined UX state</returns>
        public static int SetUxStateWithData(int uxState, int data) =>
            uxState | (data << 4);

        /// <summary>
        ///     Creates combined UX state for error interrupted state
        /// </summary>
        /// <param name="uxState">UX state ID</param>
        /// <param name="reason">Interruption reason</param>
        /// <param name="prevState">State prior to interruption</param>
        /// <returns>Combined state and metadata</returns>
        /// <exception cref="ArgumentException">Thrown when incorrect state specified</exception>
        public static int SetUxInterruptedStateWithData(int uxState, HcmfInterruptionReason reason, int prevState) =>
            SetUxStateWithData(uxState == UxStateInterrupted
                ? uxState
                : throw new ArgumentException("Not an interrupted uxState"),
                Convert.ToInt32(reason) & 0x3 | prevState << 2);

        /// <summary>
        ///     Gets interruption reason for interrupted state
        /// </summary>
        /// <param name="uxState">Combined UX state</param>
        /// <returns>Interruption reason</returns>
        /// <exception cref="ArgumentException">Thrown when incorrect state specified</exception>
        public static HcmfInterruptionReason GetUxInterruptionReason(int uxState) =>
            (HcmfInterruptionReason)Enum.ToObject(typeof(HcmfInterruptionReason),
                GetUxStateId(uxState) == UxStateInterrupted
                    ? GetUxStateData(uxState) & 0x3
                    : throw new ArgumentException("Not an interrupted uxState"));

        /// <summary>
        ///     Gets UX state prior to interruption for an interruption state
        /// </summary>
        /// <param name="uxState">Combined UX state</param>
        /// <returns>UX state prior to interruption</returns>
        /// <exception cref="ArgumentException">Thrown when incorrect state specified</exception>
        public static int GetUxInterruptionPrevState(int uxState) =>
            GetUxStateId(uxState) == UxStateInterrupted
                ? GetUxStateData(uxState) >> 2
                : throw new ArgumentException("Not an interrupted uxState");
    }
}
