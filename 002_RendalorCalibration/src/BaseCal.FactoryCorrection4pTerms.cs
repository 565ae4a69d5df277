/*
 * Moves a four-port calibration's error terms out of the OCX array and applies stored
 * factory-correction fits to measured responses. The two upload methods pass each OCX slot to
 * copyTermFactory or copyTerm together with its ErrorTerms name, call release_calSetup once all
 * forty terms are in, and then store twenty-eight of the terms as named standards through
 * writeStandard, even when no channel is present. The two correction methods walk a range of sweep
 * points and map each point through m_freqMap to a frequency. For each frequency they pick a bin
 * with getCajaBin and rebuild complex terms from the FC_SMag and FC_SPhase fits of
 * channelAccessPoint. They then read raw arrays such as S13r and write corrected arrays such as
 * S13c, so the raw arrays must be filled before either method runs.
 */
using System;
using System.Xml.Serialization;

using AC_Instrument;
using AC_DataManagment;
using AC_CommonInterfaces;
using AC_CommonInterfaces.DeviceInterface;
using CenterSpace.NMath.Core;
using AC_Multimaster;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using Rendalor.Settings.DeviceInformation.Contracts;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region Upload to Factory
        /// <summary>
        /// Copies the forty four-port error terms from OCX into the instrument's factory term set.
        /// It then saves the directivity, match and tracking terms as named standards. The OCX
        /// slots do not follow the order of the terms, so each index below pairs one slot with one
        /// term, and swapping an index silently loads the wrong term.
        /// </summary>
        public void copyOCXtoMTFactory4p()
        {
            // The terms are sent to the instrument only when a channel is available. The standards
            // below are written in either case.
            if(null!=ChannelAccessPoint)
            {
                // Across the forty calls below, every OCX slot from 0 to 39 is used exactly once.
                // OCX must therefore hold at least forty entries, and no two terms share a slot.
                // The first twelve calls cover the directivity, source-match and self-tracking
                // terms of ports 1 to 4. Their slots are 0, 1, 2; 6, 7, 8; 12, 19, 17; and 24, 33,
                // 31, which are not evenly spaced.
                copyTermFactory(OCX[0], MTEnum.ErrorTerms.ED1);
                copyTermFactory(OCX[1], MTEnum.ErrorTerms.EP1S);
                copyTermFactory(OCX[2], MTEnum.ErrorTerms.ET11);
                copyTermFactory(OCX[6], MTEnum.ErrorTerms.ED2);
                copyTermFactory(OCX[7], MTEnum.ErrorTerms.EP2S);
                copyTermFactory(OCX[8], MTEnum.ErrorTerms.ET22);
                copyTermFactory(OCX[12], MTEnum.ErrorTerms.ED3);
                copyTermFactory(OCX[19], MTEnum.ErrorTerms.EP3S);
                copyTermFactory(OCX[17], MTEnum.ErrorTerms.ET33);
                copyTermFactory(OCX[24], MTEnum.ErrorTerms.ED4);
                copyTermFactory(OCX[33], MTEnum.ErrorTerms.EP4S);
                copyTermFactory(OCX[31], MTEnum.ErrorTerms.ET44);
                // The load-match terms of all four ports come next. Port 2's term sits in a lower
                // slot (4) than port 1's (10).
                copyTermFactory(OCX[10], MTEnum.ErrorTerms.EP1L);
                copyTermFactory(OCX[4], MTEnum.ErrorTerms.EP2L);
                copyTermFactory(OCX[18], MTEnum.ErrorTerms.EP3L);
                copyTermFactory(OCX[32], MTEnum.ErrorTerms.EP4L);
                // From here on, each transmission term is copied next to a crosstalk term. The
                // crosstalk names beside ET14, ET24 and ET34 are EX41, EX42 and EX43 from slots 34
                // to 36. EX14, EX24 and EX34 take slots 37 to 39, next to the port-4 tracking
                // terms.
                copyTermFactory(OCX[9], MTEnum.ErrorTerms.ET12);
                copyTermFactory(OCX[11], MTEnum.ErrorTerms.EX12);
                copyTermFactory(OCX[15], MTEnum.ErrorTerms.ET13);
                copyTermFactory(OCX[22], MTEnum.ErrorTerms.EX13);
                copyTermFactory(OCX[25], MTEnum.ErrorTerms.ET14);
                copyTermFactory(OCX[34], MTEnum.ErrorTerms.EX41);
                // ET21 comes from slot 3, which lies among port 1's source terms, so slot order
                // and port order differ throughout this block.
                copyTermFactory(OCX[3], MTEnum.ErrorTerms.ET21);
                copyTermFactory(OCX[5], MTEnum.ErrorTerms.EX21);
                copyTermFactory(OCX[16], MTEnum.ErrorTerms.ET23);
                copyTermFactory(OCX[23], MTEnum.ErrorTerms.EX23);
                copyTermFactory(OCX[27], MTEnum.ErrorTerms.ET24);
                copyTermFactory(OCX[35], MTEnum.ErrorTerms.EX42);
                // Port 3's pair with port 1 uses slots 13 and 20, and its pair with port 2 uses
                // slots 14 and 21.
                copyTermFactory(OCX[13], MTEnum.ErrorTerms.ET31);
                copyTermFactory(OCX[20], MTEnum.ErrorTerms.EX31);
                copyTermFactory(OCX[14], MTEnum.ErrorTerms.ET32);
                copyTermFactory(OCX[21], MTEnum.ErrorTerms.EX32);
                copyTermFactory(OCX[29], MTEnum.ErrorTerms.ET34);
                copyTermFactory(OCX[36], MTEnum.ErrorTerms.EX43);
                // Port 4's transmission terms use slots 26, 28 and 30, each followed by a
                // crosstalk term from slots 37 to 39.
                copyTermFactory(OCX[26], MTEnum.ErrorTerms.ET41);
                copyTermFactory(OCX[37], MTEnum.ErrorTerms.EX14);
                copyTermFactory(OCX[28], MTEnum.ErrorTerms.ET42);
                copyTermFactory(OCX[38], MTEnum.ErrorTerms.EX24);
                copyTermFactory(OCX[30], MTEnum.ErrorTerms.ET43);
                copyTermFactory(OCX[39], MTEnum.ErrorTerms.EX34);
                // Called once, after all forty terms have been copied, so that the setup is
                // released only when the full set is in place.
                release_calSetup();
            }

            // Only the ED, EP and ET terms are saved as standards; the EX terms are copied to the
            // instrument but never stored. Each name must use the same OCX slot as its copy above:
            // ED1 is slot 0, EP3S is slot 19, ET33 is slot 17, and so on.
            writeStandard("ED1", OCX[0]);
            // The standards are grouped by term type, not by port as in the copy list. The order
            // of the calls can change, but each name must keep the slot of its copyTermFactory
            // call.
            writeStandard("ED2", OCX[6]);
            writeStandard("ED3", OCX[12]);
            writeStandard("ED4", OCX[24]);
            // The source-match standards use slots 1, 7, 19 and 33, the same slots as the EP1S to
            // EP4S copies.
            writeStandard("EP1S", OCX[1]);
            writeStandard("EP2S", OCX[7]);
            writeStandard("EP3S", OCX[19]);
            writeStandard("EP4S", OCX[33]);
            // The self-tracking standards use slots 2, 8, 17 and 31.
            writeStandard("ET11", OCX[2]);
            writeStandard("ET22", OCX[8]);
            writeStandard("ET33", OCX[17]);
            writeStandard("ET44", OCX[31]);
            // The load-match standards use slots 10, 4, 18 and 32, again matching the copies
            // above.
            writeStandard("EP1L", OCX[10]);
            writeStandard("EP2L", OCX[4]);
            writeStandard("EP3L", OCX[18]);
            writeStandard("EP4L", OCX[32]);
            // Twelve cross-tracking standards follow, one per ordered port pair. With the sixteen
            // above, they make twenty-eight.
            writeStandard("ET12", OCX[9]);
            writeStandard("ET13", OCX[15]);
            writeStandard("ET14", OCX[25]);
            writeStandard("ET21", OCX[3]);
            writeStandard("ET23", OCX[16]);
            writeStandard("ET24", OCX[27]);
            writeStandard("ET31", OCX[13]);
            writeStandard("ET32", OCX[14]);
            writeStandard("ET34", OCX[29]);
            writeStandard("ET41", OCX[26]);
            writeStandard("ET42", OCX[28]);
            writeStandard("ET43", OCX[30]);

        }

        /// <summary>
        /// Identical to the factory upload, except that the terms go through copyTerm into the user
        /// term set. The slot-to-term pairing must stay the same as in copyOCXtoMTFactory4p.
        /// </summary>
        public void copyOCXtoMT4p()
        {
            // Without a channel, the instrument copy is skipped, but the standards are still
            // written.
            if(null!=ChannelAccessPoint)
            {
                // Slots 0 to 39 are again each used once, in the same order as the factory upload.
                // A slot changed here needs the same change there and in both writeStandard lists.
                copyTerm(OCX[0], MTEnum.ErrorTerms.ED1);
                copyTerm(OCX[1], MTEnum.ErrorTerms.EP1S);
                copyTerm(OCX[2], MTEnum.ErrorTerms.ET11);
                copyTerm(OCX[6], MTEnum.ErrorTerms.ED2);
                copyTerm(OCX[7], MTEnum.ErrorTerms.EP2S);
                copyTerm(OCX[8], MTEnum.ErrorTerms.ET22);
                copyTerm(OCX[12], MTEnum.ErrorTerms.ED3);
                copyTerm(OCX[19], MTEnum.ErrorTerms.EP3S);
                copyTerm(OCX[17], MTEnum.ErrorTerms.ET33);
                copyTerm(OCX[24], MTEnum.ErrorTerms.ED4);
                copyTerm(OCX[33], MTEnum.ErrorTerms.EP4S);
                copyTerm(OCX[31], MTEnum.ErrorTerms.ET44);
                // The load-match terms use slots 10, 4, 18 and 32.
                copyTerm(OCX[10], MTEnum.ErrorTerms.EP1L);
                copyTerm(OCX[4], MTEnum.ErrorTerms.EP2L);
                copyTerm(OCX[18], MTEnum.ErrorTerms.EP3L);
                copyTerm(OCX[32], MTEnum.ErrorTerms.EP4L);
                // The transmission and crosstalk terms are interleaved as in the factory upload.
                // EX41, EX42 and EX43 take slots 34 to 36, and EX14, EX24 and EX34 take slots 37
                // to 39.
                copyTerm(OCX[9], MTEnum.ErrorTerms.ET12);
                copyTerm(OCX[11], MTEnum.ErrorTerms.EX12);
                copyTerm(OCX[15], MTEnum.ErrorTerms.ET13);
                copyTerm(OCX[22], MTEnum.ErrorTerms.EX13);
                copyTerm(OCX[25], MTEnum.ErrorTerms.ET14);
                copyTerm(OCX[34], MTEnum.ErrorTerms.EX41);
                copyTerm(OCX[3], MTEnum.ErrorTerms.ET21);
                copyTerm(OCX[5], MTEnum.ErrorTerms.EX21);
                copyTerm(OCX[16], MTEnum.ErrorTerms.ET23);
                copyTerm(OCX[23], MTEnum.ErrorTerms.EX23);
                copyTerm(OCX[27], MTEnum.ErrorTerms.ET24);
                copyTerm(OCX[35], MTEnum.ErrorTerms.EX42);
                copyTerm(OCX[13], MTEnum.ErrorTerms.ET31);
                copyTerm(OCX[20], MTEnum.ErrorTerms.EX31);
                copyTerm(OCX[14], MTEnum.ErrorTerms.ET32);
                copyTerm(OCX[21], MTEnum.ErrorTerms.EX32);
                copyTerm(OCX[29], MTEnum.ErrorTerms.ET34);
                copyTerm(OCX[36], MTEnum.ErrorTerms.EX43);
                copyTerm(OCX[26], MTEnum.ErrorTerms.ET41);
                copyTerm(OCX[37], MTEnum.ErrorTerms.EX14);
                copyTerm(OCX[28], MTEnum.ErrorTerms.ET42);
                copyTerm(OCX[38], MTEnum.ErrorTerms.EX24);
                copyTerm(OCX[30], MTEnum.ErrorTerms.ET43);
                copyTerm(OCX[39], MTEnum.ErrorTerms.EX34);
                // The setup is released only after the last term has been copied.
                release_calSetup();
            }

            // The same twenty-eight standards as in the factory upload are written, using the same
            // slots.
            writeStandard("ED1", OCX[0]);
            // ED2 to ED4 use slots 6, 12 and 24, the slots of their copyTerm calls above.
            writeStandard("ED2", OCX[6]);
            writeStandard("ED3", OCX[12]);
            writeStandard("ED4", OCX[24]);
            writeStandard("EP1S", OCX[1]);
            writeStandard("EP2S", OCX[7]);
            writeStandard("EP3S", OCX[19]);
            writeStandard("EP4S", OCX[33]);
            // ET33 reads slot 17 and ET44 reads slot 31, matching the copyTerm calls rather than
            // an even spacing.
            writeStandard("ET11", OCX[2]);
            writeStandard("ET22", OCX[8]);
            writeStandard("ET33", OCX[17]);
            writeStandard("ET44", OCX[31]);
            writeStandard("EP1L", OCX[10]);
            writeStandard("EP2L", OCX[4]);
            writeStandard("EP3L", OCX[18]);
            writeStandard("EP4L", OCX[32]);
            // The twelve cross-tracking standards end the list, and no EX term is stored.
            writeStandard("ET12", OCX[9]);
            writeStandard("ET13", OCX[15]);
            writeStandard("ET14", OCX[25]);
            writeStandard("ET21", OCX[3]);
            writeStandard("ET23", OCX[16]);
            writeStandard("ET24", OCX[27]);
            writeStandard("ET31", OCX[13]);
            writeStandard("ET32", OCX[14]);
            writeStandard("ET34", OCX[29]);
            writeStandard("ET41", OCX[26]);
            writeStandard("ET42", OCX[28]);
            writeStandard("ET43", OCX[30]);
        }

        #endregion

        #region VNA Factory Response Cal

        
        
        /// <summary>
        /// Applies the stored factory correction to one response over the points srtindex to
        /// srtindex + npoints - 1, writing into the matching corrected array. Transmission
        /// responses are divided by a single term. S33 and S44 use the full one-port form with
        /// directivity, reflection tracking and source match. Responses without a case here are
        /// left untouched.
        /// </summary>
        private void rf_FactoryCorrection_AdditionalTerms(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            // The range is half open. count runs from srtindex up to but not including srtindex +
            // npoints, so an npoints of zero or less corrects nothing and leaves every corrected
            // array as it was.
            int srt_edtindex = srtindex;
            int end_edtindex = srtindex + npoints;
            // mag and phase are overwritten by each fit evaluation. In the reflection cases, each
            // pair is turned into a complex term before the next row is read.
            double mag;
            double phase;

            double edfr;
            // These complex locals are scratch values shared across cases, and their names do not
            // show which table row they hold. For example, rl13 carries row 29 in the S14 case and
            // row 14 in the S33 case.
            FloatComplex erm1;
            FloatComplex es1;
            FloatComplex es4;
            FloatComplex rl12;
            FloatComplex rl13;
            FloatComplex rl24;
            FloatComplex temp;
            FloatComplex et34;
            FloatComplex et12;
                        
            // index is assigned on every point before it is read, so its starting value is never
            // used.
            int index=0;

            // Only twelve responses have a case: S13, S14, S23, S24, S31, S32, S41, S42, S33, S34,
            // S43 and S44. Any other value reaches default.
            switch (sptype)
            {
                case MTEnum.ResponseEnum.S13:
                    // count is an absolute point index into the raw and corrected arrays, which
                    // must hold at least srtindex + npoints entries. Outside a power sweep, so
                    // must m_freqMap.
                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        // In a power sweep every point shares one frequency, so all points read
                        // the same map entry from PwrSwpFreqIndex. Otherwise each point count is
                        // translated through m_freqMap into the frequency list.
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            // PwrSwpFreqIndex is read again on every point but gives the same map
                            // entry each time. Every point in the range therefore gets the same
                            // frequency and the same fitted term.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            // count always goes through m_freqMap first and is never used to index
                            // FrequencyList directly.
                            index = m_freqMap[count];
                        }
                        // edfr feeds both getCajaBin and the fit evaluation, so the bin choice and
                        // the fit always use the same frequency.
                        edfr = channelAccessPoint.FrequencyList[index];

                        // The bin chosen for this frequency selects which stored mag/phase fit is
                        // evaluated. Row 22 of the correction tables holds the term used for S13.
                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[22, cajabin].Evaluate(edfr);
                        // The phase fit uses the same row and bin as the magnitude fit. A
                        // different row here would pair one term's magnitude with another term's
                        // phase.
                        phase = channelAccessPoint.FC_SPhase[22, cajabin].Evaluate(edfr);
                        // Each term is rebuilt from separately fitted magnitude and phase. Both
                        // are narrowed to single precision because FloatComplex holds floats.
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // Transmission is corrected by dividing the raw value by the tracking term
                        // alone. No crosstalk or match term is removed.
                        S13c[count] = S13r[count] / es1;
                    }
                    // Each call corrects only the one requested response over the range and then
                    // leaves the switch.
                    break;

                case MTEnum.ResponseEnum.S14:

                    // The frequency lookup is the same as for S13: power-sweep points share
                    // PwrSwpFreqIndex, and other points go through m_freqMap[count].
                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S14 uses row 29 of the correction tables.
                        mag = channelAccessPoint.FC_SMag[29, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[29, cajabin].Evaluate(edfr);
                        // Here rl13 holds the row-29 term. The name is reused from the reflection
                        // cases.
                        rl13 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // For example, a raw S14 of 0.2 with a row-29 term of magnitude 0.5 and
                        // zero phase gives a corrected S14 of 0.4.
                        S14c[count] = (S14r[count]) / rl13;
                    }
                    break;

                // S31 is the reverse direction of S13 but uses its own row, 20, not row 22.
                case MTEnum.ResponseEnum.S31:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S31 uses row 20.
                        mag = channelAccessPoint.FC_SMag[20, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[20, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // Only S31c is written, and S13c keeps whatever an earlier call put there.
                        S31c[count] = S31r[count] / es1;
                    }
                    break;

                case MTEnum.ResponseEnum.S41:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S41 uses row 30.
                        mag = channelAccessPoint.FC_SMag[30, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[30, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // Correction is a plain division, so a term with magnitude 1 and zero
                        // phase leaves S41 unchanged.
                        S41c[count] = S41r[count] / temp;
                    }
                    break;

                // S32, S23, S24 and S42 use rows 21, 23, 31 and 32. S34 and S43 further down use
                // rows 13 and 10.
                case MTEnum.ResponseEnum.S32:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S32 uses row 21.
                        mag = channelAccessPoint.FC_SMag[21, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[21, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S32c[count] = (S32r[count]) / es1;
                    }

                    break;

                case MTEnum.ResponseEnum.S23:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S23 uses row 23. Subtracting zero leaves the raw value unchanged, so
                        // this is a plain division.
                        mag = channelAccessPoint.FC_SMag[23, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[23, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S23c[count] = (S23r[count] - 0) / es1;
                    }
                    break;
                case MTEnum.ResponseEnum.S24:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S24 uses row 31.
                        mag = channelAccessPoint.FC_SMag[31, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[31, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // As with S23, subtracting zero leaves S24r unchanged before the division
                        // by the row-31 term.
                        S24c[count] = (S24r[count] - 0) / temp;
                    }

                    break;
                case MTEnum.ResponseEnum.S42:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S42 uses row 32.
                        mag = channelAccessPoint.FC_SMag[32, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[32, cajabin].Evaluate(edfr);
                        // es4 is used only in this case.
                        es4 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        S42c[count] = S42r[count] / es4;
                    }
                    break;

                // S33 is a reflection, so three fits are read for each point instead of one.
                case MTEnum.ResponseEnum.S33:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[9, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[9, cajabin].Evaluate(edfr);
                        erm1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[8, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[8, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        // Row 14 scales the difference in the denominator. If it evaluates to
                        // zero, the result reduces to (S33r - es1) / erm1, which is the form the
                        // response-calibration variant uses.
                        mag = channelAccessPoint.FC_SMag[14, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[14, cajabin].Evaluate(edfr);
                        rl13 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // One-port correction: (S33r - es1) / (erm1 + rl13 * (S33r - es1)), where
                        // es1, erm1 and rl13 are the terms read from rows 8, 9 and 14. For
                        // example, with S33r = 0.5, es1 = 0.1, erm1 = 0.9 and rl13 = 0.2 (all
                        // real), temp = 0.4, the denominator is 0.9 + 0.08 = 0.98, and S33c is
                        // about 0.408. The difference is kept in temp so that it is computed once
                        // and used in both places.
                        temp = (S33r[count] - es1);
                        // The terms are rebuilt from the fits for each point, so nothing carries
                        // over from one point to the next.
                        S33c[count] = (temp) / (erm1 + rl13 * temp);
                    }

                    break;

                case MTEnum.ResponseEnum.S34:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S34 uses row 13. This is the same row as in the response-calibration
                        // variant.
                        mag = channelAccessPoint.FC_SMag[13, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[13, cajabin].Evaluate(edfr);
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // This is a plain division by the row-13 term, with no subtraction.
                        S34c[count] = S34r[count] / temp;
                    }

                    break;

                case MTEnum.ResponseEnum.S43:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // S43 uses row 10.
                        mag = channelAccessPoint.FC_SMag[10, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[10, cajabin].Evaluate(edfr);
                        et34 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // Subtracting zero has no effect. The result matches the
                        // response-calibration S43 case, which divides by the same row-10 term.
                        S43c[count] = (S43r[count] - 0) / et34;
                    }

                    break;

                // S44 reads the denominator term rl12 (row 12) before the subtracted term et12
                // (row 11), the reverse of the S33 read order. This order works because each pair
                // is converted before the next read.
                case MTEnum.ResponseEnum.S44:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                        {
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[count];
                        }
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[12, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[12, cajabin].Evaluate(edfr);
                        rl12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[11, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[11, cajabin].Evaluate(edfr);
                        et12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[15, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[15, cajabin].Evaluate(edfr);
                        // rl24 from row 15 multiplies the difference. With it at zero, the result
                        // equals the response-only S44 form in the method below.
                        rl24 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // This is the same one-port form as S33, using rows 11, 12 and 15. With
                        // S44r = 0.3, et12 = 0.05, rl12 = 1 and rl24 = 0.1, temp = 0.25 and S44c =
                        // 0.25 / 1.025, which is about 0.244.
                        temp = S44r[count] - et12;
                        S44c[count] = (temp) / (rl12 + rl24 * temp);
                    }
                    break;
                // A response without a case leaves all corrected arrays unchanged and raises no
                // error.
                default:
                    break;
            }
        }

        /// <summary>
        /// This is the response-calibration variant, and it covers only S33, S34, S43 and S44.
        /// Reflection here drops the source-match term, so only directivity and tracking are
        /// removed. As in the method above, a power sweep looks every point up at the single
        /// sweep frequency.
        /// </summary>
        private void rf_FactoryCorrection_ResponseCal_AdditionalTerms(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            // As in the full variant, the range is half open, and an npoints of zero or less
            // corrects nothing.
            int srt_edtindex = srtindex;
            int end_edtindex = srtindex + npoints;
            double mag;
            double phase;

            double edfr;
            // Only the terms these four cases use are declared. No row-14 or row-15 term is read,
            // because source match is not applied.
            FloatComplex erm1;
            FloatComplex es1;
            FloatComplex rl12;
            FloatComplex temp;
            FloatComplex et34;
            FloatComplex et12;
            
            // index is overwritten on every point before it is read.
            int index=0;
            // Each call corrects one response over the given range, chosen by sptype.
            switch (sptype)
            {
                case MTEnum.ResponseEnum.S33:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        // In a power sweep every point shares the single sweep frequency.
                        index = (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep) ? m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex] : m_freqMap[count];
                        // m_freqMap must cover srtindex + npoints entries outside a power sweep,
                        // as in the full variant.
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // Rows 9 and 8 are the same rows the full S33 case uses, so the two
                        // variants agree whenever the row-14 term is zero.
                        mag = channelAccessPoint.FC_SMag[9, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[9, cajabin].Evaluate(edfr);
                        erm1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[8, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[8, cajabin].Evaluate(edfr);
                        es1 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // Response-only reflection: (S33r - es1) / erm1. For example, with S33r =
                        // 0.5, es1 = 0.1 and erm1 = 0.8, S33c = 0.5.
                        S33c[count] = (S33r[count] - es1) / erm1;

                    }
                    break;
                case MTEnum.ResponseEnum.S34:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        index = (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep) ? m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex] : m_freqMap[count];
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[13, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[13, cajabin].Evaluate(edfr);
                        // temp holds the row-13 term itself here, not a difference as in the full
                        // reflection cases.
                        temp = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // This is identical to the S34 case of the full variant.
                        S34c[count] = S34r[count] / temp;
                    }

                    break;

                case MTEnum.ResponseEnum.S43:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        index = (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep) ? m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex] : m_freqMap[count];
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        mag = channelAccessPoint.FC_SMag[10, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[10, cajabin].Evaluate(edfr);
                        et34 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // There is no zero subtraction here, but the arithmetic is the same as in
                        // the full variant's S43 case.
                        S43c[count] = S43r[count] / et34;
                    }

                    break;

                case MTEnum.ResponseEnum.S44:

                    for (int count = srt_edtindex; count < end_edtindex; count++)
                    {
                        index = (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep) ? m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex] : m_freqMap[count];
                        edfr = channelAccessPoint.FrequencyList[index];

                        int cajabin = getCajaBin(edfr);
                        // rl12 (row 12) is the divisor and et12 (row 11) is subtracted. These are
                        // the rows of the full S44 case without row 15.
                        mag = channelAccessPoint.FC_SMag[12, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[12, cajabin].Evaluate(edfr);
                        rl12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                        mag = channelAccessPoint.FC_SMag[11, cajabin].Evaluate(edfr);
                        phase = channelAccessPoint.FC_SPhase[11, cajabin].Evaluate(edfr);
                        et12 = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                        // This is the same response-only form as S33, using rows 12 and 11.
                        S44c[count] = (S44r[count] - et12) / rl12;
                    }
                    break;
                // S13, S14, S23, S24, S31, S32, S41 and S42 have no case here. Their corrected
                // arrays keep whatever earlier code wrote.
                default:
                    break;
            }

        }

        

        #endregion
    }
}
