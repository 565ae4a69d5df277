/*
 * Adapts an IMobius USB board object to the IDspQuery interface that the rest of the instrument
 * code calls. Every call that reaches the hardware goes through the one mobius2 field set in the
 * constructor. The firmware download, instrument settings and trigger status calls cast that field
 * to DataFilter, so the object passed in must be a DataFilter or those calls throw
 * InvalidCastException. DownloadUSBFirmwareMessage is the start-up path: download, start the
 * filter thread, then wait until the board stops reporting busy. Queries with no board counterpart
 * return zero, -1 or the default status and leave their ref arguments as passed.
 */
using System;
using RalleRa;

namespace Mobius_USB_Interface_KittyHawk
{
    public class DspQuery : AC_IntCommonInterfaces.IDspQuery
    {
        /// <summary>
        /// Board handle shared by every method; it is set once in the constructor and never
        /// null-checked, so a null filter fails at the first call that uses it.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2;

        public DspQuery(Mobius_USB_Interface.IMobius filter)
        {
            mobius2 = filter;
        }
        ~DspQuery()
        {

        }
        public bool DownloadUSBFirmwareMessage()
        {
            // Nothing below runs unless the download reports success; on false the method returns
            // false at once, without starting the filter thread.
            bool result = mobius2.DownloadUSBFirmware();
            if (result)
            {
                ((DataFilter)mobius2).StartDataFilterThread();
                if (result)
                {
                    // Each pass sleeps 100 ms inside IsUsbBusy and 1000 ms here, so the board is
                    // polled about every 1.1 s; the loop ends only when Busy returns false.
                    while (IsUsbBusy())
                    {
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            // While the board reports busy it is told to stop sweeping; any
                            // exception is caught and ignored, so the loop keeps polling.
                            mobius2.StopSweep();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    int USBVerNum = 0;
                    int RainbowVerNum = 0;

                    mobius2.GetVersionNumbers(ref USBVerNum, ref RainbowVerNum);
                }
                else
                {
                    Console.WriteLine("Error loading USB Driver");
                }

            }
            return result;
        }

        public bool IsUsbBusy()
        {
            // The 100 ms pause comes before every Busy poll, so each call takes at least that
            // long.
            System.Threading.Thread.Sleep(100);
            return mobius2.Busy();
        }

        public bool GetVersionNumbers(ref int USBVersion, ref int RainbowVersion)
        {
            int usb = 0;
            int rainbow = 0;
            // The board writes into locals, and the caller's refs are set only after the call
            // returns, so if it throws the caller's variables keep their old values.
            bool ret = mobius2.GetVersionNumbers(ref usb, ref rainbow);
            USBVersion = usb;
            RainbowVersion = rainbow;
            return ret;
        }

        public int Get10MHzDacValue()
        {
            return 0;
        }

        public void GetAlcCal(ref DspConst.ALC_CAL_COEFFICIENTS rtnVal, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, DspConst.ALC_CAL_MODULE_TYPE moduleType)
        {
        }

        public void GetAlcOffsetCal(ref DspConst.ALC_OFFSET_CAL_COEFF rtnVal)
        {
        }

        public void GetAnalogInCal(ref DspConst.ANALOG_IN_CAL_CONFIG rtnVal)
        {
        }

        /// <summary>
        /// Each GetCalStatus overload returns 0 and leaves rtnVal unchanged, whatever query, port,
        /// frequency or module is given.
        /// </summary>
        public uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId)
        {
            return 0;
        }

        public uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.FREQ_TYPE freqType)
        {
            return 0;
        }

