
/*
 * Reads and writes double-valued calibration-standard parameters stored per channel and per port,
 * in the connector models held by an RF calibrator object. Every accessor follows the same path.
 * It resolves the calibrator with svs_rfcalibratorptr(channel), turns channel and port into a key
 * with svs_portnumber(channel, port), and indexes PortConnectors with that key. It then walks
 * Connector.ConnectorInfo to one of three indexed short models, one of two named load models, or a
 * field on ConnectorInfo itself. Nothing is cached between calls, so each call re-resolves the
 * whole chain and sees whatever object it currently reaches.
 */
namespace SystemVariables
{
#region SYSVars
    public partial class SYSVars
    {
        /// <summary>
        /// Returns LineLoss from the LossModel of the first short model (ShortsModel[0]) of the
        /// connector that this channel and port map to. The 1 in the method name pairs with index
        /// 0, the 2 with index 1 and the 3 with index 2, and this offset holds for every SH and
        /// SHORT accessor in the file.
        /// </summary>
        public double svs_getSSLTSHORT1LOSS(int channel, int trace, int marker, int port, int reg) // double
        {
            // The chain is evaluated left to right: the calibrator is fetched, then the port key
            // is computed, then each member is dereferenced in turn. A null at any link throws
            // NullReferenceException before a value is returned, and a port key with no connector
            // fails at the PortConnectors index.
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.LineLoss;
            return ret;
        }     

        /// <summary>
        /// Stores value in RefFrequency of the same LossModel object that holds LineLoss for the
        /// first short, so loss and reference frequency for one short always live side by side. The
        /// value is written as given, with no range or unit check in this method.
        /// </summary>
        public void svs_setSSLTSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency = value;
        }

