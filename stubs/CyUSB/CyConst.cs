// Stand-in for the vendor's CyUSB library: only the constants and the delegate that the project uses.
using System;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_HID = 0x04;

        // The Windows device-change events that a PnP callback is called with.
        public static readonly IntPtr DBT_DEVICEARRIVAL = new IntPtr(0x8000);
        public static readonly IntPtr DBT_DEVICEREMOVECOMPLETE = new IntPtr(0x8004);
    }

    public delegate void App_PnP_Callback(IntPtr pnpEvent, IntPtr hRemovedDevice);
}
