/*
 * Android log implementation that writes under the tag "WearableApp". Error messages go through
 * the base class's TraceLogError. Info and Warning have empty bodies, so those messages are
 * dropped, and any other log levels keep the base behaviour.
 */
namespace Wearable.Android
{
    using System.Runtime.CompilerServices;

    using Caltavia.Android;
    using Caltavia.Common;

    internal sealed class WearableLogImpl : AndroidLogImpl
    {
        #region Fields

        private const string WearableAppTag = "WearableApp";

        #endregion

        #region Properties

        protected override string Tag => WearableAppTag;

        #endregion

        public WearableLogImpl(ITraceLogDatabase db)
            : base(db)
        {
        }

        #region Methods

        /// <summary>
        /// Passes the format string and arguments through unchanged to TraceLogError.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void Error(string log, params object[] args) => base.TraceLogError(log, args);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void Info(string log, params object[] args)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void Warning(string log, params object[] args)
        {
        }
        #endregion
    }
}
