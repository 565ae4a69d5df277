/*
 * Answers DSP queries for another board by forwarding a few of them to the IMobius device passed
 * to the constructor and kept in mobius2. Version queries use the device's two- or three-value
 * GetVersionNumbers and copy the results into ref outputs or the first three VerName slots of a
 * DSP_VERSION. The 10 MHz time base calibration and the temperature read call StopSweep on the
 * device before reading, and leave it stopped. The other queries return fixed values, leave their
 * ref arguments as passed, or throw.
 */
using System;
using RalleRa;
using static RalleRa.DspConst;
using TIME_STAMP_STRUCT = RalleRa.DspConst.TIME_STAMP_STRUCT;
using AC_IntCommonInterfaces;
using Mobius_USB_Interface;


namespace Mobius_USB_Interface_Vesuvius
{
    public class DspQuery : IDspQuery
    {
        /// <summary>
        /// Assigned only in the constructor. Each forwarding call dereferences it, so a null device
        /// fails at the first such call with a NullReferenceException.
        /// </summary>
        private IMobius mobius2;


        public DspQuery(Mobius_USB_Interface.IMobius filter)
        {
            mobius2 = filter;
        }

        ~DspQuery() 
        {
        }

        // We call this an any time of standup new or re-standup reconnect.
        public bool GetVersionNumbers(ref int USBVersion, ref int RainbowVersion)
        {
            
            // This overload asks the device for only the USB and Rainbow numbers; the overload
            // below also fetches the version header. Using locals keeps the caller's values intact
            // if the device call throws.
            int usbVer = 0;
            int rainbowVer = 0;
            
            bool retVal = mobius2.GetVersionNumbers( ref usbVer, ref rainbowVer);
            
            USBVersion = usbVer;
            RainbowVersion = rainbowVer;
            
            // The device's success flag passes through unchanged, and both outputs are written
            // regardless of it.
            return retVal;
        }


        public bool GetVersionNumbers(ref int USBVersion, ref int RainbowVersion, ref int VersionHeader)
        {

            int usbVer = 0;
            int rainbowVer = 0;
            int dVerHeader = 0;

            // This is the same three-value device call that GetDspFirmwareVersion uses, but here
            // its bool result is returned to the caller.
            bool retVal = mobius2.GetVersionNumbers(ref usbVer, ref rainbowVer, ref dVerHeader);

            USBVersion = usbVer;
            RainbowVersion = rainbowVer;
            VersionHeader = dVerHeader;

            return retVal;
        }

        public int Get10MHzDacValue()
        {
            return 0;
        }
   
        public void GetAlcCal(ref ALC_CAL_COEFFICIENTS rtnVal, PORT_NUM_TYPE port, FREQ_TYPE freqType)
        {
        }

        public void GetAlcOffsetCal(ref ALC_OFFSET_CAL_COEFF rtnVal)
        {
        }    

        public void GetAnalogInCal(ref ANALOG_IN_CAL_CONFIG rtnVal)
        {
        }


        public UInt32 GetCalStatus(ref TIME_STAMP_STRUCT rtnVal, DIF_QUERY_ID queryId)
        {
            return 0;
        }
        public UInt32 GetCalStatus(ref TIME_STAMP_STRUCT rtnVal, DIF_QUERY_ID queryId, FREQ_TYPE freqType)
        {
            return 0;
        }
        public UInt32 GetCalStatus(ref TIME_STAMP_STRUCT rtnVal, DIF_QUERY_ID queryId, PORT_NUM_TYPE port, FREQ_TYPE freqType)
        {
            return 0;
        }


        
        public void GetDspFirmwareVersion(ref DSP_VERSION versionInfo)
        {
            var usbDevVer = 0;
            var rainDevVer = 0;
            int verHeader = 0;

            // The bool result of the device call is ignored, so the slots are filled from the
            // locals even when the read fails; the locals start at 0.
            mobius2.GetVersionNumbers(ref usbDevVer, ref rainDevVer, ref verHeader); 
            // VerName needs at least three elements, or the indexing throws. The UInt32 cast wraps
            // negative values in an unchecked context; for example, -1 becomes 4294967295.
            versionInfo.VerName[0] = (UInt32)usbDevVer;
            versionInfo.VerName[1] = (UInt32)rainDevVer;
            versionInfo.VerName[2] = (UInt32)verHeader;
            //note that we don't set versionInfo.VerName[3], however that item is not used on the UI side
        }

