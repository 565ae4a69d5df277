/*
 * Runs the calibration entry points of CalSOLT4: factory, hybrid and user calibration, plus the
 * assurance check. Each one dispatches on the error model and on each port's cal type to solver
 * routines that write error-term vectors into the shared OCX array. Calibration state travels in
 * fields rather than arguments: CalPort, myCalTypes, myCalPorts, myThruPorts and the
 * notDoneTermsTS/doneTermsTS lists are set by one step and read by the next.
 * Perform_12T_Quad_ThruUpdate solves the thru standards, then derives transmission terms that no
 * thru measured from pairs of solved ones. PerformIsolationQuad copies measured leakage traces
 * into OCX, and the calibration entry points copy OCX into the MT results after solving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using System.Linq.Expressions;
using AC_MiddleTierPublic.PostProcessing;
namespace Rendalor.Calibration
{
    internal partial class CalSOLT4 : BaseCal
    {
        /// <summary>
        /// Solves every thru standard not already covered, then fills in transmission terms from
        /// solved ones. Term bookkeeping is local: Load_Calc_Derive_Terms(CalPort) supplies the
        /// terms still to find, and a term moves to the done list once its OCX vector is written.
        /// The thru solvers receive both lists and may update them. Any exception inside is
        /// replaced by a CalException, so the original error and its stack are not passed on.
        /// </summary>
        protected void Perform_12T_Quad_ThruUpdate()
        {
            try
            {
                DoubleVector TxcPhaseVector = new DoubleVector(NPoints, 0.0);
                DoubleVector TcyPhaseVector = new DoubleVector(NPoints, 1.0);
                MTEnum.CalMethod thruMethod = MTEnum.CalMethod.calMethod12T;

                // CalPort must already name the port set whose terms are wanted; PerformCal sets
                // it to P1234 before calling here.
                List<MTEnum.ErrorTerms> enumNotDoneTermsTS = Load_Calc_Derive_Terms(CalPort);
                List<MTEnum.ErrorTerms> enumDoneTermsTS = new List<MTEnum.ErrorTerms>();

                // The parameterless getThrus() gives the number of thru standards, and
                // getThrus(thru) maps each index to its port pair.
                int numThru = this.getThrus();
                for (int thru = 0; thru < numThru; thru++)
                {
                    MTEnum.CalPort thisPort = getThrus(thru);
                    // Under the two simultaneous external-term methods, the two pairs chosen in
                    // TwoPortCalSubSet are skipped here and on the next test, because PerformCal
                    // has already solved them with Perform_Quad_Cal_2port. For every other method,
                    // both tests pass.
                    if (this.calMethod != MTEnum.CalMethod.calTwoPortSimultExtTerms2 || (thisPort != (MTEnum.CalPort)this.ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.One].PortSelection && thisPort != (MTEnum.CalPort)this.ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Two].PortSelection))
                    {
                        if (this.calMethod != MTEnum.CalMethod.calTwoPortSimultExtTerms4 || (thisPort != (MTEnum.CalPort)this.ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.One].PortSelection && thisPort != (MTEnum.CalPort)this.ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Two].PortSelection))
                        {
                            // init_Quad runs for this pair before strPort and PortCalMethod are
                            // consulted for it.
                            init_Quad(thisPort);
                            bool complexModel = GetCalStandardModelComplexThru(strPort);
                            thruMethod = PortCalMethod[thisPort];
                            // A complex thru model wins unless the pair uses TRL, and an S2P thru
                            // forces the complex path even for TRL. Otherwise TRL pairs go to
                            // doSOLRThru and the rest to doSOLTThru. Example: complexModel false,
                            // method TRL and no S2P thru give doSOLRThru.
                            if ((complexModel && (thruMethod != MTEnum.CalMethod.calMethodTRL)) || UseS2PThruOn(thisPort))
                            {
                                DoComplexModelThru(enumNotDoneTermsTS, enumDoneTermsTS, thisPort);
                            }
                            else if (thruMethod == MTEnum.CalMethod.calMethodTRL)
                            {
                                doSOLRThru(enumNotDoneTermsTS, enumDoneTermsTS, thisPort);
                            }
                            else
                            {
                                doSOLTThru(enumNotDoneTermsTS, enumDoneTermsTS, thisPort);
                            }
                        }
                    }
                }
                // doneTermsTS is the class-level list filled by PerformCal's per-pair steps. Any
                // of its terms still pending here are marked done, so they can serve as inputs to
                // the derivation below. A term is moved only while it is still pending, so a term
                // listed twice in doneTermsTS is added once.
                if (doneTermsTS.Count > 0)
                {
                    for (int cnt = 0; cnt < doneTermsTS.Count; cnt++)
                    {
                        MTEnum.ErrorTerms term = doneTermsTS[cnt];
                        if (enumNotDoneTermsTS.Contains(term))
                        {
                            enumNotDoneTermsTS.Remove(term);
                            enumDoneTermsTS.Add(term);
                        }
                    }
                }
                // l1 and l2 are snapshots. The loop can therefore remove from the live lists while
                // iterating, but a term derived early in this pass cannot be used as an input
                // later in the same pass.
                List<MTEnum.ErrorTerms> l1 = new List<MTEnum.ErrorTerms>(enumNotDoneTermsTS);
                List<MTEnum.ErrorTerms> l2 = new List<MTEnum.ErrorTerms>(enumDoneTermsTS);

                for (int cnt = 0; cnt < l1.Count; cnt++)
                {
                    DoubleComplexVector productVector = new DoubleComplexVector(NPoints);
                    MTEnum.ErrorTerms term = l1[cnt];
                    // init_Quad_T1 sets the OCX indexes ETxc, ETcy, ETcc, EDcom, EPcomL, EPcomS
                    // and ETxy for one way of forming this term. get_T_Term turns the input
                    // indexes back into error terms so they can be looked up in the done list.
                    init_Quad_T1(term);
                    if (l2.Contains(get_T_Term(ETxc)) && l2.Contains(get_T_Term(ETcy)))
                    {
                        // Txy = Txc·Tcy / (Tcc + Dcom·(PcomL − PcomS)), computed for every
                        // frequency point in double precision. Example: Txc = 0.5, Tcy = 0.4, Tcc
                        // = 0.25 and Dcom = 0 give 0.2 / 0.25 = 0.8.
                        productVector = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / (OCX[ETcc] + (OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS]))));

                        for (int i = 0; i < NPoints; i++)
                        {
                            // OCX holds single-precision FloatComplex values, so each result is
                            // narrowed point by point as it is written back.
                            OCX[ETxy][i] = new FloatComplex(productVector[i].Real, productVector[i].Imag);
                        }
                        // Only the live lists change; l1 keeps its entries, so the loop index
                        // stays valid.
                        enumNotDoneTermsTS.Remove(term);
                        enumDoneTermsTS.Add(term);
                    }
                    else
                    {
                        // A second set of indexes for the same term is tried only when the first
                        // lacks a solved input.
                        init_Quad_T2(term);
                        if (l2.Contains(get_T_Term(ETxc)) && l2.Contains(get_T_Term(ETcy)))
                        {
                            productVector = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / (OCX[ETcc] + (OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS]))));

                            for (int i = 0; i < NPoints; i++)
                            {
                                OCX[ETxy][i] = new FloatComplex(productVector[i].Real, productVector[i].Imag);
                            }
                            enumNotDoneTermsTS.Remove(term);
                            enumDoneTermsTS.Add(term);
                        }
                    }
                }
                // This second pass covers the terms still pending and checks against the live done
                // list. Terms derived in the first pass, or earlier in this pass, can therefore
                // feed later ones. Terms still unsolvable after it are left untouched in OCX.
                l1 = new List<MTEnum.ErrorTerms>(enumNotDoneTermsTS);
                for (int cnt = 0; cnt < l1.Count; cnt++)
                {
                    DoubleComplexVector productVector = new DoubleComplexVector(NPoints);
                    MTEnum.ErrorTerms term = l1[cnt];
                    init_Quad_T1(term);
                    if (enumDoneTermsTS.Contains(get_T_Term(ETxc)) && enumDoneTermsTS.Contains(get_T_Term(ETcy)))
                    {
                        productVector = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / (OCX[ETcc] + (OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS]))));

                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[ETxy][i] = new FloatComplex(productVector[i].Real, productVector[i].Imag);
                        }
                        enumNotDoneTermsTS.Remove(term);
                        enumDoneTermsTS.Add(term);
                    }
                    else
                    {
                        init_Quad_T2(term);
                        if (enumDoneTermsTS.Contains(get_T_Term(ETxc)) && enumDoneTermsTS.Contains(get_T_Term(ETcy)))
                        {
                            productVector = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / (OCX[ETcc] + (OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS]))));

                            for (int i = 0; i < NPoints; i++)
                            {
                                OCX[ETxy][i] = new FloatComplex(productVector[i].Real, productVector[i].Imag);
                            }
                            enumNotDoneTermsTS.Remove(term);
                            enumDoneTermsTS.Add(term);
                        }
                    }
                }

            }
            catch
            {
                throw new CalException("CalSOLT: Problem in 12T_Quad_ThruUpdate");
            }
        }
        /// <summary>
        /// Copies the measured leakage for one port pair into OCX. DataOut supplies the two traces
        /// named by init_Quad_Isol, and each point is narrowed to FloatComplex. The method is
        /// virtual, so a derived calibration can replace it.
        /// </summary>
        protected virtual void PerformIsolationQuad(MTEnum.CalPort mPort)
        {
            init_Quad_Isol(mPort);
            DoubleComplexVector X21 = (DoubleComplexVector)DataOut(strX21);
            DoubleComplexVector X12 = (DoubleComplexVector)DataOut(strX12);
            for (int k = 0; k < NPoints; k++)
            {
                OCX[EXyx][k] = new FloatComplex(X21[k].Real, X21[k].Imag);
                OCX[EXxy][k] = new FloatComplex(X12[k].Real, X12[k].Imag);
            }
        }
        /// <summary>
        /// Maps a port pair to the OCX slots for its two isolation terms and to the DataOut names
        /// of its forward and reverse traces. For P13, for example, the X13 trace goes to slot 22
        /// and X31 to slot 20. A port value matching no branch, such as P1234 or a single port,
        /// changes nothing, so the mapping from the previous call stays in effect.
        /// </summary>
        protected void init_Quad_Isol(MTEnum.CalPort thisPort)
        {
            if (thisPort == MTEnum.CalPort.P12)
            {
                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";
            }
            else if (thisPort == MTEnum.CalPort.P13)
            {
                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";
            }
            else if (thisPort == MTEnum.CalPort.P14)
            {
                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";
            }
            else if (thisPort == MTEnum.CalPort.P23)
            {
                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";
            }
            else if (thisPort == MTEnum.CalPort.P24)
            {
                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";
            }
            else if (thisPort == MTEnum.CalPort.P34)
            {
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
            }
        }

        /// <summary>
        /// Starts the factory  calibration based upon the network type
        /// </summary>
        public override void PerformFactoryCal()
        {
            // Frequencies are adjusted before any solver runs, and ThruLength is read from the T12
            // standard's model before the transmission solves. Both transmission directions are
            // solved before the one-port calibrations of ports 1 and 2. OCX is then copied into
            // both the factory and the current MT results, and the spline functions are built
            // last.
            AdjustFreqNow();
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");
            PerformTransFreqQuadCal(MTEnum.CalType.calTransmission12);
            PerformTransFreqQuadCal(MTEnum.CalType.calTransmission21);
            Perform1PCal(1);
            Perform1PCal(2);
            copyOCXtoMTFactory();
            copyOCXtoMT();

            setupSplineFunctions();
        }

        /// <summary>
        /// Starts the SMC calibration based upon the network type
        /// </summary>
        public override void PerformHybridCal()
        {
            // Rebuilds the adjusted frequency table, then runs only thru updates, either once
            // across all thrus or once per remaining two-port thru pair, before copying OCX out.
            int numThru = this.getThrus();
            AdjustFreqNow();
            if (this.ChannelAccessPoint != null)
            {
                // These are the raw frequencies for the active points: FrequencyIndexes selects
                // entries of FrequencyList in point order. Example: indexes {0, 2} take the first
                // and third frequencies.
                List<Double> doubleListFreq = new List<double>(NPoints);

                int count;
                for (count = 0; count < NPoints; count++)
                    doubleListFreq.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[count]]);
                this.myCalTypes = this.ChannelAccessPoint.TrCalibrator.CalLists;
                AC_MiddleTierPublic.PostProcessing.IReferencePlane refPlane = this.ChannelAccessPoint.ReferencePlane;

                MTEnum.LineType mLine = refPlane.LineType;

                /////////////////////////////////////////////////////////////
                // Frequency Adjustments 
                if (mLine == MTEnum.LineType.MicroStrip) // if MicroStrip
                {
                    // The microstrip line parameters are stored before adjustMSFreq is given the
                    // frequency list, and the list it was given is then copied into m_FreqAdjusted
                    // point by point.
                    this.MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, refPlane.MicroStripParams.EffectiveDielectric);
                    this.MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, refPlane.MicroStripParams.StripWidth);
                    this.MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, refPlane.MicroStripParams.SubstrateDielectric);
                    this.MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, refPlane.MicroStripParams.SubstrateThickness);
                    this.MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, refPlane.MicroStripParams.Impedance);
                    adjustMSFreq(doubleListFreq);
                    for (int i = 0; i < NPoints; i++)
                    {
                        this.m_FreqAdjusted[i] = doubleListFreq[i];
                    }
                }
                else if (mLine == MTEnum.LineType.WaveGuide) // if Waveguide
                {
                    // A waveguide needs only the dielectric and the cutoff frequency before
                    // adjustWGFreq. Any other line type leaves m_FreqAdjusted unchanged here.
                    WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, refPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, refPlane.WaveGuideParams.CutOffFrequency);
                    adjustWGFreq(doubleListFreq);
                    for (int i = 0; i < NPoints; i++)
                    {
                        this.m_FreqAdjusted[i] = doubleListFreq[i];
                    }
                }
            }
           
            // Without a channel access point, the previous myCalTypes table is kept.
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");
            if (this.ChannelAccessPoint != null)
            {
                this.myCalTypes = this.ChannelAccessPoint.TrCalibrator.CalLists;
            }

            // Response and thru models solve all thrus in one pass, and two-port models solve one
            // pair at a time. Any other model goes straight to the copy.
            if ((base.ErrorModel == MTEnum.CalType.calResponse) || (base.ErrorModel == MTEnum.CalType.calThru))
            {
                Perform_12T_Quad_ThruUpdate();                 
            }
            else if (base.ErrorModel == MTEnum.CalType.calTwoPort)
            {
                // PerformCal's two-port and transmission branches remove each pair they handle
                // from myThruPorts, so this loop covers only the pairs left in it. Copying the
                // list keeps the loop independent of later changes to myThruPorts.
                this.myCalPorts = new List<MTEnum.CalPort>(this.myThruPorts);
                for (int cnt = 0; cnt < this.myCalPorts.Count; ++cnt)
                {
                    this.CalPort = this.myCalPorts[cnt];
                    this.Perform_12T_Quad_ThruUpdate_2port(this.CalPort);
                }
            }
            this.copyOCXtoMTQuad();
        }

        /// <summary>
        /// Starts the normal user calibration, used to start, and stop the calibration based upon network type
        /// </summary>
        public override void PerformCal()
        {
            // Dispatches on ErrorModel, and within it on each port's entry in myCalTypes, to the
            // matching solver, then copies OCX out. Every exception is replaced by a CalException,
            // so callers see only the generic message.
            try
            {
                AdjustFreqNow();
                ThruLength = GetCalStandardModelParam("T12", "LENGTH");
                if (this.ChannelAccessPoint != null)
                {
                    this.myCalTypes = this.ChannelAccessPoint.TrCalibrator.CalLists;
                }

                if (ErrorModel == MTEnum.CalType.calThru || ErrorModel == MTEnum.CalType.calResponse)
                {
                    // Both simultaneous external-term methods run the same sequence. The two pairs
                    // in TwoPortCalSubSet are solved one at a time. When the loop reaches subset
                    // Two, the remaining thrus and the isolation are solved across P1234 from the
                    // terms those pairs produced.
                    if (calMethod == MTEnum.CalMethod.calTwoPortSimultExtTerms2)
                    {
                        myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                        for (int itr = 0; itr < myCalPorts.Count; itr++)
                        {
                            CalPort = myCalPorts[itr];
                            MTEnum.CalType calType = myCalTypes[myCalPorts[itr]];

                            // The term lists are reset only on reaching the subset One pair. That
                            // pair therefore has to come before subset Two in the key order of
                            // myCalTypes; otherwise the lists hold whatever an earlier step left
                            // in them.
                            if (CalPort == (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.One].PortSelection)
                            {
                                notDoneTermsTS = Load_Calc_Derive_Terms(MTEnum.CalPort.P1234);
                                doneTermsTS = new List<MTEnum.ErrorTerms>();
                            }
                            if (calType == MTEnum.CalType.calReflection11)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (calType == MTEnum.CalType.calTwoPort)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (calType == MTEnum.CalType.calResponse)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            // The current enumyx and enumxy terms are marked done. Remove does
                            // nothing when a term is absent, while Add always appends, so
                            // doneTermsTS may list a term twice. Perform_12T_Quad_ThruUpdate only
                            // tests membership, so duplicates do not change its result.
                            notDoneTermsTS.Remove(enumyx);
                            doneTermsTS.Add(enumyx);
                            notDoneTermsTS.Remove(enumxy);
                            doneTermsTS.Add(enumxy);

                            if (CalPort == (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Two].PortSelection)
                            {

                                // CalPort becomes P1234 so that the thru update loads the full
                                // four-port term set. The update skips the two subset pairs and
                                // takes their solved terms from doneTermsTS.
                                CalPort = MTEnum.CalPort.P1234;
                                this.Perform_12T_Quad_ThruUpdate();
                                // init_Quad_Isol has no branch for P1234, so this isolation copy
                                // uses the mapping that was set last.
                                this.PerformIsolationQuad(CalPort);
                            }
                        }
                    }
                    else if (calMethod == MTEnum.CalMethod.calTwoPortSimultExtTerms4)
                    {
                        // This is the same sequence as the branch above, for the four-term method.
                        myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                        for (int itr = 0; itr < myCalPorts.Count; itr++)
                        {
                            CalPort = myCalPorts[itr];
                            MTEnum.CalType calType = myCalTypes[myCalPorts[itr]];

                            if (CalPort == (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.One].PortSelection)
                            {
                                notDoneTermsTS = Load_Calc_Derive_Terms(MTEnum.CalPort.P1234);
                                doneTermsTS = new List<MTEnum.ErrorTerms>();
                            }
                            if (calType == MTEnum.CalType.calReflection11)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (calType == MTEnum.CalType.calTwoPort)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            else if (calType == MTEnum.CalType.calResponse)
                            {
                                Perform_Quad_Cal_2port();
                            }
                            notDoneTermsTS.Remove(enumyx);
                            doneTermsTS.Add(enumyx);
                            notDoneTermsTS.Remove(enumxy);
                            doneTermsTS.Add(enumxy);

                            if (CalPort == (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Two].PortSelection)
                            {

                                CalPort = MTEnum.CalPort.P1234;
                                this.Perform_12T_Quad_ThruUpdate();
                                this.PerformIsolationQuad(CalPort);
                            }
                        }
                    }
                    else
                    {
                        // Other thru or response methods solve all pairs and then the isolation,
                        // with one call each.
                        this.Perform_Quad_Cal();
                        this.Perform_Quad_Isolation();
                    }
                }
                else if (ErrorModel == MTEnum.CalType.calTwoPort)
                {
                    // For the two-port model, each listed port is solved according to its own
                    // type, then gets its isolation copy and is removed from myThruPorts, the list
                    // PerformHybridCal copies for its two-port thru loop. A type matching no
                    // branch still gets the isolation step.
                    myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                    for (int itr = 0; itr < myCalPorts.Count; itr++)
                    {
                        CalPort = myCalPorts[itr];
                        MTEnum.CalType calType = myCalTypes[myCalPorts[itr]];
                        if (calType == MTEnum.CalType.calReflection11)
                        {
                            Perform_Quad_Cal_2port();
                        }
                        else if (calType == MTEnum.CalType.calTwoPort)
                        {
                            Perform_Quad_Cal_2port();
                        }
                        else if (calType == MTEnum.CalType.calReflection1)
                        {
                            Perform1P2PQuadCal(calType);
                        }
                        else if (calType == MTEnum.CalType.calReflection2)
                        {
                            Perform1P2PQuadCal(calType);
                        }
                        else if (calType == MTEnum.CalType.calTransmission12)
                        {
                            PerformTransFreqQuadCal(calType);
                        }
                        else if (calType == MTEnum.CalType.calTransmission21)
                        {
                            PerformTransFreqQuadCal(calType);
                        }

                        PerformIsolationQuad(CalPort);
                        myThruPorts.Remove(CalPort);
                    }
                }
                else if ((ErrorModel == MTEnum.CalType.calTransmission12) || (ErrorModel == MTEnum.CalType.calTransmission21) || (ErrorModel == MTEnum.CalType.calImpedanceTuner) || (ErrorModel == MTEnum.CalType.calNoise))
                {
                    // Each port is solved by its transmission direction. Ports whose type matches
                    // no branch, such as noise, reach only the isolation step and the removal from
                    // myThruPorts.
                    myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                    for (int itr = 0; itr < myCalPorts.Count; itr++)
                    {
                        CalPort = myCalPorts[itr];
                        MTEnum.CalType calType = myCalTypes[myCalPorts[itr]];
                        if (calType == MTEnum.CalType.calTransmission12)
                        {
                            PerformTransFreqQuadCal(calType);
                        }
                        else if (calType == MTEnum.CalType.calTransmission21)
                        {
                            PerformTransFreqQuadCal(calType);
                        }
                        else if (calType == MTEnum.CalType.calImpedanceTuner)
                        {
                            // An impedance-tuner port needs both transmission directions, solved
                            // forward first.
                            PerformTransFreqQuadCal(MTEnum.CalType.calTransmission12);
                            PerformTransFreqQuadCal(MTEnum.CalType.calTransmission21);
                        }

                        PerformIsolationQuad(CalPort);
                        myThruPorts.Remove(CalPort);
                    }
                }
                else if (this.ErrorModel == MTEnum.CalType.calOnePort)
                {
                    // The port value picks the port number passed to Perform1PCal; a port-pair key
                    // matches no branch and is skipped.
                    myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                    for (int itr = 0; itr < myCalPorts.Count; itr++)
                    {
                        CalPort = myCalPorts[itr];
                        if (CalPort == MTEnum.CalPort.Port1)
                            this.Perform1PCal(1);
                        else if (CalPort == MTEnum.CalPort.Port2)
                            this.Perform1PCal(2);
                        else if (CalPort == MTEnum.CalPort.Port3)
                            this.Perform1PCal(3);
                        else if (CalPort == MTEnum.CalPort.Port4)
                            this.Perform1PCal(4);
                    }
                }
                else if (this.ErrorModel == MTEnum.CalType.calReflection)
                {
                    // The same port mapping applies as for one-port calibration, using the
                    // response-only routine.
                    myCalPorts = new List<MTEnum.CalPort>(this.myCalTypes.Keys);
                    for (int itr = 0; itr < myCalPorts.Count; itr++)
                    {
                        CalPort = myCalPorts[itr];
                        if (CalPort == MTEnum.CalPort.Port1)
                            this.Perform1PResponseCal(1);
                        else if (CalPort == MTEnum.CalPort.Port2)
                            this.Perform1PResponseCal(2);
                        else if (CalPort == MTEnum.CalPort.Port3)
                            this.Perform1PResponseCal(3);
                        else if (CalPort == MTEnum.CalPort.Port4)
                            this.Perform1PResponseCal(4);
                    }
                }
                // This copy runs after every branch, including when no branch matched ErrorModel.
                copyOCXtoMTQuad();
            }
            catch
            {
                throw new CalException("CalSOLT: Problem in PerformCal");
            }
        }
        /// <summary>
        /// Starts the normal user assurance, used to start, and stop the assurance based upon network type
        /// </summary>
        public override MTEnum.CalStatus PerformAssurance()
        {
            // The status starts at success, so any case that computes no status, and every
            // unlisted error model, reports success.
            MTEnum.CalStatus stat = MTEnum.CalStatus.calStatSUCCESS;

            if (ChannelAccessPoint != null)
            {
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
            }
            // The four-term simultaneous method is not checked; it returns success right after
            // myCalTypes is refreshed.
            if (this.calMethod == MTEnum.CalMethod.calTwoPortSimultExtTerms4)
            {
                return stat;
            }
            switch (ErrorModel)
            {
                case MTEnum.CalType.calResponse:
                    // Response assurance checks only the subset Two pair and stores it in CalPort
                    // as a side effect.
                    CalPort = (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Two].PortSelection;
                    stat = Perform_12TAssurance_quad(CalPort);
                    break;
                case MTEnum.CalType.calTwoPort:
                    // The cal type is looked up for the CalPort left by earlier calls.
                    // Reflection-only types report success without a check, and any other type
                    // keeps success.
                    MTEnum.CalType calType = myCalTypes[CalPort];
                    if (calType == MTEnum.CalType.calReflection11)
                    {
                        stat = Perform_12TAssurance_quad(CalPort);
                    }
                    else if (calType == MTEnum.CalType.calTwoPort)
                    {
                        stat = Perform_12TAssurance_quad(CalPort);
                    }
                    else if (calType == MTEnum.CalType.calReflection1)
                    {
                        stat = MTEnum.CalStatus.calStatSUCCESS;
                    }
                    else if (calType == MTEnum.CalType.calReflection2)
                    {
                        stat = MTEnum.CalStatus.calStatSUCCESS;
                    }

                    break;
                case MTEnum.CalType.calReflection11:          
                    stat = Perform_12TAssurance();
                    break;
                case MTEnum.CalType.calOnePort:
                    // Ports 1 to 4 each get the one-port quad check; any other CalPort leaves
                    // success.
                    if (CalPort == MTEnum.CalPort.Port1)
                        stat = Perform1PAssurance_quad(1);
                    else if (CalPort == MTEnum.CalPort.Port2)
                        stat = Perform1PAssurance_quad(2);
                    else if (CalPort == MTEnum.CalPort.Port3)
                        stat = Perform1PAssurance_quad(3);
                    else if (CalPort == MTEnum.CalPort.Port4)
                        stat = Perform1PAssurance_quad(4);
                    break;

                case MTEnum.CalType.calOnePathTwoPort:  
                    // Only ports 1 and 2 are checked here, with the one-port routine that takes no
                    // quad suffix.
                    if (CalPort == MTEnum.CalPort.Port1)
                        stat = Perform1PAssurance(1);
                    else if (CalPort == MTEnum.CalPort.Port2)
                        stat = Perform1PAssurance(2); 
                    break;
                // Both ports are always checked. The port 2 result is used only when port 1
                // returned Success, so a port 1 failure is the one reported.
                case MTEnum.CalType.calTransmission:    
                    stat = Perform1PAssurance(1); 
                    MTEnum.CalStatus stat2 = Perform1PAssurance(2); 
                    if (stat == MTEnum.CalStatus.Success)
                        stat = stat2;
                    break;
                case MTEnum.CalType.calReflection1:     
                    stat = Perform1PAssurance(1);
                    break;
                case MTEnum.CalType.calReflection2:     
                    stat = Perform1PAssurance(2);
                    break;
                // These types, and any model not listed, fall through with the status still at
                // success.
                case MTEnum.CalType.calTransmission12:     
                case MTEnum.CalType.calTransmission21:     
                case MTEnum.CalType.calImpedanceTuner:     
                case MTEnum.CalType.calThru:     
                default:
                    break;
            }
            return stat;
        }
    }
}
