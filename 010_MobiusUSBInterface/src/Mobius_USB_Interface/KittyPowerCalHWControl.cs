using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using KittyHawkHWLib;
namespace Mobius_USB_Interface
{
    /// <summary>
    /// Power calibration hardware abstraction layer.
    /// </summary>
    public class KittyPowerCalHWControl : IKittyPowerCalHWControl
    {
        #region Magic Numbers
        public const double MHz = 1000000;
        private const uint CalModeNone = 0;
        #endregion
        private IMobius _Mobius = null;
        private FreqListComputation _freqListComputation = null;

        #region Members
        private IHWControl _USBControl = HWLib.Instance;
        private readonly IVnaConfigurationDetailed _vnaConfig = VnaConfiguration.Instance;
        #endregion

        #region Constructors
        public KittyPowerCalHWControl(IMobius mobius)
        {
            _Mobius = mobius;
        }
        #endregion

        #region OFC Methods

        /// <summary>
        /// Saves the power cal stamps and values.
        /// </summary>
        /// <param name="CalStamp">The calibration stamp.</param>
        /// <param name="CalValues">The calibration values.</param>
        /// <param name="PortNum">The port number</param>
        /// <returns>Success flag for saving the power cal.</returns>
        public bool SavePowerCal(PowerCalStamp_HW CalStamp, List<ushort> CalValues, byte PortNum)
        {
            return _USBControl.SavePowerCalToEEPROM(CalStamp, CalValues, PortNum);
        }

        /// <summary>
        /// Updates the attenuation offset list after power cal.
        /// </summary>
        /// <param name="powerCalValues">The Power cal offset attenuation values.</param>
        /// <param name="portNum">The port number.</param>
        public void UpdateAttenAfterPowerCal(ref List<ushort> powerCalValues, int portNum)
        {
            // A fresh computation object is built on each call.
            FreqListComputation freqListComputation = new FreqListComputation(2);
            freqListComputation.UpdateAttenuation(ref powerCalValues, portNum);
        }

