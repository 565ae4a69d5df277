namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC Model
    /// </summary>
    public interface IACRefModel
    {

        #region ... Properties ...

        /// <summary>
        /// Connector sex this model applies to. It is read-only.
        /// </summary>
        MTEnum.ConnectorSex Sex { get; }

        /// <summary>
        /// Gets or sets the AutoCal short.
        /// </summary>
        /// <value>
        /// The short model.
        /// </value>
        IShortModel ShortModel { get; set; }

        /// <summary>
        /// Gets or sets the AutoCal open.
        /// </summary>
        /// <value>
        /// The open model.
        /// </value>
        IOpenModel OpenModel { get; set; }

        /// <summary>
        /// Gets or sets the AutoCal load1.
        /// </summary>
        /// <value>
        /// The load model.
        /// </value>
        ILoadModel LoadModel1 { get; set; }

        /// <summary>
        /// Gets or sets the AutoCal load2.
        /// </summary>
        /// <value>
        /// The load model.
        /// </value>
        ILoadModel LoadModel2 { get; set; }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        string Label { get; set; }

        /// <summary>
        /// Lowest frequency at which the sliding load is used.
        /// </summary>
        double SlidingLoadMinFreq { get; set; }
        #endregion
    }

}
