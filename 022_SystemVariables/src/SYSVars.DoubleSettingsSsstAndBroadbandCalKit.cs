/*
 * Exposes calibration-kit model parameters as pairs of set and get methods, one pair per named
 * variable, each preceded by an mdl block that marks it as an SSST or a broadband calibration
 * entry. Every method gets the channel's calibrator from svs_rfcalibratorptr, picks a port
 * connector with svs_portnumber, and walks Connector.ConnectorInfo down to one model and one
 * double member. SSST variables go through SSSTParams and its ShortsModel list. Broadband
 * variables go through BroadbandCalParams and its OpenModel, ShortModel, LoadModel or ShortsModel
 * members. ChannelContext is only an alias for IRFCalibrator, and no method here converts, checks
 * or caches a value.
 */
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using ChannelContext = AC_MiddleTierPublic.PostProcessing.IRFCalibrator;




namespace SystemVariables
{
    public partial class SYSVars
    {


        /*<mdl>svs_setSSSTSH1L1
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH1L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The channel context is fetched on every call and nothing is cached here, so each
            // write reaches whatever object svs_rfcalibratorptr returns for this channel at that
            // moment.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SH1 selects ShortsModel[0], SH2 selects [1] and SH3 selects [2]. For example,
            // svs_setSSSTSH3L2 writes ShortsModel[2].Inductance2. The connector list is indexed by
            // svs_portnumber(channel, port), not by the raw port argument.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance1 = value;
        }

        /*<mdl>svs_getSSSTSH1L1
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH1L1(int channel, int trace, int marker, int port, int reg)
        {
            // The getter resolves the same three steps as the setter in one expression:
            // calibrator, mapped port, then ShortsModel[0]. It does this without keeping the
            // calibrator in a local.
            double lCalval;

            // This reads the path svs_setSSSTSH1L1 writes: SSSTParams, then the mapped port, then
            // ShortsModel[0].Inductance1. A null link anywhere along the chain throws
            // NullReferenceException.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance1;

            // The value is returned as read. For example, after svs_setSSSTSH1L1 with value 0.25,
            // a read with the same channel and port returns whatever Inductance1 then holds, which
            // is 0.25 if that property keeps its input.
            return lCalval;
        }

        /*<mdl>svs_setSSSTSH1L2
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH1L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            // This setter follows the same lookup as svs_setSSSTSH1L1 and differs only in the
            // property it writes, Inductance2.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // The whole member chain is evaluated before the store. If any step throws,
            // Inductance2 keeps its previous value.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance2 = value;
        }

        /*<mdl>svs_getSSSTSH1L2
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH1L2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // svs_rfcalibratorptr runs before svs_portnumber, because C# evaluates the receiver of
            // an indexer before its index argument.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance2;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH1L3
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH1L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            // lChanPtr has the static type ChannelContext, that is IRFCalibrator. Only members
            // declared on that interface, such as SSSTParams and BroadbandCalParams, can be
            // reached through it.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // In SSSTSH1L3, the 1 picks the short, ShortsModel[0], and the 3 picks the property,
            // Inductance3. The second digit therefore matches the property suffix directly.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance3 = value;
        }

        /*<mdl>svs_getSSSTSH1L3
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH1L3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the element and port that svs_setSSSTSH1L3 writes. A set followed by this
            // get with equal channel and port arguments therefore addresses the same property.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance3;

            return lCalval;
        }


        /*<mdl>svs_setSSSTSH1LEN
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH1LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The next line sets Length through the ICalModel interface rather than on the short
            // model type directly. If ShortsModel[0] does not implement ICalModel, the cast throws
            // InvalidCastException.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Length = value;
        }

        /*<mdl>svs_getSSSTSH1LEN
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH1LEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads Length through the same ICalModel cast the setter uses, so both sides
            // reach the same member.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Length;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT1LOSS
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0, SHORT1[LOSS] </description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT1LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The calibrator is fetched before the loss model path is walked. svs_rfcalibratorptr
            // therefore runs even when a later link in the chain is null.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // LOSS and REFFREQ are held in the short's LossModel, not on the short itself. A null
            // LossModel makes this line throw NullReferenceException.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.LineLoss = value;
        }

        /*<mdl>svs_getSSSTSHORT1LOSS
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0, SHORT1[LOSS] </description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT1LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads LineLoss from ShortsModel[0].LossModel, the same object that holds
            // RefFrequency for SHORT1.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.LineLoss;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT1REFFREQ
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 0, SHORT1[REFFREQ]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // RefFrequency sits in the same LossModel as LineLoss, so SHORT1 LOSS and REFFREQ
            // always refer to one loss model of ShortsModel[0].
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency = value;
        }

        /*<mdl>svs_getSSSTSHORT1REFFREQ
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 0, SHORT1[REFFREQ]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT1REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads RefFrequency of ShortsModel[0].LossModel, the value
            // svs_setSSSTSHORT1REFFREQ stores.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].LossModel.RefFrequency;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH2L0
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH2L0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // Short 2 is ShortsModel[1]. Inductance0 is reached here for this short, and the value
            // is stored as passed, without scaling.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0 = value;
        }

        /*<mdl>svs_getSSSTSH2L0
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH2L0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads Inductance0 of ShortsModel[1], the element svs_setSSSTSH2L0 writes for
            // the same channel and mapped port.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance0;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH2L1
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH2L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The calibrator is looked up again here, so this setter does not depend on any
            // earlier call having resolved the channel.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SH2L1 writes Inductance1 of ShortsModel[1]. With port 2, for example, the element
            // written is SSSTParams.PortConnectors[svs_portnumber(channel,
            // 2)].Connector.ConnectorInfo.ShortsModel[1].
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1 = value;
        }

        /*<mdl>svs_getSSSTSH2L1
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH2L1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads back Inductance1 of the second short model, the counterpart of
            // svs_setSSSTSH2L1. ShortsModel[0], which the SH1 variables use, is not read.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance1;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH2L2
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH2L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance2 on ShortsModel[1]. The SH1L2 variable writes a property of
            // the same name on ShortsModel[0], so the two values are held on separate elements.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2 = value;
        }

        /*<mdl>svs_getSSSTSH2L2
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH2L2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // ShortsModel[1].Inductance2 is read fresh on every call, and nothing in this getter
            // remembers an earlier result.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance2;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH2L3
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH2L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            // As in the other setters, the channel is resolved first and the port mapping is done
            // inside the member chain on the next line.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance3 of the second short. The SH3L3 setter writes the same
            // property on ShortsModel[2] instead.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3 = value;
        }

        /*<mdl>svs_getSSSTSH2L3
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH2L3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns ShortsModel[1].Inductance3 for the channel's mapped port. This is the member
            // svs_setSSSTSH2L3 writes.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].Inductance3;

            return lCalval;
        }


        /*<mdl>svs_setSSSTSH2LEN
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH2LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // This sets Length on ShortsModel[1] through ICalModel, as for short 1. The cast fails
            // with InvalidCastException if the element does not implement the interface.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Length = value;
        }

        /*<mdl>svs_getSSSTSH2LEN
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH2LEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the ICalModel Length of ShortsModel[1], matching svs_setSSSTSH2LEN.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Length;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT2LOSS
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1, SHORT2[LOSS] </description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT2LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT2 LOSS goes to ShortsModel[1].LossModel.LineLoss. As with the SH2 variables,
            // the digit in the name is one above the index.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss = value;
        }

        /*<mdl>svs_getSSSTSHORT2LOSS
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1, SHORT2[LOSS] </description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT2LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // LineLoss is read from the loss model of ShortsModel[1]. SHORT1 and SHORT3 read the
            // loss models of their own shorts, so each LOSS variable addresses a different
            // element.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.LineLoss;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT2REFFREQ
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 1, SHORT2[REFFREQ]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT2 REFFREQ is set on the same LossModel as SHORT2 LOSS.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency = value;
        }

        /*<mdl>svs_getSSSTSHORT2REFFREQ
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 1, SHORT2[REFFREQ]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT2REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns RefFrequency of ShortsModel[1].LossModel. As with LineLoss, a null LossModel
            // makes this read throw NullReferenceException.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1].LossModel.RefFrequency;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH3L0
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH3L0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // Short 3 is ShortsModel[2]. If the connector holds fewer than three shorts, indexing
            // throws before any value is written.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0 = value;
        }

        /*<mdl>svs_getSSSTSH3L0
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH3L0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads ShortsModel[2]. It throws in the same way as the setter when that element
            // does not exist.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance0;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH3L1
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH3L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The calibrator comes from svs_rfcalibratorptr on every call. Two calls with
            // different channel arguments can therefore write to different calibrators.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance1 of the third short model, ShortsModel[2]. For example,
            // calling svs_setSSSTSH3L1 with 0.1 writes only that element's Inductance1. The same
            // property on ShortsModel[0] and [1] is not assigned.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1 = value;
        }

        /*<mdl>svs_getSSSTSH3L1
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH3L1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads ShortsModel[2].Inductance1, the member svs_setSSSTSH3L1 writes for the same
            // channel and mapped port.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance1;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH3L2
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH3L2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance2 of ShortsModel[2]. The value goes in as given, and this
            // method does no range check.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2 = value;
        }

        /*<mdl>svs_getSSSTSH3L2
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH3L2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This is the SH3 counterpart of SH1L2 and SH2L2: the same property name, with element
            // index 2.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance2;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSH3L3
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH3L3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // Writes Inductance3 of ShortsModel[2]. That is the highest short index and the
            // highest inductance suffix the SSST variables here reach.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3 = value;
        }

        /*<mdl>svs_getSSSTSH3L3
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH3L3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads ShortsModel[2].Inductance3 under SSSTParams. Nothing outside this one
            // expression is read or changed.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].Inductance3;

            return lCalval;
        }


        /*<mdl>svs_setSSSTSH3LEN
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSH3LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // This sets Length on ShortsModel[2] through ICalModel. Both the index and the cast
            // can throw before the value is stored.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Length = value;
        }

        /*<mdl>svs_getSSSTSH3LEN
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSH3LEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the ICalModel Length of ShortsModel[2], matching svs_setSSSTSH3LEN.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Length;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT3LOSS
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2, SHORT3[LOSS] </description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT3LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT3 LOSS goes to ShortsModel[2].LossModel.LineLoss.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss = value;
        }

        /*<mdl>svs_getSSSTSHORT3LOSS
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2, SHORT3[LOSS] </description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT3LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LineLoss from ShortsModel[2].LossModel, the member svs_setSSSTSHORT3LOSS
            // writes.
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.LineLoss;

            return lCalval;
        }

        /*<mdl>svs_setSSSTSHORT3REFFREQ
        <detach>0</detach>
        <cal_ssst>1</cal_ssst>
        <value entrysize="10">0.0</value>
        <info><description>Short Model 2, SHORT3[REFFREQ]</description></info>
      </mdl> ============================== */
        public void svs_setSSSTSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT3 REFFREQ is set on the same LossModel of ShortsModel[2] as SHORT3 LOSS.
            lChanPtr.SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency = value;
        }

