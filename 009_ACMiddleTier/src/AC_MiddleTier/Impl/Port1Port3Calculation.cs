/*
 * Computes a per-frequency phase offset for the port 1 and port 3 pair from the uncorrected a1,
 * a3, b1 and b3 receiver sweeps and the interpolated calibration error terms, then stores the raw
 * data. CalculatePhaseOffset first resets ten error-term lists and loads the four trace buffers.
 * It then fills each error-term list at the requested frequencies from channel one's coefficient
 * table. At each frequency it copies that point's four receiver samples into fields and passes
 * ratios normalized by a1, plus seven error terms, to the delivered phase and amplitude routine.
 * The buffer, sample and list fields carry data between these steps, so GetTraceBuffers must run
 * before GetTraceTerms.
 */
namespace AC_MiddleTier.Impl
{
    using System.Collections.Generic;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.VNAException;
    using AC_Ham;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// This class will handle calculating the delivered from 1 and 3 throws for a TMS system.
    /// </summary>
    public class Port1Port3Calculation : PhaseCalCalculation
    {
        #region Private data

        #region Calculation specific lists

        /// <summary>
        /// Whole-sweep receiver buffers, replaced on each call by GetTraceBuffers and indexed by
        /// sweep point.
        /// </summary>
        private List<FloatComplex> a3TraceBuffer;
        private List<FloatComplex> a1TraceBuffer;
        private List<FloatComplex> b3TraceBuffer;
        private List<FloatComplex> b1TraceBuffer;

        /// <summary>
        /// Samples for the point being processed, set by GetTraceTerms and read in the loop of
        /// CalculatePhaseOffset.
        /// </summary>
        private FloatComplex a3;
        private FloatComplex a1;
        private FloatComplex b3;
        private FloatComplex b1;

        #endregion // Calculation specific lists

        #region Error Term Lists

        /// <summary>
        /// Error terms interpolated at each requested frequency. They are reused across calls, and
        /// ClearErrorTermLists resets them first so entries from an earlier call don't shift the
        /// indexing by point.
        /// </summary>
        private List<FloatComplex> et31List;
        private List<FloatComplex> et33List;
        private List<FloatComplex> et11List;
        private List<FloatComplex> et13List;

        private List<FloatComplex> ep3SList;
        private List<FloatComplex> ep1SList;
        private List<FloatComplex> ep3LList;
        private List<FloatComplex> ep1LList;

        private List<FloatComplex> ed3List;
        private List<FloatComplex> ed1List;

        #endregion // Error Term Lists

        #endregion // Private data

        /// <summary>
        /// Constructor
        /// </summary>
        public Port1Port3Calculation() : base()
        {
            // Used as a suffix for the saved data names, giving for example "ZeroP1P3",
            // "AdjustedP1P3" and "ErrorTermsP1P3".
            PortPairName = "P1P3";
        }

