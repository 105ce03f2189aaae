using System;

namespace PowerLineBridgeDriver
{

    // This file contains commands and flags used to construct LocalMsg and TxMsg packets sent over the USB pipe
    public static class PLBMsgConst
    {

        
        /// <summary>
        /// Typed as short, so any timeout here must stay at or below 32767 ms.
        /// </summary>
        public const short DEFAULT_MSG_TIMEOUT_MS = 800; //default max time to wait for a PLB cmd response from the driver queue, 800ms.
        public const short DEFAULT_RESP_MSG_TIMEOUT_MS = 3500; //default max time to wait for a PLB cmd response, 3.5sec.
        public const short DEFAULT_RETRY_TX_TIMEOUT_MS = 3500; //default timeout has to wait + tx time.
        public const SrcAddrType DEFAULT_SRCADDRTYPE = SrcAddrType.LOGICAL;
        public const DestAddrType DEFAULT_DESTADDRTYPE = DestAddrType.LOGICAL;
        public const ServiceType DEFAULT_SERVICETYPE = ServiceType.ACK;
        public const byte DEFAULT_RETRY_CNT = 2;

        //Common masks to/from bytes for the locale messages
        public const byte HDR_ATTRIB = 0x00; //generic to start building up attributes
        /// <summary>
        /// Sits outside the address and service bits, which together cover 0x1E, so it can be OR-ed
        /// in without clashing.
        /// </summary>
        public const byte BM_LOCAL_CMD = 0x40; // bit mask for the local command 
        public const byte BM_SRCADDR_TYPE = 0x04; // bit mask for the SrcAddrType in TX msg
        /// <summary>
        /// Decoded as (attribute &amp; BM_SRCADDR_TYPE) &gt;&gt; SRCADDR_TYPE_OFFSET, giving 0 or 1
        /// to match SrcAddrType. For attribute 0x1E this is 0x04 &gt;&gt; 2 = 1, PHYSICAL.
        /// </summary>
        public const byte SRCADDR_TYPE_OFFSET = 0x02;   // number of bits to ">>" to get the SrcAddrType from Attribute byte 
        public const byte BM_DESTADDR_TYPE = 0x18; // bit mask for the DestAddrType in TX msg
        /// <summary>
        /// Two bits wide, so the decoded value ranges from 0 to 3. For attribute 0x1E, 0x18
        /// &gt;&gt; 3 = 3.
        /// </summary>
        public const byte DESTADDR_TYPE_OFFSET = 0x03;   // number of bits to ">>" to get the DestAddrType from Attribute byte
        public const byte BM_SERVICE_TYPE = 0x02; // bit mask for the ServiceType in TX msg
        public const byte SERVICE_TYPE_OFFSET = 0x01;   // number of bits to ">>" to get the ServiceType from Attribute byte
        public const byte LOCAL_MSG_HDR_SIZE = 0x02; //msg with LocalCmd sent. format = LocalCmdSize + LocalCmd + . . .

        //driver responses are defined here, for debugging/trouble shooting. 
        //See "Power Line Bridge G3 PDK5, User's Guide" for more details on individual responses.
        public const byte VERSION_MSG_RESP_SIZE = 0x06; //6 bytes returned
        public const byte LOGICAL_ADDR_MSG_RESP_SIZE = 0x03; //3 bytes returned
        public const byte PHYSICAL_ADDR_MSG_RESP_SIZE = 0x0A; //10 bytes returned
        public const byte ADDR_MODE_MSG_RESP_SIZE = 0x03; //3 bytes returned
        public const byte STATE_MSG_RESP_SIZE = 0x03; //3 bytes returned
        public const byte GRPMEMB_MSG_RESP_SIZE = 0x04; //4 bytes returned
        public const byte PROM_MODE_MSG_RESP_SIZE = 0x03; //3 bytes returned
        public const byte BUFSIZE_MSG_RESP_SIZE = 0x04; //4 bytes returned
        public const byte BUSCONFIG_MSG_RESP_SIZE = 0x05; //5 byte returned
        public const byte STATUS_MSG_RESP_SIZE = 0x04; //4 byte returned
    }

    /// <summary>
    /// Decoded bit values map onto declaration order (LOGICAL = 0), so reordering these changes the
    /// encoding.
    /// </summary>
    public enum SrcAddrType { LOGICAL, PHYSICAL }; //TX packet can be set to this value
    public enum ServiceType { NOACK, ACK }; //TX packet can be set to this value
    public enum PromMode { DISABLED, ENABLED }; //PROM Mode setting
    
}
