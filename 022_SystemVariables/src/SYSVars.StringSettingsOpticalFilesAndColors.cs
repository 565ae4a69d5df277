/*
 * Maps string-valued and color-valued system variables onto setter and getter pairs that share one
 * signature: channel, trace, marker, port and reg, plus a value for setters. Most setters either
 * hand the value to a helper or assign a property reached through svs_channelptr(channel),
 * svs_rfcalibratorptr(channel) or mts. Most getters read the same property or helper back. The
 * address parameters are reused per variable: trace often becomes a list or enum index by
 * subtracting eMTcOne, marker is cast to MTEnum.CalNum, and port picks a match entry. No method
 * here reads reg.
 */
using System;
using AC_MiddleTierPublic;
using System.Windows.Forms;
using CenterSpace.NMath.Core;
using System.Drawing;

namespace SystemVariables
{
    public partial class SYSVars
    {
// SET/QUERY FUNCTIONS

        public void svs_setLOADCKIT(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Only the value text reaches svs_loadcalkit. Channel and the other address arguments
            // are dropped, so which channel the kit lands on is decided inside the helper, not by
            // this call.
            svs_loadcalkit(value);
        }

        public void svs_setSAYDEBUG(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Forwards the message text alone to the debug helper; every address argument is
            // ignored.
            svs_debugsvsmsg(value);
        }

        public void svs_setSAYDEBUGRED(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same as SAYDEBUG but routed to the red-message helper; the address arguments are
            // ignored here as well.
            svs_debugredsvsmsg(value);
        }

        public void svs_setLOADNFS2P(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Reaches the device characterization through
            // ActiveNoiseFigure.GetDeviceCharacterization(), so the target depends on which
            // noise-figure setup is active on the channel when the call runs. The DNF2P and DNF4P
            // setters below instead name the 2-port or 4-port DUT object explicitly.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().LoadSParameterUserData(value, true);
        }

        public void svs_setLOADNFRCVCALOFFSET(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The receiver channel is fixed to eDefaultChannelA here. DNFLOADRCVRCALOFFSET below
            // loads the same kind of data but derives the receiver channel from trace.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().LoadRcvrCalOffsetData(
                value, MTEnum.DiffNoiseFigureRcvrChannelEnum.eDefaultChannelA);
        }

        public string svs_getLASTTURNONTIME(int channel, int trace, int marker, int port, int reg)
        {
            // In a custom date format the dots and the comma are literal characters, unlike "/"
            // and ":", so the separators do not change with culture. The result is
            // month.day.four-digit-year, a comma, then 24-hour hours.minutes.seconds, each numeric
            // field zero-padded to two digits except the year.
            string returnVal = (mts.LastTurnonTime).ToString("MM.dd.yyyy,HH.mm.ss");
            return returnVal;
        }

        public string svs_getINITIALTURNONTIME(int channel, int trace, int marker, int port, int reg)
        {
            // Uses the same format string as LASTTURNONTIME, so the two stamps line up field for
            // field when compared as text.
            string returnVal = (mts.InitialTurnonTime).ToString("MM.dd.yyyy,HH.mm.ss");
            return returnVal;
        }

        public void svs_setPULSEGENLABEL(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The label is stored by svs_SetPulseStrings under the key triple (PULSEGENLABEL,
            // channel, trace). The getter must pass the same triple to read it back, so a label
            // set for one trace is not visible from another.
            svs_SetPulseStrings(sysvarlbs.PULSEGENLABEL, channel, trace, value);
        }

        public string svs_getPULSEGENLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal;
            // Reads through the same helper key used by the setter; marker, port and reg do not
            // take part in the lookup.
            returnVal = svs_GetPulseStrings(sysvarlbs.PULSEGENLABEL, channel, trace);
            return (returnVal);
        }

