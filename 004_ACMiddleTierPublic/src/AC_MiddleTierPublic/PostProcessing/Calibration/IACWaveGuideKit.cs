using System.Xml.Serialization;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC waveguide Reflection model
    /// </summary>
    public interface IACWaveGuideKit : ICalKit
    {

        #region ... Properties ...

        /// <summary>
        /// Waveguide kit identity, with cutoff, dielectric and offset values used in computing its
        /// standards.
        /// </summary>
        CalKitConst.ACWaveGuideKitId KitId { get; }

        /// <summary>
        /// Gets or sets the cut off freq.
        /// </summary>
        /// <value>
        /// The cut off freq.
        /// </value>
        double CutOffFreq { get; set; }

        /// <summary>
        /// Gets or sets the dieletric.
        /// </summary>
        /// <value>
        /// The dieletric.
        /// </value>
        double Dieletric { get; set; }

        /// <summary>
        /// Gets or sets the short1 offset length.
        /// </summary>
        /// <value>
        /// The short1 offset length.
        /// </value>
        double Short1OffsetLength { get; set; }

        /// <summary>
        /// Gets or sets the open model.
        /// </summary>
        /// <value>
        /// The open model.
        /// </value>
        IOpenModel OpenModel { get; }

        /// <summary>
        /// Gets or sets the load model.
        /// </summary>
        /// <value>
        /// The load model.
        /// </value>
        ISimplifiedLoadModel LoadModel { get; }
        #endregion
    }
}
