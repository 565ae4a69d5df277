/*
 * Stores characterized calibration-standard data from the GUI, S1P files and S2P data in
 * m_ModelHashTable, and reads phase and gain models back out of it. Each entry is found by a short
 * string key, which private mapping methods build from the standard type, the port or port pair
 * and the S-parameter response. Each setter picks a mapping, then passes the key and data on to
 * SetCalStandardModelInterpData or SetCalStandardModelSxPData; the interp version marks the stored
 * CalStandardModel as characterized, resamples the data and loads it. The getters evaluate a
 * stored model at FreqAdj, and can recompute that adjustment first. Unknown keys raise
 * CalException, and the public setters wrap any failure in a CalException with their own message.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Return phase of standard at current frequency adjustment
        /// </summary>
        public FloatComplexVector GetCalPhaseModel(string type_port, bool callAdjustFreq)
        {
            // The key must already be in m_ModelHashTable. The lookup never adds one, so an
            // unregistered standard falls through to the exception below.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                // When callAdjustFreq is false, the model is evaluated at whatever FreqAdj the
                // last adjustment left behind. The result then depends on that earlier call.
                if (callAdjustFreq)
                {
                    AdjustFreqNow();
                }
                // The hashtable holds untyped values, so the cast assumes the entry is a
                // CalStandardModel. The result of PhaseOut(FreqAdj) is returned as it is.
                return ((CalStandardModel)m_ModelHashTable[type_port]).PhaseOut(FreqAdj);
            }

            throw new CalException("GetCalPhaseModel function does not know " + type_port);
        }


        /// <summary>
        /// Returns gain (in dB) of standard at current frequency adjustment
        /// </summary>
        public DoubleVector GetCalBetaModel(string type_port, bool callAdjustFreq)
        {
            // The same rule as the phase getter applies: only a registered key gets past this
            // check.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                if (callAdjustFreq)
                {
                    // This getter refreshes FreqAdj through AdjustFreqNowForLRX, not
                    // AdjustFreqNow. So when each getter is asked to refresh, the two can evaluate
                    // their models at different adjustments.
                    AdjustFreqNowForLRX();
                }

                // BetaOut reads the same FreqAdj field as the phase getter, so whichever
                // adjustment ran last applies.
                return ((CalStandardModel)m_ModelHashTable[type_port]).BetaOut(FreqAdj);
            }

            // An unknown key ends here instead of returning an empty vector, so the model has to
            // be registered before gain is asked for.
            throw new CalException("GetCalPhaseModel function does not know " + type_port);
        }

        /// <summary>
        /// Characterize a specific error term.
        /// </summary>
        /// <param name="type_port">Standard Model. e.g.) ED3, E34_NEW</param>
        /// <param name="dcv">Raw Data</param>
        public void SetCalStandardModelData(string type_port, DoubleComplexVector dcv)
        {
            // dcv goes into the model as given, with no resampling onto the sweep.
            // SetCalStandardModelInterpData, by contrast, interpolates first.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel csm = (CalStandardModel)m_ModelHashTable[type_port];

                // The flag is set before DataIn runs, so it is already true even if DataIn throws.
                csm.CharacterizedData = true;
                // Both setters that call DataIn in this file load the data under the same "MODEL"
                // tag.
                csm.DataIn("MODEL", dcv);
            }
            else
                throw new CalException("GetStandardModel function does not know " + type_port);

        }


        /// <summary>
        /// Loads characterization data measured at its own frequencies into the named model after
        /// passing it through interp. cfreq gives the frequency for each element of dcv, and interp
        /// writes into dcvnew. dcvnew is sized by NPoints, not by dcv, so the stored vector always
        /// has the current point count. For example, with NPoints of 401 and 201 input points, the
        /// model receives 401 values.
        /// </summary>
        public void SetCalStandardModelInterpData(string type_port, DoubleComplexVector dcv, List<double> cfreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel csm = (CalStandardModel)m_ModelHashTable[type_port];

                    // CharacterizedData is set before any of the work below. An exception while
                    // writing or interpolating still leaves the model flagged as characterized.
                    csm.CharacterizedData = true;
                    DoubleComplexVector dcvnew = new DoubleComplexVector(NPoints);
                    // The input and the interpolated vector both go to writeStandard, under the
                    // key with "_in" or "_interp" appended. For key "L1" that gives "L1_in" and
                    // "L1_interp".
                    writeStandard(type_port + "_in", dcv, cfreq);
                    interp(cfreq, dcv, dcvnew);
                    writeStandard(type_port + "_interp", dcvnew);

                    csm.DataIn("MODEL", dcvnew);
                }
                else
                {
                    // This exception is thrown inside the try block, so the catch below replaces
                    // it.
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
                }
            }
            catch
            {
                // This catch also takes the unknown-key CalException thrown above. Callers see
                // only this general message, and the earlier exception is not kept as an inner
                // exception.
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }


        /// <summary>
        /// Function to set Characterized Data from GUI.
        /// </summary>
        public void SetCharData(MTEnum.CalMeasurementType myStandard,
                                MTEnum.CalPort myPort, MTEnum.ResponseEnum myresp,
                                DoubleComplexVector dcv)
        {
            try
            {
                string type_port = null;

                // strStandard_LAC is used only for the LoadAdaptersRemovedPnAPnA_2PortSweep method
                // with a ThroughForS2P standard. It names thru pairs beyond ports 1 and 2 one by
                // one. For example, Calport1port3 with S12 gives "T13" there, where strStandard
                // would give "Txy".
                if (calMethod == MTEnum.CalMethod.LoadAdaptersRemovedPnAPnA_2PortSweep
                    && myStandard == MTEnum.CalMeasurementType.ThroughForS2P)
                {
                    type_port = strStandard_LAC(myStandard, myresp, myPort);
                }
                else
                {
                    type_port = strStandard(myStandard, myresp, myPort);
                }
                // The key goes on without a frequency list. Any failure in building the key or
                // storing the data becomes the CalException below.
                SetCalStandardModelInterpData(type_port, dcv);

            }

            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }




        /// <summary>
        /// Function to set Mix Characterized Data from GUI.
        /// </summary>
        public void SetCharData(MTEnum.CalMeasurementType myStandard,
                               MTEnum.CalPort myPort,
                               DoubleComplexVector dcv)
        {
            try
            {
                // The response is fixed at S11. strStandard looks at the response only in the
                // thru-style cases, so for Load, Short and Thru the key depends only on standard
                // and port. For ThroughForS2P it yields "T11" on Calport1port2 and "Txx" on any
                // other port.
                MTEnum.ResponseEnum lat = MTEnum.ResponseEnum.S11;

                string type_port = strStandard(myStandard, lat, myPort);

                SetCalStandardModelInterpData(type_port, dcv);

            }

            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }



        /// <summary>
        /// Function to set Characterized Data from GUI.
        /// </summary>
        public void SetCharData(MTEnum.CalMeasurementType myStandard,
                                MTEnum.CalPort myPort, MTEnum.ResponseEnum myresp,
                                List<FloatComplex> listcv, List<double> freq)
        {
            try
            {
                // This overload always uses strStandard, whatever the calibration method, and
                // passes the data on together with its frequency list.
                string type_port = strStandard(myStandard, myresp, myPort);

                SetCalStandardModelInterpData(type_port, listcv, freq);
            }

            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }




        /// <summary>
        /// Merge the S1P data
        /// </summary>
        public void SetS1PCharData(MTEnum.CalMeasurementType myStandard, 
                                   MTEnum.CalPort myPort,
                                   IS1PData s1pData)
        {
            try
            {
                // setupData_2 runs before the key is built and the data is stored, in both S1P
                // overloads.
                setupData_2();

                // An S1P file holds a single reflection term, so the response is fixed at S11 and
                // only the file's S11 data is passed on.
                MTEnum.ResponseEnum medium = MTEnum.ResponseEnum.S11;         

                string type_port = strStandard(myStandard, medium, myPort);

                SetCalStandardModelSxPData(type_port, s1pData.S11, s1pData.FreqList);
            }
            catch
            {
                // A null s1pData, or any failure in setup, key building or storing, is reported
                // with this one message.
                throw new CalException("Invalid S1P File for Characterized Data");
            }

        }




        /// <summary>
        /// Merge the S1P data
        /// </summary>
        public void SetS1PCharData(MTEnum.StdType myStandard, MTEnum.CalPort myPort, IS1PData s1pData)
        {
            try
            {
                // Here the key does not come from strStandard. It is the StdType name followed by
                // "Port" and the strPortConvert result. Both parts are kept in the strDevice and
                // strPort fields, which are assigned before setupData_2 runs.
                strDevice = myStandard.ToString();
                strPort = "Port" + strPortConvert(myPort);
                setupData_2();


                string s = strDevice + strPort;
                // The same string is built again here from the two fields, so the key matches what
                // the fields hold at this point.
                SetCalStandardModelSxPData(s, s1pData.S11, s1pData.FreqList);
            }
            catch
            {
                // Any failure, including one from setupData_2 or strPortConvert, is reported with
                // this general message.
                throw new CalException("SetS1PCharData function problem with Characterization Data");
            }
        }





        /// <summary>
        /// Merge the S2P data
        /// </summary>
        public void SetS2PCharData(MTEnum.CalPort myPort, MTEnum.ResponseEnum myresp, DoubleComplexVector dcv)
        {
            try
            {
                string Name = string.Empty;

                // The E42, ED4, E24 and E12 error models use the mixer thru names, which ignore
                // the port pair; all other models use names for each pair. For example, S21 on
                // Calport2port3 becomes "TYYP2" under E12 but "T32" otherwise.
                if (ErrorModel == MTEnum.CalType.E42 || ErrorModel == MTEnum.CalType.ED4 || ErrorModel == MTEnum.CalType.E24
                    || ErrorModel == MTEnum.CalType.E12)
                {
                    Name = StrStandardForMixerS2PThru(myresp, myPort);
                }
                else
                {
                    Name = StrStandardForS2PThru(myresp,myPort);
                }

                List<FloatComplex> fcv;
                // The frequencies come from the calibrator's sweep, not from dcv, so each value of
                // dcv is paired with the sweep's own frequency list.
                List<double> freqs = GetFloatComplexFileData(dcv, out fcv);

                SetCalStandardModelSxPData(Name, fcv, freqs);
            }
            catch
            {
                // Failures while naming, converting or storing are all reported as an invalid S2P
                // file, whatever their cause.
                throw new CalException("Invalid S2P File for Characterized Data");
            }

        }


        /// <summary>
        /// Gets a DoubleComplexVector formatted from a DataSet Info and converts it into a FloatComplex format
        /// </summary>
        public List<double> GetFloatComplexFileData(DoubleComplexVector dcv, out List<FloatComplex> fcv)
        {

            int freqSize = 0;

            List<double> freqList = null;
            // The frequency list and the point count are both read from
            // channelAccessPoint.TrCalibrator, so they describe the calibrator's sweep at the time
            // of the call.
            channelAccessPoint.TrCalibrator.GetFrequencyList(out freqList);

            // freqSize only sets the starting capacity of fcv; the loop runs over dcv.Length. A
            // dcv shorter or longer than the sweep yields a list of its own length, and an empty
            // dcv yields an empty list.
            channelAccessPoint.TrCalibrator.GetNumPoints(out freqSize);
            fcv = new List<FloatComplex>(freqSize);

            for (int i = 0; i < dcv.Length; i++)
            {
                // Each component is narrowed from double to float, so it keeps only about seven
                // significant digits.
                fcv.Add(new FloatComplex((float)dcv[i].Real, (float)dcv[i].Imag));
            }

            return freqList;
        }

        #region CronMedOct2007  


        //这是对不同枚举之间的转换，用以生成不同的标准件

        private string strStandard(MTEnum.CalMeasurementType myStandard, MTEnum.ResponseEnum myresp, MTEnum.CalPort myPort)
        {
            // f starts empty. A standard with no case below, or a response other than S11, S12,
            // S21 or S22 in the thru branches, leaves it empty.
            string f = "";

            switch (myStandard)
            {
                case MTEnum.CalMeasurementType.Load:   //负载
                    // One-port standards take the port number as a suffix. Any port that is not
                    // one of the four single-port values, including a pair such as Calport1port2,
                    // falls back to port 1. For example, Load on CalPort3port3 gives "L3", and on
                    // Calport1port2 gives "L1".
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "L1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "L2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "L3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "L4";
                    else
                        f = "L1";
                    break;
                // The multi-port load and short variants repeat the letter, LL for the 2-port and
                // LLL for the 3-port form, with the same port suffix and port-1 fallback. For
                // example, xShort3port on Calport2port2 gives "SSS2".
                case MTEnum.CalMeasurementType.xLoad2port:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "LL1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "LL2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "LL3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "LL4";
                    else
                        f = "LL1";
                    break;
                case MTEnum.CalMeasurementType.xLoad3port:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "LLL1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "LLL2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "LLL3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "LLL4";
                    else
                        f = "LLL1";
                    break;
                // The one-port Thru standard uses the letter O with the port suffix and the same
                // port-1 fallback as the load.
                case MTEnum.CalMeasurementType.Thru:    //直通
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "O1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "O2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "O3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "O4";
                    else
                        f = "O1";
                    break;
                case MTEnum.CalMeasurementType.Short:   //短路
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "S1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "S2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "S3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "S4";
                    else
                        f = "S1";
                    break;
                case MTEnum.CalMeasurementType.xShort2port:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "SS1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "SS2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "SS3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "SS4";
                    else
                        f = "SS1";
                    break;
                case MTEnum.CalMeasurementType.xShort3port:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "SSS1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "SSS2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "SSS3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "SSS4";
                    else
                        f = "SSS1";
                    break;
                case MTEnum.CalMeasurementType.ThroughForS2P:   //直通for二端
                    // Only Calport1port2 gets numbered names built from the response digits. Every
                    // other port value shares generic names in which the response indices become x
                    // and y; for example, S21 gives "Tyx".
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "Txx";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "Txy";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "Tyx";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "Tyy";
                    }
                    break;
                // The delay-match, Direct, ADK and ASSUR thrus follow the same pattern with the
                // prefixes TL, TLL, TLLL and ASSUR, so their keys differ only by prefix. For
                // example, Direct on Calport1port2 with S12 gives "TLL12".
                case MTEnum.CalMeasurementType.ThroughDelayMatch:   //delay match thru 
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TL11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TL12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TL21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TLxx";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TLxy";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TLyx";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.Direct:
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TLL11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TLL12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TLL21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TLL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TLLxx";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TLLxy";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TLLyx";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TLLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.ThroughADK:    //ADK thru
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TLLL11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TLLL12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TLLL21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TLLL22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "TLLLxx";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "TLLLxy";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "TLLLyx";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "TLLLyy";
                    }
                    break;
                case MTEnum.CalMeasurementType.Assur:    //ASSUR
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "ASSUR11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "ASSUR12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "ASSUR21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "ASSUR22";
                    }
                    else
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "ASSURxx";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "ASSURxy";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "ASSURyx";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "ASSURyy";
                    }
                    break;
                // DelayMatch is listed but sets nothing, so it returns an empty key like any
                // standard without a case.
                case MTEnum.CalMeasurementType.DelayMatch:
                    break;
            }
            return f;
        }






        /// <summary>
        /// Names thru data for each of the six pairs of four ports. Transmission terms use the two
        /// port digits in the response's order, and reflection terms add the reflecting port again.
        /// For example, Calport2port4 gives "T24" for S12, "T42" for S21, "T2422" for S11 and
        /// "T2444" for S22. The port 1-2 pair breaks the pattern with "T11" and "T22" for
        /// reflections. A port value outside the six pairs returns an empty string.
        /// </summary>
        private string StrStandardForS2PThru(MTEnum.ResponseEnum myresp, MTEnum.CalPort myPort)
        {
            string f = "";


            if (myPort == MTEnum.CalPort.Calport1port2)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T11";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T12";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T21";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T22";
            }
            else if (myPort == MTEnum.CalPort.Calport1port3)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T1311";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T13";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T31";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T1333";
            }
            else if (myPort == MTEnum.CalPort.Calport1port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T1411";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T14";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T41";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T1444";
            }
            else if (myPort == MTEnum.CalPort.Calport2port3)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T2322";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T23";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T32";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T2333";
            }
            else if (myPort == MTEnum.CalPort.Calport2port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T2422";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T24";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T42";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T2444";
            }
            else if (myPort == MTEnum.CalPort.CalPort3port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "T3433";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "T34";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "T43";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "T3444";
            }

            return f;
        }






        /// <summary>
        /// Returns one of four fixed keys chosen only by response: S11 gives "TXXP1", S22 "TXXP2",
        /// S12 "TYYP1" and S21 "TYYP2". The port pair decides only whether a key is returned at
        /// all. Each of the six pairs gives the same result, so data for different pairs under a
        /// mixer error model is stored under the same key, and any other port value returns an
        /// empty string.
        /// </summary>
        private string StrStandardForMixerS2PThru(MTEnum.ResponseEnum myresp, MTEnum.CalPort myPort)
        {
            string f = "";

            if (myPort == MTEnum.CalPort.Calport1port2)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }
            else if (myPort == MTEnum.CalPort.Calport1port3)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }
            else if (myPort == MTEnum.CalPort.Calport1port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }
            else if (myPort == MTEnum.CalPort.Calport2port3)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }
            else if (myPort == MTEnum.CalPort.Calport2port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }
            else if (myPort == MTEnum.CalPort.CalPort3port4)
            {
                if (myresp == MTEnum.ResponseEnum.S11)
                    f = "TXXP1";
                else if (myresp == MTEnum.ResponseEnum.S22)
                    f = "TXXP2";
                else if (myresp == MTEnum.ResponseEnum.S12)
                    f = "TYYP1";
                else if (myresp == MTEnum.ResponseEnum.S21)
                    f = "TYYP2";
            }

            return f;
        }









        /// <summary>
        /// Within this file, SetCharData calls this only for LoadAdaptersRemovedPnAPnA_2PortSweep
        /// with a ThroughForS2P standard. Load, Thru and Short map as in strStandard, and
        /// ThroughForS2P maps exactly as StrStandardForS2PThru does. The multi-port x variants and
        /// the other thru kinds have no case here and return an empty string.
        /// </summary>
        private string strStandard_LAC(MTEnum.CalMeasurementType myStandard, MTEnum.ResponseEnum myresp, MTEnum.CalPort myPort)
        {
            string f = "";

            switch (myStandard)
            {
                case MTEnum.CalMeasurementType.Load:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "L1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "L2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "L3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "L4";
                    else
                        f = "L1";
                    break;
                case MTEnum.CalMeasurementType.Thru:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "O1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "O2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "O3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "O4";
                    else
                        f = "O1";
                    break;
                case MTEnum.CalMeasurementType.Short:
                    if (myPort == MTEnum.CalPort.Calport1port1)
                        f = "S1";
                    else if (myPort == MTEnum.CalPort.Calport2port2)
                        f = "S2";
                    else if (myPort == MTEnum.CalPort.CalPort3port3)
                        f = "S3";
                    else if (myPort == MTEnum.CalPort.CalPort4port4)
                        f = "S4";
                    else
                        f = "S1";
                    break;
                // Unlike strStandard, each of the six port pairs gets its own names, so
                // Calport2port3 with S11 gives "T2322" instead of "Txx".
                case MTEnum.CalMeasurementType.ThroughForS2P:
                    if (myPort == MTEnum.CalPort.Calport1port2)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T11";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T12";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T21";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T22";
                    }
                    else if (myPort == MTEnum.CalPort.Calport1port3)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T1311";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T13";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T31";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T1333";
                    }
                    else if (myPort == MTEnum.CalPort.Calport1port4)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T1411";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T14";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T41";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T1444";
                    }
                    else if (myPort == MTEnum.CalPort.Calport2port3)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T2322";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T23";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T32";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T2333";

                    }
                    else if (myPort == MTEnum.CalPort.Calport2port4)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T2422";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T24";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T42";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T2444";
                    }
                    else if (myPort == MTEnum.CalPort.CalPort3port4)
                    {
                        if (myresp == MTEnum.ResponseEnum.S11)
                            f = "T3433";
                        else if (myresp == MTEnum.ResponseEnum.S12)
                            f = "T34";
                        else if (myresp == MTEnum.ResponseEnum.S21)
                            f = "T43";
                        else if (myresp == MTEnum.ResponseEnum.S22)
                            f = "T3444";
                    }

                    break;
            }
            return f;
        }
        #endregion // CronMedOct2007

    }
}
