using System;
using CyUSB;

namespace PowerLineBridgeDriver
{
    /// <summary>
    /// The USB-I2C bridge between the program and the bridge chip. Each call is one HID output
    /// report, [1] command, [2] I2C address or setting, [3] length, [4..] data, and the device's
    /// answer, [1] 1 when acknowledged, [2..] data read. With no device every call fails.
    /// </summary>
    public class USBI2CLink
    {
        const byte I2C_WRITE = 1;
        const byte I2C_READ = 2;
        const byte SET_POWER = 3;
        const byte SET_CLOCK = 4;

        public CyHidDevice dev;
        public byte slaveAddress = PLBConst.BRIDGEI2CADDR;

        /// <summary>
        /// 1 powers the I2C side from USB +5V, 0 from outside. Returns 0 on success, 1 on failure.
        /// </summary>
        public byte SetDevicePower(byte mode)
        {
            return (byte)(transfer(SET_POWER, mode, 0, null) ? 0 : 1);
        }

        /// <summary>
        /// Returns 0 on success, 1 on failure.
        /// </summary>
        public byte SetI2CClockRate(byte rate)
        {
            return (byte)(transfer(SET_CLOCK, rate, 0, null) ? 0 : 1);
        }

        public byte write1(byte addr, byte len, byte data)
        {
            return write2(addr, len, new byte[] { data });
        }

        /// <summary>
        /// Returns the count of bytes written, 0 when not acknowledged.
        /// </summary>
        public byte write2(byte addr, byte len, byte[] data)
        {
            return (byte)(transfer(I2C_WRITE, addr, len, data) ? len : 0);
        }

        /// <summary>
        /// Returns len bytes, all 0 when not acknowledged.
        /// </summary>
        public byte[] read1(byte addr, byte len)
        {
            byte[] data = new byte[len];
            if (transfer(I2C_READ, addr, len, null))
                Array.Copy(dev.Inputs.DataBuf, 2, data, 0, len);
            return data;
        }

        bool transfer(byte command, byte addr, byte len, byte[] data)
        {
            if (dev == null)
                return false;

            byte[] report = dev.Outputs.DataBuf;
            Array.Clear(report, 0, report.Length);
            report[1] = command;
            report[2] = addr;
            report[3] = len;
            if (data != null)
                Array.Copy(data, 0, report, 4, len);

            return dev.WriteOutput() && dev.ReadInput() && dev.Inputs.DataBuf[1] == 1;
        }
    }
}
