using System.Drawing;
using System.Linq;
using AC_MiddleTierPublic;
using AC_DisplayControl;

/// <summary>
/// This is a special interface that allows us to pass our controller to the TraceDrawingClass without
/// having a direct reference to that controller.
/// </summary>
namespace AC_DisplayControl
{
    /// <summary>
    /// Interface for retrieving trace object for VNA product controller
    /// </summary>
    interface IVNASystemController
    {
        /// <summary>
        /// Set the active channel
        /// </summary>
        /// <param name="channel"></param>
        void OnActiveChannelChanged(IChannel channel);


        /// <summary>
        /// Maximize selection from the display settings menu
        /// </summary>
        void ChannelMax();
        /// <summary>
        /// Declared alongside ChannelMax; implementers must provide both.
        /// </summary>
        void ChannelMaximize();

        /// <summary>
        /// Normalize selection from the display settings menu
        /// </summary>
        void ChannelNormalize();

        /// <summary>
        /// Find out where the channel is maximized or not
        /// </summary>
        /// <returns></returns>
        bool ChannelIsMax();

        #region Display Settings Items

        /// <summary>
        /// Background color
        /// </summary>
        Color BackgroundColor { get; set; }

        /// <summary>
        /// Channel and Information Display Font
        /// </summary>
        Font ChannelInfoFont { get; set; }

        /// <summary>
        /// Trace Information Display Font
        /// </summary>
        Font TraceInfoFont { get; set; }

        /// <summary>
        /// Marker Readout Font
        /// </summary>
        Font MarkerReadoutFont { get; set; }

        /// <summary>
        /// Marker Table Font
        /// </summary>
        Font MarkerTableFont { get; set; }

        /// <summary>
        /// Limit Test Result Font
        /// </summary>
        Font LimitTestResultFont { get; set; }

        /// <summary>
        /// Trace Scale Font
        /// </summary>
        Font TraceScaleFont { get; set; }

        #endregion

    }
}
