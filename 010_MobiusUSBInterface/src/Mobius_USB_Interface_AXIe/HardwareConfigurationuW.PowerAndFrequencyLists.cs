/*
 * Builds the per-point hardware settings list for the AXIe microwave configuration in two forms: a
 * power sweep at one CW frequency and a frequency sweep at fixed source power. Each public
 * overload runs the shared Pre step and then its worker. The worker decodes the frequency list,
 * sizes _FrequencyListAXIe and DataBuffer, resets LastBandNumber, and fills one
 * COMPUTE_SETTING_STRUCT per point through SetupBand and then SetSrcConfiguration. When any
 * synthesizer's CLock_DDS_SW differs from the previous point, it adds 35 to that point's
 * HWPointDelay, then copies the struct array byte by byte into DataBuffer. GetRFDACForuWFrequency
 * reuses SetupBand on a scratch struct to derive an RF frequency and DAC, which it caches.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using RalleRa;
using BrireZo;
using System.Windows.Forms;
#endregion

namespace Mobius_USB_Interface_AXIe
{
    /// <summary>
    /// This class handles all of the calculations associated with the HW configuration.
    /// </summary>
    public partial class HardwareConfigurationuW : Mobius_USB_Interface.HardwareConfiguration, IDisposable
    {
        /// <summary>
        /// Rebuilt from scratch by each worker, one entry per point; it stays populated after the
        /// call, and DataBuffer holds its raw bytes.
        /// </summary>
        internal COMPUTE_SETTING_STRUCT[] _FrequencyListAXIe = null;
        
        /// <summary>
        /// The statements in the ComputePowerListPre should be the same in all the data redistribution classes: ie Mobius_USB_Interface.HardwareConfigurationXXX
        /// </summary>
        public override void ComputePowerList(RalleRa.DspConst.MEAS_CONFIGURATION config, uint a_uiNumberOfPoints, ushort MeasurementDirection, double a_dCWFreq, RalleRa.DspConst.POWER_LIST[] pwls, byte[] SinglePwr_Mode, float[] Single_Src_Power, Dictionary<MTEnum.PortNumberEnum, PowerCalStore> powerCal, List<FREQ_POWER_POWEROFFSET> ALCCalFreqAndOffsetTable, List<POWER_DAC> ALCCalPowerAndDACTable, PowerCalMode powerCalMode, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData)
        {
            // The shared preparation runs before the AXIe worker; both receive the same values,
            // reordered to fit the worker's parameter list.
            ComputePowerListPre(config, a_uiNumberOfPoints, MeasurementDirection, a_dCWFreq, pwls, SinglePwr_Mode, Single_Src_Power, powerCal, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, powerCalMode, TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData);
            ComputePowerList(a_dCWFreq, a_uiNumberOfPoints, pwls, SinglePwr_Mode, Single_Src_Power, MeasurementDirection, TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData, config);
        }


        /// <summary>
        /// Power-sweep worker: the frequency is held at a_dCWFreq while each point's powers come
        /// from the lists or from the single values.
        /// </summary>
        public override unsafe void ComputePowerList(double a_dCWFreq, UInt32 a_uiNumberOfPoints, RalleRa.DspConst.POWER_LIST[] pwls, byte[] SinglePwr_Mode, float[] Single_Src_Power, UInt16 MeasurementDirection, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData, RalleRa.DspConst.MEAS_CONFIGURATION config)
        {
            float[] powerVector = new float[2];
            RalleRa.DspConst.FREQ_LIST dataFreq = new RalleRa.DspConst.FREQ_LIST();
            // Unlike the frequency-sweep worker, it passes true and the CW frequency, and it
            // decodes into a local FREQ_LIST that the caller never sees.
            DecodeFreqListAccordingToMultipleSrcEquation(dataFreq, a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, true, a_dCWFreq);

            NumFreqListPoints = (int)a_uiNumberOfPoints; // Allocate memory for the Data Buffer

            //for AXIe we need to compute the point and switch we will go with later.
            _FrequencyListAXIe = new COMPUTE_SETTING_STRUCT[NumFreqListPoints];

            // The buffer is sized to the whole struct array, for example 201 points times
            // sizeof(COMPUTE_SETTING_STRUCT) bytes; sizeof on this struct needs the unsafe
            // context.
            NumDataBufferBytes = NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT);
            DataBuffer = new byte[NumDataBufferBytes];
            Int64[] AlcDACValues = new Int64[2];

            //When the frequency list is being built, each statement saves the last bandnumer used.
            //To ensure that the band selection works, set the LastBandNumber to an inital value.
            ReadBandInfo();
            // Reset after ReadBandInfo so that a band number left over from an earlier list does
            // not carry into the first point of this one.
            LastBandNumber = -1;

            // Pinning keeps the array from moving so the raw pointer stays valid for the byte copy
            // at the end of the block.
            fixed (COMPUTE_SETTING_STRUCT* FrequencyListPtr = _FrequencyListAXIe)
            {
                int indexFreqPoints;

                for (indexFreqPoints = 0; indexFreqPoints < NumFreqListPoints; indexFreqPoints++)
                {
                    // Two power channels: a SinglePwr_Mode entry of 1 takes the single value, and
                    // any other value takes the per-point list entry. With modes {1,0},
                    // Single_Src_Power[0] = -10 and pwls[1].PwrList[5] = -3, point 5 gets
                    // powerVector {-10, -3}.
                    for (int indexPwrList = 0; indexPwrList < 2; indexPwrList++)
                    {
                        if (SinglePwr_Mode[indexPwrList] == 1)
                        {
                            powerVector[indexPwrList] = Single_Src_Power[indexPwrList];
                        }
                        else
                        {
                            powerVector[indexPwrList] = pwls[indexPwrList].PwrList[indexFreqPoints];
                        }
                    }
                    //Round the frequency to 2 decimal points -- here is where the counter and band setup values are computed
                    dataFreq.Freq[indexFreqPoints] = Math.Round(dataFreq.Freq[indexFreqPoints], 2);
                    int bandNum;
                    int bandcount;
                    // Every point gets the same CW frequency, together with that point's powers;
                    // SetupBand fills the struct's band fields and returns bandNum and bandcount
                    // for SetSrcConfiguration.
                    SetupBand(a_dCWFreq, powerVector, ref _FrequencyListAXIe[indexFreqPoints], MeasurementDirection, out bandNum, out bandcount);

                    _FrequencyListAXIe[indexFreqPoints].PointNum = (uint)indexFreqPoints;

                    // With fixed gain both channels use TSDACValue. Otherwise the per-point values
                    // come from the member AlcDACValues, which the local array of the same name
                    // shadows and which needs at least NumFreqListPoints entries in rows 0 and 1.
                    if (TSFixedGain)
                    {
                        AlcDACValues[0] = TSDACValue;
                        AlcDACValues[1] = TSDACValue;
                    }
                    else
                    {
                        AlcDACValues[0] = this.AlcDACValues[0][indexFreqPoints];
                        AlcDACValues[1] = this.AlcDACValues[1][indexFreqPoints];
                    }

                    // The power sweep has no ALC-off input, so false is passed as
                    // SetSrcConfiguration's last argument.
                    SetSrcConfiguration(powerVector, AlcDACValues, ref _FrequencyListAXIe[indexFreqPoints], MeasurementDirection, TSFixedGain, internalSrcStatus, indexFreqPoints, bandNum, bandcount, config, false);
                    if (indexFreqPoints > 0)
                    { //Requirement added that a 35 us delay must be added if a counter frequency changes relative to the last point.
                        // Five synthesizers are compared with the previous point. Point 0 has no
                        // predecessor and never gets the extra delay. If only the LO value differs
                        // between points 2 and 3, point 3's HWPointDelay rises by 35 on top of
                        // whatever the setup calls set.
                        if ((_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src1_Frwd.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src1_Frwd.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src1_Rvrs.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src1_Rvrs.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src2_Frwd.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src2_Frwd.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src2_Rvrs.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src2_Rvrs.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_LO.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_LO.CLock_DDS_SW))
                        {
                            _FrequencyListAXIe[indexFreqPoints].HWPointDelay += 35;
                        }
                    }
                }
                //copy the frequency list to the byte array "DataBuffer"

                COMPUTE_SETTING_STRUCT* q = FrequencyListPtr;
                byte* int1ptr;
                // The pinned array is walked one byte at a time, so DataBuffer holds the structs
                // back to back in their in-memory layout, including any padding.
                int1ptr = (byte*)(q);
                for (int byteIndex = 0; byteIndex < NumDataBufferBytes; byteIndex++)
                {
                    DataBuffer[byteIndex] = *int1ptr;
                    int1ptr = (byte*)((long)int1ptr + 1);
                }
            }
        }
        /// <summary>
        /// The statements in the ComputeFrequencyListPre should be the same in all the data redistribution classes: ie Mobius_USB_Interface.HardwareConfigurationXXX
        /// </summary>
        public override void ComputeFrequencyList(RalleRa.DspConst.MEAS_CONFIGURATION config, float[] SrcPower, uint a_uiNumberOfPoints, ushort MeasurementDirection, RalleRa.DspConst.FREQ_LIST dataFreq, Dictionary<MTEnum.PortNumberEnum, PowerCalStore> powerCal, List<FREQ_POWER_POWEROFFSET> ALCCalFreqAndOffsetTable, List<POWER_DAC> ALCCalPowerAndDACTable, PowerCalMode powerCalMode, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData, bool isALCOff)
        {
            // Same two-stage order as the power-sweep overload, with isALCOff also forwarded to
            // the worker.
            ComputeFrequencyListPre(config, SrcPower, a_uiNumberOfPoints, MeasurementDirection, dataFreq, powerCal, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, powerCalMode, TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData, isALCOff);
            ComputeFrequencyList(SrcPower, a_uiNumberOfPoints, MeasurementDirection, dataFreq, TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData,config, isALCOff);
        }

        /// <summary>
        /// Frequency-sweep worker: SrcPower is fixed for the whole list, and each point's own
        /// frequency drives SetupBand.
        /// </summary>
        public override unsafe void ComputeFrequencyList(float[] SrcPower, uint a_uiNumberOfPoints, ushort MeasurementDirection, RalleRa.DspConst.FREQ_LIST dataFreq, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, Mobius_USB_Interface.MultipleSourceEquationData multipleSrcEquationData, RalleRa.DspConst.MEAS_CONFIGURATION config, bool isALCOff)
        {
            UInt16 indexFreqPoints = 0;
            int i = 0;
            // Passes false and 0 because there is no CW frequency here; the caller's dataFreq is
            // decoded in place, and the rounding below also writes back into it.
            DecodeFreqListAccordingToMultipleSrcEquation(dataFreq, a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, false, 0);

            NumFreqListPoints = (int)a_uiNumberOfPoints; // Allocate memory for the Data Buffer

            //for AXIe we need to compute the point and switch we will go with later.
            _FrequencyListAXIe = new COMPUTE_SETTING_STRUCT[NumFreqListPoints];

            NumDataBufferBytes = (int)(NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT));
            DataBuffer = new byte[NumDataBufferBytes];
            Int64[] AlcDACValues = new Int64[2];
            //When the frequency list is being built, each statement saves the last bandnumer used.
            //To ensure that the band selection works, set the LastBandNumber to an inital value.
            ReadBandInfo();
            LastBandNumber = -1;


            fixed (COMPUTE_SETTING_STRUCT* FrequencyListPtr = _FrequencyListAXIe)
            {//Iterate thru the dataFreq.Freq array, building the frequency (hardware config) list
                for (indexFreqPoints = 0; indexFreqPoints < NumFreqListPoints; indexFreqPoints++)
                {
                    // The point number is recorded before band setup.
                    _FrequencyListAXIe[(int)indexFreqPoints].PointNum = indexFreqPoints;

                    //Round the frequency to 2 decimal points -- here is where the counter and band setup values are computed
                    dataFreq.Freq[(int)indexFreqPoints] = Math.Round(dataFreq.Freq[(int)indexFreqPoints], 2);
                    int bandNum = 0;
                    int bandcount = 0;
                    // The rounded frequency is what selects the band: for example, 1234.5678
                    // becomes 1234.57 before SetupBand sees it. Math.Round's default to-even rule
                    // applies at exact midpoints.
                    SetupBand(dataFreq.Freq[(int)indexFreqPoints], SrcPower, ref _FrequencyListAXIe[indexFreqPoints], MeasurementDirection, out bandNum, out bandcount);

                    // The DAC source is chosen the same way as in the power sweep; the member rows
                    // must cover every point when TSFixedGain is false.
                    if (TSFixedGain)
                    {
                        AlcDACValues[0] = TSDACValue;
                        AlcDACValues[1] = TSDACValue;
                    }
                    else
                    {
                        AlcDACValues[0] = this.AlcDACValues[0][(int)indexFreqPoints];
                        AlcDACValues[1] = this.AlcDACValues[1][(int)indexFreqPoints];
                    }

                    // Unlike the power sweep, the caller's isALCOff reaches SetSrcConfiguration.
                    SetSrcConfiguration(SrcPower, AlcDACValues, ref _FrequencyListAXIe[(int)indexFreqPoints], MeasurementDirection, TSFixedGain, internalSrcStatus, indexFreqPoints, bandNum, bandcount, config, isALCOff);
                    UInt32 devID = m_CurrentDevice;
                    _mobius.GetDevice(Mobius_USB_Interface.Device.DEVICE_TWO);

                    // Writes one tab-separated line per point to the trace listeners: the rounded
                    // frequency, the first source power and the LO AlcDac.
                    System.Diagnostics.Trace.WriteLine(dataFreq.Freq[(int)indexFreqPoints] + "\t\t" + SrcPower[0] + "\t\t" +
                        _FrequencyListAXIe[(int)indexFreqPoints].Synth_LO.AlcDac);

                    // The counter-change delay rule is the same as in the power sweep: point 0 is
                    // skipped, and any of the five CLock_DDS_SW values differing adds 35.
                    if (indexFreqPoints > 0)
                    {//Requirement added that a 35 us delay must be added if a counter frequency changes relative to the last point.
                        if ((_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src1_Frwd.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src1_Frwd.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src1_Rvrs.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src1_Rvrs.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src2_Frwd.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src2_Frwd.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_Src2_Rvrs.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_Src2_Rvrs.CLock_DDS_SW) ||
                            (_FrequencyListAXIe[indexFreqPoints - 1].Synth_LO.CLock_DDS_SW != _FrequencyListAXIe[indexFreqPoints].Synth_LO.CLock_DDS_SW))
                        {
                            _FrequencyListAXIe[(int)indexFreqPoints].HWPointDelay += 35;
                        }
                    }
                }

                //copy the frequency list to the byte array "DataBuffer"
                COMPUTE_SETTING_STRUCT* tempPtr = FrequencyListPtr;
                byte* int1ptr;
                // Same raw byte copy as the power sweep, from the pinned array into DataBuffer.
                int1ptr = (byte*)(tempPtr);
                for (i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = *int1ptr;
                    int1ptr = (byte*)((long)int1ptr + 1);
                }
            }
        }

        /// <summary>
        /// Computes the RF DAC for one microwave frequency and adds the result to
        /// _RFDACuWFrequencyColl, keyed by that frequency. The band setup goes into a one-element
        /// scratch array that is then dropped.
        /// </summary>
        internal Int64 GetRFDACForuWFrequency(double uWFrequency, int portNum, float rfPower, ref RFDACuWFrequency rfdacuWFreq)
        {
            COMPUTE_SETTING_STRUCT[] setting = new COMPUTE_SETTING_STRUCT[1];
            float[] powerVector = new float[2];
            // Both channel powers are set to -100 for the band lookup, so only the frequency and
            // direction 3 feed SetupBand here.
            powerVector[0] = -100;
            powerVector[1] = -100;
            int bandNum = 1;
            int bandcount = 1;
            double rfFreq = 0;
            Int64 dAC = 0;
            RFDACuWFrequency rfdacEntry = new RFDACuWFrequency();

            try
            {
                SetupBand(uWFrequency, powerVector, ref setting[0], 3, out bandNum, out bandcount);

                // The RF frequency is the microwave frequency divided by the band number: 20000
                // with bandNum 4 gives 5000.
                rfFreq = uWFrequency / bandNum;
                // The DAC is looked up from the RF frequency, the requested power and port, and
                // this instance's ALC calibration lists.
                dAC = this.GetRFFrequencyDAC(rfFreq, rfPower, portNum, this._ALCCalFreqAndOffsetList, this._ALCCalPowerAndDACList);

                rfdacEntry._dac = dAC;
                rfdacEntry._uWFrequency = uWFrequency;

                // The entry is added after dAC is computed. If this Add throws, the computed DAC
                // is still returned.
                this._RFDACuWFrequencyColl.Add(uWFrequency, rfdacEntry);
            }
            catch (Exception)
            {
            }

            // Any exception in the try block is swallowed. The result is 0 if SetupBand or
            // GetRFFrequencyDAC failed, and the computed DAC if only the Add failed.
            return dAC;
        }

    }
}
