/*
 * Builds per-frequency complex rotation factors for a reference plane and multiplies measured or
 * calibration data by them in place. RotatationSet reads distance, dielectric, loss, phase offset
 * and frequency-dependent loss for one trace, builds a frequency list that matches the active
 * sweep mode, rescales it for microstrip or waveguide lines, and stores one exponential factor per
 * point in rotByTrace for that trace. The RotationTransform overloads pick a start index and point
 * count from post-processing, CW, power-sweep and digitizer state, then branch on whether the
 * reference plane is selected by port or by trace. Port mode multiplies by the shared lists
 * rot1..rot4 and rot12..rot34, chosen per response type, while trace mode multiplies by
 * rotByTrace, so RotatationSet must have filled a trace's list before that trace is transformed.
 * Every public method replaces any exception with a CalException that carries a fixed message.
 */
using System;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System.Collections.Generic;
using System.Collections;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;



namespace Rendalor.Calibration
{
   
    /// <summary>
    /// Base calibration class
    /// </summary>
    public partial class BaseCal
    {
        #region Rotation parameters
        /// <summary>
        /// Handle time displacement 
        /// </summary>
        /// <param name="myRefPlane">Reference Plane</param>
        /// <param name="myPort">Port Number corresponding to the Reference Plane</param>
        private bool IsDispTimeByPort(IReferencePlane myRefPlane, PortNumberEnum myPort)
        {
            bool result = false;

            LineType myLine = myRefPlane.LineType;

            IReferencePort refPort = myRefPlane.ReferencePortCollection[myPort];
            if (myLine == LineType.Microstrip || myLine == LineType.Waveguide)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Handle time displacement 
        /// </summary>
        /// <param name="myRefPlane">Reference Plane</param>
        /// <param name="myTrace">Trace Number corresponding to the Reference Plane</param>
        private bool IsDispTimeByTrace(IReferencePlane myRefPlane, TraceEnum myTrace)
        {
            bool result = false;

            LineType myLine = myRefPlane.LineType;

            IReferenceTrace refPort = myRefPlane.ReferenceTraceCollection[myTrace];
            if (myLine == LineType.Microstrip || myLine == LineType.Waveguide)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Generate Rotation Transform
        /// </summary>
        /// <param name="myRefPlane">Reference Plane</param>
        /// <param name="myTrace">Trace Number</param>
        public void RotatationSet(IReferencePlane myRefPlane, int myTrace)
        {
            // Any exception in here, including an out-of-range index into the frequency or
            // rotation lists, is replaced by a CalException with a fixed text, so the original
            // type and stack trace are lost to the caller.
            try
            {
                // The int trace number is cast to TraceEnum only to look up the reference plane's
                // trace entry; the plain int is what keys rotByTrace and checkSPType below.
                TraceEnum traceMy = (TraceEnum)myTrace;
                IReferenceTrace ref1 = myRefPlane.ReferenceTraceCollection[traceMy];
                // Runs before any element of rotByTrace[myTrace] is written; the loop below
                // assigns by index 0..npoints-1, so that list must already hold at least npoints
                // entries.
                Rotate_initByTrace(myTrace);
                // Point count: application points by default, display points in digitizer mode,
                // FrequencyList.Count - 1 in a power sweep, and otherwise capped at
                // FrequencyIndexes.Count - 1 when GetAppPoints is larger; e.g. GetAppPoints 201
                // with 101 indexes gives npoints 100.
                int npoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                {
                    npoints = channelAccessPoint.FrequencyList.Count - 1;
                }
                else if (GetAppPoints > channelAccessPoint.FrequencyIndexes.Count - 1)
                {
                    npoints = channelAccessPoint.FrequencyIndexes.Count - 1;
                }
                double k, j;
                double covn, go, omegaeff, lph, d, freIndex;
                DoubleComplex exponentParam;
                FloatComplex jlph;
                // Despite the name, omega holds plain frequencies; the loop multiplies them by 2π.
                // The capacity is only a hint, and the list is replaced outright in digitizer
                // mode.
                List<double> omega = new List<double>(npoints);
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    // The profiling list has its final entry removed; the loop still reads
                    // omega[0..npoints-1], so after removal it must hold at least DisplayNumPoints
                    // values.
                    omega = channelAccessPoint.GetCProfilingFreqList();
                    omega.RemoveAt(omega.Count - 1);
                }
                else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                {
                    // A power sweep takes the first npoints entries of FrequencyList directly,
                    // with no index mapping.
                    for (int i = 0; i < npoints; i++)
                    {
                        omega.Add(channelAccessPoint.FrequencyList[i]);
                    }
                }
                else
                {
                    // In every other mode FrequencyIndexes maps each point to a position in
                    // FrequencyList; e.g. indexes {0, 2, 4} pick the first, third and fifth
                    // frequencies.
                    for (int i = 0; i < npoints; i++)
                    {
                        omega.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }
                }
                // These values are cached in class fields, so they stay visible to the rest of
                // BaseCal after this call. The phase offset is converted from degrees to radians,
                // e.g. 90 becomes π/2.
                RpDistance1 = ref1.Distance;								// [m]
                RpDiel1 = myRefPlane.DielectricVal;						// [none]
                RpLoss1 = ref1.Loss;										// [Np/m]
                RpPhaseoffset1 = Math.PI * (ref1.PhaseOffset / 180.0); 	// [rad]
                RpLoss1_A = ref1.FreqDependentRefLoss;
                RpLoss1_Fref = ref1.FreqDependentRefFrequency;			// [Hz]
                RpLoss1_Exponent = ref1.ExponentVal;						// [none]
                // For microstrip and waveguide, the line parameters are passed in first, then
                // omega and the loss reference frequency are rescaled in place with the same
                // line-type formula, so the ratio omega/Fref used for the loss stays consistent.
                // Any other line type leaves the frequencies unchanged.
                switch (myRefPlane.LineType)
                {
                    case LineType.Microstrip:
                        MicroStripDataIn(LineTypeParameters.Permittivity, myRefPlane.MicroStripParams.EffectiveDielectric);
                        MicroStripDataIn(LineTypeParameters.Width, myRefPlane.MicroStripParams.StripWidth);
                        MicroStripDataIn(LineTypeParameters.SubstrateDielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
                        MicroStripDataIn(LineTypeParameters.SubstrateHeight, myRefPlane.MicroStripParams.SubstrateThickness);
                        MicroStripDataIn(LineTypeParameters.ImpedanceValue, myRefPlane.MicroStripParams.Impedance);
                        adjustMSFreq(omega);
                        RpLoss1_Fref = adjustMSFreq1(RpLoss1_Fref);
                        break;
                    case LineType.Waveguide:
                        WaveGuideDataIn(LineTypeParameters.EffectiveDielectric, myRefPlane.WaveGuideParams.Dielectric);
                        WaveGuideDataIn(LineTypeParameters.CutoffFrequency, myRefPlane.WaveGuideParams.CutOffFrequency);
                        adjustWGFreq(omega);
                        RpLoss1_Fref = adjustWGFreq1(RpLoss1_Fref);
                        break;
                }
                // go scales the wave number by the square root of the dielectric constant, e.g.
                // 2.25 gives 1.5. It is reset to 1 for microstrip and waveguide because their
                // dielectric effect is already folded into the rescaled frequencies.
                go = Math.Sqrt(RpDiel1);
                bool isDispTime;

                if (myRefPlane.LineType == LineType.Microstrip || myRefPlane.LineType == LineType.Waveguide)
                {
                    go = 1;

                }

                // This d and covn act as initial values only: covn is recomputed on every pass,
                // and d keeps the reference distance unless the loop overwrites it.
                d = RpDistance1;
                covn = RpLoss1 / Nepers ;
                // A purely imaginary term carrying the phase offset, added to the exponent of
                // every point regardless of frequency.
                jlph = new FloatComplex(0.0, RpPhaseoffset1);



                // The S-parameter type of the trace decides below whether the line term counts
                // once or twice.
                TDSparamType traceType = checkSPType(myTrace);


                isDispTime = IsDispTimeByTrace(myRefPlane, traceMy);

                for (int i = 0; i < npoints; i++)
                {
                    // k = 2π·f·go and j = k / Light_Speed is the phase constant per metre; e.g. f
                    // = 1e9 with go = 1.5 gives k = 3π·1e9, and doubling f doubles j.
                    k = 2.0 * Math.PI * omega[i] * go;
                    j = k / (Light_Speed);
                    if (isDispTime)
                    {
                        double tt = ref1.Time;
                        double fSpan;
                        if(channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                        {
                            fSpan = channelAccessPoint.FrequencyList[i]; 
                        }
                        else
                        {
                            fSpan = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]; 
                        }
                        d = Light_Speed * tt * fSpan / omega[i];
                    }
                    // freIndex = (f / Fref)^exponent, or 1 when Fref is zero, which avoids the
                    // division. Example: f = 2e9, Fref = 1e9 and exponent 0.5 give √2 ≈ 1.414.
                    freIndex = RpLoss1_Fref.Equals(0.0) ? 1 : NMathFunctions.Pow(omega[i] / RpLoss1_Fref, RpLoss1_Exponent);
                    covn = RpLoss1 / Nepers;
                    // Total loss per point = constant loss plus the frequency-dependent
                    // coefficient scaled by freIndex, both divided by Nepers; this becomes the
                    // real part of the exponent.
                    omegaeff = RpLoss1_A * freIndex / Nepers;
                    lph = omegaeff + covn;
                    // The exponent's real part is the loss lph, and its imaginary part is the
                    // electrical length j·d in radians.
                    exponentParam = (DoubleComplex)new FloatComplex(lph, j * d);
                    // Return traces use exp(2·(lph + j·j·d) + jφ), while all others use exp(lph +
                    // j·j·d + jφ). Example: lph = 0.1 and j·d = π/4 give a return factor of
                    // exp(0.2) at angle π/2 + φ.
                    if (traceType == TDSparamType.Return)
                    {
                        var exp = NMathFunctions.Exp((exponentParam * 2.0) + (DoubleComplex)jlph);
                        rotByTrace[myTrace][i] = new FloatComplex(exp.Real, exp.Imag);
                    }
                    else
                    {
                        var exp = NMathFunctions.Exp(exponentParam + (DoubleComplex)jlph);
                        rotByTrace[myTrace][i] =  new FloatComplex(exp.Real, exp.Imag);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.RotationSet by Trace: Processing Error");
            }
        }
        #region Protected Method
        /// <summary>
        /// Each nonzero frequency is multiplied in place by sqrt(MicrostripEeff((f / fc)^2)), where
        /// fc comes from MicrostripCutoff; zero entries are left as they are. Must apply the same
        /// formula as adjustMSFreq1 so that omega and Fref stay on one scale.
        /// </summary>
        protected void adjustMSFreq(List<double> rotFreq)
        {
            double cutFreq = MicrostripCutoff();

            int loopCount = rotFreq.Count;
            for (int i = 0; i < loopCount; i++)
            {
                if (!rotFreq[i].Equals(0))
                {
                    double r1 = Math.Pow((rotFreq[i] / cutFreq), 2.0);
                    double r2 = MicrostripEeff(r1);
                    rotFreq[i] *= Math.Sqrt(r2);

                }

            }

        }
        /// <summary>
        /// Single-value form of adjustMSFreq, used for the loss reference frequency. A zero input
        /// is returned unchanged, which keeps the zero check in the freIndex expression working.
        /// </summary>
        protected double adjustMSFreq1(double rotFreq)
        {
            double cutFreq = MicrostripCutoff();
            double outFreq = rotFreq;
            if (!rotFreq.Equals(0))
            {
                double r1 = Math.Pow((rotFreq / cutFreq), 2.0);
                double r2 = MicrostripEeff(r1);
                outFreq *= Math.Sqrt(r2);
            }    

             return outFreq;
        }

        /// <summary>
        /// Each nonzero frequency becomes f·sqrt(|WaveguideDielectric - (WaveguideCutoff / f)^2|);
        /// zero entries are skipped because the cutoff ratio would divide by zero. Example: cutoff
        /// 6e9, dielectric 1 and f 10e9 give 10e9·sqrt(0.64) = 8e9.
        /// </summary>
        protected void adjustWGFreq(List<double> rotFreq)
        {
            int loopCount = rotFreq.Count;
            for (int i = 0; i < loopCount; i++)
            {
                if (!rotFreq[i].Equals(0))
                {

                    double cutFreq = WaveguideCutoff / rotFreq[i];
                    double r1 = cutFreq * cutFreq;

                    // Taking the absolute value keeps the square root real below cutoff; e.g. f
                    // 3e9 with cutoff 6e9 gives |1 - 4| = 3, so the result is 3e9·√3 ≈ 5.2e9.
                    double r2 = Math.Abs(WaveguideDielectric - r1);
                    rotFreq[i] *= Math.Sqrt(r2);

                }
            }
        }

        /// <summary>
        /// Single-value form of adjustWGFreq, applied to the loss reference frequency; zero passes
        /// through unchanged.
        /// </summary>
        protected double adjustWGFreq1(double rotFreq)
        {
            double outFreq = rotFreq;
            if (!rotFreq.Equals(0))
            {
                double cutFreq = WaveguideCutoff / rotFreq;
                double r1 = cutFreq * cutFreq;
                double r2 = Math.Abs(WaveguideDielectric - r1);
               outFreq *=  Math.Sqrt(r2);
            }

            return outFreq;
        }

        #endregion

        /// <summary>
        /// Execute Rotational Data Transform
        /// </summary>
        /// <param name="myTrace">Input Trace</param>
        public void RotationTransform(int myTrace)
        {
            // Both branches choose the same start index and count; they differ only in the
            // overload they call. The conditions are checked in order, so digitizer mode outranks
            // power sweep and power sweep outranks CW. Only CW resets the start to 0; e.g. CW with
            // 5 points transforms indexes 0..4.
            try
            {
                if (channelAccessPoint.ReferencePlane.SelectBy == RefPlaneSelectBy.Port)
                {
                    int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                    int endindex = channelAccessPoint.PostProcessingParam.StopIndex;
                    int npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {
                        npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
                    {
                        npoints = channelAccessPoint.CwMode.NumPoints;
                        srtindex = 0;
                    }
                    // Port selection multiplies by the shared per-port and per-pair lists, chosen
                    // by response type.
                    RotationTransform(myTrace, srtindex, npoints);
                }
                else
                {

                    int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                    int endindex = channelAccessPoint.PostProcessingParam.StopIndex;
                    int npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {
                        npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
                    {
                        npoints = channelAccessPoint.CwMode.NumPoints;
                        srtindex = 0;
                    }
                    // Trace selection multiplies by rotByTrace[myTrace], which RotatationSet
                    // fills.
                    RotationTransformByTrace(myTrace, srtindex, npoints);
                }
            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Execute Rotational Data Transform
        /// </summary>
        /// <param name="outputBuff">Data buffer to transform</param>
        public void RotationTransform(ISparamDataCollection outputBuff)
        {
            // Same start and count rules as the int overload, worked out once before the
            // port-versus-trace branch.
            try
            {
                int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                int endindex = channelAccessPoint.PostProcessingParam.StopIndex;
                int npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                {
                    npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    npoints = channelAccessPoint.CwMode.NumPoints;
                    srtindex = 0;
                }
                if (channelAccessPoint.ReferencePlane.SelectBy == RefPlaneSelectBy.Port)
                {
                    // Port mode multiplies a fixed set of calibration tables by the shared
                    // rotation lists.
                    RotationTransform(outputBuff, srtindex, npoints);
                }
                else
                {
                    RotationTransformByTrace(outputBuff, srtindex, npoints);
                }

            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Return 'true' if the given rot is acceptable.
        /// The given rot must be the reflection one or the transmission(isolation) one between the two S-parameter ports.
        /// </summary>
        private bool GetAppropriateRotationListForUserDefine(IResponse resp, ref List<FloatComplex> rot)
        {
            // Collects the ports named by the response's numerator and denominator, in the order
            // Port1 to Port4. Each port has two matching enum values; for example, Port1 or ET23
            // in either position adds Port1.
            var n = resp.Numerator;
            var d = resp.Denominator;
            var drv = resp.DrivingPort;
            IList<PortNumberEnum> ports = new List<PortNumberEnum>();

            // Returns false only when neither side is defined; the caller then leaves user-defined
            // data unchanged.
            if (n == ParamDefEnum.None && d == ParamDefEnum.None) return false;

            switch (d)
            {
                case ParamDefEnum.Port1:
                case ParamDefEnum.ET23:
                    {
                        ports.Add(PortNumberEnum.Port1);
                        break;
                    }
                default:
                    if (n == ParamDefEnum.Port1 || n == ParamDefEnum.ET23)
                    {
                        ports.Add(PortNumberEnum.Port1);
                    }
                    break;
            }

            switch (d)
            {
                case ParamDefEnum.Port2:
                case ParamDefEnum.EP4L:
                    {
                        ports.Add(PortNumberEnum.Port2);
                        break;
                    }
                default:
                    if (n == ParamDefEnum.Port2 || n == ParamDefEnum.EP4L)
                    {
                        ports.Add(PortNumberEnum.Port2);
                    }
                    break;
            }

            switch (d)
            {
                case ParamDefEnum.Port3:
                case ParamDefEnum.ET41:
                    {
                        ports.Add(PortNumberEnum.Port3);
                        break;
                    }
                default:
                    if (n == ParamDefEnum.Port3 || n == ParamDefEnum.ET41)
                    {
                        ports.Add(PortNumberEnum.Port3);
                    }
                    break;
            }

            switch (d)
            {
                case ParamDefEnum.Port4:
                case ParamDefEnum.EP3L:
                    {
                        ports.Add(PortNumberEnum.Port4);
                        break;
                    }
                default:
                    if (n == ParamDefEnum.Port4 || n == ParamDefEnum.EP3L)
                    {
                        ports.Add(PortNumberEnum.Port4);
                    }
                    break;
            }

            // If only one port was found, the second is the driving port. A distinct pair selects
            // the pair list, while the same port twice or a non-port value selects that port's
            // single list. Example: numerator Port3 and denominator Port1 give {Port1, Port3} and
            // rot13. Numerator Port2 with the driving port also Port2 gives rot2.
            var port1 = ports[0];
            var port2 = ports.Count == 1 ? drv : ports[1];
            switch (port1)
            {
                case PortNumberEnum.Port1:
                    if (port2 == PortNumberEnum.Port2)
                    {
                        // rot is pointed at the existing shared list rather than a copy, so later
                        // changes to rot12 are seen through the caller's variable.
                        rot = rot12;
                    }
                    else if (port2 == PortNumberEnum.Port3)
                    {
                        rot = rot13;
                    }
                    else if (port2 == PortNumberEnum.Port4)
                    {
                        rot = rot14;
                    }
                    else
                    {
                        rot = rot1;
                    }
                    break;
                case PortNumberEnum.Port2:
                    if (port2 == PortNumberEnum.Port1)
                    {
                        rot = rot12;
                    }
                    else if (port2 == PortNumberEnum.Port3)
                    {
                        rot = rot23;
                    }
                    else if (port2 == PortNumberEnum.Port4)
                    {
                        rot = rot24;
                    }
                    else
                    {
                        rot = rot2;
                    }
                    break;
                case PortNumberEnum.Port3:
                    if (port2 == PortNumberEnum.Port1)
                    {
                        rot = rot13;
                    }
                    else if (port2 == PortNumberEnum.Port2)
                    {
                        rot = rot23;
                    }
                    else if (port2 == PortNumberEnum.Port4)
                    {
                        rot = rot34;
                    }
                    else
                    {
                        rot = rot3;
                    }
                    break;
                case PortNumberEnum.Port4:
                    if (port2 == PortNumberEnum.Port1)
                    {
                        rot = rot14;
                    }
                    else if (port2 == PortNumberEnum.Port2)
                    {
                        rot = rot24;
                    }
                    else if (port2 == PortNumberEnum.Port3)
                    {
                        rot = rot34;
                    }
                    else
                    {
                        rot = rot4;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Execute Rotational Data Transform
        /// </summary>
        /// <param name="myTrace">Input Trace</param>
        /// <param name="srtindex">Start index to transform</param>
        /// <param name="npoints">Number of points to transform</param>
        public void RotationTransform(int myTrace, int srtindex, int npoints)
        {
            try
            {
                // Transforms indexes srtindex through srtindex + npoints - 1. Each ppData[i] is
                // read back and overwritten at index i, so the data buffer and the chosen rotation
                // list must both cover that range.
                int totalN = srtindex + npoints;

                ppData = channelAccessPoint.TraceCollection[myTrace].InOutData;
                var response = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
                var n = channelAccessPoint.TraceCollection[myTrace].Response.Numerator;
                var d = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;

                // rot1 is only a default so that userScales is never null; it is used only when
                // the user-defined lookup returns true.
                List<FloatComplex> userScales = rot1;
                bool enable = false;

                if (response == ResponseEnum.UserDefine)
                {

                    // Only user-defined responses need this lookup; every fixed response type
                    // below maps straight to a list.
                    enable = GetAppropriateRotationListForUserDefine(channelAccessPoint.TraceCollection[myTrace].Response, ref userScales);
                }

                int ndx = 0;

                for (int i = srtindex; i < totalN; i++)
                {
                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {

                        // In a power sweep every point shares one frequency, so all points use the
                        // factor at PwrSwpFreqIndex. An index outside 0..rot1.Count-1 falls back
                        // to 0.
                        var indexVal = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        if (indexVal < rot1.Count && indexVal >= 0)
                        {
                            ndx = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                        else
                        {
                            ndx = 0;
                        }
                    }
                    else
                    {
                        ndx = i;
                    }
                    // Each response type is mapped to one rotation list as written here, and some
                    // map by shared pairs, e.g. EPort3Short uses rot4. Measurement types in the
                    // first group, and any response not listed, leave the data unchanged.
                    switch (response)
                    {
                        //No transformation
                        case ResponseEnum.UnknownMeas:
                        case ResponseEnum.Power:
                        case ResponseEnum.Receiver:
                        case ResponseEnum.TotalPoles:
                        case ResponseEnum.TotalZeros:
                            break;
                        case ResponseEnum.EPort1Load:
                            ppData[i] = ppData[i] * rot1[ndx];
                            break;
                        case ResponseEnum.EPort2Load:
                            ppData[i] = ppData[i] * rot2[ndx];
                            break;
                        case ResponseEnum.EPort3Load:
                            ppData[i] = ppData[i] * rot3[ndx];
                            break;
                        case ResponseEnum.EPort3Short:
                            ppData[i] = ppData[i] * rot4[ndx];
                            break;
                        case ResponseEnum.EX12Match:
                        case ResponseEnum.EX21Match:
                            ppData[i] = ppData[i] * rot12[ndx];
                            break;
                        case ResponseEnum.ET31Response:
                        case ResponseEnum.ET23Response:
                            ppData[i] = ppData[i] * rot13[ndx];
                            break;
                        case ResponseEnum.ET32Response:
                        case ResponseEnum.EX13Match:
                            ppData[i] = ppData[i] * rot14[ndx];
                            break;
                        case ResponseEnum.ED3Match:
                        case ResponseEnum.ED2Match:
                            ppData[i] = ppData[i] * rot23[ndx];
                            break;
                        case ResponseEnum.EX32Match:
                        case ResponseEnum.EX31Match:
                            ppData[i] = ppData[i] * rot24[ndx];
                            break;
                        case ResponseEnum.EP1Load:
                        case ResponseEnum.EP3Load:
                            ppData[i] = ppData[i] * rot34[ndx];
                            break;
                        case ResponseEnum.UserDefine: // Generic User Defined response
                            if (enable)
                            {
                                ppData[i] = ppData[i] * userScales[ndx];
                            }
                            break;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Special Treatment for IMD View.
        /// </summary>
        public void RotationTransformForIMDView(IIMDViewData data)
        {
            // Uses the same start and count rules as the other transforms except for the
            // power-sweep branch. Each point is multiplied only by the magnitude of rot12, so the
            // data's phase is untouched.
            try
            {
                int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                int npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    npoints = channelAccessPoint.CwMode.NumPoints;
                    srtindex = 0;
                }
                int totalN = srtindex + npoints;

                int ndx = 0;

                for (int i = srtindex; i < totalN; i++)
                {
                    ndx = i;
                    // Only the magnitude is applied; e.g. rot12 = 0.6 + 0.8j has magnitude 1, so
                    // that point keeps its value.
                    float ff = NMathFunctions.Abs(rot12[ndx]);
                    data[i] = data[i] * ff;
                }
            }
            catch
            {
                throw new CalException("BaseCal.RotationTransformForIMDView: Processing Error");
            }
        }


        /// <summary>
        /// Execute Rotational Data Transform by Trace Number.
        /// </summary>
        /// <param name="myTrace">Input Trace</param>
        /// <param name="srtindex">Start index to transform</param>
        /// <param name="npoints">Number of points to transform</param>
        public void RotationTransformByTrace(int myTrace, int srtindex, int npoints)
        {
            try
            {
                // Transforms indexes srtindex through srtindex + npoints - 1 of the trace data,
                // using that trace's own list and ignoring the response type.
                int totalN = srtindex + npoints;

                ppData = channelAccessPoint.TraceCollection[myTrace].InOutData;
                var response = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
                var n = channelAccessPoint.TraceCollection[myTrace].Response.Numerator;
                var d = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;


                int ndx = 0;

                for (int i = srtindex; i < totalN; i++)
                {
                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {
                        // In a power sweep every point uses the factor at PwrSwpFreqIndex, and 0
                        // is used when that index is not below rot1.Count.
                        if (channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex < rot1.Count)
                        {
                            ndx = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                        else
                        {
                            ndx = 0;
                        }
                    }
                    else
                    {
                        ndx = i;
                    }
                    // rotByTrace[myTrace] must have been filled by RotatationSet for this trace
                    // and must cover every index used here.
                    ppData[i] = ppData[i] * rotByTrace[myTrace][ndx];

                }


            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Execute Rotational Data Transform
        /// </summary>
        /// <param name="outputBuff">Data buffer to transform</param>
        /// <param name="srtindex">Start index to transform</param>
        /// <param name="npoints">Number of points to transform</param>
        public void RotationTransform(ISparamDataCollection outputBuff, int srtindex, int npoints)
        {
            try
            {
                // The calibration tables are updated in place at the same index i, each by a fixed
                // rotation list. Reflection-like tables use the single-port lists, and
                // transmission-like tables use the pair lists.
                int totalN = srtindex + npoints;
                int ndx = 0;

                for (int i = srtindex; i < totalN; i++)
                {
                    // Power-sweep points all share the factor at PwrSwpFreqIndex, with 0 used when
                    // that index is not below rot1.Count.
                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {
                        if (channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex < rot1.Count)
                        {
                            ndx = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                        else
                        {
                            ndx = 0;
                        }
                    }
                    else
                    {
                        ndx = i;
                    }
                    outputBuff[SparamTableEnum.ExlMeasurement].DataBuffer[i] = outputBuff[SparamTableEnum.ExlMeasurement].DataBuffer[i] * rot1[ndx];
                    outputBuff[SparamTableEnum.Et32].DataBuffer[i] = outputBuff[SparamTableEnum.Et32].DataBuffer[i] * rot2[ndx];
                    outputBuff[SparamTableEnum.Ed3].DataBuffer[i] = outputBuff[SparamTableEnum.Ed3].DataBuffer[i] * rot12[ndx];
                    outputBuff[SparamTableEnum.Et31].DataBuffer[i] = outputBuff[SparamTableEnum.Et31].DataBuffer[i] * rot12[ndx];
                    // cal to 4 port auto switch
                    if (NPorts == 4)
                    {
                        // The extra four-port tables are scaled only when NPorts is 4. Some pair
                        // lists serve two tables, e.g. rot13 scales both Et14 and Et24.
                        outputBuff[SparamTableEnum.Et14].DataBuffer[i] = outputBuff[SparamTableEnum.Et14].DataBuffer[i] * rot13[ndx];
                        outputBuff[SparamTableEnum.Et44].DataBuffer[i] = outputBuff[SparamTableEnum.Et44].DataBuffer[i] * rot14[ndx];
                        outputBuff[SparamTableEnum.Et41].DataBuffer[i] = outputBuff[SparamTableEnum.Et41].DataBuffer[i] * rot23[ndx];
                        outputBuff[SparamTableEnum.Et45].DataBuffer[i] = outputBuff[SparamTableEnum.Et45].DataBuffer[i] * rot24[ndx];
                        outputBuff[SparamTableEnum.Et24].DataBuffer[i] = outputBuff[SparamTableEnum.Et24].DataBuffer[i] * rot13[ndx];
                        outputBuff[SparamTableEnum.Et42].DataBuffer[i] = outputBuff[SparamTableEnum.Et42].DataBuffer[i] * rot23[ndx];
                        outputBuff[SparamTableEnum.Et34].DataBuffer[i] = outputBuff[SparamTableEnum.Et34].DataBuffer[i] * rot3[ndx];
                        outputBuff[SparamTableEnum.Et46].DataBuffer[i] = outputBuff[SparamTableEnum.Et46].DataBuffer[i] * rot34[ndx];
                        outputBuff[SparamTableEnum.Et47].DataBuffer[i] = outputBuff[SparamTableEnum.Et47].DataBuffer[i] * rot14[ndx];
                        outputBuff[SparamTableEnum.Et48].DataBuffer[i] = outputBuff[SparamTableEnum.Et48].DataBuffer[i] * rot24[ndx];
                        outputBuff[SparamTableEnum.Et49].DataBuffer[i] = outputBuff[SparamTableEnum.Et49].DataBuffer[i] * rot34[ndx];
                        outputBuff[SparamTableEnum.Et50].DataBuffer[i] = outputBuff[SparamTableEnum.Et50].DataBuffer[i] * rot4[ndx];
                    }
                }

            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Execute Rotational Data Transform
        /// </summary>
        /// <param name="outputBuff">Data buffer to transform</param>
        /// <param name="srtindex">Start index to transform</param>
        /// <param name="npoints">Number of points to transform</param>
        public void RotationTransformByTrace(ISparamDataCollection outputBuff, int srtindex, int npoints)
        {
            try
            {
                int totalN = srtindex + npoints;
                int ndx = 0;

                for (int i = srtindex; i < totalN; i++)
                {
                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower &&
                                       channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex < rot1.Count)
                    {
                        ndx = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                    }
                }

            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }
        #endregion

    }
}