        /// <summary>
        /// Mirror of the setter above: it follows the identical path through
        /// ShortsModel[0].LossModel, so a get after a set with the same channel and port reaches
        /// the same property.
        /// </summary>
        public double svs_getSSLTSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency;
            return ret;
        }

        /// <summary>
        /// Writes Length directly on ShortsModel[0], one level above LossModel. Length therefore
        /// belongs to the short model itself, while loss and reference frequency sit in its nested
        /// loss model.
        /// </summary>
        public void svs_setSSLTSH1LEN(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Length = value;
        }

        /// <summary>
        /// Returns the Length property of the first short model for the resolved port connector.
        /// </summary>
        public double svs_getSSLTSH1LEN(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Length;
            return ret;
        }

        /// <summary>
        /// Starts the accessors for the second short, which use the fixed index 1. For the call to
        /// succeed, ShortsModel must hold at least two entries. L0 in the name maps to Inductance0,
        /// and L1 to L3 map to Inductance1 to Inductance3 in the same order.
        /// </summary>
        public void svs_setSSLTSH2L0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 of ShortsModel[1], the constant term of the second short's inductance
        /// set, reached through the same per-port connector path.
        /// </summary>
        public double svs_getSSLTSH2L0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0;
            return ret;
        }

        /// <summary>
        /// Example: svs_setSSLTSH2L1(ch, t, m, p, r, 2.0) stores 2.0 in ShortsModel[1].Inductance1
        /// of the connector found at PortConnectors[svs_portnumber(ch, p)].
        /// </summary>
        public void svs_setSSLTSH2L1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1 = value;
        }

        /// <summary>
        /// Returns Inductance1 of the second short model, through the same path used by its setter.
        /// </summary>
        public double svs_getSSLTSH2L1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1;
            return ret;
        }

        /// <summary>
        /// Sets Inductance2 of the second short. The setter and getter pair must name the same
        /// index and the same property, or values written will not read back.
        /// </summary>
        public void svs_setSSLTSH2L2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2 = value;
        }

        /// <summary>
        /// Reads Inductance2 from ShortsModel[1] for the resolved channel and port.
        /// </summary>
        public double svs_getSSLTSH2L2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2;
            return ret;
        }

        /// <summary>
        /// Sets Inductance3, the last of the four inductance terms exposed for each short model in
        /// this file.
        /// </summary>
        public void svs_setSSLTSH2L3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3 = value;
        }

        /// <summary>
        /// Reads Inductance3 from ShortsModel[1].
        /// </summary>
        public double svs_getSSLTSH2L3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3;
            return ret;
        }

        /// <summary>
        /// Writes LineLoss in the LossModel of the second short. Each short has its own LossModel,
        /// so this does not touch the first short's loss written by the SHORT1 accessors.
        /// </summary>
        public void svs_setSSLTSHORT2LOSS(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss = value;
        }

        /// <summary>
        /// Returns LineLoss from ShortsModel[1].LossModel.
        /// </summary>
        public double svs_getSSLTSHORT2LOSS(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss;
            return ret;
        }

        /// <summary>
        /// Stores RefFrequency for the second short's loss model. It pairs with SHORT2LOSS in the
        /// same nested object.
        /// </summary>
        public void svs_setSSLTSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency = value;
        }

        /// <summary>
        /// Returns RefFrequency from ShortsModel[1].LossModel.
        /// </summary>
        public double svs_getSSLTSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency;
            return ret;
        }

        /// <summary>
        /// Writes Length on ShortsModel[1] itself, not inside its LossModel. The name uses SH2LEN
        /// rather than SHORT2, but the object reached is the same second short.
        /// </summary>
        public void svs_setSSLTSH2LEN(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Length = value;
        }

        /// <summary>
        /// Returns Length of the second short model.
        /// </summary>
        public double svs_getSSLTSH2LEN(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Length;
            return ret;
        }

        /// <summary>
        /// Starts the accessors for the third short, which use the fixed index 2. ShortsModel needs
        /// at least three entries, or every call in this group fails at the index. Otherwise it
        /// repeats the second short's layout exactly.
        /// </summary>
        public void svs_setSSLTSH3L0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 from ShortsModel[2].
        /// </summary>
        public double svs_getSSLTSH3L0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0;
            return ret;
        }

        /// <summary>
        /// Sets Inductance1 of the third short model.
        /// </summary>
        public void svs_setSSLTSH3L1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1 = value;
        }

        /// <summary>
        /// Reads Inductance1 from ShortsModel[2].
        /// </summary>
        public double svs_getSSLTSH3L1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1;
            return ret;
        }

        /// <summary>
        /// Sets Inductance2 of the third short model.
        /// </summary>
        public void svs_setSSLTSH3L2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2 = value;
        }

        /// <summary>
        /// Reads Inductance2 from ShortsModel[2].
        /// </summary>
        public double svs_getSSLTSH3L2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2;
            return ret;
        }

        /// <summary>
        /// Sets Inductance3 of the third short model.
        /// </summary>
        public void svs_setSSLTSH3L3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3 = value;
        }

        /// <summary>
        /// Reads Inductance3 from ShortsModel[2].
        /// </summary>
        public double svs_getSSLTSH3L3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3;
            return ret;
        }

        /// <summary>
        /// Writes LineLoss in the third short's own LossModel. It leaves the loss values of the
        /// first and second shorts unchanged.
        /// </summary>
        public void svs_setSSLTSHORT3LOSS(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss = value;
        }

        /// <summary>
        /// Returns LineLoss from ShortsModel[2].LossModel.
        /// </summary>
        public double svs_getSSLTSHORT3LOSS(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss;
            return ret;
        }

        /// <summary>
        /// Stores RefFrequency in ShortsModel[2].LossModel, next to the LineLoss written just
        /// above.
        /// </summary>
        public void svs_setSSLTSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency = value;
        }

        /// <summary>
        /// Returns RefFrequency for the third short's loss model.
        /// </summary>
        public double svs_getSSLTSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency;
            return ret;
        }

        /// <summary>
        /// Writes Length on ShortsModel[2] itself.
        /// </summary>
        public void svs_setSSLTSH3LEN(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Length = value;
        }

        /// <summary>
        /// Returns Length of the third short model.
        /// </summary>
        public double svs_getSSLTSH3LEN(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Length;
            return ret;
        }

        /// <summary>
        /// Starts the first load group. Unlike the shorts, load models are separate named members,
        /// LoadModel1 and LoadModel2, so no index range applies here. R in the name maps to
        /// Resistance.
        /// </summary>
        public void svs_setSSLTLD1R(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Resistance = value;
        }

        /// <summary>
        /// Returns Resistance from LoadModel1 of the resolved port connector.
        /// </summary>
        public double svs_getSSLTLD1R(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Resistance;
            return ret;
        }

        /// <summary>
        /// Z0 in the name maps to the LineImped property, not to a property named Z0. Search for
        /// LineImped when tracing where this value is consumed.
        /// </summary>
        public void svs_setSSLTLD1Z0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.LineImped = value;
        }

        /// <summary>
        /// Reads LineImped from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1Z0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.LineImped;
            return ret;
        }

        /// <summary>
        /// C0 maps to Capacitance, a property with no digit, while C1 to C3 map to Capacitance1 to
        /// Capacitance3. Keep this mismatch in mind when adding or renaming accessors.
        /// </summary>
        public void svs_setSSLTLD1C0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance = value;
        }

        /// <summary>
        /// Returns Capacitance, the C0 term, of LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1C0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance1 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1C1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance1 = value;
        }

        /// <summary>
        /// Reads Capacitance1 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1C1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance1;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance2 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1C2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance2 = value;
        }

        /// <summary>
        /// Reads Capacitance2 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1C2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance2;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance3, the last capacitance term of LoadModel1.
        /// </summary>
        public void svs_setSSLTLD1C3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance3 = value;
        }

        /// <summary>
        /// Reads Capacitance3 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1C3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Capacitance3;
            return ret;
        }

        /// <summary>
        /// L0 to L3 map straight to Inductance0 to Inductance3 on LoadModel1. This matches the
        /// short models' naming, unlike the capacitance terms above.
        /// </summary>
        public void svs_setSSLTLD1L0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1L0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance0;
            return ret;
        }

        /// <summary>
        /// Sets Inductance1 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1L1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance1 = value;
        }

        /// <summary>
        /// Reads Inductance1 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1L1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance1;
            return ret;
        }

        /// <summary>
        /// Sets Inductance2 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1L2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance2 = value;
        }

        /// <summary>
        /// Reads Inductance2 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1L2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance2;
            return ret;
        }

        /// <summary>
        /// Sets Inductance3 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1L3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance3 = value;
        }

        /// <summary>
        /// Reads Inductance3 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1L3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Inductance3;
            return ret;
        }

        /// <summary>
        /// LEN maps to Length, and LEN1 to LEN3 map to Length1 to Length3. The same no-digit
        /// pattern as Capacitance applies to the base term.
        /// </summary>
        public void svs_setSSLTLD1LEN(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length = value;
        }

        /// <summary>
        /// Reads Length from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1LEN(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length;
            return ret;
        }

        /// <summary>
        /// Sets Length1 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1LEN1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length1 = value;
        }

        /// <summary>
        /// Reads Length1 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1LEN1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length1;
            return ret;
        }

        /// <summary>
        /// Sets Length2 of the first load model.
        /// </summary>
        public void svs_setSSLTLD1LEN2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length2 = value;
        }

        /// <summary>
        /// Reads Length2 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1LEN2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length2;
            return ret;
        }

        /// <summary>
        /// Sets Length3, the last length term of LoadModel1.
        /// </summary>
        public void svs_setSSLTLD1LEN3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length3 = value;
        }

        /// <summary>
        /// Reads Length3 from LoadModel1.
        /// </summary>
        public double svs_getSSLTLD1LEN3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1.Length3;
            return ret;
        }

        /// <summary>
        /// Starts the second load group, which repeats the LD1 accessors on LoadModel2 with the
        /// same property mapping. When editing one group, check that both the getter and the setter
        /// name LoadModel2, because a stray LoadModel1 would silently cross the two loads.
        /// </summary>
        public void svs_setSSLTLD2R(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Resistance = value;
        }

        /// <summary>
        /// Returns Resistance from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2R(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Resistance;
            return ret;
        }

        /// <summary>
        /// Sets LineImped, the Z0 term, of the second load model.
        /// </summary>
        public void svs_setSSLTLD2Z0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.LineImped = value;
        }

        /// <summary>
        /// Reads LineImped from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2Z0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.LineImped;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance, the C0 term, of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2C0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance = value;
        }

        /// <summary>
        /// Reads Capacitance from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2C0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance1 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2C1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance1 = value;
        }

        /// <summary>
        /// Reads Capacitance1 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2C1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance1;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance2 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2C2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance2 = value;
        }

        /// <summary>
        /// Reads Capacitance2 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2C2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance2;
            return ret;
        }

        /// <summary>
        /// Sets Capacitance3 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2C3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance3 = value;
        }

        /// <summary>
        /// Reads Capacitance3 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2C3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Capacitance3;
            return ret;
        }

        /// <summary>
        /// Sets Inductance0 of the second load model.
        /// </summary>
        public void svs_setSSLTLD2L0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2L0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance0;
            return ret;
        }

        /// <summary>
        /// Sets Inductance1 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2L1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance1 = value;
        }

        /// <summary>
        /// Reads Inductance1 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2L1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance1;
            return ret;
        }

        /// <summary>
        /// Sets Inductance2 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2L2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance2 = value;
        }

        /// <summary>
        /// Reads Inductance2 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2L2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance2;
            return ret;
        }

        /// <summary>
        /// Sets Inductance3 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2L3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance3 = value;
        }

        /// <summary>
        /// Reads Inductance3 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2L3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Inductance3;
            return ret;
        }

        /// <summary>
        /// Sets Length, the LEN term, of the second load model.
        /// </summary>
        public void svs_setSSLTLD2LEN(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length = value;
        }

        /// <summary>
        /// Reads Length from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2LEN(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length;
            return ret;
        }

        /// <summary>
        /// Sets Length1 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2LEN1(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length1 = value;
        }

        /// <summary>
        /// Reads Length1 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2LEN1(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length1;
            return ret;
        }

        /// <summary>
        /// Sets Length2 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2LEN2(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length2 = value;
        }

        /// <summary>
        /// Reads Length2 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2LEN2(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length2;
            return ret;
        }

        /// <summary>
        /// Sets Length3 of LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2LEN3(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length3 = value;
        }

        /// <summary>
        /// Reads Length3 from LoadModel2.
        /// </summary>
        public double svs_getSSLTLD2LEN3(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2.Length3;
            return ret;
        }



        /// <summary>
        /// Writes SlidingLoadMinFreq directly on ConnectorInfo, not inside any short or load model,
        /// so one value covers the whole connector of this port. SLOADBPFREQ is the name under
        /// which this property is exposed.
        /// </summary>
        public void svs_setSSLTSLOADBPFREQ(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.SlidingLoadMinFreq = value;
        }

        /// <summary>
        /// Returns SlidingLoadMinFreq from the resolved connector's ConnectorInfo.
        /// </summary>
        public double svs_getSSLTSLOADBPFREQ(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.SlidingLoadMinFreq;
            return ret;
        }

        /// <summary>
        /// Switches from SSLTParams to SSSTParams on the same calibrator, while keeping the same
        /// port-key lookup and ShortsModel layout. A value set here lands in a different params
        /// object from the SSLT accessors, even for the same channel, port and index.
        /// </summary>
        public void svs_setSSSTSH1L0(int channel, int trace, int marker, int port, int reg, double value) // double
        {
            svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 of ShortsModel[0] under SSSTParams. It will not see values written by
        /// svs_setSSLTSH1L0-style SSLT paths.
        /// </summary>
        public double svs_getSSSTSH1L0(int channel, int trace, int marker, int port, int reg) // double
        {
            double ret = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance0;
            return ret;
        }
    }
#endregion //SYSVars
}
