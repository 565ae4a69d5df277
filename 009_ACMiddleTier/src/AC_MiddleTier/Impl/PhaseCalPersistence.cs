/*
 * Moves phase-calibration data between the middle tier, the DSP and text files in one fixed
 * folder. Frequency, coefficient and phase-offset lists are packed into fixed-size DSP config
 * structures and loaded through the DSP channel at index 16. Each frequency load and each
 * coefficient load blocks on a shared AutoResetEvent until a hardware cal-status event sets it.
 * Coefficients, measurement constituents and error terms are written as comma-separated text, and
 * the coefficient file can be read back into a frequency list and a port-pair dictionary. The
 * class is a lazily created singleton, so every caller shares one wait handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using AC_Ham;
using AC_IntCommonInterfaces;
using RalleRa;
using AC_MiddleTier.Impl.HardwareAbstraction;
using System.Threading;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    public class PhaseCalPersistence
    {
        /// <summary>
        /// Every file this class writes or reads is in this folder. The save methods create the
        /// folder if it is absent; the recall path does not.
        /// </summary>
        const string PathName = @"C:\PhaseCalConstituents\";
        const string PhaseCalName = "FactoryPhaseCal";
        const string PhaseCalConstituentFileName = "FactoryPhaseCalConstituent";
        const string PhaseOffsetDataFileName = "FactoryPhaseOffset";

        static PhaseCalPersistence phaseCalPersistence;
        /// <summary>
        /// Set by the cal-status handler. Each DSP load resets it first, so only a status event
        /// raised after that reset can release the wait.
        /// </summary>
        private AutoResetEvent CalReceivedEvent;

        PhaseCalPersistence()
        {
            CalReceivedEvent = new AutoResetEvent(false);
        }

        /// <summary>
        /// Created on first access; every later call returns the same object.
        /// </summary>
        public static PhaseCalPersistence Instance
        {
            get
            {
                if (phaseCalPersistence == null)
                {
                    phaseCalPersistence = new PhaseCalPersistence();
                }
                return phaseCalPersistence;
            }
        }

        /// <summary>
        /// Loads the frequency list first, then the coefficients for each port pair in the
        /// dictionary's enumeration order. Each load waits for its own status event, so three port
        /// pairs mean four waits in a row before this call returns.
        /// </summary>
        public void SendAllCalDataToDsp(List<double> frequencyList, Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> coefficientListDictionary)
        {
            SendCalFrequencyDataToDsp(frequencyList);

            foreach (KeyValuePair<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> entry in coefficientListDictionary)
            {
                SendCalCoefficientDataToDsp(entry.Key, entry.Value);
            }
        }

        public void SendPhaseOffsetDataToDsp(List<double> phaseOffsetList)
        {
            IDspChannelCollection dspChannelCollection = HardwareAbstractionClass.Instance().DspChannelCollection;
            // The phase-offset list goes straight to the DSP with no status wait, unlike the
            // frequency and coefficient loads.
            IDspChannel dspChannel = dspChannelCollection.GetChannel(16);
            dspChannel.Config.LoadPhaseOffsetList(GetPhaseOffsetListConfig(phaseOffsetList));
        }

        public void SetPhaseOffsetListUseState(bool phaseOffsetListUseState)
        {
            IDspChannelCollection dspChannelCollection = HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel(16);
            // The DSP takes the state as an int: true is sent as 1 and false as 0.
            int useState = 0;
            if (phaseOffsetListUseState)
            {
                useState = 1;
            }
            dspChannel.Config.PhaseOffsetListUseState(useState);            
        }

        /// <summary>
        /// This function sends the calibration coefficient list for one port pair
        /// to the DSP and waits until the DSP reports the calibration status.
        /// </summary>
        /// <param name="portPairIndex">Port pair of the coefficients</param>
        /// <param name="phaseCalCoefficientList">Calibration coefficient data list</param>
        private void SendCalCoefficientDataToDsp(DspConst.PHASE_CAL_PORT_PAIR_INDEX portPairIndex, List<double> phaseCalCoefficientList)
        {
            IDspChannelCollection dspChannelCollection = HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel(16);

            // The handler is attached before the load is sent, so a status raised at any point
            // after the load can set the event. It is removed again afterwards, so status events
            // between loads do not leave the event set.
            SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent +=
                new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);

            // Reset clears any signal left over from earlier, so the wait below cannot be
            // satisfied by a status event raised before this load.
            this.CalReceivedEvent.Reset();
            dspChannel.Config.LoadPhaseCalCoeff((int)portPairIndex, GetPhaseCalCoeffConfig(phaseCalCoefficientList));
            // WaitOne has no timeout, so if no cal-status event is ever raised this call does not
            // return.
            this.CalReceivedEvent.WaitOne();

            // A new delegate over the same method and target compares equal, so this removes the
            // subscription added above.
            SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent -=
                new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);
        }

        private void SendCalFrequencyDataToDsp(List<double> phaseCalFrequencyList)
        {
            IDspChannelCollection dspChannelCollection = HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel(16);

            // The same subscribe, reset, load, wait and unsubscribe order is used as for the
            // coefficients; SendAllCalDataToDsp relies on this load finishing before the first
            // coefficient load starts.
            SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent +=
                new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);

            this.CalReceivedEvent.Reset();
            dspChannel.Config.LoadPhaseCalFrequencyList(GetPhaseCalFrequencyConfig(phaseCalFrequencyList));
            this.CalReceivedEvent.WaitOne();

            SystemControl.Instance.DisplayInfoUtil.HardwareCalStatusEvent -=
                new EventHandler<OneParamEventArg<CalStatus>>(DisplayInfoUtil_HardwareCalStatusEvent);
        }

        /// <summary>
        /// The CalStatus value is not inspected; any status event, whatever it carries, releases
        /// the waiting load.
        /// </summary>
        private void DisplayInfoUtil_HardwareCalStatusEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            CalReceivedEvent.Set();
        }

        /// <summary>
        /// This function sends the cal coefficients to the non-volatile memory.
        /// Currently the coefficients are sent to a file.
        /// </summary>
        /// <param name="portPairName">Name of the port pair</param>
        /// <param name="calFreqList">List of frequencies</param>
        /// <param name="coefficientListDictionary">List of coefficients per port pair</param>
        public void SaveCalDataToNonVolatile(string portPairName, List<double> calFreqList, 
                    Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> coefficientListDictionary)
        {
            // Currently just writing to a file.
            string pathname = PathName;

            // The folder is created first so that the StreamWriter below can open the file. An
            // existing file with the same name is overwritten.
            if (!Directory.Exists(pathname))
            {
                Directory.CreateDirectory(pathname);
            }

            try
            {
                // FrequencyList is assigned the caller's list itself, not a copy.
                CalDataSerialization calDataSerialization = new CalDataSerialization();
                calDataSerialization.FrequencyList = calFreqList;
                // The phase lists are the caller's own list objects, taken in dictionary
                // enumeration order; that order fixes the column order in the file, and the reader
                // depends on it.
                calDataSerialization.CreatePhaseDeltaList(coefficientListDictionary);

                // Serialize 
                string fileName1 = pathname + PhaseCalName + portPairName  + ".txt";

                TextWriter tw = new StreamWriter(fileName1);
                // The file layout is the full output path on the first line, then a header line,
                // then one line per frequency.
                tw.WriteLine(fileName1);

                // Print the "header" of the file.
                string outputString = "";
                outputString += ("Frequency (Hz)");
                // Only the single portPairName appears in the header, while each data line gets
                // one phase column for every dictionary entry.
                outputString += ", Phase:" + portPairName + " (deg)";
                tw.WriteLine(outputString);

                // Print the actual data.
                string tremasaurus;
                // Rows follow calFreqList. If a port-pair list is shorter than the frequency list,
                // its column shows "na"; for example, frequencies 1000 and 2000 with a one-entry
                // list give "1000, 12.345" and then "2000, na".
                for (int top = 0; top < calFreqList.Count; top++)
                {
                    // Frequencies are written as whole numbers (F0) and phases with three decimals
                    // (F3).
                    tremasaurus = calDataSerialization.FrequencyList[top].ToString("F0");
                    foreach (List<double> tof in calDataSerialization.phaseDeltaList)
                    {
                        if (top < tof.Count)
                        {
                            tremasaurus += ", " + tof[top].ToString("F3");
                        }
                        else
                        {
                            tremasaurus += ", na";
                        }
                    }
                    tw.WriteLine(tremasaurus);
                }

                tw.Close();
            }
            catch (Exception ex)
            {
                // A write failure is logged and not rethrown, so the caller is not told that the
                // save failed.
                MtELWrapper.WriteErrorToEventLog(
                    "Error in serialization of phase cal data in PhaseCalPersistence.SaveCalDataToNonVolatile", ex);
            }
        }

        public void SaveCalConstituentDataToNonVolatile(string sweepNameString, string portPairName, 
                                                        List<double> freqHzList, 
                                                        List<FloatComplex> AxList, List<FloatComplex> AyList,
                                                        List<FloatComplex> BxList, List<FloatComplex> ByList,
                                                        List<double> phaseOffsetList)
        {
            // These defaults are kept for any port-pair name that the switch below does not list.
            int portA = 1;
            int portB = 2;
            string pathname = PathName;


            if (!Directory.Exists(pathname))
            {
                Directory.CreateDirectory(pathname);
            }

            // Only the five listed names change the port numbers. The numbers are used only to
            // label the header columns, not to choose data.
            switch (portPairName)
            {
                case "P1P2":
                    portA = 1;
                    portB = 2;
                    break;
                case "P1P3":
                    portA = 1;
                    portB = 3;
                    break;
                case "P1P4":
                    portA = 1;
                    portB = 4;
                    break;
                case "P2P3":
                    portA = 2;
                    portB = 3;
                    break;
                case "P2P4":
                    portA = 2;
                    portB = 4;
                    break;
            }

            try
            {
                // The file is named after sweepNameString, so saving again under the same name
                // overwrites the earlier file. portPairName affects only the column labels.
                string fileNameString = PhaseCalConstituentFileName + sweepNameString + ".txt";
                TextWriter streamTW = new StreamWriter(pathname + fileNameString);
                streamTW.WriteLine(fileNameString);

                string outputString = "";
                // For P1P3 the header reads "A1 (r), A1 (i), A3 (r), A3 (i)", then the B columns
                // labelled the same way, and ends with the phase column.
                outputString += String.Format("Frequency (Hz), A{0} (r), A{0} (i), A{1} (r), A{1} (i), B{0} (r), B{0} (i), B{1} (r), B{1} (i), Phase (deg)", 
                                                portA.ToString("D1"), portB.ToString("D1"));
                streamTW.WriteLine(outputString);

                string outputLine;
                // AxList sets the row count. freqHzList, the other three complex lists and
                // phaseOffsetList must each hold at least that many entries, or the indexing
                // throws and the catch below logs it.
                for (int rs = 0; rs < AxList.Count; rs++)
                {
                    // Each complex value takes two columns: its real and imaginary parts in
                    // six-digit exponent form (E6). The phase comes last with three decimals.
                    outputLine = freqHzList[rs].ToString("F0") + ", " + AxList[rs].Real.ToString("E6") + ", " + AxList[rs].Imag.ToString("E6")
                                + ", " + AyList[rs].Real.ToString("E6") + ", " + AyList[rs].Imag.ToString("E6")
                                + ", " + BxList[rs].Real.ToString("E6") + ", " + BxList[rs].Imag.ToString("E6")
                                + ", " + ByList[rs].Real.ToString("E6") + ", " + ByList[rs].Imag.ToString("E6")
                                + ", " + phaseOffsetList[rs].ToString("F3");
                    streamTW.WriteLine(outputLine);
                }

                streamTW.Close();

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in serialization of phase cal data in PhaseCalPersistence.SaveCalConstituentDataToNonVolatile", ex);
            }
        }

        /// <summary>
        /// Uses the same layout as the constituent file but with ten complex error-term series,
        /// giving 21 columns. The file name comes from dataNameString and uses the constituent file
        /// prefix.
        /// </summary>
        public void SaveCalErrorTermsDataToNonVolatile(string dataNameString, string portPairName,
                                                        List<double> freqHzList,
                                                        List<FloatComplex> etXXList,
                                                        List<FloatComplex> etYXList,
                                                        List<FloatComplex> etXYList,
                                                        List<FloatComplex> etYYList,
                                                        List<FloatComplex> epXSList,
                                                        List<FloatComplex> epYSList,
                                                        List<FloatComplex> epXLList,
                                                        List<FloatComplex> epYLList,
                                                        List<FloatComplex> edXList,
                                                        List<FloatComplex> edYList)
        {
            int portA = 1;
            int portB = 2;
            string pathname = PathName;


            if (!Directory.Exists(pathname))
            {
                Directory.CreateDirectory(pathname);
            }

            // As in the constituent save, the port numbers only label columns; an unlisted name
            // keeps ports 1 and 2.
            switch (portPairName)
            {
                case "P1P2":
                    portA = 1;
                    portB = 2;
                    break;
                case "P1P3":
                    portA = 1;
                    portB = 3;
                    break;
                case "P1P4":
                    portA = 1;
                    portB = 4;
                    break;
                case "P2P3":
                    portA = 2;
                    portB = 3;
                    break;
                case "P2P4":
                    portA = 2;
                    portB = 4;
                    break;
            }

            try
            {
                string fileNameString = PhaseCalConstituentFileName + dataNameString + ".txt";
                TextWriter streamTW = new StreamWriter(pathname + fileNameString);
                streamTW.WriteLine(fileNameString);

                string outputString = "";
                // With P2P4 the labels read et22, et42, et24, et44, then ep2S, ep4S, ep2L, ep4L,
                // ed2, ed4, each with a real and an imaginary column.
                outputString += String.Format("Frequency (Hz), et{0}{0} (r), et{0}{0} (i), et{1}{0} (r), et{1}{0} (i), et{0}{1} (r), et{0}{1} (i), et{1}{1} (r), et{1}{1} (i), ep{0}S (r), ep{0}S (i), ep{1}S (r), ep{1}S (i), ep{0}L (r), ep{0}L (i), ep{1}L (r), ep{1}L (i), ed{0} (r), ed{0} (i), ed{1} (r), ed{1} (i)",
                                                portA.ToString("D1"), portB.ToString("D1"));
                streamTW.WriteLine(outputString);

                string outputLine;
                // etXXList sets the row count; freqHzList and every other term list must be at
                // least as long.
                for (int rs = 0; rs < etXXList.Count; rs++)
                {
                    outputLine = freqHzList[rs].ToString("F0") + ", "
                                + etXXList[rs].Real.ToString("E6") + ", " + etXXList[rs].Imag.ToString("E6") + ", "
                                + etYXList[rs].Real.ToString("E6") + ", " + etYXList[rs].Imag.ToString("E6") + ", "
                                + etXYList[rs].Real.ToString("E6") + ", " + etXYList[rs].Imag.ToString("E6") + ", "
                                + etYYList[rs].Real.ToString("E6") + ", " + etYYList[rs].Imag.ToString("E6") + ", "
                                + epXSList[rs].Real.ToString("E6") + ", " + epXSList[rs].Imag.ToString("E6") + ", "
                                + epYSList[rs].Real.ToString("E6") + ", " + epYSList[rs].Imag.ToString("E6") + ", "
                                + epXLList[rs].Real.ToString("E6") + ", " + epXLList[rs].Imag.ToString("E6") + ", "
                                + epYLList[rs].Real.ToString("E6") + ", " + epYLList[rs].Imag.ToString("E6") + ", "
                                + edXList[rs].Real.ToString("E6") + ", " + edXList[rs].Imag.ToString("E6") + ", "
                                + edYList[rs].Real.ToString("E6") + ", " + edYList[rs].Imag.ToString("E6");
                    streamTW.WriteLine(outputLine);
                }

                streamTW.Close();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in serialization of phase cal data in PhaseCalPersistence.SaveCalConstituentDataToNonVolatile", ex);
            }
        }

        /// <summary>
        /// This function retrieves the phase cal coefficients from non-volatile memory.
        /// However, the "non-volatile memory" is a file currently.
        /// </summary>
        /// <param name="portPairName">Name of the port pair</param>
        /// <param name="calFreqList">List of frequencies</param>
        /// <param name="coefficientListDictionary">List of coefficients per port pair</param>
        public void RecallCalDataFromNonVolatile(string portPairName,
                                                    ref List<double> calFreqList,
                                                    ref Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> coefficientListDictionary)
        {
            int numstrings = 0;
            string pathname = PathName;

            // The full path is built only for the error message; the reader adds PathName to the
            // bare fileName itself.
            string filenameforexception = pathname + PhaseCalName + portPairName + ".txt";

            // Currently just reading from a file.
            string fileName = PhaseCalName + portPairName + ".txt";
            try
            {
                CalDataSerialization calDataSerialization = new CalDataSerialization();
                calDataSerialization.FrequencyList = new List<double>();
                // The caller's dictionary supplies the port pairs and their column order, and its
                // value lists go into phaseDeltaList directly. The load below therefore clears and
                // refills those same lists.
                calDataSerialization.CreatePhaseDeltaList(coefficientListDictionary);
                LoadFactoryPhaseCalFile(calDataSerialization, fileName, ref numstrings);

                // Copy calDataSerialization data to phase cal structures.
                calDataSerialization.CopyToPhaseCalStructures(ref calFreqList, ref coefficientListDictionary);
            }
            catch (FileNotFoundException)
            {
                // A missing file is rethrown as a plain Exception that carries the full path. Any
                // other failure is only logged, which leaves calFreqList and the dictionary
                // reference unchanged, although the dictionary's lists may already have been
                // cleared.
                throw new Exception("File not found: " + filenameforexception);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in deserialization of phase cal data in PhaseCalPersistence.RecallCalDataFromNonVolatile",
                    ex);
            }
        }

        /// <summary>
        /// Reads the coefficient file written by SaveCalDataToNonVolatile. Each line is trimmed and
        /// upper-cased, and lines starting with '!' or ';' are skipped. The first line starting
        /// with FREQ marks the header; every later line is parsed as a frequency followed by one
        /// phase per port pair. Returns the number of data lines parsed.
        /// </summary>
        private int LoadFactoryPhaseCalFile(CalDataSerialization calDataSerialization, string filename, ref int numstrings)
        {
            int numvalidstrings = 0;
            using (StreamReader sr = new StreamReader(PathName + filename))
            {
                bool done = false;
                string delimiter = ",";
                char[] separator = delimiter.ToCharArray();
                string[] parts = null;
                string line = null;
                bool datafound = false;

                // Clearing first means the lists hold only this file's data. Because the phase
                // lists belong to the caller, their old contents are gone from this point on.
                calDataSerialization.FrequencyList.Clear();
                for (int io = 0; io < calDataSerialization.portPairList.Count; io++)
                {
                    calDataSerialization.phaseDeltaList[io].Clear();
                }

                while (!done)
                {
                    line = sr.ReadLine();
                    {
                        if (line == null)
                        {
                            done = true;
                        }
                        else
                        {
                            line = line.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture); //Remove whitespace & blanks before and after string removes other whitespace
                            // Get rid of comment lines, lines that start with a ! or ;
                            if ((line != filename) && (line[0] != '!') && (line[0] != ';'))
                            {
                                // The header line starts with "Frequency"; data lines follow it.
                                if ((line[0] == 'F') && (line[1] == 'R') && (line[2] == 'E') && (line[3] == 'Q'))
                                {
                                    // Lines before the header, such as the leading path line, are
                                    // ignored because datafound is still false when they are read.
                                    datafound = true;
                                }
                                else if (datafound)  // We found a line with data in it.
                                {
                                    // Only lines after the header are counted and parsed; the
                                    // header itself is not.
                                    numvalidstrings++;

                                    // Scrunch all white space down to single blanks for line except for tabs which open up subsequent sweeps.
                                    line = CrunchLine(line);
                                    // Copy the cal factors from the cal line from the file.
                                    parts = line.Split(separator);
                                    calDataSerialization.FrequencyList.Add(Convert.ToDouble(parts[0]));

                                    // The file must have at least one phase column per port pair
                                    // in the dictionary; a missing column makes parts[io + 1]
                                    // throw.
                                    for (int io=0; io<calDataSerialization.portPairList.Count; io++)
                                    {
                                        // Each port pair gets the value from its own phase column,
                                        // which follows the frequency column in list order.
                                        calDataSerialization.phaseDeltaList[io].Add(Convert.ToDouble(parts[io + 1]));
                                    }
                                }
                            }
                        }
                        // This counts every ReadLine call, including the last one that returns
                        // null, so a three-line file adds 4.
                        numstrings = numstrings + 1;
                    }
                }
            }

            return numvalidstrings;
        }

        /// <summary>
        /// Replaces tabs with spaces, then collapses double spaces until a pass leaves the length
        /// unchanged. For example, "1,\t  2" becomes "1,   2", then "1,  2", then "1, 2", and the
        /// next pass ends the loop.
        /// </summary>
        public string CrunchLine(string inputline)
        {
            int linelength;
            int oldlinelength = 0;

            // Scrunch all white space down to single blanks for inputline except for tabs which open up subsequent sweeps.
            inputline = inputline.Replace('\t', ' ');
            StringBuilder stringb = new StringBuilder(inputline);
            // StringBuilder.Replace does not rescan the text it has just produced, so a run of
            // spaces can need several passes; the length check stops the loop once nothing
            // changes.
            while ((linelength = stringb.Length) != oldlinelength)
            {
                oldlinelength = linelength;
                {
                    stringb.Replace("  ", " ");
                }
            }

            return stringb.ToString();
        }

        /// <summary>
        /// This function takes the cal frequency list value and puts the values in the
        /// format required by the cal structure in FPGA code.
        /// 
        /// </summary>
        /// <param name="freqList">Cal frequency list</param>
        /// <returns>Cal frequency list altered to the format required by FPGA code</returns>
        private DspConst.PHASE_CAL_FREQ_CONFIG GetPhaseCalFrequencyConfig(List<Double> freqList)
        {
            DspConst.PHASE_CAL_FREQ_CONFIG freqConfig = new DspConst.PHASE_CAL_FREQ_CONFIG();
            // The DSP structure takes a fixed 7500-entry array, so at most 7500 non-negative
            // frequencies fit. Unused slots stay 0.
            freqConfig.freqArray = new double[7500];

            int ix = 0;
            Double thefreq;
            // Negative entries, such as a -1 at the front of the frequency list, are skipped.
            foreach (Double freqAsDouble in freqList)
            {
                thefreq = (Double)freqAsDouble;
                if (thefreq >= 0)
                {
                    freqConfig.freqArray[ix] = thefreq;
                    ix++;
                }
            }
            // The count is the number of frequencies stored; skipped negative entries are not
            // counted.
            freqConfig.numCalPoints = ix;
            // The same fixed calValuesGood value is written into both the frequency config and the
            // coefficient config.
            freqConfig.calValuesGood = 60108;
            return freqConfig;
        }

        /// <summary>
        /// This function takes the cal coefficient list value and puts the values in the
        /// format required by the cal structure in FPGA code.
        /// 
        /// </summary>
        /// <param name="phaseCalCoeffList">Cal coefficient list</param>
        /// <returns>Cal coefficient list altered to the format required by FPGA code</returns>
        private DspConst.PHASE_CAL_COEFF_CONFIG GetPhaseCalCoeffConfig(List<double> phaseCalCoeffList)
        {
            // Unlike the frequency config, nothing is skipped here: every coefficient is narrowed
            // to float and numCalPoints is the full count. If the frequency list had negative
            // entries, the two point counts differ by the number skipped.
            DspConst.PHASE_CAL_COEFF_CONFIG coefficientConfig = new DspConst.PHASE_CAL_COEFF_CONFIG();
            // Like the frequency array, this holds 7500 entries, so the coefficient list must not
            // be longer.
            coefficientConfig.phaseDeltaArray = new float[7500];

            int ix = 0;
            Double thecoefficient;
            foreach (Double coefficientAsDouble in phaseCalCoeffList)
            {
                thecoefficient = (Double)coefficientAsDouble;
                coefficientConfig.phaseDeltaArray[ix] = (float)thecoefficient;
                ix++;
            }

            coefficientConfig.numCalPoints = phaseCalCoeffList.Count;
            coefficientConfig.calValuesGood = 60108;
            return coefficientConfig;
        }

        private DspConst.PHASE_OFFSET_LIST_CONFIG GetPhaseOffsetListConfig(List<double> phaseOffsetList)
        {
            DspConst.PHASE_OFFSET_LIST_CONFIG phaseOffsetListConfig = new DspConst.PHASE_OFFSET_LIST_CONFIG();
            // This array holds 25002 floats, so phaseOffsetList must not be longer. Unlike the
            // other two configs, no calValuesGood value is set here.
            phaseOffsetListConfig.phaseOffsetList = new float[25002];

            int ix = 0;
            Double thephasecoefficient;
            foreach (Double phasecoefficientAsDouble in phaseOffsetList)
            {
                thephasecoefficient = (Double)phasecoefficientAsDouble;
                phaseOffsetListConfig.phaseOffsetList[ix] = (float)thephasecoefficient;
                ix++;
            }

            // numPoints is the list's full count, because every offset is stored in order.
            phaseOffsetListConfig.numPoints = phaseOffsetList.Count;
            return phaseOffsetListConfig;
        }
    }
}