        public void svs_setPULSECONTACQTYPE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Uses the same pulse-string store as PULSEGENLABEL, kept apart only by the
            // sysvarlbs.PULSECONTACQTYPE key.
            svs_SetPulseStrings(sysvarlbs.PULSECONTACQTYPE, channel, trace, value);
        }

        public string svs_getPULSECONTACQTYPE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal;
            // Read-back of the acquisition-type string, addressed by channel and trace only.
            returnVal = svs_GetPulseStrings(sysvarlbs.PULSECONTACQTYPE, channel, trace);
            return (returnVal);
        }

        public string svs_getDIGTESTSTRING(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the IF digitizer check status text unchanged; it is global to mts, so every
            // address argument is ignored.
            string returnVal = mts.Diagnostics.IFDigitizerTroubleShooting.IFDigitizerCheckStatus;
            return returnVal;
        }

        public void svs_setENHMATFILE1(int channel, int trace, int marker, int port, int reg, String value)
        {
            // svs_savefilename receives the svs_file1 field by reference, so the helper decides
            // what is stored. The field is not per channel: every channel shares one value.
            svs_savefilename(value, ref svs_file1);
        }

        public string svs_getENHMATFILE1(int channel, int trace, int marker, int port, int reg)
        {
            // Returns whatever svs_savefilename last left in svs_file1, with no channel lookup.
            string returnVal = svs_file1;
            return returnVal;
        }

        public void svs_setENHMATFILE2(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same pattern as ENHMATFILE1 but writes the separate svs_file2 field, so the two file
            // slots never overwrite each other.
            svs_savefilename(value, ref svs_file2);
        }

        public string svs_getENHMATFILE2(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_file2;
            return returnVal;
        }

        public void svs_setENHMATFILES2P(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Unlike the ENHMATFILE1/2 slots, this S2P path is kept per channel on the RF
            // calibrator's HybridEnhancedMatchCal. It is assigned directly, with no helper in
            // between.
            svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.S2PFilePath = value;
        }

        public string svs_getENHMATFILES2P(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the same HybridEnhancedMatchCal property the setter writes, so the round trip
            // is direct.
            string returnVal = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.S2PFilePath;
            return returnVal;
        }

