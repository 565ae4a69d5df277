/*
 * Computes one IMD view response for a trace and writes it point by point, from StartIndex to
 * StopIndex, into the parent trace's InOutData list. PerformProcessing takes the processing
 * parameters' SynchObject and then the controller's DUTIMPowerSynchObj, looks up the response
 * setup for traceNum, and picks a formula from how many receiver sweep locations the response uses
 * and from its response type, side and reference plane. Values come from the controller's
 * DUTIMPowerValues buffers, from the normalization module's DUTGain, or from IMDHelperFunctions
 * that build response and stimulus power, with CalculateIMForResponse as the shared split path.
 * Once the last displayed trace reaches the final display point, the channel's IMD view trigger is
 * set.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.Utilities;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using System.Threading;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Runs as a trace-level post-processing block of type IMDViewCalc, with each instance serving
    /// one trace number and one parent trace.
    /// </summary>
    [Serializable]
    class IMDViewCalc : PostProcessingControlBase, ISerializable
    {
        #region Private Variables
        /// <summary>
        /// Selects the response setup in IMDViewSetup.ResponseSetups, and is compared with the
        /// display trace list in LastTraceAndSweepComplete.
        /// </summary>
        private MTEnum.TraceEnum traceNum;
        /// <summary>
        /// Supplies the InOutData list that RawData returns, so it must be set before
        /// PerformProcessing runs, since every result write goes through it.
        /// </summary>
        private IIParentTrace parentTrace;
        #endregion

        #region Properties
        internal IIParentTrace ParentTrace
        {
            get { return parentTrace; }
            set { parentTrace = value; }
        }

        public MTEnum.TraceEnum TraceNum
        {
            get { return traceNum; }
            set { traceNum = value; }
        }

        /// <summary>
        /// Reads ParentTrace.InOutData on each access, and the float results assigned to its
        /// elements are converted implicitly to FloatComplex.
        /// </summary>
        public List<FloatComplex> RawData
        {
            get { return ParentTrace.InOutData; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Passes the block type IMDViewCalc to the base and marks the block as trace processing
        /// through IsATraceProcessing.
        /// </summary>
        public IMDViewCalc(MTEnum.TraceEnum id, IIActionClass action, IIParentTrace parent)
            : base(action, MTEnum.PostProcessingBlockType.IMDViewCalc)
        {
            traceNum = id;
            ParentTrace = parent;
            IsATraceProcessing = true;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Neither this constructor nor GetObjectData reads or writes any state, so a deserialized
        /// instance has traceNum at its default value and a null parent trace until they are
        /// assigned.
        /// </summary>
        private IMDViewCalc(SerializationInfo info, StreamingContext context)
        { }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns true only when traceNum equals the final entry of the display trace list and
        /// processingParams.StopIndex is the last display point. For example, with DisplayNumPoints
        /// 201 the stop index must be 200, and any earlier chunk or any other trace gives false. An
        /// empty list makes the index -1, which throws ArgumentOutOfRangeException to
        /// PerformProcessing's catch.
        /// </summary>
        private bool LastTraceAndSweepComplete()
        {
            List<MTEnum.TraceEnum> traceCollection = ChannelComponents.TraceCollection.GetDisplayTraceList(ChannelComponents.TraceCollection.NumberOfDisplayTrace);

            if (TraceNum == traceCollection[traceCollection.Count - 1])
            {
                if (processingParams.StopIndex == (processingParams.DisplayNumPoints - 1))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Returns at once, without taking any lock, when ProcessingParams is null.
        /// </summary>
        public override void PerformProcessing()
        {
            if (ProcessingParams == null)
                return;
            try
            {
                // Exits before locking when no IMD view object exists or the setup is not
                // processing IMD data.
                if (!SystemControl.Instance.IMDViewObjectCreated || !((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData)
                {
                    return;
                }

                // lockTaken lets the finally block release the monitor only if Monitor.Enter
                // actually acquired it.
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(processingParams.SynchObject, ref lockTaken);
                    try
                    {
                        // ProcessIMDData is read again while SynchObject is held, so the work
                        // below only runs if the flag is still set once the lock is taken.
                        if (((ApplyIMDView)ChannelComponents.IMDViewSetup).ProcessIMDData)
                        {
                            // The power buffers are read under DUTIMPowerSynchObj, taken second
                            // after SynchObject, with a 30 second limit given to TimedLock; the
                            // using block disposes the lock on every exit path.
                            using (TimedLock lk = TimedLock.Lock(SystemControl.Instance.IMDViewController.DUTIMPowerSynchObj, new TimeSpan(0, 0, 30)))
                            {
                                // Loop bounds come from ChannelComponents.PostProcessingParam,
                                // while the lock and the completion check use processingParams.
                                IPostProcessingParam postProcessingParam = this.ChannelComponents.PostProcessingParam;
                                IIMDViewResponse CurrentResponse = ChannelComponents.IMDViewSetup.ResponseSetups[traceNum];

                                // A response not marked for display skips every write and also the
                                // trigger check at the end.
                                if (CurrentResponse.IsDisplay)
                                {
                                    SortedSet<ReceiverSweepLocation> Response_ReceiverSweepLocations = IMDHelperFunctions.GetReceiverSweepLocations(CurrentResponse);
                                    // The vectors cover the whole sweep, as the power buffers that the
                                    // helpers return or fill by absolute point number do, so they are
                                    // indexed below by absolute point number.
                                    int numPoints = SystemControl.Instance.IMDViewController.DUTIMPowerValues.NumPoints;
                                    FloatVector TraceArray = new FloatVector(numPoints);

                                    // Only counts 1 to 4 have a case, so any other count writes
                                    // nothing to RawData.
                                    switch (Response_ReceiverSweepLocations.Count)
                                    {
                                        case 1:
                                            {
                                                // With a single location, Max is that location, so
                                                // its buffer is the only one read.
                                                MTEnum.IMDTonesFreqIdx receiverSweepIndex = Response_ReceiverSweepLocations.Max.ReceiverFrequencyArrayIndex;
                                                switch (CurrentResponse.ResponseType)
                                                {
                                                    // IM with one location writes the constant 1 to
                                                    // every point in range.
                                                    case MTEnum.IMDResponseIMTypeEnum.IM:
                                                        for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                        {
                                                            RawData[point] = 1;
                                                        }
                                                        break;
                                                    case MTEnum.IMDResponseIMTypeEnum.SR:
                                                        for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                        {
                                                            // SR stores DUTGain itself for each point, without
                                                            // reading any power buffer.
                                                            RawData[point] = ((float)(this.channelComponents.NormalizationCALModule.DUTGain[point]));
                                                        }
                                                        break;
                                                    case MTEnum.IMDResponseIMTypeEnum.Raw:
                                                        {
                                                            // At the Receiver reference plane the power is
                                                            // divided by DUTGain per point, so a power of 0.5
                                                            // with a gain of 10 gives 0.05. Every other plane
                                                            // stores the power unchanged.
                                                            if (CurrentResponse.ReferencePlane == MTEnum.IMDResponseRefPlaneEnum.Receiver && CurrentResponse.ReferencePlane != null)
                                                            {
                                                                for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                                {
                                                                    RawData[point] = (float)((double)SystemControl.Instance.IMDViewController.DUTIMPowerValues[receiverSweepIndex][point] / (this.channelComponents.NormalizationCALModule.DUTGain[point]));
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                                {
                                                                    RawData[point] = (float)(SystemControl.Instance.IMDViewController.DUTIMPowerValues[receiverSweepIndex][point]);
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    // Any other response type stores the single
                                                    // location's power, just as Raw does at a
                                                    // non-receiver plane.
                                                    default:
                                                        for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                        {
                                                            RawData[point] = (float)(SystemControl.Instance.IMDViewController.DUTIMPowerValues[receiverSweepIndex][point]);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        case 2:
                                            {
                                                switch (CurrentResponse.ResponseType)
                                                {
                                                    case MTEnum.IMDResponseIMTypeEnum.IM:
                                                        {
                                                            FloatVector ResponseTraceArray = new FloatVector(numPoints);
                                                            FloatVector StimulusTraceArray = new FloatVector(numPoints);
                                                            // Both helpers get the chunk length StopIndex -
                                                            // StartIndex + 1 (201 for indices 0 to 200) and
                                                            // every location of the response. Their combined
                                                            // result lands in TraceArray, and only the chunk's
                                                            // points are copied out of it.
                                                            IMDHelperFunctions.GetResponsesPower(ref ResponseTraceArray, CurrentResponse, postProcessingParam.StopIndex - postProcessingParam.StartIndex + 1, Response_ReceiverSweepLocations, postProcessingParam, SystemControl.Instance.IMDViewController.DUTIMPowerValues);
                                                            IMDHelperFunctions.GetStimulusPower(ref StimulusTraceArray, CurrentResponse, postProcessingParam.StopIndex - postProcessingParam.StartIndex + 1, Response_ReceiverSweepLocations, postProcessingParam, SystemControl.Instance.IMDViewController.DUTIMPowerValues);
                                                            IMDHelperFunctions.GetTracePowerFromResponse_Stimulus(ref TraceArray, ResponseTraceArray, StimulusTraceArray, CurrentResponse, numPoints);
                                                            for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                            {
                                                                RawData[point] = ((float)TraceArray[point]);
                                                            }
                                                        }
                                                        break;
                                                    case MTEnum.IMDResponseIMTypeEnum.CG:
                                                        {
                                                            // Min and Max are the first and last locations in
                                                            // the sorted set's ordering, so with two locations
                                                            // they name the two buffers compared below.
                                                            MTEnum.IMDTonesFreqIdx MINReceiverSweepIndex = Response_ReceiverSweepLocations.Min.ReceiverFrequencyArrayIndex;
                                                            MTEnum.IMDTonesFreqIdx MAXReceiverSweepIndex = Response_ReceiverSweepLocations.Max.ReceiverFrequencyArrayIndex;

                                                            for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                            {
                                                                // LowerSide divides Max's power by Min's and
                                                                // UpperSide the reverse. Dominant stores the smaller
                                                                // power over the larger (powers 4 and 2 give 0.5),
                                                                // Inferior the larger over the smaller (giving 2),
                                                                // and equal powers give 1. Any other side leaves
                                                                // that point unchanged.
                                                                switch (CurrentResponse.Side)
                                                                {
                                                                    case MTEnum.IMDResponseIMSideEnum.LowerSide:
                                                                        RawData[point] = (float)((double)SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point]);
                                                                        break;
                                                                    case MTEnum.IMDResponseIMSideEnum.UpperSide:
                                                                        RawData[point] = (float)((double)SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point]);
                                                                        break;
                                                                    case MTEnum.IMDResponseIMSideEnum.Dominant:
                                                                        RawData[point] = (float)(SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point] > SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point] ? (SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point]) : (SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point]));
                                                                        break;
                                                                    case MTEnum.IMDResponseIMSideEnum.Inferior:
                                                                        RawData[point] = (float)(SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point] < SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point] ? (SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point]) : (SystemControl.Instance.IMDViewController.DUTIMPowerValues[MAXReceiverSweepIndex][point] / SystemControl.Instance.IMDViewController.DUTIMPowerValues[MINReceiverSweepIndex][point]));
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        {
                                                            // RAW_With_Port_cal separates reference-tone
                                                            // locations from the rest through
                                                            // CalculateIMForResponse, while other types here
                                                            // take response power from every location.
                                                            if (CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.IM || CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.RAW_With_Port_cal)
                                                            {
                                                                CalculateIMForResponse(ref TraceArray, CurrentResponse, postProcessingParam, Response_ReceiverSweepLocations);
                                                            }
                                                            else
                                                            {
                                                                IMDHelperFunctions.GetResponsesPower(ref TraceArray, CurrentResponse, postProcessingParam.StopIndex - postProcessingParam.StartIndex + 1, Response_ReceiverSweepLocations, postProcessingParam, SystemControl.Instance.IMDViewController.DUTIMPowerValues);
                                                            }

                                                            // At the Receiver plane only the two raw types are
                                                            // divided by DUTGain per point, and every other case
                                                            // copies TraceArray as is.
                                                            if (CurrentResponse.ReferencePlane == MTEnum.IMDResponseRefPlaneEnum.Receiver && CurrentResponse.ReferencePlane != null)
                                                            {
                                                                if (CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.RAW_With_Port_cal || CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.Raw)
                                                                {
                                                                    for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                                    {
                                                                        RawData[point] = ((float)(TraceArray[point] / this.channelComponents.NormalizationCALModule.DUTGain[point]));
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                                    {
                                                                        RawData[point] = ((float)(TraceArray[point]));
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                                {
                                                                    RawData[point] = ((float)(TraceArray[point]));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        case 3:
                                        case 4:
                                            {
                                                // Three or four locations always go through the
                                                // reference/response split, whatever the response
                                                // type, and the reference-plane handling after it
                                                // matches the two-location default case.
                                                CalculateIMForResponse(ref TraceArray, CurrentResponse, postProcessingParam, Response_ReceiverSweepLocations);


                                                if (CurrentResponse.ReferencePlane == MTEnum.IMDResponseRefPlaneEnum.Receiver && CurrentResponse.ReferencePlane != null)
                                                {
                                                    if (CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.RAW_With_Port_cal || CurrentResponse.ResponseType == MTEnum.IMDResponseIMTypeEnum.Raw)
                                                    {
                                                        for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                        {
                                                            RawData[point] = ((float)(TraceArray[point] / this.channelComponents.NormalizationCALModule.DUTGain[point]));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                        {
                                                            RawData[point] = ((float)(TraceArray[point]));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    for (int point = postProcessingParam.StartIndex; point <= postProcessingParam.StopIndex; point++)
                                                    {
                                                        RawData[point] = ((float)(TraceArray[point]));
                                                    }
                                                }
                                            }
                                            break;
                                    }

                                    // Runs after every branch, including those that write nothing,
                                    // so the trigger is set once the last displayed trace reaches
                                    // the final display point.
                                    if (LastTraceAndSweepComplete())
                                    {
                                        SystemControl.Instance.PCSchedular[this.ChanNum].SetChannelTriggerForIMDView(this.ChanNum);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions raised while the lock is held are logged with the channel
                        // number and not rethrown. The trace keeps whatever points were written
                        // before the failure, and the finally block still releases the monitor.
                        MtELWrapper.WriteErrorToEventLog(this.ChanNum.ToString() + " Error in Execute of IMDViewCalc PerformProcessing " + ex.Message);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(processingParams.SynchObject);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the checks made before locking, such as the cast to
                // ApplyIMDView, which throws InvalidCastException for any other setup type, and
                // logs them the same way.
                MtELWrapper.WriteErrorToEventLog(this.ChanNum.ToString() + " Error in Execute of IMDViewCalc PerformProcessing " + ex.Message);
            }
        }

        /// <summary>
        /// Works on a copy of the locations so that ExceptWith below leaves the caller's set
        /// untouched.
        /// </summary>
        private void CalculateIMForResponse(ref FloatVector TempArr, IIMDViewResponse CurrentResponse, IPostProcessingParam param, SortedSet<ReceiverSweepLocation> Response_ReceiverSweepLocations)
        {
            SortedSet<ReceiverSweepLocation> RemainingLocations = new SortedSet<ReceiverSweepLocation>();

            foreach (ReceiverSweepLocation loc in Response_ReceiverSweepLocations)
            {
                RemainingLocations.Add(loc);
            }

            int numPoints = SystemControl.Instance.IMDViewController.DUTIMPowerValues.NumPoints;
            FloatVector ResponseTraceArray = new FloatVector(numPoints);
            FloatVector StimulusTraceArray = new FloatVector(numPoints);
            // Reference-tone locations feed the stimulus power and all the others feed the
            // response power, so four locations with one reference leave three for the response.
            SortedSet<ReceiverSweepLocation> Response_ReferenceLocations = IMDHelperFunctions.GetReferenceTonesReceiverLocations(CurrentResponse, Response_ReceiverSweepLocations);
            RemainingLocations.ExceptWith(Response_ReferenceLocations);
            IMDHelperFunctions.GetResponsesPower(ref ResponseTraceArray, CurrentResponse, param.StopIndex - param.StartIndex + 1, RemainingLocations, param, SystemControl.Instance.IMDViewController.DUTIMPowerValues);
            IMDHelperFunctions.GetStimulusPower(ref StimulusTraceArray, CurrentResponse, param.StopIndex - param.StartIndex + 1, Response_ReferenceLocations, param, SystemControl.Instance.IMDViewController.DUTIMPowerValues);
            // Combines the two vectors into TempArr over numPoints, the full buffer length, not
            // just the chunk.
            IMDHelperFunctions.GetTracePowerFromResponse_Stimulus(ref TempArr, ResponseTraceArray, StimulusTraceArray, CurrentResponse, numPoints);
        }
    }
}
