/*
 * Runs the two-port LRX calibration passes of CalLRX4 and the singleton TRX step that fill the OCX
 * error-term vectors. Each Perform_Quad_Cal_2port_ALRM variant prepares one port pair with
 * init_Quad. It then splits the sweep into bands at the subset's breakpoint frequencies and hands
 * each band's index range to the LRL, LRM or ALRM routine chosen by that band's cal method. The
 * Perform_Quad_Cal drivers and Perform_Plus_Singleton_TRX choose ports from cal subsets 0 and 1
 * through the shared myCalNum and CalPort fields. After each pass they strike the solved terms
 * from the list built by Load_Calc_Derive_Terms. Perform_Quad_Cal, Perform_Quad_Cal_2 and
 * Perform_Plus_Singleton_TRX then pass the remaining terms to PerformThruCals.
 */
using System;
using System.Collections.Generic;
using Microsoft.CSharp;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

using CenterSpace.NMath.Core;
using SNData = CenterSpace.NMath.Core.FloatComplex ;

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {
        #region Private methods

        /// <summary>
        /// Calibrates one port pair band by band, running LRL, LRM or ALRM_1 on each band over the
        /// sweep indices that band covers. Nothing is returned; the setup and solver routines work
        /// on the object's fields. Because of that, myCalNum must already name the right subset
        /// before this is called.
        /// </summary>
        private void Perform_Quad_Cal_2port_ALRM1(AC_MiddleTierPublic.MTEnum.CalPort myPort)
        {
            try
            {
                // Runs first so the port pair is prepared before RefPlane and the band routines
                // are used.
                init_Quad(myPort);

                // The reference plane for this port goes into the shared RefPlane field before any
                // band is solved.
                RefPlane = myRefPlane[myPort];

                // Band count comes from the subset chosen by the current myCalNum.
                Int32 numLRX_Bands = ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[myCalNum].NumBands;

                // Cleared at the start of every port-pair pass so the flag does not carry over
                // from an earlier pass.
                foundFirstLRXBand = false;

                Int32 startIndex = 0;

                // Default range spans the whole sweep, 0 to NPoints - 1, and is used unchanged
                // when there is only one band.
                Int32 endIndex = NPoints - 1;

                // With exactly one band no breakpoints are read, and that band's method runs over
                // all points.
                if (numLRX_Bands == 1)
                {
                            Setup_12TCal_Multiband_LRX((BandNum)0);

                            // A method other than LRL, LRM or ALRM_1 matches no case, so the band
                            // is set up but no terms are solved for it.
                            switch (ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBandCalMethods((BandNum)0))
                            {
                                case CalMethod.LRL:
                                    Perform_12TCal_Multiband_LRL(startIndex, endIndex);
                                    break;

                                case CalMethod.LRM:
                                    Perform_12TCal_Multiband_LRM(startIndex, endIndex);
                                    break;

                                case CalMethod.ALRM_1:
                                    Perform_12TCal_Multiband_ALRM_1(startIndex, endIndex);
                                    break;
                            }
                }
                else
                {
                    // Any band count other than 1, including 0, takes this path. Bands are handled
                    // in order while their integer value stays below the count.
                    for (BandNum bandNum = BandNum.BAND1; (int)bandNum < numLRX_Bands; bandNum++)
                    {
                        Double freqA, freqB;
                        int N_Points = 0;
                        bool foundOne = false;

                        // The first band has no lower breakpoint, so it starts at index 0.
                        if (bandNum == BandNum.BAND1)
                        {
                            startIndex = 0;
                            freqB = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum + 1));
                            // endIndex sits one below the index findFreqIndex gives for the next
                            // breakpoint. The next band starts at that same index, so adjacent
                            // bands share no index.
                            endIndex = findFreqIndex(freqB) - 1;
                            // Counts sweep points strictly below the upper breakpoint. For a
                            // breakpoint of 10 and frequencies 5, 10, 15, only 5 counts, so
                            // N_Points = 1.
                            for (int n = 0; n < NPoints; n++)
                            {
                                if (m_Freq[n] < freqB)
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }
                        else if ((int)bandNum == numLRX_Bands - 1)
                        {
                            // Last band: its lower edge is its own breakpoint and its upper edge
                            // is the end of the sweep. A point equal to the breakpoint belongs
                            // here.
                            freqA = ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[myCalNum].GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum));
                            startIndex = findFreqIndex(freqA);
                            endIndex = NPoints - 1;

                            for (int n = 0; n < NPoints; n++)
                            {
                                if (freqA <= m_Freq[n])
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }
                        else
                        {
                            // Middle bands lie between their own breakpoint and the next band's,
                            // half-open: the lower frequency is included and the upper one goes to
                            // the next band.
                            freqA = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum));
                            startIndex = findFreqIndex(freqA);

                            freqB = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum + 1));
                            endIndex = findFreqIndex(freqB) - 1;

                            // With breakpoints 10 and 20 and frequencies 5, 10, 15, 20, the points
                            // 10 and 15 are counted, giving N_Points = 2.
                            for (int m = 0; m < NPoints; m++)
                            {
                                if ((freqA <= m_Freq[m]) && (m_Freq[m] < freqB))
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }

                        // A band with no sweep point inside its frequency range is skipped
                        // entirely. Neither setup nor solver runs for it, and its startIndex and
                        // endIndex go unused.
                        if ((foundOne == true) && (N_Points > 0))
                        {
                            // Band setup runs before the solver, the same order as the single-band
                            // path.
                            Setup_12TCal_Multiband_LRX(bandNum);

                            switch (ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBandCalMethods(bandNum))
                            {
                                case CalMethod.LRL:

                                    Perform_12TCal_Multiband_LRL(startIndex, endIndex);
                                    break;

                                case CalMethod.LRM:

                                    Perform_12TCal_Multiband_LRM(startIndex, endIndex);
                                    break;

                                case CalMethod.ALRM_1:

                                    Perform_12TCal_Multiband_ALRM_1(startIndex, endIndex);
                                    break;

                                // Unlisted cal methods land here and leave the band unsolved.
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one inside the band routines, is rethrown as
                // CalException. Its message carries the method name and the original exception's
                // full text and stack trace.
                throw new CalException("Exception occurred in Perform_Quad_Cal_2port_ALRM1 of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same banding as Perform_Quad_Cal_2port_ALRM1, but only ALRM_2 bands are solved.
        /// The LRL, LRM, THRU and SINGLETON cases do nothing, so those bands are set up but get no
        /// solved terms.
        /// </summary>
        private void Perform_Quad_Cal_2port_ALRM2(AC_MiddleTierPublic.MTEnum.CalPort myPort)
        {
            try
            {
                init_Quad(myPort);

                RefPlane = myRefPlane[myPort];
                // Band count is read through GetLRXTRXSubSet for the current myCalNum.
                Int32 numLRX_Bands = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).NumBands;

                foundFirstLRXBand = false;

                Int32 startIndex = 0;

                Int32 endIndex = NPoints - 1;

                if (numLRX_Bands == 1)
                {
                    Setup_12TCal_Multiband_LRX((BandNum)0);

                    switch (ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBandCalMethods((BandNum)0))
                    {
                        case CalMethod.LRL:
                            break;
                        case CalMethod.LRM:
                            break;
                        case CalMethod.THRU:
                            break;
                        case CalMethod.SINGLETON:
                            break;
                        // The only case here that calls a solver.
                        case CalMethod.ALRM_2:
                            Perform_12TCal_Multiband_ALRM_2(startIndex, endIndex);
                            break;
                    }
                }
                else
                {
                    // Band edges and point counts follow the same half-open rule as the ALRM1
                    // variant: each breakpoint frequency belongs to the band above it.
                    for (BandNum bandNum = BandNum.BAND1; (int)bandNum < numLRX_Bands; bandNum++)
                    {
                        double freqA, freqB;
                        int N_Points = 0;
                        bool foundOne = false;

                        if (bandNum == BandNum.BAND1)
                        {
                            startIndex = 0;
                            freqB = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum + 1));
                            // Ends one index short of the next band's start, so the two ranges
                            // meet without overlap.
                            endIndex = findFreqIndex(freqB) - 1;
                            for (int n = 0; n < NPoints; n++)
                            {
                                if (m_Freq[n] < freqB)
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }
                        else if ((int)bandNum == numLRX_Bands - 1)
                        {
                            freqA = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum));
                            startIndex = findFreqIndex(freqA);
                            endIndex = NPoints - 1;

                            for (int n = 0; n < NPoints; n++)
                            {
                                if (freqA <= m_Freq[n])
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }
                        else
                        {
                            freqA = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum));
                            startIndex = findFreqIndex(freqA);

                            freqB = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bandNum + 1));
                            endIndex = findFreqIndex(freqB) - 1;

                            for (int m = 0; m < NPoints; m++)
                            {
                                if ((freqA <= m_Freq[m]) && (m_Freq[m] < freqB))
                                {
                                    N_Points++;
                                    foundOne = true;
                                }
                            }
                        }

                        // Empty bands are skipped. A method outside LRL, LRM and ALRM_2 matches no
                        // case and is ignored.
                        if ((foundOne == true) && (N_Points > 0))
                        {
                            Setup_12TCal_Multiband_LRX(bandNum);

                            switch (ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet().GetLRXSubSet(myCalNum).GetBandCalMethods(bandNum))
                            {
                                case CalMethod.LRL:

                                    break;

                                case CalMethod.LRM:

                                    break;

                                case CalMethod.ALRM_2:

                                    Perform_12TCal_Multiband_ALRM_2(startIndex, endIndex);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in CalException, keeping the original exception's text in the
                // message.
                throw new CalException("Exception occurred in Perform_Quad_Cal_2port_ALRM2 of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Runs a two-port pass for cal subset 0, then one for subset 1, then derives every term
        /// not solved directly. myCalNum and CalPort are shared fields read by each pass, so both
        /// are set just before each Perform_Quad_Cal_2port call.
        /// </summary>
        private void Perform_Quad_Cal()
        {
            try
            {
                ILRXSubSetCollection myLRXSubSetCollection = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                // The derive list is built from CalPort as it stands on entry, before this method
                // reassigns it.
                List<ErrorTerms> TheseTerms = Load_Calc_Derive_Terms(CalPort);
                // Collects the cross terms that are struck from the derive list; they are handed
                // to PerformThruCals separately.
                List<ErrorTerms> Y_Interp_Terms = new List<ErrorTerms>();

                myCalNum = (CalNum)0;

                if (ChannelAccessPoint != null)
                {
                    // The first pass uses the port pair stored in subset 0's PortSelection. The
                    // else branch falls back to PORT14.
                    CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                }
                else
                {
                    CalPort = CalPort.PORT14;
                }

                // PERFORM 2-PORT FOR 10 TERM FOR LRX PORT SELECTION
                Perform_Quad_Cal_2port(CalPort);
                // After a pass, the terms held in enumLMx, enumLMy, enumyx and enumxy leave the
                // derive list. List.Remove drops only the first match and ignores a term that is
                // already absent. enumyx and enumxy are recorded in Y_Interp_Terms instead.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // Switching to subset 1 changes which subset the band count and breakpoints are
                // read from in the next pass.
                myCalNum = (CalNum)1;

                if (ChannelAccessPoint != null)
                {
                    // For TRL_THREE_PLUS_SINGLETON the second pair comes from subset 1's
                    // PortSelection. Every other error model uses the collection's
                    // CalBPortForThreePortTwoLRL. The else branch falls back to PORT23.
                    if (ErrorModel == CalType.TRL_THREE_PLUS_SINGLETON)
                    {
                        CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                    }
                    else
                    {
                        CalPort = (CalPort)myLRXSubSetCollection.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    CalPort = CalPort.PORT23;
                }

                // PERFORM 2-PORT, S21 (and S23 for S-parameters) ONLY FOR 10 TERM FOR SECOND LRX PORT SELECTION
                Perform_Quad_Cal_2port(CalPort);
                // Same bookkeeping as after the first pass, using whatever the enum fields hold
                // after the second pass.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // DERIVE TERMS
                PerformThruCals(TheseTerms, Y_Interp_Terms);
            }
            // Specific Error Handling
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in Perform_Quad_Cal of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Runs the same two subset passes as Perform_Quad_Cal with the ALRM1 band dispatcher. It
        /// stops after the second pass without calling PerformThruCals.
        /// </summary>
        private void Perform_Quad_Cal_1()
        {
            try
            {
                ILRXSubSetCollection myLRXSubSetCollection = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                List<ErrorTerms> TheseTerms = Load_Calc_Derive_Terms( CalPort);

                List<ErrorTerms> Y_Interp_Terms = new List<ErrorTerms>();

                // Subset 0 supplies the first port pair; the else branch falls back to PORT14.
                myCalNum = (CalNum)0;
                if (ChannelAccessPoint != null)
                {
                    CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                }
                else
                {
                    CalPort = CalPort.PORT14;
                }

                // PERFORM 2-PORT FOR 10 TERM FOR LRX PORT SELECTION
                Perform_Quad_Cal_2port_ALRM1(CalPort);
                // Strikes the terms solved by the first ALRM1 pass and keeps the cross terms
                // aside.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // Subset 1 selects the second port pair, with the same error-model rule as
                // Perform_Quad_Cal.
                myCalNum = (CalNum)1;
                if (ChannelAccessPoint != null)
                {
                    if (ErrorModel == CalType.TRL_THREE_PLUS_SINGLETON)
                    {
                        CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                    }
                    else
                    {
                        CalPort = (CalPort)myLRXSubSetCollection.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    CalPort = CalPort.PORT23;
                }
                // Second ALRM1 pass, for the port chosen from subset 1.
                Perform_Quad_Cal_2port_ALRM1(CalPort);
                // Same term bookkeeping as after the first pass.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);
            }
            // Specific Error Handling
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in Perform_Quad_Cal_1 of CalLRX4: " + ex.ToString());
            }
        }
        
        /// <summary>
        /// ALRM_2 counterpart of Perform_Quad_Cal: two passes through Perform_Quad_Cal_2port_ALRM2,
        /// for subsets 0 and 1, then PerformThruCals derives the rest.
        /// </summary>
        private void Perform_Quad_Cal_2()
        {
            try
            {
                ILRXSubSetCollection myLRXSubSetCollection = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                List<ErrorTerms> TheseTerms = Load_Calc_Derive_Terms(CalPort);
                List<ErrorTerms> Y_Interp_Terms = new List<ErrorTerms>();

                myCalNum = (CalNum)0;
                if (ChannelAccessPoint != null)
                {
                    CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                }
                else
                {
                    CalPort = CalPort.PORT14;
                }

                // PERFORM 2-PORT FOR 10 TERM FOR LRX PORT SELECTION
                Perform_Quad_Cal_2port_ALRM2(CalPort);
                // Terms solved by the first ALRM_2 pass leave the derive list; the cross terms
                // move to Y_Interp_Terms.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // The second pass reads subset 1, and its port follows the same error-model rule
                // as the other drivers.
                myCalNum = (CalNum)1;
                if (ChannelAccessPoint != null)
                {
                    if (ErrorModel == CalType.TRL_THREE_PLUS_SINGLETON)
                    {
                        CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;
                    }
                    else
                    {
                        CalPort = (CalPort)myLRXSubSetCollection.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    CalPort = CalPort.PORT23;
                }

                // PERFORM 2-PORT, S21 (and S23 for S-parameters) ONLY FOR 10 TERM FOR SECOND LRX PORT SELECTION
                Perform_Quad_Cal_2port_ALRM2(CalPort);
                // Same bookkeeping after the second pass, so PerformThruCals sees only unsolved
                // terms.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // DERIVE TERMS
                PerformThruCals(TheseTerms, Y_Interp_Terms);
            }
            // Specific Error Handling
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in Perform_Quad_Cal_2 of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Combines one two-port pass on subset 0's port pair with a TRX step that adds the
        /// singleton port, then derives the remaining terms.
        /// </summary>
        private void Perform_Plus_Singleton_TRX()
        {
            try
            {
                ILRXSubSetCollection myLRXSubSetCollection = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                CalPort portSingleton = CalPort;
                CalPort portThru = CalPort;
                // Defaults to a short reflect, which stays in force when the else branch below
                // runs.
                bool shortTRX = true;
                List<ErrorTerms> TheseTerms = Load_Calc_Derive_Terms( CalPort);
                List<ErrorTerms> Y_Interp_Terms = new List<ErrorTerms>();
           
                myCalNum = (CalNum)0;
                if (ChannelAccessPoint != null)
                {
                    CalPort = (CalPort)myLRXSubSetCollection[myCalNum].PortSelection;

                    // The singleton port and its thru partner come from the collection. The
                    // reflect type in SingletonSetup chooses between a short and an open.
                    portSingleton = (CalPort)myLRXSubSetCollection.ThreePortSingleEndedPort;
                    portThru = (CalPort)myLRXSubSetCollection.ThreePortSingletonThruPort;

                    if (myLRXSubSetCollection.SingletonSetup.ReflectType == LRXSingletonReflectType.SHORT)
                    {
                        shortTRX = true;
                    }
                    else
                    {
                        shortTRX = false;
                    }
                }
                else
                {
                    // Fallback ports for the else branch: PORT13 for the pair, PORT1 as singleton
                    // and PORT12 as thru.
                    CalPort = CalPort.PORT13;
                    portSingleton = CalPort.PORT1;
                    portThru = CalPort.PORT12;
                }

                // PERFORM 2-PORT 
                Perform_Quad_Cal_2port(CalPort);
                // Terms solved by the two-port pass leave the derive list, with the cross terms
                // kept for interpolation.
                TheseTerms.Remove(enumLMx);
                TheseTerms.Remove(enumLMy);
                TheseTerms.Remove(enumyx);
                Y_Interp_Terms.Add(enumyx);
                TheseTerms.Remove(enumxy);
                Y_Interp_Terms.Add(enumxy);

                // PERFORM 2-PORT TRX: PortB, PortD
                initSingleton(portSingleton, portThru);
                // Called with the same two ports immediately after initSingleton.
                performTRXCals(portSingleton, portThru, shortTRX);
                // The TRX step accounts for the terms held in enumLMZ, enumiZ and enumZi, so they
                // leave the derive list; enumiZ and enumZi join Y_Interp_Terms.
                TheseTerms.Remove(enumLMZ);
                TheseTerms.Remove(enumiZ);
                Y_Interp_Terms.Add(enumiZ);
                TheseTerms.Remove(enumZi);
                Y_Interp_Terms.Add(enumZi);

                // DERIVE TERMS
                PerformThruCals(TheseTerms, Y_Interp_Terms);
            }
            // Specific Error Handling
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in Perform_Plus_Singleton_TRX of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Solves the singleton port's error terms and writes EPZL, ETZi, EDZ, EPZS, ETiZ and ETZZ
        /// into OCX in that order, each step reading terms written before it. EPZL is the measured
        /// Tii reflection inverted through the EDx, ETxx, EPxS one-port model, then rotated by
        /// Exp_2A to the thru's far end. It needs those OCX terms and EPxL already filled.
        /// </summary>
        private void performTRXCals(CalPort portSingleton, CalPort portThru, bool shortTRX)
        {
            try
            {
                // All-zero real parts, so every complex vector built from it is purely imaginary
                // and Exp gives unit-magnitude phase factors.
                DoubleVector Phase = new DoubleVector(NPoints, 0.0);
                DoubleComplexVector TmpComplexVector1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector TmpComplexVector2 = new DoubleComplexVector(NPoints);
                DoubleComplexVector TmpComplexVector3 = new DoubleComplexVector(NPoints);
                DoubleVector TmpDoubleVector1 = new DoubleVector(NPoints);
                DoubleVector TmpDoubleVector2 = new DoubleVector(NPoints);

                FloatComplexVector givenStandard = new FloatComplexVector(NPoints);

                // Per-point thru phase θ: TwoPidC times the thru length for portThru times the
                // adjusted frequency vector.
                TmpDoubleVector1 = TwoPidC * myThruLength[portThru] * FreqAdj;
                DoubleComplexVector Exp_A = new DoubleComplexVector(Phase, TmpDoubleVector1);
                // Exp_A = e^(jθ). For θ = π/2 at a point it is j, Exp_Z is -j, and Exp_2A and
                // Exp_2mA are both -1.
                Exp_A = NMathFunctions.Exp(Exp_A);

                // Negating the phase gives Exp_Z = e^(-jθ).
                TmpDoubleVector2 = -TmpDoubleVector1;
                DoubleComplexVector Exp_Z = new DoubleComplexVector(Phase, TmpDoubleVector2);
                Exp_Z = NMathFunctions.Exp(Exp_Z);

                TmpDoubleVector1 = 2 * TmpDoubleVector1; //  Now it's going to be 2*phase
                DoubleComplexVector Exp_2A = new DoubleComplexVector(Phase, TmpDoubleVector1);
                Exp_2A = NMathFunctions.Exp(Exp_2A);

                TmpDoubleVector1 = -TmpDoubleVector1; //  Now it's going to be -2*phase
                DoubleComplexVector Exp_2mA = new DoubleComplexVector(Phase, TmpDoubleVector1);
                Exp_2mA = NMathFunctions.Exp(Exp_2mA);

                // Reflect (Singleton) Port
                // Delta_s = sData(Tii) - OCX.eDx
                TmpComplexVector1 = (DoubleComplexVector)(sData[Tii] - OCX[EDx]);
                // beta_a = Delta_s / (OCX.eTxx + OCX.ePxS*Delta_s)
                TmpComplexVector2 = TmpComplexVector1 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * TmpComplexVector1);
                // beta_z = (Exp_A * Exp_A * beta_a) 
                TmpComplexVector3 = Exp_2A * TmpComplexVector2;
                // OCX.PZeroInitial = beta_z
                for (int i = 0; i < NPoints; i++)
                    OCX[EPZL][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);

                // beta = OCX.ePxS * OCX.ePZero
                TmpComplexVector1 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPZL]);
                // alpha_zz = Exp_A * sData(TZi) * (1 - beta * Exp_2mA)
                TmpComplexVector3 = Exp_A * (DoubleComplexVector)sData[TZi] * ((DoubleComplex)1 - TmpComplexVector1 * Exp_2mA);
                // OCX.eTZi = alpha_zz
                for (int i = 0; i < NPoints; i++)
                    OCX[ETZi][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);
            
                // phi = OCX.eTZi / OCX.eTxx
                TmpComplexVector2 = (DoubleComplexVector)(OCX[ETZi] / OCX[ETxx]);
                // OCX.eDZ = sData(TZZ) - phi * sData(TiZ) * OCX.ePxL * Exp_Z
                TmpComplexVector1 = TmpComplexVector2 * (DoubleComplexVector)sData[TiZ] * (DoubleComplexVector)OCX[EPxL] * Exp_Z;
                // EDZ is the raw TZZ reading minus the part carried through the thru. phi, ETZi /
                // ETxx, is still in TmpComplexVector2 here and is needed again two steps later.
                TmpComplexVector3 = (DoubleComplexVector)sData[TZZ] - TmpComplexVector1;
                // Each such loop copies the double-precision result into the FloatComplex OCX
                // vector point by point, narrowing it to single precision.
                for (int i = 0; i < NPoints; i++)
                    OCX[EDZ][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);

                // The reflect on port Z is checked against the model of the same standard.
                // GetCalStandardModel is given "S" or "O" followed by ZPort, and the matching
                // sData entry, SZ or OZ, is subtracted from EDZ.
                if (shortTRX)
                {
                    givenStandard = GetCalStandardModel("S" + ZPort.ToString());
                    TmpComplexVector3 = (DoubleComplexVector)(OCX[EDZ] - sData[SZ]);
                }
                else
                {
                    givenStandard = GetCalStandardModel("O" + ZPort.ToString());
                    TmpComplexVector3 = (DoubleComplexVector)(OCX[EDZ] - sData[OZ]);
                }

                // Numerator for EPZS: the thru-path term plus the directivity-corrected reflect
                // divided by the standard's model value.
                TmpComplexVector1 = TmpComplexVector2 * (DoubleComplexVector)sData[TiZ] * Exp_A + (TmpComplexVector3) / (DoubleComplexVector)givenStandard;
                // The right side still reads phi from TmpComplexVector2 before the assignment
                // overwrites it. Swapping this line with the one above would feed the denominator
                // into the numerator.
                TmpComplexVector2 = TmpComplexVector3 + TmpComplexVector2 * (DoubleComplexVector)sData[TiZ] * (DoubleComplexVector)OCX[EPxL] * Exp_Z;
                // EPZS is numerator over denominator, point by point.
                TmpComplexVector3 = TmpComplexVector1 / TmpComplexVector2;
                for (int i = 0; i < NPoints; i++)
                    OCX[EPZS][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);

                // xi_Z = Exp_A * sData(TiZ) * (1 - OCX.ePxL * OCX.ePZeroFinal * Exp_2mA)
                TmpComplexVector1 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPZS]);
                // ETiZ mirrors the ETZi step, using EPxL with the just-solved EPZS where ETZi used
                // EPxS with EPZL, so EPZS must be stored first.
                TmpComplexVector3 = Exp_A * (DoubleComplexVector)sData[TiZ] * ((DoubleComplex)1 - TmpComplexVector1 * Exp_2mA);
                for (int i = 0; i < NPoints; i++)
                    OCX[ETiZ][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);

                //M_prime.a = OCX.eTZi * OCX.eTiZ
                TmpComplexVector1 = (DoubleComplexVector)(OCX[ETZi] * OCX[ETiZ]);
                //M_prime = M_prime.a / OCX.eTxx
                TmpComplexVector3 = TmpComplexVector1 / (DoubleComplexVector)OCX[ETxx];
                // ETZZ is ETZi * ETiZ / ETxx, so it can only be computed once both transmission
                // terms from this method are stored.
                for (int i = 0; i < NPoints; i++)
                    OCX[ETZZ][i] = new FloatComplex(TmpComplexVector3[i].Real, TmpComplexVector3[i].Imag);
            }
            // Specific Error Handling
            catch (Exception ex)
            {
                // Wraps any failure in CalException, keeping the original exception's text in the
                // message.
                throw new CalException("Exception occurred in performTRXCals of CalLRX4: " + ex.ToString());
            }
        }
        #endregion
    }
}