// gain ranging

        public void svs_setMANUALGAINRANGING(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The gain-ranging setting travels as text together with the channel; the helper
            // parses it.
            svs_setmanualgainranging(channel, value);
        }

        public string svs_getMANUALGAINRANGING(int channel, int trace, int marker, int port, int reg)
        {
            // The returned text comes from svs_querygainranging, so its format is set there and
            // not in this accessor.
            string returnVal = svs_querygainranging(channel);
            return returnVal;
        }

        public string svs_getOPTICALERRORLIST(int channel, int trace, int marker, int port, int reg)
        {
            // The optical error list is not addressed by channel; all address arguments are
            // ignored.
            string returnVal = svs_GetOpticalErrorList();
            return returnVal;
        }

        public string svs_getEOOESTATE(int channel, int trace, int marker, int port, int reg)
        {
            // Converts the optical cal status to text and upper-cases it, so the query returns
            // upper-case regardless of how the status value spells its name.
            string returnVal = svs_channelptr(channel).TransmisionReflection.RFCalibrator.OpticalCalStatus.ToString().ToUpper();
            return returnVal;
        }

        public void svs_setEOMEASCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Every CHX cal-file setter in this group calls svs_SetOpticalCalFilePath with a
            // measurement tag ("EOM", "GOM", "OEM" or "OOM") and a flag. The flag is false for the
            // 2-port variables and true for the 4-port ones. The getters skip the helper and read
            // CHXFilePath straight from the measurement object.
            svs_SetOpticalCalFilePath(channel, value, "EOM", false);
        }

        public string svs_getEOMEASCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            // The EOM tag pairs with EO2PortMeasurement for read-back.
            string returnVal = svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.CHXFilePath;
            return returnVal;
        }

        public void svs_setGOMEASCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The GOM tag with false pairs with a read-back from OE2PortMeasurement.MeasureEO, not
            // from a separate measurement object.
            svs_SetOpticalCalFilePath(channel, value, "GOM", false);
        }

        public string svs_getGOMEASCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the CHX path nested under the OE measurement's MeasureEO member.
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.CHXFilePath;
            return returnVal;
        }

        public void svs_setOEMEASCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The OEM tag with false pairs with OE2PortMeasurement.CHXFilePath itself, one level
            // above the MeasureEO path used by GOMEASCHXFILE.
            svs_SetOpticalCalFilePath(channel, value, "OEM", false);
        }

        public string svs_getOEMEASCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.CHXFilePath;
            return returnVal;
        }

        public void svs_setEOMEASCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Characterization-file setters add a fifth argument, "OE" or "EO". This EOM 2-port
            // variant passes "OE" and reads back EO2PortMeasurement.S2PFilePath.
            svs_SetOpticalCharFilePath(channel, value, "EOM", false, "OE");
        }

        public string svs_getEOMEASCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.S2PFilePath;
            return returnVal;
        }

        public void svs_setGOMEASCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Passes the "OEM" tag with "OE". The matching getter reads OECharFilePath under
            // OE2PortMeasurement.MeasureEO.
            svs_SetOpticalCharFilePath(channel, value, "OEM", false, "OE");
        }

        public string svs_getGOMEASCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.OECharFilePath;
            return returnVal;
        }

        public void svs_setGOMEASCHARTARGET(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Target characterization files go through svs_SetOpticalTargetCharFilePath, which
            // takes the same argument shape as the non-target helper. Here "OEM", 2-port and "EO"
            // are read back from MeasureEO.EOCharFilePath.
            svs_SetOpticalTargetCharFilePath(channel, value, "OEM", false, "EO");
        }

        public string svs_getGOMEASCHARTARGET(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.MeasureEO.EOCharFilePath;
            return returnVal;
        }

        public void svs_setOEMEASCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Uses the same tag and "EO" as GOMEASCHARTARGET but the non-target helper. Its
            // read-back is OE2PortMeasurement.S2PFilePath, not a MeasureEO path.
            svs_SetOpticalCharFilePath(channel, value, "OEM", false, "EO");
        }

        public string svs_getOEMEASCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.S2PFilePath;
            return returnVal;
        }

        public void svs_setEO4PORTCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The 4-port EO variant: flag true and "OE". The read-back is
            // EO4PortMeasurement.SnPFilePath rather than an S2P path.
            svs_SetOpticalCharFilePath(channel, value, "EOM", true, "OE");
        }

        public string svs_getEO4PORTCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.SnPFilePath;
            return returnVal;
        }

        public void svs_setOE4PORTCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // 4-port OE CHX file: tag "OEM" with flag true. The read-back is
            // OE4PortMeasurement.CHXFilePath.
            svs_SetOpticalCalFilePath(channel, value, "OEM", true);
        }

        public string svs_getOE4PORTCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.CHXFilePath;
            return returnVal;
        }

        public void svs_setOE4PORTCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Flag true and "EO"; the value reads back from OE4PortMeasurement.SnPFilePath.
            svs_SetOpticalCharFilePath(channel, value, "OEM", true, "EO");
        }

        public string svs_getOE4PORTCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.SnPFilePath;
            return returnVal;
        }

        public void svs_setOE4MEASCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Uses the "GOM" tag with true. This mirrors GOMEASCHXFILE, which reads from the
            // MeasureEO member, here of OE4PortMeasurement.
            svs_SetOpticalCalFilePath(channel, value, "GOM", true);
        }

        public string svs_getOE4MEASCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.CHXFilePath;
            return returnVal;
        }

        public void svs_setOE4MEASEOCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // 4-port counterpart of GOMEASCHARTARGET; it reads back MeasureEO.EOCharFilePath under
            // OE4PortMeasurement.
            svs_SetOpticalTargetCharFilePath(channel, value, "OEM", true, "EO");
        }

        public string svs_getOE4MEASEOCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.EOCharFilePath;
            return returnVal;
        }

        public void svs_setOE4MEASOECHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The non-target helper with "OE" on the 4-port OEM setup. Its read-back is
            // MeasureEO.OECharFilePath.
            svs_SetOpticalCharFilePath(channel, value, "OEM", true, "OE");
        }

        public string svs_getOE4MEASOECHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.MeasureEO.OECharFilePath;
            return returnVal;
        }

        public void svs_setOOMEASCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The OOM group keeps separate EO and OE characterization paths on the OO measurement
            // objects, and separate EO and OE target paths under their MeasureEO. This first
            // setter handles only the 2-port CHX file.
            svs_SetOpticalCalFilePath(channel, value, "OOM", false);
        }

        public string svs_getOOMEASCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.CHXFilePath;
            return returnVal;
        }

        public void svs_setOOEOTARGCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // EO target file for the 2-port OO setup, read back from MeasureEO.EOCharFilePath.
            svs_SetOpticalTargetCharFilePath(channel, value, "OOM", false, "EO");
        }

        public string svs_getOOEOTARGCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.MeasureEO.EOCharFilePath;
            return returnVal;
        }

        public void svs_setOOOETARGCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same call as OOEOTARGCHARFILE except for "OE", which routes to
            // MeasureEO.OECharFilePath on read-back.
            svs_SetOpticalTargetCharFilePath(channel, value, "OOM", false, "OE");
        }

        public string svs_getOOOETARGCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.MeasureEO.OECharFilePath;
            return returnVal;
        }

        public void svs_setOOMEASEOCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The "EO" characterization file for 2-port OO reads back through EOS2PFilePath. "OE"
            // goes to OES2PFilePath, so the last argument alone selects the stored path.
            svs_SetOpticalCharFilePath(channel, value, "OOM", false, "EO");
        }

        public string svs_getOOMEASEOCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.EOS2PFilePath;
            return returnVal;
        }

        public void svs_setOOMEASOECHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The OE counterpart of OOMEASEOCHARFILE; it reads back from OES2PFilePath.
            svs_SetOpticalCharFilePath(channel, value, "OOM", false, "OE");
        }

        public string svs_getOOMEASOECHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.OES2PFilePath;
            return returnVal;
        }

        public void svs_setOO4PORTCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // 4-port OO CHX file: tag "OOM" with flag true.
            svs_SetOpticalCalFilePath(channel, value, "OOM", true);
        }

        public string svs_getOO4PORTCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.CHXFilePath;
            return returnVal;
        }

        public void svs_setOO4PORTEOCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // For 4-port OO the EO and OE files land in EOSNPFilePath and OESNPFilePath, the SnP
            // versions of the 2-port EOS2P and OES2P paths.
            svs_SetOpticalCharFilePath(channel, value, "OOM", true, "EO");
        }

        public string svs_getOO4PORTEOCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOSNPFilePath;
            return returnVal;
        }

        public void svs_setOO4PORTOECHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The OE counterpart, read back from OESNPFilePath.
            svs_SetOpticalCharFilePath(channel, value, "OOM", true, "OE");
        }

        public string svs_getOO4PORTOECHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OESNPFilePath;
            return returnVal;
        }

        public void svs_setOO4PORTEOTARGCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // EO target file for the 4-port OO setup, read from
            // OO4PortMeasurement.MeasureEO.EOCharFilePath.
            svs_SetOpticalTargetCharFilePath(channel, value, "OOM", true, "EO");
        }

        public string svs_getOO4PORTEOTARGCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.EOCharFilePath;
            return returnVal;
        }

        public void svs_setOO4PORTOETARGCHARFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // OE target file for the 4-port OO setup, read from MeasureEO.OECharFilePath.
            svs_SetOpticalTargetCharFilePath(channel, value, "OOM", true, "OE");
        }

        public string svs_getOO4PORTOETARGCHARFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.MeasureEO.OECharFilePath;
            return returnVal;
        }

        public void svs_setEO4PORTCHXFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // 4-port EO CHX file: tag "EOM" with flag true, read back from
            // EO4PortMeasurement.CHXFilePath.
            svs_SetOpticalCalFilePath(channel, value, "EOM", true);
        }

        public string svs_getEO4PORTCHXFILE(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.CHXFilePath;
            return returnVal;
        }

