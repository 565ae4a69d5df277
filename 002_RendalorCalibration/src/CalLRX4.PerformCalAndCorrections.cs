/*
 * Builds the named calibration-standard models for a multi-port calibration and runs the solve
 * that fills the error terms in OCX. It also applies those terms to raw measurements.
 * setupStandardsModels fills m_calStandardModel in a fixed order and registers each entry in
 * ModelHashTable under a text key. PerformCal and its two-part variants pick a route by
 * ErrorModel, solve each port pair or band, run isolation, and then always call copyOCXtoMTQuad.
 * The three correction methods read raw arrays (Sxxr, Snnr, Smnr and the rest) over an index range
 * and write the corrected arrays. Each maps a measurement index to an error-term column through
 * m_freqMap.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;


namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {

        /// <summary>
        /// Creates one model per standard and publishes it in ModelHashTable, so later code can
        /// look it up by key. The array slot order and the key strings are the only link between a
        /// standard and its name. Calling this twice on the same table would add the same keys a
        /// second time.
        /// </summary>
        private void setupStandardsModels()
        {
            CalDeviceFactory CalDevFac = new CalDeviceFactory();
            // The size is exact: 4 models per port, then 24 thrus, then 24 lines, so 48 +
            // 4*NPorts. For NPorts = 4 that gives 64 slots: 0..15 for L/LL/S/O, 16..39 for thrus
            // and 40..63 for lines. Adding a model without enlarging this array overruns it.
            m_calStandardModel = new CalStandardModel[48 + (NPorts * 4)];

            int itmp = 0;
            // Ports are numbered from 1, so the keys run "L1", "LL1", "S1", "O1", then "L2" and so
            // on. Each port takes four consecutive slots in the order load, second load, short,
            // open.
            for (int iport = 1; iport <= NPorts; iport++)
            {
                m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Load_Fixed, NPoints);

                ModelHashTable.Add("L" + iport.ToString(), m_calStandardModel[itmp]);
                itmp++;

                m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Load_Fixed, NPoints);

                ModelHashTable.Add("LL" + iport.ToString(), m_calStandardModel[itmp]);
                itmp++;

                m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Short, NPoints);

                ModelHashTable.Add("S" + iport.ToString(), m_calStandardModel[itmp]);
                itmp++;

                m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Open, NPoints);

                ModelHashTable.Add("O" + iport.ToString(), m_calStandardModel[itmp]);
                itmp++;
            }

            // All thru models are keyed by fixed names and do not depend on NPorts. They come in
            // groups of four per pair: T11/T12/T21/T22 first, then for each other pair a leading
            // "Txxyy" key, the two direction keys and a trailing "Txxyy" key. itmp keeps counting
            // from where the per-port loop stopped.
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T11", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T12", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T21", m_calStandardModel[itmp]);
            itmp++;
            
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T22", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T1311", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T13", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T31", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T1333", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T1411", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T14", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T41", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T1444", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T2322", m_calStandardModel[itmp]);
           
            itmp++;
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T23", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T32", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T2333", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T2422", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T24", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T42", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T2444", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T3433", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T34", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T43", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Thru, NPoints);

            ModelHashTable.Add("T3444", m_calStandardModel[itmp]);
            itmp++;

            // Line models follow: four "DeviceNLine" entries, then four devices for each of the
            // pairs 13, 14, 23, 24 and 34. That makes 24 in total, which fill the array to its
            // end.
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device1Line", m_calStandardModel[itmp]);
            itmp++;
            
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints); 
                   
            ModelHashTable.Add("Device2Line", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints); 
                   
            ModelHashTable.Add("Device3Line", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints); 
                   
            ModelHashTable.Add("Device4Line", m_calStandardModel[itmp]);
            itmp++;


            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

             ModelHashTable.Add("Device1Line13", m_calStandardModel[itmp]);
             itmp++;
            
             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
             ModelHashTable.Add("Device2Line13", m_calStandardModel[itmp]);
             itmp++;


             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
             ModelHashTable.Add("Device3Line13", m_calStandardModel[itmp]);
             itmp++;

             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
             ModelHashTable.Add("Device4Line13", m_calStandardModel[itmp]);
            itmp++;

            
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device1Line14", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
            
            ModelHashTable.Add("Device2Line14", m_calStandardModel[itmp]);
            itmp++;


            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device3Line14", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
            ModelHashTable.Add("Device4Line14", m_calStandardModel[itmp]);
            itmp++;

            
            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

             ModelHashTable.Add("Device1Line23", m_calStandardModel[itmp]);
             itmp++;

             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
             ModelHashTable.Add("Device2Line23", m_calStandardModel[itmp]);
             itmp++;


             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

             ModelHashTable.Add("Device3Line23", m_calStandardModel[itmp]);
             itmp++;
            
             m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
            
             ModelHashTable.Add("Device4Line23", m_calStandardModel[itmp]);
            itmp++;



            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device1Line24", m_calStandardModel[itmp]);
            itmp++;


            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
            ModelHashTable.Add("Device2Line24", m_calStandardModel[itmp]);
            itmp++;


            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device3Line24", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
            ModelHashTable.Add("Device4Line24", m_calStandardModel[itmp]);
            itmp++;


            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device1Line34", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
            ModelHashTable.Add("Device2Line34", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);

            ModelHashTable.Add("Device3Line34", m_calStandardModel[itmp]);
            itmp++;

            m_calStandardModel[itmp] = CalDevFac.orderCalDevice(CalStandard.Line, NPoints);
                   
            ModelHashTable.Add("Device4Line34", m_calStandardModel[itmp]);
            itmp++;

            
        }

        /// <summary>
        /// Returns true only when a channel access point exists, ErrorModel is LRX4_Singleton and
        /// the three-port type is SingleThru. With LRX4_Tricube this always returns false.
        /// </summary>
        private bool isThreePortSingletonCalType()
        {
            bool isSingleton = false;
            // The null test comes first, so the && short-circuit stops the TrCalibrator chain from
            // being read when there is no channel access point.
            if ((ChannelAccessPoint != null) &&
                (ErrorModel == MTEnum.CalType.LRX4_Singleton) && 
                ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == 
                                                MTEnum.LRXThreePortCalType.SingleThru)
            {
                isSingleton = true;
            }
            return isSingleton;
        }

        /// <summary>
        /// Runs the full calibration in one pass, choosing the solve routine from ErrorModel.
        /// Whatever branch runs, and even when no case matches, copyOCXtoMTQuad is called at the
        /// end.
        /// </summary>
        public override void PerformCal()
        {


            int brkIndex = 0;
            // Frequencies are adjusted before BreakPoint is read and any solve runs, so the break
            // index and the error-term columns line up with the current frequency list.
            AdjustFreqNow();
            double breakFreq = BreakPoint;
            if (ChannelAccessPoint != null)
            {
                // myCalTypes is refreshed only when a channel access point exists; otherwise the
                // earlier value is kept. The cast needs CalLists to hold this exact dictionary
                // type at run time.
                myCalTypes = (Dictionary<CalPortBitField, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
            }

            // Singleton and Tricube share one route; Quad solves each listed pair separately; TOSM
            // solves one pair with an optional second band; the two Thru types do no solving here.
            switch (ErrorModel)
            {

                case MTEnum.CalType.LRX4_Singleton:
                case MTEnum.CalType.LRX4_Tricube:
                    // The single-thru three-port path replaces the quad solve. Isolation for all
                    // six pairs still follows in both cases.
                    if (isThreePortSingletonCalType())
                    {
                        Perform_Plus_Singleton_TRX();
                    }
                    else
                    {
                        Perform_Quad_Cal();
                    }

                    Perform_Quad_Isolation();

                    break;

                case MTEnum.CalType.LRX4_Quad:

                    // The keys are copied into a list so the loop walks a fixed snapshot.
                    // CalPort.Mask is set before each pair's solve because the cast value passed
                    // in comes from it.
                    myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                    for (int cnt = 0; cnt < myCalPorts.Count; cnt++)
                    {
                        CalPort.Mask = (ushort)myCalPorts[cnt];
                        Perform_Quad_Cal_2port((MTEnum.CalPortBit)CalPort.Mask);
                        PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                        // Each solved pair is removed from myThruPorts after its isolation step,
                        // so the set shrinks by one per loop pass.
                        myThruPorts.Remove((MTEnum.CalPortBit)CalPort.Mask);
                    }
                    break;
                case MTEnum.CalType.TOSM:
                    // Band 1 starts at index 0. If calMethod matches none of the three methods, no
                    // band-1 solve runs, but isolation still does.
                    if (calMethod == MTEnum.CalMethod.LRM)
                    {
                        Perform_12TCal_LRM(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.LRL)
                    {
                        Perform_12TCal_LRL(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.ALRM)
                    {
                        Perform_12TCal_ALRM(0, NPoints, 1);
                    }

                    PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                    // A second band is solved only for a positive break frequency. It starts at
                    // the index findFreqIndex returns, and its method comes from calMethod2
                    // instead of calMethod.
                    if (breakFreq > 0d)
                    {
                        brkIndex = findFreqIndex(breakFreq);
                        if (calMethod2 == MTEnum.CalMethod.LRM)
                        {
                            Perform_12TCal_LRM(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.LRL)
                        {
                            Perform_12TCal_LRL(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.ALRM)
                        {
                            Perform_12TCal_ALRM(brkIndex, NPoints, 2);
                        }
                    }
                    break;
                // These two types run no solve in this method; only copyOCXtoMTQuad runs
                // afterwards.
                case MTEnum.CalType.LRX4_Thru12:
                    break;
                case MTEnum.CalType.LRX4_Thru24:
                    break;
            }

            // Runs after every branch, so the quad store always receives the current OCX terms,
            // including when nothing was solved.
            copyOCXtoMTQuad();

        }

        /// <summary>
        /// First half of a two-stage calibration. It has the same shape as PerformCal, but the ALRM
        /// routes call the _1 variants.
        /// </summary>
        public override void PerformCal_Part_1()
        {
            int brkIndex = 0;
            AdjustFreqNow();
            // Forcing ALRM here means the TOSM branch below always takes its ALRM route for band
            // 1. The Quad branch still overwrites calMethod per pair from myCalMethods.
            calMethod = MTEnum.CalMethod.ALRM;
            double breakFreq = BreakPoint;
            if (ChannelAccessPoint != null)
            {
                myCalTypes = (Dictionary<CalPortBitField, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
            }

            switch (ErrorModel)
            {

                case MTEnum.CalType.LRX4_Singleton:
                case MTEnum.CalType.LRX4_Tricube:
                    if (isThreePortSingletonCalType())
                    {
                        Perform_Plus_Singleton_TRX();
                    }
                    else
                    {
                        Perform_Quad_Cal_1();
                    }

                    Perform_Quad_Isolation();

                    break;
                case MTEnum.CalType.LRX4_Quad:

                    myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                    for (int cnt = 0; cnt < myCalPorts.Count; cnt++)
                    {
                        CalPort.Mask = (ushort)myCalPorts[cnt];
                        // The per-pair routine uses Perform_12TCal_ALRM_1 for ALRM in both bands.
                        Perform_Quad_Cal_2port_ALRM1((MTEnum.CalPortBit)CalPort.Mask);
                        PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                        myThruPorts.Remove((MTEnum.CalPortBit)CalPort.Mask);
                    }
                    break;
                case MTEnum.CalType.TOSM:
                    if (calMethod == MTEnum.CalMethod.LRM)
                    {
                        Perform_12TCal_LRM(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.LRL)
                    {
                        Perform_12TCal_LRL(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.ALRM)
                    {
                        Perform_12TCal_ALRM(0, NPoints, 1);
                    }

                    PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                    if (breakFreq > 0d)
                    {
                        brkIndex = findFreqIndex(breakFreq);
                        if (calMethod2 == MTEnum.CalMethod.LRM)
                        {
                            Perform_12TCal_LRM(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.LRL)
                        {
                            Perform_12TCal_LRL(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.ALRM)
                        {
                            Perform_12TCal_ALRM_1(brkIndex, NPoints, 2);
                        }
                    }
                    break;
                case MTEnum.CalType.LRX4_Thru12:
                    break;
                case MTEnum.CalType.LRX4_Thru24:
                    break;
            }

            copyOCXtoMTQuad();
        }

        /// <summary>
        /// Second half of the two-stage calibration. It mirrors PerformCal_Part_1 but routes ALRM
        /// to the _2 variants.
        /// </summary>
        public override void PerformCal_Part_2()
        {
            int brkIndex = 0;
            AdjustFreqNow();
            // As in part 1, this fixes the TOSM band-1 route to Perform_12TCal_ALRM. The per-pair
            // Quad routine replaces the value from myCalMethods.
            calMethod = MTEnum.CalMethod.ALRM;
            double breakFreq = BreakPoint;
            if (ChannelAccessPoint != null)
            {
                myCalTypes = (Dictionary<CalPortBitField, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
            }

            switch (ErrorModel)
            {

                case MTEnum.CalType.LRX4_Singleton:
                case MTEnum.CalType.LRX4_Tricube:
                    if (isThreePortSingletonCalType())
                    {
                        Perform_Plus_Singleton_TRX();
                    }
                    else
                    {
                        Perform_Quad_Cal_2();
                    }

                    Perform_Quad_Isolation();

                    break;
                case MTEnum.CalType.LRX4_Quad:

                    myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                    for (int cnt = 0; cnt < myCalPorts.Count; cnt++)
                    {
                        CalPort.Mask = (ushort)myCalPorts[cnt];
                        // The per-pair routine uses Perform_12TCal_ALRM_2 for ALRM in both bands.
                        Perform_Quad_Cal_2port_ALRM2((MTEnum.CalPortBit)CalPort.Mask);
                        PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                        myThruPorts.Remove((MTEnum.CalPortBit)CalPort.Mask);
                    }
                    break;
                case MTEnum.CalType.TOSM:
                    if (calMethod == MTEnum.CalMethod.LRM)
                    {
                        Perform_12TCal_LRM(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.LRL)
                    {
                        Perform_12TCal_LRL(0, NPoints, 1);
                    }
                    else if (calMethod == MTEnum.CalMethod.ALRM)
                    {
                        Perform_12TCal_ALRM(0, NPoints, 1);
                    }

                    PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                    if (breakFreq > 0d)
                    {
                        brkIndex = findFreqIndex(breakFreq);
                        if (calMethod2 == MTEnum.CalMethod.LRM)
                        {
                            Perform_12TCal_LRM(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.LRL)
                        {
                            Perform_12TCal_LRL(brkIndex, NPoints, 2);
                        }
                        else if (calMethod2 == MTEnum.CalMethod.ALRM)
                        {
                            // Only the TOSM second band uses the _2 variant here; band 1 above
                            // calls Perform_12TCal_ALRM.
                            Perform_12TCal_ALRM_2(brkIndex, NPoints, 2);
                        }
                    }
                    break;
                case MTEnum.CalType.LRX4_Thru12:
                    break;
                case MTEnum.CalType.LRX4_Thru24:
                    break;
            }

            copyOCXtoMTQuad();
        }

        /// <summary>
        /// Applies full two-port error correction to indices srtindex through srtindex+npoints-1
        /// and writes Sxxc, Sxyc, Syxc and Syyc. a11..d22 and d are shared fields, not locals, so
        /// each pass overwrites them and they keep the last point's values.
        /// </summary>
        protected override void rf_12_term_correction_q(int srtindex, int npoints)
        {
            int lindx = 0;
            int imax = srtindex + npoints;

            for (int ix = srtindex; ix < imax; ix++)
            {
                // Measurement index ix and error-term column lindx can differ. m_freqMap must
                // cover every ix in the range, and its values must be valid columns of each OCX
                // row.
                lindx = m_freqMap[ix];

                // The two branches differ only in whether the crosstalk terms EXxy/EXyx are
                // subtracted from the raw transmission values before normalizing.
                if (IncludeIsolation == true)
                {
                    // Each raw term has its offset removed and is divided by its tracking term.
                    // For example, raw Sxx = 0.5, EDx = 0.1 and ETxx = 2 give a11 = 0.2.
                    a11 = (Sxxr[ix] - OCX[EDx][lindx]) / OCX[ETxx][lindx];
                    a12 = (Sxyr[ix] - OCX[EXxy][lindx]) / OCX[ETxy][lindx];
                    a21 = (Syxr[ix] - OCX[EXyx][lindx]) / OCX[ETyx][lindx];
                    a22 = (Syyr[ix] - OCX[EDy][lindx]) / OCX[ETyy][lindx];

                    // b is the match matrix. Its diagonal adds 1 to the normalized reflection
                    // times the source-match term, and its off-diagonal scales the normalized
                    // transmission by the load-match term.
                    b11 = (a11 * OCX[EPxS][lindx]) + 1;
                    b12 = OCX[EPxL][lindx] * a12;
                    b21 = OCX[EPyL][lindx] * a21;
                    b22 = (a22 * OCX[EPyS][lindx]) + 1;

                    // The corrected terms are found by Cramer's rule. Each numerator replaces one
                    // row of b with the matching row of a: a's first row gives d11 and d12, its
                    // second row gives d21 and d22. All four are then divided by det b.
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ix] = d11 / d;
                    Sxyc[ix] = d12 / d;
                    Syxc[ix] = d21 / d;
                    Syyc[ix] = d22 / d;
                }
                else
                {
                    // Without isolation the transmission terms are only divided by tracking, and
                    // the rest of the math matches the branch above.
                    a11 = (Sxxr[ix] - OCX[EDx][lindx]) / OCX[ETxx][lindx];
                    a12 = Sxyr[ix] / OCX[ETxy][lindx];
                    a21 = Syxr[ix] / OCX[ETyx][lindx];
                    a22 = (Syyr[ix] - OCX[EDy][lindx]) / OCX[ETyy][lindx];

                    b11 = (a11 * OCX[EPxS][lindx]) + 1;
                    b12 = OCX[EPxL][lindx] * a12;
                    b21 = OCX[EPyL][lindx] * a21;
                    b22 = (a22 * OCX[EPyS][lindx]) + 1;

                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ix] = d11 / d;
                    Sxyc[ix] = d12 / d;
                    Syxc[ix] = d21 / d;
                    Syyc[ix] = d22 / d;

                }

            }

        }

        /// <summary>
        /// Corrects one reflection and one transmission path over the index range, writing Snnc and
        /// Smnc from Snnr and Smnr. By default it uses the x-port terms with the yx transmission
        /// pair.
        /// </summary>
        protected override void rf_1P2P_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {

            int ED = EDx;
            int ET = ETxx;
            int EPS = EPxS;
            int EXT = ETyx;
            int EXI = EXyx;

            // TOSM_P2 switches every index to the y port and the xy transmission pair. Any other
            // model keeps the x-port defaults.
            if (myModel == MTEnum.CalType.TOSM_P2)
            {
                ED = EDy;
                ET = ETyy;
                EPS = EPyS;
                EXI = EXxy;
                EXT = ETxy;
            }

            FloatComplex RC, RC_d1, smmc;

            int lindx = 0;
            int imax = srtindex + npoints;

            if (IncludeIsolation == true)
            {
                for (int ix = srtindex; ix < imax; ix++)
                {
                    lindx = m_freqMap[ix];
                    // Normalized reflection: for Snnr = 0.5, ED = 0.1 and ET = 2, RC = 0.2.
                    RC = (Snnr[ix] - OCX[ED][lindx]) / OCX[ET][lindx];
                    // The match divisor comes from the normalized reflection before it is divided.
                    // With EPS = 0.5, RC_d1 = 1.1, so the corrected RC is 0.2/1.1 ≈ 0.182.
                    RC_d1 = (RC * OCX[EPS][lindx]) + 1;
                    RC = RC / RC_d1;

                    // The transmission is offset by the isolation term, scaled by tracking, and
                    // divided by the same RC_d1 as the reflection.
                    smmc = (Smnr[ix] - OCX[EXI][lindx]) / OCX[EXT][lindx];
                    smmc = smmc / RC_d1;

                    Snnc[ix] = RC;
                    Smnc[ix] = smmc;

                }

            }
            else
            {
                for (int ix = srtindex; ix < imax; ix++)
                {
                    lindx = m_freqMap[ix];
                    RC = (Snnr[ix] - OCX[ED][lindx]) / OCX[ET][lindx];
                    RC_d1 = (RC * OCX[EPS][lindx]) + 1;
                    RC = RC / RC_d1;

                    // Without isolation the raw transmission is only divided by tracking before
                    // the match divisor is applied.
                    smmc = Smnr[ix] / OCX[EXT][lindx];
                    smmc = smmc / RC_d1;

                    Snnc[ix] = RC;
                    Smnc[ix] = smmc;
                }

            }



        }

        /// <summary>
        /// Corrects a transmission-only measurement over the index range, with no match correction.
        /// It uses the yx terms by default and the xy terms for TOSM_Thru_F1.
        /// </summary>
        protected override void rf_TransFreq_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {

            int TF = ETyx;
            int TI = EXyx;


            if (myModel == MTEnum.CalType.TOSM_Thru_F1)
            {
                TF = ETxy;
                TI = EXxy;
            }

            FloatComplex smmc;
            int lindx = 0;

            int imax = srtindex + npoints;

            if (IncludeIsolation == true)
            {
                for (int ix = srtindex; ix < imax; ix++)
                {
                    lindx = m_freqMap[ix];
                    // With isolation the crosstalk term is subtracted first, then the result is
                    // divided by the transmission tracking term for that mapped column.
                    smmc = (Smnr[ix] - OCX[TI][lindx]) / OCX[TF][lindx];

                    Smnc[ix] = smmc;
                }

            }
            else
            {

                for (int ix = srtindex; ix < imax; ix++)
                {
                    lindx = m_freqMap[ix];
                    // Without isolation only the tracking division is applied.
                    smmc = Smnr[ix] / OCX[TF][lindx];

                    Smnc[ix] = smmc;
                }

            }

        }

        /// <summary>
        /// Runs isolation for all six pairs of four ports in a fixed order, whatever the ErrorModel
        /// that led here.
        /// </summary>
        private void Perform_Quad_Isolation()
        {
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_12);
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_13);
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_14);
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_23);
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_24);
            PerformIsolationQuad(MTEnum.CalPortBit.CalPortBit_34);
        }

        /// <summary>
        /// Solves one port pair from its per-pair settings and splits into two bands when a
        /// positive break frequency is stored for that pair.
        /// </summary>
        private void Perform_Quad_Cal_2port(MTEnum.CalPortBit myPort)
        {
            // calMethod is set before init_Quad, so its value for this pair is already in place
            // when setup runs. UseShort, UseShort2 and RefPlane are set after it, before any solve
            // reads them.
            calMethod = myCalMethods[myPort];
            init_Quad(myPort);
            int brkindx = 0;
            double myBreak = myBandSplit[myPort];
            UseShort = myShort[myPort];
            UseShort2 = myShort2[myPort];
            RefPlane = myRefPlane[myPort];

            if (calMethod == MTEnum.CalMethod.LRM)
            {
                Perform_12TCal_LRM(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.LRL)
            {
                Perform_12TCal_LRL(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.ALRM)
            {
                // In this variant ALRM maps to Perform_12TCal_ALRM in both bands.
                Perform_12TCal_ALRM(0, NPoints, 1);
            }


            // The second band starts at the index findFreqIndex returns for the break frequency,
            // and its method comes from myCalMethods2.
            if (myBreak > 0)
            {
                // calMethod2 is updated only when a break exists, so otherwise the value left by
                // an earlier pair stays in the field.
                calMethod2 = myCalMethods2[myPort];
                brkindx = findFreqIndex(myBreak);
                if (calMethod2 == MTEnum.CalMethod.LRM)
                {
                    Perform_12TCal_LRM(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.LRL)
                {
                    Perform_12TCal_LRL(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.ALRM)
                {
                    Perform_12TCal_ALRM(brkindx, NPoints, 2);
                }
            }

        }

        /// <summary>
        /// Same per-pair flow as Perform_Quad_Cal_2port, with ALRM routed to Perform_12TCal_ALRM_1
        /// in both bands. PerformCal_Part_1 uses it.
        /// </summary>
        private void Perform_Quad_Cal_2port_ALRM1(MTEnum.CalPortBit myPort)
        {
            calMethod = myCalMethods[myPort];
            init_Quad(myPort);
            int brkindx = 0;
            double myBreak = myBandSplit[myPort];
            UseShort = myShort[myPort];
            UseShort2 = myShort2[myPort];
            RefPlane = myRefPlane[myPort];


            if (calMethod == MTEnum.CalMethod.LRM)
            {
                Perform_12TCal_LRM(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.LRL)
            {
                Perform_12TCal_LRL(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.ALRM)
            {
                // The first-stage ALRM variant is used here, where Perform_Quad_Cal_2port calls
                // Perform_12TCal_ALRM.
                Perform_12TCal_ALRM_1(0, NPoints, 1);
            }

            if (myBreak > 0)
            {
                calMethod2 = myCalMethods2[myPort];
                brkindx = findFreqIndex(myBreak);
                if (calMethod2 == MTEnum.CalMethod.LRM)
                {
                    Perform_12TCal_LRM(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.LRL)
                {
                    Perform_12TCal_LRL(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.ALRM)
                {
                    Perform_12TCal_ALRM_1(brkindx, NPoints, 2);
                }
            }

        }

        /// <summary>
        /// Same per-pair flow again, with ALRM routed to Perform_12TCal_ALRM_2 in both bands.
        /// PerformCal_Part_2 uses it.
        /// </summary>
        private void Perform_Quad_Cal_2port_ALRM2(MTEnum.CalPortBit myPort)
        {
            calMethod = myCalMethods[myPort];
            init_Quad(myPort);
            int brkindx = 0;
            double myBreak = myBandSplit[myPort];
            UseShort = myShort[myPort];
            UseShort2 = myShort2[myPort];
            RefPlane = myRefPlane[myPort];


            if (calMethod == MTEnum.CalMethod.LRM)
            {
                Perform_12TCal_LRM(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.LRL)
            {
                Perform_12TCal_LRL(0, NPoints, 1);
            }
            else if (calMethod == MTEnum.CalMethod.ALRM)
            {
                // The second-stage ALRM variant is used for band 1 and again for band 2 below when
                // a break is set.
                Perform_12TCal_ALRM_2(0, NPoints, 1);
            }

            if (myBreak > 0)
            {
                calMethod2 = myCalMethods2[myPort];
                brkindx = findFreqIndex(myBreak);
                if (calMethod2 == MTEnum.CalMethod.LRM)
                {
                    Perform_12TCal_LRM(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.LRL)
                {
                    Perform_12TCal_LRL(brkindx, NPoints, 2);
                }
                else if (calMethod2 == MTEnum.CalMethod.ALRM)
                {
                    Perform_12TCal_ALRM_2(brkindx, NPoints, 2);
                }
            }

        }

    }
}
