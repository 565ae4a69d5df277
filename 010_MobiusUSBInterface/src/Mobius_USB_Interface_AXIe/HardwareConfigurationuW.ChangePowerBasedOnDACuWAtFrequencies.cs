/*
 * Builds one hardware setting point for a microwave source power change and serializes it into
 * DataBuffer. ChangePowerBasedOnDACuW replaces _FrequencyListAXIe with a single
 * COMPUTE_SETTING_STRUCT. SetupBand fills in the band and returns the source and LO multipliers.
 * The IF chain, LO and four source synthesizers are then set from the source frequencies and DAC
 * values, in one of two ways. If the internal source status is Unassigned, the layout is fixed and
 * built from the source-1 frequency. Otherwise the LO follows l_dLOFreq and a switch over the
 * status decides which synthesizers are active and which are parked at the LO. The method ends by
 * copying the struct's raw bytes into DataBuffer, so that copy reflects every assignment made
 * before it.
 */
#region Using Directives
using System;
using System.Windows.Forms;



#endregion // Using Directives

namespace Mobius_USB_Interface_AXIe
{
    public partial class HardwareConfigurationuW : Mobius_USB_Interface.HardwareConfiguration, IDisposable
    {
        /// <summary>
        /// freqDac supplies Power, Dac and rfFreqDac. a_lAlcDacValue is read at index 0 and, in
        /// most assigned-status cases, at index 1, so those paths need at least two elements. In
        /// the Unassigned path only index 0 is read, and only when isLoCal is true or
        /// LOFreqAndDACTable is empty. l_dSrc2Freq and l_dLOFreq are used only when
        /// internalSrcStatus is not Unassigned.
        /// </summary>
        public unsafe void ChangePowerBasedOnDACuW(Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC freqDac, Int64[] a_lAlcDacValue, double l_dSrc1Freq, double l_dSrc2Freq, double l_dLOFreq, bool isLoCal, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus)
        {
            // Each call discards the previous list and works on a one-element array. Every later
            // access uses index 0, and the final byte copy covers exactly this element.
            _FrequencyListAXIe = new COMPUTE_SETTING_STRUCT[1];
            // Overwritten by GetIFFreq in both branches before any use.
            UInt64 uL64_IF_Freq = 0;
            // Both are passed to SetupBand as out arguments, so these initial 1s are always
            // replaced. All source frequencies are divided by l_iSrc1Mult, and the LO frequency by
            // l_iLOMult.
            Int32 l_iSrc1Mult = 1, l_iLOMult = 1;
            // Holds double-precision copies of the synthesizer frequencies next to the truncated
            // UInt64 values in the struct. The same instance is passed to every SRC_DDSCalcFTW
            // call, so each frequency is stored here before the call that uses it.
            SRC_LO_FREQ_DOUBLE_PRECISION l_sRec = new SRC_LO_FREQ_DOUBLE_PRECISION();

            // sizeof on this struct is what requires the unsafe modifier on the method. The buffer
            // is sized for exactly one struct, matching the one-element list.
            NumDataBufferBytes = sizeof(COMPUTE_SETTING_STRUCT);
            DataBuffer = new byte[NumDataBufferBytes];

            // Both mixer levels start at -100f and are handed to SetupBand with the source-1
            // frequency.
            float[] l_fOutputMixerLevel = new float[2];
            l_fOutputMixerLevel[0] = -100f;
            l_fOutputMixerLevel[1] = -100f;
            // Band setup for the source-1 frequency writes into element 0 and yields the two
            // multipliers. It must run before any frequency division below.
            SetupBand(l_dSrc1Freq, l_fOutputMixerLevel, ref _FrequencyListAXIe[0], 3, //out params
               out l_iSrc1Mult, out l_iLOMult, true, //in params
               false);
            // A single point is built, so its number is 0.
            _FrequencyListAXIe[0].PointNum = 0;

            // The requested power is applied twice at the source-1 frequency, once with index 0
            // and once with index 1, both into element 0.
            SetuWAmpDac(l_dSrc1Freq, 0,freqDac.Power, ref _FrequencyListAXIe[0], false);
            SetuWAmpDac(l_dSrc1Freq, 1, freqDac.Power, ref _FrequencyListAXIe[0], false);

            // Unassigned uses a fixed layout driven only by l_dSrc1Freq. Any other status goes to
            // the else branch, where the IF and LO come from l_dLOFreq instead.
            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                // GetIFFreq returns the IF frequency and fills element 0's IF_Chain. This IF feeds
                // both DDS words and the LO frequency.
                uL64_IF_Freq = GetIFFreq(l_dSrc1Freq, ref _FrequencyListAXIe[0].IF_Chain);
                // The ADC DDS word depends on the operation mode. If the mode is neither Standard
                // nor HighSpeed, IF_DDS_ADC is not computed here.
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.Standard)
                {
                    // Standard mode runs the ADC DDS at five times the IF. For example, an IF of
                    // 10,000,000 gives 50,000,000.
                    IF_DDSCalcFTW(uL64_IF_Freq * 5, 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.HighSpeed)
                {
                    // HighSpeed mode scales the IF by 64/11 in double arithmetic, then rounds. For
                    // example, 11,000,000 / 11 * 64 = 64,000,000. Dividing as a double avoids
                    // integer truncation before the multiply.
                    IF_DDSCalcFTW((UInt64)Math.Round(uL64_IF_Freq / 11d * 64d), 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                // The calibration DDS always runs at the IF itself, whatever the operation mode.
                IF_DDSCalcFTW(uL64_IF_Freq, 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_CAL);

                // LO = (source-1 frequency + IF) / LO multiplier. For example, 2,000,000,000 +
                // 10,000,000 with a multiplier of 2 gives 1,005,000,000. The double copy keeps any
                // fraction; the UInt64 field drops it.
                l_sRec.Synth_LO_DoublePrecision.Freq = (l_dSrc1Freq + uL64_IF_Freq) / l_iLOMult;
                _FrequencyListAXIe[0].Synth_LO.freq = (UInt64)((l_dSrc1Freq + uL64_IF_Freq) / l_iLOMult);

                // Source 1: forward active, reverse parked at the LO frequency
                l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                // The cast truncates toward zero. For example, 3,000,000,001 / 2 = 1,500,000,000.5
                // is stored as 1,500,000,000, while l_sRec keeps the .5.
                _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                // The unused reverse path of source 1 is parked at the LO frequency. It takes the
                // already truncated UInt64 LO value for both the double and the integer field.
                l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                // Only the active forward path gets the requested DAC values, narrowed to UInt16.
                // In this branch they are written before SetSrcOutSignals and SRC_DDSCalcFTW run.
                _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)freqDac.Dac;
                _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)freqDac.rfFreqDac;
                // The parked reverse path gets zero level and zero ALC DAC.
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                // Each synthesizer first gets its output signals, then its DDS tuning word. Each
                // call carries the same Active or InActive flag that matches whether it received
                // DAC values.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                // ALC_Mode 1 is written for the parked reverse path only after both calls on that
                // path have run.
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 1;

                // Source 2: forward parked at the LO frequency, reverse active
                l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                // Source 2 mirrors source 1: the forward path is parked at the LO with zero DACs
                // and ALC_Mode 1, and the reverse path is active. In this branch the active
                // reverse path uses the source-1 frequency and freqDac values, not l_dSrc2Freq.
                _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 1;
                l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)freqDac.Dac;
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)freqDac.rfFreqDac;
                // Same order as source 1: output signals first, then the DDS word. The flags are
                // reversed because source 2's active side is reverse.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);

