/*
 * Abstract base for ALC calibration routines that work with DAC values, frequencies and measured
 * powers. It holds the state that subclasses share: the ALCCalibration from the constructor, band
 * DAC entries keyed by an Int16, two FREQ_DAC lists, the IMobius reference and a baseband DAC
 * value. Every calibration step is left abstract. The concrete members only handle logging:
 * OutputLog formats one result line and passes it to WriteToFile, which appends it to a text file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using BrireZo;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace Mobius_USB_Interface
{
    internal abstract class UWTetheredALCCalAXIeBase
    {
        /// <summary>
        /// Full range of a 16-bit DAC code, 0 to 65535; DAC_MAX_TETHERED is a lower ceiling of
        /// 60000.
        /// </summary>
        protected const Int32 DAC_MIN = 0;
        protected const Int32 DAC_MAX = 65535;
        protected const Int32 DAC_MAX_TETHERED = 60000;
        protected ALCCalibration _alcCal;
        protected Dictionary<Int16, uwFrequencyBandDAC> _uWFrequencyBandCollection = new Dictionary<Int16, uwFrequencyBandDAC>();
        protected List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListuW;
        protected List<HardwareConfiguration.FREQ_DAC> _FrequencyDACListuWK2;
        protected IMobius _Mobius;
        protected Int64 _basebandDac;

        protected UWTetheredALCCalAXIeBase(ALCCalibration alcCal)
        {
            _alcCal = alcCal;
        }

        public abstract STATUS InitiateALCCal();

        public abstract STATUS Perform(PortNumberEnum portNumber);

        public abstract STATUS PopulateFrequencyBandDACCollection();

        public abstract STATUS CreateFrequencyBandDACList(PortNumberEnum portNumber);

        public abstract STATUS CreateFreqencyDACCollection(Int32 port, List<HardwareConfiguration.FREQ_DAC> to);

        public abstract STATUS GetStartDacTargetPower(Double frequency, ref Int64 dac, ref Single power);

        public abstract STATUS GetDacAdjustment(Double frequency, Single difference, ref Int64 dacAdjustment);

        public abstract STATUS GetNextDac(ref Int64 currentDac, Int64 previousDac, Double frequency, Single difference, Single targetPower, Single currentPower);

        public abstract STATUS CalculateSlope(PortNumberEnum portNumber, HardwareConfiguration.FREQ_DAC freqDac, ref Double slope);

        public abstract STATUS FindDacValueForPower(UInt32 device, HardwareConfiguration.PortNumber portNum, HardwareConfiguration.FREQ_DAC freqDAC, ref Int64 dac, ref Single actualPower, SLOPECALCULATIONTYPE slopeCalcType);

        /// <summary>
        /// Builds one line of DAC, frequency and power separated by tabs, sends it to the trace
        /// listeners and appends it to strfilename. For example, 32768, 1000000000 and -10.5 become
        /// three tab-separated columns in that order. It always returns STATUS.Unassigned.
        /// </summary>
        public STATUS OutputLog(String strfilename, Double frequency, Single power, Int64 dac, Boolean maxPower)
        {
            STATUS status = STATUS.Unassigned;
            String strlog = String.Empty;
            if (maxPower)
            {
                strlog = dac.ToString() + "\t" + frequency.ToString() + "\t" + power.ToString();
            }
            else
            {
                strlog = dac.ToString() + "\t"  + frequency.ToString() + "\t" + power.ToString();
            }

            Trace.WriteLine(strlog);
            WriteToFile(strfilename, strlog);
            return status;
        }

        /// <summary>
        /// Removes the file if it exists; any IO or permission error is ignored, so callers cannot
        /// tell whether it was deleted.
        /// </summary>
        protected void Delete(String file)
        {
            try
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
            catch (Exception)
            {
            }
        }

        public STATUS WriteToFile(String strfilename, String strlog)
        {
            STATUS status = STATUS.Unassigned;

            try
            {
                // The true argument opens strfilename for appending and creates it if missing;
                // errors are swallowed, and Unassigned is returned in every case.
                using (System.IO.StreamWriter file = new StreamWriter(strfilename, true))
                {
                    file.WriteLine(strlog);
                }
            }
            catch (Exception)
            {
            }
            return status;
        }
    }
}
