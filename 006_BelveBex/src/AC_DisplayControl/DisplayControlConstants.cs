namespace AC_DisplayControl
{
    /// <summary>
    /// Pixel gaps reserved beside the first and second Y axes when laying out the display region.
    /// </summary>
    public class DisplayControlConstants
    {
        /// <summary>
        /// To support the spacing between the first Y axis and start of the display region 
        /// </summary>
        public const int FirstYAxisSpacing = 70;
        
        /// <summary>
        /// To support the spacing between second Y axis and end of the display region
        /// </summary>
        public const int SecondYAxisSpacing = 65;
    }
}