                // The LO ALC DAC is chosen only when the source-1 multiplier is 1 or less. With a
                // larger multiplier, Synth_LO.AlcDac keeps whatever was there before this point.
                if (l_iSrc1Mult <= 1)
                {
                    // Outside LO calibration, a non-empty table lookup keyed on the integer LO
                    // frequency wins. During LO calibration, or with an empty table, the caller's
                    // first DAC value is used instead.
                    if (!isLoCal && LOFreqAndDACTable.Count != 0)
                    {
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (UInt16)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (UInt16)a_lAlcDacValue[0];
                    }
                }
                // The LO is the only synthesizer whose output-signal and DDS calls get the IF
                // frequency and the true flag. Both calls run after its AlcDac is chosen.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_LO, true, SrcActiveInactive.Active, uL64_IF_Freq);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_LO, SrcActiveInactive.Active, 0, IntSourceIdx.LO, uL64_IF_Freq, l_sRec);
                _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 1;
            }
            else
            {
                // In assigned mode the IF is derived from l_dLOFreq, so the LO can sit at a
                // frequency independent of the source frequencies. The DDS words that follow use
                // the same formulas as the Unassigned path.
                uL64_IF_Freq = GetIFFreq(l_dLOFreq, ref _FrequencyListAXIe[0].IF_Chain);
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.Standard)
                {
                    IF_DDSCalcFTW(uL64_IF_Freq * 5, 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.HighSpeed)
                {
                    IF_DDSCalcFTW((UInt64)Math.Round(uL64_IF_Freq / 11d * 64d), 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(uL64_IF_Freq, 0f, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_CAL);

                // LO = (l_dLOFreq + IF) / LO multiplier, truncated for the UInt64 field. Any
                // source parked at the LO below takes this truncated value.
                l_sRec.Synth_LO_DoublePrecision.Freq = (l_dLOFreq + uL64_IF_Freq) / l_iLOMult;
                _FrequencyListAXIe[0].Synth_LO.freq = (UInt64)((l_dLOFreq + uL64_IF_Freq) / l_iLOMult);

                // As in the Unassigned path, the LO DACs are set only when the source-1 multiplier
                // is 1 or less. Here both LevelDAC and AlcDac are set.
                if (l_iSrc1Mult <= 1)
                {
                    // With a table, the same lookup on the LO frequency is done twice, once for
                    // LevelDAC and once for AlcDac. No isLoCal check applies in this branch.
                    if (LOFreqAndDACTable.Count != 0)
                    {
                        _FrequencyListAXIe[0].Synth_LO.LevelDAC = (UInt16)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (UInt16)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        // With an empty table, both LO DACs fall back to the fixed value 53248.
                        _FrequencyListAXIe[0].Synth_LO.LevelDAC = 53248;
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = 53248;
                    }
                }

                // There are nine named cases. A source marked Active runs both its forward and
                // reverse paths at its own frequency with DAC values. Auto runs one side (forward
                // for source 1, reverse for source 2) and parks the other at the LO. Inactive
                // parks both paths at the LO with zero DACs. In every case the frequencies are set
                // first, then SRC_DDSCalcFTW, then SetSrcOutSignals, and DAC fields are written
                // last.
                switch (internalSrcStatus)
                {
                    // Source 1 runs both directions at l_dSrc1Freq / l_iSrc1Mult. Source 2 forward
                    // is parked at the LO, and source 2 reverse runs at l_dSrc2Freq, which is also
                    // divided by the source-1 multiplier.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        // Source 2 forward is the only path flagged InActive here, in both the DDS
                        // and output-signal calls.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        // With a source multiplier above 1, all four ALC_Mode fields become 0. The
                        // active paths take LevelDAC from the array and AlcDac = DAC_MAX, and
                        // source 2 forward gets zero DACs.
                        if (l_iSrc1Mult > 1)
                        {
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = DAC_MAX;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = DAC_MAX;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = DAC_MAX;
                            // Source 2 reverse takes its level from the second array element.
                            // Source 1 paths use the first.
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        }
                        else
                        {
                            // With a multiplier of 1 or less, the active paths copy the array
                            // value into both LevelDAC and AlcDac: index 0 for source 1, index 1
                            // for source 2. Only the parked source 2 forward path gets ALC_Mode 0;
                            // the other ALC_Mode fields are not written.
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    // Both sources are fully active. All four paths are tuned to their own source
                    // frequency divided by l_iSrc1Mult, and none is parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        // Source 1 paths take DAC values from index 0 and source 2 paths from
                        // index 1, each copied into both LevelDAC and AlcDac. ALC_Mode is not
                        // written in this case.
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    // Source 1 runs both directions. Both source 2 paths are parked at the LO and
                    // flagged InActive.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                        // Both parked source 2 paths are zeroed and get ALC_Mode 0. Source 1 takes
                        // index 0, so only a_lAlcDacValue[0] is read in this case.
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;
                        break;

                    // Source 1 runs only forward, and its reverse path is parked at the LO. Source
                    // 2 runs both directions at l_dSrc2Freq / l_iSrc1Mult.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        // The parked source 1 reverse path is zeroed with ALC_Mode 0. Both source
                        // 2 paths take index 1.
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    // Each source uses one direction: source 1 forward and source 2 reverse. The
                    // other two paths are parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        // The two parked paths get zero DACs and ALC_Mode 0. The active paths take
                        // index 0 and index 1 respectively.
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    // Only source 1 forward is active. The other three paths are parked at the LO,
                    // flagged InActive, and zeroed with ALC_Mode 0. Only a_lAlcDacValue[0] is
                    // read.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = l_dSrc1Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (UInt64)(l_dSrc1Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;
                        break;

                    // Source 1 is fully parked at the LO. Source 2 runs both directions at
                    // l_dSrc2Freq divided by the source-1 multiplier.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        // Source 1 paths are zeroed with ALC_Mode 0. Only index 1 of the array is
                        // read in this case.
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    // Only source 2 reverse is active. The other three paths are parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        // In this case the source-2 reverse frequency is also divided by the
                        // source-1 multiplier.
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = l_dSrc2Freq / l_iSrc1Mult;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (UInt64)(l_dSrc2Freq / l_iSrc1Mult);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                        // Three parked paths are zeroed with ALC_Mode 0. Source 2 reverse takes
                        // index 1.
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (UInt16)a_lAlcDacValue[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    // Every source path is parked at the LO and flagged InActive, with zero DACs
                    // and ALC_Mode 0. Only the LO and IF settings stay meaningful, and the DAC
                    // array is not read.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                        l_sRec.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        l_sRec.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, l_sRec);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, l_sRec);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;
                        break;

                    // Any other status value leaves the source frequencies, DDS words and DACs as
                    // SetupBand and SetuWAmpDac left them. The LO and IF chain above are still
                    // set.
                    default:
                        break;
                }
            }

            // Pinning the array gives a stable pointer to element 0 while its bytes are read. This
            // copy must stay last, so that DataBuffer holds the finished settings.
            fixed (COMPUTE_SETTING_STRUCT* dataPtr = _FrequencyListAXIe)
            {

                // The struct is read as raw bytes in memory layout order, not field by field.
                byte* b = (byte*)dataPtr;

                // Copies NumDataBufferBytes bytes, which is one struct's size. That is the whole
                // one-element array and nothing beyond it.
                for (int i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = *b;
                    b++;
                }
            }
        } // end ChangePowerBasedOnDACuW
    } // end class HardwareConfigurationuW
} // end namespace Mobius_USB_Interface_AXIe
