namespace PowerLineBridgeDriver
{
    /// <summary>
    /// Command IDs for the bridge, one byte each. Every value is distinct. Codes such as 0x09,
    /// 0x0E, 0x0F, 0x19, 0x24, 0x25 and 0x29 to 0x2B have no constant here, so a new entry must not
    /// reuse a listed value.
    /// </summary>
    public static class PLBCmdConst
    {
        public const byte GET_VERSION = 0x00;
        public const byte RESET = 0x01;      // Reset the device
        public const byte RESET_DEFAULTS = 0x02;      // Restore factory defaults
        public const byte SET_STATE = 0x03;      // Set device state
        public const byte GET_STATE = 0x04;      // Get device state
        public const byte SET_BUS_CONFIG = 0x05;      // Set the communication bus properties
        public const byte GET_BUS_CONFIG = 0x06;      // Get the communication bus properties
        public const byte SET_BUF_SIZE = 0x07;      // Set the Tx, and Rx buffer sizes
        public const byte GET_BUF_SIZE = 0x08;      // Get the Tx, and Rx buffer sizes
        public const byte SET_ADDR_MODE = 0x0A;
        public const byte GET_ADDR_MODE = 0x0B;
        public const byte SET_PROM_MODE = 0x0C;      // Configure Promiscuous mode
        public const byte GET_PROM_MODE = 0x0D;      // Report promiscuous mode config
        public const byte SET_LOGICAL_ADDR = 0x10;
        public const byte GET_LOGICAL_ADDR = 0x11;
        public const byte ADD_GROUP_MEMBER = 0x12;
        public const byte REMOVE_GROUP_MEMBER = 0x13;
        public const byte SET_GROUP_MEMB = 0x14;
        public const byte GET_GROUP_MEMB = 0x15;
        public const byte GET_PHYSICAL_ADDR = 0x16;      // Report Physical (Hardware) Address
        public const byte SET_EXTLOGICAL_ADDR = 0x17;
        public const byte GET_EXTLOGICAL_ADDR = 0x18;

        public const byte GET_MSG_STATUS = 0x1A;      // Get Local message status
        public const byte GET_MSG = 0x1B;      // Retrieve (and remove) Local message

        public const byte GET_UNSOLICITED_MSG_STATUS = 0x1C;
        public const byte GET_UNSOLICITED_MSG = 0x1D;

        public const byte REGISTER_UNSOLICITED_MSG_NOTIF = 0x1E;      // Register for unsolicited message notification

        // Remote Node commands
        /// <summary>
        /// Remote node commands start at 0x1F, above every local bridge command, which end at 0x1E.
        /// </summary>
        public const byte GET_REMOTENODE_VERSION = 0x1F;
        public const byte RESET_REMOTENODE = 0x20;          // Reset Remote Node device
        public const byte RESET_REMOTENODE_DEFAULTS = 0x21; // Restore factory def. of Remote Node
        public const byte GET_REMOTENODE_STATE = 0x22;      // Get Remote Node state
        public const byte SET_REMOTENODE_STATE = 0x23;      // Set Remote Node state
        public const byte SET_REMOTENODE_LOGICAL_ADDR = 0x26; // Set Logical Address of the Remote Node
        public const byte GET_REMOTENODE_LOGICAL_ADDR = 0x27; // Get Logical Address of the Remote Node
        public const byte GET_REMOTENODE_PHYSICAL_ADDR = 0x28; // Get Physical Address of the Remote Node

        public const byte SEND_REMOTENODE_MSG = 0x2C;
        public const byte SEND_REMOTENODE_MSG_WITH_RESPONSE = 0x2D;
        public const byte SEND_REMOTENODE_RESPONSE_MSG = 0x2E;        
    }
}
