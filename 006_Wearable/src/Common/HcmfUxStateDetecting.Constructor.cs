using System;
using System.Timers;

namespace Wearable.Common
{
    internal sealed partial class HcmfUxStateDetecting
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="machine">Host machine</param>
        internal HcmfUxStateDetecting(HcmfUxMachine machine) : base(machine)
        {
            // One timeout per session, so the timer does not restart by itself.
            detectingTimer = new Timer(TimeSpan.FromSeconds(HcmfUxMachine.ConfigProvider.CmTimeoutDetecting).TotalMilliseconds)
            {
                AutoReset = false
            };
        }
    }
}
