using System;

namespace PowerLineBridgeDriver
{
    /// <summary>
    /// Protocol- and System-Wide Constants
    /// </summary>
    public static class PLBConst
    {
        public const string PLBD_API_VERSION = "0.4";

        /// <summary>
        /// Both buffers are 512 bytes, which fits Int16 but would not fit a byte constant.
        /// </summary>
        public const Int16 TXBUFSIZE = 512;          // Tx buffer size of the PLB Device
        public const Int16 RXBUFSIZE = 512;   // Rx buffer size of the PLB Device
        public const byte MAXREMOTENODES = 255;                // Max # of PLB Remote Nodes

        /// <summary>
        /// This is one less than MAXMSGSIZE. The remote limit is lower still, so check remote
        /// payloads against 25, not 31.
        /// </summary>
        public const byte MAXLOCALPAYLOADSIZE = 31;	// maximum number of data bytes allowed in a Local Msg
        public const byte MAXREMOTEPAYLOADSIZE = 25;	// maximum number of data bytes allowed in a Remote Msg
        public const byte MAXMSGSIZE = 32;	// maximum number of data bytes allowed in a PLB msg
        public const byte BRIDGEI2CADDR = 0x01;             // I2C Address of the Bridge

        public const Int16 DEFAULT_SERIAL_TIMEOUT_MS = 1500;         // timeout (in mS) for serial data packets

    }
}
