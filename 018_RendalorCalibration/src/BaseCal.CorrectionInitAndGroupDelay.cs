/*
 * Binds the shared S-parameter fields of BaseCal to data buffers held in
 * channelAccessPoint.SparamData, and runs group delay over a trace. The init methods choose which
 * table entries feed the fields from the calibration port, port combination, port count or error
 * model, and later calculations read those fields. The bindings persist between calls: a branch
 * that does not assign a field leaves its earlier binding in place. The group delay overloads
 * gather the point count and frequency list, then hand the buffers to comPerformGD.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using Rendalor;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region Private functions used in quad cal 4 port reframe calculations
        /// <summary>
        /// Each branch uses one fixed table entry per index for the diagonal fields. Index 0 is
        /// EX12, 1 is ET32, 2 is ET34 and 3 is 50, so Sxxp, Syyp and Szzp follow arb1, arb2 and
        /// arb3. Each index pair also has a fixed cross pair: (0,1) is ED3/ET31, (0,2) ET14/ET24,
        /// (1,2) ET41/ET42, (0,3) 44/47, (1,3) 45/48 and (2,3) 46/49. The three-port branches reuse
        /// these, so a new combination should keep both maps.
        /// </summary>
        private void init_Quad_ArbImp(MTEnum.CalPort thisPort)
        {
            // In some cases, the third S-Param data needs to be included.  To make the methods more
            // easy to follow, the order of the functions was not changed, but the equations are change
            // as necessary.  Sxzp and the others are defined here.

            if (thisPort == (MTEnum.CalPort)ED3)
            {
                // Change local buffer assignments based on Arb port flow in 
                // Eq. 6-11 Calibration and Uncertainties Guide
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                // Cross terms go one way each: Sxyp takes the first entry of the pair and Syxp the
                // second. Swapping them transposes the matrix that later arb-indexed code reads.
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED3].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET31].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                // Two-port branches set only arb1 and arb2, in ascending order. arb3 and the
                // Sxz/Syz/Sz* fields keep whatever an earlier call left in them.
                arb1 = 0;
                arb2 = 1;
            }
            else if (thisPort == (MTEnum.CalPort)ET31)
            {
                // Pair (0,2): Syyp takes ET34, the index 2 diagonal, which the two-index branches
                // for (1,2) and (2,3) also use.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET14].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET24].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                arb1 = 0;
                arb2 = 2;
            }
            else if (thisPort == (MTEnum.CalPort)ET32)
            {
                // Pair (0,3) has no named constant for its entries, so it uses raw table indices.
                // 50 is the index 3 diagonal that every branch ending in index 3 uses.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)44].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)47].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                arb1 = 0;
                arb2 = 3;
            }
            else if (thisPort == (MTEnum.CalPort)EX23)
            {
                // Branches with arb1 = 1 start from ET32 rather than EX12. ET32 is the same entry
                // that Syyp gets whenever index 1 is second.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET41].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET42].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                arb1 = 1;
                arb2 = 2;
            }
            else if (thisPort == (MTEnum.CalPort)ED4)
            {
                // Pair (1,3): its cross entries 45/48 come back as Syzp/Szyp in Port124 and as
                // Sxzp/Szxp in Port234.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)45].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)48].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                arb1 = 1;
                arb2 = 3;
            }
            else if (thisPort == (MTEnum.CalPort)EX14)
            {
                // The last pair, (2,3). Its cross entries 46/49 appear in Port134 and Port234.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)46].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)49].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                arb1 = 2;
                arb2 = 3;
            }
            else if (thisPort == MTEnum.CalPort.Port123)
            {
                // Three-port branches fill all nine fields and arb3. For the named combinations
                // each arb value is the port number minus one, e.g. Port123 gives 0, 1, 2.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED3].DataBuffer;
                Sxzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET14].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET31].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                Syzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET41].DataBuffer;
                Szxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET24].DataBuffer;
                Szyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET42].DataBuffer;
                Szzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                arb1 = 0;
                arb2 = 1;
                arb3 = 2;
            }
            else if (thisPort == MTEnum.CalPort.Port124)
            {
                // Port124 is pairs (0,1), (0,3) and (1,3): Sxy/Syx from ED3/ET31, Sxz/Szx from
                // 44/47, Syz/Szy from 45/48.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED3].DataBuffer;
                Sxzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)44].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET31].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                Syzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)45].DataBuffer;
                Szxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)47].DataBuffer;
                Szyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)48].DataBuffer;
                Szzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                 // Any port value that matches no branch changes nothing, so the fields keep their
                 // previous bindings.
                 arb1 = 0; arb2 = 1; arb3 = 3;
            }
            else if (thisPort == MTEnum.CalPort.Port134)
            {
                // Port134 is pairs (0,2), (0,3) and (2,3), with Syyp on ET34 because index 2 is
                // the middle one here.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX12].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET14].DataBuffer;
                Sxzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)44].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET24].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                Syzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)46].DataBuffer;
                Szxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)47].DataBuffer;
                Szyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)49].DataBuffer;
                Szzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                arb1 = 0; arb2 = 2; arb3 = 3;
            }
            else if (thisPort == MTEnum.CalPort.Port234)
            {
                // Port234 shifts every role up one index. The pair (1,2) entries ET41/ET42 become
                // Sxyp/Syxp and (2,3) becomes Syzp/Szyp.
                Sxxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET32].DataBuffer;
                Sxyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET41].DataBuffer;
                Sxzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)45].DataBuffer;
                Syxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET42].DataBuffer;
                Syyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET34].DataBuffer;
                Syzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)46].DataBuffer;
                Szxp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)48].DataBuffer;
                Szyp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)49].DataBuffer;
                Szzp = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)50].DataBuffer;
                arb1 = 1; arb2 = 2; arb3 = 3;
            }
        }
        #endregion


        /// <summary>
        /// The base version does nothing, so calling it on BaseCal leaves every field unchanged. A
        /// derived class must override it to get any quad setup.
        /// </summary>
        protected virtual void init_Quad(MTEnum.CalPort calPort)
        {
            
        }

        #region Private functions
        
        /// <summary>
        /// Binds only the four transmission fields. S12r and S21r share entry 0 and S12c and S21c
        /// share entry 5, while the reflection fields keep their prior bindings.
        /// </summary>
        private void PerformCorrectionMixerInit()
        {
            S12r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)0].DataBuffer;
            S21r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)0].DataBuffer;
            S12c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)5].DataBuffer;
            S21c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)5].DataBuffer;
        }

        /// <summary>
        /// Copies the matching reflection entries of two ports into the S11 and S22 slots. Port
        /// index 0 gives 1/6, index 1 gives 4/9, index 2 gives EP3S/ED4 and index 3 gives EX34/43.
        /// These are the same entries PerformCorrectionInit uses for S11, S22, S33 and S44.
        /// </summary>
        private void PerformCorrectionMixerMatchInit()
        {
            // The case labels are casts of ED3 and the other names, so those must be compile-time
            // constants. There is no default branch: any other m_calPort leaves
            // S11r/S11c/S22r/S22c untouched.
            switch (m_calPort)
            {
                // Index pair (0,1) keeps the ordinary S11 and S22 entries, so this case binds the
                // same buffers PerformCorrectionInit does.
                case (MTEnum.CalPort)ED3:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)1].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)6].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)4].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)9].DataBuffer;
                    break;
                // Index pair (0,2): the second port's S33 entries EP3S/ED4 are moved into the S22
                // slot.
                case (MTEnum.CalPort)ET31:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)1].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)6].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3S].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED4].DataBuffer;
                    break;
                case (MTEnum.CalPort)ET32:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)1].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)6].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX34].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)43].DataBuffer;
                    break;
                // From here the first port is no longer index 0, so S11 itself is redirected:
                // index 1 uses 4/9.
                case (MTEnum.CalPort)EX23:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)4].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)9].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3S].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED4].DataBuffer;
                    break;
                case (MTEnum.CalPort)ED4:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)4].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)9].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX34].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)43].DataBuffer;
                    break;
                // Index pair (2,3): neither slot keeps its usual buffer, with S11 on the S33
                // entries and S22 on the S44 entries.
                case (MTEnum.CalPort)EX14:
                    S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3S].DataBuffer;
                    S11c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED4].DataBuffer;
                    S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX34].DataBuffer;
                    S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)43].DataBuffer;
                    break;
            }
        }

        /// <summary>
        /// Binds raw (r) and c buffers for the full matrix. Two-port binds eight fields; four-port
        /// adds twelve more of each kind for the cross terms and ports 3 and 4.
        /// </summary>
        private void PerformCorrectionInit()
        {
            S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)1].DataBuffer;
            S12r =channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)2].DataBuffer;
            S21r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)3].DataBuffer;
            S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)4].DataBuffer;
            S11c =  channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)6].DataBuffer;
            S12c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)7].DataBuffer; 
            S21c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)8].DataBuffer;  
            S22c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)9].DataBuffer;
            // Any NPorts other than 4 leaves the port 3 and 4 fields on their previous bindings.
            if (NPorts == 4)
            {
                // Rows of the matrix use fixed table entries, so S33r/S33c here (EP3S/ED4) and
                // S44r/S44c (EX34/43) match the entries the mixer match init moves into S11 or
                // S22.
                S13r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)15].DataBuffer;
                S14r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET43].DataBuffer;
                S23r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET23].DataBuffer;
                S24r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET44].DataBuffer;
                S31r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)17].DataBuffer;
                S32r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3L].DataBuffer;
                S33r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3S].DataBuffer;
                S34r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP4L].DataBuffer;
                S41r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP4S].DataBuffer;
                S42r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX14].DataBuffer;
                S43r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX24].DataBuffer;
                S44r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX34].DataBuffer;
                // The c buffers use a separate set of entries from the r buffers in the rows
                // above, ending with raw indices 40 to 43.
                S13c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX31].DataBuffer;
                S14c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX41].DataBuffer;
                S23c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX32].DataBuffer;
                S24c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX42].DataBuffer;
                S31c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX13].DataBuffer;
                S32c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX23].DataBuffer;
                S33c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ED4].DataBuffer;
                S34c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX43].DataBuffer;
                S41c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)40].DataBuffer;
                S42c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)41].DataBuffer;
                S43c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)42].DataBuffer;
                S44c = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)43].DataBuffer;

                // Fetches the calibrator's cal list only when none is held. This happens only in
                // the four-port branch, and a non-empty myCalTypes is never replaced.
                if (myCalTypes.Count == 0)
                {
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                }
            }
        }

        /// <summary>
        /// Binds raw (r) buffers only and sets no c field, so any c binding comes from earlier init
        /// calls.
        /// </summary>
        private void PerformCalDataInInit()
        {
            // New vec error correction stuff
            S11r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)1].DataBuffer;
            // These four are the same entries PerformCorrectionInit uses for its raw fields.
            S12r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)2].DataBuffer;
            S21r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)3].DataBuffer;
            S22r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)4].DataBuffer;
            // As in PerformCorrectionInit, the extra raw fields are bound only for NPorts == 4.
            if (NPorts == 4)
            {
                S13r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)15].DataBuffer;
                S14r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET43].DataBuffer;
                S23r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET23].DataBuffer;
                S24r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)ET44].DataBuffer;
                S31r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)17].DataBuffer;
                S32r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3L].DataBuffer;
                S33r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP3S].DataBuffer;
                S34r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP4L].DataBuffer;
                S41r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EP4S].DataBuffer;
                S42r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX14].DataBuffer;
                S43r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX24].DataBuffer;
                S44r = channelAccessPoint.SparamData[(MTEnum.SparamTableEnum)EX34].DataBuffer;
            }

            // Override cal port to figure out where the mixer is based on 
            // which match switch position is taken.
            if (ErrorModel == (MTEnum.CalType)EX32
                || ErrorModel == (MTEnum.CalType)EX13)
            {
                // Runs after the general binding so its S11/S22 choices override the ones just
                // set. It also rebinds S11c and S22c, which this method otherwise does not touch.
                PerformCorrectionMixerMatchInit();
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Works in place on the trace's InOutData. Results are computed into a copy and then
        /// written back over the range comPerformGD leaves in displayStart and displayStop.
        /// </summary>
        public void PerformGroupDelay(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop)
        {
            // Any failure inside, including a bad trace index, surfaces as a CalException with a
            // fixed message, and the original exception is not attached.
            try
            {
                // Get required information
                List<FloatComplex> myInBuffer = channelAccessPoint.TraceCollection[myTrace].InOutData;
                // The point count given to comPerformGD depends on mode. Digitizer mode uses the
                // display point count and the profiling frequency list instead of the linear sweep
                // display list.
                int myApplicationNumPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    myApplicationNumPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                // Both the group delay point count and its buffer come from the trace's own
                // GroupDelay object, so the calculation depends on per-trace state.
                int myGroupDelayPoints = channelAccessPoint.TraceCollection[myTrace].GroupDelay.GroupDelayPoints;
                List<FloatComplex> myGroupDelayBuffer = channelAccessPoint.TraceCollection[myTrace].GroupDelay.GroupDelayBuffer;
                List<double> myFreqBuffer = channelAccessPoint.LinearFrequencySweep.Frequency.FreqListDisplay;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    myFreqBuffer = channelAccessPoint.GetCProfilingFreqList();
                }
                // The output starts as a full copy of the input. Any point comPerformGD does not
                // write already holds the input value, so the copy-back below never moves stale
                // data.
                List<FloatComplex> myOutBuffer = new List<FloatComplex>(myInBuffer);
                
                // perform calculation
                comPerformGD(myFreqBuffer, myInBuffer, myOutBuffer, myGroupDelayBuffer, myGroupDelayPoints, ref displayStart,
                    ref displayStop, myStart, myStop, myApplicationNumPoints, myTrace);

                // Copy calculated results to final buffer
                for (int i = displayStart; i <= displayStop; i++)
                {
                    // Copies the inclusive range displayStart..displayStop, read after
                    // comPerformGD may have changed both. Points outside that range in InOutData
                    // stay as they were.
                    myInBuffer[i] = myOutBuffer[i];
                }
            }
            catch
            {
                throw (new CalException("BaseCal.PerformGroupDelay: Problem in cal class"));
            }
        }
        
        /// <summary>
        /// This overload takes caller-supplied buffers and does no copy-back. Results stay in
        /// myOutBuffer, and the caller reads them using the updated displayStart and displayStop.
        /// </summary>
        public void PerformGroupDelay(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
        {
            // Failures are rethrown as the same CalException as the other overload, so callers
            // cannot tell the two apart by message.
            try
            {
                // Get required information
                int myApplicationNumPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                // The point count is chosen by mode exactly as in the other overload.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    myApplicationNumPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                // The trace index is still needed here for the group delay settings, even though
                // the data buffers come from the caller.
                int myGroupDelayPoints = channelAccessPoint.TraceCollection[myTrace].GroupDelay.GroupDelayPoints;
                List<FloatComplex> myGroupDelayBuffer = channelAccessPoint.TraceCollection[myTrace].GroupDelay.GroupDelayBuffer;
                List<double> myFreqBuffer = channelAccessPoint.LinearFrequencySweep.Frequency.FreqListDisplay;
                // In digitizer mode the profiling frequency list replaces the linear sweep display
                // list, as in the first overload.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    myFreqBuffer = channelAccessPoint.GetCProfilingFreqList();
                }

                // perform calculation
                comPerformGD(myFreqBuffer, myInBuffer, myOutBuffer, myGroupDelayBuffer, myGroupDelayPoints,
                    ref displayStart, ref displayStop, myStart, myStop, myApplicationNumPoints, myTrace);
            }
            catch
            {
                // The catch has no exception filter, so an error of any type is turned into a
                // CalException.
                throw (new CalException("BaseCal.PerformGroupDelay: Problem in cal class"));
            }
        }
        #endregion
    }
 



}
