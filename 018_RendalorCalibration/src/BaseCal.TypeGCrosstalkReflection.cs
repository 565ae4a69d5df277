using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using NMath = CenterSpace.NMath;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
    #region Network Extraction

        #region Network Extraction Type G
        /// <summary>
        /// Reads the four-port measurement in myS4P_in and writes the fixture terms into myS8P_out
        /// by index, from 0 to num_freqpoints - 1, so every output term it sets must already hold
        /// at least that many points. networks supplies the reflect description, the inner-plane
        /// impedance and the zero-match switch. A length of exactly zero selects auto delay, and
        /// any other value is used directly as the delay of every port. totalFixture_x and
        /// totalFixture_y return the mean fixture delay of each side.
        /// </summary>
        private void NetworkExtractionP_TypeG_Crosstalk_Reflection(IS4PData myS4P_in, IS8PData myS8P_out, IPhaseLocalizedType networks, double length, ref double totalFixture_x, ref double totalFixture_y)
        {
            // Every step, from the first read of the input to the final impedance transform, sits
            // inside this one block. No step is retried, and the output is written progressively,
            // term group by term group, as each stage finishes.
            try
            {
                // zRef comes from the class's RefImpedance. Like zInner below, it is read only by
                // the final InnerPlaneImpedanceTransform, which runs only when match terms are
                // computed.
                double zRef = RefImpedance;
                // zInner is the inner reference plane impedance taken from networks. It is passed
                // as the third argument of the closing transform and is read nowhere else.
                double zInner = networks.InnerPlaneImpedance;
                // fixture_length serves as both a switch and a value. Zero turns on auto delay.
                // Any other number becomes the NetSimulated delay of all four ports, and so feeds
                // every reflectthru value computed below.
                double fixture_length = length;
                // lenghthInSec is the reflect's own delay. In auto mode it is subtracted from each
                // halved group delay, and it is added back, doubled, into every reflectthru value
                // passed to the Setup and training calls.
                double lenghthInSec = networks.Reflect.LenghthInSec;
                // magnitude, lineLoss and refFreq feed only CalculateGammaX. They have no effect
                // when the reflect comes from an S1P file.
                double magnitude = networks.Reflect.Magnitude;
                double lineLoss = networks.Reflect.LossModel.LineLoss;
                double refFreq = networks.Reflect.LossModel.RefFrequency;
                // ref_length is doubled into physical_offset before CalculateGammaX. Like the loss
                // values, it is ignored in the S1P branch.
                double ref_length = networks.Reflect.Length;
                // zeroMatchTerms decides two things later. It chooses whether the eight reflection
                // outputs are computed or set to zero, and whether the impedance transform runs at
                // the end.
                bool zeroMatchTerms = networks.ZeroMatchTerms;

                // The frequency list is copied because findFreq takes it by ref. The input's own
                // list is left untouched.
                List<double> myFreq = new List<double>(myS4P_in.FreqList);
                // num_freqpoints comes from NumPoints rather than from the list's Count. Every
                // loop, allocation and index below relies on it, so FreqList and each input S
                // array must hold at least this many entries.
                int num_freqpoints = myS4P_in.NumPoints;
                // These four flags are passed unchanged to every MakeOverRangeData call. isS11flag
                // alone is reused later as the selector handed to rootUnhopPhase_typeG_Expanded.
                bool isS11flag = true;
                bool isS22flag = true;
                bool isS33flag = true;
                bool isS44flag = true;

                // This assumes evenly spaced frequency points. A single point divides by zero,
                // giving an infinite or NaN step with no exception. An empty list fails on index
                // -1, which the catch below turns into a CalException.
                double delta_freq = (myS4P_in.FreqList[num_freqpoints - 1] - myS4P_in.FreqList[0]) / (num_freqpoints - 1);
                // Worked example: 1000 points from 10e6 to 10e9 Hz give delta_freq = (10e9 - 10e6)
                // / 999 = 10e6 Hz, so inverse_delta_freq is 1e-7 s. The inverse is passed to every
                // MakeFilterCorrelator call, and delta_freq to every Setup call, so all filters
                // share one step.
                double inverse_delta_freq = 1 / delta_freq;

                // lower_freq is an out value of each SetupFilterCorrelator call and is consumed by
                // the MakeFilterCorrelator call right after it. Each Setup and Make pair must
                // therefore stay adjacent, with no other Setup call between them.
                double lower_freq;
                // reflectthru_t1, reflectthru_t2 and reflectthru_t are reused for many paths. Each
                // one is assigned just before the Setup and training calls of one path, so no
                // value is meant to carry from one path to the next.
                double reflectthru_t1;
                double reflectthru_t2;
                double reflectthru_t;
                // physical_offset is assigned only in the model branch of the gamma selection,
                // where it is the doubled reflect length.
                double physical_offset;
                // The four NetSimulated values are one-way delays: x_1 and x_2 belong to measured
                // ports 1 and 2, y_1 and y_2 to ports 3 and 4. Both branches of the length test
                // assign all four before any of them is read.
                double NetSimulated_x_1;
                double NetSimulated_x_2;
                double NetSimulated_y_1;
                double NetSimulated_y_2;

                // The center frequency is the midpoint of the band. findFreq locates the point
                // used to compare each reflection with gamma.
                double center_freq = (myFreq[0] + myFreq[num_freqpoints - 1]) / 2;

                // Example: a band from 10e6 to 10e9 Hz gives center_freq = 5.005e9. centerIndex
                // indexes the measured grid, so it must be shifted by num_overrange_pts_low before
                // it indexes an overranged array, as each ratio line below does.
                int centerIndex = findFreq(center_freq, ref myFreq);


                // convertToDegrees is set only in the auto-delay branch. dblOffset is set afresh
                // before each unhop call in the two unhop loops.
                bool convertToDegrees;
                double dblOffset;


                // The input terms are copied point by point into lists. This gives writeBuffer and
                // the later steps a fixed snapshot of the measured data.
                List<NMath.Core.FloatComplex> fixA_S11_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                // The fixA lists hold FloatComplex, the same element type the input uses. The
                // constructor argument is only a capacity, so the lists start empty and are filled
                // by Add.
                List<NMath.Core.FloatComplex> fixA_S12_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S21_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S22_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S31_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S13_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S32_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S23_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);


                // This pass copies S11, S12, S21, S22 and the four terms that link ports 1 and 2
                // with port 3. The next pass copies S33 and every term that involves port 4.
                for (int i = 0; i < num_freqpoints; i++)
                {
                    fixA_S11_sa.Add(myS4P_in.S11[i]);
                    fixA_S12_sa.Add(myS4P_in.S12[i]);
                    fixA_S21_sa.Add(myS4P_in.S21[i]);
                    fixA_S22_sa.Add(myS4P_in.S22[i]);
                    fixA_S31_sa.Add(myS4P_in.S31[i]);
                    fixA_S13_sa.Add(myS4P_in.S13[i]);
                    fixA_S32_sa.Add(myS4P_in.S32[i]);
                    fixA_S23_sa.Add(myS4P_in.S23[i]);
                }

                // Each raw input term is dumped under a fixed name before any processing, so later
                // dumps can be compared against the data exactly as it was read.
                writeBuffer("InputS11", fixA_S11_sa);
                writeBuffer("InputS12", fixA_S12_sa);
                writeBuffer("InputS21", fixA_S21_sa);
                writeBuffer("InputS22", fixA_S22_sa);
                writeBuffer("InputS31", fixA_S31_sa);
                writeBuffer("InputS13", fixA_S13_sa);
                writeBuffer("InputS32", fixA_S32_sa);
                writeBuffer("InputS23", fixA_S23_sa);

                List<NMath.Core.FloatComplex> fixA_S33_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S34_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S43_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S44_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S41_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S14_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S42_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);
                List<NMath.Core.FloatComplex> fixA_S24_sa = new List<NMath.Core.FloatComplex>(num_freqpoints);


                // The second pass fills eight more lists the same way, giving one list for each of
                // the sixteen measured terms.
                for (int i = 0; i < num_freqpoints; i++)
                {
                    fixA_S33_sa.Add(myS4P_in.S33[i]);
                    fixA_S34_sa.Add(myS4P_in.S34[i]);
                    fixA_S43_sa.Add(myS4P_in.S43[i]);
                    fixA_S44_sa.Add(myS4P_in.S44[i]);
                    fixA_S41_sa.Add(myS4P_in.S41[i]);
                    fixA_S14_sa.Add(myS4P_in.S14[i]);
                    fixA_S42_sa.Add(myS4P_in.S42[i]);
                    fixA_S24_sa.Add(myS4P_in.S24[i]);
                }

                // These dump names follow the same Input prefix as the first eight, one per
                // measured term.
                writeBuffer("InputS33", fixA_S33_sa);
                writeBuffer("InputS34", fixA_S34_sa);
                writeBuffer("InputS43", fixA_S43_sa);
                writeBuffer("InputS44", fixA_S44_sa);
                writeBuffer("InputS41", fixA_S41_sa);
                writeBuffer("InputS14", fixA_S14_sa);
                writeBuffer("InputS42", fixA_S42_sa);
                writeBuffer("InputS24", fixA_S24_sa);

                // STEP 2a: Determine overlap frequencies

                double XL;
                double XH;

                // CalculateWeightedAverageHalves takes one reflection and the measured frequency
                // list, and returns XL and XH through out parameters. It is called once for each
                // of the four reflections and never on a transmission or crosstalk term.
                CalculateWeightedAverageHalves(fixA_S11_sa, myFreq, out XL, out XH);

                double XL_s22;
                double XH_s22;

                // The S22 pair is computed from its own data, independently of the S11 result.
                CalculateWeightedAverageHalves(fixA_S22_sa, myFreq, out XL_s22, out XH_s22);

                double XL_s33;
                double XH_s33;

                CalculateWeightedAverageHalves(fixA_S33_sa, myFreq, out XL_s33, out XH_s33);

                double XL_s44;
                double XH_s44;

                CalculateWeightedAverageHalves(fixA_S44_sa, myFreq, out XL_s44, out XH_s44);

                // Each of the four reflections gives its own XL and XH. The overrange and fitting
                // zones are derived from their plain average, so all sixteen paths share one
                // extension.
                double XL_avg = (XL + XL_s22 + XL_s33 + XL_s44) / 4.0;
                // Example: XL values of 0.20, 0.30, 0.25 and 0.25 average to 0.25. Each reflection
                // counts equally, whatever its size or quality.
                double XH_avg = (XH + XH_s22 + XH_s33 + XH_s44) / 4.0;

                // Each pair is packed into one complex value only so that it can be written to the
                // buffer as real and imaginary parts. Element 4 holds the averages.
                NMath.Core.DoubleComplex[] cplxXLXHAvg = new NMath.Core.DoubleComplex[5];
                // Indices 0 to 3 hold the pairs for S11, S22, S33 and S44, in that order.
                cplxXLXHAvg[0] = new NMath.Core.DoubleComplex(XL, XH);
                cplxXLXHAvg[1] = new NMath.Core.DoubleComplex(XL_s22, XH_s22);
                cplxXLXHAvg[2] = new NMath.Core.DoubleComplex(XL_s33, XH_s33);
                cplxXLXHAvg[3] = new NMath.Core.DoubleComplex(XL_s44, XH_s44);
                cplxXLXHAvg[4] = new NMath.Core.DoubleComplex(XL_avg, XH_avg);
                // The dump records the four individual pairs next to their average, so a single
                // outlying port can be spotted.
                writeBuffer("XL_XH_s11_s22_s33_s44_avg", cplxXLXHAvg);

                // Step 2b: Calculate minimum overrange needed
                double lowOverrangeMultiplier;
                double highOverrangeMultiplier;

                // Only the averaged pair goes in, so one low and one high multiplier serve the
                // whole measurement. lowOverrangeMultiplier is later reassigned by every Setup
                // call, while highOverrangeMultiplier keeps this value to the end.
                CalculateOverRangeMultBeforeAfter(XL_avg, XH_avg, out lowOverrangeMultiplier, out highOverrangeMultiplier);

                // The cast truncates toward zero. For example, a multiplier of 0.1234 with 1000
                // points yields 123 extra points, not 123.4.
                int num_overrange_pts_low = (int)(lowOverrangeMultiplier * num_freqpoints);       // Number of overrange pts at low freq range
                // The high count follows the same truncation. The two counts can therefore differ,
                // and the measured block need not sit in the middle of the overranged array.
                int num_overrange_pts_high = (int)(highOverrangeMultiplier * num_freqpoints);       // Number of over range point at high range
                                                                                                    // Step 2c: Find upper and lower optimal network overlap frequencies

                double fittingLow;
                double fittingHigh;
                // The fitting zone comes from the same averaged pair. Every overranged term and
                // every training signal is therefore fitted over the same index range.
                CalculateFittingZoneMultBeforeAfter(XL_avg, XH_avg, out fittingLow, out fittingHigh);

                // Math.Round uses round-half-to-even by default, so 0.5 * 1001 = 500.5 rounds to
                // 500.
                int start_fit_index = (int)Math.Round(fittingLow * num_freqpoints);
                // Example: fittingLow of 0.1 and fittingHigh of 0.9 with 1000 points give
                // start_fit_index 100 and end_fit_index 900. Both indices go unchanged to every
                // MakeOverRangeData and MakeOverRangeTrainingSignal call.
                int end_fit_index = (int)Math.Round(fittingHigh * num_freqpoints);

                NMath.Core.DoubleComplex[] overRangeFittingZone = new NMath.Core.DoubleComplex[2];
                overRangeFittingZone[0] = new NMath.Core.DoubleComplex(lowOverrangeMultiplier, highOverrangeMultiplier);
                overRangeFittingZone[1] = new NMath.Core.DoubleComplex(fittingLow, fittingHigh);
                // Index 0 records the step 2b multipliers before any Setup call overwrites
                // lowOverrangeMultiplier. Index 1 records the two fitting fractions.
                writeBuffer("OverRange_FittingZone_MultBeforeAfter", overRangeFittingZone);

                // Every overranged array has totalNumPoints elements: the low extra points, then
                // the measured points, then the high extra points.
                int num_total_overrange_pts = num_overrange_pts_low + num_overrange_pts_high;
                // Example: 1000 measured points with 123 low and 77 high extra points give 1200.
                // Measured point i then sits at index 123 + i of each overranged array.
                int totalNumPoints = num_freqpoints + num_total_overrange_pts;

                // high_freq_2nd_del is the last measured frequency, and only the next line reads
                // it.
                double high_freq_2nd_del = myFreq[num_freqpoints - 1];  // second delta high frequency measured
                // Worked example: last measured frequency 20e9, 1000 points and 200 overrange
                // points in total give 20e9 * (1000 + 100) / 1000 = 22e9. The upper frequency used
                // for every filter is twice that, 44e9.
                double delta_freq_overrange = high_freq_2nd_del * (num_freqpoints + num_total_overrange_pts / 2.0) / num_freqpoints;
                // The formula adds half of the total overrange count rather than
                // num_overrange_pts_high. The result therefore does not depend on how the extra
                // points are split between the two ends.
                double high_end_reflect_thru_air_freq = 2.0 * delta_freq_overrange;
                // In the S1P branch, Interp_extrap_SxP fills this preallocated list. In the other
                // branch, the list is replaced by the one CalculateGammaX returns.
                List<NMath.Core.DoubleComplex> complexGammaX = new List<NMath.Core.DoubleComplex>(num_freqpoints);

                // Every selection other than USE_S1P_FILE takes the model branch, which builds
                // gamma from the magnitude and loss values read above.
                if ((networks.Reflect.ReflectSelectionSettings.ReflectSelection).Equals(NtwkExtractionLineReflectType.USE_S1P_FILE))
                {
                    // The S1P data is read through the settings object, and only in this branch.
                    var sOneP = networks.Reflect.ReflectSelectionSettings.GetS1PData();
                    // The S1P frequencies and S11 go in with myFreq as the target frequency list,
                    // and the result is written into complexGammaX.
                    Interp_extrap_SxP(sOneP.FreqList, sOneP.S11, complexGammaX, myFreq);
                }
                else
                {
                    // The reflect length and its delay are doubled because the reflect is seen on
                    // a round trip.
                    physical_offset = 2.0 * ref_length;
                    // Example: lenghthInSec of 50e-12 s gives reflectthru_t2 = 100e-12 s here.
                    // This value serves only CalculateGammaX; reflectthru_t2 is reassigned before
                    // any filter reads it.
                    reflectthru_t2 = 2.0 * lenghthInSec;

                    // CalculateGammaX returns a new list indexed like myFreq, and it replaces the
                    // list allocated above.
                    complexGammaX = CalculateGammaX(magnitude, lineLoss, refFreq, physical_offset, reflectthru_t2, myFreq);
                }

                // complexGammaX has the measured point count, so it lines up with the filtered
                // results and not with the overranged arrays.
                writeBuffer("Reflect_GammaX", complexGammaX);

                // The unwrapped phase lists are assigned only in the auto-delay branch and are
                // read only inside it.
                List<double> unwrappedPhaseS11;
                List<double> unwrappedPhaseS22;
                List<double> unwrappedPhaseS33;
                List<double> unwrappedPhaseS44;

                // Equals(0) matches only exactly zero. Any other length, however small, skips auto
                // delay and is used directly as the fixture delay on all four ports.
                if (fixture_length.Equals(0)) // if want to leave the length out.
                {
                    convertToDegrees = false;
                    // Each phase list holds one angle per measured point, in the same order as
                    // myFreq.
                    List<double> phaseS11 = new List<double>();
                    List<double> phaseS22 = new List<double>();
                    List<double> phaseS33 = new List<double>();
                    List<double> phaseS44 = new List<double>();
                    // Only the four reflection terms contribute to the auto delay. No transmission
                    // or crosstalk phase is read here.
                    for (int i = 0; i < num_freqpoints; i++)
                    {
                        // Arg returns the angle of a complex value within one turn. Successive
                        // points can therefore jump by nearly 2 pi where the phase wraps.
                        phaseS11.Add(NMath.Core.NMathFunctions.Arg(fixA_S11_sa[i])); //Arg(S11x);
                        phaseS22.Add(NMath.Core.NMathFunctions.Arg(fixA_S22_sa[i])); //Arg(S22x);
                        phaseS33.Add(NMath.Core.NMathFunctions.Arg(fixA_S33_sa[i])); //Arg(S33x);
                        phaseS44.Add(NMath.Core.NMathFunctions.Arg(fixA_S44_sa[i])); //Arg(S44x);
                    }

                    // The phases are unwrapped with a jump threshold of pi before the delay fit,
                    // so the wrap at ±pi does not distort the slope.
                    unwrappedPhaseS11 = unwrap(phaseS11, Math.PI);
                    // Each port is unwrapped on its own list, so a wrap on one port has no effect
                    // on another.
                    unwrappedPhaseS22 = unwrap(phaseS22, Math.PI);
                    unwrappedPhaseS33 = unwrap(phaseS33, Math.PI);
                    unwrappedPhaseS44 = unwrap(phaseS44, Math.PI);

                    // convertToDegrees is false, so the phases are passed in radians.
                    double groupDelayS11 = GetAutoDelay(myFreq, unwrappedPhaseS11, convertToDegrees);
                    // Each port's delay is fitted separately from its own reflection phase, so the
                    // four ports can end up with different delays.
                    double groupDelayS22 = GetAutoDelay(myFreq, unwrappedPhaseS22, convertToDegrees);
                    double groupDelayS33 = GetAutoDelay(myFreq, unwrappedPhaseS33, convertToDegrees);
                    double groupDelayS44 = GetAutoDelay(myFreq, unwrappedPhaseS44, convertToDegrees);

                    // The group delay of a reflection covers the path out and back, so it is
                    // halved to give the one-way delay of that port.
                    groupDelayS11 = groupDelayS11 / 2.0;
                    // Example: a fitted group delay of 600e-12 s becomes 300e-12 s for that port.
                    groupDelayS22 = groupDelayS22 / 2.0;
                    groupDelayS33 = groupDelayS33 / 2.0;
                    groupDelayS44 = groupDelayS44 / 2.0;

                    NMath.Core.DoubleComplex[] cplxtestdata = new NMath.Core.DoubleComplex[1];
                    // The two delays are packed as the real and imaginary parts of one complex
                    // value only for the dump. The real part holds the S11 delay and the imaginary
                    // part the S22 delay.
                    cplxtestdata[0] = new NMath.Core.DoubleComplex(groupDelayS11, groupDelayS22);
                    writeBuffer("AutoDelay_S11_S22_Refl", cplxtestdata);

                    // The same one-element array is refilled with the S33 and S44 delays after the
                    // first dump.
                    cplxtestdata[0] = new NMath.Core.DoubleComplex(groupDelayS33, groupDelayS44);
                    writeBuffer("AutoDelay_S33_S44_Refl", cplxtestdata);

                    // should divide by 2 because single delay.
                    NetSimulated_x_1 = groupDelayS11 - lenghthInSec;
                    // Example: a halved S22 delay of 300e-12 s and a lenghthInSec of 50e-12 s give
                    // NetSimulated_x_2 = 250e-12 s. A reflect delay larger than the halved delay
                    // makes the result negative.
                    NetSimulated_x_2 = groupDelayS22 - lenghthInSec;

                    // The y side pairs S33 with y_1 and S44 with y_2, in the same way the x side
                    // pairs S11 and S22.
                    NetSimulated_y_1 = groupDelayS33 - lenghthInSec;
                    NetSimulated_y_2 = groupDelayS44 - lenghthInSec;
                }
                else
                {
                    // lenghthInSec is not subtracted in this branch, so the given length is used
                    // as the fixture delay as it stands, and all four ports share it.
                    NetSimulated_x_1 = fixture_length;
                    NetSimulated_x_2 = fixture_length;

                    NetSimulated_y_1 = fixture_length;
                    NetSimulated_y_2 = fixture_length;
                }

                // Each side's fixture delay is the mean of its two ports. Both ref outputs are set
                // here, before the filtering, so the caller receives them even if a later step
                // throws.
                double Fixture_X = (NetSimulated_x_1 + NetSimulated_x_2) / 2.0;
                // Example: x_1 of 250e-12 s and x_2 of 270e-12 s give Fixture_X = 260e-12 s. In
                // the manual branch both means equal fixture_length.
                double Fixture_Y = (NetSimulated_y_1 + NetSimulated_y_2) / 2.0;
                totalFixture_x = Fixture_X;
                // The caller reads these two values back through ref. They are final at this
                // point, and nothing later in the method changes them.
                totalFixture_y = Fixture_Y;


                // All four flags are reset to true before the reflection extrapolations. For the
                // transmission and crosstalk terms below, only isS11flag changes to false.
                // isS22flag and isS33flag stay true from here.
                isS11flag = true;
                isS44flag = true;
                isS22flag = true;
                isS33flag = true;
                // Each overranged array is allocated at full size and handed to MakeOverRangeData,
                // which fills it in place.
                NMath.Core.DoubleComplex[] s11WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                // Every overranged array is sized totalNumPoints and filled by MakeOverRangeData
                // using the same fitting indices.
                MakeOverRangeData(fixA_S11_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s11WithOverrange);
                // The reflection dumps show the full extended arrays, with both overrange ends
                // included.
                writeBuffer("Reflect_S11withExtrapOverrange", s11WithOverrange);

                NMath.Core.DoubleComplex[] s22WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S22_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s22WithOverrange);
                writeBuffer("Reflect_S22withExtrapOverrange", s22WithOverrange);

                NMath.Core.DoubleComplex[] s33WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S33_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s33WithOverrange);
                writeBuffer("Reflect_S33withExtrapOverrange", s33WithOverrange);

                NMath.Core.DoubleComplex[] s44WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S44_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s44WithOverrange);
                writeBuffer("Reflect_S44withExtrapOverrange", s44WithOverrange);



                // All twelve off-diagonal terms share these flag values: isS11flag false, the rest
                // true.
                isS11flag = false;
                // isS44flag is set to true although it already is, so all twelve calls below pass
                // false, true, true and true.
                isS44flag = true;
                // Every off-diagonal term is extended here, before any filtering, because the
                // filter stages further down take only the overranged arrays.
                NMath.Core.DoubleComplex[] s21WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S21_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s21WithOverrange);
                writeBuffer("Reflect_S21withExtrapOverrange", s21WithOverrange);

                NMath.Core.DoubleComplex[] s12WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S12_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s12WithOverrange);
                writeBuffer("Reflect_S12withExtrapOverrange", s12WithOverrange);

                NMath.Core.DoubleComplex[] s43WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S43_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s43WithOverrange);
                writeBuffer("Reflect_S43withExtrapOverrange", s43WithOverrange);

                NMath.Core.DoubleComplex[] s34WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S34_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s34WithOverrange);
                writeBuffer("Reflect_S34withExtrapOverrange", s34WithOverrange);

                // S31, S13, S41, S14, S32, S23, S42 and S24 link the two sides. They are extended
                // the same way, and later feed both the FEXT crosstalk outputs and the NEXT
                // outputs.
                NMath.Core.DoubleComplex[] s31WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S31_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s31WithOverrange);
                writeBuffer("Reflect_S31withExtrapOverrange", s31WithOverrange);

                NMath.Core.DoubleComplex[] s13WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S13_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s13WithOverrange);
                writeBuffer("Reflect_S13withExtrapOverrange", s13WithOverrange);

                NMath.Core.DoubleComplex[] s41WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S41_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s41WithOverrange);
                writeBuffer("Reflect_S41withExtrapOverrange", s41WithOverrange);

                NMath.Core.DoubleComplex[] s14WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S14_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s14WithOverrange);
                writeBuffer("Reflect_S14withExtrapOverrange", s14WithOverrange);

                NMath.Core.DoubleComplex[] s32WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S32_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s32WithOverrange);
                writeBuffer("Reflect_S32withExtrapOverrange", s32WithOverrange);

                NMath.Core.DoubleComplex[] s23WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S23_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s23WithOverrange);
                writeBuffer("Reflect_S23withExtrapOverrange", s23WithOverrange);

                NMath.Core.DoubleComplex[] s42WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S42_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s42WithOverrange);
                writeBuffer("Reflect_S42withExtrapOverrange", s42WithOverrange);

                NMath.Core.DoubleComplex[] s24WithOverrange = new NMath.Core.DoubleComplex[totalNumPoints];
                MakeOverRangeData(fixA_S24_sa, myFreq, isS11flag, isS22flag, isS33flag, isS44flag, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, s24WithOverrange);
                writeBuffer("Reflect_S24withExtrapOverrange", s24WithOverrange);


                // STEP 5: FILTER CORRELATION
                // Training signal filter reference plane = 0

                int numPoints = num_freqpoints;

                // S11
                reflectthru_t1 = 2.0 * NetSimulated_x_1 + 2.0 * lenghthInSec;
                // The overranged arrays carry num_overrange_pts_low extra points at the front, so
                // the center index is shifted by that count. complexGammaX holds only the measured
                // points and is indexed without the shift. If gamma is zero at the center, the
                // ratio is infinite.
                double ratio = NMath.Core.NMathFunctions.Abs(s11WithOverrange[num_overrange_pts_low + centerIndex] / complexGammaX[centerIndex]);
                // lowOverrangeMultiplier is overwritten here, and every later PhaseLocalizeData
                // call uses this new value rather than the one from step 2b. num_overrange_pts_low
                // and num_overrange_pts_high still hold the counts from step 2b. Each Setup call
                // must therefore stay right before the filtering that belongs to it.
                SetupFilterCorrelator_Transmission_Reflection(reflectthru_t1, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);

                // The transmission and FEXT filters are sized to the measured point count. The
                // outer and inner reflection filters and the NEXT filters below are sized to
                // totalNumPoints. PhaseLocalizeData receives both sizes.
                NMath.Core.DoubleComplex[] filterCorrelator_port1 = new NMath.Core.DoubleComplex[numPoints];

                // lower_freq from the Setup call and the shared upper frequency bound this filter,
                // and the array is filled in place at the measured point count.
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_port1);
                writeBuffer("FilterCorrelator_Port1", filterCorrelator_port1);

                // The full-size training signal is what passes through PhaseLocalizeData. The
                // trimmed list, with numPoints entries, is the reference the filtered copy is
                // compared against.
                NMath.Core.DoubleComplex[] trainingSignalT1 = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalT1 = new List<NMath.Core.DoubleComplex>(numPoints);

                // The training signal is built on the same overranged grid as the data. The
                // trimmed copy keeps only the measured points, for the ratio correction.
                MakeOverRangeTrainingSignal(reflectthru_t1, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalT1, trimmedTrainingSignalT1);

                // The dumps show the training signal both on the overranged grid and trimmed to
                // the measured points.
                writeBuffer("trainingSignalT_Port1", trainingSignalT1);
                writeBuffer("trimmed_trainingSignalT_Port1", trimmedTrainingSignalT1);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalT1 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The training signal is passed through the same filter as the measurement, so its
                // distortion can be divided out below.
                convolvedTrainingSignalT1 = PhaseLocalizeData(trainingSignalT1, filterCorrelator_port1, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("convolved_trainingSignalT_Port1", convolvedTrainingSignalT1);

                List<NMath.Core.DoubleComplex> measuredIL1Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S11 passes through the same filter with the same
                // lowOverrangeMultiplier as its training signal. The two results therefore line up
                // point for point for the ratio step.
                measuredIL1Convolved = PhaseLocalizeData(s11WithOverrange, filterCorrelator_port1, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("IL1_convolved", measuredIL1Convolved);

                // The measured response is corrected by the ratio between the ideal training
                // signal and the same signal after filtering. This removes the filter's own
                // distortion before the division by gamma.
                ApplyTrainingSignalRatio(trimmedTrainingSignalT1, convolvedTrainingSignalT1, ref measuredIL1Convolved);

                // measuredIL1Convolved is passed by ref, so this dump shows whatever list the
                // training step left in the variable.
                writeBuffer("IL1_convolved_trained", measuredIL1Convolved);

                List<NMath.Core.DoubleComplex> ans_IL1 = new List<NMath.Core.DoubleComplex>(numPoints);
                // Dividing by the reflect's gamma at each point removes the reflect standard from
                // the measured path.
                ans_IL1 = ListDivide(measuredIL1Convolved, complexGammaX);

                // ans_IL1 becomes element 0, the upper-left entry, of each frequency's 2x2 matrix
                // in the root step.
                writeBuffer("ans_IL1", ans_IL1);

                // S22
                reflectthru_t2 = 2.0 * NetSimulated_x_2 + 2.0 * lenghthInSec;
                // Example: |S22| of 0.4 and |gamma| of 0.8 at the center point give a ratio of
                // 0.5, which goes into the port 2 filter setup.
                ratio = NMath.Core.NMathFunctions.Abs(s22WithOverrange[num_overrange_pts_low + centerIndex] / complexGammaX[centerIndex]);
                // This call overwrites the lower_freq and lowOverrangeMultiplier set for port 1.
                // The port 1 filter and results are already final, so nothing below reads the old
                // values.
                SetupFilterCorrelator_Transmission_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);

                // Port 2 gets its own filter array rather than reusing port 1's, because its delay
                // and ratio can differ.
                NMath.Core.DoubleComplex[] filterCorrelator_port2 = new NMath.Core.DoubleComplex[numPoints];
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_port2);
                writeBuffer("FilterCorrelator_Port2", filterCorrelator_port2);

                NMath.Core.DoubleComplex[] trainingSignalT2 = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalT2 = new List<NMath.Core.DoubleComplex>(numPoints);

                MakeOverRangeTrainingSignal(reflectthru_t2, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalT2, trimmedTrainingSignalT2);

                writeBuffer("trainingSignalT_Port2", trainingSignalT2);
                writeBuffer("trimmed_trainingSignalT_Port2", trimmedTrainingSignalT2);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalT2 = new List<NMath.Core.DoubleComplex>(numPoints);
                convolvedTrainingSignalT2 = PhaseLocalizeData(trainingSignalT2, filterCorrelator_port2, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("convolved_trainingSignalT_Port2", convolvedTrainingSignalT2);

                List<NMath.Core.DoubleComplex> measuredIL2Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredIL2Convolved = PhaseLocalizeData(s22WithOverrange, filterCorrelator_port2, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("IL2_convolved", measuredIL2Convolved);
                ApplyTrainingSignalRatio(trimmedTrainingSignalT2, convolvedTrainingSignalT2, ref measuredIL2Convolved);

                writeBuffer("IL2_convolved_trained", measuredIL2Convolved);

                List<NMath.Core.DoubleComplex> ans_IL2 = new List<NMath.Core.DoubleComplex>(numPoints);
                // ans_IL2 becomes element 3, the lower-right entry of each matrix.
                ans_IL2 = ListDivide(measuredIL2Convolved, complexGammaX);

                writeBuffer("ans_IL2", ans_IL2);


                // S21
                reflectthru_t = Fixture_X + 2 * lenghthInSec;
                // FEXT filters are set up with a ratio of zero, unlike the reflection paths, which
                // use the magnitude ratio at the center frequency.
                ratio = 0;

                // The FEXT delay adds Fixture_X once, while the reflection paths add twice a port
                // delay. Example: Fixture_X of 260e-12 s and lenghthInSec of 50e-12 s give 360e-12
                // s here, against 2 * 250e-12 + 2 * 50e-12 = 600e-12 s for port 1.
                SetupFilterCorrelator_FEXT_Reflection(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);

                // filterCorrelator_F_x is built once and reused for S21, S12 and the four x-side
                // crosstalk terms further down.
                NMath.Core.DoubleComplex[] filterCorrelator_F_x = new NMath.Core.DoubleComplex[numPoints];
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_F_x);
                writeBuffer("FilterCorrelator_F_x", filterCorrelator_F_x);

                NMath.Core.DoubleComplex[] trainingSignalF_x = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalF_x = new List<NMath.Core.DoubleComplex>(numPoints);
                MakeOverRangeTrainingSignal(reflectthru_t, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalF_x, trimmedTrainingSignalF_x);

                writeBuffer("trainingSignalF_x", trainingSignalF_x);
                writeBuffer("trimmed_trainingSignalF_x", trimmedTrainingSignalF_x);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalF_x = new List<NMath.Core.DoubleComplex>(numPoints);
                // The F_x training signal is filtered once, and its trimmed and filtered pair
                // serves both transmission directions.
                convolvedTrainingSignalF_x = PhaseLocalizeData(trainingSignalF_x, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("convolved_trainingSignalF_x", convolvedTrainingSignalF_x);

                List<NMath.Core.DoubleComplex> measuredF1Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The forward transmission S21 gives F1, which becomes element 1, the upper-right
                // entry of the matrix.
                measuredF1Convolved = PhaseLocalizeData(s21WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("F1_convolved", measuredF1Convolved);
                ApplyTrainingSignalRatio(trimmedTrainingSignalF_x, convolvedTrainingSignalF_x, ref measuredF1Convolved);

                writeBuffer("F1_convolved_trained", measuredF1Convolved);

                List<NMath.Core.DoubleComplex> ans_F1 = new List<NMath.Core.DoubleComplex>(numPoints);
                ans_F1 = ListDivide(measuredF1Convolved, complexGammaX);

                writeBuffer("ans_F1", ans_F1);

                // S12 reuses the filter, training signal and trained ratio built for S21, so both
                // directions see identical filtering.
                List<NMath.Core.DoubleComplex> measuredF2Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // S12 gives F2, which becomes element 2, the lower-left entry of the matrix.
                measuredF2Convolved = PhaseLocalizeData(s12WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("F2_convolved", measuredF2Convolved);
                // The S21 training pair is applied again unchanged, so S12 receives exactly the
                // same correction as S21.
                ApplyTrainingSignalRatio(trimmedTrainingSignalF_x, convolvedTrainingSignalF_x, ref measuredF2Convolved);

                writeBuffer("F2_convolved_trained", measuredF2Convolved);

                List<NMath.Core.DoubleComplex> ans_F2 = new List<NMath.Core.DoubleComplex>(numPoints);
                // Both transmission directions are divided by the same gamma list as the
                // reflections, so all four matrix entries carry the same normalization.
                ans_F2 = ListDivide(measuredF2Convolved, complexGammaX);

                writeBuffer("ans_F2", ans_F2);

                // STEP 5c/d: Root Selection
                List<bool> _isg_neg = new List<bool>();
                // _isg_neg and _g_code1 collect root-choice state across the loop, and _strMessage
                // and _strWarningLog collect its text. All four start empty here and are printed
                // once after the loop.
                List<int> _g_code1 = new List<int>();
                // The four root lists grow by one entry per frequency, in frequency order.
                // root_s21p is also passed to rootChoice_typeG_Expanded, which at point i sees
                // only the roots chosen for points 0 to i-1, because the current root is appended
                // after the call.
                List<NMath.Core.DoubleComplex> root_s21p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s23p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s41p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s43p = new List<NMath.Core.DoubleComplex>(numPoints);
                // These matrix lists keep each intermediate for the diagnostic printouts after the
                // loop. None of them feeds a fixture term.
                List<NMath.Core.DoubleComplexMatrix> BBAfterEigSqrt_x = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> Cinv_x = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> XTimesI_x = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> RootList_x = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<string> _strMessage = new List<string>();
                List<string> _strWarningLog = new List<string>();

                // Each frequency point is solved on its own, apart from the history the root
                // choice carries over from earlier points.
                for (int i = 0; i < numPoints; i++)
                {
                    // STEP 5b: Compute CinvX matrix

                    int rowCount = 2;
                    int colCount = 2;
                    // The four entries are read at the same index i, so the four ans lists must
                    // each hold at least numPoints values.
                    NMath.Core.DoubleComplex[] elements = new NMath.Core.DoubleComplex[4];
                    elements[0] = ans_IL1[i];
                    elements[1] = ans_F1[i];
                    elements[2] = ans_F2[i];
                    elements[3] = ans_IL2[i];

                    // Row-major storage gives [[IL1, F1], [F2, IL2]] at each frequency. The
                    // reflections sit on the diagonal and the two transmission directions sit off
                    // it. The root's element positions further down depend on this layout.
                    NMath.Core.DoubleComplexMatrix CinvX = new NMath.Core.DoubleComplexMatrix(rowCount, colCount, elements, NMath.Core.StorageType.RowMajor);
                    NMath.Core.DoubleComplex I = new NMath.Core.DoubleComplex(0, 1);
                    // Ctest2 receives the chosen root through an out parameter. BBtest and Ctest
                    // are overwritten by the eigSQRT_1 calls below.
                    NMath.Core.DoubleComplexMatrix BBtest = new NMath.Core.DoubleComplexMatrix(2, 2);
                    NMath.Core.DoubleComplexMatrix Ctest = new NMath.Core.DoubleComplexMatrix(2, 2);
                    NMath.Core.DoubleComplexMatrix Ctest2 = new NMath.Core.DoubleComplexMatrix(2, 2);
                    // eigSQRT_1 gives one square root of the 2x2 matrix. Both it and the rotated
                    // root below are kept for the choice and for the diagnostic dumps.
                    eigSQRT_1(CinvX, out BBtest);
                    // The diagnostic lists get new matrix objects built from the candidates, so
                    // later changes to the loop variables do not show up in the printouts.
                    BBAfterEigSqrt_x.Add(new NMath.Core.DoubleComplexMatrix(BBtest));
                    // The square root of the negated matrix is multiplied by i below. If B squared
                    // equals -CinvX, then (iB) squared equals -B squared, which is CinvX. That
                    // gives a second square root of the same matrix, and rootChoice_typeG_Expanded
                    // chooses between it and BBtest.
                    eigSQRT_1(-CinvX, out Ctest);
                    Cinv_x.Add(new NMath.Core.DoubleComplexMatrix(Ctest));
                    Ctest = I * Ctest;
                    XTimesI_x.Add(new NMath.Core.DoubleComplexMatrix(Ctest));

                    // STEP 5c: Root selection
                    rootChoice_typeG_Expanded(i, myFreq, BBtest, Ctest, out Ctest2, _strMessage, _strWarningLog, _isg_neg, _g_code1, root_s21p, false);
                    // The chosen matrix, not either candidate, supplies all four root terms below.
                    RootList_x.Add(new NMath.Core.DoubleComplexMatrix(Ctest2));

                    // add selected roots to main root list
                    root_s21p.Add(new NMath.Core.DoubleComplex(Ctest2[0, 0].Real, Ctest2[0, 0].Imag));
                    // The first row of the root gives S21 on the diagonal and S23 off it, and the
                    // second row gives S41 off the diagonal and S43 on it. The matrix layout above
                    // fixes this mapping.
                    root_s23p.Add(new NMath.Core.DoubleComplex(Ctest2[0, 1].Real, Ctest2[0, 1].Imag));
                    root_s41p.Add(new NMath.Core.DoubleComplex(Ctest2[1, 0].Real, Ctest2[1, 0].Imag));
                    root_s43p.Add(new NMath.Core.DoubleComplex(Ctest2[1, 1].Real, Ctest2[1, 1].Imag));

                }

                // PrintGRootChoice receives the messages, warnings and codes gathered over all
                // points.
                PrintGRootChoice("RootSquareGChoice_x", _strMessage, _strWarningLog, _g_code1);
                writeBuffer("BBAfterEigSqrt_x", BBAfterEigSqrt_x);
                // The printouts are given num_freqpoints, which equals numPoints, so each list
                // holds one matrix per point.
                PrintMatrix2By2("PLocBBAfterEigSqrt_x", num_freqpoints, BBAfterEigSqrt_x);
                PrintMatrix2By2("PLocxBBAfterEigSqrt_x", num_freqpoints, Cinv_x);
                PrintMatrix2By2("PLocXBBMultMyI_x", num_freqpoints, XTimesI_x);
                PrintMatrix2By2("PLocRootList_x", num_freqpoints, RootList_x);
                writeBuffer("root_s21p", root_s21p);
                writeBuffer("root_s23p", root_s23p);
                writeBuffer("root_s41p", root_s41p);
                writeBuffer("root_s43p", root_s43p);


                // The empty lists here are replaced by the lists the unwrap calls return.
                List<double> x21p_unwrap = new List<double>();
                List<double> x23p_unwrap = new List<double>();
                List<double> x41p_unwrap = new List<double>();
                List<double> x43p_unwrap = new List<double>();

                //   SPLIT INTO INDEPENDENT SETS (56, 78, 57, 68) FIXED fitted S against unwrapped roots
                x21p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s21p);
                // Each unwrap call sees only its own root list, so the four phase tracks are
                // unwrapped independently.
                x23p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s23p);
                x41p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s41p);
                x43p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s43p);

                writeBuffer("x21p_unwrap", x21p_unwrap);
                writeBuffer("x23p_unwrap", x23p_unwrap);
                writeBuffer("x41p_unwrap", x41p_unwrap);
                writeBuffer("x43p_unwrap", x43p_unwrap);

                // The unhop step works point by point on the unwrapped phases and writes back into
                // the same lists. After this loop the x..._unwrap lists hold unhopped phases, as
                // the dump names below show.
                for (int i = 0; i < numPoints; i++)
                {
                    // S21 and S43 are unhopped with the flag false, and S23 and S41 with the flag
                    // true. The first row uses the port 1 delay and the second row the port 2
                    // delay.
                    isS11flag = false;
                    // The diagonal terms S21 and S43 take the flag false, and the off-diagonal
                    // terms take true. The offset follows the row: x_1 for the first row and x_2
                    // for the second.
                    dblOffset = NetSimulated_x_1;
                    x21p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x21p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    // S23 shares S21's row and so its x_1 offset, but it takes the opposite flag.
                    isS11flag = true;
                    dblOffset = NetSimulated_x_1;
                    x23p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x23p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    isS11flag = true;
                    dblOffset = NetSimulated_x_2;
                    x41p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x41p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    isS11flag = false;
                    dblOffset = NetSimulated_x_2;
                    x43p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x43p_unwrap[i], isS11flag, dblOffset, i, myFreq);
                }

                // The unhop dumps reuse the same lists dumped above as unwrap, and those lists now
                // hold the adjusted values.
                writeBuffer("x21p_unhop", x21p_unwrap);
                writeBuffer("x23p_unhop", x23p_unwrap);
                writeBuffer("x41p_unhop", x41p_unwrap);
                writeBuffer("x43p_unhop", x43p_unwrap);

                //   UNHOP THE GAMMAD
                List<NMath.Core.DoubleComplex> S21_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S23_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S41_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S43_fixture = new List<NMath.Core.DoubleComplex>(numPoints);

                // Each root is rotated to match its adjusted phase, giving the fixture
                // transmission term.
                S21_fixture = rootRotate_typeG_Expanded(root_s21p, x21p_unwrap);
                // Each root list is paired point for point with its adjusted phase list. Both come
                // from the same numPoints points, so they have the same length.
                S23_fixture = rootRotate_typeG_Expanded(root_s23p, x23p_unwrap);
                S41_fixture = rootRotate_typeG_Expanded(root_s41p, x41p_unwrap);
                S43_fixture = rootRotate_typeG_Expanded(root_s43p, x43p_unwrap);

                // These dumps keep double precision, before the narrowing to float that happens
                // when the output is written.
                writeBuffer("S21_fixture", S21_fixture);
                writeBuffer("S23_fixture", S23_fixture);
                writeBuffer("S41_fixture", S41_fixture);
                writeBuffer("S43_fixture", S43_fixture);

                // Output points are written by index, so myS8P_out's arrays must already hold
                // numPoints entries for each term set here.
                for (int i = 0; i < numPoints; i++)
                {
                    // The same value is written to both directions, so the fixture is stored as
                    // reciprocal. Narrowing to float drops the precision beyond single.
                    NMath.Core.FloatComplex parameter = new NMath.Core.FloatComplex((float)S21_fixture[i].Real, (float)S21_fixture[i].Imag);
                    myS8P_out.S21[i] = parameter;
                    myS8P_out.S12[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S23_fixture[i].Real, (float)S23_fixture[i].Imag);
                    myS8P_out.S23[i] = parameter;
                    myS8P_out.S32[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S41_fixture[i].Real, (float)S41_fixture[i].Imag);
                    myS8P_out.S41[i] = parameter;
                    myS8P_out.S14[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S43_fixture[i].Real, (float)S43_fixture[i].Imag);
                    myS8P_out.S43[i] = parameter;
                    myS8P_out.S34[i] = parameter;
                }
                // The four crosstalk lists are replaced below by assignment, so their preset
                // capacity plays no part.
                List<NMath.Core.DoubleComplex> S61_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S25_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S63_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S45_fixture = new List<NMath.Core.DoubleComplex>(numPoints);

                List<NMath.Core.DoubleComplex> measuredF5Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The crosstalk terms reuse the S21 FEXT filter but skip the training ratio. They
                // are only filtered and divided by gamma.
                measuredF5Convolved = PhaseLocalizeData(s31WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                // The F5 to F12 numbering continues after F1 to F4, which were used for the two
                // sides' transmissions.
                writeBuffer("F5_convolved", measuredF5Convolved);

                List<NMath.Core.DoubleComplex> ansF5 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S31 divided by gamma becomes the output's S61 and S16.
                ansF5 = ListDivide(measuredF5Convolved, complexGammaX);
                // S61 and the other crosstalk lists point at the same list as the ans list. They
                // are not copies.
                S61_fixture = ansF5;
                writeBuffer("ans_F5", ansF5);
                writeBuffer("S61_fixture", S61_fixture);

                List<NMath.Core.DoubleComplex> measuredF6Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // This uses the lowOverrangeMultiplier from the x-side FEXT setup, because no
                // Setup call runs between that setup and here.
                measuredF6Convolved = PhaseLocalizeData(s13WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F6_convolved", measuredF6Convolved);

                List<NMath.Core.DoubleComplex> ansF6 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S13 becomes the output's S25 and S52.
                ansF6 = ListDivide(measuredF6Convolved, complexGammaX);
                S25_fixture = ansF6;
                writeBuffer("ans_F6", ansF6);
                writeBuffer("S25_fixture", S25_fixture);

                List<NMath.Core.DoubleComplex> measuredF9Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredF9Convolved = PhaseLocalizeData(s32WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F9_convolved", measuredF9Convolved);

                List<NMath.Core.DoubleComplex> ansF9 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S32 becomes the output's S63 and S36.
                ansF9 = ListDivide(measuredF9Convolved, complexGammaX);
                S63_fixture = ansF9;
                writeBuffer("ans_F9", ansF9);
                writeBuffer("S63_fixture", S63_fixture);

                List<NMath.Core.DoubleComplex> measuredF10Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredF10Convolved = PhaseLocalizeData(s23WithOverrange, filterCorrelator_F_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F10_convolved", measuredF10Convolved);

                List<NMath.Core.DoubleComplex> ansF10 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S23 becomes the output's S45 and S54.
                ansF10 = ListDivide(measuredF10Convolved, complexGammaX);
                S45_fixture = ansF10;

                writeBuffer("ans_F10", ansF10);
                writeBuffer("S45_fixture", S45_fixture);

                // These crosstalk terms are also stored reciprocally.
                for (int i = 0; i < numPoints; i++)
                {
                    NMath.Core.FloatComplex parameter = new NMath.Core.FloatComplex((float)S61_fixture[i].Real, (float)S61_fixture[i].Imag);
                    myS8P_out.S61[i] = parameter;
                    myS8P_out.S16[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S25_fixture[i].Real, (float)S25_fixture[i].Imag);
                    myS8P_out.S25[i] = parameter;
                    myS8P_out.S52[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S63_fixture[i].Real, (float)S63_fixture[i].Imag);
                    myS8P_out.S63[i] = parameter;
                    myS8P_out.S36[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S45_fixture[i].Real, (float)S45_fixture[i].Imag);
                    myS8P_out.S45[i] = parameter;
                    myS8P_out.S54[i] = parameter;
                }

                // The second side repeats the first side's steps on ports 3 and 4, using the
                // second side's delays.
                reflectthru_t1 = 2.0 * NetSimulated_y_1 + 2.0 * lenghthInSec;
                // The port 3 ratio uses S33 at the shifted center index and the same gamma point
                // as ports 1 and 2.
                ratio = NMath.Core.NMathFunctions.Abs(s33WithOverrange[num_overrange_pts_low + centerIndex] / complexGammaX[centerIndex]);
                // From here until the port 4 setup, lower_freq and lowOverrangeMultiplier belong
                // to port 3.
                SetupFilterCorrelator_Transmission_Reflection(reflectthru_t1, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);
                NMath.Core.DoubleComplex[] filterCorrelator_port3 = new NMath.Core.DoubleComplex[numPoints];
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_port3);
                writeBuffer("FilterCorrelator_Port3", filterCorrelator_port3);

                NMath.Core.DoubleComplex[] trainingSignalT3 = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalT3 = new List<NMath.Core.DoubleComplex>(numPoints);
                MakeOverRangeTrainingSignal(reflectthru_t1, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalT3, trimmedTrainingSignalT3);

                writeBuffer("trainingSignalT_Port3", trainingSignalT3);
                writeBuffer("trimmed_trainingSignalT_Port3", trimmedTrainingSignalT3);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalT3 = new List<NMath.Core.DoubleComplex>(numPoints);
                convolvedTrainingSignalT3 = PhaseLocalizeData(trainingSignalT3, filterCorrelator_port3, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("convolved_trainingSignalT_Port3", convolvedTrainingSignalT3);

                List<NMath.Core.DoubleComplex> measuredIL3Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S33 and its training signal share filterCorrelator_port3 and the
                // same multiplier, just as S11 did on the x side.
                measuredIL3Convolved = PhaseLocalizeData(s33WithOverrange, filterCorrelator_port3, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("IL3_convolved", measuredIL3Convolved);

                ApplyTrainingSignalRatio(trimmedTrainingSignalT3, convolvedTrainingSignalT3, ref measuredIL3Convolved);
                writeBuffer("IL3_convolved_trained", measuredIL3Convolved);

                List<NMath.Core.DoubleComplex> ans_IL3 = new List<NMath.Core.DoubleComplex>(numPoints);
                // ans_IL3 and ans_IL4 fill the diagonal of the y-side matrices.
                ans_IL3 = ListDivide(measuredIL3Convolved, complexGammaX);
                writeBuffer("ans_IL3", ans_IL3);

                reflectthru_t2 = 2.0 * NetSimulated_y_2 + 2.0 * lenghthInSec;
                // Example: |S44| of 0.3 with |gamma| of 0.6 at the center point gives a ratio of
                // 0.5 for the port 4 setup.
                ratio = NMath.Core.NMathFunctions.Abs(s44WithOverrange[num_overrange_pts_low + centerIndex] / complexGammaX[centerIndex]);
                SetupFilterCorrelator_Transmission_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);
                NMath.Core.DoubleComplex[] filterCorrelator_port4 = new NMath.Core.DoubleComplex[numPoints];
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_port4);
                writeBuffer("FilterCorrelator_Port4", filterCorrelator_port4);

                NMath.Core.DoubleComplex[] trainingSignalT4 = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalT4 = new List<NMath.Core.DoubleComplex>(numPoints);
                MakeOverRangeTrainingSignal(reflectthru_t2, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalT4, trimmedTrainingSignalT4);

                writeBuffer("trainingSignalT_Port4", trainingSignalT4);
                writeBuffer("trimmed_trainingSignalT_Port4", trimmedTrainingSignalT4);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalT4 = new List<NMath.Core.DoubleComplex>(numPoints);
                convolvedTrainingSignalT4 = PhaseLocalizeData(trainingSignalT4, filterCorrelator_port4, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("convolved_trainingSignalT_Port4", convolvedTrainingSignalT4);

                List<NMath.Core.DoubleComplex> measuredIL4Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredIL4Convolved = PhaseLocalizeData(s44WithOverrange, filterCorrelator_port4, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("IL4_convolved", measuredIL4Convolved);

                ApplyTrainingSignalRatio(trimmedTrainingSignalT4, convolvedTrainingSignalT4, ref measuredIL4Convolved);

                writeBuffer("IL4_convolved_trained", measuredIL4Convolved);

                List<NMath.Core.DoubleComplex> ans_IL4 = new List<NMath.Core.DoubleComplex>(numPoints);
                ans_IL4 = ListDivide(measuredIL4Convolved, complexGammaX);
                writeBuffer("ans_IL4", ans_IL4);


                // The second side's FEXT filter is built from Fixture_Y. Its
                // lowOverrangeMultiplier is then used for the S43, S34 and the y-side crosstalk
                // filtering.
                reflectthru_t = Fixture_Y + 2.0 * lenghthInSec;   //We REALLY want to deconvolve all but lenghthInSec
                // The y-side FEXT filter also takes a ratio of zero, in the same way as the x
                // side.
                ratio = 0;

                // Example: Fixture_Y of 280e-12 s with lenghthInSec of 50e-12 s gives 380e-12 s.
                // This setup's lowOverrangeMultiplier stays in force through the y-side crosstalk
                // filtering.
                SetupFilterCorrelator_FEXT_Reflection(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, ratio, out lower_freq, out lowOverrangeMultiplier);

                NMath.Core.DoubleComplex[] filterCorrelator_F_y = new NMath.Core.DoubleComplex[numPoints];
                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_F_y);
                writeBuffer("FilterCorrelator_F_y", filterCorrelator_F_y);

                NMath.Core.DoubleComplex[] trainingSignalF_y = new NMath.Core.DoubleComplex[totalNumPoints];
                List<NMath.Core.DoubleComplex> trimmedTrainingSignalF_y = new List<NMath.Core.DoubleComplex>(numPoints);
                MakeOverRangeTrainingSignal(reflectthru_t, myFreq, num_overrange_pts_low, num_overrange_pts_high, start_fit_index, end_fit_index, trainingSignalF_y, trimmedTrainingSignalF_y);

                writeBuffer("trainingSignalF_y", trainingSignalF_y);
                writeBuffer("trimmed_trainingSignalF_y", trimmedTrainingSignalF_y);

                List<NMath.Core.DoubleComplex> convolvedTrainingSignalF_y = new List<NMath.Core.DoubleComplex>(numPoints);
                convolvedTrainingSignalF_y = PhaseLocalizeData(trainingSignalF_y, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("convolved_trainingSignalF_y", convolvedTrainingSignalF_y);

                List<NMath.Core.DoubleComplex> measuredF3Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S43 gives F3, element 1 of the y-side matrix, and S34 below gives
                // F4, element 2.
                measuredF3Convolved = PhaseLocalizeData(s43WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("F3_convolved", measuredF3Convolved);
                ApplyTrainingSignalRatio(trimmedTrainingSignalF_y, convolvedTrainingSignalF_y, ref measuredF3Convolved);

                writeBuffer("F3_convolved_trained", measuredF3Convolved);

                List<NMath.Core.DoubleComplex> ans_F3 = new List<NMath.Core.DoubleComplex>(numPoints);
                ans_F3 = ListDivide(measuredF3Convolved, complexGammaX);
                writeBuffer("ans_F3", ans_F3);

                List<NMath.Core.DoubleComplex> measuredF4Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // S34 reuses the F_y filter, training signal and ratio, so both y-side directions
                // are filtered identically.
                measuredF4Convolved = PhaseLocalizeData(s34WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                writeBuffer("F4_convolved", measuredF4Convolved);
                ApplyTrainingSignalRatio(trimmedTrainingSignalF_y, convolvedTrainingSignalF_y, ref measuredF4Convolved);

                writeBuffer("F4_convolved_trained", measuredF4Convolved);

                List<NMath.Core.DoubleComplex> ans_F4 = new List<NMath.Core.DoubleComplex>(numPoints);
                ans_F4 = ListDivide(measuredF4Convolved, complexGammaX);
                writeBuffer("ans_F4", ans_F4);

                List<bool> _isg_neg_2 = new List<bool>();
                List<int> _g_code2 = new List<int>();

                // root_s65p plays the part root_s21p had on the x side: it is the history list
                // passed to the root choice.
                List<NMath.Core.DoubleComplex> root_s65p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s67p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s85p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> root_s87p = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> BBAfterEigSqrt_y = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> Cinv_y = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> XTimesI_y = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<NMath.Core.DoubleComplexMatrix> RootList_y = new List<NMath.Core.DoubleComplexMatrix>(numPoints);
                List<string> _strMessage_2 = new List<string>();
                List<string> _strWarningLog_2 = new List<string>();

                // Each y-side point repeats the x-side root procedure on its own matrix, in
                // frequency order.
                for (int i = 0; i < numPoints; i++)
                {
                    // STEP 5b: Compute CinvX matrix
                    int rowCount = 2;
                    int colCount = 2;
                    NMath.Core.DoubleComplex[] elements = new NMath.Core.DoubleComplex[4];
                    elements[0] = ans_IL3[i];
                    elements[1] = ans_F3[i];
                    elements[2] = ans_F4[i];
                    elements[3] = ans_IL4[i];

                    // The y-side matrix is [[IL3, F3], [F4, IL4]], the same layout as the x side,
                    // so the same element mapping applies.
                    NMath.Core.DoubleComplexMatrix CinvX = new NMath.Core.DoubleComplexMatrix(rowCount, colCount, elements, NMath.Core.StorageType.RowMajor);
                    NMath.Core.DoubleComplex I = new NMath.Core.DoubleComplex(0, 1);
                    NMath.Core.DoubleComplexMatrix BBtest = new NMath.Core.DoubleComplexMatrix(2, 2);
                    NMath.Core.DoubleComplexMatrix Ctest = new NMath.Core.DoubleComplexMatrix(2, 2);
                    NMath.Core.DoubleComplexMatrix Ctest2 = new NMath.Core.DoubleComplexMatrix(2, 2);

                    // The root choice for the second side starts with fresh history and message
                    // lists, so it does not depend on the first side's roots.
                    eigSQRT_1(CinvX, out BBtest);
                    BBAfterEigSqrt_y.Add(new NMath.Core.DoubleComplexMatrix(BBtest));
                    eigSQRT_1(-CinvX, out Ctest);
                    Cinv_y.Add(new NMath.Core.DoubleComplexMatrix(Ctest));
                    Ctest = I * Ctest;
                    XTimesI_y.Add(new NMath.Core.DoubleComplexMatrix(Ctest));

                    // STEP 5c: Root selection
                    // add selected roots to main root list
                    rootChoice_typeG_Expanded(i, myFreq, BBtest, Ctest, out Ctest2, _strMessage_2, _strWarningLog_2, _isg_neg_2, _g_code2, root_s65p, false);
                    RootList_y.Add(new NMath.Core.DoubleComplexMatrix(Ctest2));

                    // The diagonal roots become S65 and S87, and the off-diagonal roots become S67
                    // and S85.
                    root_s65p.Add(new NMath.Core.DoubleComplex(Ctest2[0, 0].Real, Ctest2[0, 0].Imag));
                    root_s67p.Add(new NMath.Core.DoubleComplex(Ctest2[0, 1].Real, Ctest2[0, 1].Imag));
                    root_s85p.Add(new NMath.Core.DoubleComplex(Ctest2[1, 0].Real, Ctest2[1, 0].Imag));
                    root_s87p.Add(new NMath.Core.DoubleComplex(Ctest2[1, 1].Real, Ctest2[1, 1].Imag));

                }

                // The y-side printouts use their own names with the _y suffix, so they sit beside
                // the x-side ones without overwriting them.
                PrintGRootChoice("RootSquareGChoice_y", _strMessage_2, _strWarningLog_2, _g_code2);
                writeBuffer("BBAfterEigSqrt_y", BBAfterEigSqrt_y);
                PrintMatrix2By2("PLocBBAfterEigSqrt_y", num_freqpoints, BBAfterEigSqrt_y);
                PrintMatrix2By2("PLocxBBAfterEigSqrt_y", num_freqpoints, Cinv_y);
                PrintMatrix2By2("PLocXBBMultMyI_y", num_freqpoints, XTimesI_y);
                PrintMatrix2By2("PLocRootList_y", num_freqpoints, RootList_y);
                writeBuffer("root_s65p", root_s65p);
                writeBuffer("root_s67p", root_s67p);
                writeBuffer("root_s85p", root_s85p);
                writeBuffer("root_s87p", root_s87p);


                List<double> x65p_unwrap = new List<double>();
                List<double> x67p_unwrap = new List<double>();
                List<double> x85p_unwrap = new List<double>();
                List<double> x87p_unwrap = new List<double>();



                //   SPLIT INTO INDEPENDENT SETS (56, 78, 57, 68) FIXED fitted S against unwrapped roots
                x65p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s65p);
                // Each y-side root list is unwrapped on its own, as on the x side.
                x67p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s67p);
                x85p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s85p);
                x87p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s87p);

                writeBuffer("x65p_unwrap", x65p_unwrap);
                writeBuffer("x67p_unwrap", x67p_unwrap);
                writeBuffer("x85p_unwrap", x85p_unwrap);
                writeBuffer("x87p_unwrap", x87p_unwrap);

                // The unhop results overwrite the y-side unwrap lists in place.
                for (int i = 0; i < numPoints; i++)
                {
                    // The flag and offset pattern matches the first side, using the y delays.
                    isS11flag = false;
                    // The diagonal terms take false and the off-diagonal terms take true. The
                    // first row uses y_1 and the second row uses y_2.
                    dblOffset = NetSimulated_y_1;
                    x65p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x65p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    isS11flag = true;
                    dblOffset = NetSimulated_y_1;
                    x67p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x67p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    isS11flag = true;
                    dblOffset = NetSimulated_y_2;
                    x85p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x85p_unwrap[i], isS11flag, dblOffset, i, myFreq);

                    isS11flag = false;
                    dblOffset = NetSimulated_y_2;
                    x87p_unwrap[i] = rootUnhopPhase_typeG_Expanded(x87p_unwrap[i], isS11flag, dblOffset, i, myFreq);
                }

                writeBuffer("x65p_unhop", x65p_unwrap);
                writeBuffer("x67p_unhop", x67p_unwrap);
                writeBuffer("x85p_unhop", x85p_unwrap);
                writeBuffer("x87p_unhop", x87p_unwrap);

                //   UNHOP THE GAMMAD
                List<NMath.Core.DoubleComplex> S65_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S67_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S85_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S87_fixture = new List<NMath.Core.DoubleComplex>(numPoints);

                // The rotation pairs each y-side root with its adjusted phase, point for point.
                S65_fixture = rootRotate_typeG_Expanded(root_s65p, x65p_unwrap);
                S67_fixture = rootRotate_typeG_Expanded(root_s67p, x67p_unwrap);
                S85_fixture = rootRotate_typeG_Expanded(root_s85p, x85p_unwrap);
                S87_fixture = rootRotate_typeG_Expanded(root_s87p, x87p_unwrap);

                writeBuffer("S65_fixture", S65_fixture);
                writeBuffer("S67_fixture", S67_fixture);
                writeBuffer("S85_fixture", S85_fixture);
                writeBuffer("S87_fixture", S87_fixture);

                // Output ports 5 to 8 receive the y-side thru terms in the same reciprocal pattern
                // as the x side.
                for (int i = 0; i < numPoints; i++)
                {
                    NMath.Core.FloatComplex parameter = new NMath.Core.FloatComplex((float)S65_fixture[i].Real, (float)S65_fixture[i].Imag);
                    myS8P_out.S65[i] = parameter;
                    myS8P_out.S56[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S67_fixture[i].Real, (float)S67_fixture[i].Imag);
                    myS8P_out.S67[i] = parameter;
                    myS8P_out.S76[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S85_fixture[i].Real, (float)S85_fixture[i].Imag);
                    myS8P_out.S85[i] = parameter;
                    myS8P_out.S58[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S87_fixture[i].Real, (float)S87_fixture[i].Imag);
                    myS8P_out.S87[i] = parameter;
                    myS8P_out.S78[i] = parameter;
                }

                // These lists are replaced by assignment below, so each becomes the very list
                // returned by ListDivide.
                List<NMath.Core.DoubleComplex> S81_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S27_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S83_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> S47_fixture = new List<NMath.Core.DoubleComplex>(numPoints);

                List<NMath.Core.DoubleComplex> measuredF7Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // The second side's crosstalk terms use the F_y filter and no training ratio.
                measuredF7Convolved = PhaseLocalizeData(s41WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                // The F7 to F12 dumps follow the same prefix scheme as F5 to F10 on the x side.
                writeBuffer("F7_convolved", measuredF7Convolved);

                List<NMath.Core.DoubleComplex> ansF7 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S41 divided by gamma becomes the output's S81 and S18.
                ansF7 = ListDivide(measuredF7Convolved, complexGammaX);
                S81_fixture = ansF7;
                writeBuffer("ans_F7", ansF7);
                writeBuffer("S81_fixture", S81_fixture);

                List<NMath.Core.DoubleComplex> measuredF8Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                // These use the lowOverrangeMultiplier from the y-side FEXT setup, since no Setup
                // call runs between that setup and here.
                measuredF8Convolved = PhaseLocalizeData(s14WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F8_convolved", measuredF8Convolved);

                List<NMath.Core.DoubleComplex> ansF8 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S14 becomes the output's S27 and S72.
                ansF8 = ListDivide(measuredF8Convolved, complexGammaX);
                S27_fixture = ansF8;
                writeBuffer("ans_F8", ansF8);
                writeBuffer("S27_fixture", S27_fixture);

                List<NMath.Core.DoubleComplex> measuredF11Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredF11Convolved = PhaseLocalizeData(s42WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F11_convolved", measuredF11Convolved);

                List<NMath.Core.DoubleComplex> ansF11 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S42 becomes the output's S83 and S38.
                ansF11 = ListDivide(measuredF11Convolved, complexGammaX);
                S83_fixture = ansF11;
                writeBuffer("ans_F11", ansF11);
                writeBuffer("S83_fixture", S83_fixture);

                List<NMath.Core.DoubleComplex> measuredF12Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                measuredF12Convolved = PhaseLocalizeData(s24WithOverrange, filterCorrelator_F_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("F12_convolved", measuredF12Convolved);

                List<NMath.Core.DoubleComplex> ansF12 = new List<NMath.Core.DoubleComplex>(numPoints);
                // The measured S24 becomes the output's S47 and S74.
                ansF12 = ListDivide(measuredF12Convolved, complexGammaX);
                S47_fixture = ansF12;
                writeBuffer("ans_F12", ansF12);
                writeBuffer("S47_fixture", S47_fixture);

                // Each crosstalk value is narrowed to float once and stored in both directions.
                for (int i = 0; i < numPoints; i++)
                {
                    NMath.Core.FloatComplex parameter = new NMath.Core.FloatComplex((float)S81_fixture[i].Real, (float)S81_fixture[i].Imag);
                    myS8P_out.S81[i] = parameter;
                    myS8P_out.S18[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S27_fixture[i].Real, (float)S27_fixture[i].Imag);
                    myS8P_out.S27[i] = parameter;
                    myS8P_out.S72[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S83_fixture[i].Real, (float)S83_fixture[i].Imag);
                    myS8P_out.S83[i] = parameter;
                    myS8P_out.S38[i] = parameter;
                    parameter = new NMath.Core.FloatComplex((float)S47_fixture[i].Real, (float)S47_fixture[i].Imag);
                    myS8P_out.S47[i] = parameter;
                    myS8P_out.S74[i] = parameter;
                }



                // The _convolved lists collect one entry per point by Add, in either branch, and
                // the output loop after the branch reads both sets by index.
                List<NMath.Core.DoubleComplex> s_1_convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_2_convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_3_convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_4_convolved = new List<NMath.Core.DoubleComplex>(numPoints);

                List<NMath.Core.DoubleComplex> s_1_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_2_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_3_fixture = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_4_fixture = new List<NMath.Core.DoubleComplex>(numPoints);

                // magnitude_squared, parameterD and ansParameter are scratch values reused in the
                // blend loop and in both inner NEXT loops.
                double magnitude_squared;
                NMath.Core.DoubleComplex parameterD;
                NMath.Core.DoubleComplex ansParameter;

                // With zero match terms set, every reflection term S11 through S88 is written as
                // zero and the impedance transform at the end is skipped.
                if (zeroMatchTerms)
                {
                    // Filling both list sets with zeros lets the output loop after the branch run
                    // unchanged in both cases.
                    for (int i = 0; i < numPoints; i++)
                    {
                        // The float casts on zero make no difference, because the stored values
                        // are exactly zero either way.
                        s_1_fixture.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_2_fixture.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_3_fixture.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_4_fixture.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_1_convolved.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_2_convolved.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_3_convolved.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                        s_4_convolved.Add(new NMath.Core.DoubleComplex((float)0, (float)0));
                    }
                }
                else
                {
                    // Reflect Fixture return loss correction
                    reflectthru_t1 = 2.0 * NetSimulated_x_1 + 2.0 * lenghthInSec;
                    // The outer filter on each reflection becomes the odd-port match term: S11,
                    // S33, S55 and S77, in that order, from S11, S22, S33 and S44 measured.
                    SetupFilterCorrelator_Outer_Reflection(reflectthru_t1, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_1_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    // Each outer filter uses the same delay formula as the transmission filter of
                    // that port, so only the Setup variant tells them apart.
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_1_Correlator);
                    writeBuffer("FilterR_1Correlator", filterRefl_1_Correlator);

                    // The outer match term is the filtered reflection itself, with no training
                    // ratio and no division by gamma.
                    s_1_fixture = PhaseLocalizeData(s11WithOverrange, filterRefl_1_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);

                    writeBuffer("S11_Fixture", s_1_fixture);

                    // reflectthru_t2 carries ports 2 to 4 here. Each value is twice the port's own
                    // delay plus twice lenghthInSec, as in the earlier filtering.
                    reflectthru_t2 = 2.0 * NetSimulated_x_2 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Outer_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_2_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_2_Correlator);
                    writeBuffer("FilterR_2Correlator", filterRefl_2_Correlator);

                    s_2_fixture = PhaseLocalizeData(s22WithOverrange, filterRefl_2_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    // The dump is named after its output slot: the measured S22 becomes S33.
                    writeBuffer("S33_Fixture", s_2_fixture);

                    // The y_1 delay serves measured S33, whose outer result becomes S55.
                    reflectthru_t2 = 2.0 * NetSimulated_y_1 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Outer_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_3_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_3_Correlator);
                    writeBuffer("FilterR_3Correlator", filterRefl_3_Correlator);

                    s_3_fixture = PhaseLocalizeData(s33WithOverrange, filterRefl_3_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("S55_Fixture", s_3_fixture);

                    reflectthru_t2 = 2.0 * NetSimulated_y_2 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Outer_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_4_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_4_Correlator);
                    writeBuffer("FilterR_4Correlator", filterRefl_4_Correlator);

                    s_4_fixture = PhaseLocalizeData(s44WithOverrange, filterRefl_4_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("S77_Fixture", s_4_fixture);


                    // Now do forward convolution
                    reflectthru_t1 = 2.0 * NetSimulated_x_1 + 2.0 * lenghthInSec;
                    // The inner filter on the same reflection is combined further down into the
                    // even-port match terms S22, S44, S66 and S88.
                    SetupFilterCorrelator_Inner_Reflection(reflectthru_t1, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_1a_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_1a_Correlator);
                    writeBuffer("FilterRA_1Correlator", filterRefl_1a_Correlator);

                    List<NMath.Core.DoubleComplex> ra1Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                    // The same overranged S11 passes through the inner filter with the same delay
                    // as the outer one; only the Setup call differs.
                    ra1Convolved = PhaseLocalizeData(s11WithOverrange, filterRefl_1a_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("RA1_convolved", ra1Convolved);

                    reflectthru_t2 = 2.0 * NetSimulated_x_2 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Inner_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_2a_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_2a_Correlator);
                    writeBuffer("FilterRA_2Correlator", filterRefl_2a_Correlator);

                    List<NMath.Core.DoubleComplex> ra2Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                    ra2Convolved = PhaseLocalizeData(s22WithOverrange, filterRefl_2a_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("RA2_convolved", ra2Convolved);

                    reflectthru_t2 = 2.0 * NetSimulated_y_1 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Inner_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_3a_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_3a_Correlator);
                    writeBuffer("FilterRA_3Correlator", filterRefl_3a_Correlator);

                    List<NMath.Core.DoubleComplex> ra3Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                    ra3Convolved = PhaseLocalizeData(s33WithOverrange, filterRefl_3a_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("RA3_convolved", ra3Convolved);

                    reflectthru_t2 = 2.0 * NetSimulated_y_2 + 2.0 * lenghthInSec;
                    SetupFilterCorrelator_Inner_Reflection(reflectthru_t2, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                    NMath.Core.DoubleComplex[] filterRefl_4a_Correlator = new NMath.Core.DoubleComplex[totalNumPoints];
                    MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterRefl_4a_Correlator);
                    writeBuffer("FilterRA_4Correlator", filterRefl_4a_Correlator);

                    List<NMath.Core.DoubleComplex> ra4Convolved = new List<NMath.Core.DoubleComplex>(numPoints);
                    ra4Convolved = PhaseLocalizeData(s44WithOverrange, filterRefl_4a_Correlator, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                    writeBuffer("RA4_convolved", ra4Convolved);

                    // The blend reads the x-side and y-side thru results computed earlier, so it
                    // must run after both root stages.
                    for (int i = 0; i < numPoints; i++)
                    {
                        // The inner term is divided by |gamma| squared, a real number, so its
                        // phase is left unchanged. A zero gamma gives infinite or NaN values.
                        magnitude_squared = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(complexGammaX[i]), 2);
                        // Example: |gamma| of 0.9 gives magnitude_squared of 0.81, so an inner
                        // value of 0.081 becomes 0.1.
                        NMath.Core.DoubleComplex ra1 = ra1Convolved[i] / magnitude_squared;
                        NMath.Core.DoubleComplex ra2 = ra2Convolved[i] / magnitude_squared;
                        NMath.Core.DoubleComplex ra3 = ra3Convolved[i] / magnitude_squared;
                        NMath.Core.DoubleComplex ra4 = ra4Convolved[i] / magnitude_squared;
                        // Each weight is the squared magnitude of the fixture thru term on the
                        // same row: S21 for measured port 1, S43 for port 2, S65 for port 3 and
                        // S87 for port 4.
                        double weight1 = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(S21_fixture[i]), 2);
                        double weight2 = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(S43_fixture[i]), 2);
                        double weight3 = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(S65_fixture[i]), 2);
                        double weight4 = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(S87_fixture[i]), 2);
                        // This blends the outer match and the inner reflection, weighted by the
                        // transmission power. For example, |S21|^2 = 0.8 gives 0.8 * outer + 0.2 *
                        // inner. A transmission magnitude above 1 makes the second weight
                        // negative.
                        s_1_convolved.Add(weight1 * s_1_fixture[i] + (1.0 - weight1) * ra1);
                        s_2_convolved.Add(weight2 * s_2_fixture[i] + (1.0 - weight2) * ra2);
                        s_3_convolved.Add(weight3 * s_3_fixture[i] + (1.0 - weight3) * ra3);
                        s_4_convolved.Add(weight4 * s_4_fixture[i] + (1.0 - weight4) * ra4);
                    }


                }
                // In both branches, the odd ports take the outer filtered reflections and the even
                // ports take the blended terms.
                for (int i = 0; i < numPoints; i++)
                {
                    // The narrowing to float happens only here; the blend itself runs in double
                    // precision.
                    myS8P_out.S11[i] = new NMath.Core.FloatComplex((float)s_1_fixture[i].Real, (float)s_1_fixture[i].Imag);
                    myS8P_out.S33[i] = new NMath.Core.FloatComplex((float)s_2_fixture[i].Real, (float)s_2_fixture[i].Imag);
                    myS8P_out.S55[i] = new NMath.Core.FloatComplex((float)s_3_fixture[i].Real, (float)s_3_fixture[i].Imag);
                    myS8P_out.S77[i] = new NMath.Core.FloatComplex((float)s_4_fixture[i].Real, (float)s_4_fixture[i].Imag);

                    myS8P_out.S22[i] = new NMath.Core.FloatComplex((float)s_1_convolved[i].Real, (float)s_1_convolved[i].Imag);
                    myS8P_out.S44[i] = new NMath.Core.FloatComplex((float)s_2_convolved[i].Real, (float)s_2_convolved[i].Imag);
                    myS8P_out.S66[i] = new NMath.Core.FloatComplex((float)s_3_convolved[i].Real, (float)s_3_convolved[i].Imag);
                    myS8P_out.S88[i] = new NMath.Core.FloatComplex((float)s_4_convolved[i].Real, (float)s_4_convolved[i].Imag);
                }

                // Both NEXT filters on this side use the same delay as the x-side FEXT filter.
                reflectthru_t = Fixture_X + 2.0 * lenghthInSec;   //We REALLY want to deconvolve all but lenghthInSec
                // The NEXT outer filter on the first side fills the terms between odd ports, S31,
                // S13, S51, S15, S53 and S35, without dividing by gamma.
                SetupFilterCorrelator_Outer_NEXT(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                // filterCorrelator_N_x serves all six x-side outer NEXT terms.
                NMath.Core.DoubleComplex[] filterCorrelator_N_x = new NMath.Core.DoubleComplex[totalNumPoints];

                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_N_x);
                writeBuffer("FilterCorrelator_N_x", filterCorrelator_N_x);

                List<NMath.Core.DoubleComplex> s_3_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_4_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_5_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_6_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_7_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s_8_fixture_next = new List<NMath.Core.DoubleComplex>(numPoints);


                // Measured S21 becomes S31, S12 becomes S13, S31 becomes S51, S13 becomes S15, S32
                // becomes S53 and S23 becomes S35. Each dump name gives its output slot.
                s_3_fixture_next = PhaseLocalizeData(s21WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S31_Fixture", s_3_fixture_next);

                s_4_fixture_next = PhaseLocalizeData(s12WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S13_Fixture", s_4_fixture_next);

                s_5_fixture_next = PhaseLocalizeData(s31WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S51_Fixture", s_5_fixture_next);

                s_6_fixture_next = PhaseLocalizeData(s13WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S15_Fixture", s_6_fixture_next);

                s_7_fixture_next = PhaseLocalizeData(s32WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S53_Fixture", s_7_fixture_next);

                s_8_fixture_next = PhaseLocalizeData(s23WithOverrange, filterCorrelator_N_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S35_Fixture", s_8_fixture_next);


                // The outer NEXT terms are written once each, in the direction their dump names
                // give.
                for (int i = 0; i < numPoints; i++)
                {
                    myS8P_out.S31[i] = new NMath.Core.FloatComplex((float)s_3_fixture_next[i].Real, (float)s_3_fixture_next[i].Imag);
                    myS8P_out.S13[i] = new NMath.Core.FloatComplex((float)s_4_fixture_next[i].Real, (float)s_4_fixture_next[i].Imag);
                    myS8P_out.S51[i] = new NMath.Core.FloatComplex((float)s_5_fixture_next[i].Real, (float)s_5_fixture_next[i].Imag);
                    myS8P_out.S15[i] = new NMath.Core.FloatComplex((float)s_6_fixture_next[i].Real, (float)s_6_fixture_next[i].Imag);
                    myS8P_out.S53[i] = new NMath.Core.FloatComplex((float)s_7_fixture_next[i].Real, (float)s_7_fixture_next[i].Imag);
                    myS8P_out.S35[i] = new NMath.Core.FloatComplex((float)s_8_fixture_next[i].Real, (float)s_8_fixture_next[i].Imag);
                }

                // The same delay is recomputed for the inner NEXT setup; it equals the value used
                // for the outer one.
                reflectthru_t = Fixture_X + 2.0 * lenghthInSec;   //We REALLY want to deconvolve all but lenghthInSec

                // The inner NEXT filter on the same paths fills the terms between even ports. Each
                // result is divided by |gamma| squared, as the inner match terms are.
                SetupFilterCorrelator_Inner_NEXT(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                NMath.Core.DoubleComplex[] filterCorrelator_NA_x = new NMath.Core.DoubleComplex[totalNumPoints];

                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_NA_x);
                writeBuffer("FilterCorrelator_NA_x", filterCorrelator_NA_x);
                List<NMath.Core.DoubleComplex> s_3_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s3Input.s33(1:numPoints) = measF1_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_4_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s4Input.s44(1:numPoints) = measF2_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_5_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s5Input.s31(1:numPoints) = measF5_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_6_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s6Input.s13(1:numPoints) = measF6_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_7_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s7Input.s41(1:numPoints) = measNSA_1 (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_8_convolved_next = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s8Input.s14(1:numPoints) = measNSA_2 (training signal w filter N' applied to network F)

                // The inner NEXT filtering takes the same six overranged inputs, in the same
                // order, as the outer set above.
                s_3_convolved_next = PhaseLocalizeData(s21WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NA1_convolved", s_3_convolved_next);
                s_4_convolved_next = PhaseLocalizeData(s12WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NA2_convolved", s_4_convolved_next);
                s_5_convolved_next = PhaseLocalizeData(s31WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA1_convolved", s_5_convolved_next);
                s_6_convolved_next = PhaseLocalizeData(s13WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA2_convolved", s_6_convolved_next);
                s_7_convolved_next = PhaseLocalizeData(s32WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA5_convolved", s_7_convolved_next);
                s_8_convolved_next = PhaseLocalizeData(s23WithOverrange, filterCorrelator_NA_x, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA6_convolved", s_8_convolved_next);



                List<NMath.Core.DoubleComplex> s42 = new List<NMath.Core.DoubleComplex>(numPoints);
                List<NMath.Core.DoubleComplex> s24 = new List<NMath.Core.DoubleComplex>(numPoints);

                // All six inner NEXT results at a point share one divisor, the squared magnitude
                // of gamma at that point.
                for (int i = 0; i < numPoints; i++)
                {
                    magnitude_squared = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(complexGammaX[i]), 2);
                    // Measured S21 through the inner NEXT filter becomes S42, and S12 becomes S24.
                    parameterD = s_3_convolved_next[i] / magnitude_squared;
                    ansParameter = s_4_convolved_next[i] / magnitude_squared;
                    s42.Add(parameterD);
                    s24.Add(ansParameter);
                    myS8P_out.S42[i] = new NMath.Core.FloatComplex((float)parameterD.Real, (float)parameterD.Imag);
                    myS8P_out.S24[i] = new NMath.Core.FloatComplex((float)ansParameter.Real, (float)ansParameter.Imag);
                    // The S31 and S13 results are divided here and written after the S32 and S23
                    // pair is computed.
                    parameterD = s_5_convolved_next[i] / magnitude_squared;
                    ansParameter = s_6_convolved_next[i] / magnitude_squared;
                    NMath.Core.DoubleComplex temp_parameter;
                    NMath.Core.DoubleComplex temp_ansParameter;
                    // The S32 and S23 results use the same divisor as the other four at this
                    // point.
                    temp_parameter = s_7_convolved_next[i] / magnitude_squared;
                    temp_ansParameter = s_8_convolved_next[i] / magnitude_squared;

                    // The S31 and S13 measured paths become S62 and S26, and the S32 and S23
                    // measured paths become S64 and S46.
                    myS8P_out.S62[i] = new NMath.Core.FloatComplex((float)parameterD.Real, (float)parameterD.Imag);
                    myS8P_out.S26[i] = new NMath.Core.FloatComplex((float)ansParameter.Real, (float)ansParameter.Imag);
                    myS8P_out.S64[i] = new NMath.Core.FloatComplex((float)temp_parameter.Real, (float)temp_parameter.Imag);
                    myS8P_out.S46[i] = new NMath.Core.FloatComplex((float)temp_ansParameter.Real, (float)temp_ansParameter.Imag);
                }


                // The second side's NEXT outer and inner filters come from Fixture_Y and fill the
                // port 5 to 8 and cross-side odd and even terms.
                reflectthru_t = Fixture_Y + 2.0 * lenghthInSec;   //We REALLY want to deconvolve all but lenghthInSec
                // Example: Fixture_Y of 280e-12 s with lenghthInSec of 50e-12 s gives 380e-12 s,
                // the same delay as the y-side FEXT filter.
                SetupFilterCorrelator_Outer_NEXT(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                NMath.Core.DoubleComplex[] filterCorrelator_N_y = new NMath.Core.DoubleComplex[totalNumPoints];

                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_N_y);
                writeBuffer("FilterCorrelator_N_y", filterCorrelator_N_y);


                // The S42 and S24 inputs here are the overranged measured arrays, not the lists
                // filled in the previous loop.
                s_3_fixture_next = PhaseLocalizeData(s43WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S75_Fixture", s_3_fixture_next);
                s_4_fixture_next = PhaseLocalizeData(s34WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S57_Fixture", s_4_fixture_next);
                s_5_fixture_next = PhaseLocalizeData(s41WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S71_Fixture", s_5_fixture_next);
                s_6_fixture_next = PhaseLocalizeData(s14WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S17_Fixture", s_6_fixture_next);
                s_7_fixture_next = PhaseLocalizeData(s42WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S73_Fixture", s_7_fixture_next);
                s_8_fixture_next = PhaseLocalizeData(s24WithOverrange, filterCorrelator_N_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("S37_Fixture", s_8_fixture_next);


                for (int i = 0; i < numPoints; i++)
                {
                    // Measured S43 becomes S75, S34 becomes S57, S41 becomes S71, S14 becomes S17,
                    // S42 becomes S73 and S24 becomes S37.
                    myS8P_out.S75[i] = new NMath.Core.FloatComplex((float)s_3_fixture_next[i].Real, (float)s_3_fixture_next[i].Imag);
                    myS8P_out.S57[i] = new NMath.Core.FloatComplex((float)s_4_fixture_next[i].Real, (float)s_4_fixture_next[i].Imag);
                    myS8P_out.S71[i] = new NMath.Core.FloatComplex((float)s_5_fixture_next[i].Real, (float)s_5_fixture_next[i].Imag);
                    myS8P_out.S17[i] = new NMath.Core.FloatComplex((float)s_6_fixture_next[i].Real, (float)s_6_fixture_next[i].Imag);
                    myS8P_out.S73[i] = new NMath.Core.FloatComplex((float)s_7_fixture_next[i].Real, (float)s_7_fixture_next[i].Imag);
                    myS8P_out.S37[i] = new NMath.Core.FloatComplex((float)s_8_fixture_next[i].Real, (float)s_8_fixture_next[i].Imag);
                }


                reflectthru_t = Fixture_Y + 2.0 * lenghthInSec;   //We REALLY want to deconvolve all but lenghthInSec

                // The y-side inner NEXT setup uses the same delay as its outer setup, so only the
                // filter variant differs.
                SetupFilterCorrelator_Inner_NEXT(reflectthru_t, high_end_reflect_thru_air_freq, delta_freq, out lower_freq, out lowOverrangeMultiplier);
                NMath.Core.DoubleComplex[] filterCorrelator_NA_y = new NMath.Core.DoubleComplex[totalNumPoints];

                MakeFilterCorrelator(lower_freq, high_end_reflect_thru_air_freq, inverse_delta_freq, filterCorrelator_NA_y);
                writeBuffer("FilterCorrelator_NA_y", filterCorrelator_NA_y);
                List<NMath.Core.DoubleComplex> s_3_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s3Input.s33(1:numPoints) = measF3_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_4_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s4Input.s44(1:numPoints) = measF4_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_5_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s5Input.s31(1:numPoints) = measF7_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_6_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s6Input.s13(1:numPoints) = measF8_NA (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_7_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s7Input.s41(1:numPoints) = measNSA_3 (training signal w filter N' applied to network F)
                List<NMath.Core.DoubleComplex> s_8_convolved_next_y = new List<NMath.Core.DoubleComplex>(numPoints);  // Next method  in out notation s8Input.s14(1:numPoints) = measNSA_4 (training signal w filter N' applied to network F)

                // The same six y-side measured paths pass through the inner filter, in the same
                // order as the outer set.
                s_3_convolved_next_y = PhaseLocalizeData(s43WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NA3_convolved", s_3_convolved_next_y);
                s_4_convolved_next_y = PhaseLocalizeData(s34WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NA4_convolved", s_4_convolved_next_y);
                s_5_convolved_next_y = PhaseLocalizeData(s41WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA3_convolved", s_5_convolved_next_y);
                s_6_convolved_next_y = PhaseLocalizeData(s14WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA4_convolved", s_6_convolved_next_y);
                s_7_convolved_next_y = PhaseLocalizeData(s42WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA7_convolved", s_7_convolved_next_y);
                s_8_convolved_next_y = PhaseLocalizeData(s24WithOverrange, filterCorrelator_NA_y, lowOverrangeMultiplier, numPoints, num_overrange_pts_low, num_overrange_pts_high);
                writeBuffer("NSA8_convolved", s_8_convolved_next_y);


                for (int i = 0; i < numPoints; i++)
                {
                    // The squared gamma magnitude is recomputed per point, exactly as in the
                    // x-side loop.
                    magnitude_squared = NMath.Core.NMathFunctions.Pow(NMath.Core.NMathFunctions.Abs(complexGammaX[i]), 2);
                    parameterD = s_3_convolved_next_y[i] / magnitude_squared;
                    ansParameter = s_4_convolved_next_y[i] / magnitude_squared;
                    NMath.Core.DoubleComplex temp_parameter = s_7_convolved_next_y[i] / magnitude_squared;
                    NMath.Core.DoubleComplex temp_ansParameter = s_8_convolved_next_y[i] / magnitude_squared;
                    // The S43 and S34 measured paths become S86 and S68, S41 and S14 become S82
                    // and S28, and S42 and S24 become S84 and S48.
                    myS8P_out.S86[i] = new NMath.Core.FloatComplex((float)parameterD.Real, (float)parameterD.Imag);
                    myS8P_out.S68[i] = new NMath.Core.FloatComplex((float)ansParameter.Real, (float)ansParameter.Imag);

                    // The S41 and S14 results are divided here, after the S43 and S34 pair is
                    // written.
                    parameterD = s_5_convolved_next_y[i] / magnitude_squared;
                    ansParameter = s_6_convolved_next_y[i] / magnitude_squared;
                    myS8P_out.S82[i] = new NMath.Core.FloatComplex((float)parameterD.Real, (float)parameterD.Imag);
                    myS8P_out.S28[i] = new NMath.Core.FloatComplex((float)ansParameter.Real, (float)ansParameter.Imag);
                    myS8P_out.S84[i] = new NMath.Core.FloatComplex((float)temp_parameter.Real, (float)temp_parameter.Imag);
                    myS8P_out.S48[i] = new NMath.Core.FloatComplex((float)temp_ansParameter.Real, (float)temp_ansParameter.Imag);
                }

                // The change of reference impedance runs only when match terms were computed. It
                // is called with zRef for both reference arguments and zInner for the inner plane.
                if (!zeroMatchTerms)
                {
                    // The transform works on myS8P_out in place after every term above is written,
                    // so it sees the final float values.
                    InnerPlaneImpedanceTransform(zRef, zRef, zInner, myS8P_out);
                }
            }
            catch
            {
                // Any failure, including an index error from short input, is replaced by this
                // CalException, and the original exception is dropped. myS8P_out may already be
                // partly written by then.
                throw new CalException("BaseCal.NE Type G Crosstalk Reflection Exception");
            }
        }
        #endregion

    #endregion
    }
}
