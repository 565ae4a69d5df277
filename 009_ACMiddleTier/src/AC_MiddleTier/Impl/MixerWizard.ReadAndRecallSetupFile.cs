/*
 * Restores a mixer wizard setup from an XML file, and writes a setup's header and signal elements.
 * RecallSetup finds the root element and its SweepType attribute, then ReadXMLFile walks the
 * root's children and hands ConfigurationsSelected to ReadConfigurationSelected. That method calls
 * ReadConfigurationDetail per configuration, which calls ReadMeasurements and ReadSignalDetail.
 * All readers share one XmlReader, and each loops until the first end tag it meets, so a nested
 * reader must consume its whole element before returning. Values land in the wizard's
 * ConfigurationSelected and MeasurementSelected tables and its properties. Element names match
 * with or without the "_DS" suffix that the writers add in dual-source mode.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;


namespace AC_MiddleTier.Impl
{
    partial class MixerWizard : IMixerWizard, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Helper function that maps a string sent into the MixerArchitectureConfigurations GUID tree to an enum for later matching.
        /// </summary>
        /// <param name="p">rawvalue sent from the node.</param>
        /// <returns>mixerportselection.</returns>
        private MixerPortSelection GetMixerPortFromString(string p)
        {
            MixerPortSelection retVal = MixerPortSelection.PORT1;

            // Matching uses String.CompareTo, a culture-sensitive, case-sensitive comparison that
            // returns 0 only for equal text, so "PORT3" gives PORT3 while "port3" falls through to
            // PORT_ERROR. A null p throws NullReferenceException at this first comparison.
            if (p.CompareTo(MixerPortSelection.PORT1.ToString()) == 0) retVal = MixerPortSelection.PORT1;
            else if (p.CompareTo(MixerPortSelection.PORT2.ToString()) == 0) retVal = MixerPortSelection.PORT2;
            else if (p.CompareTo(MixerPortSelection.PORT3.ToString()) == 0) retVal = MixerPortSelection.PORT3;
            else if (p.CompareTo(MixerPortSelection.PORT4.ToString()) == 0) retVal = MixerPortSelection.PORT4;
            else if (p.CompareTo(MixerPortSelection.PORT5.ToString()) == 0) retVal = MixerPortSelection.PORT5;
            else if (p.CompareTo(MixerPortSelection.PORT6.ToString()) == 0) retVal = MixerPortSelection.PORT6;
            else if (p.CompareTo(MixerPortSelection.PORT7.ToString()) == 0) retVal = MixerPortSelection.PORT7;
            else if (p.CompareTo(MixerPortSelection.PORT8.ToString()) == 0) retVal = MixerPortSelection.PORT8;
            else if (p.CompareTo(MixerPortSelection.OUTPORT5.ToString()) == 0) retVal = MixerPortSelection.OUTPORT5;
            else if (p.CompareTo(MixerPortSelection.OUTPORT6.ToString()) == 0) retVal = MixerPortSelection.OUTPORT6;
            else if (p.CompareTo(MixerPortSelection.LO1.ToString()) == 0)
            {
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = MixerPortSelection.LO1;
                }
                else
                {
                    retVal = MixerPortSelection.LO1;
                }
            }
            else if (p.CompareTo(MixerPortSelection.LO2.ToString()) == 0)
            {
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = MixerPortSelection.LO2;
                }
                else
                {
                    retVal = MixerPortSelection.LO2;
                }
            }
            else if (p.CompareTo(MixerPortSelection.INPORT1.ToString()) == 0) retVal = MixerPortSelection.INPORT1;
            else if (p.CompareTo(MixerPortSelection.EXT1.ToString()) == 0) retVal = MixerPortSelection.EXT1;
            else if (p.CompareTo(MixerPortSelection.LO2.ToString()) == 0) retVal = MixerPortSelection.LO2;
            else if (p.CompareTo(MixerPortSelection.INPORT2.ToString()) == 0) retVal = MixerPortSelection.INPORT2;
            else retVal = MixerPortSelection.PORT_ERROR;

            // A name that is not listed gives PORT_ERROR rather than an exception, and
            // ReadSignalDetail stores that value into signal.Port without checking it.
            return retVal;
        }

        /// <summary>
        /// Reads in the values for basic parameters.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private bool ReadSignalDetail(XmlReader r, IMixerSignalSetup signal)
        {
            // Becomes false only when an exception is thrown inside the loop below;
            // ReadConfigurationDetail, the caller, does not look at this result.
            bool result = true;

            string nodeName = "";
            // GetAttribute must run while the reader still sits on the signal element, before the
            // loop moves it. A missing Port attribute gives null, and the exception that
            // GetMixerPortFromString then throws is outside this try, so ReadConfigurationDetail's
            // handler catches it instead.
            string attrName = r.GetAttribute("Port");
            signal.Port = this.GetMixerPortFromString(attrName);

            bool foundEndNode = false;

            try
            {
                //read the next node.
                while (!foundEndNode)
                {
                    // Comment, whitespace and text nodes match neither case below and are passed
                    // over, which is how the comments WriteMixerSignal puts into the file are
                    // ignored on recall.
                    r.Read();

                    switch (r.NodeType)
                    {
                        //if it is an element, get the node name
                        case XmlNodeType.Element:
                            nodeName = r.Name;

                            switch (nodeName)
                            {
                                case ("FrequencySetup"):
                                case ("FrequencySetup_DS"):
                                    // The loop ends at the first EndElement it meets, so
                                    // ReadSignalFreqDetail and ReadSignalPowerDetail have to
                                    // consume their element up to its end tag; otherwise that end
                                    // tag would stop this loop early.
                                    ReadSignalFreqDetail(r, signal);
                                    break;

                                case ("PowerSetup"):
                                case ("PowerSetup_DS"):
                                    ReadSignalPowerDetail(r, signal);
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            // When the children were fully consumed, this is the signal element's
                            // own end tag, such as the closing RF or LO_DS tag.
                            foundEndNode = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadSignalDetail of MixerWizard.cs", e);
            }
            
            return result;
        }

        /// <summary>
        /// Reads the varies measurements and save it into the proper lookups.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private bool ReadMeasurements(XmlReader r)
        {
            // Becomes false only if an exception is caught; ReadConfigurationDetail discards this
            // result.
            bool result = true;

            string nodeName = "";
            bool foundEndNode = false;

            try
            {
                //read the next node.
                while (!foundEndNode)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        //if it is an element, get the node name
                        case XmlNodeType.Element:
                            nodeName = r.Name;

                            // ReadElementContentAsBoolean runs for every child element before its
                            // name is checked, so even an unknown child must hold true or false.
                            // Other text throws, and the catch makes the method return false with
                            // the remaining measurements unread. The call leaves the reader on the
                            // node after the child's end tag, and the next Read at the loop top
                            // moves on from there.
                            bool temp = r.ReadElementContentAsBoolean();
                            switch (nodeName)
                            {
                                case ("InpMatch"):
                                case ("InpMatch_DS"):
                                    // MeasurementSelected belongs to the wizard, not to one
                                    // configuration. When several configurations each carry a
                                    // Measurements block, the block read last decides every flag
                                    // it lists.
                                    MeasurementSelected[MixerMeasurementEnum.InpMatch].IsSelected = temp;
                                    break;

                                case ("Isol_InpToOutp"):
                                case ("Isol_InpToOutp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.Isol_InpToOutp].IsSelected = temp;
                                    break;

                                case ("ConvGainLoss_InpToOutp"):
                                case ("ConvGainLoss_InpToOutp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.ConvGainLoss_InpToOutp].IsSelected = temp;
                                    break;

                                case ("OutpMatch"):
                                case ("OutpMatch_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.OutpMatch].IsSelected = temp;
                                    break;

                                case ("Isol_OutpToInp"):
                                case ("Isol_OutpToInp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.Isol_OutpToInp].IsSelected = temp;
                                    break;

                                case ("ConvGainLoss_OutpToInp"):
                                case ("ConvGainLoss_OutpToInp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.ConvGainLoss_OutpToInp].IsSelected = temp;
                                    break;

                                case ("Isol_LOToOutp"):
                                case ("Isol_LOToOutp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.Isol_LOToOutp].IsSelected = temp;
                                    break;

                                case ("LOMatch"):
                                case ("LOMatch_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.LOMatch].IsSelected = temp;
                                    break;

                                case ("Isol_LOToInp"):
                                case ("Isol_LOToInp_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.Isol_LOToInp].IsSelected = temp;
                                    break;

                                case ("ConvGainLoss_SweptLO"):
                                case ("ConvGainLoss_SweptLO_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.ConvGainLoss_SweptLO].IsSelected = temp;
                                    break;

                                case ("Compression_SweptRF"):
                                case ("Compression_SweptRF_DS"):
                                    MeasurementSelected[MixerMeasurementEnum.Compression_SweptRF].IsSelected = temp;
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            // This is reached at the Measurements end tag, because
                            // ReadElementContentAsBoolean already consumed each child's own end
                            // tag.
                            foundEndNode = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadConfigurationDetail of MixerWizard.cs", e);
            }
            
            return result;
        }

        /// <summary>
        /// Helper function that reads in all of the details for a given configuration.
        /// Reads in all the detail for frequency, power and the measurements selected.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="sel">Which confihuration this detail is for.</param>
        /// <returns></returns>
        private bool ReadConfigurationDetail(XmlReader r, MixerConfigurationSel sel)
        {
            bool result = true;

            string nodeName = "";
            bool foundEndNode = false;
            // The configuration is marked selected before any child is read, so it stays selected
            // even if reading fails below. The cast on the next line expects the concrete
            // MixerWizardConfigurationSetup type and sits outside this method's try, so a failure
            // there goes to ReadConfigurationSelected's handler.
            IMixerWizardConfigurationSetup mixerConfigSetting = this.ConfigurationSelected[sel];
            ((MixerWizardConfigurationSetup)mixerConfigSetting).IsSelected = true;
            
            try
            {
                //read the next node.
                while (!foundEndNode)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        //if it is an element, get the node name
                        case XmlNodeType.Element:
                            nodeName = r.Name;

                            switch (nodeName)
                            {
                                case ("Measurements"):
                                case ("Measurements_DS"):
                                    // ReadMeasurements' result is not used, so a failed
                                    // measurements block does not change this method's result.
                                    this.ReadMeasurements(r);
                                    break;

                                case ("DataPoints"):
                                case ("DataPoints_DS"):
                                    // ReadElementContentAsInt throws on non-integer text; the
                                    // catch below turns that into false, and the rest of this
                                    // configuration is left unread.
                                    mixerConfigSetting.DataPoints = r.ReadElementContentAsInt();
                                    break;

                                case ("ConversionSelected"):
                                case ("ConversionSelected_DS"):
                                    string rawConSel = r.ReadElementContentAsString();
                                    
                                    // The text must equal one MixerConversion name exactly, with
                                    // the same case. Any other text leaves ConversionSel as it was
                                    // and sets result to false, but reading goes on with the next
                                    // element.
                                    if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_DOWNCONVERT.ToString()) == 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_DOWNCONVERT;
                                    }
                                    else if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_UPCONVERT.ToString()) == 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_UPCONVERT;
                                    }
                                    else if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_VTJUNCTIONFREQ_OFFSET.ToString()) == 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_VTJUNCTIONFREQ_OFFSET;
                                    }
                                    else if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_VTJUNCTIONFREQ_OFFSET.ToString())== 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_VTJUNCTIONFREQ_OFFSET;
                                    }
                                    else if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_UPCONVERT.ToString()) == 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_UPCONVERT;
                                    }
                                    else if (rawConSel.CompareTo(MixerConversion.MIXERCONVERSION_DOWNCONVERT.ToString())== 0)
                                    {
                                        mixerConfigSetting.ConversionSel = MixerConversion.MIXERCONVERSION_DOWNCONVERT;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                    
                                    break;

                                case ("RF"):
                                case ("RF_DS"):
                                    // The same ReadSignalDetail fills each of the three signal
                                    // objects; only the element name decides which one receives
                                    // the values.
                                    ReadSignalDetail(r,mixerConfigSetting.RFSignal);
                                    break;

                                case ("IF"):
                                case ("IF_DS"):
                                    ReadSignalDetail(r,mixerConfigSetting.IFSignal);
                                    break;

                                case ("LO"):
                                case ("LO_DS"):
                                    ReadSignalDetail(r,mixerConfigSetting.LOSignal);
                                    break;
                            }
                            break;

                         case XmlNodeType.EndElement:
                            // ReconfigureSetup runs only when the configuration's end tag is
                            // reached, after all of its fields are set. An exception earlier skips
                            // it and leaves the configuration with whatever had been read so far.
                            mixerConfigSetting.ReconfigureSetup();
                            foundEndNode = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadConfigurationDetail of MixerWizard.cs", e);
            }

            // False if the ConversionSelected text was not recognised or an exception was caught
            // here; a failure reported by ReadSignalDetail or ReadMeasurements is not reflected.
            return result;
        }

        /// <summary>
        /// Reads in the details from the 5 different window configurations.  
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private bool ReadConfigurationSelected(XmlReader r)
        {
            bool result = true;

            string nodeName = "";
            bool foundEndNode = false;

            try
            {
                //read the next node.
                while (!foundEndNode)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        //if it is an element, get the node name
                        case XmlNodeType.Element:
                            nodeName = r.Name;

                            switch (nodeName)
                            {
                                case ("Config1FreqSwp"):
                                case ("Config1FreqSwp_DS"):
                                    // Each configuration element maps to one
                                    // MixerConfigurationSel. The result of ReadConfigurationDetail
                                    // is discarded, so one bad configuration does not stop the
                                    // next one from being read.
                                    ReadConfigurationDetail(r, MixerConfigurationSel.Config1_FrequencySweep);
                                    break;

                                case ("Config2FreqSwp"):
                                case ("Config2FreqSwp_DS"):
                                    ReadConfigurationDetail(r, MixerConfigurationSel.Config2_FrequencySweep);
                                    break;

                                case ("Config3FreqSwp"):
                                case ("Config3FreqSwp_DS"):
                                    ReadConfigurationDetail(r, MixerConfigurationSel.Config3_FrequencySweep);
                                    break;

                                case ("Config1PwrSwp"):
                                case ("Config1PwrSwp_DS"):
                                    ReadConfigurationDetail(r, MixerConfigurationSel.Config1_PowerSweep);
                                    break;

                                case ("Config2PwrSwp"):
                                case ("Config2PwrSwp_DS"):
                                    ReadConfigurationDetail(r, MixerConfigurationSel.Config2_PowerSweep);
                                    break;
                            }
                            break;

                         case XmlNodeType.EndElement:
                            // An unrecognised child element that has content is not skipped: its
                            // own end tag is the first EndElement this loop meets, and that ends
                            // the loop.
                            foundEndNode = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadConfigurationSelected of MixerWizard.cs", e);
            }

            // False only if an exception escaped a ReadConfigurationDetail call, for example from
            // its cast, which runs before that method's own try.
            return result;
        }

        /// <summary>
        /// Reads in the xml file.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        private bool ReadXMLFile(XmlReader r)
        {
            bool result = true;

            string nodeName = "";
            bool foundEndNode = false;

            try
            {
                //read the next node.
                while (!foundEndNode)
                {
                    // The reader starts on the root element, so this loop reads the root's
                    // children and stops at the root's end tag.
                    r.Read();

                    switch (r.NodeType)
                    {
                        //if it is an element, get the node name
                        case XmlNodeType.Element:
                            int i;
                            nodeName = r.Name;

                            switch (nodeName)
                            {
                                case ("ModularBBEnabled"):
                                case ("ModularBBEnabled_DS"):
                                    // Values are assigned in the order the elements appear in the
                                    // file, and the ModularBand case below depends on that order.
                                    this.EnableModularBB = r.ReadElementContentAsBoolean();
                                    break;

                                case ("ReverseIFRF"):
                                case ("ReverseIFRF_DS"):
                                    // The element named ReverseIFRF sets EnableUpConverter.
                                    this.EnableUpConverter = r.ReadElementContentAsBoolean();
                                    break;

                                case ("DualSourceArchitecture"):
                                case ("DualSourceArchitecture_DS"):
                                    // Setting DualSourceArchitecture here affects later writes.
                                    // RecallSetup has already chosen which root element to look
                                    // for, using the value the property held before this read.
                                    this.DualSourceArchitecture = r.ReadElementContentAsBoolean();
                                    break;

                                case ("StartingChannel"):
                                case ("StartingChannel_DS"):
                                    // For example, a value of 3 gives (ChannelEnum)2. A value of 0
                                    // or less leaves StartingChannel unchanged and makes the
                                    // method return false, while reading continues.
                                    i = r.ReadElementContentAsInt();
                                    if (i >= 1)
                                    {
                                        StartingChannel = (ChannelEnum)(i - 1);      // our scpi is 1 based.
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                    break;

                                case ("ConfigurationsSelected"):
                                case ("ConfigurationsSelected_DS"):
                                    // Every configuration flag and measurement flag is cleared
                                    // first, so only the configurations and measurements listed in
                                    // the file end up selected. ReadConfigurationDetail sets the
                                    // flag again for each configuration it reads.
                                    foreach (KeyValuePair<MixerConfigurationSel, IMixerWizardConfigurationSetup> kvp in this.ConfigurationSelected)
                                    {
                                        ((MixerWizardConfigurationSetup)this.ConfigurationSelected[kvp.Key]).IsSelected = false;
                                    }
                                    foreach (KeyValuePair<MixerMeasurementEnum, IMixerWizardMeasurement> measurement in this.MeasurementSelected)
                                    {
                                        measurementSelected[measurement.Key].IsSelected = false;
                                    }
                                    // The result is discarded; failures inside are logged by the
                                    // nested readers themselves.
                                    ReadConfigurationSelected(r);
                                    break;

                                case ("ModularBand"):
                                case ("ModularBand_DS"):
                                    // EnableModularBB is tested as it stands when this element is
                                    // reached. For a saved band to be applied, ModularBBEnabled
                                    // must come earlier in the file.
                                    if (EnableModularBB)
                                    {
                                        // try to read in the configuration saved.
                                        // default to e band from .h files unless a save cfg file is read in.
                                        try
                                        {
                                            // Any exception from reading the text is swallowed
                                            // here, which keeps the previous ModularBandCfg and
                                            // leaves the method's result unchanged.
                                            ModularBandCfg = GetModularBandCfg(r.ReadElementContentAsString());
                                        }
                                        catch (Exception) { }
                                    }
                                    break;
                                    
                            }
                            break;

                         case XmlNodeType.EndElement:
                            foundEndNode = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadXMLFile of MixerWizard.cs", e);
            }

            // False when StartingChannel was below 1 or an exception was caught here; failures
            // inside ReadConfigurationSelected do not change it.
            return result;
        }

        /// <summary>
        /// Maps the saved modular band name to its configuration.
        /// </summary>
        /// <param name="modBBString"></param>
        /// <returns></returns>
        private ModularBand GetModularBandCfg(string modBBString)
        {
            // The switch compares exactly, so unknown or differently cased text such as "wband",
            // and also a null string, falls back to EBand.
            ModularBand result = ModularBand.EBand;

            switch (modBBString)
            {
                case ("EBand"):
                    result = ModularBand.EBand;
                    break;

                case ("WBand"):
                    result = ModularBand.WBand;
                    break;

                case ("Broadband150G"):
                    result = ModularBand.Broadband150G;
                    break;

                case ("Broadband150GBanded"):
                    result = ModularBand.Broadband150GBanded;
                    break;

                case ("Broadband220G"):
                    result = ModularBand.Broadband220G;
                    break;

                case ("Broadband220GBanded"):
                    result = ModularBand.Broadband220GBanded;
                    break;
            }

            return result;
        }

        /// <summary>
        /// The answer comes entirely from SerializerDeserializerFilesHandler.CheckFileExist for
        /// filePath.
        /// </summary>
        public bool IsSetupFileExist(string filePath)
        {
            bool result = true;
            
            if (!SerializerDeserializerFilesHandler.CheckFileExist(filePath))
            {
                result = false;
            }

            return result;
        }


        public bool IsDualSourceSetupFile(string filePath)
        {
            bool result = false;
            // There is no try here, so a missing or malformed file throws to the caller.
            // ReadToFollowing scans forward to the first element with exactly this name anywhere
            // in the document, and returns false if it reaches the end of the file without finding
            // one. The using block disposes the reader either way.
            using (XmlTextReader r = new XmlTextReader(filePath))
            {
                // A null XmlResolver stops the reader from resolving external resources, such as a
                // DTD that the file names.
                r.XmlResolver = null;

                // look to see if we find the DS tag.
                result =  r.ReadToFollowing("MixerWizardSetup_DS");
            }
            
            return result;
        }

        /// <summary>
        /// Reads in the config file and sets up the wizard accordingly.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool RecallSetup(string filePath)
        {
            bool result = true;

            try
            {
                string attrName2;

                // Load in the values.
                using (XmlTextReader r = new XmlTextReader(filePath))
                {
                    r.XmlResolver = null;

                    // The root name is chosen from DualSourceArchitecture as it stands before
                    // recall, so the property has to match the file, for example after checking
                    // IsDualSourceSetupFile. ReadToFollowing compares whole names, so in
                    // single-source mode a file whose root is MixerWizardSetup_DS is not found and
                    // the method returns false.
                    if (this.DualSourceArchitecture)
                    {
                        result = r.ReadToFollowing("MixerWizardSetup_DS");
                        
                        if (result)
                        {
                            // GetAttribute gives null when SweepType is missing, and the CompareTo
                            // call then throws. The general catch below logs that and returns
                            // false.
                            attrName2 = r.GetAttribute("SweepType");
                            
                            if (attrName2.CompareTo(SweepTypeEnum.MIXER_FREQUENCYSWEPT.ToString()) == 0)
                            {
                                this.SweepType = SweepTypeEnum.MIXER_FREQUENCYSWEPT;
                            }
                            else if (attrName2.CompareTo(SweepTypeEnum.MIXER_POWERSWEPT.ToString()) == 0)
                            {
                                this.SweepType = SweepTypeEnum.MIXER_POWERSWEPT;
                            }
                            else
                            {
                                // An unknown sweep type returns false at once, with SweepType and
                                // every other property left untouched; the using block still
                                // disposes the reader.
                                result = false;
                                return result;
                            }
                            
                            // ReadXMLFile logs its own failures; its result is the value
                            // returned here.
                            result = ReadXMLFile(r);
                        }
                    }
                    else
                    {
                        // The single-source path does the same steps as the dual-source one,
                        // except for the root element's name.
                        result = r.ReadToFollowing("MixerWizardSetup");

                        if (result)
                        {
                            attrName2 = r.GetAttribute("SweepType");
                            
                            if (attrName2.CompareTo(SweepTypeEnum.MIXER_FREQUENCYSWEPT.ToString()) == 0)
                            {
                                this.SweepType = SweepTypeEnum.MIXER_FREQUENCYSWEPT;
                            }
                            else if (attrName2.CompareTo(SweepTypeEnum.MIXER_POWERSWEPT.ToString()) == 0)
                            {
                                this.SweepType = SweepTypeEnum.MIXER_POWERSWEPT;
                            }
                            else
                            {
                                result = false;
                                return result;
                            }
                            
                            // ReadXMLFile begins with the reader positioned on the root element
                            // found above.
                            result = ReadXMLFile(r);
                        }
                    }
                }
            }
            catch (VNAException.VNASystemException exception)
            {
                // System exceptions are passed on to the caller. Any other exception is logged,
                // and the method returns false.
                throw exception;
            }
            catch (Exception e)
            {
                result = false;
                MtELWrapper.WriteErrorToEventLog("Error in recalling MixerSetup.",e);
            }

            // False when the root element was not found, the sweep type was unknown, ReadXMLFile
            // reported a failure, or a non-system exception was caught.
            return result;
        }

        /// <summary>
        /// Write the appropriate items into the header to help with future reopening the file later.
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        private bool GenerateHeader(XmlTextWriter w)
        {
            // These comments go before the root element, and the readers skip comment nodes, so
            // none of them carries data on recall. DateTime.Now.ToString formats the time using
            // the current culture.
            w.WriteComment("Mixer Wizard saved on: " + DateTime.Now.ToString());

            if (SystemControl.Instance.IsSimulationMode)
            {
                w.WriteComment("Is in simulation mode.");
            }

            w.WriteComment("Note all units are in MKS.");
            
            if (DualSourceArchitecture)
            {
                // The root element is left open here. The caller writes the setup's children and
                // must close it with WriteEndElement. Its name and its SweepType attribute are
                // exactly what RecallSetup looks for in each mode.
                w.WriteStartElement("MixerWizardSetup_DS");
                
                w.WriteStartAttribute("PC_Version");
                w.WriteValue("V2024.11.1");
                w.WriteEndAttribute();
                
                w.WriteStartAttribute("DSP_Version");
                // PC_Version and DSP_Version are written to the file, but RecallSetup reads only
                // SweepType back.
                w.WriteValue(SystemControl.Instance.Configuration.DSPVersionNumber);
                w.WriteEndAttribute();
                
                w.WriteStartAttribute("SweepType");
                w.WriteValue(SweepType.ToString());
                w.WriteEndAttribute();
            }
            else
            {
                w.WriteStartElement("MixerWizardSetup");
                
                w.WriteStartAttribute("PC_Version");
                w.WriteValue("V2024.11.1");
                w.WriteEndAttribute();
                
                w.WriteStartAttribute("DSP_Version");
                w.WriteValue(SystemControl.Instance.Configuration.DSPVersionNumber);
                w.WriteEndAttribute();

                w.WriteStartAttribute("SweepType");
                w.WriteValue(SweepType.ToString());
                w.WriteEndAttribute();
            }

            // Always returns true; any exception from the writer passes to the caller.
            return true;
        }
        
        /// <summary>
        /// Get the measurements selected for this config.
        /// </summary>
        /// <returns></returns>
        private string GetMeasurementSelectedForConfig1()
        {
            // For example, with both measurements selected the result is "InputMatch;Isolation",
            // with only Isol_InpToOutp it is "Isolation", and with neither it is an empty string.
            string result = "";
            if (measurementSelected[MixerMeasurementEnum.InpMatch].IsSelected)
            {
                result = result + "InputMatch;";
            }
            
            if (measurementSelected[MixerMeasurementEnum.Isol_InpToOutp].IsSelected)
            {
                result = result + "Isolation";
            }

            return result;
        }

        /// <summary>
        /// Write out the signal details.
        /// </summary>
        /// <param name="w"></param>
        /// <param name="signal"></param>
        /// <param name="sweepType"></param>
        private void WriteMixerSignal(XmlTextWriter w, IMixerSignalSetup signal, SweepTypeEnum sweepType)
        {

            // Both branches write the same structure and differ only by the "_DS" suffix on every
            // element name, which matches the paired names the readers accept.
            if (DualSourceArchitecture)
            {
                // make the inner node.
                w.WriteStartElement(signal.Type.ToString() + "_DS");
                // The Port value is the enum name that GetMixerPortFromString matches on recall.
                // For ReadConfigurationDetail to route this element, signal.Type's name must be
                // RF, IF or LO.
                w.WriteStartAttribute("Port");
                w.WriteValue(signal.Port.ToString());
                w.WriteEndAttribute();

                // 4A.01 - noting that there are 2 signal freq setup types now - matches the header file setup
                if (sweepType == SweepTypeEnum.MIXER_FREQUENCYSWEPT)
                {
                    // A frequency sweep stores the start, stop and CW frequencies but only the CW
                    // power. The power-sweep branch below stores only the CW frequency, plus the
                    // start, stop and CW powers.
                    w.WriteStartElement("FrequencySetup_DS");
                    w.WriteComment("Note all units are in MKS[hz].");

                    XMLHelper.WriteXMLElementString("Mode_DS", signal.MixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode_DS", signal.AutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementDouble("StartFreq_DS", signal.StartFreq, w);
                    XMLHelper.WriteXMLElementDouble("StopFreq_DS", signal.StopFreq, w);
                    XMLHelper.WriteXMLElementDouble("CwFreq_DS", signal.CWFreq, w);
                    w.WriteEndElement();

                    // the power setup.
                    w.WriteStartElement("PowerSetup_DS");
                    w.WriteComment("Power Setup [dBm]");

                    XMLHelper.WriteXMLElementString("Mode_DS", signal.PowerMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode_DS", signal.PowerAutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementFloat("CwPwr_DS", signal.CwPower, w);
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement("FrequencySetup_DS");
                    w.WriteComment("Note all units are in MKS.");

                    XMLHelper.WriteXMLElementString("Mode_DS", signal.MixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode_DS", signal.AutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementDouble("CwFreq_DS", signal.CWFreq, w);
                    w.WriteEndElement();

                    // Power sweep setup
                    w.WriteStartElement("PowerSetup_DS");
                    w.WriteComment("Power Setup [dBm]");

                    XMLHelper.WriteXMLElementString("Mode_DS", signal.PowerMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode_DS", signal.PowerAutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementFloat("StartPwr_DS", signal.StartPwr, w);
                    XMLHelper.WriteXMLElementFloat("StopPwr_DS", signal.StopPwr, w);
                    XMLHelper.WriteXMLElementFloat("CwPwr_DS", signal.CwPower, w);
                    w.WriteEndElement();
                }
                // Each branch opens and closes exactly two inner elements, so this end tag closes
                // the signal element opened at the top.
                w.WriteEndElement();
            }
            else
            {
                // make the inner node.
                w.WriteStartElement(signal.Type.ToString());
                w.WriteStartAttribute("Port");
                w.WriteValue(signal.Port.ToString());
                w.WriteEndAttribute();

                // 4A.01 - noting that there are 2 signal freq setup types now - matches the header file setup
                if (sweepType == SweepTypeEnum.MIXER_FREQUENCYSWEPT)
                {
                    w.WriteStartElement("FrequencySetup");
                    w.WriteComment("Note all units are in MKS[hz].");

                    XMLHelper.WriteXMLElementString("Mode", signal.MixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode", signal.AutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementDouble("StartFreq", signal.StartFreq, w);
                    XMLHelper.WriteXMLElementDouble("StopFreq", signal.StopFreq, w);
                    XMLHelper.WriteXMLElementDouble("CwFreq", signal.CWFreq, w);
                    w.WriteEndElement();

                    // the power setup.
                    w.WriteStartElement("PowerSetup");
                    w.WriteComment("Power Setup [dBm]");

                    XMLHelper.WriteXMLElementString("Mode", signal.PowerMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode", signal.PowerAutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementFloat("CwPwr", signal.CwPower, w);
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement("FrequencySetup");
                    w.WriteComment("Note all units are in MKS.");

                    XMLHelper.WriteXMLElementString("Mode", signal.MixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode", signal.AutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementDouble("CwFreq", signal.CWFreq, w);
                    w.WriteEndElement();

                    // Power sweep setup
                    w.WriteStartElement("PowerSetup");
                    w.WriteComment("Power Setup [dBm]");

                    XMLHelper.WriteXMLElementString("Mode", signal.PowerMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementString("AutoMode", signal.PowerAutoMixerMode.ToString(), w);
                    XMLHelper.WriteXMLElementFloat("StartPwr", signal.StartPwr, w);
                    XMLHelper.WriteXMLElementFloat("StopPwr", signal.StopPwr, w);
                    XMLHelper.WriteXMLElementFloat("CwPwr", signal.CwPower, w);
                    w.WriteEndElement();
                }

                // This closes the signal element; the two inner elements were closed inside the
                // branch above.
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Helper functtion to return the proper node name of a particular configuration.
        /// </summary>
        /// <param name="sel"></param>
        /// <returns></returns>
        private string GetConfigName(MixerConfigurationSel sel)
        {
            // The names are the unsuffixed forms that ReadConfigurationSelected matches; any other
            // selector gives an empty string.
            string result = "";
            switch (sel)
            { 
                case MixerConfigurationSel.Config1_FrequencySweep: result = "Config1FreqSwp"; break;
                case MixerConfigurationSel.Config2_FrequencySweep: result = "Config2FreqSwp"; break;
                case MixerConfigurationSel.Config3_FrequencySweep: result = "Config3FreqSwp"; break;
                case MixerConfigurationSel.Config1_PowerSweep: result = "Config1PwrSwp"; break;
                case MixerConfigurationSel.Config2_PowerSweep: result = "Config2PwrSwp"; break;
                default: break;
            }
            return result;
        }

        /// <summary>
        /// Returns true if and only if both have a matching freq or both have matching power sweep 
        /// </summary>
        /// <param name="sel">which config is to be tested. </param>
        /// <param name="type">which type of sweep is to be tested</param>
        /// <returns></returns>
        private bool IsConfigAppropriateForSweepType(MixerConfigurationSel sel, SweepTypeEnum type)
        {
            // For example, Config2_PowerSweep with MIXER_POWERSWEPT gives true, while
            // Config1_FrequencySweep with MIXER_POWERSWEPT gives false. Power configurations are
            // accepted for any sweep type other than MIXER_FREQUENCYSWEPT, and selectors outside
            // the five listed always give false.
            bool result = true;

            switch (sel)
            {
                case MixerConfigurationSel.Config1_FrequencySweep:
                case MixerConfigurationSel.Config2_FrequencySweep:
                case MixerConfigurationSel.Config3_FrequencySweep:
                    if (type == SweepTypeEnum.MIXER_FREQUENCYSWEPT)
                    {
                        result=true;
                    }
                    else
                    {
                        result=false;
                    }
                    break;
                
                case MixerConfigurationSel.Config1_PowerSweep:
                case MixerConfigurationSel.Config2_PowerSweep:
                    if (type == SweepTypeEnum.MIXER_FREQUENCYSWEPT)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                    break;
                default:
                    result = false;
                    break;
            }

            return result;

        }
    }
}
