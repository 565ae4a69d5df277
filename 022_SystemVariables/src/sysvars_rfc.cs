/*
 * Exposes calibration-kit parameters of a channel's RF calibrator as paired get/set system
 * variables. Every accessor shares the signature (channel, trace, marker, port, reg[, value]).
 * Each one first resolves the calibrator through svs_rfcalibratorptr(channel). From there it
 * either walks CalKitAccess into one of three waveguide kit collections (SOLX, SSLT, SSST),
 * picking the kit by casting marker to that collection's kit-id enum, or goes to the calibrator's
 * MicrostripParam. Setters write the value into the addressed property and getters read it back,
 * looking the calibrator up again on every call, and no accessor needs another to run first.
 */
using System.Runtime.Serialization.Formatters.Binary;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_SerialIO;

namespace SystemVariables
{
    #region SYSVars Interface

    public partial class SYSVars
    {
        /// <summary>
        /// Sets the cutoff frequency of one SOLX waveguide kit. For example, marker 1 becomes the
        /// SOLXWaveGuideKitId member whose underlying value is 1, on the calibrator of the given
        /// channel. The enum cast does not check that marker names a defined member, so an
        /// out-of-range marker reaches the SOLXWaveGuideKits indexer unchanged and its handling is
        /// up to that indexer.
        /// </summary>
        public void svs_setSOLXWGFCUTOFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].CutOffFreq = value;
        }
        /// <summary>
        /// Reads the same CutOffFreq that svs_setSOLXWGFCUTOFF writes; the calibrator and kit are
        /// looked up again on every call rather than kept between calls.
        /// </summary>
        public double svs_getSOLXWGFCUTOFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].CutOffFreq;
            return value;
        }
        /// <summary>
        /// Stores into the property spelled Dieletric, the same name the SSLT and SSST dielectric
        /// accessors use on their kit types. No range check is made here, so zero or negative
        /// values pass straight to the kit.
        /// </summary>
        public void svs_setSOLXWGDIELECT(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Dieletric = value;
        }
        public double svs_getSOLXWGDIELECT(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Dieletric;
            return value;
        }
        /// <summary>
        /// Inductance, Length and Resistance of the load all hang off the same LoadModel object of
        /// the chosen kit, so these three setters edit one load description together.
        /// </summary>
        public void svs_setSOLXWGLOADL(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Inductance = value;
        }
        /// <summary>
        /// Returns the inductance from the kit's LoadModel, the value svs_setSOLXWGLOADL writes.
        /// </summary>
        public double svs_getSOLXWGLOADL(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Inductance;
            return value;
        }
        /// <summary>
        /// Load length is a member of LoadModel, not of the kit itself, unlike the short offset,
        /// which sits directly on the kit as Short1OffsetLength.
        /// </summary>
        public void svs_setSOLXWGLOADLENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Length = value;
        }
        public double svs_getSOLXWGLOADLENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Length;
            return value;
        }
        /// <summary>
        /// For example, svs_setSOLXWGLOADR(2, 0, 1, 0, 0, 50.0) looks up channel 2's calibrator,
        /// casts 1 to SOLXWaveGuideKitId and assigns 50.0 to that kit's LoadModel.Resistance.
        /// </summary>
        public void svs_setSOLXWGLOADR(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Resistance = value;
        }
        public double svs_getSOLXWGLOADR(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Resistance;
            return value;
        }
        /// <summary>
        /// OpenModel carries four capacitance coefficients, Capacitance0 through Capacitance3, each
        /// with its own accessor pair. Among the three kit types, only the SOLX accessors reach an
        /// OpenModel.
        /// </summary>
        public void svs_setSOLXWGOPENC0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance0 = value;
        }
        public double svs_getSOLXWGOPENC0(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance0;
            return value;
        }
        /// <summary>
        /// Second of the four OpenModel capacitance coefficients; setting it leaves Capacitance0,
        /// Capacitance2 and Capacitance3 as they were.
        /// </summary>
        public void svs_setSOLXWGOPENC1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance1 = value;
        }
        public double svs_getSOLXWGOPENC1(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance1;
            return value;
        }
        public void svs_setSOLXWGOPENC2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance2 = value;
        }
        public double svs_getSOLXWGOPENC2(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance2;
            return value;
        }
        /// <summary>
        /// Last of the four capacitance coefficients on the SOLX open model.
        /// </summary>
        public void svs_setSOLXWGOPENC3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance3 = value;
        }
        public double svs_getSOLXWGOPENC3(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Capacitance3;
            return value;
        }
        /// <summary>
        /// The open's loss lives one level deeper, in OpenModel.LossModel, which holds both
        /// LineLoss and RefFrequency. Setting one leaves the other untouched, so a new loss value
        /// is paired with whatever reference frequency the model already holds.
        /// </summary>
        public void svs_setSOLXWGOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.LossModel.LineLoss = value;
        }
        public double svs_getSOLXWGOPENLOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.LossModel.LineLoss;
            return value;
        }
        /// <summary>
        /// Writes the reference frequency of the same LossModel whose LineLoss
        /// svs_setSOLXWGOPENLOSS sets.
        /// </summary>
        public void svs_setSOLXWGOPENREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.LossModel.RefFrequency = value;
        }
        public double svs_getSOLXWGOPENREFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.LossModel.RefFrequency;
            return value;
        }
        /// <summary>
        /// Open length is set on OpenModel itself, beside the capacitances, not on its LossModel.
        /// </summary>
        public void svs_setSOLXWGOPENLENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Length = value;
        }
        public double svs_getSOLXWGOPENLENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Length;
            return value;
        }
        /// <summary>
        /// SOLX kits have a single offset short. Its length is Short1OffsetLength on the kit, and
        /// its loss is the separate Short1LossModel property, whereas SSLT and SSST kits index a
        /// ShortsLossModel collection by OffsetShortType.
        /// </summary>
        public void svs_setSOLXWGSHORT1OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1OffsetLength = value;
        }
        public double svs_getSOLXWGSHORT1OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1OffsetLength;
            return value;
        }
        /// <summary>
        /// Uses the dedicated Short1LossModel of the SOLX kit. The SSLT counterpart goes through
        /// ShortsLossModel[eOffsetShort1] instead, so code handling both kit types cannot take one
        /// path for both.
        /// </summary>
        public void svs_setSOLXWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1LossModel.LineLoss = value;
        }
        public double svs_getSOLXWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1LossModel.LineLoss;
            return value;
        }
        /// <summary>
        /// Reference frequency of the SOLX short's Short1LossModel, paired with the LineLoss set by
        /// svs_setSOLXWGSHORT1LOSS.
        /// </summary>
        public void svs_setSOLXWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1LossModel.RefFrequency = value;
        }
        public double svs_getSOLXWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Short1LossModel.RefFrequency;
            return value;
        }
        /// <summary>
        /// SlidingLoadMinFreq is a kit-level value like CutOffFreq, set without going through the
        /// LoadModel.
        /// </summary>
        public void svs_setSOLXWGSLDMINF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].SlidingLoadMinFreq = value;
        }
        public double svs_getSOLXWGSLDMINF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].SlidingLoadMinFreq;
            return value;
        }
        /// <summary>
        /// The same pattern repeats here on SSLTWaveGuideKits, with marker cast to
        /// SSLTWaveGuideKitId. A given marker number therefore addresses the SSLT collection only,
        /// never the SOLX kit with the same number.
        /// </summary>
        public void svs_setSSLTWGFCUTOFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].CutOffFreq = value;
        }
        /// <summary>
        /// Returns the SSLT kit's CutOffFreq, read from the calibrator on each call.
        /// </summary>
        public double svs_getSSLTWGFCUTOFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].CutOffFreq;
            return value;
        }
        public void svs_setSSLTWGDIELECT(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Dieletric = value;
        }
        public double svs_getSSLTWGDIELECT(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Dieletric;
            return value;
        }
        /// <summary>
        /// SSLT kits have a LoadModel with the same Inductance, Length and Resistance members as
        /// SOLX kits, but no OpenModel accessors follow for them.
        /// </summary>
        public void svs_setSSLTWGLOADL(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Inductance = value;
        }
        public double svs_getSSLTWGLOADL(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Inductance;
            return value;
        }
        public void svs_setSSLTWGLOADLENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Length = value;
        }
        public double svs_getSSLTWGLOADLENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Length;
            return value;
        }
        public void svs_setSSLTWGLOADR(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Resistance = value;
        }
        public double svs_getSSLTWGLOADR(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Resistance;
            return value;
        }
        /// <summary>
        /// SSLT kits carry two offset shorts. Each short's offset length is a direct kit property
        /// (Short1OffsetLength, Short2OffsetLength), while its loss is an entry of ShortsLossModel
        /// selected by OffsetShortType.
        /// </summary>
        public void svs_setSSLTWGSHORT1OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Short1OffsetLength = value;
        }
        public double svs_getSSLTWGSHORT1OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Short1OffsetLength;
            return value;
        }
        /// <summary>
        /// Indexes ShortsLossModel with eOffsetShort1 to reach the first short's loss model, then
        /// sets its LineLoss.
        /// </summary>
        public void svs_setSSLTWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].LineLoss = value;
        }
        public double svs_getSSLTWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].LineLoss;
            return value;
        }
        /// <summary>
        /// Same ShortsLossModel entry as svs_setSSLTWGSHORT1LOSS, but writes its RefFrequency
        /// instead of LineLoss.
        /// </summary>
        public void svs_setSSLTWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].RefFrequency = value;
        }
        public double svs_getSSLTWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].RefFrequency;
            return value;
        }
        /// <summary>
        /// Second short's offset length; it pairs with the eOffsetShort2 loss entry written by
        /// svs_setSSLTWGSHORT2LOSS and svs_setSSLTWGSHORT2REFFREQ.
        /// </summary>
        public void svs_setSSLTWGSHORT2OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Short2OffsetLength = value;
        }
        public double svs_getSSLTWGSHORT2OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Short2OffsetLength;
            return value;
        }
        public void svs_setSSLTWGSHORT2LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].LineLoss = value;
        }
        /// <summary>
        /// Reads LineLoss of the eOffsetShort2 entry, the same one svs_setSSLTWGSHORT2LOSS writes.
        /// </summary>
        public double svs_getSSLTWGSHORT2LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].LineLoss;
            return value;
        }
        public void svs_setSSLTWGSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].RefFrequency = value;
        }
        public double svs_getSSLTWGSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].RefFrequency;
            return value;
        }
        /// <summary>
        /// Sliding-load minimum frequency of the SSLT kit, stored directly on the kit as
        /// SlidingLoadMinFreq.
        /// </summary>
        public void svs_setSSLTWGSLDMINF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].SlidingLoadMinFreq = value;
        }
        public double svs_getSSLTWGSLDMINF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].SlidingLoadMinFreq;
            return value;
        }
        /// <summary>
        /// SSST accessors switch to SSSTWaveGuideKits and SSSTWaveGuideKitId. For these kits only
        /// cutoff, dielectric and three offset shorts are reached here, with no load or
        /// sliding-load accessors.
        /// </summary>
        public void svs_setSSSTWGFCUTOFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].CutOffFreq = value;
        }
        public double svs_getSSSTWGFCUTOFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].CutOffFreq;
            return value;
        }
        public void svs_setSSSTWGDIELECT(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Dieletric = value;
        }
        public double svs_getSSSTWGDIELECT(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Dieletric;
            return value;
        }
        /// <summary>
        /// First of three offset shorts in an SSST kit. Lengths sit on the kit as
        /// Short1/2/3OffsetLength and losses in ShortsLossModel under eOffsetShort1/2/3.
        /// </summary>
        public void svs_setSSSTWGSHORT1OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short1OffsetLength = value;
        }
        public double svs_getSSSTWGSHORT1OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short1OffsetLength;
            return value;
        }
        public void svs_setSSSTWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].LineLoss = value;
        }
        public double svs_getSSSTWGSHORT1LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].LineLoss;
            return value;
        }
        public void svs_setSSSTWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].RefFrequency = value;
        }
        public double svs_getSSSTWGSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort1].RefFrequency;
            return value;
        }
        /// <summary>
        /// Second SSST short's offset length; its loss and reference frequency are the
        /// eOffsetShort2 entry of ShortsLossModel.
        /// </summary>
        public void svs_setSSSTWGSHORT2OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short2OffsetLength = value;
        }
        public double svs_getSSSTWGSHORT2OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short2OffsetLength;
            return value;
        }
        public void svs_setSSSTWGSHORT2LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].LineLoss = value;
        }
        public double svs_getSSSTWGSHORT2LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].LineLoss;
            return value;
        }
        public void svs_setSSSTWGSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].RefFrequency = value;
        }
        public double svs_getSSSTWGSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort2].RefFrequency;
            return value;
        }
        /// <summary>
        /// Third short; eOffsetShort3 appears only in these SSST accessors, since the SOLX and SSLT
        /// kits reached here have one and two shorts.
        /// </summary>
        public void svs_setSSSTWGSHORT3OFF(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short3OffsetLength = value;
        }
        public double svs_getSSSTWGSHORT3OFF(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Short3OffsetLength;
            return value;
        }
        /// <summary>
        /// Indexes ShortsLossModel with eOffsetShort3 and sets that entry's LineLoss.
        /// </summary>
        public void svs_setSSSTWGSHORT3LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort3].LineLoss = value;
        }
        public double svs_getSSSTWGSHORT3LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort3].LineLoss;
            return value;
        }
        /// <summary>
        /// Sets the reference frequency of the eOffsetShort3 loss entry, leaving its LineLoss as it
        /// was.
        /// </summary>
        public void svs_setSSSTWGSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort3].RefFrequency = value;
        }
        /// <summary>
        /// Reads the third short's reference frequency from the same ShortsLossModel entry.
        /// </summary>
        public double svs_getSSSTWGSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ShortsLossModel[OffsetShortType.eOffsetShort3].RefFrequency;
            return value;
        }
        /// <summary>
        /// Microstrip accessors bypass CalKitAccess and go to MicrostripParam on the channel's
        /// calibrator, so marker selects nothing and each channel holds one set of microstrip
        /// values.
        /// </summary>
        public void svs_setRFCMICROEFFDIEL(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).MicrostripParam.EffectiveDielectric = value;
        }
        public double svs_getRFCMICROEFFDIEL(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).MicrostripParam.EffectiveDielectric;
            return value;
        }
        /// <summary>
        /// Impedance of the microstrip, stored alongside EffectiveDielectric and StripWidth in the
        /// same MicrostripParam object.
        /// </summary>
        public void svs_setRFCMICROIMPEDANCE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).MicrostripParam.Impedance = value;
        }
        public double svs_getRFCMICROIMPEDANCE(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).MicrostripParam.Impedance;
            return value;
        }
        /// <summary>
        /// Strip width; like the other microstrip setters, it assigns without checking, so zero or
        /// negative widths reach MicrostripParam as given.
        /// </summary>
        public void svs_setRFCMICROWIDTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).MicrostripParam.StripWidth = value;
        }
        /// <summary>
        /// Returns StripWidth from the channel's MicrostripParam; the value belongs to the channel,
        /// not to any kit.
        /// </summary>
        public double svs_getRFCMICROWIDTH(int channel, int trace, int marker, int port, int reg)
        {
            double value = svs_rfcalibratorptr(channel).MicrostripParam.StripWidth;
            return value;
        }

    }

    #endregion
}