        public uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.FREQ_TYPE freqType, uint module)
        {
            return 0;
        }

        public uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType)
        {
            return 0;
        }

        public uint GetCalStatus(ref DspConst.TIME_STAMP_STRUCT rtnVal, DspConst.DIF_QUERY_ID queryId, DspConst.PORT_NUM_TYPE port, DspConst.FREQ_TYPE freqType, uint module)
        {
            return 0;
        }

        public void GetDspFirmwareVersion(ref DspConst.DSP_VERSION versionInfo)
        {
            int Version_V1 = 0;
            int Version_V2 = 0;
            // The bool result is not checked; whatever the locals hold afterwards, 0 if the board
            // does not set them, is stored.
            mobius2.GetVersionNumbers(ref Version_V1, ref Version_V2);
            // The order is swapped: the second number goes to slot 0 and the first to slot 1, so
            // USB 3 and Rainbow 7 give VerName {7, 3}. A negative value wraps, -1 becoming
            // 4294967295. VerName must already hold at least two entries.
            versionInfo.VerName[0] = (uint)Version_V2;
            versionInfo.VerName[1] = (uint)Version_V1;
        }

        public void GetDspFirmwareVersion(ref DspConst.DSP_VERSION versionInfo, ref bool fwVersionCompatible)
        {
            // Fills versionInfo only; fwVersionCompatible keeps the value the caller passed.
            GetDspFirmwareVersion(ref versionInfo);
        }

        public void GetInstrumentSetting(ref DspConst.INSTRUMENT_SETTINGS instrumentInfo)
        {
            ((DataFilter)mobius2).ReadInstrumentSettings(ref instrumentInfo);
        }

        public DspConst.STATUS_TYPE GetExtSrcInfo(DspConst.EXTERNAL_SRCS id, ref DspConst.EXT_SOURCE_ID srcIDInfo)
        {
            // default(STATUS_TYPE) is the enum's zero value; srcIDInfo keeps the value the caller
            // passed.
            return default(DspConst.STATUS_TYPE);
        }

        public void GetFlatPowerCalCoefficients(ref DspConst.FLAT_PWR_CAL_CONFIG flatPowerCalCoefficents, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel)
        {
        }

        public void GetHundredMHzCal(ref DspConst.HWC_100MHZ_CAL_COEFF rtnVal)
        {
        }

        public void GetLinearPowerCalCoefficients(ref DspConst.LINEAR_CAL_CONFIG linearPowerCalCoefficient, DspConst.PORT_NUM_TYPE port, DspConst.CHANNEL_TYPE channel)
        {
        }

        public void GetLOPowerCal(ref DspConst.LO_CAL_STRUCT rtnVal, DspConst.FREQ_TYPE freqType, DspConst.LO_CAL_MODULE_TYPE moduleType)
        {
        }

        public DspConst.STATUS_TYPE GetPassThroughMode(DspConst.PASS_THROUGH_ENUM type, ref DspConst.PASS_THROUGH_CONFIG passThruConfig, uint size)
        {
            return default(DspConst.STATUS_TYPE);
        }

        public DspConst.STATUS_TYPE GetPowerMeterType(ref DspConst.POWER_METER_TYPE powerMeterType)
        {
            return default(DspConst.STATUS_TYPE);
        }

        public void GetPretuneCal(ref DspConst.PRETUNE_CAL_COEFFICIENTS rtnVal)
        {
        }

        public void GetSQMPowerCal(ref DspConst.SQM_CAL_CONFIG rtnVal)
        {
        }

        public void GetTenMHzCal(ref DspConst.HWC_10MHZ_CAL_COEFF rtnVal)
        {
        }

        #region IDspQuery Members


        public virtual DspConst.STATUS_TYPE GetMultiPortId(DspConst.MP_QUERY_TYPE type, ref DspConst.MP_ID mpInfo, ref int address)
        {
            return default(DspConst.STATUS_TYPE);
        }

        public float GetTemperatureSensor()
        {
            // The sensor reading is converted to float for the interface.
            return (float)mobius2.GetTemperatureSensor();
        }

        // The board has no separate LO high band module whose revision it reports: -1, the LO cal
        // setup's "not known".
        public int GetLOHighBandRevNumber()
        {
            return -1;
        }

        public int QueryExternalTriggerEOSstatus()
        {
            // Passes the DataFilter's external trigger EOS status through unchanged.
            return ((DataFilter)mobius2).GetExtTriggerEOSstatus();
        }

        #endregion
    }
}
