namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC connector
    /// </summary>
    public interface IACConnector
    {
        #region ... Properties ...

        /// <summary>
        /// Together, ConnectorType and ConnectorSex determine which model ConnectorInfo returns.
        /// </summary>
        CalKitConst.ACConnectorId ConnectorType { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial num.
        /// </value>
        string SerialNum { get; set; }

        /// <summary>
        /// Gets or sets the type of the kit.
        /// </summary>
        /// <value>
        /// The type of the kit.
        /// </value>
        MTEnum.ConnectorSex ConnectorSex { get; set; }
        
        /// <summary>
        /// Get the connector info by the identification value stored
        /// </summary>
        IACRefModel ConnectorInfo { get; }
        #endregion
    }
}
