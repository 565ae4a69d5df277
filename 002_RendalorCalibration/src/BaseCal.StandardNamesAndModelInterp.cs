/*
 * Turns calibration standards into the name strings used as keys for their models, stores
 * characterized standard data in the models held in m_ModelHashTable, and resamples that data onto
 * the calibration's own frequency grid. The Set… methods find a model by name and mark it
 * characterized. They then resample the data through interp_extrap_S1P or interp, optionally write
 * it to disk through writeStandard, and store it under the "MODEL" key. The resampling routines
 * split each complex sample into magnitude and phase, unwrap the phase, and interpolate each part
 * on its own, either linearly per segment or with natural cubic splines. They then rebuild the
 * complex value. The linear routines read the class fields Freq, NPoints and ifreqbinTS, and each
 * call overwrites the shared temp_fff field with the source frequencies it used.
 */
using System;
using System.Collections.Generic; 
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;
using System.IO;

namespace Rendalor.Calibration {
    public partial class BaseCal {

        /// <summary>
        /// Routine to build the standard.  The number is built from the response and port numbers
        /// </summary>
        /// <param name="myStandard">The standard being measured: Short, open, load, through</param>
        /// <param name="myresp">The type of response to return</param>
        /// <param name="myPort">The port the measurement will be performed on</param>
        /// <returns>string representing the standard or response numbers to be measured</returns>
        private string strStandard(MTEnum.CalMeasurementType myStandard, MTEnum.ResponseEnum myresp, MTEnum.CalPortBit myPort)
        {
            // The empty default is what the caller gets for MISC. It is also returned when a
            // THRU-family standard gets a response other than S11, S12, S21 or S22.
            string strStand = "";

            // Each one-port standard passes its letter prefix (L, LL, LLL, O, S, SS, SSS) to
            // strStandard1P, which handles the response and the port. The two-port standards below
            // build their names here from the response and the port pair.
            switch (myStandard)
            {
                case MTEnum.CalMeasurementType.OPEN:
                    strStand = strStandard1P("L", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.MOCK:
                    strStand = strStandard1P("LL", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.MOCK2:
                    strStand = strStandard1P("LLL", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.OPEN2:
                    strStand = strStandard1P("O", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.SHORT:
                    strStand = strStandard1P("S", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.SHORT2:
                    strStand = strStandard1P("SS", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.SHORT3:
                    strStand = strStandard1P("SSS", myresp, myPort);
                    break;
                case MTEnum.CalMeasurementType.THRU:
                    // Only PORT_1_2 gets numeric suffixes, so THRU with RESP_S21 gives "T21".
                    // Every other port value, including the other pairs, gets the letter suffixes
                    // xx, xy, yx and yy. For example, THRU with RESP_S12 on PORT_1_3 gives "Txy",
                    // and the name does not carry the port numbers.
                    if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "Txx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "Txy";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "Tyx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "Tyy";
                    }
                    break;
                // LTHRU, LLTHRU, LLLTHRU and ASSUR follow exactly the THRU pattern and differ only
                // in the prefix: TL, TLL, TLLL or ASSUR.
                case MTEnum.CalMeasurementType.LTHRU:
                     if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TL11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TL12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TL21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TLxx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TLxy";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TLyx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.LLTHRU:
                    if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TLL11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TLL12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TLL21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TLL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TLLxx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TLLxy";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TLLyx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TLLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.LLLTHRU:
                    if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TLLL11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TLLL12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TLLL21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TLLL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "TLLLxx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "TLLLxy";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "TLLLyx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "TLLLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.ASSUR:
                    if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "ASSUR11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "ASSUR12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "ASSUR21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "ASSUR22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "ASSURxx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "ASSURxy";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "ASSURyx";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "ASSURyy";
                    }
                    break;
                // MISC produces no name, so the empty string set at the top is returned.
                case MTEnum.CalMeasurementType.MISC:
                    break;
            }

            return strStand;
        }
        
        /// <summary>
        /// Routine to build the standard.  The number is built from the response and port numbers.  
        /// Only used for LiquidAC.
        /// </summary>
        /// <param name="myStandard">The standard being measured: Short, open, load, through</param>
        /// <param name="myresp">The type of response to return</param>
        /// <param name="myPort">The port the measurement will be performed on</param>
        /// <returns>string representing the standard or response numbers to be measured</returns>
        private string strStandard_LAC(MTEnum.CalMeasurementType myStandard, MTEnum.ResponseEnum myresp, MTEnum.CalPortBit myPort)
        {
            // Standards the switch does not list return this empty string. These are MOCK, MOCK2,
            // SHORT2, SHORT3, the L-thru variants, ASSUR and MISC. strStandard handles most of
            // these, so the two methods are not interchangeable.
            string strStand = "";

            switch (myStandard)
            {
                // One-port names are built here directly from the port number, and the response is
                // ignored. Any port other than PORT_1 to PORT_4 falls back to the port 1 name, so
                // OPEN on PORT_1_2 gives "L1".
                case MTEnum.CalMeasurementType.OPEN: 
                    if (myPort == MTEnum.CalPortBit.PORT_1)
                        strStand = "L1";
                    else if (myPort == MTEnum.CalPortBit.PORT_2)
                        strStand = "L2";
                    else if (myPort == MTEnum.CalPortBit.PORT_3)
                        strStand = "L3";
                    else if (myPort == MTEnum.CalPortBit.PORT_4)
                        strStand = "L4";
                    else
                        strStand = "L1";
                    break;
                case MTEnum.CalMeasurementType.OPEN2:
                    if (myPort == MTEnum.CalPortBit.PORT_1)
                        strStand = "O1";
                    else if (myPort == MTEnum.CalPortBit.PORT_2)
                        strStand = "O2";
                    else if (myPort == MTEnum.CalPortBit.PORT_3)
                        strStand = "O3";
                    else if (myPort == MTEnum.CalPortBit.PORT_4)
                        strStand = "O4";
                    else
                        strStand = "O1";
                    break;
                case MTEnum.CalMeasurementType.SHORT:
                    if (myPort == MTEnum.CalPortBit.PORT_1)
                        strStand = "S1";
                    else if (myPort == MTEnum.CalPortBit.PORT_2)
                        strStand = "S2";
                    else if (myPort == MTEnum.CalPortBit.PORT_3)
                        strStand = "S3";
                    else if (myPort == MTEnum.CalPortBit.PORT_4)
                        strStand = "S4";
                    else
                        strStand = "S1";
                    break;
                case MTEnum.CalMeasurementType.THRU:
                    // PORT_1_2 keeps the two-port names used by strStandard. For the other pairs,
                    // a transmission term joins the two port numbers in order: S12 on PORT_1_3
                    // gives "T13" and S21 gives "T31". A reflection term adds a doubled port digit
                    // after the pair: S11 on PORT_2_4 gives "T2422" and S22 gives "T2444". A port
                    // value not listed leaves the name empty.
                    if (myPort == MTEnum.CalPortBit.PORT_1_2)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T11";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T12";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T21";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T22";
                    }
                    else if (myPort == MTEnum.CalPortBit.PORT_1_3)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T1311";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T13";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T31";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T1333";
                    }
                    else if (myPort == MTEnum.CalPortBit.PORT_1_4)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T1411";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T14";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T41";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T1444";
                    }
                    else if (myPort == MTEnum.CalPortBit.PORT_2_3)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T2322";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T23";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T32";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T2333";
                    }
                    else if (myPort == MTEnum.CalPortBit.PORT_2_4)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T2422";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T24";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T42";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T2444";
                    }
                    else if (myPort == MTEnum.CalPortBit.PORT_3_4)
                    {
                        if (myresp == MTEnum.ResponseEnum.RESP_S11)
                            strStand = "T3433";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S12)
                            strStand = "T34";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S21)
                            strStand = "T43";
                        else if (myresp == MTEnum.ResponseEnum.RESP_S22)
                            strStand = "T3444";
                    }
                    break;
            }

            return strStand;
        }
        
        /// <summary>
        /// Writes the standard following the calibration to disk.  Used for debugging purposes.
        /// </summary>
        /// <param name="param">Identifier used for the part of the filename.  Example: open_3, etc</param>
        /// <param name="data">Data to write</param>
        /// <param name="dfreq">Frequencies to write</param>
        protected void writeStandard(string param, DoubleComplexVector data, double[] dfreq)
        {
            // Does nothing unless DJ_DEBUG is set. Each call writes one text file named param plus
            // ".txt" in a DJData folder on drive C, replacing any earlier file of that name. Each
            // line holds the frequency, the real part and the imaginary part, separated by tabs.
            string rootpath, localpath;
            // Every exception is caught and dropped, so a failed debug dump does not reach the
            // calibration code that called it.
            try
            {
                if (DJ_DEBUG)
                {
                    rootpath = "C:\\";
                    // The folder is created on first use so the StreamWriter below has a directory
                    // to open its file in.
                    if (!Directory.Exists(rootpath + "DJData"))
                        Directory.CreateDirectory(rootpath + "DJData");

                    localpath = rootpath + @"\DJData\";
                    StreamWriter st1 = new StreamWriter((localpath + param + ".txt"));
                    // The row count follows dfreq, so data needs at least that many entries.
                    // Otherwise the indexer throws on the first missing entry, and the catch below
                    // drops the rest of the rows.
                    for (int i = 0; i < dfreq.Length; i++)
                        st1.WriteLine("{0}\t{1}\t{2}", dfreq[i], data[i].Real, data[i].Imag);

                    st1.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the standard following the calibration to disk.  Used for debugging purposes.
        /// </summary>
        /// <param name="param">Identifier used for the part of the filename.  Example: open_3, etc</param>
        /// <param name="data">Data to write</param>
        /// <param name="dfreq">Frequencies to write</param>
        protected void writeStandard(string param, List<FloatComplex> data, List<double> dfreq)
        {
            // Same dump as the vector overload, for single-precision samples and frequencies held
            // in lists. SetCalStandardModelS1PData uses it to record raw characterization input.
            string rootpath, localpath;
            try
            {
                if (DJ_DEBUG)
                {
                    rootpath = "C:\\";
                    if (!Directory.Exists(rootpath + "DJData"))
                        Directory.CreateDirectory(rootpath + "DJData");

                    localpath = rootpath + @"\DJData\";
                    StreamWriter st1 = new StreamWriter((localpath + param + ".txt"));
                    // The row count comes from dfreq.Count, so data must be at least that long.
                    for (int i = 0; i < dfreq.Count; i++)
                        st1.WriteLine("{0}\t{1}\t{2}", dfreq[i], data[i].Real, data[i].Imag);

                    st1.Close();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes the standard following the calibration to disk.  Used for debugging purposes.
        /// </summary>
        /// <param name="param">Identifier used for the part of the filename.  Example: open_3, etc</param>
        /// <param name="data">Data to write</param>
        /// <param name="dfreq">Frequencies to write</param>
        protected void writeStandard(string param, DoubleComplexVector data,  List<double> dfreq)
        {
            // This overload pairs a double-precision vector with a frequency list. The
            // SetCalStandardModelInterpData overloads use it to dump their input before
            // resampling.
            string rootpath, localpath;
            try
            {
                if (DJ_DEBUG)
                {
                    rootpath = "C:\\";
                    if (!Directory.Exists(rootpath + "DJData"))
                        Directory.CreateDirectory(rootpath + "DJData");

                    localpath = rootpath + @"\DJData\";
                    StreamWriter st1 = new StreamWriter((localpath + param + ".txt"));
                    // Rows run to dfreq.Count and index data in parallel, the same as the other
                    // two overloads.
                    for (int i = 0; i < dfreq.Count; i++)
                        st1.WriteLine("{0}\t{1}\t{2}", dfreq[i], data[i].Real, data[i].Imag);
                    st1.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Test for the presence of all types of 1 port standards required for a SOLT calibration
        /// </summary>
        /// <param name="portStr">Port to be tested</param>
        /// <returns>returns true if any 1 port type is present</returns>
        protected bool testS1P(string portStr)
        {            
            // Returns true when at least one of the L, S or O models for the port is
            // characterized, not only when all three are. With portStr "2" the names checked are
            // "L2", "S2" and "O2". All three lookups always run because the non-short-circuit |
            // operator is used.
            try
            {
                bool s1 = GetCalStandardModelCharacterized("L" + portStr);
                bool s2 = GetCalStandardModelCharacterized("S" + portStr);
                bool s3 = GetCalStandardModelCharacterized("O" + portStr);
                return (s1 | s2 | s3);
            }
            catch
            {
                // Any exception from a lookup, such as an unknown name, is reported as false
                // rather than passed on.
                return false;
            }
        }


        /// <summary>
        /// Test for the presence of all types of 1 port standards required for a SOLT calibration
        /// </summary>
        /// <param name="portStr">Port to be tested</param>
        /// <returns>returns true if any 1 port type is present</returns>
        protected bool testS1PSS(string portStr)
        {
            // Same test as testS1P, with the SS model checked in place of O. With portStr "1" the
            // names checked are "L1", "S1" and "SS1".
            try
            {
                bool s1 = GetCalStandardModelCharacterized("L" + portStr);
                bool s2 = GetCalStandardModelCharacterized("S" + portStr);
                bool s3 = GetCalStandardModelCharacterized("SS" + portStr);
                return (s1 | s2 | s3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Super routine to send characterized standard off to interpolation routines
        /// </summary>
        /// <param name="type_port">Name of the standard to be saved</param>
        /// <param name="fromData">vector of data to be interpolated </param>
        /// <param name="fromFreq">Standard characterization frequncies</param>
        public void SetCalStandardModelS1PData(string type_port, List<FloatComplex> fromData,List<double> fromFreq)
        {
            // Looks up the model by name and marks it characterized. Then it dumps the raw points,
            // resamples them onto the NPoints grid in Freq with linear magnitude and phase
            // interpolation and extrapolation, dumps the result, and stores it under "MODEL".
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel calStd = (CalStandardModel)m_ModelHashTable[type_port];
                    calStd.CharacterizedData = true;

                    // The NPoints argument sets only the list's capacity. interp_extrap_S1P
                    // appends, so the list starts empty and ends with exactly NPoints entries.
                    List<FloatComplex> toDCV = new List<FloatComplex>(NPoints);
                    writeStandard(type_port + "_in", fromData,fromFreq);
                    interp_extrap_S1P(fromFreq, fromData,toDCV);
                    writeStandard(type_port + "_interp", toDCV);
                    calStd.DataIn("MODEL",toDCV);
                }
                else
                    throw new CalException("SetCalStandardModelS1PData function does not know " + type_port);
            }
            catch
            {
                // Every exception from the try block is replaced by this one, including the "does
                // not know" CalException thrown for an unknown name. Callers therefore see only
                // this message.
                throw new CalException("SetCalStandardModelS1PData function problem with Characterization Data");
            }
        }


        /// <summary>
        /// Super routine to send characterized standard off to interpolation routines
        /// </summary>
        /// <param name="type_port">Name of the standard to be saved</param>
        /// <param name="dcv">vector of data to be interpolated </param>
        public void SetCalStandardModelInterpData(string type_port,DoubleComplexVector dcv)
        {
            try
            {
                // type_port must already be a key of m_ModelHashTable. This method fills in data
                // for an existing model and never adds one.
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel calStd = (CalStandardModel) m_ModelHashTable[type_port];
                    calStd.CharacterizedData = true;

                    List<double> cfreq = null;
                    double cNP = 0;
                    // The data can come from two frequency sources. Without an S2P thru, dcv is
                    // read as lying on the characterization frequencies in ACParams and is
                    // resampled to NPoints through interp. With UseS2PThru set, the SolxParams
                    // frequency list is fetched only for the debug dump, and dcv is stored exactly
                    // as passed.
                    if (!UseS2PThru)
                    {
                        cfreq = channelAccessPoint.TrCalibrator.ACParams.Characterization.frequencies;
			            cNP = channelAccessPoint.TrCalibrator.ACParams.Characterization.numpoints;
                        // interp writes by index up to toDCV.Length, so this length sets how many
                        // points the stored model gets.
                        DoubleComplexVector toDCV = new DoubleComplexVector(NPoints);
                        writeStandard(type_port + "_in", dcv, cfreq);
                        interp(cfreq, dcv, toDCV);
                        writeStandard(type_port + "_interp", toDCV);
                        calStd.DataIn("MODEL", toDCV);
                    }
                    else
                    {
                        // The ref calls replace the null cfreq and the zero cNP with values held
                        // by SolxParams.
                        channelAccessPoint.TrCalibrator.SolxParams.GetFrequencyList(ref cfreq);
                        channelAccessPoint.TrCalibrator.SolxParams.GetNumPoints(ref cNP);
                        writeStandard(type_port + "_in", dcv, cfreq);
                        calStd.DataIn("MODEL", dcv);
                    }
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
             }
            catch
            {
                // As in the S1P setter, an unknown name and any failure inside interp both end as
                // this single exception.
                throw new CalException ("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }

         /// <summary>
        ///  Super routine to send characterized standard off to interpolation routines
        /// </summary>
        /// <param name="type_port">Name of the standard to be saved</param>
        /// <param name="fcv">vector of data to be interpolated </param>
        /// <param name="cfreq">frequnecies corresponding to the data in fcv</param>
        public void SetCalStandardModelInterpData(string type_port, List<FloatComplex> fcv, List<double> cfreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel calStd = (CalStandardModel)m_ModelHashTable[type_port];
                    calStd.CharacterizedData = true;
                    // Single-precision samples are widened to double so this overload can use the
                    // same interp path as the vector overload. cfreq must run parallel to fcv, one
                    // frequency per sample.
                    DoubleComplexVector dcv = new DoubleComplexVector(fcv.Count);
                    for (int ix = 0; ix < fcv.Count; ix++)
                        dcv[ix] = (DoubleComplex)fcv[ix];

                    // The output length comes from NPoints, so the stored model matches the
                    // calibration grid no matter how many characterization points arrive.
                    DoubleComplexVector toDCV = new DoubleComplexVector(NPoints);
                    writeStandard(type_port + "_in", dcv, cfreq);
                    interp(cfreq, dcv, toDCV);
                    writeStandard(type_port + "_interp", toDCV);
                    calStd.DataIn("MODEL", toDCV);
                }
                else
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
            }
            catch
            {
                // An unknown name and any failure during the copy or the resampling both reach the
                // caller as this exception.
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }


        /// <summary>
        /// Binary search to find out if the data to be interplated covers the frequency range supplied
        /// </summary>
        /// <param name="thisFreq">Single frequency to see if range covers</param>
        /// <param name="fromFreq">List of available charaterized standard frequencies</param>
        /// <param name="indx1">Index of lower boundary for interpolation that contains the thisFreq</param>
        private static void findFreqBinarySearch(double thisFreq, List<double> fromFreq, out int indx1)
        {
            // fromFreq must be sorted in ascending order and hold at least two entries. An empty
            // list throws at fromFreq[0], and a single entry can give -1. For a frequency inside
            // the range, the result is the segment start, where fromFreq[indx1] <= thisFreq <
            // fromFreq[indx1 + 1].
            int l = fromFreq.Count;
            indx1 = 0;
            int lower = 0;
            int upper = l - 1;
            int mid = 0;
            // At or below the first frequency the first segment is chosen, and at or above the
            // last frequency the last segment is chosen. Callers then extend those end segments
            // linearly instead of indexing past the list.
            if (thisFreq <= fromFreq[0])
            {
                indx1 = 0;
                return;
            }
            else if (thisFreq >= fromFreq[l - 1])
            {

                indx1 = l - 2;
                return;
            }

            // The loop keeps fromFreq[lower] <= thisFreq < fromFreq[upper] and halves the gap
            // until the two indices are adjacent, so indx1 ends equal to lower. For example, with
            // [1,2,3,4,5] and 2.5, mid 2 holds 3, which is greater than 2.5, so upper becomes 2.
            // Then mid 1 holds 2, which is at most 2.5, so lower and indx1 become 1.
            while (lower < upper - 1)
            {
                mid = (lower + upper) / 2;
                if (fromFreq[mid] <= thisFreq)
                {
                    lower = mid;
                    indx1 = lower;
                }
                else
                {
                    indx1 = mid - 1;
                    upper = mid;

                }                
            }
            // The clamp keeps indx1 + 1 a valid index, so the pair of samples read by the caller
            // always exists.
            if (indx1 >= l - 1)
                indx1 = l - 2;
        }

        /// <summary>
        /// Loop to get all three component vector for an S1P and send off values to be unwrapped and interpolated to the 
        /// frequency specified by the current calibration.  Only S1P interpolation/extrapolation of
        /// Power, and phase
        /// </summary>
        /// <param name="fromData">Data being interpolated from</param>
        /// <param name="fromFreq">Frequencies being interpolated from</param>
        /// <param name="toData">Data being interpolated to</param>
        protected void interp_extrap_S1P(List<double> fromFreq, List<FloatComplex> fromData,  List<FloatComplex> toData)
        {
            try
            {
                // The number of output points comes from NPoints, and the target frequencies come
                // from the Freq field, which must hold at least NPoints entries. Nothing is taken
                // from toData.
                int toLen = NPoints;
                int fromLen = fromFreq.Count;

                // temp_fff is a class field shared with interp. Each call replaces it, and
                // afterwards it holds the source frequencies of the most recent call.
                temp_fff = new List<double>(fromLen);  
                temp_fff.Clear();
                double thisFreq;
                List<double> tempPwr = new List<double>();
                List<double> tempAng = new List<double>();
                List<double> tempAngUnwrap = null;
                for (int xx = 0; xx < fromLen; xx++)
                {
                    temp_fff.Add(fromFreq[xx]);
                    tempPwr.Add(NMathFunctions.Abs(fromData[xx]));
                    tempAng.Add(NMathFunctions.Arg(fromData[xx]));
                }

                // Magnitude is interpolated as is, while phase is interpolated only after passing
                // through unwrap. The unwrapped list must stay parallel to fromFreq for the
                // indices below to match.
                tempAngUnwrap = unwrap(tempAng);
                int indx1;
                double thisPwr=0,thisAng;
                for (int yy = 0; yy < toLen; yy++)
                {
                    thisFreq = Freq[yy];
                    // The search runs on fromFreq, and temp_fff is a copy of it in the same order,
                    // so indx1 and indx1 + 1 point at the same samples in all three lists.
                    findFreqBinarySearch(thisFreq,fromFreq,out indx1);
                    double tempF1 = temp_fff[indx1];
                    double tempF2 = temp_fff[indx1 + 1];
                    double tempP1 = tempPwr[indx1];
                    double tempP2 = tempPwr[indx1 + 1];
                    double tempA1 = tempAngUnwrap[indx1];
                    double tempA2 = tempAngUnwrap[indx1 + 1];

                    double df = tempF2 - tempF1;
                    double dp = tempP2 - tempP1;
                    double da = tempA2 - tempA1;
                    try
                    {
                        // The line is anchored at the right end of the segment. For example,
                        // magnitudes 0.5 at 1e9 and 0.7 at 2e9 give a slope of 2e-10, so 1.5e9
                        // maps to 0.7 - 0.5e9 * 2e-10 = 0.6. Beyond the data, 3e9 falls on the
                        // last segment and maps to 0.9.
                        double slope = dp / df;                            
                        thisPwr = tempP2 + (thisFreq - tempF2) * slope;
                    }
                    catch
                    {
                        thisPwr = tempP1;
                    }
                    try
                    {
                        double slope = da / df;
                        thisAng = tempA2 + (thisFreq - tempF2) * slope;
                    }
                    catch
                    {
                        thisAng = tempA1;
                    }

                    // Each result is appended, so a list passed in with entries keeps them, and
                    // the new points follow. Magnitude and phase are narrowed to float before the
                    // complex value is rebuilt.
                    toData.Add(FloatComplex.FromPolar((float)thisPwr, (float)thisAng));
                   
                }
            }
            catch
            {
                // Any failure, such as a Freq shorter than NPoints or fewer than two source
                // points, is reported as this CalException.
                throw new CalException("Autocal Characterization Interpolation Failed");
            }
        }

        

        /// <summary>
        /// Loop to get all three component vector and send off values to be unwrapped and interpolated to the 
        /// frequency specified by the current calibration.  Interpolation of
        /// Power, and phase
        /// </summary>
        /// <param name="fromFreq">Frequencies being interpolated from</param>
        /// <param name="fromDCV">Data being interpolated from</param>
        /// <param name="toDCV">Data being interpolated to</param>
        protected void interp(List<double> fromFreq, DoubleComplexVector fromDCV, DoubleComplexVector toDCV)
        {
            try
            {
                // toDCV.Length sets the number of output points. Freq and ifreqbinTS must each
                // have at least that many entries.
                int toLen = toDCV.Length;
                double thisFreq;
                List<DoubleComplex>  temp_dcv = new List<DoubleComplex>();
                temp_fff = new List<double>(fromFreq.Count);  
                temp_fff.Clear();

                List<double> tempPwr = new List<double>();
                List<double> tempAng = new List<double>();
                List<double> tempAngUnwrap = null;
                // Samples outside [AC_Fudge_Low, AC_Fudge_Hi] are always kept. Samples inside the
                // band are kept unless calMethod is XSOLT and AC_Interp_Check is set. In that case
                // the band is dropped, and the neighbours on either side become one segment that
                // spans it.
                for (int xx = 0; xx < fromDCV.Length; xx++)
                {
                    if (fromFreq[xx] >= AC_Fudge_Low && fromFreq[xx] <= AC_Fudge_Hi)
                    {
                        if (!(calMethod == MTEnum.CalMethod.XSOLT && AC_Interp_Check))
                        {
                            temp_dcv.Add(fromDCV[xx]);
                            temp_fff.Add(fromFreq[xx]);
                            tempPwr.Add(NMathFunctions.Abs(fromDCV[xx]));
                            tempAng.Add(NMathFunctions.Arg(fromDCV[xx]));        
                        }
                    }
                    else
                    {
                        temp_dcv.Add(fromDCV[xx]);
                        temp_fff.Add(fromFreq[xx]);
                        tempPwr.Add(NMathFunctions.Abs(fromDCV[xx]));
                        tempAng.Add(NMathFunctions.Arg(fromDCV[xx]));
                    }
                }
                // Only the kept samples are unwrapped, so the phase of dropped points has no
                // influence on the result.
                tempAngUnwrap = unwrap(tempAng);
                // xmat holds only the frequency column. The least-squares call adds the constant
                // term, so each fit is a line a + b * f.
                DoubleMatrix xmat = new DoubleMatrix(2, 1);
                DoubleVector yvec = new DoubleVector(2); 
                int indx1;            
                double thisPwr, tempb, tempm, thisAng;
                for (int yy = 0; yy < toLen; yy++)
                {
                    thisFreq = Freq[yy];
                    // The segment index is read from the precomputed ifreqbinTS rather than found
                    // with findFreqBinarySearch. It is used to index temp_fff, which holds only
                    // the samples kept by the filter above, so each entry must lie between 0 and
                    // the kept count minus 2.
                    indx1 = ifreqbinTS[yy];
                    xmat[0, 0] = temp_fff[indx1];
                    xmat[1, 0] = temp_fff[indx1 + 1];
                    yvec[0] = tempPwr[indx1];
                    yvec[1] = tempPwr[indx1 + 1];
                    // With the intercept option, X[0] is the intercept and X[1] the slope, and
                    // with two points the line passes exactly through both. For example, (1e9,
                    // 0.5) and (2e9, 0.7) give an intercept of 0.3 and a slope of 2e-10, so 1.5e9
                    // maps to 0.6.
                    DoubleLeastSquares res = new DoubleLeastSquares(xmat, yvec, true);
                    tempb = res.X[0];
                    tempm = res.X[1];
                    thisPwr = tempm * thisFreq + tempb;

                    // The same frequency pair in xmat is reused to fit the unwrapped phase across
                    // the same segment.
                    yvec[0]   = tempAngUnwrap[indx1];
                    yvec[1]   = tempAngUnwrap[indx1 + 1];
                    res = new DoubleLeastSquares(xmat, yvec, true);
                    tempb     = res.X[0];
                    tempm     = res.X[1];
                    thisAng   = tempm * thisFreq + tempb;
                    // Magnitude and phase from the two fits are rebuilt into a complex value in
                    // double precision, written by index.
                    toDCV[yy] = DoubleComplex.FromPolar(thisPwr, thisAng);
                }
                // A full garbage collection runs, and the call waits for finalizers after the loop
                // has created two least-squares objects per output point. This adds its pause to
                // every call.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            {
                // Any failure here, such as an out-of-range index from ifreqbinTS, surfaces as
                // this CalException.
                throw new CalException( "Autocal Characterization Interpolation Failed");
            }
         }

        /// <summary>
        /// Resamples with natural cubic splines through all the source points instead of
        /// per-segment lines. fromFreq must be in ascending order and run parallel to fromDCV, and
        /// toFreq must be at least as long as toDCV. There is no try/catch, so NMath and index
        /// exceptions reach the caller unchanged.
        /// </summary>
        public void interpSpline(double[] fromFreq, double[] toFreq, DoubleComplexVector fromDCV, DoubleComplexVector toDCV)     
        {
           
            int toLen = toDCV.Length;
            double thisPwr, thisAng,thisFreq;
            DoubleVector tempPwr = NMathFunctions.Abs(fromDCV);
            DoubleVector tempAngUnwrap, tempAng = NMathFunctions.Arg(fromDCV);
            // The unwrap tolerance here is 0.2. The list overload uses 0.1, and the last overload
            // takes it from the caller.
            unwrap_dj(tempAng, out tempAngUnwrap,0.2);
            DoubleVector xx = new DoubleVector(fromFreq);
            // Magnitude and unwrapped phase each get their own spline over the same frequency
            // vector, and both are evaluated at each target frequency.
            NaturalCubicSpline fpow = new NaturalCubicSpline(xx, tempPwr);
            NaturalCubicSpline fang = new NaturalCubicSpline(xx, tempAngUnwrap);
            for (int yy = 0; yy < toLen; yy++)
            {
                thisFreq = toFreq[yy];
                thisPwr = fpow.Evaluate(thisFreq);
                thisAng = fang.Evaluate(thisFreq);
                toDCV[yy] = DoubleComplex.FromPolar(thisPwr, thisAng);
            }

        }

        /// <summary>
        /// toDCV is written by index, not appended to. It must already hold as many entries as
        /// points are wanted, and its Count sets the output size. toFreq must be at least that
        /// long.
        /// </summary>
        public void interpSpline(List<double> fromFreqL, List<double> toFreq, List<FloatComplex> fromDCVL, List<FloatComplex>  toDCV)
        {
            
           
            // The lists are copied into NMath vectors, and the float samples are widened to double
            // for the spline fits.
            DoubleVector fromFreq = new DoubleVector(fromFreqL.ToArray());
            DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);
            for(int xx=0;xx<fromDCVL.Count;xx++)
                fromDCV[xx] = (DoubleComplex)fromDCVL[xx];


            int toLen = toDCV.Count;
            double thisPwr, thisAng, thisFreq;
            DoubleVector tempPwr = NMathFunctions.Abs(fromDCV);
            DoubleVector tempAngUnwrap, tempAng = NMathFunctions.Arg(fromDCV);
            unwrap_dj(tempAng, out tempAngUnwrap,0.1);
            NaturalCubicSpline fpow = new NaturalCubicSpline(fromFreq, tempPwr);
            NaturalCubicSpline fang = new NaturalCubicSpline(fromFreq, tempAngUnwrap);
            for (int yy = 0; yy < toLen; yy++)
            {
                thisFreq = toFreq[yy];
                thisPwr = fpow.Evaluate(thisFreq);
                thisAng = fang.Evaluate(thisFreq);
                // Convert.ToSingle narrows the spline results back to float before the complex
                // value is rebuilt.
                toDCV[yy] = FloatComplex.FromPolar(Convert.ToSingle(thisPwr), Convert.ToSingle(thisAng));
            }
        }

        /// <summary>
        /// Same spline resampling as the list overload, with the unwrap tolerance supplied by the
        /// caller. Any exception is wrapped in a CalException.
        /// </summary>
        public void interpSpline(List<double> fromFreqL, List<double> toFreq, List<FloatComplex> fromDCVL, List<FloatComplex> toDCV,
            double tolerance)
        {
            try
            {
                // Conversion to double vectors happens inside the try, so a bad input list is also
                // reported through the CalException below.
                DoubleVector fromFreq = new DoubleVector(fromFreqL.ToArray());
                DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);
                for (int xx = 0; xx < fromDCVL.Count; xx++)
                    fromDCV[xx] = (DoubleComplex)fromDCVL[xx];


                // As in the other list overload, toDCV must already contain its entries, because
                // results replace them by index.
                int toLen = toDCV.Count;
                double thisPwr, thisAng, thisFreq;
                DoubleVector tempPwr = NMathFunctions.Abs(fromDCV);
                DoubleVector tempAngUnwrap, tempAng = NMathFunctions.Arg(fromDCV);
                unwrap_dj(tempAng, out tempAngUnwrap, tolerance);
                NaturalCubicSpline fpow = new NaturalCubicSpline(fromFreq, tempPwr);
                NaturalCubicSpline fang = new NaturalCubicSpline(fromFreq, tempAngUnwrap);
                for (int yy = 0; yy < toLen; yy++)
                {
                    thisFreq = toFreq[yy];
                    thisPwr = fpow.Evaluate(thisFreq);
                    thisAng = fang.Evaluate(thisFreq);
                    toDCV[yy] = FloatComplex.FromPolar(Convert.ToSingle(thisPwr), Convert.ToSingle(thisAng));
                }
            }
            catch
            {
                // Every failure, whether from the spline construction, the unwrap step or an index
                // outside toFreq, reaches the caller as this single message.
                throw new CalException("BaseCal.interpspline: Problem");
            }
        }

    }
}