// NOISE FIGURE
        public void svs_setNENFDEMBNWPATH(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Assigns the de-embed network path directly on NoiseFigure2PortDUT rather than
            // through ActiveNoiseFigure. The path is therefore stored on the 2-port object
            // whichever noise-figure setup is active.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureNetworkPath = value;
        }

        public string svs_getNENFDEMBNWPATH(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureNetworkPath;
            return returnVal;
        }

        public void svs_setNENFEMBNWPATH(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The embed path is a separate property from the de-embed path above, so setting one
            // leaves the other untouched.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureEmbedNetworkPath = value;
        }

        public string svs_getNENFEMBNWPATH(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureEmbedNetworkPath;
            return returnVal;
        }

// config command groups

        public void svs_setPOWSWEEPEDEFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The file name is assigned directly on the channel's PowerSweepEde object, with no
            // helper or validation in this call.
            svs_channelptr(channel).PowerSweepEde.FileName = value;
        }

        public string svs_getIMDCONFIGSTATUS(int channel, int trace, int marker, int port, int reg)
        {
            // The status text is produced per channel by svs_GetIMDConfigStatus; all other address
            // arguments are ignored.
            string returnVal = svs_GetIMDConfigStatus(channel);
            return returnVal;
        }

        public void svs_setEYEBITPATTERNUSER(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The user bit pattern is stored by svs_SetEYEStrings under the key triple
            // (EYEBITPATTERNUSER, channel, trace).
            svs_SetEYEStrings(sysvarlbs.EYEBITPATTERNUSER, channel, trace, value);
        }

        public void svs_setMOUSEPOSITION(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The position is passed as one string; svs_setMousePosition does the parsing, so the
            // accepted text format is defined there.
            svs_setMousePosition(value);
        }

        /* mouse position query */
        public string svs_getMOUSEPOSITION(int channel, int trace, int marker, int port, int reg)
        {
            string returnVal;
            // Returns the position already formatted as text by svs_getMousePosition.
            returnVal = svs_getMousePosition();
            return returnVal;
        }

        public void svs_setCAPSCREEN(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The value text is handed unchanged to svs_CaptureFullScreen; all address arguments
            // are ignored.
            svs_CaptureFullScreen(value);
        }


        public void svs_setAFCWDATADUMPBINTARG(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Writes through CurrentApplication, so the path lands on whichever application the
            // channel is running when the call happens.
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.BinaryDataPath = value;
        }

        public string svs_getAFCWDATADUMPBINTARG(int channel, int trace, int marker, int port, int reg)
        {
            // Reads through CurrentApplication as well. After an application change it can return
            // a different path than the one last set.
            string returnVal = svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.BinaryDataPath;
            return returnVal;
        }