        /*<mdl>svs_getSSSTSHORT3REFFREQ
        <cal_ssst>1</cal_ssst>
        <var>1</var>
        <info><description>Short Model 2, SHORT3[REFFREQ]</description></info>
      </mdl> ============================== */
        public double svs_getSSSTSHORT3REFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns RefFrequency of the third short's loss model. Together with SHORT3LOSS, this
            // covers both loss model members exposed here for ShortsModel[2].
            lCalval = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2].LossModel.RefFrequency;

            return lCalval;
        }


        /*<mdl>svs_setBBCALOPC0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model,Capacitance 0, C0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALOPC0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // Broadband variables go through BroadbandCalParams, and SSST variables go through
            // SSSTParams of the same channel context. This setter touches only the broadband set.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance0 = value;
        }

        /*<mdl>svs_getBBCALOPC0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model,Capacitance 0, C0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALOPC0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads OpenModel.Capacitance0 from the broadband set. The open model has its own
            // Capacitance0, unlike the load model, which uses Capacitance for C0.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance0;

            return lCalval;
        }

        /*<mdl>svs_setBBCALOPC1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model,Capacitance 1, C1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALOPC1(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The broadband setters resolve the channel the same way as the SSST ones. They differ
            // only in the parameter set they walk on the next line.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Capacitance1 of the broadband OpenModel. For the open model, the digit
            // after C equals the property suffix for every C from 0 to 3.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance1 = value;
        }

        /*<mdl>svs_getBBCALOPC1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model,Capacitance 1, C1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALOPC1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads OpenModel.Capacitance1 from BroadbandCalParams. No SSST variable here reaches
            // an open model, so none of them shares this member.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance1;

            return lCalval;
        }

        /*<mdl>svs_setBBCALOPC2
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model,Capacitance 2, C2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALOPC2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Capacitance2 of OpenModel for the mapped port, storing the value as
            // passed.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance2 = value;
        }

        /*<mdl>svs_getBBCALOPC2
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model,Capacitance 2, C2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALOPC2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns OpenModel.Capacitance2 for the port svs_portnumber maps. This is the member
            // svs_setBBCALOPC2 writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance2;

            return lCalval;
        }

        /*<mdl>svs_setBBCALOPC3
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model,Capacitance 3, C3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALOPC3(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The local is used once, on the next line. The lookup is repeated on each call rather
            // than kept between calls.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Capacitance3 of OpenModel. With C0 to C3, the open model exposes four
            // capacitance members, each reached by its own set and get pair.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance3 = value;
        }

        /*<mdl>svs_getBBCALOPC3
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model,Capacitance 3, C3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALOPC3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads OpenModel.Capacitance3, fetching the calibrator and the port mapping again on
            // each call.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.Capacitance3;

            return lCalval;
        }


        /*<mdl>svs_setBBCALOPLEN
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALOPLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The next line sets Length on OpenModel through the ICalModel interface. The cast
            // throws InvalidCastException if OpenModel does not implement it.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).Length = value;
        }

        /*<mdl>svs_getBBCALOPLEN
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALOPLEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the open model Length through the same ICalModel cast the setter uses.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).Length;

            return lCalval;
        }

        /*<mdl>svs_setBBOPENLOSS
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model, OPEN[LOSS]</description></info>
      </mdl> ============================== */
        public void svs_setBBOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // OPEN LOSS is stored in OpenModel.LossModel, not on OpenModel itself. A null
            // LossModel throws here.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.LossModel.LineLoss = value;
        }

        /*<mdl>svs_getBBOPENLOSS
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model, OPEN[LOSS]</description></info>
      </mdl> ============================== */
        public double svs_getBBOPENLOSS(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LineLoss of OpenModel.LossModel. This loss model is a member of the open
            // model, separate from those reached through ShortModel and ShortsModel.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.LossModel.LineLoss;

            return lCalval;
        }

        /*<mdl>svs_setBBOPENREFFREQ
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Open Model, OPEN[REFFREQ]</description></info>
      </mdl> ============================== */
        public void svs_setBBOPENREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // OPEN REFFREQ shares the LossModel that holds OPEN LOSS.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.LossModel.RefFrequency = value;
        }

        /*<mdl>svs_getBBOPENREFFREQ
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Open Model, OPEN[REFFREQ]</description></info>
      </mdl> ============================== */
        public double svs_getBBOPENREFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns RefFrequency of OpenModel.LossModel, the member svs_setBBOPENREFFREQ writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel.LossModel.RefFrequency;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSHL0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSHL0(int channel, int trace, int marker, int port, int reg, double value)
        {
            // Each setter resolves the channel and port again rather than sharing a result, so
            // setters can be called in any order.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This is the single ShortModel of the broadband connector. The BBCALSH1 variables
            // further down use ShortsModel[0], a different member, so a value set here is not what
            // svs_getBBCALSH1L0 returns.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance0 = value;
        }

        /*<mdl>svs_getBBCALSHL0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSHL0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads ShortModel.Inductance0, the member svs_setBBCALSHL0 writes, not
            // ShortsModel[0].Inductance0.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance0;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSHL1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSHL1(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The channel context is resolved before the ShortModel path. An exception from
            // svs_rfcalibratorptr therefore stops the call before svs_portnumber runs.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance1 of the single broadband ShortModel. svs_setBBCALSH1L1 writes
            // ShortsModel[0].Inductance1 instead, so the names SHL1 and SH1L1 reach different
            // members.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance1 = value;
        }

        /*<mdl>svs_getBBCALSHL1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSHL1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads ShortModel.Inductance1, the counterpart of svs_setBBCALSHL1.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance1;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSHL2
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSHL2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes ShortModel.Inductance2. The broadband short holds inductances where the
            // open model holds capacitances, so SHL2 and OPC2 address unrelated members.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance2 = value;
        }

        /*<mdl>svs_getBBCALSHL2
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSHL2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns ShortModel.Inductance2 for the mapped port, without conversion.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance2;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSHL3
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSHL3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes ShortModel.Inductance3. For the short, L0 to L3 map one for one to
            // Inductance0 to Inductance3.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance3 = value;
        }

        /*<mdl>svs_getBBCALSHL3
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSHL3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads ShortModel.Inductance3 under BroadbandCalParams. SSSTParams is not involved.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.Inductance3;

            return lCalval;
        }


        /*<mdl>svs_setBBSHORTLOSS
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model, SHORT[LOSS]</description></info>
      </mdl> ============================== */
        public void svs_setBBSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT LOSS writes to the LossModel of the single ShortModel, not to any element of
            // ShortsModel.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.LossModel.LineLoss = value;
        }

        /*<mdl>svs_getBBSHORTLOSS
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model, SHORT[LOSS]</description></info>
      </mdl> ============================== */
        public double svs_getBBSHORTLOSS(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LineLoss from ShortModel.LossModel, the loss model svs_setBBSHORTLOSS writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.LossModel.LineLoss;

            return lCalval;
        }

        /*<mdl>svs_setBBSHORTREFFREQ
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model, SHORT[REFFREQ]</description></info>
      </mdl> ============================== */
        public void svs_setBBSHORTREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // SHORT REFFREQ is set on the same ShortModel.LossModel as SHORT LOSS.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.LossModel.RefFrequency = value;
        }

        /*<mdl>svs_getBBSHORTREFFREQ
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model, SHORT[REFFREQ]</description></info>
      </mdl> ============================== */
        public double svs_getBBSHORTREFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns RefFrequency from ShortModel.LossModel. A null LossModel makes this read
            // throw NullReferenceException.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel.LossModel.RefFrequency;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSHLEN
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSHLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The next line sets Length on the single ShortModel through ICalModel. The cast
            // throws InvalidCastException if ShortModel does not implement that interface.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).Length = value;
        }

        /*<mdl>svs_getBBCALSHLEN
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSHLEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the ShortModel Length through the same ICalModel cast the setter uses.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).Length;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDR
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,R [ohms]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDR(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // R is stored in LoadModel.Resistance, which is a separate member from LineImped, so
            // setting R leaves Z0 as it was.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Resistance = value;
        }

        /*<mdl>svs_getBBCALLDR
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,R [ohms]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDR(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LoadModel.Resistance. The load model is reached only through
            // BroadbandCalParams here, so this value has no SSST counterpart.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Resistance;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDZ0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Z0 [ohms]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDZ0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // Z0 is stored in LoadModel.LineImped, not in a property named Z0. This setter does
            // not touch Resistance.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.LineImped = value;
        }

        /*<mdl>svs_getBBCALLDZ0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Z0 [ohms]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDZ0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads LineImped, the member svs_setBBCALLDZ0 writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.LineImped;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDC0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Capacitance 0, C0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDC0(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The value is stored exactly as passed, without conversion, so a getter returns the
            // same double, including zero or NaN.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // C0 is stored in the property named Capacitance, not Capacitance0. C1 to C3 use
            // Capacitance1 to Capacitance3, so the digit in the variable name matches the property
            // suffix only from 1 upward.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance = value;
        }

        /*<mdl>svs_getBBCALLDC0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Capacitance 0, C0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDC0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads the same Capacitance property that svs_setBBCALLDC0 writes, so the C0
            // value round-trips through Capacitance and not through any Capacitance0 member.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDC1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Capacitance 1, C1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDC1(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // C1 maps to Capacitance1, so the suffix equals the digit in the name, unlike C0,
            // which maps to Capacitance.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance1 = value;
        }

        /*<mdl>svs_getBBCALLDC1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Capacitance 1, C1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDC1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads Capacitance1, the C1 member. Reading C0 needs svs_getBBCALLDC0, which uses
            // Capacitance.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance1;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDC2
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Capacitance 2, C2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDC2(int channel, int trace, int marker, int port, int reg, double value)
        {
            // The calibrator is fetched for this call alone. A later call with another channel
            // resolves its own context.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // C2 goes to LoadModel.Capacitance2. For example, calling svs_setBBCALLDC2 with 1e-15
            // assigns only Capacitance2, and this method writes neither Capacitance nor
            // Capacitance1.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance2 = value;
        }

        /*<mdl>svs_getBBCALLDC2
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Capacitance 2, C2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDC2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns LoadModel.Capacitance2 for the mapped port.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance2;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDC3
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Capacitance 3, C3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDC3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // C3 maps to Capacitance3. Across C0 to C3, the load model uses Capacitance,
            // Capacitance1, Capacitance2 and Capacitance3.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance3 = value;
        }

        /*<mdl>svs_getBBCALLDC3
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Capacitance 3, C3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDC3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads Capacitance3, the member svs_setBBCALLDC3 writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Capacitance3;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDL0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDL0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // The load inductances L0 to L3 map to Inductance0 to Inductance3 one for one. There
            // is no offset here, unlike the load capacitance.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance0 = value;
        }

        /*<mdl>svs_getBBCALLDL0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDL0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LoadModel.Inductance0. The digit after L in the variable name is the property
            // suffix.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance0;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDL1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDL1(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes LoadModel.Inductance1. The broadband ShortModel also has an Inductance1,
            // but this path goes through LoadModel, a different member of ConnectorInfo.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance1 = value;
        }

        /*<mdl>svs_getBBCALLDL1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDL1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns LoadModel.Inductance1, the counterpart of svs_setBBCALLDL1.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance1;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDL2
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDL2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes LoadModel.Inductance2 for the mapped port, storing the value as passed.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance2 = value;
        }

        /*<mdl>svs_getBBCALLDL2
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Inductance 2, L2 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDL2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Reads LoadModel.Inductance2 through a fresh calibrator and port lookup on each call.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance2;

            return lCalval;
        }

        /*<mdl>svs_setBBCALLDL3
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDL3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes LoadModel.Inductance3. Together with L0 to L2, this gives the load four
            // inductance variables beside its four capacitance variables.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance3 = value;
        }

        /*<mdl>svs_getBBCALLDL3
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Inductance 3, L3 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDL3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // Returns LoadModel.Inductance3, the member svs_setBBCALLDL3 writes.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Inductance3;

            return lCalval;
        }


        /*<mdl>svs_setBBCALLDLEN
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            // LEN is written through the ICalModel view of the load model on the next line. If
            // LoadModel does not implement ICalModel, the cast throws InvalidCastException and
            // nothing is stored.
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            ((ICalModel)lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).Length = value;
        }

        /*<mdl>svs_getBBCALLDLEN
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Length, LEN [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDLEN(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // LEN comes from ICalModel.Length. LEN1 to LEN3 read LoadModel's own Length1 to
            // Length3, which are separate members, so no LEN variable reflects another.
            lCalval = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).Length;

            return lCalval;
        }


        /*<mdl>svs_setBBCALLDLEN1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,LEN1, LEN1 [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDLEN1(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // LEN1 is set directly on LoadModel with no ICalModel cast. Writing it leaves the LEN
            // value read by svs_getBBCALLDLEN as it was.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length1 = value;
        }

        /*<mdl>svs_getBBCALLDLEN1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,LEN1, LEN1 [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDLEN1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads Length1, the member svs_setBBCALLDLEN1 writes, and not the ICalModel
            // Length behind LEN.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length1;

            return lCalval;
        }


        /*<mdl>svs_setBBCALLDLEN2
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Length2, LEN2 [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDLEN2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // LEN2 maps to Length2. The digit in the variable name equals the property suffix
            // here, unlike the load capacitance C0.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length2 = value;
        }

        /*<mdl>svs_getBBCALLDLEN2
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Length2, LEN2 [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDLEN2(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This returns Length2 as stored, with no conversion, so the caller gets back exactly
            // what svs_setBBCALLDLEN2 wrote.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length2;

            return lCalval;
        }


        /*<mdl>svs_setBBCALLDLEN3
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Load Model,Length3, LEN3 [m]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALLDLEN3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // LEN3 maps to Length3 on the same LoadModel as LEN1 and LEN2, for the port that
            // svs_portnumber picks.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length3 = value;
        }

        /*<mdl>svs_getBBCALLDLEN3
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Load Model,Length3, LEN3 [m]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALLDLEN3(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads Length3 of the broadband load model only. SSSTParams has no part in this
            // path.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel.Length3;

            return lCalval;
        }


        /*<mdl>svs_setBBCALSH1L0
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model 0,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSH1L0(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // BBCALSH1 selects ShortsModel[0], so the digit in the name is one above the index, as
            // with SSSTSH1. This path goes through BroadbandCalParams, not SSSTParams.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance0 = value;
        }

        /*<mdl>svs_getBBCALSH1L0
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model 0,Inductance 0, L0 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSH1L0(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This reads ShortsModel[0] of the broadband set. It matches svs_setBBCALSH1L0 and is
            // unrelated to ShortModel.Inductance0 behind BBCALSHL0.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance0;

            return lCalval;
        }

        /*<mdl>svs_setBBCALSH1L1
        <detach>0</detach>
        <broadband_cal>1</broadband_cal>
        <value entrysize="10">0.0</value>
        <info><description>Broadband Cal Short Model 0,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public void svs_setBBCALSH1L1(int channel, int trace, int marker, int port, int reg, double value)
        {
            ChannelContext lChanPtr = svs_rfcalibratorptr(channel);

            // This writes Inductance1 of ShortsModel[0] under BroadbandCalParams. The SSST
            // variable svs_setSSSTSH1L1 writes the same property name under SSSTParams instead.
            lChanPtr.BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance1 = value;
        }

        /*<mdl>svs_getBBCALSH1L1
        <broadband_cal>1</broadband_cal>
        <var>1</var>
        <info><description>Broadband Cal Short Model 0,Inductance 1, L1 [ns]</description></info>
      </mdl> ============================== */
        public double svs_getBBCALSH1L1(int channel, int trace, int marker, int port, int reg)
        {
            double lCalval;

            // This returns the broadband ShortsModel[0].Inductance1 for the port that
            // svs_portnumber maps.
            lCalval = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0].Inductance1;

            return lCalval;
        }
    }
}