        /// <summary>
        /// Prepare the instrument state for power calibration.
        /// </summary>
        /// <param name="freqInMHz">Beginning frequency (MHz) of the frequency list.</param>
        /// <param name="powerLevel">The power level.</param>
        /// <param name="portNumber">The port number.</param>
        /// <param name="isPowerCalAvailable">Flag to update the Cal validity flag.</param>
        public void PrepareForPowerCal(double freqInMHz, uint powerLevel, int portNumber, bool isPowerCalAvailable)
        {
            FreqListComputation freqListComputation = new FreqListComputation(2);

            freqListComputation.PrepareForPowerCal(freqInMHz, powerLevel, portNumber, isPowerCalAvailable);
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public bool SetSingleFrequencyForCal(uint OutputLevel, double Frequency, double Atten, uint Port)
        {
            uint SP = 7;
            // The frequency is sent to the sweep in whole Hz. It is converted to MHz below for the
            // list computation.
            ulong Freq = Convert.ToUInt64(Frequency);

            FreqListComputation tempFreqListComp = new FreqListComputation(SP);
            tempFreqListComp.PowerLevel = OutputLevel;

            _USBControl.StopSweep();
            while (_USBControl.Busy()) ;

            _USBControl.WriteFrequencyConfiguration(Freq, Freq, 0);
            _USBControl.WriteNumberOfPoints(SP);
            _USBControl.WriteSamplesPerPoint(100);
            _USBControl.WriteSingleSweepMode(true);

            Frequency /= MHz;

            // The attenuation arrives in tenths and is truncated to an integer here.
            tempFreqListComp.Attenuation = (uint)Atten;
            // The list is computed as if the calibration were valid.
            tempFreqListComp.CalValidity = (CalStatusState)1;

            tempFreqListComp.ComputeFrequencyList(Frequency, Frequency, 0, SP, 1, 0, (ushort)Port, false);

            IifCalibrationHandler instance = KittyHawkHWLib.ifCalibrationHandler.Instance();

            instance.SendListToNios(tempFreqListComp);

            // The single-frequency list is swept and one measurement taken so that the output
            // settles before the sensor is read.
            _USBControl.StartListSweep();

            KittyHawkHWLib.VNAMeasurementData measurement = new KittyHawkHWLib.VNAMeasurementData();
            KittyHawkHWLib.VNAMeasurement TempVNAMeasurement = KittyHawkHWLib.VNAMeasurement.Instance;
            TempVNAMeasurement.GetSingleMeasurement(ref measurement);
            return true;
        }

        /// <summary>
        /// Establishes the delegate for the attenuation interpolation when IFGain accesses
        /// the instrument state.
        /// </summary>
        /// <param name="useDefault">true to use default attenuation values before power cal is performed, false after the cal.</param>
        public void EstablishInterpolationDelegate(bool useDefault)
        {
            FreqListComputation freqListComputation = new FreqListComputation(2);

            freqListComputation.EstablishAttenInterpolationDelegate(useDefault);
        }

        /// <summary>
        /// Updates the power cal validity flag.
        /// Invoked when power cal is enabled or disabled.
        /// </summary>
        /// <param name="flag">True if power cal is valid, false otherwise.</param>
        public void UpdatePowerCalValid(bool flag)
        {
            System.Diagnostics.Trace.WriteLine("(Update) PowerCal Valid: " + flag);
            _USBControl.UpdatePowerCalValidFlag(flag);
        }

        /// <summary>
        /// Triggers the FPGA to read the power cal validity and initializes 
        /// the power cal values at startup or power cal enable.  Fixes delay
        /// issue when enabling power cal on the VNA.
        /// </summary>
        public void TriggerInitializeOfPowerCalInFpga()
        {
            _USBControl.ReinitializePowerCalInFpga();
        }
        #endregion

        #region Erase Power Cal
        /// <summary>
        /// Erase power calibration from the EEPROM of both ports.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool ErasePowerCal()
        {
            bool status = false;

            status = true;
            _USBControl.StopSweep();
            // The same erase size is used for both ports. The sweep is stopped while the memory is
            // erased and restarted afterwards.
            _USBControl.ErasePowerCalFromEEPROM(_vnaConfig.MaxFactoryPoints * 2 * 2, 1);
            _USBControl.ErasePowerCalFromEEPROM(_vnaConfig.MaxFactoryPoints * 2 * 2, 2);

            if (status)
            {
                _USBControl.StartListSweep();
            }
            return true;
        }
        #endregion

        public void ReadPowerCal(ref Boolean Status, ref List<ushort> Values, byte PortNum)
        {
            _USBControl.ReadPowerCalFromEEPROM(ref Status, ref Values, PortNum);
        }

        public uint ReadOutputLevel()
        {
            // If the level cannot be read, 0 is returned.
            uint currentPowerLevel = 0; //Lowest power by default
            try
            {
                GetDataFilter().ReadOutputLevel(ref currentPowerLevel);
            }
            catch (Exception)
            {
                // Just return 
            }
            return currentPowerLevel;
        }

        public double ReadTemperature()
        {
            float temperature = 0.0f; 
            _USBControl.ReadTemperature(ref temperature);
            return temperature;
        }

        public bool InitForSetSingleFrequencyForCal(uint OutputLevel, uint Port)
        {
            try
            {
                // must write measurment type before every cal.
                _USBControl.WriteCalModeType((byte)RFMTCalibrationMode.NoCal);
                _USBControl.WriteMeasurementType((byte)Port);

                // Set the source args. Auto ranging mode for max. dynamic range.
                _USBControl.WriteGainRangingType((byte)FpgaGainMode.Ranging);

                // Force output power level.
                SetOutputPowerLevel((int)OutputLevel, 1);
                GetFrequencyListComputationInstance().PowerLevel = OutputLevel;

                // init for FIR, IIR
                ushort ReadBackValue = 0;
                _USBControl.ReadFRefDACCalValue(ref ReadBackValue);

                // Delay after VSG setting is changed - before next Cal
                System.Threading.Thread.Sleep(10);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public Mobius_USB_Interface_KittyHawk.DataFilter GetDataFilter()
        {
            Mobius_USB_Interface_KittyHawk.DataFilter dataFilter = null;

            // Returns null when the instrument object is not a DataFilter, so callers that
            // dereference the result will throw.
            if (_Mobius is Mobius_USB_Interface_KittyHawk.DataFilter)
            {
                dataFilter = _Mobius as Mobius_USB_Interface_KittyHawk.DataFilter;
            }
            return dataFilter;
        }

        public void SetOutputPowerLevel(int powerLevel, uint numPoints)
        {
            byte[] PLBytes = BitConverter.GetBytes(powerLevel);
            GetDataFilter().SendPowerLevelArray(ref PLBytes, numPoints);
        }

        public void SetOutputPowerLevel(int powerLevel)
        {
            byte[] PLBytes = BitConverter.GetBytes(powerLevel);
            GetDataFilter().SendPowerLevelArray(ref PLBytes);
        }

        /// <summary>
        /// Created once and reused, unlike the other methods, which build a new FreqListComputation
        /// on each call.
        /// </summary>
        public FreqListComputation GetFrequencyListComputationInstance()
        {
            if (_freqListComputation == null)
            {
                _freqListComputation = new FreqListComputation(2);
            }
            return _freqListComputation;
        }
    }
}
