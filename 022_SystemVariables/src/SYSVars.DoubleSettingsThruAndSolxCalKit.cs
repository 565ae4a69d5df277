/*
 * Exposes calibration-kit, thru and sweep settings as double-valued get/set pairs on SYSVars.
 * Every accessor has the same parameter list (channel, trace, marker, port and reg, plus value for
 * setters), and each one uses only some of these parameters. No accessor keeps state of its own.
 * Each call looks up its target again through a helper such as svs_rfcalibratorptr,
 * svs_soltportpairptr, svs_channelptr or svs_mseqn, then reads or writes one property on the
 * result. A getter walks the same path as its matching setter, and band-stop values go through
 * svs_setbdmmstop and svs_qrybdmmstop instead of a property.
 */
using System.Xml.Serialization;



using System.Linq.Expressions;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SystemVariables
{
public partial class SYSVars
{
    // Band stop
    #region BANDSTP_CNT
    public void svs_setBANDSTP(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Only channel and trace reach svs_setbdmmstop; marker, port and reg are dropped. Two
        // calls that differ only in those three arguments therefore write the same band-stop
        // setting. The value is passed on unchanged.
        svs_setbdmmstop(channel, trace, value);
    }
    /// <summary>
    /// Reads back through svs_qrybdmmstop with the same channel and trace the setter forwards, so
    /// it mirrors svs_setBANDSTP whatever marker, port or reg hold.
    /// </summary>
    public double svs_getBANDSTP(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_qrybdmmstop(channel, trace);
        return qValue;
    }
    #endregion
    // Mismatch
    #region EQ_OFFSET_CNT
    public void svs_setEQNOFFS(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Unlike the band-stop pair, marker and port do reach the lookup here: svs_mseqn receives
        // channel, trace, marker and port, and only reg goes unused. The value is stored on the
        // Offset property of the object that svs_mseqn returns.
        svs_mseqn(channel, trace, marker, port).Offset = value;
    }
    /// <summary>
    /// The object is looked up again with the same four arguments instead of being kept from a
    /// previous call, so the result is the Offset held by whatever svs_mseqn returns at the moment
    /// of the read.
    /// </summary>
    public double svs_getEQNOFFS(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_mseqn(channel, trace, marker, port).Offset;
        return qValue;
    }
    #endregion
    // Conditional Solt CTG model
    #region CNTLD_SOLT_Control

    #region ZERO_LENGTH_THRU_CNT
    public void svs_setTHRUZ0(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Thru settings are looked up by channel and port alone. Trace, marker and reg never reach
        // svs_soltportpairptr, so they cannot pick a different target. The value is written to
        // Impedance as given, with no conversion in this method.
        svs_soltportpairptr(channel, port).Impedance = value;
    }
    public double svs_getTHRUZ0(int channel, int trace, int marker, int port, int reg)
    {
        // Uses the same channel and port lookup as svs_setTHRUZ0, so it returns the Impedance on
        // the same target that the setter writes to.
        double qValue = svs_soltportpairptr(channel, port).Impedance;
        return qValue;
    }
    public void svs_setTHRULEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Length is stored on the same object as Impedance. The Z0, LEN, LOSS and FREQ accessors
        // all address the object returned for one channel and port pair.
        svs_soltportpairptr(channel, port).Length = value;
    }
    public double svs_getTHRULEN(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_soltportpairptr(channel, port).Length;
        return qValue;
    }
    public void svs_setTHRULOSS(int channel, int trace, int marker, int port, int reg, double value)
    {
        // LineLoss is a separate property from RefFrequency on the same thru object. Writing one
        // leaves the other as it was, because each setter assigns a single property.
        svs_soltportpairptr(channel, port).LineLoss = value;
    }
    public double svs_getTHRULOSS(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_soltportpairptr(channel, port).LineLoss;
        return qValue;
    }
    public void svs_setTHRUFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Stores the reference frequency next to LineLoss on the object selected by channel and
        // port. The number is stored as given, so it keeps whatever unit the caller uses.
        svs_soltportpairptr(channel, port).RefFrequency = value;
    }
    public double svs_getTHRUFREQ(int channel, int trace, int marker, int port, int reg)
    {
        // Reads RefFrequency from the same channel and port lookup that svs_setTHRUFREQ uses.
        double qValue = svs_soltportpairptr(channel, port).RefFrequency;
        return qValue;
    }
    #endregion
    #region NONZERO_LENGTH_THRU_CNT
    /// <summary>
    /// Only channel is used here. The path channel, then CurrentApplication, then SweepTime is
    /// walked again on every call, so the value goes to the SweepTime of whichever application is
    /// current at that moment.
    /// </summary>
    public void svs_setSWPDELAY(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_channelptr(channel).CurrentApplication.SweepTime.SweepDelay = value;
    }
    public double svs_getSWPDELAY(int channel, int trace, int marker, int port, int reg)
    {
        // Because CurrentApplication is looked up again at read time, this returns the delay of
        // the application that is current now. If the application changed after a set, the result
        // may differ from the value last written.
        double qValue = svs_channelptr(channel).CurrentApplication.SweepTime.SweepDelay;
        return qValue;
    }
    public void svs_setSWPTIME(int channel, int trace, int marker, int port, int reg, double value)
    {
        // SweepTimeValue lives on the same SweepTime object as SweepDelay, so both of these
        // settings follow the channel's current application in the same way.
        svs_channelptr(channel).CurrentApplication.SweepTime.SweepTimeValue = value;
    }
    public double svs_getSWPTIME(int channel, int trace, int marker, int port, int reg)
    {
        // Reads SweepTimeValue along the same channel, CurrentApplication and SweepTime path as
        // the setter.
        double qValue = svs_channelptr(channel).CurrentApplication.SweepTime.SweepTimeValue;
        return qValue;
    }
    #endregion
    #region SOLX_CNT
    /// <summary>
    /// Every SOLX accessor follows one path: the calibrator for the channel, then SolxParams, then
    /// the PortConnectors entry, then Connector.ConnectorInfo. PortConnectors is indexed by
    /// svs_portnumber(channel, port) and not by the raw port argument, so the same port may map to
    /// different entries on different channels. The accessors differ only in the final property.
    /// Trace, marker and reg are not used.
    /// </summary>
    public void svs_setSOLXOPC0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                       OpenModel.Capacitance0 = value;
    }
    public double svs_getSOLXOPC0(int channel, int trace, int marker, int port, int reg)
    {
        // Walks the same calibrator, SolxParams and translated-port path as the setter and returns
        // OpenModel.Capacitance0 from that connector.
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance0;
        return qValue;
    }
    /// <summary>
    /// OpenModel carries four capacitance properties, Capacitance0 to Capacitance3. Each has its
    /// own set/get pair, and the digit in the accessor name matches the property suffix: OPC1 goes
    /// to Capacitance1.
    /// </summary>
    public void svs_setSOLXOPC1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance1 = value;
    }
    public double svs_getSOLXOPC1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance1;
        return qValue;
    }
    /// <summary>
    /// OPC2 maps to OpenModel.Capacitance2 on the connector selected by the translated port.
    /// </summary>
    public void svs_setSOLXOPC2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance2 = value;
    }
    public double svs_getSOLXOPC2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance2;
        return qValue;
    }
    /// <summary>
    /// OPC3 maps to Capacitance3, the highest-numbered open capacitance property these accessors
    /// reach.
    /// </summary>
    public void svs_setSOLXOPC3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance3 = value;
    }
    public double svs_getSOLXOPC3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Capacitance3;
        return qValue;
    }
    /// <summary>
    /// The open-model loss terms sit one level deeper, in OpenModel.LossModel. This setter writes
    /// only LineLoss and leaves that loss model's RefFrequency unchanged.
    /// </summary>
    public void svs_setSOLXOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.LossModel.LineLoss = value;
    }
    public double svs_getSOLXOPENLOSS(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.LossModel.LineLoss;
        return qValue;
    }
    /// <summary>
    /// Writes the RefFrequency of the open model's loss model. This is a different property path
    /// from the short model's LossModel.RefFrequency on the same connector.
    /// </summary>
    public void svs_setSOLXOPENREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.LossModel.RefFrequency = value;
    }
    public double svs_getSOLXOPENREFFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.LossModel.RefFrequency;
        return qValue;
    }
    /// <summary>
    /// Length sits directly on OpenModel, not inside LossModel, even though both are part of the
    /// open standard's description here.
    /// </summary>
    public void svs_setSOLXOPLEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Length = value;
    }
    public double svs_getSOLXOPLEN(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        OpenModel.Length;
        return qValue;
    }
    /// <summary>
    /// The short-model accessors use the same connector path with ShortModel in place of OpenModel.
    /// SHL0 to SHL3 map to Inductance0 to Inductance3, in the same way OPC0 to OPC3 map to the open
    /// model's capacitances.
    /// </summary>
    public void svs_setSOLXSHL0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance0 = value;
    }
    public double svs_getSOLXSHL0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance0;
        return qValue;
    }
    /// <summary>
    /// SHL1 maps to ShortModel.Inductance1.
    /// </summary>
    public void svs_setSOLXSHL1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance1 = value;
    }
    public double svs_getSOLXSHL1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance1;
        return qValue;
    }
    /// <summary>
    /// SHL2 maps to ShortModel.Inductance2.
    /// </summary>
    public void svs_setSOLXSHL2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance2 = value;
    }
    public double svs_getSOLXSHL2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance2;
        return qValue;
    }
    /// <summary>
    /// SHL3 maps to ShortModel.Inductance3.
    /// </summary>
    public void svs_setSOLXSHL3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance3 = value;
    }
    public double svs_getSOLXSHL3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Inductance3;
        return qValue;
    }
    /// <summary>
    /// Writes LineLoss on ShortModel.LossModel. This path is separate from OpenModel.LossModel, so
    /// the open and short loss values are set through different accessors.
    /// </summary>
    public void svs_setSOLXSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.LossModel.LineLoss = value;
    }
    public double svs_getSOLXSHORTLOSS(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.LossModel.LineLoss;
        return qValue;
    }
    /// <summary>
    /// Sets the reference frequency of the short model's loss model, the counterpart of
    /// svs_setSOLXOPENREFFREQ for the open model.
    /// </summary>
    public void svs_setSOLXSHORTREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.LossModel.RefFrequency = value;
    }
    public double svs_getSOLXSHORTREFFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.LossModel.RefFrequency;
        return qValue;
    }
    /// <summary>
    /// Length sits directly on ShortModel, alongside the inductance properties rather than inside
    /// its LossModel.
    /// </summary>
    public void svs_setSOLXSHLEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Length = value;
    }
    public double svs_getSOLXSHLEN(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        ShortModel.Length;
        return qValue;
    }
    /// <summary>
    /// Two load models have identical accessor sets: names with LD1 go to LoadModel1 and names with
    /// LD2 go to LoadModel2. R maps to Resistance.
    /// </summary>
    public void svs_setSOLXLD1R(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Resistance = value;
    }
    public double svs_getSOLXLD1R(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Resistance;
        return qValue;
    }
    /// <summary>
    /// Z0 in the accessor name maps to the LineImped property, not to a property named Z0.
    /// </summary>
    public void svs_setSOLXLD1Z0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.LineImped = value;
    }
    public double svs_getSOLXLD1Z0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.LineImped;
        return qValue;
    }
    /// <summary>
    /// C0 maps to the unsuffixed Capacitance property, while C1 to C3 map to Capacitance1 to
    /// Capacitance3. For example, svs_setSOLXLD1C0 writes LoadModel1.Capacitance, and
    /// svs_setSOLXLD1C1 writes LoadModel1.Capacitance1.
    /// </summary>
    public void svs_setSOLXLD1C0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance = value;
    }
    /// <summary>
    /// Returns LoadModel1.Capacitance, the unsuffixed property that the C0 setter writes.
    /// </summary>
    public double svs_getSOLXLD1C0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance;
        return qValue;
    }
    /// <summary>
    /// C1 maps to LoadModel1.Capacitance1.
    /// </summary>
    public void svs_setSOLXLD1C1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance1 = value;
    }
    public double svs_getSOLXLD1C1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance1;
        return qValue;
    }
    public void svs_setSOLXLD1C2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance2 = value;
    }
    public double svs_getSOLXLD1C2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance2;
        return qValue;
    }
    public void svs_setSOLXLD1C3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance3 = value;
    }
    public double svs_getSOLXLD1C3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Capacitance3;
        return qValue;
    }
    /// <summary>
    /// Unlike the capacitances, the inductances keep matching suffixes: L0 goes to Inductance0, and
    /// so on through L3 to Inductance3.
    /// </summary>
    public void svs_setSOLXLD1L0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance0 = value;
    }
    public double svs_getSOLXLD1L0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance0;
        return qValue;
    }
    public void svs_setSOLXLD1L1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance1 = value;
    }
    public double svs_getSOLXLD1L1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance1;
        return qValue;
    }
    public void svs_setSOLXLD1L2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance2 = value;
    }
    public double svs_getSOLXLD1L2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance2;
        return qValue;
    }
    public void svs_setSOLXLD1L3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance3 = value;
    }
    public double svs_getSOLXLD1L3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Inductance3;
        return qValue;
    }
    /// <summary>
    /// LEN with no digit maps to the unsuffixed Length, and LEN1 to LEN3 map to Length1 to Length3.
    /// This is the same pattern as C0 mapping to Capacitance.
    /// </summary>
    public void svs_setSOLXLD1LEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length = value;
    }
    public double svs_getSOLXLD1LEN(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length;
        return qValue;
    }
    /// <summary>
    /// LEN1 maps to LoadModel1.Length1.
    /// </summary>
    public void svs_setSOLXLD1LEN1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length1 = value;
    }
    public double svs_getSOLXLD1LEN1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length1;
        return qValue;
    }
    /// <summary>
    /// LEN2 maps to LoadModel1.Length2.
    /// </summary>
    public void svs_setSOLXLD1LEN2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length2 = value;
    }
    public double svs_getSOLXLD1LEN2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length2;
        return qValue;
    }
    /// <summary>
    /// LEN3 maps to LoadModel1.Length3.
    /// </summary>
    public void svs_setSOLXLD1LEN3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length3 = value;
    }
    public double svs_getSOLXLD1LEN3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel1.Length3;
        return qValue;
    }
    /// <summary>
    /// From here the accessors use LoadModel2 on the same connector, with the same name-to-property
    /// mapping as for LoadModel1. These methods assign only LoadModel2 properties.
    /// </summary>
    public void svs_setSOLXLD2R(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Resistance = value;
    }
    public double svs_getSOLXLD2R(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Resistance;
        return qValue;
    }
    public void svs_setSOLXLD2Z0(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Z0 again maps to LineImped, here on LoadModel2.
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.LineImped = value;
    }
    public double svs_getSOLXLD2Z0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.LineImped;
        return qValue;
    }
    public void svs_setSOLXLD2C0(int channel, int trace, int marker, int port, int reg, double value)
    {
        // C0 writes the unsuffixed LoadModel2.Capacitance.
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance = value;
    }
    public double svs_getSOLXLD2C0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance;
        return qValue;
    }
    /// <summary>
    /// C1 maps to LoadModel2.Capacitance1, matching the LoadModel1 pattern.
    /// </summary>
    public void svs_setSOLXLD2C1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance1 = value;
    }
    public double svs_getSOLXLD2C1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance1;
        return qValue;
    }
    public void svs_setSOLXLD2C2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance2 = value;
    }
    public double svs_getSOLXLD2C2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance2;
        return qValue;
    }
    public void svs_setSOLXLD2C3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance3 = value;
    }
    public double svs_getSOLXLD2C3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Capacitance3;
        return qValue;
    }
    /// <summary>
    /// L0 maps to LoadModel2.Inductance0. The inductance suffixes match the accessor digit
    /// directly.
    /// </summary>
    public void svs_setSOLXLD2L0(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance0 = value;
    }
    public double svs_getSOLXLD2L0(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance0;
        return qValue;
    }
    public void svs_setSOLXLD2L1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance1 = value;
    }
    public double svs_getSOLXLD2L1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance1;
        return qValue;
    }
    public void svs_setSOLXLD2L2(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance2 = value;
    }
    public double svs_getSOLXLD2L2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance2;
        return qValue;
    }
    public void svs_setSOLXLD2L3(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance3 = value;
    }
    public double svs_getSOLXLD2L3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Inductance3;
        return qValue;
    }
    /// <summary>
    /// LEN writes the unsuffixed LoadModel2.Length, and LEN1 to LEN3 go to Length1 to Length3.
    /// </summary>
    public void svs_setSOLXLD2LEN(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length = value;
    }
    public double svs_getSOLXLD2LEN(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length;
        return qValue;
    }
    public void svs_setSOLXLD2LEN1(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length1 = value;
    }
    public double svs_getSOLXLD2LEN1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length1;
        return qValue;
    }
    public void svs_setSOLXLD2LEN2(int channel, int trace, int marker, int port, int reg, double value)
    {
          // LEN2 maps to LoadModel2.Length2.
          svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length2 = value;
    }
    public double svs_getSOLXLD2LEN2(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length2;
        return qValue;
    }
    public void svs_setSOLXLD2LEN3(int channel, int trace, int marker, int port, int reg, double value)
    {
        // LEN3 maps to LoadModel2.Length3.
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length3 = value;
    }
    public double svs_getSOLXLD2LEN3(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        LoadModel2.Length3;
        return qValue;
    }

    /// <summary>
    /// The BPFREQ value is written to SlidingLoadMinFreq directly on ConnectorInfo, not inside any
    /// load model. It is therefore one value per connector, shared across LoadModel1 and
    /// LoadModel2.
    /// </summary>
    public void svs_setSOLXSLOADBPFREQ(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        SlidingLoadMinFreq = value;
    }
    /// <summary>
    /// Reads SlidingLoadMinFreq from the same connector that the setter addresses.
    /// </summary>
    public double svs_getSOLXSLOADBPFREQ(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.
                        SlidingLoadMinFreq;
        return qValue;
    }
    #endregion
    #region SLD_TERMN
    /// <summary>
    /// The SSLT accessors go through SSLTParams instead of SolxParams, with the same svs_portnumber
    /// translation of the port. ConnectorInfo is cast with as to ISSSTRefModel. If it does not
    /// implement that interface, the cast yields null and the member access throws
    /// NullReferenceException. SH1 in the name selects ShortsModel[0], so the one-based digit
    /// becomes a zero-based index.
    /// </summary>
    public void svs_setSSLTSH1L0(int channel, int trace, int marker, int port, int reg, double value)
    {
        (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance0 = value;
    }
    public double svs_getSSLTSH1L0(int channel, int trace, int marker, int port, int reg)
    {
        // Uses the same as-cast to ISSSTRefModel and the same ShortsModel[0] entry as the setter,
        // so it throws in the same case, when ConnectorInfo does not implement that interface.
        double qValue = (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance0;
        return qValue;
    }

    /// <summary>
    /// For example, svs_setSSLTSH1L1 writes ShortsModel[0].Inductance1. The L digit follows the
    /// property suffix, while SH1 stays fixed on index 0.
    /// </summary>
    public void svs_setSSLTSH1L1(int channel, int trace, int marker, int port, int reg, double value)
    {
        (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance1 = value;
    }
    public double svs_getSSLTSH1L1(int channel, int trace, int marker, int port, int reg)
    {
        double qValue = (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance1;
        return qValue;
    }

    /// <summary>
    /// SH1L2 maps to ShortsModel[0].Inductance2.
    /// </summary>
    public void svs_setSSLTSH1L2(int channel, int trace, int marker, int port, int reg, double value)
    {
        (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance2 = value;
    }
    public double svs_getSSLTSH1L2(int channel, int trace, int marker, int port, int reg)
    {
        // Reads Inductance2 of the first entry in ShortsModel through the ISSSTRefModel cast.
        double qValue = (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance2;
        return qValue;
    }

    /// <summary>
    /// SH1L3 maps to ShortsModel[0].Inductance3, the last inductance property reached for this
    /// short.
    /// </summary>
    public void svs_setSSLTSH1L3(int channel, int trace, int marker, int port, int reg, double value)
    {
        (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance3 = value;
    }
    public double svs_getSSLTSH1L3(int channel, int trace, int marker, int port, int reg)
    {
        // Reads ShortsModel[0].Inductance3 along the same cast path as its setter.
        double qValue = (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].Inductance3;
        return qValue;
    }
    
    /// <summary>
    /// Writes LineLoss on the loss model of the first SSLT short. It is the SSLT counterpart of
    /// svs_setSOLXSHORTLOSS, but it is reached through SSLTParams and the ISSSTRefModel cast
    /// instead of SolxParams and ShortModel.
    /// </summary>
    public void svs_setSSLTSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
    {
        (svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo as AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel).ShortsModel[0].LossModel.LineLoss = value;

    }
    #endregion

    #endregion
}
}
