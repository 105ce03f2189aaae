/*
 * Declares three destination address kinds, numbered 0 to 2 in declaration order.
 */
namespace PowerLineBridgeDriver
{
    public enum DestAddrType { LOGICAL, GROUP, PHYSICAL }
}
