namespace PowerLineBridgeDriver
{
    /// <summary>
    /// Values are explicit and 3 is unused, so do not treat these as a dense range.
    /// </summary>
    public enum MsgStatus
    {
        PASS = 0,   // Previous Tx command completed after passing
        FAIL = 1,   // Previous Tx command failed - unable to Tx
        PENDING = 2,    // Previous Tx command pending wait for bus
        LINE_BUSY_ABORT = 4,    // Previous Tx abort after bus busy
        UNABLE_TO_TX = 5    // Previous Tx msg unable to pass
    }
}
