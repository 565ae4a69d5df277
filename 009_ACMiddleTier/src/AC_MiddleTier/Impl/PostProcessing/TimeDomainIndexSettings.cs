namespace AC_MiddleTier.Impl.PostProcessing 
{
    /// <summary>
    /// Class abstraction of the three sets of cursor indexes
    /// (Impulse, TenNinety, TwentyEighty)
    /// </summary>
    internal class TimeDomainIndexSettings : ITimeDomainIndexSettings
    {
        /// <summary>
        /// Class to hold the cursor indexes of the time domain cursors.
        /// </summary>
        public TimeDomainIndexSettings(double impulse, double tenNinety, double twentyEighty)
        {
            // The values are stored as given, with no range or ordering checks between the three
            // indexes.
            impulseIndex = impulse;
            tenNinetyIndex = tenNinety;
            twentyEightyIndex = twentyEighty;
        }
        #region Private
        /// <summary>
        /// These are doubles, so an index may lie between two sample points.
        /// </summary>
        private double impulseIndex;
        private double tenNinetyIndex;
        private double twentyEightyIndex;
        #endregion
        /// <summary>
        /// Plain storage. Setting a value raises no notification and triggers no recalculation.
        /// </summary>
        public double Impulse3dBIndex
        {
            get { return impulseIndex; }
            set { impulseIndex = value; }
        }
        public double RiseTimeTenNinetyIndex
        {
            get { return tenNinetyIndex; }
            set { tenNinetyIndex = value; }
        }
        public double RiseTimeTwentyEightyIndex
        {
            get { return twentyEightyIndex; }
            set { twentyEightyIndex = value; }
        }
    }
}
