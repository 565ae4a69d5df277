/*
 * Picks the error-term indices and transmission terms for a singleton and thru port pair, runs
 * each thru's error-term calculation, derives leftover transmission terms, and shortens a thru
 * length for reference-plane placement. initSingleton writes shared fields (index values, ZPort,
 * error-term enums and the Tii/TiZ/TZi/TZZ set) that later calculations read, so it must run
 * before anything that uses them for that pair. PerformThruCals loops over the thrus and picks a
 * complex-model, SOLR or SOLT path for each, moving solved terms from notDoneTerms to doneTerms.
 * It then makes two passes that compute any still-missing term from two solved partner terms.
 * modifyThruLength subtracts half the thru length of each subset port whose reference plane is
 * MIDDLE.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// This is the LRX 4 Port Cal class.
    /// It is derived from BaseCal, which is the base class of all calibrations.
    /// </summary>
    internal partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// This function sets the error term indices, the Z port and the T terms
        /// for the given singleton port and thru port pair.
        /// </summary>
        private void initSingleton(MTEnum.CalPort portSingleton, MTEnum.CalPort portThru)
        {
            // Any failure in this block, such as a missing alias key or a value int.Parse cannot
            // read, is rethrown as a CalException carrying the original exception text.
            try
            {
                // Only CALPORT1 to CALPORT4 are handled, and each singleton accepts only the three
                // thrus that contain that port. Any other pair assigns nothing, so the fields keep
                // the values from the previous call.
                if (portSingleton == MTEnum.CalPort.CALPORT1)
                {
                    // For Singleton 
                    EDZ = 0;
                    // Each singleton port has a fixed set of four indices (ED, EPS, ETZZ, EPL):
                    // port 1 is 0,1,2,10; port 2 is 6,7,8,4; port 3 is 12,19,17,18; port 4 is
                    // 24,33,31,32. These same sets reappear below as the reflect indices of the
                    // other port.
                    EPZS = 1;
                    ETZZ = 2;
                    EPZL = 10;

                    // LXR case
                    // For ZPort
                    ZPort = 1;

                    // get S and O tokens for ZPort
                    SZ = int.Parse(m_aliasTable["S" + ZPort.ToString() + "_base"]);
                    // The alias key is built from ZPort, so for port 1 the lookups are "S1_base"
                    // and "O1_base". A key missing from m_aliasTable throws, and the catch below
                    // rethrows it.
                    OZ = int.Parse(m_aliasTable["O" + ZPort.ToString() + "_base"]);

                    // For Singleton
                    enumLMZ = MTEnum.ErrorTerms.EP1L;

                    // In each thru branch, the reflect indices EDx..EPxL are the other port's
                    // singleton set. For example, singleton 1 with thru 12 takes port 2's set
                    // 6,7,8,4.
                    if (portThru == MTEnum.CalPort.CALPORT12)
                    {
                        // For Thru
                        ETiZ = 3;
                        // The thru indices mirror the reversed pair: singleton 1 with thru 12
                        // gives ETiZ=3 and ETZi=9, while singleton 2 with thru 12 gives 9 and 3.
                        // The enums ET21 and ET12 swap the same way.
                        ETZi = 9;
                        enumiZ = MTEnum.ErrorTerms.ET21;
                        enumZi = MTEnum.ErrorTerms.ET12;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 6;
                        EPxS = 7;
                        ETxx = 8;
                        EPxL = 4;
                        // Tii goes to the thru partner's own term and TZZ to the singleton's own
                        // term, with TiZ and TZi as the two cross terms. For the 1-2 pair these
                        // are T22, T21, T12 and T11.
                        Tii = T22;
                        TiZ = T21;
                        TZi = T12;
                        TZZ = T11;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT13)
                    {
                        // For Thru
                        ETiZ = 13;
                        ETZi = 15;
                        enumiZ = MTEnum.ErrorTerms.ET31;
                        enumZi = MTEnum.ErrorTerms.ET13;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 12;
                        EPxS = 19;
                        ETxx = 17;
                        EPxL = 18;
                        // Thrus other than 1-2 use the combined names such as T1333 and T1311 for
                        // the two self terms, not T33 and T11.
                        Tii = T1333;
                        TiZ = T31;
                        TZi = T13;
                        TZZ = T1311;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT14)
                    {
                        // For Thru
                        ETiZ = 26;
                        ETZi = 25;
                        enumiZ = MTEnum.ErrorTerms.ET41;
                        enumZi = MTEnum.ErrorTerms.ET14;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 24;
                        EPxS = 33;
                        ETxx = 31;
                        EPxL = 32;
                        Tii = T1444;
                        TiZ = T41;
                        TZi = T14;
                        TZZ = T1411;
                    }
                }
                else if (portSingleton == MTEnum.CalPort.CALPORT2)
                {
                    // For Singleton
                    EDZ = 6;
                    EPZS = 7;
                    ETZZ = 8;
                    EPZL = 4;

                    // LXR case
                    // For ZPort
                    ZPort = 2;

                    // get S and O tokens for ZPort
                    SZ = int.Parse(m_aliasTable["S" + ZPort.ToString() + "_base"]);
                    OZ = int.Parse(m_aliasTable["O" + ZPort.ToString() + "_base"]);

                    // For Singleton
                    enumLMZ = MTEnum.ErrorTerms.EP2L;

                    // Singleton 2 reuses port 1's indices as its reflect set when the thru is 12.
                    // This is the mirror of the CALPORT1/CALPORT12 branch above.
                    if (portThru == MTEnum.CalPort.CALPORT12)
                    {
                        // For Thru
                        ETiZ = 9;
                        ETZi = 3;
                        enumiZ = MTEnum.ErrorTerms.ET12;
                        enumZi = MTEnum.ErrorTerms.ET21;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 0;
                        EPxS = 1;
                        ETxx = 2;
                        EPxL = 10;
                        Tii = T11;
                        TiZ = T12;
                        TZi = T21;
                        TZZ = T22;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT23)
                    {
                        // For Thru
                        ETiZ = 14;
                        ETZi = 16;
                        enumiZ = MTEnum.ErrorTerms.ET32;
                        enumZi = MTEnum.ErrorTerms.ET23;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 12;
                        EPxS = 19;
                        ETxx = 17;
                        EPxL = 18;
                        Tii = T2333;
                        TiZ = T32;
                        TZi = T23;
                        TZZ = T2322;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT24)
                    {
                        // For Thru
                        ETiZ = 28;
                        ETZi = 27;
                        enumiZ = MTEnum.ErrorTerms.ET42;
                        enumZi = MTEnum.ErrorTerms.ET24;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 24;
                        EPxS = 33;
                        ETxx = 31;
                        EPxL = 32;
                        Tii = T2444;
                        TiZ = T42;
                        TZi = T24;
                        TZZ = T2422;
                    }
                }
                else if (portSingleton == MTEnum.CalPort.CALPORT3)
                {
                    // For Singleton
                    EDZ = 12;
                    EPZS = 19;
                    ETZZ = 17;
                    EPZL = 18;

                    // LXR case
                    // For ZPort
                    ZPort = 3;

                    // get S and O tokens for ZPort
                    SZ = int.Parse(m_aliasTable["S" + ZPort.ToString() + "_base"]);
                    OZ = int.Parse(m_aliasTable["O" + ZPort.ToString() + "_base"]);

                    // For Singleton
                    enumLMZ = MTEnum.ErrorTerms.EP3L;

                    // For singleton 3 the thru partner always has the lower port number except for
                    // thru 34. The index and T-term choices here mirror the matching branches of
                    // ports 1 and 2.
                    if (portThru == MTEnum.CalPort.CALPORT13)
                    {
                        // For Thru
                        ETiZ = 15;
                        ETZi = 13;
                        enumiZ = MTEnum.ErrorTerms.ET13;
                        enumZi = MTEnum.ErrorTerms.ET31;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 0;
                        EPxS = 1;
                        ETxx = 2;
                        EPxL = 10;
                        Tii = T1311;
                        TiZ = T13;
                        TZi = T31;
                        TZZ = T1333;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT23)
                    {
                        // For Thru
                        ETiZ = 16;
                        ETZi = 14;
                        enumiZ = MTEnum.ErrorTerms.ET23;
                        enumZi = MTEnum.ErrorTerms.ET32;


                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 6;
                        EPxS = 7;
                        ETxx = 8;
                        EPxL = 4;
                        Tii = T2322;
                        TiZ = T23;
                        TZi = T32;
                        TZZ = T2333;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT34)
                    {
                        // For Thru
                        ETiZ = 30;
                        ETZi = 29;
                        enumiZ = MTEnum.ErrorTerms.ET43;
                        enumZi = MTEnum.ErrorTerms.ET34;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 24;
                        EPxS = 33;
                        ETxx = 31;
                        EPxL = 32;
                        Tii = T3444;
                        TiZ = T43;
                        TZi = T34;
                        TZZ = T3433;
                    }
                }
                else if (portSingleton == MTEnum.CalPort.CALPORT4)
                {
                    //For Singleton
                    EDZ = 24;
                    EPZS = 33;
                    ETZZ = 31;
                    EPZL = 32;

                    // LXR case
                    // For ZPort
                    ZPort = 4;

                    // get S and O tokens for ZPort
                    SZ = int.Parse(m_aliasTable["S" + ZPort.ToString() + "_base"]);
                    OZ = int.Parse(m_aliasTable["O" + ZPort.ToString() + "_base"]);

                    // For Singleton
                    enumLMZ = MTEnum.ErrorTerms.EP4L;

                    // Singleton 4 mirrors the port 4 branches of ports 1 to 3. For example, with
                    // thru 14, ETiZ=25 and ETZi=26 are the reverse of the CALPORT1/CALPORT14
                    // values.
                    if (portThru == MTEnum.CalPort.CALPORT14)
                    {
                        // For Thru
                        ETiZ = 25;
                        ETZi = 26;
                        enumiZ = MTEnum.ErrorTerms.ET14;
                        enumZi = MTEnum.ErrorTerms.ET41;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 0;
                        EPxS = 1;
                        ETxx = 2;
                        EPxL = 10;
                        Tii = T1411;
                        TiZ = T14;
                        TZi = T41;
                        TZZ = T1444;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT24)
                    {
                        // For Thru
                        ETiZ = 27;
                        ETZi = 28;
                        enumiZ = MTEnum.ErrorTerms.ET24;
                        enumZi = MTEnum.ErrorTerms.ET42;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 6;
                        EPxS = 7;
                        ETxx = 8;
                        EPxL = 4;
                        Tii = T2422;
                        TiZ = T24;
                        TZi = T42;
                        TZZ = T2444;
                    }
                    else if (portThru == MTEnum.CalPort.CALPORT34)
                    {
                        // For Thru
                        ETiZ = 29;
                        ETZi = 30;
                        enumiZ = MTEnum.ErrorTerms.ET34;
                        enumZi = MTEnum.ErrorTerms.ET43;

                        // For Reflect ( if from PortThruSelect[84356] = 0, need swap )
                        EDx = 12;
                        EPxS = 19;
                        ETxx = 17;
                        EPxL = 18;
                        Tii = T3433;
                        TiZ = T34;
                        TZi = T43;
                        TZZ = T3444;
                    }
                }
            }
            catch (Exception ex)
            {
                // The whole exception text, stack trace included, goes into the message, so
                // callers only see CalException.
                throw new CalException("Exception occurred in initSingleton of CalLRX4: " + ex.ToString());
            }
        } // end initSingleton()

        #region Override Functions

        /// <summary>
        /// This function implements the main thru process of LRX calibration.
        /// Each thru is done with the complex thru model, as SOLR or as SOLT.
        /// </summary>
        protected virtual void PerformThruCals(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms)
        {
            // Any exception, including one from the called calculations, is rethrown as a
            // CalException.
            try
            {
                MTEnum.ErrorTerms terms;
                MTEnum.CalMethod method = MTEnum.CalMethod.UNKNOWN;
                int thrus, i;
                MTEnum.CalPort curThru;
                bool hasStdInfo;
                // for each thru
                thrus = getThrus();
                // getThrus() with no argument gives the count, and getThrus(i) gives the i-th thru
                // port pair.
                for (i = 0; i < thrus; i++)
                {
                    curThru = getThrus(i);
                    // Txx..Tyy are then overwritten from Rxx..Ryy, and strPort is passed to the
                    // standard lookup. The order matters, because both read state as it stands
                    // after init_Quad for this thru.
                    init_Quad(curThru);
                    // calc Rxx, Rxy, Ryx, Ryy, substitute Txx = Rxx, etc
                    Txx = Rxx; Txy = Rxy; Tyx = Ryx; Tyy = Ryy;

                    // hasStdInfo reports whether a complex-thru standard model was found for
                    // strPort. It only matters when the port's method is not SOLR.
                    hasStdInfo = GetCalStandardModelComplexThru(strPort);
                    // get the cal method of this thru
                    method = PortCalMethod[curThru];

                    // SOLR always takes the SOLR path, even when standard info exists. The complex
                    // model is used only with standard info and a non-SOLR method. Everything
                    // else, including a method of UNKNOWN without standard info, goes to SOLT.
                    if (hasStdInfo && method != MTEnum.CalMethod.SOLR)
                    {
                        // pull out Txy and Tyx from notDoneTerms and add to doneTerms
                        doComplexModelThru(notDoneTerms, doneTerms);
                    }
                    else if (method == MTEnum.CalMethod.SOLR)
                    {
                        // do SOL thru
                        doSOLRThru(notDoneTerms, doneTerms, curThru);
                    }
                    else
                    {
                        // do SOL thru
                        doSOLTThru(notDoneTerms, doneTerms, curThru);
                    }
                }

                // for any leftover terms, we can calc from the values we have
                List<MTEnum.ErrorTerms> notDoneTermsCopy = new List<MTEnum.ErrorTerms>(notDoneTerms);
                // Copies are iterated because terms are removed from notDoneTerms inside the loop.
                // doneTermsCopy is frozen, so this first pass only uses terms solved before it
                // started.
                List<MTEnum.ErrorTerms> doneTermsCopy = new List<MTEnum.ErrorTerms>(doneTerms);
                for (int t = 0; t < notDoneTermsCopy.Count; t++)
                {
                    CenterSpace.NMath.Core.DoubleComplexVector tempT = new CenterSpace.NMath.Core.DoubleComplexVector(NPoints);

                    terms = notDoneTermsCopy[t];
                    // The condition and formula below read ETxc, ETcy, ETcc, EDcom, EPcomL, EPcomS
                    // and ETxy as they stand after init_Quad_T1(terms). A term is computed only
                    // when both partner terms are already done.
                    init_Quad_T1(terms);

                    if (doneTermsCopy.Contains(get_T_Term(ETxc))
                        && doneTermsCopy.Contains(get_T_Term(ETcy)))
                    {
                        // ETxy = ETxc * ETcy / (ETcc + EDcom * (EPcomL - EPcomS)). If the partner
                        // transmission terms are 0.5 and 0.4, and ETcc + EDcom*(EPcomL - EPcomS)
                        // is 0.8, the result is 0.25 at that point.
                        tempT = (OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom]
                            * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int pt = 0; pt < NPoints; pt++)
                        {
                            // Each point is stored back as a FloatComplex in OCX[ETxy], so the
                            // double-precision result is narrowed to float.
                            OCX[ETxy][pt] = new FloatComplex(((double)tempT[pt].Real),
                                                                ((double)tempT[pt].Imag));
                        }

                        // Moving the term updates the live lists only, not the copies driving this
                        // pass.
                        notDoneTerms.Remove(terms);
                        doneTerms.Add(terms);
                    }
                    else
                    {
                        // If the first arrangement lacks its partners, init_Quad_T2 sets another
                        // arrangement of the same indices and the same formula is tried. If that
                        // also fails, the term stays in notDoneTerms for the next pass.
                        init_Quad_T2(terms);

                        // 81110A form
                        if (doneTermsCopy.Contains(get_T_Term(ETxc))
                            && doneTermsCopy.Contains(get_T_Term(ETcy)))
                        {
                            tempT = (OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom]
                            * (OCX[EPcomL] - OCX[EPcomS])));
                            for (int pt = 0; pt < NPoints; pt++)
                            {
                                OCX[ETxy][pt] = new FloatComplex(((double)tempT[pt].Real),
                                                                    ((double)tempT[pt].Imag));
                            }

                            notDoneTerms.Remove(terms);
                            doneTerms.Add(terms);
                        }

                    }

                } // end of for each notDone term

                // try again now that we've done some calcs
                notDoneTermsCopy = new List<MTEnum.ErrorTerms>(notDoneTerms);
                // The second pass checks the live doneTerms, so terms solved in the first pass can
                // now act as partners. Terms still unsolved after this pass stay in notDoneTerms.
                for (int t = 0; t < notDoneTermsCopy.Count; t++)
                {
                    // Each iteration works with a fresh vector of NPoints entries for the
                    // intermediate quotient.
                    CenterSpace.NMath.Core.DoubleComplexVector tempT = new CenterSpace.NMath.Core.DoubleComplexVector(NPoints);

                    terms = notDoneTermsCopy[t];
                    init_Quad_T1(terms);

                    // This is the same test as the first pass, but against the live list. A term
                    // added earlier in this pass can therefore serve a later term in the same
                    // loop.
                    if (doneTerms.Contains(get_T_Term(ETxc))
                        && doneTerms.Contains(get_T_Term(ETcy)))
                    {
                        tempT = (OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom]
                            * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int pt = 0; pt < NPoints; pt++)
                        {
                            OCX[ETxy][pt] = new FloatComplex(((double)tempT[pt].Real),
                                                                ((double)tempT[pt].Imag));
                        }

                        notDoneTerms.Remove(terms);
                        doneTerms.Add(terms);
                    }
                    else
                    {
                        // This is the fallback to the second arrangement, just as in the first
                        // pass.
                        init_Quad_T2(terms);

                        // 81110A form
                        if (doneTerms.Contains(get_T_Term(ETxc))
                            && doneTerms.Contains(get_T_Term(ETcy)))
                        {
                            tempT = (OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom]
                            * (OCX[EPcomL] - OCX[EPcomS])));
                            for (int pt = 0; pt < NPoints; pt++)
                            {
                                OCX[ETxy][pt] = new FloatComplex(((double)tempT[pt].Real),
                                                                    ((double)tempT[pt].Imag));
                            }

                            notDoneTerms.Remove(terms);
                            doneTerms.Add(terms);
                        }
                    }
                } // end second for each not done term
            }
            catch (Exception ex)
            {
                // This wraps errors the same way as initSingleton, so callers catch a single
                // exception type.
                throw new CalException("Exception occurred in PerformThruCals of CalLRX4: " + ex.ToString());
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// This function modifies the Thru length and recalculates the zero length delay value
        /// For LRXPostProcessing.
        /// </summary>
        private void modifyThruLength(MTEnum.CalPort thisPort)
        {
            // The LRX/TRX subset collection comes from the channel's calibrator. Both port
            // selections below are read from it as CAL1 and CAL2 entries.
            ILRXSubSetCollection ss = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
            double overallCorrection1 = 0, overallCorrection2 = 0;

            MTEnum.CalPort port1 = MTEnum.CalPort.CALPORT13;
            MTEnum.CalPort port2 = MTEnum.CalPort.CALPORT24;
            if (ChannelAccessPoint != null)
            {
                // PortSelection of the CAL1 subset is cast directly to CalPort and used as the key
                // into myRefPlane and myThruLength.
                port1 = (MTEnum.CalPort)((ILineRelfectCalSubSetCollection)ss)[MTEnum.CalNum.CAL1].PortSelection;
            }
            if (ChannelAccessPoint != null)
            {
                port2 = (MTEnum.CalPort)((ILineRelfectCalSubSetCollection)ss)[MTEnum.CalNum.CAL2].PortSelection;
            }
            // Only a MIDDLE reference plane adds a correction, equal to half that port's thru
            // length. Any other location leaves the correction at zero.
            if (myRefPlane[port1] == MTEnum.LRXRefPlaneLocation.MIDDLE)
            {
                overallCorrection1 = myThruLength[port1] / 2.0;
            }

            if (myRefPlane[port2] == MTEnum.LRXRefPlaneLocation.MIDDLE)
            {
                overallCorrection2 = myThruLength[port2] / 2.0;
            }

            // Both corrections are taken from the lengths before this write. If thisPort is port1,
            // with lengths 10 and 6 and both planes MIDDLE, it becomes 10 - 5 - 3 = 2. Calling it
            // again subtracts the corrections once more.
            myThruLength[thisPort] = myThruLength[thisPort] - overallCorrection1 - overallCorrection2;
        }

        #endregion

    } // end of class CalLRX4
}
