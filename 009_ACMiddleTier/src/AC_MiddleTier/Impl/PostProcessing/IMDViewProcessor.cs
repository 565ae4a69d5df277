/*
 * For each processed chunk of sweep points, a post-processing block records the magnitude of one
 * receiver reading per point into a table of intermodulation power values that the IMD view
 * controller holds, keyed by tone frequency index. PerformProcessing runs only when the IMD view
 * object exists and its setup asks for data processing. It picks the tone index for the current
 * sweep from a sweep counter and publishes it to the setup's configuration helper. It then writes
 * either raw magnitudes or running averages. The counter advances once per sweep, on the chunk
 * whose stop index is the last display point, and raises a status event while more sweeps are
 * still needed. InitializeProcessor clears the counter and takes the needed sweep count before a
 * run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using System.Threading;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;


namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal class IMDViewProcessor : PostProcessingControlBase, ISerializable
    {
        public IMDViewProcessor(ActionClass.IIActionClass action)
            : base(action, MTEnum.PostProcessingBlockType.IMDView)
        {
        }

        /// <summary>
        /// Neither this constructor nor GetObjectData stores or reads any state, so after
        /// deserialization the sweep counter and needed count are both 0.
        /// </summary>
        private IMDViewProcessor(SerializationInfo info, StreamingContext context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #region Properties
        #region Synchronization
        /// <summary>
        /// Static, so every instance of this processor, on every channel, shares one lock for the
        /// counter and for PerformProcessing.
        /// </summary>
        private static object synchObject = new object();
        private object SynchObj
        {
            get
            {
                if (synchObject == null)
                {
                    synchObject = new object();
                }
                return synchObject;
            }
        }
        #endregion Synchronization

        /// <summary>
        /// Number of sweeps counted since InitializeProcessor; it is read and written through
        /// IMDSwpCnt under the shared lock.
        /// </summary>
        private int swpCnt = 0;
        public int IMDSwpCnt
        {
            get
            {
                int val = 0;
                // PerformProcessing reads and increments this property while it already holds the
                // same lock object.
                using (TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    val = swpCnt;
                }
                return val;
            }
            set
            {
                using (TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    swpCnt = value;
                }
            }
        }

        /// <summary>
        /// Raised with the channel number after a counted sweep, and only while SweepNeededMeasured
        /// is still false.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>>
            IMDViewProcessorStatusEvent;
            
        #region Calculated Properties
        /// <summary>
        /// True when the view is off, when the sweep mode is continuous, or when enough sweeps have
        /// been counted. Example: with swpCntNeeded 3 and the view on in a non-continuous mode, the
        /// value is false after the first and second counted sweeps and true after the third.
        /// </summary>
        public bool SweepNeededMeasured
        {
            get
            {
                // If not ON, return true
                if (!ChannelComponents.IMDViewSetup.IsOn)
                {
                    return true;
                }

                // If Continous mode is enabled
                if (ChannelComponents.IMDViewSetup.SweepMode == MTEnum.IMDSweepModeEnum.Continuous)
                {
                    return true;
                }

                if (IMDSwpCnt >= swpCntNeeded)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion Calculated Properties

        /// <summary>
        /// Taken from ProcessingParams.ChSweepCountNeeded in InitializeProcessor; until then it is
        /// 0, so SweepNeededMeasured is already true.
        /// </summary>
        private int swpCntNeeded;
        #endregion Properties

        public void InitializeProcessor()
        {
            IMDSwpCnt = 0;
            swpCntNeeded = ProcessingParams.ChSweepCountNeeded;
        }


        /// <summary>
        /// Averaging is used only outside segmented sweep mode, with averaging on and of Time type;
        /// in every other case the raw magnitudes overwrite the stored values.
        /// </summary>
        private bool ShouldCalculateWithAveraging()
        {
            bool result = false;
            IAveraging avr = ChannelComponents.AveragingControl;
            if (!ChannelComponents.ApplicationConfiguration.IsSegmentedSweepMode &&
                avr.AveragingIsOn &&
                avr.Type == MTEnum.AveragingTypeEnum.Time)
            {
                result =  true;
            }
            return result;
        }

        /// <summary>
        /// Replaces the configuration helper's set of tones swept now. It does nothing when the
        /// view object is missing or processing is off, and it logs errors instead of throwing
        /// them.
        /// </summary>
        private void UpdateToneFreqIdx(SortedSet<MTEnum.IMDTonesFreqIdx> toneIndex)
        {
            try
            {
                if (!SystemControl.Instance.IMDViewObjectCreated ||
                    !((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData)
                {
                    return;
                }
                ((ApplyIMDView)ChannelComponents.IMDViewSetup).
                    ConfigurationHelper.CurrentSweptToneIndexes = toneIndex;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(
                        "Exception occurred in UpdateToneFreqIdx.", e);
            }
        }

        public override void PerformProcessing()
        {
            try
            {
                if (!SystemControl.Instance.IMDViewObjectCreated ||
                    !((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData)
                {
                    return;
                }


                // The outer lock allows 60 seconds, longer than the 30-second inner lock on the
                // power table, which this block takes while it still holds the outer one.
                using (TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 60)))
                {
                    PostProcessingParam postProcessingParam = (PostProcessingParam)ChannelComponents.PostProcessingParam;

                    ChannelData ChData = ChannelComponents.ChannelData;
                    // A local copy, so the resets below choose the tone without changing the
                    // stored counter.
                    int imdSwpCnt = IMDSwpCnt;
                    
                    // In continuous mode every sweep uses the first tone index, and the counter is
                    // never advanced.
                    if(((ApplyIMDView)ChannelComponents.IMDViewSetup).SweepMode == 
                        MTEnum.IMDSweepModeEnum.Continuous)
                    {
                        imdSwpCnt = 0;
                    }

                    // Always reset the sweep counter to 0 once it gets
                    // beyond the total measurements
                    if (imdSwpCnt >= ((ApplyIMDView)ChannelComponents.IMDViewSetup).ToneFreqIdx.Count)
                    {
                        imdSwpCnt = 0;
                    }

                    SortedSet<MTEnum.IMDTonesFreqIdx> currentToneIndex = 
                        new SortedSet<MTEnum.IMDTonesFreqIdx>();
                    // With wideband analysis off, each sweep measures a single tone, so the set
                    // holds one entry and its Min is that tone.
                    if (((ApplyIMDView)ChannelComponents.IMDViewSetup).ConfigurationHelper.WideBandAnalysis
                        == MTEnum.DeltaDependentAnalysis.Off)
                    {
                        currentToneIndex.Add(((ApplyIMDView)ChannelComponents.IMDViewSetup).
                        ToneFreqIdx[imdSwpCnt]);
                        // Published before the power values are computed, so the helper shows
                        // which tone the coming values belong to.
                        UpdateToneFreqIdx(currentToneIndex);
                        if (((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData)
                        {

                            //may be protected already under ProcessChannel/GSource Critical Section Enter/Exit
                            //but can't be sure this function is called in that context, so to be safe will protect here
                            //in addition to making sure there are no deadlock situations entering/exiting 
                            //multiple critical sections
                            using (TimedLock.Lock(SystemControl.Instance.IMDViewController.DUTIMPowerSynchObj, new TimeSpan(0, 0, 30)))
                            {
                                if (ShouldCalculateWithAveraging())
                                {
                                    CalculateForMultipleIndependentAcquisitionsWithAveraging(ChData, currentToneIndex.Min);
                                }
                                else
                                {
                                    CalculateForMultipleIndependentAcquisitions(ChData,
                                                                                currentToneIndex.Min);
                                }

                            }

                            // Chunks of one sweep share the counter, so only the chunk that
                            // reaches the last display point counts the sweep. Example: with 201
                            // display points, chunks 0–99 and 100–200 produce one increment, on
                            // the chunk with stop index 200.
                            if (processingParams.StopIndex == processingParams.DisplayNumPoints - 1)
                            {
                                if (((ApplyIMDView)ChannelComponents.IMDViewSetup).SweepMode !=
                                        MTEnum.IMDSweepModeEnum.Continuous )
                                {
                                    IMDSwpCnt++;
                                    // Display Messages
                                    if (IMDViewProcessorStatusEvent != null && !SweepNeededMeasured)
                                    {
                                        IMDViewProcessorStatusEvent(this, new OneParamEventArg<MTEnum.ChannelEnum>(ChanNum));
                                    }

                                }
                            }
                        }
                    }       
                    else
                    {
                        // With wideband analysis on, every tone index goes into the set and the
                        // count advances on the chunk that ends at the last display point, with no
                        // power values written in this method.
                        foreach (MTEnum.IMDTonesFreqIdx tmepToneIdx in ((ApplyIMDView)ChannelComponents.IMDViewSetup).ToneFreqIdx)
                        { 
                            currentToneIndex.Add(tmepToneIdx);
                        }
                        UpdateToneFreqIdx(currentToneIndex);

                        if (((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData &&
                            processingParams.StopIndex == processingParams.DisplayNumPoints - 1)
                        {
                            IMDSwpCnt++;
                            if (IMDViewProcessorStatusEvent != null && !SweepNeededMeasured)
                            {
                                IMDViewProcessorStatusEvent(this, new OneParamEventArg<MTEnum.ChannelEnum>(ChanNum));
                            }
                        }                    
                     }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including any thrown by event handlers, are logged with the channel
                // number and are not rethrown, so a failed chunk does not stop later processing.
                MtELWrapper.WriteErrorToEventLog(
                    ChanNum.ToString() + " Error in Execute of IMDViewProcessor PerformProcessing " + ex.Message);
            }
        }

        /// <summary>
        /// For each point from StartIndex through StopIndex inclusive, the processor stores the
        /// magnitude of one receiver reading from the current driving port's trace point into the
        /// power table, overwriting the previous value. Port1 to Port4 select b1 to b4 in turn; any
        /// other port selection writes nothing.
        /// </summary>
        private void CalculateForMultipleIndependentAcquisitions(
            Impl.ChannelData channelData, MTEnum.IMDTonesFreqIdx toneFreqIdx)
        {
            if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection == 
                        MTEnum.PortNumberEnum.Port2)
            {

                for (int ptIdx = processingParams.StartIndex;
                         ptIdx <= processingParams.StopIndex;
                         ptIdx++)
                {

                    FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b2;
                    SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] = NMathFunctions.Abs(absStim_2);

                }
            }
            else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                        MTEnum.PortNumberEnum.Port1)
            {
                
                for (int ptIdx = processingParams.StartIndex;
                                ptIdx <= processingParams.StopIndex;
                                ptIdx++)
                {
                    
                    FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b1;
                    SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] = NMathFunctions.Abs(absStim_1);

                }
            }
            else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                        MTEnum.PortNumberEnum.Port4)
            {
                // DUT 2 Port 2 Power Display
                
                for (int ptIdx = processingParams.StartIndex;
                                ptIdx <= processingParams.StopIndex;
                                ptIdx++)
                {
                    
                    FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b4;
                    SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] = NMathFunctions.Abs(absStim_2);

                }
            }
            else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                        MTEnum.PortNumberEnum.Port3)
            {
                // DUT 2 Port 1 Power Display
                
                for (int ptIdx = processingParams.StartIndex;
                               ptIdx <= processingParams.StopIndex;
                               ptIdx++)
                {
                    
                    FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b3;
                    SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] = NMathFunctions.Abs(absStim_1);

                }

            }
        }

        /// <summary>
        /// Adds a port when either its reference or its test receiver calibration is applied, but
        /// only while the view object exists and is on; otherwise the list is empty and the
        /// uncalibrated averaging path is used.
        /// </summary>
        private List<IRcvrCalPort> GetPortsThatHaveActiveRcvrCAL(IRcvrCalPortCollection RcvrCalPorts)
        {
            List<IRcvrCalPort> tempLst = new List<IRcvrCalPort>();
            foreach (IRcvrCalPort rcvrCalPort in RcvrCalPorts)
            {
                if (rcvrCalPort.RefRcvrCal.IsApply || rcvrCalPort.TestRcvrCal.IsApply)
                {
                    if (SystemControl.Instance.IMDViewObjectCreated &&
                        ((IMDView)ChannelComponents.IMDViewSetup).IsOn)
                    {
                        tempLst.Add(rcvrCalPort);
                    }
                }
            }
            return tempLst;
        }
        /// <summary>
        /// Each stored value becomes a running average, (n × old + current) / (n + 1), where n is
        /// the averaging sweep count. Example: n 3, old 0.2, current 0.6 gives (0.6 + 0.6) / 4 =
        /// 0.3.
        /// </summary>
        private void CalculateForMultipleIndependentAcquisitionsWithAveraging(
            Impl.ChannelData channelData, MTEnum.IMDTonesFreqIdx toneFreqIdx)
        {
            IAveraging avr = ChannelComponents.AveragingControl;
            List<IRcvrCalPort> tempLst = GetPortsThatHaveActiveRcvrCAL(ChannelComponents.RcvrCalModule.RcvrCalCoeffPorts);

            if (tempLst == null || tempLst.Count == 0)
            {
                // When n is 0 the old value is multiplied by 0, so the stored value becomes the
                // current reading of the selected port's receiver.
                if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection==
                            MTEnum.PortNumberEnum.Port2)
                {

                    for (int ptIdx = processingParams.StartIndex;
                                ptIdx <= processingParams.StopIndex;
                                ptIdx++)
                    {

                        FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b2;
                        float currVal = NMathFunctions.Abs(absStim_2);
                        // Same update as above, using b2 for Port2; the read of the stored value
                        // and the write of the new one happen in the same statement.
                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                            (avr.AveragingSweepCount *
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                            + currVal)
                            / (avr.AveragingSweepCount + 1);
                    }
                }
                else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                            MTEnum.PortNumberEnum.Port1)
                {

                    for (int ptIdx = processingParams.StartIndex;
                                    ptIdx <= processingParams.StopIndex;
                                    ptIdx++)
                    {

                        FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b1;
                        float currVal = NMathFunctions.Abs(absStim_1);

                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                        (avr.AveragingSweepCount *
                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                        + currVal)
                        / (avr.AveragingSweepCount + 1);
                    }
                }
                else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                            MTEnum.PortNumberEnum.Port4)
                {
                    // DUT 2 Port 2 Power Display

                    for (int ptIdx = processingParams.StartIndex;
                                    ptIdx <= processingParams.StopIndex;
                                    ptIdx++)
                    {

                        FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b4;
                        float currVal = NMathFunctions.Abs(absStim_2);

                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                        (avr.AveragingSweepCount *
                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                        + currVal)
                        / (avr.AveragingSweepCount + 1);
                    }
                }
                else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                            MTEnum.PortNumberEnum.Port3)
                {
                    // DUT 2 Port 1 Power Display

                    for (int ptIdx = processingParams.StartIndex;
                                   ptIdx <= processingParams.StopIndex;
                                   ptIdx++)
                    {

                        FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b3;
                        float currVal = NMathFunctions.Abs(absStim_1);

                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                        (avr.AveragingSweepCount *
                        SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                        + currVal)
                        / (avr.AveragingSweepCount + 1);
                    }
                }

            }
            else
            {
                // Each port in the list repeats the update over the same points, using the value
                // the previous port left. With two calibrated ports the average is applied twice
                // per chunk.
                foreach (IRcvrCalPort rcvrCalPort in tempLst)
                {
                    if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                            MTEnum.PortNumberEnum.Port2)
                    {

                        for (int ptIdx = processingParams.StartIndex;
                                    ptIdx <= processingParams.StopIndex;
                                    ptIdx++)
                        {

                            FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b2;
                            float currVal = NMathFunctions.Abs(absStim_2);


                            // Only the test receiver coefficient at this point scales the old
                            // value, as (n × old × coefficient + current) / (n + 1). Example: n 2,
                            // old 0.4, coefficient 0.5, current 0.7 gives (0.4 + 0.7) / 3 ≈ 0.367.
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                            (avr.AveragingSweepCount *
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                            * rcvrCalPort.TestRcvrCal.CurrentCoefficientsList[ptIdx] + currVal)
                            / (avr.AveragingSweepCount + 1);

                        }
                    }
                    else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                            MTEnum.PortNumberEnum.Port1)
                    {

                        for (int ptIdx = processingParams.StartIndex;
                                        ptIdx <= processingParams.StopIndex;
                                        ptIdx++)
                        {

                            FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b1;
                            float currVal = NMathFunctions.Abs(absStim_1);


                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                            (avr.AveragingSweepCount *
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                            * rcvrCalPort.TestRcvrCal.CurrentCoefficientsList[ptIdx] + currVal)
                            / (avr.AveragingSweepCount + 1);

                        }
                    }
                    else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                                MTEnum.PortNumberEnum.Port4)
                    {
                        for (int ptIdx = processingParams.StartIndex;
                                        ptIdx <= processingParams.StopIndex;
                                        ptIdx++)
                        {

                            // Port4 selects b4, in the same way as the uncalibrated path.
                            FloatComplex absStim_2 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b4;
                            float currVal = NMathFunctions.Abs(absStim_2);


                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                            (avr.AveragingSweepCount *
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                            * rcvrCalPort.TestRcvrCal.CurrentCoefficientsList[ptIdx] + currVal)
                            / (avr.AveragingSweepCount + 1);

                        }
                    }
                    else if (ChannelComponents.IMDViewSetup.ResponseSetups[MTEnum.TraceEnum.IMD_Trace].PortSelection ==
                                MTEnum.PortNumberEnum.Port3)
                    {
                        // DUT 2 Port 1 Power Display

                        for (int ptIdx = processingParams.StartIndex;
                                       ptIdx <= processingParams.StopIndex;
                                       ptIdx++)
                        {

                            FloatComplex absStim_1 = channelData.TracePoints[processingParams.CurrentDrivingPort][ptIdx].b3;
                            float currVal = NMathFunctions.Abs(absStim_1);
                            
                            // Port3 uses b3 with the same calibrated update, so all four port
                            // selections read the receiver with the matching number.
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx] =
                            (avr.AveragingSweepCount *
                            SystemControl.Instance.IMDViewController.DUTIMPowerValues[toneFreqIdx][ptIdx]
                            * rcvrCalPort.TestRcvrCal.CurrentCoefficientsList[ptIdx] + currVal)
                            / (avr.AveragingSweepCount + 1);
                        }
                    }
                }
            }
        }
    }
}
