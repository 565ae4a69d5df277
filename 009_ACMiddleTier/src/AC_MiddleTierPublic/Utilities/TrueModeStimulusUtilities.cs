/*
 * Turns measurements taken with a paired (differential and common) stimulus into single-ended
 * S-parameters, and prepares the DSP and port-power settings that true-mode stimulus measurements
 * use. The list-based calculators clear their output lists and walk the inputs point by point.
 * Each point goes to a matrix solver that fills a measurement matrix A and a switch-correction
 * matrix M, inverts M with NMath and reads A·M⁻¹ back into ref outputs; a point whose solve throws
 * is recorded as 1 + 0j in every output and reported to the client. Other helpers pick calibration
 * error terms from user, factory or default sources, copy the reference port's power plus the TMS
 * offset onto its partner port, and assemble the DSP measurement configuration. The only shared
 * mutable state is an AutoResetEvent that lets a caller block until the hardware reports
 * calibration status; resetAutoEventToWaitUntilDSPAck must run before waitForDSPAck.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Sweep;
using HardwareAbstraction = AC_MiddleTier.Impl.HardwareAbstraction;
using AC_IntCommonInterfaces;
using Microsoft.Win32.SafeHandles;
using AC_Ham;
using RalleRa;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// A static class, so every member is shared by the whole process and there is no instance
    /// state; the type initializer below runs once, before the first member is used.
    /// </summary>
    public static class TrueModeStimulusUtilities
    {
        #region Fields

        /// <summary>
        /// Public static flag that is false after type initialization. Within this class, only the
        /// static constructor writes it.
        /// </summary>
        public static bool initPhaseOfApplicationDoNotStartPCSchedular = false;
        /// <summary>
        /// Shared between DisplayInfoUtil_HardwareCalStatusEvent, which signals it, and
        /// waitForDSPAck, which blocks on it. Being auto-reset, one signal releases one waiter and
        /// then returns to non-signaled.
        /// </summary>
        static AutoResetEvent CalReceivedEvent;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Static constructor. It sets the flag again and creates the event, so both are ready
        /// before any method of the class runs.
        /// </summary>
        static TrueModeStimulusUtilities()
        {
            initPhaseOfApplicationDoNotStartPCSchedular = false;
            // Created non-signaled, so a wait made before any hardware report blocks instead of
            // passing at once.
            CalReceivedEvent = new AutoResetEvent(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// TMS Cal calculations based on Factory Procedure FP 0-23-2
        /// </summary>

        ///
        /// Matrix mathematic operations can not really be chunked.
        ///
        public static void CalculateDeliveredPhaseAndAmplitude(FloatComplex s11, FloatComplex s21, FloatComplex switchCorrectionTerm,
                                                                FloatComplex ep1S, FloatComplex ep2S, FloatComplex ed1, FloatComplex ed2,
                                                                FloatComplex et11, FloatComplex et21, FloatComplex et22,
                                                                ref float phaseOffsetDeg, ref float amplitudeOffsetdB)
        {

            // Folds the measured S11 and S21 and the error terms into one complex ratio D. The
            // numerator is (1 + ep1S·(s11 − ed1)/et11)·et21 and the denominator is
            // switchCorrectionTerm·(et22 − ep2S·ed2) + s21·ep2S. Only D's angle and magnitude
            // leave the method, through the two ref outputs, and they overwrite whatever the
            // caller held. Example: with ep1S = ep2S = 0 the numerator reduces to et21 and the
            // denominator to switchCorrectionTerm·et22, so D = et21 / (switchCorrectionTerm·et22).
            FloatComplex D = (1f + ep1S * (s11 - ed1) / et11) * et21 / (switchCorrectionTerm * (et22 - ep2S * ed2) + (s21 * ep2S));
            // Atan2 returns D's angle in radians, in (−π, π]. The factor 57.29578 is 180/π, so the
            // stored result is in degrees, within (−180, 180]. Example: D = 0 + 1j gives Atan2(1,
            // 0) = π/2, stored as 90.
            phaseOffsetDeg = 57.29578f * NMathFunctions.Atan2(D.Imag, D.Real);

            // |D|² is formed from the real and imaginary parts, and 10·log10(|D|²) equals
            // 20·log10(|D|) without taking a square root. Example: D = 2 + 0j gives 10·log10(4) ≈
            // 6.02 dB, and D = 1 + 0j gives 0 dB.
            amplitudeOffsetdB = 10 * NMathFunctions.Log10((D.Real * D.Real) + (D.Imag * D.Imag));

        }

        /// <summary>
        /// Runs the two-by-two solver once per sweep point. Point i takes element i of the six
        /// input lists and appends four results to s11List, s21List, s12List and s22List.
        /// listCount, not the input lengths, sets how many points are processed, so every input
        /// list must hold at least listCount entries. A caller that passes existing output lists
        /// reads the results from those same objects.
        /// </summary>
        public static void Calculate2PortSParameters(List<FloatComplex> s11dList, List<FloatComplex> s21dList, List<FloatComplex> s11cList, List<FloatComplex> s21cList,
                                             List<FloatComplex> switchCorrTermdList, List<FloatComplex> switchCorrTermcList, int listCount,
                                             List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s12List, List<FloatComplex> s22List)
        {

            // The per-point inputs and outputs are declared once outside the loop and overwritten
            // on every pass. The outputs go into the solver by ref, so they hold the latest
            // point's results until the next pass replaces them.
            int i = 0;
            FloatComplex s11d = new FloatComplex();
            FloatComplex s21d = new FloatComplex();
            FloatComplex s11c = new FloatComplex();
            FloatComplex s21c = new FloatComplex();
            FloatComplex switchCorrTermd = new FloatComplex();
            FloatComplex switchCorrTermc = new FloatComplex();
            FloatComplex s11 = new FloatComplex();
            FloatComplex s21 = new FloatComplex();
            FloatComplex s12 = new FloatComplex();
            FloatComplex s22 = new FloatComplex();

            // Clearing keeps the caller's list object but drops any earlier run's points. After a
            // complete loop, each output list holds exactly listCount entries.
            if (s11List != null)
            {
                s11List.Clear();
            }
            else
            {
                s11List = new List<FloatComplex>();
            }

            if (s21List != null)
            {
                s21List.Clear();
            }
            else
            {
                s21List = new List<FloatComplex>();
            }

            if (s12List != null)
            {
                s12List.Clear();
            }
            else
            {
                s12List = new List<FloatComplex>();
            }

            if (s22List != null)
            {
                s22List.Clear();
            }
            else
            {
                s22List = new List<FloatComplex>();
            }

            // If listCount is zero or negative, the body never runs and the outputs stay empty
            // after being cleared.
            for (i = 0; i < listCount; i++)
            {

                // A short input list is not padded. HandleListOutOfRange always throws, and since
                // this check is outside the try below, the exception leaves the method with only
                // the earlier points appended. Example: listCount 201 with a 200-element s11dList
                // stops at i = 200, after 200 points are in every output.
                if (i < s11dList.Count)
                    s11d = s11dList[i];
                else
                    HandleListOutOfRange(i, "s11dList");

                if (i < s21dList.Count)
                    s21d = s21dList[i];
                else
                    HandleListOutOfRange(i, "s21dList");

                if (i < s11cList.Count)
                    s11c = s11cList[i];
                else
                    HandleListOutOfRange(i, "s11cList");

                if (i < s21cList.Count)
                    s21c = s21cList[i];
                else
                    HandleListOutOfRange(i, "s21cList");

                if (i < switchCorrTermdList.Count)
                    switchCorrTermd = switchCorrTermdList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermdList");

                if (i < switchCorrTermcList.Count)
                    switchCorrTermc = switchCorrTermcList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermcList");

                // Only the solve is guarded. A failure at one point must not stop the remaining
                // points, so each point is solved and recorded on its own.
                try
                {
                    Calculate2PortSParameters(s11d, s21d, s11c, s21c, switchCorrTermd, switchCorrTermc, ref s11, ref s21, ref s12, ref s22);
                }
                catch
                {
                    // A point whose solve threw is stored as 1 + 0j in all four outputs instead of
                    // being skipped, so index i of every output still means sweep point i.
                    FloatComplex error = new FloatComplex(1, 0);
                    s11 = error;
                    s21 = error;
                    s12 = error;
                    s22 = error;
                    // The message is sent once per failing point. A singular matrix at every point
                    // of a 1001-point sweep therefore sends 1001 messages.
                    SystemControl.Instance.InformClientOfDisplayMessage("2-Port TMS S-Parameter calculation error.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.DISPLAYINFO_ERROR);
                }

                // These appends run whether the solve succeeded or not, which keeps the four
                // output lists the same length and aligned with the input lists.
                s11List.Add(s11);
                s21List.Add(s21);
                s12List.Add(s12);
                s22List.Add(s22);
            }
        }

        /// <summary>
        /// Per-point driver for the sixteen-term solver with two paired stimuli. For each index it
        /// gathers sixteen measured values: receivers 1 to 4 under the first (s?1) and the second
        /// (s?2) stimulus, each as differential and common. It adds two differential/common
        /// switch-correction pairs and appends the sixteen solved S-parameters. FirstPortPair
        /// passes through unchanged and decides how each stimulus is split across result ports.
        /// listCount sets the point count, and every input list must reach it.
        /// </summary>
        public static void Calculate4PortSParameters(MixedModePortPairEnum FirstPortPair,
                                                List<FloatComplex> s11DifferentialList, List<FloatComplex> s11CommonList,
                                                List<FloatComplex> s21DifferentialList, List<FloatComplex> s21CommonList,
                                                List<FloatComplex> s31DifferentialList, List<FloatComplex> s31CommonList,
                                                List<FloatComplex> s41DifferentialList, List<FloatComplex> s41CommonList,
                                                List<FloatComplex> s12DifferentialList, List<FloatComplex> s12CommonList,
                                                List<FloatComplex> s22DifferentialList, List<FloatComplex> s22CommonList,
                                                List<FloatComplex> s32DifferentialList, List<FloatComplex> s32CommonList,
                                                List<FloatComplex> s42DifferentialList, List<FloatComplex> s42CommonList,
                                                List<FloatComplex> switchCorrTermA3A1orA4A1DifferentialList,
                                                List<FloatComplex> switchCorrTermA3A1orA4A1CommonList,
                                                List<FloatComplex> switchCorrTermA4A2orA3A2DifferentialList,
                                                List<FloatComplex> switchCorrTermA4A2orA3A2CommonList,
                                                int listCount,
                                                List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s31List, List<FloatComplex> s41List,
                                                List<FloatComplex> s12List, List<FloatComplex> s22List, List<FloatComplex> s32List, List<FloatComplex> s42List,
                                                List<FloatComplex> s13List, List<FloatComplex> s23List, List<FloatComplex> s33List, List<FloatComplex> s43List,
                                                List<FloatComplex> s14List, List<FloatComplex> s24List, List<FloatComplex> s34List, List<FloatComplex> s44List)
        {
            // Twenty per-point inputs and sixteen per-point outputs are declared once and reused
            // across loop passes; the outputs are filled by ref from the solver.
            int i = 0;
            FloatComplex s11Differential = new FloatComplex();
            FloatComplex s11Common = new FloatComplex();
            FloatComplex s21Differential = new FloatComplex();
            FloatComplex s21Common = new FloatComplex();
            FloatComplex s31Differential = new FloatComplex();
            FloatComplex s31Common = new FloatComplex();
            FloatComplex s41Differential = new FloatComplex();
            FloatComplex s41Common = new FloatComplex();
            FloatComplex s12Differential = new FloatComplex();
            FloatComplex s12Common = new FloatComplex();
            FloatComplex s22Differential = new FloatComplex();
            FloatComplex s22Common = new FloatComplex();
            FloatComplex s32Differential = new FloatComplex();
            FloatComplex s32Common = new FloatComplex();
            FloatComplex s42Differential = new FloatComplex();
            FloatComplex s42Common = new FloatComplex();
            FloatComplex switchCorrTermA3A1OrA4A1Differential = new FloatComplex();
            FloatComplex switchCorrTermA3A1OrA4A1Common = new FloatComplex();
            FloatComplex switchCorrTermA4A2OrA3A2Differential = new FloatComplex();
            FloatComplex switchCorrTermA4A2OrA3A2Common = new FloatComplex();

            FloatComplex s11 = new FloatComplex();
            FloatComplex s21 = new FloatComplex();
            FloatComplex s31 = new FloatComplex();
            FloatComplex s41 = new FloatComplex();
            FloatComplex s12 = new FloatComplex();
            FloatComplex s22 = new FloatComplex();
            FloatComplex s32 = new FloatComplex();
            FloatComplex s42 = new FloatComplex();
            FloatComplex s13 = new FloatComplex();
            FloatComplex s23 = new FloatComplex();
            FloatComplex s33 = new FloatComplex();
            FloatComplex s43 = new FloatComplex();
            FloatComplex s14 = new FloatComplex();
            FloatComplex s24 = new FloatComplex();
            FloatComplex s34 = new FloatComplex();
            FloatComplex s44 = new FloatComplex();

            // The sixteen output lists are cleared exactly as in the two-port driver, so stale
            // points from an earlier call never mix with this call's points.
            if (s11List != null)
            {
                s11List.Clear();
            }
            else
            {
                s11List = new List<FloatComplex>();
            }

            if (s21List != null)
            {
                s21List.Clear();
            }
            else
            {
                s21List = new List<FloatComplex>();
            }

            if (s31List != null)
            {
                s31List.Clear();
            }
            else
            {
                s31List = new List<FloatComplex>();
            }

            if (s41List != null)
            {
                s41List.Clear();
            }
            else
            {
                s41List = new List<FloatComplex>();
            }

            if (s12List != null)
            {
                s12List.Clear();
            }
            else
            {
                s12List = new List<FloatComplex>();
            }

            if (s22List != null)
            {
                s22List.Clear();
            }
            else
            {
                s22List = new List<FloatComplex>();
            }

            if (s32List != null)
            {
                s32List.Clear();
            }
            else
            {
                s32List = new List<FloatComplex>();
            }

            if (s42List != null)
            {
                s42List.Clear();
            }
            else
            {
                s42List = new List<FloatComplex>();
            }

            if (s13List != null)
            {
                s13List.Clear();
            }
            else
            {
                s13List = new List<FloatComplex>();
            }

            if (s23List != null)
            {
                s23List.Clear();
            }
            else
            {
                s23List = new List<FloatComplex>();
            }

            if (s33List != null)
            {
                s33List.Clear();
            }
            else
            {
                s33List = new List<FloatComplex>();
            }

            if (s43List != null)
            {
                s43List.Clear();
            }
            else
            {
                s43List = new List<FloatComplex>();
            }

            if (s14List != null)
            {
                s14List.Clear();
            }
            else
            {
                s14List = new List<FloatComplex>();
            }

            if (s24List != null)
            {
                s24List.Clear();
            }
            else
            {
                s24List = new List<FloatComplex>();
            }

            if (s34List != null)
            {
                s34List.Clear();
            }
            else
            {
                s34List = new List<FloatComplex>();
            }

            if (s44List != null)
            {
                s44List.Clear();
            }
            else
            {
                s44List = new List<FloatComplex>();
            }

            // One pass per sweep point. A non-positive listCount leaves all sixteen outputs empty.
            for (i = 0; i < listCount; i++)
            {

                // Each of the twenty inputs is checked against i before use. The first short list
                // throws through HandleListOutOfRange, outside the try, and ends the call with the
                // points already appended left in the outputs.
                if (i < s11DifferentialList.Count)
                    s11Differential = s11DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s11DifferentialList");

                if (i < s11CommonList.Count)
                    s11Common = s11CommonList[i];
                else
                    HandleListOutOfRange(i, "s11CommonList");

                if (i < s21DifferentialList.Count)
                    s21Differential = s21DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s21DifferentialList");

                if (i < s21CommonList.Count)
                    s21Common = s21CommonList[i];
                else
                    HandleListOutOfRange(i, "s21CommonList");

                if (i < s31DifferentialList.Count)
                    s31Differential = s31DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s31DifferentialList");

                if (i < s31CommonList.Count)
                    s31Common = s31CommonList[i];
                else
                    HandleListOutOfRange(i, "s31CommonList");

                if (i < s41DifferentialList.Count)
                    s41Differential = s41DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s41DifferentialList");

                if (i < s41CommonList.Count)
                    s41Common = s41CommonList[i];
                else
                    HandleListOutOfRange(i, "s41CommonList");

                if (i < s12DifferentialList.Count)
                    s12Differential = s12DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s12DifferentialList");

                if (i < s12CommonList.Count)
                    s12Common = s12CommonList[i];
                else
                    HandleListOutOfRange(i, "s12CommonList");

                if (i < s22DifferentialList.Count)
                    s22Differential = s22DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s22DifferentialList");

                if (i < s22CommonList.Count)
                    s22Common = s22CommonList[i];
                else
                    HandleListOutOfRange(i, "s22CommonList");

                if (i < s32DifferentialList.Count)
                    s32Differential = s32DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s32DifferentialList");

                if (i < s32CommonList.Count)
                    s32Common = s32CommonList[i];
                else
                    HandleListOutOfRange(i, "s32CommonList");

                if (i < s42DifferentialList.Count)
                    s42Differential = s42DifferentialList[i];
                else
                    HandleListOutOfRange(i, "s42DifferentialList");

                if (i < s42CommonList.Count)
                    s42Common = s42CommonList[i];
                else
                    HandleListOutOfRange(i, "s42CommonList");

                // In the solver, each switch-correction pair appears as a divisor (common minus
                // differential). Equal differential and common values at a point make that point's
                // switch-correction matrix singular.
                if (i < switchCorrTermA3A1orA4A1DifferentialList.Count)
                    switchCorrTermA3A1OrA4A1Differential = switchCorrTermA3A1orA4A1DifferentialList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermA3A1orA4A1DifferentialList");

                if (i < switchCorrTermA3A1orA4A1CommonList.Count)
                    switchCorrTermA3A1OrA4A1Common = switchCorrTermA3A1orA4A1CommonList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermA3A1orA4A1CommonList");

                if (i < switchCorrTermA4A2orA3A2DifferentialList.Count)
                    switchCorrTermA4A2OrA3A2Differential = switchCorrTermA4A2orA3A2DifferentialList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermA4A2orA3A2DifferentialList");

                if (i < switchCorrTermA4A2orA3A2CommonList.Count)
                    switchCorrTermA4A2OrA3A2Common = switchCorrTermA4A2orA3A2CommonList[i];
                else
                    HandleListOutOfRange(i, "switchCorrTermA4A2orA3A2CommonList");

                // The solver's VNASystemException for a failed inversion, and any other exception
                // from the call, is absorbed so the remaining points still run.
                try
                {
                    Calculate4PortSParameters(FirstPortPair, s11Differential, s11Common, s21Differential, s21Common,
                                        s31Differential, s31Common, s41Differential, s41Common,
                                        s12Differential, s12Common, s22Differential, s22Common,
                                        s32Differential, s32Common, s42Differential, s42Common,
                                        switchCorrTermA3A1OrA4A1Differential, switchCorrTermA3A1OrA4A1Common,
                                        switchCorrTermA4A2OrA3A2Differential, switchCorrTermA4A2OrA3A2Common,
                                        ref s11, ref s21, ref s31, ref s41, ref s12, ref s22, ref s32, ref s42,
                                        ref s13, ref s23, ref s33, ref s43, ref s14, ref s24, ref s34, ref s44);
                }
                catch
                {
                    // Chained assignment writes the same 1 + 0j sentinel into all sixteen outputs
                    // for this point.
                    FloatComplex error = new FloatComplex(1, 0);
                    s11 = s21 = s31 = s41 = s12 = s22 = s32 = s42 = s13 = s23 = s33 = s43 = s14 = s24 = s34 = s44 = error;
                    SystemControl.Instance.InformClientOfDisplayMessage("4-Port TMS S-Parameter calculation error.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.DISPLAYINFO_ERROR);
                }

                // Sixteen appends in fixed order run after success and failure alike, so each
                // output list gains exactly one entry per processed point.
                s11List.Add(s11);
                s21List.Add(s21);
                s31List.Add(s31);
                s41List.Add(s41);
                s12List.Add(s12);
                s22List.Add(s22);
                s32List.Add(s32);
                s42List.Add(s42);
                s13List.Add(s13);
                s23List.Add(s23);
                s33List.Add(s33);
                s43List.Add(s43);
                s14List.Add(s14);
                s24List.Add(s24);
                s34List.Add(s34);
                s44List.Add(s44);
            }
        }

        /// <summary>
        /// Sixteen-term driver for one paired stimulus plus single-ended columns. Per point it
        /// reads the pair's differential and common values at receivers 1–4, the s12..s42 singleton
        /// column, the s14-or-s13 singleton column and one switch-correction pair. DiffPair decides
        /// the layout in the private solver. For Port1_and_Port3 the pair is split onto ports 1 and
        /// 3, the s12..s42 column is copied into port 2's results and the other singleton into port
        /// 4's. For Port1_and_Port4 the pair goes to ports 1 and 4 and the other singleton to port
        /// 3.
        /// </summary>
        public static void Calc4PortOneDiff_13_31_14_or_41_SESE_Sparam(MixedModePortPairEnum DiffPair,
                                                           List<FloatComplex> s11DiffList, List<FloatComplex> s11ComList,
                                                           List<FloatComplex> s21DiffList, List<FloatComplex> s21ComList,
                                                           List<FloatComplex> s31DiffList, List<FloatComplex> s31ComList,
                                                           List<FloatComplex> s41DiffList, List<FloatComplex> s41ComList,
                                                           List<FloatComplex> s12SingletonList, List<FloatComplex> s22SingletonList,
                                                           List<FloatComplex> s32SingletonList, List<FloatComplex> s42SingletonList,
                                                           List<FloatComplex> s14_or_s13SingletonList, List<FloatComplex> s24_or_s23SingletonList,
                                                           List<FloatComplex> s34_or_s33SingletonList, List<FloatComplex> s44_or_s43SingletonList,
                                                           List<FloatComplex> A3A1_or_A4A1DiffList, List<FloatComplex> A3A1_or_A4A1ComList,
                                                           int listCount,
                                                           List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s31List, List<FloatComplex> s41List,
                                                           List<FloatComplex> s12List, List<FloatComplex> s22List, List<FloatComplex> s32List, List<FloatComplex> s42List,
                                                           List<FloatComplex> s13List, List<FloatComplex> s23List, List<FloatComplex> s33List, List<FloatComplex> s43List,
                                                           List<FloatComplex> s14List, List<FloatComplex> s24List, List<FloatComplex> s34List, List<FloatComplex> s44List)
        {
            int i = 0;
            FloatComplex s11Differential = new FloatComplex();
            FloatComplex s11Common = new FloatComplex();

            FloatComplex s21Differential = new FloatComplex();
            FloatComplex s21Common = new FloatComplex();

            FloatComplex s31Differential = new FloatComplex();
            FloatComplex s31Common = new FloatComplex();

            FloatComplex s41Differential = new FloatComplex();
            FloatComplex s41Common = new FloatComplex();

            FloatComplex s12Singleton = new FloatComplex();
            FloatComplex s22Singleton = new FloatComplex();
            FloatComplex s32Singleton = new FloatComplex();
            FloatComplex s42Singleton = new FloatComplex();

            FloatComplex s14_or_s13Singleton = new FloatComplex();
            FloatComplex s24_or_s23Singleton = new FloatComplex();
            FloatComplex s34_or_s33Singleton = new FloatComplex();
            FloatComplex s44_or_s43Singleton = new FloatComplex();

            FloatComplex A3A1_or_A4A1_Differential = new FloatComplex();
            FloatComplex A3A1_or_A4A1_Common = new FloatComplex();

            FloatComplex s11 = new FloatComplex();
            FloatComplex s21 = new FloatComplex();
            FloatComplex s31 = new FloatComplex();
            FloatComplex s41 = new FloatComplex();
            FloatComplex s12 = new FloatComplex();
            FloatComplex s22 = new FloatComplex();
            FloatComplex s32 = new FloatComplex();
            FloatComplex s42 = new FloatComplex();
            FloatComplex s13 = new FloatComplex();
            FloatComplex s23 = new FloatComplex();
            FloatComplex s33 = new FloatComplex();
            FloatComplex s43 = new FloatComplex();
            FloatComplex s14 = new FloatComplex();
            FloatComplex s24 = new FloatComplex();
            FloatComplex s34 = new FloatComplex();
            FloatComplex s44 = new FloatComplex();

            // The sixteen outputs are cleared first, so each call starts from empty lists.
            if (s11List != null)
            {
                s11List.Clear();
            }
            else
            {
                s11List = new List<FloatComplex>();
            }

            if (s21List != null)
            {
                s21List.Clear();
            }
            else
            {
                s21List = new List<FloatComplex>();
            }

            if (s31List != null)
            {
                s31List.Clear();
            }
            else
            {
                s31List = new List<FloatComplex>();
            }

            if (s41List != null)
            {
                s41List.Clear();
            }
            else
            {
                s41List = new List<FloatComplex>();
            }

            if (s12List != null)
            {
                s12List.Clear();
            }
            else
            {
                s12List = new List<FloatComplex>();
            }

            if (s22List != null)
            {
                s22List.Clear();
            }
            else
            {
                s22List = new List<FloatComplex>();
            }

            if (s32List != null)
            {
                s32List.Clear();
            }
            else
            {
                s32List = new List<FloatComplex>();
            }

            if (s42List != null)
            {
                s42List.Clear();
            }
            else
            {
                s42List = new List<FloatComplex>();
            }

            if (s13List != null)
            {
                s13List.Clear();
            }
            else
            {
                s13List = new List<FloatComplex>();
            }

            if (s23List != null)
            {
                s23List.Clear();
            }
            else
            {
                s23List = new List<FloatComplex>();
            }

            if (s33List != null)
            {
                s33List.Clear();
            }
            else
            {
                s33List = new List<FloatComplex>();
            }

            if (s43List != null)
            {
                s43List.Clear();
            }
            else
            {
                s43List = new List<FloatComplex>();
            }

            if (s14List != null)
            {
                s14List.Clear();
            }
            else
            {
                s14List = new List<FloatComplex>();
            }

            if (s24List != null)
            {
                s24List.Clear();
            }
            else
            {
                s24List = new List<FloatComplex>();
            }

            if (s34List != null)
            {
                s34List.Clear();
            }
            else
            {
                s34List = new List<FloatComplex>();
            }

            if (s44List != null)
            {
                s44List.Clear();
            }
            else
            {
                s44List = new List<FloatComplex>();
            }

            // One pass per point, up to listCount. Every input list must hold at least listCount
            // entries, or HandleListOutOfRange ends the call.
            for (i = 0; i < listCount; i++)
            {

                if (i < s11DiffList.Count)
                    s11Differential = s11DiffList[i];
                else
                    HandleListOutOfRange(i, "s11DiffList");

                if (i < s11ComList.Count)
                    s11Common = s11ComList[i];
                else
                    HandleListOutOfRange(i, "s11ComList");

                if (i < s21DiffList.Count)
                    s21Differential = s21DiffList[i];
                else
                    HandleListOutOfRange(i, "s21DiffList");

                if (i < s21ComList.Count)
                    s21Common = s21ComList[i];
                else
                    HandleListOutOfRange(i, "s21ComList");

                if (i < s31DiffList.Count)
                    s31Differential = s31DiffList[i];
                else
                    HandleListOutOfRange(i, "s31DiffList");

                if (i < s31ComList.Count)
                    s31Common = s31ComList[i];
                else
                    HandleListOutOfRange(i, "s31CommonList");

                if (i < s41DiffList.Count)
                    s41Differential = s41DiffList[i];
                else
                    HandleListOutOfRange(i, "s41DiffList");

                if (i < s41ComList.Count)
                    s41Common = s41ComList[i];
                else
                    HandleListOutOfRange(i, "s41CommonList");

                // The s12..s42 singleton values fill the third measurement column. For
                // Port1_and_Port3 or Port1_and_Port4, the solver returns that column unchanged as
                // s12, s22, s32 and s42.
                if (i < s12SingletonList.Count)
                    s12Singleton = s12SingletonList[i];
                else
                    HandleListOutOfRange(i, "s12SingletonList");

                if (i < s22SingletonList.Count)
                    s22Singleton = s22SingletonList[i];
                else
                    HandleListOutOfRange(i, "s22SingletonList");

                if (i < s32SingletonList.Count)
                    s32Singleton = s32SingletonList[i];
                else
                    HandleListOutOfRange(i, "s32SingletonList");

                if (i < s42SingletonList.Count)
                    s42Singleton = s42SingletonList[i];
                else
                    HandleListOutOfRange(i, "s42SingletonList");

                // The s14-or-s13 values fill the fourth column. With Port1_and_Port3 they come out
                // as s14..s44, and with Port1_and_Port4 as s13..s43.
                if (i < s14_or_s13SingletonList.Count)
                    s14_or_s13Singleton = s14_or_s13SingletonList[i];
                else
                    HandleListOutOfRange(i, "s14_or_s13SingletonList");

                if (i < s24_or_s23SingletonList.Count)
                    s24_or_s23Singleton = s24_or_s23SingletonList[i];
                else
                    HandleListOutOfRange(i, "s24_or_s23SingletonList");

                if (i < s34_or_s33SingletonList.Count)
                    s34_or_s33Singleton = s34_or_s33SingletonList[i];
                else
                    HandleListOutOfRange(i, "s34_or_s33SingletonList");

                if (i < s44_or_s43SingletonList.Count)
                    s44_or_s43Singleton = s44_or_s43SingletonList[i];
                else
                    HandleListOutOfRange(i, "s44_or_s43SingletonList");

                // A single differential/common switch-correction pair serves this layout. The
                // solver divides by its common minus its differential value, so equal values make
                // the point's matrix singular.
                if (i < A3A1_or_A4A1DiffList.Count)
                    A3A1_or_A4A1_Differential = A3A1_or_A4A1DiffList[i];
                else
                    HandleListOutOfRange(i, "A3A1_or_A4A1DiffList");

                if (i < A3A1_or_A4A1ComList.Count)
                    A3A1_or_A4A1_Common = A3A1_or_A4A1ComList[i];
                else
                    HandleListOutOfRange(i, "A3A1_or_A4A1ComList");

                try
                {
                    // Argument order defines matrix position: the diff/common pairs for receivers
                    // 1–4 become columns 0 and 1, and the two singleton groups become columns 2
                    // and 3. Reordering arguments here would move results onto other ports.
                    Calc4PortOneDiff_SESE_Sparam(DiffPair, s11Differential, s11Common, s21Differential, s21Common,
                                        s31Differential, s31Common, s41Differential, s41Common,
                                        s12Singleton, s22Singleton, s32Singleton, s42Singleton, s14_or_s13Singleton,
                                        s24_or_s23Singleton, s34_or_s33Singleton, s44_or_s43Singleton, A3A1_or_A4A1_Differential, A3A1_or_A4A1_Common,
                                        ref s11, ref s21, ref s31, ref s41, ref s12, ref s22, ref s32, ref s42,
                                        ref s13, ref s23, ref s33, ref s43, ref s14, ref s24, ref s34, ref s44);
                }
                catch
                {
                    // A throwing solve writes 1 + 0j into all sixteen outputs for this point.
                    FloatComplex error = new FloatComplex(1, 0);
                    s11 = s21 = s31 = s41 = s12 = s22 = s32 = s42 = s13 = s23 = s33 = s43 = s14 = s24 = s34 = s44 = error;
                    SystemControl.Instance.InformClientOfDisplayMessage("4-Port TMS S-Parameter calculation error.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.DISPLAYINFO_ERROR);
                }
                // The appends run for every point, keeping the sixteen lists index-aligned with
                // the sweep.
                s11List.Add(s11);
                s21List.Add(s21);
                s31List.Add(s31);
                s41List.Add(s41);
                s12List.Add(s12);
                s22List.Add(s22);
                s32List.Add(s32);
                s42List.Add(s42);
                s13List.Add(s13);
                s23List.Add(s23);
                s33List.Add(s33);
                s43List.Add(s43);
                s14List.Add(s14);
                s24List.Add(s24);
                s34List.Add(s34);
                s44List.Add(s44);
            }

        }

        /// <summary>
        /// Counterpart of the driver above for the other paired stimulus (s?2 differential/common
        /// lists). The s11..s41 singletons fill column 2, the s14-or-s13 singletons column 3, and
        /// one A3A2-or-A4A2 switch-correction pair is used. For Port2_and_Port3 or Port3_and_Port2,
        /// port 1's results are the s11 singleton column, the pair is split onto ports 2 and 3, and
        /// port 4 gets the other singleton. Any other DiffPair splits the pair onto ports 2 and 4
        /// and gives port 3 the other singleton.
        /// </summary>
        public static void Calc4PortOneDiff_23_32_24_or_42_SESE_Sparam(MixedModePortPairEnum DiffPair,
                                                           List<FloatComplex> s12DiffList, List<FloatComplex> s12ComList,
                                                           List<FloatComplex> s22DiffList, List<FloatComplex> s22ComList,
                                                           List<FloatComplex> s32DiffList, List<FloatComplex> s32ComList,
                                                           List<FloatComplex> s42DiffList, List<FloatComplex> s42ComList,
                                                           List<FloatComplex> s11SingletonList, List<FloatComplex> s21SingletonList,
                                                           List<FloatComplex> s31SingletonList, List<FloatComplex> s41SingletonList,
                                                           List<FloatComplex> s14_or_s13SingletonList, List<FloatComplex> s24_or_s23SingletonList,
                                                           List<FloatComplex> s34_or_s33SingletonList, List<FloatComplex> s44_or_s43SingletonList,
                                                           List<FloatComplex> A3A2_or_A4A2DiffList, List<FloatComplex> A3A2_or_A4A2ComList,
                                                           int listCount,
                                                           List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s31List, List<FloatComplex> s41List,
                                                           List<FloatComplex> s12List, List<FloatComplex> s22List, List<FloatComplex> s32List, List<FloatComplex> s42List,
                                                           List<FloatComplex> s13List, List<FloatComplex> s23List, List<FloatComplex> s33List, List<FloatComplex> s43List,
                                                           List<FloatComplex> s14List, List<FloatComplex> s24List, List<FloatComplex> s34List, List<FloatComplex> s44List)
        {
            int i = 0;
            FloatComplex s12Differential = new FloatComplex();
            FloatComplex s12Common = new FloatComplex();

            FloatComplex s22Differential = new FloatComplex();
            FloatComplex s22Common = new FloatComplex();

            FloatComplex s32Differential = new FloatComplex();
            FloatComplex s32Common = new FloatComplex();

            FloatComplex s42Differential = new FloatComplex();
            FloatComplex s42Common = new FloatComplex();


            // These locals are loaded from s11SingletonList, s21SingletonList, s31SingletonList
            // and s41SingletonList in that order. Only their position in the solver call matters,
            // not the suffixes in their names.
            FloatComplex s11_or_s21Singleton = new FloatComplex();
            FloatComplex s21_or_s22Singleton = new FloatComplex();
            FloatComplex s31_or_s41Singleton = new FloatComplex();
            FloatComplex s41_or_s31Singleton = new FloatComplex();

            FloatComplex s14_or_s13Singleton = new FloatComplex();
            FloatComplex s24_or_s23Singleton = new FloatComplex();
            FloatComplex s34_or_s33Singleton = new FloatComplex();
            FloatComplex s44_or_s43Singleton = new FloatComplex();

            FloatComplex A3A2_or_A4A2_Differential = new FloatComplex();
            FloatComplex A3A2_or_A4A2_Common = new FloatComplex();

            FloatComplex s11 = new FloatComplex();
            FloatComplex s21 = new FloatComplex();
            FloatComplex s31 = new FloatComplex();
            FloatComplex s41 = new FloatComplex();
            FloatComplex s12 = new FloatComplex();
            FloatComplex s22 = new FloatComplex();
            FloatComplex s32 = new FloatComplex();
            FloatComplex s42 = new FloatComplex();
            FloatComplex s13 = new FloatComplex();
            FloatComplex s23 = new FloatComplex();
            FloatComplex s33 = new FloatComplex();
            FloatComplex s43 = new FloatComplex();
            FloatComplex s14 = new FloatComplex();
            FloatComplex s24 = new FloatComplex();
            FloatComplex s34 = new FloatComplex();
            FloatComplex s44 = new FloatComplex();

            if (s11List != null)
            {
                s11List.Clear();
            }
            else
            {
                s11List = new List<FloatComplex>();
            }

            if (s21List != null)
            {
                s21List.Clear();
            }
            else
            {
                s21List = new List<FloatComplex>();
            }

            if (s31List != null)
            {
                s31List.Clear();
            }
            else
            {
                s31List = new List<FloatComplex>();
            }

            if (s41List != null)
            {
                s41List.Clear();
            }
            else
            {
                s41List = new List<FloatComplex>();
            }

            if (s12List != null)
            {
                s12List.Clear();
            }
            else
            {
                s12List = new List<FloatComplex>();
            }

            if (s22List != null)
            {
                s22List.Clear();
            }
            else
            {
                s22List = new List<FloatComplex>();
            }

            if (s32List != null)
            {
                s32List.Clear();
            }
            else
            {
                s32List = new List<FloatComplex>();
            }

            if (s42List != null)
            {
                s42List.Clear();
            }
            else
            {
                s42List = new List<FloatComplex>();
            }

            if (s13List != null)
            {
                s13List.Clear();
            }
            else
            {
                s13List = new List<FloatComplex>();
            }

            if (s23List != null)
            {
                s23List.Clear();
            }
            else
            {
                s23List = new List<FloatComplex>();
            }

            if (s33List != null)
            {
                s33List.Clear();
            }
            else
            {
                s33List = new List<FloatComplex>();
            }

            if (s43List != null)
            {
                s43List.Clear();
            }
            else
            {
                s43List = new List<FloatComplex>();
            }

            if (s14List != null)
            {
                s14List.Clear();
            }
            else
            {
                s14List = new List<FloatComplex>();
            }

            if (s24List != null)
            {
                s24List.Clear();
            }
            else
            {
                s24List = new List<FloatComplex>();
            }

            if (s34List != null)
            {
                s34List.Clear();
            }
            else
            {
                s34List = new List<FloatComplex>();
            }

            if (s44List != null)
            {
                s44List.Clear();
            }
            else
            {
                s44List = new List<FloatComplex>();
            }

            for (i = 0; i < listCount; i++)
            {

                // Every input is bounds-checked against the current point. A short list throws
                // outside the try, leaving the earlier points in the outputs.
                if (i < s12DiffList.Count)
                    s12Differential = s12DiffList[i];
                else
                    HandleListOutOfRange(i, "s12DiffList");

                if (i < s12ComList.Count)
                    s12Common = s12ComList[i];
                else
                    HandleListOutOfRange(i, "s12ComList");

                if (i < s22DiffList.Count)
                    s22Differential = s22DiffList[i];
                else
                    HandleListOutOfRange(i, "s22DiffList");

                if (i < s22ComList.Count)
                    s22Common = s22ComList[i];
                else
                    HandleListOutOfRange(i, "s22ComList");

                if (i < s32DiffList.Count)
                    s32Differential = s32DiffList[i];
                else
                    HandleListOutOfRange(i, "s32DiffList");

                if (i < s32ComList.Count)
                    s32Common = s32ComList[i];
                else
                    HandleListOutOfRange(i, "s32CommonList");

                if (i < s42DiffList.Count)
                    s42Differential = s42DiffList[i];
                else
                    HandleListOutOfRange(i, "s42DiffList");

                if (i < s42ComList.Count)
                    s42Common = s42ComList[i];
                else
                    HandleListOutOfRange(i, "s42CommonList");

                // The four single-ended values from s11SingletonList..s41SingletonList are read
                // here; they become column 2, which the solver copies into port 1's results.
                if (i < s11SingletonList.Count)
                    s11_or_s21Singleton = s11SingletonList[i];
                else
                    HandleListOutOfRange(i, "s11SingletonList");

                if (i < s21SingletonList.Count)
                    s21_or_s22Singleton = s21SingletonList[i];
                else
                    HandleListOutOfRange(i, "s21SingletonList");

                if (i < s31SingletonList.Count)
                    s31_or_s41Singleton = s31SingletonList[i];
                else
                    HandleListOutOfRange(i, "s31SingletonList");

                if (i < s41SingletonList.Count)
                    s41_or_s31Singleton = s41SingletonList[i];
                else
                    HandleListOutOfRange(i, "s41SingletonList");

                if (i < s14_or_s13SingletonList.Count)
                    s14_or_s13Singleton = s14_or_s13SingletonList[i];
                else
                    HandleListOutOfRange(i, "s14_or_s13SingletonList");

                if (i < s24_or_s23SingletonList.Count)
                    s24_or_s23Singleton = s24_or_s23SingletonList[i];
                else
                    HandleListOutOfRange(i, "s24_or_s23SingletonList");

                if (i < s34_or_s33SingletonList.Count)
                    s34_or_s33Singleton = s34_or_s33SingletonList[i];
                else
                    HandleListOutOfRange(i, "s34_or_s33SingletonList");

                if (i < s44_or_s43SingletonList.Count)
                    s44_or_s43Singleton = s44_or_s43SingletonList[i];
                else
                    HandleListOutOfRange(i, "s44_or_s43SingletonList");

                // One differential/common switch-correction pair per point. Its common minus
                // differential value is the divisor in the solver, so the two must differ.
                if (i < A3A2_or_A4A2DiffList.Count)
                    A3A2_or_A4A2_Differential = A3A2_or_A4A2DiffList[i];
                else
                    HandleListOutOfRange(i, "A3A2_or_A4A2DiffList");

                if (i < A3A2_or_A4A2ComList.Count)
                    A3A2_or_A4A2_Common = A3A2_or_A4A2ComList[i];
                else
                    HandleListOutOfRange(i, "A3A2_or_A4A2ComList");

                try
                {
                    // The solver sees the same column layout as the other sixteen-term driver.
                    // Because these columns hold different measurements, DiffPair must be one of
                    // the port-2 pairings for the results to land on the ports the input names
                    // suggest.
                    Calc4PortOneDiff_SESE_Sparam(DiffPair, s12Differential, s12Common, s22Differential, s22Common,
                                        s32Differential, s32Common, s42Differential, s42Common,
                                        s11_or_s21Singleton, s21_or_s22Singleton, s31_or_s41Singleton, s41_or_s31Singleton, s14_or_s13Singleton,
                                        s24_or_s23Singleton, s34_or_s33Singleton, s44_or_s43Singleton, A3A2_or_A4A2_Differential, A3A2_or_A4A2_Common,
                                        ref s11, ref s21, ref s31, ref s41, ref s12, ref s22, ref s32, ref s42,
                                        ref s13, ref s23, ref s33, ref s43, ref s14, ref s24, ref s34, ref s44);
                }
                catch
                {
                    // On any solver exception, this point's sixteen outputs all become 1 + 0j.
                    FloatComplex error = new FloatComplex(1, 0);
                    s11 = s21 = s31 = s41 = s12 = s22 = s32 = s42 = s13 = s23 = s33 = s43 = s14 = s24 = s34 = s44 = error;
                    SystemControl.Instance.InformClientOfDisplayMessage("4-Port TMS S-Parameter calculation error.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.DISPLAYINFO_ERROR);
                }
                // The appends run after success and after failure, so every output grows by one
                // entry per point.
                s11List.Add(s11);
                s21List.Add(s21);
                s31List.Add(s31);
                s41List.Add(s41);
                s12List.Add(s12);
                s22List.Add(s22);
                s32List.Add(s32);
                s42List.Add(s42);
                s13List.Add(s13);
                s23List.Add(s23);
                s33List.Add(s33);
                s43List.Add(s43);
                s14List.Add(s14);
                s24List.Add(s24);
                s34List.Add(s34);
                s44List.Add(s44);
            }

        }

        /// <summary>
        /// Three-port variant with one paired stimulus and one single-ended port, handed to the
        /// generic three-by-three driver. The switch only decides which output lists receive the
        /// driver's T-indexed results, and it passes the inputs in the same order in both branches.
        /// For Port1_and_Port3, T-index 0, 1, 2 stand for ports 1, 3, 2. For Port2_and_Port3 and
        /// any other value, they stand for ports 2, 3, 1.
        /// </summary>
        public static void Calc4PortMixed_p1_p2_p3_Diff_SE_Sparam(MixedModePortPairEnum DiffPair,
                                                    List<FloatComplex> s11_or_s22DiffList, List<FloatComplex> s11_or_s22ComList,
                                                    List<FloatComplex> s31_or_s32DiffList, List<FloatComplex> s31_or_s32ComList,
                                                    List<FloatComplex> s21_or_s12DiffList, List<FloatComplex> s21_or_s12ComList,
                                                    List<FloatComplex> s12_or_s21SingletonList, List<FloatComplex> s32_or_s31SingletonList,
                                                    List<FloatComplex> s22_or_s11SingletonList,
                                                    List<FloatComplex> A3A1_or_A3A2DiffList, List<FloatComplex> A3A1_or_A3A2ComList,
                                                    int listCount,
                                                    List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s31List,
                                                    List<FloatComplex> s12List, List<FloatComplex> s22List, List<FloatComplex> s32List,
                                                    List<FloatComplex> s13List, List<FloatComplex> s23List, List<FloatComplex> s33List)
        {

            switch (DiffPair)
            {
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    // Output order here: s_T00→s11, s_T01→s13, s_T02→s12, s_T10→s31, s_T11→s33,
                    // s_T12→s32, s_T20→s21, s_T21→s23, s_T22→s22. T-index 0 is port 1, T-index 1
                    // is port 3 and T-index 2 is port 2.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11_or_s22DiffList, s11_or_s22ComList,
                                                    s31_or_s32DiffList, s31_or_s32ComList,
                                                    s21_or_s12DiffList, s21_or_s12ComList,
                                                    s12_or_s21SingletonList, s32_or_s31SingletonList, s22_or_s11SingletonList,
                                                    A3A1_or_A3A2DiffList, A3A1_or_A3A2ComList,
                                                    listCount,
                                                    ref s11List, ref s13List, ref s12List,
                                                    ref s31List, ref s33List, ref s32List,
                                                    ref s21List, ref s23List, ref s22List);
                    break;
                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                default:
                    // Same inputs, but the T-index order becomes port 2, port 3, port 1:
                    // s_T00→s22, s_T01→s23, s_T02→s21, s_T20→s12, s_T22→s11. Every DiffPair
                    // without a case label above also lands here.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11_or_s22DiffList, s11_or_s22ComList,
                                                        s31_or_s32DiffList, s31_or_s32ComList,
                                                        s21_or_s12DiffList, s21_or_s12ComList,
                                                        s12_or_s21SingletonList, s32_or_s31SingletonList, s22_or_s11SingletonList,
                                                        A3A1_or_A3A2DiffList, A3A1_or_A3A2ComList,
                                                        listCount,
                                                        ref s22List, ref s23List, ref s21List,
                                                        ref s32List, ref s33List, ref s31List,
                                                        ref s12List, ref s13List, ref s11List);
                    break;
            }
        }

        /// <summary>
        /// Three-port variant using ports 1, 3 and 4. For Port1_and_Port3 (either order), T-index
        /// 0, 1, 2 map to ports 1, 3, 4. For every other value, including Port1_and_Port4 and
        /// Port2_and_Port3, they map to ports 1, 4, 3. The input lists are passed identically in
        /// both branches.
        /// </summary>
        public static void Calc4PortMixed_p1_p3_p4_Diff_SE_Sparam(MixedModePortPairEnum DiffPair,
                                                    List<FloatComplex> s11DiffList, List<FloatComplex> s11ComList,
                                                    List<FloatComplex> s31_or_s41DiffList, List<FloatComplex> s31_or_s41ComList,
                                                    List<FloatComplex> s41_or_s31DiffList, List<FloatComplex> s41_or_s31ComList,
                                                    List<FloatComplex> s14_or_s13SingletonList, List<FloatComplex> s34_or_s43SingletonList,
                                                    List<FloatComplex> s44_or_s33SingletonList,
                                                    List<FloatComplex> A3A1_or_A4A1DiffList, List<FloatComplex> A3A1_or_A4A1ComList,
                                                    int listCount,
                                                    List<FloatComplex> s11List, List<FloatComplex> s31List, List<FloatComplex> s41List,
                                                    List<FloatComplex> s13List, List<FloatComplex> s33List, List<FloatComplex> s43List,
                                                    List<FloatComplex> s14List, List<FloatComplex> s34List, List<FloatComplex> s44List)
        {

            switch (DiffPair)
            {
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    // Output order: s_T00→s11, s_T01→s13, s_T02→s14, s_T10→s31, s_T11→s33,
                    // s_T12→s34, s_T20→s41, s_T21→s43, s_T22→s44.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11DiffList, s11ComList,
                                                        s31_or_s41DiffList, s31_or_s41ComList,
                                                        s41_or_s31DiffList, s41_or_s31ComList,
                                                        s14_or_s13SingletonList, s34_or_s43SingletonList,
                                                        s44_or_s33SingletonList,
                                                        A3A1_or_A4A1DiffList, A3A1_or_A4A1ComList,
                                                        listCount,
                                                        ref s11List, ref s13List, ref s14List,
                                                        ref s31List, ref s33List, ref s34List,
                                                        ref s41List, ref s43List, ref s44List);
                    break;
                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                default:
                    // Ports 3 and 4 swap roles here: s_T01→s14, s_T02→s13, s_T10→s41, s_T20→s31,
                    // s_T22→s33. The pair is solved onto ports 1 and 4, and the single-ended
                    // column lands on port 3.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11DiffList, s11ComList,
                                                        s31_or_s41DiffList, s31_or_s41ComList,
                                                        s41_or_s31DiffList, s41_or_s31ComList,
                                                        s14_or_s13SingletonList, s34_or_s43SingletonList,
                                                        s44_or_s33SingletonList,
                                                        A3A1_or_A4A1DiffList, A3A1_or_A4A1ComList,
                                                        listCount,
                                                        ref s11List, ref s14List, ref s13List,
                                                        ref s41List, ref s44List, ref s43List,
                                                        ref s31List, ref s34List, ref s33List);
                    break;
            }
        }

        /// <summary>
        /// Three-port variant using ports 1, 2 and 4. For Port1_and_Port4 (either order), T-index
        /// 0, 1, 2 map to ports 1, 4, 2. For Port2_and_Port4 and any other value, they map to ports
        /// 2, 4, 1.
        /// </summary>
        public static void Calc4PortMixed_p1_p2_p4_Diff_SE_Sparam(MixedModePortPairEnum DiffPair,
                                                    List<FloatComplex> s11_or_s22DiffList, List<FloatComplex> s11_or_s22ComList,
                                                    List<FloatComplex> s41_or_s42DiffList, List<FloatComplex> s41_or_s42ComList,
                                                    List<FloatComplex> s21_or_s12DiffList, List<FloatComplex> s21_or_s12ComList,
                                                    List<FloatComplex> s12_or_s21SingletonList, List<FloatComplex> s42_or_s41SingletonList,
                                                    List<FloatComplex> s22_or_s11SingletonList,
                                                    List<FloatComplex> A4A1_or_A4A2DiffList, List<FloatComplex> A4A1_or_A4A2ComList,
                                                    int listCount,
                                                    List<FloatComplex> s11List, List<FloatComplex> s21List, List<FloatComplex> s41List,
                                                    List<FloatComplex> s12List, List<FloatComplex> s22List, List<FloatComplex> s42List,
                                                    List<FloatComplex> s14List, List<FloatComplex> s24List, List<FloatComplex> s44List)
        {

            switch (DiffPair)
            {
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                    // Output order: s_T00→s11, s_T01→s14, s_T02→s12, s_T10→s41, s_T11→s44,
                    // s_T12→s42, s_T20→s21, s_T21→s24, s_T22→s22.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11_or_s22DiffList, s11_or_s22ComList,
                                                    s41_or_s42DiffList, s41_or_s42ComList,
                                                    s21_or_s12DiffList, s21_or_s12ComList,
                                                    s12_or_s21SingletonList, s42_or_s41SingletonList,
                                                    s22_or_s11SingletonList,
                                                    A4A1_or_A4A2DiffList, A4A1_or_A4A2ComList,
                                                    listCount,
                                                    ref s11List, ref s14List, ref s12List,
                                                    ref s41List, ref s44List, ref s42List,
                                                    ref s21List, ref s24List, ref s22List);
                    break;
                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                default:
                    // Ports 1 and 2 swap roles: s_T00→s22, s_T02→s21, s_T10→s42, s_T12→s41,
                    // s_T20→s12, s_T22→s11. The pair is solved onto ports 2 and 4, and the
                    // single-ended column lands on port 1.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s11_or_s22DiffList, s11_or_s22ComList,
                                                        s41_or_s42DiffList, s41_or_s42ComList,
                                                        s21_or_s12DiffList, s21_or_s12ComList,
                                                        s12_or_s21SingletonList, s42_or_s41SingletonList,
                                                        s22_or_s11SingletonList,
                                                        A4A1_or_A4A2DiffList, A4A1_or_A4A2ComList,
                                                        listCount,
                                                        ref s22List, ref s24List, ref s21List,
                                                        ref s42List, ref s44List, ref s41List,
                                                        ref s12List, ref s14List, ref s11List);
                    break;
            }
        }

        /// <summary>
        /// Three-port variant using ports 2, 3 and 4. For Port2_and_Port3 (either order), T-index
        /// 0, 1, 2 map to ports 2, 3, 4. For any other value, including Port1_and_Port4, they map
        /// to ports 2, 4, 3.
        /// </summary>
        public static void Calc4PortMixed_p2_p3_p4_Diff_SE_Sparam(MixedModePortPairEnum DiffPair,
                                                    List<FloatComplex> s22DiffList, List<FloatComplex> s22ComList,
                                                    List<FloatComplex> s32_or_s42DiffList, List<FloatComplex> s32_or_s42ComList,
                                                    List<FloatComplex> s42_or_s32DiffList, List<FloatComplex> s42_or_s32ComList,
                                                    List<FloatComplex> s24_or_s23SingletonList, List<FloatComplex> s34_or_s43SingletonList,
                                                    List<FloatComplex> s44_or_s33SingletonList,
                                                    List<FloatComplex> A3A2_or_A4A2DiffList, List<FloatComplex> A3A2_or_A4A2ComList,
                                                    int listCount,
                                                    List<FloatComplex> s22List, List<FloatComplex> s32List, List<FloatComplex> s42List,
                                                    List<FloatComplex> s23List, List<FloatComplex> s33List, List<FloatComplex> s43List,
                                                    List<FloatComplex> s24List, List<FloatComplex> s34List, List<FloatComplex> s44List)
        {

            switch (DiffPair)
            {
                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                    // Output order: s_T00→s22, s_T01→s23, s_T02→s24, s_T10→s32, s_T11→s33,
                    // s_T12→s34, s_T20→s42, s_T21→s43, s_T22→s44.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s22DiffList, s22ComList,
                                                    s32_or_s42DiffList, s32_or_s42ComList,
                                                    s42_or_s32DiffList, s42_or_s32ComList,
                                                    s24_or_s23SingletonList, s34_or_s43SingletonList,
                                                    s44_or_s33SingletonList,
                                                    A3A2_or_A4A2DiffList, A3A2_or_A4A2ComList,
                                                    listCount,
                                                    ref s22List, ref s23List, ref s24List,
                                                    ref s32List, ref s33List, ref s34List,
                                                    ref s42List, ref s43List, ref s44List);
                    break;
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                default:
                    // Ports 3 and 4 swap roles: s_T01→s24, s_T02→s23, s_T10→s42, s_T20→s32,
                    // s_T22→s33.
                    Handle4PortMixedPorts_Diff_SE_Sparam(s22DiffList, s22ComList,
                                                        s32_or_s42DiffList, s32_or_s42ComList,
                                                        s42_or_s32DiffList, s42_or_s32ComList,
                                                        s24_or_s23SingletonList, s34_or_s43SingletonList,
                                                        s44_or_s33SingletonList,
                                                        A3A2_or_A4A2DiffList, A3A2_or_A4A2ComList,
                                                        listCount,
                                                        ref s22List, ref s24List, ref s23List,
                                                        ref s42List, ref s44List, ref s43List,
                                                        ref s32List, ref s34List, ref s33List);
                    break;
            }
        }

        #region Private Methods

        /// <summary>
        /// Calculates the 3-port TMS S-parameters for each point of the given lists.
        /// </summary>
        // These generic lists should NOT be converted to marshalled form.
        // The marshalling code causes a large performance drop.
        private static void Handle4PortMixedPorts_Diff_SE_Sparam(List<FloatComplex> s_T00DiffList, List<FloatComplex> s_T01ComList,
                                                                List<FloatComplex> s_T10DiffList, List<FloatComplex> s_T11ComList,
                                                                List<FloatComplex> s_T20DiffList, List<FloatComplex> s_T21ComList,
                                                                List<FloatComplex> s_T02SingletonList, List<FloatComplex> s_T12SingletonList,
                                                                List<FloatComplex> s_T22SingletonList,
                                                                List<FloatComplex> AxAyDiffList, List<FloatComplex> AxAyComList,
                                                                int listCount,
                                                                ref List<FloatComplex> s_T00List, ref List<FloatComplex> s_T01List, ref List<FloatComplex> s_T02List,
                                                                ref List<FloatComplex> s_T10List, ref List<FloatComplex> s_T11List, ref List<FloatComplex> s_T12List,
                                                                ref List<FloatComplex> s_T20List, ref List<FloatComplex> s_T21List, ref List<FloatComplex> s_T22List)
        {
            // Generic three-by-three driver. T-index 0, 1, 2 are port slots whose real port
            // numbers depend only on which lists the caller passes in each position. Per point it
            // reads the differential and common values for the three rows, the three single-ended
            // values and one switch-correction pair, solves, and appends nine results. Output
            // lists are ref parameters, so a null one can be replaced by a new list through the
            // reference.
            int i = 0;
            FloatComplex s_T00Differential = new FloatComplex();
            FloatComplex s_T01Common = new FloatComplex();

            FloatComplex s_T10Differential = new FloatComplex();
            FloatComplex s_T11Common = new FloatComplex();

            FloatComplex s_T20Differential = new FloatComplex();
            FloatComplex s_T21Common = new FloatComplex();

            FloatComplex s_T02Singleton = new FloatComplex();
            FloatComplex s_T12Singleton = new FloatComplex();
            FloatComplex s_T22Singleton = new FloatComplex();

            FloatComplex AxAy_Differential = new FloatComplex();
            FloatComplex AxAy_Common = new FloatComplex();

            FloatComplex s_T00 = new FloatComplex();
            FloatComplex s_T01 = new FloatComplex();
            FloatComplex s_T02 = new FloatComplex();
            FloatComplex s_T10 = new FloatComplex();
            FloatComplex s_T11 = new FloatComplex();
            FloatComplex s_T12 = new FloatComplex();
            FloatComplex s_T20 = new FloatComplex();
            FloatComplex s_T21 = new FloatComplex();
            FloatComplex s_T22 = new FloatComplex();

            // The nine outputs are cleared, so the lists the caller passed end up holding only
            // this call's points.
            if (s_T00List != null)
            {
                s_T00List.Clear();
            }
            else
            {
                s_T00List = new List<FloatComplex>();
            }

            if (s_T01List != null)
            {
                s_T01List.Clear();
            }
            else
            {
                s_T01List = new List<FloatComplex>();
            }

            if (s_T02List != null)
            {
                s_T02List.Clear();
            }
            else
            {
                s_T02List = new List<FloatComplex>();
            }

            if (s_T10List != null)
            {
                s_T10List.Clear();
            }
            else
            {
                s_T10List = new List<FloatComplex>();
            }

            if (s_T11List != null)
            {
                s_T11List.Clear();
            }
            else
            {
                s_T11List = new List<FloatComplex>();
            }

            if (s_T12List != null)
            {
                s_T12List.Clear();
            }
            else
            {
                s_T12List = new List<FloatComplex>();
            }

            if (s_T20List != null)
            {
                s_T20List.Clear();
            }
            else
            {
                s_T20List = new List<FloatComplex>();
            }

            if (s_T21List != null)
            {
                s_T21List.Clear();
            }
            else
            {
                s_T21List = new List<FloatComplex>();
            }

            if (s_T22List != null)
            {
                s_T22List.Clear();
            }
            else
            {
                s_T22List = new List<FloatComplex>();
            }

            // One pass per point. listCount alone decides the count, so all eleven input lists
            // must be at least that long.
            for (i = 0; i < listCount; i++)
            {

                // Bounds checks run outside the try. A short list throws
                // VNAArgumentOutOfRangeException out of this method and through the public wrapper
                // that called it.
                if (i < s_T00DiffList.Count)
                    s_T00Differential = s_T00DiffList[i];
                else
                    HandleListOutOfRange(i, "s_T00DiffList");

                if (i < s_T01ComList.Count)
                    s_T01Common = s_T01ComList[i];
                else
                    HandleListOutOfRange(i, "s_T01ComList");

                if (i < s_T10DiffList.Count)
                    s_T10Differential = s_T10DiffList[i];
                else
                    HandleListOutOfRange(i, "s_T10DiffList");

                if (i < s_T11ComList.Count)
                    s_T11Common = s_T11ComList[i];
                else
                    HandleListOutOfRange(i, "s_T11ComList");

                if (i < s_T20DiffList.Count)
                    s_T20Differential = s_T20DiffList[i];
                else
                    HandleListOutOfRange(i, "s_T20DiffList");

                if (i < s_T21ComList.Count)
                    s_T21Common = s_T21ComList[i];
                else
                    HandleListOutOfRange(i, "s_T21ComList");

                if (i < s_T02SingletonList.Count)
                    s_T02Singleton = s_T02SingletonList[i];
                else
                    HandleListOutOfRange(i, "s_T02SingletonList");

                if (i < s_T12SingletonList.Count)
                    s_T12Singleton = s_T12SingletonList[i];
                else
                    HandleListOutOfRange(i, "s_T12SingletonList");

                if (i < s_T22SingletonList.Count)
                    s_T22Singleton = s_T22SingletonList[i];
                else
                    HandleListOutOfRange(i, "s_T22SingletonList");

                if (i < AxAyDiffList.Count)
                    AxAy_Differential = AxAyDiffList[i];
                else
                    HandleListOutOfRange(i, "AxAyDiffList");

                if (i < AxAyComList.Count)
                    AxAy_Common = AxAyComList[i];
                else
                    HandleListOutOfRange(i, "AxAyComList");

                try
                {
                    // Any exception from the three-by-three solver, including its rethrown
                    // inversion failure, is caught below, so one bad point does not stop the
                    // sweep.
                    Calc4PortOneDiff_SE_Sparam(s_T00Differential, s_T01Common, s_T10Differential, s_T11Common,
                                      s_T20Differential, s_T21Common, s_T02Singleton, s_T12Singleton,
                                      s_T22Singleton, AxAy_Differential, AxAy_Common, ref s_T00,
                                      ref s_T01, ref s_T02, ref s_T10, ref s_T11, ref s_T12,
                                      ref s_T20, ref s_T21, ref s_T22);
                }
                catch
                {
                    // The same 1 + 0j sentinel is written to all nine outputs of a failed point.
                    FloatComplex error = new FloatComplex(1, 0);
                    s_T00 = s_T01 = s_T02 = error;
                    s_T10 = s_T11 = s_T12 = error;
                    s_T20 = s_T21 = s_T22 = error;
                    SystemControl.Instance.InformClientOfDisplayMessage("3-Port TMS S-Parameter calculation error.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.DISPLAYINFO_ERROR);
                }

                // The nine appends run for every processed point, so the outputs stay aligned with
                // the sweep index.
                s_T00List.Add(s_T00);
                s_T01List.Add(s_T01);
                s_T02List.Add(s_T02);
                s_T10List.Add(s_T10);
                s_T11List.Add(s_T11);
                s_T12List.Add(s_T12);
                s_T20List.Add(s_T20);
                s_T21List.Add(s_T21);
                s_T22List.Add(s_T22);
            }
        }

        /// <summary>
        /// Always throws, so the code after each caller's else branch never runs with a value from
        /// an earlier point. The exception carries parameterName, the name of the short list, as
        /// its parameter argument.
        /// </summary>
        private static void HandleListOutOfRange(int listIndex, string parameterName)
        {
            throw new VNAArgumentOutOfRangeException(ExceptionEnum.DIC_ARGUMENT_OUT_OF_RANGE_EXCEPTION, "Unexpected end of list in Calculate2PortSParameters in TrueModeStimulusCalculations", parameterName);
        }

        /// <summary>
        /// Solves S·M = A for the two-port S-matrix. A holds the measurements with differential in
        /// column 0 and common in column 1, and M = [[1, 1], [switchCorrTermd, switchCorrTermc]].
        /// Written out per row i, S = A·M⁻¹ gives S[i,1] = (A[i,1] − A[i,0]) / (c − d) and S[i,0] =
        /// A[i,0] − d·S[i,1], so M is singular exactly when c equals d.
        /// </summary>
        public static void Calculate2PortSParameters(FloatComplex s11d, FloatComplex s21d, FloatComplex s11c, FloatComplex s21c,
                                             FloatComplex switchCorrTermd, FloatComplex switchCorrTermc, ref FloatComplex s11, ref FloatComplex s21, ref FloatComplex s12, ref FloatComplex s22)
        {

            FloatComplexMatrix AMat = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix SwitchCorrMat = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix SwitchCorrInv = new FloatComplexMatrix(2, 2);
            FloatComplexMatrix results = new FloatComplexMatrix(2, 2);

            // Row 0 of A comes from the s11 inputs and row 1 from the s21 inputs; column 0 is the
            // differential stimulus and column 1 the common stimulus.
            AMat[0, 0] = s11d;
            AMat[0, 1] = s11c;
            AMat[1, 0] = s21d;
            AMat[1, 1] = s21c;

            // A top row of ones over a row of switch terms gives det(M) = c − d. Example: d = −1
            // and c = 1 give det 2 and M⁻¹ = [[0.5, −0.5], [0.5, 0.5]].
            SwitchCorrMat[0, 0] = new FloatComplex(1, 0);
            SwitchCorrMat[0, 1] = new FloatComplex(1, 0);
            SwitchCorrMat[1, 0] = switchCorrTermd;
            SwitchCorrMat[1, 1] = switchCorrTermc;

            try
            {
                // An NMathException from the inversion is rethrown below as VNASystemException
                // with the NMath exception text appended. The list driver catches that and stores
                // the 1 + 0j sentinel.
                SwitchCorrInv = NMathFunctions.Inverse(SwitchCorrMat);
            }
            catch (NMathException ex)
            {
                throw new VNASystemException(ExceptionEnum.DIC_ARGUMENT_OUT_OF_RANGE_EXCEPTION,
                            "Invalid argument to matrix inverse function in Calculate2PortSParameters in TrueModeStimulusCalculations",
                            "Switch Correction Term matrix can't be inverted: " + ex);
            }

            // Worked example with the M⁻¹ above. Row 0 of A = [0.5, 0.1] gives s11 = 0.5·0.5 +
            // 0.1·0.5 = 0.3 and s12 = 0.5·(−0.5) + 0.1·0.5 = −0.2. Row 1 = [0.2, 0.4] gives s21 =
            // 0.3 and s22 = 0.1.
            results = NMathFunctions.Product(AMat, SwitchCorrInv);

            // results[row, column] is read as S(row+1)(column+1), so [0,1] is s12 and [1,0] is
            // s21. Swapping the two lines would transpose the transmission terms.
            s11 = results[0, 0];
            s12 = results[0, 1];
            s21 = results[1, 0];
            s22 = results[1, 1];
        }

        /// <summary>
        /// Four-by-four form of the same S = A·M⁻¹ solve. A's rows are receivers 1–4, and its
        /// columns are the first stimulus (differential, common) followed by the second stimulus
        /// (differential, common). M's first two rows are [1,1,0,0] and [0,0,1,1], and the two rows
        /// below hold the switch-correction pairs. Which of those rows each pair sits in, chosen by
        /// FirstPortPair, decides which result ports each stimulus is split into.
        /// </summary>
        public static void Calculate4PortSParameters(MixedModePortPairEnum FirstPortPair, FloatComplex s11Differential, FloatComplex s11Common, FloatComplex s21Differential, FloatComplex s21Common,
                                             FloatComplex s31Differential, FloatComplex s31Common, FloatComplex s41Differential, FloatComplex s41Common,
                                             FloatComplex s12Differential, FloatComplex s12Common, FloatComplex s22Differential, FloatComplex s22Common,
                                             FloatComplex s32Differential, FloatComplex s32Common, FloatComplex s42Differential, FloatComplex s42Common,
                                              FloatComplex switchCorrTermA3A1OrA4A1Differential, FloatComplex switchCorrTermA3A1OrA4A1Common,
                                              FloatComplex switchCorrTermA4A2OrA3A2Differential, FloatComplex switchCorrTermA4A2OrA3A2Common,
                                              ref FloatComplex s11, ref FloatComplex s21, ref FloatComplex s31, ref FloatComplex s41,
                                              ref FloatComplex s12, ref FloatComplex s22, ref FloatComplex s32, ref FloatComplex s42,
                                              ref FloatComplex s13, ref FloatComplex s23, ref FloatComplex s33, ref FloatComplex s43,
                                              ref FloatComplex s14, ref FloatComplex s24, ref FloatComplex s34, ref FloatComplex s44)
        {

            FloatComplexMatrix AMat = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix SwitchCorrMat = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix SwitchCorrInv = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix results = new FloatComplexMatrix(4, 4);

            // Columns 0–1 take the s?1 differential/common values and columns 2–3 the s?2 values;
            // row r is receiver r+1.
            AMat[0, 0] = s11Differential;
            AMat[0, 1] = s11Common;
            AMat[0, 2] = s12Differential;
            AMat[0, 3] = s12Common;
            AMat[1, 0] = s21Differential;
            AMat[1, 1] = s21Common;
            AMat[1, 2] = s22Differential;
            AMat[1, 3] = s22Common;
            AMat[2, 0] = s31Differential;
            AMat[2, 1] = s31Common;
            AMat[2, 2] = s32Differential;
            AMat[2, 3] = s32Common;
            AMat[3, 0] = s41Differential;
            AMat[3, 1] = s41Common;
            AMat[3, 2] = s42Differential;
            AMat[3, 3] = s42Common;

            FloatComplex zer00, zer01, zer10, zer11, tmp00, tmp01, tmp10, tmp11, fir00, fir01, fir10, fir11, sec00, sec01, sec10, sec11;
            // The Port1/Port3 and Port2/Port4 pairs, in either order, put the first stimulus's
            // terms in row 2 and the second's in row 3. Every other value, including
            // Port1_and_Port2, Port2_and_Port3 and Port4_and_Port1, swaps those two rows.
            switch (FirstPortPair)
            {
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                    // In this layout, stimulus one is split onto result ports 1 and 3 and stimulus
                    // two onto ports 2 and 4. For result row r: S[r,2] = (A[r,1] − A[r,0]) /
                    // (fir01 − fir00), S[r,0] = A[r,0] − fir00·S[r,2], S[r,3] = (A[r,3] − A[r,2])
                    // / (sec11 − sec10), and S[r,1] = A[r,2] − sec10·S[r,3].
                    zer00 = new FloatComplex(1, 0);
                    zer01 = new FloatComplex(1, 0);
                    zer10 = new FloatComplex(0, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(0, 0);
                    tmp01 = new FloatComplex(0, 0);
                    tmp10 = new FloatComplex(1, 0);
                    tmp11 = new FloatComplex(1, 0);
                    fir00 = switchCorrTermA3A1OrA4A1Differential;
                    fir01 = switchCorrTermA3A1OrA4A1Common;
                    fir10 = new FloatComplex(0, 0);
                    fir11 = new FloatComplex(0, 0);
                    sec00 = new FloatComplex(0, 0);
                    sec01 = new FloatComplex(0, 0);
                    sec10 = switchCorrTermA4A2OrA3A2Differential;
                    sec11 = switchCorrTermA4A2OrA3A2Common;
                    break;

                case MixedModePortPairEnum.Port1_and_Port2:
                case MixedModePortPairEnum.Port4_and_Port1:
                case MixedModePortPairEnum.Port2_and_Port1:
                case MixedModePortPairEnum.Port2_and_Port3:
                default:
                    // Here row 2 holds the second stimulus's terms and row 3 the first's, so
                    // stimulus one is split onto ports 1 and 4 and stimulus two onto ports 2 and
                    // 3. For result row r: S[r,3] = (A[r,1] − A[r,0]) / (sec01 − sec00), S[r,0] =
                    // A[r,0] − sec00·S[r,3], S[r,2] = (A[r,3] − A[r,2]) / (fir11 − fir10), and
                    // S[r,1] = A[r,2] − fir10·S[r,2].
                    zer00 = new FloatComplex(1, 0);
                    zer01 = new FloatComplex(1, 0);
                    zer10 = new FloatComplex(0, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(0, 0);
                    tmp01 = new FloatComplex(0, 0);
                    tmp10 = new FloatComplex(1, 0);
                    tmp11 = new FloatComplex(1, 0);
                    fir00 = new FloatComplex(0, 0);
                    fir01 = new FloatComplex(0, 0);
                    fir10 = switchCorrTermA4A2OrA3A2Differential;
                    fir11 = switchCorrTermA4A2OrA3A2Common;
                    sec00 = switchCorrTermA3A1OrA4A1Differential;
                    sec01 = switchCorrTermA3A1OrA4A1Common;
                    sec10 = new FloatComplex(0, 0);
                    sec11 = new FloatComplex(0, 0);
                    break;
            }

            // The zer, tmp, fir and sec prefixes are rows 0–3 of M, and the two-digit suffixes 00,
            // 01, 10, 11 are columns 0–3.
            SwitchCorrMat[0, 0] = zer00;
            SwitchCorrMat[0, 1] = zer01;
            SwitchCorrMat[0, 2] = zer10;
            SwitchCorrMat[0, 3] = zer11;
            SwitchCorrMat[1, 0] = tmp00;
            SwitchCorrMat[1, 1] = tmp01;
            SwitchCorrMat[1, 2] = tmp10;
            SwitchCorrMat[1, 3] = tmp11;
            SwitchCorrMat[2, 0] = fir00;
            SwitchCorrMat[2, 1] = fir01;
            SwitchCorrMat[2, 2] = fir10;
            SwitchCorrMat[2, 3] = fir11;
            SwitchCorrMat[3, 0] = sec00;
            SwitchCorrMat[3, 1] = sec01;
            SwitchCorrMat[3, 2] = sec10;
            SwitchCorrMat[3, 3] = sec11;

            try
            {
                // M is singular when either pair's common term equals its differential term. An
                // NMathException here is rethrown as VNASystemException.
                SwitchCorrInv = NMathFunctions.Inverse(SwitchCorrMat);
            }
            catch (NMathException ex)
            {
                throw new VNASystemException(ExceptionEnum.DIC_ARGUMENT_OUT_OF_RANGE_EXCEPTION,
                            "Invalid argument to matrix inverse function in Calculate4PortSParameters in TrueModeStimulusUtilities",
                            "Switch Correction Term matrix can't be inverted: " + ex);
            }

            // One matrix product gives all sixteen results at once.
            results = NMathFunctions.Product(AMat, SwitchCorrInv);

            // As in the two-port solver, results[row, column] maps to S(row+1)(column+1), so [0,1]
            // is s12 and [1,0] is s21.
            s11 = results[0, 0];
            s12 = results[0, 1];
            s13 = results[0, 2];
            s14 = results[0, 3];
            s21 = results[1, 0];
            s22 = results[1, 1];
            s23 = results[1, 2];
            s24 = results[1, 3];
            s31 = results[2, 0];
            s32 = results[2, 1];
            s33 = results[2, 2];
            s34 = results[2, 3];
            s41 = results[3, 0];
            s42 = results[3, 1];
            s43 = results[3, 2];
            s44 = results[3, 3];
        }

        /// <summary>
        /// Sixteen-term solve for one paired stimulus plus two single-ended stimuli. A's columns
        /// are the pair's differential and common values, then two single-ended columns. M places
        /// [1,1,0,0] in the row of one port of the pair and [AxAyd, AxAyc, 0, 0] in the row of the
        /// other. The two remaining ports' rows are unit rows picking column 2 and column 3, so
        /// those single-ended columns pass straight through as the results for those ports.
        /// </summary>
        private static void Calc4PortOneDiff_SESE_Sparam(MixedModePortPairEnum DiffPair,
                                            FloatComplex s_T00d, FloatComplex s_T01c, FloatComplex s_T10d, FloatComplex s_T11c,
                                            FloatComplex s_T20d, FloatComplex s_T21c, FloatComplex s_T30d, FloatComplex s_T31c,
                                            FloatComplex s_T02se, FloatComplex s_T12se, FloatComplex s_T22se, FloatComplex s_T32se,
                                            FloatComplex s_T03se, FloatComplex s_T13se, FloatComplex s_T23se, FloatComplex s_T33se,
                                            FloatComplex AxAyd, FloatComplex AxAyc,
                                            ref FloatComplex s11, ref FloatComplex s21, ref FloatComplex s31, ref FloatComplex s41,
                                            ref FloatComplex s12, ref FloatComplex s22, ref FloatComplex s32, ref FloatComplex s42,
                                            ref FloatComplex s13, ref FloatComplex s23, ref FloatComplex s33, ref FloatComplex s43,
                                            ref FloatComplex s14, ref FloatComplex s24, ref FloatComplex s34, ref FloatComplex s44)
        {
            FloatComplexMatrix AMat = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix SwitchCorrMat = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix SwitchCorrInv = new FloatComplexMatrix(4, 4);
            FloatComplexMatrix results = new FloatComplexMatrix(4, 4);


            // Rows are receivers 1–4. Columns 0 and 1 are the pair's differential and common
            // values, and columns 2 and 3 the two single-ended stimulus columns.
            AMat[0, 0] = s_T00d;
            AMat[0, 1] = s_T01c;
            AMat[0, 2] = s_T02se;
            AMat[0, 3] = s_T03se;
            AMat[1, 0] = s_T10d;
            AMat[1, 1] = s_T11c;
            AMat[1, 2] = s_T12se;
            AMat[1, 3] = s_T13se;
            AMat[2, 0] = s_T20d;
            AMat[2, 1] = s_T21c;
            AMat[2, 2] = s_T22se;
            AMat[2, 3] = s_T23se;
            AMat[3, 0] = s_T30d;
            AMat[3, 1] = s_T31c;
            AMat[3, 2] = s_T32se;
            AMat[3, 3] = s_T33se;

            FloatComplex zer00, zer01, zer10, zer11, tmp00, tmp01, tmp10, tmp11, fir00, fir01, fir10, fir11, sec00, sec01, sec10, sec11;
            // Only DiffPair chooses the layout. Port2_and_Port4 has no case label and falls into
            // the default, which has the same layout as Port4_and_Port2.
            switch (DiffPair)
            {
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    // Port 1 and 3 pair. M's rows are [1,1,0,0], [0,0,1,0], [AxAyd,AxAyc,0,0] and
                    // [0,0,0,1], so port 2's results equal A column 2 and port 4's equal A column
                    // 3. Per row r, S[r,2] = (A[r,1] − A[r,0]) / (AxAyc − AxAyd) and S[r,0] =
                    // A[r,0] − AxAyd·S[r,2]. Example: AxAyd = −1, AxAyc = 1, A[r,0] = 0.6 and
                    // A[r,1] = 0.2 give S[r,2] = −0.2 and S[r,0] = 0.4.
                    zer00 = new FloatComplex(1, 0);
                    zer01 = new FloatComplex(1, 0);
                    zer10 = new FloatComplex(0, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(0, 0);
                    tmp01 = new FloatComplex(0, 0);
                    tmp10 = new FloatComplex(1, 0);
                    tmp11 = new FloatComplex(0, 0);
                    fir00 = AxAyd;      // from Factory Calc.
                    fir01 = AxAyc;
                    fir10 = new FloatComplex(0, 0);
                    fir11 = new FloatComplex(0, 0);
                    sec00 = new FloatComplex(0, 0);
                    sec01 = new FloatComplex(0, 0);
                    sec10 = new FloatComplex(0, 0);
                    sec11 = new FloatComplex(1, 0);
                    break;

                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                    // Port 1 and 4 pair. The rows are [1,1,0,0], [0,0,1,0], [0,0,0,1] and
                    // [AxAyd,AxAyc,0,0], so port 2 takes A column 2, port 3 takes A column 3, and
                    // the pair is split onto ports 1 and 4 with the same divisor AxAyc − AxAyd.
                    zer00 = new FloatComplex(1, 0);
                    zer01 = new FloatComplex(1, 0);
                    zer10 = new FloatComplex(0, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(0, 0);
                    tmp01 = new FloatComplex(0, 0);
                    tmp10 = new FloatComplex(1, 0);
                    tmp11 = new FloatComplex(0, 0);
                    fir00 = new FloatComplex(0, 0);
                    fir01 = new FloatComplex(0, 0);
                    fir10 = new FloatComplex(0, 0);
                    fir11 = new FloatComplex(1, 0);
                    sec00 = AxAyd;      // from Factory Calc.
                    sec01 = AxAyc;
                    sec10 = new FloatComplex(0, 0);
                    sec11 = new FloatComplex(0, 0);
                    break;

                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                    // Port 2 and 3 pair. The rows are [0,0,1,0], [1,1,0,0], [AxAyd,AxAyc,0,0] and
                    // [0,0,0,1], so port 1 takes A column 2, port 4 takes A column 3, and the pair
                    // is split onto ports 2 and 3.
                    zer00 = new FloatComplex(0, 0);
                    zer01 = new FloatComplex(0, 0);
                    zer10 = new FloatComplex(1, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(1, 0);
                    tmp01 = new FloatComplex(1, 0);
                    tmp10 = new FloatComplex(0, 0);
                    tmp11 = new FloatComplex(0, 0);
                    fir00 = AxAyd;      // from Factory Calc.
                    fir01 = AxAyc;
                    fir10 = new FloatComplex(0, 0);
                    fir11 = new FloatComplex(0, 0);
                    sec00 = new FloatComplex(0, 0);
                    sec01 = new FloatComplex(0, 0);
                    sec10 = new FloatComplex(0, 0);
                    sec11 = new FloatComplex(1, 0);
                    break;

                case MixedModePortPairEnum.Port4_and_Port2:
                default:
                    // Port 4 and 2 pair, and any unlisted value. The rows are [0,0,1,0],
                    // [1,1,0,0], [0,0,0,1] and [AxAyd,AxAyc,0,0], so port 1 takes A column 2, port
                    // 3 takes A column 3, and the pair is split onto ports 2 and 4.
                    zer00 = new FloatComplex(0, 0);
                    zer01 = new FloatComplex(0, 0);
                    zer10 = new FloatComplex(1, 0);
                    zer11 = new FloatComplex(0, 0);
                    tmp00 = new FloatComplex(1, 0);
                    tmp01 = new FloatComplex(1, 0);
                    tmp10 = new FloatComplex(0, 0);
                    tmp11 = new FloatComplex(0, 0);
                    fir00 = new FloatComplex(0, 0);
                    fir01 = new FloatComplex(0, 0);
                    fir10 = new FloatComplex(0, 0);
                    fir11 = new FloatComplex(1, 0);
                    sec00 = AxAyd;      // from Factory Calc.
                    sec01 = AxAyc;
                    sec10 = new FloatComplex(0, 0);
                    sec11 = new FloatComplex(0, 0);
                    break;
            }

            // M is filled row by row from the sixteen values chosen above; prefixes are rows and
            // suffixes 00–11 are columns 0–3.
            SwitchCorrMat[0, 0] = zer00;
            SwitchCorrMat[0, 1] = zer01;
            SwitchCorrMat[0, 2] = zer10;
            SwitchCorrMat[0, 3] = zer11;
            SwitchCorrMat[1, 0] = tmp00;
            SwitchCorrMat[1, 1] = tmp01;
            SwitchCorrMat[1, 2] = tmp10;
            SwitchCorrMat[1, 3] = tmp11;
            SwitchCorrMat[2, 0] = fir00;
            SwitchCorrMat[2, 1] = fir01;
            SwitchCorrMat[2, 2] = fir10;
            SwitchCorrMat[2, 3] = fir11;
            SwitchCorrMat[3, 0] = sec00;
            SwitchCorrMat[3, 1] = sec01;
            SwitchCorrMat[3, 2] = sec10;
            SwitchCorrMat[3, 3] = sec11;

            try
            {
                // The matrix is singular when AxAyd equals AxAyc. An NMathException is rethrown as
                // VNASystemException, which the list drivers turn into the sentinel.
                SwitchCorrInv = NMathFunctions.Inverse(SwitchCorrMat);
            }
            catch (NMathException ex)
            {
                throw new VNASystemException(ExceptionEnum.DIC_ARGUMENT_OUT_OF_RANGE_EXCEPTION,
                            "Invalid argument to matrix inverse function in Calc4PortOneDiff_SESE_Sparam in TrueModeStimulusUtilities",
                            "Switch Correction Term matrix can't be inverted: " + ex);
            }

            // S = A·M⁻¹ in one product. The unit rows make the single-ended results exact copies
            // of their A columns.
            results = NMathFunctions.Product(AMat, SwitchCorrInv);

            // Same row/column-to-name mapping as the other solvers: results[r, c] is S(r+1)(c+1).
            s11 = results[0, 0];
            s12 = results[0, 1];
            s13 = results[0, 2];
            s14 = results[0, 3];
            s21 = results[1, 0];
            s22 = results[1, 1];
            s23 = results[1, 2];
            s24 = results[1, 3];
            s31 = results[2, 0];
            s32 = results[2, 1];
            s33 = results[2, 2];
            s34 = results[2, 3];
            s41 = results[3, 0];
            s42 = results[3, 1];
            s43 = results[3, 2];
            s44 = results[3, 3];
        }

        /// <summary>
        /// Three-by-three solve for one paired stimulus and one single-ended port. Its rows and
        /// columns are the abstract T-slots 0–2, which the callers map to real ports.
        /// </summary>
        private static void Calc4PortOneDiff_SE_Sparam(FloatComplex s_T00d, FloatComplex s_T01c, FloatComplex s_T10d, FloatComplex s_T11c,
                                             FloatComplex s_T20d, FloatComplex s_T21c, FloatComplex s_T02se, FloatComplex s_T12se, FloatComplex s_T22se,
                                             FloatComplex AxAyd, FloatComplex AxAyc, ref FloatComplex s_T00, ref FloatComplex s_T01, ref FloatComplex s_T02,
                                             ref FloatComplex s_T10, ref FloatComplex s_T11, ref FloatComplex s_T12, ref FloatComplex s_T20, ref FloatComplex s_T21,
                                             ref FloatComplex s_T22)
        {

            FloatComplexMatrix AMat = new FloatComplexMatrix(3, 3);
            FloatComplexMatrix SwitchCorrMat = new FloatComplexMatrix(3, 3);
            FloatComplexMatrix SwitchCorrInv = new FloatComplexMatrix(3, 3);
            FloatComplexMatrix results = new FloatComplexMatrix(3, 3);

            // Row r is T-slot r. Columns 0 and 1 are the pair's differential and common values,
            // and column 2 is the single-ended stimulus.
            AMat[0, 0] = s_T00d;
            AMat[0, 1] = s_T01c;
            AMat[0, 2] = s_T02se;
            AMat[1, 0] = s_T10d;
            AMat[1, 1] = s_T11c;
            AMat[1, 2] = s_T12se;
            AMat[2, 0] = s_T20d;
            AMat[2, 1] = s_T21c;
            AMat[2, 2] = s_T22se;

            // M = [[1,1,0],[AxAyd,AxAyc,0],[0,0,1]], so per row r: S[r,2] = A[r,2], S[r,1] =
            // (A[r,1] − A[r,0]) / (AxAyc − AxAyd), and S[r,0] = A[r,0] − AxAyd·S[r,1]. Example:
            // AxAyd = 0.5, AxAyc = 1.5 and A row [1.0, 2.0, 0.3] give S row [0.5, 1.0, 0.3].
            SwitchCorrMat[0, 0] = new FloatComplex(1, 0);
            SwitchCorrMat[0, 1] = new FloatComplex(1, 0);
            SwitchCorrMat[0, 2] = new FloatComplex(0, 0);
            SwitchCorrMat[1, 0] = AxAyd;      // from Factory Calc.
            SwitchCorrMat[1, 1] = AxAyc;
            SwitchCorrMat[1, 2] = new FloatComplex(0, 0);
            SwitchCorrMat[2, 0] = new FloatComplex(0, 0);
            SwitchCorrMat[2, 1] = new FloatComplex(0, 0);
            SwitchCorrMat[2, 2] = new FloatComplex(1, 0);

            try
            {
                // det(M) = AxAyc − AxAyd. An NMathException is rethrown as VNASystemException with
                // its text appended.
                SwitchCorrInv = NMathFunctions.Inverse(SwitchCorrMat);
            }
            catch (NMathException ex)
            {
                throw new VNASystemException(ExceptionEnum.DIC_ARGUMENT_OUT_OF_RANGE_EXCEPTION,
                            "Invalid argument to matrix inverse function in Calc4PortOneDiff_SE_Sparam in TrueModeStimulusUtilities",
                            "Switch Correction Term matrix can't be inverted: " + ex);
            }

            // The product yields all nine T-slot results; column 2 is copied from A unchanged.
            results = NMathFunctions.Product(AMat, SwitchCorrInv);
            
            // results[r, c] goes to s_Trc, keeping the T-slot indices that the public wrappers
            // remap to real ports.
            s_T00 = results[0, 0];
            s_T01 = results[0, 1];
            s_T02 = results[0, 2];
            s_T10 = results[1, 0];
            s_T11 = results[1, 1];
            s_T12 = results[1, 2];
            s_T20 = results[2, 0];
            s_T21 = results[2, 1];
            s_T22 = results[2, 2];
        }

        /// <summary>
        /// Reads one error term from the factory RF calibration at a frequency. The term type is
        /// first mapped to a factory-table row, and types without a row return 0 + 0j. Magnitude
        /// and phase come from the entries stored for that row and the frequency's calibration bin.
        /// They are evaluated directly when checkExtrap returns 0, go through myExtrap otherwise,
        /// and are combined with FloatComplex.FromPolar.
        /// </summary>
        public static FloatComplex GetFactoryRfCalErrorTerm(ErrorTerms errorTermType, double frequency )
        {
            FloatComplex retVal = new FloatComplex(0, 0);

            int fcErrorType = MapMtErrorTermToFcErrorTerm(errorTermType);
            int extrapolNr;

            // MapMtErrorTermToFcErrorTerm returns −1 for unmapped types. Returning here keeps a
            // negative index out of the FC_SMag and FC_SPhase tables.
            if (fcErrorType < 0)
                return retVal;

            IFactoryRFCal FactoryCal = SystemControl.Instance.FactoryCal.RFCal;
            // The bin lookup and extrapolation use the access point of channel index 0, whatever
            // channel the caller is working on.
            IIApplicationAccessPoint activeChannelComponents = ChannelAccessPointsCollection.Instance[(ChannelEnum)0].TrAccessPointObj;
            int caljaBin = activeChannelComponents.BaseCalModule.getCajaBin( frequency );
            double ec_mag, ec_phase;

            // checkExtrap's result is kept in extrapolNr. Zero selects direct evaluation, and any
            // other value is passed on to myExtrap.
            if ( ( extrapolNr = activeChannelComponents.BaseCalModule.checkExtrap( frequency, caljaBin ) ) == 0 )
            {
                // Table entries are cast to OneVariableFunction and evaluated at the frequency.
                // Magnitude and phase come from parallel tables with the same row and bin.
                ec_mag = ((OneVariableFunction)FactoryCal.FC_SMag[fcErrorType, caljaBin]).Evaluate( frequency );
                ec_phase = ((OneVariableFunction)FactoryCal.FC_SPhase[fcErrorType, caljaBin]).Evaluate( frequency );
            }
            else
            {
                // Here the raw table entries, not evaluated values, go to myExtrap together with
                // the extrapolation code.
                ec_mag = activeChannelComponents.BaseCalModule.myExtrap( frequency, FactoryCal.FC_SMag[fcErrorType, caljaBin], extrapolNr );
                ec_phase = activeChannelComponents.BaseCalModule.myExtrap( frequency, FactoryCal.FC_SPhase[fcErrorType, caljaBin], extrapolNr );
            }

            // Magnitude and phase are narrowed from double to float before FromPolar. The phase is
            // passed as stored, with no unit conversion in this method.
            retVal = FloatComplex.FromPolar( Convert.ToSingle( ec_mag ), Convert.ToSingle( ec_phase ) );
                
            return retVal;
        }

        /// <summary>
        /// Maps the error-term enum to the factory-cal row index: Directivity 0, ForwardMatch 1,
        /// ReverseMatch 2, TransmissionTracking 3, ReverseMatch2 4, ForwardMatch2 5, PortMatch 6,
        /// PortMatch2 7. Every other value, ReflectionTracking and SourceMatch among them, returns
        /// −1, which GetFactoryRfCalErrorTerm treats as having no factory term.
        /// </summary>
        public static int MapMtErrorTermToFcErrorTerm(AC_MiddleTierPublic.MTEnum.ErrorTerms errorTermType)
        {
            int fcErrorType = 0;

            switch (errorTermType)
            {

                case ErrorTerms.Directivity:
                    fcErrorType = 0;
                    break;

                case ErrorTerms.TransmissionTracking:
                    fcErrorType = 3;
                    break;

                case ErrorTerms.PortMatch:
                    fcErrorType = 6;
                    break;

                case ErrorTerms.PortMatch2:
                    fcErrorType = 7;
                    break;

                case ErrorTerms.ForwardMatch:
                    fcErrorType = 1;
                    break;
                
                case ErrorTerms.ForwardMatch2:
                    fcErrorType = 5;
                    break;
  
                case ErrorTerms.ReverseMatch:
                    fcErrorType = 2;
                    break;

                case ErrorTerms.ReverseMatch2:
                    fcErrorType = 4;
                    break;

                default:
                    fcErrorType = -1;
                    break;                    
            }
            return fcErrorType;
        }

        /// <summary>
        /// Returns ETYX·ETYY / (ETYY + EDY·(EPYL − EPYS)). When the two match terms are equal the
        /// correction term vanishes and the result is ETYX. Example: ETYX = 0.9, ETYY = 1, EDY =
        /// 0.1, EPYL = 0.3 and EPYS = 0.1 give 0.9 / 1.02 ≈ 0.882.
        /// </summary>
        public static FloatComplex GetPrimeRfCalErrorTerm(FloatComplex ETYX, FloatComplex ETYY, FloatComplex EDY, FloatComplex EPYL, FloatComplex EPYS)
        {
            FloatComplex EDYLprime = new FloatComplex();

            EDYLprime = ((ETYX * ETYY) / (ETYY + (EDY * (EPYL - EPYS))));

            return EDYLprime;
        }

        /// <summary>
        /// Picks the error-term source for one sweep point in fixed priority: a user calibration
        /// whose CalStatus is true wins, then an applied factory RF calibration, then the built-in
        /// defaults. Only the user branch uses sweepIndex, and only the factory branch uses the
        /// frequency.
        /// </summary>
        public static FloatComplex GetActiveRfCalErrorTerm(ChannelEnum channel, ErrorTerms errorTermType, int sweepIndex, double frequency)
        {
            FloatComplex error = new FloatComplex();
            IIApplicationAccessPoint appComp = ChannelAccessPointsCollection.Instance[channel].ActiveAppAccessPointObj;

            if (appComp.TrCalibrator.CalStatus)
            {
                // The list is taken from the active calibration table for this term type and
                // handed on. GetUserRfCalErrorTerm only reads it, even though it is passed by ref.
                List<FloatComplex> coefficientList = appComp.RFCalCoefficientsTable[errorTermType].DataValue;
                error = GetUserRfCalErrorTerm(ref coefficientList, errorTermType, sweepIndex);
            }
            else if (appComp.TrCalibrator.IsRFFactoryCalBeingApplied)
            {
                // The factory path maps the term type itself, so types without a factory row come
                // back as 0 + 0j here, not as the default.
                error = GetFactoryRfCalErrorTerm(errorTermType, frequency);
            }
            else
            {
                // With neither a user nor a factory calibration active, the fixed default for the
                // term type is returned.
                error = GetDefaultRfCalErrorTerm(errorTermType);
            }

            return error;
        }

        /// <summary>
        /// Returns the coefficient at sweepIndex when the list is long enough, and the default for
        /// the term type otherwise. Example: a 401-entry list asked for index 401 returns the
        /// default. sweepIndex must not be negative, since a negative value passes the Count check
        /// and reaches the indexer.
        /// </summary>
        public static FloatComplex GetUserRfCalErrorTerm(ref List<FloatComplex> coefficientList, ErrorTerms errorTermType, int sweepIndex)
        {
            FloatComplex error = new FloatComplex();

            if (coefficientList.Count > sweepIndex)
            {
                error = coefficientList[sweepIndex];
            }
            else
            {
                error = GetDefaultRfCalErrorTerm(errorTermType);
            }

            return error;
        }

        /// <summary>
        /// Fixed error terms used when no calibration data applies. Directivity, PortMatch and
        /// PortMatch2 are 0 + 0j; every other term, including values not listed, is 1 + 0j.
        /// </summary>
        public static FloatComplex GetDefaultRfCalErrorTerm(ErrorTerms errorTermType)
        {
            FloatComplex error = new FloatComplex();

            switch (errorTermType)
            {
            
                case ErrorTerms.Directivity:
                case ErrorTerms.PortMatch:
                case ErrorTerms.PortMatch2:
                    error = new FloatComplex(0.0f, 0.0f);
                    break;
                case ErrorTerms.TransmissionTracking:
                case ErrorTerms.ForwardMatch:
                case ErrorTerms.ForwardMatch2:
                case ErrorTerms.ReflectionTracking:
                case ErrorTerms.ReverseMatch2:
                case ErrorTerms.ReverseMatch:
                case ErrorTerms.SourceMatch:
                default:
                    // The default label shares this branch, so any term type added later defaults
                    // to 1 + 0j.
                    error = new FloatComplex(1.0f, 0.0f);
                    break; 
            }

            return error;
        }

        /// <summary>
        /// Converts the phase offset list into the fixed-size DSP structure and loads it into the
        /// DSP channel numbered chanNum.
        /// </summary>
        public static void SendPhaseOffsetDataToDsp(List<double> phaseOffsetList, int chanNum)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(chanNum);
            dspCh.Config.LoadPhaseOffsetList(GetPhaseOffsetListConfig(phaseOffsetList));
        }

        /// <summary>
        /// Passes the phase list to DSP channel chanNum as given; no conversion happens here.
        /// </summary>
        public static void SendPhaseSweepList(DspConst.PHASE_LIST phaseList, int chanNum)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(chanNum);
            dspCh.Config.PhaseList(phaseList);
        }

        /// <summary>
        /// Sends the phase offset list use state as 1 or 0. It always goes to DSP channel 16,
        /// whichever channel the list was loaded into.
        /// </summary>
        public static void SetPhaseOffsetListUseState(bool phaseOffsetListUseState)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(16);            
            int phaseOffsetListUseStateInt = 0;
                   
            if (phaseOffsetListUseState)
            {
                phaseOffsetListUseStateInt = 1;
            }                        
            
            dspCh.Config.PhaseOffsetListUseState(phaseOffsetListUseStateInt);
        }

        /// <summary>
        /// Copies the offsets, narrowed to float, into a new zero-filled array of 25002 entries and
        /// records the real count in numPoints, so unused slots stay 0. A list longer than 25002
        /// entries makes the array write throw IndexOutOfRangeException.
        /// </summary>
        public static DspConst.PHASE_OFFSET_LIST_CONFIG GetPhaseOffsetListConfig(List<double> phaseOffsetList)
        {
            DspConst.PHASE_OFFSET_LIST_CONFIG config = new DspConst.PHASE_OFFSET_LIST_CONFIG();
            config.phaseOffsetList = new float[25002];
            int i = 0;
            foreach( double d in phaseOffsetList )
            {
                float f;
                f = (float)d;
                config.phaseOffsetList[i++] = f;
            }
            // numPoints tells the receiver how many leading array entries are valid; an empty list
            // gives 0.
            config.numPoints = phaseOffsetList.Count;
            return config;
        }
        
        /// <summary>
        /// Same flow as the phase version: converts the power offsets and loads them into DSP
        /// channel chanNum.
        /// </summary>
        public static void SendPowerOffsetDataToDsp(List<double> powerOffsetList, int chanNum)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(chanNum);
            dspCh.Config.LoadPowerOffsetList(GetPowerOffsetListConfig(powerOffsetList));
        }

        /// <summary>
        /// Turns power offset list use on or off. Like the phase version it targets DSP channel 16,
        /// and it also sends a source selector.
        /// </summary>
        public static void SetPowerOffsetListUseState(bool powerOffsetListUseState, ChannelEnum ChanNum)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(16);
            int powerOffsetListUseStateInt = 0;
            int SrcSel = 0;

            if (powerOffsetListUseState)
            {
                powerOffsetListUseStateInt = 1;
                // The source selector is the TMS reference port number minus one and is only
                // computed when enabling; disabling sends 0. Example: RefPortNum 2 sends selector
                // 1.
                SrcSel = SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection.TrueModeStimulus.RefPortNum - 1;
            }

            dspCh.Config.PowerOffsetListUseState(powerOffsetListUseStateInt, SrcSel);
        }

        /// <summary>
        /// Same packing as GetPhaseOffsetListConfig: float copies in a zero-filled 25002-entry
        /// array with numPoints set to the list count.
        /// </summary>
        public static DspConst.POWER_OFFSET_LIST_CONFIG GetPowerOffsetListConfig(List<double> powerOffsetList)
        {
            DspConst.POWER_OFFSET_LIST_CONFIG config = new DspConst.POWER_OFFSET_LIST_CONFIG();
            config.powerOffsetList = new float[25002];
            int i = 0;
            foreach (double d in powerOffsetList)
            {
                float f;
                f = (float)d;
                config.powerOffsetList[i++] = f;
            }
            config.numPoints = powerOffsetList.Count;
            return config;
        }

        /// <summary>
        /// Only signals CalReceivedEvent. The status value in the argument is ignored, so any
        /// status report releases the waiting thread.
        /// </summary>
        static void DisplayInfoUtil_HardwareCalStatusEvent(object sender, OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
            CalReceivedEvent.Set();
        }

        /// <summary>
        /// Sends the phase calibration state as 1 or 0 to DSP channel 16.
        /// </summary>
        public static void SetPhaseOffsetCalState(bool phaseOffsetCalState)
        {
            IDspChannelCollection dspColl = HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspCh = dspColl.GetChannel(16);
            int phaseOffsetCalStateInt = 0;

            if (phaseOffsetCalState)
            {
                phaseOffsetCalStateInt = 1;
            }

            dspCh.Config.PhaseCalState(phaseOffsetCalStateInt);
        }

        /// <summary>
        /// First half of a two-step handshake: subscribe to the hardware cal-status event, then
        /// reset the AutoResetEvent. Call it before starting the DSP operation and call
        /// waitForDSPAck afterwards. Each call adds another subscription, and each waitForDSPAck
        /// removes one.
        /// </summary>
        public static void resetAutoEventToWaitUntilDSPAck()
        {
            if (!(SystemControl.Instance.IsSimulationMode))
            {
                SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent += new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);
                // Reset returns the event to non-signaled, so a signal left over from an earlier
                // report cannot release the next wait.
                CalReceivedEvent.Reset();
            }
        }

        /// <summary>
        /// Blocks the calling thread, with no timeout, until the handler signals, then
        /// unsubscribes. In simulation mode both halves of the handshake do nothing and this
        /// returns immediately.
        /// </summary>
        public static void waitForDSPAck()
        {
            if (!(SystemControl.Instance.IsSimulationMode))
            {
                CalReceivedEvent.WaitOne();
                // A newly created delegate can remove the earlier one because delegates for the
                // same static method compare equal, so this detaches the handler added by
                // resetAutoEventToWaitUntilDSPAck.
                SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent -= new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);
            }
        }

        /// <summary>
        /// Returns the display frequency at index for the channel's frequency sweep. Any failure,
        /// such as an index past the end of the list or a sweep object of another type, is logged
        /// and yields 0.
        /// </summary>
        public static double GetFrequencyForIndex(int index, ChannelEnum chanNum)
        {
            double freq = 0;

            try
            {
                // Both casts assume the concrete TransmisionReflection and FrequencySweep types;
                // any other type throws InvalidCastException, which the catch below logs.
                TransmisionReflection TrChan = (TransmisionReflection)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection;
                IIApplicationAccessPoint activeChannelComponents = TrChan.ChannelComponents;
                List<double> freqListForDisplay = ((FrequencySweep)activeChannelComponents.FrequencySweep).GetFreqListDisplay();
                freq = freqListForDisplay[index];

            }
            catch (Exception e)
            {
                AC_MiddleTier.Impl.MtELWrapper.WriteErrorToEventLog("Exception caught during frequnecy read for TMS processing of TrueModeStimulusUtility.", e);
            }

            return freq;
        }

        /// <summary>
        /// For one port's half of the measurement translation table, removes every trace whose
        /// measurement bits are fully covered by the TMS parameters and packs the remaining entries
        /// toward the start of that half. Each removal lowers the matching sweep count. Ports 1 and
        /// 2 use the main arrays and ports 3 and 4 the p3p4_mp arrays. Ports 1 and 3 use entries
        /// 0–15 and sweep count 0; ports 2 and 4 use entries 16–31 and sweep count 1.
        /// </summary>
        public static void UpdateTranslationTableBasedOnTMSMeasurementParameters(AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum, List<ushort> measTMSParameters,
                                                                                 ref DspConst.MEAS_TRANSLATION_TABLE translationTable)
        {
            // These locals point at the same arrays as translationTable, so every write below
            // changes the caller's table directly.
            DspConst.MEAS_PARAM[] Meas_trans_tbl = translationTable.Meas_trans_tbl;
            DspConst.DC_TYPE[] Ext_Analog_In = translationTable.Ext_Analog_In;
            uint[] Sweep_Count = translationTable.Sweep_Count;

            ushort measBitParam;
            int j;

            int removeIndex = 0;
            int traceIndex = 0;
            int beginIndex = 0;
            int endIndex = 0;
            int sweepCountIndex = 0;
            int i = 0;

            bool traceRatioOn = false;

            bool removeFromSweepCount = false;

            // A portNum without a case keeps beginIndex = endIndex = 0 and the main arrays, so
            // only entry 0 is examined.
            switch (portNum)
            {
                case MTEnum.PortNumberEnum.PORT_NUM_1:
                    beginIndex = 0;
                    removeIndex = 0;
                    endIndex = 15;
                    Sweep_Count = translationTable.Sweep_Count;
                    sweepCountIndex = 0;
                    Meas_trans_tbl = translationTable.Meas_trans_tbl;
                    Ext_Analog_In = translationTable.Ext_Analog_In;
                    break;
                case MTEnum.PortNumberEnum.PORT_NUM_2:
                    beginIndex = 16;
                    removeIndex = 16;
                    endIndex = 31;
                    Sweep_Count = translationTable.Sweep_Count;
                    sweepCountIndex = 1;
                    Meas_trans_tbl = translationTable.Meas_trans_tbl;
                    Ext_Analog_In = translationTable.Ext_Analog_In;
                    break;
                case MTEnum.PortNumberEnum.PORT_NUM_3:
                    beginIndex = 0;
                    removeIndex = 0;
                    endIndex = 15;
                    Sweep_Count = translationTable.Sweep_Count_p3p4_mp;
                    sweepCountIndex = 0;
                    Meas_trans_tbl = translationTable.Meas_trans_tbl_p3p4_mp;
                    Ext_Analog_In = translationTable.Ext_Analog_In_p3p4_mp;
                    break;
                case MTEnum.PortNumberEnum.PORT_NUM_4:
                    beginIndex = 16;
                    removeIndex = 16;
                    endIndex = 31;
                    Sweep_Count = translationTable.Sweep_Count_p3p4_mp;
                    sweepCountIndex = 1;
                    Meas_trans_tbl = translationTable.Meas_trans_tbl_p3p4_mp;
                    Ext_Analog_In = translationTable.Ext_Analog_In_p3p4_mp;
                    break;
            }

            //Determine Traces with ratio
            for (i = beginIndex; i <= endIndex; i++)
            {
                // Any nonzero Ext_Analog_In entry in the port's range marks ratio traces as
                // present. That flag later keeps the sweep count from staying at 0.
                if (Ext_Analog_In[i] != 0)
                {
                    traceRatioOn = true;
                    break;
                }
            }

            //Get List of TMS Meas Traces excluded
            for (i = beginIndex; i <= endIndex; i++)
            {
                // The removal flag is reset for every entry, so one entry's decision never carries
                // over to the next.
                removeFromSweepCount = false;

                // Zero entries are empty slots. They are neither copied nor counted, so compaction
                // drops them without changing the sweep count.
                if (Meas_trans_tbl[i] != 0)
                {
                    // The table value is turned into a bit mask so the TMS parameters can be
                    // compared bit by bit.
                    measBitParam = ResponseHelper.ConvertMTMeasParamToAppropriateBit(Meas_trans_tbl[i]);
                    for (j = 0; j < measTMSParameters.Count; j++)
                    {
                        // measBitParam accumulates: each TMS parameter clears its bits from what
                        // is left, so bits covered only by several parameters together still cause
                        // removal. Example: trace bits 0110 with parameters 0010 then 0100 leave
                        // 0100 and then 0, so the trace goes; bits 0111 would keep 0001 and stay.
                        if ((measBitParam &= (ushort)~measTMSParameters[j]) == 0)  //turn off any overlapping bits. If measBit is 0 when done remove it
                        {
                            removeFromSweepCount = true;
                            break;
                        }
                    }

                    if (removeFromSweepCount)    //remove it
                    {
                        // Each removal decrements the sweep count. If it reaches 0 while ratio
                        // traces exist it is put back to 1, so such a port keeps one sweep.
                        // Example: count 1 with ratio traces goes to 0 and back to 1; without them
                        // it stays 0.
                        if (--Sweep_Count[sweepCountIndex] == 0)
                        {
                            if (traceRatioOn)
                            {
                                Sweep_Count[sweepCountIndex]++;
                            }
                        }
                    }
                    else //keep trace
                    {
                        // A kept entry is moved down to removeIndex, the next packed slot. The
                        // copy is skipped when nothing has been dropped yet, because the entry is
                        // already in place.
                        if (removeIndex != i)
                            Meas_trans_tbl[removeIndex] = Meas_trans_tbl[i];
                        removeIndex++;
                    }
                }
            }
            // After the scan, i equals endIndex + 1, so every slot from the packed end to the end
            // of the port's range is cleared. Example: range 0–15 holding A, B (removed), C and
            // zeros ends as A, C and fourteen zeros.
            while (removeIndex < i)
            {
                Meas_trans_tbl[removeIndex++] = 0;
            }
        }

        /// <summary>
        /// Applies the TMS power offset to the reference port's partner for the channel's active
        /// sweep type, when TMS is on or restorePowerOffset is set. Nothing happens without the
        /// TrueBalDiffMeas_043 option, when the partner resolves to undefined, or for sweep types
        /// other than frequency, alternate-IF frequency, power and power-cal. Exceptions are
        /// written to the event log and not rethrown.
        /// </summary>
        public static void UpdatePortPowerRelatedParameters(ChannelEnum chanNum, bool restorePowerOffset)
        {
            try
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043)
                {
                    TransmisionReflection TrChan = (TransmisionReflection)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection;

                    if (TrChan.TrueModeStimulus.TMSMode != TMSState.TMS_OFF || restorePowerOffset)
                    {
                        IIApplicationAccessPoint trApp = TrChan.ChannelComponents;

                        // The reference port is taken from GetRefToPortNumEnum. Trace 1's
                        // mixed-mode port settings choose its partner when the external four-port
                        // test set is on.
                        PortNumberEnum refPortNum = ((TrueModeStimulus)TrChan.TrueModeStimulus).GetRefToPortNumEnum();
                        ITrace trace1 = TrChan.ChannelComponents.TraceCollection[TraceEnum.Trace_1];

                        PortNumberEnum nonRefPortNum = GetRelativePortNumerForPort(refPortNum, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, trace1);

                        // PORT_NUM_UNDEFINED means no partner could be found, for example when the
                        // reference port is in none of the trace's pairs, so nothing is written.
                        if (nonRefPortNum != PortNumberEnum.PORT_NUM_UNDEFINED)
                        {
                            // Frequency-type sweeps update the per-port source powers, and
                            // power-type sweeps update the start, stop and single power values.
                            switch (trApp.ApplicationConfiguration.ActiveSweepType)
                            {
                                case SweepTypeEnum.SWEEP_TYPE_FREQ:
                                case SweepTypeEnum.SWEEP_TYPE_ALT_IF_FREQ:
                                    UpdateFreqSweepPortPowerRelatedParameters(TrChan, refPortNum, nonRefPortNum, restorePowerOffset);
                                    break;
                                case SweepTypeEnum.SWEEP_TYPE_POWER:
                                case SweepTypeEnum.SWEEP_TYPE_POWERCAL:
                                    UpdatePowerSweepPortPowerRelatedParameters(TrChan, refPortNum, nonRefPortNum, restorePowerOffset);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AC_MiddleTier.Impl.MtELWrapper.WriteErrorToEventLog("Exception caught TMS port power parameter setup of TrueModeStimulusUtility.", e);
            }
        }

        /// <summary>
        /// Sets the partner port's source power, and separately its above-54G power, to the
        /// reference port's value plus the TMS PowerOffset. Example: a reference of −10 with offset
        /// 3 gives the partner −7. The option/TMS condition is checked again here, and
        /// restorePowerOffset alone satisfies it.
        /// </summary>
        private static void UpdateFreqSweepPortPowerRelatedParameters(TransmisionReflection trApp, PortNumberEnum refPortNum, PortNumberEnum nonRefPortNum,
                                                                        bool restorePowerOffset)
        {
            if ((SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 &&
                trApp.TrueModeStimulus.TMSMode != TMSState.TMS_OFF) ||
                restorePowerOffset)
            {
                // Port-power coupling is switched off before the writes unless this is a restore;
                // a restore leaves the coupling setting as it is.
                if (trApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems && !restorePowerOffset)
                {
                    trApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
                }

                try
                {
                    // A VNAArgumentException from the setter is swallowed, so the above-54G write
                    // below is still attempted even when this one is refused.
                    trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePower =
                                    trApp.LinearFrequencySweep.PortPowerCollection[refPortNum].SourcePower + trApp.TrueModeStimulus.PowerOffset;
                }
                catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                {
                }

                try
                {
                    // Same reference-plus-offset rule for the above-54G band, with its own catch
                    // so a rejection here does not end the method with an exception.
                    trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePowerAbove54G =
                                    trApp.LinearFrequencySweep.PortPowerCollection[refPortNum].SourcePowerAbove54G + trApp.TrueModeStimulus.PowerOffset;
                }
                catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                {
                }
            }
        }

        /// <summary>
        /// Power-sweep counterpart. It copies reference-plus-offset into the partner's start, stop
        /// and single power values for either the above-54G or the normal band, calling
        /// UpdatePowerList after the start and stop writes.
        /// </summary>
        private static void UpdatePowerSweepPortPowerRelatedParameters(TransmisionReflection trApp, PortNumberEnum refPortNum, PortNumberEnum nonRefPortNum,
                                                                        bool restorePowerOffset )
        {
            if ( ( SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 &&
                trApp.TrueModeStimulus.TMSMode != TMSState.TMS_OFF ) ||
                restorePowerOffset )
            {
                // The coupling switched off here belongs to the frequency-sweep port power
                // collection, even though this method then writes power-sweep values.
                if (trApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems && !restorePowerOffset)
                {
                    trApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
                }

                double startFreq = 0, stopFreq = 0;
                // Start and stop frequency are fetched only so the start frequency can be compared
                // with the switched-source threshold below.
                trApp.GetAppropriateStartStopFreq(ref startFreq, ref stopFreq);
    
                // In the modular broadband mode, with a start frequency above SystemControl's
                // switched-source frequency, the above-54G values are updated; otherwise the
                // ordinary ones.
                if (trApp.IsInModBB && startFreq > SystemControl.Instance.CondorSrcSwitchedFreq)
                {
                    try
                    {
                        // Each of the three writes has its own catch, so a rejected start value
                        // does not stop the stop and single values from being tried.
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPowerAbove54G =
                                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StartPowerAbove54G + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }

                    try
                    {
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPowerAbove54G =
                                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StopPowerAbove54G + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                    ((LinearPowerSweep)trApp.LinearPowerSweep).UpdatePowerList();

                    // The single power value is written only after UpdatePowerList has run on the
                    // new start and stop values.
                    try
                    {
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValueAbove54G =
                                         trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].SinglePowerValueAbove54G + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                }
                else
                {
                    // Ordinary-band branch, with the same order: start, stop, UpdatePowerList,
                    // then single value.
                    try
                    {
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPower =
                                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StartPower + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }

                    try
                    {
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPower =
                                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StopPower + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                    ((LinearPowerSweep)trApp.LinearPowerSweep).UpdatePowerList();

                    // Single value written after the list update, as in the above-54G branch.
                    try
                    {
                        trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValue =
                                         trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].SinglePowerValue + trApp.TrueModeStimulus.PowerOffset;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to a power change on one port. Only a change on the system reference port, with
        /// the TrueBalDiffMeas_043 option present and TMS on, is passed on to the partner port. Any
        /// other port, TMS off, or an undefined partner leaves everything unchanged.
        /// </summary>
        public static void UpdateRelativePortPowerForTMS(PortNumberEnum portNum, ChannelEnum chanNum, bool powerAbove54GChange)
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043)
            {
                TransmisionReflection TrChan = (TransmisionReflection)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection;

                if (TrChan.TrueModeStimulus.TMSMode != TMSState.TMS_OFF)
                {
                    // The test compares the changed port with SystemRefPortNum, but the partner
                    // lookup below starts from GetRefToPortNumEnum.
                    PortNumberEnum refPortNum = TrChan.TrueModeStimulus.SystemRefPortNum;

                    if (portNum == refPortNum )
                    {
                        IIApplicationAccessPoint trApp = TrChan.ChannelComponents;

                        PortNumberEnum refToPortNum = ((TrueModeStimulus)TrChan.TrueModeStimulus).GetRefToPortNumEnum();
                        ITrace trace1 = TrChan.ChannelComponents.TraceCollection[TraceEnum.Trace_1];

                        // The partner depends on trace 1's mixed-mode pairs on four-port setups,
                        // and on a plain 1↔2 swap otherwise.
                        PortNumberEnum nonRefPortNum = GetRelativePortNumerForPort(refToPortNum, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, trace1);

                        if (nonRefPortNum != PortNumberEnum.PORT_NUM_UNDEFINED)
                        {
                            // Dispatches by sweep type. Sweep types other than the four listed are
                            // left unchanged.
                            switch (trApp.ApplicationConfiguration.ActiveSweepType)
                            {
                                case SweepTypeEnum.SWEEP_TYPE_FREQ:
                                case SweepTypeEnum.SWEEP_TYPE_ALT_IF_FREQ:
                                    UpdateFreqSweepRelativePortPowerForTMS(refToPortNum, nonRefPortNum, TrChan, powerAbove54GChange);
                                    break;
                                case SweepTypeEnum.SWEEP_TYPE_POWER:
                                case SweepTypeEnum.SWEEP_TYPE_POWERCAL:
                                    UpdatePowerSweepRelativePortPowerForTMS(refToPortNum, nonRefPortNum, TrChan, powerAbove54GChange);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike UpdateFreqSweepPortPowerRelatedParameters, only one band is written per call:
        /// powerAbove54GChange selects the above-54G source power, otherwise the normal one. The
        /// value is written only when it differs from the partner's current setting.
        /// </summary>
        private static void UpdateFreqSweepRelativePortPowerForTMS(PortNumberEnum refPortNum, PortNumberEnum nonRefPortNum, TransmisionReflection trApp,
                                                                    bool powerAbove54GChange )
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 &&
                trApp.TrueModeStimulus.TMSMode != TMSState.TMS_OFF)
            {
                // Both targets are computed first even though at most one is written.
                float power = trApp.LinearFrequencySweep.PortPowerCollection[refPortNum].SourcePower + trApp.TrueModeStimulus.PowerOffset;
                float powerAbove54G = trApp.LinearFrequencySweep.PortPowerCollection[refPortNum].SourcePowerAbove54G + trApp.TrueModeStimulus.PowerOffset;

                // Example: reference −5 with offset 2 gives a target of −3, and a partner already
                // at −3 is not written again.
                if (!powerAbove54GChange && trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePower != power)
                {
                    try
                    {
                        trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePower = power;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                }

                // The above-54G write uses the same compare-then-set rule, and a rejected value is
                // ignored.
                if (powerAbove54GChange && trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePowerAbove54G != powerAbove54G)
                {
                    try
                    {
                        trApp.LinearFrequencySweep.PortPowerCollection[nonRefPortNum].SourcePowerAbove54G = powerAbove54G;
                    }
                    catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                    {
                    }
                }
            }
        }

        /// <summary>
        /// For the band chosen by powerAbove54GChange, compares the partner's start, stop and
        /// single power with reference-plus-offset. The comparisons form an else-if chain, so one
        /// call writes at most one value: the first that differs. Example: start matches and stop
        /// differs, so only stop is written, and single waits for a later call.
        /// </summary>
        private static void UpdatePowerSweepRelativePortPowerForTMS(PortNumberEnum refPortNum, PortNumberEnum nonRefPortNum, TransmisionReflection trApp,
                                                                    bool powerAbove54GChange)
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043 &&
                trApp.TrueModeStimulus.TMSMode != TMSState.TMS_OFF)
            {

                if (powerAbove54GChange)
                {
                    // The three above-54G targets are computed from the reference port before any
                    // comparison.
                    float startPwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StartPowerAbove54G + trApp.TrueModeStimulus.PowerOffset;
                    float stopPwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StopPowerAbove54G + trApp.TrueModeStimulus.PowerOffset;
                    float singlePwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].SinglePowerValueAbove54G + trApp.TrueModeStimulus.PowerOffset;

                    if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPowerAbove54G != startPwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPowerAbove54G = startPwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                    else if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPowerAbove54G != stopPwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPowerAbove54G = stopPwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                    else if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValueAbove54G != singlePwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValueAbove54G = singlePwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                }
                else
                {
                    // The ordinary-band targets are computed the same way: the reference value
                    // plus PowerOffset for start, stop and single power.
                    float startPwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StartPower + trApp.TrueModeStimulus.PowerOffset;
                    float stopPwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].StopPower + trApp.TrueModeStimulus.PowerOffset;
                    float singlePwr = trApp.LinearPowerSweep.PowerSweepPortPowerCollection[refPortNum].SinglePowerValue + trApp.TrueModeStimulus.PowerOffset;

                    // Same first-difference-only chain as the above-54G branch.
                    if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPower != startPwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StartPower = startPwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                    else if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPower != stopPwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].StopPower = stopPwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                    else if (trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValue != singlePwr)
                    {
                        try
                        {
                            trApp.LinearPowerSweep.PowerSweepPortPowerCollection[nonRefPortNum].SinglePowerValue = singlePwr;
                        }
                        catch (VNAException.VNAArgumentException) // ignore error, treat it like we didn't try to do anything ...
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the port paired with portNum. Without the four-port flag, port 1 maps to 2 and any
        /// other value to 1. With it, the pair comes from anyTrace's mixed-mode setup: the first
        /// pair for single and double-single modes, the first and then the second pair for
        /// differential mode. Other mixed-mode types return PORT_NUM_UNDEFINED.
        /// </summary>
        public static PortNumberEnum GetRelativePortNumerForPort(PortNumberEnum portNum, bool fourPortSystem, ITrace anyTrace)
        {
            PortNumberEnum retPort = PortNumberEnum.PORT_NUM_UNDEFINED;

            if (fourPortSystem)
            {
                MixedModePortPairEnum portPair = MixedModePortPairEnum.Port1_and_Port2;

                // The starting pair value is always replaced in the three handled modes; other
                // modes leave retPort undefined.
                switch (anyTrace.MixedMode.Type)
                {
                    case MixedModeType.MIXEDMODE_TYPE_SINGLE:
                        portPair = anyTrace.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
                        retPort = GetRelativePortNumberForPortFromGivenPortPair(portNum, portPair);
                        break;
                    case MixedModeType.MIXEDMODE_TYPE_DOUBLE_SINGLE:
                        portPair = anyTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
                        retPort = GetRelativePortNumberForPortFromGivenPortPair(portNum, portPair);
                        break;
                    case MixedModeType.MIXEDMODE_TYPE_DIFF:
                        portPair = anyTrace.MixedModePortSettings.TwoDifferentialSetup.Pair1;
                        retPort = GetRelativePortNumberForPortFromGivenPortPair(portNum, portPair);
                        // Example: differential pairs Port1_and_Port3 and Port2_and_Port4 with
                        // portNum 4. Pair 1 gives undefined, so pair 2 is tried and gives port 2.
                        if (retPort == PortNumberEnum.PORT_NUM_UNDEFINED)
                        {
                            portPair = anyTrace.MixedModePortSettings.TwoDifferentialSetup.Pair2;
                            retPort = GetRelativePortNumberForPortFromGivenPortPair(portNum, portPair);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Two-port case. PORT_NUM_1 gives PORT_NUM_2, and every other value, PORT_NUM_2
                // included, gives PORT_NUM_1.
                retPort = (portNum == PortNumberEnum.PORT_NUM_1) ? PortNumberEnum.PORT_NUM_2 :
                                                                                    PortNumberEnum.PORT_NUM_1;
            }

            return retPort;
        }

        /// <summary>
        /// Returns the other member of portPair when portNum belongs to it, and PORT_NUM_UNDEFINED
        /// otherwise. Port1_and_Port2 and Port3_and_Port4 have no case and always give undefined.
        /// Example: Port2_and_Port3 with port 3 gives port 2; with port 1 it gives undefined.
        /// </summary>
        public static PortNumberEnum GetRelativePortNumberForPortFromGivenPortPair(PortNumberEnum portNum, MixedModePortPairEnum portPair)
        {
            PortNumberEnum relativeRefPort = PortNumberEnum.PORT_NUM_UNDEFINED;

            switch (portPair)
            {
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                    if (portNum == PortNumberEnum.PORT_NUM_1 || portNum == PortNumberEnum.PORT_NUM_4)
                    {
                        relativeRefPort = (portNum == PortNumberEnum.PORT_NUM_1) ? PortNumberEnum.PORT_NUM_4 : PortNumberEnum.PORT_NUM_1;
                    }
                    break;

                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    if (portNum == PortNumberEnum.PORT_NUM_1 || portNum == PortNumberEnum.PORT_NUM_3)
                    {
                        relativeRefPort = (portNum == PortNumberEnum.PORT_NUM_1) ? PortNumberEnum.PORT_NUM_3 : PortNumberEnum.PORT_NUM_1;
                    }
                    break;

                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                    if (portNum == PortNumberEnum.PORT_NUM_2 || portNum == PortNumberEnum.PORT_NUM_4)
                    {
                        relativeRefPort = (portNum == PortNumberEnum.PORT_NUM_2) ? PortNumberEnum.PORT_NUM_4 : PortNumberEnum.PORT_NUM_2;
                    }
                    break;

                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                    if (portNum == PortNumberEnum.PORT_NUM_2 || portNum == PortNumberEnum.PORT_NUM_3)
                    {
                        relativeRefPort = (portNum == PortNumberEnum.PORT_NUM_2) ? PortNumberEnum.PORT_NUM_3 : PortNumberEnum.PORT_NUM_2;
                    }
                    break;

                default:
                    break;
            }

            return relativeRefPort;
        }

        /// <summary>
        /// Clears the three pulsed-power fields; through ref, the change goes to the caller's
        /// variable.
        /// </summary>
        private static void UpdatePulsedPowerParameters(ref DspConst.MEAS_CONFIG measConf)
        {
            measConf.PulsedPowerInUse = 0;
            measConf.PulsedPowerCalGateStart = 0;
            measConf.PulsedPowerCalGateStop = 0;
        }

        /// <summary>
        /// Builds the DSP measurement configuration for a channel from its averaging, port power,
        /// source, noise figure, receiver and sweep settings. Three helpers take the configuration
        /// and return it, and each return value is assigned back. AssignDSPRcvrConfig sets
        /// RcvrConfig before the high-stability test near the end reads it, so that order has to
        /// stay.
        /// </summary>
        public static DspConst.MEAS_CONFIG GetMeasConfig(IChannel channel)
        {
            TransmisionReflection TrChan = (TransmisionReflection)channel.TransmisionReflection;
            IIApplicationAccessPoint trApp = TrChan.ChannelComponents;

            DspConst.MEAS_CONFIG measConf = new DspConst.MEAS_CONFIG();

            // avgNum stays 1 unless sweep averaging is on. Then it is 0 for the IQ spectrum and
            // modifiable CW measurement types, the averaging factor for other non-pulse apps, and
            // still 1 for pulse apps.
            int avgNum = 1;

            SweepTypeEnum activeSweepType;

            ChannelEnum chanNum = trApp.ChanNum;
            // The app configuration comes from the channel's action object in ActionsCollection,
            // indexed by the channel number as an int.
            IICommonAppConfig appConfig = ((ApplicationActionBase)ActionsCollection.Instance.ChannelActionsList[(int)chanNum].TrActionObj).AppConfiguration;

            #region Combine test setup

            // Nested if statements without braces: the switch runs only when averaging is on and
            // its type is sweep averaging.
            if (appConfig.Averaging.AveragingIsOn)
                if (appConfig.Averaging.Type == AveragingTypeEnum.AVERAGING_TYPE_SWEEP )
                    #region iq_spectrum and mod_po
                    switch (appConfig.MeasType)
                    {
                        case (int)MTEnum.AppMeasurementTypes.Iq_Spectrum:
                        case (int)MTEnum.AppMeasurementTypes.Modifiable_CW:
                            avgNum = 0;
                            break;
                        default:
                            if (!appConfig.IsPulseApp)
                                avgNum = appConfig.Averaging.AveragingFactor;
                            break;
                    }
            #endregion
            #endregion

            measConf.application = (uint)SystemControl.Instance.ChannelCollection[chanNum].ApplicationMeasurementType;

            // Average and AveragePerSweep always receive the same value.
            measConf.Average = (uint)avgNum;
            measConf.AveragePerSweep = (uint)avgNum;

            // Arrays are allocated before anything writes to them: two entries for the ports 1–2
            // and ports 3–4 fields, four for external sources A–D.
            measConf.En_Flatness_Cal = new int[2];
            measConf.En_Linear_Cal = new int[2];
            measConf.Pwr_Offset = new float[2];
            measConf.power = new float[2];
            measConf.powerAbove54G = new float[2];
            measConf.Ext_Src_Enable = new uint[4];
            measConf.UseExtPwrList = new uint[4];
            measConf.ExtPwrStart = new float[4];
            measConf.ExtPwrStop = new float[4];
            measConf.ExtPwrStep = new float[4];
            measConf.ExtPwrPoints = new uint[4];
            // The phase sweep state is sent as 1 or 0.
            measConf.isPhaseSweepOn = (uint)(trApp.TrueModeStimulus.PhaseSweepState ? 1 : 0);

            measConf.En_AuxMod_Flatness_Cal = 0;
            measConf.En_AuxMod_Linear_Cal = 0;
            measConf.En_Flatness_MP_Cal = new int[2];
            measConf.En_Linear_MP_Cal = new int[2];
            measConf.powerMP = new float[2];
            measConf.powerMPAbove54G = new float[2];

            // The pulsed-power fields are zeroed here, and nothing later in this method sets them
            // again.
            UpdatePulsedPowerParameters(ref measConf);
            PowerSweepPortPowerCollection powerSweepPortPowerCollection = (PowerSweepPortPowerCollection)trApp.LinearPowerSweep.PowerSweepPortPowerCollection;
            PortPowerCollection portPowerCollection = (PortPowerCollection)trApp.LinearFrequencySweep.PortPowerCollection;

            int portIndex = 0;
            // Ports 1 and 2 are indexes 0 and 1 of both power collections. In power-sweep modes
            // only linear cal can be flagged, and otherwise only flatness cal.
            for (portIndex = 0; portIndex < 2; portIndex++)
            {

                if (trApp.ApplicationConfiguration.IsPowerSweepMode || trApp.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    measConf.En_Flatness_Cal[portIndex] = 0;
                    if (powerSweepPortPowerCollection.PortPowers[portIndex].IsLinearCalOn)
                        measConf.En_Linear_Cal[portIndex] = 1;
                    else
                        measConf.En_Linear_Cal[portIndex] = 0;
                }
                else
                {
                    if (portPowerCollection.PortPowers[portIndex].IsFlatnessCal)
                        measConf.En_Flatness_Cal[portIndex] = 1;
                    else
                        measConf.En_Flatness_Cal[portIndex] = 0;
                    measConf.En_Linear_Cal[portIndex] = 0;
                }

                // The power offset comes from the power-sweep collection and the source powers
                // from the frequency-sweep collection, in either mode.
                measConf.Pwr_Offset[portIndex] = powerSweepPortPowerCollection.PortPowers[portIndex].PowerOffset;
                measConf.power[portIndex] = portPowerCollection.PortPowers[portIndex].SourcePower;				
                measConf.powerAbove54G[portIndex] = portPowerCollection.PortPowers[portIndex].SourcePowerAbove54G;
            }
			
            // With the external ports test set, portPairIndex is the integer value of PORT_NUM_3
            // and then PORT_NUM_4. It indexes the power collections, while results go to indexes 0
            // and 1 of the MP arrays.
            int portPairIndex; //port 3 and 4 are stored in res MP structure at indexes 0 and 1
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                portPairIndex = (int)PortNumberEnum.PORT_NUM_3;
                for (portIndex = 0; portIndex < 2; portIndex++)
                {
                    if (portIndex == 1)
                        portPairIndex = (int)PortNumberEnum.PORT_NUM_4;

                    if (trApp.ApplicationConfiguration.IsPowerSweepMode || trApp.ApplicationConfiguration.IsPowerSweepSweptFreq)
                    {
                        measConf.En_Flatness_MP_Cal[portIndex] = 0;

                        if (powerSweepPortPowerCollection.PortPowers[portPairIndex].IsLinearCalOn)
                            measConf.En_Linear_MP_Cal[portIndex] = 1;
                        else
                            measConf.En_Linear_MP_Cal[portIndex] = 0;
                    }
                    else
                    {
                        if (portPowerCollection.PortPowers[portPairIndex].IsFlatnessCal)
                            measConf.En_Flatness_MP_Cal[portIndex] = 1;
                        else
                            measConf.En_Flatness_MP_Cal[portIndex] = 0;

                        measConf.En_Linear_MP_Cal[portIndex] = 0;
                    }

                    measConf.powerMP[portIndex] = portPowerCollection.PortPowers[portPairIndex].SourcePower;
                    measConf.powerMPAbove54G[portIndex] = portPowerCollection.PortPowers[portPairIndex].SourcePowerAbove54G;
                }
            }
            else
            {
                // Without the external ports test set, all ports 3–4 fields are zeroed.
                for (portPairIndex = 0; portPairIndex < 2; portPairIndex++)
                {
                    measConf.En_Flatness_MP_Cal[portPairIndex] = 0;
                    measConf.En_Linear_MP_Cal[portPairIndex] = 0;
                    measConf.powerMP[portPairIndex] = 0;
                    measConf.powerMPAbove54G[portPairIndex] = 0;
                }
            }


            // The combiner switch state is sent as 1 or 0.
            if (SystemControl.Instance.ChannelCollection[chanNum].RFCombinerSwitchOn)
            {
                measConf.RFCombinerSwitchOn = 1;
            }
            else
            {
                measConf.RFCombinerSwitchOn = 0;
            }

            DspConst.ALC_INPUT alcInput = DspConst.ALC_INPUT.EXT_ALC_INPUT_IS_EXT;

            // The channel's own ALC input is used only with one of the listed options and outside
            // the modular BB and MM modes. Every other path uses EXT_ALC_INPUT_IS_EXT.
            if (SystemControl.Instance.Configuration.OptionsAvailable.PreRefLoops_052 || SystemControl.Instance.Configuration.OptionsAvailable.ExtALCInput_053
                || SystemControl.Instance.Configuration.OptionsAvailable.Options63Or64Available || SystemControl.Instance.Configuration.OptionsAvailable.AnyModularOptionsAvail)
            {
                if (SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.IsInModBB || SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.IsInModMM)
                {
                    alcInput = DspConst.ALC_INPUT.EXT_ALC_INPUT_IS_EXT;
                }
                else
                {
                    alcInput = (DspConst.ALC_INPUT)SystemControl.Instance.ChannelCollection[chanNum].ALCInput;
                }
            }
            else
            {
                alcInput = DspConst.ALC_INPUT.EXT_ALC_INPUT_IS_EXT;
            }

            measConf.ALCInput = alcInput;
            measConf.DualDrivePorts = SystemControl.Instance.ChannelCollection[chanNum].DualDrivingPorts;

            // The receiver channel comes from the active noise figure's device characterization,
            // and any null link in that chain gives RECEIVER_CHANNEL_DISABLED.
            if (TrChan.NoiseFigureCollection != null
                && TrChan.NoiseFigureCollection.ActiveNoiseFigure != null
                && TrChan.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization() != null
                )
            {
                measConf.DiffNoiseFigureRcvrChannel = (AC_HamDefs.DspChannelDC_DiffNoiseFigureRcvrChan32)TrChan.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().ReceiverChannel;
            }
            else
            {
                measConf.DiffNoiseFigureRcvrChannel = AC_HamDefs.DspChannelDC_DiffNoiseFigureRcvrChan32.RECEIVER_CHANNEL_DISABLED;
            }

            // Only the CAL_SOURCE receiver channel reads its method from the 4-port noise figure
            // object; every other value uses CAL_METHOD_LAST_VALID_CAL.
            if (measConf.DiffNoiseFigureRcvrChannel != AC_HamDefs.DspChannelDC_DiffNoiseFigureRcvrChan32.RECEIVER_CHANNEL_CAL_SOURCE)
            {
                measConf.DiffNoiseFigureCalMethod = AC_HamDefs.DspChannelDC_DiffNoiseFigureCalMethod32.CAL_METHOD_LAST_VALID_CAL;
            }
            else
            {
                measConf.DiffNoiseFigureCalMethod = (AC_HamDefs.DspChannelDC_DiffNoiseFigureCalMethod32)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethod;
            }

            // TMS coherence needs the TrueBalDiffMeas_043 option, the external ports test set and
            // the channel's TMSCoherence flag all together.
            if (SystemControl.Instance.Configuration.OptionsAvailable.TrueBalDiffMeas_043
                && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn
                && SystemControl.Instance.ChannelCollection[chanNum].TMSCoherence)
            {
                measConf.TMSCoherence = 1;
            }
            else
            {
                measConf.TMSCoherence = 0;
            }

            // The power cal reference plane comes from the multiple-source control; the next three
            // fields are fixed at 0.
            measConf.PowerCalRefPlane = ((MultipleSourceControl)trApp.MultipleSourceControl).PowerCalRefPlane;
            measConf.TimestampEnable = 0;
            measConf.ALCBandWidthHigh = 0; // this field is currently not being used for anything... (keeping it in just in case we ever need to use it ...)
            measConf.UseAlternativeIFFreq = 0;


            // The both-sources state is sent as 1 or 0.
            if (SystemControl.Instance.ChannelCollection[chanNum].InternalSrcControl.IsBothSRCON)
            {
                measConf.isBothSrcOn = 1;
            }
            else
            {
                measConf.isBothSrcOn = 0;
            }

            // These three flags each come from a helper below that weighs options, TMS mode and
            // troubleshooting state.
            measConf.spurAvoidanceOn = getSpurAvoidance(trApp);
            measConf.commonOffsetModeOn = getCommonOffset(trApp);
            measConf.PhaseSyncOn = getPhaseSync(trApp);

            int IFBW;

            // Pulse apps send IFBW 1; others convert the app's IFBW setting through ActionHelper.
            if (appConfig.IsPulseApp)
            {
                IFBW = 1;
            }
            else
            {
                IFBW = ActionHelper.GetDSPIFBW(appConfig.IFBW);
            }

            measConf.IFBW = (uint)IFBW;

            // A fixed value, set without reading any channel state.
            measConf.InternalMeasChannels = (uint)0x2C;

            #region Multiple Source Configuration

            // Each helper gets the configuration and returns it filled, and the return replaces
            // measConf, so calling one without assigning its result would lose its fields.
            measConf = AssignDSPMultipleSrc(measConf, trApp);

            #endregion

            #region BB mmWave support

            measConf = AssignDSPBbMmWave(measConf, trApp);

            #endregion

            #region Receiver configuration

            // The RcvrConfig set here is read by the HighStabilityHB3State test further down.
            measConf = AssignDSPRcvrConfig(measConf, trApp);

            #endregion
            #region CW Mode RMS averaging
            ICwMode cwMode = trApp.CwMode;
            // The CW RMS point count is copied from the channel's CW mode.
            measConf.numCWRMSpts = (uint)cwMode.NoiseFigureRMSNumPoints;
            #endregion

            // The app's sweep type is converted to the DSP sweep type; the switch below picks the
            // point count from that converted type.
            DspConst.SWEEP_TYPE sweepType = ActionHelper.GetDSPSweepType(appConfig.ActiveSweepType);
            measConf.SweepType = sweepType;

            IExternalSrcChanConfig extSrcConfig = null;
            activeSweepType = appConfig.ActiveSweepType;

            int extSrcPts = 0;

            // extSrcPts is the point count of the active sweep: CW points or frequency sweep
            // points for frequency-type sweeps, the segmented sweep's display points for index
            // types, or the power sweep's points. Other DSP sweep types leave it 0.
            switch (sweepType)
            {
                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_FREQ:
                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_ALT_IF:
                    if (cwMode.IsCwOn)
                        extSrcPts = cwMode.NumPoints;
                    else
                        extSrcPts = trApp.FrequencySweep.NumPoints;
                    break;

                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_INDEX:
                    extSrcPts = ((ISegmentedSweep)trApp.LinearSegmentedSweep.FreqBased).TotalDisplayPoints;
                    break;

                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_AUTO_INDEX:
                    extSrcPts = ((ISegmentedSweep)trApp.LinearSegmentedSweep.IndexBased).TotalDisplayPoints;
                    break;

                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_AUTO_POWER:
                    extSrcPts = trApp.LinearPowerSweep.NumPoints;
                    break;

                case RalleRa.DspConst.SWEEP_TYPE.SWEEP_POWER:
                    extSrcPts = trApp.LinearPowerSweep.NumPoints;
                    break;
            }

            // Loops from EXT_SRC_A_ID to EXT_SRC_D_ID and uses each enum value as an index into
            // the four-element arrays, so those values must lie in 0–3.
            for (ExtSrcEnum extSrcEnum = ExtSrcEnum.EXT_SRC_A_ID; extSrcEnum <= ExtSrcEnum.EXT_SRC_D_ID; extSrcEnum++)
            {
                extSrcConfig = SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl[extSrcEnum];

                bool active = extSrcConfig.IsActive;

                // Ext_Src_Enable encodes 0 for an inactive source, 1 for active with RF on and 2
                // for active with RF off.
                if (active)
                {
                    if (extSrcConfig.IsRFOn)
                        measConf.Ext_Src_Enable[(int)extSrcEnum] = 1;
                    else
                        measConf.Ext_Src_Enable[(int)extSrcEnum] = 2;
                }
                else
                    measConf.Ext_Src_Enable[(int)extSrcEnum] = 0;

                if (extSrcConfig.UseExtPwrList)
                    measConf.UseExtPwrList[(int)extSrcEnum] = 1;
                else
                    measConf.UseExtPwrList[(int)extSrcEnum] = 0;

                measConf.ExtPwrStart[(int)extSrcEnum] = extSrcConfig.StartPwr;
                measConf.ExtPwrStop[(int)extSrcEnum] = extSrcConfig.StopPwr;
                measConf.ExtPwrPoints[(int)extSrcEnum] = (uint)extSrcPts;
                // Step = (stop − start) / (points − 1). Example: start −10, stop 10 and 201 points
                // give 0.1 per point.
                measConf.ExtPwrStep[(int)extSrcEnum] = (extSrcConfig.StopPwr - extSrcConfig.StartPwr) / (extSrcPts - 1);
            }

            // Power slope is enabled only for frequency and alternate-IF frequency sweeps with the
            // collection's slope turned on.
            if ((((appConfig.ActiveSweepType == SweepTypeEnum.SWEEP_TYPE_FREQ) || (appConfig.ActiveSweepType == SweepTypeEnum.SWEEP_TYPE_ALT_IF_FREQ)) &&
                portPowerCollection.IsPowerSlopeOn))
            {
                measConf.PwrSlope_En = 1;
            }
            else
            {
                measConf.PwrSlope_En = 0;
            }

            #region Internal Pulse Setup

            measConf.PulsePRI = 0;
            measConf.PulseNetMeasWidth = 0;

            // Pulse timing is sent only when the pulse object exists and pulse setup is on;
            // otherwise both fields stay 0.
            if (SystemControl.Instance.PulseObjectCreated && trApp.PulseSetup.IsOn)
            {
                measConf.PulsePRI = (float)trApp.PulseSetup.PRI;
                measConf.PulseNetMeasWidth = ((Pulse)trApp.PulseSetup).PulseNetMeasWidth;
            }

            #endregion

            // The high-stability state applies only to the two receiver configurations with
            // external mixers off; every other configuration sends 0.
            if ((measConf.RcvrConfig == DspConst.RCVR_CONFIG.RCVR_CONFIG_MODULAR_BB_EXT_MIXERS_OFF) ||
                (measConf.RcvrConfig == DspConst.RCVR_CONFIG.RCVR_CONFIG_MM_MMOption10ExtMixersOff))
            {
                measConf.HighStabilityHB3State = SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.ModularSetup.HighStabilityHB3State ? (uint)1 : (uint)0;
            }
            else
            {
                measConf.HighStabilityHB3State = 0;
            }

            // This field is the inverse of RFPowerState: power on sends 0 and power off sends 1.
            measConf.IsRFPowerOff = SystemControl.Instance.ChannelCollection[chanNum].RFPowerState ? (uint)0 : 1;

            return measConf;
        }

        /// <summary>
        /// Chooses the DSP receiver configuration from the app configuration type and the external
        /// module control type. Without the ReceiverOffset_007 option the result stays
        /// RCVR_CONFIG_NORMAL, and any branch below that sets nothing also leaves NORMAL.
        /// </summary>
        private static DspConst.MEAS_CONFIG AssignDSPRcvrConfig(DspConst.MEAS_CONFIG measConf, IIApplicationAccessPoint channelComponents)
        {
            measConf.RcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_NORMAL;
            DspConst.RCVR_CONFIG rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_NORMAL;

            ChannelEnum chanNum = channelComponents.ChanNum;

            if (SystemControl.Instance.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                switch (SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.AppConfigType)
                {
                    case AppConfigType.APP_CONFIG_TYPE_N_PORT:
                        rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_NORMAL;
                        break;
                    case AppConfigType.APP_CONFIG_TYPE_MODULAR:
                        // A modular app with no ModularSetup keeps NORMAL. Broadband types give
                        // MODULAR_BB, refined to the external-mixer or mixers-off variant, and
                        // non-broadband types give MODULAR_MM.
                        if (channelComponents.ModularSetup != null)
                        {
                            if (HelperFunctions.IsModularBroadBandType(channelComponents.ModularSetup.RcvrConfig))
                            {
                                rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MODULAR_BB;

                                if (channelComponents.ModularSetup.RcvrConfig == ModularRcvrConfig.MODULAR_RCVR_CONFIG_WITH_BB_EXTERNAL_MIXER)
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MODULAR_BB_WITH_EXT_MIXER;
                                else if (channelComponents.ModularSetup.RcvrConfig == ModularRcvrConfig.MODULAR_RCVR_CONFIG_NO_MIXER)
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MODULAR_BB_EXT_MIXERS_OFF;
                            }
                            else
                            {
                                rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MODULAR_MM;
                            }
                        }
                        break;
                    case AppConfigType.APP_CONFIG_TYPE_REGULAR:
                        // For regular apps the external module control type decides the
                        // configuration. Each module type falls back to RCVR_CONFIG_REGULAR when
                        // none of its module bits are on, and unlisted types keep NORMAL.
                        switch (channelComponents.MultipleSourceControl.ExtModuleCtrlType)
                        {
                            case ExtModuleCtrlType.EXT_MOD_NONE:
                                rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;//Reg+Pulse or B_D_270
                                break;
                            case ExtModuleCtrlType.EXT_MOD_V_D_W_MIXER:
                                if (channelComponents.MultipleSourceControl.AnyExtModuleBitOn())
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR_EXT_MIXER;//B_D_xxx
                                else
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;
                                break;
                            case ExtModuleCtrlType.EXT_MOD_N_BAND_N_FIRST_OPT_NO_MX:
                            case ExtModuleCtrlType.EXT_MOD_N_BAND_N_RCVR_FIRST_MIXER:
                            case ExtModuleCtrlType.EXT_MOD_N_BAND_N_SRC_FIRST_MIXER:
                                if (channelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MM_MMOption10Mode;
                                else
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;
                                break;
                            case ExtModuleCtrlType.EXT_MOD_N_FIRST_W_MIXER:
                            case ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_W_MIXER:
                                if (channelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MM_MMOption10ModeWithBBExtMod;
                                else
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;
                                break;
                            case ExtModuleCtrlType.EXT_MOD_N_FIRST_NO_MIXER:
                            case ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_NO_MIXER:
                                if (channelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MM_MMOption10ExtMixersOff;
                                else
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;
                                break;
                            case ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_R_PLUS_ONE_MMWAVE:
                                if (channelComponents.MultipleSourceControl.AnyModularMMExtModuleBitOn())
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_MM_EXT_MIXERS;
                                else
                                    rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR;
                                break;
                        }
                        break;
                    // Serial apps use the regular external-mixer configuration when any external
                    // module bit is on, and SERIAL otherwise.
                    case AppConfigType.APP_CONFIG_TYPE_SERIAL:
                        if (channelComponents.MultipleSourceControl.AnyExtModuleBitOn())
                        {
                            rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_REGULAR_EXT_MIXER;//B_D_xxx
                        }
                        else
                        {
                            rcvrConfig = DspConst.RCVR_CONFIG.RCVR_CONFIG_SERIAL;
                        }
                        break;
                }
                // Assigned only inside the option test; without the option the NORMAL value set at
                // the top stays.
                measConf.RcvrConfig = rcvrConfig;
            }

            return measConf;
        }

        /// <summary>
        /// Fills the broadband mmWave fields, only with ReceiverOffset_007: the extended flag and
        /// break frequency from the test set flags, then the RF and LO frequency equations and the
        /// common-offset flag from the chosen module.
        /// </summary>
        private static DspConst.MEAS_CONFIG AssignDSPBbMmWave(DspConst.MEAS_CONFIG measConf, IIApplicationAccessPoint channelComponents)
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                // Panorama
                if (channelComponents.TestSetControl.IsMMWavePanorama)
                {
                    // BB_mmWave_extended is written only when IsMMWavePanorama is true; otherwise
                    // this method leaves it as it was.
                    if (channelComponents.TestSetControl.IsPanorama)
                    {
                        measConf.BB_mmWave_extended = 1;
                        measConf.BB_mmWave_extended_break_freq = channelComponents.TestSetControl.BBBreakFreq;
                    }
                    else
                    {
                        measConf.BB_mmWave_extended = 0;
                    }
                }

                bool VDIOrExtendedmmWave = false;
                IExternalModuleTestBandSetup module = (IExternalModuleTestBandSetup)channelComponents.TestSetControl;

                // The test set control is used unless it is not enabled and a modular setup
                // exists. In that case the modular setup is used and VDIOrExtendedmmWave is set,
                // which later zeroes the LO offset and allows the undefined-band override.
                if (!module.IsEnabled && channelComponents.ModularSetup != null)
                {
                    module = channelComponents.ModularSetup;
                    VDIOrExtendedmmWave = true;
                }

                double rcvrFreq;

                // Pulse apps use a receiver frequency of 9.9e+07 and all others 1.235e+07; this
                // value also feeds the LO offset below.
                if ( channelComponents.ApplicationConfiguration.IsPulseApp )
                    rcvrFreq = 9.9e+07;
                else
                    rcvrFreq = 1.235e+07;
                
                measConf.BB_mmWaveEqn.rcvr_freq = rcvrFreq;

                // Both equations are sent as single-value (cw_flag 0) with the module's multiplier
                // and divisor. The RF offset is always 0.
                measConf.BB_mmWaveEqn.RF.cw_flag = 0;              // 0 = input single value, !0 = is cw value
                measConf.BB_mmWaveEqn.RF.div = module.RFDiv;
                measConf.BB_mmWaveEqn.RF.mult = module.RFMult;
                measConf.BB_mmWaveEqn.RF.offset = 0;

                measConf.BB_mmWaveEqn.LO.cw_flag = 0;              // 0 = input single value, !0 = is cw value
                measConf.BB_mmWaveEqn.LO.div = module.LODiv;
                measConf.BB_mmWaveEqn.LO.mult = module.LOMult;
                // The LO offset is the negative receiver frequency for the test-set module and 0
                // for the modular one. Example: a non-pulse test set gives −1.235e+07.
                if (!VDIOrExtendedmmWave)
                    measConf.BB_mmWaveEqn.LO.offset = -rcvrFreq;
                else
                    measConf.BB_mmWaveEqn.LO.offset = 0;


                if (module.CommonOffsetEnabled)
                {
                    measConf.BB_mmWaveEqn.CommOffset = 1;

                    // Casting to double keeps fractional ratios. Example: LOMult 2 over LODiv 1
                    // and RFMult 4 over RFDiv 2 both give 2.0 and the flag stays 1; RFMult 3 gives
                    // 1.5 and clears it.
                    double LoRatio = (double)module.LOMult / (double)module.LODiv;
                    double RfRatio = (double)module.RFMult / (double)module.RFDiv;

                    if (LoRatio != RfRatio)
                    {
                        measConf.BB_mmWaveEqn.CommOffset = 0;
                    }

                    // An undefined VDI band keeps the common offset on.
                    if (VDIOrExtendedmmWave && module.IsVDI && module.VDIBandId == TestSetConst.VDITestSetBand.VDITestSetBandUndefine)
                    {
                        // Runs after the ratio test, so for the modular setup an IsVDI module with
                        // an undefined band turns the common offset back on even when the ratios
                        // differ.
                        measConf.BB_mmWaveEqn.CommOffset = 1;
                    }
                }
                else
                {
                    measConf.BB_mmWaveEqn.CommOffset = 0;
                }
            }

            return measConf;
        }

        /// <summary>
        /// Phase sync flag for the DSP. Without SecondSource_031 it is always 0.
        /// </summary>
        private static uint getPhaseSync(IIApplicationAccessPoint channelComponents)
        {
            uint phaseSyncOnInt = 0;

            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                // TMS on, or both internal sources on, forces phase sync. A phase-cal setup in
                // progress is checked only when neither holds.
                if (channelComponents.TMSMode != TMSState.TMS_OFF || SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.IsBothSRCON)
                {
                    phaseSyncOnInt = 1;
                }
                else if (SystemControl.Instance.FactoryCal.GetPhaseCal().InCalSetup)
                {
                    phaseSyncOnInt = 0;
                }
                else
                {
                    // Otherwise phase sync is 1 only when multiple source or troubleshooting is
                    // active and the channel has phase sync enabled; it is 0 in every other case.
                    if (channelComponents.MultipleSourceControl.IsMultipleSourceOn ||
                            SystemControl.Instance.IsInTroubleshootingState)
                    {
                        if (SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.PhaseSyncEnabled)
                        {
                            phaseSyncOnInt = 1;
                        }
                    }
                }
            }

            return phaseSyncOnInt;
        }

        /// <summary>
        /// Starts with spur avoidance on (1) and only ever clears it.
        /// </summary>
        private static uint getSpurAvoidance(IIApplicationAccessPoint channelComponents)
        {
            uint spurAvoidanceOn = 1;

            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                // With SecondSource_031, a phase-cal setup or any TMS mode turns it off, and
                // otherwise it goes off only when multiple source or troubleshooting is active
                // with the spur check disabled.
                if (SystemControl.Instance.FactoryCal.GetPhaseCal().InCalSetup
                    || channelComponents.TMSMode != TMSState.TMS_OFF)
                {
                    spurAvoidanceOn = 0;
                }
                else
                {
                    if ((channelComponents.MultipleSourceControl.IsMultipleSourceOn || SystemControl.Instance.IsInTroubleshootingState) && !SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.SpurCheckEnabled)
                    {
                        spurAvoidanceOn = 0;
                    }
                }
            }
            else
            {
                // Without the option, only troubleshooting with the spur check disabled turns it
                // off.
                if (SystemControl.Instance.IsInTroubleshootingState && !SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.SpurCheckEnabled)
                {
                    spurAvoidanceOn = 0;
                }
            }

            return spurAvoidanceOn;
        }

        /// <summary>
        /// Starts with common offset on (1) and only ever clears it.
        /// </summary>
        private static uint getCommonOffset(IIApplicationAccessPoint channelComponents)
        {
            uint commonOffsetModeOn = 1;

            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                // With SecondSource_031, a channel in TMS keeps 1. With TMS off, the flag clears
                // when multiple source or troubleshooting is active and the channel's common
                // offset is disabled.
                if (channelComponents.TMSMode == TMSState.TMS_OFF)
                {
                    if ((channelComponents.MultipleSourceControl.IsMultipleSourceOn || SystemControl.Instance.IsInTroubleshootingState)
                            && !SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.CommonOffsetEnabled)
                    {
                        commonOffsetModeOn = 0;
                    }
                }              
            }
            else
            {
                // Without the option, troubleshooting follows the channel's CommonOffsetEnabled,
                // and outside troubleshooting multiple source alone clears the flag.
                if (SystemControl.Instance.IsInTroubleshootingState)
                {
                    if (!SystemControl.Instance.ChannelCollection[channelComponents.ChanNum].InternalSrcControl.CommonOffsetEnabled)
                    {
                        commonOffsetModeOn = 0;
                    }
                }
                else if (channelComponents.MultipleSourceControl.IsMultipleSourceOn)
                {
                    commonOffsetModeOn = 0;
                }
            }

            return commonOffsetModeOn;
        }

        /// <summary>
        /// Fills the internal source states and the per-band multiple-source equations. Source
        /// states are read only with SecondSource_031 and band data only with ReceiverOffset_007;
        /// otherwise the new arrays are left as allocated.
        /// </summary>
        private static DspConst.MEAS_CONFIG AssignDSPMultipleSrc(DspConst.MEAS_CONFIG measConf, IIApplicationAccessPoint channelComponents)
        {
            // The state array is sized to INT_SRC_MAX whether or not it is filled below.
            measConf.InternalSourceStatus = new DspConst.INT_SRC_STATE_ENUM[(uint)DspConst.INT_SRC.INT_SRC_MAX];
            ChannelEnum chanNum = channelComponents.ChanNum;

            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                // Loop index i is cast to IntSrcEnum to read each source, so source i lands in
                // array slot i.
                for (int i = 0; i < (int)DspConst.INT_SRC.INT_SRC_MAX; i++)
                    measConf.InternalSourceStatus[i] = (DspConst.INT_SRC_STATE_ENUM)SystemControl.Instance.ChannelCollection[chanNum].InternalSrcControl[(IntSrcEnum)i].IntSrcState;
            }

            // MltSrcEqn has DSP_MAXBANDS entries, so the band count filled below must not exceed
            // DSP_MAXBANDS.
            measConf.MltSrcEqn = new DspConst.DSP_MSBAND[DspConst.DSP_MAXBANDS];

            if (SystemControl.Instance.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                ExtModuleCtrlType extModuleCtrlType = channelComponents.MultipleSourceControl.ExtModuleCtrlType;
                // NumBands is set from GetValidNumBands, and the loop below fills exactly that
                // many leading entries of MltSrcEqn.
                measConf.NumBands = (uint)((MultipleSourceControl)channelComponents.MultipleSourceControl).GetValidNumBands();

                for (int i = 0; i < measConf.NumBands; i++)
                {
                    IMultipleSrcBand msBand = ((MultipleSourceControl)channelComponents.MultipleSourceControl).GetAppropriateBandToUse(i);

                    // The digital output bits come from the band's modular MM module control,
                    // whatever the module control type.
                    HelperFunctions.UpdateDigOutControlBits(ref measConf.MltSrcEqn[i], msBand.ModularMMExtModuleCtrl.DigitalOutputBits);

                    measConf.MltSrcEqn[i].strtFreq = msBand.StartFreq;
                    measConf.MltSrcEqn[i].stpFreq = msBand.StopFreq;

                    // Each equation block copies the cw flag as 1 or 0 plus divisor, multiplier
                    // and offset from the band's MSEquations entry, keyed by equation source and
                    // source number.
                    measConf.MltSrcEqn[i].ExtSrc1 = new RalleRa.DspConst.DSP_EQNINFO();
                    IMSEqnInfo eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_EXT_SRC][SrcEnum.SRC_1];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].ExtSrc1.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].ExtSrc1.cw_flag = 0;

                    measConf.MltSrcEqn[i].ExtSrc1.div = eq.Divisor;
                    measConf.MltSrcEqn[i].ExtSrc1.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].ExtSrc1.offset = eq.Offset;

                    measConf.MltSrcEqn[i].ExtSrc2 = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_EXT_SRC][SrcEnum.SRC_2];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].ExtSrc2.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].ExtSrc2.cw_flag = 0;

                    measConf.MltSrcEqn[i].ExtSrc2.div = eq.Divisor;
                    measConf.MltSrcEqn[i].ExtSrc2.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].ExtSrc2.offset = eq.Offset;

                    measConf.MltSrcEqn[i].ExtSrc3 = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_EXT_SRC][SrcEnum.SRC_3];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].ExtSrc3.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].ExtSrc3.cw_flag = 0;

                    measConf.MltSrcEqn[i].ExtSrc3.div = eq.Divisor;
                    measConf.MltSrcEqn[i].ExtSrc3.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].ExtSrc3.offset = eq.Offset;

                    measConf.MltSrcEqn[i].ExtSrc4 = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_EXT_SRC][SrcEnum.SRC_4];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].ExtSrc4.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].ExtSrc4.cw_flag = 0;

                    measConf.MltSrcEqn[i].ExtSrc4.div = eq.Divisor;
                    measConf.MltSrcEqn[i].ExtSrc4.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].ExtSrc4.offset = eq.Offset;

                    measConf.MltSrcEqn[i].intSrc1 = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_INT_SRC][SrcEnum.SRC_1];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].intSrc1.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].intSrc1.cw_flag = 0;

                    measConf.MltSrcEqn[i].intSrc1.div = eq.Divisor;
                    measConf.MltSrcEqn[i].intSrc1.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].intSrc1.offset = eq.Offset;

                    // The second internal source equation is filled only with SecondSource_031;
                    // without it intSrc2 stays as allocated.
                    if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                    {
                        measConf.MltSrcEqn[i].intSrc2 = new RalleRa.DspConst.DSP_EQNINFO();
                        eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_INT_SRC][SrcEnum.SRC_2];

                        if (eq.CwFlag)
                            measConf.MltSrcEqn[i].intSrc2.cw_flag = 1;
                        else
                            measConf.MltSrcEqn[i].intSrc2.cw_flag = 0;

                        measConf.MltSrcEqn[i].intSrc2.div = eq.Divisor;
                        measConf.MltSrcEqn[i].intSrc2.mult = eq.Multiplier;
                        measConf.MltSrcEqn[i].intSrc2.offset = eq.Offset;
                    }

                    // The receiver equations, for the receiver and the receiver source, always use
                    // source number 1.
                    measConf.MltSrcEqn[i].rcvr = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_RCVR][SrcEnum.SRC_1];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].rcvr.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].rcvr.cw_flag = 0;

                    measConf.MltSrcEqn[i].rcvr.div = eq.Divisor;
                    measConf.MltSrcEqn[i].rcvr.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].rcvr.offset = eq.Offset;

                    measConf.MltSrcEqn[i].rcvr_src = new RalleRa.DspConst.DSP_EQNINFO();
                    eq = msBand.MSEquations[MSEqnSrc.MS_EQN_SRC_RCVR_SRC][SrcEnum.SRC_1];

                    if (eq.CwFlag)
                        measConf.MltSrcEqn[i].rcvr_src.cw_flag = 1;
                    else
                        measConf.MltSrcEqn[i].rcvr_src.cw_flag = 0;

                    measConf.MltSrcEqn[i].rcvr_src.div = eq.Divisor;
                    measConf.MltSrcEqn[i].rcvr_src.mult = eq.Multiplier;
                    measConf.MltSrcEqn[i].rcvr_src.offset = eq.Offset;

                    // The external module fields depend on the control type. NONE clears the band
                    // flag, V_D_W_MIXER copies its bit, the N-band and N-first types use the
                    // broadband module control, and R_PLUS_ONE_MMWAVE uses the mmWave one; other
                    // types leave these fields untouched.
                    if (extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_NONE)
                    {
                        measConf.MltSrcEqn[i].Ext_Mod_BandOn = 0;
                    }
                    else if (extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_V_D_W_MIXER)
                    {
                        // Convert.ToUInt32 of a bool gives 1 for true and 0 for false.
                        measConf.MltSrcEqn[i].Ext_Mod_BandOn = Convert.ToUInt32(msBand.ExtModuleCtrlBitEn);
                    }
                    else if (extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_BAND_N_FIRST_OPT_NO_MX ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_FIRST_W_MIXER ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_W_MIXER ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_FIRST_NO_MIXER ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_NO_MIXER ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_BAND_N_RCVR_FIRST_MIXER ||
                             extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_BAND_N_SRC_FIRST_MIXER)
                    {
                        // For these types, band on, source on, receiver on, ALC leveling, delay on
                        // and delay value all come from the band's ModularBBExtModuleCtrl.
                        if (msBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn)
                        {
                            measConf.MltSrcEqn[i].Ext_Mod_BandOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Ext_Mod_BandOn = 0;
                        }

                        IModularBBExtModuleCtrl extModuleCtrl = msBand.ModularBBExtModuleCtrl;

                        if (extModuleCtrl.SourceOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_SrcOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_SrcOn = 0;
                        }

                        if (extModuleCtrl.ReceiverOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_RcvrOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_RcvrOn = 0;
                        }

                        if (extModuleCtrl.SourceLevelingType == SourceLeveling.ALC)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_IF_Leveling = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_IF_Leveling = 0;
                        }

                        if (extModuleCtrl.DelayOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Delay_On = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Delay_On = 0;
                        }

                        measConf.MltSrcEqn[i].Modular_BB_BandDelay = extModuleCtrl.DelayVal;
                    }
                    else if (extModuleCtrlType == ExtModuleCtrlType.EXT_MOD_N_RCVR_FIRST_R_PLUS_ONE_MMWAVE)
                    {
                        // The mmWave module type fills the same fields from ModularMMExtModuleCtrl
                        // and also sets the common-mode offset and VCO overrange.
                        if (msBand.ModularMMExtModuleCtrl.ExtModularCtrlBitEn)
                        {
                            measConf.MltSrcEqn[i].Ext_Mod_BandOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Ext_Mod_BandOn = 0;
                        }

                        IModularMMExtModuleCtrl extModuleCtrl = msBand.ModularMMExtModuleCtrl;

                        if (extModuleCtrl.SourceOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_SrcOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_SrcOn = 0;
                        }

                        if (extModuleCtrl.ReceiverOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_RcvrOn = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Ext_Mod_RcvrOn = 0;
                        }

                        if (extModuleCtrl.SourceLevelingType == SourceLeveling.ALC)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_IF_Leveling = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_IF_Leveling = 0;
                        }

                        if (extModuleCtrl.DelayOn)
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Delay_On = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Modular_BB_Delay_On = 0;
                        }

                        measConf.MltSrcEqn[i].Modular_BB_BandDelay = extModuleCtrl.DelayVal;

                        if (extModuleCtrl.CommonOffsetOn)
                        {
                            measConf.MltSrcEqn[i].Common_mode_offset = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[i].Common_mode_offset = 0;
                        }

                        // VCO overrange is copied as given, only for this module type.
                        measConf.MltSrcEqn[i].VCO_Overrange = extModuleCtrl.VCOOverrange;
                    }
                }
            }

            return measConf;
        }

        /// <summary>
        /// For each pair, checks portNum against one single-ended value: a match returns the other
        /// value listed for that pair, and anything else returns the checked value. Example:
        /// Port1_and_Port3 with MMSEPORT_PORT_1 gives MMSEPORT_PORT_3, and with any other input
        /// gives MMSEPORT_PORT_1. Pairs without a case give MMSEPORT_UNDEFINE.
        /// </summary>
        public static MixedModeSingleEndedPortEnum getMissingPort(MixedModePortPairEnum portPair, MixedModeSingleEndedPortEnum portNum)
        {
            MixedModeSingleEndedPortEnum missingPort = MixedModeSingleEndedPortEnum.MMSEPORT_UNDEFINE;

            switch (portPair)
            {
                case MixedModePortPairEnum.Port1_and_Port2:
                case MixedModePortPairEnum.Port2_and_Port1:
                    // Port1_and_Port2 checks MMSEPORT_PORT_2: that input gives MMSEPORT_PORT_3,
                    // and every other input gives MMSEPORT_PORT_2.
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_2) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_3 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_2;
                    break;
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_1) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_3 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_1;
                    break;
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_1) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_2 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_1;
                    break;
                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                    // The Port2_and_Port3, Port2_and_Port4 and Port3_and_Port4 pairs all check
                    // MMSEPORT_PORT_0 and differ only in the value returned for a match.
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_3 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0;
                    break;
                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_2 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0;
                    break;
                case MixedModePortPairEnum.Port3_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port3:
                    missingPort = (portNum == MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0) ? MixedModeSingleEndedPortEnum.MMSEPORT_PORT_1 : MixedModeSingleEndedPortEnum.MMSEPORT_PORT_0;
                    break;
                default:
                    break;
            }
            return missingPort;
        }

        /// <summary>
        /// Splits a pair into its two ports in ascending order, whatever the order in the enum
        /// name. Example: Port4_and_Port2 gives X = port 2 and Y = port 4. Unknown pairs set both
        /// to PORT_NUM_UNDEFINED, so both refs are written on every call.
        /// </summary>
        public static void getIndividualPortPair(ref PortNumberEnum portX, ref PortNumberEnum portY, MixedModePortPairEnum pair)
        {
            switch (pair)
            {
                case MixedModePortPairEnum.Port1_and_Port2:
                case MixedModePortPairEnum.Port2_and_Port1:
                    portX = PortNumberEnum.PORT_NUM_1;
                    portY = PortNumberEnum.PORT_NUM_2;
                    break;
                case MixedModePortPairEnum.Port1_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port1:
                    portX = PortNumberEnum.PORT_NUM_1;
                    portY = PortNumberEnum.PORT_NUM_3;
                    break;
                case MixedModePortPairEnum.Port1_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port1:
                    portX = PortNumberEnum.PORT_NUM_1;
                    portY = PortNumberEnum.PORT_NUM_4;
                    break;
                case MixedModePortPairEnum.Port2_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port2:
                    portX = PortNumberEnum.PORT_NUM_2;
                    portY = PortNumberEnum.PORT_NUM_4;
                    break;
                case MixedModePortPairEnum.Port2_and_Port3:
                case MixedModePortPairEnum.Port3_and_Port2:
                    portX = PortNumberEnum.PORT_NUM_2;
                    portY = PortNumberEnum.PORT_NUM_3;
                    break;
                case MixedModePortPairEnum.Port3_and_Port4:
                case MixedModePortPairEnum.Port4_and_Port3:
                    portX = PortNumberEnum.PORT_NUM_3;
                    portY = PortNumberEnum.PORT_NUM_4;
                    break;
                // Both outputs are overwritten here too, so a caller never keeps stale port values
                // after an unknown pair.
                default:
                    portX = PortNumberEnum.PORT_NUM_UNDEFINED;
                    portY = PortNumberEnum.PORT_NUM_UNDEFINED;
                    break;
            }
        }

        #endregion Private Methods
        #endregion Methods
    }
}
