/*
 * Looks up instrument objects held by mts (channels, traces, markers, calibration kits,
 * connectors, RF calibrator) by integer index, and routes text commands and responses through
 * mts.gpibAccess by port number. Port 7 takes the MTP path, ports 1 to 16 map to zero-based
 * indexes 0 to 15, and any other port is written to the service request journal. The setters store
 * operator and device text on mts.gpibData and a hybrid file name on a trace.
 */
using System;
using System.IO.Ports;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SystemVariables
{
    public partial class SYSVars
    {
        #region Helper Code

        private delegate void gcdache2(int chan, int trace);

        private IChannel svs_channelptr(int chan)
        {
            return mts.Channels[chan];
        }

        private ITrace svs_traceptr(int chan, int trace)
        {
            return mts.Channels[chan].Traces[trace];
        }

        private IMarker svs_markerptr(int chan, int trace, int marker)
        {
            return mts.Channels[chan].Traces[trace].Markers[marker];
        }

        /// <summary>
        /// The kit is not indexed by chan directly: the channel's CalKitType value selects the
        /// entry in mts.CalKits.
        /// </summary>
        private ICalKit svs_calkitptr(int chan)
        {
            return mts.CalKits[mts.Channels[chan].CalKitType];
        }

        private IConnector svs_connectorptr(int chan, int conn)
        {
            // conn indexes the standards of the channel's calibration kit, and that standard's
            // connector is returned.
            return svs_calkitptr(chan).CalKitStandards[conn].Connector;
        }

        private IRfCalibrator svs_rfcalibratorptr(int chan)
        {
            return mts.Channels[chan].Diagnostics.RfCalibrator;
        }

        private string svs_receive_response(int p_port, int p_reg)
        {
            string response;

            // Port 7 is tested first, so it takes the MTP branch even though it also lies in the 1
            // to 16 range below.
            if (p_port == 7)
            {
                // p_reg 0 gives RecvResponse, 1 gives LastResponse, and any other value, negatives
                // included, gives MtpBufferBlock.
                if (p_reg == 0)
                {
                    response = mts.gpibAccess.RecvResponse;
                }
                else if (p_reg == 1)
                {
                    response = mts.gpibAccess.LastResponse;
                }
                else
                {
                    response = mts.gpibAccess.MtpBufferBlock;
                }
            }
            else if ((p_port >= 1) && (p_port <= 16))
            {
                // Port numbers are one-based here, so port 3 reads queried data at index 2.
                response = mts.gpibAccess.GetQueriedData(p_port - 1);
            }
            else
            {
                mts.ServiceRequestManager.AddToJournal("Invalid GPIB port received in SYSVARS");
                // An out-of-range port returns the string "INV" to the caller, with no exception.
                response = "INV";
            }

            return response;

        }

        /*******************************user exposed*/
        public void svs_send_dedicated_cmd(int p_port, string p_cmd)
        {
            if (p_port == 7)
            {
                mts.gpibAccess.SendMTPCmd(p_cmd);
            }
            else if ((p_port >= 1) && (p_port <= 16))
            {
                mts.gpibAccess.BufferCommands(p_port - 1, p_cmd);
            }
            else
            {
                mts.ServiceRequestManager.AddToJournal("Invalid GPIB port received in SYSVARS");
            }
        }

        /*******************************user exposed*/
        public void svs_set_dutmodelserial(String parm)
        {
            mts.gpibData.DutModelSerial = parm;
        }

        /*******************************user exposed*/
        public void svs_set_dutidentity(String parm)
        {
            mts.gpibData.DutIdentity = parm;
        }

        /*******************************user exposed*/
        public void svs_set_operatorcomment(String parm)
        {
            mts.gpibData.OperatorComment = parm;
        }

        /*******************************user exposed*/
        public void svs_set_operatorname(String parm)
        {
            mts.gpibData.OperatorName = parm;
        }

        /*******************************user exposed*/
        public void svs_set_hybridfile(int iTrace, String parm)
        {
            // Only channel 0 is addressed; iTrace picks the trace within it.
            mts.Channels[0].Traces[iTrace].HybridSettings.HybridFile = parm;
        }


        #endregion



    }

}
