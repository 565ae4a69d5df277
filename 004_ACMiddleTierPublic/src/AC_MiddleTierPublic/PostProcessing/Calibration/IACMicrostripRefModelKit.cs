namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC waveguide Reflection model
    /// </summary>
    public interface IACMicrostripRefModelKit : ICalKit
    {

        #region ... Properties ...

        /// <summary>
        /// A microstrip kit has one model because it has no connector sex.
        /// </summary>
        CalKitConst.ACConnectorId KitId { get; }

        /// <summary>
        /// Reflection model of the microstrip kit.
        /// </summary>
        IACRefModel Model { get; }

        #endregion
    }
}
