/*
 * Reads and writes one group of system variables by turning each get or set into calls on the
 * shared objects behind them: font sizes in mts.FontConfig, thru S2P files and the generic adapter
 * flag on transmission ports, S1P files for calibration standards, equation editor settings and
 * per-trace memory trace settings. Most methods first look up the object they act on, either the
 * calibrator through svs_rfcalibratorptr(channel) or the trace through svs_traceptr(channel,
 * trace). The S1P path takes several steps. svs_LoadS1PFile or svs_LoadS1PFileForBroadband picks a
 * standard from the label. A GetS1PFileFor*Model helper then gets the port connector and checks it
 * with IsValidConnectorType, which throws for connector types that cannot take an S1P file.
 * CreateLocalS1PCopy fills in the target path, and the caller writes that path into the matching
 * standard model. Memory trace methods differ in numbering: some subtract 1 from the number they
 * receive and others cast it as given.
 */
using System;

namespace SystemVariables
{
    public partial class SYSVars
    {

        /// <summary>
        /// Writes fontSize into the one mts.FontConfig property that matches the label. A label
        /// that matches no case changes nothing and raises no error, and the size is stored as
        /// given with no range check.
        /// </summary>
        private void svs_SetFontSize(sysvarlbs which, int fontSize)
        {

            switch (which)
            {

                case sysvarlbs.CTITLEFONTSIZE:
                    mts.FontConfig.ChannelTitleFontSize = fontSize;
                    break;
                    
                case sysvarlbs.TTITLEFONTSIZE:
                    mts.FontConfig.TraceTitleFontSize = fontSize;
                    break;
                    
                case sysvarlbs.LTRESULTFONTSIZE:
                    mts.FontConfig.LimitTestResultFontSize = fontSize;
                    break;
                    
                case sysvarlbs.MREADOUTFONTSIZE:
                    mts.FontConfig.MarkerReadoutFontSize = fontSize;
                    break;
                    
                case sysvarlbs.MTABLEFONTSIZE:
                    mts.FontConfig.MarkerTableFontSize = fontSize;
                    break;
                    
                case sysvarlbs.TSCALEFONTSIZE:
                    mts.FontConfig.TraceScaleFontSize = fontSize;
                    break;                    
                    
            }
        }
       
    
        /// <summary>
        /// Reads back the font size set by svs_SetFontSize for the same label. Any label outside
        /// the six font cases returns the starting value 0, so 0 cannot tell an unknown label apart
        /// from a stored size of 0.
        /// </summary>
        private int svs_GetFontSize(sysvarlbs which)
        {
            int result = 0;

            switch (which)
            {

                case sysvarlbs.CTITLEFONTSIZE:
                    result = mts.FontConfig.ChannelTitleFontSize;
                    break;

                case sysvarlbs.TTITLEFONTSIZE:
                    result = mts.FontConfig.TraceTitleFontSize;
                    break;

                case sysvarlbs.LTRESULTFONTSIZE:
                    result = mts.FontConfig.LimitTestResultFontSize;
                    break;

                case sysvarlbs.MREADOUTFONTSIZE:
                    result = mts.FontConfig.MarkerReadoutFontSize;
                    break;

                case sysvarlbs.MTABLEFONTSIZE:
                    result = mts.FontConfig.MarkerTableFontSize;
                    break;

                case sysvarlbs.TSCALEFONTSIZE:
                    result = mts.FontConfig.TraceScaleFontSize;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Saves the thru S2P file for a transmission port, but only when that port's line
        /// selection in SolxParams is LineAdapterLine; for any other selection the call silently
        /// does nothing.
        /// </summary>
        private void svs_LoadS2PThruFile(int channel, int port, string value)
        {
            // The int port is cast straight to TransmissionPort, so the caller must pass the
            // enum's numeric value rather than a separate port index.
            if (svs_rfcalibratorptr(channel).SolxParams.TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].LineSelection ==
                    AC_MiddleTierPublic.MTEnum.LineSelection.LineAdapterLine)
            {
                // The last two arguments here are false and an empty string; svs_SetGenericAdapter
                // calls the same method with an empty first argument and a temporary generic file
                // name as the last one instead.
                svs_rfcalibratorptr(channel).SaveS2PThruFile(value, (AC_MiddleTierPublic.MTEnum.TransmissionPort)port, false, "");
            }
        }

        /// <summary>
        /// Returns one of two stored file names for the port, chosen by the IsGenericS2PLoaded flag
        /// that svs_SetGenericAdapter sets.
        /// </summary>
        private string svs_GetS2PThruFile(int channel, int port)
        {
            // The flag is read from the calibrator's own TransmissionPorts collection, while both
            // file names are read from SolxParams.TransmissionPorts.
            if (svs_rfcalibratorptr(channel).TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].IsGenericS2PLoaded)
            {
                return svs_rfcalibratorptr(channel).SolxParams.TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].GenericS2PThruFile;
            }
            else
            {
                return svs_rfcalibratorptr(channel).SolxParams.TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].S2PThruFile;
            }
        }

        /// <summary>
        /// Picks the calibration standard from whichmodel, copies the S1P file named in value
        /// through a GetS1PFileFor*Model helper, then writes the returned path into that standard's
        /// S1PFileName and sets IsLoadS1P. A label with no case here does nothing.
        /// </summary>
        private void svs_LoadS1PFile(int channel, int port, sysvarlbs whichmodel, string value)
        {
            // Starts as null but is set to an empty string by every helper before it can be used,
            // and then filled by CreateLocalS1PCopy through its ref parameter.
            string calKitDirPath = null;

            switch (whichmodel)
            {
                case sysvarlbs.SOLXOPS1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel connOPModel = GetS1PFileForSOLXModel(channel, port, value, 
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Open, 
                                                                                                                         out calKitDirPath);   

                    // The helper returns null when the port is none of the four calibration port
                    // kinds IsValidConnectorType knows, and in that case no standard is changed;
                    // unsupported connector types never get here because the check throws first.
                    if(connOPModel == null )
                    {
                        break;
                    }

                    // Each case writes both the file path and IsLoadS1P, so the standard is
                    // switched to using the S1P file in the same step that names it.
                    connOPModel.OpenModel.S1PFileName = calKitDirPath;
                    connOPModel.OpenModel.IsLoadS1P = true;
                    break;

                case sysvarlbs.SOLXSHS1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel connSH1Model = GetS1PFileForSOLXModel(channel, port, value, 
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short,
                                                                                                                         out calKitDirPath);

                    if (connSH1Model == null)
                    {
                        break;
                    }

                    connSH1Model.ShortModel.S1PFileName = calKitDirPath;
                    connSH1Model.ShortModel.IsLoadS1P = true;
                    break;

                case sysvarlbs.SOLXLD1S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel connLD1Model = GetS1PFileForSOLXModel(channel, port, value, 
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load,
                                                                                                                         out calKitDirPath);                

                    if ( connLD1Model == null )
                    {
                        break;
                    }

                    connLD1Model.LoadModel1.S1PFileName = calKitDirPath;
                    connLD1Model.LoadModel1.IsLoadS1P = true;
                    break;

                case sysvarlbs.SOLXLD2S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel connLD2Model  = GetS1PFileForSOLXModel(channel, port, value, 
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load2,
                                                                                                                         out calKitDirPath);
                    if (connLD2Model == null)
                    {
                        break;   
                    }

                    connLD2Model.LoadModel2.S1PFileName = calKitDirPath;
                    connLD2Model.LoadModel2.IsLoadS1P = true;
                    break;

                // SSLT and SSST kits keep their shorts in the ShortsModel list: Short goes to
                // index 0, Short2 to index 1 and, for SSST, Short3 to index 2.
                case sysvarlbs.SSLTSH1S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel connSH12Model = GetS1PFileForSSLTModel(channel, port, value, 
                                                                                                                          AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short,
                                                                                                                          out calKitDirPath);

                    if (connSH12Model == null)
                    {
                        break;
                    }

                    // This index must stay in step with the CalMeasurementType passed to the
                    // helper above, since the local copy is made under that measurement type.
                    connSH12Model.ShortsModel[0].S1PFileName = calKitDirPath;
                    connSH12Model.ShortsModel[0].IsLoadS1P = true;
                    break;

                case sysvarlbs.SSLTSH2S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel connSH2Model = GetS1PFileForSSLTModel(channel, port, value,
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short2,
                                                                                                                         out calKitDirPath);
                    if (connSH2Model == null)
                    {
                        break;
                    }

                    connSH2Model.ShortsModel[1].S1PFileName = calKitDirPath;
                    connSH2Model.ShortsModel[1].IsLoadS1P = true;
                    break;

                case sysvarlbs.SSLTLD1S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel conLD1Model = GetS1PFileForSSLTModel(channel, port, value,
                                                                                                                        AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load,
                                                                                                                        out calKitDirPath);
                    
                    if ( conLD1Model == null )
                    {
                        break;
                    }
                    conLD1Model.LoadModel1.S1PFileName = calKitDirPath;
                    conLD1Model.LoadModel1.IsLoadS1P = true;
                    break;

                case sysvarlbs.SSLTLD2S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel connSSLTLD2Model = GetS1PFileForSSLTModel(channel, port, value,
                                                                                                                         AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load2,
                                                                                                                         out calKitDirPath);
                    
                    if ( connSSLTLD2Model == null)
                    {
                        break;
                    }

                    connSSLTLD2Model.LoadModel2.S1PFileName = calKitDirPath;
                    connSSLTLD2Model.LoadModel2.IsLoadS1P = true;
                    break;

                case sysvarlbs.SSSTSH1S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel connSSSTSH1Model = GetS1PFileForSSSTModel(channel, port, value,
                                                                                                                             AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short,
                                                                                                                             out calKitDirPath);

                    if ( connSSSTSH1Model == null )
                    {
                        break;
                    }

                    connSSSTSH1Model.ShortsModel[0].S1PFileName = calKitDirPath;
                    connSSSTSH1Model.ShortsModel[0].IsLoadS1P = true;
                    break;

                case sysvarlbs.SSSTSH2S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel connSSSTSH2Model = GetS1PFileForSSSTModel(channel, port, value, 
                                                                                                                             AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short2,
                                                                                                                             out calKitDirPath);

                    if ( connSSSTSH2Model == null)
                     {
                         break;
                     }

                    connSSSTSH2Model.ShortsModel[1].S1PFileName = calKitDirPath;
                    connSSSTSH2Model.ShortsModel[1].IsLoadS1P = true;
                    break;


                case sysvarlbs.SSSTSH3S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel connSSSTSH3Model = GetS1PFileForSSSTModel(channel, port, value, 
                                                                                                                             AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short3,
                                                                                                                             out calKitDirPath);

                    if ( connSSSTSH3Model == null)
                    {
                        break;
                    }

                    connSSSTSH3Model.ShortsModel[2].S1PFileName = calKitDirPath;
                    connSSSTSH3Model.ShortsModel[2].IsLoadS1P = true;
                    break;

                // For the waveguide open standard, port is reused as the waveguide kit id and cast
                // to SOLXWaveGuideKitId, and no connector check is made.
                case sysvarlbs.SOLXWGOPENS1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXWaveGuideKit wgKit = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[
                        (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId)port];

                    // The local copy is named from the kit's Label and the Open measurement type,
                    // and CreateLocalS1PCopy fills calKitDirPath with the path to store.
                    svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, wgKit.Label, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Open, 
                                                                    ref calKitDirPath);

                    wgKit.OpenModel.S1PFileName = calKitDirPath;
                    wgKit.OpenModel.IsLoadS1P = true;
                    break;

            }
        }

        /// <summary>
        /// Does the broadband calibration version of svs_LoadS1PFile. Each case passes the
        /// measurement type as a string, either an enum name from ToString() or a literal, and then
        /// sets only S1PFileName on the chosen standard.
        /// </summary>
        private void svs_LoadS1PFileForBroadband(int channel, int port, sysvarlbs whichmodel, string value)
        {
            string calKitDirPath;

            switch(whichmodel)
            {
                // For example, CalMeasurementType.Open.ToString() gives the text "Open", which is
                // passed on to CreateLocalS1PCopy as the type name.
                case sysvarlbs.BBCALOPS1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connOPModel = GetS1PFileForBroadbandCalModel(
                        channel, port, value, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Open.ToString(), out calKitDirPath);

                    if (connOPModel == null)
                    {
                        break;
                    }

                    connOPModel.OpenModel.S1PFileName = calKitDirPath;
                    break;

                case sysvarlbs.BBCALSHS1P:
                    // This case passes the literal "Short", which is the same text that
                    // CalMeasurementType.Short.ToString() gives in the BBCALSH1S1P case below.
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connShMdl = GetS1PFileForBroadbandCalModel(
                        channel, port, value, "Short", out calKitDirPath);

                    if (connShMdl == null)
                    {
                        break;
                    }

                    connShMdl.ShortModel.S1PFileName = calKitDirPath;
                    break;

                case sysvarlbs.BBCALLDS1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connLdMdl = GetS1PFileForBroadbandCalModel(
                        channel, port, value, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load.ToString(), out calKitDirPath);

                    connLdMdl.LoadModel.S1PFileName = calKitDirPath;
                    break;

                case sysvarlbs.BBCALSH1S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connShModel1 = GetS1PFileForBroadbandCalModel(
                        channel, port, value, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short.ToString(), out calKitDirPath);

                    if (connShModel1 == null)
                    {
                        break;
                    }

                    // Broadband shorts use the ShortsModel list in the same order as the SSST kit:
                    // Short at 0, Short2 at 1, Short3 at 2.
                    connShModel1.ShortsModel[0].S1PFileName = calKitDirPath;
                    break;

                case sysvarlbs.BBCALSH2S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connShModel2 = GetS1PFileForBroadbandCalModel(
                        channel, port, value, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short2.ToString(), out calKitDirPath);

                    if (connShModel2 == null)
                    {
                        break;
                    }

                    connShModel2.ShortsModel[1].S1PFileName = calKitDirPath;
                    break;

                case sysvarlbs.BBCALSH3S1P:
                    AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel connShModel3 = GetS1PFileForBroadbandCalModel(
                        channel, port, value, AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short3.ToString(), out calKitDirPath);

                    // This case reverses the test used in the other cases but does the same thing:
                    // it writes the path only when a model was returned.
                    if (connShModel3 != null)
                    {
                        connShModel3.ShortsModel[2].S1PFileName = calKitDirPath;
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets the SSST connector for the channel's port, checks it, and makes a local copy of the
        /// S1P file named after the connector's Label. It returns the connector's reference model,
        /// or null with targetFileName left empty when the port kind is not recognised.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel GetS1PFileForSSSTModel(int channel, int port, string value, 
                                                                                                    AC_MiddleTierPublic.MTEnum.CalMeasurementType measType, out string targetFileName)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel returnModel = null;
            targetFileName = string.Empty;

            // svs_portnumber turns the (channel, port) pair into the key for PortConnectors, and
            // the later lookup of the same entry uses that same key.
            AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort calPort = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)];
            // IsValidConnectorType either returns true, throws for an excluded connector type, or
            // returns false for an unknown port kind, so the copy below is skipped only in the
            // last case.
            if ( IsValidConnectorType(calPort) )
            {
                // The copy is named from returnModel.Label, so the model must be fetched before
                // CreateLocalS1PCopy runs.
                returnModel = svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo;
                svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, returnModel.Label, measType, ref targetFileName);
            }
            return returnModel;
        }

        /// <summary>
        /// Does the same as GetS1PFileForSSSTModel, but reads the port connector from SSLTParams
        /// and returns an SSLT reference model.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel GetS1PFileForSSLTModel(int channel, int port, string value, 
                                                                                                    AC_MiddleTierPublic.MTEnum.CalMeasurementType measType, out string targetFileName)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel returnModel = null;
            targetFileName = string.Empty;

            AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort calPort = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)];
            if ( IsValidConnectorType(calPort) )
            {
                returnModel = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo;
                svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, returnModel.Label, measType, ref targetFileName);
            }
            return returnModel;
        }

        /// <summary>
        /// Does the same as GetS1PFileForSSSTModel, but reads from SolxParams; svs_LoadS1PFile uses
        /// it for the open, short and two load standards.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel GetS1PFileForSOLXModel(int channel, int port, string value, 
                                                                                                 AC_MiddleTierPublic.MTEnum.CalMeasurementType measType,
                                                                                                 out string targetFileName)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel returnModel = null;
            targetFileName = string.Empty;

            AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort calPort = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)];
            if ( IsValidConnectorType(calPort) )
            {
                returnModel = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo;
                svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, returnModel.Label, measType, ref targetFileName);
            }
            return returnModel;
        }

        /// <summary>
        /// Does the same as the other helpers, but reads from BroadbandCalParams and takes the
        /// measurement type as a string passed to CreateLocalS1PCopy.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel GetS1PFileForBroadbandCalModel(int channel, int port, string value,
                                                                                                                   string measType, out string targetFileName)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel returnModel = null;
            targetFileName = string.Empty;

            AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort calPort = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)];
            if (IsValidConnectorType(calPort))
            {
                returnModel = svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo;
                svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, returnModel.Label, measType, ref targetFileName);
            }
            return returnModel;
        }

        /// <summary>
        /// Decides whether a calibration port's connector can take an S1P file. The type tests run
        /// in order SOLX, SSLT, SSST and broadband, and the first match wins. A listed connector
        /// type throws VNAArgumentException, any other connector type of a matched kind gives true,
        /// and a port of none of these kinds gives false.
        /// </summary>
        bool IsValidConnectorType(AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort calPort)
        {
            bool isValid = false;

            // Within the SOLX kind, the thirteen generic connector ids listed below are turned
            // away, and every other SOLX connector id passes.
            if (calPort is AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPort)
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXConnector conn = ((AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPort)calPort).Connector;

                switch (conn.ConnectorType)
                {
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericCm:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericCmV:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericIsI2:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericStdI1:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericSwI2:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericSwI3:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrA:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrB:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrC:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrF:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrG:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrJ:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.GenericWrE:
                        // The exception message includes the connector type's enum name, so the
                        // caller sees which connector was turned away.
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidEnum,
                                    "S1P file is not supported for connection type: " + conn.ConnectorType.ToString(), "Connection Type Error");
                }

                // Reached only when the switch did not throw, which means the connector type is
                // not one of the listed ids.
                isValid = true;
            }
            else if (calPort is AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPort)
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTConnector conn = ((AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPort)calPort).Connector;

                switch (conn.ConnectorType)
                {
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.User:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.GenericCmV:
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidEnum,
                                    "S1P file is not supported for connection type: " + conn.ConnectorType.ToString(), "Connection Type Error");
                }

                isValid = true;
            }
            else if (calPort is AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPort)
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTConnector conn = ((AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPort)calPort).Connector;

                switch (conn.ConnectorType)
                {
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.User:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.GenericCmV:
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidEnum,
                                    "S1P file is not supported for connection type: " + conn.ConnectorType.ToString(), "Connection Type Error");
                }

                isValid = true;
            }
            else if (calPort is AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalPort)
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalConnector conn = ((AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalPort)calPort).Connector;

                switch (conn.ConnectorType)
                {
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalConnectorId.User:
                    case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalConnectorId.Manual:
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidEnum,
                                    "S1P file is not supported for connection type: " + conn.ConnectorType.ToString(), "Connection Type Error");
                }

                isValid = true;
            }
            // Stays false only when calPort matched none of the four kinds; a null calPort also
            // fails every is test and ends here.
            return isValid;
        }

        /// <summary>
        /// Turns the generic S2P thru adapter on or off for a port and saves the thru file. It
        /// checks from the outside in: the line selection, then the calibration method, then the
        /// line type, then the result of ValidateGenericS2PThru. The flag changes only when every
        /// check passes.
        /// </summary>
        private void svs_SetGenericAdapter(int channel, int port, bool value)
        {
            // When the port is not set to LineAdapterLine, the method returns without validating,
            // throwing or changing anything.
            if (svs_rfcalibratorptr(channel).SolxParams.TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].LineSelection
                    == AC_MiddleTierPublic.MTEnum.LineSelection.LineAdapterLine)
            {
                // Only the SOLT, SOLTE, UOSLT and UOSLTE methods are accepted; any other method
                // throws ArgumentException before the line type is looked at.
                switch (svs_rfcalibratorptr(channel).CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLTE:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.UOSLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.UOSLTE:
                        // Only K and V coaxial line types go on to validation; any other line type
                        // throws ArgumentException.
                        switch (svs_rfcalibratorptr(channel).LineType)
                        {
                            case AC_MiddleTierPublic.MTEnum.LineType.Coax_K_Conn:
                            case AC_MiddleTierPublic.MTEnum.LineType.Coax_V_Conn:
                                // Validation runs before IsGenericS2PLoaded is written, so a
                                // failed check leaves the flag and the saved file as they were.
                                AC_MiddleTierPublic.MTEnum.GenericAdapterError result = svs_rfcalibratorptr(channel).ValidateGenericS2PThru((AC_MiddleTierPublic.MTEnum.TransmissionPort)port);
                                switch (result)
                                {
                                    // The flag is set to value, and the file is then saved from
                                    // the port's TempGenericS2PThruFile. This runs when value is
                                    // false too, so turning the adapter off still triggers a save.
                                    case AC_MiddleTierPublic.MTEnum.GenericAdapterError.NoError:
                                        svs_rfcalibratorptr(channel).TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].IsGenericS2PLoaded = value;
                                        svs_rfcalibratorptr(channel).SaveS2PThruFile(string.Empty, (AC_MiddleTierPublic.MTEnum.TransmissionPort)port, false, svs_rfcalibratorptr(channel).TransmissionPorts[(AC_MiddleTierPublic.MTEnum.TransmissionPort)port].TempGenericS2PThruFile);
                                        break;
                                    // Each error value below throws VNAArgumentException with its
                                    // own message. An error value not listed here falls through to
                                    // the break and leaves the port unchanged.
                                    case AC_MiddleTierPublic.MTEnum.GenericAdapterError.DifferentConnectorType:
                                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidParameter, "Generic Rendalor Thru requires the same connector type for both ports. Both ports must be either M or F.", "Invalid Connector");
                                    case AC_MiddleTierPublic.MTEnum.GenericAdapterError.ConnectorReversed:
                                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidParameter, "Generic Rendalor Thru currently only supported for K or V connector type.", "Invalid Connector");
                                    case AC_MiddleTierPublic.MTEnum.GenericAdapterError.FileNotExist:
                                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VNAArgumentError_InvalidParameter, "Generic Rendalor Thru file not found.", "Invalid File");
                                }
                                break;
                            default:
                                throw new System.ArgumentException("LineType not supported.");
                        }
                        break;
                    default:
                        throw new System.ArgumentException("CalMethod not supported.");
                }
            }
        }

        /// <summary>
        /// Loads an equation for the trace from an XML file through the trace's equation parser and
        /// throws if the parser reports that the equation is not valid.
        /// </summary>
        private void svs_recallEqnFile(int channel, int trace, string fileName)
        {
            bool isValidEquation = true;
            // The parser sets isValidEquation through the out argument; its starting value of true
            // is replaced by that call.
            svs_traceptr(channel, trace).EquationEditorParser.ReadXMLFileEquation(fileName, out isValidEquation, false);
            if (!isValidEquation)
            {
                // The parser's status text is added to the message so that the caller can see why
                // the file was rejected.
                throw new System.Exception("Invalid equation file. " + svs_traceptr(channel, trace).EquationEditorParser.GetEquationStatus());
            }
        }

        /// <summary>
        /// Assigns the equation text to the trace's parser and then checks the status the parser
        /// reports.
        /// </summary>
        private void svs_setEquation(int channel, int trace, string equation)
        {
           AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);

           MWtracep.EquationEditorParser.Equation = equation;

           // Only the exact status text "Valid Equation." counts as success; any other status,
           // such as a parse error message, is thrown as the exception message.
           if (MWtracep.EquationEditorParser.GetEquationStatus().CompareTo("Valid Equation.") != 0)
           {
               throw new System.Exception(MWtracep.EquationEditorParser.GetEquationStatus());
           }
        }

        /// <summary>
        /// Records the equation editor file name for a trace in the shared mts.EESnPFileData array
        /// and then calls svs_DisplayEquationEditorWarning.
        /// </summary>
        private void svs_SetEquationEditorFileName(int channel, int trace, string filename)
        {
            // The trace number counts from 1 here, so trace 1 writes element 0; a trace of 0, or
            // one above the array length, throws IndexOutOfRangeException.
            mts.EESnPFileData[trace - 1].FileName = filename;    
            svs_DisplayEquationEditorWarning();
        }

        /// <summary>
        /// Shows or hides one memory trace of the given trace, with the memory trace number
        /// counting from 1.
        /// </summary>
        private void svs_set_MemoryTraceDisplayState(int channel, int trace, int memoryTraceNum, bool value)
        {
            // Subtracting 1 maps a memory trace number that counts from 1 onto the enum, so
            // memoryTraceNum 1 selects the enum value 0.
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memoryTrace = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)(memoryTraceNum - 1);
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.MemoryConfiguration[memoryTrace].Display = value;
        }       

        /// <summary>
        /// Reads the display flag that svs_set_MemoryTraceDisplayState writes, using the same
        /// numbering that counts from 1.
        /// </summary>
        private bool svs_get_MemoryTraceDisplayState(int channel, int trace, int memoryTraceNum)
        {
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memoryTrace = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)(memoryTraceNum - 1);
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            bool result = MWtracep.MemoryConfiguration[memoryTrace].Display;
            return result;
        }

        /// <summary>
        /// Chooses which memory the trace uses for trace math. Unlike the display state methods,
        /// value is cast to MemoryTraceEnum without subtracting 1, so 0 selects the first enum
        /// value.
        /// </summary>
        private void svs_set_MemoryTraceLocation(int channel, int trace, int value)
        {
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memoryLocation = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)value;
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.MemoryConfiguration.MemoryUseForTraceMath = memoryLocation;            
        }

        /// <summary>
        /// Returns the trace's trace math memory as its raw enum number, using the same numbering
        /// that svs_set_MemoryTraceLocation accepts.
        /// </summary>
        private int svs_get_MemoryTraceLocation(int channel, int trace)
        {
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum result = MWtracep.MemoryConfiguration.MemoryUseForTraceMath;
            return (int)result;
        }

        /// <summary>
        /// Sets the trace's dominant marker memory by casting value straight to MemoryTraceEnum,
        /// with no check that it names a defined member.
        /// </summary>
        private void svs_set_MemoryTraceDominantMarker(int channel, int trace, int value)
        {
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum marker = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)value;
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.MemoryConfiguration.DominantMarkerMemory = marker;            
        }

        /// <summary>
        /// Returns the dominant marker memory as its enum number, which matches what
        /// svs_set_MemoryTraceDominantMarker accepts.
        /// </summary>
        private int svs_get_MemoryTraceDominantMarker(int channel, int trace)
        {
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum result = MWtracep.MemoryConfiguration.DominantMarkerMemory;
            return (int)result;
        }

        /// <summary>
        /// Sets which memory is dominant for save and recall, casting value straight to
        /// MemoryTraceEnum without subtracting 1.
        /// </summary>
        private void svs_set_MemoryTraceDominantSaveRecall(int channel, int trace, int value)
        {
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum saveRecall = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)value;
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.MemoryConfiguration.DominantSaveRecallMemory = saveRecall;                       
        }

        /// <summary>
        /// Returns the dominant save and recall memory as its enum number.
        /// </summary>
        private int svs_get_MemoryTraceDominantSaveRecall(int channel, int trace)
        {
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum result = MWtracep.MemoryConfiguration.DominantSaveRecallMemory;
            return (int)result;
        }

        /// <summary>
        /// Returns the trace's CurrentMemoryLocation as an enum number; nothing in this file sets
        /// that value.
        /// </summary>
        private int svs_get_MemoryTraceLocationActive(int channel, int trace)
        {
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum result = MWtracep.MemoryConfiguration.CurrentMemoryLocation;
            return (int)result;
        }

        /// <summary>
        /// Stores the trace's current data into the memory chosen by value, which is cast straight
        /// to MemoryTraceEnum without subtracting 1.
        /// </summary>
        private void svs_set_MemoryTraceSave(int channel, int trace, int value)
        {
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memoryLocation = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)value;
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.StoreTraceToMemory(memoryLocation);
        }

        /// <summary>
        /// Returns the number of the trace stored in a memory, with memoryTrace counting from 1 as
        /// in the display state methods.
        /// </summary>
        private int svs_get_MemoryTraceLocationStoredTrace(int channel, int memoryTrace)
        {
            // The result starts as 9999 cast to TraceEnum and is returned as 9999 unless the
            // memory reports that a trace is available.
            AC_MiddleTierPublic.MTEnum.TraceEnum result = (AC_MiddleTierPublic.MTEnum.TraceEnum)9999;
            AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memoryTracex = (AC_MiddleTierPublic.MTEnum.MemoryTraceEnum)(memoryTrace - 1);
            // The memory configuration is read through trace 0 of the channel, not through a trace
            // chosen by the caller.
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, 0);
            // TraceNum is read only when MemoryTraceAvailable is true; otherwise the starting
            // value of 9999 is returned.
            if (MWtracep.MemoryConfiguration[memoryTracex].Memory.MemoryTraceAvailable == true)
            {
                result = MWtracep.MemoryConfiguration[memoryTracex].Memory.TraceNum;
            }
            return (int)result;
        }

        /// <summary>
        /// Sets how storing to memory is handled for the trace by casting value to
        /// StoreToMemorySelectionHandling, with no range check in this method.
        /// </summary>
        private void svs_set_MemoryTraceConfig(int channel, int trace, int value)
        {
            AC_MiddleTierPublic.MTEnum.StoreToMemorySelectionHandling storeToMemConfig = (AC_MiddleTierPublic.MTEnum.StoreToMemorySelectionHandling)value;
            AC_MiddleTierPublic.ITrace MWtracep = svs_traceptr(channel, trace);
            MWtracep.MemoryConfiguration.StoreToMemoryConfigType = storeToMemConfig;
        }
      
    }



    
}
