/*
 * Declares the two bus protocol choices, I2C and SPI, numbered 0 and 1.
 */
namespace PowerLineBridgeDriver
{
    public enum BusConfigProtocol { I2C, SPI };
}
