/*
 * Builds one complete synthesizer and IF setting record from a single calibration entry and copies
 * it into a byte buffer. The method resets the shared _FrequencyListAXIe to a one-element array.
 * SetupBand and SetuWAmpDac then fill band and amplifier fields, and the method sets the IF DDS
 * words, the LO frequency and DACs, and each source path's frequency, on/off signals and DACs
 * according to internalSrcStatus. Each helper edits element 0 in place through ref, so the record
 * builds up call by call and later writes win. Its raw bytes go into DataBuffer last, once every
 * field is set.
 */
using System;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_AXIe
{
    public partial class HardwareConfigurationuW : HardwareConfiguration, IDisposable
    {
        /// <summary>
        /// The FREQ_DAC entry supplies the amplifier DACs (Frequency, Power). Only when
        /// internalSrcStatus is Unassigned does it also supply the level and ALC DACs of the active
        /// source paths (Dac, rfFreqDac). isLoCal is read only in the Unassigned branch, where true
        /// skips the LO table lookup. Nothing is returned; results are left in _FrequencyListAXIe,
        /// NumDataBufferBytes and DataBuffer. The unsafe modifier is needed for sizeof on the
        /// struct and for the pointer copy at the end.
        /// </summary>
        public unsafe void ChangePowerBasedOnDACuW(FREQ_DAC freqDac, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, bool isLoCal)
        {
            // Two DAC slots: slot 0 feeds the source 1 paths and the LO fallback, and slot 1 feeds
            // the source 2 paths. Nothing in this method writes to the array, so both slots keep
            // the long default of 0, and every DAC read from them here is 0.
            long[] SrcLej = new long[2];
            // Src1Freq, Src2Freq and LOFreq start at 0 and are only passed by value below, so each
            // frequency formula works from 0 plus IFFreq. For example, with IFFreq = 10,000,000
            // and numHarmonicsSrc1 = 1, the LO lands at 10,000,000.
            double Src1Freq = 0;
            double Src2Freq = 0;
            double LOFreq = 0;

            // A fresh single-element array drops any earlier record, and every field starts at its
            // default before the helpers below fill it.
            _FrequencyListAXIe = new COMPUTE_SETTING_STRUCT[1];
            // Unsigned 64-bit, so IFFreq * 5 below is computed in ulong arithmetic.
            ulong IFFreq = 0;
            // Both counts are overwritten through SetupBand's out parameters, so these initial
            // values of 1 never reach any division.
            int numHarmonicsLO = 1;
            int numHarmonicsSrc1 = 1;
            // Carries the unrounded double frequency of each path next to the ulong freq fields of
            // the struct. Each path's field is set before that path's SRC_DDSCalcFTW call, so the
            // call is handed the current value.
            SRC_LO_FREQ_DOUBLE_PRECISION DDS_Frequency = new SRC_LO_FREQ_DOUBLE_PRECISION();

            // sizeof on a struct type needs an unsafe context. It gives the in-memory size of one
            // record, which fixes both the buffer length and the copy count at the end.
            NumDataBufferBytes = sizeof(COMPUTE_SETTING_STRUCT);

            // DataBuffer is allocated before any field is computed, so it stays zero-filled until
            // the copy at the end of the method.
            DataBuffer = new byte[NumDataBufferBytes];

            // Both amplifier entries are handed to SetupBand at -100.0F.
            float[] amps = new float[2];
            amps[0] = -100.0F; //HMC469 amplifiers removing in uW app.
            amps[1] = -100.0F;

            // SetupBand is called with Src1Freq = 0. It fills band fields of element 0 through ref
            // and reports the harmonic counts that every frequency division below uses. Because it
            // runs first, every later assignment overrides what it wrote.
            SetupBand(Src1Freq, amps, ref _FrequencyListAXIe[0], 3, out numHarmonicsLO, out numHarmonicsSrc1, true, false); //3 indicates that the mode is uW
            // The list holds a single record, so its point index is 0.
            _FrequencyListAXIe[0].PointNum = 0;

            // Amplifier DACs at indices 0 and 1 come from the entry's frequency and power. They
            // are written before the source logic, so both branches start from them.
            SetuWAmpDac(freqDac.Frequency, 0, freqDac.Power, ref _FrequencyListAXIe[0], false);
            SetuWAmpDac(freqDac.Frequency, 1, freqDac.Power, ref _FrequencyListAXIe[0], false);

            // Unassigned takes a fixed layout. Source 1 forward and source 2 reverse are active
            // with the entry's own DACs, the other two paths sit at the LO frequency with zero
            // DACs and ALC_Mode 1, and the LO is fully programmed. Every other status goes to the
            // switch in the else branch.
            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                // GetIFFreq also fills the IF_Chain of element 0 through ref. The IF it returns
                // sets the ADC and cal DDS words and is added into the LO frequency.
                IFFreq = GetIFFreq(Src1Freq, ref _FrequencyListAXIe[0].IF_Chain);
                // The ADC DDS word depends on the operation mode. ThreeTone uses five times the
                // IF, so 2,000,000 becomes 10,000,000. OffsetLO scales by 64/11 with rounding. Any
                // other mode leaves IF_DDS_ADC as earlier steps set it.
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.ThreeTone)
                {
                    IF_DDSCalcFTW(IFFreq * 5, 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.OffsetLO)
                {
                    // Dividing by 11.0 forces double arithmetic, so the ratio is not lost to
                    // integer division. For example, IFFreq = 11,000,000 gives 11,000,000 / 11.0 *
                    // 64.0 = 64,000,000. Math.Round with no mode rounds exact halves to the even
                    // neighbour before the cast.
                    IF_DDSCalcFTW((UInt64)Math.Round(IFFreq / 11.0 * 64.0), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                // The calibration DDS runs at the IF itself in every operation mode.
                IF_DDSCalcFTW(IFFreq, 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_CAL);

                // The double field keeps the fraction, while the ulong freq on the next line
                // truncates toward zero. For example, 10,000,001 / 2 puts 5,000,000.5 in the
                // double field and 5,000,000 in freq. The LO is divided by numHarmonicsSrc1; the
                // source paths below are divided by numHarmonicsLO.
                DDS_Frequency.Synth_LO_DoublePrecision.Freq = (Src1Freq + IFFreq) / numHarmonicsSrc1;
                _FrequencyListAXIe[0].Synth_LO.freq = (ulong)((Src1Freq + IFFreq) / numHarmonicsSrc1);

                // Source 1 forward is an active stimulus path in this branch. With Src1Freq at 0,
                // both values are 0 whatever the harmonic count.
                DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                // A quotient of 4,999,999.9 would store 4,999,999 here, while the double field
                // above keeps the fraction.
                _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                // Source 1 reverse is idle and parked at the LO frequency. Its double field is
                // taken from the already truncated ulong LO value, so it carries no fraction.
                DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                // The active path's level and ALC DACs come straight from the entry, and the idle
                // reverse path gets zeros. Values outside 0 to 65535 do not pass the ushort cast
                // unchanged.
                _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)freqDac.Dac;
                _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)freqDac.rfFreqDac;
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;

                // In this branch the DAC fields are written before the signal and DDS calls, so
                // anything those calls store into them stands. In the switch branch the DAC writes
                // come after the calls and have the last word.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);

                // Each call receives the path struct by ref, its active state, its path index and
                // DDS_Frequency, whose field for that path is set above first.
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);

                // ALC_Mode 1 for the idle reverse path is written after its DDS call, so this
                // value is the one copied out at the end.
                _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 1;

                // Source 2 forward is idle in this branch and mirrors source 1 reverse: LO
                // frequency, zero DACs and ALC_Mode 1.
                DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 1;

                // Source 2 reverse is the second active path. It takes the same frequency and
                // entry DACs as source 1 forward, so both active paths carry identical settings.
                DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src1Freq / numHarmonicsLO);
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)freqDac.Dac;
                _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)freqDac.rfFreqDac;

                // Source 2 forward is marked InActive and source 2 reverse Active, the mirror of
                // source 1 above.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                // The source 2 DDS words are computed only after both source 2 double fields are
                // set above.
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);


                // The LO ALC DAC is chosen only when numHarmonicsLO is 1 or less; with more
                // harmonics it keeps what SetupBand wrote. The table lookup is skipped when
                // isLoCal is true or the table is empty, and the LO then takes SrcLej[0].
                // LOFreqAndDACTable must not be null, because Count is read on it.
                if (numHarmonicsLO <= 1)
                {
                    if (!isLoCal && LOFreqAndDACTable.Count != 0)
                    {
                        // DetermineLOFreqDac maps the truncated ulong LO frequency to a table
                        // value. The result must fit in 16 bits to survive the cast.
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        // Fallback when the table is skipped. Since SrcLej is never written in
                        // this method, the LO ALC DAC becomes 0 on this path.
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (ushort)SrcLej[0];
                    }
                }

                // Unlike the source paths, the LO signal call is passed true and IFFreq, and the
                // LO DDS call receives IFFreq too. Both run after the LO frequency and DAC are
                // final.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_LO, true, SrcActiveInactive.Active, IFFreq);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_LO, SrcActiveInactive.Active, 0, IntSourceIdx.LO, IFFreq, DDS_Frequency);
                // This repeats the earlier ALC_Mode = 1 after the LO calls, so the source 2
                // forward value copied out is 1 whatever ran in between.
                _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 1;
            }
            else
            {
                // Every assigned status starts from LOFreq, which is 0. GetIFFreq therefore gets
                // the same zero input as in the unassigned branch.
                IFFreq = GetIFFreq(LOFreq, ref _FrequencyListAXIe[0].IF_Chain);
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.ThreeTone)
                {
                    IF_DDSCalcFTW(IFFreq * 5, 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.OffsetLO)
                {
                    // OffsetLO example: IFFreq = 2,200,000 gives 2,200,000 / 11.0 * 64.0 =
                    // 12,800,000.
                    IF_DDSCalcFTW((UInt64)Math.Round(IFFreq / 11.0 * 64.0), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(IFFreq, 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_CAL);

                DDS_Frequency.Synth_LO_DoublePrecision.Freq = (LOFreq + IFFreq) / numHarmonicsSrc1;
                // These are the same LO formulas as the unassigned branch, with LOFreq in place of
                // Src1Freq. Both are 0, so the LO sits at IFFreq / numHarmonicsSrc1.
                _FrequencyListAXIe[0].Synth_LO.freq = (ulong)((LOFreq + IFFreq) / numHarmonicsSrc1);

                // In this branch the LO gets both LevelDAC and AlcDac, and isLoCal is not
                // consulted. With more than one LO harmonic, both keep what SetupBand wrote.
                if (numHarmonicsLO <= 1)
                {
                    if (LOFreqAndDACTable.Count != 0)
                    {
                        // Both calls pass the same truncated LO frequency and table, so LevelDAC
                        // and AlcDac end up equal.
                        _FrequencyListAXIe[0].Synth_LO.LevelDAC = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        // With no table entries, both LO DACs fall back to this fixed value,
                        // whereas the unassigned branch falls back to SrcLej[0].
                        _FrequencyListAXIe[0].Synth_LO.LevelDAC = 53248;                 //DAC
                        _FrequencyListAXIe[0].Synth_LO.AlcDac = 53248;                       //ALC
                    }
                }


                // The status names each source's state. Active turns on both its forward and
                // reverse paths, Auto turns on only source 1 forward or source 2 reverse, and
                // Inactive turns on neither. An active path usually gets its source frequency
                // divided by numHarmonicsLO and DACs from its SrcLej slot. An inactive path is
                // parked at the LO frequency with LevelDAC, AlcDac and ALC_Mode at 0. The LO gets
                // no signal or DDS call in this branch.
                switch (internalSrcStatus)
                {
                    // Three paths are active here: both source 1 directions and source 2 reverse.
                    // Source 2 forward is parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        // The double-precision field receives the quotient after the ulong cast,
                        // so any fraction is dropped before SRC_DDSCalcFTW sees it. For example,
                        // 7,000,000.5 arrives as 7,000,000.
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (ulong)(Src1Freq / numHarmonicsLO);
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        // In the switch, the DDS words are computed before the on/off signals and
                        // the DAC writes. The DAC fields set after these calls are the ones copied
                        // to DataBuffer.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        // With more than one LO harmonic, ALC_Mode is 0 on all four paths, and the
                        // active paths get AlcDac = DAC_MAX with LevelDAC from SrcLej. With one
                        // harmonic, level and ALC DACs both come from SrcLej. Only the idle source
                        // 2 forward path then has its ALC_Mode cleared; the other three keep their
                        // earlier ALC_Mode.
                        if (numHarmonicsLO > 1)
                        {
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;

                            // SrcLej slot 0 sets the level of both source 1 paths and slot 1 that
                            // of source 2 reverse, while DAC_MAX fills their ALC DACs. The idle
                            // source 2 forward path is zeroed.
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = DAC_MAX;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = DAC_MAX;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = DAC_MAX;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        }
                        else
                        {
                            // With a single LO harmonic, each active path's level and ALC DACs are
                            // equal, both taken from its source's SrcLej slot.
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (ushort)SrcLej[0];
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                            _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        }

                        break;
                    // Both sources are fully on. All four paths run at their source frequency, are
                    // marked Active and take SrcLej slot 0 or 1. ALC_Mode is not written in this
                    // case, so each path keeps the value left by earlier steps.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        // All four DDS calls are marked Active, so none of these paths is treated
                        // as parked.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];

                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (ushort)SrcLej[0];

                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (ushort)SrcLej[1];

                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        break;
                    // Only source 1 runs, in both directions. Both source 2 paths are parked at
                    // the LO and fully zeroed.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        // The source 2 paths are passed InActive to both the DDS and signal calls,
                        // which matches their LO-parked frequency.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];

                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = (ushort)SrcLej[0];

                        // The idle source 2 forward path gets zero DACs and ALC off; source 2
                        // reverse below gets the same.
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.ALC_Mode = 0;
                        break;
                    // Source 1 forward and both source 2 directions are active. Source 1 reverse
                    // is parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        // Source 1 reverse is the only path passed InActive in this case.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];

                        // The three source 1 reverse fields are cleared, and source 2 forward takes
                        // its level and ALC DAC from SrcLej[1].
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (ushort)SrcLej[1];

                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        break;
                    // Both sources are in Auto. The active set matches the unassigned branch
                    // (source 1 forward, source 2 reverse), but the DACs come from SrcLej instead
                    // of the entry's Dac and rfFreqDac, and the idle paths get ALC_Mode 0 rather
                    // than 1.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:

                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        // The same Active and InActive pattern as the unassigned branch's DDS
                        // calls.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];

                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;


                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        break;
                    // Only source 1 forward runs. The other three paths are parked at the LO with
                    // zero DACs and ALC off.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)Src1Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = (ulong)(Src1Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = (ushort)SrcLej[0];
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = (ushort)SrcLej[0];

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
                    // Source 1 is fully off and parked at the LO. Both source 2 directions run at
                    // Src2Freq divided by numHarmonicsLO, with slot 1 DACs.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)Src2Freq / numHarmonicsLO;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)(Src2Freq / numHarmonicsLO);

                        // The source 1 DDS and signal calls are InActive, and both source 2 calls
                        // are Active.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = (ushort)SrcLej[1];

                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        break;
                    // Only source 2 reverse runs; the other three paths are parked at the LO and
                    // zeroed.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        // This path takes Src2Freq as it is, with no division by numHarmonicsLO.
                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = Src2Freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = (ulong)Src2Freq;

                        // Only the source 2 reverse call is passed Active.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        _FrequencyListAXIe[0].Synth_Src1_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src2_Frwd.LevelDAC = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.AlcDac = 0;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.ALC_Mode = 0;

                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.LevelDAC = (ushort)SrcLej[1];
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.AlcDac = (ushort)SrcLej[1];
                        break;
                    // All four paths are parked at the LO frequency, marked InActive and given
                    // zero DACs and ALC_Mode 0. The LO and IF values set above stay in place.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                        DDS_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        DDS_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[0].Synth_LO.freq;
                        _FrequencyListAXIe[0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[0].Synth_LO.freq;

                        // Every path is passed InActive to both SRC_DDSCalcFTW and
                        // SetSrcOutSignals.
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0, DDS_Frequency);
                        SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0, DDS_Frequency);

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
                    // Any other status leaves the four source paths as SetupBand and SetuWAmpDac
                    // left them. Only the IF and LO values set above apply.
                    default:
                        break;
                }
            }

            // fixed pins the array so the garbage collector cannot move element 0 while a raw
            // pointer to it is in use. The pointer is valid only inside this block.
            fixed (COMPUTE_SETTING_STRUCT* input = &_FrequencyListAXIe[0])
            {
                byte* p = (byte*)input;

                // Copies exactly NumDataBufferBytes, the sizeof taken at the top, one byte at a
                // time in memory order, so DataBuffer holds the record's in-memory layout
                // including any padding. This step must stay last: a later change to
                // _FrequencyListAXIe[0] would not reach DataBuffer.
                for (int i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = *p++;
                }
            }
        }
    }
}
