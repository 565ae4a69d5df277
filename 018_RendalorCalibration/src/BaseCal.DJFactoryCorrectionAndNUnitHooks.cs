/*
 * Applies stored factory corrections and error-model corrections to the two-port S-parameter
 * lists, and includes test hooks that load Touchstone-style data, run extraction or circuit
 * routines and dump results to text files. The correction methods pull the raw (R) and corrected
 * (C) lists by key through DataListOut, and DJCorrection writes the C lists back through DataIn.
 * Both factory-correction methods turn the magnitude and phase fits in fc_smag and fc_sphase into
 * complex terms per frequency. DJCorrection routes lists into the shared Snnr/Snnc and Smnr/Smnc
 * slots according to ErrorModel before each correction call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
// from AC/ClassLibraries
using MTS = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    // This class does all the calibration calculations and holds all the cal parameters and cal file information.  
    // Child classes of this base class are used for each instrument type and option combination.  

    public partial class BaseCal
    {
        /// <summary>
        /// Divides each raw two-port parameter by its factory correction term at the same index,
        /// filling the C lists. fc_freq must not be longer than any of the eight fetched lists. For
        /// example, if the S11 fit gives magnitude 2 and phase 0, the correction is 2+0i, so a raw
        /// 0.5+0i becomes 0.25+0i.
        /// </summary>
        public void DJFactoryCorrection_1(List<double> fc_freq)
        {
            S11r = DataListOut("S11R");
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");
            S11c = DataListOut("S11C");
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            double mag, phase, c;
            FloatComplex S11factoryCorrection, S12factoryCorrection, S21factoryCorrection, S22factoryCorrection;
            for (int i = 0; i < fc_freq.Count; i++)
            {


                // The frequency is shifted by 1E-3 before use, and this same shifted value both
                // selects the bin and is passed to the fits, so the bin and the evaluated curve
                // always agree.
                c = fc_freq[i] + 1E-3;

                int fc_bin = getCajaBin(c);


                // for S11
                mag = fc_smag[0, fc_bin].Evaluate(c);
                phase = fc_sphase[0, fc_bin ].Evaluate(c);
                // Row 0 of fc_smag and fc_sphase holds S11; rows 1, 2 and 3 hold S12, S21 and S22,
                // in the same order used in the divisions below.
                S11factoryCorrection = FloatComplex.FromPolar(Convert.ToSingle(mag),Convert.ToSingle(phase));
                // for S12
                mag = fc_smag[1, fc_bin].Evaluate(c);
                phase = fc_sphase[1, fc_bin].Evaluate(c);
                S12factoryCorrection = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                // for S21
                mag = fc_smag[2, fc_bin].Evaluate(c);
                phase = fc_sphase[2, fc_bin].Evaluate(c);
                S21factoryCorrection = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                // for S22
                mag = fc_smag[3, fc_bin].Evaluate(c);
                phase = fc_sphase[3, fc_bin].Evaluate(c);
                S22factoryCorrection = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                // Each parameter is divided by its own term, with no mixing between parameters.
                S11c[i] = S11r[i] / S11factoryCorrection;
                S12c[i] = S12r[i] / S12factoryCorrection;
                S21c[i] = S21r[i] / S21factoryCorrection;
                S22c[i] = S22r[i] / S22factoryCorrection; 
            }
        }

        /// <summary>
        /// Builds the same factory terms as DJFactoryCorrection_1 but stores them in fc_et11,
        /// fc_et12, fc_et21 and fc_et22 instead of dividing data. Each vector is reallocated at
        /// fc_freq.Count, so any terms from an earlier call are discarded.
        /// </summary>
        public void DJFactoryCorrection_Pre(List<double> fc_freq)
        {
            fc_et11 = new FloatComplexVector(fc_freq.Count);
            fc_et12 = new FloatComplexVector(fc_freq.Count);
            fc_et21 = new FloatComplexVector(fc_freq.Count);
            fc_et22 = new FloatComplexVector(fc_freq.Count);

            double mag, phase, freq;


            for (int i = 0; i < fc_freq.Count; i++)
            {

                // fc_freq is in GHz
                freq = fc_freq[i] + 1E-3;


                // Uses the same 1E-3 shift and the same fit-row layout as DJFactoryCorrection_1,
                // so both methods give the same term at a given frequency.
                int fc_bin4S = getCajaBin( freq );
                                
                // for S11
                mag = fc_smag[0, fc_bin4S ].Evaluate(freq);
                phase = fc_sphase[0, fc_bin4S ].Evaluate(freq);
                fc_et11[i] = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));

                // for S12
                mag = fc_smag[1, fc_bin4S].Evaluate(freq);
                phase = fc_sphase[1, fc_bin4S].Evaluate(freq);
                fc_et12[i] = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                
                // for S21
                mag = fc_smag[2, fc_bin4S ].Evaluate(freq);
                phase = fc_sphase[2, fc_bin4S ].Evaluate(freq);
                fc_et21[i] = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                
                // for S22
                mag = fc_smag[3, fc_bin4S ].Evaluate(freq);
                phase = fc_sphase[3, fc_bin4S ].Evaluate(freq);
                fc_et22[i] = FloatComplex.FromPolar(Convert.ToSingle(mag), Convert.ToSingle(phase));
                    
            }
        }

        /// <summary>
        /// Selects a correction by ErrorModel and, for TYPE_A, by CharacterizeFlag. srtindex and
        /// npoints pass unchanged to every correction routine. If ErrorModel matches no branch, no
        /// correction runs, but the four C lists are still written back at the end.
        /// </summary>
        public void DJCorrection(int srtindex, int npoints)
        {
        // When DJCorrection() is called, it must assume that the calibration resource object
        //  has been filled with all vector information for the measured calibrated and raw data format.
        // This function will calibrate the data only.  Transmission Frequency Response and One Port error
        //  terms will be calibrated based on the number of ports of the measurement and the calibration number.  
        // The calibration number is given in a global call "ErrorModel" which must be assigned in the 
        //  instrument classes where the calibration is going to be preformed.

            S11r = DataListOut("S11R");
            S12r = DataListOut("S12R");
            S21r = DataListOut("S21R");
            S22r = DataListOut("S22R");
            S11c = DataListOut("S11C");
            S12c = DataListOut("S12C");
            S21c = DataListOut("S21C");
            S22c = DataListOut("S22C");

            if (ErrorModel == MTS.CalType.TYPE_A) // One Port Port 1
            {
                // CharacterizeP1 and CharacterizeP2 run a one-port correction on port 1 or port 2.
                // Any other flag runs the 12-term correction instead.
                switch (CharacterizeFlag)
                {
                    case CharacterizeEnum.CharacterizeP1:
                        Snnr = S11r;
                        Snnc = S11c;
                        rf_1P_correction(1, srtindex, npoints);
                        break;

                    case CharacterizeEnum.CharacterizeP2:
                        Snnr = S22r;
                        Snnc = S22c;
                        rf_1P_correction(2, srtindex, npoints);

                        break;

                    case CharacterizeEnum.NoCharacterize:
                    default:
                        rf_12_term_correction( srtindex, npoints ) ;
                        break;
                }
            }
            else if (ErrorModel == MTS.CalType.TYPE_G) // Transmissive Isolation
            {
                // A CalPort other than PORT1 or PORT2 matches neither branch, so no correction
                // runs for TYPE_G.
                if (CalPort == MTS.CalPort.PORT1)
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, srtindex, npoints);
                }
                else if (CalPort == MTS.CalPort.PORT2)
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, srtindex, npoints);
                }
            }
            else if (ErrorModel == MTS.CalType.TYPE_I) // Transmissive Composite
            {
                // Snnr/Snnc are reassigned between the two calls: the first call sees the S11
                // lists and the second sees the S22 lists.
                Snnr = S11r;
                Snnc = S11c;

                rf_1P_correction(1, srtindex, npoints);
                Snnr = S22r;
                Snnc = S22c;
                rf_1P_correction(2, srtindex, npoints);
            }
            else if (ErrorModel == MTS.CalType.TYPE_D)
            {
                // Smnr/Smnc hold the S21 lists here, and TYPE_D is passed to the transmission
                // routine.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTS.CalType.TYPE_D, srtindex, npoints);
                
            }
            else if (ErrorModel == MTS.CalType.TYPE_E)
            {
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTS.CalType.TYPE_E, srtindex, npoints);

            }
            else if (ErrorModel == MTS.CalType.TYPE_B)
            {
                // TYPE_B pairs the port 1 reflection lists (S11) with the forward transmission
                // lists (S21). TYPE_C below uses S22 with S12.
                Snnr = S11r;
                Snnc = S11c;
                Smnr = S21r;
                Smnc = S21c;
                rf_1P2P_correction(MTS.CalType.TYPE_B, srtindex, npoints);
            }
            else if (ErrorModel == MTS.CalType.TYPE_C)
            {
                Snnr = S22r;
                Snnc = S22c;
                Smnr = S12r;
                Smnc = S12c;
                rf_1P2P_correction(MTS.CalType.TYPE_C, srtindex, npoints);
            }
            else if (ErrorModel == MTS.CalType.TYPE_F)
            {
                // TYPE_F runs the TYPE_D transmission correction on S21 and then the TYPE_E one on
                // S12, reassigning Smnr/Smnc between the two calls.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTS.CalType.TYPE_D, srtindex, npoints);
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTS.CalType.TYPE_E, srtindex, npoints);
                
            }

            // Stores all four corrected lists under their keys, whichever branch ran.
            DataIn("S11C", S11c);
            DataIn("S12C", S12c);
            DataIn("S21C", S21c);
            DataIn("S22C", S22c);

        }


        // function to read files and perform a 4 port conversion
        public void _nUnit_4_filenames(string SA_str, string SB_str, string SC_str, MTS.CalPort myEDEPort, bool invA, bool invB)
        {
            // Three four-port files are loaded with the same SnPSetups. They pass to init_EDE_Quad
            // with the port selector, then star4 with the two inversion flags, and SC is written
            // out last.
            MTS4PData SA = new MTS4PData(SA_str, SnPSetups);
            MTS4PData SB = new MTS4PData(SB_str, SnPSetups);
            MTS4PData SC = new MTS4PData(SC_str, SnPSetups);

            init_EDE_Quad(SA, SB, SC, myEDEPort);
            star4(invA, invB);
            write4(@"C:\DJData\", SC);
            
        }
        
        public void _nUnit_SplineTest(string SA_str)
        {
            // Interpolates S21 from the file's own frequency grid onto the class Freq grid and
            // writes the result.
            MTS2PData SA = new MTS2PData(SA_str, SnPSetups);

            List<FloatComplex> S21 = new List<FloatComplex>(SA.S21);
            List<double> freq = new List<double>(SA.FreqList);

            // The output list is filled with Freq.Count zero entries, so it has one slot per
            // target frequency before interpSpline runs.
            List<FloatComplex> S21spline = new List<FloatComplex>(Freq.Count);
            for (int i = 0; i < Freq.Count; i++)
                S21spline.Add(0);

            List<double> intersect = new List<double>(Freq);

            interpSpline(freq, intersect, S21, S21spline);

            writeStandard("SplineTest", S21spline);
            
        }

        /// <summary>
        /// Clears the dictionary, then adds each raw list from the file under its R key. Under the
        /// C key it adds a new list built from that raw list. Because the C list is a separate
        /// list, changing corrected values leaves the raw list's entries unchanged.
        /// </summary>
        public void _nUnitLoadRawDUT_2P(string SA_str, Dictionary<string, List<FloatComplex>> spdata)
        {
            spdata.Clear();

            MTS2PData SA = new MTS2PData(SA_str, SnPSetups);

            spdata.Add("S11R", SA.S11);
            List<FloatComplex> tempcorrect = new List<FloatComplex>(SA.S11);
            spdata.Add("S11C", tempcorrect);
            spdata.Add("S21R", SA.S21);
            tempcorrect = new List<FloatComplex>(SA.S21);
            spdata.Add("S21C", tempcorrect);
            spdata.Add("S12R", SA.S12);
            tempcorrect = new List<FloatComplex>(SA.S12);
            spdata.Add("S12C", tempcorrect);
            spdata.Add("S22R", SA.S22);
            tempcorrect = new List<FloatComplex>(SA.S22);
            spdata.Add("S22C", tempcorrect);
        }



        /// <summary>
        /// Sets up the class for a four-port file. init is sized to the file's point count, FREQ is
        /// stored next, setupData_2 runs, and then all sixteen raw parameters are stored under
        /// their R keys.
        /// </summary>
        public void _nUnitLoadRawDUTandCal_4P(string SA_str)
        {
            MTS4PData N4data = new MTS4PData(SA_str, SnPSetups);

            List<double> fc_freq = new List<double>(N4data.FreqList);

            init(N4data.FreqList.Count);
            DataIn("FREQ", N4data.FreqList.ToArray());
            setupData_2();

            DataIn("S11R", N4data.S11);
            DataIn("S12R", N4data.S12);
            DataIn("S13R", N4data.S13);
            DataIn("S14R", N4data.S14);
            DataIn("S21R", N4data.S21);
            DataIn("S22R", N4data.S22);
            DataIn("S23R", N4data.S23);
            DataIn("S24R", N4data.S24);
            DataIn("S31R", N4data.S31);
            DataIn("S32R", N4data.S32);
            DataIn("S33R", N4data.S33);
            DataIn("S34R", N4data.S34);
            DataIn("S41R", N4data.S41);
            DataIn("S42R", N4data.S42);
            DataIn("S43R", N4data.S43);
            DataIn("S44R", N4data.S44);
        }


        

        /// <summary>
        /// Adds raw and copied corrected lists for S11, S21, S12 and S44 only. The dictionary is
        /// not cleared first, and Dictionary.Add throws on a key that is already present, so a
        /// second call on the same dictionary fails at the first duplicate.
        /// </summary>
        public void _nUnitLoadDict_4P(string SA_str, Dictionary<string, List<FloatComplex>> spdata)
        {
            MTS4PData SA = new MTS4PData(SA_str, SnPSetups);

            spdata.Add("S11R", SA.S11);
            List<FloatComplex> tempcorrect = new List<FloatComplex>(SA.S11);
            spdata.Add("S11C", tempcorrect);
            spdata.Add("S21R", SA.S21);
            tempcorrect = new List<FloatComplex>(SA.S21);
            spdata.Add("S21C", tempcorrect);
            spdata.Add("S12R", SA.S12);
            tempcorrect = new List<FloatComplex>(SA.S12);
            spdata.Add("S12C", tempcorrect);
            spdata.Add("S44R", SA.S44);
            tempcorrect = new List<FloatComplex>(SA.S44);
            spdata.Add("S44C", tempcorrect);
        }

        public void _nUnitLoadFreq_2P(string SA_str, out List<double> freqlist)
        {
            MTS2PData SA = new MTS2PData(SA_str, SnPSetups);

            freqlist = new List<double>(SA.FreqList);
        }

        /// <summary>
        /// Builds a circuit model from SB for the chosen circuit type, sets fixed test values on
        /// its parameters, creates it, and then runs the same EDE quad, star4 and write4 sequence
        /// as _nUnit_4_filenames. All three data sets are loaded from SA_str.
        /// </summary>
        public void _nUnit_4_circuit(string SA_str, MTS.CircuitType myCircuit, MTS.CalPort myEDEPort, bool invA, bool invB)
        {
            MTS4PData SA = new MTS4PData(SA_str, SnPSetups);
            MTS4PData SB = new MTS4PData(SA_str, SnPSetups);
            MTS4PData SC = new MTS4PData(SA_str, SnPSetups);

            CalCircuitModel cm = null;
            CalCircuitFactory cf = new CalCircuitFactory();

            // A circuit type with no branch here leaves cm null when createCircuit is reached.
            if (myCircuit == MTS.CircuitType.CC12)
            {
                cm = cf.orderCircuit(MTS.CircuitType.CC12, SB, myEDEPort);
            }
            else if (myCircuit == MTS.CircuitType.CC12T)
            {
                cm = cf.orderCircuit(MTS.CircuitType.CC12T, SB, myEDEPort);
                cm.SetParameter(MTS.CircuitParam.PARAM_3, .1e-9);
            }
            else if (myCircuit == MTS.CircuitType.CC31)
            {
                cm = cf.orderCircuit(MTS.CircuitType.CC31, SB, myEDEPort);
                cm.SetParameter(MTS.CircuitParam.PARAM_5, 50);
            }
            else if (myCircuit == MTS.CircuitType.CCP3L)
            {
                cm = cf.orderCircuit(MTS.CircuitType.CCP3L, SB, myEDEPort);
                cm.SetParameter(MTS.CircuitParam.PARAM_1, .1e-9);
            }
            else if (myCircuit == MTS.CircuitType.CCP3S)
            {
                cm = cf.orderCircuit(MTS.CircuitType.CCP3S, SB, myEDEPort);
                cm.SetParameter(MTS.CircuitParam.PARAM_6, 100.0);
                cm.SetParameter(MTS.CircuitParam.PARAM_7, 25.0);
                cm.SetParameter(MTS.CircuitParam.PARAM_8, .01);
                cm.SetParameter(MTS.CircuitParam.PARAM_7, 0.1);
                cm.SetParameter(MTS.CircuitParam.PARAM_9, .01); 
                cm.SetParameter(MTS.CircuitParam.PARAM_9, 2.0); 
                cm.SetParameter(MTS.CircuitParam.PARAM_11, 1.5); 
            }
            
            cm.createCircuit();
            
            init_EDE_Quad(SA, SB, SC, myEDEPort);
            star4(invA, invB);
            write4(@"C:\DJData\", SC);
        }

        public void _nUnit_2_4_circuit(MTS.CircuitType myCircuit)
        {
            // The two-port data set is built from m_Freq rather than from a file, so the circuit
            // is formed on the class's current frequency grid.
            MTS2PData m_MTS2PData = new MTS2PData(m_Freq, SnPSetups);

            CalCircuitModel cm = null;
            CalCircuitFactory cf = new CalCircuitFactory();
            cm = cf.orderCircuit(myCircuit, m_MTS2PData);
            cm.SetParameter(MTS.CircuitParam.PARAM_1, 5.0e-12);
            cm.SetParameter(MTS.CircuitParam.PARAM_3, 5.0e-9);
            cm.createCircuit();
            MTS.CalPort eef = MTS.CalPort.PORT1;

            // Runs a de-embed with cal type CT5L on PORT1, using the data set the circuit was
            // built from.
            PerformEmbedDeembed(MTS.EmbedType.DEEMBED, MTS.CalType.CT5L, eef, m_MTS2PData);
        }

        // a - DUT with port 1 and 2 at end of ref plane left and right respectively
        // b - IS (isolation standard) which has 1 at D3 and 2 at T32. reflect (full) where required
        // c - reflect (full) standard on end of cable to be used with port 3
        // d - for type G only
        private void _nUnit_init_Quad_SP(MTS.CalPort thisPort)
        {
            // Maps a port selector to a 2x2 block of the four-port lists. ED3 takes ports 1 and 2,
            // ET31 ports 1 and 3, ET32 ports 1 and 4, EX23 ports 2 and 3, ED4 ports 2 and 4, and
            // EX14 ports 3 and 4. Any other value leaves the Sxx/Sxy/Syx/Syy slots as they were.
            if (thisPort == MTS.CalPort.ED3)
            {
                Sxxr = S11r;
                Sxyr = S12r;
                Syxr = S21r;
                Syyr = S22r;
                Sxxc = S11c;
                Sxyc = S12c;
                Syxc = S21c;
                Syyc = S22c;

            }
            else if (thisPort == MTS.CalPort.ET31)
            {
                Sxxr = S11r;
                Sxyr = S13r;
                Syxr = S31r;
                Syyr = S33r;
                Sxxc = S11c;
                Sxyc = S13c;
                Syxc = S31c;
                Syyc = S33c;
            }
            else if (thisPort == MTS.CalPort.ET32)
            {
                Sxxr = S11r;
                Sxyr = S14r;
                Syxr = S41r;
                Syyr = S44r;
                Sxxc = S11c;
                Sxyc = S14c;
                Syxc = S41c;
                Syyc = S44c;
            }
            else if (thisPort == MTS.CalPort.EX23)
            {
                Sxxr = S22r;
                Sxyr = S23r;
                Syxr = S32r;
                Syyr = S33r;
                Sxxc = S22c;
                Sxyc = S23c;
                Syxc = S32c;
                Syyc = S33c;
            }
            else if (thisPort == MTS.CalPort.ED4)
            {
                Sxxr = S22r;
                Sxyr = S24r;
                Syxr = S42r;
                Syyr = S44r;
                Sxxc = S22c;
                Sxyc = S24c;
                Syxc = S42c;
                Syyc = S44c;
            }
            else if (thisPort == MTS.CalPort.EX14)
            {
                Sxxr = S33r;
                Sxyr = S34r;
                Syxr = S43r;
                Syyr = S44r;

                Sxxc = S33c;
                Sxyc = S34c;
                Syxc = S43c;
                Syyc = S44c;
            }            
        }
        
        // TEST function to correct a port 1 isolation file with a port 1 reflect N
        public void _nUnit_TypeG()
        {
            // Builds the fixed 2x2 complex matrix [[5, 0.1+1i], [10, -0.06]] and passes it to
            // eigSQRT.
            FloatComplexMatrix tmg = new FloatComplexMatrix(2, 2);

            FloatComplexMatrix nmg = new FloatComplexMatrix(2, 2);
            
            tmg[0, 0] = new FloatComplex(5, 0);
            tmg[0, 1] = new FloatComplex(.1, 1);
            tmg[1, 0] = new FloatComplex(10, 0);
            tmg[1, 1] = new FloatComplex(-.06, 0);

            this.eigSQRT(tmg, out nmg);
        }

        // TEST function to extract the DUT on an s4p
        public void _nUnit_TypeG_2(string SA_str)
        {
            // Loads the same file three times so that NetworkExtraction_TypeG receives three
            // separate data sets. It then writes SA through write4, writes SB through write4A
            // under "resultsA", and writes SB as an s4p file tagged with the channel number of
            // channelAccessPoint.
            MTS4PData SA = new MTS4PData(SA_str, SnPSetups);
            MTS4PData SB = new MTS4PData(SA_str, SnPSetups);
            MTS4PData SC = new MTS4PData(SA_str, SnPSetups);

            this.NetworkExtraction_TypeG(SA, SB, SC);

            write4(@"C:\DJData\", SA);
            write4A("resultsA", SB);
            SB.writesFile(0, "C:\\DJData\\output.s4p", channelAccessPoint.ChanNum);
            
        }

        // TEST function to extract the DUT on an s2p
        public void _nUnit_TypeD_2(string SA_str, MTS.ChannelEnum chanNum)
        {
            // Index 0 and the channel argument go to writes2pfile. The extraction runs with a last
            // argument of 0.0.
            int index = 0;
            MTS2PData SA = new MTS2PData(SA_str, SnPSetups);
            MTS2PData SB = new MTS2PData(SA_str, SnPSetups);
            MTS2PData SC = new MTS2PData(SA_str, SnPSetups);

            this.NetworkExtraction_TypeD(SA, SB, SC, 0.0);

            SB.writes2pfile(index, "C:\\DJData\\output.s2p", chanNum);
        }
        
        #region nUnits
        /// <summary>
        /// Takes the S41 phase at each point and unwraps it in three successive calls. Each call
        /// after the first takes the previous result as its input, along with the original wrapped
        /// phase and a new start and end bound, so later segments build on earlier ones.
        /// </summary>
        public void _test_Unwrap(string SA_str)
        {
            MTS4PData SA = new MTS4PData(SA_str, SnPSetups);

            List<FloatComplex> S41c = new List<FloatComplex>();
            List<double> phase = new List<double>();
            List<double> unwrapped1 = new List<double>();

            for (int i = 0; i < SA.NumPoints; i++)
            {
                phase.Add((double)NMathFunctions.Arg(SA.S41[i]));
            }
            unwrapped1 = unwrap(phase, phase, 0, EX31);
            unwrapped1 = unwrap(unwrapped1, phase, EX31, 100);
            unwrapped1 = unwrap(unwrapped1, phase, 119, 281);
            writeStandard("unwrap1", SA.FreqList, unwrapped1);
        }
        #endregion
        #region write functions
        /// <summary>
        /// Writes all sixteen parameters of a four-port set through writeStandard, each against the
        /// set's own FreqList, with "results" as the path. Any exception stops the remaining writes
        /// silently.
        /// </summary>
        public void write4(string myDir, IS4PData SA)
        {
            try
            {
                string path = "results";

                writeStandard("s11", path, SA.FreqList, SA.S11);
                writeStandard("s12", path, SA.FreqList, SA.S12);
                writeStandard("s13", path, SA.FreqList, SA.S13);
                writeStandard("s14", path, SA.FreqList, SA.S14);
                writeStandard("s21", path, SA.FreqList, SA.S21);
                writeStandard("s22", path, SA.FreqList, SA.S22);
                writeStandard("s23", path, SA.FreqList, SA.S23);
                writeStandard("s24", path, SA.FreqList, SA.S24);
                writeStandard("s31", path, SA.FreqList, SA.S31);
                writeStandard("s32", path, SA.FreqList, SA.S32);
                writeStandard("s33", path, SA.FreqList, SA.S33);
                writeStandard("s34", path, SA.FreqList, SA.S34);
                writeStandard("s41", path, SA.FreqList, SA.S41);
                writeStandard("s42", path, SA.FreqList, SA.S42);
                writeStandard("s43", path, SA.FreqList, SA.S43);
                writeStandard("s44", path, SA.FreqList, SA.S44);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same sixteen writes as write4, but myDir is passed as the path for each one.
        /// </summary>
        public void write4A(string myDir, IS4PData SA)
        {
            try
            {
                string path = myDir;

                writeStandard("s11", path, SA.FreqList, SA.S11);
                writeStandard("s12", path, SA.FreqList, SA.S12);
                writeStandard("s13", path, SA.FreqList, SA.S13);
                writeStandard("s14", path, SA.FreqList, SA.S14);
                writeStandard("s21", path, SA.FreqList, SA.S21);
                writeStandard("s22", path, SA.FreqList, SA.S22);
                writeStandard("s23", path, SA.FreqList, SA.S23);
                writeStandard("s24", path, SA.FreqList, SA.S24);
                writeStandard("s31", path, SA.FreqList, SA.S31);
                writeStandard("s32", path, SA.FreqList, SA.S32);
                writeStandard("s33", path, SA.FreqList, SA.S33);
                writeStandard("s34", path, SA.FreqList, SA.S34);
                writeStandard("s41", path, SA.FreqList, SA.S41);
                writeStandard("s42", path, SA.FreqList, SA.S42);
                writeStandard("s43", path, SA.FreqList, SA.S43);
                writeStandard("s44", path, SA.FreqList, SA.S44);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes only when DJ_DEBUG is set, and creates the DJData folder under C:\ if it is
        /// missing. Each line holds Freq[i], then the real part, then the imaginary part, separated
        /// by tabs. For example, Freq 1.5 with data 0.2-0.1i gives "1.5\t0.2\t-0.1".
        /// </summary>
        protected void writeStandard(string param, DoubleComplexVector data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    string DJ_dir = @"C:\";
                    if (!Directory.Exists(DJ_dir + @"DJData"))
                    {
                        Directory.CreateDirectory(DJ_dir + @"DJData");
                    }
                    string myDir = DJ_dir+ @"\DJData\";


                    StreamWriter writer = new StreamWriter( myDir + param + ".txt");
                    // The loop count comes from NPoints and the frequency from the class Freq, not
                    // from data, so data needs at least NPoints entries. Any exception, including
                    // an index error, is caught and ignored.
                    for (int i = 0; i < NPoints; i++)
                    {
                        writer.WriteLine("{0}\t{1}\t{2}", Freq[i], data[i].Real, data[i].Imag);
                    }
                    writer.Close();
                }
            }
            catch
            {
            }
        }
        #endregion
    }

}
