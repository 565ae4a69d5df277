/*
 * Builds, parses and prints the one-line text rows that describe embedding and de-embedding
 * networks in a grouped ListView. CreateTableItem builds a row from form selections, and
 * CreateTableItemFromMT builds one from an IEdeCircuit. DecodeTableItemString and
 * DecodeTableItemStringForMT split a row on commas and map its fields back, so each field's text
 * and position must agree on both sides. A row's fields are port, embed mode, DUT size, circuit
 * type, then values. GetVNAPortConfigIndex ties the sixteen port configurations to indexes 0 to
 * 15. ThePrintDocument_PrintPage prints the groups page by page, keeping its progress in
 * caller-owned ref counters and flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using SolriFen.Utilities;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace SolriFen.Globals
{
    /// <summary>
    /// Holds no state apart from one constant; every method works only on its arguments, so callers
    /// keep all state, including print progress between pages.
    /// </summary>
    static class HelperClassEmbedDeembed
    {
        /// <summary>
        /// Count of port configurations in the selector: indexes 0 to 15 in CreateTableItem and
        /// GetVNAPortConfigIndex, four single ports followed by twelve paired ones.
        /// </summary>
        public static readonly int MaxPortConfigSelection4Port = 16;


        /// <summary>
        /// Builds a row from the form's selections and returns the chosen port. For indexes 0 to 15
        /// the incoming TableItemString is replaced by the port label. For any other index the
        /// incoming text is kept, Port1 is returned and type keeps its incoming value. File names
        /// are written back through the ref parameters before their existence is checked, so the
        /// caller sees them even when the call throws.
        /// </summary>
        public static MTEnum.EDEPortNum CreateTableItem(ref MTEnum.DUTType type, int vnaPortSelIndex, ref string TableItemString,
                                                          bool embedRadioButtonChecked, bool S2PFileRadioButtonChecked, bool s4pFileSelectionChecked,
                                                          string s2PFileTBText, string s4pFileNameTxtBoxText,
                                                          ref string S2PFileName, ref string S4PFileName,
                                                            bool revertSParamCheckBoxChecked,
                                                        IEmbeddingDeembedding EmbedDeembed)
        {
            int index = vnaPortSelIndex;
            MTEnum.EDEPortNum selPort = MTEnum.EDEPortNum.Port1;
            // Indexes 0 to 3 are single ports and set type Port4; 4 to 15 are paired ports and set
            // Port2and2. The order matches GetVNAPortConfigIndex: index 6 gives Port13, and
            // GetVNAPortConfigIndex(Port13) gives 6 back.
            switch (index)
            {
                case 0:
                    TableItemString = "Port 1";
                    selPort = MTEnum.EDEPortNum.Port1;
                    type = MTEnum.DUTType.Port4;
                    break;
                case 1:
                    TableItemString = "Port 2";
                    selPort = MTEnum.EDEPortNum.Port2;
                    type = MTEnum.DUTType.Port4;
                    break;
                case 2:
                    TableItemString = "Port 3";
                    selPort = MTEnum.EDEPortNum.Port3;
                    type = MTEnum.DUTType.Port4;
                    break;
                case 3:
                    TableItemString = "Port 4";
                    type = MTEnum.DUTType.Port4;
                    selPort = MTEnum.EDEPortNum.Port4;
                    break;
                case 4:
                    // Paired labels keep their spaces here. DecodeTableItemString removes all
                    // spaces before matching, while decodeCalPort matches this spaced text, so a
                    // label change must be made in all three places.
                    TableItemString = "Port 1-2(and 3-4)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port12;
                    break;
                case 5:
                    TableItemString = "Port 1-2(and 4-3)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port1243;
                    break;
                case 6:
                    TableItemString = "Port 1-3(and 2-4)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port13;
                    break;
                case 7:
                    TableItemString = "Port 1-3(and 4-2)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port1342;
                    break;
                case 8:
                    TableItemString = "Port 1-4(and 2-3)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port14;
                    break;
                case 9:
                    TableItemString = "Port 1-4(and 3-2)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port1432;
                    break;
                case 10:
                    TableItemString = "Port 2-3(and 1-4)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port23;
                    break;
                case 11:
                    TableItemString = "Port 2-3(and 4-1)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port2341;
                    break;
                case 12:
                    TableItemString = "Port 2-4(and 1-3)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port24;
                    break;
                case 13:
                    TableItemString = "Port 2-4(and 3-1)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port2431;
                    break;
                case 14:
                    TableItemString = "Port 3-4(and 1-2)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port34;
                    break;
                case 15:
                    TableItemString = "Port 3-4(and 2-1)";
                    type = MTEnum.DUTType.Port2and2;
                    selPort = MTEnum.EDEPortNum.Port3421;
                    break;
            }

            // This is field 1 of the row; both decoders match these two words exactly after
            // trimming.
            if (embedRadioButtonChecked)
            {
                TableItemString = TableItemString + ", Embedded";
            }
            else
            {
                TableItemString = TableItemString + ", De-embedded";
            }

            // A Port4 type is labelled "2 Port DUT" and Port2and2 "4 Port DUT" as field 2; the
            // decoders skip this field and read the circuit type from field 3.
            if (type == MTEnum.DUTType.Port4)
            {
                TableItemString += ", 2 Port DUT";
                // Without an S2P file selection the row ends after the DUT field with three
                // fields, and both decoders then hit an index error on field 3, which they log.
                if (S2PFileRadioButtonChecked)
                {
                    // An empty name and a missing file both throw VNAArgumentException with
                    // ExceptionEnum.InvalidFile, leaving TableItemString partly built.
                    if (s2PFileTBText == string.Empty)
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFile, "S2P file not loaded", "Invalid File");
                    }
                    S2PFileName = s2PFileTBText;
                    // File.Exists gives false for a path that is invalid or not accessible, so
                    // those cases throw here too.
                    if (!File.Exists(S2PFileName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFile, "File " + S2PFileName + " not found", "Invalid File");
                    }
                    // The optional sixth field is what the decoders count: five fields means no
                    // swap, more means swap. For example "Port 1, Embedded, 2 Port DUT, S2P_File,
                    // a.s2p, Swap Ports" splits into six fields.
                    string swapPort = revertSParamCheckBoxChecked ? ", Swap Ports" : "";
                    TableItemString = TableItemString + ", S2P_File, " + S2PFileName + swapPort;
                }
            }
            else
            {
                //Port 4 DUT 
                TableItemString = TableItemString + ", 4 Port DUT";
                // The S4P branch follows the same pattern as S2P: empty or missing files throw,
                // and without a file selection the row ends after "4 Port DUT".
                if (s4pFileSelectionChecked)
                {
                    if (s4pFileNameTxtBoxText == string.Empty)
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFile, "S4P file not loaded", "Invalid File");
                    }
                    S4PFileName = s4pFileNameTxtBoxText;
                    if (!File.Exists(S4PFileName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFile, "File " + S4PFileName + " not found", "Invalid File");
                    }
                    // Field 4 holds the path; fields 5 to 8 then hold the port assignments that
                    // GetAppropriatePortAssign reads back.
                    TableItemString = TableItemString + ", S4P_File, " + S4PFileName;
                    //Adding assignment information
                    string p1Assign = "P1->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[MTEnum.PortNumberEnum.p1]);
                    string p2Assign = "P2->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[MTEnum.PortNumberEnum.p2]);
                    string p3Assign = "P3->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[MTEnum.PortNumberEnum.p3]);
                    string p4Assign = "P4->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[MTEnum.PortNumberEnum.p4]);
                    bool termIngoreTrue = false;
                    string ignoreTermsAssign = " , TermsIgnored:: ";
                    TableItemString = TableItemString + ", " + p1Assign + ", " + p2Assign + ", " + p3Assign + ", " + p4Assign;
                    // Each key whose flag is true is appended after an underscore, so two ignored
                    // keys A and B give " , TermsIgnored:: _A_B".
                    foreach (var item in EmbedDeembed.IsS4PTermsIgnore)
                    {
                        if (item.Value)
                        {
                            termIngoreTrue = true;
                            ignoreTermsAssign = ignoreTermsAssign + "_" + item.Key.ToString();
                        }
                    }
                    // The transmission setting follows after a comma only when at least one term
                    // is ignored, so the decoder finds it as the last token after the label.
                    if (termIngoreTrue)
                    {
                        string termIgnoreTo = EmbedDeembed.S4PTransmissionTermSetTo.ToString();
                        TableItemString = TableItemString + ignoreTermsAssign + "," + termIgnoreTo;
                    }
                }
            }//port4dut

            // The port is returned apart from the text because AddItemToTable takes it to choose
            // the ListView group.
            return selPort;
        }//create table item

        /// <summary>
        /// Sets the label and port for a CalPort. Single ports leave type as passed in, while
        /// paired ports set Port2and2. An unmatched CalPort leaves all three ref values unchanged.
        /// The label texts are the same as those written by CreateTableItem and matched by
        /// decodeCalPort.
        /// </summary>
        private static void ParsePortNumber(MTEnum.CalPort calPort, ref string TableItemString, ref MTEnum.EDEPortNum selPort, ref MTEnum.DUTType type)
        {
            switch (calPort)
            {
                case MTEnum.CalPort.Port1:
                    TableItemString = "Port 1";
                    selPort = MTEnum.EDEPortNum.Port1;
                    break;
                case MTEnum.CalPort.Port2:
                    TableItemString = "Port 2";
                    selPort = MTEnum.EDEPortNum.Port2;
                    break;
                case MTEnum.CalPort.Port3:
                    TableItemString = "Port 3";
                    selPort = MTEnum.EDEPortNum.Port3;
                    break;
                case MTEnum.CalPort.Port4:
                    TableItemString = "Port 4";
                    selPort = MTEnum.EDEPortNum.Port4;
                    break;
                case MTEnum.CalPort.Port12:
                    TableItemString = "Port 1-2(and 3-4)";
                    selPort = MTEnum.EDEPortNum.Port12;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port13:
                    TableItemString = "Port 1-3(and 2-4)";
                    selPort = MTEnum.EDEPortNum.Port13;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port14:
                    TableItemString = "Port 1-4(and 2-3)";
                    selPort = MTEnum.EDEPortNum.Port14;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port23:
                    TableItemString = "Port 2-3(and 1-4)";
                    selPort = MTEnum.EDEPortNum.Port23;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port24:
                    TableItemString = "Port 2-4(and 1-3)";
                    selPort = MTEnum.EDEPortNum.Port24;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port34:
                    TableItemString = "Port 3-4(and 1-2)";
                    selPort = MTEnum.EDEPortNum.Port34;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port1243:
                    TableItemString = "Port 1-2(and 4-3)";
                    selPort = MTEnum.EDEPortNum.Port1243;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port1342:
                    TableItemString = "Port 1-3(and 4-2)";
                    selPort = MTEnum.EDEPortNum.Port1342;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port1432:
                    TableItemString = "Port 1-4(and 3-2)";
                    selPort = MTEnum.EDEPortNum.Port1432;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port2341:
                    TableItemString = "Port 2-3(and 4-1)";
                    selPort = MTEnum.EDEPortNum.Port2341;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port2431:
                    TableItemString = "Port 2-4(and 3-1)";
                    selPort = MTEnum.EDEPortNum.Port2431;
                    type = MTEnum.DUTType.Port2and2;
                    break;
                case MTEnum.CalPort.Port3421:
                    TableItemString = "Port 3-4(and 2-1)";
                    selPort = MTEnum.EDEPortNum.Port3421;
                    type = MTEnum.DUTType.Port2and2;
                    break;
            }
        }//parsePortNumber

        /// <summary>
        /// Builds the same row format as CreateTableItem from a circuit object, adding the
        /// circuit's values converted to display units, and returns its port. The row has no file
        /// checks and never throws for a missing file.
        /// </summary>
        public static MTEnum.EDEPortNum CreateTableItemFromMT(IEdeCircuit ec, ref string TableItemString, int listViewItemWidth)
        {
            MTEnum.EDEPortNum selPort = MTEnum.EDEPortNum.Port1;
            // type starts as Port4 because ParsePortNumber changes it only for paired ports, so
            // single ports report "2 Port DUT".
            MTEnum.DUTType type = MTEnum.DUTType.Port4;
            // If ec.CalPort matches no case, the label stays as passed in and Port1 is returned.
            ParsePortNumber(ec.CalPort, ref TableItemString, ref selPort, ref type);

            if (ec.EmbedType == MTEnum.EmbedType.Embed)
            {
                TableItemString = TableItemString + ", Embedded";
            }
            else
            {
                TableItemString = TableItemString + ", De-embedded";
            }
            if (type == MTEnum.DUTType.Port2and2)
            {
                TableItemString = TableItemString + ", 4 Port DUT";
            }
            else
            {
                TableItemString = TableItemString + ", 2 Port DUT";
            }


            // Each case writes the circuit label as field 3 and its values after it, in the order
            // DecodeTableItemStringForMT reads them back. Values are scaled for display here, and
            // TrimUnitDbStan undoes the scaling from the unit suffix.
            switch (ec.CircuitType)
            {
                case MTEnum.CircuitType.LS_CP:
                case MTEnum.CircuitType.CS_LP:
                case MTEnum.CircuitType.CP_LS:
                case MTEnum.CircuitType.LP_CS:

                    // Taking Cap1 as farads and Ind1 as henries, multiplying by 1e12 and 1e9 gives
                    // pF and nH. For example, Cap1 1.5e-12 is written near "1.5pF"; the exact
                    // digits come from double arithmetic.
                    TableItemString = TableItemString + ", " + decodeCircuitType(ec.CircuitType) + ", "
                    + Trim0(ec.Cap1 * 1e12) + "pF, " + Trim0(ec.Ind1 * 1e9) + "nH";
                    break;
                case MTEnum.CircuitType.RS_Circuit:
                case MTEnum.CircuitType.RP_Circuit:
                case MTEnum.CircuitType.R_4P_Circuit:
                    TableItemString = TableItemString + ", " + decodeCircuitType(ec.CircuitType) + ", "
                    + Trim0(ec.Resistance) + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega;
                    break;
                case MTEnum.CircuitType.Line:
                    // The T_Line2P field order is impedance, length, loss, frequency, dielectric.
                    // Length times 1000 gives mm, LineLoss divided by 1000 gives dB/mm and
                    // RefFrequency divided by 1e9 gives GHz. For example, LineLoss 1 shows as
                    // 0.001dB/mm and RefFrequency 2e9 as 2GHz.
                    TableItemString = TableItemString + ", T_Line2P, " + Trim0(ec.LineImpedance) + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ", " +
                    Trim0(ec.Length * 1000) + "mm, " + Trim0(ec.LineLoss / 1000) + "dB/mm, " +
                    Trim0(ec.RefFrequency / 1e9) + "GHz, " + decodeTDielectric(ec.RelDielectric);
                    break;
                case MTEnum.CircuitType.s2pFile:
                    // The swap flag adds a sixth field, matching the S2P format of
                    // CreateTableItem, so both decoders read it the same way.
                    string ifSwapPort = ec.IsSwapPort ? ", Swap Ports" : "";
                    TableItemString = TableItemString + ", S2P_File, " + ec.S2PFileSpec + ifSwapPort;
                    break;
                case MTEnum.CircuitType.s4pFile:
                    // CreateS4PItemFromMT appends the port assignments and ignored terms in the
                    // same text CreateTableItem writes.
                    TableItemString = TableItemString + ", S4P_File, " + ec.S4PFileSpec + CreateS4PItemFromMT(ec);
                    break;
                case MTEnum.CircuitType.L_Circuit2P:
                case MTEnum.CircuitType.LS_Circuit2P:
                case MTEnum.CircuitType.LP_Circuit2P:
                    // These types write only inductance as field 4, and the capacitor types below
                    // write only capacitance.
                    TableItemString = TableItemString + ", " + decodeCircuitType(ec.CircuitType) + ", " + Trim0(ec.Ind1 * 1e9) + "nH";
                    break;
                case MTEnum.CircuitType.C_Circuit2P:
                case MTEnum.CircuitType.CP_Circuit2P:
                case MTEnum.CircuitType.CS_Circuit2P:
                    TableItemString = TableItemString + ", " + decodeCircuitType(ec.CircuitType) + ", " + Trim0(ec.Cap1 * 1e12) + "pF";
                    break;
                case MTEnum.CircuitType.Line4P:
                    // T_Line4P writes length and frequency as fields 4 and 5, then odd-mode and
                    // even-mode impedance, loss and dielectric through decodeTLine4P. This gives
                    // fields 6 to 11 once the decoder strips the "Odd:" and "Even:" prefixes.
                    TableItemString = TableItemString + ", T_Line4P, " + Trim0(ec.Length * 1000) + "mm, " +
                    Trim0(ec.RefFrequency / 1e9) + "GHz, " + decodeTLine4P(ec);
                    break;

                // Any other circuit type adds nothing after the DUT field.
                default:
                    break;
            }
            return selPort;
        }//create tableItem MT

        /// <summary>
        /// Returns the label used as field 3 for a circuit type; an unmatched type gives an empty
        /// string. L_Circuit2P and C_Circuit2P are written as "L_Circuit4P" and "C_Circuit4P", and
        /// DecodeTableItemStringForMT maps those labels back to the same enum values.
        /// </summary>
        public static string decodeCircuitType(MTEnum.CircuitType circuitType)
        {
            string itemString = "";
            switch (circuitType)
            {
                case MTEnum.CircuitType.CP_LS:
                    itemString = "C(P)-L(S)";
                    break;
                case MTEnum.CircuitType.CS_LP:
                    itemString = "C(S)-L(P)";
                    break;
                case MTEnum.CircuitType.LP_CS:
                    itemString = "L(P)-C(S)";
                    break;
                case MTEnum.CircuitType.LS_CP:
                    itemString = "L(S)-C(P)";
                    break;
                case MTEnum.CircuitType.RP_Circuit:
                    itemString = "RP_Circuit2P";
                    break;
                case MTEnum.CircuitType.RS_Circuit:
                    itemString = "RS_Circuit2P";
                    break;
                case MTEnum.CircuitType.LS_Circuit2P:
                    itemString = "LS_Circuit2P";
                    break;
                case MTEnum.CircuitType.LP_Circuit2P:
                    itemString = "LP_Circuit2P";
                    break;
                case MTEnum.CircuitType.L_Circuit2P:
                    itemString = "L_Circuit4P";
                    break;
                case MTEnum.CircuitType.CP_Circuit2P:
                    itemString = "CP_Circuit2P";
                    break;
                case MTEnum.CircuitType.CS_Circuit2P:
                    itemString = "CS_Circuit2P";
                    break;
                case MTEnum.CircuitType.C_Circuit2P:
                    itemString = "C_Circuit4P";
                    break;
                case MTEnum.CircuitType.R_4P_Circuit:
                    itemString = "R_Circuit4P";
                    break;
                case MTEnum.CircuitType.Line:
                    itemString = "T_Line2P";
                    break;
                case MTEnum.CircuitType.Line4P:
                    itemString = "T_Line4P";
                    break;
                case MTEnum.CircuitType.s2pFile:
                    itemString = "S2P File";
                    break;
                case MTEnum.CircuitType.s4pFile:
                    itemString = "S4P File";
                    break;
            }
            return itemString;
        }

        /// <summary>
        /// Formats with the invariant culture so the separator is always a dot, then drops trailing
        /// zeros and a dangling dot: 1.500 becomes "1.5" and 2.00 becomes "2".
        /// </summary>
        public static string Trim0(decimal UIvalue)
        {
            string temp = UIvalue.ToString(CultureInfo.InvariantCulture);
            // The dot check keeps whole numbers intact: "100" has no dot and is returned unchanged
            // instead of being cut to "1".
            if (temp.Contains("."))
            {
                temp = temp.TrimEnd('0');
                if (temp.EndsWith("."))
                {
                    temp = temp.TrimEnd('.');
                }
            }
            return temp;
        }

        /// <summary>
        /// Applies the same trimming to a double. Text without a dot is returned as it is,
        /// including exponent forms such as "1E-05".
        /// </summary>
        public static string Trim0(double MTvalue)
        {
            string temp = MTvalue.ToString(CultureInfo.InvariantCulture);
            if (temp.Contains("."))
            {
                temp = temp.TrimEnd('0');
                if (temp.EndsWith("."))
                {
                    temp = temp.TrimEnd('.');
                }
            }
            return temp;
        }

        /// <summary>
        /// Builds "Odd: " then impedance, loss and dielectric, followed by ", Even:" and the
        /// even-mode values, with the same scaling as T_Line2P. The decoders remove both prefixes,
        /// and TrimUnitDbStan trims the spaces left behind.
        /// </summary>
        public static string decodeTLine4P(IEdeCircuit ec)
        {
            string itemString = " ";
            string oddString = "Odd: ";
            string evenString = "Even:";
            oddString = oddString + Trim0(ec.ImpedanceOdd) + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ", " + Trim0(ec.LossOdd / 1000) + "dB/mm, " + decodeTDielectric(ec.RelDieletricOdd);
            evenString = evenString + Trim0(ec.ImpedanceEven) + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ", " + Trim0(ec.LossEven / 1000) + "dB/mm, " + decodeTDielectric(ec.RelDieletricEven);
            itemString = oddString + ", " + evenString;
            return itemString;
        }

        /// <summary>
        /// Gives the label written for a relative permittivity; GetDielectricValue reads it back.
        /// </summary>
        public static string decodeTDielectric(double dielectric)
        {
            string dielectString = "";
            // The value is compared as invariant text, so only exact matches name a material: 2.26
            // gives "Polyethylene(2.26)" while 3.5 gives "Other(3.5)". A double 2.1 formats as
            // "2.1", and both spellings map to Teflon.
            string dielectricStr = dielectric.ToString(CultureInfo.InvariantCulture).Trim();
            switch (dielectricStr)
            {
                case "1.000649":
                    dielectString = "Air(1.000649)";
                    break;
                case "2.26":
                    dielectString = "Polyethylene(2.26)";
                    break;
                case "2.10":
                case "2.1":
                    dielectString = "Teflon(2.10)";
                    break;
                case "1.69":
                    dielectString = "MicroporousTeflon(1.69)";
                    break;
                default:
                    dielectString = "Other(" + dielectric.ToString(CultureInfo.InvariantCulture) + ")";
                    break;
            }
            return dielectString;
        }

        /// <summary>
        /// Returns the text after the S4P path: four assignments, then the ignored terms and the
        /// transmission setting if any term is ignored. Its text matches the S4P part of
        /// CreateTableItem, which the decoder splits into fields 5 to 8 and a TermsIgnored tail.
        /// </summary>
        public static string CreateS4PItemFromMT(IEdeCircuit ec)
        {
            string itemStr = "";
            string p1Assign = "P1->" + GetPortAssignment(ec.S4PPortsAssignment[MTEnum.PortNumberEnum.p1]);
            string p2Assign = "P2->" + GetPortAssignment(ec.S4PPortsAssignment[MTEnum.PortNumberEnum.p2]);
            string p3Assign = "P3->" + GetPortAssignment(ec.S4PPortsAssignment[MTEnum.PortNumberEnum.p3]);
            string p4Assign = "P4->" + GetPortAssignment(ec.S4PPortsAssignment[MTEnum.PortNumberEnum.p4]);
            bool termIngoreTrue = false;
            string ignoreTermsAssign = " , TermsIgnored:: ";
            itemStr = itemStr + ", " + p1Assign + ", " + p2Assign + ", " + p3Assign + ", " + p4Assign;
            foreach (var item in ec.IsS4PTermsIgnore)
            {
                if (item.Value)
                {
                    termIngoreTrue = true;
                    ignoreTermsAssign = ignoreTermsAssign + "_" + item.Key.ToString();
                }
            }
            if (termIngoreTrue)
            {
                string termIgnoreTo = ec.S4PTransmissionTermSetTo.ToString();
                itemStr = itemStr + ignoreTermsAssign + "," + termIgnoreTo;
            }
            return itemStr;
        }

        /// <summary>
        /// Returns "P1" to "P4" for a port; any other value gives an empty string.
        /// </summary>
        public static string GetPortAssignment(MTEnum.PortNumberEnum p)
        {
            string assignment = "";
            switch (p)
            {
                case MTEnum.PortNumberEnum.p1:
                    assignment = "P1";
                    break;
                case MTEnum.PortNumberEnum.p2:
                    assignment = "P2";
                    break;
                case MTEnum.PortNumberEnum.p3:
                    assignment = "P3";
                    break;
                case MTEnum.PortNumberEnum.p4:
                    assignment = "P4";
                    break;
            }
            return assignment;
        }

        /// <summary>
        /// Adds the row to the group at GetVNAPortConfigIndex(selPort), so the ListView must hold
        /// at least sixteen groups in that 0 to 15 order. TableItemString is only read here, not
        /// changed.
        /// </summary>
        public static void AddItemToTable(MTEnum.EDEPortNum selPort, ref string TableItemString, ListView embedDeembedTabelListView, int listViewItemWidth)
        {
            System.Windows.Forms.ListViewItem newListViewItem = new ListViewItem();
            newListViewItem.Text = TableItemString;
            int groupIndex = GetVNAPortConfigIndex(selPort);

            newListViewItem.Group = embedDeembedTabelListView.Groups[groupIndex];
            embedDeembedTabelListView.Items.Add(newListViewItem);

            // Column 0 is set to the wider of listViewItemWidth and this row's measured text
            // width, so a long row is shown in full; the width is taken from this row alone.
            using (Graphics g = embedDeembedTabelListView.CreateGraphics())
            {
                SizeF size = g.MeasureString(TableItemString, newListViewItem.Font);
                int maxWidth = listViewItemWidth;
                if ((int)size.Width > listViewItemWidth)
                    maxWidth = (int)size.Width;
                embedDeembedTabelListView.Columns[0].Width = maxWidth;
            }
        }

        /// <summary>
        /// Restores the form's selections from a table row. All spaces are removed first, so the
        /// port cases are matched in their space-free forms, such as "Port1-2(and3-4)". The file
        /// name in field 4 is taken from the row with its spaces kept. Exceptions are logged and swallowed, so
        /// the ref values set before a failure stay set.
        /// </summary>
        public static void DecodeTableItemString(string itemString, ref int vnaPortConfigSelectedIndex, int portIndex,
                                                 ref bool embedRadioButtonChecked,
                                                 ref bool deembedRadioButtonChecked, ref bool S2PFileRadioButtonChecked,
                                                 ref bool revertSParamCheckBoxChecked,
                                                 ref bool s4pFileSelectionChecked,
                                                 ref string s2PFileTBText, ref string s4pFileNameTxtBoxText)
        {
            // Line breaks and the "Odd:" and "Even:" prefixes are removed before splitting, so the
            // fields line up with the positions the builders wrote.
            string tempString = itemString;
            tempString = tempString.Replace("\r\n", "");
            tempString = tempString.Replace("Odd:", "");
            tempString = tempString.Replace("Even:", "");
            // This array is split before spaces are removed, so its field positions match
            // itemDecode while keeping each field's original text.
            string[] spacedDecode = tempString.Split(new char[] { ',', '\n', '\r' });
            tempString = tempString.Replace(" ", "");
            string[] itemDecode = tempString.Split(new char[] { ',', '\n', '\r' });

            try
            {
                switch (itemDecode[0])
                {
                    case "Port1":
                        // The group index is shifted by portIndex. With portIndex 4, Port13 gives
                        // 6 - 4 = 2, the value GetVNA4PortConfigIndex returns for it, while single
                        // ports would then give negative indexes.
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1) - portIndex;
                        break;
                    case "Port2":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2) - portIndex;
                        break;
                    case "Port3":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port3) - portIndex;
                        break;
                    case "Port4":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port4) - portIndex;
                        break;
                    case "Port1-2(and3-4)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port12) - portIndex;
                        break;
                    case "Port1-3(and2-4)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port13) - portIndex;
                        break;
                    case "Port1-4(and2-3)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port14) - portIndex;
                        break;
                    case "Port2-3(and1-4)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port23) - portIndex;
                        break;
                    case "Port2-4(and1-3)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port24) - portIndex;
                        break;
                    case "Port3-4(and1-2)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port34) - portIndex;
                        break;
                    case "Port1-2(and4-3)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1243) - portIndex;
                        break;
                    case "Port1-3(and4-2)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1342) - portIndex;
                        break;
                    case "Port1-4(and3-2)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1432) - portIndex;
                        break;
                    case "Port2-3(and4-1)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2341) - portIndex;
                        break;
                    case "Port2-4(and3-1)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2431) - portIndex;
                        break;
                    case "Port3-4(and2-1)":
                        vnaPortConfigSelectedIndex = GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port3421) - portIndex;
                        break;
                }

                // Only the two exact words change the radio buttons; any other text leaves both as
                // passed in.
                switch (itemDecode[1].Trim())
                {
                    case "Embedded":
                        embedRadioButtonChecked = true;
                        deembedRadioButtonChecked = false;
                        break;
                    case "De-embedded":
                        embedRadioButtonChecked = false;
                        deembedRadioButtonChecked = true;
                        break;
                }

                // Field 3 names the circuit. Only S2P and S4P file rows set form values here;
                // other circuit types leave the file selections as passed in.
                switch (itemDecode[3].Trim())
                {
                    case "S2P_File":
                        S2PFileRadioButtonChecked = true;
                        s2PFileTBText = spacedDecode[4].Trim();
                        // Five fields means the row ended at the path; a sixth field such as
                        // "SwapPorts" sets the swap box.
                        if (itemDecode.Length == 5)
                        {
                            revertSParamCheckBoxChecked = false;
                        }
                        else
                        {
                            revertSParamCheckBoxChecked = true;
                        }
                        break;
                    case "S4P_File":
                        s4pFileSelectionChecked = true;
                        // For S4P rows only the file selection and the path are set from the row.
                        s4pFileNameTxtBoxText = spacedDecode[4].Trim();
                        break;
                }
            }
            catch (Exception ex)
            {
                // A short row throws IndexOutOfRangeException on the field access; it is logged,
                // not rethrown.
                ELWrapper.WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Sets EmbedType only when the text is exactly "Embedded" or "De-embedded"; any other text
        /// leaves the blank circuit's value. Only the property is set; the reference passed by ref
        /// is never replaced.
        /// </summary>
        private static void decodeEmbed(string itemComp, ref IEdeCircuit edeCircuit)
        {
            switch (itemComp)
            {
                case "Embedded":
                    edeCircuit.EmbedType = MTEnum.EmbedType.Embed;
                    break;
                case "De-embedded":
                    edeCircuit.EmbedType = MTEnum.EmbedType.Deembed;
                    break;
            }
        }

        /// <summary>
        /// Matches the spaced labels that ParsePortNumber and CreateTableItem write. The field is
        /// not trimmed, which still matches because field 0 starts the row and has no leading
        /// space.
        /// </summary>
        private static void decodeCalPort(string itemComp, ref IEdeCircuit edeCircuit)
        {
            switch (itemComp)
            {
                case "Port 1":
                    edeCircuit.CalPort = MTEnum.CalPort.Port1;
                    break;
                case "Port 2":
                    edeCircuit.CalPort = MTEnum.CalPort.Port2;
                    break;
                case "Port 3":
                    edeCircuit.CalPort = MTEnum.CalPort.Port3;
                    break;
                case "Port 4":
                    edeCircuit.CalPort = MTEnum.CalPort.Port4;
                    break;
                case "Port 1-2(and 3-4)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port12;
                    break;
                case "Port 1-3(and 2-4)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port13;
                    break;
                case "Port 1-4(and 2-3)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port14;
                    break;
                case "Port 2-3(and 1-4)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port23;
                    break;
                case "Port 2-4(and 1-3)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port24;
                    break;
                case "Port 3-4(and 1-2)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port34;
                    break;
                case "Port 1-2(and 4-3)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port1243;
                    break;
                case "Port 1-3(and 4-2)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port1342;
                    break;
                case "Port 1-4(and 3-2)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port1432;
                    break;
                case "Port 2-3(and 4-1)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port2341;
                    break;
                case "Port 2-4(and 3-1)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port2431;
                    break;
                case "Port 3-4(and 2-1)":
                    edeCircuit.CalPort = MTEnum.CalPort.Port3421;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds a circuit from a row, starting from GetBlankCircuit so that fields the row
        /// lacks keep the blank values. Unlike DecodeTableItemString it keeps spaces, so field 0
        /// must match the spaced label exactly. Any exception, such as a missing field or a number
        /// TrimUnitDbStan cannot parse, is logged and the partly filled circuit is returned.
        /// </summary>
        public static IEdeCircuit DecodeTableItemStringForMT(string itemString, IEmbeddingDeembedding EmbedDeembed)
        {
            IEdeCircuit edeCircuit = EmbedDeembed.GetBlankCircuit();

            string tempString = itemString;
            tempString = tempString.Replace("\r\n", "");
            tempString = tempString.Replace("Odd:", "");
            tempString = tempString.Replace("Even:", "");
            // For example "Port 1, Embedded, 2 Port DUT, T_Line2P, 50Ω, 10mm, 0.001dB/mm, 2GHz,
            // Air(1.000649)" splits into nine fields with leading spaces, read as fields 4 to 8
            // below.
            string[] itemDecode = tempString.Split(new char[] { ',', '\n', '\r' });

            try
            {
                decodeCalPort(itemDecode[0], ref edeCircuit);

                decodeEmbed(itemDecode[1].Trim(), ref edeCircuit);

                switch (itemDecode[3].Trim())
                {
                    // The outer labels group the four L-C layouts and the inner switch picks the
                    // type. "LC_Circuit" matches no inner case, so it keeps the blank circuit's
                    // type while Cap1 and Ind1 are still read.
                    case "LC_Circuit":
                    case "L(S)-C(P)":
                    case "L(P)-C(S)":
                    case "C(S)-L(P)":
                    case "C(P)-L(S)":
                        switch (itemDecode[3].Trim())
                        {
                            case "L(S)-C(P)":
                                edeCircuit.CircuitType = MTEnum.CircuitType.LS_CP;
                                break;
                            case "L(P)-C(S)":
                                edeCircuit.CircuitType = MTEnum.CircuitType.LP_CS;
                                break;
                            case "C(S)-L(P)":
                                edeCircuit.CircuitType = MTEnum.CircuitType.CS_LP;
                                break;
                            case "C(P)-L(S)":
                                edeCircuit.CircuitType = MTEnum.CircuitType.CP_LS;
                                break;
                        }
                        // Field 4 holds capacitance and field 5 inductance, as
                        // CreateTableItemFromMT writes them; "1.5pF" reads back as about 1.5e-12.
                        edeCircuit.Cap1 = TrimUnitDbStan(itemDecode[4]);
                        edeCircuit.Ind1 = TrimUnitDbStan(itemDecode[5]);
                        break;
                    case "T_Line2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.Line;
                        edeCircuit.LineImpedance = TrimUnitDbStan(itemDecode[4]);
                        edeCircuit.Length = TrimUnitDbStan(itemDecode[5]);
                        edeCircuit.LineLoss = TrimUnitDbStan(itemDecode[6]);
                        edeCircuit.RefFrequency = TrimUnitDbStan(itemDecode[7]);
                        edeCircuit.RelDielectric = GetDielectricValue(itemDecode[8]);
                        break;
                    // Fields 4 and 5 are length and frequency, then 6 to 8 hold the odd-mode and 9
                    // to 11 the even-mode values. Removing "Odd:" and "Even:" above lets fields 6
                    // and 9 parse as plain impedances.
                    case "T_Line4P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.Line4P;
                        edeCircuit.Length = TrimUnitDbStan(itemDecode[4]);
                        edeCircuit.RefFrequency = TrimUnitDbStan(itemDecode[5]);
                        edeCircuit.ImpedanceOdd = TrimUnitDbStan(itemDecode[6]);
                        edeCircuit.LossOdd = TrimUnitDbStan(itemDecode[7]);
                        edeCircuit.RelDieletricOdd = GetDielectricValue(itemDecode[8]);
                        edeCircuit.ImpedanceEven = TrimUnitDbStan(itemDecode[9]);
                        edeCircuit.LossEven = TrimUnitDbStan(itemDecode[10]);
                        edeCircuit.RelDieletricEven = GetDielectricValue(itemDecode[11]);
                        break;
                    case "S2P_File":
                        edeCircuit.CircuitType = MTEnum.CircuitType.s2pFile;
                        // The field count decides the swap flag the same way as in
                        // DecodeTableItemString: five fields means no swap.
                        edeCircuit.S2PFileSpec = itemDecode[4];
                        if (itemDecode.Length == 5)
                        {
                            edeCircuit.IsSwapPort = false;
                        }
                        else
                        {
                            edeCircuit.IsSwapPort = true;
                        }
                        break;
                    case "S4P_File":
                        edeCircuit.CircuitType = MTEnum.CircuitType.s4pFile;
                        edeCircuit.S4PFileSpec = itemDecode[4];
                        // Fields 5 to 8 are the "Pn->Pm" assignments for p1 to p4 in order; a
                        // field that GetAppropriatePortAssign does not recognise falls back to p4.
                        edeCircuit.S4PPortsAssignment[MTEnum.PortNumberEnum.p1] = GetAppropriatePortAssign(itemDecode[5]);
                        edeCircuit.S4PPortsAssignment[MTEnum.PortNumberEnum.p2] = GetAppropriatePortAssign(itemDecode[6]);
                        edeCircuit.S4PPortsAssignment[MTEnum.PortNumberEnum.p3] = GetAppropriatePortAssign(itemDecode[7]);
                        edeCircuit.S4PPortsAssignment[MTEnum.PortNumberEnum.p4] = GetAppropriatePortAssign(itemDecode[8]);
                        // The ignored-terms tail is cut from the original row, not from the split
                        // fields. For example "_S11_S22,1" after the label splits into "", "S11",
                        // "S22" and "1". Empty tokens are skipped, each token but the last is an
                        // ignored term, and the last sets the transmission value.
                        if (itemString.Contains("TermsIgnored"))
                        {
                            int ignoreTermLoc = itemString.IndexOf("TermsIgnored::", StringComparison.CurrentCulture);
                            string IgnoreTerms = itemString.Substring(ignoreTermLoc);
                            IgnoreTerms = IgnoreTerms.Replace("TermsIgnored::", "");
                            IgnoreTerms = IgnoreTerms.Trim();
                            string[] listofIgnore = IgnoreTerms.Split(new char[] { '_', ',', ' ' });
                            for (int i = 0; i < listofIgnore.Length - 1; i++)
                            {
                                if (string.Compare(listofIgnore[i], "", StringComparison.CurrentCulture) != 0)
                                    edeCircuit.IsS4PTermsIgnore[GetAppropSparam(listofIgnore[i])] = true;
                            }
                            // Only "1" or "0" set the value; any other last token leaves the blank
                            // circuit's setting.
                            switch (listofIgnore[listofIgnore.Length - 1].Trim())
                            {
                                case "1":
                                    edeCircuit.S4PTransmissionTermSetTo = 1;
                                    break;
                                case "0":
                                    edeCircuit.S4PTransmissionTermSetTo = 0;
                                    break;
                            }
                        }
                        break;
                    // The 4P label reads back to L_Circuit2P, the pair decodeCircuitType writes;
                    // "C_Circuit4P" maps to C_Circuit2P the same way below.
                    case "L_Circuit4P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.L_Circuit2P;
                        edeCircuit.Ind1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "LS_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.LS_Circuit2P;
                        edeCircuit.Ind1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "LP_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.LP_Circuit2P;
                        edeCircuit.Ind1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "C_Circuit4P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.C_Circuit2P;
                        edeCircuit.Cap1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "CS_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.CS_Circuit2P;
                        edeCircuit.Cap1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "CP_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.CP_Circuit2P;
                        edeCircuit.Cap1 = TrimUnitDbStan(itemDecode[4]);
                        break;
                    // The "R_Circuit4P" label maps back to R_4P_Circuit, matching
                    // decodeCircuitType.
                    case "R_Circuit4P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.R_4P_Circuit;
                        edeCircuit.Resistance = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "RS_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.RS_Circuit;
                        edeCircuit.Resistance = TrimUnitDbStan(itemDecode[4]);
                        break;
                    case "RP_Circuit2P":
                        edeCircuit.CircuitType = MTEnum.CircuitType.RP_Circuit;
                        edeCircuit.Resistance = TrimUnitDbStan(itemDecode[4]);
                        break;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog(ex.Message);
            }
            return edeCircuit;
        }//decodeStringForMT

        /// <summary>
        /// Reverses decodeTDielectric: known material labels give their constants, and both
        /// "Ployethylene(2.26)" and "Polyethylene(2.26)" give 2.26.
        /// </summary>
        public static double GetDielectricValue(string itemComp)
        {
            double relDielectric = 0;
            switch (itemComp.Trim())
            {
                case "Air(1.000649)":
                    relDielectric = 1.000649;
                    break;
                case "Ployethylene(2.26)":
                case "Polyethylene(2.26)":
                    relDielectric = 2.26;
                    break;
                case "Teflon(2.10)":
                    relDielectric = 2.10;
                    break;
                case "MicroporousTeflon(1.69)":
                    relDielectric = 1.69;
                    break;
                default:
                    // Any other text is read as "Other(x)": leading characters found in "Other("
                    // are trimmed, the last character is dropped and the rest is parsed, so
                    // "Other(3.5)" gives 3.5. Text in another form, or empty text, throws.
                    string temp = itemComp.Trim().TrimStart("Other(".ToCharArray());
                    relDielectric = TrimUnitDbStan(temp.Remove(temp.Length - 1));
                    break;
            }
            return relDielectric;
        }

        /// <summary>
        /// Reads the port after the arrow in "Pn-&gt;Pm" and ignores n, so "P2-&gt;P3" gives p3.
        /// Any text outside the listed forms, including "P4-&gt;P4" and malformed text, gives p4.
        /// </summary>
        public static MTEnum.PortNumberEnum GetAppropriatePortAssign(string p)
        {
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.p1;
            switch (p.Trim())
            {
                case "P1->P1":
                case "P2->P1":
                case "P3->P1":
                case "P4->P1":
                    port = MTEnum.PortNumberEnum.p1;
                    break;
                case "P1->P2":
                case "P2->P2":
                case "P3->P2":
                case "P4->P2":
                    port = MTEnum.PortNumberEnum.p2;
                    break;
                case "P1->P3":
                case "P2->P3":
                case "P3->P3":
                case "P4->P3":
                    port = MTEnum.PortNumberEnum.p3;
                    break;
                default:
                    port = MTEnum.PortNumberEnum.p4;
                    break;
            }
            return port;
        }

        /// <summary>
        /// Maps "S11" to "S44" to their enum values, case-sensitive after trimming; any other text
        /// gives s11.
        /// </summary>
        public static MTEnum.SparamSXPEnum GetAppropSparam(string item)
        {
            MTEnum.SparamSXPEnum sparam = MTEnum.SparamSXPEnum.s11;
            switch (item.Trim())
            {
                case "S11":
                    sparam = MTEnum.SparamSXPEnum.s11;
                    break;
                case "S12":
                    sparam = MTEnum.SparamSXPEnum.s12;
                    break;
                case "S13":
                    sparam = MTEnum.SparamSXPEnum.s13;
                    break;
                case "S14":
                    sparam = MTEnum.SparamSXPEnum.s14;
                    break;
                case "S21":
                    sparam = MTEnum.SparamSXPEnum.s21;
                    break;
                case "S22":
                    sparam = MTEnum.SparamSXPEnum.s22;
                    break;
                case "S23":
                    sparam = MTEnum.SparamSXPEnum.s23;
                    break;
                case "S24":
                    sparam = MTEnum.SparamSXPEnum.s24;
                    break;
                case "S31":
                    sparam = MTEnum.SparamSXPEnum.s31;
                    break;
                case "S32":
                    sparam = MTEnum.SparamSXPEnum.s32;
                    break;
                case "S33":
                    sparam = MTEnum.SparamSXPEnum.s33;
                    break;
                case "S34":
                    sparam = MTEnum.SparamSXPEnum.s34;
                    break;
                case "S41":
                    sparam = MTEnum.SparamSXPEnum.s41;
                    break;
                case "S42":
                    sparam = MTEnum.SparamSXPEnum.s42;
                    break;
                case "S43":
                    sparam = MTEnum.SparamSXPEnum.s43;
                    break;
                case "S44":
                    sparam = MTEnum.SparamSXPEnum.s44;
                    break;
            }
            return sparam;
        }

        /// <summary>
        /// Parses a displayed value with the invariant culture and converts it back to base units
        /// by its suffix. "0.001dB/mm" gives 1, "1.5pF" about 1.5e-12, "10mm" 0.01, "2GHz" 2e9 and
        /// "50Ω" 50. Text with no known unit is parsed as it is, and text that does not parse
        /// throws FormatException.
        /// </summary>
        public static double TrimUnitDbStan(string itemString)
        {
            double trimUnitString = 0;
            string tempString = itemString;
            tempString = tempString.Trim();
            // dB/mm must be tested before mm: "0.001dB/mm" also contains "mm" and would otherwise
            // leave "0.001dB/" to parse.
            if (tempString.Contains("dB/mm"))
            {
                // The five-character suffix is removed and the value multiplied by 1000, reversing
                // the division by 1000 in the display code.
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 5), CultureInfo.InvariantCulture) * 1000;
            }
            else if (tempString.Contains("pF"))
            {
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 2), CultureInfo.InvariantCulture) / 1e12;
            }
            else if (tempString.Contains("nH"))
            {
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 2), CultureInfo.InvariantCulture) / 1e9;
            }
            else if (tempString.Contains("mm"))
            {
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 2), CultureInfo.InvariantCulture) / 1000;
            }
            else if (tempString.Contains(AC_MiddleTierPublic.Utilities.Terminator.GreekOmega))
            {
                // The omega case drops one trailing character, the symbol the display code appends
                // after resistance and impedance.
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 1), CultureInfo.InvariantCulture);
            }
            else if (tempString.Contains("GHz"))
            {
                trimUnitString = Convert.ToDouble(tempString.Remove(tempString.Length - 3), CultureInfo.InvariantCulture) * 1e9;
            }
            else
            {
                trimUnitString = Convert.ToDouble(tempString, CultureInfo.InvariantCulture);
            }
            return trimUnitString;
        }

        public static bool checkEndofPage(int itemNum, PrintPageEventArgs e, ref int pageStartItem, int maxItemPerPage)
        {
            bool pagePrintCompleted = false;
            if (itemNum != 0 && itemNum % maxItemPerPage == 0)
            {
                e.HasMorePages = true;
                pagePrintCompleted = true;
                pageStartItem = itemNum + 1;
            }
            return pagePrintCompleted;
        }

        /// <summary>
        /// Prints the sixteen groups in group-index order for one PrintPage event, resuming across
        /// pages through the ref state. A group whose skip flag is true is passed over. When
        /// IsPrintSinglePageComplete reports a page break the method returns with HasMorePages set,
        /// so PrintPage is raised again for the next page. The ref counters and flags carry over
        /// between pages; flags still true from an earlier job would skip those groups in a new
        /// one.
        /// </summary>
        public static void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e,
                                                        ref int pageStartItem,
                                                        ListView embedDeembedTabelListView,
                                                        int maxItemPerPage,
                                                        ref bool skipPort1GroupHeader,
                                                        ref bool skipPort1Group,
                                                        ref bool skipPort2GroupHeader,
                                                        ref bool skipPort2Group,
                                                        ref bool skipPort3GroupHeader,
                                                        ref bool skipPort3Group,
                                                        ref bool skipPort4GroupHeader,
                                                        ref bool skipPort4Group,
                                                        ref bool skipPort12_34GroupHeader,
                                                        ref bool skipPort12_34Group,
                                                        ref bool skipPort13_24GroupHeader,
                                                        ref bool skipPort13_24Group,
                                                        ref bool skipPort14_23GroupHeader,
                                                        ref bool skipPort14_23Group,
                                                        ref bool skipPort23_14GroupHeader,
                                                        ref bool skipPort23_14Group,
                                                        ref bool skipPort24_13GroupHeader,
                                                        ref bool skipPort24_13Group,
                                                        ref bool skipPort34_12GroupHeader,
                                                        ref bool skipPort34_12Group,
                                                        ref bool skipPort12_43GroupHeader,
                                                        ref bool skipPort12_43Group,
                                                        ref bool skipPort13_42GroupHeader,
                                                        ref bool skipPort13_42Group,
                                                        ref bool skipPort14_32GroupHeader,
                                                        ref bool skipPort14_32Group,
                                                        ref bool skipPort23_41GroupHeader,
                                                        ref bool skipPort23_41Group,
                                                        ref bool skipPort24_31GroupHeader,
                                                        ref bool skipPort24_31Group,
                                                        ref bool skipPort34_21GroupHeader,
                                                        ref bool skipPort34_21Group,
                                                        ref int headerOffset)
        {
            // i is the running line number across all groups and pages; each page resumes it from
            // pageStartItem, which checkEndofPage set to the line after the last one printed.
            int i = pageStartItem;
            // Each page starts at 30 from the top, and each header or row adds 30 before it is
            // drawn, so the first line on a page sits at 60.
            float verticalPosition = 30;
            try
            {
                // The order of these blocks decides print order: the four single ports, then the
                // paired ports in the same order as GetVNAPortConfigIndex 4 to 15.
                if (skipPort1Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1),
                      "DUT -> Port 1 Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort1GroupHeader, ref skipPort1Group, ref headerOffset, ref i))
                        return;

                if (skipPort2Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2),
                     "DUT -> Port 2 Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort2GroupHeader, ref skipPort2Group, ref headerOffset, ref i))
                        return;

                if (skipPort3Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port3),
                     "DUT -> Port 3 Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort3GroupHeader, ref skipPort3Group, ref headerOffset, ref i))
                        return;

                if (skipPort4Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port4),
                     "DUT -> Port 4 Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort4GroupHeader, ref skipPort4Group, ref headerOffset, ref i))
                        return;

                if (skipPort12_34Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port12),
                     "DUT -> Port [1,2(and 3-4)] Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort12_34GroupHeader, ref skipPort12_34Group, ref headerOffset, ref i))
                        return;

                if (skipPort12_43Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1243),
                     "DUT -> Port [1,2(and 4-3)] Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort12_43GroupHeader, ref skipPort12_43Group, ref headerOffset, ref i))
                        return;

                if (skipPort13_24Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port13),
                     "DUT -> Port [1,3(and 2-4)] Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort13_24GroupHeader, ref skipPort13_24Group, ref headerOffset, ref i))
                        return;

                if (skipPort13_42Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                     embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1342),
                     "DUT -> Port [1,3(and 4-2)] Network", maxItemPerPage, ref verticalPosition,
                     ref skipPort13_42GroupHeader, ref skipPort13_42Group, ref headerOffset, ref i))
                        return;

                if (skipPort14_23Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port14),
                      "DUT -> Port [1,4(and 2-3)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort14_23GroupHeader, ref skipPort14_23Group, ref headerOffset, ref i))
                        return;

                if (skipPort14_32Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port1432),
                      "DUT -> Port [1,4(and 3-2)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort14_32GroupHeader, ref skipPort14_32Group, ref headerOffset, ref i))
                        return;

                if (skipPort23_14Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port23),
                      "DUT -> Port [2,3(and 1-4)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort23_14GroupHeader, ref skipPort23_14Group, ref headerOffset, ref i))
                        return;

                if (skipPort23_41Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2341),
                      "DUT -> Port [2,3(and 4-1)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort23_41GroupHeader, ref skipPort23_41Group, ref headerOffset, ref i))
                        return;

                if (skipPort24_13Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port24),
                      "DUT -> Port [2,4(and 1-3)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort24_13GroupHeader, ref skipPort24_13Group, ref headerOffset, ref i))
                        return;

                if (skipPort24_31Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port2431),
                      "DUT -> Port [2,4(and 3-1)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort24_31GroupHeader, ref skipPort24_31Group, ref headerOffset, ref i))
                        return;

                if (skipPort34_12Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port34),
                      "DUT -> Port [3,4(and 1-2)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort34_12GroupHeader, ref skipPort34_12Group, ref headerOffset, ref i))
                        return;

                if (skipPort34_21Group == false)
                    if (IsPrintSinglePageComplete(e, ref pageStartItem,
                      embedDeembedTabelListView, GetVNAPortConfigIndex(MTEnum.EDEPortNum.Port3421),
                      "DUT -> Port [3,4(and 2-1)] Network", maxItemPerPage, ref verticalPosition,
                      ref skipPort34_21GroupHeader, ref skipPort34_21Group, ref headerOffset, ref i))
                        return;
            }
            catch (Exception exc)
            {
                // Any failure shows a message box and is logged; nothing is rethrown, and the
                // state already written to the ref values is left as it is.
                MessageBox.Show("Fail to print", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ELWrapper.WriteErrorToEventLog(exc.Message);
            }
        }

        /// <summary>
        /// Prints one group's header and rows from where the last page stopped, and returns true
        /// when a page break happens inside the group. headerOffset counts every line printed
        /// before the current group's rows, so itemIndex - headerOffset is the row's index within
        /// the group. Empty groups print nothing and change no state.
        /// </summary>
        private static bool IsPrintSinglePageComplete(PrintPageEventArgs e, ref int pageStartItem,
                                                        ListView embedDeembedTabelListView, int groupIndex,
                                                        String groupHeader, int maxItemPerPage,
                                                        ref float verticalPosition, ref bool skipGroupHeader,
                                                        ref bool skipGroup, ref int headerOffset, ref int i)
        {
            bool pageBreakTriggered = false;
            // Group headers use bold 12-point Tahoma; rows use each item's own font.
            Font groupHeaderFonts = new Font("Tahoma",
                                             12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            if (embedDeembedTabelListView.Groups[groupIndex].Items.Count > 0)
            {
                bool port4Port24_13 = false;

                // skipGroupHeader is set when a page breaks inside this group, so a group
                // continued on a new page gets no second header.
                if (skipGroupHeader == false)
                {
                    verticalPosition = verticalPosition + 30;
                    e.Graphics.DrawString(groupHeader, groupHeaderFonts,
                         Brushes.Blue, 30, verticalPosition);
                    // headerOffset grows with the header so that row indexes stay correct. If the
                    // header itself ends the page, i is not advanced here, but pageStartItem
                    // already points past it.
                    headerOffset++;
                    if (checkEndofPage(i, e, ref pageStartItem, maxItemPerPage))
                    {
                        skipGroupHeader = true;
                        return true;
                    }
                    i++;
                }
                for (int itemIndex = i;
                    itemIndex < embedDeembedTabelListView.Groups[groupIndex].Items.Count + headerOffset;
                    itemIndex++)
                {
                    ListViewItem item = embedDeembedTabelListView.Groups[groupIndex].Items[itemIndex - headerOffset];
                    verticalPosition = verticalPosition + 30;

                    e.Graphics.DrawString(item.Text, item.Font,
                       Brushes.Black, 30, verticalPosition);
                    // The last-row mark is set before the page check, so a group whose last row
                    // also ends the page is still closed below.
                    if (itemIndex == embedDeembedTabelListView.Groups[groupIndex].Items.Count + headerOffset - 1)
                    {
                        port4Port24_13 = true;
                    }
                    if (checkEndofPage(itemIndex, e, ref pageStartItem, maxItemPerPage))
                    {
                        skipGroupHeader = true;
                        pageBreakTriggered = true;
                        break;
                    }
                }//for
                // Closing a group adds its row count to headerOffset, making headerOffset and i
                // both equal the number of lines printed so far; after the six-row example both
                // are 7. skipGroup stops the group from being printed again on later pages.
                if (port4Port24_13)
                {
                    headerOffset = headerOffset + embedDeembedTabelListView.Groups[groupIndex].Items.Count;
                    i = headerOffset;
                    skipGroup = true;
                }
            }
            return pageBreakTriggered;
        }

        /// <summary>
        /// Returns Yes without asking when embedDeembed is null or its EmbedList is empty;
        /// otherwise it asks the user and returns Yes or No from a warning box.
        /// </summary>
        public static DialogResult CheckIfNetworkExistsAlready(IEmbeddingDeembedding embedDeembed)
        {
            DialogResult result = DialogResult.Yes;
            if (embedDeembed != null)
            {
                if (embedDeembed.EmbedList.Count > 0)
                {
                    result = MessageBox.Show("One or more network(s) already exists. Do you want to replace it?", "Warning",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the VNA 4port port config selected index
        /// </summary>
        public static int GetVNA4PortConfigIndex(MTEnum.EDEPortNum portNum)
        {
            int selIndex = 0;
            // Paired ports map to 0 to 11, which is their GetVNAPortConfigIndex minus 4. Single
            // ports and any other value give 0, the same as Port12.
            switch (portNum)
            {
                case MTEnum.EDEPortNum.Port12:
                    selIndex = 0;
                    break;
                case MTEnum.EDEPortNum.Port1243:
                    selIndex = 1;
                    break;
                case MTEnum.EDEPortNum.Port13:
                    selIndex = 2;
                    break;
                case MTEnum.EDEPortNum.Port1342:
                    selIndex = 3;
                    break;
                case MTEnum.EDEPortNum.Port14:
                    selIndex = 4;
                    break;
                case MTEnum.EDEPortNum.Port1432:
                    selIndex = 5;
                    break;
                case MTEnum.EDEPortNum.Port23:
                    selIndex = 6;
                    break;
                case MTEnum.EDEPortNum.Port2341:
                    selIndex = 7;
                    break;
                case MTEnum.EDEPortNum.Port24:
                    selIndex = 8;
                    break;
                case MTEnum.EDEPortNum.Port2431:
                    selIndex = 9;
                    break;
                case MTEnum.EDEPortNum.Port34:
                    selIndex = 10;
                    break;
                case MTEnum.EDEPortNum.Port3421:
                    selIndex = 11;
                    break;
            }
            return selIndex;
        }

        /// <summary>
        /// Maps a port to its selector and ListView group index 0 to 15, the reverse of the index
        /// switch in CreateTableItem. AddItemToTable, DecodeTableItemString and the print code all
        /// rely on this order. Any unmatched value gives 0, the same as Port1.
        /// </summary>
        public static int GetVNAPortConfigIndex(MTEnum.EDEPortNum portNum)
        {
            int selIndex = 0;
            switch (portNum)
            {
                case MTEnum.EDEPortNum.Port1:
                    selIndex = 0;
                    break;
                case MTEnum.EDEPortNum.Port2:
                    selIndex = 1;
                    break;
                case MTEnum.EDEPortNum.Port3:
                    selIndex = 2;
                    break;
                case MTEnum.EDEPortNum.Port4:
                    selIndex = 3;
                    break;
                case MTEnum.EDEPortNum.Port12:
                    selIndex = 4;
                    break;
                case MTEnum.EDEPortNum.Port1243:
                    selIndex = 5;
                    break;
                case MTEnum.EDEPortNum.Port13:
                    selIndex = 6;
                    break;
                case MTEnum.EDEPortNum.Port1342:
                    selIndex = 7;
                    break;
                case MTEnum.EDEPortNum.Port14:
                    selIndex = 8;
                    break;
                case MTEnum.EDEPortNum.Port1432:
                    selIndex = 9;
                    break;
                case MTEnum.EDEPortNum.Port23:
                    selIndex = 10;
                    break;
                case MTEnum.EDEPortNum.Port2341:
                    selIndex = 11;
                    break;
                case MTEnum.EDEPortNum.Port24:
                    selIndex = 12;
                    break;
                case MTEnum.EDEPortNum.Port2431:
                    selIndex = 13;
                    break;
                case MTEnum.EDEPortNum.Port34:
                    selIndex = 14;
                    break;
                case MTEnum.EDEPortNum.Port3421:
                    selIndex = 15;
                    break;
            }
            return selIndex;
        }

    }//class
}//namespace
