/*
 * Post-processing block for the correlated differential noise figure measurement. After a sweep
 * pass, PerformProcessing takes the per-point phase of the ratio of two receivers' correlation-cal
 * coefficients, unwraps it, and fits it against frequency to choose a moving-average window. It
 * then smooths the b3 readings with that window and rewrites b3 and b4 from b1+b2 and the smoothed
 * term. Static flags are shared by every instance, so one channel's processing pass decides
 * whether another instance's indicator tick posts a message. Indicator work is skipped when option
 * 048 is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    class DiffNoiseFigureCorrMeasurement : PostProcessingControlBase, ISerializable
    {
        #region Private Fields
        /// <summary>
        /// Created only by the option-enabled constructor outside recall, preset and remote states.
        /// It stays null otherwise, which DisplayProcessingMessage checks before using it.
        /// </summary>
        private ProcessingIndicatorClass indicator;
        /// <summary>
        /// Set when DisplayProcessingMessage first starts the indicator's display timer and cleared
        /// by StopProcessingIndicatorItems, so the timer is started at most once per start/stop
        /// pair.
        /// </summary>
        private bool timerStarted = false;
        /// <summary>
        /// Static. Written by the PerformProcessing of whichever instance ran last, and true when
        /// that pass ended at the final data point. Read by every instance's indicator callback.
        /// </summary>
        private static bool sweepIsDone = false;
        /// <summary>
        /// Static pair set by ForceProcessingMessage. While this flag is true, only the instance
        /// whose ChanNum equals forcedChanNumber posts indicator messages. DisplayProcessingMessage
        /// clears the flag.
        /// </summary>
        private static bool forceIndicatorShow = false;
        private static AC_MiddleTierPublic.MTEnum.ChannelEnum forcedChanNumber;
        /// <summary>
        /// Read once from the configuration in the public constructor. The serialization
        /// constructor leaves it false, which makes the indicator methods return early.
        /// </summary>
        private readonly bool isOption48;
        /// <summary>
        /// Readonly and set false here, so WriteCoefficient writes a file only if this initializer
        /// is changed.
        /// </summary>
        private readonly bool Write_DEBUG = false;
        #endregion

        #region Internal Methods
        /// <summary>
        /// Builds the indicator once and wires its tick event. In recall, preset or remote state
        /// nothing is created, so indicator stays null and this instance shows no processing
        /// message.
        /// </summary>
        private void CreateProcessingIndicatorItems()
        {
            if (! SystemControl.Instance.InRecallState && ! SystemControl.Instance.IsInPresetState && ! SystemControl.Instance.InRemote
                && indicator == null)
            {
                indicator = new ProcessingIndicatorClass();
                indicator.DisplayMessageEvent += indicator_DisplayMessageEvent;
                indicator.Interval = 1000;
            }
        }

        /// <summary>
        /// Handles indicator ticks and decides whether this instance posts the message. Whenever it
        /// declines, it resets the spinner index to 0.
        /// </summary>
        private void indicator_DisplayMessageEvent(object sender, TwoParamEventArgs<string, DisplayInfoType> e)
        {
            bool moreThanOneChannelIsSweeping = SystemControl.Instance.IsThereMoreThanOneChannelSweeping();
            ChannelEnum sweepChannel = SystemControl.Instance.ChannelCollection.SweepingChannelNumber;
            // The next channel wraps to channel 0 after the last display channel: with 4 display
            // channels and channel 3 sweeping, nextChannelToSweep is 0.
            ChannelEnum nextChannelToSweep;
            if ((int)sweepChannel == SystemControl.Instance.ChannelCollection.NumOfDisplayChannels - 1)
                nextChannelToSweep = 0;
            else
                nextChannelToSweep = sweepChannel + 1;

            // A forced show skips all the sweep-state checks below, but only for the forced
            // channel.
            if (forceIndicatorShow)
            {
                if (forcedChanNumber != this.ChanNum)
                {
                    indicator.CurrSpinnerStringIndex = 0;
                    return;
                }
            }
            else
            {
                // Declines in any of these cases: the sweep is unfinished and the sweeping channel
                // is not in correlated mode; several channels sweep and this is not the next one;
                // one channel sweeps and it is not this one; or this channel has a hold function
                // active.
                if ((!sweepIsDone && ! SystemControl.Instance.IsChannelInCorrDiffNoiseFigure(sweepChannel)) ||
                    ((nextChannelToSweep != this.ChanNum && moreThanOneChannelIsSweeping == true) ||
                    (sweepChannel != this.ChanNum && moreThanOneChannelIsSweeping == false)) ||
                    (SystemControl.Instance.ChannelCollection[this.ChanNum].Hold.Function != HoldFunctionEnum.None))
                {
                    indicator.CurrSpinnerStringIndex = 0;
                    return;
                }
            }

            // Even a permitted tick is silent in recall, preset and remote states. The message
            // appends e.Arg1 after the channel number and passes e.Arg2 as the display type.
            if (! SystemControl.Instance.InRecallState && ! SystemControl.Instance.IsInPresetState && ! SystemControl.Instance.InRemote)
            {
                string sMsg = "Correlated Measurement Processing " +
                                                      ChanNum.ToString() + " " + e.Arg1;
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(sMsg, e.Arg2);
            }
        }

        /// <summary>
        /// Does nothing without the option, when the timer was never started, or when the timer
        /// already reports stopped. Otherwise it stops the timer, clears the indicator and lets
        /// DisplayProcessingMessage start the timer again.
        /// </summary>
        public void StopProcessingIndicatorItems()
        {
            //clear measurement processing indicator for correlated measurement
            if (isOption48 == false)
                return;
            if (timerStarted && !indicator.DisplayMessageTimerStop)
            {
                indicator.StopDisplayMessageTimer();
                indicator.Clear();
                timerStarted = false;
            }
        }

        /// <summary>
        /// Posts the processing message with a trailing '+' and starts the indicator timer on the
        /// first call only; the spinner index restarts at 0 each time. It also ends any forced
        /// show, so a force set by ForceProcessingMessage lasts until the next call here.
        /// </summary>
        private void DisplayProcessingMessage()
        {
            if (indicator != null)
            {
                string sMsg = "Correlated Measurement Processing " + ChanNum.ToString() + " ";
                if (!timerStarted && !indicator.DisplayMessageTimerStop)
                {
                    timerStarted = true;
                    indicator.StartDisplayMessageTimer();
                }
                indicator.CurrSpinnerStringIndex = 0;
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(sMsg + "+",
                                                                DisplayInfoType.Processing);
                if (forceIndicatorShow)
                    forceIndicatorShow = false;
 
            }
        }

        /// <summary>
        /// Posts a warning for this channel; reached from CheckForNonOptimalResults when the CW
        /// phase check fails.
        /// </summary>
        private void DisplaySparseMessage()
        {
            string sMsg = "Frequency list too sparse for optimum correlation calculation " + 
                this.ChanNum.ToString() + " ";
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(sMsg,
                                                DisplayInfoType.Warning);
        }

        /// <summary>
        /// Order matters here. DisplayProcessingMessage clears forceIndicatorShow, so the channel
        /// and flag are stored after that call, leaving the force in effect for later ticks.
        /// </summary>
        public void ForceProcessingMessage(ChannelEnum chanNum, bool val)
        {
            if (isOption48 == false)
                return;
            DisplayProcessingMessage();
            forcedChanNumber = chanNum;
            forceIndicatorShow = val;
        }

        /// <summary>
        /// The option flag is read first because CreateProcessingIndicatorItems is only called when
        /// the option is present.
        /// </summary>
        public DiffNoiseFigureCorrMeasurement(IIActionClass action)
            : base(action, PostProcessingBlockType.DiffNoiseFigureCorr)
        {
            isOption48 = SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048;
            if (isOption48)
                CreateProcessingIndicatorItems();

        }
        #endregion

        #region Constructors
        /// <summary>
        /// This is public for serialization.  Do not use this one.
        /// </summary>
        public DiffNoiseFigureCorrMeasurement(SerializationInfo info, StreamingContext context)
        {
        }
        /// <summary>
        /// Adds nothing to the serialization info, so a serialized instance carries no state of
        /// this class.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Performs the processing.
        /// </summary>
        public override void PerformProcessing()
        {
            IPostProcessingParam PostProcessingParam;
            int isign;
            int N;
            List<double> CoefAngle;
            int shift;

            try
            {
                // sweepIsDone is computed under the parameter lock and before the channel check.
                // As a result, even a pass on a channel outside correlated mode updates whether
                // the sweep reached its last point.
                PostProcessingParam = ChannelComponents.PostProcessingParam;
                lock (PostProcessingParam.SynchObject)
                {
                    if (PostProcessingParam.StopIndex == this.ActionClass.Datapoints - 1)
                        sweepIsDone = true;//last action class that supposed to be exicuted
                    else
                        sweepIsDone = false;
                }

                // Channels not in correlated differential noise figure mode stop here, after
                // sweepIsDone has been updated.
                if (!SystemControl.Instance.IsChannelInCorrDiffNoiseFigure(ActionClass.ChannelNumber))
                    return;

                DisplayProcessingMessage();
                lock (PostProcessingParam.SynchObject)
                {
                    // isign affects the result only in the one-point-window path of
                    // CalculateMovingAverage; a reverse-mode DUT configuration flips it to -1.
                    isign = 1;
                    if (ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode == NoiseFigureResponseConfigurationEnum.ReverseModeDUT)
                        isign = -1;

                    // N counts the points in this pass; for StartIndex 0 and StopIndex 200 it is
                    // 201. The later steps index the trace, frequency and coefficient lists from 0
                    // to N-1.
                    N = PostProcessingParam.StopIndex - PostProcessingParam.StartIndex + 1;
                    //Calaculates the angle between channels 1 and 2 coefficients
                    CoefAngle = GetAngleOfCoefs(N);

                    //Calaculates the period of the function corr = Re(S12*conj(S34))
                    shift = GetCorrFunctionPeriodicity(N, CoefAngle);

                    // The window width passed here is shift, not N. CoefAngle has already been
                    // unwrapped in place by GetCorrFunctionPeriodicity.
                    CalculateMovingAverage(shift, N, ChannelComponents.ChannelData, PostProcessingParam.CurrentDrivingPort, isign, CoefAngle);
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with the channel number and not rethrown, so the trace
                // keeps whatever changes were made before the failure.
                MtELWrapper.WriteErrorToEventLog(this.ChanNum.ToString() + " Error in Execute of DiffNoiseFigureCorrMeasurement PerformProcessing " + e.Message);
            }   
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Debug dump with one line per value, giving the index and value separated by a tab, into
        /// a file named from param and N. An exception is rethrown to the caller.
        /// </summary>
        internal void WriteCoefficient (string param, List<float> data, int N)
        {
            try
            {
                if(Write_DEBUG)
                {
                    string debugRoot = "C:\\";
                    if (!Directory.Exists(debugRoot + "DebugData"))
                        Directory.CreateDirectory(debugRoot + "DebugData");
                    string debugFolder = debugRoot + "\\DebugData\\";
                    StreamWriter writer = new StreamWriter(debugFolder + param + N.ToString() + ".txt");
                    int iCnt = data.Count;

                    for (int i = 0; i < iCnt; i++)
                    {
                        writer.WriteLine("{0}\t{1}", i, data[i]);
                    }
                    writer.Close();
                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Here N is the smoothing window width and numOfPoints the trace length. For N from 1 to
        /// numOfPoints the output gets exactly numOfPoints entries, one per point, which
        /// CalculateDiffAndCMNoisePowers indexes directly.
        /// </summary>
        private void CalculateMovingAverage(int N, int numOfPoints, ChannelData channelData, PortNumberEnum port, int s, List<double> angle)
        {
            List<float> y_av = new List<float>();

            float yy = 0;
            float corry=0;

            // A one-point window takes the magnitude of each b3 reading, applies the sign s, and
            // divides by 1 + 0.99·cos(angle + π/4). That divisor stays between 0.01 and 1.99, so
            // it never reaches zero.
            if (N == 1)
            {
                for (int i = 0; i < numOfPoints; i++)
                {
                    yy = s * (float)Math.Abs(channelData.TracePoints[port][i].b3.Real) /
                                                     (1 + 0.99f * (float)Math.Cos(angle[i] + Math.PI / 4));
                    y_av.Add(yy);
                }

            }
            else
            {
                // Full windows: point i averages b3 at i..i+N-1, giving numOfPoints-N+1 values;
                // for 10 points and N = 3, these are indices 0 through 7.
                for (int If_index = 0; If_index <= numOfPoints - N; If_index++)
                {
                    corry = 0;
                    for (int j = 0; j <= N - 1; j++)
                    {
                        corry = corry + channelData.TracePoints[port][If_index + j].b3.Real / N;
                    }
                    y_av.Add(corry);
                }

                // For the last N-1 points a full N-point window no longer fits, so the window
                // shrinks to run from the current point to the end of the trace. Each sum divides
                // by n + 1, the count of terms added.
                for (int If_index = numOfPoints - N + 1; If_index <= numOfPoints - 2; If_index++)
                {
                    corry = 0;
                    int n = numOfPoints - If_index - 1;
                    for (int j = 0; j <= n; j++)
                    {
                        corry = corry + channelData.TracePoints[port][If_index + j].b3.Real / (n + 1);
                    }
                    y_av.Add(corry);
                }
                // The last point averages the final two readings. With 10 points and N = 3,
                // indices 8 and 9 both hold the mean of points 8 and 9, and the list reaches 10
                // entries.
                corry = 0.5f * (channelData.TracePoints[port][numOfPoints - 2].b3.Real + channelData.TracePoints[port][numOfPoints - 1].b3.Real);
                y_av.Add(corry);
            }

            // Debug output of the smoothed values, keyed by the window width.
            WriteCoefficient("Corry", y_av, N);

            // The smoothed values are kept in y_av because the next step overwrites b3, the field
            // they were computed from.
            CalculateDiffAndCMNoisePowers(numOfPoints, y_av, channelData, port);
        }

        /// <summary>
        /// For each point, b3 becomes half of (b1+b2 minus the smoothed term) and b4 half of (b1+b2
        /// plus it), so b3+b4 equals b1+b2 before the floor is applied.
        /// </summary>
        private void CalculateDiffAndCMNoisePowers(int numOfPoints, List<float> corry, ChannelData channelData, PortNumberEnum port)
        {
            for (int If_index = 0; If_index <= numOfPoints - 1; If_index++)
            {
                float TotalLin = channelData.TracePoints[port][If_index].b1.Real + channelData.TracePoints[port][If_index].b2.Real;

                channelData.TracePoints[port][If_index].b3.Real = 0.5f * (TotalLin - corry[If_index]);
                channelData.TracePoints[port][If_index].b4.Real = 0.5f * (TotalLin + corry[If_index]);

                // Each result is floored at 1/50 of b1+b2. For example, with b1=3, b2=1 and corry
                // 3.9, b3 would be 0.05 and is raised to 0.08, while b4 = 3.95 stays.
                float tmp = TotalLin / 50;
                if (channelData.TracePoints[port][If_index].b3.Real - tmp < Single.Epsilon)
                    channelData.TracePoints[port][If_index].b3.Real = tmp;
                if (channelData.TracePoints[port][If_index].b4.Real - tmp < Single.Epsilon)
                    channelData.TracePoints[port][If_index].b4.Real = tmp;
            }
        }


        /// <summary>
        /// Returns one phase per point, in radians from Atan2, of the port-1 correlation
        /// coefficient divided by the port-0 one. A receiver without a cal, or a coefficient
        /// exactly zero, counts as 1+0i, so with neither cal every angle is 0. Each list that has a
        /// cal must hold at least numOfPoint entries.
        /// </summary>
        private List<double> GetAngleOfCoefs(int numOfPoint)
        {
            List<double> coefAngle = new List<double>();
            int i;
            FloatComplex C0f1 = new FloatComplex(1, 0);
            FloatComplex C0f2 = new FloatComplex(1, 0);
            FloatComplex C0t;
            bool isPortAExist = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port0].IsCalExist;
            bool isPortBExist = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port1].IsCalExist;
            List<FloatComplex> corrcoefs_A = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port0].CurrentCoefficientsList;
            List<FloatComplex> corrcoefs_B = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port1].CurrentCoefficientsList;

            FloatComplex hh1 = new FloatComplex(0);
            for (i = 0; i < numOfPoint; i++)
            {
                if (isPortAExist)
                    C0f1 = corrcoefs_A[i];
                // Setting Real to 1 on an exact zero gives 1+0i and keeps the division finite.
                if (Object.Equals(C0f1, hh1))
                    C0f1.Real = 1;
                if (isPortBExist)
                    C0f2 = corrcoefs_B[i];
                if (Object.Equals(C0f2, hh1))
                    C0f2.Real = 1;
                C0t = C0f2 / C0f1;
                coefAngle.Add(GetAngleOfComplexNumber(C0t.Real, C0t.Imag));
                // Resets both values to 1 so that a receiver without a cal contributes 1 on the
                // next point.
                C0f1.Real = 1;
                C0f1.Imag = 0;
                C0f2.Real = 1;
                C0f2.Imag = 0;
            }

            return coefAngle;
        }


        /// <summary>
        /// Compares the phase of the two receivers' CW measurement ratio with the start of the
        /// swept coefficient phase, and warns that the frequency list is too sparse when they
        /// differ by more than π/2. The check is skipped with fewer than two points, with either CW
        /// measurement exactly zero, or when the two CW frequencies are not exactly equal.
        /// </summary>
        private void CheckForNonOptimalResults(List<double> angle)
        {
             //condition that shifted periodicity index is one is also when non optimal  results 
             //given hardware setting for correlation
            double freq_b1 = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port0].CWFrequency;
            double freq_b2 = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port1].CWFrequency;
            FloatComplex rstOfCorr_b1 = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port0].CWMeasurement;
            FloatComplex rstOfCorr_b2 = ChannelComponents.NoiseFigureCollection.CorrelatedCals[DiffNoiseFigureRcvrChannelEnum.Port1].CWMeasurement;
            FloatComplex notSet=new FloatComplex(0);
            if (angle.Count < 2 || Object.Equals(rstOfCorr_b1, notSet) || Object.Equals(rstOfCorr_b2, notSet) || !Object.Equals(freq_b1, freq_b2))
                return;

            FloatComplex u = rstOfCorr_b2 / rstOfCorr_b1;
            // The CW phase is then moved by 2π to lie within π of angle[0]. With angle[0] = -2.5
            // and a CW phase of 3.0, 3.0 exceeds -2.5 + π, so it becomes about -3.28, which is
            // 0.78 from angle[0].
            float unwrapPhase = GetAngleOfComplexNumber(u.Real, u.Imag);
            //undo unwrap of phases
            if (unwrapPhase - (float)(angle[0] + Math.PI) > Single.Epsilon)
                unwrapPhase -= 2 * (float)Math.PI;
            else if ((float)(angle[0] - Math.PI) - unwrapPhase > Single.Epsilon)
                unwrapPhase += 2 * (float)Math.PI;
            
            // The reference is the mean of the first two unwrapped angles; a gap larger than π/2
            // triggers the warning.
            float deltaPhase = Math.Abs(unwrapPhase - (float)((angle[0] + angle[1]) / 2));

            if (deltaPhase - Math.PI / 2 > Single.Epsilon)
                DisplaySparseMessage();

        }

        /// <summary>
        /// Unwraps the angles in place, fits them against frequency by least squares, and returns
        /// the smoothing window width. In CW mode, or when the fitted phase changes by less than π
        /// over the span, the window is 1. Otherwise it is about six radians' worth of frequency,
        /// counted in points and held between 2 and half the point count.
        /// </summary>
        private int GetCorrFunctionPeriodicity(int numOfPoint, List<double> angle)
        {
            double avgFreq;
            double avgPhase;     // average of the measured phase
            double sumNum = 0;   // sum of the numerator in the LMS-line fit
            double sumDen = 0;   // sum of the denominator in the LMS-line fit

            double deltaF;
            int shift = 1;    //shifted index
            double FunctionSlope = 1; //slope of the line fit to the angle
            int miuCoeff = 2; // 1/2PI - imaginary part of corr of two signals, 1/PI - real part of corr of two signals

            // Unwrap changes the caller's list, so the continuous phases also reach
            // CalculateMovingAverage.
            Unwrap(angle, numOfPoint);

            CheckForNonOptimalResults(angle);

            //NMath LMS calculations
            DoubleVector freqVec;
            // In CW mode the vector holds only the CW frequency, and no slope is fitted.
            if (ChannelComponents.CwMode.IsCwOn)
                freqVec = new DoubleVector(1, ChannelComponents.CwMode.CwFrequency, 0);
            else
            {
                // FrequencyList must hold at least numOfPoint entries for the loop below, while
                // its full length sets avgFreq.
                freqVec = new DoubleVector(ChannelComponents.FrequencyList.ToArray());
            }
     
            avgFreq = NMathFunctions.Mean(freqVec);
            avgPhase = NMathFunctions.Mean(new DoubleVector(angle.ToArray()));


            if (!ChannelComponents.CwMode.IsCwOn)
            {
                // Least-squares slope of phase against frequency: the sum of (f - mean f)(phase -
                // mean phase) divided by the sum of (f - mean f)².
                for (int i = 0; i < numOfPoint; i++)
                {
                    double tempFreq = freqVec[i];
                    sumNum += (tempFreq - avgFreq) * (angle[i] - avgPhase);
                    sumDen += (tempFreq - avgFreq) * (tempFreq - avgFreq);
                }

                FunctionSlope = sumNum / sumDen;

                // arg is the phase change the fit predicts across the span; if its magnitude is
                // under π, the window stays at 1.
                double arg = FunctionSlope * (freqVec[numOfPoint - 1] - freqVec[0]);
                if (Math.Abs(arg) < Math.PI)
                    miuCoeff = 1;
            }
            else
                miuCoeff = 1;

            if (miuCoeff != 1)
            {
                // Worked case: 201 points over a span of 1e9 give deltaF = 5e6. A slope of 2e-8
                // gives arg = 20, and floor(6 / 2e-8) / 5e6 = 60, which lies within 2..100, so
                // shift is 60.
                deltaF = (ChannelComponents.FrequencyList[numOfPoint - 1] - ChannelComponents.FrequencyList[0]) / (numOfPoint - 1);
                if (Math.Abs(FunctionSlope) > Double.Epsilon)
                    shift = (int)(Math.Floor(6 * Math.Abs(1 / FunctionSlope)) / deltaF);

                // The clamps run in this order, so when numOfPoint/2 is below 2 the upper bound
                // wins: 3 points give shift 1.
                if (shift < 2)
                    shift = 2;
                if (shift > numOfPoint / 2)
                    shift = numOfPoint / 2;
            }
            return shift;
        }

        /// <summary>
        /// Walks forward from the second point, adding or subtracting 2π to each phase until it is
        /// within π of the already corrected previous one, so corrections carry down the list; for
        /// example, [3.0, -3.0] becomes [3.0, about 3.28].
        /// </summary>
        private void Unwrap(List<double> phasein, int numOfPoints)
        {
            int i = 1;
            for (i = 1; i < numOfPoints; i++)
            {
                if (NMathFunctions.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                {
                    if ((phasein[i - 1] > phasein[i]))
                    {
                        while (NMathFunctions.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                        {
                            phasein[i] = phasein[i] + 2 * Math.PI;
                        }
                    }
                    else
                    {
                        while (Math.Abs(phasein[i - 1] - phasein[i]) > Math.PI)
                        {
                            phasein[i] = phasein[i] - 2 * Math.PI;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Atan2 takes imag as the y argument and returns radians from -π to π.
        /// </summary>
        private float GetAngleOfComplexNumber(float real, float imag)
        {
            float res = (float)Math.Atan2(imag, real);
            return res;
        }




        #endregion
    }
}
