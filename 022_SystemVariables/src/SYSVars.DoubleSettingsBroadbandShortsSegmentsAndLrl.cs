/*
 * Exposes calibration-model, sweep-segment, external-source, marker and line-standard settings as
 * double-valued get/set pairs that all share one parameter list (channel, trace, marker, port, reg
 * and, for setters, value). Each call starts again from a lookup helper such as
 * svs_rfcalibratorptr, svs_freqbasedptr, svs_indexbasedptr or svs_traceptr, or from the mts
 * object, and walks down to the property it needs, so this partial class holds no state of its
 * own. Each method uses only the arguments that pick its target. Port picks a calibrator
 * connector, trace or marker become 1-based indexes or enum values, and reg reaches only the
 * line-loss helper. Segment values can be reached in two ways: through the channel's current
 * segment, or by an explicit segment number carried in trace.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;

namespace SystemVariables
{
    public partial class SYSVars
    {

        #region internal methods
        /// <summary>
        /// Writes Inductance2 of ShortsModel[0] on the connector that svs_portnumber(channel, port)
        /// selects in the channel's broadband calibration parameters. The SH1 methods always use
        /// ShortsModel[0], the SH2 methods use [1] and the SH3 methods use [2]. Only channel, port
        /// and value decide what is written. Two calls that differ only in trace, marker or reg
        /// therefore change the same property.
        /// </summary>
        public void svs_setBBCALSH1L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance2 = value;
        }

        /// <summary>
        /// Follows the same chain as the setter and returns the stored value as a double. A get
        /// with the same channel and port reads back what the setter wrote, provided svs_portnumber
        /// maps them to the same connector both times.
        /// </summary>
        public double svs_getBBCALSH1L2(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance2);
            return transfervar;
        }

        /// <summary>
        /// Differs from the Inductance2 pair only in the property it writes: Inductance3 of the
        /// same ShortsModel[0] entry.
        /// </summary>
        public void svs_setBBCALSH1L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance3 = value;
        }

        /// <summary>
        /// Reads Inductance3 of ShortsModel[0] on the mapped connector. The full chain is walked
        /// again on every call, so the value comes from whatever model objects are in place at that
        /// moment.
        /// </summary>
        public double svs_getBBCALSH1L3(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance3);
            return transfervar;
        }

        /// <summary>
        /// Length is a property of the short model itself. The LOSS and REFFREQ pairs below, by
        /// contrast, reach one level deeper into its LossModel.
        /// </summary>
        public void svs_setBBCALSH1LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Length = value;
        }

        /// <summary>
        /// Returns ShortsModel[0].Length unchanged apart from the conversion to double. No unit
        /// scaling is done here.
        /// </summary>
        public double svs_getBBCALSH1LEN(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Length);
            return transfervar;
        }

        /// <summary>
        /// Goes through ShortsModel[0].LossModel, so that LossModel object must already exist on
        /// the first short. The value is stored as LineLoss exactly as passed in.
        /// </summary>
        public void svs_setBBSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.LineLoss = value;
        }

        /// <summary>
        /// Reads LineLoss from the first short's LossModel on the connector chosen by channel and
        /// port.
        /// </summary>
        public double svs_getBBSHORT1LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.LineLoss);
            return transfervar;
        }

        /// <summary>
        /// RefFrequency sits beside LineLoss in the same LossModel object. A loss value and its
        /// reference frequency for one short are therefore set by two separate calls, and nothing
        /// in these methods ties the two together or requires an order.
        /// </summary>
        public void svs_setBBSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency = value;
        }

        /// <summary>
        /// Returns the first short's LossModel.RefFrequency for the mapped connector.
        /// </summary>
        public double svs_getBBSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency);
            return transfervar;
        }

        /// <summary>
        /// The SH2 methods repeat the SH1 pattern on ShortsModel[1] and also cover Inductance0 and
        /// Inductance1. ShortsModel must hold at least two entries for these calls and three for
        /// the SH3 methods. For example, channel c and port p write ShortsModel[1].Inductance0 of
        /// connector svs_portnumber(c, p).
        /// </summary>
        public void svs_setBBCALSH2L0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0 = value;
        }

        public double svs_getBBCALSH2L0(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0);
            return transfervar;
        }

        /// <summary>
        /// Writes Inductance1 of the second short model on the mapped connector.
        /// </summary>
        public void svs_setBBCALSH2L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1 = value;
        }

        public double svs_getBBCALSH2L1(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1);
            return transfervar;
        }

        /// <summary>
        /// Inductance2 of ShortsModel[1]; same path as the matching SH1 method apart from the model
        /// index.
        /// </summary>
        public void svs_setBBCALSH2L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2 = value;
        }

        public double svs_getBBCALSH2L2(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2);
            return transfervar;
        }

        public void svs_setBBCALSH2L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3 = value;
        }

        public double svs_getBBCALSH2L3(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3);
            return transfervar;
        }

        /// <summary>
        /// Sets LineLoss in the LossModel of ShortsModel[1]. Each short has its own LossModel, so
        /// this does not affect the loss stored for the first or third short.
        /// </summary>
        public void svs_setBBSHORT2LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss = value;
        }

        public double svs_getBBSHORT2LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss);
            return transfervar;
        }

        /// <summary>
        /// RefFrequency of the second short's LossModel, set independently of its LineLoss.
        /// </summary>
        public void svs_setBBSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency = value;
        }

        public double svs_getBBSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency);
            return transfervar;
        }

        /// <summary>
        /// Length of ShortsModel[1]. Here the LEN pair comes after the loss pairs, but it targets
        /// the same kind of property as the SH1 and SH3 LEN methods.
        /// </summary>
        public void svs_setBBCALSH2LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Length = value;
        }

        public double svs_getBBCALSH2LEN(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Length);
            return transfervar;
        }

        /// <summary>
        /// The SH3 methods mirror SH2 on ShortsModel[2]. Index 2 is the third entry, so a connector
        /// whose ShortsModel has fewer than three entries cannot serve these calls.
        /// </summary>
        public void svs_setBBCALSH3L0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0 = value;
        }

        public double svs_getBBCALSH3L0(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0);
            return transfervar;
        }

        public void svs_setBBCALSH3L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1 = value;
        }

        public double svs_getBBCALSH3L1(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1);
            return transfervar;
        }

        public void svs_setBBCALSH3L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2 = value;
        }

        public double svs_getBBCALSH3L2(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2);
            return transfervar;
        }

        public void svs_setBBCALSH3L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3 = value;
        }

        public double svs_getBBCALSH3L3(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3);
            return transfervar;
        }

        /// <summary>
        /// Sets LineLoss in the LossModel of ShortsModel[2] for the connector chosen by channel and
        /// port.
        /// </summary>
        public void svs_setBBSHORT3LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss = value;
        }

        public double svs_getBBSHORT3LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss);
            return transfervar;
        }

        /// <summary>
        /// RefFrequency of the third short's LossModel.
        /// </summary>
        public void svs_setBBSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency = value;
        }

        public double svs_getBBSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency);
            return transfervar;
        }

        /// <summary>
        /// Length of ShortsModel[2]. It is the last of the broadband short-model properties handled
        /// here.
        /// </summary>
        public void svs_setBBCALSH3LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Length = value;
        }

        public double svs_getBBCALSH3LEN(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Length);
            return transfervar;
        }

        /// <summary>
        /// Writes StepSize of whichever segment index svs_currentFSegment(channel) returns at the
        /// moment of the call. The result therefore depends on the channel's current segment
        /// selection. If that selection changes between a set and a get, the get reads a different
        /// segment.
        /// </summary>
        public void svs_setFSEGSTEPSIZE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StepSize = value;
        }

        /// <summary>
        /// Reads StepSize from the channel's current frequency-based segment, looked up again on
        /// every call.
        /// </summary>
        public double svs_getFSEGSTEPSIZE(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StepSize);
            return transfervar;
        }

        /// <summary>
        /// Writes StopFreq of the current frequency-based segment. This is a per-segment value,
        /// separate from the sweep-wide StopFreq written by svs_setFSEGMSTOPF.
        /// </summary>
        public void svs_setFSEGSTOPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StopFreq = value;
        }

        public double svs_getFSEGSTOPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StopFreq);
            return transfervar;
        }

        /// <summary>
        /// The NN form ignores the current selection and treats trace as a 1-based segment number:
        /// trace 1 writes Segments[0] and trace 3 writes Segments[2]. The computed index goes to
        /// Segments as is, so the caller must keep trace between 1 and the segment count.
        /// </summary>
        public void svs_setFSEGNNSTEPSIZE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[trace - 1].StepSize = value;
        }

        public double svs_getFSEGNNSTEPSIZE(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[trace - 1].StepSize);
            return transfervar;
        }

        /// <summary>
        /// Same trace-to-index mapping as svs_setFSEGNNSTEPSIZE, applied to StopFreq.
        /// </summary>
        public void svs_setFSEGNNSTOPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[trace - 1].StopFreq = value;
        }

        public double svs_getFSEGNNSTOPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[trace - 1].StopFreq);
            return transfervar;
        }

        public void svs_setISEGSTEPSIZE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StepSize = value;
        }

        public double svs_getISEGSTEPSIZE(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StepSize);
            return transfervar;
        }

        /// <summary>
        /// StopFreq of the channel's current index-based segment.
        /// </summary>
        public void svs_setISEGSTOPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StopFreq = value;
        }

        public double svs_getISEGSTOPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StopFreq);
            return transfervar;
        }

        /// <summary>
        /// Explicit-number form for the index-based list: trace 2 selects Segments[1], in the same
        /// 1-based way as the F variants.
        /// </summary>
        public void svs_setISEGNNSTEPSIZE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[trace - 1].StepSize = value;
        }

        public double svs_getISEGNNSTEPSIZE(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[trace - 1].StepSize);
            return transfervar;
        }

        /// <summary>
        /// Writes StopFreq of index-based segment trace - 1, regardless of which segment is
        /// current.
        /// </summary>
        public void svs_setISEGNNSTOPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[trace - 1].StopFreq = value;
        }

        public double svs_getISEGNNSTOPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[trace - 1].StopFreq);
            return transfervar;
        }

        /// <summary>
        /// Sets SegmentIFBW on the current frequency-based segment. The value is stored per
        /// segment, so each segment can keep its own setting.
        /// </summary>
        public void svs_setFSEGIFBW(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].SegmentIFBW = value;

        }

        public double svs_getFSEGIFBW(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].SegmentIFBW);
            return transfervar;
        }

        /// <summary>
        /// SegmentIFBW of frequency-based segment trace - 1; trace 1 is the first segment.
        /// </summary>
        public void svs_setFSEGNNIFBW(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[trace - 1].SegmentIFBW = value;
        }

        public double svs_getFSEGNNIFBW(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[trace - 1].SegmentIFBW);
            return transfervar;
        }

        /// <summary>
        /// StartFreq of the current frequency-based segment. No check against that segment's
        /// StopFreq is made here.
        /// </summary>
        public void svs_setFSEGSTARTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StartFreq = value;
        }

        public double svs_getFSEGSTARTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].StartFreq);
            return transfervar;
        }

        /// <summary>
        /// StartFreq of the segment numbered by trace, converted to a 0-based index.
        /// </summary>
        public void svs_setFSEGNNSTARTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[trace - 1].StartFreq = value;
        }

        public double svs_getFSEGNNSTARTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[trace - 1].StartFreq);
            return transfervar;
        }

        /// <summary>
        /// SegmentIFBW of the channel's current index-based segment.
        /// </summary>
        public void svs_setISEGIFBW(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].SegmentIFBW = value;
        }

        public double svs_getISEGIFBW(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].SegmentIFBW);
            return transfervar;
        }

        /// <summary>
        /// SegmentIFBW of index-based segment trace - 1.
        /// </summary>
        public void svs_setISEGNNIFBW(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[trace - 1].SegmentIFBW = value;
        }

        public double svs_getISEGNNIFBW(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[trace - 1].SegmentIFBW);
            return transfervar;
        }

        /// <summary>
        /// StartFreq of the current index-based segment.
        /// </summary>
        public void svs_setISEGSTARTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StartFreq = value;
        }

        public double svs_getISEGSTARTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].StartFreq);
            return transfervar;
        }

        /// <summary>
        /// StartFreq of index-based segment trace - 1.
        /// </summary>
        public void svs_setISEGNNSTARTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[trace - 1].StartFreq = value;
        }

        public double svs_getISEGNNSTARTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[trace - 1].StartFreq);
            return transfervar;
        }

        /// <summary>
        /// CwFreq of the current frequency-based segment, read and written through the same
        /// current-segment lookup as the other FSEG methods.
        /// </summary>
        public void svs_setFSEGCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].CwFreq = value;
        }

        public double svs_getFSEGCWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[svs_currentFSegment(channel)].CwFreq);
            return transfervar;
        }

        /// <summary>
        /// CwFreq of frequency-based segment trace - 1.
        /// </summary>
        public void svs_setFSEGNNCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).Segments[trace - 1].CwFreq = value;
        }

        public double svs_getFSEGNNCWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).Segments[trace - 1].CwFreq);
            return transfervar;
        }

        /// <summary>
        /// CwFreq of the current index-based segment.
        /// </summary>
        public void svs_setISEGCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].CwFreq = value;
        }

        public double svs_getISEGCWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[svs_currentISegment(channel)].CwFreq);
            return transfervar;
        }

        /// <summary>
        /// CwFreq of index-based segment trace - 1.
        /// </summary>
        public void svs_setISEGNNCWFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_indexbasedptr(channel).Segments[trace - 1].CwFreq = value;
        }

        public double svs_getISEGNNCWFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_indexbasedptr(channel).Segments[trace - 1].CwFreq);
            return transfervar;
        }

        /// <summary>
        /// Unlike the segment methods, FSEGMSTARTF and FSEGMSTOPF act on StartFreq and StopFreq of
        /// the frequency-based object itself rather than on an entry of its Segments. No segment
        /// index is involved.
        /// </summary>
        public void svs_setFSEGMSTARTF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).StartFreq = value;
        }

        public double svs_getFSEGMSTARTF(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).StartFreq);
            return transfervar;
        }

        /// <summary>
        /// Writes the frequency-based object's own StopFreq. Per-segment stop frequencies are left
        /// untouched by this method.
        /// </summary>
        public void svs_setFSEGMSTOPF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_freqbasedptr(channel).StopFreq = value;
        }

        public double svs_getFSEGMSTOPF(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).StopFreq);
            return transfervar;
        }

        /// <summary>
        /// Read-only here. It returns StartFreqOfFirstActiveSeg as the frequency-based object
        /// reports it, so the value follows whichever segments that object counts as active.
        /// </summary>
        public double svs_getFSEGACTSRT(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).StartFreqOfFirstActiveSeg);
            return transfervar;
        }

        /// <summary>
        /// Read-only counterpart returning StopFreqOfLastActiveSeg. Together with svs_getFSEGACTSRT
        /// it gives the span covered by active segments.
        /// </summary>
        public double svs_getFSEGACTSTP(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_freqbasedptr(channel).StopFreqOfLastActiveSeg);
            return transfervar;
        }

        /// <summary>
        /// Indexes mts.ExternalSrcs by (ExtSrcEnum)(trace - 1): trace 1 gives enum value 0 and
        /// trace 2 gives value 1. Channel is not involved, so every channel reads the same LowFreq.
        /// C# does not check that the cast value is a defined ExtSrcEnum member.
        /// </summary>
        public double svs_getEXTFMIN(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(mts.ExternalSrcs[(ExtSrcEnum)(trace - 1)].LowFreq);
            return transfervar;
        }

        /// <summary>
        /// Same source selection as svs_getEXTFMIN, reading HighFreq instead.
        /// </summary>
        public double svs_getEXTFMAX(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(mts.ExternalSrcs[(ExtSrcEnum)(trace - 1)].HighFreq);
            return transfervar;
        }

        /// <summary>
        /// Picks the trace with svs_traceptr(channel, trace), then takes the marker as 1-based
        /// through (MarkerEnum)(marker - 1): marker 1 maps to enum value 0. It then writes
        /// MarkerPosition.
        /// </summary>
        public void svs_setMYMARKERSET(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_traceptr(channel, trace).MarkerCollection[(MarkerEnum)(marker - 1)].MarkerPosition = value;
        }

        /// <summary>
        /// Reads MarkerPosition of the same trace and marker, using the same 1-based marker
        /// mapping.
        /// </summary>
        public double svs_getMYMARKERSET(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_traceptr(channel, trace).MarkerCollection[(MarkerEnum)(marker - 1)].MarkerPosition);
            return transfervar;
        }

        /// <summary>
        /// Writes adapterLength in the channel calibrator's ACParams. Only channel decides the
        /// target.
        /// </summary>
        public void svs_setADAPTLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).ACParams.adapterLength = value;
        }

        /// <summary>
        /// Returns ACParams.adapterLength for the channel's calibrator.
        /// </summary>
        public double svs_getADAPTLEN(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_rfcalibratorptr(channel).ACParams.adapterLength);

            return transfervar;
        }

        /// <summary>
        /// LRXSubSetCollections is indexed by (CalNum)marker with no minus one, so marker 1 selects
        /// CalNum value 1, unlike the marker mapping in MYMARKERSET. The entry is converted with
        /// as. If it is not an ITRXSubSet the result is null and the call throws a
        /// NullReferenceException. default(LRXBreakPointBand) is the zero band.
        /// </summary>
        public void svs_setLRLBPFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            (svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).SetBreakpointFrequency(default(LRXBreakPointBand), value);
        }

        /// <summary>
        /// Reads the zero-band breakpoint, so it returns the same value as svs_getLRLBPFREQS with
        /// trace 1 for the same channel and marker.
        /// </summary>
        public double svs_getLRLBPFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)((svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).GetBreakpointFrequency(default(LRXBreakPointBand)));

            return transfervar;
        }

        /// <summary>
        /// Trace chooses the band through (LRXBreakPointBand)(trace - 1): trace 1 gives band 0 and
        /// trace 2 gives band 1. Marker still selects the subset as a raw CalNum value.
        /// </summary>
        public void svs_setLRLBPFREQS(int channel, int trace, int marker, int port, int reg, double value)
        {
            (svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).SetBreakpointFrequency((LRXBreakPointBand)(trace - 1), value);
        }

        /// <summary>
        /// Returns the breakpoint frequency of band trace - 1 in the subset picked by marker.
        /// </summary>
        public double svs_getLRLBPFREQS(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)((svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).GetBreakpointFrequency((LRXBreakPointBand)(trace - 1)));
            return transfervar;
        }

        /// <summary>
        /// Trace selects the line device through (LRXDevicesNum)(trace - 1), and marker selects the
        /// subset. The method writes LineModel.Length directly, unlike the physical-length pair,
        /// which goes through svs_setlrllinevalue.
        /// </summary>
        public void svs_setLRLLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            (svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).LRXDevice[(LRXDevicesNum)(trace - 1)].LineModel.Length = value;
        }

        /// <summary>
        /// Reads LineModel.Length of device trace - 1 from the same subset; the as conversion has
        /// the same null behaviour as in the setter.
        /// </summary>
        public double svs_getLRLLINELENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)((svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker] as ITRXSubSet).LRXDevice[(LRXDevicesNum)(trace - 1)].LineModel.Length);
            return transfervar;
        }

        /// <summary>
        /// Hands off to svs_setlrllinevalue with the key sysvarlbs.LRLLINEDELAY. Trace and marker
        /// are passed unchanged, with no minus one, and port and reg are not passed at all. Any
        /// index conversion therefore happens inside that helper.
        /// </summary>
        public void svs_setLRLLINEDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_setlrllinevalue(sysvarlbs.LRLLINEDELAY, channel, trace, marker, value);
        }

        /// <summary>
        /// Reads the delay through svs_getlrllinevalue with the same key and the same raw trace and
        /// marker values.
        /// </summary>
        public double svs_getLRLLINEDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_getlrllinevalue(sysvarlbs.LRLLINEDELAY, channel, trace, marker));
            return transfervar;
        }

        /// <summary>
        /// Uses the same helper as the delay pair under the key sysvarlbs.LRLLINEPHYLENGTH. The key
        /// alone separates this value from the line delay.
        /// </summary>
        public void svs_setLRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_setlrllinevalue(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker, value);
        }

        /// <summary>
        /// Returns the physical length through svs_getlrllinevalue with the LRLLINEPHYLENGTH key.
        /// </summary>
        public double svs_getLRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)(svs_getlrllinevalue(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker));

            return transfervar;
        }

        /// <summary>
        /// The loss helper receives (channel, marker, trace - 1, reg). Trace is already 0-based
        /// here, whereas svs_setlrllinevalue gets it raw. This pair is the only one in the file
        /// that forwards reg.
        /// </summary>
        public void svs_setLRLLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetLRLLineLoss(channel, marker, trace - 1, reg, value);
        }

        /// <summary>
        /// Uses the same argument order and trace - 1 conversion as the setter, so a set and a get
        /// with equal arguments address the same loss entry.
        /// </summary>
        public double svs_getLRLLINELOSS(int channel, int trace, int marker, int port, int reg)
        {
            double transfervar = (double)svs_GetLRLLineLoss(channel, marker, trace - 1, reg);
            return transfervar;
        }

        #endregion
    }
}
