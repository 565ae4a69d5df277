namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC Calibration port object
    /// </summary>
    public interface IACCalPort
    {
        #region ... Properties ...

        /// <summary>
        /// Gets or sets the connector.
        /// </summary>
        /// <value>
        /// The connector.
        /// </value>
        IACConnector Connector { get; set; }

        /// <summary>
        /// Gets or sets the load selection.
        /// </summary>
        /// <value>
        /// The type of the load.
        /// </value>
        MTEnum.LoadSelection LoadSelection { get; set; }

        #endregion
    }
}
