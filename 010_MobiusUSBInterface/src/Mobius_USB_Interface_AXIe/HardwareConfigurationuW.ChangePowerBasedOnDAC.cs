/*
 * Builds one settings point for the IF chain, the LO and four source paths from a single DAC level
 * and a set of frequencies, then copies that point's raw bytes into DataBuffer. Each call replaces
 * _FrequencyListAXIe with a fresh one-element array, so any field left unwritten stays zero. If
 * the internal source status is Unassigned, the IF and LO come from the source 1 frequency and a
 * fixed active pattern is used. Otherwise they come from the LO argument, and a switch sets each
 * path either to its own frequency and level or parks it at the LO frequency with zero level.
 * Helper calls fill parts of the struct through ref arguments.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_AXIe
{
    public partial class HardwareConfigurationuW : HardwareConfiguration, IDisposable
    {
        /// <summary>
        /// Returns nothing: the result is left in _FrequencyListAXIe[0] and DataBuffer.
        /// a_lAlcDacValue1 is the only level input for the sources. l_dLOFreq and l_dSrc2Freq are
        /// read only when internalSrcStatus is not Unassigned. isLoCal affects levels only on the
        /// Unassigned path.
        /// </summary>
        public unsafe override void ChangePowerBasedOnDAC(long a_lAlcDacValue1, double l_dSrc1Freq, double l_dSrc2Freq, double l_dLOFreq,
            bool isLoCal, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, float power)
        {
            // A new array on every call means nothing from an earlier call carries over. Any IF,
            // LO or source field that the chosen branch does not write keeps its default zero, and
            // that is how the default case leaves all four source paths.
            _FrequencyListAXIe = new COMPUTE_SETTING_STRUCT[1];
            // Set by GetIFFreq in both branches before it is used. It is reused for the DDS words,
            // as the offset added to the LO frequency, and as the IF argument of the LO calls.
            ulong l_uiIFFreqHz = 0;

            #region Configure Channel Information

            // Read only on the Unassigned path when isLoCal is true. There it replaces the
            // requested DAC value on source 1 forward and source 2 reverse. The value fits in a
            // ushort, so the assignments need no cast.
            ushort l_usMaxDac = 32768;

            // for one channel system d_CurrentChannelNumber = 1
            int d_CurrentChannelNumber = 1;
            // for one channel system
            int m = 1;
            #endregion

            // Holds double-precision copies of the LO and source frequencies and is handed to
            // every SRC_DDSCalcFTW call together with a source index. Each Freq entry therefore
            // has to be written before the call that should see it.
            SRC_LO_FREQ_DOUBLE_PRECISION source_LO_Frequency = new SRC_LO_FREQ_DOUBLE_PRECISION();

            // Source 1 and Source 2 are both driven at the one DAC value given.
            long[] power1 = new long[] { a_lAlcDacValue1, a_lAlcDacValue1 };



            // Select the Settings Buffer
            NumDataBufferBytes = sizeof(COMPUTE_SETTING_STRUCT);
            // NumDataBufferBytes was just set to the size of one COMPUTE_SETTING_STRUCT, so the
            // buffer holds exactly one point. The array is replaced on each call, so a reference
            // taken to the previous DataBuffer keeps the previous bytes.
            DataBuffer = new byte[NumDataBufferBytes];
            float[] dbLevel = new float[2];
            dbLevel[0] = -100;
            dbLevel[1] = -100;
            // The list has one element, and this marks it as point 0.
            _FrequencyListAXIe[(int)0].PointNum = (UInt32)0;


            #region Configure IF Chain Information
            // Unassigned takes the source 1 frequency as its base. Source 1 forward and source 2
            // reverse are active, and the other two paths are parked at the LO frequency. Every
            // other status takes l_dLOFreq as its base and lets the switch below choose the paths.
            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                // GetIFFreq both returns the IF in Hz and fills IF_Chain through ref. It must run
                // before the DDS calls that follow, because they use the returned value and write
                // into the same IF_Chain.
                l_uiIFFreqHz = GetIFFreq(l_dSrc1Freq, ref _FrequencyListAXIe[(int)0].IF_Chain);
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.VNA_NoMixerMode)
                {
                    // The ADC DDS word is computed for five times the IF, so an IF of 1,000,000 Hz
                    // gives 5,000,000 Hz. In any operation mode other than these two, IF_DDS_ADC
                    // is not computed here and keeps whatever GetIFFreq left in IF_Chain.
                    IF_DDSCalcFTW((ulong)(l_uiIFFreqHz * 5), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.VNA_NTFMode)
                {
                    // Scales the IF by 64/11 in double and rounds to a whole Hz. For example,
                    // 1,000,000 Hz gives 5,818,181.8, which rounds to 5,818,182, and 11,000,000 Hz
                    // gives exactly 64,000,000. Dividing in double avoids integer truncation, and
                    // Math.Round's default rounds exact halves to the even neighbour.
                    IF_DDSCalcFTW((ulong)Math.Round((double)(l_uiIFFreqHz) / 11 * 64), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                // The CAL DDS word is computed at the IF itself, in every operation mode.
                IF_DDSCalcFTW(l_uiIFFreqHz, 0, ref _FrequencyListAXIe[(int)0].IF_Chain.IF_DDS_CAL);


                // LO = (source 1 + IF) / m. For example, 1,000,000,000 Hz with an IF of 10,000,000
                // Hz gives 1,010,000,000 Hz. The double copy keeps any fractional Hz, while the
                // ulong field on the next line drops it, so 1,000,000,000.7 Hz is stored as
                // 1,010,000,000.
                source_LO_Frequency.Synth_LO_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq + (double)l_uiIFFreqHz) / (double)m);                                      //Hz
                _FrequencyListAXIe[(int)0].Synth_LO.freq = (ulong)(((double)l_dSrc1Freq + l_uiIFFreqHz) / m);  

                // Source 1 forward runs at the requested source 1 frequency. The ulong copy
                // truncates any fraction toward zero.
                source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));            //Hz
                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);                //Hz

                // Source 1 reverse is parked at the LO frequency. Its double copy is read from the
                // truncated ulong LO, so it is a whole number of Hz, unlike
                // Synth_LO_DoublePrecision. It must come after the Synth_LO.freq assignment it
                // reads.
                source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                                                    //Hz
                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;     

                // During LO calibration, source 1 forward gets l_usMaxDac instead of the requested
                // value. Otherwise the long value is cast to ushort, which in an unchecked context
                // keeps only the low 16 bits: 70000 becomes 4464 and -1 becomes 65535.
                if (isLoCal == false)
                {
                    _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                    _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];
                }
                else
                {
                    _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = l_usMaxDac;
                    _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = l_usMaxDac;
                }


                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;

                // Forward is marked Active and reverse InActive. The false flag and 0 offset are
                // what every source path passes. Only the LO call further down passes true and the
                // IF.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                    SrcActiveInactive.Active, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                    SrcActiveInactive.InActive, 0);

                // Both source 1 paths are computed while the source 2 entries of
                // source_LO_Frequency are still as constructed. The source 2 entries are written
                // only after these calls, so the source index is what selects the entry each call
                // works from.
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                    IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                    IntSourceIdx.Src1Rev, 0, source_LO_Frequency);



                // Every parked path in this method ends up with zero LevelDAC and AlcDac and
                // ALC_Mode 1. Here that is set after the helper calls for source 1 reverse.
                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;


                // Source 2 forward is parked at the truncated LO frequency with zero level, the
                // mirror of source 1 reverse.
                source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)_FrequencyListAXIe[(int)0].Synth_LO.freq;            //Hz
                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                //Hz

                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;

                // On this path source 2 reverse follows the source 1 frequency, because
                // l_dSrc2Freq is not read in the Unassigned branch. Source 1 forward and source 2
                // reverse therefore share one frequency.
                source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));			//Hz
                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);
                // Same rule as source 1 forward: l_usMaxDac during LO calibration, otherwise the
                // requested value truncated to 16 bits.
                if (isLoCal == false)
                {
                    _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                    _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];
                }
                else
                {
                    _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = l_usMaxDac;
                    _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = l_usMaxDac;
                }

                // Mirror of source 1: forward is InActive and reverse is Active, matching the
                // levels written above.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                    SrcActiveInactive.InActive, 0);
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                    SrcActiveInactive.Active, 0);

                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                    IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                    IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                // LO level comes from the frequency table unless isLoCal is set or the table is
                // empty. In either of those cases it falls back to power1[0], so during LO
                // calibration the LO carries the requested DAC while the active sources carry
                // l_usMaxDac.
                if (d_CurrentChannelNumber <= 1)
                {
                    if (isLoCal == false && LOFreqAndDACTable.Count != 0)
                    {
                        // The lookup uses the truncated integer LO frequency and runs twice with
                        // the same arguments, once for each field. Each result is cast to ushort.
                        _FrequencyListAXIe[(int)0].Synth_LO.LevelDAC = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                        _FrequencyListAXIe[(int)0].Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        _FrequencyListAXIe[(int)0].Synth_LO.LevelDAC = (ushort)power1[0];
                        _FrequencyListAXIe[(int)0].Synth_LO.AlcDac = (ushort)power1[0];
                    }

                }
                // These LO calls come after the LO level and all four source paths are set. They
                // are the only SetSrcOutSignals call here that passes true with the IF, and the
                // only SRC_DDSCalcFTW call that passes a nonzero IF argument.
                SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_LO, true,
                    SrcActiveInactive.Active, l_uiIFFreqHz);
                SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_LO, SrcActiveInactive.Active, 0, IntSourceIdx.LO, l_uiIFFreqHz, source_LO_Frequency);

                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;

            }


            else
            {
                // The IF is derived from the LO argument here, so the LO runs at l_dLOFreq + IF,
                // for example 2,000,000,000 + 10,000,000 = 2,010,000,000 Hz. Every path the switch
                // parks gets this same frequency.
                l_uiIFFreqHz = GetIFFreq(l_dLOFreq, ref _FrequencyListAXIe[(int)0].IF_Chain);
                if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.VNA_NoMixerMode)
                {
                    IF_DDSCalcFTW((ulong)(l_uiIFFreqHz * 5), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == AC_MiddleTierPublic.MTEnum.VNAOperationMode.VNA_NTFMode)
                {
                    IF_DDSCalcFTW((ulong)Math.Round((double)(l_uiIFFreqHz) / 11 * 64), 0, ref _FrequencyListAXIe[0].IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(l_uiIFFreqHz, 0, ref _FrequencyListAXIe[(int)0].IF_Chain.IF_DDS_CAL);


                source_LO_Frequency.Synth_LO_DoublePrecision.Freq = (double)(((double)l_dLOFreq + (double)l_uiIFFreqHz) / (double)m);                                      //Hz
                // The ulong copy truncates fractional Hz. Cases below that park a path copy this
                // truncated value, not the double.
                _FrequencyListAXIe[(int)0].Synth_LO.freq = (ulong)(((double)l_dLOFreq + l_uiIFFreqHz) / m);

                // isLoCal is not consulted on this path. The LO level comes from the table when it
                // has entries, otherwise from the fixed fallback below.
                if (d_CurrentChannelNumber <= 1)
                {
                    if (LOFreqAndDACTable.Count != 0)
                    {
                        _FrequencyListAXIe[(int)0].Synth_LO.LevelDAC = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                        _FrequencyListAXIe[(int)0].Synth_LO.AlcDac = (ushort)DetermineLOFreqDac(_FrequencyListAXIe[0].Synth_LO.freq, LOFreqAndDACTable);
                    }
                    else
                    {
                        // Fixed level used when LOFreqAndDACTable is empty. It fits in a ushort.
                        _FrequencyListAXIe[(int)0].Synth_LO.LevelDAC = 53248;
                        _FrequencyListAXIe[(int)0].Synth_LO.AlcDac = 53248;
                    }
                }

                // Each case follows the same steps: set frequencies, compute DDS words, mark each
                // path Active or InActive, then write levels. An active path gets its source
                // frequency and power1 level. A parked path gets the LO frequency, zero LevelDAC
                // and AlcDac, and ALC_Mode 1. In the Auto combinations source 1 keeps only forward
                // and source 2 keeps only reverse.
                switch (internalSrcStatus)
                {
                    // Source 1 is active in both directions at l_dSrc1Freq. Source 2 forward is
                    // parked at the LO, and source 2 reverse is active at l_dSrc2Freq.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));            //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);               //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));          //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);       //Hz

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)_FrequencyListAXIe[(int)0].Synth_LO.freq;            //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                //Hz

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);               //Hz

                            // Unlike the Unassigned branch, DDS words are computed before
                            // SetSrcOutSignals and before any level is written. All four Freq
                            // entries in source_LO_Frequency are already set when these calls run.
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);

                            if (d_CurrentChannelNumber > 1)
                            {
                                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.ALC_Mode = 1;
                                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.ALC_Mode = 1;

                                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = (ushort)power1[0];
                                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = DAC_MAX;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = DAC_MAX;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            }
                            else
                            {
                                // One-channel levels: both source 1 paths get power1[0], source 2
                                // forward is parked at zero, and source 2 reverse gets power1[1].
                                // Both power1 values equal a_lAlcDacValue1, each truncated to 16
                                // bits.
                                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                                _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];

                                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = (ushort)power1[0];
                                _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = (ushort)power1[0];

                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                                _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;

                                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                                _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];
                            }
                            break;
                        }
                    // All four paths are active. Source 1 runs at l_dSrc1Freq and source 2 at
                    // l_dSrc2Freq in both directions, and none is parked at the LO.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));         //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz


                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);
                            // Levels are written after the helper calls. Source 1 paths get
                            // power1[0], source 2 paths get power1[1], and no ALC_Mode is set in
                            // this case.
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];


                            break;
                        }
                    // Source 1 is active in both directions at l_dSrc1Freq. Both source 2 paths
                    // are parked at the LO frequency with zero level.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));         //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);            //Hz

                            // The ulong LO frequency is widened to double implicitly, so the
                            // parked entry is a whole number of Hz.
                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;            //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                //Hz

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;           

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                           
                            // Only source 1 carries a level. Both source 2 paths get zero DACs and
                            // ALC_Mode 1, as a parked path should.
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = (ushort)power1[0];

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;
                            
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.ALC_Mode = 1;

                            break;
                        }
                    // Source 1 forward is active at l_dSrc1Freq and source 1 reverse is parked at
                    // the LO. Both source 2 paths are active at l_dSrc2Freq.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                        {

                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));         //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);             //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                //Hz

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);

                            // Source 1 forward carries the requested level, truncated to 16 bits.
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = (ushort)power1[1];

                            // Source 2 reverse carries power1[1]. Source 2 forward gets no level
                            // assignment in this case.
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];

                            break;
                        }
                    // Source 1 forward runs at l_dSrc1Freq and source 2 reverse at l_dSrc2Freq.
                    // Source 1 reverse and source 2 forward are parked at the truncated LO
                    // frequency.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                        {
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);             //Hz

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz


                            // Active and InActive follow the frequency pattern: the two paths at a
                            // source frequency are Active, and the two at the LO are InActive.
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);

                            // Levels follow the same pattern: the two active paths get power1
                            // values, and the two parked paths get zero DACs with ALC_Mode 1.
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;
                    
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];

                            break;
                        }
                    // Only source 1 forward is active, at l_dSrc1Freq. The other three paths are
                    // parked at the LO frequency.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc1Freq) / (double)(d_CurrentChannelNumber));             //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = (ulong)(l_dSrc1Freq / d_CurrentChannelNumber);             //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                     //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.InActive, 0);

                            // Source 1 forward is the only path with a nonzero level. The other
                            // three are set to zero with ALC_Mode 1.
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = (ushort)power1[0];
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = (ushort)power1[0];

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;
                            
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.ALC_Mode = 1;

                            break;
                        }
                    // Both source 1 paths are parked at the LO frequency. Both source 2 paths are
                    // active at l_dSrc2Freq.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;            //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;                //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);            //Hz

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)(((double)l_dSrc2Freq) / (double)(d_CurrentChannelNumber));			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)(l_dSrc2Freq / d_CurrentChannelNumber);          

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);

                            // Source 1 paths get zero DACs with ALC_Mode 1. Source 2 paths get
                            // power1[1].
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = 0;                            
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = (ushort)power1[1];

                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];

                            break;
                        }
                    // Only source 2 reverse is active. Its frequency is taken from l_dSrc2Freq
                    // without the channel divisor, which is 1 here, so the ulong copy is simply
                    // the truncated argument.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;         //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;             //Hz

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;   //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = (double)l_dSrc2Freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = (ulong)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.Active, 0);

                            // Three parked paths get zero DACs and ALC_Mode 1. Source 2 reverse
                            // alone carries power1[1].
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;
                          
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = (ushort)power1[1];
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = (ushort)power1[1];

                            break;
                        }
                    // All four paths are parked at the LO frequency and marked InActive with zero
                    // level. Only the LO carries a level in this case.
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                        {
                            source_LO_Frequency.Synth_Src1_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;         //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq; 

                            source_LO_Frequency.Synth_Src1_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Frwd_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;   //Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            source_LO_Frequency.Synth_Src2_Rvrs_DoublePrecision.Freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;			//Hz
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.freq = _FrequencyListAXIe[(int)0].Synth_LO.freq;

                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src1Rev, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Fwd, 0, source_LO_Frequency);
                            SRC_DDSCalcFTW(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0,
                                IntSourceIdx.Src2Rev, 0, source_LO_Frequency);

                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src1_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Frwd, false,
                                SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref _FrequencyListAXIe[0].Synth_Src2_Rvrs, false,
                                SrcActiveInactive.InActive, 0);
                           
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Frwd.ALC_Mode = 1;
 
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Frwd.ALC_Mode = 1;

                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.LevelDAC = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.AlcDac = 0;
                            _FrequencyListAXIe[(int)0].Synth_Src2_Rvrs.ALC_Mode = 1;

                            break;
                        }
                    // Source paths are left untouched here: their frequencies, levels and DDS
                    // words stay zero from the new array, and SetSrcOutSignals and SRC_DDSCalcFTW
                    // are not called for them. The IF chain and LO set above are still copied out.
                    default:
                        break;

                }
            }
            #endregion
            #region put data buffer together
            // Serializes the finished point as raw bytes so it can be sent as a byte buffer.
            byte[] TempData;
            // fixed pins the array element so the garbage collector cannot move it while the raw
            // pointer is in use. Taking this pointer and using sizeof both require
            // COMPUTE_SETTING_STRUCT to be an unmanaged struct.
            fixed (COMPUTE_SETTING_STRUCT* stcTemp = &_FrequencyListAXIe[0])
            {
                IntPtr ptrTemp = (IntPtr)stcTemp;
                TempData = new byte[NumDataBufferBytes];
                // Copies NumDataBufferBytes bytes starting at the struct, which is exactly one
                // COMPUTE_SETTING_STRUCT in its in-memory layout and the machine's native byte
                // order.
                System.Runtime.InteropServices.Marshal.Copy(ptrTemp, TempData, 0, NumDataBufferBytes);

                // DataBuffer was created with NumDataBufferBytes bytes at the start of the call,
                // so every index in this loop is in range as long as neither value is changed in
                // between.
                for (int ch = 0; ch < NumDataBufferBytes; ++ch)
                    DataBuffer[ch] = TempData[ch];

            }
            #endregion
        }
    }
}
