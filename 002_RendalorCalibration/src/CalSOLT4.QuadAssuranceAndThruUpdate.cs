/*
 * Checks a finished calibration against an assurance standard, and refreshes the thru terms after
 * a calibration. Each assurance method works in the same order: it fetches a model from
 * getAssuranceStandard and raw data from getAssuranceMeasured, passes the raw data to the
 * correction engine with DataIn, runs a DJCorrection variant, and reads the corrected data back
 * with DataOut. It then counts the points whose magnitude falls outside a band around the model.
 * getMyFactor widens the band, and the allowed miss count grows with NPoints. PerformThruUpdate
 * copies the error terms in, adjusts frequencies for the reference-plane line type, runs the thru
 * update that matches ErrorModel, and copies the terms back out.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis.Transforms;
using AC_CommonInterfaces;
using AC_CommonInterfaces.DriverLayer;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using System.IO;
using Rendalor_LSR;
using MessageBox = System.Windows.Forms.MessageBox;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    internal partial class CalSOLT4 : BaseCal
    {
        #region Assurance Processing

        /// <summary>
        /// Corrects the measured one-port standard for a single port and compares its magnitude
        /// with the model point by point. The current CalPort.Mask chooses the model set, not
        /// myPort. For seven-term and ten-term models, the mask decides between the ASSUR11/ASSUR22
        /// models and the generic ones. Returns SUCCESFUL_CAL or FAIL_ASSURANCE_CAL, or
        /// ASSURANCE_NOT_PERFORMED for ports 3 and 4 under AUTO.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1PAssurance_quad(int myPort)
        {
            MTEnum.CalStatus status = MTEnum.CalStatus.SUCCESFUL_CAL;
            List<double> Eps11 = new List<double>();
            List<double> Eps22 = new List<double>();
            // Read once before the loop, so the averaging and IFBW settings in effect at this
            // moment set the band for every point.
            double myFactor = getMyFactor();
            FloatComplexVector correctedSparam = null;
            FloatComplexVector rawSparam;
            DoubleComplexVector assuraceStandard = null;
            // The AUTO assurance data and models cover ports 1 and 2 only (ASSUR11 to ASSUR22), so
            // ports 3 and 4 have nothing to check against.
            if (calMethod == MTEnum.CalMethod.AUTO && (myPort == 3 || myPort == 4))
            {
                // Returned before any data is read, corrected or stored, so nothing is written
                // under S33R or S44R in AUTO mode.
                return MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;
            }
            // Only ports 1 to 4 are handled. For any other port, correctedSparam stays null and
            // the loop below throws.
            if (myPort == 1)
            {
                // The same response is used for the model and the measured data, so both describe
                // one standard.
                assuraceStandard = getAssuranceStandard(MTEnum.ResponseEnum.S11, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                rawSparam = getAssuranceMeasured(MTEnum.ResponseEnum.S11, ErrorModel, calMethod);
                DataIn("S11R", rawSparam);
            }
            else if (myPort == 2)
            {
                assuraceStandard = getAssuranceStandard(MTEnum.ResponseEnum.S22, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                rawSparam = getAssuranceMeasured(MTEnum.ResponseEnum.S22, ErrorModel, calMethod);
                DataIn("S22R", rawSparam);
            }
            else if (myPort == 3)
            {
                assuraceStandard = getAssuranceStandard(MTEnum.ResponseEnum.S33, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                rawSparam = getAssuranceMeasured(MTEnum.ResponseEnum.S33, ErrorModel, calMethod);
                DataIn("S33R", rawSparam);
            }
            else if (myPort == 4)
            {
                assuraceStandard = getAssuranceStandard(MTEnum.ResponseEnum.S44, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                rawSparam = getAssuranceMeasured(MTEnum.ResponseEnum.S44, ErrorModel, calMethod);
                DataIn("S44R", rawSparam);
            }

            // Reads the raw data stored under S{n}{n}R above and writes the corrected data under
            // S{n}{n}C. DataIn must come before this call and DataOut after it.
            DJCorrection_1PQuad(myPort);

            // The key chosen here must match the port that DataIn wrote above. For a port other
            // than 1 to 4, none of these branches runs.
            if (myPort == 1)
            {
                correctedSparam = DataOut("S11C");
            }
            else if (myPort == 2)
            {
                correctedSparam = DataOut("S22C");
            }
            else if (myPort == 3)
            {
                correctedSparam = DataOut("S33C");
            }
            else if (myPort == 4)
            {
                correctedSparam = DataOut("S44C");
            }

            // These are fixed error-term constants for the band. The two-port checks declare their
            // own copies with the same values, so a change here does not reach them.
            double Ez = 0.015;
            double Es1 = 0.02d;
            double Kr = 0.99d;
            double Er = 0.01d;
            double Edv = 0.002d;
            int numPointsExceededSpecLimit = 0;
            int i;
            // The corrected and model vectors are both indexed up to NPoints - 1, so each must
            // hold at least NPoints values.
            for (i = 0; i < NPoints; i++)
            {
                // These are plain magnitudes, not squared ones, despite the variable names. The
                // comparison is done on magnitude only, and phase is ignored.
                double corrSsquared = NMathFunctions.Abs(correctedSparam[i]);
                // The model vector holds complex doubles and the corrected vector complex floats.
                // Both are reduced to double magnitudes before the comparison.
                double origSsquared = NMathFunctions.Abs(assuraceStandard[i]);
                // The band half-width is the model magnitude run through the error terms minus the
                // model magnitude itself. Example: |S| = 0.5 gives 0.015 + 0.5*0.99/0.99 + 0.005 +
                // 0.002 = 0.522, so epsilonS = 0.022.
                double epsilonS = -origSsquared + System.Math.Abs((Ez + (origSsquared * Kr / (1 - (Es1 * origSsquared)) + (Er * origSsquared) + Edv)));
                // The band is symmetric around the model magnitude and widened by the noise
                // factor. With factor 2 and epsilonS 0.022 around 0.5, the accepted range is 0.456
                // to 0.544.
                double highLimit = origSsquared + (myFactor * epsilonS);
                // For a small model magnitude the low limit goes negative. With |S| = 0, epsilonS
                // is 0.015 + 0.002 = 0.017, so with factor 2 the band runs from -0.034 to 0.034
                // and only the high limit can be crossed.
                double lowLimit = origSsquared - (myFactor * epsilonS);
                // The stored value is the widened half-width, myFactor times epsilonS, and this is
                // what writeDouble saves.
                Eps11.Add(myFactor * epsilonS);
                // The comparisons are strict, so a magnitude exactly on a limit counts as inside
                // the band.
                if (corrSsquared > highLimit || corrSsquared < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }
            }

            // The two-port checks also use the file name eps11, so in debug mode the file holds
            // the values of whichever check ran last.
            writeDouble("eps11", Eps11);

            // Integer division by 10000 is floored first and then tripled. Below 10000 points the
            // limit is 0, so a single point outside the band fails the check. At 25000 points the
            // limit is 6.
            int limitExceeded = (int)(3 * System.Math.Floor((double)NPoints / 10000));//no-response limit

            // The test is strictly greater, so a count equal to the limit still passes.
            if (numPointsExceededSpecLimit > limitExceeded)
            {
                // A single miss over the limit fails the whole check. The status does not say
                // which points or parameters missed.
                status = MTEnum.CalStatus.FAIL_ASSURANCE_CAL;
            }

            return status;
        }

        /// <summary>
        /// Two-port version of the check for the fixed port pair. All four S-parameters of the
        /// standard are corrected together. Each point can add up to four misses, one per
        /// parameter, to a single shared count.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform_12TAssurance()
        {
            MTEnum.CalStatus status = MTEnum.CalStatus.SUCCESFUL_CAL;
            // All four models are chosen with the current CalPort.Mask. In seven-term and ten-term
            // mode, the mask at call time decides between the ASSUR11-style models and the generic
            // ones.
            DoubleComplexVector assuraceStandardS11 = getAssuranceStandard(MTEnum.ResponseEnum.S11, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
            DoubleComplexVector assuraceStandardS12 = getAssuranceStandard(MTEnum.ResponseEnum.S12, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
            DoubleComplexVector assuraceStandardS21 = getAssuranceStandard(MTEnum.ResponseEnum.S21, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
            DoubleComplexVector assuraceStandardS22 = getAssuranceStandard(MTEnum.ResponseEnum.S22, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
            FloatComplexVector rawS11sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S11, ErrorModel, calMethod);
            FloatComplexVector rawS12sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S12, ErrorModel, calMethod);
            FloatComplexVector rawS21sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S21, ErrorModel, calMethod);
            FloatComplexVector rawS22sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S22, ErrorModel, calMethod);
            // DJCorrection reads these fixed names. The quad variant below uses the names set by
            // init_Quad instead.
            DataIn("S11R", rawS11sparam);
            DataIn("S12R", rawS12sparam);
            DataIn("S21R", rawS21sparam);
            DataIn("S22R", rawS22sparam);

            // Runs without a port argument and fills S11C to S22C, which are read right after.
            DJCorrection();

            FloatComplexVector correctedS11 = DataOut("S11C");
            FloatComplexVector correctedS12 = DataOut("S12C");
            FloatComplexVector correctedS21 = DataOut("S21C");
            FloatComplexVector correctedS22 = DataOut("S22C");
            // Same constants as the one-port check, plus Kf, which only the transmission bands
            // use.
            double Ez = 0.015;
            double Es1 = 0.02d;
            double Er = 0.01d;
            double Kr = 0.99d;
            double Kf = 0.99d;
            double Ef = 0.01d;
            double Edv = 0.002d;
            double myFactor = getMyFactor();
            int numPointsExceededSpecLimit = 0;
            List<double> eps11List = new List<double>();
            List<double> eps12List = new List<double>();
            List<double> eps21List = new List<double>();
            List<double> eps22List = new List<double>();
            for (int i = 0; i < NPoints; i++)
            {
                double origS11SquaredMag = NMathFunctions.Abs(assuraceStandardS11[i]);
                double origS12SquaredMag = NMathFunctions.Abs(assuraceStandardS12[i]);
                double origS21SquaredMag = NMathFunctions.Abs(assuraceStandardS21[i]);
                double origS22SquaredMag = NMathFunctions.Abs(assuraceStandardS22[i]);

                double corrS11SquaredMag = NMathFunctions.Abs(correctedS11[i]);
                double corrS12SquaredMag = NMathFunctions.Abs(correctedS12[i]);
                double corrS21SquaredMag = NMathFunctions.Abs(correctedS21[i]);
                double corrS22SquaredMag = NMathFunctions.Abs(correctedS22[i]);

                // The reflection term is raised by the leakage through the transmission path,
                // S12*S21*Er / (1 - Er*|S22|). For a thru with S11=0, S12=S21=1 and S22=0, this
                // gives 0.01.
                double denomS11 = (origS11SquaredMag + ((Er * origS12SquaredMag * origS21SquaredMag) / (1 - (Er * origS22SquaredMag))));
                // The result is shared with the S21 band below, and assurStandHat22 is shared with
                // the S12 band. Changing the reflection terms therefore also moves the
                // transmission limits.
                double assurStandHat = 1 - (Es1 * denomS11);
                // Example for a thru model with |S11| = |S22| = 0 and |S12| = |S21| = 1. denomS11
                // = 0.01, assurStandHat = 0.9998, and eps11 = 0.015 + 0.01/0.9998*0.99 + 0 + 0.002
                // ≈ 0.0269. With factor 2, the S11 band runs from about -0.054 to 0.054.
                double eps11 = -origS11SquaredMag + System.Math.Abs((Ez + ((denomS11 / assurStandHat) * Kr) + (Er * origS11SquaredMag) + Edv));
                double highLimit = origS11SquaredMag + (myFactor * eps11);
                double lowLimit = origS11SquaredMag - (myFactor * eps11);
                eps11List.Add(myFactor * eps11);
                if (corrS11SquaredMag > highLimit || corrS11SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                // Mirror of denomS11 with the ports swapped: the leakage term is divided by 1 -
                // Er*|S11| instead of 1 - Er*|S22|. For the same thru model, denomS22 is also 0.01
                // and assurStandHat22 is 0.9998.
                double denomS22 = (origS22SquaredMag + ((Er * origS12SquaredMag * origS21SquaredMag) / (1 - (Er * origS11SquaredMag))));
                double assurStandHat22 = 1 - (Es1 * denomS22);
                // Same shape as eps11 but uses assurStandHat22, so S11 and S22 each get a band
                // from their own reflection term.
                double eps22 = -origS22SquaredMag + System.Math.Abs((Ez + ((denomS22 / assurStandHat22) * Kr) + (Er * origS22SquaredMag) + Edv));
                highLimit = origS22SquaredMag + (myFactor * eps22);
                lowLimit = origS22SquaredMag - (myFactor * eps22);
                eps22List.Add(myFactor * eps22);
                if (corrS22SquaredMag > highLimit || corrS22SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                // The transmission bands leave out Edv, unlike the reflection bands. Example: with
                // |S21|=1 and |S22|=0, denomS21 is 0.99.
                double denomS21 = (origS21SquaredMag * ((Kf) / (1 - (Er * origS22SquaredMag))));
                // With S11 = 0, assurStandHat is 1, and eps21 = -1 + |0.015 + 0.9801 + 0.01| =
                // 0.0051.
                double eps21 = -origS21SquaredMag + System.Math.Abs((Ez + ((denomS21 / assurStandHat) * Kr) + (Er * origS21SquaredMag)));
                highLimit = origS21SquaredMag + (myFactor * eps21);
                lowLimit = origS21SquaredMag - (myFactor * eps21);
                eps21List.Add(myFactor * eps21);
                if (corrS21SquaredMag > highLimit || corrS21SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                // Mirror of denomS21 for the reverse direction, dividing by 1 - Er*|S11|. With
                // |S12| = 1 and |S11| = 0 it is 0.99.
                double denomS12 = (origS12SquaredMag * ((Kf) / (1 - (Er * origS11SquaredMag))));
                // Uses assurStandHat22 from the S22 band, so this line must stay after that
                // computation.
                double eps12 = -origS12SquaredMag + System.Math.Abs((Ez + ((denomS12 / assurStandHat22) * Kr) + (Er * origS12SquaredMag)));
                highLimit = origS12SquaredMag + (myFactor * eps12);
                lowLimit = origS12SquaredMag - (myFactor * eps12);
                eps12List.Add(myFactor * eps12);
                if (corrS12SquaredMag > highLimit || corrS12SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }
            }

            // These files are written in debug mode only, and each call overwrites the same four
            // files.
            writeDouble("eps11", eps11List);
            writeDouble("eps12", eps12List);
            writeDouble("eps21", eps21List);
            writeDouble("eps22", eps22List);

            // The two-port check allows one extra miss beyond the one-port rule, because it counts
            // misses over four parameters per point. With 1601 points the limit is 1, so two
            // misses fail.
            int limitExceeded = 1 + (int)(3 * System.Math.Floor((double)NPoints / 10000));

            if (numPointsExceededSpecLimit > limitExceeded)
            {
                status = MTEnum.CalStatus.FAIL_ASSURANCE_CAL;
            }

            return status;
        }

        /// <summary>
        /// Same check as Perform_12TAssurance, for the port pair in thisPort. The pair is passed to
        /// the model lookup and to DJCorrection. The raw and corrected data names come from
        /// init_Quad rather than being fixed.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform_12TAssurance_quad(MTEnum.CalPortBit thisPort)
        {
            // Must run first, because it selects the port pair whose data names the lines below
            // use.
            init_Quad(thisPort);
            MTEnum.CalStatus status = MTEnum.CalStatus.SUCCESFUL_CAL;
            // thisPort, not CalPort.Mask, picks the model set. In seven-term and ten-term mode,
            // any pair other than BOTH_PORTS gets the generic models.
            DoubleComplexVector assuraceStandardS11 = getAssuranceStandard(MTEnum.ResponseEnum.S11, ErrorModel, calMethod, thisPort);
            DoubleComplexVector assuraceStandardS12 = getAssuranceStandard(MTEnum.ResponseEnum.S12, ErrorModel, calMethod, thisPort);
            DoubleComplexVector assuraceStandardS21 = getAssuranceStandard(MTEnum.ResponseEnum.S21, ErrorModel, calMethod, thisPort);
            DoubleComplexVector assuraceStandardS22 = getAssuranceStandard(MTEnum.ResponseEnum.S22, ErrorModel, calMethod, thisPort);
            // The measured lookup takes no port argument. Which sData entry it reads depends only
            // on calMethod, ErrorModel and the response.
            FloatComplexVector rawS11sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S11, ErrorModel, calMethod);
            FloatComplexVector rawS12sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S12, ErrorModel, calMethod);
            FloatComplexVector rawS21sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S21, ErrorModel, calMethod);
            FloatComplexVector rawS22sparam = getAssuranceMeasured(MTEnum.ResponseEnum.S22, ErrorModel, calMethod);
            DataIn(strR11, rawS11sparam);
            DataIn(strR12, rawS12sparam);
            DataIn(strR21, rawS21sparam);
            DataIn(strR22, rawS22sparam);

            // Must come after the four DataIn calls and before the DataOut calls that read strC11
            // to strC22.
            DJCorrection(thisPort);

            FloatComplexVector correctedS11 = DataOut(strC11);
            FloatComplexVector correctedS12 = DataOut(strC12);
            FloatComplexVector correctedS21 = DataOut(strC21);
            FloatComplexVector correctedS22 = DataOut(strC22);
            double Ez = 0.015;
            double Es1 = 0.02d;
            double Er = 0.01d;
            double Kr = 0.99d;
            double Kf = 0.99d;
            double Ef = 0.01d;
            double Edv = 0.002d;
            double myFactor = getMyFactor();
            int numPointsExceededSpecLimit = 0;
            List<double> eps11List = new List<double>();
            List<double> eps12List = new List<double>();
            List<double> eps21List = new List<double>();
            List<double> eps22List = new List<double>();
            // The band formulas in this loop match those in Perform_12TAssurance, so the two
            // checks agree only while both are changed together.
            for (int i = 0; i < NPoints; i++)
            {
                double origS11SquaredMag = NMathFunctions.Abs(assuraceStandardS11[i]);
                double origS12SquaredMag = NMathFunctions.Abs(assuraceStandardS12[i]);
                double origS21SquaredMag = NMathFunctions.Abs(assuraceStandardS21[i]);
                double origS22SquaredMag = NMathFunctions.Abs(assuraceStandardS22[i]);

                double corrS11SquaredMag = NMathFunctions.Abs(correctedS11[i]);
                double corrS12SquaredMag = NMathFunctions.Abs(correctedS12[i]);
                double corrS21SquaredMag = NMathFunctions.Abs(correctedS21[i]);
                double corrS22SquaredMag = NMathFunctions.Abs(correctedS22[i]);

                double denomS11 = (origS11SquaredMag + ((Er * origS12SquaredMag * origS21SquaredMag) / (1 - (Er * origS22SquaredMag))));
                double assurStandHat = 1 - (Es1 * denomS11);
                double eps11 = -origS11SquaredMag + System.Math.Abs((Ez + ((denomS11 / assurStandHat) * Kr) + (Er * origS11SquaredMag) + Edv));
                double highLimit = origS11SquaredMag + (myFactor * eps11);
                double lowLimit = origS11SquaredMag - (myFactor * eps11);

                eps11List.Add(myFactor * eps11);
                if (corrS11SquaredMag > highLimit || corrS11SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                double denomS22 = (origS22SquaredMag + ((Er * origS12SquaredMag * origS21SquaredMag) / (1 - (Er * origS11SquaredMag))));
                double assurStandHat22 = 1 - (Es1 * denomS22);
                double eps22 = -origS22SquaredMag + System.Math.Abs((Ez + ((denomS22 / assurStandHat22) * Kr) + (Er * origS22SquaredMag) + Edv));
                highLimit = origS22SquaredMag + (myFactor * eps22);
                lowLimit = origS22SquaredMag - (myFactor * eps22);
                eps22List.Add(myFactor * eps22);
                if (corrS22SquaredMag > highLimit || corrS22SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                double denomS21 = (origS21SquaredMag * ((Kf) / (1 - (Er * origS22SquaredMag))));
                double eps21 = -origS21SquaredMag + System.Math.Abs((Ez + ((denomS21 / assurStandHat) * Kr) + (Er * origS21SquaredMag)));
                highLimit = origS21SquaredMag + (myFactor * eps21);
                lowLimit = origS21SquaredMag - (myFactor * eps21);
                eps21List.Add(myFactor * eps21);
                if (corrS21SquaredMag > highLimit || corrS21SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }

                double denomS12 = (origS12SquaredMag * ((Kf) / (1 - (Er * origS11SquaredMag))));
                double eps12 = -origS12SquaredMag + System.Math.Abs((Ez + ((denomS12 / assurStandHat22) * Kr) + (Er * origS12SquaredMag)));
                highLimit = origS12SquaredMag + (myFactor * eps12);
                lowLimit = origS12SquaredMag - (myFactor * eps12);
                eps12List.Add(myFactor * eps12);
                if (corrS12SquaredMag > highLimit || corrS12SquaredMag < lowLimit)
                {
                    numPointsExceededSpecLimit++;
                }
            }

            // These are the same file names as in the other checks, so in debug mode each pair
            // overwrites the files of the previous pair.
            writeDouble("eps11", eps11List);
            writeDouble("eps12", eps12List);
            writeDouble("eps21", eps21List);
            writeDouble("eps22", eps22List);

            // Same limit as the fixed-pair check: 1 for fewer than 10000 points, and 4 from 10000
            // to 19999 points.
            int limitExceeded = 1 + (int)(3 * System.Math.Floor((double)NPoints / 10000));

            if (numPointsExceededSpecLimit > limitExceeded)
            {
                status = MTEnum.CalStatus.FAIL_ASSURANCE_CAL;
            }

            return status;
        }

        /// <summary>
        /// Scales the tolerance with noise. The effective bandwidth is IFBW, divided by the
        /// averaging factor when averaging is on. At or below 10 the factor is 2; above that it
        /// grows with the square root. Example: IFBW 1000 with no averaging gives 2*sqrt(100) = 20.
        /// IFBW 1000 with averaging 10 gives 2*sqrt(10) ≈ 6.32.
        /// </summary>
        private double getMyFactor()
        {
            // Any exception while reading the averaging control, including one from a null
            // ChannelAccessPoint, lands in the catch and gives the base factor of 2.
            try
            {
                double result = 2.0d;
                // The averaging factor and the bandwidth are both read as doubles, so the
                // divisions below are floating point.
                double avgFactor = ChannelAccessPoint.AveragingControl.AveragingFactor;
                double ifbw = ChannelAccessPoint.AveragingControl.IFBWVal;
                bool avgState = ChannelAccessPoint.AveragingControl.AveragingIsOn;
                if (avgState)
                {
                    // Both sides of this comparison use the same effective bandwidth,
                    // ifbw/avgFactor, so the result is continuous at 10.
                    if ((ifbw / avgFactor) <= 10)
                    {
                        result = 2;
                    }
                    else
                    {
                        // With a positive ifbw and avgFactor 0, the division gives positive
                        // infinity, which is above 10. The factor and every band then become
                        // infinite.
                        result = 2.0d * System.Math.Sqrt((ifbw / (10 * avgFactor)));
                    }
                }
                else
                {
                    if (ifbw <= 10)
                    {
                        result = 2;
                    }
                    else
                    {
                        // Example: IFBW 40 gives 2*sqrt(4) = 4, twice the base factor.
                        result = 2.0d * System.Math.Sqrt((ifbw / 10));
                    }
                }
                return result;
            }
            catch //if anything bad happens at least know that it will go to a factor of 2
            {
                return 2.0d;
            }
        }

        /// <summary>
        /// In AUTO mode the ASSUR models are always used. Seven-term and ten-term calibrations use
        /// the generic xx/xy/yx/yy models unless both ports are selected. Any other calibration
        /// type falls back to the per-port LLL models.
        /// </summary>
        private DoubleComplexVector getAssuranceStandard(MTEnum.ResponseEnum mySP, MTEnum.CalType calType, MTEnum.CalMethod calMethod, MTEnum.CalPortBit thisPort)
        {
            // Stays null when the response has no case in the chosen branch, for example S33 under
            // AUTO or TSOL.
            DoubleComplexVector assuranceStandard = null;
            // AUTO is tested before the error model, so under AUTO the calType and thisPort
            // arguments have no effect.
            if (calMethod == MTEnum.CalMethod.AUTO)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        break;

                    case MTEnum.ResponseEnum.S12:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        break;

                    case MTEnum.ResponseEnum.S21:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        break;

                    case MTEnum.ResponseEnum.S22:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        break;

                    default:
                        break;
                }
            }
            else if (calType == MTEnum.CalType.SEVENTERM || calType == MTEnum.CalType.TEN_TERM)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        // This is an exact match on BOTH_PORTS. Any other mask value, whether a
                        // single port or a different pair, takes the generic model.
                        if (thisPort == MTEnum.CalPortBit.BOTH_PORTS)
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        }
                        else
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSURxx");
                        }
                        break;

                    case MTEnum.ResponseEnum.S12:
                        if (thisPort == MTEnum.CalPortBit.BOTH_PORTS)
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        }
                        else
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSURxy");
                        }
                        break;

                    case MTEnum.ResponseEnum.S21:
                        if (thisPort == MTEnum.CalPortBit.BOTH_PORTS)
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        }
                        else
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSURyx");
                        }
                        break;

                    case MTEnum.ResponseEnum.S22:
                        if (thisPort == MTEnum.CalPortBit.BOTH_PORTS)
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        }
                        else
                        {
                            assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSURyy");
                        }
                        break;

                    default:
                        break;
                }
            }
            else if (calType == MTEnum.CalType.TSOL)
            {
                // TSOL always uses the ASSUR models, whatever thisPort is.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        break;

                    case MTEnum.ResponseEnum.S12:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        break;

                    case MTEnum.ResponseEnum.S21:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        break;

                    case MTEnum.ResponseEnum.S22:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Only S11, S22, S33 and S44 have their own LLL model. S12, S21 and any other
                // response fall to the default and get LLL1.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;

                    case MTEnum.ResponseEnum.S22:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("LLL2");
                        break;

                    case MTEnum.ResponseEnum.S33:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("LLL3");
                        break;

                    case MTEnum.ResponseEnum.S44:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("LLL4");
                        break;

                    default:
                        assuranceStandard = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;
                }
            }

            return assuranceStandard;
        }

        /// <summary>
        /// The branch choice must match getAssuranceStandard so that the measured data and the
        /// model describe the same standard. TSOL is grouped with seven-term and ten-term here but
        /// reads the TLLL data.
        /// </summary>
        private FloatComplexVector getAssuranceMeasured(MTEnum.ResponseEnum mySP, MTEnum.CalType calType, MTEnum.CalMethod calMethod)
        {
            // Stays null when the response has no case in the chosen branch.
            FloatComplexVector rawSparam = null;
            // AUTO reads the ASSUR data, matching the AUTO branch of getAssuranceStandard.
            if (calMethod == MTEnum.CalMethod.AUTO)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        rawSparam = sData[ASSUR11];
                        break;
                    case MTEnum.ResponseEnum.S12:
                        rawSparam = sData[ASSUR12];
                        break;
                    case MTEnum.ResponseEnum.S21:
                        rawSparam = sData[ASSUR21];
                        break;
                    case MTEnum.ResponseEnum.S22:
                        rawSparam = sData[ASSUR22];
                        break;
                    default:
                        break;
                }
            }
            else if (calType == MTEnum.CalType.TSOL || calType == MTEnum.CalType.SEVENTERM || calType == MTEnum.CalType.TEN_TERM)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        rawSparam = sData[TLLLxx];
                        break;
                    case MTEnum.ResponseEnum.S12:
                        rawSparam = sData[TLLLxy];
                        break;
                    case MTEnum.ResponseEnum.S21:
                        rawSparam = sData[TLLLyx];
                        break;
                    case MTEnum.ResponseEnum.S22:
                        rawSparam = sData[TLLLyy];
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // As in getAssuranceStandard, any response not listed reads LLL1.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.S11:
                        rawSparam = sData[LLL1];
                        break;
                    case MTEnum.ResponseEnum.S22:
                        rawSparam = sData[LLL2];
                        break;
                    case MTEnum.ResponseEnum.S33:
                        rawSparam = sData[LLL3];
                        break;
                    case MTEnum.ResponseEnum.S44:
                        rawSparam = sData[LLL4];
                        break;
                    default:
                        rawSparam = sData[LLL1];
                        break;
                }
            }
            return rawSparam;
        }

        /// <summary>
        /// Saves one frequency-and-value line per point to a text file named after param, so the
        /// band widths can be inspected.
        /// </summary>
        private void writeDouble(string param, List<double> data)
        {
            // Only writes files in debug mode. The data list must hold at least NPoints entries,
            // and each value is paired with Freq at the same index.
            if (DJ_DEBUG)
            {
                // Files go to a DJData folder under the root of C:, which is created on first use.
                string tempDir = @"C:\";
                if (!System.IO.Directory.Exists(tempDir + "DJData"))
                {
                    System.IO.Directory.CreateDirectory(tempDir + "DJData");
                }
                string myDir = tempDir + "\\DJData\\";
                // An existing file with the same name is overwritten.
                System.IO.StreamWriter file = new System.IO.StreamWriter(myDir + param + ".txt");
                for (int i = 0; i < NPoints; i++)
                {
                    file.WriteLine("{0}\t{1}", Freq[i], data[i]);
                }
                file.Close();
            }
        }

        #endregion Assurance Processing

        /// <summary>
        /// The error terms must be copied in and the thrus loaded before the frequency adjustment
        /// and the per-model thru update. The results are copied back out at the end.
        /// </summary>
        public override void PerformThruUpdate()
        {
            copyAllTermsIn();
            getThrus();
            //get Adjusted freqs
            if (ChannelAccessPoint != null)
            {
                // This block runs only when ChannelAccessPoint is set. Otherwise both the
                // frequency adjustment and the refresh of myCalTypes are skipped, and the
                // SEVENTERM and SOLT branches below use whatever myCalTypes already held. The
                // capacity is preset to NPoints, and the loop adds exactly that many frequencies.
                List<double> originalFreqs = new List<double>(NPoints);
                int i;
                for (i = 0; i < NPoints; i++)
                {
                    // Frequencies are gathered through FrequencyIndexes, so only the swept points
                    // are included, in sweep order.
                    originalFreqs.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                }
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                // The reference-plane settings supply the line type and the line parameters for
                // the frequency adjustment.
                IReferencePlane myRP = ChannelAccessPoint.ReferencePlane;
                MTEnum.LineType myLineType = myRP.LineType;
                if (myLineType == MTEnum.LineType.MICROSTRIP)
                {
                    // Every line parameter must be loaded before adjustMSFreq runs, because that
                    // call rewrites originalFreqs in place.
                    MicroStripDataIn(MTEnum.LineTypeParameters.EFFECTIVE_DIELECTRIC, myRP.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.STRIP_WIDTH, myRP.MicroStripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATE_DIELECTRIC, myRP.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATE_THICKNESS, myRP.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.IMPEDANCE, myRP.MicroStripParams.Impedance);
                    adjustMSFreq(originalFreqs);
                    // The adjusted frequencies replace m_FreqAdjusted point by point. For a line
                    // type that is neither microstrip nor waveguide, m_FreqAdjusted is left
                    // untouched.
                    for (int j = 0; j < NPoints; j++)
                    {
                        m_FreqAdjusted[j] = originalFreqs[j];
                    }
                }
                else if (myLineType == MTEnum.LineType.WAVEGUIDE)
                {
                    // Both waveguide parameters are loaded before adjustWGFreq, which rewrites
                    // originalFreqs in place before the values are copied out.
                    WaveGuideDataIn(MTEnum.LineTypeParameters.DIELECTRIC, myRP.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CUTOFF_FREQUENCY, myRP.WaveGuideParams.CutOffFrequency);
                    adjustWGFreq(originalFreqs);
                    for (int k = 0; k < NPoints; k++)
                    {
                        m_FreqAdjusted[k] = originalFreqs[k];
                    }
                }
            }
            // The thru length is read from the T12 model for every error model, before any of the
            // branches below use it.
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");
            // TEN_TERM and TRL run a single update, without walking the port pairs or setting
            // CalPort.Mask.
            if (base.ErrorModel == MTEnum.CalType.TEN_TERM || base.ErrorModel == MTEnum.CalType.TRL)
            {
                Perform_12T_Quad_ThruUpdate();
            }
            else if (base.ErrorModel == MTEnum.CalType.SEVENTERM)
            {
                // The loop walks each calibrated port pair and updates CalPort.Mask for each one.
                // The mask is left at the last pair when the loop ends.
                myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                for (int i = 0; i < myCalPorts.Count; i++)
                {
                    // Each key of myCalTypes is a port-pair bit field. It is stored into the mask
                    // as a ushort, then passed on as a CalPortBit.
                    CalPort.Mask = (ushort)myCalPorts[i];
                    Perform_12T_Quad_ThruUpdate_2port((MTEnum.CalPortBit)CalPort.Mask);
                }
            }
            else if (base.ErrorModel == MTEnum.CalType.SOLT)
            {
                // SOLT walks the same port pairs and picks the thru direction from the cal type
                // stored for each pair.
                myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                for (int i = 0; i < myCalPorts.Count; i++)
                {
                    CalPort.Mask = (ushort)myCalPorts[i];
                    // A pair whose type is none of THRU21, THRU12 or THRU is skipped, although
                    // CalPort.Mask has already been set to it.
                    MTEnum.CalType myType = myCalTypes[myCalPorts[i]];
                    if (myType == MTEnum.CalType.THRU21)
                    {
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.THRU21);
                    }
                    else if (myType == MTEnum.CalType.THRU12)
                    {
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.THRU12);
                    }
                    else if (myType == MTEnum.CalType.THRU)
                    {
                        // A full THRU updates both directions, THRU21 first and then THRU12.
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.THRU21);
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.THRU12);
                    }
                }
            }
            else if (base.ErrorModel == MTEnum.CalType.ONE_PATH_TWO_PORT_FWD)
            {
                // One-path models take a single update with no port loop, and the error model is
                // passed on unchanged.
                Perform1P2PThruUpdate(MTEnum.CalType.ONE_PATH_TWO_PORT_FWD);
            }
            else if (base.ErrorModel == MTEnum.CalType.ONE_PATH_TWO_PORT_REV)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.ONE_PATH_TWO_PORT_REV);
            }

            // This copies the updated terms back out. It runs even when no error-model branch
            // matched.
            copyOCXtoMTQuad();
        }
    }
}
