/*
 * Exposes string-valued system variables as get/set pairs that read or write one text field on an
 * object reached from the channel. Most pairs walk from svs_rfcalibratorptr(channel) to the SSLT,
 * SSST or BroadbandCal parameter set, index PortConnectors with svs_portnumber(channel, port), and
 * cast the chosen standard model to ICalModel to reach SerialNumber, Label or S1PFileName. S1P
 * setters hand the path to svs_LoadS1PFile or svs_LoadS1PFileForBroadband with a sysvarlbs tag,
 * while S1P getters read S1PFileName directly. The remaining pairs pass a path or name to save,
 * recall, preset, external-source and ALC routines on the channel or on mts.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// Returns the label of the SSLT short named SH2. ShortsModel is zero-based, so SH2 reads
        /// index 1 and SH3 reads index 2. Only channel and port choose the target here; trace,
        /// marker and reg are accepted so that the method keeps the five-integer signature shared
        /// by every accessor in the class.
        /// </summary>
        public string svs_getSSLTSH2LABEL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            // ConnectorInfo is cast to ISSSTRefModel before ShortsModel is indexed, because the
            // SSLT path reaches the shorts only through that interface. A direct cast throws
            // InvalidCastException when the runtime object does not implement the interface, so
            // the getter fails rather than returning an empty label.
            string f_ret = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[1]).Label;
            return f_ret;
        }
        /// <summary>
        /// Does not assign S1PFileName itself. svs_LoadS1PFile receives the channel, the raw port,
        /// the SSLTSH2S1P tag and the path, so that helper decides which standard the file belongs
        /// to and what gets recorded.
        /// </summary>
        public void svs_setSSLTSH2S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            // The raw port is passed, not svs_portnumber(channel, port), so the helper does its
            // own port mapping. The getter below maps through svs_portnumber, and both must
            // resolve to the same connector for the written file name to read back.
            svs_LoadS1PFile(channel, port, sysvarlbs.SSLTSH2S1P, value);

        }
        /// <summary>
        /// Reads the S1P file name recorded on ShortsModel[1] of the SSLT connector. Nothing is
        /// loaded or re-read from disk on a get; the result is whatever the model currently holds.
        /// </summary>
        public string svs_getSSLTSH2S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            // The same ISSSTRefModel and ICalModel casts as the label getter apply, so a connector
            // without that interface throws here too.
            string f_ret = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[1]).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of the SSLT short SH3, which is element 2 of ShortsModel. This
        /// method applies no trimming or checks before the assignment.
        /// </summary>
        public void svs_setSSLTSH3SERIAL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[2]).SerialNumber = value;

        }
        /// <summary>
        /// Reads back the serial number set by svs_setSSLTSH3SERIAL from the same ShortsModel[2]
        /// element.
        /// </summary>
        public string svs_getSSLTSH3SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[2]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of the SSLT short SH3 at index 2, through the same ISSSTRefModel cast
        /// as the other SSLT short accessors.
        /// </summary>
        public void svs_setSSLTSH3LABEL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[2]).Label = value;

        }
        /// <summary>
        /// Returns the label held on ShortsModel[2]; labels and serial numbers are independent
        /// fields on the same ICalModel.
        /// </summary>
        public string svs_getSSLTSH3LABEL(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[2]).Label;
            return f_ret;
        }




        /// <summary>
        /// Writes the serial number of the first SSLT load. LoadModel1 is a named property on
        /// ConnectorInfo, so unlike the shorts no ISSSTRefModel cast or index is needed; only the
        /// ICalModel cast remains.
        /// </summary>
        public void svs_setSSLTLD1SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number stored on LoadModel1 of the SSLT connector selected by channel
        /// and port.
        /// </summary>
        public string svs_getSSLTLD1SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            // The ICalModel cast throws InvalidCastException when LoadModel1 holds an object of
            // another type.
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).SerialNumber;
            return f_ret;
        }
        /// <summary>
        /// Writes the label of SSLT LoadModel1 for the connector selected by
        /// svs_portnumber(channel, port).
        /// </summary>
        public void svs_setSSLTLD1LABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).Label = value;

        }
        /// <summary>
        /// Returns the label of SSLT LoadModel1; it is independent of the serial number on the same
        /// model.
        /// </summary>
        public string svs_getSSLTLD1LABEL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).Label;
            return f_ret;
        }
        /// <summary>
        /// Delegates to svs_LoadS1PFile with the SSLTLD1S1P tag; the tag, not the method, tells the
        /// helper that the file is for LoadModel1.
        /// </summary>
        public void svs_setSSLTLD1S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFile(channel, port, sysvarlbs.SSLTLD1S1P, value);

        }
        /// <summary>
        /// Reads S1PFileName from SSLT LoadModel1 directly, without going through the loader.
        /// </summary>
        public string svs_getSSLTLD1S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).S1PFileName;
            return f_ret;
        }


        /// <summary>
        /// Writes the serial number of the second SSLT load, LoadModel2, which is a separate
        /// property from LoadModel1, so the two loads never share fields.
        /// </summary>
        public void svs_setSSLTLD2SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number stored on SSLT LoadModel2.
        /// </summary>
        public string svs_getSSLTLD2SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).SerialNumber;
            return f_ret;
        }
        /// <summary>
        /// Writes the label of SSLT LoadModel2.
        /// </summary>
        public void svs_setSSLTLD2LABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).Label = value;

        }
        /// <summary>
        /// Returns the label of SSLT LoadModel2.
        /// </summary>
        public string svs_getSSLTLD2LABEL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).Label;
            return f_ret;
        }
        /// <summary>
        /// Passes the SSLTLD2S1P tag so svs_LoadS1PFile targets LoadModel2 rather than LoadModel1.
        /// </summary>
        public void svs_setSSLTLD2S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFile(channel, port, sysvarlbs.SSLTLD2S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name recorded on SSLT LoadModel2.
        /// </summary>
        public string svs_getSSLTLD2S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of SSST short SH1. On the SSST path ConnectorInfo exposes
        /// ShortsModel without the ISSSTRefModel cast used for SSLT, and the shorts start at index
        /// 0, so SH1, SH2 and SH3 map to 0, 1 and 2.
        /// </summary>
        public void svs_setSSSTSH1SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from SSST ShortsModel[0] for the connector at
        /// svs_portnumber(channel, port).
        /// </summary>
        public string svs_getSSSTSH1SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of SSST short SH1 at index 0.
        /// </summary>
        public void svs_setSSSTSH1LABEL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Label = value;

        }
        /// <summary>
        /// Returns the label of SSST short SH1.
        /// </summary>
        public string svs_getSSSTSH1LABEL(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Label;
            return f_ret;
        }

        /// <summary>
        /// Delegates to svs_LoadS1PFile with the SSSTSH1S1P tag. This is the same helper the SSLT
        /// setters use; only the tag tells it which parameter set and which short to update.
        /// </summary>
        public void svs_setSSSTSH1S1P(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            svs_LoadS1PFile(channel, port, sysvarlbs.SSSTSH1S1P, value);

        }
        /// <summary>
        /// Reads S1PFileName from SSST ShortsModel[0] directly.
        /// </summary>
        public string svs_getSSSTSH1S1P(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of SSST short SH2, which is index 1.
        /// </summary>
        public void svs_setSSSTSH2SERIAL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from SSST ShortsModel[1].
        /// </summary>
        public string svs_getSSSTSH2SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of SSST short SH2 at index 1.
        /// </summary>
        public void svs_setSSSTSH2LABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Label = value;

        }
        /// <summary>
        /// Returns the label of SSST short SH2.
        /// </summary>
        public string svs_getSSSTSH2LABEL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Label;
            return f_ret;
        }

        /// <summary>
        /// Loads the S1P file for SSST short SH2 through svs_LoadS1PFile with the SSSTSH2S1P tag.
        /// </summary>
        public void svs_setSSSTSH2S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFile(channel, port, sysvarlbs.SSSTSH2S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name recorded on SSST ShortsModel[1].
        /// </summary>
        public string svs_getSSSTSH2S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of SSST short SH3, which is index 2.
        /// </summary>
        public void svs_setSSSTSH3SERIAL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from SSST ShortsModel[2].
        /// </summary>
        public string svs_getSSSTSH3SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of SSST short SH3 at index 2.
        /// </summary>
        public void svs_setSSSTSH3LABEL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Label = value;

        }
        /// <summary>
        /// Returns the label of SSST short SH3.
        /// </summary>
        public string svs_getSSSTSH3LABEL(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Label;
            return f_ret;
        }
        /// <summary>
        /// Loads the S1P file for SSST short SH3 with the SSSTSH3S1P tag.
        /// </summary>
        public void svs_setSSSTSH3S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFile(channel, port, sysvarlbs.SSSTSH3S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name recorded on SSST ShortsModel[2].
        /// </summary>
        public string svs_getSSSTSH3S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).S1PFileName;
            return f_ret;
        }



        /// <summary>
        /// Writes the serial number of the OpenModel in the BroadbandCal parameter set for the
        /// connector chosen by channel and port.
        /// </summary>
        public void svs_setBBCALOPSERIAL(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number of the BroadbandCal OpenModel.
        /// </summary>
        public string svs_getBBCALOPSERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).SerialNumber;
            return f_ret;
        }
        /// <summary>
        /// Writes the label of the BroadbandCal OpenModel.
        /// </summary>
        public void svs_setBBCALOPLABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).Label = value;

        }
        /// <summary>
        /// Returns the label of the BroadbandCal OpenModel.
        /// </summary>
        public string svs_getBBCALOPLABEL(int channel,
                    int trace,
                int marker,
                int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).Label;
            return f_ret;
        }
        /// <summary>
        /// Broadband S1P setters call svs_LoadS1PFileForBroadband instead of svs_LoadS1PFile,
        /// passing the matching tag, here BBCALOPS1P. Routing a broadband tag to the other loader
        /// would send the file through a different helper from the one these setters use.
        /// </summary>
        public void svs_setBBCALOPS1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALOPS1P, value);

        }
        /// <summary>
        /// Reads S1PFileName from the BroadbandCal OpenModel directly.
        /// </summary>
        public string svs_getBBCALOPS1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of the single ShortModel on the BroadbandCal connector.
        /// ShortModel is a separate property from the ShortsModel collection used by the SH1 to SH3
        /// accessors below, so SH and SH1 address different objects.
        /// </summary>
        public void svs_setBBCALSHSERIAL(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number of the BroadbandCal ShortModel.
        /// </summary>
        public string svs_getBBCALSHSERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of the BroadbandCal ShortModel.
        /// </summary>
        public void svs_setBBCALSHLABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).Label = value;

        }
        /// <summary>
        /// Returns the label of the BroadbandCal ShortModel.
        /// </summary>
        public string svs_getBBCALSHLABEL(int channel,
                    int trace,
                int marker,
                int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).Label;
            return f_ret;
        }
        /// <summary>
        /// Loads the S1P file for the BroadbandCal ShortModel through svs_LoadS1PFileForBroadband
        /// with the BBCALSHS1P tag.
        /// </summary>
        public void svs_setBBCALSHS1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALSHS1P, value);

        }
        /// <summary>
        /// Returns the S1P file name recorded on the BroadbandCal ShortModel.
        /// </summary>
        public string svs_getBBCALSHS1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of the BroadbandCal LoadModel. Broadband has a single
        /// LoadModel, unlike the LoadModel1 and LoadModel2 pair on the SSLT path.
        /// </summary>
        public void svs_setBBCALLDSERIAL(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number of the BroadbandCal LoadModel.
        /// </summary>
        public string svs_getBBCALLDSERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of the BroadbandCal LoadModel.
        /// </summary>
        public void svs_setBBCALLDLABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).Label = value;

        }
        /// <summary>
        /// Returns the label of the BroadbandCal LoadModel.
        /// </summary>
        public string svs_getBBCALLDLABEL(int channel,
                    int trace,
                int marker,
                int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).Label;
            return f_ret;
        }

        /// <summary>
        /// Loads the S1P file for the BroadbandCal LoadModel with the BBCALLDS1P tag.
        /// </summary>
        public void svs_setBBCALLDS1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALLDS1P, value);

        }
        /// <summary>
        /// Returns the S1P file name recorded on the BroadbandCal LoadModel.
        /// </summary>
        public string svs_getBBCALLDS1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of broadband short SH1, which is ShortsModel[0], using the same
        /// zero-based mapping as the SSST shorts.
        /// </summary>
        public void svs_setBBCALSH1SERIAL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from BroadbandCal ShortsModel[0].
        /// </summary>
        public string svs_getBBCALSH1SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of BroadbandCal ShortsModel[0].
        /// </summary>
        public void svs_setBBCALSH1LABEL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Label = value;

        }
        /// <summary>
        /// Returns the label of BroadbandCal ShortsModel[0].
        /// </summary>
        public string svs_getBBCALSH1LABEL(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).Label;
            return f_ret;
        }

        /// <summary>
        /// Loads the S1P file for broadband short SH1 with the BBCALSH1S1P tag.
        /// </summary>
        public void svs_setBBCALSH1S1P(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALSH1S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name on BroadbandCal ShortsModel[0].
        /// </summary>
        public string svs_getBBCALSH1S1P(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of broadband short SH2 at index 1.
        /// </summary>
        public void svs_setBBCALSH2SERIAL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from BroadbandCal ShortsModel[1].
        /// </summary>
        public string svs_getBBCALSH2SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of BroadbandCal ShortsModel[1].
        /// </summary>
        public void svs_setBBCALSH2LABEL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Label = value;

        }
        /// <summary>
        /// Returns the label of BroadbandCal ShortsModel[1].
        /// </summary>
        public string svs_getBBCALSH2LABEL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).Label;
            return f_ret;
        }

        /// <summary>
        /// Loads the S1P file for broadband short SH2 with the BBCALSH2S1P tag.
        /// </summary>
        public void svs_setBBCALSH2S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALSH2S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name on BroadbandCal ShortsModel[1].
        /// </summary>
        public string svs_getBBCALSH2S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).S1PFileName;
            return f_ret;
        }

        /// <summary>
        /// Writes the serial number of broadband short SH3 at index 2.
        /// </summary>
        public void svs_setBBCALSH3SERIAL(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).SerialNumber = value;

        }
        /// <summary>
        /// Reads the serial number from BroadbandCal ShortsModel[2].
        /// </summary>
        public string svs_getBBCALSH3SERIAL(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).SerialNumber;
            return f_ret;
        }

        /// <summary>
        /// Writes the label of BroadbandCal ShortsModel[2].
        /// </summary>
        public void svs_setBBCALSH3LABEL(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Label = value;

        }
        /// <summary>
        /// Returns the label of BroadbandCal ShortsModel[2].
        /// </summary>
        public string svs_getBBCALSH3LABEL(int channel,
                    int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).Label;
            return f_ret;
        }
        /// <summary>
        /// Loads the S1P file for broadband short SH3 with the BBCALSH3S1P tag.
        /// </summary>
        public void svs_setBBCALSH3S1P(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_LoadS1PFileForBroadband(channel, port, sysvarlbs.BBCALSH3S1P, value);

        }
        /// <summary>
        /// Returns the S1P file name on BroadbandCal ShortsModel[2].
        /// </summary>
        public string svs_getBBCALSH3S1P(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).S1PFileName;
            return f_ret;
        }


        /// <summary>
        /// Returns the model string of an external source. The trace argument, not the channel,
        /// selects the source, and it is one-based.
        /// </summary>
        public string svs_getEXTMODEL(int channel,
                     int trace,
                    int marker,
                    int port,
                    int reg)
        {
            // trace is shifted down by one before the cast to MTEnum.ExtSrcEnum, so trace 1
            // selects enum value 0 and trace 2 selects value 1. A trace of 0 becomes -1, which the
            // cast accepts even though ExternalSrcs may have no entry for it.
            string f_ret = mts.ExternalSrcs[(MTEnum.ExtSrcEnum)(trace - 1)].ModelStr;
            return f_ret;
        }
        /// <summary>
        /// Loads an LRL cal kit from the file named by value. The marker argument serves as the cal
        /// index, and the fixed string "LRX" is passed along with it to svs_loadlrlcalkit.
        /// </summary>
        public void svs_setLRLCALKITLOAD(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            svs_loadlrlcalkit(channel, marker, value, "LRX");

        }
        /// <summary>
        /// Saves the LRL cal kit to the file named by value through svs_savelrlcalkit, with marker
        /// as the cal index and the same "LRX" string as the load.
        /// </summary>
        public void svs_setLRLCALKITSAVE(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            svs_savelrlcalkit(channel, marker, value, "LRX");

        }
        /// <summary>
        /// Sets LastLoadedCAlKitName on the LRX subset chosen by casting marker to MTEnum.CalNum.
        /// LRXParams is cast to ITRXCal, its LRXSubSetCollections to
        /// ILineRelfectCalSubSetCollection, and the indexed element to ITRXSubSet, and each direct
        /// cast throws if the runtime type differs. Writing the name does not load a kit;
        /// svs_setLRLCALKITLOAD does that.
        /// </summary>
        public void svs_setLRLCALKITNAME(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            ((ITRXSubSet)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)marker]).LastLoadedCAlKitName = value;

        }
        /// <summary>
        /// Returns LastLoadedCAlKitName from the same subset that the setter addresses, using
        /// marker as the MTEnum.CalNum index.
        /// </summary>
        public string svs_getLRLCALKITNAME(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = ((ITRXSubSet)((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)marker]).LastLoadedCAlKitName;
            return f_ret;
        }

        /// <summary>
        /// Saves the embedding/de-embedding circuits of the channel's current application to the
        /// path in value.
        /// </summary>
        public void svs_setSAVEEDL(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
           svs_channelptr(channel).CurrentApplication.AppAccessPoint.EmbeddingDeembedding.SaveCircuits(value);

        }
        /// <summary>
        /// Recalls embedding/de-embedding circuits from the path in value into the channel's
        /// current application, through the same EmbeddingDeembedding object that svs_setSAVEEDL
        /// uses.
        /// </summary>
        public void svs_setRECALLEDL(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {

            svs_channelptr(channel).CurrentApplication.AppAccessPoint.EmbeddingDeembedding.RecallCircuits(value);

        }

        /// <summary>
        /// Returns the Windows version string from mts. The result does not depend on any argument.
        /// </summary>
        public string svs_getWINDVERS(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg)
        {
            string f_ret = mts.GetWindowsVersion();
            return f_ret;
        }

        /// <summary>
        /// Stores the USB power sensor name on the FlatTestPort of port 1 of the channel, whatever
        /// port is passed.
        /// </summary>
        public void svs_setFLATUSBPSNAME(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            // svs_portptr is called with a literal 1, so every port of a channel reads and writes
            // this one name.
            svs_portptr(channel, 1).FlatTestPort.USBPowerSensorName = value;

        }
        /// <summary>
        /// Reads the sensor name from port 1's FlatTestPort, matching the setter, so the port
        /// argument does not change the result.
        /// </summary>
        public string svs_getFLATUSBPSNAME(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = svs_portptr(channel, 1).FlatTestPort.USBPowerSensorName;
            return f_ret;
        }

        /// <summary>
        /// Saves the flatness cal of the given port through that port's FlatTestPort.SaveCal, with
        /// value as the path.
        /// </summary>
        public void svs_setSAVEFLAT(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_portptr(channel, port).FlatTestPort.SaveCal(value);

        }
        /// <summary>
        /// Recalls a flatness cal from value through the channel's
        /// LinearFrequencySweep.PortPowerCollection, not through a FlatTestPort. Save is per port
        /// while recall takes no port, so the two go through different objects.
        /// </summary>
        public void svs_setRECALLFLAT(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {


            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(value);

        }

        /// <summary>
        /// Saves the receiver cal of the channel's current application to the path in value through
        /// RcvrCalModule.SaveCal.
        /// </summary>
        public void svs_setSAVERCVR(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_channelptr(channel).CurrentApplication.RcvrCalModule.SaveCal(value);

        }
        /// <summary>
        /// Loads the receiver cal from value through RcvrCalModule.LoadCal on the same module that
        /// the save uses.
        /// </summary>
        public void svs_setRECALLRCVR(int channel,
                   int trace,
                   int marker,
                   int port,
                   int reg,
                   string value)
        {
            svs_channelptr(channel).CurrentApplication.RcvrCalModule.LoadCal(value);

        }

        /// <summary>
        /// Saves the setup of all channels through mts.SaveAllChannelSetup. The channel argument is
        /// not used, because the call covers every channel.
        /// </summary>
        public void svs_setSAVESTA(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            mts.SaveAllChannelSetup(value);

        }
        /// <summary>
        /// Recalls the all-channel setup written by svs_setSAVESTA from the path in value.
        /// </summary>
        public void svs_setRECALLSTA(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            mts.RecallAllChannelSetup(value);

        }
        /// <summary>
        /// Calls mts.SaveAllChannelSetupAndCal, which is a different routine from the
        /// SaveAllChannelSetup used by svs_setSAVESTA.
        /// </summary>
        public void svs_setSAVECHA(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            mts.SaveAllChannelSetupAndCal(value);

        }
        /// <summary>
        /// Recalls through mts.RecallAllChannelSetupAndCal, the counterpart of svs_setSAVECHA.
        /// </summary>
        public void svs_setRECALLCHA(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg,
                  string value)
        {
            mts.RecallAllChannelSetupAndCal(value);

        }
        /// <summary>
        /// Sets the user preset path through the SetUserSavedSetupPath method rather than by
        /// assigning the property, so any handling of the path happens inside that method.
        /// </summary>
        public void svs_setPRESETFILE(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            mts.PresetSetting.SetUserSavedSetupPath(value);

        }
        /// <summary>
        /// Returns UserSavedSetupPath from PresetSetting, which is whatever SetUserSavedSetupPath
        /// left there.
        /// </summary>
        public string svs_getPRESETFILE(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = mts.PresetSetting.UserSavedSetupPath;
            return f_ret;
        }
        /// <summary>
        /// Sets the power-up setup path on PowerOnSetting. It is a separate object from
        /// PresetSetting, so the preset and power-up files are stored independently.
        /// </summary>
        public void svs_setPOWERUPFILE(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            mts.PowerOnSetting.SetUserSavedSetupPath(value);

        }
        /// <summary>
        /// Returns UserSavedSetupPath from PowerOnSetting.
        /// </summary>
        public string svs_getPOWERUPFILE(int channel,
                    int trace,
                   int marker,
                   int port,
                   int reg)
        {
            string f_ret = mts.PowerOnSetting.UserSavedSetupPath;
            return f_ret;
        }

        /// <summary>
        /// Passes the ALC input selection for the channel to svs_SetALCInput. That helper
        /// interprets the string; this method adds no checks.
        /// </summary>
        public void svs_setALCINPUT(int channel,
                  int trace,
                 int marker,
                 int port,
                 int reg,
                 string value)
        {
            svs_SetALCInput(channel, value);
        }

        /// <summary>
        /// Returns the channel's ALC input as a string produced by svs_GetALCInput.
        /// </summary>
        public string svs_getALCINPUT(int channel,
                   int trace,
                  int marker,
                  int port,
                  int reg)
        {
            string f_ret = svs_GetALCInput(channel);
            return f_ret;
        }
    }
}
