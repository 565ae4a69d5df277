/*
 * Handles the transmission and port bookkeeping for BaseCal, and patches a band of S-parameter
 * data by interpolation. It maps an error term to the four ET index fields and keeps the list of
 * completed thru port pairs. It also keeps per-port cal types and cal methods. The thru list is
 * rebuilt from the transmission calibrator's completion checks in getThrusTS, and getThrus(int)
 * then reads entries by position. Top-shelf interpolation runs in two steps: checkTopShelf sorts
 * frequency indices into targets inside the AC_Fudge_Low..AC_Fudge_Hi band and references just
 * outside it, then interp_TopShelf overwrites the targets in place from those references.
 * PerformReflResponseCal copies stored vectors from m_HashTable into rows of OCX, a field shared
 * with the rest of the partial class like ETcc and calMethod.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Transmission members
        /// <summary>
        /// Sets ETcc, ETxc, ETcy and ETxy for the chosen error term in the first transmission quad.
        /// All four are zeroed first, so a term not in the switch never keeps values from an
        /// earlier call. Example: Itt1 gives ETcc=17, ETxc=15, ETcy=14, ETxy=9.
        /// </summary>
        protected void init_Quad_T1(ErrorTerms termTemp)
        {
            ETcc = 0;
            ETxc = 0;
            ETcy = 0;
            ETxy = 0;
            switch (termTemp)
            {
                case (ErrorTerms.Itt1):
                    ETcc = 17;
                    ETxc = 15;
                    ETcy = 14;
                    ETxy = 9;
                    break;
                case (ErrorTerms.Itt2):
                    ETcc = 8;
                    ETxc = 9;
                    ETcy = 16;
                    ETxy = 15;
                    break;
                case (ErrorTerms.Itt3):
                    ETcc = 8;
                    ETxc = 9;
                    ETcy = 27;
                    ETxy = 25;
                    break;
                case (ErrorTerms.Ttr1):
                    ETcc = 17;
                    ETxc = 16;
                    ETcy = 13;
                    ETxy = 3;
                    break;
                case (ErrorTerms.Ttr2):
                    ETcc = 2;
                    ETxc = 3;
                    ETcy = 15;
                    ETxy = 16;
                    break;
                case (ErrorTerms.Ttr3):
                    ETcc = 2;
                    ETxc = 3;
                    ETcy = 25;
                    ETxy = 27;
                    break;
                case (ErrorTerms.Tst1):
                    ETcc = 8;
                    ETxc = 14;
                    ETcy = 3;
                    ETxy = 13;
                    break;
                case (ErrorTerms.Tst2):
                    ETcc = 2;
                    ETxc = 13;
                    ETcy = 9;
                    ETxy = 14;
                    break;
                case (ErrorTerms.Tst3):
                    ETcc = 2;
                    ETxc = 13;
                    ETcy = 25;
                    ETxy = 29;
                    break;
                case (ErrorTerms.Trs1):
                    ETcc = 8;
                    ETxc = 28;
                    ETcy = 3;
                    ETxy = 26;
                    break;
                case (ErrorTerms.Trs2):
                    ETcc = 2;
                    ETxc = 26;
                    ETcy = 9;
                    ETxy = 28;
                    break;
                case (ErrorTerms.Trs3):
                    ETcc = 2;
                    ETxc = 26;
                    ETcy = 15;
                    ETxy = 30;
                    break;
                // The Tntb terms fall through to break, so they keep the zeros set above.
                case (ErrorTerms.Tntb1):
                case (ErrorTerms.Tntb2):
                case (ErrorTerms.Tntb3):
                    break;
            }

        }//end init_quad_T1

        /// <summary>
        /// Follows the same pattern as init_Quad_T1 with its own table: the fields are reset to
        /// zero, then overwritten per term. Example: Itt1 here gives ETcc=31, ETxc=25, ETcy=28,
        /// ETxy=9, so one term maps to different values depending on which quad initializer runs.
        /// Calling both in turn leaves only the second table's values.
        /// </summary>
        protected void init_Quad_T2(ErrorTerms termTemp)
        {
            ETcc = 0;
            ETxc = 0;
            ETcy = 0;
            ETxy = 0;

            switch (termTemp)
            {
                case (ErrorTerms.Itt1):
                    ETcc = 31;
                    ETxc = 25;
                    ETcy = 28;
                    ETxy = 9;
                    break;

                case (ErrorTerms.Itt2):
                    ETcc = 31;
                    ETxc = 25;
                    ETcy = 30;
                    ETxy = 15;
                    break;

                case (ErrorTerms.Itt3):
                    ETcc = 17;
                    ETxc = 15;
                    ETcy = 29;
                    ETxy = 25;
                    break;

                case (ErrorTerms.Ttr1):
                    ETcc = 31;
                    ETxc = 27;
                    ETcy = 26;
                    ETxy = 3;
                    break;

                case (ErrorTerms.Ttr2):
                    ETcc = 31;
                    ETxc = 27;
                    ETcy = 30;
                    ETxy = 16;
                    break;

                case (ErrorTerms.Ttr3):
                    ETcc = 17;
                    ETxc = 16;
                    ETcy = 29;
                    ETxy = 27;
                    break;

                case (ErrorTerms.Tst1):
                    ETcc = 31;
                    ETxc = 29;
                    ETcy = 26;
                    ETxy = 13;
                    break;

                case (ErrorTerms.Tst2):
                    ETcc = 31;
                    ETxc = 29;
                    ETcy = 28;
                    ETxy = 14;
                    break;

                case (ErrorTerms.Tst3):
                    ETcc = 8;
                    ETxc = 14;
                    ETcy = 27;
                    ETxy = 29;
                    break;

                case (ErrorTerms.Trs1):
                    ETcc = 17;
                    ETxc = 30;
                    ETcy = 13;
                    ETxy = 26;
                    break;

                case (ErrorTerms.Trs2):
                    ETcc = 17;
                    ETxc = 30;
                    ETcy = 14;
                    ETxy = 28;
                    break;

                case (ErrorTerms.Trs3):
                    ETcc = 8;
                    ETxc = 28;
                    ETcy = 16;
                    ETxy = 30;
                    break;

                // As in the first quad, Tntb terms leave all four fields at zero.
                case (ErrorTerms.Tntb1):
                case (ErrorTerms.Tntb2):
                case (ErrorTerms.Tntb3):
                    break;
            }

        }//end init_quad_T2

        #endregion

        #region port matching

        /// <summary>
        /// Counts entries in myThruLength, not myThruPorts, so this can differ from the count
        /// returned by getThrus().
        /// </summary>
        protected int getThruLength()
        {
            return myThruLength.Count;
        }

        /// <summary>
        /// Looks up the stored value for one port in myThruLength; the port must already have an
        /// entry there.
        /// </summary>
        protected double getThrus(CalPortBit myPort)
        {
            return myThruLength[myPort];
        }

        /// <summary>
        /// Brings the six two-port pairs in myThruPorts into line with the transmission calibrator.
        /// Each pair whose transmission measurement is complete is added, and each incomplete one
        /// is removed. Example: if only Port12 and Port34 are complete, afterwards those two remain
        /// among the six pairs and Port13, Port14, Port23 and Port24 are gone.
        /// </summary>
        protected int getThrusTS()
        {
            int counter = 0;
            // With no ChannelAccessPoint nothing is checked or changed, and the method just
            // reports the list's current size.
            if (ChannelAccessPoint != null)
            {
                // Pairs are checked in the fixed order 12, 13, 14, 23, 24, 34. addThru only
                // appends pairs not already present, so the list keeps the order in which each
                // pair was first added.
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port12))
                {
                    this.addThru(CalPortBit.Port12);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port12);
                }
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port13))
                {
                    this.addThru(CalPortBit.Port13);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port13);
                }
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port14))
                {
                    this.addThru(CalPortBit.Port14);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port14);
                }
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port23))
                {
                    this.addThru(CalPortBit.Port23);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port23);
                }
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port24))
                {
                    this.addThru(CalPortBit.Port24);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port24);
                }
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPortBit.Port34))
                {
                    this.addThru(CalPortBit.Port34);
                    counter++;
                }
                else
                {
                    clearThrus(CalPortBit.Port34);
                }
            }

            // The result is the list size, which also counts any entries other than the six pairs
            // checked above.
            return myThruPorts.Count;
        }

        /// <summary>
        /// Default source of the thru count, which derived classes may override; this version
        /// rebuilds the list through getThrusTS before counting.
        /// </summary>
        protected virtual int getThrus()
        {
            return getThrusTS();
        }

        /// <summary>
        /// Reads the i-th entry of myThruPorts; i must be below the count returned by getThrus().
        /// </summary>
        protected CalPortBit getThrus(int i)
        {
            return (CalPortBit)myThruPorts[i];
        }

        /// <summary>
        /// Appends a port only if it is not already in myThruPorts, so the list never holds
        /// duplicates and repeated completion checks leave its order unchanged.
        /// </summary>
        public void addThru(CalPortBitField myPort)
        {
            if (myThruPorts.Contains(myPort))
            {
                return;
            }

            myThruPorts.Add(myPort);
            return;
        }

        /// <summary>
        /// Empties the whole thru list; getThrusTS refills it only with pairs whose measurement
        /// reports complete.
        /// </summary>
        public void clearThrus()
        {
            myThruPorts.Clear();
        }

        /// <summary>
        /// Removes a single port; a port not in the list is ignored.
        /// </summary>
        public void clearThrus(CalPortBit myPort)
        {
            if (myThruPorts.Contains(myPort))
            {
                myThruPorts.Remove(myPort);
            }
        }
        #endregion

        #region gather types
        /// <summary>
        /// Adds or replaces the cal type for a port number, so the last call for a port wins and no
        /// duplicate key is ever added.
        /// </summary>
        public void addPortType(UInt16 myPort, CalType myType)
        {
            if (myCalTypes.ContainsKey(myPort))
            {
                myCalTypes[myPort] = myType;
                return;
            }

            myCalTypes.Add(myPort, myType);
        }


        /// <summary>
        /// Records a cal method for a port and may also change the overall calMethod. Port12 acts
        /// as the trigger for the overall method. In both branches below, the dictionary entry is
        /// chosen by the same rules; the only difference is whether it is replaced or added.
        /// </summary>
        public void addPortMethod(CalPortBitField myPort, CalMethod myMethod)
        {
            //apply method to all ports if method isn't SSLT
            //This is here because only one radio button is selected and ignored
            if (calMethod != CalMethod.SSLT && calMethod != CalMethod.TMULTSLT &&
                (CalPortBit)myPort == CalPortBit.Port12)
            {
                // The overall method takes the Port12 value only when the current calMethod is
                // none of SSLT, TMULTSLT, SOLT, TSLT or T3SOLT. Once it is one of those, later
                // Port12 calls leave it unchanged. Example: calMethod SOLT stays SOLT even if
                // Port12 is given another method.
                if (calMethod != CalMethod.SOLT && calMethod != CalMethod.TSLT &&
                    calMethod != CalMethod.T3SOLT)
                    calMethod = myMethod;
            }

            if (myCalMethods.ContainsKey(myPort))
            {
                if (calMethod == CalMethod.T3SOLT)
                {
                    // Under T3SOLT, a port equal to the PortSelection of either two-port subset
                    // (Set1 or Set2) is forced to T3SOLT whatever myMethod is; other ports keep
                    // the method passed in. This reads ChannelAccessPoint, so that object must be
                    // present whenever calMethod is T3SOLT.
                    if ((CalPort)myPort == (CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.Set1].PortSelection ||
                        (CalPort)myPort == (CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.Set2].PortSelection)
                    {
                        myCalMethods[myPort] = CalMethod.T3SOLT;
                        return;
                    }

                    // else update the method
                    myCalMethods[myPort] = myMethod;
                    return;
                }

                // else update the method
                myCalMethods[myPort] = myMethod;
                return;
            }

            // didn't have method, so it is new
            if (calMethod == CalMethod.T3SOLT)
            {
                // Applies the same subset test as above to a port not yet in the dictionary, so
                // the entry is added instead of replaced. Example: with calMethod T3SOLT and
                // myPort matching Set2's selection, a call with SOLT stores T3SOLT.
                if ((CalPort)myPort == (CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.Set1].PortSelection ||
                    (CalPort)myPort == (CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.Set2].PortSelection)
                {
                    myCalMethods.Add(myPort, CalMethod.T3SOLT);
                    return;
                }

                // else add the method
                myCalMethods.Add(myPort, myMethod);
                return;
            }

            // else add the method
            myCalMethods.Add(myPort, myMethod);
            return;
        }

        /// <summary>
        /// Keeps a second, simpler method table. Port12 always sets calMethod2 to the given method
        /// with no exceptions, and the port's entry in myCalMethods2 is added or replaced.
        /// </summary>
        public void addPortMethod2(CalPortBit myPort, CalMethod myMethod)
        {
            if (myPort == CalPortBit.Port12)
            {
                calMethod2 = myMethod;
            }

            if (myCalMethods2.ContainsKey(myPort))
            {
                myCalMethods2[myPort] = myMethod;
                return;
            }

            myCalMethods2.Add(myPort, myMethod);
        }
        #endregion

        #region interpolate
        /// <summary>
        /// Interpolates one S-parameter list in place. The reference samples at the indices in
        /// fitter are copied, with their frequencies, into NMath vectors. interp_TopShelf_SP then
        /// rewrites the entries at the indices in fitList. Both index lists are the kind
        /// checkTopShelf fills.
        /// </summary>
        protected void interp_TopShelf(List<double> freqTS, List<Int32> fitter, List<Int32> fitList, List<FloatComplex> SparamR)
        {
            Int32 length = fitter.Count;
            Int32 fitListLength = fitList.Count;

            DoubleComplexVector fromDCV = new DoubleComplexVector(length);
            DoubleVector freqList = new DoubleVector(length);
            int offset;

            // Each fitter entry indexes both freqTS and SparamR, so it must be valid for both
            // lists. interp_TopShelf_SP pairs neighbouring entries of these vectors, so their
            // order follows fitter's order.
            for (int i = 0; i < length; i++)
            {
                offset = fitter[i];
                fromDCV[i] = SparamR[offset];
                freqList[i] = freqTS[offset];
            }

            // interp_TopShelf_SP writes straight into SparamR, so the caller's list holds the
            // patched values on return.
            interp_TopShelf_SP(freqTS, fitter, fitList, SparamR, fromDCV, freqList);
        }

        /// <summary>
        /// Runs the same gather-and-interpolate step on S11, S22, S12 and S21 in that order. Each
        /// list is patched in place with the same fitter and fitList indices.
        /// </summary>
        protected void interp_TopShelf(List<double> freqTS, List<Int32> fitter, List<Int32> fitList,
                                              List<FloatComplex> S11r, List<FloatComplex> S12r,
                                              List<FloatComplex> S21r, List<FloatComplex> S22r)
        {
            Int32 length = fitter.Count;
            Int32 fitListLength = fitList.Count;

            DoubleComplexVector fromDCV = new DoubleComplexVector(length);
            DoubleVector freqList = new DoubleVector(length);
            int offset;
            for (int i = 0; i < length; i++)
            {
                offset = fitter[i];
                fromDCV[i] = S11r[offset];
                freqList[i] = freqTS[offset];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S11r, fromDCV, freqList);

            // New vectors are built before each gather so every parameter is interpolated only
            // from its own samples.
            fromDCV = new DoubleComplexVector(length);
            freqList = new DoubleVector(length);

            for (int i = 0; i < length; i++)
            {
                offset = fitter[i];
                fromDCV[i] = S22r[offset];
                freqList[i] = freqTS[offset];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S22r, fromDCV, freqList);

            fromDCV = new DoubleComplexVector(length);
            freqList = new DoubleVector(length);

            for (int i = 0; i < length; i++)
            {
                offset = fitter[i];
                fromDCV[i] = S12r[offset];
                freqList[i] = freqTS[offset];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S12r, fromDCV, freqList);

            fromDCV = new DoubleComplexVector(length);
            freqList = new DoubleVector(length);

            for (int i = 0; i < length; i++)
            {
                offset = fitter[i];
                fromDCV[i] = S21r[offset];
                freqList[i] = freqTS[offset];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S21r, fromDCV, freqList);
        }

        /// <summary>
        /// Interpolates with natural cubic splines through all reference points instead of straight
        /// lines between two neighbours. Magnitude and unwrapped phase each get a spline over
        /// frequency in MHz. Both splines are evaluated at every fitList index, and the results are
        /// written back into Sxxr as float complex values.
        /// </summary>
        protected void interp_TopShelf_SP_spline(DoubleVector freqTS, List<Int32> fitter, List<Int32> fitList,
                                        List<FloatComplex> Sxxr, DoubleComplexVector fromDCV, DoubleVector freqList)
        {
            double mymax = 0.1;

            Int32 length = fitter.Count;
            Int32 fitListLength = fitList.Count;

            // Knot frequencies are scaled to MHz here and the evaluation points are divided by 1e6
            // below, so both use the same unit.
            freqList /= 1e6;

            double xx, yymag, yyphs;

            DoubleVector mag = NMathFunctions.Abs(fromDCV);
            DoubleVector angphs = NMathFunctions.Arg(fromDCV);
            DoubleVector pphs;
            // Phase from Arg is unwrapped before fitting so that wraps at plus or minus pi do not
            // bend the curve; 0.1 is passed to unwrap_dj as its third argument.
            unwrap_dj(angphs, out pphs, mymax);

            NaturalCubicSpline magSpline = new NaturalCubicSpline(freqList, mag);
            NaturalCubicSpline phsSpline = new NaturalCubicSpline(freqList, pphs);

            // Only indices in fitList are rewritten; the reference samples named by fitter keep
            // their measured values.
            for (int i = 0; i < fitListLength; i++)
            {
                xx = freqTS[fitList[i]] / 1e6;

                yymag = magSpline.Evaluate(xx);
                yyphs = phsSpline.Evaluate(xx);

                Sxxr[fitList[i]] = FloatComplex.FromPolar(Convert.ToSingle(yymag), Convert.ToSingle(yyphs));
            }
        }

        /// <summary>
        /// Serves as the default interpolator for both interp_TopShelf forms. For each target
        /// index, findFreq picks a reference segment, and a straight line is drawn through its two
        /// end points. This is done separately for magnitude and unwrapped phase, and the polar
        /// result is written back into Sxxr. Any exception inside surfaces as a CalException.
        /// </summary>
        protected void interp_TopShelf_SP(List<double> freqTS, List<Int32> fitter, List<Int32> fitList,
                                                List<FloatComplex> Sxxr, DoubleComplexVector fromDCV, DoubleVector freqList)
        {
            try
            {
                double mymax = 0.1;

                Int32 length = fitter.Count;
                Int32 fitListLength = fitList.Count;

                // Copies the reference frequencies into a plain array for the segment search done
                // by findFreq.
                double[] freqList1 = freqList.ToArray();
                double yymag, yyphs, thefreq;
                int offset;

                DoubleVector mag = NMathFunctions.Abs(fromDCV);
                DoubleVector angphs = NMathFunctions.Arg(fromDCV);
                DoubleVector pphs;
                unwrap_dj(angphs, out pphs, mymax);

                // The two-row design matrix and value vector are reused for every segment, and
                // each fit below rewrites their contents.
                DoubleMatrix indicies = new DoubleMatrix(2, 1);
                DoubleVector values = new DoubleVector(2);

                for (int i = 0; i < fitListLength; i++)
                {
                    thefreq = freqTS[fitList[i]];

                    // offset selects the reference pair (offset, offset+1), so it must be at most
                    // freqList.Length - 2. Otherwise the reads below go out of range and end in
                    // the catch block.
                    findFreq(thefreq, freqList1, out offset);
                    indicies[0, 0] = freqList[offset];
                    indicies[1, 0] = freqList[offset + 1];

                    values[0] = mag[offset];
                    values[1] = mag[offset + 1];
                    // With the intercept flag, DoubleLeastSquares adds a constant column, so X[0]
                    // is the intercept and X[1] the slope; through exactly two points the fit is
                    // the line joining them. Example: references at 2 MHz with magnitude 0.5 and 4
                    // MHz with 0.7 give slope 1e-7 per Hz and intercept 0.3, so yymag at 3 MHz is
                    // 0.6.
                    var magSpline = new DoubleLeastSquares(indicies, values, true);
                    double b0 = magSpline.X[0];
                    double b1 = magSpline.X[1];
                    // Frequencies stay in Hz here, unlike the spline version, so slope and
                    // intercept are per Hz.
                    yymag = ((b1 * thefreq) + b0);

                    // Phase reuses the same two frequencies with the unwrapped phase values, so it
                    // is interpolated linearly without a jump at plus or minus pi.
                    values[0] = pphs[offset];
                    values[1] = pphs[offset + 1];

                    var yyphsSpline = new DoubleLeastSquares(indicies, values, true);
                    b0 = yyphsSpline.X[0];
                    b1 = yyphsSpline.X[1];
                    yyphs = ((b1 * thefreq) + b0);

                    // The result is stored in single-precision polar form, overwriting the
                    // original sample at that target index.
                    Sxxr[fitList[i]] = FloatComplex.FromPolar(Convert.ToSingle(yymag), Convert.ToSingle(yyphs));
                }
            }
            catch
            {
                // Whatever failed inside the try, callers receive this CalException with a fixed
                // message.
                CalException calex = new CalException("Autocal Interpolation Failed (PR214 fix)");
                throw calex;
            }
        }

        /// <summary>
        /// Sorts every frequency index into either targets (fitList) or references (fitter) for the
        /// top-shelf interpolation, and returns whether interpolation can run. Both lists are
        /// appended to without clearing, so any entries already there are kept. Example:
        /// frequencies 1, 2, 3, 4, 5 MHz with AC_Fudge_Low 2.5 MHz and AC_Fudge_Hi 3.5 MHz give
        /// fitList {2}, fitter {0, 1, 3, 4} and true.
        /// </summary>
        protected Boolean checkTopShelf(List<Double> myFreqx, List<Int32> fitter, List<Int32> fitList)
        {
            Int32 fitListCt = 0;
            Int32 belowFit = 0;
            Int32 aboveFit = 0;
            Boolean interpolate = false;

            for (int k = 0; k < myFreqx.Count; k++)
            {
                // Band bounds are inclusive, so a point exactly at AC_Fudge_Low or AC_Fudge_Hi is
                // replaced, not used as a reference.
                if ((myFreqx[k] >= AC_Fudge_Low) && (myFreqx[k] <= AC_Fudge_Hi))
                {
                    fitList.Add(k);
                    fitListCt++;
                }

                // Lower references run from 1 MHz inclusive up to just below AC_Fudge_Low;
                // anything under 1 MHz is left out.
                if ((myFreqx[k] >= 1e6) && (myFreqx[k] < AC_Fudge_Low))
                {
                    belowFit++;
                    fitter.Add(k);
                }

                // Upper references run from just above AC_Fudge_Hi up to 10 MHz inclusive;
                // anything above 10 MHz is left out.
                if ((myFreqx[k] > AC_Fudge_Hi) && (myFreqx[k] <= 10e6))
                {
                    aboveFit++;
                    fitter.Add(k);
                }
            }

            // Returns true only when there is at least one target and at least one reference on
            // each side of the band, so interpolation is requested only when points exist both
            // below and above the targets.
            if ((fitListCt > 0) && (belowFit > 0) && (aboveFit > 0))
            {
                interpolate = true;
            }

            return interpolate;
        }
        #endregion


        #region r&d model tweak
        /// <summary>
        /// Overwrites one row of OCX with a stored vector from m_HashTable for the given standard
        /// and a port from 1 to 4, copying NPoints values. The key is a prefix for the standard (O,
        /// L, S, SS or SSS) followed by the port digit. Other ports, or standards outside the
        /// switch, return with nothing changed.
        /// </summary>
        protected virtual void PerformReflResponseCal(CalMeasurementType myModel, CalPortBitField myPort)
        {
            switch (myModel)
            {
                // OPEN, SHORT, THRU and THROUGH all write the same rows (2, 8, 17 and 31 for ports
                // 1 to 4), so whichever of these runs last for a port decides that row's contents.
                case (CalMeasurementType.OPEN):
                    if ((CalPortBit)myPort == CalPortBit.Port1)
                    {
                        FloatComplexVector temperair;
                        // The stored entry must be a FloatComplexVector with at least NPoints
                        // values, and the OCX row must hold at least NPoints.
                        temperair = (FloatComplexVector)m_HashTable["O1"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[2][i] = temperair[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port2)
                    {
                        FloatComplexVector temperair2;
                        temperair2 = (FloatComplexVector)m_HashTable["O2"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[8][i] = temperair2[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port3)
                    {
                        FloatComplexVector temperair3;
                        temperair3 = (FloatComplexVector)m_HashTable["O3"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[17][i] = temperair3[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port4)
                    {
                        FloatComplexVector temperair4;
                        temperair4 = (FloatComplexVector)m_HashTable["O4"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[31][i] = temperair4[i];
                        }

                        return;
                    }

                    return;

                // LOAD writes its own rows instead: 0, 6, 12 and 24 for ports 1 to 4.
                case (CalMeasurementType.LOAD):
                    if ((CalPortBit)myPort == CalPortBit.Port1)
                    {
                        FloatComplexVector temper;
                        temper = (FloatComplexVector)m_HashTable["L1"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[0][i] = temper[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port2)
                    {
                        FloatComplexVector temper2;
                        temper2 = (FloatComplexVector)m_HashTable["L2"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[6][i] = temper2[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port3)
                    {
                        FloatComplexVector temper3;
                        temper3 = (FloatComplexVector)m_HashTable["L3"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[12][i] = temper3[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port4)
                    {
                        FloatComplexVector temper4;
                        temper4 = (FloatComplexVector)m_HashTable["L4"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[24][i] = temper4[i];
                        }

                        return;
                    }

                    return;
                // SHORT reads keys S1 to S4 into the same rows OPEN uses.
                case (CalMeasurementType.SHORT):
                    if ((CalPortBit)myPort == CalPortBit.Port1)
                    {
                        FloatComplexVector temp;
                        temp = (FloatComplexVector)m_HashTable["S1"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[2][i] = temp[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port2)
                    {
                        FloatComplexVector temp2;
                        temp2 = (FloatComplexVector)m_HashTable["S2"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[8][i] = temp2[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port3)
                    {
                        FloatComplexVector temp3;
                        temp3 = (FloatComplexVector)m_HashTable["S3"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[17][i] = temp3[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port4)
                    {
                        FloatComplexVector temp4;
                        temp4 = (FloatComplexVector)m_HashTable["S4"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[31][i] = temp4[i];
                        }

                        return;
                    }

                    return;
                // THRU reads keys SS1 to SS4, and THROUGH below reads SSS1 to SSS4, again into
                // rows 2, 8, 17 and 31.
                case (CalMeasurementType.THRU):
                    if ((CalPortBit)myPort == CalPortBit.Port1)
                    {
                        FloatComplexVector temp;
                        temp = (FloatComplexVector)m_HashTable["SS1"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[2][i] = temp[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port2)
                    {
                        FloatComplexVector temp2;
                        temp2 = (FloatComplexVector)m_HashTable["SS2"];
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[8][i] = temp2[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port3)
                    {
                        FloatComplexVector temp3;
                        temp3 = (FloatComplexVector)m_HashTable["SS3"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[17][i] = temp3[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port4)
                    {
                        FloatComplexVector temp4;
                        temp4 = (FloatComplexVector)m_HashTable["SS4"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[31][i] = temp4[i];
                        }

                        return;
                    }

                    return;
                case (CalMeasurementType.THROUGH):
                    if ((CalPortBit)myPort == CalPortBit.Port1)
                    {
                        FloatComplexVector temp;
                        temp = (FloatComplexVector)m_HashTable["SSS1"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[2][i] = temp[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port2)
                    {
                        FloatComplexVector temp2;
                        temp2 = (FloatComplexVector)m_HashTable["SSS2"];
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[8][i] = temp2[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port3)
                    {
                        FloatComplexVector temp3;
                        temp3 = (FloatComplexVector)m_HashTable["SSS3"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[17][i] = temp3[i];
                        }

                        return;
                    }

                    if ((CalPortBit)myPort == CalPortBit.Port4)
                    {
                        FloatComplexVector temp4;
                        temp4 = (FloatComplexVector)m_HashTable["SSS4"];

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[31][i] = temp4[i];
                        }

                        return;
                    }

                    return;
            }
        }


        #endregion

    }
}
