/// NetworkAnalyzer.BaseCal

using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Data and Methods which would be common to everyplace
    /// </summary>
    #region Base class BaseCal
    /// Base class BaseCal
    public partial class BaseCal
    {
        /// <summary>
        /// Builds every rotation list and every S-parameter list with one complex value per point,
        /// each set to 1 + 0j, which leaves data unchanged when multiplied in. The point count
        /// comes from ApplicationNumPoints when a channel is attached, and from NPoints otherwise.
        /// </summary>
        protected void Rotate_init()
        {
            // NPoints is used only when channelAccessPoint is null. Any value read here is
            // replaced by the channel's ApplicationNumPoints.
            int size = NPoints;
            if (channelAccessPoint != null)
            {
                size = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                // In a power sweep the count is one less than the frequency list's length. For
                // example, a FrequencyList of 202 entries gives 201 points. If that list is empty,
                // size becomes -1 and the List constructors below throw.
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                    size = channelAccessPoint.FrequencyList.Count - 1;
            }
            // The capacity only reserves space. Each list still starts empty and gets its size
            // entries from the loop below.
            this.rot1 = new List<FloatComplex>(size);
            this.rot12 = new List<FloatComplex>(size);
            this.rot2 = new List<FloatComplex>(size);
            this.rot3 = new List<FloatComplex>(size);
            this.rot4 = new List<FloatComplex>(size);
            this.rot13 = new List<FloatComplex>(size);
            this.rot14 = new List<FloatComplex>(size);
            this.rot23 = new List<FloatComplex>(size);
            this.rot24 = new List<FloatComplex>(size);
            this.rot34 = new List<FloatComplex>(size);;
            
            // 1 + 0j has magnitude 1 and phase 0. Until another method replaces the entries, each
            // rotation is an identity rotation.
            FloatComplex no_rot = new FloatComplex(1.0, 0.0);
            // Each list receives exactly size entries. Code that later indexes these lists per
            // point depends on this count matching the sweep.
            for (int k = 0; k < size; k++)
            {
                rot1.Add(no_rot);
                rot12.Add(no_rot);
                rot2.Add(no_rot);
                rot3.Add(no_rot);
                rot4.Add(no_rot);
                rot13.Add(no_rot);
                rot14.Add(no_rot);
                rot23.Add(no_rot);
                rot24.Add(no_rot);
                rot34.Add(no_rot);
            } 

            // myMMRot stores references to the lists, not copies. Several keys share one list:
            // rot12 serves both PB_Ref and PA_Recv, and rot4 serves PB_Recv, B_Thru and
            // RotationMM. Writing into one of those lists therefore changes the rotation seen
            // under every key that points to it.
            myMMRot[MTEnum.SparamTableEnum.RotationPA_Ref] = this.rot1;
            myMMRot[MTEnum.SparamTableEnum.RotationPB_Ref] = this.rot12;
            myMMRot[MTEnum.SparamTableEnum.RotationPC_Ref] = this.rot13;
            myMMRot[MTEnum.SparamTableEnum.RotationPD_Ref] = this.rot14;
            myMMRot[MTEnum.SparamTableEnum.RotationPA_Recv] = this.rot12;
            myMMRot[MTEnum.SparamTableEnum.RotationPB_Recv] = this.rot4;
            myMMRot[MTEnum.SparamTableEnum.RotationPC_Recv] = this.rot23;
            myMMRot[MTEnum.SparamTableEnum.RotationPD_Recv] = this.rot24;
            myMMRot[MTEnum.SparamTableEnum.RotationD_Thru] = this.rot13;
            myMMRot[MTEnum.SparamTableEnum.RotationC_Thru] = this.rot23;
            myMMRot[MTEnum.SparamTableEnum.RotationB_Thru] = this.rot4;
            myMMRot[MTEnum.SparamTableEnum.RotationBD_Thru] = this.rot34;
            myMMRot[MTEnum.SparamTableEnum.RotationA_Thru] = this.rot14;
            myMMRot[MTEnum.SparamTableEnum.RotationAC_Thru] = this.rot24;
            myMMRot[MTEnum.SparamTableEnum.RotationAB_Thru] = this.rot34;
            myMMRot[MTEnum.SparamTableEnum.RotationMM] = this.rot4;

            // Each S list is a new List built from rot1's elements. It starts as size copies of 1
            // + 0j but is a separate list object, so later changes to rot1 do not reach Saa
            // through Sdd.
            Saa = new List<FloatComplex>(this.rot1);
            Sab = new List<FloatComplex>(this.rot1);
            Sac = new List<FloatComplex>(this.rot1);
            Sad = new List<FloatComplex>(this.rot1);
            Sba = new List<FloatComplex>(this.rot1);
            Sbb = new List<FloatComplex>(this.rot1);
            Sbc = new List<FloatComplex>(this.rot1);
            Sbd = new List<FloatComplex>(this.rot1);
            Sca = new List<FloatComplex>(this.rot1);
            Scb = new List<FloatComplex>(this.rot1);
            Scc = new List<FloatComplex>(this.rot1);
            Scd = new List<FloatComplex>(this.rot1);
            Sda = new List<FloatComplex>(this.rot1);
            Sdb = new List<FloatComplex>(this.rot1);
            Sdc = new List<FloatComplex>(this.rot1);
            Sdd = new List<FloatComplex>(this.rot1);
        }


        /// <summary>
        /// Determines (via least squared fit) the amount of electrical length to rotate by. In 
        /// order to mathematically correct the Root Mean Square Error (due to the noise on the 
        /// phase)
        /// </summary>
        /// <param name="myRefPlane">This is the reference plane to which we shall be rotating
        /// to.</param>
        /// <returns>THis returns a double that the user should send to the RotateWithTDR method
        /// to determine whether they need to rotate "to" or "through" a plane.
        /// </returns>
        public double RotatationAutoLength(IReferencePlane myRefPlane, int myTrace,
                                                                 List<FloatComplex> myTraceData)
        {
            // Any exception raised inside this block is turned into a CalException with a fixed
            // message by the catch below. Index errors from a trace shorter than the point count
            // are reported the same way.
            try
            {
                // A CW sweep, or CW mode switched on, has no frequency span to fit a phase slope
                // against. The result then comes entirely from RotatationAutoLengthCW, and nothing
                // after this line runs.
                if ((this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Cw) ||
                     (this.channelAccessPoint.CwMode.IsCwOn == true))
                    return RotatationAutoLengthCW(myRefPlane, myTrace, myTraceData);
                /////////////////////////////////////////////////////////////////////////////////
                // Initialize the size of the lists.
                int startPoint = 0;
                // The fit length starts at the channel's point count. It is cut to the first
                // nPoints_limit points below, so only the start of the trace is fitted here, not a
                // thinned-out copy of the whole trace.
                int size = this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                writeStandard("myTraceData_base", myTraceData, size);
                int nPoints_limit = 500;  // No need to make input larger than this for best fit
                int phaseChangeType = 1; // 0 - user input, 1 - allow a single period change, 2 or more automatically select lower integer (speeds up solver but loses accuracy)
                // With 1601 points, only points 0 to 499 are used and the rest of the trace is
                // ignored. Compare the second overload, which keeps the whole span by stepping
                // over points instead.
                if(size > nPoints_limit) // experimentally needed for OSLN50 on 9H/N A,B,B>A but not required for VNAs with 501 point data 
                    size = nPoints_limit;
                double autorotLength = 0.0;
                // ppData and RpDiel1 are fields of this instance. They stay set to this trace and
                // this plane's dielectric after the method returns.
                this.ppData = myTraceData;
                MTEnum.ResponseEnum myResponse = this.channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
                // Numerator and denominator are read here for the S11 case in the switch below,
                // where they decide whether the length is halved on a multi-port unit.
                MTEnum.ParamDefEnum numerator = ((IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response).Numerator;
                MTEnum.ParamDefEnum denominator = ((IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response).Denominator;
                this.RpDiel1 = myRefPlane.DielectricVal;
                DoubleMatrix myFreq = new DoubleMatrix(size, 1);
                DoubleVector arrTrue = new DoubleVector(size);
                DoubleVector arrMeasd = new DoubleVector(size);
                DoubleVector bestFitStats = new DoubleVector(size);
                DoubleVector phasePredicted = new DoubleVector(size);
                DoubleVector phaseResidual = new DoubleVector(size);
                List<double> myFreqList = new List<double>(size);
                if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    // In a power sweep every point gets the same frequency, the one at
                    // PwrSwpFreqIndex. The frequency column of the fit is then constant across all
                    // points.
                    for (int k = 0; k < size; k += phaseChangeType)
                        myFreqList.Add(this.channelAccessPoint.FrequencyList[this.channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
                }
                else
                {
                    // FrequencyIndexes maps each point number to its entry in FrequencyList. It
                    // must hold at least size entries, or the index throws and the catch turns
                    // that into a CalException.
                    for (int k = 0; k < size; k += phaseChangeType)
                        myFreqList.Add(this.channelAccessPoint.FrequencyList[this.channelAccessPoint.FrequencyIndexes[k]]);
                }
                MTEnum.LineType lineType = myRefPlane.LineType;
                // For microstrip and waveguide planes the line parameters are passed in first, and
                // then myFreqList is changed in place. The fit below uses these changed
                // frequencies rather than the raw sweep frequencies.
                if (lineType == MTEnum.LineType.MicroStrip)
                {
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveEpsilonR, myRefPlane.MicroStripParams.EffectiveDielectric);		// 6
                    MicroStripDataIn(MTEnum.LineTypeParameters.WidthW, myRefPlane.MicroStripParams.StripWidth);						// 3
                    MicroStripDataIn(MTEnum.LineTypeParameters.EpsilonR, myRefPlane.MicroStripParams.SubstrateDielectric);				// 5
                    MicroStripDataIn(MTEnum.LineTypeParameters.ThicknessT, myRefPlane.MicroStripParams.SubstrateThickness);			// 4
                    MicroStripDataIn(MTEnum.LineTypeParameters.Z0, myRefPlane.MicroStripParams.Impedance);								// 2
                    adjustMSFreq(myFreqList);
                }
                else if (lineType == MTEnum.LineType.Wavequide)
                {
                    WaveGuideDataIn(MTEnum.LineTypeParameters.EpsilonR, myRefPlane.WaveGuideParams.Dielectric);		// 1
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, myRefPlane.WaveGuideParams.CutOffFrequency);	// 0
                    adjustWGFreq(myFreqList);
                }

                // Arg gives the wrapped phase of each complex point in radians, within plus or
                // minus pi. The first point is handled before the loop so that the loop can start
                // at startPoint + phaseChangeType.
                arrMeasd[0] = (double)NMathFunctions.Arg(ppData[startPoint]);
                myFreq[0, 0] = myFreqList[startPoint];
                int pointIndex = 1;
                // With phaseChangeType at 1, the loop fills slots 1 to size - 1, so arrMeasd and
                // myFreq end with exactly size rows. ppData must hold at least size points.
                for (int k = startPoint + phaseChangeType; k < (startPoint + size); k += phaseChangeType)
                {
                    arrMeasd[pointIndex] = (double)NMathFunctions.Arg(ppData[k]);
                    myFreq[pointIndex, 0] = myFreqList[pointIndex];
                    pointIndex++;
                }

                // A phase that rises linearly with frequency shows up after Arg as a sawtooth that
                // jumps by 2 pi. A straight-line fit to that sawtooth would give a wrong slope, so
                // the fit uses arrTrue, the output of unwrap_dj with pi passed as the jump
                // threshold.
                unwrap_dj(arrMeasd, out arrTrue, Math.PI);  //unwrap data
                writeRotation("auto", ppData, this.channelAccessPoint.FrequencyList, size);
                // The third argument of DoubleLeastSquares (true) makes NMath add an intercept
                // column to the frequency matrix. X[0] is then the phase at zero frequency and
                // X[1] is the slope in radians per unit of frequency.
                DoubleLeastSquares doubleLeastSquares = new DoubleLeastSquares(myFreq, arrTrue, true);
                double yIntercept = doubleLeastSquares.X[0];

                double slope = doubleLeastSquares.X[1];

                // For microstrip and waveguide planes the plane's dielectric is left out of the
                // formula, because the divisor is forced to sqrt(1). Only the frequencies as
                // changed above affect the result.
                if (lineType == MTEnum.LineType.MicroStrip || lineType == MTEnum.LineType.Wavequide)
                    this.RpDiel1 = 1.0;

                // The phase of a line falls by 2 pi times frequency times length times
                // sqrt(dielectric), divided by the speed of light. Solving that for length gives
                // this formula, so a falling phase yields a positive length. Example: a slope of
                // -2 pi times 1e-9 rad/Hz with RpDiel1 = 1 gives 1e-9 times Light_Speed, about 0.3
                // m if Light_Speed is in m/s. With RpDiel1 = 4 the result is 0.15 m.
                autorotLength = (-slope * BaseCal.Light_Speed) / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);
                /////////////////////////////////////////////////////////////////////////////////////////
                switch (myResponse)
                {
                    // A reflected signal travels the length out and back, so its phase slope
                    // covers twice the one-way length. The code halves the result only where it
                    // treats the trace as a reflection. For Gammacc that is only when the receiver
                    // port is the driving port.
                    case MTEnum.ResponseEnum.Gammacc:
                        {
                            IResponseSetting reponse = (IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response;
                            if (reponse.ReceiverPort == reponse.DrivingPort)
                            {
                                autorotLength = autorotLength / 2.0;
                            }
                        }
                        break;
                    // These four responses are always halved. Transmission responses and any
                    // response not listed in the switch keep the full fitted length.
                    case MTEnum.ResponseEnum.GammaAA:
                    case MTEnum.ResponseEnum.GammaBB:
                    case MTEnum.ResponseEnum.GammaCC:
                    case MTEnum.ResponseEnum.GammaDD:
                        {
                            autorotLength = autorotLength / 2.0;
                        }
                        break;
                    case MTEnum.ResponseEnum.S11:
                        {
                            // On a single-port unit, S11 is halved only when the numerator and
                            // denominator ParamDef values are equal and not 255u, and their keys
                            // differ.
                            if (this.NPorts == 1)
                            {
                                IResponseSetting response = (IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response;
                                if (((response.NumeratorParamDef.Value != 255u) &&
                                        (response.NumeratorParamDef.Value == response.DenominatorParamDef.Value)) &&
                                        (response.NumeratorParamDef.Key != response.DenominatorParamDef.Key))
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                            }
                            else
                            {
                                // On multi-port units, S11 is halved only for the A/S, S/A, F/R
                                // and R/F numerator-denominator pairs, in either order. Any other
                                // pair returns the full length.
                                if (numerator == MTEnum.ParamDefEnum.A && denominator == MTEnum.ParamDefEnum.S)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.S && denominator == MTEnum.ParamDefEnum.A)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.F && denominator == MTEnum.ParamDefEnum.R)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.R && denominator == MTEnum.ParamDefEnum.F)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                            }
                        }
                        break;
                }

                return autorotLength;
            }
            catch
            {
                // The caller gets a CalException with a fixed message. The original exception and
                // its details are not attached.
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }

        /// <summary>
        /// Overload that fits the phase over the whole of entireTraceData instead of only its first
        /// 500 points. myTraceData is used only for the CW branch and the writeStandard call.
        /// </summary>
        public double RotatationAutoLength(IReferencePlane myRefPlane, int myTrace,
                                                                 List<FloatComplex> myTraceData,
                                                                 List<FloatComplex> entireTraceData,
                                                                 int stopPoint)
        {
            try
            {
                if ((this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Cw) ||
                    (this.channelAccessPoint.CwMode.IsCwOn == true))
                    return RotatationAutoLengthCW(myRefPlane, myTrace, myTraceData);
                /////////////////////////////////////////////////////////////////////////////////
                // Initialize the size of the lists.
                int startPoint = 0;
                int size = this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                // The fit covers all points of entireTraceData. Its frequency list and unwrapped
                // phase must both hold at least this many entries.
                int entireNPoints = entireTraceData.Count;
                int nPoints_limit = 500;  // No need to make input larger than this for best fit; otherwise, it is just a waste of processing time
                int phaseChangeType = 1; // 0 - user input, 1 - allow a single period change, 2 or more automatically select lower integer (speeds up solver but loses accuracy)
                writeStandard("myTraceData", myTraceData, nPoints_limit);   // One
                writeStandard("myEntireData", entireTraceData);             // Two
                // The step is worked out from the channel's point count. The integer division
                // happens before the cast, so the result is already whole. Example: 1601 points
                // give 1601 / 500 = 3, so phaseChangeType is 4, and every fourth point is used.
                phaseChangeType = 1 + (int)Math.Floor((double)(size / nPoints_limit));
                // This is the expected number of thinned-out points. With entireNPoints = 1601 and
                // a step of 4 it gives 1 + 400 = 401, which matches k = 0, 4, ..., 1600. With
                // entireNPoints = 1600 it also gives 401, but the loop only yields 400.
                size = 1 + (int)Math.Floor(((double)entireNPoints / (double)phaseChangeType));
                double autorotLength = 0.0;
                this.ppData = entireTraceData;
                MTEnum.ResponseEnum myResponse = this.channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
                MTEnum.ParamDefEnum numerator = ((IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response).Numerator;
                MTEnum.ParamDefEnum denominator = ((IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response).Denominator;
                this.RpDiel1 = myRefPlane.DielectricVal;
                List<double> myFreqList = new List<double>(size);
                if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    // Both loops step by phaseChangeType, so myFreqList already holds one
                    // frequency per thinned-out point. This is why the filling loop below indexes
                    // it by pointIndex and not by k.
                    for (int k = 0; k < entireNPoints; k += phaseChangeType)
                        myFreqList.Add(this.channelAccessPoint.FrequencyList[this.channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
                }
                else
                {
                    for (int k = 0; k < entireNPoints; k += phaseChangeType)
                        myFreqList.Add(this.channelAccessPoint.FrequencyList[this.channelAccessPoint.FrequencyIndexes[k]]);
                }

                // Adding the following block of code fixed a dropped-point problem
                if (myFreqList.Count != size) // This was needed with isolatedhope_test0224 and 32bit microhope_test0401.
                    size = myFreqList.Count;

                DoubleMatrix myFreq = new DoubleMatrix(size, 1);
                DoubleVector arrTrue = new DoubleVector(size);
                DoubleVector bestFitStats = new DoubleVector(size);
                DoubleVector phasePredicted = new DoubleVector(size);
                DoubleVector phaseResidual = new DoubleVector(size);
                List<double> arrMeasRad = new List<double>(entireNPoints);
                // Here the whole complex trace is unwrapped before thinning, with one radian value
                // per point, instead of wrapping with Arg and unwrapping afterward as the first
                // overload does. Skipped points therefore still take part in following the phase
                // across 2 pi jumps.
                unwrap_dj_fast_rad(ppData, arrMeasRad);
                writeRotation("auto_new", ppData, this.channelAccessPoint.FrequencyList, size);

                // Row 0 takes the unwrapped phase of the first point. The loop below then takes
                // every phaseChangeType-th unwrapped value, while its frequency comes from the
                // already thinned list.
                arrTrue[0] = arrMeasRad[startPoint];

                MTEnum.LineType lineType = myRefPlane.LineType;
                if (lineType == MTEnum.LineType.MicroStrip)
                {
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveEpsilonR, myRefPlane.MicroStripParams.EffectiveDielectric);		// 6
                    MicroStripDataIn(MTEnum.LineTypeParameters.WidthW, myRefPlane.MicroStripParams.StripWidth);						// 3
                    MicroStripDataIn(MTEnum.LineTypeParameters.EpsilonR, myRefPlane.MicroStripParams.SubstrateDielectric);				// 5
                    MicroStripDataIn(MTEnum.LineTypeParameters.ThicknessT, myRefPlane.MicroStripParams.SubstrateThickness);			// 4
                    MicroStripDataIn(MTEnum.LineTypeParameters.Z0, myRefPlane.MicroStripParams.Impedance);								// 2
                    adjustMSFreq(myFreqList);
                }
                else if (lineType == MTEnum.LineType.Wavequide)
                {
                    WaveGuideDataIn(MTEnum.LineTypeParameters.EpsilonR, myRefPlane.WaveGuideParams.Dielectric);		// 1
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, myRefPlane.WaveGuideParams.CutOffFrequency);	// 0
                    adjustWGFreq(myFreqList);
                }

                myFreq[0, 0] = myFreqList[startPoint];
                int pointIndex = 1;
                // This loop and the frequency loops use the same start and step over
                // entireNPoints. pointIndex therefore ends exactly at size, and every row of
                // myFreq and arrTrue is filled.
                for (int k = startPoint + phaseChangeType; k < entireNPoints; k += phaseChangeType)
                {
                    arrTrue[pointIndex] = arrMeasRad[k];
                    myFreq[pointIndex, 0] = myFreqList[pointIndex];
                    pointIndex++;
                }

                // The fitting and length formula below match the first overload, including the
                // intercept column. Only the thinned, pre-unwrapped data differs.
                DoubleLeastSquares doubleLeastSquares = new DoubleLeastSquares(myFreq, arrTrue, true);
                double yIntercept = doubleLeastSquares.X[0];
                double slope = doubleLeastSquares.X[1];

                // As in the first overload, microstrip and waveguide planes leave their dielectric
                // out of the divisor.
                if (lineType == MTEnum.LineType.MicroStrip || lineType == MTEnum.LineType.Wavequide)
                    this.RpDiel1 = 1.0;

                autorotLength = (-slope * BaseCal.Light_Speed) / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);

                // The same halving rules as the first overload apply: halve for the listed
                // reflection cases and keep the full length for everything else.
                switch (myResponse)
                {
                    case MTEnum.ResponseEnum.Gammacc:
                        {
                            IResponseSetting reponse = (IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response;
                            if (reponse.ReceiverPort == reponse.DrivingPort)
                            {
                                autorotLength = autorotLength / 2.0;
                            }
                        }
                        break;
                    case MTEnum.ResponseEnum.GammaAA:
                    case MTEnum.ResponseEnum.GammaBB:
                    case MTEnum.ResponseEnum.GammaCC:
                    case MTEnum.ResponseEnum.GammaDD:
                        {
                            autorotLength = autorotLength / 2.0;
                        }
                        break;
                    case MTEnum.ResponseEnum.S11:
                        {
                            if (this.NPorts == 1)
                            {
                                IResponseSetting response = (IResponseSetting)this.channelAccessPoint.TraceCollection[myTrace].Response;
                                if (((response.NumeratorParamDef.Value != 255u) &&
                                        (response.NumeratorParamDef.Value == response.DenominatorParamDef.Value)) &&
                                        (response.NumeratorParamDef.Key != response.DenominatorParamDef.Key))
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                            }
                            else
                            {
                                if (numerator == MTEnum.ParamDefEnum.A && denominator == MTEnum.ParamDefEnum.S)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.S && denominator == MTEnum.ParamDefEnum.A)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.F && denominator == MTEnum.ParamDefEnum.R)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                                else if (numerator == MTEnum.ParamDefEnum.R && denominator == MTEnum.ParamDefEnum.F)
                                {
                                    autorotLength = autorotLength / 2.0;
                                }
                            }
                        }
                        break;
                }

                return autorotLength;
            }
            catch
            {
                // As above, any failure reaches the caller only as this CalException with a fixed
                // message.
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }
        /// <summary>
        /// This is a temporary function to test the phase change based on complex least squares method
        /// for part MY.53.0002.02. This is designed in the meanwhile to test the MOR phase changing function.
        /// </summary>
        public double RotatationAutoLength_TestFunction_New(string SA_str)
        {
            // Reads the frequency list and the S21 trace from the text passed in, then fits S21's
            // phase with the same step and unwrapping as the second overload. No channel,
            // reference plane or response setting is involved.
            try
            {
                /////////////////////////////////////////////////////////////////////////////////
                MTS2PData SparamData = new MTS2PData(SA_str);
                List<double> myFreqList = SparamData.FreqList;
                /////////////////////////////////////////////////////////////////////////////////
                // Initialize the size of the lists.
                List<FloatComplex> s21Data = SparamData.S21;
                int startPoint = 0;
                int size = s21Data.Count;
                int entireNPoints = s21Data.Count;
                int nPoints_limit = 500;  // No need to make input larger than this for best fit
                int phaseChangeType = 1; // 0 - user input, 1 - allow a single period change, 2 or more automatically select lower integer (speeds up solver but loses accuracy)
                // As before, the integer division happens before the cast. 1201 points give 1201 /
                // 500 = 2, so the step is 3. size then becomes 1 + floor(1201 / 3) = 401, which
                // matches k = 0, 3, ..., 1200.
                phaseChangeType = 1 + (int)Math.Floor((double)(size / nPoints_limit));
                size = 1 + (int)Math.Floor(((double)entireNPoints / (double)phaseChangeType));
                double autorotLength = 0.0;
                // ppData is overwritten with the parsed S21 data, so this instance keeps it after
                // the call.
                this.ppData = s21Data;
                List<double> fullFrefLists = new List<double>(size);
                for (int k = 0; k < entireNPoints; k += phaseChangeType)
                    fullFrefLists.Add(myFreqList[k]);
                // This resizing keeps the rows of myFreq and arrTrue equal to the number of
                // frequencies actually collected when the division leaves a remainder.
                if (fullFrefLists.Count != size)
                    size = fullFrefLists.Count;
                DoubleMatrix myFreq = new DoubleMatrix(size, 1);
                DoubleVector arrTrue = new DoubleVector(size);
                DoubleVector arrMeasd = new DoubleVector(size);
                DoubleVector bestFitStats = new DoubleVector(size);
                DoubleVector phasePredicted = new DoubleVector(size);
                List<double> arrMeasRad = new List<double>(entireNPoints);
                unwrap_dj_fast_rad(ppData, arrMeasRad);

                arrTrue[0] = arrMeasRad[startPoint];
                myFreq[0, 0] = fullFrefLists[startPoint];
                int pointIndex = 1;
                for (int k = startPoint + phaseChangeType; k < entireNPoints; k += phaseChangeType)
                {
                    arrTrue[pointIndex] = arrMeasRad[k];
                    myFreq[pointIndex, 0] = fullFrefLists[pointIndex];
                    pointIndex++;
                }
                DoubleLeastSquares doubleLeastSquares = new DoubleLeastSquares(myFreq, arrTrue, true);
                double yIntercept = doubleLeastSquares.X[0];
                double slope = doubleLeastSquares.X[1];
                // RpDiel1 is forced to 1 and no halving follows. The result is the full free-space
                // length matching S21's phase slope, and RpDiel1 stays at 1 on the instance
                // afterward.
                this.RpDiel1 = 1.0;
                autorotLength = (-slope * BaseCal.Light_Speed) / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);
                return autorotLength;
            }
            catch
            {
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }

        /// <summary>
        /// A temporary backup function for microhope_test0401
        /// </summary>
        public double RotatationAutoLength_TestFunction_Old(string SA_str)
        {
            // Like the New test function, this fits S21 parsed from the text. Here every point is
            // used, with no 500-point limit, and phases are wrapped with Arg and then unwrapped as
            // in the first overload.
            try
            {
                MTS2PData SparamData = new MTS2PData(SA_str);
                List<double> myFreqList = SparamData.FreqList;
                /////////////////////////////////////////////////////////////////////////////////
                // Initialize the size of the lists.
                List<FloatComplex> s21Data = SparamData.S21;
                int startPoint = 0;
                int size = s21Data.Count;
                int entireNPoints = s21Data.Count;
                int phaseChangeType = 1; // 0 - user input, 1 - allow a single period change, 2 or more automatically select lower integer (speeds up solver but loses accuracy)
                if(size > entireNPoints) 
                    size = entireNPoints;
                double autorotLength = 0.0;
                // ppData is replaced by the parsed S21 data and stays set after the call.
                this.ppData = s21Data;
                /////////////////////////////////////////////////////////////////////////////////////////
                List<double> myFreqList_test = new List<double>(size);
                // With phaseChangeType at 1 this copies the first size frequencies unchanged. The
                // filling loop below can then index the copy by pointIndex, which equals k on
                // every step.
                for (int k = 0; k < size; k += phaseChangeType)
                    myFreqList_test.Add(myFreqList[k]);

                DoubleMatrix myFreq = new DoubleMatrix(size, 1);
                DoubleVector arrTrue = new DoubleVector(size);
                DoubleVector arrMeasd = new DoubleVector(size);
                DoubleVector bestFitStats = new DoubleVector(size);
                DoubleVector phasePredicted = new DoubleVector(size);
                DoubleVector phaseResidual = new DoubleVector(size);

                // As in the first overload, each point's phase is taken wrapped within plus or
                // minus pi. The line fit only becomes valid after unwrap_dj below.
                arrMeasd[0] = (double)NMathFunctions.Arg(ppData[startPoint]);
                myFreq[0, 0] = myFreqList_test[startPoint];
                int pointIndex = 1;
                for (int k = startPoint + phaseChangeType; k < (startPoint + size); k += phaseChangeType)
                {
                    arrMeasd[pointIndex] = (double)NMathFunctions.Arg(ppData[k]);
                    myFreq[pointIndex, 0] = myFreqList_test[pointIndex];
                    pointIndex++;
                }
                // This unwrapping runs on the already sampled wrapped phases. Between two
                // neighbouring points the phase must change by less than the pi threshold to be
                // followed correctly.
                unwrap_dj(arrMeasd, out arrTrue, Math.PI);  //unwrap data
                DoubleLeastSquares doubleLeastSquares = new DoubleLeastSquares(myFreq, arrTrue, true);
                double yIntercept = doubleLeastSquares.X[0];
                double slope = doubleLeastSquares.X[1];

                // With RpDiel1 at 1 and no halving, the returned value is the full free-space
                // length for S21's phase slope, the same as the New test function gives.
                this.RpDiel1 = 1.0;
                autorotLength = (-slope * BaseCal.Light_Speed) / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);
                return autorotLength;
            }
            catch
            {
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }
    }
    #endregion Base class BaseCal
}
