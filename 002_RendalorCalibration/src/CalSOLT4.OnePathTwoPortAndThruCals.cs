/*
 * Computes thru-related calibration terms and stores them per frequency point in OCX, using the
 * one-port entries already held there. For each port pair, the thru routines pick a solver: a
 * complex thru model, SOLT, SOLR or a characterized thru, chosen from myCalMethods and the thru
 * standard's model. They fill match and transmission entries of OCX from sData and track which
 * terms are finished in not-done and done lists. Terms that no thru reached are then derived in
 * two passes by chaining two finished terms. Perform1P2PThruUpdate solves the same kind of terms
 * for a single pair, either from a complex thru model or from a flush thru rotated by a delay
 * phase. The one-port routines map a port pair to the port calibrated in each direction.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using ACHwDriversPublic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    partial class CalSOLT4 : BaseCal
    {
        #region Perform Cals

        /// <summary>
        /// Picks the port calibrated on the forward side: the lower-numbered port of each pair, and
        /// the port itself for a single port. For example, PORT_24 runs Perform1PCal(2). A value
        /// not listed here matches no case and calibrates nothing.
        /// </summary>
        private void Perform1PortForwardCals(CalPortBit calPort)
        {
            switch (calPort)
            {
                case CalPortBit.PORT_12:
                    Perform1PCal(1);      // port 1
                    break;

                case CalPortBit.PORT_13: // ports 1 and 3 forward
                    Perform1PCal(1);
                    break;

                case CalPortBit.PORT_14:
                    Perform1PCal(1);
                    break;

                case CalPortBit.PORT_1:
                    Perform1PCal(1);
                    break;

                case CalPortBit.PORT_23:
                    Perform1PCal(2);
                    break;

                case CalPortBit.PORT_24:
                    Perform1PCal(2);
                    break;

                case CalPortBit.PORT_34:
                    Perform1PCal(3);
                    break;

                case CalPortBit.PORT_3:
                    Perform1PCal(3);
                    break;

                case CalPortBit.PORT_2:
                    Perform1PCal(2);
                    break;

                case CalPortBit.PORT_4:
                    Perform1PCal(4);
                    break;
            }
        }
        /// <summary>
        /// Mirror of Perform1PortForwardCals for the reverse side. Each pair maps to its
        /// higher-numbered port, so PORT_24 runs Perform1PCal(4). Single ports map to themselves in
        /// both directions, and unlisted values do nothing.
        /// </summary>
        private void Perform1PortReverseCals(CalPortBit calPort)
        {
            switch (calPort)
            {

                case CalPortBit.PORT_12:
                    Perform1PCal(2);
                    break;

                case CalPortBit.PORT_13:
                    Perform1PCal(3);  // port 3
                    break;

                case CalPortBit.PORT_14:
                    Perform1PCal(4);
                    break;

                case CalPortBit.PORT_23:
                    Perform1PCal(3);
                    break;

                case CalPortBit.PORT_24:
                    Perform1PCal(4);
                    break;

                case CalPortBit.PORT_34:
                    Perform1PCal(4);
                    break;


                // singles
                case CalPortBit.PORT_1:
                    Perform1PCal(1);
                    break;
                case CalPortBit.PORT_2:
                    Perform1PCal(2);
                    break;
                case CalPortBit.PORT_3:
                    Perform1PCal(3);
                    break;
                case CalPortBit.PORT_4:
                    Perform1PCal(4);
                    break;
            }
        }

        #endregion


        #region Calcs


        /// <summary>
        /// Solves a match term and a transmission term for the T12 thru. With TRL2, OCX[4] and
        /// OCX[3] come from OCX[0..2] and sData[T11], sData[T21]. With any other model, OCX[10] and
        /// OCX[9] come from OCX[6..8] and sData[T22], sData[T12]. Each result is computed in double
        /// precision and then copied point by point into the FloatComplex entries of OCX.
        /// </summary>
        public void Perform1P2PThruUpdate(CalType myModel)
        {
            DoubleVector fr = new DoubleVector(NPoints, 0);
            DoubleVector ones = new DoubleVector(NPoints, 1);
            DoubleComplexVector dum1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dum2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dum3 = new DoubleComplexVector(NPoints);
            DoubleVector phase = new DoubleVector(NPoints);

            // phase is TwoPidC·ThruLength·FreqAdj at each point, and fr keeps every real part at
            // zero. Exp therefore gives lossTerm = e^(j·phase), lossTerm2 = e^(j·2·phase) and
            // lossTerm2R = e^(−j·2·phase). With ThruLength zero, all three are 1 at every point.
            phase = TwoPidC * ThruLength * FreqAdj;
            DoubleComplexVector lossTerm = new DoubleComplexVector(fr, phase);
            lossTerm = NMathFunctions.Exp(lossTerm);

            phase = 2 * phase;
            DoubleComplexVector lossTerm2 = new DoubleComplexVector(fr, phase);
            lossTerm2 = NMathFunctions.Exp(lossTerm2);

            // lossTerm2R is the inverse of lossTerm2, so it undoes the lossTerm2 rotation on any
            // value it multiplies.
            phase = -phase;
	     DoubleComplexVector lossTerm2R = new DoubleComplexVector(fr, phase);
	     lossTerm2R= NMathFunctions.Exp(lossTerm2R);

            // When the T12 thru has a complex model, the data is solved against that model's S11
            // and S21 instead of being treated as a flush thru with a delay.
            bool doPort12=GetCalStandardModelComplexThru("T12");
            if (myModel == CalType.TRL2)
            {
		
                if (doPort12)
                {
                    DoubleComplexVector s11A = (DoubleComplexVector)(GetCalStandardModel_S11("T12"));
                    DoubleComplexVector s21A = (DoubleComplexVector)(this.GetCalStandardModel("T12"));

                    DoubleComplexVector s21B = (DoubleComplexVector)(this.GetCalStandardModel("T12"));
                    DoubleComplexVector s11B = (DoubleComplexVector)(GetCalStandardModel_S11("T12"));
                    DoubleComplexVector dump = new DoubleComplexVector(NPoints);
                    DoubleComplexVector dum = new DoubleComplexVector(NPoints);
                    DoubleComplexVector Q = new DoubleComplexVector(NPoints);
                    // The A and B values come from the same T12 model, so Q is S11² − S21² of that
                    // model. For an ideal thru with S11 = 0 and S21 = 1, Q = −1.
                    Q = s11A * s11B - s21B * s21A;

                    // dum1/dum2 gives the match term. For the ideal thru it reduces to d/(OCX[2] +
                    // OCX[1]·d) with d = sData[T11] − OCX[0], which is the flush branch with zero
                    // delay.
                    dump = this.sData[T11] - OCX[0];
                    dum1 = dump *(s11A*OCX[1]-1)+s11A*OCX[2];
                    dum2 = dump * (Q * OCX[1] - s11B) + Q * OCX[2];
                    dum3 = dum1 / dum2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }
		 // dum2 still holds the denominator from the match step, so this step must come after it.
		 // For the ideal thru the result is sData[T21]·OCX[2]/(OCX[2] + OCX[1]·d).
		 dum1 = -s21A * this.sData[T21] * OCX[2];
            		 dum3= dum1 / dum2;
		 for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }
                }
                else
                {
                    // Flush-thru case: dum2 solves m = OCX[0] + OCX[2]·g/(1 − OCX[1]·g) for g,
                    // with m = sData[T11]. The delay rotation lossTerm2 is then applied to give
                    // OCX[4].
                    dum1 = this.sData[T11] - OCX[0];
                    dum2 = dum1 / (this.OCX[2] + this.OCX[1] * dum1);
                    dum3 = lossTerm2 * dum2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }

                    // OCX[4] must already be written here. Multiplying by lossTerm2R removes its
                    // lossTerm2 rotation, up to float rounding, so the factor is 1 − OCX[1]·g.
                    // Since that equals OCX[2]/(OCX[2] + OCX[1]·d), the result is the ideal
                    // complex-model value times lossTerm.
                    dum1 = this.OCX[1] * OCX[4];
                    dum3 = lossTerm * this.sData[T21] * (1 - dum1 * lossTerm2R);
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }
                }
            }
            else	// SOLT2 and LMR
            {
		 // Same solution as the TRL2 branch, mirrored: the T22 and T12 data and OCX[6..8] give the
		 // match term in OCX[10] and the transmission term in OCX[9].
		 if (doPort12)
                {
                    DoubleComplexVector s11A = (DoubleComplexVector)(GetCalStandardModel_S11("T12"));
                    DoubleComplexVector s21A = (DoubleComplexVector)(this.GetCalStandardModel("T12"));


                    DoubleComplexVector s21B = (DoubleComplexVector)(this.GetCalStandardModel("T12"));
                    DoubleComplexVector s11B = (DoubleComplexVector)(GetCalStandardModel_S11("T12"));
                    DoubleComplexVector dump = new DoubleComplexVector(NPoints);
                    DoubleComplexVector dum = new DoubleComplexVector(NPoints);
                    DoubleComplexVector Q = new DoubleComplexVector(NPoints);
		  
                    Q = s11A * s11B - s21B * s21A;

                    // Here s11B sits in the numerator and s11A in the denominator, the reverse of
                    // the TRL2 branch. The numbers are the same because both hold the T12 model's
                    // S11.
                    dump = this.sData[T22] - OCX[6];
                    dum1 = dump*(s11B*OCX[7]-1)+s11B*OCX[8];
                    dum2 = dump * (Q * OCX[7] - s11A) + Q * OCX[8];
                    dum = dum1 / dum2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                    }
	             
		 // Reuses dum2 from the match step just above, so these two steps must stay in this order.
		 dum1 = -s21B * this.sData[T12] * OCX[8];
            		 dum= dum1 / dum2;
		 for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                    }
                }
                else
                {
                    // Same inversion as the TRL2 flush case, with m = sData[T22] and OCX[6],
                    // OCX[7], OCX[8] in place of OCX[0], OCX[1], OCX[2].
                    dum1 = this.sData[T22] - OCX[6];
                    dum2 = dum1 /(this.OCX[8]+this.OCX[7] * dum1);
                    dum3 = lossTerm2 * dum2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }

                    // Reads the OCX[10] just written. lossTerm2R removes its rotation before the 1
                    // − OCX[7]·g factor is formed.
                    dum1 = OCX[10] * OCX[7];
                    dum3 = lossTerm * this.sData[T12] * (1 - dum1 * lossTerm2R);
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(dum3[i].Real, dum3[i].Imag);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the one-port step for the ports in CalPort.Mask, then the thru step over every thru
        /// from getThrus. The thru routines read OCX entries they do not write themselves, so this
        /// order is kept.
        /// </summary>
        protected virtual void Perform_Quad_Cal()
        {
            Perform1PortCals((CalPortBit)this.CalPort.Mask);
            PerformThruCals();
        }
        /// <summary>
        /// Same order as Perform_Quad_Cal, but only the single pair in CalPort.Mask goes through
        /// the thru step, and no further terms are derived.
        /// </summary>
        protected virtual void Perform_Quad_Cal_2port()
        {
            Perform1PortCals((CalPortBit)this.CalPort.Mask);
            PerformThruCals((CalPortBit)(this.CalPort.Mask));
        }

        /// <summary>
        /// Performs all of the isolations
        /// </summary>
        /// 
        private void  Perform_Quad_Isolation()
        {

            // One isolation call for each of the six pairs among four ports, in a fixed order.
            PerformIsolationQuad(CalPortBit.PORT_12);
            PerformIsolationQuad(CalPortBit.PORT_13);
            PerformIsolationQuad(CalPortBit.PORT_14);
            PerformIsolationQuad(CalPortBit.PORT_23);
            PerformIsolationQuad(CalPortBit.PORT_24);
            PerformIsolationQuad(CalPortBit.PORT_34);
        }


        /// <summary>
        /// Solves each thru pair, then fills remaining terms by chaining finished ones.
        /// notDoneTerms starts as the list from Load_Calc_Derive_Terms for the mask, and the
        /// solvers move terms from it into doneTerms.
        /// </summary>
        protected virtual void PerformThruCals()
        {

            List<ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms((CalPortBit)this.CalPort.Mask);

            List<ErrorTerms> doneTerms = new List<ErrorTerms>();
            CalMethod method = CalMethod.whoKnows;


            init_Quad();

            int NumThrus = this.getThrus();

            // call the various methods for doing thru cals
            for (int i = 0; i < NumThrus; i++)
            {
                // init_Quad runs for each thru before strPort and myCalMethods are used for that
                // pair.
                CalPortBit thruVal = getThrus(i);
                init_Quad(thruVal);

                bool complexModel = this.GetCalStandardModelComplexThru(this.strPort);
                method = myCalMethods[(CalPortBitField)(thruVal)];


                // A complex thru model takes precedence over the method table, unless the method
                // is thru or UseTrueThru is set. For example, SOLT with a complex model and
                // UseTrueThru false goes to doComplexModelThru; with UseTrueThru true it goes to
                // the switch instead.
                if ((complexModel) && (method != CalMethod.thru) && (!UseTrueThru))
                    doComplexModelThru(notDoneTerms, doneTerms);
                else
                    switch (method)
                    {
                        case CalMethod.SOLT:
                        case CalMethod.TSOLT:
                        case CalMethod.trueThruOnly:
			     // With UseTrueThru set, SOLT, TSOLT and trueThruOnly pairs are skipped: continue
			     // jumps to the next thru. The default case skips unlisted methods the same way.
			     if (!UseTrueThru) { doSOLTThru(notDoneTerms, doneTerms, thruVal); break; } 
                            else { continue; }

			  
                        // A thru-method pair always uses doSOLRThru, even with a complex model,
                        // because the complex-model test excludes thru.
                        case CalMethod.thru:
                            doSOLRThru(notDoneTerms, doneTerms, thruVal);
                            break;

                        // Reached only when the thru model is not complex or UseTrueThru is set.
                        case CalMethod.characterized:
                            doCharacterizedThru(notDoneTerms, doneTerms);
                            break;

                        default:
                            continue;
                    }

            }

            // get & update any derived terms from existing values. 
            List<ErrorTerms> notDoneTermsInitial = new List<ErrorTerms>(notDoneTerms);
            // The passes below walk these copies, so notDoneTerms can be edited inside them
            // without disturbing the iteration.
            List<ErrorTerms> doneTermsInitial = new List<ErrorTerms>(doneTerms);

            // First pass: inputs are checked against the doneTermsInitial snapshot, so a term
            // derived here cannot feed another term in the same pass. For each pending term,
            // init_Quad_T1 and then init_Quad_T2 set up a path. If both get_T_Term(ETxc) and
            // get_T_Term(ETcy) are done, each point of OCX[ETxy] becomes
            // OCX[ETxc]·OCX[ETcy]/OCX[ETcc]; for example, 0.5·0.4/0.8 = 0.25.
            for (int i = 0; i < notDoneTermsInitial.Count; i++)
            {
                DoubleComplexVector dumm = new DoubleComplexVector(NPoints);
                ErrorTerms enTerm = notDoneTermsInitial[i];

                // check the next step down the error term path
                this.init_Quad_T1(enTerm);

                if ((doneTermsInitial.Contains(get_T_Term(ETxc))) && (doneTermsInitial.Contains(get_T_Term(ETcy))))
                {
                    dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                    for (int j = 0; j < NPoints; j++)
                    {
                        OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                    }
                    notDoneTerms.Remove(enTerm);
                    doneTerms.Add(enTerm);
                }
                else
                {
                    // didn't work, so try the previous term in the path
                    this.init_Quad_T2(enTerm);
                    if ((doneTermsInitial.Contains(get_T_Term(ETxc))) && (doneTermsInitial.Contains(get_T_Term(ETcy))))
                    {
                        dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                        }
                        notDoneTerms.Remove(enTerm);
                        doneTerms.Add(enTerm);
                    }
                }
            }

            // now try to see if we can do any other, now that we have completed more error terms :)
            notDoneTermsInitial = new List<ErrorTerms>(notDoneTerms);
            // Second pass: checks use the live doneTerms, so terms derived in the first pass can
            // now serve as inputs. A term found earlier in this loop can feed a later one, but not
            // one already passed; such terms stay in notDoneTerms, since no further pass runs.
            for (int i = 0; i < notDoneTermsInitial.Count; i++)
            {
                DoubleComplexVector dumm = new DoubleComplexVector(NPoints);
                ErrorTerms enTerm = notDoneTermsInitial[i];

                // check the next step down the error term path
                this.init_Quad_T1(enTerm);

                if ((doneTerms.Contains(get_T_Term(ETxc))) && (doneTerms.Contains(get_T_Term(ETcy))))
                {
                    dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                    for (int j = 0; j < NPoints; j++)
                    {
                        OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                    }
                    notDoneTerms.Remove(enTerm);
                    doneTerms.Add(enTerm);
                }
                else
                {
                    // didn't work, so try the previous term in the path
                    this.init_Quad_T2(enTerm);
                    if ((doneTerms.Contains(get_T_Term(ETxc))) && (doneTerms.Contains(get_T_Term(ETcy))))
                    {
                        dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                        }
                        notDoneTerms.Remove(enTerm);
                        doneTerms.Add(enTerm);
                    }
                }
            }
        }

        /// <summary>
        /// Works on the caller's lists and changes them in place. It solves the remaining thrus and
        /// then runs the same two derivation passes as PerformThruCals.
        /// </summary>
        protected virtual void PerformTSThruCals( List<ErrorTerms> notDoneTerms,  List<ErrorTerms> doneTerms)
        {

            ErrorTerms enTerm;
            CalMethod method = CalMethod.whoKnows;


            // The count comes from getThrusTS, while each pair is still fetched with getThrus(i).
            int NumThrus = this.getThrusTS();

            // call the various methods for doing thru cals
            for (int i = 0; i < NumThrus; i++)
            {
                CalPortBit thruVal = getThrus(i);

                // The Thru Calibration for the calibration port has already
                // been taken care of because of the IsFreqSweepComplete() and 
                // WaitForCalLight() Statements in the 2 port cal file.
                if (thruVal != ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.First].PortSelection &&
                    thruVal != ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.Second].PortSelection)
                {
                    init_Quad(thruVal);

                    bool complexModel = this.GetCalStandardModelComplexThru(this.strPort);

                    method = myCalMethods[(CalPortBitField)(thruVal)];

                    // Unlike PerformThruCals, this does not consult UseTrueThru. Any method other
                    // than thru, including characterized, falls to doSOLTThru instead of being
                    // skipped.
                    if ((complexModel) && (method != CalMethod.thru))
                        doComplexModelThru(notDoneTerms, doneTerms);
                    else
                        switch (method)
                        {
                            case CalMethod.SOLT:
                                doSOLTThru(notDoneTerms, doneTerms, thruVal);
                                break;

                            case CalMethod.thru:
                                doSOLRThru(notDoneTerms, doneTerms, thruVal);
                                break;

                            default:
                                doSOLTThru(notDoneTerms, doneTerms, thruVal);
                                break;
                        }

                }
            }

            // get & update any derived terms from existing values. 
            List<ErrorTerms> notDoneTermsInitial = new List<ErrorTerms>(notDoneTerms);
            // Same snapshot-then-live derivation as in PerformThruCals.
            List<ErrorTerms> doneTermsInitial = new List<ErrorTerms>(doneTerms);
            for (int i = 0; i < notDoneTermsInitial.Count; i++)
            {
                DoubleComplexVector dumm = new DoubleComplexVector(NPoints);
                enTerm = notDoneTermsInitial[i];

                // check the next step down the error term path
                this.init_Quad_T1(enTerm);

                if ((doneTermsInitial.Contains(get_T_Term(ETxc))) && (doneTermsInitial.Contains(get_T_Term(ETcy))))
                {
                    dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                    for (int j = 0; j < NPoints; j++)
                    {
                        OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                    }
                    notDoneTerms.Remove(enTerm);
                    doneTerms.Add(enTerm);
                }
                else
                {
                    // didn't work, so try the previous term in the path
                    this.init_Quad_T2(enTerm);
                    if ((doneTermsInitial.Contains(get_T_Term(ETxc))) && (doneTermsInitial.Contains(get_T_Term(ETcy))))
                    {
                        dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                        }
                        notDoneTerms.Remove(enTerm);
                        doneTerms.Add(enTerm);
                    }
                }
            }

            // now try to see if we can do any other, now that we have completed more error terms :)
            notDoneTermsInitial = new List<ErrorTerms>(notDoneTerms);
            for (int i = 0; i < notDoneTermsInitial.Count; i++)
            {
                DoubleComplexVector dumm = new DoubleComplexVector(NPoints);
                enTerm = notDoneTermsInitial[i];

                // check the next step down the error term path
                this.init_Quad_T1(enTerm);

                if ((doneTerms.Contains(get_T_Term(ETxc))) && (doneTerms.Contains(get_T_Term(ETcy))))
                {
                    dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                    for (int j = 0; j < NPoints; j++)
                    {
                        OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                    }
                    notDoneTerms.Remove(enTerm);
                    doneTerms.Add(enTerm);
                }
                else
                {
                    // didn't work, so try the previous term in the path
                    this.init_Quad_T2(enTerm);
                    if ((doneTerms.Contains(get_T_Term(ETxc))) && (doneTerms.Contains(get_T_Term(ETcy))))
                    {
                        dumm = OCX[ETxc].ToDoubleComplexVector() * OCX[ETcy].ToDoubleComplexVector() / OCX[ETcc];
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(dumm[j].Real, dumm[j].Imag);
                        }
                        notDoneTerms.Remove(enTerm);
                        doneTerms.Add(enTerm);
                    }
                }
            }
        }


        /// <summary>
        /// Handles one pair only, choosing the solver as PerformThruCals does for a single thru. It
        /// runs no derivation passes, and its term lists are local, so afterwards only the OCX
        /// entries written by the chosen solver have changed.
        /// </summary>
        protected virtual void PerformThruCals(CalPortBit thisPort)
        {
            List<ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms((CalPortBit)this.CalPort.Mask);

            List<ErrorTerms> doneTerms = new List<ErrorTerms>();
            CalMethod method = CalMethod.whoKnows;
            init_Quad(thisPort);
            bool complexModel = this.GetCalStandardModelComplexThru(this.strPort);
            method = myCalMethods[(CalPortBitField)(thisPort)];

            if ((complexModel) && (method != CalMethod.thru))
                doComplexModelThru(notDoneTerms, doneTerms);
            else
                switch (method)
                {
                    case CalMethod.SOLT:
                    case CalMethod.TSOLT:
                    case CalMethod.trueThruOnly:
			     // With UseTrueThru set, these methods return without writing any term, and the
			     // default case returns the same way for unlisted methods.
			     if (!UseTrueThru) { doSOLTThru(notDoneTerms, doneTerms, thisPort); break; } 
                            else { return; }
                        

                    case CalMethod.thru:
                        doSOLRThru(notDoneTerms, doneTerms, thisPort);
                        break;

                    case CalMethod.characterized:
                        doCharacterizedThru(notDoneTerms, doneTerms);
                        break;

                    default:
                        return;
                }


        }
        #endregion
    }



    #region Call routines

    partial class CalSOLT4
    {
        /// <summary>
        /// Solves both match terms and both transmission terms of one pair from a thru whose full
        /// S-parameter model is read via strPort11..strPort22, using the measurements in sData.
        /// Each result is written to OCX only while its term is still in notDoneTerms. Match terms
        /// are removed from that list but not added to doneTerms; transmission terms are moved to
        /// doneTerms.
        /// </summary>
        protected void doCharacterizedThru(List<ErrorTerms> notDoneTerms, List<ErrorTerms> doneTerms)
        {
            DoubleComplexVector s11A = (DoubleComplexVector)(base.GetCalStandardModel(strPort11));
            DoubleComplexVector s12A = (DoubleComplexVector)(base.GetCalStandardModel(strPort12));
            DoubleComplexVector s21A = (DoubleComplexVector)(base.GetCalStandardModel(strPort21));
            DoubleComplexVector s22A = (DoubleComplexVector)(base.GetCalStandardModel(strPort22));
            DoubleComplexVector dump = new DoubleComplexVector(NPoints);
            DoubleComplexVector dum = new DoubleComplexVector(NPoints);
            DoubleComplexVector dum1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dum2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Q = new DoubleComplexVector(NPoints);
            DoubleVector num = new DoubleVector(NPoints);
            bool doThisTerm = false;

            // Q is the model's determinant S11·S22 − S21·S12. For an ideal thru (S11 = S22 = 0,
            // S21 = S12 = 1), Q = −1.
            Q = s11A * s22A - s21A * s12A;

            // Works from the y side and stores the result as OCX[EPxL]. For the ideal thru this
            // gives d/(OCX[ETyy] + OCX[EPyS]·d) with d = sData[Tyy] − OCX[EDy].
            dump = sData[Tyy] - OCX[EDy];
            dum1 = dump * (s22A * OCX[EPyS] - 1) + s22A * OCX[ETyy];
            dum2 = dump * (Q * OCX[EPyS] - s11A) + Q * OCX[ETyy];
            dum = dum1 / dum2;
            // dum is always computed; only the write and the list update are skipped when the term
            // is already done.
            doThisTerm = notDoneTerms.Contains(enumLMx);
            if (doThisTerm)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[EPxL][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                }
                notDoneTerms.Remove(enumLMx);
            }

            // Reuses dum2 from the step just above, so it must follow it. For the ideal thru,
            // OCX[ETxy] = sData[Txy]·OCX[ETyy]/(OCX[ETyy] + OCX[EPyS]·d).
            dum1 = (-s21A) * sData[Txy] * OCX[ETyy];
            dum = dum1 / dum2;
            doThisTerm = notDoneTerms.Contains(enumxy);
            if (doThisTerm)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[ETxy][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                }
                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }

            // Mirror step from the x side: sData[Txx], OCX[EDx], OCX[EPxS] and OCX[ETxx] give
            // OCX[EPyL], with S11 and S22 trading places.
            dump = sData[Txx] - OCX[EDx];
            dum1 = dump * (s11A * OCX[EPxS] - 1) + s11A * OCX[ETxx];
            dum2 = dump * (Q * OCX[EPxS] - s22A) + Q * OCX[ETxx];
            dum = dum1 / dum2;
            doThisTerm = notDoneTerms.Contains(enumLMy);
            if (doThisTerm)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[EPyL][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                }
                notDoneTerms.Remove(enumLMy);
            }

            // Uses the x-side dum2 just computed, with S12, to give OCX[ETyx]. For the ideal thru
            // this is sData[Tyx]·OCX[ETxx]/(OCX[ETxx] + OCX[EPxS]·d) with d = sData[Txx] −
            // OCX[EDx].
            dum1 = (-s12A) * sData[Tyx] * OCX[ETxx];
            dum = dum1 / dum2;
            doThisTerm = notDoneTerms.Contains(enumyx);
            if (doThisTerm)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[ETyx][i] = new FloatComplex(dum[i].Real, dum[i].Imag);
                }
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);

            }
        }
    }
    #endregion
}
