namespace OBLAVIK.Lib
{
    /// <summary>
    /// Stand-in for the library OBLAVIK.Lib.HardwareAPIs (#import "OBLAVIK.Lib.HardwareAPIs";):
    /// the LCD it drives is a device that is not here, so a call does nothing and leaves the
    /// model's state alone; it only lets models that call it (call(LCD_blink, n)) run.
    /// </summary>
    public static class HardwareAPIs
    {
        /// <summary>
        /// Blinks the LCD n times (on the device).
        /// </summary>
        public static void LCD_blink(int n)
        {
        }
    }
}