        public void GetDspFirmwareVersion(ref DSP_VERSION versionInfo, ref Boolean fwVersionCompatible)
        {
        }

        public STATUS_TYPE GetExtSrcInfo(EXTERNAL_SRCS id, ref EXT_SOURCE_ID srcIDInfo)
        {
            return (STATUS_TYPE)0;
        }

        public void GetFlatPowerCalCoefficients(ref FLAT_PWR_CAL_CONFIG flatPowerCalCoefficents, PORT_NUM_TYPE port, CHANNEL_TYPE channel)
        {

        }

        public void GetInstrumentSetting(ref INSTRUMENT_SETTINGS instrumentInfo)
        {
        }


        public void GetLinearPowerCalCoefficients(ref LINEAR_CAL_CONFIG linearPowerCalCoefficient, PORT_NUM_TYPE port, CHANNEL_TYPE channel)
        {
        }

        public STATUS_TYPE GetPowerMeterType(ref POWER_METER_TYPE powerMeterType)
        {
            return (STATUS_TYPE)0;
        }

        public void GetPretuneCal(ref PRETUNE_CAL_COEFFICIENTS rtnVal)
        {
         
        }

        public void GetSQMPowerCal(ref SQM_CAL_CONFIG rtnVal)
        {
    
        }

        public void GetTenMHzCal(ref HWC_10MHZ_CAL_COEFF rtnVal)
        {

            // The sweep is stopped before the 10 MHz time base coefficients are read and is not
            // restarted here. An exception from either call propagates to the caller.
            mobius2.StopSweep();
            mobius2.GetTimeBaseCalConfig(ref rtnVal);

            
        }

        public void GetHundredMHzCal(ref HWC_100MHZ_CAL_COEFF rtnVal)
        {

        }

        public void GetAlcCal(ref ALC_CAL_COEFFICIENTS rtnVal, PORT_NUM_TYPE port, FREQ_TYPE freqType, ALC_CAL_MODULE_TYPE moduleType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public UInt32 GetCalStatus(ref TIME_STAMP_STRUCT rtnVal, DIF_QUERY_ID queryId, PORT_NUM_TYPE port, FREQ_TYPE freqType, uint module)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public UInt32 GetCalStatus(ref TIME_STAMP_STRUCT rtnVal, DIF_QUERY_ID queryId, FREQ_TYPE freqType, uint module)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public STATUS_TYPE GetMultiPortId(MP_QUERY_TYPE type, ref MP_ID mpInfo, ref Int32 address)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public STATUS_TYPE GetPassThroughMode(PASS_THROUGH_ENUM type, ref PASS_THROUGH_CONFIG passThruConfig, UInt32 size)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void GetLOPowerCal(ref LO_CAL_STRUCT rtnVal, FREQ_TYPE freqType, LO_CAL_MODULE_TYPE moduleType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public float GetTemperatureSensor()
        {
            float rtnVal;
            // The temperature is read only after the sweep is stopped, and the sweep remains
            // stopped when the value is returned.
            mobius2.StopSweep();
            rtnVal = mobius2.GetTemperatureSensor();
            return rtnVal;
        }

        // The board has no separate LO high band module whose revision it reports: -1, the LO cal
        // setup's "not known".
        public int GetLOHighBandRevNumber()
        {
            return -1;
        }
    }
}