        /// <summary>
        /// Calculates phase offset data based on current state, given frequency list.
        /// Saves the result in the totalPhaseOffsetList.
        /// </summary>
        /// <param name="calState">The current state.</param>
        /// <param name="freqHzList">The frequency list.</param>
        /// <param name="phaseOffsetList">The phase offset list.</param>
        public override void CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState calState, List<double> freqHzList, List<double> phaseOffsetList)
        {
            // Index shared by the trace buffers and every error-term list, all of which run
            // parallel to freqHzList.
            int point = 0;

            // Both values are passed by ref and overwritten at each point. The quadrature value is
            // never stored.
            float deliveredInPhase = 0;
            float deliveredQuad = 0;

            // A list created here is local to this call, because the parameter is passed by value.
            if (phaseOffsetList == null)
            {
                phaseOffsetList = new List<double>();
            }
            // Emptied so the result holds exactly one entry per frequency, in freqHzList order.
            phaseOffsetList.Clear();

            // Setup the error term lists
            ClearErrorTermLists();

            // Get calibration trace buffers
            GetTraceBuffers();

            // Coefficients always come from channel one's active application, whatever channel
            // made the sweep.
            ChannelAccessPoints channelAccessPoint = ChannelAccessPointsCollection.Instance[ChannelEnum.ChannelOne];
            IIApplicationAccessPoint accessPoint = channelAccessPoint.ActiveAppAccessPointObj;
            IRFCalCoefficientCollection rfCalCoefList = accessPoint.RFCalCoefficientsTable;
            // Each call fills one list at the frequencies in freqHzList. The loop below indexes
            // these lists by point, so each one needs an entry for every frequency.
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.EP1S, freqHzList, this.ep1SList);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.EP3S, freqHzList, this.ep3SList);

            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ED1, freqHzList, this.ed1List);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ED3, freqHzList, this.ed3List);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ET1T0, freqHzList, this.et11List);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ET3T0, freqHzList, this.et31List);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ET3T2, freqHzList, this.et33List);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.ET1T2, freqHzList, this.et13List);

            // EP1L and EP3L, like ET1T2, are not used in the phase calculation below. They feed
            // only the error-term save.
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.EP1L, freqHzList, this.ep1LList);
            accessPoint.BaseCalModule.PerformInterpCalByTerm(rfCalCoefList, ErrorTerms.EP3L, freqHzList, this.ep3LList);

            // The loop runs once per frequency, even if the trace buffers are shorter.
            foreach (double sweepPointFrequency in freqHzList)
            {
                // Retrieve S-parameters by sweep point
                GetTraceTerms(point);

                // Calculate delivered port 1, 3 power and phase.
                TrueModeStimulusUtilities.CalculateDeliveredPhaseAndAmplitude(this.b1 / this.a1, this.b3 / this.a1, this.a3 / this.a1,
                    this.ep1SList[point], this.ep3SList[point], this.ed1List[point], this.ed3List[point], this.et11List[point], this.et31List[point], this.et33List[point],
                    ref deliveredInPhase, ref deliveredQuad);

                // Only the in-phase component is kept as the offset.
                phaseOffsetList.Add(deliveredInPhase); // save inPhase as phase offset

                point++;
            }

            // Any state other than the zero-phase or adjusted-phase measurement leaves this name
            // empty and skips the error-term save.
            string nameOfCalibration = "";
            bool calErrorTermFlag = false;

            if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase)
            {
                // Create name for error term data.
                nameOfCalibration = "Zero" + this.PortPairName;
                // Error terms are saved only with the zero-phase measurement.
                calErrorTermFlag = true;
            }
            else if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase)
            {
                nameOfCalibration = "Adjusted" + this.PortPairName;
            }

            // Save the individual dri/refl raw data
            PhaseCalPersistence.Instance.SaveCalConstituentDataToNonVolatile(
                nameOfCalibration,
                this.PortPairName,
                freqHzList,
                this.a1TraceBuffer,
                this.a3TraceBuffer,
                this.b1TraceBuffer,
                this.b3TraceBuffer,
                phaseOffsetList);

            // Writes the full set of ten interpolated error terms, including the three that the
            // phase calculation does not use.
            if (calErrorTermFlag)
            {
                // excelSheetDataNameString, freqHzList, et11List, et31List, et13List, et33List, ep1SList, ep3SList, ep1LList, ep3LList, ed1List, ed3List
                PhaseCalPersistence.Instance.SaveCalErrorTermsDataToNonVolatile(
                    "ErrorTerms" + this.PortPairName,
                    this.PortPairName,
                    freqHzList,
                    et11List,
                    et31List,
                    et13List,
                    et33List,
                    ep1SList,
                    ep3SList,
                    ep1LList,
                    ep3LList,
                    ed1List,
                    ed3List);
            }
        }

        /// <summary>
        /// Clears the error term lists.
        /// </summary>
        private void ClearErrorTermLists()
        {
            // Setup the error term lists
            if (this.et31List == null)
            {
                // Each list is created on first use and emptied on later calls, which keeps the
                // same instance across calculations.
                this.et31List = new List<FloatComplex>();
            }
            else
            {
                this.et31List.Clear();
            }

            if (this.et33List == null)
            {
                this.et33List = new List<FloatComplex>();
            }
            else
            {
                this.et33List.Clear();
            }

            if (this.et11List == null)
            {
                this.et11List = new List<FloatComplex>();
            }
            else
            {
                this.et11List.Clear();
            }

            if (this.et13List == null)
            {
                this.et13List = new List<FloatComplex>();
            }
            else
            {
                this.et13List.Clear();
            }

            if (this.ep3SList == null)
            {
                this.ep3SList = new List<FloatComplex>();
            }
            else
            {
                this.ep3SList.Clear();
            }

            if (this.ep1SList == null)
            {
                this.ep1SList = new List<FloatComplex>();
            }
            else
            {
                this.ep1SList.Clear();
            }

            if (this.ep3LList == null)
            {
                this.ep3LList = new List<FloatComplex>();
            }
            else
            {
                this.ep3LList.Clear();
            }

            if (this.ep1LList == null)
            {
                this.ep1LList = new List<FloatComplex>();
            }
            else
            {
                this.ep1LList.Clear();
            }

            if (this.ed3List == null)
            {
                this.ed3List = new List<FloatComplex>();
            }
            else
            {
                this.ed3List.Clear();
            }

            if (this.ed1List == null)
            {
                this.ed1List = new List<FloatComplex>();
            }
            else
            {
                this.ed1List.Clear();
            }
        }

        /// <summary>
        /// Gets the trace buffers.
        /// </summary>
        private void GetTraceBuffers()
        {
            // The second argument is the same for all four fetches. Only the receiver selected by
            // the first argument differs.
            this.a3TraceBuffer = GetCalSweepTraceBuffer(ParamDefEnum.UncorrectedA3, ParamDefEnum.UncorrectedSParameter);
            this.a1TraceBuffer = GetCalSweepTraceBuffer(ParamDefEnum.UncorrectedA1, ParamDefEnum.UncorrectedSParameter);
            this.b3TraceBuffer = GetCalSweepTraceBuffer(ParamDefEnum.UncorrectedB3, ParamDefEnum.UncorrectedSParameter);
            this.b1TraceBuffer = GetCalSweepTraceBuffer(ParamDefEnum.UncorrectedB1, ParamDefEnum.UncorrectedSParameter);
        }

        /// <summary>
        /// Gets the trace terms.
        /// </summary>
        /// <param name="calPoint">The cal point.</param>
        private void GetTraceTerms(int calPoint)
        {
            // Only a3's length is checked, and the other three buffers are read at the same index.
            // At a point past the end, the fields keep the previous point's samples, so the last
            // valid sample is reused for later frequencies.
            if (calPoint <= (this.a3TraceBuffer.Count - 1))
            {
                this.a3 = this.a3TraceBuffer[calPoint];
                this.a1 = this.a1TraceBuffer[calPoint];
                this.b3 = this.b3TraceBuffer[calPoint];
                this.b1 = this.b1TraceBuffer[calPoint];
            }
        }
    }
}
