using FennoRel.Objects;
using System.Threading;
using USBDll;

namespace EllaNor.Objects
{
    /// <summary>
    /// Tells when the USB logger is plugged in or removed. Windows reports this through WMI device
    /// events, which Mono doesn't have, so the USB layer is polled once a second instead. The event
    /// is raised on a worker thread.
    /// </summary>
    public class WmiWatcher
    {
        public RexChangedNotify RexChangedEvent;

        private bool Plugged;
        private readonly Timer PollTimer;

        public WmiWatcher()
        {
            Plugged = UsbDllWrapper.DeviceIsReady() > 0;
            PollTimer = new Timer(Poll, null, 1000, 1000);
        }

        private void Poll(object state)
        {
            bool plugged = UsbDllWrapper.DeviceIsReady() > 0;
            if (plugged == Plugged)
                return;
            Plugged = plugged;
            RexChangedEvent?.Invoke(plugged);
        }
    }
}
