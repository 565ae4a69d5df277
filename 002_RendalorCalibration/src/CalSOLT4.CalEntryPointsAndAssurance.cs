/*
 * Runs the calibration and assurance passes of CalSOLT4. PerformHybridCal and PerformCal choose a
 * routine from ErrorModel, calMethod and the per-port-set types in myCalTypes, and
 * PerformAssurance picks one of the check routines. Fields carry shared state between calls:
 * CalPort.Mask names the current port set and is set before each routine runs, myCalTypes is
 * refreshed from ChannelAccessPoint whenever that is non-null, and notDoneTermsTS/doneTermsTS keep
 * term bookkeeping across loop iterations. PerformHybridCal always ends with copyOCXtoMTQuad, and
 * PerformCal does too except in the S8 transmission case. The assurance checks follow a fixed
 * order: fetch standard and measured traces, push the raw traces with DataIn, run DJCorrection,
 * read the corrected traces with DataOut, then count frequency points that fall outside a window
 * around the standard's magnitude.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;

using CenterSpace.NMath.Core;


namespace Rendalor.Calibration
{
    partial class CalSOLT4 : BaseCal
    {
        /// <summary>
        /// Refreshes thru data and recomputes frequencies. When ChannelAccessPoint is set, it also
        /// rebuilds the adjusted frequency set for microstrip or waveguide reference planes. It
        /// then runs only the thru-update step for the active error model and always finishes with
        /// copyOCXtoMTQuad.
        /// </summary>
        public override void PerformHybridCal()
        {
            getThrus();

            AdjustFreqNow();
            if (ChannelAccessPoint != null)
            {
                // Gathers the NPoints active frequencies through FrequencyIndexes, so
                // FrequencyIndexes[i] is a position in FrequencyList, not a frequency; for example
                // indexes {0, 2} over FrequencyList {1e9, 2e9, 3e9} give {1e9, 3e9}.
                List<double> iFreqL = new List<double>(NPoints);
                for (int i = 0; i < NPoints; i++)
                {
                    iFreqL.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                }  
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                IReferencePlane RefP = ChannelAccessPoint.ReferencePlane;
                MTEnum.LineType eLineType = RefP.LineType;
                // Only MICROSTRIP and WAVEGUIDE planes write m_FreqAdjusted here; any other line
                // type leaves it untouched by this method.
                if (eLineType == MTEnum.LineType.MICROSTRIP)
                {
                    // Passes the reference plane's microstrip parameters one by one, each tagged
                    // by its LineTypeParameters value, before adjustMSFreq is called with the
                    // frequency list.
                    MicroStripDataIn(MTEnum.LineTypeParameters.EFFECTIVE_DIELECTRIC, RefP.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.STRIP_WIDTH, RefP.MicroStripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATE_DIELECTRIC, RefP.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATE_THICKNESS, RefP.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.IMPEDANCE, RefP.MicroStripParams.Impedance);
                    adjustMSFreq(iFreqL);
                    // Copies iFreqL, as it stands after adjustMSFreq, into m_FreqAdjusted element
                    // by element; m_FreqAdjusted must already hold at least NPoints entries or the
                    // indexer throws.
                    for (int i = 0; i < NPoints; i++)
                    {
                        m_FreqAdjusted[i] = iFreqL[i];
                    }
                }
                else if (eLineType == MTEnum.LineType.WAVEGUIDE)
                {
                    // Waveguide planes pass only the cutoff frequency and the dielectric before
                    // adjustWGFreq runs on the same list.
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CUTOFF_FREQUENCY, RefP.WaveGuideParams.CutOffFrequency);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.DIELECTRIC, RefP.WaveGuideParams.Dielectric);
                    adjustWGFreq(iFreqL);
                    for (int i = 0; i < NPoints; i++)
                    {
                        m_FreqAdjusted[i] = iFreqL[i];
                    }
                }
            }
            ThruLength = Convert.ToDouble(GetCalStandardModelParam("T12", "LENGTH"));

            // myCalTypes is read again here. When ChannelAccessPoint is null, it keeps whatever
            // map an earlier call left, and the TWOPORT_FULLMATRIX branch below iterates that map.
            if (ChannelAccessPoint != null)
            {
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
            }
            // Only the two 12-term quad models and TWOPORT_FULLMATRIX trigger a thru update; every
            // other error model goes straight to copyOCXtoMTQuad.
            if (base.ErrorModel == MTEnum.CalType.THRU_12_Q ||
                base.ErrorModel == MTEnum.CalType.THRU_12_Q_NVNA)
            {
                Perform_12T_Quad_ThruUpdate();
            }
            else if (base.ErrorModel == MTEnum.CalType.TWOPORT_FULLMATRIX)
            {
                // Snapshots the port-set keys into myCalPorts. For each key, CalPort.Mask is set
                // before the call, so the shared mask and the argument name the same port set.
                myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                for (int i = 0; i < myCalPorts.Count; i++)
                {
                    CalPort.Mask = (ushort)myCalPorts[i];
                    Perform_12T_Quad_ThruUpdate_2port((MTEnum.CalPortBit)CalPort.Mask);
                }
            }
            // Runs after every branch, including when ChannelAccessPoint is null or the error
            // model has no thru update.
            copyOCXtoMTQuad();
        }
        /// <summary>
        ///    The standard GUI calibration with the possibility of VNA
        ///    mixed modes
        /// </summary>
        public override void PerformCal()
        {
            // Any exception from the steps below, of any type, is replaced by a CalException
            // carrying only the fixed message, so callers see neither the original type nor its
            // stack trace.
            try
            {

                AdjustFreqNow();
                ThruLength = Convert.ToDouble(GetCalStandardModelParam("T12", "LENGTH"));

                // k holds the calibration type that myCalTypes gives for the current port-set key
                // in each loop below.
                MTEnum.CalType k;          
                // Set only in the S8 transmission case, where no per-port work runs and the final
                // copyOCXtoMTQuad is skipped.
                bool isNIVNA = false;
                if (ChannelAccessPoint != null)
                {
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                }
                switch (ErrorModel)
                {
                    case MTEnum.CalType.THRU_12_Q:
                    case MTEnum.CalType.THRU_12_Q_NVNA:
                        // Both SRR methods share one loop. Pairs are calibrated one at a time, the
                        // subset-A pair starts fresh term bookkeeping, and the subset-B pair
                        // triggers a four-port thru update.
                        if (calMethod == MTEnum.CalMethod.SRR_SRR || calMethod == MTEnum.CalMethod.SRR_RSR)
                        {
                            myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                            for (int i = 0; i < myCalPorts.Count; i++)
                            {
                                CalPort.Mask = (ushort)myCalPorts[i];
                                k = myCalTypes[myCalPorts[i]];
                                // When the current mask equals subset A's port selection, the
                                // not-done list is rebuilt for all four ports and the done list is
                                // emptied. Because this happens only at that key, the order of
                                // keys in myCalTypes decides which pairs' terms land in the fresh
                                // lists.
                                if (CalPort.IsEqual((ushort)BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection)))
                                {
                                    notDoneTermsTS = Load_Calc_Derive_Terms(MTEnum.CalPortBit.PORT_1 | MTEnum.CalPortBit.PORT_2 | MTEnum.CalPortBit.PORT_3 | MTEnum.CalPortBit.PORT_4);
                                    doneTermsTS = new List<MTEnum.ErrorTerms>();
                                }

                                // The three two-port types all call Perform_Quad_Cal_2port. A key
                                // of any other type skips calibration but still reaches the term
                                // bookkeeping below.
                                if (k == MTEnum.CalType.FULLTWOPORT_1_PATH_2_PORT_1)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                else if (k == MTEnum.CalType.TWOPORT_FULLMATRIX)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                else if (k == MTEnum.CalType.THRU_12_Q)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                // Moves whatever terms enumyx and enumxy hold at this point from
                                // the not-done list to the done list. Add runs whether or not
                                // Remove found the term, so the same term can appear more than
                                // once in doneTermsTS.
                                notDoneTermsTS.Remove(enumyx);
                                doneTermsTS.Add(enumyx);
                                notDoneTermsTS.Remove(enumxy);
                                doneTermsTS.Add(enumxy);
                                // At the subset-B pair, CalPort.Mask is widened to all four ports
                                // (1|2|4|8 = 15) for the thru update. The next iteration
                                // overwrites it from myCalPorts, but if this is the last key the
                                // mask stays 15 after the loop.
                                if (CalPort.IsEqual((ushort)BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection)))
                                {
                                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.PORT_1 | MTEnum.CalPortBit.PORT_2 | MTEnum.CalPortBit.PORT_3 | MTEnum.CalPortBit.PORT_4);
                                    Perform_12T_Quad_ThruUpdate();
                                }
                            }
                        }
                        else if (calMethod == MTEnum.CalMethod.BEST_PORTS)
                        {
                            // Same loop and term bookkeeping as the SRR branch above.
                            myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                            for (int i = 0; i < myCalPorts.Count; i++)
                            {
                                CalPort.Mask = (ushort)myCalPorts[i];
                                k = myCalTypes[myCalPorts[i]];
                                if (CalPort.IsEqual((ushort)BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection)))
                                {
                                    notDoneTermsTS = Load_Calc_Derive_Terms(MTEnum.CalPortBit.PORT_1 | MTEnum.CalPortBit.PORT_2 | MTEnum.CalPortBit.PORT_3 | MTEnum.CalPortBit.PORT_4);
                                    doneTermsTS = new List<MTEnum.ErrorTerms>();
                                }

                                if (k == MTEnum.CalType.FULLTWOPORT_1_PATH_2_PORT_1)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                else if (k == MTEnum.CalType.TWOPORT_FULLMATRIX)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                else if (k == MTEnum.CalType.THRU_12_Q)
                                {
                                    Perform_Quad_Cal_2port();
                                }
                                notDoneTermsTS.Remove(enumyx);
                                doneTermsTS.Add(enumyx);
                                notDoneTermsTS.Remove(enumxy);
                                doneTermsTS.Add(enumxy);
                                if (CalPort.IsEqual((ushort)BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection)))
                                {
                                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.PORT_1 | MTEnum.CalPortBit.PORT_2 | MTEnum.CalPortBit.PORT_3 | MTEnum.CalPortBit.PORT_4);
                                    Perform_12T_Quad_ThruUpdate();
                                    // BEST_PORTS adds a four-port isolation pass right after the
                                    // thru update, using the widened mask 15.
                                    PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                                }
                            }
                        }
                        else
                        {
                            // Any other calibration method calibrates and isolates in one pass,
                            // without setting CalPort.Mask or touching the term lists.
                            Perform_Quad_Cal();
                            Perform_Quad_Isolation();
                        }
                        break;
                    case MTEnum.CalType.TWOPORT_FULLMATRIX:
                        // Each key is calibrated by its type: two-port types through
                        // Perform_Quad_Cal_2port, one-port types through Perform1P2PQuadCal, and
                        // A/B transmission-only types through PerformTransFreqQuadCal.
                        myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                        for (int i = 0; i < myCalPorts.Count; i++)
                        {
                            CalPort.Mask = (ushort)myCalPorts[i];
                            k = myCalTypes[myCalPorts[i]];
                            if (k == MTEnum.CalType.FULLTWOPORT_1_PATH_2_PORT_1)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (k == MTEnum.CalType.TWOPORT_FULLMATRIX)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (k == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT)
                            {
                                // One-port types receive k itself, so the forward and _R types
                                // each reach Perform1P2PQuadCal with their own value.
                                Perform1P2PQuadCal(k);
                            }
                            else if (k == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT_R)
                            {
                                Perform1P2PQuadCal(k);
                            }
                            else if (k == MTEnum.CalType.A_PARM_ONLY)
                            {
                                PerformTransFreqQuadCal(k);
                            }
                            else if (k == MTEnum.CalType.B_PARM_ONLY)
                            {
                                PerformTransFreqQuadCal(k);
                            }

                            // Isolation runs for every key, even one whose type matched no branch,
                            // and the key is then removed from myThruPorts.
                            PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                            myThruPorts.Remove((CalPortBitField)CalPort.Mask);
                        }
                        break;
                    case MTEnum.CalType.A_PARM_ONLY:      
                    case MTEnum.CalType.B_PARM_ONLY:         
                    case MTEnum.CalType.TWOPORT_NON_INSERTABLE:             
                    case MTEnum.CalType.TRANSMISSION_NMT:
                        // For the S8 value nothing is calibrated here, and isNIVNA makes the
                        // method skip copyOCXtoMTQuad at the end.
                        if (ValleNor == MTEnum.ValleNor.S8)
                        {
                            isNIVNA = true;
                        }
                        else
                        {
                            myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                            for (int i = 0; i < myCalPorts.Count; i++)
                            {
                                CalPort.Mask = (ushort)myCalPorts[i];
                                k = myCalTypes[myCalPorts[i]];
                                if (k == MTEnum.CalType.A_PARM_ONLY)
                                {
                                    PerformTransFreqQuadCal(k);
                                }
                                else if (k == MTEnum.CalType.B_PARM_ONLY)
                                {
                                    PerformTransFreqQuadCal(k);
                                }
                                else if (k == MTEnum.CalType.TWOPORT_NON_INSERTABLE)
                                {
                                    // A non-insertable pair runs both transmission calibrations on
                                    // the same mask, A first and then B.
                                    PerformTransFreqQuadCal(MTEnum.CalType.A_PARM_ONLY);
                                    PerformTransFreqQuadCal(MTEnum.CalType.B_PARM_ONLY);
                                }

                                // As in the full-matrix case, isolation runs and the key leaves
                                // myThruPorts even for a TRANSMISSION_NMT key, which has no branch
                                // of its own.
                                PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                                myThruPorts.Remove((CalPortBitField)CalPort.Mask);
                            }
                        }
                        break;
                    case MTEnum.CalType.MECHANICAL_1PORT:
                    case MTEnum.CalType.EN_CAL_1PORT:
                        myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                        for (int i = 0; i < myCalPorts.Count; i++)
                        {
                            CalPort.Mask = (ushort)myCalPorts[i];
                            // Single-bit masks 1, 2, 4 and 8 map to port numbers 1 to 4, so mask 4
                            // calls Perform1PCal(3). A mask matching none of the four values is
                            // skipped.
                            if (CalPort.IsEqual((ushort)1))
                            {
                                Perform1PCal(1);
                            }
                            else if (CalPort.IsEqual((ushort)2))
                            {
                                Perform1PCal(2);
                            }
                            else if (CalPort.IsEqual((ushort)4))
                            {
                                Perform1PCal(3);
                            }
                            else if (CalPort.IsEqual((ushort)8))
                            {
                                Perform1PCal(4);
                            }
                        }
                        break;
                    case MTEnum.CalType.ONE_PORT_RESPONSE:
                        myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);

                        for (int i = 0; i < myCalPorts.Count; i++)
                        {
                            CalPort.Mask = (ushort)myCalPorts[i];
                            // Same mask-to-port mapping as the mechanical case, using the
                            // response-only one-port calibration.
                            if (CalPort.IsEqual((ushort)1))
                            {
                                Perform1PResponseCal(1);
                            }
                            else if (CalPort.IsEqual((ushort)2))
                            {
                                Perform1PResponseCal(2);
                            }
                            else if (CalPort.IsEqual((ushort)4))
                            {
                                Perform1PResponseCal(3);
                            }
                            else if (CalPort.IsEqual((ushort)8))
                            {
                                Perform1PResponseCal(4);
                            }
                        }
                        break;
                    // These types, and any value not listed, do no per-port work; copyOCXtoMTQuad
                    // still runs afterwards.
                    case MTEnum.CalType.NONE:
                        break;
                    case MTEnum.CalType.SOLT:
                        break;
                    case MTEnum.CalType.SOLR:
                        break;
                    case MTEnum.CalType.RESPONSE_THROUGH:
                        break;
                    case MTEnum.CalType.TRM:
                        break;
                    case MTEnum.CalType.CREATED_AT_DISK:
                        break;
                    case MTEnum.CalType.HYBRID:
                        break;
                    case MTEnum.CalType.HYBRID_NOR:
                        break;
                }
                if (isNIVNA == false)
                {
                    copyOCXtoMTQuad();
                }
            }
            catch
            {
                throw new CalException("CalSOLT: Problem in PerformCal");
            }
        }

        /// <summary>
        /// Returns ASSURANCE_NOT_PERFORMED unless a branch below sets another status. BEST_PORTS,
        /// and every type without a branch (THRU_12_Q_NVNA included), keep that default.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.CalStatus PerformAssurance()
        {
            AC_MiddleTierPublic.MTEnum.CalStatus status = MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;
            if (ChannelAccessPoint != null)
            {
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
            }
            // BEST_PORTS returns before any check, although myCalTypes has already been refreshed.
            if (calMethod == MTEnum.CalMethod.BEST_PORTS)
            {
                return status;
            }
            switch (ErrorModel)
            {
                case MTEnum.CalType.THRU_12_Q:               
                    // The 12-term check always runs on the port set of calibration subset B. It
                    // overwrites CalPort.Mask, and later calls then see that mask.
                    CalPort.Mask = (ushort)BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection);
                    status = Perform_12TAssurance_quad((MTEnum.CalPortBit)CalPort.Mask);
                    break;
                case MTEnum.CalType.TWOPORT_FULLMATRIX:
                    // Uses the CalPort.Mask set by the caller or an earlier call, and that mask
                    // must be a key of myCalTypes. One-port types under the full-matrix model
                    // report ASSURANCE_NOT_PERFORMED, as does any unlisted type.
                    MTEnum.CalType k = myCalTypes[(CalPortBitField)CalPort.Mask];
                    if (k == MTEnum.CalType.FULLTWOPORT_1_PATH_2_PORT_1)
                    {
                        status = Perform_12TAssurance_quad((MTEnum.CalPortBit)CalPort.Mask);
                    }
                    else if (k == MTEnum.CalType.TWOPORT_FULLMATRIX)
                    {
                        status = Perform_12TAssurance_quad((MTEnum.CalPortBit)CalPort.Mask);
                    }
                    else if (k == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT)
                    {
                        status = MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;
                    }
                    else if (k == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT_R)
                    {
                        status = MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;
                    }
                    break;
                case MTEnum.CalType.FULLTWOPORT_1_PATH_2_PORT_1:
                    status = Perform_12TAssurance();
                    break;
                case MTEnum.CalType.MECHANICAL_1PORT:       
                case MTEnum.CalType.EN_CAL_1PORT:           
                    // Maps masks 1, 2, 4 and 8 to ports 1 to 4 as in PerformCal; any other mask
                    // leaves the default status.
                    if (CalPort.IsEqual((ushort)1))
                    {
                        status = Perform1PAssurance_quad(1);
                    }
                    else if (CalPort.IsEqual((ushort)2))
                    {
                        status = Perform1PAssurance_quad(2);
                    }
                    else if (CalPort.IsEqual((ushort)4))
                    {
                        status = Perform1PAssurance_quad(3);
                    }
                    else if (CalPort.IsEqual((ushort)8))
                    {
                        status = Perform1PAssurance_quad(4);
                    }
                    break;
                case MTEnum.CalType.NONE:              
                    // With no error model, only a port 1 or port 2 mask is checked, using the
                    // one-port assurance below.
                    if (CalPort.IsEqual((ushort)1))
                    {
                        status = Perform1PAssurance(1);
                    }
                    else if (CalPort.IsEqual((ushort)2))
                    {
                        status = Perform1PAssurance(2);
                    }
                    break;
                case MTEnum.CalType.SOLR:
                    // Both ports are checked, and a failure on either port is returned.
                    status = Perform1PAssurance(1);
                    if (Perform1PAssurance(2) == MTEnum.CalStatus.ASSURANCE_FAILED)
                    {
                        status = MTEnum.CalStatus.ASSURANCE_FAILED;
                    }
                    break;
                // The forward one-port type checks port 1, and the _R type checks port 2.
                case MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT:
                    status = Perform1PAssurance(1);
                    break;
                case MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT_R:
                    status = Perform1PAssurance(2);
                    break;
                // Transmission-only, non-insertable, SOLT and HYBRID_NOR types report
                // ASSURANCE_NOT_PERFORMED.
                case MTEnum.CalType.A_PARM_ONLY:                       
                    break;
                case MTEnum.CalType.B_PARM_ONLY:                       
                    break;
                case MTEnum.CalType.TWOPORT_NON_INSERTABLE:                       
                    break;
                case MTEnum.CalType.SOLT:           
                    break;
                case MTEnum.CalType.HYBRID_NOR:               
                    break;
            }
            return status;
        }

        /// <summary>
        /// Checks a one-path two-port calibration against a two-port check standard. The forward
        /// type tests corrected S11 and S21, and the _R type tests S22 and S12, each against a
        /// window around the standard's magnitude at every point. The status becomes
        /// ASSURANCE_FAILED when too many points fall outside; otherwise, including when calType
        /// matches neither branch, it stays ASSURANCE_NOT_PERFORMED.
        /// </summary>
        protected virtual AC_MiddleTierPublic.MTEnum.CalStatus Perform1P2PAssurance(MTEnum.CalType calType)
        {
            AC_MiddleTierPublic.MTEnum.CalStatus status = MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;          
            List<double> et = new List<double>();
            List<double> e11 = new List<double>();
            List<double> e21 = new List<double>();

     
            List<double> e22 = new List<double>();

            // getMyFactor scales every window half-width, so k = 2 doubles each tolerance. The
            // unscaled widths dx1 and dx2 depend only on the standard's magnitudes and the fixed
            // coefficients.
            double k = getMyFactor();         
            if (calType == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT)
            {
                // Standard traces are fetched for the current CalPort.Mask, while measured traces
                // are fetched without a mask argument.
                DoubleComplexVector S11S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S12S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_B, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S21S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_C, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S22S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);

                FloatComplexVector S11M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod);
                FloatComplexVector S12M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_B, ErrorModel, calMethod);
                FloatComplexVector S21M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_C, ErrorModel, calMethod);
                FloatComplexVector S22M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod);

                // Raw measured traces go in under the R names, DJCorrection runs, and the
                // corrected traces are read back under the C names for the checks below.
                DataIn("S11R", S11M);
                DataIn("S12R", S12M);
                DataIn("S21R", S21M);
                DataIn("S22R", S22M);

                DJCorrection();

                FloatComplexVector S11C = DataOut("S11C");
                FloatComplexVector S12C = DataOut("S12C");
                FloatComplexVector S21C = DataOut("S21C");
                FloatComplexVector S22C = DataOut("S22C");

                // Window coefficients: vrat scales h1 inside h2, edr is a constant floor on each
                // window, Tau weights the transmission product and the opposite-port reflection,
                // aT scales the transmission term, qT scales h1/h2, and temp_corr adds a share of
                // the standard's own magnitude.
                double vrat = 2.0 / 100;
                double edr = 1.5 / 100;
                double Tau = 300.0 / 1000;
                double aT = 11.0 / 10;
                double qT = 99.0 / 100;
                double temp_corr = 1.0 / 100;

                int eStatus = 0;
                for (int f = 0; f < (int)NPoints; f++)
                {
                    // The local names cross over: tmS21S holds |S12S|, tmS12S holds |S21S|, and
                    // gamma_meas is the corrected S21 magnitude. The checks below use these names
                    // as they stand.
                    double gamma_strd = NMathFunctions.Abs(S11S[f]);
                    double tmS21S = NMathFunctions.Abs(S12S[f]);
                    double tmS12S = NMathFunctions.Abs(S21S[f]);
                    double tmS22S = NMathFunctions.Abs(S22S[f]);

                    double S11a = NMathFunctions.Abs(S11C[f]);
                    double S12a = NMathFunctions.Abs(S12C[f]);
                    double gamma_meas = NMathFunctions.Abs(S21C[f]);
                    double test_rf_match = NMathFunctions.Abs(S22C[f]);
              
                    // Reflection window for S11. With gamma_strd 0.5 and zero transmission and S22
                    // terms: h1 = 0.5 and h2 = 0.99, and 0.015 + (0.5/0.99)·0.99 + 0.005 = 0.52.
                    // That gives dx1 = 0.02, so with k = 1 corrected |S11| must lie between 0.48
                    // and 0.52.
                    double h1 = gamma_strd + Tau * (tmS21S * tmS12S) / (1 - Tau * tmS22S);
                    double h2 = 1 - vrat * h1;
                    double dx1 = -gamma_strd + System.Math.Abs((edr + ((h1 / h2) * qT)) + (temp_corr * gamma_strd));
  
                    double measupper = gamma_strd + (k * dx1);
                    double measlower = gamma_strd - (k * dx1);

                    // Each half-width k·dx1 is kept in e22 and later written as eps11; each point
                    // outside the window adds one to eStatus.
                    e22.Add(k * dx1);
                    if (S11a > measupper || S11a < measlower)
                    {
                        eStatus++;
                    }

                    // Transmission window around |S21S|. With tmS12S 1, tmS22S 0 and h2 0.99: h1 =
                    // 1.1, and 0.015 + 1.1 + 0.01 = 1.125. That gives dx2 = 0.125, so with k = 1
                    // corrected |S21| must lie between 0.875 and 1.125.
                    h1 = tmS12S * (aT / (1 - Tau * tmS22S));
                    // h2 is the same
                    double dx2 = -tmS12S + System.Math.Abs((edr + ((h1 / h2) * qT)) + (temp_corr * tmS12S));
                    measupper = tmS12S + (k * dx2);
                    measlower = tmS12S - (k * dx2);
               
                    // Transmission half-widths are kept in e11 and written as eps21.
                    e11.Add(k * dx2);
                    if (gamma_meas > measupper || gamma_meas < measlower)
                    {
                        eStatus++;
                    }
                }
                writeDouble("eps11", e22);
                writeDouble("eps21", e11);
                // Allowed failures are 3 per full 10000 points. Below 10000 points the limit is 0,
                // so one outlier fails, and 25000 points allow 6. Both checks add to the same
                // eStatus, so a point failing both counts twice.
                int i99 = (int)(3 * System.Math.Floor(NPoints / 10000.0));
                if (eStatus > i99)
                {
                    status = MTEnum.CalStatus.ASSURANCE_FAILED;
                }
            }
            else if (calType == MTEnum.CalType.FULLONEPORT_1_PATH_1_PORT_R)
            {
                // Reverse direction: the same traces and correction, but the reflection check uses
                // S22 with |S11S| as the opposite-port term, and the transmission check compares
                // corrected |S12| against |S12S|.
                DoubleComplexVector S11S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S12S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_B, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S21S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_C, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                DoubleComplexVector S22S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);

                FloatComplexVector S11M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod);
                FloatComplexVector S12M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_B, ErrorModel, calMethod);
                FloatComplexVector S21M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_C, ErrorModel, calMethod);
                FloatComplexVector S22M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod);

                DataIn("S11R", S11M);
                DataIn("S12R", S12M);
                DataIn("S21R", S21M);
                DataIn("S22R", S22M);

                DJCorrection();

                FloatComplexVector S11C = DataOut("S11C");
                FloatComplexVector S12C = DataOut("S12C");
                FloatComplexVector S21C = DataOut("S21C");
                FloatComplexVector S22C = DataOut("S22C");

                double vrat = 2.0 / 100;
                double edr = 1.5 / 100;
                double Tau = 300.0 / 1000;
                double aT = 11.0 / 10;
                double qT = 99.0 / 100;
                double temp_corr = 1.0 / 100;

                int eStatus = 0;
                for (int f = 0; f < (int)NPoints; f++)
                {
                    double gamma_strd = NMathFunctions.Abs(S11S[f]);
                    double tmS21S = NMathFunctions.Abs(S12S[f]);
                    double tmS12S = NMathFunctions.Abs(S21S[f]);
                    double tmS22S = NMathFunctions.Abs(S22S[f]);

                    double S11a = NMathFunctions.Abs(S11C[f]);
                    double S12a = NMathFunctions.Abs(S12C[f]);
                    double gamma_meas = NMathFunctions.Abs(S21C[f]);
                    double test_rf_match = NMathFunctions.Abs(S22C[f]);

                    // Mirrors the forward reflection window, with tmS22S as the reflection and
                    // gamma_strd (|S11S|) in the Tau denominator. The half-widths go to et and are
                    // written as eps22.
                    double h1 = tmS22S + Tau * (tmS21S * tmS12S) / (1 - Tau * gamma_strd);
                    double h2 = 1 - vrat * h1;
                    double dx1 = -tmS22S + System.Math.Abs((edr + ((h1 / h2) * qT)) + (temp_corr * tmS22S));

                    double measupper = tmS22S + (k * dx1);
                    double measlower = tmS22S - (k * dx1);

                    et.Add(k * dx1);
                    if (test_rf_match > measupper || test_rf_match < measlower)
                    {
                        eStatus++;
                    }

                    // Transmission half-width around |S12S|, held in tmS21S; the widths are
                    // collected in e21 and written as eps12.
                    h1 = tmS21S * (aT / (1 - Tau * gamma_strd));
                    // h2 is the same
                    double dx2 = -tmS21S + System.Math.Abs((edr + ((h1 / h2) * qT)) + (temp_corr * tmS21S));
                    measupper = tmS21S + (k * dx2);
                    measlower = tmS21S - (k * dx2);

                    e21.Add(k * dx2);
                    if (S12a > measupper || S12a < measlower)
                    {
                        eStatus++;
                    }
                }
                writeDouble("eps12", e21);
                writeDouble("eps22", et);
                // Same failure allowance as the forward branch: 3 per full 10000 points.
                int i99 = (int)(3 * System.Math.Floor(NPoints / 10000.0));
                if (eStatus > i99)
                {
                    status = MTEnum.CalStatus.ASSURANCE_FAILED;
                }
            }
           return status;
        }

        /// <summary>
        /// One-port assurance for port 1 (S11, TRANSMISSION_A) or port 2 (S22, TRANSMISSION_D); any
        /// other port number returns ASSURANCE_NOT_PERFORMED without reading data. A pass also
        /// leaves ASSURANCE_NOT_PERFORMED, so the result only tells a failure apart.
        /// </summary>
        protected virtual AC_MiddleTierPublic.MTEnum.CalStatus Perform1PAssurance(int myPort)
        {
            AC_MiddleTierPublic.MTEnum.CalStatus status = MTEnum.CalStatus.ASSURANCE_NOT_PERFORMED;

            List<double> e11 = new List<double>();
            List<double> e22 = new List<double>();

            double k = getMyFactor();           
            if (myPort == 1)
            {
                // 11 ************************************************
                DoubleComplexVector S11S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                FloatComplexVector S11M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_A, ErrorModel, calMethod);

                // Only the port's own raw reflection trace is pushed in before DJCorrection.
                DataIn("S11R", S11M);

                DJCorrection();

                FloatComplexVector S11C = DataOut("S11C");
                // Window coefficients: k1 is a constant floor, k2 sits in the denominator, k3
                // scales the standard's magnitude, k4 adds a proportional share, and k5 is a
                // further constant.
                double k1 = 1.5 / 100;
                double k2 = 2.0 / 100;
                double k3 = 99.0 / 100;
                double k4 = 1.0 / 100;
                double k5 = 2.0 / 1000;
                int eStatus = 0;
                for (int f = 0; f < (int)NPoints; f++)
                {
                    double gamma_strd = NMathFunctions.Abs(S11S[f]);
                    double measA = NMathFunctions.Abs(S11C[f]);
                    // With gamma_strd 0.5: 0.5·0.99/(1 − 0.01) = 0.5, and adding 0.015 + 0.005 +
                    // 0.002 gives 0.522. That gives dx1 = 0.022, so with k = 1 corrected |S11|
                    // must lie between 0.478 and 0.522; a zero-magnitude standard gives dx1 =
                    // 0.017.
                    double dx1 = -gamma_strd + System.Math.Abs(k1 + gamma_strd * k3 / (1 - k2 * gamma_strd) + k4 * gamma_strd + k5);
                    double measupper = gamma_strd + (k * dx1);
                    double measlower = gamma_strd - (k * dx1);

                    e11.Add(k * dx1);  
                   
                    if (measA > measupper || measA < measlower)
                    {
                        eStatus++;
                    }

                }
                // Half-widths are written as eps11, and the usual allowance applies: 3 failures
                // per full 10000 points, so none below 10000.
                writeDouble("eps11", e11);

                int i99 = (int)(3 * System.Math.Floor(NPoints / 10000.0));
                if (eStatus > i99)
                {
                    status = MTEnum.CalStatus.ASSURANCE_FAILED;
                }
            }
            else if (myPort == 2)
            {
                // 22 **************************************************
                DoubleComplexVector S22S = getAssuranceStandard(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod, (MTEnum.CalPortBit)CalPort.Mask);
                FloatComplexVector S22M = getAssuranceMeasured(MTEnum.ResponseEnum.TRANSMISSION_D, ErrorModel, calMethod);

                DataIn("S22R", S22M);

                DJCorrection();

                FloatComplexVector S22C = DataOut("S22C");
                int eStatus = 0;
                double k1 = 1.5 / 100;
                double k2 = 2.0 / 100;
                double k3 = 99.0 / 100;
                double k4 = 1.0 / 100;
                double k5 = 2.0 / 1000;
                for (int f = 0; f < (int)NPoints; f++)
                {
                    // Same window formula and coefficients as port 1, applied to S22; the
                    // half-widths are written as eps22.
                    double gamma_strd = NMathFunctions.Abs(S22S[f]);
                    double measA = NMathFunctions.Abs(S22C[f]);
                    double dx1 = -gamma_strd + System.Math.Abs(k1 + gamma_strd * k3 / (1 - k2 * gamma_strd) + k4 * gamma_strd + k5);
                    double measupper = gamma_strd + (k * dx1);
                    double measlower = gamma_strd - (k * dx1);

                    e22.Add(k * dx1);
                    if (measA > measupper || measA < measlower)
                    {
                        eStatus++;
                    }

                }
                writeDouble("eps22", e22);
                int i99 = (int)(3 * System.Math.Floor(NPoints / 10000.0));
                if (eStatus > i99)
                {
                    status = MTEnum.CalStatus.ASSURANCE_FAILED;
                }
            }
            return status;
        }
    }
}
