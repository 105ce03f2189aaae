namespace PowerLineBridgeDriver
{
    /// <summary>
    /// The Power Line Bridge, reached through its USB-I2C link.
    /// </summary>
    public class PLB
    {
        public USBI2CLink serialIF = new USBI2CLink();
    }
}
