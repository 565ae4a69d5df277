/*
 * Removes an adapter from two sets of two-port error terms: A and B hold the measured terms, and C
 * receives the combined result at every frequency point. AdapterRemoval_Manual first passes ten
 * terms from A and ten from B to writeStandard under AM- and BM-prefixed names. It then runs
 * AdapterRemoval_quad, copyTermsIn_quad and copyOCXtoMTQuad, in that order. Both AdapterRemoval
 * variants follow one path. They copy one port's term group from A and the other's from B, derive
 * the adapter's S11, S22 and S21*S12 per point, and pick a sign for the square root of S21*S12
 * from a phase-delay estimate before they build ET21 and ET12.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Completes the Adapter Removal Calculation and copies the results into C. This fucntion is used when all the required coafficents are availible in software and when no hardware steps are required during its execution.
        /// </summary>
        /// <param name="A">One input to the adapter removal equations</param>
        /// <param name="B">One input to the adapter removal equations</param>
        /// <param name="C">The adapter removed results</param>
        /// <param name="adapterLength">The length of the adapter</param>
        /// <param name="myPortPair">The number given to each port pair</param>
        public void AdapterRemoval_Manual(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double adapterLength, MTEnum.CalPortBit myPortPair)
        {
            // The same ten terms are read from A and from B. Each one goes to writeStandard under
            // the collection letter plus the term name, and all twenty writes happen before the
            // solver call below.
            this.writeStandard("AMED1", A[MTEnum.ErrorTerms.ED1].DataValue);
            this.writeStandard("AMED2", A[MTEnum.ErrorTerms.ED2].DataValue);
            this.writeStandard("AMEP1S", A[MTEnum.ErrorTerms.EP1S].DataValue);
            this.writeStandard("AMEP2S", A[MTEnum.ErrorTerms.EP2S].DataValue);
            this.writeStandard("AMET11", A[MTEnum.ErrorTerms.ET11].DataValue);
            this.writeStandard("AMET22", A[MTEnum.ErrorTerms.ET22].DataValue);
            this.writeStandard("AMET21", A[MTEnum.ErrorTerms.ET21].DataValue);
            this.writeStandard("AMET12", A[MTEnum.ErrorTerms.ET12].DataValue);
            this.writeStandard("AMEP2L", A[MTEnum.ErrorTerms.EP2L].DataValue);
            this.writeStandard("AMEP1L", A[MTEnum.ErrorTerms.EP1L].DataValue);
            this.writeStandard("BMED1", B[MTEnum.ErrorTerms.ED1].DataValue);
            this.writeStandard("BMED2", B[MTEnum.ErrorTerms.ED2].DataValue);
            this.writeStandard("BMEP1S", B[MTEnum.ErrorTerms.EP1S].DataValue);
            this.writeStandard("BMEP2S", B[MTEnum.ErrorTerms.EP2S].DataValue);
            this.writeStandard("BMET11", B[MTEnum.ErrorTerms.ET11].DataValue);
            this.writeStandard("BMET22", B[MTEnum.ErrorTerms.ET22].DataValue);
            this.writeStandard("BMET21", B[MTEnum.ErrorTerms.ET21].DataValue);
            this.writeStandard("BMET12", B[MTEnum.ErrorTerms.ET12].DataValue);
            this.writeStandard("BMEP2L", B[MTEnum.ErrorTerms.EP2L].DataValue);
            this.writeStandard("BMEP1L", B[MTEnum.ErrorTerms.EP1L].DataValue);
            // This method always passes port B, so through this path the port-1 group of C comes
            // from A and the port-2 group from B, following the rule the AdapterRemoval variants
            // use for port B.
            MTEnum.AdaptorPortSelEnum adaptorPort = MTEnum.AdaptorPortSelEnum.B;
            AdapterRemoval_quad(A, B, C, adapterLength, adaptorPort, myPortPair);
            // This call follows the solver call, so it works on C as AdapterRemoval_quad left it.
            copyTermsIn_quad(C);
            
            copyOCXtoMTQuad();
        }

       /// <summary>
       /// Pairs the labels OC1 to OC40 with a fixed list of 40 error terms of C, one copyTermIn
       /// call each. The label numbers do not follow the term names (OC2 is EP1S, OC5 is EP2L), so
       /// reordering these lines changes which term each label carries.
       /// </summary>
       private void copyTermsIn_quad(IRFCalCoefficientCollection C)
       {
            copyTermIn("OC1", MTEnum.ErrorTerms.ED1, C);
            copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, C);
            copyTermIn("OC3", MTEnum.ErrorTerms.ET11, C);
            copyTermIn("OC4", MTEnum.ErrorTerms.ET21, C);
            copyTermIn("OC5", MTEnum.ErrorTerms.EP2L, C);
            copyTermIn("OC6", MTEnum.ErrorTerms.ESF, C);
            copyTermIn("OC7", MTEnum.ErrorTerms.ED2, C);
            copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, C);
            copyTermIn("OC9", MTEnum.ErrorTerms.ET22, C);
            copyTermIn("OC10", MTEnum.ErrorTerms.ET12, C);
            copyTermIn("OC11", MTEnum.ErrorTerms.EP1L, C);
            copyTermIn("OC12", MTEnum.ErrorTerms.EP3S, C);
            copyTermIn("OC13", MTEnum.ErrorTerms.EDF, C);
            copyTermIn("OC14", MTEnum.ErrorTerms.ES1, C);
            copyTermIn("OC15", MTEnum.ErrorTerms.ES2, C);
            copyTermIn("OC16", MTEnum.ErrorTerms.EX1, C);
            copyTermIn("OC17", MTEnum.ErrorTerms.EX2, C);
            copyTermIn("OC18", MTEnum.ErrorTerms.EXF, C);
            copyTermIn("OC19", MTEnum.ErrorTerms.ET11F, C);
            copyTermIn("OC20", MTEnum.ErrorTerms.ET21F, C);
            copyTermIn("OC21", MTEnum.ErrorTerms.ET12F, C);
            copyTermIn("OC22", MTEnum.ErrorTerms.ET22F, C);
            copyTermIn("OC23", MTEnum.ErrorTerms.ER11L, C);
            copyTermIn("OC24", MTEnum.ErrorTerms.ER12L, C);
            copyTermIn("OC25", MTEnum.ErrorTerms.ER21L, C);
            copyTermIn("OC26", MTEnum.ErrorTerms.ER22L, C);
            copyTermIn("OC27", MTEnum.ErrorTerms.ER11R, C);
            copyTermIn("OC28", MTEnum.ErrorTerms.ER12R, C);
            copyTermIn("OC29", MTEnum.ErrorTerms.ER21R, C);
            copyTermIn("OC30", MTEnum.ErrorTerms.ER22R, C);
            copyTermIn("OC31", MTEnum.ErrorTerms.ER11M, C);
            copyTermIn("OC32", MTEnum.ErrorTerms.ER12M, C);
            copyTermIn("OC33", MTEnum.ErrorTerms.ER21M, C);
            copyTermIn("OC34", MTEnum.ErrorTerms.ER22M, C);
            copyTermIn("OC35", MTEnum.ErrorTerms.ER11MF, C);
            copyTermIn("OC36", MTEnum.ErrorTerms.ER12MF, C);
            copyTermIn("OC37", MTEnum.ErrorTerms.ER21MF, C);
            copyTermIn("OC38", MTEnum.ErrorTerms.ER22MF, C);
            copyTermIn("OC39", MTEnum.ErrorTerms.ET11M, C);
            copyTermIn("OC40", MTEnum.ErrorTerms.ET22M, C);
       }

        /// <summary>
        /// For every frequency point, fills the port terms of C, solves the adapter's S-parameters,
        /// and chooses between the two square roots of S21*S12 by comparing each with the phase
        /// PhaseOut gives for the estimated delay. When the two are close, it favours the sign
        /// chosen at the previous point. It needs at least two points, since the delay estimate
        /// reads frequencyList[1].
        /// </summary>
        private void AdapterRemoval_old(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double adapterLength, MTEnum.AdaptorPortSelEnum adaptorPort)
        {
            List<double> frequencyList = A.FrequencyList;
            int numPoints = A.NumPoints;
            int numStandards = A.Count;
            List<FloatComplex> adapterS11 = new List<FloatComplex>(numPoints);
            List<FloatComplex> adapterS22 = new List<FloatComplex>(numPoints);
            List<FloatComplex> adapterS21_12sqrd = new List<FloatComplex>(numPoints);
            List<FloatComplex> rootArray = new List<FloatComplex>(numPoints); 
            FloatComplex T21;
            FloatComplex T12;
            DoubleVector junkRadians = new DoubleVector(numPoints);
            DoubleVector radians1 = new DoubleVector(numPoints);
            double phase = 0;
            double phase1 = 0;
            double phase2 = 0;
            FloatComplex temp;
            FloatComplex temp2;
            FloatComplex temp3;
            // Records the root sign used at the previous point: 0 before any point, 1 for the
            // principal root, 2 for its negative. Near-ties are broken toward that sign.
            int adapterIdx = 0;

            for (int i = 0; i < numPoints; ++i)
            {
                // With the adaptor on port B, the ED1/EP1S/ET11/EP1L/ESF group comes from A and
                // the ED2/EP2S/ET22/EP2L/EP3S group from B. Any other port swaps the two sources.
                if (adaptorPort == MTEnum.AdaptorPortSelEnum.B)
                {
                    C[MTEnum.ErrorTerms.ED1].DataValue[i] = A[MTEnum.ErrorTerms.ED1].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1S].DataValue[i] = A[MTEnum.ErrorTerms.EP1S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET11].DataValue[i] = A[MTEnum.ErrorTerms.ET11].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1L].DataValue[i] = A[MTEnum.ErrorTerms.EP1L].DataValue[i];
                    C[MTEnum.ErrorTerms.ESF].DataValue[i] = A[MTEnum.ErrorTerms.ESF].DataValue[i];
                    C[MTEnum.ErrorTerms.ED2].DataValue[i] = B[MTEnum.ErrorTerms.ED2].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2S].DataValue[i] = B[MTEnum.ErrorTerms.EP2S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET22].DataValue[i] = B[MTEnum.ErrorTerms.ET22].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2L].DataValue[i] = B[MTEnum.ErrorTerms.EP2L].DataValue[i];
                    C[MTEnum.ErrorTerms.EP3S].DataValue[i] = B[MTEnum.ErrorTerms.EP3S].DataValue[i];
                }
                else
                {
                    C[MTEnum.ErrorTerms.ED1].DataValue[i] = B[MTEnum.ErrorTerms.ED1].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1S].DataValue[i] = B[MTEnum.ErrorTerms.EP1S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET11].DataValue[i] = B[MTEnum.ErrorTerms.ET11].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1L].DataValue[i] = B[MTEnum.ErrorTerms.EP1L].DataValue[i];
                    C[MTEnum.ErrorTerms.ESF].DataValue[i] = B[MTEnum.ErrorTerms.ESF].DataValue[i];
                    C[MTEnum.ErrorTerms.ED2].DataValue[i] = A[MTEnum.ErrorTerms.ED2].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2S].DataValue[i] = A[MTEnum.ErrorTerms.EP2S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET22].DataValue[i] = A[MTEnum.ErrorTerms.ET22].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2L].DataValue[i] = A[MTEnum.ErrorTerms.EP2L].DataValue[i];
                    C[MTEnum.ErrorTerms.EP3S].DataValue[i] = A[MTEnum.ErrorTerms.EP3S].DataValue[i];
                }

                // calculate S11, S22, and S21*S12 for all frequency points
                adapterS11.Add(getS11Adapter(A, B, i));
                adapterS22.Add(getS22Adapter(A, B, i));
                // S21*S12 takes the S11 just added for this point, so the S11 line must stay
                // before it in the loop.
                adapterS21_12sqrd.Add(getS21_12Adapter(A, B, adapterS11[i], i));
                // Arg gives the wrapped phase in radians. The whole sweep is collected so it can
                // be unwrapped in one pass after the loop.
                radians1[i] = NMathFunctions.Arg(adapterS21_12sqrd[i]);
            }
            //Unwrap phase
            unwrap(radians1, out junkRadians);

            FloatComplexVector root_array = new FloatComplexVector(numPoints);
            FloatVector unwrap_phase = new FloatVector(numPoints);
            // Has one entry per adjacent pair of points, so it is one shorter than the sweep.
            FloatVector unwrap_delta = new FloatVector(numPoints - 1);
            // Set false only when point 0 is a near-tie. In that case, point 0 is redone at i == 1
            // with whichever sign point 1 takes.
            bool correctFlag = true;

            for (int i = 0; i < numPoints; ++i)
            {
                // convert phase to +- 180 instead of -360 and +360
                float magnitude = NMathFunctions.Abs(adapterS21_12sqrd[i]);
                // Holds sqrt(|S21*S12|), the magnitude shared by both square roots.
                float magnitude_sqrd = Convert.ToSingle(Math.Sqrt(magnitude));
                // Halving the unwrapped phase gives a root phase that moves smoothly across the
                // sweep instead of jumping at ±π. For example, an unwrapped 7.0 rad becomes 3.5
                // rad.
                unwrap_phase[i] = Convert.ToSingle(junkRadians[i] / 2);
                if (i > 0)
                {
                    // Phase step between neighbouring points. The mean of these steps below gives
                    // the phase slope per frequency step.
                    unwrap_delta[i - 1] = unwrap_phase[i] - unwrap_phase[i - 1];
                }
                root_array[i] =  FloatComplex.FromPolar(magnitude_sqrd , unwrap_phase[i]);
            }
            // Mean of the Phase between points used as the group delay
            double average_group_delay = (double)NMathFunctions.DoubleMeanFunction.Invoke((DoubleVector)unwrap_delta);            

            // divided by 360 because delta phase is in degrees 
            double delta_freq = Light_Speed * (average_group_delay * 180.0 / Math.PI);
            // Turns the mean phase step into a time and scales it by Light_Speed. A mean step of
            // 0.1 rad is 5.7296 degrees; with points 1e7 apart in frequencyList, 5.7296 / (360 ×
            // 1e7) ≈ 1.59e-9, so delta_freq is Light_Speed × 1.59e-9. Only the first two
            // frequencies set the step. A falling phase gives a negative value.
            delta_freq = delta_freq / (360.0 * (frequencyList[1] - frequencyList[0]));

            // Create the necessary T terms for inserting the adapter            
            if (adapterLength > 0) delta_freq = (Light_Speed * adapterLength);
            // From here on, delta_freq is either the estimate or, when adapterLength is positive,
            // Light_Speed × adapterLength.
            for (int i = 0; i < numPoints; i++)
            {
                T21 = getET21(A, root_array[i], adapterS22[i], i);
                T12 = getET12(A, root_array[i], adapterS22[i], i);
                // The principal square root. The other root is its negative, and the tests below
                // choose between the two.
                rootArray.Add(NMathFunctions.Sqrt(adapterS21_12sqrd[i]));
                temp = PhaseOut(delta_freq, frequencyList[i]); //phase delay
                // Both candidates keep temp's real part and take the root's imaginary part with
                // opposite signs, so their phases can be measured against the phase of temp.
                temp2 = new FloatComplex(temp.Real, -(rootArray[i].Imag));
                temp3 = new FloatComplex(temp.Real, (rootArray[i].Imag));
                phase = NMathFunctions.Arg(temp);
                // All three phases are moved into [0, 2π) so their differences are taken on one
                // range.
                if (phase < 0) phase += Math.PI * 2.0;
                phase1 = NMathFunctions.Arg(temp2);
                if (phase1 < 0) phase1 += Math.PI * 2.0;
                phase2 = NMathFunctions.Arg(temp3);
                if (phase2 < 0) phase2 += Math.PI * 2.0;
                // Added correction for when the phase is the Wrong Polarity due to wrapping around 360
                double diff1 = Math.Abs(phase - phase1);
                double diff2 = Math.Abs(phase - phase2);
                double ratio;
                // The ratio is at least 1 and measures how close the two distances are. Distances
                // of 0.50 and 0.55 give a gap of 0.05 and a ratio of 1.1, which counts as a tie.
                // Distances of 0.02 and 0.08 give a gap of 0.06 but a ratio of 4, which does not.
                if (diff1 > diff2) ratio = diff1 / diff2; else ratio = diff2 / diff1;

                if (Math.Abs(diff1 - diff2) < 0.1 && ratio < 2)
                {
                    // Adding 0.1 to the other sign's distance tips a near-tie toward the sign used
                    // at the previous point.
                    if (adapterIdx == 1) diff2 += .1;
                    else if (adapterIdx == 2) diff1 += .1;
                    else if (adapterIdx == 0)
                    {
                        // Point 0 has no previous sign to lean on, so it is marked to be redone
                        // once point 1 has chosen.
                        correctFlag = false;
                    }
                }
                // The principal root is used when its candidate is closer; the negated root is
                // used otherwise, equal distances included.
                if (diff1 < diff2)
                {
                    // With the adaptor on port A, the tracking terms come from collection A;
                    // otherwise they come from B.
                    if (adaptorPort == MTEnum.AdaptorPortSelEnum.A)
                    {
                        T21 = getET21(A, rootArray[i], adapterS22[i], i);
                        T12 = getET12(A, rootArray[i], adapterS22[i], i);
                    }
                    else
                    {
                        T21 = getET21(B, rootArray[i], adapterS22[i], i);
                        T12 = getET12(B, rootArray[i], adapterS22[i], i);
                    }
                    adapterIdx = 1;
                    C[MTEnum.ErrorTerms.ET21].DataValue[i] = T21;
                    C[MTEnum.ErrorTerms.ET12].DataValue[i] = T12;
                    // At the second point, a tied first point is recomputed with the principal
                    // root chosen here, and its earlier ET21 and ET12 are overwritten.
                    if (i==1 && !correctFlag)
                    {
                        if (adaptorPort == MTEnum.AdaptorPortSelEnum.A)
                        {
                            T21 = getET21(A, rootArray[0], adapterS22[0], 0);
                            T12 = getET12(A, rootArray[0], adapterS22[0], 0);
                        }
                        else
                        {
                            T21 = getET21(B, rootArray[0], adapterS22[0], 0);
                            T12 = getET12(B, rootArray[0], adapterS22[0], 0);
                        }
                        C[MTEnum.ErrorTerms.ET21].DataValue[0] = T21;
                        C[MTEnum.ErrorTerms.ET12].DataValue[0] = T12;
                    }
                
                }
                else
                {
                    // Same as the branch above, but with the negated root.
                    if (adaptorPort == MTEnum.AdaptorPortSelEnum.A)
                    {
                        T21 = getET21(A, -rootArray[i], adapterS22[i], i);
                        T12 = getET12(A, -rootArray[i], adapterS22[i], i);
                    }
                    else
                    {
                        T21 = getET21(B, -rootArray[i], adapterS22[i], i);
                        T12 = getET12(B, -rootArray[i], adapterS22[i], i);
                    }
                    adapterIdx = 2;      
                    C[MTEnum.ErrorTerms.ET21].DataValue[i] = T21;
                    C[MTEnum.ErrorTerms.ET12].DataValue[i] = T12;
                    // Redoes a tied point 0 with the negated root chosen here.
                    if (i == 1 && !correctFlag)
                    {
                        if (adaptorPort == MTEnum.AdaptorPortSelEnum.A)
                        {
                            T21 = getET21(A, -rootArray[0], adapterS22[0], 0);
                            T12 = getET12(A, -rootArray[0], adapterS22[0], 0);
                        }
                        else
                        {
                            T21 = getET21(B, -rootArray[0], adapterS22[0], 0);
                            T12 = getET12(B, -rootArray[0], adapterS22[0], 0);
                        }
                        C[MTEnum.ErrorTerms.ET21].DataValue[0] = T21;
                        C[MTEnum.ErrorTerms.ET12].DataValue[0] = T12;
                    }
                }
            }
            
        }

        /// <summary>
        /// Copies the same port groups and computes the same adapter S-parameters as
        /// AdapterRemoval_old. It sets each root's sign by comparing the root's phase with the
        /// phase of a pure delay, -2πf·t, and builds ET21/ET12 from both collections through the
        /// seven-argument getET21/getET12. It also needs at least two frequency points.
        /// </summary>
        private void AdapterRemoval(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double adapterLength, MTEnum.AdaptorPortSelEnum adaptorPort)
        {
            List<double> frequencyList = A.FrequencyList;
            int numPoints = A.NumPoints;
            int numStandards = A.Count;
            List<FloatComplex> adapterS11 = new List<FloatComplex>(numPoints);
            List<FloatComplex> adapterS22 = new List<FloatComplex>(numPoints);
            List<FloatComplex> adapterS21_12sqrd = new List<FloatComplex>(numPoints);
            List<FloatComplex> rootArray = new List<FloatComplex>(numPoints);
            DoubleVector junkRadians = new DoubleVector(numPoints);
            DoubleVector radians1 = new DoubleVector(numPoints);
            double temp = 0;

            // Generate Adapter Terms for the inner column of the Cal
            for (int i = 0; i < numPoints; ++i)
            {
                // Port B: the port-1 group comes from A and the port-2 group from B. Any other
                // port swaps them.
                if (adaptorPort == MTEnum.AdaptorPortSelEnum.B)
                {
                    C[MTEnum.ErrorTerms.ED1].DataValue[i] = A[MTEnum.ErrorTerms.ED1].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1S].DataValue[i] = A[MTEnum.ErrorTerms.EP1S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET11].DataValue[i] = A[MTEnum.ErrorTerms.ET11].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1L].DataValue[i] = A[MTEnum.ErrorTerms.EP1L].DataValue[i];
                    C[MTEnum.ErrorTerms.ESF].DataValue[i] = A[MTEnum.ErrorTerms.ESF].DataValue[i];
                    C[MTEnum.ErrorTerms.ED2].DataValue[i] = B[MTEnum.ErrorTerms.ED2].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2S].DataValue[i] = B[MTEnum.ErrorTerms.EP2S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET22].DataValue[i] = B[MTEnum.ErrorTerms.ET22].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2L].DataValue[i] = B[MTEnum.ErrorTerms.EP2L].DataValue[i];
                    C[MTEnum.ErrorTerms.EP3S].DataValue[i] = B[MTEnum.ErrorTerms.EP3S].DataValue[i];
                }
                else
                {
                    C[MTEnum.ErrorTerms.ED1].DataValue[i] = B[MTEnum.ErrorTerms.ED1].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1S].DataValue[i] = B[MTEnum.ErrorTerms.EP1S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET11].DataValue[i] = B[MTEnum.ErrorTerms.ET11].DataValue[i];
                    C[MTEnum.ErrorTerms.EP1L].DataValue[i] = B[MTEnum.ErrorTerms.EP1L].DataValue[i];
                    C[MTEnum.ErrorTerms.ESF].DataValue[i] = B[MTEnum.ErrorTerms.ESF].DataValue[i];
                    C[MTEnum.ErrorTerms.ED2].DataValue[i] = A[MTEnum.ErrorTerms.ED2].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2S].DataValue[i] = A[MTEnum.ErrorTerms.EP2S].DataValue[i];
                    C[MTEnum.ErrorTerms.ET22].DataValue[i] = A[MTEnum.ErrorTerms.ET22].DataValue[i];
                    C[MTEnum.ErrorTerms.EP2L].DataValue[i] = A[MTEnum.ErrorTerms.EP2L].DataValue[i];
                    C[MTEnum.ErrorTerms.EP3S].DataValue[i] = A[MTEnum.ErrorTerms.EP3S].DataValue[i];
                }

                // calculate S11, S22, and S21*S12 for all frequency points
                adapterS11.Add(getS11Adapter(A, B, i));
                adapterS22.Add(getS22Adapter(A, B, i));
                // Takes the S11 added for this point, so the S11 line must come first.
                adapterS21_12sqrd.Add(getS21_12Adapter(A, B, adapterS11[i], i));
                radians1[i] = NMathFunctions.Arg(adapterS21_12sqrd[i]);
            }
            //Unwrap phase
            unwrap(radians1, out junkRadians);

            // Create complex numbers with magnitude = the square root of s21*s12 and (+-)phase = 1/2(phase(s21*s12)) from unwrapped phase
            FloatComplexVector root_array = new FloatComplexVector(numPoints);
            FloatVector unwrap_phase = new FloatVector(numPoints);
            FloatVector unwrap_delta = new FloatVector(numPoints - 1);
            // Builds roots from half the unwrapped phase, as in AdapterRemoval_old. Only the phase
            // steps feed the delay estimate, and root_array itself is not read later.
            for (int i = 0; i < numPoints; ++i)
            {                
                float magnitude = NMathFunctions.Abs(adapterS21_12sqrd[i]);
                float magnitude_sqrd = Convert.ToSingle(Math.Sqrt(magnitude));
                // convert phase to +- 180 instead of -360 and +360
                unwrap_phase[i] = Convert.ToSingle(junkRadians[i] / 2);
                if (i > 0)
                {
                    unwrap_delta[i - 1] = unwrap_phase[i] - unwrap_phase[i - 1];
                }
                root_array[i] = FloatComplex.FromPolar(magnitude_sqrd, unwrap_phase[i]);                
            }

            //Phase shift and group delay
            // Mean of the Phase between points used as the group delay
            double average_group_delay = (double)NMathFunctions.DoubleMeanFunction.Invoke((DoubleVector)unwrap_delta);

            // divided by 360 because delta phase is in degrees 
            double delta_freq = Light_Speed * (average_group_delay * 180.0 / Math.PI);
            // The estimate depends only on the spacing of the first two frequencies.
            delta_freq = delta_freq / (360.0 * (frequencyList[1] - frequencyList[0]));

            //Activate the adapters
            delta_freq = Math.Abs(delta_freq);            
            // this isn't used at any other point, because of the magnitude nature of the equation it generates the same results either way.
            if (adapterLength > 0)
            {
                // A positive adapterLength replaces the estimate. Math.Abs above keeps the
                // estimate non-negative, so the expected delay phase below always falls with
                // frequency.
                delta_freq = (Light_Speed * adapterLength);
            }
            
            // Now a time: the estimated delay, or the caller's positive adapterLength unchanged.
            // The parameter is a double passed by value, so the caller's variable is not modified.
            adapterLength = (delta_freq / Light_Speed);
            // One full turn in radians, used as the modulus when comparing phases.
            double w0 = 2 * Math.PI;
            for (int i =0; i < numPoints; ++i)
            {                
                double w = 2 * Math.PI * frequencyList[i];
                // Expected phase of a pure delay at this frequency. For example, t = 1e-9 and f =
                // 1e8 give ang ≈ -0.628 rad.
                double ang = -w * adapterLength;

                rootArray.Add(NMathFunctions.Sqrt(adapterS21_12sqrd[i]));
                // Phase of the principal root, in (-π, π].
                temp = NMathFunctions.Arg(rootArray[i]);
                // average_group_delay is reused as scratch here. C#'s % keeps the sign of the
                // dividend, so after subtracting π the result lies in (-3π, π).
                average_group_delay = (temp - ang) % w0;
                average_group_delay -= Math.PI;
                // Net effect of these two negations: a value within ±π/2 means the principal root
                // sits about π from the delay phase, so it is negated once. Otherwise it is
                // flipped twice and kept. For example, temp 2.0 and ang -1.0 give 3.0 - π ≈ -0.14,
                // so the root is negated. Temp -0.9 with ang -1.0 gives ≈ -3.04, so the root is
                // kept.
                if (average_group_delay > Math.PI / 2 || average_group_delay < -Math.PI / 2)
                {
                    rootArray[i] = -rootArray[i];
                }
                rootArray[i] = -rootArray[i];
                
                // Use the previous Sqrt because it is closer to actual value but wrong sqrt so reverse polarity.
                FloatComplex T21 = getET21(A, B, adapterS21_12sqrd[i], rootArray[i], adapterS11[i], adapterS22[i], i);
                FloatComplex T12 = getET12(A, B, adapterS21_12sqrd[i], rootArray[i], adapterS11[i], adapterS22[i], i);
                // Only ET21 and ET12 are written in this loop. All other terms of C were set in
                // the first loop.
                C[MTEnum.ErrorTerms.ET21].DataValue[i] = T21;
                C[MTEnum.ErrorTerms.ET12].DataValue[i] = T12;
            }

        }
    }
}
