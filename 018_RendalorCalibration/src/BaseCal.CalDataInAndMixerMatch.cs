/*
 * Moves calibration coefficients and measured standards into the cal class's stores, each under a
 * string label passed to DataIn and, for most standards, also to writeStandard. Error-term
 * coefficients are copied from the coefficient table of channelAccessPoint. Measured standards
 * arrive either as an IRatioData buffer list or from the state prepared by PerformCalDataInInit.
 * They are first placed in the shared S-parameter fields (S11r, S12r and so on), which the
 * label-selection switches then read. When the measured port equals the frequency-list port, the
 * mixer-match entry points hand off to the plain CalDataIn overloads. Otherwise they pick
 * mixer-specific labels and may register a port frequency list and clear UseTrueThru.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        // string representation of calibration port

        private string strPortConvert(MTEnum.CalPort myPort)
        {
            // Maps a cal port to its text form. The starting value "1" is also the result for any
            // port the switch does not list, so an unknown port gives the same string as Port1.
            string strPort = "1";

            switch (myPort)
            {
            case MTEnum.CalPort.Port1:
                strPort = "1";
                break;

            case MTEnum.CalPort.Port2:
                strPort = "2";
                break;

            case MTEnum.CalPort.Port3:
                strPort = "3";
                break;

            case MTEnum.CalPort.Port4:
                strPort = "4";
                break;

            // Combined ports map to two-digit strings: ED3 gives "12", ET31 "13", ET32 "14", EX23
            // "23", ED4 "24" and EX14 "34".
            case MTEnum.CalPort.ED3:       // forward thru
                strPort = "12";
                break;

            case MTEnum.CalPort.ET31:
                strPort = "13";
                break;

            case MTEnum.CalPort.ET32:
                strPort = "14";
                break;

            case MTEnum.CalPort.EX23:
                strPort = "23";
                break;

            case MTEnum.CalPort.ED4:
                strPort = "24";
                break;

            case MTEnum.CalPort.EX14:
                strPort = "34";
                break;

            // Redundant with the initial value but keeps the fallback explicit: any port not
            // listed above yields "1".
            default:
                strPort = "1";
                break;
            }

            return strPort;
        }

        // methods

        /// <summary>
        /// Loads a cal coefficient from the ChannelAccessPoint object into the
        /// cal class data structures.  NPoints must be set properly for this
        /// to work. <br/>The cal port should also be set before calling this
        /// function.  <see cref="CalPort"/>
        /// </summary>
        /// <param name="myTerm">The error term to load.
        /// <see cref="AC_MiddleTierPublic.MTEnum.ErrorTerms"/></param>

        public void CalDataIn(MTEnum.ErrorTerms myTerm)
        {
            try
            {
                // The vector is sized from NPoints, so NPoints must not exceed the number of
                // values the table holds for this term. A shorter entry makes the indexer fail
                // inside the loop, and the catch below turns that into a CalException.
                FloatComplexVector localCapData = new FloatComplexVector(NPoints);

                for (int p = 0; p < NPoints; p++)
                {
                    // Copies point by point from the table entry for myTerm into the new local
                    // vector, so DataIn receives a FloatComplexVector built here rather than the
                    // table entry itself.
                    localCapData[p] = channelAccessPoint.RFCalCoefficientsTable[myTerm].DataValue[p];
                }

                // The label is the enum member's name, so each error term is stored under its own
                // name as written in MTEnum.ErrorTerms.
                string myLabel = myTerm.ToString();

                DataIn(myLabel, localCapData);
            }
            catch
            {
                // The bare catch discards the original exception, so a missing term, a null table
                // or an index past the data all surface as this same message.
                throw new CalException("BaseCal.CalDataIn: Problem passing in Cal Coefficient Data");
            }
        }

        /// <summary>
        /// Loads a a frequency list from an external source.  The external
        /// source could be derived from a call to <see cref="CalDataIn_MixerMatch(MTEnum.CalMeasurementType, MTEnum.CalPort, MTEnum.CalPort, List{IRatioData}, List{double}, List{double}, MTEnum.CalPort)"/>
        /// </summary>
        /// <param name="myPort">Port associated with frequency list</param>
        /// <param name="myFreq">Frequency List</param>

        public void CalFreqDataIn(MTEnum.CalPort myPort, List<double> myFreq)
        {
            try
            {
                // The label is "MixerFreq" followed by the number from getIntegerPort, e.g. Port2
                // gives "MixerFreq2". Combined ports such as ED3 fall back to 1 and so use the
                // same label as Port1, "MixerFreq1".
                NewFreqIn("MixerFreq" + getIntegerPort(myPort), myFreq);
            }

            catch
            {
                // Any failure inside NewFreqIn, including one caused by a null or unsuitable list,
                // is reported under this single message.
                throw new CalException("BaseCal.CalFreqDataIn: Problem passing in Cal Frequency Data");
            }
        }

        /// <summary>
        /// Only Port1 to Port4 get their own number. Every other port, including the combined ones,
        /// returns 1 from the initial value because no branch matches.
        /// </summary>
        private static int getIntegerPort(MTEnum.CalPort myPort)
        {
            int intVal = 1;

            if (myPort == MTEnum.CalPort.Port1)
            {
                intVal = 1;
            }

            else if (myPort == MTEnum.CalPort.Port2)
            {
                intVal = 2;
            }

            else if (myPort == MTEnum.CalPort.Port3)
            {
                intVal = 3;
            }

            else if (myPort == MTEnum.CalPort.Port4)
            {
                intVal = 4;
            }

            return intVal;
        }

        /// <summary>
        /// Performs a load of error coefficients from the list of ratio data
        /// in dataBuffers.
        /// </summary>
        /// <param name="myStandard">The type of standard measured.
        /// <see cref="AC_MiddleTierPublic.MTEnum.CalMeasurementType"/></param>
        /// <param name="myPort">The cal port for this measurement.</param>
        /// <param name="dataBuffers">A list of ratio data from the measurement.
        /// <see cref="AC_MiddleTierPublic.IRatioData"/></param>
        /// <param name="port1FreqList">The original frequency list for port 1</param>
        /// <param name="port2FreqList">The original frequency list for port 2</param>
        /// <param name="drivingPort">The port at which the RF signal was supplied.  This
        /// is generally going to be either the 0-based index of the port or else the
        /// port of the channel manager that is active.  <see cref="AC_MiddleTierPublic.ChannelManager.SweepingPort"/></param>
        /// <param name="freqListPort">The port of the channel manager that contains the
        /// current frequency list.  <see cref="AC_MiddleTierPublic.ChannelManager.Port"/></param>

        public void CalDataIn_MixerMatch(MTEnum.CalMeasurementType myStandard,
                                MTEnum.CalPort myPort, MTEnum.CalPort freqListPort,
                                List<IRatioData> dataBuffers,
                                List<double> port1FreqList, List<double> port2FreqList,
                                MTEnum.CalPort drivingPort)
        {
            try
            {
                // When the measured port is also the port whose frequency list is current, no
                // mixer handling is needed. The buffers go through the ordinary CalDataIn, which
                // assigns them by combined port and then loads the standard.
                if (myPort == freqListPort)
                {
                    CalDataIn(myStandard, myPort, dataBuffers);
                }

                else
                {
                    // first assign buffers to separate member data
                    CalDataInAssignBuffersMixerMatch(myStandard, myPort, dataBuffers);

                    // Labels are built from the standard's letters, the port digit and "X", e.g.
                    // Open on Port3 is "O3X". Each reflection standard reads the field of its own
                    // port: Port1 uses S11r, Port2 S22r, Port3 S33r, Port4 S44r. Any other port,
                    // or a standard not listed here, stores nothing and raises no error.
                    switch (myStandard)
                    {
                        case MTEnum.CalMeasurementType.Open:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("O1X", S11r);
                                writeStandard("O1X", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("O2X", S22r);
                                writeStandard("O2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                // With more than one buffer, the assignment step sets only S11r,
                                // S22r, S12r and S21r. In that case S33r here holds whatever
                                // setupData_2 or an earlier call left in it; with a single buffer
                                // it is that buffer.
                                DataIn("O3X", S33r);
                                writeStandard("O3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("O4X", S44r);
                                writeStandard("O4X", S44r);
                            }

                            break;
                        }

                        // Short uses the label letter "S", e.g. "S2X" for Port2, with the same
                        // port-to-field choice as Open.
                        case MTEnum.CalMeasurementType.Short:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("S1X", S11r);
                                writeStandard("S1X", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("S2X", S22r);
                                writeStandard("S2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("S3X", S33r);
                                writeStandard("S3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("S4X", S44r);
                                writeStandard("S4X", S44r);
                            }

                            break;
                        }

                        // PreciseShort doubles the letter to "SS", so "SS1X" is kept apart from
                        // the plain short label "S1X".
                        case MTEnum.CalMeasurementType.PreciseShort:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("SS1X", S11r);
                                writeStandard("SS1X", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("SS2X", S22r);
                                writeStandard("SS2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("SS3X", S33r);
                                writeStandard("SS3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("SS4X", S44r);
                                writeStandard("SS4X", S44r);
                            }

                            break;
                        }

                        // CrudeShort labels carry a triple "S". Unlike Open, Short, PreciseShort
                        // and Load, they are passed to DataIn only, with no writeStandard call.
                        case MTEnum.CalMeasurementType.CrudeShort:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("SSS1X", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("SSS2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("SSS3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("SSS4X", S44r);
                            }

                            break;
                        }

                        // Load uses "L" followed by the port digit and "X", e.g. "L4X". Its
                        // thru-family labels below add "SX" and a suffix, so the two sets do not
                        // collide.
                        case MTEnum.CalMeasurementType.Load:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1X", S11r);
                                writeStandard("L1X", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2X", S22r);
                                writeStandard("L2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3X", S33r);
                                writeStandard("L3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4X", S44r);
                                writeStandard("L4X", S44r);
                            }

                            break;
                        }

                        // The ED3 case acts only when myPort itself is the combined ED3 port. A
                        // single-port request of this type reaches the break with nothing stored.
                        case MTEnum.CalMeasurementType.ED3: // input measurement type = combined thru 
                        {
                            if (myPort == MTEnum.CalPort.ED3)  // combined thru
                            {
                                // EnhancedResponse_3 cal

                                if (drivingPort == freqListPort)
                                {
                                    // With the same driving and list port, the error model picks
                                    // the direction. For EX32, the Port1 frequency list is
                                    // registered as "MixerFreq1" before the Port1 reflection is
                                    // stored as "TXXP1". If ErrorModel is neither EX32 nor EX13,
                                    // this branch stores nothing.
                                    if (ErrorModel == MTEnum.CalType.EX32)
                                    {
                                        CalFreqDataIn(MTEnum.CalPort.Port1, port1FreqList);
                                        DataIn("TXXP1", S11r);
                                        writeStandard("TXXP1", S11r);

                                        // The second reflection, S22r, is stored as "TYYP1" only
                                        // when the mixer-match subset asks for true source match;
                                        // otherwise that label is not written here.
                                        if (ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                                        {
                                            DataIn("TYYP1", S22r);
                                            writeStandard("TYYP1", S22r);
                                        }

                                        // Buffer 2 is reread as the transmission term and stored
                                        // as "BX_1". The assignment step already sets S21r from
                                        // this buffer when there are several. With exactly one
                                        // buffer, index 2 throws here and the call ends in the
                                        // CalException below, so this path needs at least three
                                        // buffers.
                                        S21r = dataBuffers[2].DataBuffer;
                                        DataIn("BX_1", S21r);
                                        writeStandard("BX_1", S21r);
                                    }

                                    else if (ErrorModel == MTEnum.CalType.EX13)
                                    {
                                        // Mirrors the EX32 branch for the other direction: the
                                        // Port2 list goes to "MixerFreq2", S22r is stored as
                                        // "TXXP2", S11r optionally as "TYYP2", and buffer 2 goes
                                        // into S12r. Both directions write the transmission under
                                        // the same label, "BX_1".
                                        CalFreqDataIn(MTEnum.CalPort.Port2, port2FreqList);
                                        DataIn("TXXP2", S22r);
                                        writeStandard("TXXP2", S22r);

                                        if (ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                                        {
                                            DataIn("TYYP2", S11r);
                                            writeStandard("TYYP2", S11r);
                                        }

                                        S12r = dataBuffers[2].DataBuffer;
                                        DataIn("BX_1", S12r);
                                        writeStandard("BX_1", S12r);
                                    }
                                }

                                else
                                {
                                    // When the driving port differs from the list port, the
                                    // label's port digit follows freqListPort, but the stored
                                    // vector is S11r in both branches. A freqListPort of Port3 or
                                    // Port4 stores nothing, yet UseTrueThru is still cleared.
                                    if (freqListPort == MTEnum.CalPort.Port2)
                                    {
                                        CalFreqDataIn(MTEnum.CalPort.Port2, port2FreqList);
                                        DataIn("TXXP2", S11r);
                                        writeStandard("TXXP2", S11r);
                                    }

                                    else if (freqListPort == MTEnum.CalPort.Port1)
                                    {
                                        CalFreqDataIn(MTEnum.CalPort.Port1, port1FreqList);
                                        DataIn("TXXP1", S11r);
                                        writeStandard("TXXP1", S11r);
                                    }

                                    // UseTrueThru is cleared only on this differing-port path; the
                                    // matching-port path above leaves it unchanged.
                                    UseTrueThru = false;
                                }
                            }

                            break;
                        }

                        // Thru and cross-port standards share one label scheme: "L", the port
                        // digit, "SX" and a suffix number. The suffixes are Thru0 1, Thru4 2,
                        // Thru8 3, Mismatch 4, ET31 5 and ET32 6, e.g. Thru8 on Port2 gives
                        // "L2SX3". Ports 3 and 4 go to DataIn only, without writeStandard.
                        case MTEnum.CalMeasurementType.Thru0:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX1", S11r);
                                writeStandard("L1SX1", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX1", S22r);
                                writeStandard("L2SX1", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX1", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX1", S44r);
                            }

                            break;
                        }

                        // Suffix 2, e.g. "L1SX2" for Port1, read from that port's reflection
                        // field.
                        case MTEnum.CalMeasurementType.Thru4:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX2", S11r);
                                writeStandard("L1SX2", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX2", S22r);
                                writeStandard("L2SX2", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX2", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX2", S44r);
                            }

                            break;
                        }

                        // Suffix 3 for Thru8; Port3 and Port4 again skip writeStandard.
                        case MTEnum.CalMeasurementType.Thru8:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX3", S11r);
                                writeStandard("L1SX3", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX3", S22r);
                                writeStandard("L2SX3", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX3", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX3", S44r);
                            }

                            break;
                        }

                        // Suffix 4 for Mismatch, with the same port-to-field choice.
                        case MTEnum.CalMeasurementType.Mismatch:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX4", S11r);
                                writeStandard("L1SX4", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX4", S22r);
                                writeStandard("L2SX4", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX4", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX4", S44r);
                            }

                            break;
                        }

                        // Suffix 5. Here ET31 is a measurement type at a single port, not the
                        // combined ET31 port used by the buffer-assignment switch.
                        case MTEnum.CalMeasurementType.ET31:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX5", S11r);
                                writeStandard("L1SX5", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX5", S22r);
                                writeStandard("L2SX5", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX5", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX5", S44r);
                            }

                            break;
                        }

                        // Suffix 6, the last of the thru-family labels; any other measurement type
                        // falls out of the switch with nothing stored.
                        case MTEnum.CalMeasurementType.ET32:
                        {
                            if (myPort == MTEnum.CalPort.Port1)
                            {
                                DataIn("L1SX6", S11r);
                                writeStandard("L1SX6", S11r);
                            }

                            else if (myPort == MTEnum.CalPort.Port2)
                            {
                                DataIn("L2SX6", S22r);
                                writeStandard("L2SX6", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX6", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX6", S44r);
                            }

                            break;
                        }

                        // default - do nothing
                    }
                }
            }

            catch
            {
                // Any failure, including an index error from a short buffer list raised here or in
                // the assignment step, is reported with this one message.
                throw new CalException("BaseCal.CalDataIn_MixerMatch: Problem passing in data from channelAccessPoint");
            }
        }

        /// <summary>
        /// Performs a load of error coefficients from the list of ratio data
        /// in the channelAccessPoint member data.
        /// </summary>
        /// <param name="myStandard">The type of standard measured.
        /// <see cref="AC_MiddleTierPublic.MTEnum.CalMeasurementType"/></param>
        /// <param name="myPort">The cal port for this measurement.</param>
        /// <param name="freqListPort">The sweeping frequency list port.
        /// <see cref="AC_MiddleTierPublic.ChannelManager"/></param>

        public void CalDataIn_MixerMatch(MTEnum.CalMeasurementType myStandard, 
                                         MTEnum.CalPort myPort,
                                         MTEnum.CalPort freqListPort)
        {
            try
            {
                // Matching ports go to CalDataIn(standard, port), which runs PerformCalDataInInit
                // and then DataIn, so the mixer labels below are never used in that case.
                if (myPort == freqListPort)
                {
                    CalDataIn(myStandard, myPort);
                }

                else
                {
                    // Starts empty. LoadCurrFreqList replaces it with a new list rather than
                    // appending, so this instance only serves as the ref argument's starting
                    // value.
                    List<double> tmpFreqList = new List<double>();

                    // This overload receives no buffer list, so the initialisation has to run
                    // before the switch reads S11r to S44r. Unlike the buffer overload, nothing
                    // here assigns those fields directly.
                    PerformCalDataInInit();

                    // Aliases for Port1 and Port2. The Port3 and Port4 branches compare against
                    // the enum directly, and both forms test the same values.
                    MTEnum.CalPort port1Index = MTEnum.CalPort.Port1;
                    MTEnum.CalPort port2Index = MTEnum.CalPort.Port2;

                    switch (myStandard)
                    {
                        // Uses the same label table as the buffer overload: the standard's
                        // letters, the port digit and "X", with each port reading its own
                        // reflection field.
                        case MTEnum.CalMeasurementType.Open:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("O1X", S11r);
                                writeStandard("O1X", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("O2X", S22r);
                                writeStandard("O2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("O3X", S33r);
                                writeStandard("O3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("O4X", S44r);
                                writeStandard("O4X", S44r);
                            }

                            break;
                        }

                        // Short labels "S1X" to "S4X", each stored with both DataIn and
                        // writeStandard.
                        case MTEnum.CalMeasurementType.Short:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("S1X", S11r);
                                writeStandard("S1X", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("S2X", S22r);
                                writeStandard("S2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("S3X", S33r);
                                writeStandard("S3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("S4X", S44r);
                                writeStandard("S4X", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.PreciseShort:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("SS1X", S11r);
                                writeStandard("SS1X", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("SS2X", S22r);
                                writeStandard("SS2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("SS3X", S33r);
                                writeStandard("SS3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("SS4X", S44r);
                                writeStandard("SS4X", S44r);
                            }

                            break;
                        }

                        // CrudeShort again goes to DataIn only and skips writeStandard.
                        case MTEnum.CalMeasurementType.CrudeShort:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("SSS1X", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("SSS2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("SSS3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("SSS4X", S44r);
                            }

                            break;
                        }

                        // Load labels "L1X" to "L4X", all four ports also written through
                        // writeStandard.
                        case MTEnum.CalMeasurementType.Load:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1X", S11r);
                                writeStandard("L1X", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2X", S22r);
                                writeStandard("L2X", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3X", S33r);
                                writeStandard("L3X", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4X", S44r);
                                writeStandard("L4X", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.ED3: // assumed combined thru 
                        {
                            // Here the combined-thru test compares against the m_calPort field,
                            // not the fixed ED3 value the buffer overload uses. The cal port
                            // therefore has to be set beforehand for this case to store anything.
                            if (myPort == m_calPort)  // combined thru
                            {
                                if (freqListPort == port2Index)
                                {
                                    // The current sweeping list is copied and registered for Port2
                                    // as "MixerFreq2" before S11r is stored as "TXXP2". The Port1
                                    // branch mirrors this with "MixerFreq1" and "TXXP1".
                                    LoadCurrFreqList(ref tmpFreqList);
                                    CalFreqDataIn(port2Index, tmpFreqList);
                                    DataIn("TXXP2", S11r);
                                    writeStandard("TXXP2", S11r);
                                }

                                else if (freqListPort == port1Index)
                                {
                                    LoadCurrFreqList(ref tmpFreqList);
                                    CalFreqDataIn(port1Index, tmpFreqList);
                                    DataIn("TXXP1", S11r);
                                    writeStandard("TXXP1", S11r);
                                }

                                // Cleared whenever myPort matches m_calPort, even when
                                // freqListPort is Port3 or Port4 and neither branch stored
                                // anything.
                                UseTrueThru = false;
                            }

                            break;
                        }

                        // Uses the same "L", port, "SX", suffix scheme as the buffer overload,
                        // with Thru0 through ET32 numbered 1 to 6 and Ports 3 and 4 sent to DataIn
                        // only.
                        case MTEnum.CalMeasurementType.Thru0:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX1", S11r);
                                writeStandard("L1SX1", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX1", S22r);
                                writeStandard("L2SX1", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX1", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX1", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.Thru4:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX2", S11r);
                                writeStandard("L1SX2", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX2", S22r);
                                writeStandard("L2SX2", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX2", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX2", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.Thru8:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX3", S11r);
                                writeStandard("L1SX3", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX3", S22r);
                                writeStandard("L2SX3", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX3", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX3", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.Mismatch:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX4", S11r);
                                writeStandard("L1SX4", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX4", S22r);
                                writeStandard("L2SX4", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX4", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX4", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.ET31:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX5", S11r);
                                writeStandard("L1SX5", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX5", S22r);
                                writeStandard("L2SX5", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX5", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX5", S44r);
                            }

                            break;
                        }

                        case MTEnum.CalMeasurementType.ET32:
                        {
                            if (myPort == port1Index)
                            {
                                DataIn("L1SX6", S11r);
                                writeStandard("L1SX6", S11r);
                            }

                            else if (myPort == port2Index)
                            {
                                DataIn("L2SX6", S22r);
                                writeStandard("L2SX6", S22r);
                            }

                            else if (myPort == MTEnum.CalPort.Port3)
                            {
                                DataIn("L3SX6", S33r);
                            }

                            else if (myPort == MTEnum.CalPort.Port4)
                            {
                                DataIn("L4SX6", S44r);
                            }

                            break;
                        }

                        // default - do nothing
                    }
                }
            }

            catch
            {
                // Shares its message with the buffer overload, so the text alone does not show
                // which CalDataIn_MixerMatch failed.
                throw new CalException("BaseCal.CalDataIn_MixerMatch: Problem passing in data from channelAccessPoint");
            }
        }

        private void LoadCurrFreqList(ref List<double> myFreqList)
        {
            // The ref parameter lets the method swap in a new list object. The List<double>
            // constructor copies the current sweeping frequencies, so later changes to
            // SweepingFreqList do not alter this list.
            myFreqList = new List<double>(channelAccessPoint.SweepingFreqList);
        }

        /// <summary>
        /// Initializes the measurement data and loads the given standard
        /// for the given port.
        /// </summary>

        public void CalDataIn(MTEnum.CalMeasurementType myStandard, MTEnum.CalPort myPort)
        {
            try
            {
                // Order matters: initialisation prepares the measurement data that DataIn then
                // reads for this standard and port.
                PerformCalDataInInit();
                DataIn(myStandard, myPort);
            }
            
            catch
            {
                // Failures from either step, initialisation or loading, are reported under this
                // single message.
                throw new CalException("BaseCal.CalDataIn: Problem passing in data from channelAccessPoint");
            }
        }

        /// <summary>
        /// Assigns one or more of the data buffers in myStandard to the 
        /// member variables for s-parameter data based on the port of
        /// store.
        /// </summary>
        /// <param name="myStandard">The type of standard/measurement that 
        /// generated the data.  <see cref="AC_MiddleTierPublic.MTEnum.CalMeasurementType"/></param>
        /// <param name="myPort">The port where data is to be stored.</param>
        /// <param name="dataBuffers">List of data buffers - device measurement
        /// data.  <see cref="AC_MiddleTierPublic.IRatioData"/></param>

        public void CalDataIn(MTEnum.CalMeasurementType myStandard, MTEnum.CalPort myPort,
            List<IRatioData> dataBuffers)
        {
            try
            {
                // A single buffer is treated as a one-port measurement. The same DataBuffer goes
                // into all four reflection fields, so DataIn finds data whichever port it reads.
                if (dataBuffers.Count == 1)
                {
                    S11r = dataBuffers[0].DataBuffer;
                    S22r = dataBuffers[0].DataBuffer;
                    S33r = dataBuffers[0].DataBuffer;
                    S44r = dataBuffers[0].DataBuffer;
                }

                else if (dataBuffers.Count > 1)
                {
                    // With several buffers the order is: reflection at the first port, then Sij,
                    // then Sji, then reflection at the second port, for the pair the combined port
                    // names. ED3 covers ports 1 and 2, ET31 1 and 3, ET32 1 and 4, EX23 2 and 3,
                    // ED4 2 and 4, and EX14 3 and 4. Each pair needs at least four buffers, or an
                    // index error ends in CalException.
                    switch (myPort)
                    {
                        case MTEnum.CalPort.ED3:
                        {
                            S11r = dataBuffers[0].DataBuffer;
                            S12r = dataBuffers[1].DataBuffer;
                            S21r = dataBuffers[2].DataBuffer;
                            S22r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        case MTEnum.CalPort.ET31:
                        {
                            S11r = dataBuffers[0].DataBuffer;
                            S13r = dataBuffers[1].DataBuffer;
                            S31r = dataBuffers[2].DataBuffer;
                            S33r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        case MTEnum.CalPort.ET32:
                        {
                            S11r = dataBuffers[0].DataBuffer;
                            S14r = dataBuffers[1].DataBuffer;
                            S41r = dataBuffers[2].DataBuffer;
                            S44r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        case MTEnum.CalPort.EX23:
                        {
                            S22r = dataBuffers[0].DataBuffer;
                            S23r = dataBuffers[1].DataBuffer;
                            S32r = dataBuffers[2].DataBuffer;
                            S33r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        case MTEnum.CalPort.ED4:
                        {
                            S22r = dataBuffers[0].DataBuffer;
                            S24r = dataBuffers[1].DataBuffer;
                            S42r = dataBuffers[2].DataBuffer;
                            S44r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        case MTEnum.CalPort.EX14:
                        {
                            S33r = dataBuffers[0].DataBuffer;
                            S34r = dataBuffers[1].DataBuffer;
                            S43r = dataBuffers[2].DataBuffer;
                            S44r = dataBuffers[3].DataBuffer;

                            break;
                        }

                        // A single port with several buffers leaves every field as it was. An
                        // empty list does the same, and DataIn below still runs on the earlier
                        // values.
                        default:
                        {
                            break;
                        }
                    }
                }

                // DataIn runs after the assignment whatever the buffer count, so it always sees
                // the fields as left by the branch above.
                DataIn(myStandard, myPort);
            }

            catch
            {
                // Index errors from a list shorter than four in the two-port branch, and failures
                // inside DataIn, all end here.
                throw new CalException("BaseCal.CalDataIn with IRatioData: Problem passing in data");
            }
        }

        /// <summary>
        /// Assigns one or more of the data buffers in myStandard to the 
        /// member variables for s-parameter data based on the port of
        /// store.
        /// </summary>
        /// <param name="standard">The type of standard/measurement that 
        /// generated the data.  <see cref="AC_MiddleTierPublic.MTEnum.CalMeasurementType"/></param>
        /// <param name="myPort">The port where data is to be stored.</param>
        /// <param name="dataBuffers">List of data buffers - device measurement
        /// data.  <see cref="AC_MiddleTierPublic.IRatioData"/></param>

        public void CalDataInAssignBuffersMixerMatch(MTEnum.CalMeasurementType standard,
            MTEnum.CalPort myPort, List<IRatioData> dataBuffers)
        {
            try
            {
                // setupData_2 runs before the buffers are placed, so any field it sets among those
                // below is then overwritten. With an empty list it is the only step that has an
                // effect.
                this.setupData_2();

                if (dataBuffers.Count == 1) // 1-port cals/standards
                {
                    // One-port case: the same buffer feeds every reflection field, matching the
                    // single-buffer rule in CalDataIn.
                    S11r = dataBuffers[0].DataBuffer;
                    S22r = dataBuffers[0].DataBuffer;
                    S33r = dataBuffers[0].DataBuffer;
                    S44r = dataBuffers[0].DataBuffer;
                }

                else if (dataBuffers.Count > 1) // two-port cals/standards
                {
                    // The mixer-match layout differs from CalDataIn: buffer 0 is the Port1
                    // reflection, buffer 1 the Port2 reflection, and buffer 2 goes into both S12r
                    // and S21r, whatever myPort and standard are. S33r and S44r keep earlier
                    // values. At least three buffers are needed; two raise an index error that
                    // becomes a CalException.
                    S11r = dataBuffers[0].DataBuffer;
                    S22r = dataBuffers[1].DataBuffer;
                    S12r = dataBuffers[2].DataBuffer;
                    S21r = dataBuffers[2].DataBuffer;
                }
            }

            catch
            {
                // Uses the same message as the CalDataIn buffer overload, so the text alone does
                // not tell which of the two failed.
                throw new CalException("BaseCal.CalDataIn with IRatioData: Problem passing in data");
            }
        }
    }
}
