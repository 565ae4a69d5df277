/*
 * Runs the two passes of a four-port calibration for the CalLRX4 error models and applies the
 * resulting OCX error terms to raw S-parameter arrays. PerformCal_Part_1 and PerformCal_Part_2
 * share one shape: they raise isPerformingLRXTRXMTRLCal, load the sub-set collection and cal lists
 * from ChannelAccessPoint, branch on ErrorModel, and lower the flag in finally. Multiband paths
 * split the sweep into per-band index ranges at breakpoint frequencies and pick a Perform_12TCal
 * routine from each band's method. The correction methods walk an index range, map each point to
 * an error-term index, and write corrected values into the Sxxc-style or Snnc/Smnc arrays.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {
        #region CalType Methods

        /// <summary>
        /// First calibration pass. It assigns myCalNum, myCalTypes, myCalPorts and CalPort before
        /// the Perform_* calls, and the per-port and per-band choices made here decide which
        /// sub-set and index range each call receives.
        /// </summary>
        public override void PerformCal_Part_1()
        {
            // The flag stays raised for the whole pass, and the finally block lowers it again
            // whether the pass completes or throws.
            isPerformingLRXTRXMTRLCal = true;

            try
            {
                // The sub-set collection is indexed by CalNum, and each entry supplies the band
                // count, breakpoint frequencies, per-band method and port selection used below.
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection myLRXSubSet = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                // The first sub-set is the default. Only the ALRM, CalAndMeas and
                // CalTRX4_Multiband branches change it.
                myCalNum = MTEnum.CalNum.myCalNum1;

                AdjustFreqNowForLRX();

                if (ChannelAccessPoint != null)
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;

                // Each error model takes its own route. Models not listed here get only the setup
                // above.
                switch (ErrorModel)
                {
                    case MTEnum.CalType.CalLRX4_FL:
                    case MTEnum.CalType.CalLRX4_OSM:
                        // Either the three-port singleton route or the nominal quad cal runs,
                        // never both. Isolation for all six port pairs follows in either case.
                        if (isThreePortSingletonCalType())
                        {
                            Perform_Plus_Singleton_TRX();
                        }
                        else
                        {
                            Perform_Quad_Cal_1(); // Nominal Calibration
                        }
                        Perform_Quad_Isolation(); // Isolation Calibration
                        break;
                    case MTEnum.CalType.CalLRX4_ALRM:                        
                        // The cal-list keys are copied into an indexed list so that each port can
                        // be visited in order. The loop shrinks myThruPorts, not this list.
                        myCalPorts = new List<MTEnum.CalPort>(myCalTypes.Keys);
                        
                        for (int ii = 0; ii < myCalPorts.Count; ii++)
                        {
                            // myCalNum is reset on every iteration so that a match on one port
                            // does not carry over to the next.
                            myCalNum = MTEnum.CalNum.myCalNum1;
                            // Only a port that equals the second sub-set's PortSelection is
                            // calibrated from myCalNum2. Every other port uses myCalNum1.
                            if (myCalPorts[ii] == (MTEnum.CalPort)myLRXSubSet[MTEnum.CalNum.myCalNum2].PortSelection)
                                myCalNum = MTEnum.CalNum.myCalNum2;

                            // CalPort is set to the current port before the ALRM and isolation
                            // calls for that port.
                            CalPort = myCalPorts[ii];

                            Perform_Quad_Cal_2port_ALRM1(myCalPorts[ii]);
                            PerformIsolationQuad(myCalPorts[ii]);
                            // Once a port has been calibrated and isolated, it is removed from
                            // myThruPorts.
                            myThruPorts.Remove(myCalPorts[ii]);
                        }
                        break;
                    // The direct ALRM model has no work in this pass.
                    case MTEnum.CalType.CalLRX4_ALRM_Direct:
                        break;
                    case MTEnum.CalType.CalLRX4_Multiband:
                        myCalNum = MTEnum.CalNum.myCalNum1;
                        // The band count is read from the first sub-set, which was selected on the
                        // line above.
                        int numBands = myLRXSubSet[myCalNum].NumBands;
                        // This flag is cleared before any band is set up in this pass.
                        foundFirstLRXBand = false;

                        // These defaults cover the whole sweep, from index 0 to NPoints - 1. They
                        // are used as they stand when there is a single band.
                        int srtindex = 0;
                        int npoints = NPoints - 1;

                        // A single band skips the breakpoint lookups and passes the full range
                        // straight to the chosen method.
                        if (numBands == 1)
                        {
                            Setup_12TCal_Multiband_LRX(MTEnum.BandNum.myBandNum1);
                            // Only the three listed methods do work in this pass. Any other band
                            // method leaves the band untouched here, but isolation still runs.
                            switch (myLRXSubSet[myCalNum].GetBandCalMethods(MTEnum.BandNum.myBandNum1))
                            {
                                case MTEnum.CalMethod.Response_Thru__REV: /* LRL */
                                    Perform_12TCal_Multiband_LRL(srtindex, npoints);
                                    break;
                                case MTEnum.CalMethod.Response_Match__REV: /* LRM */
                                    Perform_12TCal_Multiband_LRM(srtindex, npoints);
                                    break;
                                case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 1 */
                                    Perform_12TCal_Multiband_ALRM_1(srtindex, npoints);
                                    break;
                            }

                            // Single-band isolation uses the CalPort field as it stands, because
                            // this branch does not assign CalPort.
                            PerformIsolationQuad(CalPort);
                        }
                        else
                        {
                            // Bands are walked by integer value while it stays below numBands. The
                            // first band is matched by enum value and the last by comparing with
                            // numBands - 1. With numBands = 3 the middle branch handles exactly
                            // one band; with 2 it handles none.
                            for (MTEnum.BandNum whichBand = MTEnum.BandNum.myBandNum1; (int)whichBand < numBands; whichBand = (MTEnum.BandNum)((int)whichBand + 1))
                            {
                                double bpStart, bpStop;
                                int pointsInBand = 0;
                                bool foundLRXBand = false;

                                // The first band starts at index 0, stops before the breakpoint
                                // that opens the next band, and counts only sweep points strictly
                                // below that breakpoint.
                                if (whichBand == MTEnum.BandNum.myBandNum1)
                                {
                                    srtindex = 0; // first index of cal data.
                                    // The breakpoint key for band N+1 marks the boundary between
                                    // band N and band N+1. The same frequency is therefore one
                                    // band's stop and the next band's start.
                                    bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                                    // npoints becomes findFreqIndex(bpStop) - 1, and that value is
                                    // passed as the range argument of the chosen Perform_12TCal
                                    // routine.
                                    npoints = findFreqIndex(bpStop) - 1;

                                    // Example: with m_Freq = {1, 2, 3, 4, 5} GHz and one
                                    // breakpoint at 3 GHz, this band counts 2 points (1 and 2).
                                    // The last band then counts 3 points (3, 4 and 5), because a
                                    // boundary point belongs only to the upper band.
                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (m_Freq[jj] < bpStop)
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }

                                }
                                else if ((int)whichBand == numBands - 1)
                                {
                                    // The last band starts at its own breakpoint, runs to NPoints
                                    // - 1, and counts points at or above bpStart.
                                    bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                                    srtindex = findFreqIndex(bpStart);
                                    npoints = NPoints - 1; // last index of cal data

                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (bpStart <= m_Freq[jj])
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // A middle band covers the half-open range [bpStart, bpStop).
                                    // A point exactly on a breakpoint is therefore counted only in
                                    // the upper band.
                                    bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                                    srtindex = findFreqIndex(bpStart);
                                    bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                                    npoints = findFreqIndex(bpStop) - 1;

                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (bpStart <= m_Freq[jj] && m_Freq[jj] < bpStop)
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }
                                }

                                // A band with no sweep points between its breakpoints is skipped
                                // entirely, so neither its Setup call nor its Perform call runs.
                                if (foundLRXBand && pointsInBand > 0)
                                {
                                    Setup_12TCal_Multiband_LRX(whichBand);

                                    // The method is looked up per band, so neighbouring bands can
                                    // use different methods over their own index ranges.
                                    switch (myLRXSubSet[myCalNum].GetBandCalMethods(whichBand))
                                    {
                                        case MTEnum.CalMethod.Response_Thru__REV: /* LRL */
                                            Perform_12TCal_Multiband_LRL(srtindex, npoints);
                                            break;
                                        case MTEnum.CalMethod.Response_Match__REV: /* LRM */
                                            Perform_12TCal_Multiband_LRM(srtindex, npoints);
                                            break;
                                        case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 1 */
                                            Perform_12TCal_Multiband_ALRM_1(srtindex, npoints);
                                            break;
                                    }
                                }
                            }
                            // Isolation runs once, after all bands, for the current CalPort field
                            // rather than once per band.
                            PerformIsolationQuad(CalPort);
                        }
                        break;
                    // The direct model has no first-pass work.
                    case MTEnum.CalType.CalLRX4_Direct:
                        break;
                    case MTEnum.CalType.CalLRX4_CalAndMeas:
                        // CalAndMeas and CalTRX4_Multiband only select the second sub-set in this
                        // pass, and no calibration routine runs for them.
                        myCalNum = MTEnum.CalNum.myCalNum2;
                        break;
                    case MTEnum.CalType.CalTRX4_Multiband:
                        myCalNum = MTEnum.CalNum.myCalNum2;
                        break;
                }
            }
            catch (CalException)
            {
                // A CalException is rethrown as is, so its stack trace is kept.
                throw;
            }
            catch (Exception e)
            {
                // Any other exception becomes a CalException whose message carries e.ToString(),
                // which includes the exception type, message and stack trace.
                throw new CalException("Exception occurred in PerformCal_Part_1 of CalLRX4: " + e.ToString());
            }
            finally
            {
                // This runs on success and on every exception path, so the flag is never left
                // raised by this method.
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// Second calibration pass. It has the same shape as PerformCal_Part_1 but calls the
        /// second-pass routines (Perform_Quad_Cal_2, ALRM2, ALRM_2) and finishes with
        /// copyOCXtoMTQuad.
        /// </summary>
        public override void PerformCal_Part_2()
        {
            isPerformingLRXTRXMTRLCal = true;
            
            try
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection myLRXSubSet = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();

                myCalNum = MTEnum.CalNum.myCalNum1;

                AdjustFreqNowForLRX();

                if (ChannelAccessPoint != null)
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;

                switch (ErrorModel)
                {
                    case MTEnum.CalType.CalLRX4_FL:
                    case MTEnum.CalType.CalLRX4_OSM:
                        // This is the same singleton-or-nominal choice as in the first pass, with
                        // Perform_Quad_Cal_2 as the nominal route.
                        if (isThreePortSingletonCalType())
                        {
                            Perform_Plus_Singleton_TRX();
                        }
                        else
                        {
                            // Nominal Calibration
                            Perform_Quad_Cal_2();
                        }
                        // Isolation Calibration
                        Perform_Quad_Isolation(); 
                        break;
                    case MTEnum.CalType.CalLRX4_ALRM:                        
                        // The port list is rebuilt from the cal lists reloaded above. This pass
                        // therefore visits the ports from those keys, regardless of what the first
                        // pass removed from myThruPorts.
                        myCalPorts = new List<MTEnum.CalPort>(myCalTypes.Keys);
                        
                        for (int ii = 0; ii < myCalPorts.Count; ii++)
                        {
                            // The sub-set choice per port follows the same PortSelection rule as
                            // the first pass.
                            myCalNum = MTEnum.CalNum.myCalNum1;
                            if (myCalPorts[ii] == (MTEnum.CalPort)myLRXSubSet[MTEnum.CalNum.myCalNum2].PortSelection)
                                myCalNum = MTEnum.CalNum.myCalNum2;

                            CalPort = myCalPorts[ii];

                            // ALRM2 is the second-pass counterpart of the ALRM1 call in
                            // PerformCal_Part_1. Isolation for the port runs again after it.
                            Perform_Quad_Cal_2port_ALRM2(myCalPorts[ii]);
                            PerformIsolationQuad(myCalPorts[ii]);
                            myThruPorts.Remove(myCalPorts[ii]);
                        }
                        break;
                    case MTEnum.CalType.CalLRX4_ALRM_Direct:
                        break;
                    case MTEnum.CalType.CalLRX4_Multiband:
                        myCalNum = MTEnum.CalNum.myCalNum1;
                        // The band splitting below matches the first pass exactly; only the
                        // per-band method switch differs.
                        int numBands = myLRXSubSet[myCalNum].NumBands;
                        foundFirstLRXBand = false;

                        #region Original code for single band special case.
                        int srtindex = 0;
                        int npoints = NPoints - 1;

                        if (numBands == 1)
                        {

                            Setup_12TCal_Multiband_LRX(MTEnum.BandNum.myBandNum1);
                            // In the second pass only ALRM bands do work. LRL, LRM and their
                            // direct forms are listed as explicit no-ops.
                            switch (myLRXSubSet[myCalNum].GetBandCalMethods(MTEnum.BandNum.myBandNum1))
                            {
                                case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 2 */
                                    Perform_12TCal_Multiband_ALRM_2(srtindex, npoints);
                                    break;
                                case MTEnum.CalMethod.Response_Thru__REV: /* LRL */ break;
                                case MTEnum.CalMethod.Response_Match__REV: /* LRM */ break;
                                case MTEnum.CalMethod.Direct_Thru__REV: /* LRL Direct */ break;
                                case MTEnum.CalMethod.Direct_Match__REV: /* LRM Direct */ break;
                            }

                            PerformIsolationQuad(CalPort);
                        }
                        else
                        {
                            // The same half-open breakpoint rule applies as in the first pass, so
                            // each band receives the same srtindex and npoints it received there.
                            for (MTEnum.BandNum whichBand = MTEnum.BandNum.myBandNum1; (int)whichBand < numBands; whichBand = (MTEnum.BandNum)((int)whichBand + 1))
                            {
                                double bpStart, bpStop;
                                int pointsInBand = 0;
                                bool foundLRXBand = false;

                                if (whichBand == MTEnum.BandNum.myBandNum1)
                                {
                                    srtindex = 0; // first index of cal data.
                                    bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                                    npoints = findFreqIndex(bpStop) - 1;

                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (m_Freq[jj] < bpStop)
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }
                                }
                                else if ((int)whichBand == numBands - 1)
                                {
                                    bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                                    srtindex = findFreqIndex(bpStart);
                                    npoints = NPoints - 1; // last index of cal data

                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (bpStart <= m_Freq[jj])
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }
                                }
                                else
                                {
                                    bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                                    srtindex = findFreqIndex(bpStart);
                                    bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                                    npoints = findFreqIndex(bpStop) - 1;

                                    for (int jj = 0; jj < NPoints; jj++)
                                    {
                                        if (bpStart <= m_Freq[jj] && m_Freq[jj] < bpStop)
                                        {
                                            pointsInBand++;
                                            foundLRXBand = true;
                                        }
                                    }
                                }

                                if (foundLRXBand && pointsInBand > 0)
                                {
                                    Setup_12TCal_Multiband_LRX(whichBand);

                                    // Only Adaptive_Thru_Match_1 bands get a second-pass routine.
                                    // The other listed methods finish in the first pass.
                                    switch (myLRXSubSet[myCalNum].GetBandCalMethods(whichBand))
                                    {
                                        case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 2 */
                                            Perform_12TCal_Multiband_ALRM_2(srtindex, npoints);
                                            break;
                                        case MTEnum.CalMethod.Response_Thru__REV: /* LRL */ break;
                                        case MTEnum.CalMethod.Response_Match__REV: /* LRM */ break;
                                        case MTEnum.CalMethod.Direct_Thru__REV: /* LRL Direct */ break;
                                        case MTEnum.CalMethod.Direct_Match__REV: /* LRM Direct */ break;
                                    }
                                }
                            }
                            PerformIsolationQuad(CalPort);
                        }
                        #endregion single band special case.

                        break;
                    case MTEnum.CalType.CalLRX4_Direct:
                        break;
                    case MTEnum.CalType.CalLRX4_CalAndMeas:
                        // As in the first pass, this model only switches to the second sub-set.
                        myCalNum = MTEnum.CalNum.myCalNum2;

                        break;
                    case MTEnum.CalType.CalTRX4_Multiband:
                        myCalNum = MTEnum.CalNum.myCalNum2;
                        break;
                }
                // copyOCXtoMTQuad runs only in this second pass, and only when the switch
                // completes without throwing.
                copyOCXtoMTQuad();
            }
            catch (Exception e)
            {
                // Unlike the first pass, every exception, CalException included, is rewrapped
                // here, and only e.Message goes into the new message.
                throw new CalException("Exception occurred in PerformCal_Part_2 of CalLRX4: " + e.Message);
            }
            finally
            {
                // The flag is lowered on every exit path, as in the first pass.
                isPerformingLRXTRXMTRLCal = false;
            }
        }
        #endregion

        #region Apply Methods

        /// <summary>
        /// Apply Two-Port Calibration equations to the subset of data points defined by srtindex and npoints.
        /// This method uses the T/R (a) Term correction algorithm:
        ///                       / Sxx  Szy \                   / Snn  Snm \
        ///        Sa            |           |       Sm         |           |
        ///                       \ Say  Szz /                   \ Smn  Smm /
        /// </summary>
        /// <param name="srtindex">Start index in data of first frequency in cal range</param>
        /// <param name="npoints">Number of points in cal range</param>
        protected override void rf_12_term_correctionTMS_q(int srtindex, int npoints)
        {
            try
            {
                // For each point, the four raw terms are normalised into a11..a22 by removing OCX
                // terms, b11..b22 are built from those and the EP terms, and each corrected value
                // is a 2x2 determinant divided by d = det(b). a11..d22 are not declared in this
                // method, so they are class members and keep the last point's values after the
                // loop.
                FloatComplex Etyx, Etxy, Epxl, Epyl;
                int imap = 0;
                for (int ii = srtindex, jj = srtindex + npoints; ii < jj; ii++)
                {
                    // get_imap converts a data index into the index used for every OCX error-term
                    // array at that point.
                    imap = get_imap(ii);

                    // Transmission tracking uses the adjusted values from calcETyxTMS and
                    // calcETxyTMS rather than OCX[ETyx] and OCX[ETxy] directly.
                    Etyx = calcETyxTMS(imap);
                    Etxy = calcETxyTMS(imap);
                    // Epxl and Epyl hold OCX[EPxS] and OCX[EPyS]. In this variant b12 and b21
                    // therefore use the same S terms as b11 and b22, whereas
                    // rf_12_term_correction_q uses EPxL and EPyL.
                    Epxl = OCX[EPxS][imap];
                    Epyl = OCX[EPyS][imap];

                    // With isolation included, EXxy and EXyx are subtracted from the raw
                    // transmission before it is scaled. Otherwise the raw transmission is only
                    // divided by the adjusted tracking term.
                    if (IncludeIsolation)
                    {
                        // Example: with Sxxr = 0.5, OCX[EDx] = 0, OCX[ETxx] = 1 and OCX[EPxS] =
                        // 0.2, this gives a11 = 0.5, and then b11 = 0.5 * 0.2 + 1 = 1.1.
                        a11 = (Sxxr[ii] - OCX[EDx][imap]) / OCX[ETxx][imap];
                        a12 = (Sxyr[ii] - OCX[EXxy][imap]) / Etxy;
                        a21 = (Syxr[ii] - OCX[EXyx][imap]) / Etyx;
                        a22 = (Syyr[ii] - OCX[EDy][imap]) / OCX[ETyy][imap];
                        b11 = a11 * OCX[EPxS][imap] + 1;
                        b12 = Epxl * a12;
                        b21 = Epyl * a21;
                        b22 = a22 * OCX[EPyS][imap] + 1;
                    }
                    else
                    {
                        a11 = (Sxxr[ii] - OCX[EDx][imap]) / OCX[ETxx][imap];
                        a12 = Sxyr[ii] / Etxy;
                        a21 = Syxr[ii] / Etyx;
                        a22 = (Syyr[ii] - OCX[EDy][imap]) / OCX[ETyy][imap];
                        b11 = a11 * OCX[EPxS][imap] + 1;
                        b12 = Epxl * a12;
                        b21 = Epyl * a21;
                        b22 = a22 * OCX[EPyS][imap] + 1;
                    }
                    // The single determinant d is the shared denominator for all four corrected
                    // outputs at this point.
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ii] = d11 / d;
                    Sxyc[ii] = d12 / d;
                    Syxc[ii] = d21 / d;
                    Syyc[ii] = d22 / d;
                }
            }
            catch (Exception e)
            {
                // A failure at any point stops the remaining points and is rethrown with the full
                // exception text.
                throw new CalException("Exception occurred in rf_12_term_correctionTMS_q of CalLRX4: " + e.ToString());
            }
        }

        /// <summary>
        /// Adjusted y-to-x transmission term: ETyx * ETyy / (ETyy + EDy * (EPyL - EPyS)). When EPyL
        /// equals EPyS the denominator is ETyy and the result is OCX[ETyx] unchanged. Any exception
        /// returns 1, so the caller divides by one and leaves that transmission numerator unscaled.
        /// </summary>
        private FloatComplex calcETyxTMS(int imap)
        {
            try
            {
                FloatComplex num = OCX[ETyx][imap] * OCX[ETyy][imap];
                FloatComplex den = OCX[ETyy][imap] + OCX[EDy][imap] * (OCX[EPyL][imap] - OCX[EPyS][imap]);
                return num / den;
            }
            catch
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// Mirror of calcETyxTMS for the x side: ETxy * ETxx / (ETxx + EDx * (EPxL - EPxS)). It
        /// falls back to 1 on any exception in the same way.
        /// </summary>
        private FloatComplex calcETxyTMS(int imap)
        {
            try
            {
                FloatComplex num = OCX[ETxy][imap] * OCX[ETxx][imap];
                FloatComplex den = OCX[ETxx][imap] + OCX[EDx][imap] * (OCX[EPxL][imap] - OCX[EPxS][imap]);
                return num / den;
            }
            catch
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// Apply Two-Port Calibration equations to the subset of data points defined by srtindex and npoints.
        /// This method uses the T/R (b) Term correction algorithm:
        ///                       / Sxx  Szy \                   / Snn  Snm \
        ///        Sb            |           |       Sm         |           |
        ///                       \ Say  Szz /                   \ Smn  Smm /
        /// </summary>
        /// <param name="srtindex">Start index in data of first frequency in cal range</param>
        /// <param name="npoints">Number of points in cal range</param>
        protected override void rf_12_term_correction_q(int srtindex, int npoints)
        {
            // This is the same determinant solution as the TMS variant, but it reads OCX[ETxy] and
            // OCX[ETyx] directly, uses EPxL and EPyL for b12 and b21, maps indices through
            // m_freqMap, and has no try/catch, so exceptions reach the caller unwrapped.
            int imap = 0;
            // The range runs from srtindex up to, but not including, srtindex + npoints. An
            // npoints of zero writes nothing.
            for (int ii = srtindex, jj = srtindex + npoints; ii < jj; ii++)
            {
                imap = m_freqMap[ii];

                // The two branches differ only in whether EXxy and EXyx are subtracted from the
                // raw transmission terms.
                if (IncludeIsolation)
                {
                    a11 = (Sxxr[ii] - OCX[EDx][imap]) / OCX[ETxx][imap];
                    a12 = (Sxyr[ii] - OCX[EXxy][imap]) / OCX[ETxy][imap];
                    a21 = (Syxr[ii] - OCX[EXyx][imap]) / OCX[ETyx][imap];
                    a22 = (Syyr[ii] - OCX[EDy][imap]) / OCX[ETyy][imap];
                    b11 = a11 * OCX[EPxS][imap] + 1;
                    b12 = OCX[EPxL][imap] * a12;
                    b21 = OCX[EPyL][imap] * a21;
                    b22 = a22 * OCX[EPyS][imap] + 1;
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ii] = d11 / d;
                    Sxyc[ii] = d12 / d;
                    Syxc[ii] = d21 / d;
                    Syyc[ii] = d22 / d;
                }
                else
                {
                    a11 = (Sxxr[ii] - OCX[EDx][imap]) / OCX[ETxx][imap];
                    a12 = Sxyr[ii] / OCX[ETxy][imap];
                    a21 = Syxr[ii] / OCX[ETyx][imap];
                    a22 = (Syyr[ii] - OCX[EDy][imap]) / OCX[ETyy][imap];
                    b11 = a11 * OCX[EPxS][imap] + 1;
                    b12 = OCX[EPxL][imap] * a12;
                    b21 = OCX[EPyL][imap] * a21;
                    b22 = a22 * OCX[EPyS][imap] + 1;
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ii] = d11 / d;
                    Sxyc[ii] = d12 / d;
                    Syxc[ii] = d21 / d;
                    Syyc[ii] = d22 / d;
                }
            }
        }

        /// <summary>
        /// Apply Two-Port Calibration equations to the subset of data points defined by srtindex and npoints.
        /// This method uses the 1P2P correction algorithm:
        ///          Sm
        ///
        ///           / Snn  Snm \
        ///          |           |
        ///           \ Smn  Smm /
        /// </summary>
        /// <param name="myModel">CalType used for calibration</param>
        /// <param name="srtindex">Start index in data of first frequency in cal range</param>
        /// <param name="npoints">Number of points in cal range</param>
        protected override void rf_1P2P_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            try
            {
                // These are OCX row indices chosen once per call by model, so a single loop body
                // serves both directions.
                int iiD, iiET, iiEP, iiETrv, iiEXrv;

                // CalLRX1P12P_A reads the x-side reflection terms together with the yx
                // transmission terms. Any other model reads the y side together with the xy terms.
                if (myModel == MTEnum.CalType.CalLRX1P12P_A)
                {
                    iiD = EDx;
                    iiET = ETxx;
                    iiEP = EPxS;
                    iiETrv = ETyx;
                    iiEXrv = EXyx;
                }
                else
                {
                    iiD = EDy;
                    iiET = ETyy;
                    iiEP = EPyS;
                    iiEXrv = EXxy;
                    iiETrv = ETxy;
                }
                // These local a11 and a12 hide the class members of the same names, so this method
                // leaves those members untouched.
                FloatComplex a11, a12;
                int imap = 0;
                int jj = srtindex + npoints;
                // The isolation test is made once, outside the loops. The branches differ only in
                // subtracting OCX[iiEXrv] from Smnr.
                if (IncludeIsolation)
                {
                    for (int ii = srtindex; ii < jj; ii++)
                    {
                        imap = m_freqMap[ii];
                        // Example: with Snnr = 0.5, OCX[iiD] = 0, OCX[iiET] = 1 and OCX[iiEP] =
                        // 0.2, this gives a11 = 0.5, a12 = 1.1 and Snnc ≈ 0.4545. Smnc is divided
                        // by the same 1.1.
                        a11 = (Snnr[ii] - OCX[iiD][imap]) / OCX[iiET][imap];
                        a12 = 1 + a11 * OCX[iiEP][imap];
                        Snnc[ii] = a11 / a12;
                        // a11 is reused for the transmission numerator, while a12 still holds the
                        // reflection-derived divisor from the lines above.
                        a11 = (Smnr[ii] - OCX[iiEXrv][imap]) / OCX[iiETrv][imap];
                        Smnc[ii] = a11 / a12;
                    }
                }
                else
                {
                    for (int ii = srtindex; ii < jj; ii++)
                    {
                        imap = m_freqMap[ii];
                        a11 = (Snnr[ii] - OCX[iiD][imap]) / OCX[iiET][imap];
                        a12 = 1 + a11 * OCX[iiEP][imap];
                        Snnc[ii] = a11 / a12;
                        // Without isolation, the raw transmission is scaled by tracking only and
                        // then shares the reflection divisor a12.
                        a11 = Smnr[ii] / OCX[iiETrv][imap];
                        Smnc[ii] = a11 / a12;
                    }
                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in rf_1P2P_correction_q of CalLRX4: " + e.ToString());
            }
        }

        /// <summary>
        /// Apply Two-Port Calibration equations to the subset of data points defined by srtindex and npoints.
        /// This method corrects only the transmission term Smn:
        ///          Sm
        ///
        ///           / Snn  Snm \
        ///          |           |
        ///           \ Smn  Smm /
        /// </summary>
        /// <param name="myModel">CalType used for calibration</param>
        /// <param name="srtindex">Start index in data of first frequency in cal range</param>
        /// <param name="npoints">Number of points in cal range</param>
        protected override void rf_TransFreq_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            try
            {
                int iiETrv, iiEXrv;
                FloatComplex a11;

                // CalMR1P_Sr2r1 uses the yx terms; every other model uses the xy terms.
                if (myModel == MTEnum.CalType.CalMR1P_Sr2r1)
                {
                    iiETrv = ETyx;
                    iiEXrv = EXyx;
                }
                else
                {
                    iiEXrv = EXxy;
                    iiETrv = ETxy;
                }

                int imap = 0;
                int jj = srtindex + npoints;
                // Only Smnc is written. Each point's raw transmission, less OCX[iiEXrv] when
                // isolation is included, is divided by OCX[iiETrv], with no reflection-based
                // divisor and no change to Snnc.
                if (IncludeIsolation)
                {
                    for (int ii = srtindex; ii < jj; ii++)
                    {
                        imap = m_freqMap[ii];
                        a11 = (Smnr[ii] - OCX[iiEXrv][imap]) / OCX[iiETrv][imap];
                        Smnc[ii] = a11;
                    }
                }
                else
                {
                    for (int ii = srtindex; ii < jj; ii++)
                    {
                        imap = m_freqMap[ii];
                        a11 = Smnr[ii] / OCX[iiETrv][imap];
                        Smnc[ii] = a11;
                    }
                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in rf_TransFreq_correction_q of CalLRX4: " + e.ToString());
            }

        }

        #endregion

        #region Quad Methods
        /// <summary>
        /// Runs isolation for all six pairs of the four ports in the fixed order 12, 13, 14, 23,
        /// 24, 34.
        /// </summary>
        private void Perform_Quad_Isolation()
        {
            PerformIsolationQuad(MTEnum.CalPort.myPortPair12);
            PerformIsolationQuad(MTEnum.CalPort.myPortPair13);
            PerformIsolationQuad(MTEnum.CalPort.myPortPair14);
            PerformIsolationQuad(MTEnum.CalPort.myPortPair23);
            PerformIsolationQuad(MTEnum.CalPort.myPortPair24);
            PerformIsolationQuad(MTEnum.CalPort.myPortPair34);
        }

        /// <summary>
        /// Calibrates one port pair from start to finish. It calls init_Quad, sets RefPlane for the
        /// pair, then applies the same band splitting as the multiband passes. ALRM bands run
        /// ALRM_1 and ALRM_2 back to back here instead of across two passes, and no isolation is
        /// run.
        /// </summary>
        private void Perform_Quad_Cal_2port(MTEnum.CalPort myPort)
        {
            try
            {
                // myCalNum is not assigned in this method, so the sub-set used is whichever one
                // the field already selects.
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection myLRXSubSet = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                init_Quad(myPort);
                // RefPlane is taken from myRefPlane for this pair before any band is set up.
                RefPlane = myRefPlane[myPort];

                int numBands = myLRXSubSet[myCalNum].NumBands;
                foundFirstLRXBand = false;

                #region Original code for single band special case.
                int srtindex = 0;
                int npoints = NPoints - 1;

                // With a single band, the whole sweep from 0 to NPoints - 1 goes to the chosen
                // method.
                if (numBands == 1)
                {
                    Setup_12TCal_Multiband_LRX(MTEnum.BandNum.myBandNum1);
                    switch (myLRXSubSet[myCalNum].GetBandCalMethods(MTEnum.BandNum.myBandNum1))
                    {
                        case MTEnum.CalMethod.Response_Thru__REV:  /* LRL */
                            Perform_12TCal_Multiband_LRL(srtindex, npoints);
                            break;
                        case MTEnum.CalMethod.Response_Match__REV: /* LRM */
                            Perform_12TCal_Multiband_LRM(srtindex, npoints);
                            break;
                        case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 1 */
                            Perform_12TCal_Multiband_ALRM_1(srtindex, npoints);
                            Perform_12TCal_Multiband_ALRM_2(srtindex, npoints);
                            break;
                    }
                }
                else
                {
                    // Band boundaries follow the same half-open breakpoint rule as the calibration
                    // passes, so a point on a breakpoint belongs to the upper band.
                    for (MTEnum.BandNum whichBand = MTEnum.BandNum.myBandNum1; (int)whichBand < numBands; whichBand = (MTEnum.BandNum)((int)whichBand + 1))
                    {
                        double bpStart, bpStop;
                        int pointsInBand = 0;
                        bool foundLRXBand = false;

                        if (whichBand == MTEnum.BandNum.myBandNum1)
                        {
                            srtindex = 0; // first index of cal data.
                            bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                            npoints = findFreqIndex(bpStop) - 1;

                            for (int jj = 0; jj < NPoints; jj++)
                            {
                                if (m_Freq[jj] < bpStop)
                                {
                                    pointsInBand++;
                                    foundLRXBand = true;
                                }
                            }
                        }
                        else if ((int)whichBand == numBands - 1)
                        {
                            bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                            srtindex = findFreqIndex(bpStart);
                            npoints = NPoints - 1; // last index of cal data

                            for (int jj = 0; jj < NPoints; jj++)
                            {
                                if (bpStart <= m_Freq[jj])
                                {
                                    pointsInBand++;
                                    foundLRXBand = true;
                                }
                            }
                        }
                        else
                        {
                            bpStart = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand));
                            srtindex = findFreqIndex(bpStart);
                            bpStop = myLRXSubSet[myCalNum].GetBreakpointFrequency(AC_MiddleTierPublic.Utilities.HelperClass.GetLRXBandBreakpointKey(whichBand + 1));
                            npoints = findFreqIndex(bpStop) - 1;

                            for (int jj = 0; jj < NPoints; jj++)
                            {
                                if (bpStart <= m_Freq[jj] && m_Freq[jj] < bpStop)
                                {
                                    pointsInBand++;
                                    foundLRXBand = true;
                                }
                            }
                        }

                        // Bands with no sweep points are skipped, so neither their Setup call nor
                        // their Perform call runs.
                        if (foundLRXBand && pointsInBand > 0)
                        {
                            Setup_12TCal_Multiband_LRX(whichBand);

                            switch (myLRXSubSet[myCalNum].GetBandCalMethods(whichBand))
                            {
                                case MTEnum.CalMethod.Response_Thru__REV: /* LRL */
                                    Perform_12TCal_Multiband_LRL(srtindex, npoints);
                                    break;
                                case MTEnum.CalMethod.Response_Match__REV: /* LRM */
                                    Perform_12TCal_Multiband_LRM(srtindex, npoints);
                                    break;
                                case MTEnum.CalMethod.Adaptive_Thru_Match_1: /* ALRM - Cal 1 */
                                    Perform_12TCal_Multiband_ALRM_1(srtindex, npoints);
                                    Perform_12TCal_Multiband_ALRM_2(srtindex, npoints);
                                    break;
                            }
                        }
                    }
                }
                #endregion single band special case.
            }
            catch (Exception e)
            {
                // Any failure is wrapped with the full exception text, including the stack trace.
                throw new CalException("Exception occurred in Perform_Quad_Cal_2port of CalLRX4: " + e.ToString());
            }
        }
        #endregion


    }
}
