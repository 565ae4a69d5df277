namespace AC_MiddleTierPublic.Utilities
{
    public static partial class HelperClass
    {
        /// <summary>
        /// Records in a SOLT port collection's swap configuration which cal ports are swapped; the
        /// two enums list the port pairs in the same order.
        /// </summary>
        public static void SetSwapPortConfig(MTEnum.SOLTSwapCalPorts swapCal, ref MTEnum.SOLTSwapPortConfig swapPortConfig)
        {
            swapPortConfig = (MTEnum.SOLTSwapPortConfig)(int)swapCal;
        }
    }
}
