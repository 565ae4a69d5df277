/*
 * Fills in the hardware settings for one sweep point. It takes the point index and the caller's
 * power and ALC DAC values, and writes the synthesizer, IF-chain and LO fields of a
 * COMPUTE_SETTING_STRUCT passed by reference. It first scales the two source powers, then splits
 * on the internal source status. Unassigned takes IF and LO from the Src1 frequency table and
 * branches on VNAOperationMode; every other status takes them from the LO table and picks per-path
 * frequencies in a switch. Both routes then share a tail that may pin the LO for the second device
 * of a 4-port setup, computes the LO tuning word and output signals, and lets TSFixedGain override
 * every source ALC mode. The method reads instance state it doesn't set (dataFreqSrc1,
 * dataFreqSrc2, dataFreqLO, LOFreqAndDACTable, VNAOperationMode, m_CurrentDevice, Is4p), so that
 * state must already describe the current sweep.
 */
namespace Mobius_USB_Interface_AXIe
{
    using System;
    using Mobius_USB_Interface;

    public partial class HardwareConfigurationuW : HardwareConfiguration, IDisposable
    {
        /// <summary>
        /// Writes everything for point a_iPointNum into thisSettingsInfo, which is changed in
        /// place. a_iPointNum must be a valid index into every frequency table it touches. a_fPower
        /// and a_lAlcDacValue need at least two entries: index 0 is source 1 and index 1 is source
        /// 2. RFMultiplier and LOMultiplier divide frequencies and must not be 0. Fields this
        /// method doesn't assign on the chosen path keep whatever the caller put in the struct.
        /// </summary>
        internal void SetSrcConfiguration(float[] a_fPower, long[] a_lAlcDacValue, 
            ref COMPUTE_SETTING_STRUCT thisSettingsInfo, ushort a_usDirection, bool TSFixedGain, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, 
            int a_iPointNum, int RFMultiplier, int LOMultiplier, RalleRa.DspConst.MEAS_CONFIGURATION config, bool isALCOff)
        {
            // Both branches below assign this before use. It also reaches the LO tuning-word call
            // at the end, so any new branch must set it as well.
            ulong ulIFFreq = 0;
            // Powers in hundredths, as the struct fields hold them: element 0 feeds both Src1
            // paths and element 1 feeds both Src2 paths.
            short[] aiSourcePower = new short[2];
            // Created fresh on every call. It carries double-precision copies of the frequencies
            // into each SRC_DDSCalcFTW call, so a path's entry must be written before that path's
            // call. Entries never written here stay at their default.
            SRC_LO_FREQ_DOUBLE_PRECISION srcDoublePrecision = new SRC_LO_FREQ_DOUBLE_PRECISION();


            // Scales to hundredths and truncates toward zero, e.g. -5.37 becomes -537. Only powers
            // within about ±327.67 fit in a short.
            aiSourcePower[0] = (short)(a_fPower[0] * 100);
            aiSourcePower[1] = (short)(a_fPower[1] * 100);

            // With SweepType 2 the power for this point comes from FindSegmentPower instead of the
            // caller's array. Every other sweep type keeps the values set just above.
            if (config.SweepType == 2)
            {
                try
                {
                    float[] pwr = new float[2];
                    // FindSegmentPower fills both entries of pwr for the segment that holds
                    // a_iPointNum. Its result replaces the caller's powers for this point only.
                    FindSegmentPower(a_iPointNum, ref pwr);
                    aiSourcePower[0] = (short)(pwr[0] * 100);
                    aiSourcePower[1] = (short)(pwr[1] * 100);
                }
                catch (Exception )
                {
                    // Any exception from the segment lookup or the scaling drops back to the
                    // caller's powers for both sources. A partly updated pair is never kept.
                    aiSourcePower[0] = (short)(a_fPower[0] * 100);
                    aiSourcePower[1] = (short)(a_fPower[1] * 100);
                }
            }

            // The forward and reverse paths of a source share one power. Later branches change
            // only frequencies, DACs and modes, never these Pwr fields.
            thisSettingsInfo.Synth_Src1_Frwd.Pwr = aiSourcePower[0];
            thisSettingsInfo.Synth_Src1_Rvrs.Pwr = aiSourcePower[0];
            thisSettingsInfo.Synth_Src2_Frwd.Pwr = aiSourcePower[1];
            thisSettingsInfo.Synth_Src2_Rvrs.Pwr = aiSourcePower[1];

            // Unassigned status: this route takes IF and LO from the Src1 frequency table and sets
            // the sources by VNAOperationMode. Every assigned status goes to the else branch,
            // which uses dataFreqLO and a switch instead.
            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned) 
            {
                // GetIFFreq returns the IF for this point's Src1 frequency. It also writes into
                // IF_Chain through the ref, so it must run before the DDS tuning words below fill
                // in that chain.
                ulIFFreq = GetIFFreq(dataFreqSrc1.Freq[a_iPointNum], ref thisSettingsInfo.IF_Chain);

                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.STANDARD)
                {
                    // In STANDARD mode the ADC DDS runs at five times the IF, e.g. IF 9,000,000
                    // gives 45,000,000. A mode that is neither STANDARD nor LOW_FREQUENCY_FN
                    // leaves the ADC DDS untouched on this route.
                    IF_DDSCalcFTW(ulIFFreq * 5, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.LOW_FREQUENCY_FN)
                {
                    // In low-frequency mode the ADC DDS is IF/18×64, rounded to the nearest
                    // integer. For example, IF 9,000,000 gives 32,000,000. The division is done in
                    // double so the 18 does not truncate first.
                    IF_DDSCalcFTW((ulong)Math.Round((double)ulIFFreq / 18 * 64), 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }

                // The calibration DDS always runs at the IF itself, whatever the mode.
                IF_DDSCalcFTW(ulIFFreq, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_CAL);
                // LO = (Src1 frequency + IF) / LOMultiplier. For example, 10,000,000,000 +
                // 10,000,000 with LOMultiplier 2 gives 5,005,000,000. The same expression also
                // feeds Synth_LO.freq on the next line, and the LO tuning word at the end uses it.
                srcDoublePrecision.Synth_LO_DoublePrecision.Freq =  (double)((dataFreqSrc1.Freq[a_iPointNum] + ulIFFreq) / LOMultiplier);
                thisSettingsInfo.Synth_LO.freq = (ulong)((dataFreqSrc1.Freq[a_iPointNum] + ulIFFreq) / LOMultiplier);

                // A tethered frequency takes precedence, and SetupTetheredLODAC sets the LO DAC.
                // Otherwise the DAC is chosen here only when RFMultiplier is 1; with a higher
                // multiplier this block picks no LO DAC.
                if (IsTetheredFrequency(dataFreqSrc1.Freq[a_iPointNum]))
                {
                    SetupTetheredLODAC(ref thisSettingsInfo);
                }
                else if (RFMultiplier == 1)
                {
                    // A non-empty LOFreqAndDACTable is searched by DetermineLOFreqDac using the LO
                    // frequency just computed. An empty table falls back to the fixed 53248.
                    if (LOFreqAndDACTable.Count != 0)
                    {
                        thisSettingsInfo.Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(thisSettingsInfo.Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        thisSettingsInfo.Synth_LO.AlcDac = 53248;
                    }
                }
                // This is a separate if, not part of the chain above, so tethered points with
                // RFMultiplier above 1 also get their microwave amplifier DACs. Each source passes
                // its own unscaled power and the ALC-off flag.
                if (RFMultiplier > 1)
                {
                    // is a uw source being requested
                    SetuWAmpDac(dataFreqSrc1.Freq[a_iPointNum], 0, a_fPower[0], ref thisSettingsInfo, isALCOff);
                    SetuWAmpDac(dataFreqSrc1.Freq[a_iPointNum], 1, a_fPower[1], ref thisSettingsInfo, isALCOff);
                }
                // Offsets used only in low-frequency mode to place sources below the LO. With IF
                // 9,000,000 they are 8,000,000, 6,500,000 and 5,500,000. Each is later truncated
                // to a ulong before being subtracted.
                double zeroIfOffsetFactor1 = ulIFFreq / 18.0 * 16.0;
                double zeroIfOffsetFactor2 = ulIFFreq / 18.0 * 13.0;
                double zeroIfOffsetFactor3 = ulIFFreq / 18.0 * 11.0;

                // STANDARD mode on the Unassigned route: Src1 forward is active at the RF
                // frequency divided by RFMultiplier, and Src1 reverse is inactive.
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.STANDARD)
                {                    
                    // The RF frequency is divided down by RFMultiplier. For example,
                    // 20,000,000,000 with RFMultiplier 2 puts the synthesizer at 10,000,000,000.
                    srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                    thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);

                    // The inactive reverse path is parked at the LO frequency computed above, so
                    // it has to stay after the LO assignment.
                    srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)thisSettingsInfo.Synth_LO.freq;
                    thisSettingsInfo.Synth_Src1_Rvrs.freq = thisSettingsInfo.Synth_LO.freq;

                    // Each path gets the same Active/InActive flag in SRC_DDSCalcFTW and in
                    // SetSrcOutSignals. Changing one without the other gives that path mismatched
                    // tuning and output settings.
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0 );
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0 );
                    // With a multiplied (microwave) source, both Src1 paths use ALC mode 1. The
                    // forward path gets the DAC_MAX constant as its AlcDac and carries the
                    // caller's level in LevelDAC instead.
                    if (RFMultiplier > 1)
                    {
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;

                        if (_RFDACuWFrequencyColl != null && _RFDACuWFrequencyColl.Count > 0)
                        {
                            thisSettingsInfo.Synth_Src1_Frwd.AlcDac = DAC_MAX;

                        }
                        else
                        {
                            thisSettingsInfo.Synth_Src1_Frwd.AlcDac = DAC_MAX;
                        }

                        // With ALC off, the forward LevelDAC is not written and keeps the value
                        // the caller's struct already had.
                        if(!isALCOff)
                        {
                            thisSettingsInfo.Synth_Src1_Frwd.LevelDAC = (ushort)a_lAlcDacValue[0];
                        }
                        // The inactive reverse path has both of its DACs set to 0.
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src1_Rvrs.LevelDAC = 0;
                    }
                    else
                    {
                        // Without multiplication, the caller's DAC value goes straight into AlcDac
                        // with mode 0 on the active forward path. The idle reverse path gets DAC 0
                        // and mode 1. LevelDAC is not touched here.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 0;
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                    }
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.LOW_FREQUENCY_FN)
                {
                    // Low-frequency mode: the first device, or any setup that is not 4-port, runs
                    // both Src1 paths at the divided RF frequency. On a 4-port setup, a device
                    // matching neither DEVICE_ONE nor DEVICE_TWO leaves the Src1 frequencies
                    // unchanged.
                    if (m_CurrentDevice == _mobius.GetDevice(Device.DEVICE_ONE) || !Is4p)
                    {
                       srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                       thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                    
                       srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                       thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                    }
                    else if (m_CurrentDevice == _mobius.GetDevice(Device.DEVICE_TWO))
                    {
                       // On the second device of a 4-port setup, Src1 sits below the LO by
                       // IF×13/18. For example, LO 1,000,000,000 and IF 9,000,000 give
                       // 993,500,000.
                       srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor2;
                        thisSettingsInfo.Synth_Src1_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor2;
                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor2;
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor2;
                    }

                    // In low-frequency mode both directions of Src1 are tuned and driven as
                    // active.
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                    // Both Src1 paths take the caller's source 1 DAC with ALC mode 0, whatever the
                    // value of RFMultiplier.
                    thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                    thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (ushort)a_lAlcDacValue[0];
                    thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 0;
                    thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 0;

                }

                // STANDARD-mode Src2 mirrors Src1: the forward path is parked at the LO, and the
                // reverse path is the active one.
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.STANDARD)
                {
                    srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double)thisSettingsInfo.Synth_LO.freq;
                    thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq;

                    // The active Src2 reverse path takes its frequency from the Src1 table divided
                    // by RFMultiplier, not from dataFreqSrc2. On this route both sources follow
                    // the same RF point.
                    srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                    thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)(dataFreqSrc1.Freq[a_iPointNum] / RFMultiplier);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                    // Mirror of the Src1 microwave case. The idle forward path is zeroed, and the
                    // active reverse path gets DAC_MAX with the caller's source 2 value in
                    // LevelDAC.
                    if (RFMultiplier > 1)
                    {
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.LevelDAC = 0;

                        if (_RFDACuWFrequencyColl != null && _RFDACuWFrequencyColl.Count > 0)
                        {
                            thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = DAC_MAX;
                        }
                        else
                        {
                            thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = DAC_MAX;
                        }

                        // As with Src1, ALC off leaves the reverse LevelDAC at the caller's value.
                        if(!isALCOff)
                        {
                            thisSettingsInfo.Synth_Src2_Rvrs.LevelDAC = (ushort)a_lAlcDacValue[1];
                        }
                    }
                    else
                    {
                        // Unmultiplied case: the caller's source 2 DAC with mode 0 on the reverse
                        // path, and DAC 0 with mode 1 on the idle forward path.
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 0;
                    }
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.LOW_FREQUENCY_FN)
                {
                    // In low-frequency mode, on the first device or a non-4-port setup, both Src2
                    // paths sit IF×16/18 below the LO. For example, LO 1,000,000,000 and IF
                    // 9,000,000 give 992,000,000.
                    if (m_CurrentDevice == _mobius.GetDevice(Device.DEVICE_ONE) || !Is4p)

                    {
                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor1;
                        thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor1;

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor1;
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor1;
                    }
                    else if (m_CurrentDevice == _mobius.GetDevice(Device.DEVICE_TWO))
                    {

                       // On the second device of a 4-port setup, Src2 sits IF×11/18 below the LO,
                       // e.g. 994,500,000 for the same numbers. The three offsets keep Src1 and
                       // Src2 on different frequencies on each device.
                       srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor3;
                       thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor3;

                       srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor3;
                       thisSettingsInfo.Synth_Src2_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (ulong)zeroIfOffsetFactor3;

                   }
                    // As for Src1 in this mode, both Src2 paths are active and take the caller's
                    // source 2 DAC with ALC mode 0.
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                    thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (ushort)a_lAlcDacValue[1];
                    thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 0;
                    thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                    thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 0;
                }
            }
            else
            {
                // Assigned statuses: the IF comes from this point's LO-table frequency, and
                // GetIFFreq again fills IF_Chain before the tuning words below.
                ulIFFreq = GetIFFreq(dataFreqLO.Freq[a_iPointNum], ref thisSettingsInfo.IF_Chain);

                // The ADC DDS is first set to five times the IF. Low-frequency mode then
                // recomputes it, so this order lets every other mode keep the five-times value.
                IF_DDSCalcFTW(ulIFFreq * 5, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);

                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.LOW_FREQUENCY_FN)
                {
                    // Low-frequency mode on this route uses IF/11×64, rounded, rather than the /18
                    // of the Unassigned route. For example, IF 11,000,000 gives 64,000,000.
                    IF_DDSCalcFTW((ulong)Math.Round((double)ulIFFreq / 11 * 64), 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(ulIFFreq, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_CAL);

               // The LO here is the LO-table frequency plus the IF, with no LOMultiplier. For
               // example, 2,000,000,000 + 10,000,000 gives 2,010,000,000. The double-precision LO
               // copy is not written on this route.
               thisSettingsInfo.Synth_LO.freq = (ulong)dataFreqLO.Freq[a_iPointNum] + ulIFFreq;

                // The microwave amplifier DACs are still keyed on the Src1 table frequency, even
                // though the IF and LO on this route come from the LO table.
                if (RFMultiplier > 1)
                {
                    // is a uw source being requested
                    SetuWAmpDac(dataFreqSrc1.Freq[a_iPointNum], 0, a_fPower[0], ref thisSettingsInfo, isALCOff);
                    SetuWAmpDac(dataFreqSrc1.Freq[a_iPointNum], 1, a_fPower[1], ref thisSettingsInfo, isALCOff);
                }

                // On this route the LO DAC is always chosen from the table, or the 53248 fallback,
                // whatever the values of RFMultiplier or tethering.
                if (LOFreqAndDACTable.Count != 0)
                {
                    thisSettingsInfo.Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(thisSettingsInfo.Synth_LO.freq, LOFreqAndDACTable);
                }
                else
                {
                    thisSettingsInfo.Synth_LO.AlcDac = 53248;
                }

                // Each case tunes the paths a source actually drives to that source's table
                // frequency, and parks the rest at the LO-table frequency as inactive. ALC_Mode is
                // written only on the paths set to 0; driven paths keep the ALC_Mode they came in
                // with. A status listed in no case leaves all four source paths unchanged.
                switch (internalSrcStatus)
		        {
                    // Source 1 drives both directions. Source 2 drives only reverse, and its idle
                    // forward path is parked at the full LO (LO table + IF).
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        // This case alone parks an idle path at Synth_LO.freq rather than the raw
                        // LO-table frequency. It must stay after the LO assignment above.
                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) thisSettingsInfo.Synth_LO.freq;
                        thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq;

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);

                        // Source 1's DAC goes to both of its paths and source 2's DAC to reverse
                        // only. Source 2 forward is zeroed with mode 1.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                    break;

                    // Both sources drive both directions, each at its own table frequency.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        
                        // Each source's caller DAC goes to both of its paths. No ALC_Mode is
                        // written in this case.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (ushort)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                    break;

                    // Only source 1 drives. Both Src2 paths sit at the LO-table frequency as
                    // inactive.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double ) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (ushort)a_lAlcDacValue[0];
                        // Both Src2 paths get DAC 0 with mode 1, as in every case where a path is
                        // idle.
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;

                    // Source 1 drives forward only, with reverse parked at the LO-table frequency.
                    // Source 2 drives both directions.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:

                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum] ;
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);

                        // Source 1 reverse is zeroed with mode 1, and source 2's DAC goes to both
                        // of its paths.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (ushort)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                        break;

                    // Each source drives one direction: Src1 forward and Src2 reverse. The crossed
                    // paths (Src1 reverse, Src2 forward) are parked at the LO-table frequency.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:

                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);

                        // Only Src1 forward and Src2 reverse keep caller DACs; the two parked
                        // paths get DAC 0 with mode 1.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                        break;

                    // Only Src1 forward drives; the other three paths sit at the LO-table
                    // frequency as inactive.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:

                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqSrc1.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);

                        // Src1 forward takes source 1's DAC, and the three idle paths get DAC 0
                        // with mode 1.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (ushort)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;

                    // Mirror of Source1Active_Source2Inactive: source 2 drives both directions,
                    // and both Src1 paths are parked at the LO-table frequency.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:

                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);

                        // Both Src1 paths get DAC 0 with mode 1, and source 2's DAC goes to both
                        // of its paths.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (ushort)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                        break;

                    // Only Src2 reverse drives; the other three paths are parked at the LO-table
                    // frequency as inactive.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.Active, 0);

                        // Only Src2 reverse keeps a caller DAC; the three idle paths get DAC 0
                        // with mode 1.
                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (ushort)a_lAlcDacValue[1];
                        break;

                    // No source drives. All four paths sit at the LO-table frequency, inactive,
                    // with DAC 0 and mode 1.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:

                        srcDoublePrecision.Synth_Src1_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src1_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Frwd_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        srcDoublePrecision.Synth_Src2_Rvrs_DoublePrecision.Freq = (double) dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (ulong)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0, srcDoublePrecision);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, HardwareConfiguration.SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0, srcDoublePrecision);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, HardwareConfiguration.SrcActiveInactive.InActive, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0 ; 
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0 ; 
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1; 
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0; 
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;
                }
            }

            // On the second device of a 4-port setup, the LO is forced to a fixed 2,000,000,000
            // with DAC 0, replacing whatever either route computed. It must stay before the LO
            // tuning-word call so that call sees the forced value.
            if (Is4p && (m_CurrentDevice == _mobius.GetDevice(Device.DEVICE_TWO)))
            {
                thisSettingsInfo.Synth_LO.freq = 2000000000;
                thisSettingsInfo.Synth_LO.AlcDac = 0;
            }
            // The LO is the only synthesizer whose tuning-word call gets the IF instead of 0. It
            // runs after every route has settled Synth_LO.freq.
            SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_LO, HardwareConfiguration.SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.LO, ulIFFreq, srcDoublePrecision);

            // The LO's output signals are set with the flag true (every source path passes false),
            // and also receive the IF.
            SetSrcOutSignals(ref thisSettingsInfo.Synth_LO, true, HardwareConfiguration.SrcActiveInactive.Active, ulIFFreq);
            // The LO always ends in ALC mode 1, set after the calls above so nothing on either
            // route can leave it otherwise.
            thisSettingsInfo.Synth_LO.ALC_Mode = 1;

            // With TSFixedGain, all four source paths end in ALC mode 1, overriding every mode set
            // above. This block has to stay last for the override to hold.
            if (TSFixedGain)
            {
                thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
            }
        }
    }
}
