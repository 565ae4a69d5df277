using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace Rendalor.Calibration
{
    #region Calibrator
    public partial class BaseCal
    {

        // Helper function to combine thru with fixture reflections and output.
        //
        // For P-cal, this is the process used to combine the thru calibration with the
        // phase reference plane reflection measurements.  For T-cal, this is used
        // to combine the reflection data used to calculate the thru with reflection data
        // used for the alpha and beta calculations.  The net result is that the alpha and
        // beta reflection data will be measured traveling across the fixture in the same manner
        // the thru measurement is taken.

        private void CombineWeightedThruReflSyxFixture
                    (
                        List<DoubleComplex> Syx_fixture_thru,
                        List<DoubleComplex> Sxy_fixture_thru,
                        List<DoubleComplex> Syx_fixture_A_refl,
                        List<DoubleComplex> Syx_fixture_B_refl,
                        Double thru_weight,
                        out List<DoubleComplex> Syx_fixture_A,
                        out List<DoubleComplex> Sxy_fixture_A,
                        out List<DoubleComplex> Syx_fixture_B,
                        out List<DoubleComplex> Sxy_fixture_B
                    )
        {
            // unwrap the phases, we're going to be averaging the measurements
            int Num_Freq = Syx_fixture_thru.Count;
            // Only Syx_fixture_thru sets Num_Freq. The other three input lists must have at least
            // as many points, or indexing throws.
            List<Double> Phase_thru = new List<Double>();
            List<Double> Phase_thru_Sxy = new List<Double>();
            List<Double> Phase_A_refl = new List<Double>();
            List<Double> Phase_B_refl = new List<Double>();

            for (int Freq = 0; Freq < Num_Freq; Freq++)
            {
                Phase_thru.Add(NMathFunctions.Arg(Syx_fixture_thru[Freq]));
                Phase_thru_Sxy.Add(NMathFunctions.Arg(Sxy_fixture_thru[Freq]));
                Phase_A_refl.Add(NMathFunctions.Arg(Syx_fixture_A_refl[Freq]));
                Phase_B_refl.Add(NMathFunctions.Arg(Syx_fixture_B_refl[Freq]));
            }


            // Phases are unwrapped along frequency before any averaging, because averaging two
            // wrapped phases near the ±pi boundary gives a value about pi away from both.
            List<Double> unwrapped_3 = unwrap(Phase_thru, Math.PI);
            List<Double> unwrapped_4 = unwrap(Phase_thru_Sxy, Math.PI);
            List<Double> unwrapped_5 = unwrap(Phase_A_refl, Math.PI);
            List<Double> unwrapped_8 = unwrap(Phase_B_refl, Math.PI);
            // Put the other lists on the same 2*pi branch as the thru Syx at the first frequency.
            Double offset_4 = 0, offset_5 = 0, offset_8 = 0;
            if (Num_Freq > 0)
            {
                offset_4 = 2 * Math.PI * Math.Round((unwrapped_3[0] - unwrapped_4[0]) / (2 * Math.PI));
                offset_5 = 2 * Math.PI * Math.Round((unwrapped_3[0] - unwrapped_5[0]) / (2 * Math.PI));
                offset_8 = 2 * Math.PI * Math.Round((unwrapped_3[0] - unwrapped_8[0]) / (2 * Math.PI));
            }

            // thru_weight is taken as given with no range check. A value of 1 returns the thru
            // alone, 0 returns the reflections alone, and 0.25 yields 0.25*thru + 0.75*refl for
            // both magnitude and phase.
            Double thru_scale = thru_weight;
            Double refl_scale = 1 - thru_scale;

            // The four outputs are always exactly Num_Freq long, one entry per frequency, and they
            // are index-aligned with the inputs.
            Syx_fixture_A = new List<DoubleComplex>(Num_Freq);
            Sxy_fixture_A = new List<DoubleComplex>(Num_Freq);
            Syx_fixture_B = new List<DoubleComplex>(Num_Freq);
            Sxy_fixture_B = new List<DoubleComplex>(Num_Freq);

            for (int Freq = 0; Freq < Num_Freq; Freq++)
            {
                // extract the magnitudes and the phases
                Double Syx_thru_mag = NMathFunctions.Abs(Syx_fixture_thru[Freq]);
                Double Syx_A_refl_mag = NMathFunctions.Abs(Syx_fixture_A_refl[Freq]);
                Double Syx_B_refl_mag = NMathFunctions.Abs(Syx_fixture_B_refl[Freq]);

                Double Ph_Syx_thru = unwrapped_3[Freq];
                Double Ph_Syx_A = unwrapped_5[Freq] + offset_5;
                Double Ph_Syx_B = unwrapped_8[Freq] + offset_8;

                Double Sxy_thru_mag = NMathFunctions.Abs(Sxy_fixture_thru[Freq]);
                // The reflection has only one measured direction, so the Sxy reflection magnitude
                // and phase reuse the Syx values. Each output pair therefore differs only in its
                // thru contribution.
                Double Sxy_A_refl_mag = Syx_A_refl_mag;
                Double Sxy_B_refl_mag = Syx_B_refl_mag;

                Double Ph_Sxy_thru = unwrapped_4[Freq] + offset_4;
                Double Ph_Sxy_A = Ph_Syx_A; // the two brach reflection should have same phase.
                Double Ph_Sxy_B = Ph_Syx_B; // the two brach reflection should have same phase.

                // take the weighted average of the magnitudes and phases
                Double Syx_mag_A = thru_scale * Syx_thru_mag + refl_scale * Syx_A_refl_mag;
                // The phase blend is a straight weighted sum of unwrapped radians.
                Double Ph_Syx_A_ = thru_scale * Ph_Syx_thru + refl_scale * Ph_Syx_A;
                // Rebuild the complex value from the blended polar form. A magnitude of 1 with
                // phase pi/2 gives 0 + 1i.
                Syx_fixture_A.Add(Syx_mag_A * NMathFunctions.Exp(new DoubleComplex(0, Ph_Syx_A_)));

                Double Sxy_mag_A = thru_scale * Sxy_thru_mag + refl_scale * Sxy_A_refl_mag;
                Double Ph_Sxy_A_ = thru_scale * Ph_Sxy_thru + refl_scale * Ph_Sxy_A;
                Sxy_fixture_A.Add(Sxy_mag_A * NMathFunctions.Exp(new DoubleComplex(0, Ph_Sxy_A_)));

                Double Syx_mag_B = thru_scale * Syx_thru_mag + refl_scale * Syx_B_refl_mag;
                Double Ph_Syx_B_ = thru_scale * Ph_Syx_thru + refl_scale * Ph_Syx_B;
                Syx_fixture_B.Add(Syx_mag_B * NMathFunctions.Exp(new DoubleComplex(0, Ph_Syx_B_)));

                Double Sxy_mag_B = thru_scale * Sxy_thru_mag + refl_scale * Sxy_B_refl_mag;
                Double Ph_Sxy_B_ = thru_scale * Ph_Sxy_thru + refl_scale * Ph_Sxy_B;
                Sxy_fixture_B.Add(Sxy_mag_B * NMathFunctions.Exp(new DoubleComplex(0, Ph_Sxy_B_)));

            }
        }

        /// Helper function that takes the average magnitude of two measurements AT THE SAME PORT
        //    and the average phase

        private List<DoubleComplex> CompositeProcessSyxFixture(
                    List<DoubleComplex> Syx_fixture_1,
                    List<DoubleComplex> Syx_fixture_2,
                    out List<Boolean> warning_phase_diff
            )
        {
            // unwrap the phases, we're going to be averaging the measurements
            int Num_Freq = Syx_fixture_1.Count;
            // Only Syx_fixture_1 sets Num_Freq, so Syx_fixture_2 must be at least as long.
            List<Double> Phase_1 = new List<Double>();
            List<Double> Phase_2 = new List<Double>();

            for (int Freq = 0; Freq < Num_Freq; Freq++)
            {
                Phase_1.Add(NMathFunctions.Arg(Syx_fixture_1[Freq]));
                Phase_2.Add(NMathFunctions.Arg(Syx_fixture_2[Freq]));
            }

            // Both phase lists are unwrapped before averaging. The mean of a wrapped 3.1 and -3.1
            // would be 0, when the true mean is near pi.
            List<Double> unwrapped_1 = unwrap(Phase_1, Math.PI);
            List<Double> unwrapped_2 = unwrap(Phase_2, Math.PI);
            // Put the second list on the same 2*pi branch as the first at the first frequency.
            Double branch_offset = 0;
            if (Num_Freq > 0)
                branch_offset = 2 * Math.PI * Math.Round((unwrapped_1[0] - unwrapped_2[0]) / (2 * Math.PI));


            List<DoubleComplex> Av_fixture = new List<DoubleComplex>(Num_Freq);
            warning_phase_diff = new List<Boolean>(Num_Freq);

            // A point is flagged when the unwrapped phases differ by more than 90 degrees, about
            // 1.571 rad. Averaging still happens for flagged points.
            const Double WARN_PHASE_DIFF_THRESHOLD = 0.5 * Math.PI;

            for (int Freq = 0; Freq < Num_Freq; Freq++)
            {
                // extract the magnitudes and the phases
                Double mag_1 = NMathFunctions.Abs(Syx_fixture_1[Freq]);
                Double mag_2 = NMathFunctions.Abs(Syx_fixture_2[Freq]);

                Double Ph_Syx_1 = unwrapped_1[Freq];
                Double Ph_Syx_2 = unwrapped_2[Freq] + branch_offset;

                // take the average of the magnitudes and the phases
                Double mag_av = 0.5 * (mag_1 + mag_2);
                // The result is an arithmetic mean in polar form, not a complex mean. Equal phases
                // with magnitudes 0.2 and 0.4 give 0.3, while opposite phases do not cancel.
                Double Ph_av = 0.5 * (Ph_Syx_1 + Ph_Syx_2);
                Av_fixture.Add(mag_av * NMathFunctions.Exp(new DoubleComplex(0, Ph_av)));

                // check for gross discrepancies in the phase
                Double PhDiff = Math.Abs(Ph_Syx_1 - Ph_Syx_2);
                // The comparison is strict, so a difference of exactly 0.5*pi is not flagged.
                // warning_phase_diff always gets one entry per frequency.
                if (PhDiff > WARN_PHASE_DIFF_THRESHOLD)
                {
                    warning_phase_diff.Add(true);
                }
                else
                {
                    warning_phase_diff.Add(false);
                }                
            }

            return Av_fixture;
        }

        #region P-Cal Parsing Functions

        /// <summary>
        /// Takes P-cal thru measurements to find thru embedded in the fixture.
        /// </summary>
        /// <param name="myS4P_in">P-measurement of thru measurement.</param>
        /// <param name="myS4P_out1">P-cal 4-port data on branch 1.</param>
        /// <param name="myS4p_out2">P-cal 4-port data on branch 2.</param>
        /// <param name="networks">Phase reference measurement data.</param>
        /// <param name="TotalEstimatedFixtureLength">Total Expected Fixture Length.</param>
        private void NetworkExtraction_TypeG_PhaseLocalizedThru(IS4PData myS4P_in,
                                                                IMTS2PData refl_port13_S2P_in,
                                                                IMTS2PData refl_port24_S2P_in,
                                                                IS4PData myS4P_out1,
                                                                IS4PData myS4p_out2,
                                                                IPhaseLocalizedType networks,
                                                                List<double> TotalEstimatedFixtureLength)
        {
            // Any failure, including a bad index into DelayToCentralFixture, is rethrown as a
            // CalException with a fixed message. The original exception and its stack are not
            // kept. Lengths appended before the failure stay in the list.
            try
            {
                double estimatedFixtureLen = networks.EstimatedFixtureDelay;
                double fixtureLen1_Actual = 0;
                double fixtureLen3_Actual = 0;
                double fixtureLen4_Actual = 0;

                // A both-branches measurement gets its length from the thru alone, so fixtureLen3
                // and fixtureLen4 stay 0 and are skipped below. A single-branch measurement also
                // uses the two port reflections and the delays at DelayToCentralFixture indices 1
                // and 2.
                if (networks.MeasurementType == MTEnum.PhaseLocalizedMeasurementType.BothBranches)//both branches
                {
                    NetworkExtractionP_TypeG_Expanded_Thru(myS4P_in, myS4P_out1, myS4p_out2, networks, estimatedFixtureLen, ref fixtureLen1_Actual);
                }
                else//single branch
                {
                    NetworkExtractionP_TypeG_Expanded_Thru_Refl(myS4P_in, refl_port13_S2P_in, refl_port24_S2P_in,
                                                                    myS4P_out1, myS4p_out2, networks, estimatedFixtureLen,
                                                                    networks.Reflect.DelayToCentralFixture[1],
                                                                    networks.Reflect.DelayToCentralFixture[2],
                                                                    ref fixtureLen1_Actual, ref fixtureLen3_Actual, ref fixtureLen4_Actual);
                }

                // A zero length acts as the marker that no length was measured. Only nonzero
                // lengths are appended, so TotalEstimatedFixtureLength may gain zero to three
                // entries. A measured length of exactly 0.0 would be dropped as well.
                if (!fixtureLen1_Actual.Equals(0))
                    TotalEstimatedFixtureLength.Add(fixtureLen1_Actual);
                //else measured fixture length was outside range

                if (!fixtureLen3_Actual.Equals(0))
                    TotalEstimatedFixtureLength.Add(fixtureLen3_Actual);
                //else measured fixture length was outside range

                if (!fixtureLen4_Actual.Equals(0))
                    TotalEstimatedFixtureLength.Add(fixtureLen4_Actual);
                //else measured fixture length was outside range
            }
            catch
            {
                throw new CalException("BaseCal.NE NetworkExtraction_TypeG_PhaseLocalizedThru Exception");
            }
        }

        /// <summary>
        /// Takes P-cal reflect measurements to find fixture input embedded in the fixture.
        /// </summary>
        /// <param name="myS2P_in">Measure to measurement.</param>
        /// <param name="myS2P_in2">Measure to measurement.</param>
        /// <param name="myS4P_out">P-cal 4-port data on branch1 or branch2.</param>
        /// <param name="networks">Phase reference measurement data.</param>
        /// <param name="refPxFixtureDelay">Phase reference px delay [s].</param>
        /// <param name="refPyFixtureDelay">Phase reference py delay [s].</param>
        /// <param name="TotalEstimatedFixtureLength">Total Expected Fixture Length.</param>
        private void NetworkExtraction_TypeG_PhaseLocalizedReflect(IMTS2PData myS2P_in, IMTS2PData myS2P_in2,
                                                                          IS4PData myS4P_out,
                                                                          IPhaseLocalizedType networks,
                                                                          double refPxFixtureDelay, double refPyFixtureDelay,
                                                                          List<double> TotalEstimatedFixtureLength)
        {
            // The catch wraps every exception, so callers see only a CalException naming this
            // method.
            try
            {
                double estimatedFixtureLen = networks.EstimatedFixtureDelay;
                double fixtureLen1_Actual = 0;
                double fixtureLen2_Actual = 0;
                bool reflWarning = false;

                // Every reflect standard except TwoProbe uses a single reflection, myS2P_in, and
                // myS2P_in2 is then unused. TwoProbe uses both and can return a second length.
                if (networks.Reflect.ReflectStandard != MTEnum.PhaseLocalizedReflectStandard.TwoProbe)//NOT Reflect-to-Reflect
                {
                    NetworkExtractionP_TypeG_Expanded_Reflection(myS2P_in, myS4P_out, networks, estimatedFixtureLen,
                                                                    refPxFixtureDelay, refPyFixtureDelay, ref fixtureLen1_Actual);
                }
                else //Reflect-to-Reflect
                {

                    NetworkExtractionP_TypeG_Expanded_Refl_Refl(myS2P_in, myS2P_in2, myS4P_out, networks, estimatedFixtureLen,
                                                                    refPxFixtureDelay, refPyFixtureDelay,
                                                                    ref fixtureLen1_Actual, ref fixtureLen2_Actual, ref reflWarning);
                    // The warning is ORed in so it stays set once raised. A later clean TwoProbe
                    // extraction does not clear a warning from an earlier call.
                    networks.TwoReflectDeviationWarning = networks.TwoReflectDeviationWarning || reflWarning;

                }

                // As in the thru case, zero means no length was taken, so one or two entries are
                // appended. fixtureLen2 is nonzero only on the TwoProbe path.
                if (!fixtureLen1_Actual.Equals(0))
                    TotalEstimatedFixtureLength.Add(fixtureLen1_Actual);
                //else measured fixture length was outside range

                if (!fixtureLen2_Actual.Equals(0))
                    TotalEstimatedFixtureLength.Add(fixtureLen2_Actual);
                //else measured fixture length was outside range
            }
            catch
            {
                throw new CalException("BaseCal.NE NetworkExtraction_TypeG_PhaseLocalizedReflect");
            }
        }

        #endregion
    }
    #endregion Calibrator
}
