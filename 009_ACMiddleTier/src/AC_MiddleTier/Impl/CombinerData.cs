/*
 * Holds one combiner calibration as float coefficients for a receiver channel and combiner data
 * type, on top of the shared lists and cal info kept by NFCalData. Perform sizes the cal frequency
 * and coefficient lists from the active sweep. SetCalCompletionStatus then records the status,
 * enables applying, and pushes the raw coefficients through the interpolated list into the current
 * list, which it writes out. While the cal is applied, InterpolateFlatnessCalFreqSweep maps the
 * cal points onto the receiver frequency list by interpolating in dB between neighbours found by
 * GetResIndex, and writes that result. CopyRcvrCal copies frequencies and coefficients from
 * another cal.
 */
using Array = System.Array;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Class to store and perform the Combiner vector correction
    /// </summary>
    [Serializable]
    internal class CombinerData : NFCalData<float>, ICombinerData
    {
        #region private variables
        /// <summary>
        /// Its ToString value is appended to the names passed to WriteCoefficient, so each combiner
        /// data type is written under its own name.
        /// </summary>
        private MTEnum.DiffNoiseFigureCombinerData dataType;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the data type
        /// </summary>
        public MTEnum.DiffNoiseFigureCombinerData DataType { get { return dataType; } internal set { dataType = value; } }

        #endregion

        /// <summary>
        /// Constructs a <see cref="CombinerData"/> object
        /// </summary>
        /// <param name="rcvrChan">Name of the rcvr channel.</param>
        /// <param name="actionClass">Action class</param>
        /// <param name="ctrl">Parent object</param>
        public CombinerData(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan,
            AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass, NoiseFigureCollection ctrl,
            MTEnum.DiffNoiseFigureCombinerData combinerDataType)
            : base(rcvrChan, actionClass, ctrl)
        {
            this.dataType = combinerDataType;
        }
        /// <summary>
        /// Unlike the first constructor, this one passes existing cal info to the base instead of
        /// letting it create a new NFCalInfo.
        /// </summary>
        public CombinerData(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan,
            AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass, NoiseFigureCollection ctrl,
            MTEnum.DiffNoiseFigureCombinerData combinerDataType,
            INFCalInfo info) : base(rcvrChan, actionClass, ctrl, info)
        {
            this.dataType = combinerDataType;
        }

        /// <summary>
        /// De-Serialization constructor
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Context of serialization</param>
        protected CombinerData(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Binary search for the left neighbour of newFreq in calFreq from leftInd up to
        /// numRcvrFreq points, assuming ascending frequencies. Example: calFreq {1,2,3,4}, count 4,
        /// newFreq 2.5: left 0, right 4; middle 2 moves right to 2; middle 1 moves left to 1; the
        /// loop stops and 1 is returned. A value equal to the last point returns count-2, so the
        /// caller's index+1 stays in range.
        /// </summary>
        internal int GetResIndex(int leftInd, double newFreq, short numRcvrFreq, List<double> calFreq)
        {
            int resIndex = 0;
            int leftPoint = leftInd;
            int rightPoint = numRcvrFreq;
            int middlePoint;

            // The loop ends when left and right are adjacent; rightPoint starts one past the end
            // but is never used as an index, because middlePoint is always below it.
            while ((rightPoint - leftPoint) > 1)
            {
                middlePoint = ((rightPoint + leftPoint) >> 1);

                if (newFreq >= calFreq[middlePoint])
                {
                    leftPoint = middlePoint;
                }
                else
                {
                    rightPoint = middlePoint;
                }

            }

            // check out of boundary
            if (newFreq.Equals(calFreq[0]))
                resIndex = 0;
            else if (newFreq.Equals(calFreq[numRcvrFreq - 1]))
                resIndex = numRcvrFreq - 2;
            else
                resIndex = leftPoint;

            return resIndex;

        }

        /// <summary>
        /// Generates the interpolated calibration data based on the current cal
        /// </summary>
        internal override void InterpolatedFlatnessCal()
        {
            // When the cal is not applied, the interpolated and current lists are left as they
            // are.
            if (this.IsApply)
                InterpolateFlatnessCalFreqSweep();
        }

        internal override void InterpolateFlatnessCalFreqSweep()
        {
            List<double> rcvrCalFreqList = ChannelComponents.GetAppropriateRcvrFrequencyList;
            // numFreqPoints is the last index, so adding one gives the receiver frequency count.
            int numFreqPoints = rcvrCalFreqList.Count - 1;

            HelperFunctions.ComputeNewListSize(numFreqPoints + 1, interpolatedCoefficients, 0f);
            HelperFunctions.ComputeNewListSize(numFreqPoints + 1, CurrentCoefficientsList, 0f);

            int resInd = 0;
            int leftInd = 0;
            int numFreqCal = CalNumFreq;

            // With no cal points, nothing is interpolated, copied or written.
            if (numFreqCal > 0)
            {
                // The last cal point is the value held for every receiver frequency at or above
                // it.
                double calEndFeq = (double)this.CalFreqList[this.CalNumFreq - 1];
                float calEndCoeff = (float)this.CalCoeffList[this.CalNumFreq - 1];

                try
                {
                    // The loop bound is the smaller of the receiver count minus one and the
                    // interpolated count minus one, so the writes below never index past the
                    // interpolated list.
                    int length = rcvrCalFreqList.Count - 1;

                    if ((interpolatedCoefficients.Count - 1) < length)
                        length = (interpolatedCoefficients.Count - 1);

                    for (int ptr = 0; ptr < length; ++ptr)
                    {
                        double tmpFreq = rcvrCalFreqList[ptr];

                        if (tmpFreq < calEndFeq)
                        {
                            // Frequencies below the first cal point take the first coefficient
                            // without interpolation.
                            if (tmpFreq < CalFreqList[0])
                            {
                                interpolatedCoefficients[ptr] = (float)this.coefficients[0];
                            }
                            else
                            {
                                // leftInd stays 0, so every search spans all cal points.
                                resInd = GetResIndex(leftInd, tmpFreq, (short)numFreqCal, this.CalFreqList);
                                int antInd = resInd + 1;

                                // Guards against an index one past the last cal point; that
                                // point's coefficient is used instead.
                                if (antInd >= numFreqCal)
                                {
                                    interpolatedCoefficients[ptr] = (float)calEndCoeff;
                                    continue;
                                }

                                double resFreq = CalFreqList[resInd];
                                double antFreq = CalFreqList[antInd];
                                float marginFreq;

                                // If two cal frequencies coincide, it uses the raw offset rather
                                // than dividing by a near-zero span.
                                if ((antFreq - resFreq) > 1E-20)
                                {
                                    // Example: resFreq 1e9, antFreq 2e9, tmpFreq 1.5e9 gives 0.5.
                                    marginFreq = (float)((tmpFreq - resFreq) / (antFreq - resFreq));
                                }
                                else
                                {
                                    marginFreq = (float)(tmpFreq - resFreq);
                                }

                                float resMag = 10.0f * NMathFunctions.Log10(this.coefficients[resInd]);
                                float antMag = 10.0f * NMathFunctions.Log10(this.coefficients[antInd]);
                                float InterMag = resMag + (antMag - resMag) * marginFreq;
                                interpolatedCoefficients[ptr] = (float)(Math.Pow(10, InterMag / 10d));
                            }
                        }
                        else
                        {
                            interpolatedCoefficients[ptr] = (float)calEndCoeff;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // The exception is logged and not rethrown, so the copy and write below still
                    // run on whatever was filled in.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in InterpolateFlatnessCalFreqSweep()", e);
                }
                // The interpolated values become the current list, which is written under a name
                // prefixed CombinerDataInterpolated.
                AC_MiddleTier.Impl.ActionClass.ActionHelper.CopyList<float>(this.CurrentCoefficientsList, interpolatedCoefficients);
                WriteCoefficient("CombinerDataInterpolated" + dataType.ToString(), CurrentCoefficientsList);
            }
        }

        /// <summary>
        /// Copies the  calibration
        /// </summary>
        /// <param name="fromirf">The srouce of the  cal</param>
        internal override void CopyRcvrCal(INFCalData<float> fromirf)
        {
            // Both lists are resized to the source's point count before the copy loop indexes into
            // them.
            int numFreqPoints = fromirf.CalNumFreq;

            HelperFunctions.ComputeNewListSize<double>(numFreqPoints, this.CalFreqList, 0);
            HelperFunctions.ComputeNewListSize<float>(numFreqPoints, this.CalCoeffList, 0);

            this.CalNumFreq = fromirf.CalNumFreq;
            this.CalStartFreq = fromirf.CalStartFreq;
            this.CalStopFreq = fromirf.CalStopFreq;

            for (int i = 0; i < numFreqPoints; i++)
            {
                this.CalFreqList[i] = fromirf.CalFreqList[i];
                this.CalCoeffList[i] = fromirf.CalCoeffList[i];
            }
        }

        /// <summary>
        /// Copies the  cal coefficient
        /// </summary>
        /// <param name="fromirf">The source of the interpolated cal</param>
        private void CopyRcvrCalCoeff(INFCalData<float> fromirf)
        {
            // Copies only coefficients; this cal's frequency list and point count stay unchanged.
            int numFreqPoint = fromirf.CalNumFreq;

            HelperFunctions.ComputeNewListSize(numFreqPoint, this.CalCoeffList, 0);

            for (int i = 0; i < numFreqPoint; i++)
            {
                this.CalCoeffList[i] = fromirf.CalCoeffList[i];
            }
        }

        /// <summary>
        /// Sets the calibration completion status
        /// </summary>
        /// <param name="calExist">True for calibration exists</param>
        /// <param name="date">Date of the calibration</param>
        internal override void SetCalCompletionStatus(bool calExist, DateTime date)
        {
            InternalCalInfo.CalExist = calExist;
            InternalCalInfo.LastCalPerformStatus = MTEnum.CalStatus.NoError;
            // Rebuilding the time from its parts drops any fraction of a second.
            InternalCalInfo.TimeStamp = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

            // IsApply goes through the base setter, which runs InterpolatedFlatnessCal and
            // notifies the parent. It does not throw here, because CalExist was set to true just
            // above on the same status object.
            if (calExist)
            {
                this.IsApply = true;
            }

            HelperFunctions.ComputeNewListSize(CalNumFreq + 1, this.interpolatedCoefficients, 0);
            HelperFunctions.ComputeNewListSize(this.CalNumFreq + 1, this.currentCoefficients, 0);

            // This runs after the IsApply setter's interpolation, so the current list ends up
            // holding the uninterpolated cal coefficients, and those are what get written.
            AC_MiddleTier.Impl.ActionClass.ActionHelper.CopyList<float>(this.InterpolatedCalCoeffList, this.CalCoeffList);
            AC_MiddleTier.Impl.ActionClass.ActionHelper.CopyList<float>(this.CurrentCoefficientsList, this.InterpolatedCalCoeffList);

            WriteCoefficient("CombinerCal" + dataType.ToString(), CurrentCoefficientsList);
        }

        /// <summary>
        /// Prepares the lists for a new cal from the linear sweep settings and sets the point
        /// count; the coefficients are not filled here.
        /// </summary>
        public override void Perform()
        {
            //Get the correct size for the cal data
            MTEnum.SweepTypeEnum ActiveSweepType = this.ChannelComponents.ApplicationConfiguration.ActiveSweepType;
            int CalDataLen = this.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
            // A CW sweep measures at a single frequency, so the cal holds one point.
            if (ActiveSweepType == MTEnum.SweepTypeEnum.Cw)
            {
                CalDataLen = 1;
            }
            // The lists get one more entry than CalNumFreq records.
            HelperFunctions.ComputeNewListSize(CalDataLen + 1, this.CalFreqList, 0.0);
            HelperFunctions.ComputeNewListSize(CalDataLen + 1, this.coefficients, 0);
            // Start and stop come from the linear sweep even when the sweep type is CW.
            this.CalStopFreq = this.ChannelComponents.LinearFrequencySweep.Stop;
            this.CalStartFreq = this.ChannelComponents.LinearFrequencySweep.Start;
            this.CalNumFreq = CalDataLen;
        }
    }
}
