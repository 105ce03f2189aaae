/*
 * Internal enum with two message kinds, LOCAL and REMOTE, numbered 0 and 1.
 */
namespace PowerLineBridgeDriver
{
    internal enum MsgType { LOCAL, REMOTE }
}