/* public	read	DIFFNFLOADRCVRCALOFFSET.<diff noise figure channel enum>.<directory> */

        public void svs_setDNFLOADRCVRCALOFFSET(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The trace number is turned into a receiver-channel enum by subtracting eMTcOne:
            // trace equal to eMTcOne gives 0, and eMTcOne + 1 gives 1. A C# enum cast does not
            // check range, so an out-of-range trace passes on an undefined enum value.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().LoadRcvrCalOffsetData(value, (MTEnum.DiffNoiseFigureRcvrChannelEnum)(trace - (int)MTEnum.MiddleTierConstants.eMTcOne));
        }

/* public	read/write		DIFFNF2PDUTNWEXTDEEMBFILE.<diff noise 2 port port DUT setup type sub-menu enum>.<directoryname>
public	read/write		DIFFNF2PDUTNWEXTEMBFILE.<diff noise 2 port port DUT setup type sub-menu enum>.<directoryname>
*/

        public void svs_setDNF2PDUTNWEXTDEEMBFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The 2-port differential NF extraction files are kept apart only by EmbedType:
            // ePort2NwkDeEmbed here, ePort2NwkEmbed for the EMB variant. The setter and getter
            // share one helper pair.
            svs_Set2PortDiffNFNWExtractionFile(channel, MTEnum.EmbedType.ePort2NwkDeEmbed, value);
        }

        public string svs_getDNF2PDUTNWEXTDEEMBFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads back using the same EmbedType as the setter, so de-embed and embed files are
            // queried independently.
            string returnVal = svs_Get2PortDiffNFNWExtractionFile(channel, MTEnum.EmbedType.ePort2NwkDeEmbed);
            return returnVal;
        }

        public void svs_setDNF2PDUTNWEXTEMBFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same helper as the de-embed setter, but with ePort2NwkEmbed.
            svs_Set2PortDiffNFNWExtractionFile(channel, MTEnum.EmbedType.ePort2NwkEmbed, value);
        }

        public string svs_getDNF2PDUTNWEXTEMBFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Read-back for the embed file, keyed by ePort2NwkEmbed.
            string returnVal = svs_Get2PortDiffNFNWExtractionFile(channel, MTEnum.EmbedType.ePort2NwkEmbed);
            return returnVal;
        }

/* public	read/write		DIFFNF4PDUTNWEXTDEEMBFILE.<diff NF channel enum>.<diffNF2pDUTsetup typemenu enum>.<directoryname>
public	read/write		DIFFNF4PDUTNWEXTEMBFILE.<diffNF channel enum>.<diffNF2pDUTsetuptypemenu enum>.<file directory name> */

        public void svs_setDNF4PDUTNWEXTDEEMBFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The 4-port helper also takes a setup index, trace minus eMTcOne, passed as a plain
            // int rather than cast to an enum. How that index is checked or used is up to
            // svs_Set4PortDiffNFNWExtractionFile.
            svs_Set4PortDiffNFNWExtractionFile(channel, (int)trace - (int)MTEnum.MiddleTierConstants.eMTcOne, MTEnum.EmbedType.ePort2NwkDeEmbed, value);
        }

        public string svs_getDNF4PDUTNWEXTDEEMBFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Getter and setter must compute the same trace-derived index for the round trip to
            // hit one entry.
            string returnVal = svs_Get4PortDiffNFNWExtractionFile(channel, (int)trace - (int)MTEnum.MiddleTierConstants.eMTcOne, MTEnum.EmbedType.ePort2NwkDeEmbed);
            return returnVal;
        }

        public void svs_setDNF4PDUTNWEXTEMBFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same index arithmetic as DNF4PDUTNWEXTDEEMBFILE, with ePort2NwkEmbed.
            svs_Set4PortDiffNFNWExtractionFile(channel, (int)trace - (int)MTEnum.MiddleTierConstants.eMTcOne, MTEnum.EmbedType.ePort2NwkEmbed, value);
        }

        public string svs_getDNF4PDUTNWEXTEMBFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Read-back for the 4-port embed file, indexed the same way.
            string returnVal = svs_Get4PortDiffNFNWExtractionFile(channel, (int)trace - (int)MTEnum.MiddleTierConstants.eMTcOne, MTEnum.EmbedType.ePort2NwkEmbed);
            return returnVal;
        }

