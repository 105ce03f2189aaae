/*
 * Lists result codes for bridge operations, with SUCCESS fixed at 0 and each later name numbered
 * upward from 1 in declaration order.
 */
namespace PowerLineBridgeDriver
{
    public enum ErrorCode
    {
        SUCCESS = 0,
        E_UNKNOWN,
        E_INVALID_MSG_PARAM,
        E_MSGSTATUS_PENDING_TIMEOUT,
        E_MSGSTATUS_LINE_BUSY_ABORT_TIMEOUT,
        E_MSGSTATUS_UNABLE_TO_TX_TIMEOUT,
        E_MSGSTATUS_FAIL,
        E_SERIAL_PKT_TIMEOUT,
        E_INVALID_CRC,
        E_MSG_LENGTH_MISMATCH,
        E_SERIAL_COMM,
        E_INVALID_DEST_ADDR,
        E_CMDID_MISMATCH,
        E_ADDR_MISMATCH,
        E_NULL_PLB,
        E_NOT_IMPLEMENTED
    }
}
