/*
 * Stores and reads calibration arrays and scalars by name, sets up the unity rotation lists, and
 * estimates an electrical length from the slope of a trace's phase across frequency. The Data*
 * accessors look a name up in m_HashTable (most also try m_aliasTable) and either copy into the
 * stored vector or hand back the stored object itself. Rotate_init builds the shared rotation
 * lists, maps them into myMMRot, seeds the S-term lists, and then fills rotByTrace for each trace
 * below ET23 through Rotate_initByTrace. The two RotatationAutoLength overloads unwrap phase, fit
 * it against frequency with least squares, and turn the slope into a distance using Light_Speed
 * and RpDiel1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Sets the value of a data arrays
        /// </summary>
        public void DataIn(string dataReference, DoubleComplexVector dataSet, int startIndex)
        {
            // A direct key is tried first; otherwise the name is resolved through m_aliasTable and
            // that key is tried.
            if (m_HashTable.ContainsKey(dataReference))
            {
                var data = (FloatComplexVector)m_HashTable[dataReference];
                // Copies NPoints values from dataSet, beginning at startIndex, into the stored
                // vector and narrows each one to single precision. For example, with startIndex 10
                // and NPoints 201 it reads elements 10 through 210, so dataSet must hold at least
                // startIndex + NPoints values.
                for (int i = 0; i < NPoints; i++)
                    data[i] = new FloatComplex(dataSet[i + startIndex].Real, dataSet[i + startIndex].Imag);
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                var data = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                for (int i = 0; i < NPoints; i++)
                    data[i] = new FloatComplex(dataSet[i + startIndex].Real, dataSet[i + startIndex].Imag);
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }

        /// <summary>
        /// Writes a single point into a stored vector. Only a direct key is accepted here, because
        /// this method does not fall back to m_aliasTable.
        /// </summary>
        public void DataPointIn(string dataReference, int index, DoubleComplex xData)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                var data = (FloatComplexVector)m_HashTable[dataReference];
                data[index] = new FloatComplex(xData.Real, xData.Imag);
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }

        public void DataParamIn(string dataReference, double xData)
        {
            // Only overwrites a scalar whose key already exists. An unknown name throws instead of
            // adding a new entry.
            if (m_CustomHashTable.ContainsKey(dataReference))
                m_CustomHashTable[dataReference] = xData;
            else
                throw new CalException("DataParamIn function does not know " + dataReference);
        }

        /// <summary>
        /// Gets a reference to a data array.
        /// </summary>
        public FloatComplexVector DataOut(string dataReference)
        {
            // Returns the stored vector object itself, so any write through the result changes the
            // data the class holds.
            if (m_HashTable.ContainsKey(dataReference))
                return (FloatComplexVector)m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        /// <summary>
        /// The typed DataOut variants differ only in their cast. If the stored object is a
        /// different type, the cast throws InvalidCastException rather than CalException.
        /// </summary>
        public DoubleComplexVector DataOutDCV(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (DoubleComplexVector)m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        public FloatComplexVector DataOutFCV(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (FloatComplexVector)m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        public double[] DataOutDBL(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (double[])m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (double[])m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        public DoubleVector DataOutDV(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (DoubleVector)m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (DoubleVector)m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        public List<double> DataFreqListOut(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (List<double>)m_HashTable[dataReference];
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
                return (List<double>)m_HashTable[m_aliasTable[dataReference]];

            throw new CalException("DataOut function does not know " + dataReference);
        }

        /// <summary>
        /// Unlike DataOut, this copies the values into a new list, so later edits to the list leave
        /// the stored vector unchanged.
        /// </summary>
        public List<FloatComplex> DataListOut(string dataReference)
        {
            List<FloatComplex> output;
            if (m_HashTable.ContainsKey(dataReference))
            {
                var data = (FloatComplexVector)m_HashTable[dataReference];
                output = new List<FloatComplex>(data.Length);
                foreach (var itm in data)
                {
                    output.Add(itm);
                }
                return output;
            }
            if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                var data = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                output = new List<FloatComplex>(data.Length);
                foreach (var itm in data)
                {
                    output.Add(itm);
                }
                return output;
            }

            throw new CalException("DataOut function does not know " + dataReference);
        }

        /// <summary>
        /// Direct key only, with no alias lookup.
        /// </summary>
        public double[] DataFreqOut(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
                return (double[])m_HashTable[dataReference];

            throw new CalException("DataFreqOut function does not know " + dataReference);
        }

        #region Constructor

        /// <summary>
        /// Rebuilds the unity rotation list for a single trace and replaces any list that trace
        /// already had.
        /// </summary>
        protected void Rotate_initByTrace(int myTrace)
        {

            int numPts = NPoints;

            // With no channel, NPoints is used. Otherwise the branches are checked in this order:
            // digitizer mode uses DisplayNumPoints, a CW power sweep keeps ApplicationNumPoints,
            // and otherwise the count is capped. For example, with ApplicationNumPoints 201 and
            // 101 FrequencyIndexes, 201 > 100, so the count becomes FrequencyList.Count - 1.
            if (channelAccessPoint != null)
            {
                numPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                    numPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.CWPowerSweep)
                    numPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints > (channelAccessPoint.FrequencyIndexes.Count - 1))
                    numPts = channelAccessPoint.FrequencyList.Count - 1;
            }

            // rotTemp is a field, so after this call it refers to the list of the most recently
            // initialised trace.
            rotTemp = new List<FloatComplex>(numPts);

            if (rotByTrace.ContainsKey(myTrace))
                rotByTrace[myTrace] = rotTemp;
            else
                rotByTrace.Add(myTrace, rotTemp);

            // Every entry starts at 1 + 0i, so applying the rotation leaves data unchanged until
            // real values are written.
            FloatComplex one = new FloatComplex(1.0, 0.0);
            for (int i = 0; i < numPts; i++)
            {
                rotByTrace[myTrace].Add(one);
            }

        }

        /// <summary>
        /// Creates the shared rotation lists, maps them into myMMRot, seeds the S-term lists, and
        /// then initialises every per-trace list.
        /// </summary>
        protected void Rotate_init()
        {

            int numPts = NPoints;

            if (channelAccessPoint != null)
            {
                numPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                    numPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.CWPowerSweep)
                    numPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                else if (GetAppPoints > (channelAccessPoint.FrequencyIndexes.Count - 1))
                    numPts = channelAccessPoint.FrequencyList.Count - 1;
            }

            rot1 = new List<FloatComplex>(numPts);
            rot12 = new List<FloatComplex>(numPts);
            rot2 = new List<FloatComplex>(numPts);
            rot3 = new List<FloatComplex>(numPts);
            rot4 = new List<FloatComplex>(numPts);
            rot13 = new List<FloatComplex>(numPts);
            rot14 = new List<FloatComplex>(numPts);
            rot23 = new List<FloatComplex>(numPts);
            rot24 = new List<FloatComplex>(numPts);
            rot34 = new List<FloatComplex>(numPts);



            FloatComplex one = new FloatComplex(1.0, 0.0);
            for (int i = 0; i < numPts; i++)
            {
                rot1.Add(one);
                rot12.Add(one);
                rot2.Add(one);
                rot3.Add(one);
                rot4.Add(one);
                rot13.Add(one);
                rot14.Add(one);
                rot23.Add(one);
                rot24.Add(one);
                rot34.Add(one);

            }

            // Several keys are given the same list object (rot12, rot13, rot4, rot23, rot14, rot24
            // and rot34 each appear more than once), so a write through one key is seen through
            // every other key that shares that list.
            myMMRot[(SparamTableEnum)EX12] = rot1;
            myMMRot[(SparamTableEnum)ED3] = rot12;
            myMMRot[(SparamTableEnum)ET14] = rot13;
            myMMRot[(SparamTableEnum)44] = rot14;
            myMMRot[(SparamTableEnum)ET31] = rot12;
            myMMRot[(SparamTableEnum)ET32] = rot4;
            myMMRot[(SparamTableEnum)ET41] = rot23;
            myMMRot[(SparamTableEnum)45] = rot24;
            myMMRot[(SparamTableEnum)ET24] = rot13;
            myMMRot[(SparamTableEnum)ET42] = rot23;
            myMMRot[(SparamTableEnum)ET34] = rot4;
            myMMRot[(SparamTableEnum)46] = rot34;
            myMMRot[(SparamTableEnum)47] = rot14;
            myMMRot[(SparamTableEnum)48] = rot24;
            myMMRot[(SparamTableEnum)49] = rot34;
            myMMRot[(SparamTableEnum)50] = rot4;

            // Each S-term list is a separate copy of the unity values in rot1, so changing one
            // does not affect rot1 or the other S-term lists.
            Saa = new List<FloatComplex>(rot1);
            Sab = new List<FloatComplex>(rot1);
            Sac = new List<FloatComplex>(rot1);
            Sad = new List<FloatComplex>(rot1);
            Sba = new List<FloatComplex>(rot1);
            Sbb = new List<FloatComplex>(rot1);
            Sbc = new List<FloatComplex>(rot1);
            Sbd = new List<FloatComplex>(rot1);
            Sca = new List<FloatComplex>(rot1);
            Scb = new List<FloatComplex>(rot1);
            Scc = new List<FloatComplex>(rot1);
            Scd = new List<FloatComplex>(rot1);
            Sda = new List<FloatComplex>(rot1);
            Sdb = new List<FloatComplex>(rot1);
            Sdc = new List<FloatComplex>(rot1);
            Sdd = new List<FloatComplex>(rot1);

            // Builds per-trace rotation lists for trace numbers 0 up to ET23 - 1.
            for (int i = 0; i < ET23; i++)
            {
                Rotate_initByTrace(i);
            }
        }
        #endregion
        #region RotateHelpers
        /// <summary>
        /// Estimates a length from the first points of myTraceData. It fits unwrapped phase against
        /// frequency, shifts the result by whole turns according to the terminator type, and
        /// converts the slope into a distance.
        /// </summary>
        public double RotatationAutoLength(IReferencePlane myRefPlane, int myTrace, List<FloatComplex> myTraceData, ReferencePlaneTerminatorType terminatorType)
        {
            try
            {
                // Step sweeps and CW mode have no frequency axis to fit, so they are handed to
                // RotatationAutoLengthCW.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.StepSweep ||
                    channelAccessPoint.CwMode.IsCwOn)
                    return RotatationAutoLengthCW(myRefPlane, myTrace, myTraceData);

                var startPoint = 0;
                var numPts = GetAppPoints;
                writeStandard("myTraceData_base", myTraceData, numPts);

                var numPtsMax = 500; // number of points of data sent to optimizer.

                int frqSpacing = 1;
                // Only the first 500 points are used, because frqSpacing stays 1. The data is
                // truncated rather than thinned, so for a 1601-point trace the fit covers points 0
                // to 499.
                if (numPts > numPtsMax)
                {
                    numPts = numPtsMax;
                }


                double distFinal = 0.0;

                // ppData and RpDiel1 are fields. They keep this trace and dielectric after the
                // call returns.
                ppData = myTraceData;
                RpDiel1 = myRefPlane.DielectricVal;
                DoubleMatrix frqdata = new DoubleMatrix(numPts, 1);
                DoubleVector phases = new DoubleVector(numPts);
                DoubleVector phases_unWrapped = new DoubleVector(numPts);

                DoubleVector temp1 = new DoubleVector(numPts);

                DoubleVector temp2 = new DoubleVector(numPts);
                DoubleVector unwrap_tmp = new DoubleVector(numPts);

                var freq_list = new List<double>(numPts);

                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.CWPowerSweep)
                {


                    // In a CW power sweep every point has the same frequency, the one at
                    // PwrSwpFreqIndex, so the frequency axis has no spread.
                    for (int i = 0; i < numPts; i = i + frqSpacing)
                    {
                        freq_list.Add(channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
                    }
                }
                else
                {
                    for (int i = 0; i < numPts; i = i + frqSpacing)
                    {
                        freq_list.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }
                }


                LineType lineType = myRefPlane.LineType;

                // For microstrip and waveguide the line parameters are loaded first and then
                // freq_list is adjusted in place, so the fit below uses the adjusted frequencies.
                if (lineType == LineType.MicroStrip)
                {
                    MicroStripDataIn(LineTypeParameters.eff_er, myRefPlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(LineTypeParameters.strip_w, myRefPlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(LineTypeParameters.subs_er, myRefPlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(LineTypeParameters.subs_h, myRefPlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(LineTypeParameters.Z0, myRefPlane.MicroStripParams.Impedance);

                    adjustMSFreq(freq_list);
                }
                else if (lineType == LineType.Waveguide)
                {
                    WaveGuideDataIn(LineTypeParameters.er, myRefPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(LineTypeParameters.f_cutoff, myRefPlane.WaveGuideParams.CutOffFrequency);

                    adjustWGFreq(freq_list);
                }


                // Phase is taken point by point with Arg, so it is wrapped and needs to be
                // unwrapped before the fit.
                phases[0] =    (double)NMathFunctions.Arg(ppData[startPoint]);
                frqdata[0, 0] = freq_list[startPoint];
                
                int mycount = 1;
                for (int i = startPoint + 1; i < startPoint + numPts; i++)
                {
                    phases[mycount] = (double)NMathFunctions.Arg(ppData[i]);
                    frqdata[mycount, 0] = freq_list[mycount];
                    mycount += 1;
                }

                // Unwraps the phases with a jump threshold of pi, so the fit sees a continuous
                // phase slope.
                unwrap_dj(phases, out phases_unWrapped, Math.PI);

                writeRotation("auto", ppData, channelAccessPoint.FrequencyList, numPts);

                DoubleLeastSquares lsq;
                double leastSquaresOfPhase, leastSquaresOfFrequency;
                // The fit is phase = X[0] + X[1]·f with an intercept. For a VNA terminator the
                // slope X[1] is used directly.
                if (terminatorType == ReferencePlaneTerminatorType.VectorNetworkAnalyzer)
                {

                    // compute LSQ.
                    lsq = new DoubleLeastSquares(frqdata, phases_unWrapped, true);
                    leastSquaresOfPhase = lsq.X[0];
                    leastSquaresOfFrequency = lsq.X[1];
                    WriteLSQ(terminatorType.ToString() + "_InitialLSQResults_VS", frqdata, phases_unWrapped, lsq, true, 0.0);

                }
                else
                {
                    var startFreq = freq_list[startPoint];

                    double targetPhaseLength = 0.0;
                    lsq = new DoubleLeastSquares(frqdata, phases_unWrapped, true);
                    leastSquaresOfPhase = lsq.X[0];
                    leastSquaresOfFrequency = lsq.X[1];
                    WriteLSQ(terminatorType.ToString() + "_InitialLSQResults_VS", frqdata, phases_unWrapped, lsq, true, 0.0);

                    // Counts the whole 2π turns the fitted slope implies at the start frequency.
                    // For example, a slope magnitude of 2π×1e-9 rad/Hz at 1.5e9 Hz gives 1.5,
                    // which rounds to 2, while a short load floors it to 1.
                    var numberOf2PImages = Math.Abs(leastSquaresOfFrequency) * (startFreq / (2.0 * Math.PI));
                    double even_shifter = Math.Floor(0.5 + numberOf2PImages);
                    // A short load uses the floor instead of rounding and adds a half-turn target
                    // of +pi, or -pi when the fitted intercept is at least 1.
                    if (terminatorType == ReferencePlaneTerminatorType.ShortLoad)
                    {
                        even_shifter = Math.Floor(numberOf2PImages);
                        targetPhaseLength = Math.PI; // x = 0 is a magnitude 1 equal phase open.
                        if (leastSquaresOfPhase >= 1)
                            targetPhaseLength = -Math.PI;
                        // x = 0 is a magnitude 1 opposite phase short.
                    }

                    // Shifts every phase by the target and removes the whole turns, so the fit
                    // through the origin that follows lines up with the expected reflection at
                    // zero frequency.
                    var tempvec = new DoubleVector(numPts);
                    for (int i = 0, len = phases_unWrapped.Length; i < len; ++i)
                        tempvec[i] = phases_unWrapped[i] + targetPhaseLength - 2 * Math.PI * even_shifter;


                    // This second fit has no intercept, so X[0] is the slope.
                    lsq = new DoubleLeastSquares(frqdata, tempvec, false);


                    leastSquaresOfFrequency = lsq.X[0];
                    WriteLSQ(terminatorType.ToString() + "_LSQResults_SL", frqdata, tempvec, lsq, false, even_shifter);
                }

                // For microstrip and waveguide the divisor is forced to 1, so the result depends
                // only on the slope measured against freq_list as adjusted above.
                if (lineType == LineType.MicroStrip || lineType == LineType.Waveguide)
                    RpDiel1 = 1.0;

                // Distance is -slope·Light_Speed/√RpDiel1/(2π). For example, a slope of -2π×1e-9
                // with RpDiel1 = 4 gives Light_Speed×1e-9/2.
                distFinal = -leastSquaresOfFrequency * Light_Speed / Math.Sqrt(RpDiel1) / (2.0d * Math.PI);

                distFinal = GetAppropriateDistanceForAutoLengthBasedOnResponse(myTrace, distFinal);

                return distFinal;
            }
            catch
            {
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }

        /// <summary>
        /// Same length estimate as the overload above, but the whole trace is unwrapped and then
        /// thinned evenly so that about 500 points reach the fit, rather than cutting the trace at
        /// its first 500 points.
        /// </summary>
        public double RotatationAutoLength(IReferencePlane myRefPlane, int myTrace, List<FloatComplex> myTraceData, List<FloatComplex> entireTraceData, int stopPoint, ReferencePlaneTerminatorType terminatorType)
        {
            try
            {
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.StepSweep ||
                    channelAccessPoint.CwMode.IsCwOn)
                    return RotatationAutoLengthCW(myRefPlane, myTrace, myTraceData);

                int numPts = GetAppPoints;
                int numPtsMax = 500; // number of points of data sent to optimizer.
                int frqSpacing = 1;

                writeStandard("myTraceData", myTraceData, numPtsMax);
                writeStandard("myEntireData", entireTraceData);

                var startPoint = 0;
                // GetAppPoints/500 is integer division, so the floor has no further effect. For
                // example, 1601 points give 1601/500 = 3, so the spacing is 4.
                frqSpacing = 1 + (int)Math.Floor((double)(GetAppPoints / numPtsMax));
                // With 1601 points and a spacing of 4 this gives 1 + 400 = 401, which matches the
                // samples at indices 0, 4, ..., 1600.
                numPts = 1 + (int)Math.Floor((double)entireTraceData.Count / (double)frqSpacing);
                double distFinal = 0;
                ppData = entireTraceData;
                RpDiel1 = myRefPlane.DielectricVal;
                var freq_list = new List<double>(numPts);
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.CWPowerSweep)
                {
                    for (int i = startPoint; i < entireTraceData.Count; i = i + frqSpacing)
                    {
                        freq_list.Add(channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
                    }
                }
                else
                {
                    for (int i = startPoint; i < entireTraceData.Count; i = i + frqSpacing)
                    {
                        freq_list.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }
                }

                // When the trace length is an exact multiple of the spacing the estimate is one
                // too many. For example, 1600 points give 401 but only 400 samples, so the count
                // is taken from freq_list.
                if (freq_list.Count != numPts)
                    numPts = freq_list.Count;

                DoubleMatrix frqdata = new DoubleMatrix(numPts, 1);
                DoubleVector phases = new DoubleVector(numPts);
                // Holds one unwrapped phase for every point of the trace, not only the thinned
                // samples.
                var phases_unWrapped = new List<double>(entireTraceData.Count);

                DoubleVector temp1 = new DoubleVector(numPts);

                DoubleVector temp2 = new DoubleVector(numPts);

                // Unwrapping runs over the full trace before thinning, so the wider sample spacing
                // cannot hide 2π jumps.
                unwrap_dj_fast_rad(ppData, phases_unWrapped);

                writeRotation("auto_new", ppData, channelAccessPoint.FrequencyList, numPts);
                phases[0] = phases_unWrapped[startPoint];

                LineType lineType = myRefPlane.LineType;

                if (lineType == LineType.MicroStrip)
                {
                    MicroStripDataIn(LineTypeParameters.eff_er, myRefPlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(LineTypeParameters.strip_w, myRefPlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(LineTypeParameters.subs_er, myRefPlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(LineTypeParameters.subs_h, myRefPlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(LineTypeParameters.Z0, myRefPlane.MicroStripParams.Impedance);
                    adjustMSFreq(freq_list);

                }
                else if (lineType == LineType.Waveguide)
                {
                    WaveGuideDataIn(LineTypeParameters.er, myRefPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(LineTypeParameters.f_cutoff, myRefPlane.WaveGuideParams.CutOffFrequency);
                    adjustWGFreq(freq_list);

                }
                frqdata[0, 0] = freq_list[startPoint];
                int mycount = 1;
                // Picks every frqSpacing-th unwrapped phase and pairs it with the matching thinned
                // frequency, which is indexed by mycount rather than by i.
                for (int i = startPoint + frqSpacing; i < entireTraceData.Count; i = i + frqSpacing)
                {
                    phases[mycount] = phases_unWrapped[i];
                    frqdata[mycount, 0] = freq_list[mycount];
                    mycount += 1;
                }

                DoubleLeastSquares lsq;
                double leastSquaresOfPhase, leastSquaresOfFrequency;
                // The fit and 2π correction below follow the same steps as the first overload, but
                // here the start frequency is read from freq_list[0].
                if (terminatorType == ReferencePlaneTerminatorType.VectorNetworkAnalyzer)
                {
                    // compute LSQ.
                    lsq = new DoubleLeastSquares(frqdata, phases, true);
                    leastSquaresOfPhase = lsq.X[0];
                    leastSquaresOfFrequency = lsq.X[1];

                    WriteLSQ(terminatorType.ToString() + "_InitialLSQResults_VS", frqdata, phases, lsq, true, 0.0);


                }
                else
                {
                    var startFreq = freq_list[0];

                    double targetPhaseLength = 0;
                    lsq = new DoubleLeastSquares(frqdata, phases, true);
                    leastSquaresOfPhase = lsq.X[0];
                    leastSquaresOfFrequency = lsq.X[1];
                    WriteLSQ(terminatorType.ToString() + "_InitialLSQResults_VS", frqdata, phases, lsq, true, 0.0);

                    var numberOf2PImages = Math.Abs(leastSquaresOfFrequency) * (startFreq / (2.0 * Math.PI));
                    double even_shifter = Math.Floor(0.5 + numberOf2PImages);
                    if (terminatorType == ReferencePlaneTerminatorType.ShortLoad)
                    {
                        even_shifter = Math.Floor(numberOf2PImages);
                        targetPhaseLength = Math.PI; // x = 0 is a magnitude 1 equal phase open.
                        if (leastSquaresOfPhase >= 1.0)
                            targetPhaseLength = -Math.PI;
                        // x = 0 is a magnitude 1 opposite phase short.
                    }
                    var tempvec = new DoubleVector(numPts);
                    for (int i = 0, len = phases.Length; i < len; ++i)
                        tempvec[i] = phases[i] + targetPhaseLength - 2 * Math.PI * even_shifter;

                    lsq = new DoubleLeastSquares(frqdata, tempvec, false);
                    leastSquaresOfFrequency = lsq.X[0];
                    WriteLSQ(terminatorType.ToString() + "_LSQResults_VS", frqdata, tempvec, lsq, false, even_shifter);
                }
                if (lineType == LineType.MicroStrip || lineType == LineType.Waveguide)
                    RpDiel1 = 1.0;
                // Same conversion from slope to distance as above, followed by the same per-trace
                // adjustment.
                distFinal = -leastSquaresOfFrequency * Light_Speed / Math.Sqrt(RpDiel1) / (2.0d * Math.PI);
                distFinal = GetAppropriateDistanceForAutoLengthBasedOnResponse(myTrace, distFinal);
               
                return distFinal;
            }
            catch
            {
                throw new CalException("BaseCal.RotationAutoLength: Processing Error");
            }
        }

        #endregion

    }
}
