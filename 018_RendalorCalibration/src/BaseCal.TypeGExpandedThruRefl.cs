/*
 * Derives two four-port fixture models from one measured thru and two measured reflect two-ports:
 * fixture A is written into myS4P1 and fixture B into myS4P2. Expected thru and reflect responses
 * (gamma1, gamma2) come either from user-selected data or from a loss model. Transmission terms
 * come from the thru, from each reflect half, and from a weighted combination of the two.
 * Reflection and cross terms are padded, filtered with correlators, phase-localized, solved, then
 * downscaled, and both outputs end with an impedance transform. The padding lengths and
 * totalFixture from the thru step drive every later stage, so the order of steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;             // File and Stream IO objects
using System.Reflection;     // Loading application version from assembly


using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region NTWK Extraction P-TYPE(G) with Expanded S4P Cal: Thru+Refl
        /// <summary>
        /// The caller must size myS4P1 and myS4P2 beforehand, because every output term is written
        /// by index from 0 to numPoints-1. myS4P1 also supplies the frequency grid used throughout.
        /// The three ref doubles are passed on as out arguments, so their incoming values are never
        /// read. totalFixture comes from the thru extraction, px2TotalFixture from the port 1/3
        /// reflect and py2TotalFixture from the port 2/4 reflect.
        /// </summary>
        private void NetworkExtractionP_TypeG_Expanded_Thru_Refl
        (
            IS4PData thru_S4P_in,
            IMTS2PData refl2_port13_S2P_in,
            IMTS2PData refl2_port24_S2P_in,
            IS4PData myS4P1,
            IS4PData myS4P2,
            IPhaseLocalizedType networks,
            double length,
            double pxFixtureDelay,
            double pyFixtureDelay,
            ref double totalFixture,
            ref double px2TotalFixture,
            ref double py2TotalFixture
        )
        {
            // Any exception inside this block is replaced by a CalException. That includes an
            // index past the end when an input holds fewer than numPoints entries, or a null from
            // a failed "as" cast.
            try
            {
                // Both impedances are read only at the very end. They are the arguments to
                // InnerPlaneImpedanceTransform, which receives them in mirrored orders for the two
                // fixtures.
                double refImpedance = this.RefImpedance;
                // z0FixCal is the inner plane impedance from the network settings. It is applied
                // to opposite argument positions of InnerPlaneImpedanceTransform for myS4P1 and
                // myS4P2.
                double z0FixCal = networks.InnerPlaneImpedance;

                /*REFL*/
                MTEnum.PhaseLocalizedReflectCtrlType reflectCtrlType = networks.Reflect.ReflectCtrlType;
                // These are local aliases of the parameters under the names the extraction calls
                // use. length reaches every extraction call as totalFixture_customLength.
                double totalFixture_customLength = length;
                double pxFixtureDelay_thru = pxFixtureDelay;
                double pyFixtureDelay_thru = pyFixtureDelay;

                /*THRU*/
                double timeLenSec_thruLine = ((IPhaseLocalizedStandard)networks.Thru).LenghthInSec;
                // The thru standard's delay and magnitude always go to the thru transmission
                // extraction. Its loss model and physical length matter only when the thru is
                // modeled rather than selected from data.
                double magnitude_thruLine = ((IPhaseLocalizedStandard)networks.Thru).Magnitude;
                double lineLoss_thruLine = ((IPhaseLocalizedStandard)networks.Thru).LossModel.LineLoss;
                double refFreq_thruLine = ((IPhaseLocalizedStandard)networks.Thru).LossModel.RefFrequency;
                double physLen_thruLine = ((IPhaseLocalizedStandard)networks.Thru).Length;
                // This single thru weight is the only weight passed to all four
                // CombineWeightedThruReflSyxFixture calls below.
                double weight_thruLine = networks.Thru.Weight;

                /*REFLECT*/
                double timeLenSec_reflect2 = networks.Reflect.Reflect2Params.LenghthInSec;
                // These are the parameters of the second reflect standard. Its delay
                // timeLenSec_reflect2 is passed to both reflection extractions whichever gamma2
                // branch runs.
                double magnitude_reflect2 = networks.Reflect.Reflect2Params.Magnitude;
                double lineLoss_reflect2 = networks.Reflect.Reflect2Params.LossModel.LineLoss;
                double refFreq_reflect = networks.Reflect.Reflect2Params.LossModel.RefFrequency;
                double physLen_thruRefl2 = networks.Reflect.Reflect2Params.Length;

                // The grid is copied from the output object myS4P1, so the inputs are assumed to
                // share its point count and spacing. Every copy loop indexes all of them by the
                // same i up to numPoints.
                List<double> freq = new List<double>(myS4P1.FreqList);
                // numPoints is the length used for every input copy, every output write, and as
                // the base of the padded correlator length.
                int numPoints = ((IMTSXPData)myS4P1).NumPoints;
                int outLength_Correlator;
                // This is the highest measured frequency. It is scaled later to account for the
                // added padding when dataFreqScalingFactor is built.
                double freqMaxOriginal = freq[numPoints - 1];
                double freqMax;
                double dataFreqScalingFactor;
                bool linearMagInSaveCalData = true;
                bool linearInFixtureCal = true;

                // This is the mean spacing of the grid, assuming uniform steps and at least two
                // points. Example: 1000 points from 0.01 GHz to 10 GHz give (10e9 - 0.01e9) / 999
                // = 1e7 Hz, a 10 MHz step.
                double deltaFreq = (((IMTSXPData)myS4P1).FreqList[numPoints - 1] - ((IMTSXPData)myS4P1).FreqList[0]) / (numPoints - 1);
                // This is the reciprocal of the frequency step; with the 10 MHz example it is 1e-7
                // s, or 100 ns. It is only handed to MakeFilterCorrelator when the two correlator
                // filters are built.
                double samPeriod= 1/deltaFreq;
   
                // The reflection extractions fill these through out arguments. f1 and f2 are then
                // overwritten from the thru-derived fixture length before either filter setup
                // reads them.
                double g1;
                double g2;
                double f1;
                double f2;
                // len and delay are shared scratch values for the two modeled branches. The thru
                // branch uses single length and delay; the reflect branch uses doubled ones.
                double delay;
                double len;

                // In the Select branch this list keeps its identity and Interp_extrap_SxP fills it
                // onto freq. In the modeled branch it is replaced by the list CalculateGammaX
                // returns.
                List<DoubleComplex> gamma1 = new List<DoubleComplex>(numPoints);

                // Select means the thru response comes from user-supplied two-port data (its S21)
                // instead of the magnitude, loss and delay model.
                if (networks.Thru.LineSelectionSettings.LineThruSelection.Equals(AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Select))
                {
                    // If the selection data is not an IMTS2PData, the "as" cast yields null. The
                    // next line then throws, and the catch turns that into a CalException.
                    IMTS2PData data = networks.Thru.LineSelectionSettings.GetS2PData() as IMTS2PData;
                    Interp_extrap_SxP(data.FreqList, data.S21, gamma1, freq);
                }
                else
                {
                    // The modeled thru uses the one-way physical length and delay of the thru
                    // line, together with its magnitude and loss model evaluated at the reference
                    // frequency.
                    len = physLen_thruLine;
                    delay = timeLenSec_thruLine;
                    gamma1 = CalculateGammaX(magnitude_thruLine, lineLoss_thruLine, refFreq_thruLine, len, delay, freq);
                }
                // Each writeBuffer call hands an intermediate result to the buffer writer under a
                // fixed name. None of these calls feed values back into the computation.
                writeBuffer("Thru_GammaX", gamma1);


                List<DoubleComplex> gamma2 = new List<DoubleComplex>(numPoints);

                // Select means the reflect response is taken from the S11 of a user-supplied
                // one-port, interpolated or extrapolated onto freq into gamma2.
                if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Select))
                {
                    // As with the thru data, a failed "as" cast leaves data null, and the
                    // resulting exception surfaces as a CalException.
                    IS1PData data = networks.Reflect.ReflectSelectionSettings.GetS1PData() as IS1PData;
                    Interp_extrap_SxP(data.FreqList, data.S11, gamma2, freq);
                }
                else
                {
                    // The reflect model uses twice the reflect length and delay, so the path is
                    // counted out and back. Example: a 5 mm, 25 ps reflect becomes 10 mm and 50
                    // ps. The thru model takes its values unchanged.
                    len = 2 * physLen_thruRefl2;
                    delay = 2 * timeLenSec_reflect2;
                    gamma2 = CalculateGammaX(magnitude_reflect2, lineLoss_reflect2, refFreq_reflect, len, delay, freq); 
                }
                // gamma2 is passed unchanged to both reflection extractions, so fixtures A and B
                // are solved against the same expected reflect response.
                writeBuffer("Reflect2_GammaX", gamma2);

                // Get the thru s4p data
                List<FloatComplex> InputS21_Thru = new List<FloatComplex>(numPoints);
                // These four lists hold the thru's forward transmission-type terms as
                // FloatComplex, in the order S21, S43, S23, S41. That order is reused when sd2d1
                // is built later.
                List<FloatComplex> InputS43_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS23_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS41_Thru = new List<FloatComplex>(numPoints);

                    // The loop copies exactly numPoints entries, so thru_S4P_in must hold at least
                    // that many in each term.
                    for (int i = 0; i < numPoints; i++)
                    {
                        InputS21_Thru.Add(thru_S4P_in.S21[i]);
                        InputS43_Thru.Add(thru_S4P_in.S43[i]);
                        InputS23_Thru.Add(thru_S4P_in.S23[i]);
                        InputS41_Thru.Add(thru_S4P_in.S41[i]);
                    }
                // These dumps record the raw thru terms before any processing. The same lists are
                // later reused, unchanged, to form sd2d1 and as inputs to the solve and downscale
                // steps.
                writeBuffer("InputS21_Thru", InputS21_Thru);
                writeBuffer("InputS43_Thru", InputS43_Thru);
                writeBuffer("InputS23_Thru", InputS23_Thru);
                writeBuffer("InputS41_Thru", InputS41_Thru);


                // Get the thru s4p data
                List<FloatComplex> InputS12_Thru = new List<FloatComplex>(numPoints);
                // This is the reverse set of the same four thru paths (S12, S34, S32, S14). The
                // thru extraction needs it alongside the forward set.
                List<FloatComplex> InputS34_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS32_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS14_Thru = new List<FloatComplex>(numPoints);

                    // This loop has the same length rule as the forward copy: each of S12, S34,
                    // S32 and S14 must reach numPoints entries.
                    for (int i = 0; i < numPoints; i++)
                    {
                        InputS12_Thru.Add(thru_S4P_in.S12[i]);
                        InputS34_Thru.Add(thru_S4P_in.S34[i]);
                        InputS32_Thru.Add(thru_S4P_in.S32[i]);
                        InputS14_Thru.Add(thru_S4P_in.S14[i]);
                    }
                writeBuffer("InputS12_Thru", InputS12_Thru);
                writeBuffer("InputS34_Thru", InputS34_Thru);
                writeBuffer("InputS32_Thru", InputS32_Thru);
                writeBuffer("InputS14_Thru", InputS14_Thru);
                
                // NE
                List<DoubleComplex> S21_fixture_A;
                // The thru step yields only fixture A transmission terms. The fixture B
                // transmission terms come later out of the weighted combination.
                List<DoubleComplex> S23_fixture_A;
                List<DoubleComplex> S41_fixture_A;
                List<DoubleComplex> S43_fixture_A;

                List<DoubleComplex> S12_fixture_A;
                List<DoubleComplex> S32_fixture_A;
                List<DoubleComplex> S14_fixture_A;
                List<DoubleComplex> S34_fixture_A;

                // This step derives fixture A's eight transmission terms from the thru. It also
                // returns the correlator and channel padding lengths and totalFixture. The later
                // over-range padding, correlator sizing and filter setup depend on those values,
                // so this call must come first. The trailing string labels this run.
                NE_TypeG_TransmissionFEXT_Thru(InputS21_Thru,
                                               InputS43_Thru,
                                               InputS23_Thru,
                                               InputS41_Thru,

                                               InputS12_Thru,
                                               InputS34_Thru,
                                               InputS32_Thru,
                                               InputS14_Thru,

                                               out S21_fixture_A,
                                               out S23_fixture_A,
                                               out S41_fixture_A,
                                               out S43_fixture_A,

                                               out S12_fixture_A,
                                               out S32_fixture_A,
                                               out S14_fixture_A,
                                               out S34_fixture_A,

                                               freq,

                                               totalFixture_customLength,
                                               timeLenSec_thruLine,
                                               magnitude_thruLine,

                                               out int padLenBeginning_Correlator,
                                               out int padLenEnding_Correlator,
                                               out int padLenBeginning_channel,
                                               out int padLenEnding_channel,
                                               out totalFixture,

                                               "TypeGThruRefl_thru"
                                               );

                // Get the S2P of reflect 2 for port 1 and 3
                List<FloatComplex> InputS11_Reflect2 = new List<FloatComplex>(numPoints);
                // The port 1/3 reflect two-port is renamed into four-port indices: S11 stays S11,
                // S12 becomes S13, S21 becomes S31 and S22 becomes S33.
                List<FloatComplex> InputS13_Reflect2 = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS31_Reflect2 = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS33_Reflect2 = new List<FloatComplex>(numPoints);

                    // This copy needs refl2_port13_S2P_in to hold at least numPoints entries in
                    // each of its four terms.
                    for (int i = 0; i < numPoints; i++)
                    {
                        InputS11_Reflect2.Add(refl2_port13_S2P_in.S11[i]);
                        InputS13_Reflect2.Add(refl2_port13_S2P_in.S12[i]);
                        InputS31_Reflect2.Add(refl2_port13_S2P_in.S21[i]);
                        InputS33_Reflect2.Add(refl2_port13_S2P_in.S22[i]);
                    }
                writeBuffer("InputS11_Reflect2", InputS11_Reflect2);
                writeBuffer("InputS13_Reflect2", InputS13_Reflect2);
                writeBuffer("InputS31_Reflect2", InputS31_Reflect2);
                writeBuffer("InputS33_Reflect2", InputS33_Reflect2);

                // The four lists receive the reflect-derived transmission terms of fixture A. They
                // are later paired, in order, with the thru pairs S21/S12, S23/S32, S41/S14 and
                // S43/S34 in the combine calls.
                List<DoubleComplex> S11_transIsolatorInt;
                List<DoubleComplex> S22_transIsolatorInt;
                List<DoubleComplex> S31_transIsolatorInt;
                List<DoubleComplex> S42_transIsolatorInt;
                DoubleComplex[] S11_splitLastInt_corr;
                DoubleComplex[] S22_splitLastInt_corr;
                DoubleComplex[] S31_splitLastInt_corr;
                DoubleComplex[] S42_splitLastInt_corr;
                int transIsoOutputPadLen;
                int refFixturePadLen;

                // This extracts the fixture A side from the port 1/3 reflect against gamma2. Both
                // fixture delays are passed in, and the resulting fixture length goes straight
                // into the px2TotalFixture ref parameter. The array outputs and pad lengths are
                // not read again in this method.
                NE_TypeG_TransmissionFEXT_Reflection(InputS11_Reflect2,
                                                     InputS13_Reflect2,
                                                     InputS31_Reflect2,
                                                     InputS33_Reflect2,

                                                     gamma2,

                                                     out S11_transIsolatorInt,
                                                     out S22_transIsolatorInt,
                                                     out S31_transIsolatorInt,
                                                     out S42_transIsolatorInt,
                                                     out S11_splitLastInt_corr,
                                                     out S22_splitLastInt_corr,
                                                     out S31_splitLastInt_corr,
                                                     out S42_splitLastInt_corr,
                                                     freq,

                                                     reflectCtrlType,
                                                     totalFixture_customLength,
                                                     pxFixtureDelay_thru,
                                                     pyFixtureDelay_thru,
                                                     timeLenSec_reflect2,

                                                     out transIsoOutputPadLen,
                                                     out refFixturePadLen,
                                                     out px2TotalFixture,
                                                     out g1,
                                                     out f1,

                                                     "TypeGThruRefl_A_refl2"
                                                    );

                // Reflect2 fixture B
                List<FloatComplex> InputS22_Reflect2 = new List<FloatComplex>(numPoints);
                // The port 2/4 reflect is mapped the same way as the port 1/3 one: S11 becomes
                // S22, S12 becomes S24, S21 becomes S42 and S22 becomes S44.
                List<FloatComplex> InputS24_Reflect2 = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS42_Reflect2 = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS44_Reflect2 = new List<FloatComplex>(numPoints);

                    // This copy needs refl2_port24_S2P_in to hold at least numPoints entries in
                    // each of its four terms.
                    for (int i = 0; i < numPoints; i++)
                    {
                        InputS22_Reflect2.Add(refl2_port24_S2P_in.S11[i]);
                        InputS24_Reflect2.Add(refl2_port24_S2P_in.S12[i]);
                        InputS42_Reflect2.Add(refl2_port24_S2P_in.S21[i]);
                        InputS44_Reflect2.Add(refl2_port24_S2P_in.S22[i]);
                    }
                writeBuffer("InputS22_Reflect2", InputS22_Reflect2);
                writeBuffer("InputS24_Reflect2", InputS24_Reflect2);
                writeBuffer("InputS42_Reflect2", InputS42_Reflect2);
                writeBuffer("InputS44_Reflect2", InputS44_Reflect2);
     

                // These lists receive the fixture B side results. Their order matches the fixture
                // A lists, so the nth output of each reflect call lands in the same combine call.
                List<DoubleComplex> S22_transMatchInt;
                List<DoubleComplex> S44_transMatchInt;
            
                List<DoubleComplex> S24_fixCal_transMatchInt;
                List<DoubleComplex> S42_fixCal_transMatchInt;
            
                DoubleComplex[] S22_scaledInt;
                DoubleComplex[] S44_scaledInt;
                DoubleComplex[] S24_scaledInt_err;
                DoubleComplex[] S42_scaledInt_err;
                int padLenAfterTransMatch;
                int padLenBeforeTransMatch;

                // This is the same extraction routine as for fixture A, with identical delays,
                // gamma2 and control type. It differs only in its input data, its label, and the
                // ref target py2TotalFixture.
                NE_TypeG_TransmissionFEXT_Reflection(InputS22_Reflect2,
                                                     InputS24_Reflect2,
                                                     InputS42_Reflect2,
                                                     InputS44_Reflect2,
                                                     gamma2,

                                                     out S22_transMatchInt,
                                                     out S44_transMatchInt,
                                                     out S24_fixCal_transMatchInt,
                                                     out S42_fixCal_transMatchInt,
                                                     out S22_scaledInt,
                                                     out S44_scaledInt,
                                                     out S24_scaledInt_err,
                                                     out S42_scaledInt_err,
                                                     freq,

                                                     reflectCtrlType,
                                                     totalFixture_customLength,
                                                     pxFixtureDelay_thru,
                                                     pyFixtureDelay_thru,
                                                     timeLenSec_reflect2,

                                                     out padLenAfterTransMatch,
                                                     out padLenBeforeTransMatch,
                                                     out py2TotalFixture,
                                                     out g2,
                                                     out f2,

                                                     "TypeGThruRefl_B_refl2"
                                                    );

                // Combine Weighted
                List<DoubleComplex> S21_fixture_A_comb;
                // Each combine call turns one thru pair plus one term from each reflect side into
                // two pairs: a combined fixture A pair and a fixture B pair.
                List<DoubleComplex> S12_fixture_A_comb;
                List<DoubleComplex> S21_fixture_B_comb;
                List<DoubleComplex> S12_fixture_B_comb;

                // weight_thruLine sets how the thru-derived pair and the reflect-derived terms are
                // mixed. S21/S12 pair with the first outputs of both reflect calls
                // (S11_transIsolatorInt and S22_transMatchInt).
                CombineWeightedThruReflSyxFixture(S21_fixture_A,
                                                  S12_fixture_A,
                                                  S11_transIsolatorInt,
                                                  S22_transMatchInt,

                                                  weight_thruLine,

                                                  out S21_fixture_A_comb,
                                                  out S12_fixture_A_comb,
                                                  out S21_fixture_B_comb,
                                                  out S12_fixture_B_comb);
                // From here the combined lists are the transmission terms that reach the outputs.
                // The solve step further down still receives the thru-only fixture A lists.
                writeBuffer("S21_fixture_A", S21_fixture_A_comb);
                writeBuffer("S12_fixture_A", S12_fixture_A_comb);
                writeBuffer("S21_fixture_B", S21_fixture_B_comb);
                writeBuffer("S12_fixture_B", S12_fixture_B_comb);

                List<DoubleComplex> S23_fixture_A_comb;
                List<DoubleComplex> S32_fixture_A_comb;
                List<DoubleComplex> S23_fixture_B_comb;
                List<DoubleComplex> S32_fixture_B_comb;

                // The second pairing: S23/S32 go with the second outputs of both reflect
                // extractions.
                CombineWeightedThruReflSyxFixture(S23_fixture_A,
                                                  S32_fixture_A,
                                                  S22_transIsolatorInt,
                                                  S44_transMatchInt,

                                                  weight_thruLine,

                                                  out S23_fixture_A_comb,
                                                  out S32_fixture_A_comb,
                                                  out S23_fixture_B_comb,
                                                  out S32_fixture_B_comb);
                writeBuffer("S23_fixture_A", S23_fixture_A_comb);
                writeBuffer("S32_fixture_A", S32_fixture_A_comb);
                writeBuffer("S23_fixture_B", S23_fixture_B_comb);
                writeBuffer("S32_fixture_B", S32_fixture_B_comb);

                List<DoubleComplex> S41_fixture_A_comb;
                List<DoubleComplex> S14_fixture_A_comb;
                List<DoubleComplex> S41_fixture_B_comb;
                List<DoubleComplex> S14_fixture_B_comb;

                // The third pairing: S41/S14 go with the third outputs, S31_transIsolatorInt and
                // S24_fixCal_transMatchInt.
                CombineWeightedThruReflSyxFixture(S41_fixture_A,
                                                  S14_fixture_A,
                                                  S31_transIsolatorInt,
                                                  S24_fixCal_transMatchInt,

                                                  weight_thruLine,

                                                  out S41_fixture_A_comb,
                                                  out S14_fixture_A_comb,
                                                  out S41_fixture_B_comb,
                                                  out S14_fixture_B_comb);
                writeBuffer("S41_fixture_A", S41_fixture_A_comb); 
                writeBuffer("S14_fixture_A", S14_fixture_A_comb);
                writeBuffer("S41_fixture_B", S41_fixture_B_comb);
                writeBuffer("S14_fixture_B", S14_fixture_B_comb);


                List<DoubleComplex> S43_fixture_A_comb;
                List<DoubleComplex> S34_fixture_A_comb;
                List<DoubleComplex> S43_fixture_B_comb;
                List<DoubleComplex> S34_fixture_B_comb;

                // The fourth pairing: S43/S34 go with the fourth outputs of both reflect
                // extractions.
                CombineWeightedThruReflSyxFixture(S43_fixture_A,
                                                  S34_fixture_A,
                                                  S42_transIsolatorInt,
                                                  S42_fixCal_transMatchInt,

                                                  weight_thruLine,

                                                  out S43_fixture_A_comb,
                                                  out S34_fixture_A_comb,
                                                  out S43_fixture_B_comb,
                                                  out S34_fixture_B_comb);
                writeBuffer("S43_fixture_A", S43_fixture_A_comb);
                writeBuffer("S34_fixture_A", S34_fixture_A_comb);
                writeBuffer("S43_fixture_B", S43_fixture_B_comb);
                writeBuffer("S34_fixture_B", S34_fixture_B_comb);

            // Copy the combined fixture A and B to the output S4P's
                for (int i = 0; i < numPoints; i++)
                {
                    // This loop stores the combined transmission terms in both outputs as
                    // FloatComplex, built from each point's real and imaginary parts. If a later
                    // step throws, these terms stay written while the reflection and cross terms
                    // still hold their earlier contents.
                    myS4P1.S21[i] = new FloatComplex(S21_fixture_A_comb[i].Real, S21_fixture_A_comb[i].Imag);
                    myS4P1.S23[i] = new FloatComplex(S23_fixture_A_comb[i].Real, S23_fixture_A_comb[i].Imag);
                    myS4P1.S41[i] = new FloatComplex(S41_fixture_A_comb[i].Real, S41_fixture_A_comb[i].Imag);
                    myS4P1.S43[i] = new FloatComplex(S43_fixture_A_comb[i].Real, S43_fixture_A_comb[i].Imag);

                    myS4P1.S12[i] = new FloatComplex(S12_fixture_A_comb[i].Real, S12_fixture_A_comb[i].Imag);
                    myS4P1.S32[i] = new FloatComplex(S32_fixture_A_comb[i].Real, S32_fixture_A_comb[i].Imag);
                    myS4P1.S14[i] = new FloatComplex(S14_fixture_A_comb[i].Real, S14_fixture_A_comb[i].Imag);
                    myS4P1.S34[i] = new FloatComplex(S34_fixture_A_comb[i].Real, S34_fixture_A_comb[i].Imag);

                    myS4P2.S21[i] = new FloatComplex(S21_fixture_B_comb[i].Real, S21_fixture_B_comb[i].Imag);
                    myS4P2.S23[i] = new FloatComplex(S23_fixture_B_comb[i].Real, S23_fixture_B_comb[i].Imag);
                    myS4P2.S41[i] = new FloatComplex(S41_fixture_B_comb[i].Real, S41_fixture_B_comb[i].Imag);
                    myS4P2.S43[i] = new FloatComplex(S43_fixture_B_comb[i].Real, S43_fixture_B_comb[i].Imag);

                    myS4P2.S12[i] = new FloatComplex(S12_fixture_B_comb[i].Real, S12_fixture_B_comb[i].Imag);
                    myS4P2.S32[i] = new FloatComplex(S32_fixture_B_comb[i].Real, S32_fixture_B_comb[i].Imag);
                    myS4P2.S14[i] = new FloatComplex(S14_fixture_B_comb[i].Real, S14_fixture_B_comb[i].Imag);
                    myS4P2.S34[i] = new FloatComplex(S34_fixture_B_comb[i].Real, S34_fixture_B_comb[i].Imag);
                }

                // SYY 
                f1 = totalFixture;
                // f1 takes the thru-derived totalFixture, replacing the value from the reflect
                // call. f1Temp keeps it so that f1 before the reflection filter and f2 before the
                // NEXT filter both start from the same length.
                double f1Temp = f1;
                // This is the total padding added before and after the data by the thru step. Both
                // the padded array length and the extended maximum frequency are derived from it.
                int outFreqLen = padLenBeginning_Correlator + padLenEnding_Correlator;

                // Every padded working array and both correlator filters use this length. Example:
                // 1000 points with 100 + 100 padding give 1200.
                outLength_Correlator = numPoints + outFreqLen;
                // The measured maximum is stretched by half the padding. Dividing by 2.0 keeps the
                // arithmetic in floating point, so odd padding totals are not truncated. Example:
                // 10 GHz with numPoints 1000 and outFreqLen 200 gives 10e9 * 1100 / 1000 = 11 GHz.
                freqMax = freqMaxOriginal * (numPoints + (outFreqLen / 2.0)) / numPoints;
                // The scaling factor is twice the stretched maximum; in the example, 22 GHz. It
                // feeds both filter setups and both MakeFilterCorrelator calls.
                dataFreqScalingFactor = 2 * freqMax;

                // These are the thru's port reflection terms. They are the starting data for
                // fixture A's S11/S33 and fixture B's S22/S44.
                List<FloatComplex> InputS11_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS33_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS22_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS44_Thru = new List<FloatComplex>(numPoints);

                for (int i = 0; i < numPoints; i++)
                {
                    InputS11_Thru.Add(thru_S4P_in.S11[i]);
                    InputS33_Thru.Add(thru_S4P_in.S33[i]);
                    InputS22_Thru.Add(thru_S4P_in.S22[i]);
                    InputS44_Thru.Add(thru_S4P_in.S44[i]);
                }
                writeBuffer("InputS11_Thru", InputS11_Thru);
                writeBuffer("InputS33_Thru", InputS33_Thru);
                writeBuffer("InputS22_Thru", InputS22_Thru);
                writeBuffer("InputS44_Thru", InputS44_Thru);


                // These preallocated lists are replaced by the lists PhaseLocalizeData returns.
                List<DoubleComplex> S11_fixture_A_R = new List<DoubleComplex>(numPoints);
                List<DoubleComplex> S33_fixture_A_R = new List<DoubleComplex>(numPoints);
                List<DoubleComplex> S22_fixture_B_R = new List<DoubleComplex>(numPoints);
                List<DoubleComplex> S44_fixture_B_R = new List<DoubleComplex>(numPoints);

                // These arrays hold the padded data. They are sized to outLength_Correlator so
                // MakeOverRangeData can fill them in place, with the padding lengths taken from
                // the thru step.
                DoubleComplex[] S11_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];               
                DoubleComplex[] S33_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator]; 
                DoubleComplex[] S22_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator]; 
                DoubleComplex[] S44_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];

                // The flags are reset before every padding call. Each one is passed into two
                // parameter positions, so all eight over-range calls use the same pair of
                // settings.
                linearMagInSaveCalData = false;
                linearInFixtureCal = true;


                // This pads S11 to the correlator length using the thru step's correlator and
                // channel padding lengths, and writes the result into S11_Unfval_tsfcomp.
                MakeOverRangeData(InputS11_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S11_Unfval_tsfcomp);
                writeBuffer("Reflect_S11withExtrapOverrange_thru", S11_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;


                MakeOverRangeData(InputS33_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S33_Unfval_tsfcomp);
                writeBuffer("Reflect_S33withExtrapOverrange_thru", S33_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;


                MakeOverRangeData(InputS22_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S22_Unfval_tsfcomp);
                writeBuffer("Reflect_S22withExtrapOverrange_thru", S22_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;


                MakeOverRangeData(InputS44_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S44_Unfval_tsfcomp);
                writeBuffer("Reflect_S44withExtrapOverrange_thru", S44_Unfval_tsfcomp);

                // This restores the thru-derived fixture length before the reflection filter is
                // set up.
                f1 = f1Temp;
                // The reflection filter value and the time shift are derived from the fixture
                // length, the frequency scaling and the step. The shift is reused for all four
                // reflection localizations.
                SetupFilterCorrelator_Outer_Reflection(f1,
                                                       dataFreqScalingFactor,
                                                       deltaFreq,

                                                       out double Proper_filter,
                                                       out double shiftValue);

                // A single filter of padded length serves all four reflection terms. Only its size
                // comes from this method; MakeFilterCorrelator fills it.
                DoubleComplex[] FilterCorrelator = new DoubleComplex[outLength_Correlator];

                // The filter is built from the chosen filter value, the frequency scaling and the
                // sample period derived from the grid step.
                MakeFilterCorrelator(Proper_filter,
                                     dataFreqScalingFactor,
                                     samPeriod,
                                     FilterCorrelator
                                     );
                writeBuffer("FilterR_Correlator_Thru", FilterCorrelator);


                // Each padded term is filtered, shifted and cut back using the same padding
                // lengths that built it. The returned list must reach numPoints entries, because
                // the output copies index it that far.
                S11_fixture_A_R = PhaseLocalizeData(
                                                    S11_Unfval_tsfcomp,
                                                    FilterCorrelator,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S11_fixture_A", S11_fixture_A_R);

                S33_fixture_A_R = PhaseLocalizeData(
                                                    S33_Unfval_tsfcomp,
                                                    FilterCorrelator,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S33_fixture_A", S33_fixture_A_R);

                // Port 1/3 reflections become fixture A terms and port 2/4 reflections become
                // fixture B terms. The same filter and shift serve all four.
                S22_fixture_B_R =PhaseLocalizeData(
                                                    S22_Unfval_tsfcomp,
                                                    FilterCorrelator,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S22_fixture_B", S22_fixture_B_R);

                S44_fixture_B_R = PhaseLocalizeData(
                                                    S44_Unfval_tsfcomp,
                                                    FilterCorrelator,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S44_fixture_B", S44_fixture_B_R);

                // SXY
                List<FloatComplex> InputS31_Thru = new List<FloatComplex>(numPoints);
                // These are the thru's same-side cross terms between ports 1 and 3 and between
                // ports 2 and 4. They are padded and localized the same way, but with the NEXT
                // filter.
                List<FloatComplex> InputS13_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS42_Thru = new List<FloatComplex>(numPoints);
                List<FloatComplex> InputS24_Thru = new List<FloatComplex>(numPoints);

                // This copy needs S31, S13, S42 and S24 of the thru to reach numPoints entries.
                for (int i = 0; i < numPoints; i++)
                {
                    InputS31_Thru.Add(thru_S4P_in.S31[i]);
                    InputS13_Thru.Add(thru_S4P_in.S13[i]);
                    InputS42_Thru.Add(thru_S4P_in.S42[i]);
                    InputS24_Thru.Add(thru_S4P_in.S24[i]);
                }
                writeBuffer("InputS31_Thru", InputS31_Thru);
                writeBuffer("InputS13_Thru", InputS13_Thru);
                writeBuffer("InputS42_Thru", InputS42_Thru);
                writeBuffer("InputS24_Thru", InputS24_Thru);


                DoubleComplex[] S31_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];
                DoubleComplex[] S13_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];
                DoubleComplex[] S42_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];
                DoubleComplex[] S24_Unfval_tsfcomp = new DoubleComplex[outLength_Correlator];

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
                
                MakeOverRangeData(InputS31_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S31_Unfval_tsfcomp);
                writeBuffer("Reflect_S31withExtrapOverrange", S31_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
                
                MakeOverRangeData(InputS13_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S13_Unfval_tsfcomp);
                writeBuffer("Reflect_S13withExtrapOverrange", S13_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
                
                MakeOverRangeData(InputS42_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S42_Unfval_tsfcomp);
                writeBuffer("Reflect_S42withExtrapOverrange", S42_Unfval_tsfcomp);

                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
               
                MakeOverRangeData(InputS24_Thru, freq, linearMagInSaveCalData, linearMagInSaveCalData, linearInFixtureCal, linearInFixtureCal,
                    padLenBeginning_Correlator, padLenEnding_Correlator, padLenBeginning_channel, padLenEnding_channel,
                    S24_Unfval_tsfcomp);
                writeBuffer("Reflect_S24withExtrapOverrange", S24_Unfval_tsfcomp);

                // f2 also takes the thru-derived length rather than the reflect-derived value, so
                // both filters start from the same fixture length.
                f2 = f1Temp;
                // shiftValue is overwritten here, so all four reflection localizations above must
                // run before this call. The cross terms use a different filter value and shift.
                SetupFilterCorrelator_Outer_NEXT(f2,
                                                 dataFreqScalingFactor,
                                                 deltaFreq,

                                                 out double Proper_filter_N,
                                                 out shiftValue);

                // This separate filter array has the same padded length, so the reflection filter
                // is not disturbed by it.
                DoubleComplex[] FilterCorrelator_N = new DoubleComplex[outLength_Correlator];
                MakeFilterCorrelator(Proper_filter_N,
                                     dataFreqScalingFactor,
                                     samPeriod,
                                     FilterCorrelator_N
                                     );
                writeBuffer("FilterCorrelator_N", FilterCorrelator_N);

                // These localized terms split by side: S31 and S13 go to fixture A, and S42 and
                // S24 go to fixture B.
                List<DoubleComplex> S31_Fixture_A_N = new List<DoubleComplex>(numPoints);
                linearMagInSaveCalData = false;
                linearInFixtureCal = true;


                // The localization works as for the reflections but uses FilterCorrelator_N and
                // the NEXT shift. The flag resets just above do not reach this call.
                S31_Fixture_A_N = PhaseLocalizeData(
                                                    S31_Unfval_tsfcomp,
                                                    FilterCorrelator_N,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S31_Fixture_A", S31_Fixture_A_N);

                List<DoubleComplex> S13_Fixture_A_N = new List<DoubleComplex>(numPoints);
                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
                

               S13_Fixture_A_N = PhaseLocalizeData(
                                                    S13_Unfval_tsfcomp,
                                                    FilterCorrelator_N,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S13_Fixture_A", S13_Fixture_A_N);

                List<DoubleComplex> S42_Fixture_B_N = new List<DoubleComplex>(numPoints);
                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
               
                // Fixture B's port 2/4 cross terms come from the thru's own S42 and S24.
                S42_Fixture_B_N = PhaseLocalizeData(
                                                    S42_Unfval_tsfcomp,
                                                    FilterCorrelator_N,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S42_Fixture_B", S42_Fixture_B_N);

                List<DoubleComplex> S24_Fixture_B_N = new List<DoubleComplex>(numPoints);
                linearMagInSaveCalData = false;
                linearInFixtureCal = true;
               

                S24_Fixture_B_N =PhaseLocalizeData(
                                                    S24_Unfval_tsfcomp,
                                                    FilterCorrelator_N,
                                                    shiftValue,

                                                    numPoints,
                                                    padLenBeginning_Correlator,
                                                    padLenEnding_Correlator
                                                    );
                writeBuffer("S24_Fixture_B", S24_Fixture_B_N);


                // These eight lists start empty and are filled only through the solve and
                // downscale calls, which receive the list references. They hold the half of each
                // fixture that the localized data above do not give.
                List<DoubleComplex>
                     S22_fixture_A_fval = new List<DoubleComplex>(numPoints),
                     S44_fixture_A_fval = new List<DoubleComplex>(numPoints),
                     S42_fixture_A_fval = new List<DoubleComplex>(numPoints),
                     S24_fixture_A_fval = new List<DoubleComplex>(numPoints),
                     S11_fixture_B_fval = new List<DoubleComplex>(numPoints),
                     S33_fixture_B_fval = new List<DoubleComplex>(numPoints),
                     S31_fixture_B_fval = new List<DoubleComplex>(numPoints),
                     S13_fixture_B_fval = new List<DoubleComplex>(numPoints);

                // sd2d1 is built per point from the raw thru transmission terms. It is passed to
                // both the solve and the downscale steps.
                List<FloatComplex> sd2d1 = new List<FloatComplex>(numPoints);

                for (int i = 0; i < numPoints; i++)
                {
                    // x sums the straight-through paths and y sums the crossed paths. Example: S21
                    // = S43 = 0.9 and S41 = S23 = 0.05 give x = 1.8 and y = 0.1.
                    FloatComplex x = InputS21_Thru[i] + InputS43_Thru[i];
                    FloatComplex y = InputS41_Thru[i] + InputS23_Thru[i];

                    // Half of x minus y gives 0.85 in the example. This has the form of
                    // differential-mode transmission Sdd21 when ports 1/3 and 2/4 form the pairs.
                    sd2d1.Add((float)(0.5) * (x - y));
                }
                writeBuffer("sd2d1", sd2d1);
                
                // This solves fixture A's S22, S24, S42, S44 and fixture B's S11, S13, S31, S33.
                // It uses gamma1, sd2d1, the raw thru terms, the localized terms, and the
                // thru-only fixture A transmission lists rather than the weighted combinations.
                SolveSyyFixture_Thru(gamma1,
                                    sd2d1,

                                    InputS11_Thru,
                                    InputS13_Thru,
                                    InputS31_Thru,
                                    
                                    InputS33_Thru,
                                    InputS22_Thru,
                                    InputS24_Thru,
                                    InputS42_Thru,
                                    
                                    InputS44_Thru,
                                    
                                    S11_fixture_A_R,
                                    S13_Fixture_A_N,
                                    S31_Fixture_A_N,
                                    
                                    S33_fixture_A_R,
                                    S22_fixture_B_R,
                                    S24_Fixture_B_N,
                                    S42_Fixture_B_N,
                                    
                                    S44_fixture_B_R,
                                    
                                    S21_fixture_A,
                                    S23_fixture_A,
                                    S41_fixture_A,
                                    S43_fixture_A,
                                    
                                    S12_fixture_A,
                                    S14_fixture_A,
                                    S32_fixture_A,
                                    S34_fixture_A,
                                    
                                    
                                    S22_fixture_A_fval,
                                    S24_fixture_A_fval,
                                    S42_fixture_A_fval,
                                    S44_fixture_A_fval,
                                    
                                    S11_fixture_B_fval,
                                    S13_fixture_B_fval,
                                    S31_fixture_B_fval,
                                    S33_fixture_B_fval
                                    );
                // These dumps record the solved terms before downscaling. The same list objects
                // are dumped again after the next call.
                writeBuffer("S22_Fixture_A", S22_fixture_A_fval);
                writeBuffer("S44_Fixture_A", S44_fixture_A_fval);
                writeBuffer("S42_Fixture_A", S42_fixture_A_fval);
                writeBuffer("S24_Fixture_A", S24_fixture_A_fval);
                writeBuffer("S11_Fixture_B", S11_fixture_B_fval);
                writeBuffer("S33_Fixture_B", S33_fixture_B_fval);
                writeBuffer("S31_Fixture_B", S31_fixture_B_fval);
                writeBuffer("S13_Fixture_B", S13_fixture_B_fval);
               
                // Downscaling receives every solved and localized list together with sd2d1 and the
                // raw thru terms. Its arguments are ordered by fixture: A's solved terms, then A's
                // localized terms, then B's solved terms, then B's localized terms.
                DownscaleSyySxxFixture_Thru(sd2d1,
                                            InputS11_Thru,
                                            InputS13_Thru,
                                            InputS31_Thru,
                                              
                                            InputS33_Thru,
                                            InputS22_Thru,
                                            InputS24_Thru,
                                            InputS42_Thru,
                                              
                                            InputS44_Thru,
                                              
                                            S22_fixture_A_fval,
                                            S24_fixture_A_fval,
                                            S42_fixture_A_fval,
                                            S44_fixture_A_fval,
                                              
                                            S11_fixture_A_R,
                                            S13_Fixture_A_N,
                                            S31_Fixture_A_N,
                                              
                                            S33_fixture_A_R,
                                            S11_fixture_B_fval,
                                            S13_fixture_B_fval,
                                            S31_fixture_B_fval,
                                              
                                            S33_fixture_B_fval,
                                            S22_fixture_B_R,
                                            S24_Fixture_B_N,
                                            S42_Fixture_B_N,
                                            
                                            S44_fixture_B_R
                                        );
                // All sixteen lists are dumped again after downscaling. These same objects are
                // then copied into the outputs.
                writeBuffer("S22FixtureA_AfterDownscaling", S22_fixture_A_fval);
                writeBuffer("S44FixtureA_AfterDownscaling", S44_fixture_A_fval);
                writeBuffer("S42FixtureA_AfterDownscaling", S42_fixture_A_fval);
                writeBuffer("S24FixtureA_AfterDownscaling", S24_fixture_A_fval);
                writeBuffer("S11FixtureA_AfterDownscaling", S11_fixture_A_R);
                writeBuffer("S33FixtureA_AfterDownscaling", S33_fixture_A_R);
                writeBuffer("S31FixtureA_AfterDownscaling", S31_Fixture_A_N);
                writeBuffer("S13FixtureA_AfterDownscaling", S13_Fixture_A_N);
                writeBuffer("S11FixtureB_AfterDownscaling", S11_fixture_B_fval);
                writeBuffer("S33FixtureB_AfterDownscaling", S33_fixture_B_fval);
                writeBuffer("S31FixtureB_AfterDownscaling", S31_fixture_B_fval);
                writeBuffer("S13FixtureB_AfterDownscaling", S13_fixture_B_fval);
                writeBuffer("S22FixtureB_AfterDownscaling", S22_fixture_B_R);
                writeBuffer("S44FixtureB_AfterDownscaling", S44_fixture_B_R);
                writeBuffer("S42FixtureB_AfterDownscaling", S42_Fixture_B_N);
                writeBuffer("S24FixtureB_AfterDownscaling", S24_Fixture_B_N);

                // Copy to the S4P data obj
                    for (int i = 0; i < numPoints; i++)
                    {
                        // Each fixture's diagonal mixes both sources. myS4P1 takes S11 and S33
                        // from localization and S22 and S44 from the solve; myS4P2 takes the
                        // reverse.
                        myS4P1.S11[i] = new FloatComplex(S11_fixture_A_R[i].Real, S11_fixture_A_R[i].Imag);
                        myS4P1.S22[i] = new FloatComplex(S22_fixture_A_fval[i].Real, S22_fixture_A_fval[i].Imag);
                        myS4P1.S33[i] = new FloatComplex(S33_fixture_A_R[i].Real, S33_fixture_A_R[i].Imag);
                        myS4P1.S44[i] = new FloatComplex(S44_fixture_A_fval[i].Real, S44_fixture_A_fval[i].Imag);

                        myS4P2.S11[i] = new FloatComplex(S11_fixture_B_fval[i].Real, S11_fixture_B_fval[i].Imag);
                        myS4P2.S22[i] = new FloatComplex(S22_fixture_B_R[i].Real, S22_fixture_B_R[i].Imag);
                        myS4P2.S33[i] = new FloatComplex(S33_fixture_B_fval[i].Real, S33_fixture_B_fval[i].Imag);
                        myS4P2.S44[i] = new FloatComplex(S44_fixture_B_R[i].Real, S44_fixture_B_R[i].Imag);
                    }

                    // Cross terms follow the same split: fixture A's S31/S13 and fixture B's
                    // S42/S24 come from localization, while the rest come from the solve.
                    for (int i = 0; i < numPoints; i++)
                    {
                        myS4P1.S31[i] = new FloatComplex(S31_Fixture_A_N[i].Real, S31_Fixture_A_N[i].Imag);
                        myS4P1.S13[i] = new FloatComplex(S13_Fixture_A_N[i].Real, S13_Fixture_A_N[i].Imag);
                        myS4P1.S42[i] = new FloatComplex(S42_fixture_A_fval[i].Real, S42_fixture_A_fval[i].Imag);
                        myS4P1.S24[i] = new FloatComplex(S24_fixture_A_fval[i].Real, S24_fixture_A_fval[i].Imag);

                        myS4P2.S42[i] = new FloatComplex(S42_Fixture_B_N[i].Real, S42_Fixture_B_N[i].Imag);
                        myS4P2.S24[i] = new FloatComplex(S24_Fixture_B_N[i].Real, S24_Fixture_B_N[i].Imag);
                        myS4P2.S31[i] = new FloatComplex(S31_fixture_B_fval[i].Real, S31_fixture_B_fval[i].Imag);
                        myS4P2.S13[i] = new FloatComplex(S13_fixture_B_fval[i].Real, S13_fixture_B_fval[i].Imag);
                    }

                    // The impedance transform runs last, after every term of myS4P1 has been
                    // written. Fixture A gets (refImpedance, refImpedance, z0FixCal).
                    InnerPlaneImpedanceTransform(refImpedance,refImpedance, z0FixCal, myS4P1);
                    // Fixture B gets the mirrored order (refImpedance, z0FixCal, refImpedance), so
                    // the inner plane impedance lands on the opposite argument position from
                    // fixture A.
                    InnerPlaneImpedanceTransform(refImpedance, z0FixCal, refImpedance, myS4P2);

            }
            catch
            {
                // The original exception and its details are not passed on; only this fixed
                // message remains. The outputs and ref values may already be partly overwritten
                // when this is thrown.
                throw new CalException("BaseCal.NE Type G Expanded Thru+Refl Exception");
            }
        }
        #endregion
    }
}
