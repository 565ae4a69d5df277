/*
 * Unwraps phase sequences, finds frequency brackets, and holds the calibration settings that the
 * rest of BaseCal reads. The frequency list m_Freq is the hub: the mixer-mode code overwrites it
 * in place, and the AdjustFreq methods turn it into m_FreqAdjusted according to the line type
 * (waveguide, microstrip or other). Setting the reference impedance or system dielectric pushes
 * the new value into every CalStandardModel in m_ModelHashTable. Before they are combined,
 * embed/de-embed data and hybrid match data are spline-interpolated onto Freq, and factory
 * correction terms are interpolated into numbered buckets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base class for calibrations mediator.
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Sets indx1 to the index of the last entry not above thisFreq, looking only at the first
        /// count-1 entries. The result is at most count-2, so indx1 and indx1+1 always bracket an
        /// interval. For {1,2,3,4} and 2.5 it gives 1; for 10 it gives 2; below the first entry, or
        /// for an empty or one-item list, it gives 0.
        /// </summary>
        static void findFreq(double thisFreq, List<double> fromFreq, out int indx1)
        {
            int count = fromFreq.Count;
            indx1 = 0;

            for (int i = 0; i < count - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;

                indx1 = i;
            }
        }

        /// <summary>
        /// Same bracket search as the static overload, but it returns the index instead of using an
        /// out parameter. The ref is never reassigned here.
        /// </summary>
        int findFreq(double thisFreq, ref List<double> fromFreq)
        {
            int count = fromFreq.Count;
            int index = 0;

            for (int i = 0; i < count - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;

                index = i;
            }

            return index;
        }

        /// <summary>
        /// Same bracket search, run over the temp_fff field instead of a passed list.
        /// </summary>
        int findFreq(double thisFreq)
        {
            int count = temp_fff.Count;
            int index = 0;

            for (int i = 0; i < count - 1; i++)
            {
                if (temp_fff[i] > thisFreq)
                    break;

                index = i;
            }

            return index;
        }

        /// <summary>
        /// Standard unwrap: whenever a step between neighbours exceeds π, the current sample is
        /// shifted by 2π until it lies within π of the previous one. This handles jumps of several
        /// turns. For 3.0 then -3.0, the gap 6.0 exceeds π and the previous value is larger, so 2π
        /// is added, giving about 3.283. phasein is changed in place, so the caller's vector also
        /// ends up unwrapped. An empty vector throws at index 0.
        /// </summary>
        static void unwrap(DoubleVector phasein, out DoubleVector phaseout)
        {
            int cntr = phasein.Length;
            phaseout = new DoubleVector(cntr);

            phaseout[0] = phasein[0];

            for (int i = 1; i < cntr; i++)
            {
                if (Math.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                {
                    if (phasein[i - 1] > phasein[i])
                    {
                        // Un-wrap phase
                        while (Math.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                        {
                            phasein[i] += 2.0 * Math.PI;
                        }

                    }
                    else
                    {
                        while (Math.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                        {
                            phasein[i] -= 2.0 * Math.PI;
                        }
                    }
                }
                phaseout[i] = phasein[i];
            }
        }

        /// <summary>
        /// Same algorithm as the DoubleVector overload, but the fold threshold is limit and each
        /// shift is 2*limit, so the method works in any unit. In degrees with limit 180, the pair
        /// 170, -170 differs by 340, so 360 is added, giving 190. phasein is also mutated in place,
        /// and at least one element is required.
        /// </summary>
        List<double> unwrap(List<double> phasein, double limit)
        {
            int cntr = phasein.Count;

            List<double> unwrapped = new List<double>(cntr);

            unwrapped.Add(phasein[0]);

            for (int i = 1; i < cntr; i++)
            {
                if (Math.Abs(phasein[i - 1] - phasein[i]) > limit)
                {
                    if (phasein[i - 1] > phasein[i])
                    {
                        // Un-wrap phase
                        while (Math.Abs(phasein[i - 1] - phasein[i]) > limit)
                        {
                            phasein[i] += 2.0 * limit;
                        }

                    }
                    else
                    {
                        while (Math.Abs(phasein[i - 1] - phasein[i]) > limit)
                        {
                            phasein[i] -= 2.0 * limit;
                        }
                    }
                }
                unwrapped.Add(phasein[i]);
            }

            return unwrapped;
        }

        /// <summary>
        /// Re-unwraps only a window of an already unwrapped list. It copies unwrapped_old for
        /// phasein.Count entries, so unwrapped_old must be at least that long. It then rebuilds
        /// indices srtindex+1 through srtindex+npoints-1 from the raw phasein, each relative to its
        /// already unwrapped predecessor. Index srtindex keeps its old value and anchors the
        /// window. phasein is not modified.
        /// </summary>
        List<double> unwrap(List<double> unwrapped_old, List<double> phasein, int srtindex, int npoints)
        {
            int count = phasein.Count;
            int cntr = srtindex + npoints;
            List<double> unwrapped = new List<double>(count);

            for (int i = 0; i < count; i++)
            {
                unwrapped.Add(unwrapped_old[i]);
            }

            for (int i = srtindex + 1; i < cntr; i++)
            {
                // Starts from the raw sample, so the comparisons below are against the corrected
                // previous entry, not the raw one.
                unwrapped[i] = phasein[i];

                if (Math.Abs(unwrapped[i - 1] - unwrapped[i]) > (Math.PI))
                {
                    if (unwrapped[i - 1] > phasein[i])
                    {
                        // Un-wrap phase
                        while (Math.Abs(unwrapped[i - 1] - unwrapped[i]) > (Math.PI))
                        {
                            unwrapped[i] += 2.0 * Math.PI;
                        }

                    }
                    else
                    {
                        while (Math.Abs(unwrapped[i - 1] - unwrapped[i]) > (Math.PI))
                        {
                            unwrapped[i] -= 2.0 * Math.PI;
                        }
                    }
                }
            }

            return unwrapped;
        }

        /// <summary>
        /// Delta-based unwrap: all raw neighbour differences are taken first, then accumulated. A
        /// difference above π or below -π is corrected by exactly one 2π, so a raw jump of more
        /// than 3π between neighbours is not fully folded. Unlike unwrap, this leaves phasein
        /// untouched. myDeltas[0] stays zero and is never read.
        /// </summary>
        public static void unwrap_dj(DoubleVector phasein, out DoubleVector myPhaseU, double delta)
        {
            int counter = phasein.Length;
            myPhaseU = new DoubleVector(counter);
            DoubleVector myDeltas = new DoubleVector(counter);
            myPhaseU[0] = phasein[0];

            for (int i = 1; i < counter; i++)
            {
                myDeltas[i] = phasein[i] - phasein[i - 1];
            }

            for (int i = 1; i < counter; i++)
            {
                myPhaseU[i] = myPhaseU[i - 1] + myDeltas[i];
                if (myDeltas[i] > Math.PI)
                {
                    myPhaseU[i] = myPhaseU[i - 1] - 2.0 * Math.PI + myDeltas[i];
                }
                else if (myDeltas[i] < -Math.PI)
                {
                    myPhaseU[i] = myPhaseU[i - 1] + 2.0 * Math.PI + myDeltas[i];
                }
            }
        }

        /// <summary>
        /// Takes the argument (radians) of each complex sample, unwraps with the same single-2π
        /// delta rule as unwrap_dj, then converts the whole list to degrees in a second pass.
        /// myPhaseU is cleared and refilled, so the caller owns and reuses that list. The unwrap
        /// runs in radians because the π thresholds would be wrong in degrees. phasein must be
        /// non-empty.
        /// </summary>
        public static void unwrap_dj_fast(List<FloatComplex> phasein, List<double> myPhaseU)
        {
            int counter = phasein.Count;

            myPhaseU.Clear();

            myPhaseU.Add((double)NMathFunctions.Arg(phasein[0]));

            for (int i = 1; i < counter; i++)
            {
                double myDeltas = NMathFunctions.Arg(phasein[i]) - NMathFunctions.Arg(phasein[i - 1]);
                double myPhase = myPhaseU[i - 1] + myDeltas;
                if (myDeltas > Math.PI)
                {
                    myPhase = myPhaseU[i - 1] - 2.0 * Math.PI + myDeltas;
                }
                else if (myDeltas < -Math.PI)
                {
                    myPhase = myPhaseU[i - 1] + 2.0 * Math.PI + myDeltas;
                }
                myPhaseU.Add(myPhase);
            }

            // Converts to degrees only after unwrapping is finished, because every delta above was
            // compared against π.
            for (int i = 0; i < counter; i++)
            {
                myPhaseU[i] = myPhaseU[i] * 180.0 / Math.PI;
            }

            return;
        }

        /// <summary>
        /// Identical to unwrap_dj_fast, except that the unwrapped phase is left in radians.
        /// </summary>
        public static void unwrap_dj_fast_rad(List<FloatComplex> phasein, List<double> myPhaseU)
        {
            int counter = phasein.Count;

            myPhaseU.Clear();

            myPhaseU.Add((double)NMathFunctions.Arg(phasein[0]));

            for (int i = 1; i < counter; i++)
            {
                double myDeltas = NMathFunctions.Arg(phasein[i]) - NMathFunctions.Arg(phasein[i - 1]);
                double myPhase = myPhaseU[i - 1] + myDeltas;
                if (myDeltas > Math.PI)
                {
                    myPhase = myPhaseU[i - 1] - 2.0 * Math.PI + myDeltas;
                }
                else if (myDeltas < -Math.PI)
                {
                    myPhase = myPhaseU[i - 1] + 2.0 * Math.PI + myDeltas;
                }
                myPhaseU.Add(myPhase);
            }
            return;
        }

        #region " properties "

        protected int NStandards
        {
            get { return m_NumberStandards; }
            set { m_NumberStandards = value; }
        }

        protected int MaxTerms
        {
            get { return m_MaxTerms; }
            set { m_MaxTerms = value; }
        }

        /// <summary>
        /// Setting the port count also sets MaxTerms: 2 ports gives ED3, 3 gives ED4, and 4 gives
        /// 40. Any other count leaves MaxTerms unchanged, so set NPorts before relying on MaxTerms.
        /// </summary>
        protected int NPorts
        {
            get { return m_NumberPorts; }
            set
            {
                m_NumberPorts = value;

                if (m_NumberPorts == 2)
                    MaxTerms = ED3;
                else if (m_NumberPorts == 3)
                    MaxTerms = ED4;
                else if (m_NumberPorts == 4)
                    MaxTerms = 40;
            }
        }

        /// <summary>
        /// Besides storing the value, the setter sends it as "REFIMP" to every standard model, so
        /// the models stay in step with the impedance used here.
        /// </summary>
        public double RefImpedance
        {
            get { return m_ReferenceImpedance; }
            set
            {
                m_ReferenceImpedance = value;

                foreach (CalStandardModel cs in m_ModelHashTable.Values)
                {
                    cs.DataIn("REFIMP", value);
                }
            }
        }

        public double RefReactance
        {
            get { return m_ReferenceReactance; }
            set { m_ReferenceReactance = value; }
        }

        public int NPoints
        {
            get { return m_NumberPoints; }
            set { m_NumberPoints = value; }
        }

        public int NAppPoints
        {
            get { return m_AppNumberPoints; }
            set { m_AppNumberPoints = value; }
        }

        /// <summary>
        /// Returns the live m_Freq list rather than a copy, so writes through it (as
        /// setMixerFreqList does) change m_Freq itself.
        /// </summary>
        protected List<double> Freq
        {
            get { return m_Freq; }
        }
        /// <summary>
        /// Filled only by AdjustFreqNow or AdjustFreqNowForLRX. Until one of them runs it may be
        /// stale relative to Freq.
        /// </summary>
        protected DoubleVector FreqAdj
        {
            get { return m_FreqAdjusted; }
        }
        /// <summary>
        /// Builds the frequency buckets from fc_freq first, then takes the magnitude and phase
        /// tables from channelAccessPoint, then spline-fits each error term into a fixed bucket
        /// slot. The slot order (ed1, et11, et21, ed2, et22, et12 into 0–5) differs from the
        /// parameter order, and consumers of the buckets depend on these indices. Every term uses
        /// the same 0.05 argument.
        /// </summary>
        public void setupRFFactoryCorrection(List<double> fc_freq, List<FloatComplex> fc_et11, List<FloatComplex> fc_et12, List<FloatComplex> fc_et21, List<FloatComplex> fc_et22, List<FloatComplex> fc_ed1, List<FloatComplex> fc_ed2)
        {
            this.interpSplineFreqBuckets(fc_freq);
            fc_smag = channelAccessPoint.FC_SMag;
            fc_sphase = channelAccessPoint.FC_SPhase;
            this.interpSplineRFFactoryBuckets(fc_freq, fc_ed1, 0, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et11, 1, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et21, 2, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_ed2, 3, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et22, 4, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et12, 5, 0.05);
        }
        /// <summary>
        /// Same as the six-term overload, plus fc_ep1s and fc_ep2s into slots 6 and 7. Slots 0–5
        /// are laid out the same way, so both overloads feed the same consumers.
        /// </summary>
        public void setupRFFactoryCorrection(List<double> fc_freq, List<FloatComplex> fc_et11, List<FloatComplex> fc_et12, List<FloatComplex> fc_et21, List<FloatComplex> fc_et22, List<FloatComplex> fc_ed1, List<FloatComplex> fc_ed2, List<FloatComplex> fc_ep1s, List<FloatComplex> fc_ep2s)
        {
            this.interpSplineFreqBuckets(fc_freq);
            fc_smag = channelAccessPoint.FC_SMag;
            fc_sphase = channelAccessPoint.FC_SPhase;
            this.interpSplineRFFactoryBuckets(fc_freq, fc_ed1, 0, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et11, 1, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et21, 2, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_ed2, 3, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et22, 4, 0.05);
            this.interpSplineRFFactoryBuckets(fc_freq, fc_et12, 5, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep1s, 6, 0.05);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep2s, 7, 0.05);
        }

        /// <summary>
        /// Acts only when a channel is attached, multiple-source control is on, and it is in mixer
        /// mode. For port 1 or 2 it copies into Freq whichever mixer list (RF, then IF, then LO,
        /// checked in that order) is assigned to that port. It then always recomputes the adjusted
        /// frequencies, even when no list matched or port is neither 1 nor 2.
        /// </summary>
        protected void AdjustFreqForMixerMode(int port)
        {
            if ((channelAccessPoint != null) && (channelAccessPoint.MultipleSourceControl.IsMultipleSourceOn) &&
                (channelAccessPoint.MultipleSourceControl.InMixer))
            {
                if (port == 1)
                {
                    if (channelAccessPoint.ApplyMixerSetup.RFSignal.Port == MixerPortSelection.Port1)
                    {
                        setMixerFreqList(channelAccessPoint.MixerRFFreqList);
                    }
                    else if (channelAccessPoint.ApplyMixerSetup.IFSignal.Port == MixerPortSelection.Port1)
                    {
                        setMixerFreqList(channelAccessPoint.MixerIFFreqList);
                    }
                    else if (channelAccessPoint.ApplyMixerSetup.LOSignal.Port == MixerPortSelection.Port1)
                    {
                        setMixerFreqList(channelAccessPoint.MixerLOFreqList);
                    }
                }
                else if (port == 2)
                {
                    if (channelAccessPoint.ApplyMixerSetup.RFSignal.Port == MixerPortSelection.Port2)
                    {
                        setMixerFreqList(channelAccessPoint.MixerRFFreqList);
                    }
                    else if (channelAccessPoint.ApplyMixerSetup.IFSignal.Port == MixerPortSelection.Port2)
                    {
                        setMixerFreqList(channelAccessPoint.MixerIFFreqList);
                    }
                    else if (channelAccessPoint.ApplyMixerSetup.LOSignal.Port == MixerPortSelection.Port2)
                    {
                        setMixerFreqList(channelAccessPoint.MixerLOFreqList);
                    }
                }
                AdjustFreqNow();
            }
        }
        /// <summary>
        /// Overwrites the first NPoints entries of m_Freq in place. Both mixerFreqList and m_Freq
        /// must hold at least NPoints entries, or the List indexer throws.
        /// </summary>
        private void setMixerFreqList(List<double> mixerFreqList)
        {
            for (int i = 0; i < NPoints; i++)
                Freq[i] = mixerFreqList[i];
        }

        /// <summary>
        /// Clamps the point count to m_Freq.Count, so a larger NPoints does not index past the
        /// list. The returned vector can therefore be shorter than NPoints.
        /// </summary>
        protected DoubleVector GetAdjustFreqNow()
        {
            int nPointsLocal = NPoints;
            if (NPoints > m_Freq.Count)
            {
                nPointsLocal = m_Freq.Count;
            }

            DoubleVector freqadjusted = new DoubleVector(nPointsLocal);
            double mywgtmp;

            /* If Line Type is Waveguide */
            if (LineType == LineType.Waveguide)
            {
                for (int i = 0; i < nPointsLocal; i++)
                {
                    /* Adjust the Frequency by the fc/f */
                    mywgtmp = WaveguideCutoff / Freq[i];
                    // Waveguide scaling is f·sqrt(|εr − (fc/f)²|). With fc = 5 GHz, f = 10 GHz and
                    // εr = 1: (0.5)² = 0.25, |1 − 0.25| = 0.75, sqrt ≈ 0.866, giving about 8.66
                    // GHz. Math.Abs keeps the root real below cutoff.
                    double mywgtmp2 = mywgtmp * mywgtmp;
                    double mywgtmp3 = Math.Abs(WaveguideDielectric - mywgtmp2);
                    freqadjusted[i] = Freq[i] * Math.Sqrt(mywgtmp3);
                }
            }
            else if (LineType == LineType.Microstrip)
            {
                // The cutoff is computed once, outside the loop, because it depends only on the
                // microstrip settings and not on frequency.
                mywgtmp = MicrostripCutoff();
                for (int i = 0; i < nPointsLocal; i++)
                {
                    // x = (f/fc)². MicrostripEeff blends from MStripEffDielectric at x = 0 toward
                    // MStripSubDielectric as x grows, and the frequency is scaled by the square
                    // root of that blend.
                    double temp = Math.Pow(Freq[i] / mywgtmp, 2.0);
                    double ieff = MicrostripEeff(temp);
                    freqadjusted[i] = Freq[i] * Math.Sqrt(ieff);
                }
            }
            else
            {
                // For other line types, the reference-plane dielectric applies only while an
                // LRX/TRX/MTRL cal is being performed. Otherwise the frequencies are passed
                // through unchanged.
                if (isPerformingLRXTRXMTRLCal)
                {
                    for (int i = 0; i < nPointsLocal; i++)
                    {
                        freqadjusted[i] = Freq[i] * Math.Sqrt(channelAccessPoint.ReferencePlane.DielectricVal);
                    }
                }
                else
                {
                    for (int i = 0; i < nPointsLocal; i++)
                    {
                        freqadjusted[i] = Freq[i];
                    }
                }

            }
            return freqadjusted;
        }

        protected void AdjustFreqNow()
        {
            m_FreqAdjusted = GetAdjustFreqNow();
        }

        protected void AdjustFreqNowForLRX()
        {
            m_FreqAdjusted = GetAdjustFreqNowForLRX();
        }

        /// <summary>
        /// Same line-type scaling as GetAdjustFreqNow, but divided by the low-frequency dielectric
        /// root, sqrt(WaveguideDielectric) or sqrt(MStripEffDielectric). The factor is therefore
        /// relative rather than absolute: with εr = 4 and fc/f = 0.5, sqrt(3.75)/2 ≈ 0.968. Unlike
        /// GetAdjustFreqNow, it does not clamp NPoints to m_Freq.Count, and for other line types it
        /// never applies a dielectric.
        /// </summary>
        protected DoubleVector GetAdjustFreqNowForLRX()
        {
            DoubleVector freqadjusted = new DoubleVector(NPoints);
            double mywgtmp;

            /* If Line Type is Waveguide */
            if (LineType == LineType.Waveguide)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    /* Adjust the Frequency by the fc/f */
                    mywgtmp = WaveguideCutoff / Freq[i];
                    double mywgtmp2 = mywgtmp * mywgtmp;
                    double mywgtmp3 = Math.Abs(WaveguideDielectric - mywgtmp2);
                    freqadjusted[i] = Freq[i] * Math.Sqrt(mywgtmp3) / Math.Sqrt(WaveguideDielectric);
                }
            }
            else if (LineType == LineType.Microstrip)
            {
                mywgtmp = MicrostripCutoff();
                for (int i = 0; i < NPoints; i++)
                {
                    double temp = Math.Pow((Freq[i] / mywgtmp), 2.0);
                    double eeff = MicrostripEeff(temp);
                    double eeff2 = MStripEffDielectric;
                    freqadjusted[i] = Freq[i] * Math.Sqrt(eeff) / Math.Sqrt(eeff2);
                }
            }
            else
            {
                for (int i = 0; i < NPoints; i++)
                {
                    freqadjusted[i] = Freq[i];
                }
            }
            return freqadjusted;
        }

        /// <summary>
        /// Dispersion blend (εeff + εsub·x)/(1 + x), where x is (f/fc)². With εeff = 6, εsub = 10
        /// and x = 1: (6 + 10)/2 = 8. Any caught exception yields 1.0, meaning no scaling.
        /// </summary>
        double MicrostripEeff(double x)
        {
            try
            {
                double value;
                double num = MStripEffDielectric + MStripSubDielectric * x;
                double den = 1.0 + x;
                value = num / den;
                return(value);
            }
            catch (Exception)
            {
                return 1.0;
            }
        }

        public double GetCalculatedMicrostripEeff(double x)
        {
            return MicrostripEeff(x);
        }

        public double GetCalculatedMicrostripCutOff()
        {
            return MicrostripCutoff();
        }

        /// <summary>
        /// Microstrip cutoff is Z·sqrt(εsub) / (2·h·μ0·sqrt(εeff)), with μ0 = 4π×10⁻⁷. It reads
        /// MStripImpedance, MStripSubThickness and both dielectric settings, so those must be set
        /// before any microstrip frequency adjustment. Any caught exception yields 1.0.
        /// </summary>
        double MicrostripCutoff()
        {
            try
            {
                double MU0 = 4.0 * Math.PI * 1.0e-7;
                double value;
                double fCut;
                double z = MStripImpedance;
                double term1 = z * Math.Sqrt(MStripSubDielectric);
                double term2 = 2.0 * MStripSubThickness * MU0 * Math.Sqrt(MStripEffDielectric);
                value = term1 / term2;
                fCut = value + 1.0e-10; //adding this so that fc/f wont be zero and throw an exception in Eeff
                return(fCut);
            }
            catch (Exception)
            {
                return 1.0;
            }
        }

        /// <summary>
        /// Returns the unadjusted frequency from m_Freq. An out-of-range index throws from the List
        /// indexer.
        /// </summary>
        public double FrequencyHz(int index)
        {
            return m_Freq[index];
        }

        protected DoubleComplexVector RawCalStand
        {
            get { return m_RawCalStand; }
        }

        protected DoubleComplexVector RawS
        {
            get { return m_RawS; }
        }

        protected DoubleComplexVector CorrS
        {
            get { return m_CorrS; }
        }

        protected DoubleComplexVector Ocx
        {
            get { return m_Ocx; }
        }

        virtual public bool IncludeIsolation
        {
            get
            {
                return m_IncludeIsolation;
            }
            set
            {
                m_IncludeIsolation = value;
            }
        }

        /// <summary>
        /// Per-port flags live in a four-slot array. This property reads only slot 0 but writes the
        /// same value to all four slots.
        /// </summary>
        public bool SlidingLoad
        {
            get { return m_UseSlidingLoad[0]; }
            set
            {
                m_UseSlidingLoad[0] = value;
                m_UseSlidingLoad[1] = value;
                m_UseSlidingLoad[2] = value;
                m_UseSlidingLoad[3] = value;
            }
        }

        /// <summary>
        /// Maps CalPort.Both to slot 0, and Port2–Port4 to slots 1–3. Any other CalPort value is
        /// ignored, so nothing changes.
        /// </summary>
        public void setSlidingLoad(CalPort myPort, bool myVal)
        {
            if (myPort == CalPort.Both)
            {
                m_UseSlidingLoad[0] = myVal;
            }
            else if (myPort == CalPort.Port2)
            {
                m_UseSlidingLoad[1] = myVal;
            }
            else if (myPort == CalPort.Port3)
            {
                m_UseSlidingLoad[2] = myVal;
            }
            else if (myPort == CalPort.Port4)
            {
                m_UseSlidingLoad[3] = myVal;
            }
        }

        /// <summary>
        /// Numeric form of the CalPort overload: ports 1–4 map to slots 0–3, and any other number
        /// is ignored.
        /// </summary>
        public void setSlidingLoad(int myPort, bool myVal)
        {
            if (myPort == 1)
            {
                m_UseSlidingLoad[0] = myVal;
            }
            else if (myPort == 2)
            {
                m_UseSlidingLoad[1] = myVal;
            }
            else if (myPort == 3)
            {
                m_UseSlidingLoad[2] = myVal;
            }
            else if (myPort == 4)
            {
                m_UseSlidingLoad[3] = myVal;
            }
        }

        /// <summary>
        /// Uses the same slot mapping as setSlidingLoad. An unmatched CalPort falls back to slot 0
        /// rather than throwing.
        /// </summary>
        public bool getSlidingLoad(CalPort myPort)
        {
            if (myPort == CalPort.Both)
            {
                return m_UseSlidingLoad[0];
            }
            else if (myPort == CalPort.Port2)
            {
                return m_UseSlidingLoad[1];
            }
            else if (myPort == CalPort.Port3)
            {
                return m_UseSlidingLoad[2];
            }
            else if (myPort == CalPort.Port4)
            {
                return m_UseSlidingLoad[3];
            }
            else
            {
                return m_UseSlidingLoad[0];
            }
        }

        /// <summary>
        /// Ports 1–4 read slots 0–3, and any other number falls back to slot 0.
        /// </summary>
        public bool getSlidingLoad(int myPort)
        {
            if (myPort == 1)
            {
                return m_UseSlidingLoad[0];
            }
            else if (myPort == 2)
            {
                return m_UseSlidingLoad[1];
            }
            else if (myPort == 3)
            {
                return m_UseSlidingLoad[2];
            }
            else if (myPort == 4)
            {
                return m_UseSlidingLoad[3];
            }
            else
            {
                return m_UseSlidingLoad[0];
            }
        }

        /// <summary>
        /// Like SlidingLoad, this reads slot 0 and writes the value to all four per-port slots.
        /// </summary>
        protected double SlidingLoadCutoff
        {
            get { return m_SlidingLoadCutoff[0]; }
            set
            {
                m_SlidingLoadCutoff[0] = value;
                m_SlidingLoadCutoff[1] = value;
                m_SlidingLoadCutoff[2] = value;
                m_SlidingLoadCutoff[3] = value;
            }
        }

        protected double WaveguideCutoff
        {
            get { return m_WaveguideCutoff; }
            set { m_WaveguideCutoff = value; }
        }

        protected double WaveguideDielectric
        {
            get { return m_WaveguideDielectric; }
            set { m_WaveguideDielectric = value; }
        }

        protected double MStripStripWidth
        {
            get { return m_MStripStripWidth; }
            set { m_MStripStripWidth = value; }
        }

        protected double MStripImpedance
        {
            get { return m_MStripImpedance; }
            set { m_MStripImpedance = value; }
        }

        protected double MStripSubThickness
        {
            get { return m_MStripSubThickness; }
            set { m_MStripSubThickness = value; }
        }

        protected double MStripSubDielectric
        {
            get { return m_MStripSubDielectric; }
            set { m_MStripSubDielectric = value; }
        }

        protected double MStripEffDielectric
        {
            get { return m_MStripEffDielectric; }
            set { m_MStripEffDielectric = value; }
        }

        /// <summary>
        /// Besides storing the value, the setter sends it as "DIELECTRIC" to every standard model
        /// in m_ModelHashTable.
        /// </summary>
        public double SystemDielectric
        {
            get { return m_SystemDielectric; }

            set
            {
                m_SystemDielectric = value;
                foreach (CalStandardModel cs in m_ModelHashTable.Values)
                {
                    cs.DataIn("DIELECTRIC", value);
                }
            }
        }

        public long SlidingLoadPositions
        {
            get {
                return m_SlidingLoadPositions; }
        }

        /// <summary>
        /// Returns the live m_StandardsInTypes list, so removals through it, as in
        /// removeSLfromKeynames, change the field itself.
        /// </summary>
        public ArrayList StandardsKeynames
        {
            get {
                return m_StandardsInTypes; }
        }

        /// <summary>
        /// Removes the sliding-load standard keys "L1S1" to "L1Sn" and "L2S1" to "L2Sn", where n is
        /// m_SlidingLoadPositions. With n = 3 it targets six keys. ArrayList.Remove drops only the
        /// first match, so a duplicated key leaves one copy behind.
        /// </summary>
        protected void removeSLfromKeynames()
        {
            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                if (StandardsKeynames.Contains("L1S" + (i + 1).ToString()))
                    StandardsKeynames.Remove("L1S" + (i + 1).ToString());
            }
            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                if (StandardsKeynames.Contains("L2S" + (i + 1).ToString()))
                    StandardsKeynames.Remove("L2S" + (i + 1).ToString());
            }
        }
        #endregion

        #region " embed Deembed "

        /// <summary>
        /// inEDESetup is true only for the duration of this call. The input S4P is
        /// spline-interpolated onto this.Freq, and the port is cast to TransmissionPort to key the
        /// stored matrices. The first call for a key stores the interpolated data and records
        /// myEMDE in myEDE4. Later calls combine the new data with the stored matrix through
        /// init_EDE_Quad and star4, then replace the stored matrix with the result. In that case
        /// the recorded EmbedType for the key is left as it was.
        /// </summary>
        public void PerformEmbedDeembed(EmbedType myEMDE, CalType myType, CalPort calPort, AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P)
        {
            inEDESetup = true;

            MTS4PData interpS4P = new MTS4PData(this.Freq, this.SnPSetups);
            MTS4PData resultS4P = new MTS4PData(this.Freq, this.SnPSetups);
            s4PInterp(myS4P, interpS4P);
            // Compose NPV key
            TransmissionPort sParamsKey = (TransmissionPort)calPort;
            if (channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix.ContainsKey(sParamsKey))
            {
                init_EDE_Quad(interpS4P, channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[sParamsKey], resultS4P, calPort);
                // The star4 flags depend on the new request compared with the recorded type. Embed
                // after Deembed passes (false, true), Deembed after Embed passes (true, false),
                // and matching types pass (false, false).
                if ((myEMDE == EmbedType.Embed) && (myEDE4[sParamsKey] == EmbedType.Embed))
                {
                    star4(false, false);
                }
                else if ((myEMDE == EmbedType.Embed) && (myEDE4[sParamsKey] == EmbedType.Deembed))
                {
                    star4(false, true);
                }
                else if ((myEMDE == EmbedType.Deembed) && (myEDE4[sParamsKey] == EmbedType.Embed))
                {
                    star4(true, false);
                }
                else if ((myEMDE == EmbedType.Deembed) && (myEDE4[sParamsKey] == EmbedType.Deembed))
                {
                    star4(false, false);
                }
                channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[sParamsKey] = resultS4P;
            }
            else
            {
                channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[sParamsKey] = interpS4P;
                this.myEDE4[sParamsKey] = myEMDE;
            }

            inEDESetup = false;
        }
        /// <summary>
        /// Spline-fits each of the 16 S-parameters from the source frequency grid onto interpS4P's
        /// grid. That grid was built from this.Freq, so the result lines up point for point with
        /// the calibration frequencies.
        /// </summary>
        private void s4PInterp(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P, MTS4PData interpS4P)
        {
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S11, interpS4P.S11);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S12, interpS4P.S12);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S13, interpS4P.S13);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S14, interpS4P.S14);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S21, interpS4P.S21);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S22, interpS4P.S22);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S23, interpS4P.S23);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S24, interpS4P.S24);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S31, interpS4P.S31);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S32, interpS4P.S32);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S33, interpS4P.S33);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S34, interpS4P.S34);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S41, interpS4P.S41);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S42, interpS4P.S42);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S43, interpS4P.S43);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S44, interpS4P.S44);
        }

        #region " Initial EDE "

        /// <summary>
        /// Initialize Embedding/Deembedding on a particular port.
        /// </summary>
        /// <param name="calPort">CalPort.Both, CalPort.Port2, CalPort.Port3, etc...</param>
        public void PerformInitEmbedDeembed(CalPort calPort)
        {
            // basic does nothing
        }

        #endregion " Initial EDE "
        #endregion " embed Deembed "

        /// <summary>
        /// Defaults to CalPort.Both and switches to Port2 only when myType equals the EX13 cal
        /// type. Freq is copied into a new list so the interpolated S2P gets its own frequency
        /// list. The four raw and four interpolated terms go to writeNEStandard with "_in" and
        /// "_out" names. Embed_HEM then applies the interpolated data, and copyOCXtoMT runs last,
        /// after the embedding.
        /// </summary>
        public void PerformHybridEnhancedMatchAdjustment(CalType myType, AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P)
        {
            CalPort calPort = CalPort.Both;
            if (myType == (CalType)EX13)
                calPort = CalPort.Port2;

            List<double> freqlist = new List<double>(Freq.ToArray());

            MTS2PData interpS2P = new MTS2PData(freqlist, this.SnPSetups);

            s2PInterp(myS2P, interpS2P);
            writeNEStandard("S11_in", myS2P.S11, myS2P.FreqList);
            writeNEStandard("S12_in", myS2P.S12, myS2P.FreqList);
            writeNEStandard("S21_in", myS2P.S21, myS2P.FreqList);
            writeNEStandard("S22_in", myS2P.S22, myS2P.FreqList);

            writeNEStandard("S11_out", interpS2P.S11, interpS2P.FreqList);
            writeNEStandard("S12_out", interpS2P.S12, interpS2P.FreqList);
            writeNEStandard("S21_out", interpS2P.S21, interpS2P.FreqList);
            writeNEStandard("S22_out", interpS2P.S22, interpS2P.FreqList);

            Embed_HEM(calPort, interpS2P);
            copyOCXtoMT();
        }
    }
}