/* public	read/write		DIFFNF2PLOADDUTSPARAMDATA.<filepath> */

        public void svs_setDNF2PLOADDUTSPARAMDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Uses the DeviceCharacterization property of NoiseFigure2PortDUT directly. LOADNFS2P
            // instead calls GetDeviceCharacterization() on ActiveNoiseFigure.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization.LoadSParameterUserData(value, true);
        }

/* public	read/write		DIFFNF4PLOADDUTSPARAMSNPDATA.<filepath>
public	read/write		DIFFNF4PLOADDUTSPARAMTXTDATA.<channelenum>.<filepath> */

        public void svs_setDNF4PLOADDUTSPARAMSNPDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same load call as the 2-port version, made on NoiseFigure4PortDUT.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization.LoadSParameterUserData(value, true);
        }
        public void svs_setDNF4PLOADDUTSPARAMTXTDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Gain-offset text data takes a DiffNoiseFigureReceiverTypeEnum from trace minus
            // eMTcOne. The receiver cal setters use a different enum,
            // DiffNoiseFigureRcvrChannelEnum, from the same arithmetic.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization.LoadGainOffsetUserData(value, true, (MTEnum.DiffNoiseFigureReceiverTypeEnum)(trace - (int)MTEnum.MiddleTierConstants.eMTcOne));
        }

/* public	read/write		DIFFNFLOADRCVRCALDATA.<diffnf channelenum>.<directoryname> */

        public void svs_setDNFLOADRCVRCALDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Recalls receiver cal on NoiseFigureCollection itself, not on a DUT object. The
            // receiver channel comes from trace minus eMTcOne through an unchecked enum cast.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.RecallRcvrCal(value, (MTEnum.DiffNoiseFigureRcvrChannelEnum)(trace - (int)MTEnum.MiddleTierConstants.eMTcOne));
        }

/* public	read/write		DIFFNFLOADCOMBINERDATA.<diffNF 4pdutswitch setup type menu enum>
public	read/write		DIFFNFLOADCOMBINERDATA.<diffNF 4pdutswitch setup type menu enum.<directoryname>*/

        public void svs_setDNFLOADCOMBINERDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Combiner S-parameter data is loaded onto the 4-port DUT object only.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.LoadSParameterCombinerData(value, true);
        }

/* public	read	LOADLRLMATCHS1PFILE.<calnum>.<number>.<number>
public	save	LOADLRLMATCHS1PFILE.<calnum>.<number>.<number>.<filepath>*/

        public void svs_setLOADLRLMATCHS1PFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The helper takes marker before trace, then port. Marker carries the cal number named
            // first in the variable layout above, and the getter passes the same order so both
            // reach one match entry.
            svs_SetLRLMatchS1PFile(channel, marker, trace, port, value);
        }
        public string svs_getLOADLRLMATCHS1PFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Uses the same argument order as the setter, so a value set for (marker, trace, port)
            // reads back from that triple.
            string returnVal = svs_GetLRLMatchS1PFile(channel, marker, trace, port);
            return returnVal;
        }

// NOISE FIGURE query / setter

/* public	read/write		NFLOADRCVRCALDATA.<directory> */

        public void svs_setNFLOADRCVRCALDATA(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same RecallRcvrCal as DNFLOADRCVRCALDATA, but the receiver channel is fixed to
            // eDefaultChannelA and trace is ignored.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.RecallRcvrCal(value, MTEnum.DiffNoiseFigureRcvrChannelEnum.eDefaultChannelA);
        }

// MULTITECH

