/*
 * Checks a finished calibration by correcting a set of assurance measurements and testing, point
 * by point, whether each corrected magnitude lies inside a tolerance band centred on the matching
 * standard's magnitude. Every check follows the same path: fetch standard values with
 * getAssuranceStandard and raw values with getAssuranceMeasured, load the raw vectors into named R
 * slots with DataIn, run a DJCorrection variant, then read the corrected vectors from the matching
 * C slots with DataOut. Each band's half-width is getMyFactor's multiplier times an error term
 * built from fixed magnitude constants, and these half-widths are saved with writeDouble under eps
 * names. Out-of-band points are counted across every tested parameter, and the status becomes
 * CalLevelFail once the count exceeds 1 + 3 × floor(NPoints / 10000). The variants differ in which
 * ports and S-parameters they test, which constants they use, and which correction routine and
 * slot names they go through.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    internal partial class CalSOLT4 : BaseCal
    {
        #region protected Methods
        /// <summary>
        /// Two-port check for a Thru or Tthru standard. Thru tests corrected S11 and S21, and Tthru
        /// tests the mirrored pair S22 and S12. Any other calType skips all work and returns
        /// Success. Transmission tracking is 0.3 and source match is 1.1 here, far looser than the
        /// 0.01 and 0.99 used by Perform_12TAssurance, and there is no isolation allowance.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1P2PAssurance(
            MTEnum.CalType calType)
        {
            // Starts as Success and is only lowered to CalLevelFail by the limit test at the end
            // of the matching branch.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.Success;
            // Per-point band half-widths kept for writeDouble; only the two lists that match the
            // chosen branch are filled.
            List<double> eps11Data = new List<double>();
            List<double> eps216Data = new List<double>();
            List<double> eps22Data = new List<double>();
            List<double> eps126Data = new List<double>();
            // Read once so every point and parameter in this call uses the same band multiplier;
            // see getMyFactor for how it grows with IF bandwidth.
            double myFactor = getMyFactor();

            #region Do Assurance
            if(calType == MTEnum.CalType.Thru)
            {
                // All four standard parameters are fetched even though only S11 and S21 are
                // tested, because the error terms below also use the S12 and S22 magnitudes.
                DoubleComplexVector sc11 =
                    getAssuranceStandard(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc12 =
                    getAssuranceStandard(
                    ResponseEnum.S12,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc21 =
                    getAssuranceStandard(
                    ResponseEnum.S21,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc22 =
                    getAssuranceStandard(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod,
                    CalPort);

                // Raw values for all four parameters are fetched so that the full two-port set can
                // be loaded and corrected together.
                FloatComplexVector sValsM11 =
                    getAssuranceMeasured(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM12 =
                    getAssuranceMeasured(
                    ResponseEnum.S12,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM21 =
                    getAssuranceMeasured(
                    ResponseEnum.S21,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM22 =
                    getAssuranceMeasured(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod);



                // All four R slots are loaded before the correction call, whose results are then
                // read from the matching C slots.
                DataIn("S11R", sValsM11);
                DataIn("S12R", sValsM12);
                DataIn("S21R", sValsM21);
                DataIn("S22R", sValsM22);

                // The DataOut reads below depend on this call having run on the slots just loaded.
                DJCorrection();

                // Only the magnitudes of these corrected vectors are compared, so phase
                // differences never affect the outcome.
                FloatComplexVector sValsC11 = DataOut("S11C");
                FloatComplexVector sValsC12 = DataOut("S12C");
                FloatComplexVector sValsC21 = DataOut("S21C");
                FloatComplexVector sValsC22 = DataOut("S22C");




                double sDoubleC11, sDoubleC12, sDoubleC21, sDoubleC22;

                const double magERFFM = .015; //Directivity
                const double magERFRM = 0.02; //Port 1 match
                const double magERTM = .3; //Transmission tracking
                const double magESLM = 1.1; //Source match
                const double magESLT = .99; //Load match
                const double magERLF = 0.01; //frequency response
                // A single counter for both tested parameters, so two failures at the same
                // frequency count twice toward the limit.
                int PerformassuranceResult = 0;

                int i;
                double magES11, magES21, magES12, magES22;
                double magEx, magEx2, magEu, magEu6;
                double magEDD11, magEDD6, magEDD21;

                // Indexes the standard and corrected vectors up to NPoints, so each must hold at
                // least that many entries.
                for (i = 0; i < NPoints; i++)
                {
                    magES11 = NMathFunctions.Abs(sc11[i]);
                    magES12 = NMathFunctions.Abs(sc12[i]);
                    magES21 = NMathFunctions.Abs(sc21[i]);
                    magES22 = NMathFunctions.Abs(sc22[i]);

                    sDoubleC11 = NMathFunctions.Abs(sValsC11[i]);
                    sDoubleC12 = NMathFunctions.Abs(sValsC12[i]);
                    sDoubleC21 = NMathFunctions.Abs(sValsC21[i]);
                    sDoubleC22 = NMathFunctions.Abs(sValsC22[i]);


                    // Reflection error term: |S11| plus 0.3·|S12|·|S21| divided by (1 −
                    // 0.3·|S22|). Example: |S11| = 0.5 with the other three magnitudes 0 gives
                    // magEDD11 = 0.5.
                    magEDD11 = magES11 + magERTM * magES12 * magES21
                        / (1 - magERTM * magES22);
                    magEx = 1 - magERFRM * magEDD11;
                    // magEu is how far the error-weighted magnitude exceeds |S11|. Continuing the
                    // example: magEx = 1 − 0.02·0.5 = 0.99, so 0.015 + 0.5/0.99·0.99 + 0.01·0.5 =
                    // 0.52 and magEu = 0.02.
                    magEu = -magES11 + Math.Abs(magERFFM + magEDD11 /
                        magEx * magESLT + magERLF * magES11);
                    // The band is |S11| ± myFactor·magEu; with myFactor 2 the example gives [0.46,
                    // 0.54].
                    magEx2 = magES11 + myFactor * magEu;
                    magEDD6 = magES11 - myFactor * magEu;
                    // Stores the half-width rather than either bound, so the eps11 output shows
                    // the tolerance at each point.
                    eps11Data.Add(myFactor * magEu);
                    // A point fails only when its corrected magnitude is strictly outside the
                    // band; a value equal to either bound passes.
                    if ((sDoubleC11 > magEx2) || (sDoubleC11 < magEDD6))
                    {
                        PerformassuranceResult++;
                    }

                    // Transmission term for S21: |S21| scaled by 1.1 / (1 − 0.3·|S22|). With |S22|
                    // = 0 it is 1.1·|S21|.
                    magEDD21 = magES21 * (magESLM
                        / (1 - magERTM * magES22));
                    // Reuses magEx from the S11 step just above, so the S11 block has to stay
                    // ahead of this one in the loop.
                    magEu6 = -magES21 + Math.Abs(magERFFM + magEDD21 / magEx * magESLT + magERLF * magES21);
                    magEx2 = magES21 + myFactor * magEu6;
                    magEDD6 = magES21 - myFactor * magEu6;
                    eps216Data.Add(myFactor * magEu6);
                    if ((sDoubleC21 > magEx2) || (sDoubleC21 < magEDD6))
                    {
                        PerformassuranceResult++;
                    }

                }

                // The S21 half-widths are written under eps21.
                writeDouble("eps11", eps11Data);
                writeDouble("eps21", eps216Data);

                // Allows one bad point plus three more per full 10,000 points. 201 points gives
                // limit 1, 25,000 points gives 1 + 3·2 = 7, and 19,999 points floors to 1 + 3·1 =
                // 4.
                int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));
                // Strictly greater fails, so a count exactly equal to AssuranceLimit still passes.
                if (PerformassuranceResult > AssuranceLimit)
                {
                    calStatus = MTEnum.CalStatus.CalLevelFail;
                }
            }
            else if(calType == MTEnum.CalType.Tthru)
            {

                // Tthru mirrors the Thru branch with the ports swapped: S22 takes S11's place and
                // S12 takes S21's, with |S11| now in the denominators.
                DoubleComplexVector sc11 =
                    getAssuranceStandard(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc12 =
                    getAssuranceStandard(
                    ResponseEnum.S12,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc21 =
                    getAssuranceStandard(
                    ResponseEnum.S21,
                    ErrorModel,
                    calMethod,
                    CalPort);
                DoubleComplexVector sc22 =
                    getAssuranceStandard(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod,
                    CalPort);

                // As in the Thru branch, raw values for all four parameters are fetched for the
                // combined correction.
                FloatComplexVector sValsM11 =
                    getAssuranceMeasured(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM12 =
                    getAssuranceMeasured(
                    ResponseEnum.S12,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM21 =
                    getAssuranceMeasured(
                    ResponseEnum.S21,
                    ErrorModel,
                    calMethod);
                FloatComplexVector sValsM22 =
                    getAssuranceMeasured(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod);



                // Same slot names as the Thru branch, so the same correction call serves both
                // directions.
                DataIn("S11R", sValsM11);
                DataIn("S12R", sValsM12);
                DataIn("S21R", sValsM21);
                DataIn("S22R", sValsM22);

                DJCorrection();

                FloatComplexVector sValsC11 = DataOut("S11C");
                FloatComplexVector sValsC12 = DataOut("S12C");
                FloatComplexVector sValsC21 = DataOut("S21C");
                FloatComplexVector sValsC22 = DataOut("S22C");




                double sDoubleC11, sDoubleC12, sDoubleC21, sDoubleC22;

                const double magERFFM = .015; //Directivity
                const double magERFRM = 0.02; //Port 1 match
                const double magERTM = .3; //Transmission tracking
                const double magESLM = 1.1; //Source match
                const double magESLT = .99; //Load match
                const double magERLF = 0.01; //frequency response
                int PerformassuranceResult = 0;

                int i;
                double magES11, magES21, magES12, magES22;
                double magEx, magEx2, magEu, magEu6;
                double magEDD11, magEDD6, magEDD21;

                for (i = 0; i < NPoints; i++)
                {
                    magES11 = NMathFunctions.Abs(sc11[i]);
                    magES12 = NMathFunctions.Abs(sc12[i]);
                    magES21 = NMathFunctions.Abs(sc21[i]);
                    magES22 = NMathFunctions.Abs(sc22[i]);

                    sDoubleC11 = NMathFunctions.Abs(sValsC11[i]);
                    sDoubleC12 = NMathFunctions.Abs(sValsC12[i]);
                    sDoubleC21 = NMathFunctions.Abs(sValsC21[i]);
                    sDoubleC22 = NMathFunctions.Abs(sValsC22[i]);


                    // Same reflection formula as Thru but centred on |S22|, dividing by 1 −
                    // 0.3·|S11|.
                    magEDD11 = magES22 + magERTM * magES12 * magES21 / (1 - magERTM * magES11);
                    magEx = 1 - magERFRM * magEDD11;
                    // Same error term as the Thru case; with |S22| = 0.5 and the rest 0 it again
                    // gives magEu = 0.02.
                    magEu = -magES22 + Math.Abs(magERFFM + magEDD11 / magEx * magESLT + magERLF * magES22);
                    magEx2 = magES22 + myFactor * magEu;
                    magEDD6 = magES22 - myFactor * magEu;
                    eps22Data.Add(myFactor * magEu);
                    // Counts the S22 point if its corrected magnitude falls strictly outside |S22|
                    // ± myFactor·magEu.
                    if ((sDoubleC22 > magEx2) || (sDoubleC22 < magEDD6))
                    {
                        PerformassuranceResult++;
                    }

                    // S12 transmission term; like the Thru case it reuses magEx from the S22 step
                    // just above.
                    magEDD21 = magES12 * (magESLM / (1 - magERTM * magES11));
                    magEu6 = -magES12 + Math.Abs(magERFFM + magEDD21 / magEx * magESLT + magERLF * magES12);
                    magEx2 = magES12 + myFactor * magEu6;
                    magEDD6 = magES12 - myFactor * magEu6;
                    eps126Data.Add(myFactor * magEu6);
                    if ((sDoubleC12 > magEx2) || (sDoubleC12 < magEDD6))
                    {
                        PerformassuranceResult++;
                    }

                }

                // Writes eps12 and eps22, the two parameters this branch tested.
                writeDouble("eps12", eps126Data);
                writeDouble("eps22", eps22Data);

                // Same allowance rule as the Thru branch, applied to the combined S22 and S12
                // count.
                int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));
                if (PerformassuranceResult > AssuranceLimit)
                {
                    calStatus = MTEnum.CalStatus.CalLevelFail;
                }

            }
            #endregion

            // Still Success when calType matched neither branch or the count stayed within the
            // limit.
            return calStatus;
        }

        /// <summary>
        /// One-port check of port 1 (S11) or port 2 (S22); any other myPort returns Success without
        /// fetching or correcting anything. The band has no transmission terms and adds a fixed
        /// isolation allowance.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1PAssurance(
            int myPort)
        {
            // Starts as Success; only the limit test inside a port branch can change it.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.Success;
            List<double> eps11Data = new List<double>();
            List<double> eps22Data = new List<double>();
            // Fetched before the port test, so it is read even when myPort matches neither branch.
            double myFactor = getMyFactor();

            #region Do Assurance
            if(myPort == 1)
            {

                //get standards and measurements
                DoubleComplexVector sc11 =
                    getAssuranceStandard(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod,
                    CalPort);

                // Only the reflection parameter for this port is fetched, unlike the two-port
                // checks.
                FloatComplexVector sValsM11 =
                    getAssuranceMeasured(
                    ResponseEnum.S11,
                    ErrorModel,
                    calMethod);

                //correct measurements
                DataIn("S11R", sValsM11);

                // Only the S11R slot was loaded here, and only the S11C slot is read back
                // afterwards.
                DJCorrection();

                // Corrected S11 values, compared by magnitude only.
                FloatComplexVector sValsC11 = DataOut("S11C");

                //define constants
                const double magERFFM = .015; //Directivity
                const double magERFRM = 0.02; //Port 1 match
                const double magESLT = .99; //Load match
                const double magERLF = 0.01; //frequency response
                // Fixed allowance added inside every one-port error term, widening each half-width
                // by myFactor·0.002.
                const double isol = 0.002;

                int performassuranceResult = 0;

                int i;
                double magES11;
                double sDoubleC11;
                double magEx, magEx2, magEu;

                for(i = 0; i < NPoints; i++)
                {

                    magES11 = NMathFunctions.Abs(sc11[i]);
                    sDoubleC11 = NMathFunctions.Abs(sValsC11[i]);

                    // Error term around |S11|. Example: |S11| = 0.5 gives 0.5·0.99 / (1 − 0.01) =
                    // 0.5, plus 0.015 + 0.005 + 0.002 = 0.522, so magEu = 0.022 and the half-width
                    // with myFactor 2 is 0.044.
                    magEu = -magES11 + Math.Abs(magERFFM + magES11 * magESLT / (1 - magERFRM * magES11) + magERLF * magES11 + isol);

                    //Lower Bound
                    magEx = magES11 - myFactor * magEu;

                    //Upper Bound
                    magEx2 = magES11 + myFactor * magEu;

                    // The half-width, not a bound, is stored for the eps11 output.
                    eps11Data.Add(myFactor * magEu);

                    // Counts the point only if its corrected magnitude lies strictly outside
                    // [magEx, magEx2].
                    if((sDoubleC11 > magEx2) || (sDoubleC11 < magEx))
                    {
                        performassuranceResult = performassuranceResult + 1;
                    }
        

                }

                // Written under eps11, the only parameter this branch tested.
                writeDouble("eps11", eps11Data);

                // Same allowance rule as the two-port checks: 1 + 3 per full 10,000 points.
                int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));
                if (performassuranceResult > AssuranceLimit)
                {
                    calStatus = MTEnum.CalStatus.CalLevelFail;
                }
                else
                {
                    // Sets Success explicitly; the port 2 branch leaves the initial value in place
                    // instead.
                    calStatus = MTEnum.CalStatus.Success;
                }


            }
            else if(myPort == 2)
            {
                //get standards and measurements
                DoubleComplexVector sc22 =
                    getAssuranceStandard(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod,
                    CalPort);

                // Port 2 uses the S22 standard and raw values with the same constants as port 1.
                FloatComplexVector sValsM22 =
                    getAssuranceMeasured(
                    ResponseEnum.S22,
                    ErrorModel,
                    calMethod);

                //correct measurements
                DataIn("S22R", sValsM22);

                // Only the S22R slot was loaded, and only S22C is read back.
                DJCorrection();

                FloatComplexVector sValsC22 = DataOut("S22C");

                //define constants
                const double magERFFM = .015; //Directivity
                const double magERFRM = 0.02; //Port 1 match
                const double magESLT = .99; //Load match
                const double magERLF = 0.01; //frequency response
                const double isol = 0.002;

                int performassuranceResult = 0;

                int i;
                double magES22;
                double sDoubleC22;
                double magEx, magEx2, magEu;

                for(i = 0; i < NPoints; i++)
                {
                    magES22 = NMathFunctions.Abs(sc22[i]);
                    sDoubleC22 = NMathFunctions.Abs(sValsC22[i]);

                    // Same error term as port 1, centred on |S22|.
                    magEu = -magES22 + Math.Abs(magERFFM + magES22 * magESLT / (1 - magERFRM * magES22) + magERLF * magES22 + isol);

                    //Lower Bound
                    magEx = magES22 - myFactor * magEu;

                    //Upper Bound
                    magEx2 = magES22 + myFactor * magEu;

                    eps22Data.Add(myFactor * magEu);

                    // Strictly outside the band counts as a failure; a value on a bound passes.
                    if((sDoubleC22 > magEx2) || (sDoubleC22 < magEx))
                    {
                        performassuranceResult = performassuranceResult + 1;
                    }
                }

                // The port 2 half-widths go to eps22.
                writeDouble("eps22", eps22Data);

                // Same allowance rule as the port 1 branch.
                int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));
                if (performassuranceResult > AssuranceLimit)
                {
                    calStatus = MTEnum.CalStatus.CalLevelFail;
                }

            }

            #endregion

            // Success when myPort was neither 1 nor 2 or the count stayed within the limit.
            return calStatus;
        }

        /// <summary>
        /// One-port check for a four-port setup: myPort 1 to 4 selects S11, S22, S33 or S44, then
        /// one shared band loop runs. Correction goes through DJCorrection_1PQuad with the port
        /// number rather than through DJCorrection.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1PAssurance_quad(
            int myPort)
        {
            // Starts as Success; only the limit test at the end lowers it.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.Success;
            List<double> eps11Data = new List<double>();
            List<double> eps22Data = new List<double>();
            double myFactor = getMyFactor();

            #region Do Assurance
            // Shared vectors assigned by the port switch; they stay null unless myPort is 1 to 4,
            // so the loop below requires one of those ports.
            FloatComplexVector sValsM =
                    null;

            FloatComplexVector sValsC =
                    null;

            DoubleComplexVector sc =
                    null;

            // Each branch fetches the standard and raw values for the port's own reflection
            // parameter and loads the raw vector into that port's R slot.
            if (myPort == 1)
            {
                //get standards and measurements
                sc =
                getAssuranceStandard(
                ResponseEnum.S11,
                ErrorModel,
                calMethod,
                CalPort);

                sValsM =
                    getAssuranceMeasured(
                    ResponseEnum.S11,
                ErrorModel,
                    calMethod);

                // Port 1's raw values go into S11R, which the correction below reads.
                DataIn("S11R", sValsM);
            }
            else if(myPort == 2)
            {
                //get standards and measurements
                sc =
                getAssuranceStandard(
                ResponseEnum.S22,
                ErrorModel,
                calMethod,
                CalPort);

                sValsM =
                    getAssuranceMeasured(
                    ResponseEnum.S22,
                ErrorModel,
                    calMethod);

                // Port 2 loads S22R.
                DataIn("S22R", sValsM);
            }
            else if (myPort == 3)
            {
                //get standards and measurements
                sc =
                getAssuranceStandard(
                ResponseEnum.S33,
                ErrorModel,
                calMethod,
                CalPort);

                sValsM =
                    getAssuranceMeasured(
                    ResponseEnum.S33,
                ErrorModel,
                    calMethod);

                // Port 3 loads S33R.
                DataIn("S33R", sValsM);
            }
            else if (myPort == 4)
            {
                //get standards and measurements
                sc =
                getAssuranceStandard(
                ResponseEnum.S44,
                ErrorModel,
                calMethod,
                CalPort);

                sValsM =
                    getAssuranceMeasured(
                    ResponseEnum.S44,
                ErrorModel,
                    calMethod);

                // Port 4 loads S44R.
                DataIn("S44R", sValsM);
            }



            //correct measurements
            DJCorrection_1PQuad(myPort);

            // The correction has just run for the chosen port; the corrected values are now read
            // from that same port's C slot.
            if(myPort == 1)
            {
                sValsC = DataOut("S11C");
            }
            else if(myPort == 2)
            {
                sValsC = DataOut("S22C");
            }
            else if(myPort == 3)
            {
                sValsC = DataOut("S33C");
            }
            else if(myPort == 4)
            {
                sValsC = DataOut("S44C");
            }

            //define constants
            const double magERFFM = .015; //Directivity
                const double magERFRM = 0.02; //Port 1 match
                const double magESLT = .99; //Load match
                const double magERLF = 0.01; //frequency response
                const double isol = 0.002;

                // One counter for the single tested parameter.
                int performassuranceResult = 0;

                int i;
                double magES11;
                double sDoubleC;
                double magEx, magEx2, magEu;

                // Same one-port band test as Perform1PAssurance, applied to whichever port was
                // chosen.
                for(i = 0; i < NPoints; i++)
                {

                    magES11 = NMathFunctions.Abs(sc[i]);
                    sDoubleC = NMathFunctions.Abs(sValsC[i]);

                    // Same error term as the other one-port checks, e.g. a magnitude of 0.5 gives
                    // magEu = 0.022.
                    magEu = -magES11 + Math.Abs(magERFFM + magES11 * magESLT / (1 - magERFRM * magES11) + magERLF * magES11 + isol);

                    //Lower Bound
                    magEx = magES11 - myFactor * magEu;

                    //Upper Bound
                    magEx2 = magES11 + myFactor * magEu;

                    // Half-widths go to the eps11 list for every port.
                    eps11Data.Add(myFactor * magEu);

                    if((sDoubleC > magEx2) || (sDoubleC < magEx))
                    {
                        performassuranceResult = performassuranceResult + 1;
                    }


                }

                // Written under eps11 whichever port was tested, so a port 3 run also writes
                // eps11.
                writeDouble("eps11", eps11Data);

                // Same allowance rule as the other checks: 1 + 3 per full 10,000 points.
                int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));
                if (performassuranceResult > AssuranceLimit)
                {
                    calStatus = MTEnum.CalStatus.CalLevelFail;
                }

            #endregion

            // Success unless the out-of-band count exceeded the limit.
            return calStatus;
        }

        /// <summary>
        /// Two-port check of all four S-parameters through DJCorrection and the fixed S-slot names.
        /// Both reflection terms include the isolation allowance, while the transmission terms do
        /// not.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform_12TAssurance()
        {

            // Starts as Success; only the combined limit test can change it.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.Success;
            #region Do Assurance
            //fetch standards vectors
            DoubleComplexVector sc11 =
                getAssuranceStandard(
                ResponseEnum.S11,
                ErrorModel,
                calMethod,
                CalPort);
            DoubleComplexVector sc12 =
                getAssuranceStandard(
                ResponseEnum.S12,
                ErrorModel,
                calMethod,
                CalPort);
            DoubleComplexVector sc21 =
                getAssuranceStandard(
                ResponseEnum.S21,
                ErrorModel,
                calMethod,
                CalPort);
            DoubleComplexVector sc22 =
                getAssuranceStandard(
                ResponseEnum.S22,
                ErrorModel,
                calMethod,
                CalPort);
            
            FloatComplexVector sValsM11 =
                getAssuranceMeasured(
                ResponseEnum.S11,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM12 =
                getAssuranceMeasured(
                ResponseEnum.S12,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM21 =
                getAssuranceMeasured(
                ResponseEnum.S21,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM22 =
                getAssuranceMeasured(
                ResponseEnum.S22,
                ErrorModel,
                calMethod);
            // All four raw parameters are loaded before the correction that follows.
            DataIn("S11R", sValsM11);
            DataIn("S12R", sValsM12);
            DataIn("S21R", sValsM21);
            DataIn("S22R", sValsM22);

            //perform correction
            DJCorrection();

            //fetch C measurements
            FloatComplexVector sValsC11 = DataOut("S11C");
            // Corrected values are compared by magnitude only.
            FloatComplexVector sValsC12 = DataOut("S12C");
            FloatComplexVector sValsC21 = DataOut("S21C");
            FloatComplexVector sValsC22 = DataOut("S22C");

            //define constants
            const double magERFFM = .015; //Directivity
            const double magERFRM = 0.02; //Port 1 match
            // Much smaller than the Thru branch's 0.3; changing it shifts every band in this
            // method.
            const double magERTM = 0.01; //Transmission tracking
            // Below 1, unlike the Thru branch's 1.1, so transmission terms here shrink the
            // magnitude slightly rather than enlarge it.
            const double magESLM = 0.99; //Source match
            const double magESLT = .99; //Load match
            const double magERLF = 0.01; //frequency response
            const double isol = 0.002;
            // The same multiplier as myFactor elsewhere, fetched once for every point and
            // parameter.
            double myMatFactorErr11 = this.getMyFactor();
            // One counter shared by all four parameters.
            int PerformassuranceResult = 0;

            List<double> eps11Data = new List<double>();
            List<double> eps126Data = new List<double>();
            List<double> eps216Data = new List<double>();
            List<double> eps22Data = new List<double>();

            int i;
            double magES11, magES21, magES12, magES22;
            double magEx, magEx2, magEu, magEu6;
            double magEDD11, magEDD6, magEDD21, magEDD216, magEDD12, magEDD126, magEDD22, magEDD226;

            // Four tests per point in the order S11, S21, S22, S12; each transmission test reuses
            // magEx from the reflection test just before it.
            for(i = 0; i < NPoints; i++)
            {
                magES11 = NMathFunctions.Abs(sc11[i]);
                magES12 = NMathFunctions.Abs(sc12[i]);
                magES21 = NMathFunctions.Abs(sc21[i]);
                magES22 = NMathFunctions.Abs(sc22[i]);

                double sC11 = NMathFunctions.Abs(sValsC11[i]);
                double sC12 = NMathFunctions.Abs(sValsC12[i]);
                double sC21 = NMathFunctions.Abs(sValsC21[i]);
                double sC22 = NMathFunctions.Abs(sValsC22[i]);

                // Example with |S11| = 0.5 and the other magnitudes 0: magEDD11 = 0.5, magEx =
                // 0.99, magEu = 0.015 + 0.5 + 0.005 + 0.002 − 0.5 = 0.022.
                magEDD11 = magES11 + magERTM * magES12 * magES21 / (1 - magERTM * magES22);
                magEx = 1 - magERFRM * magEDD11;
                magEu = -magES11 + Math.Abs(magERFFM + magEDD11 / magEx * magESLT + magERLF * magES11 + isol);
                magEx2 = magES11 + myMatFactorErr11 * magEu;
                magEDD6 = magES11 - myMatFactorErr11 * magEu;
                eps11Data.Add(myMatFactorErr11 * magEu);
                // Strictly outside the band counts; equality with a bound passes.
                if((sC11 > magEx2) || (sC11 < magEDD6))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // magEx is still the S11-based value here.
                magEDD21 = magES21 * (magESLM / (1 - magERTM * magES22));
                magEu6 = -magES21 + Math.Abs(magERFFM + magEDD21 / magEx * magESLT + magERLF * magES21);
                magEx2 = magES21 + myMatFactorErr11 * magEu6;
                magEDD216 = magES21 - myMatFactorErr11 * magEu6;
                eps216Data.Add(myMatFactorErr11 * magEu6);
                if((sC21 > magEx2) || (sC21 < magEDD216))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // Mirror of the S11 term with the ports swapped; magEx is recomputed so that the
                // S12 step below uses the S22-based value.
                magEDD22 = magES22 + magERTM * magES12 * magES21 / (1 - magERTM * magES11);
                magEx = 1 - magERFRM * magEDD22;
                magEu = -magES22 + Math.Abs(magERFFM + magEDD22 / magEx * magESLT + magERLF * magES22 + isol);
                magEx2 = magES22 + myMatFactorErr11 * magEu;
                magEDD226 = magES22 - myMatFactorErr11 * magEu;
                eps22Data.Add(myMatFactorErr11 * magEu);
                if((sC22 > magEx2) || (sC22 < magEDD226))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // S12 transmission term divided by 1 − 0.01·|S11|, using the magEx just recomputed
                // from the S22 step.
                magEDD12 = magES12 * (magESLM / (1 - magERTM * magES11));
                magEu6 = -magES12 + Math.Abs(magERFFM + magEDD12 / magEx * magESLT + magERLF * magES12);
                magEx2 = magES12 + myMatFactorErr11 * magEu6;
                magEDD126 = magES12 - myMatFactorErr11 * magEu6;
                eps126Data.Add(myMatFactorErr11 * magEu6);
                if((sC12 > magEx2) || (sC12 < magEDD126))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }
            }

            // All four half-width lists are written, one per tested parameter.
            writeDouble("eps11", eps11Data);
            writeDouble("eps12", eps126Data);
            writeDouble("eps21", eps216Data);
            writeDouble("eps22", eps22Data);

            // One allowance covers all four parameters together, so the count can reach 4·NPoints
            // but the limit does not grow with the number of parameters.
            int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));

            // Strictly greater fails, so a count equal to AssuranceLimit still passes.
            if(PerformassuranceResult > AssuranceLimit)
            {
                calStatus = MTEnum.CalStatus.CalLevelFail;
            }

            #endregion

            // Success unless the combined count exceeded the limit.
            return calStatus;
        }

        /// <summary>
        /// Four-port version of Perform_12TAssurance for the port pair given by thisPort: standards
        /// are fetched for thisPort rather than CalPort, raw and corrected data go through the strR
        /// and strC slot-name fields, and DJCorrection is given thisPort.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform_12TAssurance_quad(
            MTEnum.CalPort thisPort)
        {
            // Called first, ahead of every fetch and every read of the strR and strC fields below.
            this.init_Quad(thisPort);
            // Starts as Success; only the combined limit test lowers it.
            MTEnum.CalStatus calStatus = MTEnum.CalStatus.Success;
            #region Do Assurance
            //fetch standards vectors
            DoubleComplexVector sc11 =
                getAssuranceStandard(
                ResponseEnum.S11,
                ErrorModel,
                calMethod,
                thisPort);
            DoubleComplexVector sc12 =
                getAssuranceStandard(
                ResponseEnum.S12,
                ErrorModel,
                calMethod,
                thisPort);
            DoubleComplexVector sc21 =
                getAssuranceStandard(
                ResponseEnum.S21,
                ErrorModel,
                calMethod,
                thisPort);
            DoubleComplexVector sc22 =
                getAssuranceStandard(
                ResponseEnum.S22,
                ErrorModel,
                calMethod,
                thisPort);

            // Raw values for all four parameters are fetched, as in the two-port check.
            FloatComplexVector sValsM11 =
                getAssuranceMeasured(
                ResponseEnum.S11,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM12 =
                getAssuranceMeasured(
                ResponseEnum.S12,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM21 =
                getAssuranceMeasured(
                ResponseEnum.S21,
                ErrorModel,
                calMethod);
            FloatComplexVector sValsM22 =
                getAssuranceMeasured(
                ResponseEnum.S22,
                ErrorModel,
                calMethod);

            // Slot names come from fields rather than fixed strings, so the same code can load any
            // port pair.
            DataIn(this.strR11, sValsM11);
            DataIn(this.strR12, sValsM12);
            DataIn(this.strR21, sValsM21);
            DataIn(this.strR22, sValsM22);

            //perform correction
            DJCorrection(thisPort);

            //fetch C measurements
            FloatComplexVector sValsC11 = DataOut(this.strC11);
            // Corrected values for the port pair, read from the C slot names that match the R
            // slots loaded above.
            FloatComplexVector sValsC12 = DataOut(this.strC12);
            FloatComplexVector sValsC21 = DataOut(this.strC21);
            FloatComplexVector sValsC22 = DataOut(this.strC22);

            //define constants
            const double magERFFM = .015; //Directivity
            const double magERFRM = 0.02; //Port 1 match
            // Same tight constants as Perform_12TAssurance, so the two methods give identical
            // bands for identical data.
            const double magERTM = 0.01; //Transmission tracking
            const double magESLM = 0.99; //Source match
            const double magESLT = .99; //Load match
            const double magERLF = 0.01; //frequency response
            const double isol = 0.002;
            // The same multiplier as myFactor elsewhere, fetched once for all points.
            double myMatFactorErr11 = this.getMyFactor();
            // One counter shared by all four parameters of the pair.
            int PerformassuranceResult = 0;

            List<double> eps11Data = new List<double>();
            List<double> eps126Data = new List<double>();
            List<double> eps216Data = new List<double>();
            List<double> eps22Data = new List<double>();

            int i;
            double magES11, magES21, magES12, magES22;
            double magEx, magEx2, magEu, magEu6;
            double magEDD11, magEDD6, magEDD21, magEDD216, magEDD12, magEDD126, magEDD22, magEDD226;

            // Four tests per point in the order S11, S21, S22, S12; each transmission test reuses
            // magEx from the reflection test just before it.
            for(i = 0; i < NPoints; i++)
            {
                magES11 = NMathFunctions.Abs(sc11[i]);
                magES12 = NMathFunctions.Abs(sc12[i]);
                magES21 = NMathFunctions.Abs(sc21[i]);
                magES22 = NMathFunctions.Abs(sc22[i]);

                double sC11 = NMathFunctions.Abs(sValsC11[i]);
                double sC12 = NMathFunctions.Abs(sValsC12[i]);
                double sC21 = NMathFunctions.Abs(sValsC21[i]);
                double sC22 = NMathFunctions.Abs(sValsC22[i]);

                // Same band math as Perform_12TAssurance, including the reuse of magEx between
                // each reflection step and the transmission step after it.
                magEDD11 = magES11 + magERTM * magES12 * magES21 / (1 - magERTM * magES22);
                magEx = 1 - magERFRM * magEDD11;
                magEu = -magES11 + Math.Abs(magERFFM + magEDD11 / magEx * magESLT + magERLF * magES11 + isol);
                magEx2 = magES11 + myMatFactorErr11 * magEu;
                magEDD6 = magES11 - myMatFactorErr11 * magEu;
                eps11Data.Add(myMatFactorErr11 * magEu);
                if((sC11 > magEx2) || (sC11 < magEDD6))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // magEx is still the S11-based value here.
                magEDD21 = magES21 * (magESLM / (1 - magERTM * magES22));
                magEu6 = -magES21 + Math.Abs(magERFFM + magEDD21 / magEx * magESLT + magERLF * magES21);
                magEx2 = magES21 + myMatFactorErr11 * magEu6;
                magEDD216 = magES21 - myMatFactorErr11 * magEu6;
                eps216Data.Add(myMatFactorErr11 * magEu6);
                if((sC21 > magEx2) || (sC21 < magEDD216))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // magEx is recomputed from the S22 term, and the S12 step below uses this new
                // value.
                magEDD22 = magES22 + magERTM * magES12 * magES21 / (1 - magERTM * magES11);
                magEx = 1 - magERFRM * magEDD22;
                magEu = -magES22 + Math.Abs(magERFFM + magEDD22 / magEx * magESLT + magERLF * magES22 + isol);
                magEx2 = magES22 + myMatFactorErr11 * magEu;
                magEDD226 = magES22 - myMatFactorErr11 * magEu;
                eps22Data.Add(myMatFactorErr11 * magEu);
                if((sC22 > magEx2) || (sC22 < magEDD226))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }

                // S12 transmission term divided by 1 − 0.01·|S11|.
                magEDD12 = magES12 * (magESLM / (1 - magERTM * magES11));
                magEu6 = -magES12 + Math.Abs(magERFFM + magEDD12 / magEx * magESLT + magERLF * magES12);
                magEx2 = magES12 + myMatFactorErr11 * magEu6;
                magEDD126 = magES12 - myMatFactorErr11 * magEu6;
                eps126Data.Add(myMatFactorErr11 * magEu6);
                if((sC12 > magEx2) || (sC12 < magEDD126))
                {
                    PerformassuranceResult = PerformassuranceResult + 1;
                }
            }

            // The eps names are the same fixed names as in the two-port check, whichever port pair
            // was tested.
            writeDouble("eps11", eps11Data);
            writeDouble("eps12", eps126Data);
            writeDouble("eps21", eps216Data);
            writeDouble("eps22", eps22Data);

            // Same allowance rule as Perform_12TAssurance, applied to the combined four-parameter
            // count.
            int AssuranceLimit = 1 + (int)(3.0 * Math.Floor(NPoints / 10000.0));

            if(PerformassuranceResult > AssuranceLimit)
            {
                calStatus = MTEnum.CalStatus.CalLevelFail;
            }

            #endregion

            // Success unless the combined count exceeded the limit.
            return calStatus;
        }

        /// <summary>
        /// Gives the multiplier for band half-widths from the channel's IF bandwidth and averaging
        /// settings. It is 2 when the effective bandwidth is at most 10 and grows with the square
        /// root of that bandwidth above 10, so wider IF bandwidths widen every tolerance band.
        /// </summary>
        private double getMyFactor()
        {
            // Any exception while reading the averaging settings falls through to the catch, which
            // returns 2.0.
            try
            {
                // Default multiplier, kept whenever the effective bandwidth stays at or below 10.
                double myFactor = 2.0;
                double myAveFactor = this.ChannelAccessPoint.AveragingControl.AveragingFactor;
                double myIFBW = this.ChannelAccessPoint.AveragingControl.IFBWVal;
                bool isAveOn = this.ChannelAccessPoint.AveragingControl.AveragingIsOn;
                // With averaging on, the averaging factor divides the IF bandwidth to give the
                // effective bandwidth.
                if(isAveOn)
                {
                    // An effective bandwidth of 10 or less keeps the multiplier at 2.
                    if(myIFBW / myAveFactor <= 10)
                    {
                        myFactor = 2.0;
                    }
                    else
                    {
                        // Meets 2.0 exactly at a ratio of 10. Example: IFBW 1000 with averaging
                        // factor 10 gives 2·√(1000/100) = 2·√10 ≈ 6.32.
                        myFactor = 2 * (Math.Sqrt(myIFBW / (10 * myAveFactor)));
                    }
                }
                else
                {
                    // Without averaging, the IF bandwidth alone is compared with 10.
                    if(myIFBW <= 10)
                    {
                        myFactor = 2.0;
                    }
                    else
                    {
                        // Example: IFBW 1000 without averaging gives 2·√100 = 20, ten times the
                        // default.
                        myFactor = 2 * (Math.Sqrt(myIFBW / 10));
                    }
                }
                return myFactor;
            }
            catch
            {
                // Fallback when the averaging settings can't be read; it matches the default
                // multiplier.
                return 2.0;
            }
        }
        #endregion




    }
}
