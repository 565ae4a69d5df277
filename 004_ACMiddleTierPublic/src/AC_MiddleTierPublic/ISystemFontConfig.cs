namespace AC_MiddleTierPublic
{
    using System.Drawing;

    /// <summary>
    /// System wide font attributes
    /// </summary>
    public interface ISystemFontConfig
    {
		#region Properties (6)

        /// <summary>
        /// Gets or sets the marker readout font.
        /// </summary>
        Font MarkerReadout { get; set;}

        /// <summary>
        /// Gets or sets the marker table font.
        /// </summary>
        Font MarkerTable { get; set;}

        /// <summary>
        /// Gets or sets the channel title font.
        /// </summary>
        Font ChannelTitle { get; set;}

        /// <summary>
        /// Gets or sets the trace title font.
        /// </summary>
        Font TraceTitle { get; set;}

        /// <summary>
        /// Font for the limit test result text.
        /// </summary>
        Font LimitTestResult { get; set; }

        /// <summary>
        /// Gets or sets the graticule font for the main data area only
        /// </summary>
        Font GraticuleMainFont { get; set; }

		#endregion Properties
        int ChannelTitleFontSize { get; set; }
        int TraceTitleFontSize { get; set; }
        int LimitTestResultFontSize { get; set; }
        int MarkerReadoutFontSize { get; set; }
        int MarkerTableFontSize { get; set; }
        int TraceScaleFontSize { get; set; }
    }
}