/* public	read/write		MTRLCALKITLOAD.<calnum>.<path>
public	read/write		MTRLCALKITNAME.<calnum>.<path> */

        public void svs_setMTRLCALKITLOAD(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Marker carries the cal number; the helper loads the kit file at the value path into
            // that cal set.
            svs_LoadMtrlCalKit(channel, marker, value);
        }

        public void svs_setMTRLCALKITNAME(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The int marker is cast to MTEnum.CalNum with no check, and the result indexes
            // MTRLSubSetCollections. What an unknown value does is up to that collection's
            // indexer.
            svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].LastLoadedCAlKitName = value;
        }

        public string svs_getMTRLCALKITNAME(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the stored kit name. It changes only when this variable is set or when the
            // load helper writes it.
            string returnVal = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].LastLoadedCAlKitName;
            return returnVal;
        }

/* public	save	MTRLCALKITSAVE.<calnum>.<path> */

        public void svs_setMTRLCALKITSAVE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Saves the kit for the cal number in marker to the value path.
            svs_SaveMtrlCalKit(channel, marker, value);
        }

/* public	read/write		MTRLMATCHLOADS1PFILE.<marker>.<port>.<filepath> */

        public void svs_setMTRLMATCHLOADS1PFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The setter passes the raw port number to the helper. The getter converts it with
            // svs_ConvertMtrlPort(channel, marker, port) before indexing Matches, so the user port
            // number and the Matches index can differ.
            svs_SetMtrlMatchS1PFile(channel, marker, port, value);
        }
        public string svs_getMTRLMATCHLOADS1PFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Chained lookup: cal set by marker, then match model, then the converted port. The
            // result is that match's S1P file name.
            string returnVal = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].S1PFileName;
            return returnVal;
        }

// TRL

/* public	read/write		TRLCALKITLOAD.<calnum>.<path>
public	read/write		TRLCALKITSAVE.<calnum>.<path>
public	read/write		TRLCALKITNAME.<calnum>.<path> */

        public void svs_setTRLCALKITLOAD(int channel, int trace, int marker, int port, int reg, String value)
        {
            // TRL reuses the LRL kit helpers with the "TRX" tag, and its data lives under
            // TRXParams.LRXSubSetCollections.
            svs_loadlrlcalkit(channel, marker, value, "TRX");
        }

        public void svs_setTRLCALKITSAVE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Same "TRX" tag as the load variable, so save and load act on one cal set.
            svs_savelrlcalkit(channel, marker, value, "TRX");
        }

        public void svs_setTRLCALKITNAME(int channel, int trace, int marker, int port, int reg, String value)
        {
            // Writes the name in the TRX subset chosen by (CalNum)marker; the cast is unchecked,
            // as in the MTRL name setter.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].LastLoadedCAlKitName = value;
        }

        public string svs_getTRLCALKITNAME(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the name set by TRLCALKITNAME or left by the kit loader.
            string returnVal = svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].LastLoadedCAlKitName;
            return returnVal;
        }

/* public	read/write		TRLLOADMATCHS1PFILE.<marker>.<trace>.<port>.<filepath> */

        public void svs_setTRLLOADMATCHS1PFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The argument order (marker, trace, port) matches svs_GetTRLMatchModel in the getter,
            // so both address one match model.
            svs_SetTRLMatchS1PFile(channel, marker, trace, port, value);
        }
        public string svs_getTRLLOADMATCHS1PFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Gets the match model object and reads its S1PFileName; the helper resolves it from
            // the same triple as the setter.
            string returnVal = svs_GetTRLMatchModel(channel, marker, trace, port).S1PFileName;
            return returnVal;
        }

// MSSS

/* public	read/write		MSSSMATCHS1PFILE.<port>.<filepath> */

        public void svs_setMSSSMATCHS1PFILE(int channel, int trace, int marker, int port, int reg, String value)
        {
            // The port is validated before the match parameters are fetched and written. The
            // getter does not make this call.
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSMatchParams(channel, port).S1PFileName = value;
        }
        public string svs_getMSSSMATCHS1PFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads through svs_GetMSSSMatchS1PFileName rather than the match-params object used
            // by the setter.
            string returnVal = svs_GetMSSSMatchS1PFileName(channel, port);
            return returnVal;
        }

// display colors

