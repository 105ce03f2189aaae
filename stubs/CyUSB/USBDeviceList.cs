// Stand-in for the vendor's CyUSB library: the HID devices are the lines of the text file that the
// environment variable CYUSB_DEVICES names, one a line:
//   vendor-id product-id serial-number i2c-address register-file product name
// ids and address in hex, "-" for no serial number, the register file relative to the list.
// No variable or no file: no devices. Nothing here raises PnP events.
using System;
using System.Collections.Generic;
using System.IO;

namespace CyUSB
{
    public class USBDeviceList
    {
        List<CyHidDevice> devices = new List<CyHidDevice>();

        public USBDeviceList(byte deviceMask, App_PnP_Callback fnCallBack)
        {
            Add();
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public CyHidDevice this[int index]
        {
            get { return devices[index]; }
        }

        /// <summary>
        /// Reads the list again and adds the lines not yet listed; a line's number is its handle.
        /// </summary>
        public void Add()
        {
            string list = Environment.GetEnvironmentVariable("CYUSB_DEVICES");
            if (String.IsNullOrEmpty(list) || !File.Exists(list))
                return;

            string[] lines = File.ReadAllLines(list);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] f = lines[i].Trim().Split(new char[] { ' ', '\t' }, 6, StringSplitOptions.RemoveEmptyEntries);
                IntPtr handle = new IntPtr(i + 1);
                if (f.Length < 5 || devices.Exists(d => d.handle == handle))
                    continue;

                devices.Add(new CyHidDevice(handle, Convert.ToInt32(f[0], 16), Convert.ToInt32(f[1], 16),
                    f[2] == "-" ? null : f[2], Convert.ToByte(f[3], 16),
                    Path.Combine(Path.GetDirectoryName(Path.GetFullPath(list)), f[4]), f.Length > 5 ? f[5] : ""));
            }
        }

        public void Remove(IntPtr hDevice)
        {
            devices.RemoveAll(d => d.handle == hDevice);
        }
    }
}
