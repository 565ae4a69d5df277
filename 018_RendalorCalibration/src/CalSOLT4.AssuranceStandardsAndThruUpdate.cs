/*
 * Supplies the assurance-standard model and measured data used for checking or thru work, runs the
 * thru update for the active error model, and builds the table of calibration standard models.
 * PerformThruUpdate first copies the OC terms into the error-term set and gathers the thrus. For a
 * channel with a microstrip or waveguide reference plane it also adjusts the frequency list. It
 * then hands each thru port to the SOLT, SOLR, complex-model or transformed-frequency routine.
 * Measured data is read from sData through the shared static index fields, and model names such as
 * "ASSUR11" and "T12" are the keys registered in ModelHashTable by setupStandardsModels.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System.IO;
using NMath = CenterSpace.NMath.Core.NMathFunctions;

namespace Rendalor.Calibration
{
    /// <summary>
    /// SOLT 4 port subclasses the two port calibration
    /// in this case it is primarily used to deal with Assurance Standards, 8 term model stuff, and Thru Workarounds.  And other stuff
    /// </summary>
    partial class CalSOLT4 : BaseCal
    {
        //MP Thru Variables
        protected static int LL1 = 0;
        /// <summary>
        /// These index fields and those below are static, so a value assigned to any of them is
        /// shared by every CalSOLT4 instance. All of them start at 0. They are used as indexes into
        /// sData, so any that is never reassigned points at sData[0].
        /// </summary>
        protected static int LL2 = 0;
        protected static int LL3 = 0;
        protected static int LL4 = 0;
        /// <summary>
        /// The LLL indexes are read by getAssuranceMeasured when neither the no-measurement method
        /// nor an eight-term type applies: LLL1 for S11 and the default, LLL2 for S22, LLL3 for
        /// LINES12 and LLL4 for LINES21.
        /// </summary>
        protected static int LLL1 = 0;
        protected static int LLL2 = 0;
        protected static int LLL3 = 0;
        protected static int LLL4 = 0;
        /// <summary>
        /// The TL, TLL and TLLL groups each hold four letter-suffixed indexes (xx, xy, yx, yy) and
        /// four numbered ones (11, 12, 21, 22).
        /// </summary>
        protected static int TLxx = 0;
        protected static int TLxy = 0;
        protected static int TLyx = 0;
        protected static int TLyy = 0;
        protected static int TL11 = 0;
        protected static int TL12 = 0;
        protected static int TL21 = 0;
        protected static int TL22 = 0;
        protected static int TLLxx = 0;
        protected static int TLLxy = 0;
        protected static int TLLyx = 0;
        protected static int TLLyy = 0;
        protected static int TLL11 = 0;
        protected static int TLL12 = 0;
        protected static int TLL21 = 0;
        protected static int TLL22 = 0;
        /// <summary>
        /// getAssuranceMeasured reads the four letter-suffixed TLLL indexes for the EIGHTTERM,
        /// EIGHTERMSDD and TOSM13 types.
        /// </summary>
        protected static int TLLLxx = 0;
        protected static int TLLLxy = 0;
        protected static int TLLLyx = 0;
        protected static int TLLLyy = 0;
        protected static int TLLL11 = 0;
        protected static int TLLL12 = 0;
        protected static int TLLL21 = 0;
        protected static int TLLL22 = 0;

        #region Aquire Assurance Standards Methods
        /// <summary>
        /// Method that creates a complex vector of the appropriate
        /// assurance standard model
        /// </summary>
        /// <param name="mySP">What S-Parameter are we working with? S11, S12, S21, S22, SDD11, SDD12 etc</param>
        /// <param name="calType">The Cal Type 2 port, 4 port etc</param>
        /// <param name="calMethod">Cal Method of the Port Being Passed In</param>
        /// <param name="thisPort">Port Being Passed In</param>
        /// <returns>Returns appropriate Assurance Standard Model</returns>
        /// <remarks></remarks>
        private DoubleComplexVector getAssuranceStandard(
            AC_MiddleTierPublic.MTEnum.ResponseEnum mySP,
            AC_MiddleTierPublic.MTEnum.CalType calType,
            AC_MiddleTierPublic.MTEnum.CalMethod calMethod,
            AC_MiddleTierPublic.MTEnum.CalPort thisPort)
        {
            // Stays null and is returned as null whenever no case below matches the S-parameter,
            // for example ASSUREDS12 under EIGHTERMSDD is matched but LINES12 under EIGHTTERM is
            // not.
            DoubleComplexVector retStd = null;
            // The calibration method is checked before the cal type, so E1698_2_P2_NOMEASUREMENT
            // always picks the ASSUR11/12/21/22 models regardless of calType or port.
            if (calMethod == MTEnum.CalMethod.E1698_2_P2_NOMEASUREMENT)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS12:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS21:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        break;
                }
            }
            else if (calType == MTEnum.CalType.EIGHTTERM || calType == MTEnum.CalType.TOSM13)
            {
                // Only in this branch does the port matter. Port12 gets the numbered ASSUR model,
                // and any other port gets the letter-suffixed one. For example, ASSUREDS21 on a
                // port other than Port12 returns the "ASSURyx" model.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        if (thisPort == MTEnum.CalPort.Port12)
                        {// As11
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR11");       // ALl same
                        }
                        else
                        { // As22
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSURxx");
                        }
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS12:
                        if (thisPort == MTEnum.CalPort.Port12)
                        {// As21
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR12");       // All same
                        }
                        else
                        { // As12
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSURxy");
                        }
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS21:
                        if (thisPort == MTEnum.CalPort.Port12)
                        {// Bs11
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        }
                        else
                        { // Bs22
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSURyx");
                        }
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        if (thisPort == MTEnum.CalPort.Port12)
                        {// Bs21
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        }
                        else
                        { // Bs12
                            retStd = (DoubleComplexVector)GetCalStandardModel("ASSURyy");
                        }
                        break;
                }
            }
            else if (calType == MTEnum.CalType.EIGHTERMSDD)
            {
                // Mixed-mode eight-term returns the numbered ASSUR models directly, with no port
                // distinction.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR11");       // ALl same
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS12:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR12");       // All same
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS21:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR21");       // A Bs11
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retStd = (DoubleComplexVector)GetCalStandardModel("ASSUR22");       // A Bs22
                        break;
                }
            }
            else  // 3100 or Data Param 
            {
                // Actually this is taking the Thru 12 from the 6 term calibration
                // There is no Assurance Standard for the 2 port calibration
                // Assurance Standard was not used
                switch (mySP)
                {
                    // In this fallback branch ASSUREDS12 and ASSUREDS21 have no case of their own
                    // and fall to the default, so they get the same "LLL1" model as ASSUREDS11.
                    // LINES12 and LINES21 map to LLL3 and LLL4.
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retStd = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retStd = (DoubleComplexVector)GetCalStandardModel("LLL2");
                        break;
                    case MTEnum.ResponseEnum.LINES12:
                        retStd = (DoubleComplexVector)GetCalStandardModel("LLL3");
                        break;

                            case MTEnum.ResponseEnum.LINES21:
                                retStd = (DoubleComplexVector)GetCalStandardModel("LLL4");
                                break;
                    default:
                        retStd = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;
                }
            } // end of if -- Assurance Standards
            // Callers must handle a null result, which occurs when the S-parameter has no case in
            // the chosen branch.
            return retStd;
        } // end of GetAssuranceStandard

        /// <summary>
        /// Method that creates a complex vector of the appropriate
        /// assurance standard model when using OSLNT
        /// </summary>
        /// <param name="mySP">What S-Parameter are we working with? S11, S12, S21, S22, SDD11, SDD12 etc</param>
        /// <param name="calType">The Cal Type 2 port, 4 port etc</param>
        /// <param name="calMethod">Cal Method of the Port Being Passed In</param>
        /// <returns>Returns appropriate Assurance Standard Model</returns>
        /// <remarks></remarks>
        private FloatComplexVector getAssuranceMeasured(AC_MiddleTierPublic.MTEnum.ResponseEnum mySP,
            AC_MiddleTierPublic.MTEnum.CalType calType,
            AC_MiddleTierPublic.MTEnum.CalMethod calMethod)
        {
            // Returned as null when no case matches in the first two branches. The last branch
            // always assigns through its default.
            FloatComplexVector retSData = null;
            // Same precedence as getAssuranceStandard: the no-measurement method overrides cal
            // type and reads the measured assurance data at the ASSUR indexes.
            if (calMethod == MTEnum.CalMethod.E1698_2_P2_NOMEASUREMENT)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retSData = sData[ASSUR11];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS12:
                        retSData = sData[ASSUR12];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS21:
                        retSData = sData[ASSUR21];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retSData = sData[ASSUR22];
                        break;
                }
            }
            else if (calType == MTEnum.CalType.EIGHTTERM || calType == MTEnum.CalType.EIGHTERMSDD || calType == MTEnum.CalType.TOSM13)
            {
                // Unlike getAssuranceStandard, EIGHTERMSDD is grouped here with EIGHTTERM and
                // TOSM13, and there is no port parameter, so every such case reads the TLLL
                // letter-suffixed indexes.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retSData = sData[TLLLxx];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS12:
                        retSData = sData[TLLLxy];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS21:
                        retSData = sData[TLLLyx];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retSData = sData[TLLLyy];
                        break;
                }
            }

            else
            {
                // Mirrors the fallback of getAssuranceStandard so that measured data and model
                // line up: S11 to LLL1, S22 to LLL2, LINES12 to LLL3, LINES21 to LLL4, and
                // anything else to LLL1.
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.ASSUREDS11:
                        retSData = sData[LLL1];
                        break;
                    case MTEnum.ResponseEnum.ASSUREDS22:
                        retSData = sData[LLL2];
                        break;
                    case MTEnum.ResponseEnum.LINES12:
                        retSData = sData[LLL3];
                        break;
                            case MTEnum.ResponseEnum.LINES21:
                                retSData = sData[LLL4];
                                break;
                    default:
                        retSData = sData[LLL1];
                        break;
                }
            }
            // The element returned is the one held in sData, so changes made to it through this
            // reference show up in sData.
            return retSData;
        }
        #endregion



        /// <summary>
        /// Write Out data
        /// </summary>
        /// <param name="param">parameter name</param>
        /// <param name="data">data list</param>
        /// <remarks></remarks>
        private void writeDouble(string param,List<double> data)
        {
            // Does nothing unless DJ_DEBUG is set. Nothing else in this method guards the file
            // write.
            if (DJ_DEBUG)
            {
                string filepath = "C:\\";
                // Creates the DJData folder on the C: drive if it is missing, so the StreamWriter
                // below does not fail for lack of a directory.
                if (!Directory.Exists(filepath + "DJData"))
                {
                    Directory.CreateDirectory(filepath + "DJData");
                }
                string newPath = filepath + "\\DJData\\";
                // One text file per parameter name. StreamWriter with a path overwrites any
                // existing file of that name.
                StreamWriter writefile = new StreamWriter(newPath + param + ".txt");
                // Writes NPoints lines of frequency and value separated by a tab. Both Freq and
                // data must have at least NPoints items, otherwise indexing throws.
                for (int i = 0; i < NPoints; i++)
                {
                    writefile.WriteLine("{0}\t{1}", Freq[i], data[i]);
                }
                writefile.Close();
            }

        }

        /// <summary>
        /// Runs the thru stage of the calibration. It loads the terms, adjusts the frequencies for
        /// the reference-plane line type, dispatches on base.ErrorModel, and copies the results
        /// back out.
        /// </summary>
        public override void PerformThruUpdate()
        {
            // Terms must be copied in before the thrus are gathered and computed, because the thru
            // routines work on the term set that this fills.
            copyAllTermsIn();
            getThrus();
            // Only assigned and read in the EIGHTTERMMIXEDMODE branch.
            MTEnum.CalType calType;
            // adjust frequency for microstrip
            if (this.ChannelAccessPoint != null)
            {
                // Builds the unadjusted frequency list by mapping each of the first NPoints
                // indexes through FrequencyIndexes into FrequencyList.
                List<Double> freq_orig = new List<double>(NPoints);
                for (int i = 0; i < NPoints; i++)
                {
                    freq_orig.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                }
                // myCalTypes is refreshed only when ChannelAccessPoint is set. The mixed-mode
                // branch below looks ports up in it, so without a channel it keeps whatever it
                // held before.
                myCalTypes = (Dictionary<MTEnum.CalPort, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
                AC_MiddleTierPublic.PostProcessing.IReferencePlane referencePlane = ChannelAccessPoint.ReferencePlane;
                // Line types other than microstrip and waveguide leave m_FreqAdjusted unchanged.
                switch (referencePlane.LineType)
                {
                    case MTEnum.LineType.MICROSTRIP:
                        // All five microstrip parameters are loaded before adjustMSFreq runs, so
                        // the adjustment sees the current reference-plane values.
                        MicroStripDataIn(MTEnum.LineTypeParameters.EFFECTIVEDIELECTRIC, referencePlane.MicroStripParams.EffectiveDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.STRIPWIDTH, referencePlane.MicroStripParams.StripWidth);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATEDIELECTRIC, referencePlane.MicroStripParams.SubstrateDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SUBSTRATETHICKNESS, referencePlane.MicroStripParams.SubstrateThickness);
                        MicroStripDataIn(MTEnum.LineTypeParameters.IMPEDANCE, referencePlane.MicroStripParams.Impedance);
                        // The copy that follows reads freq_orig after this call, so any change
                        // adjustMSFreq makes to the list in place is what ends up in
                        // m_FreqAdjusted.
                        adjustMSFreq(freq_orig);
                        for (int ii = 0; ii < NPoints; ii++)
                        {
                            m_FreqAdjusted[ii] = freq_orig[ii];
                        }
                        break;
                    case MTEnum.LineType.WAVEGUIDE:
                        // Dielectric and cutoff frequency are loaded before adjustWGFreq. As with
                        // microstrip, freq_orig is copied into m_FreqAdjusted after the
                        // adjustment.
                        WaveGuideDataIn(MTEnum.LineTypeParameters.DIELECTRIC, referencePlane.WaveGuideParams.Dielectric);
                        WaveGuideDataIn(MTEnum.LineTypeParameters.CUTOFFFREQUENCY, referencePlane.WaveGuideParams.CutOffFrequency);
                        adjustWGFreq(freq_orig);
                        for (int i = 0; i < NPoints; i++)
                        {
                            m_FreqAdjusted[i] = freq_orig[i];
                        }
                        break;
                }
            }
            // The thru length always comes from the "T12" model's LENGTH parameter, whatever error
            // model follows.
            this.ThruLength = GetCalStandardModelParam("T12", "LENGTH");

            // Check the error model and call the correct method
            if (base.ErrorModel == MTEnum.CalType.TOSM13 || base.ErrorModel == MTEnum.CalType.TOSM12)
            {
                Perform_12T_Quad_ThruUpdate();
            }
            else if (base.ErrorModel == MTEnum.CalType.EIGHTTERM)
            {
                // Works on a copy of the thru ports. This matters in the mixed-mode branch, where
                // ports are removed from myThruPorts inside the loop and removing from the list
                // being iterated would skip entries.
                myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                for (int i = 0; i < myCalPorts.Count; i++)
                {
                    // The CalPort field is set first because Perform_12T_Quad_ThruUpdate_2port
                    // loads its terms through CalPort, not through its argument.
                    CalPort = myCalPorts[i];
                    Perform_12T_Quad_ThruUpdate_2port(CalPort);
                }
            }
            else if (base.ErrorModel == MTEnum.CalType.EIGHTTERMMIXEDMODE)
            {
                // Loop through all the Thru computations
                myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                for (int ii = 0; ii < myCalPorts.Count; ii++)
                {
                    CalPort = myCalPorts[ii];
                    // Throws if the port has no entry in myCalTypes. Port types other than the
                    // three FFT kinds do no calculation but are still removed below.
                    calType = myCalTypes[myCalPorts[ii]];
                    if (calType == MTEnum.CalType.FFT_QUAD_S)
                    {
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.FFT_QUAD_S);
                    }
                    else if (calType == MTEnum.CalType.FFT_QUAD_T)
                    {
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.FFT_QUAD_T);
                    }
                    else if (calType == MTEnum.CalType.FFT_BOTH)
                    {
                        // FFT_BOTH runs the S and T updates in that order.
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.FFT_QUAD_S);
                        PerformTransFreqQuadThruUpdate(MTEnum.CalType.FFT_QUAD_T);
                    }

                    // Each processed port is removed from myThruPorts, so after this branch the
                    // shared list no longer holds the ports handled here.
                    myThruPorts.Remove(CalPort);
                }
            }
            else if (base.ErrorModel == MTEnum.CalType.TRL1P2P)        // 3100-level -- 2 port
            {
                // Both TRL variants share Perform1P2PThruUpdate and differ only in the cal type
                // passed.
                Perform1P2PThruUpdate(MTEnum.CalType.TRL1P2P);
            }
            else if (base.ErrorModel == MTEnum.CalType.TRL2P2P)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.TRL2P2P);  // Data Parameters -- Cal = 0
            }
            // Runs after every branch, including when no branch matched.
            copyOCXtoMTQuad();
        } // end of PerformThruUpdate

        /// <summary>
        /// Actual Thru Calculations, Term Calcs for single port
        /// using tthru standard
        /// </summary>
        /// <param name="thisPort"></param>
        /// <remarks></remarks>
        private void Perform_12T_Quad_ThruUpdate_2port(MTEnum.CalPort thisPort)
        {

            // Terms are loaded for the CalPort field. PerformThruUpdate sets it to the same port
            // as thisPort before calling.
            List<MTEnum.ErrorTerms> thrus = Load_Calc_Derive_Terms(CalPort);
            // Arguments for creating thrus
            List<MTEnum.ErrorTerms> derivedThru = new List<MTEnum.ErrorTerms>();
            MTEnum.CalMethod calmethod=MTEnum.CalMethod.E1698_2_P4_15TERM;//default calMethod used

            // init_Quad runs before the complex-thru check, which reads strPort rather than
            // thisPort.
            init_Quad(thisPort);
            // Figure out if it is a complex model or Simple Model
            bool complexThru = GetCalStandardModelComplexThru(strPort);
            calmethod = PortCalMethod[thisPort];
            // Chooses one of three paths. The complex-model routine runs when the standard is a
            // complex thru and the method is not MANUALSOLR, or when an S2P thru is on for the
            // port. Otherwise MANUALSOLR selects SOLR and anything else SOLT. For example, a
            // complex thru with MANUALSOLR and S2P off goes to SOLR.
            if ((complexThru && calmethod !=MTEnum.CalMethod.MANUALSOLR) || UseS2PThruOn(thisPort))
            {
                // User supplied Comlex Model - Two port SOLT
                // A calculations by specialized function
                DoComplexModelThru(thrus, derivedThru, thisPort);
            }
            else
            {
                // Reached only when the complex path was not taken, so a MANUALSOLR port uses the
                // complex routine only through UseS2PThruOn.
                if (calmethod == MTEnum.CalMethod.MANUALSOLR)
                {
                    // Perform SOLR calculations
                    doSOLRThru(thrus, derivedThru, thisPort);
                }
                else
                {
                    // Perform standard SOLT calculation
                    doSOLTThru(thrus, derivedThru, thisPort);
                }
            }
        }
       
        /// <summary>
        /// Copy All Terms calculated during preliminary calibration error corrections from
        /// corresponding OC variables to equivalent 'terms' elements
        /// </summary>
        /// <remarks></remarks>
        private void copyAllTermsIn()
        {
            // OC1 to OC12 map in order onto the eight A/B T terms and E11 to E22, for every port
            // count.
            copyTermIn("OC1", MTEnum.ErrorTerms.T11A);
            copyTermIn("OC2", MTEnum.ErrorTerms.T12A);
            copyTermIn("OC3", MTEnum.ErrorTerms.T21A);
            copyTermIn("OC4", MTEnum.ErrorTerms.T22A);
            copyTermIn("OC5", MTEnum.ErrorTerms.T11B);
            copyTermIn("OC6", MTEnum.ErrorTerms.T12B);
            copyTermIn("OC7", MTEnum.ErrorTerms.T21B);
            copyTermIn("OC8", MTEnum.ErrorTerms.T22B);
            copyTermIn("OC9", MTEnum.ErrorTerms.E11);
            copyTermIn("OC10", MTEnum.ErrorTerms.E12);
            copyTermIn("OC11", MTEnum.ErrorTerms.E21);
            copyTermIn("OC12", MTEnum.ErrorTerms.E22);
            // Only an exact count of four ports loads OC13 to OC40, 28 further terms, in a
            // non-sequential OC-to-term pairing. Any other port count gets just the first twelve.
            if (this.NPorts == 4)
            {
                copyTermIn("OC13", MTEnum.ErrorTerms.T11C);
                copyTermIn("OC20", MTEnum.ErrorTerms.T11D);
                copyTermIn("OC18", MTEnum.ErrorTerms.T21D);
                copyTermIn("OC25", MTEnum.ErrorTerms.T22D);
                copyTermIn("OC34", MTEnum.ErrorTerms.E44);
                copyTermIn("OC32", MTEnum.ErrorTerms.E34);
                copyTermIn("OC19", MTEnum.ErrorTerms.T12D);
                copyTermIn("OC33", MTEnum.ErrorTerms.E43);
                copyTermIn("OC16", MTEnum.ErrorTerms.T21C);
                copyTermIn("OC23", MTEnum.ErrorTerms.T12C);
                copyTermIn("OC26", MTEnum.ErrorTerms.T22C);
                copyTermIn("OC35", MTEnum.ErrorTerms.E33);
                copyTermIn("OC17", MTEnum.ErrorTerms.T11E);
                copyTermIn("OC24", MTEnum.ErrorTerms.T11F);
                copyTermIn("OC28", MTEnum.ErrorTerms.T11G);
                copyTermIn("OC36", MTEnum.ErrorTerms.E42);
                copyTermIn("OC14", MTEnum.ErrorTerms.T12E);
                copyTermIn("OC21", MTEnum.ErrorTerms.T12F);
                copyTermIn("OC15", MTEnum.ErrorTerms.T21E);
                copyTermIn("OC22", MTEnum.ErrorTerms.T21F);
                copyTermIn("OC30", MTEnum.ErrorTerms.T21G);
                copyTermIn("OC37", MTEnum.ErrorTerms.E12B);
                copyTermIn("OC27", MTEnum.ErrorTerms.T12G);
                copyTermIn("OC38", MTEnum.ErrorTerms.E21B);
                copyTermIn("OC29", MTEnum.ErrorTerms.T22E);
                copyTermIn("OC39", MTEnum.ErrorTerms.E11B);
                copyTermIn("OC31", MTEnum.ErrorTerms.T22F);
                copyTermIn("OC40", MTEnum.ErrorTerms.E22B);
            }
        }

        /// <summary>
        /// Sets-Up the standard Error correctors Vector Arrays and assigns indices to them - Work-in-progress
        /// </summary>
        /// <remarks>
        /// 1. Created and added the variables that reference the hashTable entries
        ///    this enables access to the variables outside of the class and the scope
        ///    of the function if needed
        /// 2. OSLNTQ Complete
        /// 3. OSLNT1P2P Complete
        /// 4. OSLNT2P2P Complete
        /// </remarks>
        protected virtual void setupStandardsModels()
        {
            // Fills m_calStandardModel and registers each model under a short name in
            // ModelHashTable. The named lookups elsewhere depend on this having run. It is
            // virtual, so a subclass can replace the whole table.
            CalDeviceFactory cdf = new CalDeviceFactory();
            // The 28 fixed slots are the 24 thru models plus the 4 assurance models that follow
            // the per-port loop. NPorts*3 covers a load, short and open per port. For NPorts = 4
            // that is 12 + 28 = 40 entries, indexes 0 to 39.
            int len_calib = 28;
            m_calStandardModel = new CalStandardModel[len_calib + NPorts * 3];
            int i = 0;
            // Ports are numbered from 1, giving keys L1, S1, O1, L2 and so on, with i advancing by
            // three per port.
            for (int j = 1; j <= NPorts; j++)
            {
                // LoadModel
                m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + j.ToString(), m_calStandardModel[i]);
                i += 1;
                // ShortModle
                m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + j.ToString(), m_calStandardModel[i]);
                i += 1;
                // OpenModel
                m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + j.ToString(), m_calStandardModel[i]);
                i += 1;
            }
            // All others are thrus 
            // Thru Models 
            // 1 -1
            // T11, T12, T21 
            // Since there are too many stds to index everything as a calstd just
            // keep track of beginning and ending indexes
            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            // Thru models start right after the per-port standards. Keys are fixed strings such as
            // T12 or T1311 and do not depend on NPorts, so all 24 are created even for a two-port
            // setup.
            ModelHashTable.Add("T11", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1311", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T13", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T31", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1333", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1411", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T14", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T41", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1444", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2322", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T23", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T32", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2333", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2422", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T24", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T42", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2444", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3433", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T34", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T43", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3444", m_calStandardModel[i]);
            i += 1;

            // The last four slots hold the ASSUR11/12/21/22 assurance models that
            // getAssuranceStandard asks for in its no-measurement and mixed-mode branches.
            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR11", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR12", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR21", m_calStandardModel[i]);
            i += 1;

            m_calStandardModel[i] = cdf.orderCalDevice(CalStandard.Assurance, NPoints);
            // No increment follows this, because this entry fills the final slot of the array
            // sized above.
            ModelHashTable.Add("ASSUR22", m_calStandardModel[i]);
        } // end of calStandardModel
    }//end of CalSOLT class
}//end of Calibration Name-Space