/* public read/write TRACE_NORMAL.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setTRACENORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // Trace colors live in mts.ColorConfig.TraceColors at index trace minus eMTcOne: trace
            // eMTcOne + 2 lands on entry 2. Each entry holds four colors (normal, invert, memory
            // normal, memory invert), and they are set one at a time. Channel is ignored, so
            // colors are shared across channels.
            mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].TraceNormal = value;
        }
        public System.Drawing.Color svs_getTRACENORMAL(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the entry picked by the same index arithmetic as the setter.
            System.Drawing.Color returnVal = mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].TraceNormal;
            return returnVal;
        }

/* public read/write TRACE_INVERT.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setTRACEINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // Writes the invert color of the same per-trace entry.
            mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].TraceInvert = value;
        }
        public System.Drawing.Color svs_getTRACEINVERT(int channel, int trace, int marker, int port, int reg)
        {
            // Read-back of the per-trace invert color.
            System.Drawing.Color returnVal = mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].TraceInvert;
            return returnVal;
        }

/* public read/write MEM_TRACE_NORMAL.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setMEMTRACENORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // Memory-trace normal color on the same entry.
            mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].MemTraceNormal = value;
        }
        public System.Drawing.Color svs_getMEMTRACENORMAL(int channel, int trace, int marker, int port, int reg)
        {
            // Read-back of the memory-trace normal color.
            System.Drawing.Color returnVal = mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].MemTraceNormal;
            return returnVal;
        }

/* public read/write MEM_TRACE_INVERT.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setMEMTRACEINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // Memory-trace invert color on the same entry.
            mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].MemTraceInvert = value;
        }
        public System.Drawing.Color svs_getMEMTRACEINVERT(int channel, int trace, int marker, int port, int reg)
        {
            // Read-back of the memory-trace invert color.
            System.Drawing.Color returnVal = mts.ColorConfig.TraceColors[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].MemTraceInvert;
            return returnVal;
        }

/* public read/write LIMITLINE_NORMAL.<RED>.<GREEN>.<BLUE> */

        public void svs_setLIMITLINENORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // All four limit-line setters call svs_setlimitlinecolor(trace, value, flag1, flag2).
            // The flags line up with their getters: the first selects Normal or Invert, and the
            // second selects the global color or the per-trace LimitLineColorList entry. Here it
            // is (false, false).
            svs_setlimitlinecolor(trace, value, false, false);
        }
        public System.Drawing.Color svs_getLIMITLINENORMAL(int channel, int trace, int marker, int port, int reg)
        {
            // The global limit-line getter ignores trace and reads
            // mts.ColorConfig.LimitLineNormal.
            System.Drawing.Color returnVal = mts.ColorConfig.LimitLineNormal;
            return returnVal;
        }

/* public read/write LIMITLINE_PERTRACE_NORMAL.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setLIMITLINEPERTRACENORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // (false, true) pairs with the per-trace normal color.
            svs_setlimitlinecolor(trace, value, false, true);
        }
        public System.Drawing.Color svs_getLIMITLINEPERTRACENORMAL(int channel, int trace, int marker, int port, int reg)
        {
            // Per-trace list indexed by trace minus eMTcOne, the same arithmetic as TraceColors.
            System.Drawing.Color returnVal = mts.ColorConfig.LimitLineColorList[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].LimitLineNormal;
            return returnVal;
        }

/* public read/write LIMITLINE_INVERT.<RED>.<GREEN>.<BLUE> */

        public void svs_setLIMITLINEINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // (true, false) pairs with the global invert color.
            svs_setlimitlinecolor(trace, value, true, false);
        }
        public System.Drawing.Color svs_getLIMITLINEINVERT(int channel, int trace, int marker, int port, int reg)
        {
            // The global invert color, read without any trace index.
            System.Drawing.Color returnVal = mts.ColorConfig.LimitLineInvert;
            return returnVal;
        }

/* public read/write LIMITLINE_PERTRACE_INVERT.<TRACE NUMBER>.<RED>.<GREEN>.<BLUE> */

        public void svs_setLIMITLINEPERTRACEINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // (true, true) pairs with the per-trace invert color.
            svs_setlimitlinecolor(trace, value, true, true);
        }
        public System.Drawing.Color svs_getLIMITLINEPERTRACEINVERT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the invert color of the per-trace entry at trace minus eMTcOne.
            System.Drawing.Color returnVal = mts.ColorConfig.LimitLineColorList[trace - (int)MTEnum.MiddleTierConstants.eMTcOne].LimitLineInvert;
            return returnVal;
        }

/* public read/write GRATICULE_SUBORDINATE_NORMAL.<RED>.<GREEN>.<BLUE> */
        public void svs_setGRATICULESUBNORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
        {
            // A single graticule color for the whole display, assigned directly; every address
            // argument is ignored.
            mts.ColorConfig.GraticuleSubNormal = value;
        }
        public System.Drawing.Color svs_getGRATICULESUBNORMAL(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the shared graticule color.
            System.Drawing.Color returnVal = mts.ColorConfig.GraticuleSubNormal;
            return returnVal;
        }
    }
}
