// Stand-in for the vendor's CyUSB library, with the USB-I2C bridge and the bridge chip behind it.
// Output report: [1] command (1 I2C write, 2 I2C read, 3 power, 4 clock), [2] I2C address or
// setting, [3] length, [4..] data. Input report: [1] 1 when acknowledged, [2..] data read.
// The chip is a 256-byte register file, read and written through on every transfer. A write
// stores the bytes after the first from the register that the first names, and leaves the read
// pointer there; a read returns bytes from the pointer. Another I2C address is not acknowledged.
using System;
using System.IO;

namespace CyUSB
{
    public class CyHidReport
    {
        public byte[] DataBuf = new byte[64];
    }

    public class CyHidDevice
    {
        internal IntPtr handle;
        byte chipAddress;
        string registerFile;
        byte pointer;
        byte[] answer = new byte[64];

        public int VendorID { get; private set; }
        public int ProductID { get; private set; }
        public string SerialNumber { get; private set; }
        public string Product { get; private set; }
        public CyHidReport Outputs { get; private set; }
        public CyHidReport Inputs { get; private set; }

        internal CyHidDevice(IntPtr handle, int vendorID, int productID, string serialNumber, byte chipAddress,
            string registerFile, string product)
        {
            this.handle = handle;
            VendorID = vendorID;
            ProductID = productID;
            SerialNumber = serialNumber;
            this.chipAddress = chipAddress;
            this.registerFile = registerFile;
            Product = product;
            Outputs = new CyHidReport();
            Inputs = new CyHidReport();
        }

        public bool WriteOutput()
        {
            byte[] o = Outputs.DataBuf;
            Array.Clear(answer, 0, answer.Length);
            bool ack = o[1] == 3 || o[1] == 4 || ((o[1] == 1 || o[1] == 2) && o[2] == chipAddress);
            if (ack && o[1] == 1 && o[3] > 0)
            {
                byte[] regs = ReadRegisters();
                pointer = o[4];
                for (int i = 1; i < o[3]; i++)
                    regs[(byte)(pointer + i - 1)] = o[4 + i];
                File.WriteAllBytes(registerFile, regs);
            }
            else if (ack && o[1] == 2)
            {
                byte[] regs = ReadRegisters();
                for (int i = 0; i < o[3]; i++)
                    answer[2 + i] = regs[(byte)(pointer + i)];
            }
            answer[1] = (byte)(ack ? 1 : 0);
            return true;
        }

        public bool ReadInput()
        {
            Array.Copy(answer, Inputs.DataBuf, answer.Length);
            return true;
        }

        byte[] ReadRegisters()
        {
            if (!File.Exists(registerFile))
                File.WriteAllBytes(registerFile, new byte[256]);
            return File.ReadAllBytes(registerFile);
        }
    }
}
