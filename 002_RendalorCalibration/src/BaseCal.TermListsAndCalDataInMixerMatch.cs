/*
 * Feeds a calibration engine with named inputs: standard model parameters, error-term coefficient
 * vectors, frequency lists and measured reflection or thru data for a mixer-match calibration.
 * Each input is passed as a string key with a value, and the key is built from a standard, port or
 * term name. Helper methods turn port bit fields and integer indices into error terms, term lists
 * and port-name suffixes. CalDataIn_MixerMatch either hands the whole standard to the regular
 * CalDataIn overload, or calls PerformCalDataInInit and then passes S11r to S44r under
 * mixer-specific names. Engine failures are rethrown as CalException with a method-specific
 * message, and the original exception is not attached.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Writes a thru parameter to the model named "BX_1", whatever the port. Only LENGTH is
        /// also stored per port in myThruLength. StdParam values that are not listed fall through
        /// and have no effect.
        /// </summary>
        private void ThruRecipMixerModel(MTEnum.StdParam myParam, CalPortBitField myPort, double myVal)
        {
            switch (myParam)
            {
                case MTEnum.StdParam.LENGTH:
                    SetCalStandardModelParam("BX_1", "LENGTH", myVal);
                    // Overwrites an existing entry, so repeated LENGTH calls for one port keep
                    // only the latest value. A bare Add would throw on the second call for the
                    // same port.
                    if (myThruLength.ContainsKey(myPort))
                        myThruLength[myPort] = myVal;
                    else
                        myThruLength.Add(myPort, myVal);
                    break;
                case MTEnum.StdParam.LINEIMPED:
                    SetCalStandardModelParam("BX_1", "LINEIMPED", myVal);
                    break;
                case MTEnum.StdParam.LINELOSS:
                    SetCalStandardModelParam("BX_1", "LINELOSS", myVal);
                    break;
                case MTEnum.StdParam.ATFREQ:
                    SetCalStandardModelParam("BX_1", "ATFREQ", myVal);
                    break;
            }
        }

        /// <summary>
        /// Builds the model name as the standard's enum name followed by a two-digit port-pair
        /// suffix. For example, R2_R4 gives the standard name plus "24". R1_R2 gets no suffix, so
        /// that pair's model uses the bare standard name.
        /// </summary>
        private void DeviceLineDataIn(MTEnum.StdType myStandard, MTEnum.StdParam myParam, CalPortBitField myPort, double myVal)
        {
            // strPort is a class field, not a local. Resetting it here keeps a suffix from an
            // earlier call from leaking into this one when myPort matches none of the six pairs.
            strPort = "";
            // Single ports and three- or four-port combinations match no branch and leave the
            // suffix empty. They then write to the same model as R1_R2.
            if (myPort == (CalPortBitField)MTEnum.CalPortBit.R1_R2)
            {
                strPort = "";
            }
            else if (myPort == (CalPortBitField)MTEnum.CalPortBit.R1_R3)
            {
                strPort = "13";
            }
            else if (myPort == (CalPortBitField)MTEnum.CalPortBit.R1_R4)
            {
                strPort = "14";
            }
            else if (myPort == (CalPortBitField)MTEnum.CalPortBit.R2_R3)
            {
                strPort = "23";
            }
            else if (myPort == (CalPortBitField)MTEnum.CalPortBit.R2_R4)
            {
                strPort = "24";
            }
            else if (myPort == (CalPortBitField)MTEnum.CalPortBit.R3_R4)
            {
                strPort = "34";
            }

            // The parameter key sent to the engine is the same text as the enum member name. Any
            // other StdParam is ignored.
            switch (myParam)
            {
                case MTEnum.StdParam.LENGTH:
                    SetCalStandardModelParam(myStandard.ToString() + strPort, "LENGTH", myVal);
                    break;
                case MTEnum.StdParam.LINEIMPED:
                    SetCalStandardModelParam(myStandard.ToString() + strPort, "LINEIMPED", myVal);
                    break;
                case MTEnum.StdParam.LINELOSS:
                    SetCalStandardModelParam(myStandard.ToString() + strPort, "LINELOSS", myVal);
                    break;
                case MTEnum.StdParam.ATFREQ:
                    SetCalStandardModelParam(myStandard.ToString() + strPort, "ATFREQ", myVal);
                    break;
            }
        }

        /// <summary>
        /// Maps a flat integer index to an error term. Sixteen indices are listed, for example 16
        /// gives ET2 and 29 gives EL1R14. Any index not listed, such as 0, returns ED1, the same
        /// result as index 2, so callers cannot tell the two apart. Subclasses may override the
        /// mapping.
        /// </summary>
        protected virtual MTEnum.ErrorTerms get_T_Term(int x)
        {
            MTEnum.ErrorTerms Term = MTEnum.ErrorTerms.ED1;
            switch (x)
            {
                case 9:
                    Term = MTEnum.ErrorTerms.ER1;
                    break;
                case 15:
                    Term = MTEnum.ErrorTerms.ER2;
                    break;
                case 25:
                    Term = MTEnum.ErrorTerms.ER3;
                    break;
                case 3:
                    Term = MTEnum.ErrorTerms.ET1;
                    break;
                case 16:
                    Term = MTEnum.ErrorTerms.ET2;
                    break;
                case 27:
                    Term = MTEnum.ErrorTerms.ET3;
                    break;
                case 13:
                    Term = MTEnum.ErrorTerms.EL1R12;
                    break;
                case 14:
                    Term = MTEnum.ErrorTerms.EL1R13;
                    break;
                case 29:
                    Term = MTEnum.ErrorTerms.EL1R14;
                    break;
                case 26:
                    Term = MTEnum.ErrorTerms.EL1R21;
                    break;
                case 28:
                    Term = MTEnum.ErrorTerms.EL1R23;
                    break;
                case 30:
                    Term = MTEnum.ErrorTerms.EL1R24;
                    break;
                case 2:
                    Term = MTEnum.ErrorTerms.ED1;
                    break;
                case 8:
                    Term = MTEnum.ErrorTerms.ED2;
                    break;
                case 17:
                    Term = MTEnum.ErrorTerms.ED3;
                    break;
                case 31:
                    Term = MTEnum.ErrorTerms.EL1R34;
                    break;
                // Leaves Term at its ED1 default.
                default:
                    break;
            }
            return Term;
        }

        /// <summary>
        /// Maps a (row, column) pair, each 1 to 4, onto a 4x4 grid of error terms. For example,
        /// (3,4) gives EL1R14. The diagonal gives ED1, ED2 and ED3 for rows 1 to 3, but (4,4) gives
        /// EL1R34. A value outside 1..4 in either argument returns ED1.
        /// </summary>
        protected MTEnum.ErrorTerms get_T_Term(int x, int y)
        {
            MTEnum.ErrorTerms Term = MTEnum.ErrorTerms.ED1;
            switch (x)
            {
                // Row 1 holds ED1 followed by the three ER terms in column order.
                case 1:
                    //port 1
                    if (y == 1)
                    {
                        Term = MTEnum.ErrorTerms.ED1;
                    }
                    else if (y == 2)
                    {
                        Term = MTEnum.ErrorTerms.ER1;
                    }
                    else if (y == 3)
                    {
                        Term = MTEnum.ErrorTerms.ER2;
                    }
                    else if (y == 4)
                    {
                        Term = MTEnum.ErrorTerms.ER3;
                    }
                    break;
                // Row 2 places ED2 on the diagonal between ET1 and ET2/ET3.
                case 2:
                    //port 2
                    if (y == 1)
                    {
                        Term = MTEnum.ErrorTerms.ET1;
                    }
                    else if (y == 2)
                    {
                        Term = MTEnum.ErrorTerms.ED2;
                    }
                    else if (y == 3)
                    {
                        Term = MTEnum.ErrorTerms.ET2;
                    }
                    else if (y == 4)
                    {
                        Term = MTEnum.ErrorTerms.ET3;
                    }
                    break;
                case 3:
                    //port 3
                    if (y == 1)
                    {
                        Term = MTEnum.ErrorTerms.EL1R12;
                    }
                    else if (y == 2)
                    {
                        Term = MTEnum.ErrorTerms.EL1R13;
                    }
                    else if (y == 3)
                    {
                        Term = MTEnum.ErrorTerms.ED3;
                    }
                    else if (y == 4)
                    {
                        Term = MTEnum.ErrorTerms.EL1R14;
                    }
                    break;
                // Row 4 has no ED term. All four columns are EL1R terms.
                case 4:
                    //port 4
                    if (y == 1)
                    {
                        Term = MTEnum.ErrorTerms.EL1R21;
                    }
                    else if (y == 2)
                    {
                        Term = MTEnum.ErrorTerms.EL1R23;
                    }
                    else if (y == 3)
                    {
                        Term = MTEnum.ErrorTerms.EL1R24;
                    }
                    else if (y == 4)
                    {
                        Term = MTEnum.ErrorTerms.EL1R34;
                    }
                    break;
                // An unknown row keeps the ED1 default, the same as (1,1).
                default:
                    break;
            }
            return Term;
        }

        /// <summary>
        /// Returns a new list of 16 terms on each call, so callers may change it freely. The list
        /// is the same set, in the same order, as the R1_R2_R3_R4 case of the overload below.
        /// </summary>
        protected List<MTEnum.ErrorTerms> Load_Calc_Derive_Terms()
        {
            List<MTEnum.ErrorTerms> lstNecessaryTerms = new List<MTEnum.ErrorTerms>(16);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER1);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER2);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER3);

            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET1);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET2);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET3);

            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R12);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R13);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R14);

            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R21);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R23);
            lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R24);

            return lstNecessaryTerms;
        }

        /// <summary>
        /// Returns the terms needed for one port combination. Each two-port case adds the two
        /// letter terms of its ports, where R1 gives EDF, R2 gives ELF, R3 gives ESF and R4 gives
        /// ETF. It then adds two pair-specific terms. Each three-port list is the union of its
        /// three pairs, 9 terms. The four-port list is the union of all six pairs, 16 terms.
        /// </summary>
        protected List<MTEnum.ErrorTerms> Load_Calc_Derive_Terms(MTEnum.CalPortBit myPort)
        {
            List<MTEnum.ErrorTerms> lstNecessaryTerms = new List<MTEnum.ErrorTerms>(16);
            switch (myPort)
            {
                // Holds all four letter terms plus the pair terms of R1_R2, R1_R3, R1_R4, R2_R3,
                // R2_R4 and R3_R4. That gives 4 + 12 = 16, which fills the initial capacity
                // exactly.
                case MTEnum.CalPortBit.R1_R2_R3_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R12);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R13);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R14);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R21);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R23);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R24);
                    break;
                // Made up of EDF/ELF/ESF plus the pair terms of R1_R2 (ER1, ET1), R1_R3 (ER2,
                // EL1R12) and R2_R3 (ET2, EL1R13).
                case MTEnum.CalPortBit.R1_R2_R3:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER2);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET2);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R12);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R13);
                    break;
                case MTEnum.CalPortBit.R1_R2_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R21);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R23);
                    break;
                case MTEnum.CalPortBit.R1_R3_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R12);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R14);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R21);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R24);
                    break;
                // Without R1 there is no EDF. The pair terms come from R2_R3, R2_R4 and R3_R4.
                case MTEnum.CalPortBit.R2_R3_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET3);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R13);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R14);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R23);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R24);
                    break;
                // Two-port sets: R1_R2 needs EDF and ELF from its ports, plus ER1 and ET1.
                case MTEnum.CalPortBit.R1_R2:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER1);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET1);
                    break;
                case MTEnum.CalPortBit.R1_R3:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R12);
                    break;
                case MTEnum.CalPortBit.R1_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EDF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ER3);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R21);
                    break;
                case MTEnum.CalPortBit.R2_R3:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET2);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R13);
                    break;
                case MTEnum.CalPortBit.R2_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ELF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ET3);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R23);
                    break;
                case MTEnum.CalPortBit.R3_R4:
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ESF);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.ETF);

                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R14);
                    lstNecessaryTerms.Add(MTEnum.ErrorTerms.EL1R24);
                    break;
            }
            return lstNecessaryTerms;
        }

        /// <summary>
        /// Turns a port bit field into the digits used in names. Single ports give "1" to "4" and
        /// pairs give two digits, for example R1_R2 gives "12". Unlike DeviceLineDataIn, R1_R2 gets
        /// a suffix here.
        /// </summary>
        private string strPortConvert(CalPortBitField myPort)
        {
            string port = "1";
            // The switch compares the raw ushort bit value against each CalPortBit value cast the
            // same way.
            switch ((ushort)myPort)
            {
                case (ushort)MTEnum.CalPortBit.R1:
                    port = "1";
                    break;
                case (ushort)MTEnum.CalPortBit.R2:
                    port = "2";
                    break;
                case (ushort)MTEnum.CalPortBit.R3:
                    port = "3";
                    break;
                case (ushort)MTEnum.CalPortBit.R4:
                    port = "4";
                    break;
                case (ushort)MTEnum.CalPortBit.R1_R2:
                    port = "12";
                    break;
                case (ushort)MTEnum.CalPortBit.R1_R3:
                    port = "13";
                    break;
                case (ushort)MTEnum.CalPortBit.R1_R4:
                    port = "14";
                    break;
                case (ushort)MTEnum.CalPortBit.R2_R3:
                    port = "23";
                    break;
                case (ushort)MTEnum.CalPortBit.R2_R4:
                    port = "24";
                    break;
                case (ushort)MTEnum.CalPortBit.R3_R4:
                    port = "34";
                    break;
                // Three- and four-port combinations and unknown values fall back to "1", so they
                // cannot be told apart from port 1.
                default:
                    port = "1";
                    break;
            }
            return port;
        }

        /// <summary>
        /// Copies the first NPoints values of the term's entry in the channel's coefficient table
        /// into a new vector. It then passes that vector to the engine under the term's enum name.
        /// Any exception from the lookup, the copy or DataIn becomes a CalException.
        /// </summary>
        public void CalDataIn(MTEnum.ErrorTerms myTerm)
        {
            try
            {
                // The vector length comes from NPoints, not from the table entry. A shorter entry
                // makes the copy fail, and NPoints of 0 passes an empty vector.
                FloatComplexVector DataPass = new FloatComplexVector(this.NPoints);

                for (int x = 0; x < this.NPoints; x++)
                {
                    DataPass[x] = this.channelAccessPoint.RFCalCoefficientsTable[myTerm].DataValue[x];
                }
                DataIn(myTerm.ToString(), DataPass);
            }
            catch
            {
                throw new CalException("BaseCal.CalDataIn: Problem passing in Cal Coefficient Data");
            }
        }

        /// <summary>
        /// Registers a frequency list under "MixerFreq" plus the port's 1-based number. For
        /// example, port R2 gives "MixerFreq2" when R2 is a single bit.
        /// </summary>
        public void CalFreqDataIn(MTEnum.CalPortBit myPort, List<double> myFreq)
        {
            try
            {
                NewFreqIn("MixerFreq" + getIntegerPort(myPort), myFreq);
            }
            catch
            {
                throw new CalException("BaseCal.CalFreqDataIn: Problem passing in Cal Frequency Data");
            }
        }

        /// <summary>
        /// Converts a single-bit port value to its 1-based index. For example, a bit value of 8
        /// gives (int)log2(8) + 1 = 4. Zero or any multi-bit combination returns 1, so "MixerFreq1"
        /// is used for those as well.
        /// </summary>
        private static int getIntegerPort(MTEnum.CalPortBit myPort)
        {
            int returnVal = 1;
            UShortBitFieldClass ucTemp = new UShortBitFieldClass((ushort)myPort);
            if (ucTemp.CountBits() == 1)
            {
                returnVal = ((int)(Math.Log((double)myPort, 2))) + 1;
            }
            return returnVal;
        }

        /// <summary>
        /// Passes one mixer-match standard measurement to the engine. When myPort equals
        /// freqListPort, the ordinary CalDataIn overload takes the port as a bit field. Otherwise
        /// each single port R1 to R4 passes its own reflection vector, S11r to S44r. The name is
        /// the standard letters, then the port digit, then "X", for example "S3X". Sliding loads
        /// use "L&lt;port&gt;SX&lt;n&gt;".
        /// </summary>
        public void CalDataIn_MixerMatch(MTEnum.CalMeasurementType myStandard, MTEnum.CalPortBit myPort, MTEnum.CalPortBit freqListPort)
        {
            try
            {
                // M_THRU_SPECIAL needs myPort R1_R2 and freqListPort R1 or R2, so it can never
                // take this branch.
                if (myPort == freqListPort)
                {
                    UShortBitFieldClass ucTemp = new UShortBitFieldClass((ushort)myPort);
                    CalDataIn(myStandard, ucTemp);
                }
                else
                {
                    // Stays empty for every standard except the thru case, which fills it from the
                    // channel.
                    List<double> myFreqList = new List<double>();
                    // Called once before the switch, even when the port matches no case and
                    // nothing is passed afterwards.
                    PerformCalDataInInit();
                    // Reflection standards compare myPort against single ports only. A multi-bit
                    // myPort passes no data for them.
                    switch (myStandard)
                    {
                        case MTEnum.CalMeasurementType.M_OPEN:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("O1X", this.S11r);
                                writeStandard("O1X", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("O2X", this.S22r);
                                writeStandard("O2X", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("O3X", this.S33r);
                                writeStandard("O3X", S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("O4X", this.S44r);
                                writeStandard("O4X", S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_SHORT:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("S1X", this.S11r);
                                writeStandard("S1X", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("S2X", this.S22r);
                                writeStandard("S2X", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("S3X", this.S33r);
                                writeStandard("S3X", S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("S4X", this.S44r);
                                writeStandard("S4X", S44r);
                            }
                            break;
                        // A second short set, named with "SS", follows the same port-to-vector
                        // pattern as M_SHORT.
                        case MTEnum.CalMeasurementType.M_SHORT2:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("SS1X", this.S11r);
                                writeStandard("SS1X", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("SS2X", this.S22r);
                                writeStandard("SS2X", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("SS3X", this.S33r);
                                writeStandard("SS3X", S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("SS4X", this.S44r);
                                writeStandard("SS4X", S44r);
                            }
                            break;
                        // The "SSS" names are passed to DataIn only. No writeStandard call follows
                        // them.
                        case MTEnum.CalMeasurementType.M_SHORT3:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("SSS1X", this.S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("SSS2X", this.S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("SSS3X", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("SSS4X", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1X", this.S11r);
                                writeStandard("L1X", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2X", this.S22r);
                                writeStandard("L2X", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3X", this.S33r);
                                writeStandard("L3X", S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4X", this.S44r);
                                writeStandard("L4X", S44r);
                            }
                            break;
                        // The thru is handled only for myPort R1_R2, and it always passes S11r.
                        // freqListPort decides whether the name is "TXXP1" or "TXXP2" and which
                        // "MixerFreq" entry is registered.
                        case MTEnum.CalMeasurementType.M_THRU_SPECIAL:
                            if (myPort == MTEnum.CalPortBit.R1_R2)
                            {
                                //Only in data for Mixer Match
                                if (freqListPort == MTEnum.CalPortBit.R2)
                                {
                                    // The channel's current frequency list is registered before
                                    // the thru data, so the engine receives the frequencies that
                                    // go with the vector passed next.
                                    LoadCurrFreqList(myFreqList);
                                    CalFreqDataIn(MTEnum.CalPortBit.R2, myFreqList);
                                    DataIn("TXXP2", this.S11r);
                                    writeStandard("TXXP2", S11r);
                                }
                                else if (freqListPort == MTEnum.CalPortBit.R1)
                                {
                                    LoadCurrFreqList(myFreqList);
                                    CalFreqDataIn(MTEnum.CalPortBit.R1, myFreqList);
                                    DataIn("TXXP1", this.S11r);
                                    writeStandard("TXXP1", S11r);
                                }
                                // Cleared for any R1_R2 thru, even when freqListPort is neither R1
                                // nor R2 and no data was passed.
                                this.UseTrueThru = false;
                            }

                            break;
                        // Sliding-load positions 1 to 6 share one layout. Ports R1 and R2 are
                        // passed and then written with writeStandard, while ports R3 and R4 are
                        // only passed to DataIn.
                        case MTEnum.CalMeasurementType.M_LOAD_SXN1:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX1", this.S11r);
                                writeStandard("L1SX1", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX1", this.S22r);
                                writeStandard("L2SX1", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX1", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX1", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD_SXN2:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX2", this.S11r);
                                writeStandard("L1SX2", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX2", this.S22r);
                                writeStandard("L2SX2", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX2", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX2", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD_SXN3:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX3", this.S11r);
                                writeStandard("L1SX3", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX3", this.S22r);
                                writeStandard("L2SX3", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX3", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX3", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD_SXN4:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX4", this.S11r);
                                writeStandard("L1SX4", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX4", this.S22r);
                                writeStandard("L2SX4", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX4", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX4", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD_SXN5:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX5", this.S11r);
                                writeStandard("L1SX5", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX5", this.S22r);
                                writeStandard("L2SX5", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX5", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX5", this.S44r);
                            }
                            break;
                        case MTEnum.CalMeasurementType.M_LOAD_SXN6:
                            if (myPort == MTEnum.CalPortBit.R1)
                            {
                                DataIn("L1SX6", this.S11r);
                                writeStandard("L1SX6", S11r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R2)
                            {
                                DataIn("L2SX6", this.S22r);
                                writeStandard("L2SX6", S22r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R3)
                            {
                                DataIn("L3SX6", this.S33r);
                            }
                            else if (myPort == MTEnum.CalPortBit.R4)
                            {
                                DataIn("L4SX6", this.S44r);
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Any failure in this method, including one inside the delegated CalDataIn or
                // CalFreqDataIn, surfaces with this message.
                throw new CalException("BaseCal.CalDataIn_MixerMatch: Problem passing in data from channelAccessPoint");
            }
        }

        /// <summary>
        /// Appends the channel's frequency values, in order, to the caller's list without clearing
        /// it first. The caller must pass an empty list to get exactly the channel's list. The
        /// doubles are copied, so later changes to the channel list do not change the list that was
        /// passed to NewFreqIn.
        /// </summary>
        private void LoadCurrFreqList(List<double> myFreqList)
        {
            for (int x = 0; x < this.channelAccessPoint.FrequencyList.Count; x++)
            {
                myFreqList.Add(this.channelAccessPoint.FrequencyList[x]);
            }
        }
    }
}
