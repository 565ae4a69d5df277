/*
 * Saves the mixer wizard's setup as XML and defines the plain value holders that carry per-channel
 * wizard state. SaveSetup opens the writer and writes top-level flags. It then offers every
 * configuration value from 0 through PowerSweep2 to WriteConfiguration, which writes only selected
 * configurations that suit the sweep type and hands the measurement list to one of five
 * per-configuration writers. DualSourceArchitecture is checked at each level and picks between
 * element names ending in _DS and plain names, and in some writers a different set of
 * measurements. WizardChanHelper owns one MixerWizardMsEqnHelper per equation source and creates
 * WizardPowerSetup entries per port on demand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This object will contain all the software state information.
    /// </summary>
    internal partial class MixerWizard : IMixerWizard, ISerializable
    {
        #region WriteConfiguration
	
        /// <summary>
        /// Writes configuration for the given measurements.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <param name="sel">Mixer configuration
        /// to write.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteConfiguration(System.Xml.XmlTextWriter w,
            MTEnum.MixerConfigurationSel sel)
        {
            // Looks up the configuration's state object; its IsSelected, DataPoints, ConversionSel
            // and three signals are the values used below.
            IMixerWizardConfigurationSetup c = this.ConfigurationSelected[sel];
            // A configuration is written only when it is selected and
            // IsConfigAppropriateForSweepType accepts it for the current SweepType. Otherwise
            // nothing at all is emitted for it, not even an empty element, so SaveSetup can pass
            // every configuration value without checking first.
            if (c.IsSelected &&
                this.IsConfigAppropriateForSweepType(sel, this.SweepType))
            {
                // Both branches write the same structure in the same order, and the dual-source
                // one appends _DS to every element name it writes here. The per-configuration
                // writers make the same choice on their own by reading DualSourceArchitecture
                // again.
                if (this.DualSourceArchitecture)
                {
                    // Opens the configuration's element, named from GetConfigName on SelectionName
                    // plus _DS, and then the nested Measurements_DS element that holds one Boolean
                    // per measurement.
                    w.WriteStartElement(GetConfigName(c.SelectionName) + "_DS");
                    w.WriteStartElement("Measurements_DS");

                    // Selects the measurement writer for this configuration. There is no default
                    // case, so a value outside these five leaves Measurements_DS empty while the
                    // rest of the configuration is still written.
                    switch (sel)
                    {
                        case MTEnum.MixerConfigurationSel.PartiallyLeveledSweep:
                            this.WriteMeasurementSelectedForConfig1(w);
                            break;

                        case MTEnum.MixerConfigurationSel.FullyLeveledCompressionSweep:
                            this.WriteMeasurementSelectedForConfig2(w);
                            break;

                        case MTEnum.MixerConfigurationSel.LoIfIsolSweep:
                            this.WriteMeasurementSelectedForConfig3(w);
                            break;

                        case MTEnum.MixerConfigurationSel.PowerSweep1:
                            this.WriteMeasurementSelectedForConfig1PwrSweep(w);
                            break;

                        case MTEnum.MixerConfigurationSel.PowerSweep2:
                            this.WriteMeasurementSelectedForConfig2PwrSweep(w);
                            break;
                    }
                    // Closes Measurements_DS, so DataPoints_DS, ConversionSelected_DS and the
                    // signals become its siblings inside the configuration element rather than its
                    // children.
                    w.WriteEndElement();
                    XMLHelper.WriteXMLElementInt(
                        "DataPoints_DS",
                        c.DataPoints,
                        w);
                    // The conversion choice is stored as the enum member's name through ToString,
                    // so renaming an enum member changes the text that is written.
                    XMLHelper.WriteXMLElementString(
                        "ConversionSelected_DS",
                        c.ConversionSel.ToString(),
                        w);
                    // Signals are written in fixed RF, IF, LO order, each with the current
                    // SweepType passed through to WriteMixerSignal.
                    this.WriteMixerSignal(w, c.RFSignal, this.SweepType);
                    this.WriteMixerSignal(w, c.IFSignal, this.SweepType);
                    this.WriteMixerSignal(w, c.LOSignal, this.SweepType);
                    // Closes the configuration element opened at the top of this branch; the two
                    // WriteStartElement calls are matched by this call and the one after the
                    // switch.
                    w.WriteEndElement();
                }
                else
                {
                    // Same layout as the dual-source branch with plain element names: the
                    // configuration element, then Measurements, DataPoints, ConversionSelected,
                    // and the RF, IF and LO signals.
                    w.WriteStartElement(GetConfigName(c.SelectionName));
                    w.WriteStartElement("Measurements");

                    // No default case here either: an unlisted value yields an empty Measurements
                    // element.
                    switch (sel)
                    {
                        case MTEnum.MixerConfigurationSel.PartiallyLeveledSweep:
                            this.WriteMeasurementSelectedForConfig1(w);
                            break;

                        case MTEnum.MixerConfigurationSel.FullyLeveledCompressionSweep:
                            this.WriteMeasurementSelectedForConfig2(w);
                            break;

                        case MTEnum.MixerConfigurationSel.LoIfIsolSweep:
                            this.WriteMeasurementSelectedForConfig3(w);
                            break;

                        case MTEnum.MixerConfigurationSel.PowerSweep1:
                            this.WriteMeasurementSelectedForConfig1PwrSweep(w);
                            break;

                        case MTEnum.MixerConfigurationSel.PowerSweep2:
                            this.WriteMeasurementSelectedForConfig2PwrSweep(w);
                            break;
                    }
                    // Closes Measurements, so DataPoints, ConversionSelected and the signals
                    // follow as its siblings.
                    w.WriteEndElement();
                    XMLHelper.WriteXMLElementInt(
                        "DataPoints",
                        c.DataPoints,
                        w);
                    XMLHelper.WriteXMLElementString(
                        "ConversionSelected",
                        c.ConversionSel.ToString(),
                        w);
                    // Same RF, IF, LO order as in the dual-source branch.
                    this.WriteMixerSignal(w, c.RFSignal, this.SweepType);
                    this.WriteMixerSignal(w, c.IFSignal, this.SweepType);
                    this.WriteMixerSignal(w, c.LOSignal, this.SweepType);
                    w.WriteEndElement();
                }
            }
        }
        
        /// <summary>
        /// Writes the measurements selected for the Partially Leveled sweep
        /// configuration.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteMeasurementSelectedForConfig1(System.Xml.XmlTextWriter w)
        {
            // The two architectures write different measurement sets for this configuration: four
            // _DS elements here versus six plain ones below. LOToMixerInputIsolation is written
            // here only for dual-source. OutputMatch, IF-output isolation and
            // mixer-input-to-output conversion gain/loss are written here only for single-source.
            // Each element holds the IsSelected flag of the matching MeasurementSelected entry.
            if (this.DualSourceArchitecture)
            {
                XMLHelper.WriteXMLElementBoolean(
                    "InpMatch_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputMatch].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_InpToOutp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToMixerOutputIsolation].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_InpToOutp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToIFOutputConversionGainLoss].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_LOToInp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOToMixerInputIsolation].IsSelected,
                    w);
            }
            else
            {
                // Element order follows call order, so InpMatch comes first and
                // ConvGainLoss_OutpToInp last.
                XMLHelper.WriteXMLElementBoolean(
                    "InpMatch",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputMatch].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_InpToOutp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToMixerOutputIsolation].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_InpToOutp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToIFOutputConversionGainLoss].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "OutpMatch",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.OutputMatch].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_OutpToInp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.IFOutputToMixerIFInputIsolation].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_OutpToInp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerInputToMixerOutputConversionGainLoss].IsSelected,
                    w);
            }
        }

        /// <summary>
        /// Writes the measurements selected for the
        /// Fully Leveled Compression Sweep configuration.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteMeasurementSelectedForConfig2(System.Xml.XmlTextWriter w)
        {
            // The measurement set depends on the architecture. Dual-source writes three elements:
            // output isolation, output match and mixer-input-to-output conversion gain/loss.
            // Single-source writes two: LO-to-output isolation and LO match. In dual-source those
            // two LO measurements are written under the LO-IF isolation configuration instead.
            if (this.DualSourceArchitecture)
            {
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_OutpToInp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.IFOutputToMixerIFInputIsolation].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "OutpMatch_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.OutputMatch].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_OutpToInp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerInputToMixerOutputConversionGainLoss].IsSelected,
                    w);
            }
            else
            {
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_LOToOutp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOToMixerOutputIsolation].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "LOMatch",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOMatch].IsSelected,
                    w);
            }
        }

        /// <summary>
        /// Writes the measurements selected for the Lo-If
        /// Isolation Sweep.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteMeasurementSelectedForConfig3(System.Xml.XmlTextWriter w)
        {
            // Dual-source writes LO match and LO-to-output isolation here. Single-source writes
            // only LO-to-input isolation, which dual-source writes under the partially leveled
            // configuration instead.
            if (this.DualSourceArchitecture)
            {
                XMLHelper.WriteXMLElementBoolean(
                    "LOMatch_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOMatch].IsSelected,
                    w);
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_LOToOutp_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOToMixerOutputIsolation].IsSelected,
                    w);
            }
            else
            {
                XMLHelper.WriteXMLElementBoolean(
                    "Isol_LOToInp",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.LOToMixerInputIsolation].IsSelected,
                    w);
            }
        }
        
        /// <summary>
        /// Writes the measurements selected for the
        /// Power Sweep Config1 configuration.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteMeasurementSelectedForConfig1PwrSweep(System.Xml.XmlTextWriter w)
        {
            // Both branches read the same measurement,
            // InputLOToIFOutputConversionGainLossForSweptLo; only the element name differs by the
            // _DS suffix.
            if (this.DualSourceArchitecture)
            {
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_SweptLO_DS",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToIFOutputConversionGainLossForSweptLo].IsSelected,
                    w);
            }
            else
            {
                XMLHelper.WriteXMLElementBoolean(
                    "ConvGainLoss_SweptLO",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.InputLOToIFOutputConversionGainLossForSweptLo].IsSelected,
                    w);
            }
        }

        /// <summary>
        /// Writes the measurements selected for the
        /// Power Sweep Config2 configuration.
        /// </summary>
        /// <param name="w">A reference to the Xml
        /// file that will be used for the saved state.</param>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.TraceEnum"/>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
        private void WriteMeasurementSelectedForConfig2PwrSweep(System.Xml.XmlTextWriter w)
        {
            // Both branches store the IsSelected flag of
            // MixerInputToMixerOutputConversionGainLossForSweptRF under an element named
            // Compression_SweptRF, with _DS appended for dual-source.
            if (this.DualSourceArchitecture)
            {
                XMLHelper.WriteXMLElementBoolean(
                    "Compression_SweptRF_DS",
                    (this.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerInputToMixerOutputConversionGainLossForSweptRF].IsSelected),
                    w);
            }
            else
            {
                XMLHelper.WriteXMLElementBoolean(
                    "Compression_SweptRF",
                    this.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerInputToMixerOutputConversionGainLossForSweptRF].IsSelected,
                    w);
            }
        }

        #endregion WriteConfiguration

        /// <summary>
        /// Checks whether measurement for any configuration is selected.
        /// </summary>
        /// <returns>If any Configuration is Selected.</returns>
        /// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
		private bool IsAnyConfigSelected()
        {
            // Returns true as soon as one configuration reports IsSelected, and false when none
            // does. The loop visits every integer value from 0 up to PowerSweep2, the same range
            // SaveSetup writes. Example: if only the value 1 is selected, the loop stops after two
            // lookups and returns true.
            bool isSelected = false;
            for (MTEnum.MixerConfigurationSel i = 0;
                i <= MTEnum.MixerConfigurationSel.PowerSweep2; ++i)
            {
                if (this.ConfigurationSelected[i].IsSelected)
                {
                    isSelected = true;
                    break;
                }
            }

            return isSelected;
        }

		/// <summary>
		/// Saves the mixer setup including frequency range, power levels, 
		/// and calibration setup.
		/// </summary>
		/// <param name="filePath">File path including filter for
		/// saving settings.</param>
		/// <returns>True if the setup is saved properly, false otherwise.
		/// </returns>
		/// <seealso cref="AC_MiddleTierPublic.MTEnum.MixerConfigurationSel"/>
		/// <seealso cref="MixerCalibrationAppearance"/>
		/// <exception cref="AC_MiddleTierPublic.VNAException.VNASystemException">
		/// Runtime exception independent of application logic.</exception>
        [SuppressMessage("Microsoft.EmptyGeneralCatchClauses", "AC0002:SystemExceptionsShouldNeverBeSwallowed")]
        public bool SaveSetup(string filePath)
        {
            // Declared outside the try so the finally block can close it. It stays null if the
            // failure happens before CreateXMLFile returns, and then nothing is closed.
            System.Xml.XmlTextWriter w = null;
            // Starts true and is cleared on any caught exception. A VNASystemException is
            // rethrown, so only other exceptions reach the caller as a false return.
            bool returnVal = true;
            try
            {
                // Runs before the file is created, so an exception from it means CreateXMLFile is
                // never called; it is still handled by the same catch blocks as a write failure.
                this.ConfigureConfigurationSelected();

                w = XMLHelper.CreateXMLFile(filePath);

				this.GenerateHeader(w);

                // The dual-source and single-source branches write the same sequence of values,
                // and the dual-source branch appends _DS to each element name.
                if (this.DualSourceArchitecture)
                {
                    XMLHelper.WriteXMLElementBoolean(
                        "ModularBBEnabled_DS",
                        this.EnableModularBB,
                        w);
                    // The ReverseIFRF_DS element carries the EnableUpConverter value.
                    XMLHelper.WriteXMLElementBoolean(
                        "ReverseIFRF_DS",
                        this.EnableUpConverter,
                        w);						
                    // Inside this branch the value written is always true, and the single-source
                    // branch always writes false, so element name and value agree.
                    XMLHelper.WriteXMLElementBoolean(
                        "DualSourceArchitecture_DS",
                        this.DualSourceArchitecture,
                        w);                    
                    // The channel is written one higher than startingChannel's numeric value, so a
                    // value of 0 is stored as 1 and anything reading it back has to subtract one.
                    XMLHelper.WriteXMLElementInt(
                        "StartingChannel_DS",
                        (int)this.startingChannel + 1,
                        w);

                    w.WriteStartElement("ConfigurationsSelected_DS");

                    // WriteConfiguration already skips unselected configurations. This check
                    // therefore only decides whether the otherwise empty ConfigurationsSelected_DS
                    // element gets a marker comment.
                    if (!this.IsAnyConfigSelected())
                    {
                        w.WriteComment("No Measurements Selected");
                    }
                    else
                    {
                        // Offers every configuration value from 0 through PowerSweep2 in ascending
                        // order. The configurations that are emitted appear in that order, and
                        // each one decides inside WriteConfiguration whether it is written.
                        for (MTEnum.MixerConfigurationSel i = 0;
                            i <= MTEnum.MixerConfigurationSel.PowerSweep2; ++i)
                        {
                            this.WriteConfiguration(w, i);
                        }
                    }
                    w.WriteEndElement();
                    // The stored band is modularBandCfg only while modular broadband is enabled;
                    // otherwise Off is written, whatever modularBandCfg holds.
                    if (this.EnableModularBB)
                    {
                        XMLHelper.WriteXMLElementString(
                            "ModularBand_DS",
                            this.modularBandCfg.ToString(),
                            w);
                    }
                    else
                    {
                        XMLHelper.WriteXMLElementString(
                            "ModularBand_DS",
                            MTEnum.ModularBand.Off.ToString(),
                            w);
                    }				
                }
                else
                {
                    XMLHelper.WriteXMLElementBoolean(
                        "ModularBBEnabled",
                        this.EnableModularBB,
                        w);
                    XMLHelper.WriteXMLElementBoolean(
                        "ReverseIFRF",
                        this.EnableUpConverter,
                        w);                    
                    XMLHelper.WriteXMLElementBoolean(
                        "DualSourceArchitecture",
                        this.DualSourceArchitecture,
                        w);                    
                    XMLHelper.WriteXMLElementInt(
                        "StartingChannel",
                        (int)this.startingChannel + 1,
                        w);

                    // Same handling as the dual-source branch: a marker comment when nothing is
                    // selected, otherwise each configuration value is offered in order.
                    w.WriteStartElement("ConfigurationsSelected");

                    if (!this.IsAnyConfigSelected())
                    {
                        w.WriteComment("No Measurements Selected");
                    }
                    else
                    {
                        for (MTEnum.MixerConfigurationSel i = 0;
                            i <= MTEnum.MixerConfigurationSel.PowerSweep2; ++i)
                        {
                            this.WriteConfiguration(w, i);
                        }
                    }
                    w.WriteEndElement();
                    // Off replaces modularBandCfg whenever EnableModularBB is false.
                    if (this.EnableModularBB)
                    {
                        XMLHelper.WriteXMLElementString(
                            "ModularBand",
                            this.modularBandCfg.ToString(),
                            w);
                    }
                    else
                    {
                        XMLHelper.WriteXMLElementString(
                            "ModularBand",
                            MTEnum.ModularBand.Off.ToString(),
                            w);
                    }
                }

                // Every element opened inside the branches is already closed here, so this closes
                // the element left open before the top-level flags were written.
                w.WriteEndElement();

                // WriteEndDocument closes any elements still open, and Flush pushes buffered
                // output to the file before the finally block closes the writer.
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException ex)
            {
                // System exceptions from the VNA layer propagate to the caller instead of becoming
                // a false return; the finally block still closes the writer first.
                returnVal = false;
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is logged to the event log and turned into a false return,
                // so callers learn of such failures only through the result.
                MtELWrapper.WriteErrorToEventLog(
                    "Error in SaveSegmentTable.",
                    ex);
                returnVal = false;
            }
            finally
            {
                // Closing in finally releases the file handle whether writing succeeded, returned
                // false, or rethrew.
                if (w != null)
                {
                    w.Close();
                }
            }

            return returnVal;
        }

        /// <summary> The cal needed from the firmware. String
        /// will be empty if no cal appearance needed. </summary>
        /// <value> The cal needed from the firmware. String
        /// will be empty if no cal appearance needed. </value>
        public String CalNeeded
        {
            get
            {
                // Read-only view of calNeeded; with no setter, callers cannot change it through
                // this property.
                return this.calNeeded;
            }
        }
    }

    /// <summary>
    /// Holds one equation source's parameters: start and stop frequencies, offset, an integer
    /// multiplier and divisor, a ratio and a CW flag. Setters store values unchecked, and the class
    /// does no arithmetic with them.
    /// </summary>
    internal class MixerWizardMsEqnHelper : IIMixerWizardMsEqnHelper
    {
        private bool cwMode = false;
        private MTEnum.MSEqnSrc src = MTEnum.MSEqnSrc.TUNER;

        /// <summary>
        /// Multiplier, divisor and ratio start at 1; offset and both frequencies start at 0, and CW
        /// mode starts off.
        /// </summary>
        private double startFreq = 0;
        private double stopFreq = 0;
        private double offset = 0;
        private int mult = 1;
        private int divisor = 1;
        private double ratio = 1;

        internal MixerWizardMsEqnHelper(MTEnum.MSEqnSrc src)
        {
            // The argument replaces the TUNER default, so Src reports the constructor's source
            // until the setter changes it.
            this.src = src;
        }

        public bool CwFlag
        {
            get
            {
                return this.cwMode;
            }
            set
            {
                this.cwMode = value;
            }
        }

        public double StartFreq
        {
            get
            {
                return this.startFreq;
            }
            set
            {
                this.startFreq = value;
            }
        }

        public double StopFreq
        {
            get
            {
                return this.stopFreq;
            }
            set
            {
                this.stopFreq = value;
            }
        }

        public double Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }

        public int Multiplier
        {
            get
            {
                return this.mult;
            }
            set
            {
                this.mult = value;
            }
        }

        public int Divisor
        {
            get
            {
                return this.divisor;
            }
            set
            {
                this.divisor = value;
            }
        }

        public double Ratio
        {
            get
            {
                return this.ratio;
            }
            set
            {
                this.ratio = value;
            }
        }

        public MTEnum.MSEqnSrc Src
        {
            get
            {
                return this.src;
            }
            set
            {
                // Changing Src does not move the helper within WizardChanHelper.MsEqn, so after a
                // change the dictionary key and Src can differ.
                this.src = value;
            }
        }
    }

    /// <summary>
    /// Holds one port's power settings in two sets, the ordinary start, stop and CW powers and a
    /// second set for above the Condor break point, plus a CW flag. A new instance has every power
    /// at 0 and IsCwMode true.
    /// </summary>
    internal class WizardPowerSetup : IIWizardPowerSetup
    {
        private float strtPwr = 0;
        private float stpPwr = 0;
        /// <summary>
        /// Defaults to true, so an entry created only through SetPowerSetupAboveCondorBreakPoint
        /// reports CW mode until SetPowerSetup sets the flag.
        /// </summary>
        private bool isCwMode = true;
        private float cwPwr = 0;

        private float strtPwrAboveCondorBreakPoint = 0;
        private float stpPwrAboveCondorBreakPoint = 0;
        private float cwPwrAboveCondorBreakPoint = 0;

        public float StartPower 
        {
            get
            {
                return this.strtPwr;
            }
            set
            {
                this.strtPwr = value;
            }
        }

        public float StopPower 
        {
            get
            {
                return this.stpPwr;
            }
            set
            {
                this.stpPwr = value;
            }
        }

        public bool IsCwMode 
        {
            get
            {
                return this.isCwMode;
            }
            set
            {
                this.isCwMode = value;
            }
        }
        
        public float CwPower 
        {
            get
            {
                return this.cwPwr;
            }
            set
            {
                this.cwPwr = value;
            }
        }

        public float StartPowerAboveCondorBreakPoint
        {
            get
            {
                return this.strtPwrAboveCondorBreakPoint;
            }
            set
            {
                this.strtPwrAboveCondorBreakPoint = value;
            }
        }
        
        public float StopPowerAboveCondorBreakPoint 
        {
            get
            {
                return this.stpPwrAboveCondorBreakPoint;
            }
            set
            {
                this.stpPwrAboveCondorBreakPoint = value;
            }
        }

        public float CwPowerAboveCondorBreakPoint 
        {
            get
            {
                return this.cwPwrAboveCondorBreakPoint;
            }
            set
            {
                this.cwPwrAboveCondorBreakPoint = value;
            }
        }
    }

    /// <summary>
    /// Holds one channel's wizard state as mostly independent properties. Apart from the
    /// constructor, IncrementNumTrace and the two power-setup methods, its members only store and
    /// return values.
    /// </summary>
    internal class WizardChanHelper : IIWizardChanHelper
    {
        /// <summary>
        /// numTrace is both the count of traces added through IncrementNumTrace and the key the
        /// next one will use.
        /// </summary>
        private uint numTrace = 0;
        private bool isUsed = false;
        private IMultipleSrcBand msBand;
        private bool isAnySrcActive;
        private MTEnum.ExtModuleCtrlType extModuleCtrlType;
        private MTEnum.ExtSrcEnum extSrcNum;
        private double startFreq;
        private double stopFreq;
        private double cwFreq;
        private bool cwMode;


        private MTEnum.SweepTypeEnum sweepType;
        private float extSrcStartPower = 0;
        private float extSrcStopPower = 0;

        private IDictionary<MTEnum.PortNumberEnum, IIWizardPowerSetup> powerSetup;
        private MTEnum.XAxisDisplayEnum xAxisDisplay = MTEnum.XAxisDisplayEnum.Freq;
        /// <summary>
        /// A new channel starts with 201 points, frequency x-axis display, upconvert conversion,
        /// RF-to-IF cal direction, a full calibration mask and PM1 as cal port.
        /// </summary>
        private int datapoints = 201;
        private MTEnum.XAxisDisplayEnum dutChosen = MTEnum.XAxisDisplayEnum.Freq;
        private IDictionary<MTEnum.MSEqnSrc, IIMixerWizardMsEqnHelper> msEqn;
        private bool enableModBB;
        private MTEnum.ModularBand modularBandCfg;
        private bool enableUpConverter;
        private MTEnum.MixerConversion conversionSelected = 
            MTEnum.MixerConversion.Upconvert;
        /// <summary>
        /// Starts at the configuration enum's zero value.
        /// </summary>
        private MTEnum.MixerConfigurationSel configNameAssociated = 0;
        private MTEnum.MixerConversionCalDirection conversionCalSel = 
            MTEnum.MixerConversionCalDirection.RfToIf;
        private MTEnum.IntSrcStateEnum src1State = MTEnum.IntSrcStateEnum.NONE;
        private MTEnum.IntSrcStateEnum src2State = MTEnum.IntSrcStateEnum.NONE;
        private MTEnum.DualDrivePorts dualDrivePorts = 
            MTEnum.DualDrivePorts.Port_1Drive;
        private bool canEnabledMixer;
        private MTEnum.MixerCalibrationMask calMask = MTEnum.MixerCalibrationMask.Full;
        private IDictionary<MTEnum.TraceEnum, MTEnum.MixerMeasurementEnum>
            traceMeasurement;
        private bool useExtPowerList = false;
        private MTEnum.TransmissionPort calPort = 
            MTEnum.TransmissionPort.PM1;

        public WizardChanHelper()
        {
            // Fills msEqn with four helpers keyed TUNER, OLIF, PN and SRCNONE, each built with the
            // same source as its key, so lookups for those keys succeed on a new instance.
            this.msEqn = new Dictionary<MTEnum.MSEqnSrc, IIMixerWizardMsEqnHelper>();
            this.msEqn.Add(
                MTEnum.MSEqnSrc.TUNER, 
                new MixerWizardMsEqnHelper(MTEnum.MSEqnSrc.TUNER));
            this.msEqn.Add(
                MTEnum.MSEqnSrc.OLIF, 
                new MixerWizardMsEqnHelper(MTEnum.MSEqnSrc.OLIF));
            this.msEqn.Add(
                MTEnum.MSEqnSrc.PN,
                new MixerWizardMsEqnHelper(MTEnum.MSEqnSrc.PN));
            this.msEqn.Add(
                MTEnum.MSEqnSrc.SRCNONE,
                new MixerWizardMsEqnHelper(MTEnum.MSEqnSrc.SRCNONE));

            // msBand starts as a BlankMultipleSrcBand rather than null.
            this.msBand = new BlankMultipleSrcBand();
            this.canEnabledMixer = false;
            this.calMask = MTEnum.MixerCalibrationMask.Full;
            // traceMeasurement and powerSetup start empty; IncrementNumTrace and the SetPowerSetup
            // methods add their entries.
            this.traceMeasurement = new Dictionary<
                MTEnum.TraceEnum, MTEnum.MixerMeasurementEnum>();
            this.powerSetup = new Dictionary<MTEnum.PortNumberEnum,
                IIWizardPowerSetup>();
            this.calPort = MTEnum.TransmissionPort.PM1;
        }

        public IDictionary<MTEnum.MSEqnSrc, IIMixerWizardMsEqnHelper> MsEqn
        {
            get
            {
                return this.msEqn;
            }
            set
            {
                // The setter replaces the whole dictionary, including the four default helpers,
                // with whatever the caller passes.
                this.msEqn = value;
            }
        }

        public MTEnum.ExtSrcEnum ExtSrcNum
        {
            get
            {
                return this.extSrcNum;
            }
            set
            {
                this.extSrcNum = value;
            }
        }

        public bool IsAnySrcActive 
        {
            get
            {
                return this.isAnySrcActive;
            }
            set
            {
                this.isAnySrcActive = value;
            }
        }

        public MTEnum.ExtModuleCtrlType ExtModuleCtrlType
        {
            get
            {
                return this.extModuleCtrlType;
            }
            set
            {
                this.extModuleCtrlType = value;
            }
        }
        public IMultipleSrcBand MsBand
        {
            get
            {
                return this.msBand;
            }
            set
            {
                this.msBand = value;
            }
        }

        public MTEnum.XAxisDisplayEnum XAxisDisplay 
        {
            get
            {
                return this.xAxisDisplay;
            }
            set
            {
                this.xAxisDisplay = value;
            }
        }

        public MTEnum.XAxisDisplayEnum DutChosen 
        {
            get
            {
                return this.dutChosen;
            }
            set
            {
                this.dutChosen = value;
            }
        }

        public bool UseExtPowerList 
        {
            get
            {
                return this.useExtPowerList;
            }
            set
            {
                this.useExtPowerList = value;
            }
        }

        public IDictionary<MTEnum.TraceEnum, MTEnum.MixerMeasurementEnum> TraceMeasurement 
        {
            get
            {
                return this.traceMeasurement;
            }
            set
            {
                // Replacing the dictionary does not reset numTrace, so the next IncrementNumTrace
                // key continues from the current NumTrace instead of 0.
                this.traceMeasurement = value;
            }
        }

        public void IncrementNumTrace(MTEnum.MixerMeasurementEnum meas)
        {
            // Maps the next trace index to the measurement, then advances the counter. Example: on
            // a new instance the first call adds trace 0 and leaves NumTrace at 1, and the second
            // adds trace 1. Dictionary.Add throws ArgumentException if that index is already
            // present, for example after NumTrace is set back to a used value, and numTrace is
            // then not incremented.
            this.traceMeasurement.Add((MTEnum.TraceEnum)this.numTrace, meas);
            ++this.numTrace;
        }

        public uint NumTrace
        {
            get
            {
                return this.numTrace;
            }
            set
            {
                // Setting NumTrace changes the key the next IncrementNumTrace will use without
                // touching existing entries.
                this.numTrace = value;
            }
        }

        public bool IsUsed
        {
            get
            {
                return this.isUsed;
            }
            set
            {
                this.isUsed = value;
            }
        }

        public bool CanEnabledMixerConversion
        {
            get
            {
                return this.canEnabledMixer;
            }
            set
            {
                this.canEnabledMixer = value;
            }
        }

        public MTEnum.MixerCalibrationMask CalibrationMask
        {
            get
            {
                return this.calMask;
            }
            set
            {
                this.calMask = value;
            }
        }

        public int NumPoints
        {
            get
            {
                return this.datapoints;
            }
            set
            {
                this.datapoints = value;
            }
        }

        public float ExtSrcStartPower 
        {
            get
            {
                return this.extSrcStartPower;
            }
            set
            {
                this.extSrcStartPower = value;
            }
        }

        public float ExtSrcStopPower 
        {
            get
            {
                return this.extSrcStopPower;
            }
            set
            {
                this.extSrcStopPower = value;
            }
        }

        public MTEnum.SweepTypeEnum SweepType 
        {
            get
            {
                return this.sweepType;
            }
            set
            {
                this.sweepType = value;
            }
        }

        public IDictionary<MTEnum.PortNumberEnum, IIWizardPowerSetup> PowerSetup 
        {
            get
            {
                // Exposed without a setter; entries come from SetPowerSetup and
                // SetPowerSetupAboveCondorBreakPoint, though callers can still modify the returned
                // dictionary directly.
                return this.powerSetup;
            }
        }

        public void SetPowerSetup(
            MTEnum.PortNumberEnum p, float strt, float stp, float cwPwr, bool isCwMode)
        {
            if (this.powerSetup == null)
            {
                this.powerSetup = new Dictionary<
                    MTEnum.PortNumberEnum,
                    IIWizardPowerSetup>();
            }

            // The first call for a port creates a WizardPowerSetup with default values. Later
            // calls reuse the same object and overwrite only these four values, leaving the
            // above-break-point powers as they were.
            if(!this.powerSetup.ContainsKey(p))
            {
                IIWizardPowerSetup setup = new WizardPowerSetup();
                this.powerSetup.Add(p, setup);
            }

            this.powerSetup[p].CwPower = cwPwr;
            this.powerSetup[p].StartPower = strt;
            this.powerSetup[p].StopPower = stp;
            // IsCwMode is set only here, not by the above-break-point variant.
            this.powerSetup[p].IsCwMode = isCwMode;
        }

        public void SetPowerSetupAboveCondorBreakPoint(
            MTEnum.PortNumberEnum p, float strt, float stp, float cwPwr)
        {
            if (this.powerSetup == null)
            {
                this.powerSetup = new Dictionary<
                    MTEnum.PortNumberEnum,
                    IIWizardPowerSetup>();
            }

            // Creates the port's entry if needed, then sets only the three above-break-point
            // powers. IsCwMode and the ordinary powers are left alone, so a port set only through
            // this method keeps IsCwMode true and its ordinary powers at 0.
            if (!this.powerSetup.ContainsKey(p))
            {
                IIWizardPowerSetup setup = new WizardPowerSetup();
                this.powerSetup.Add(p, setup);
            }

            this.powerSetup[p].CwPowerAboveCondorBreakPoint = cwPwr;
            this.powerSetup[p].StartPowerAboveCondorBreakPoint = strt;
            this.powerSetup[p].StopPowerAboveCondorBreakPoint = stp;
        }

        public double StartFreq
        {
            get
            {
                return this.startFreq;
            }
            set
            {
                this.startFreq = value;
            }
        }

        public double StopFreq
        {
            get
            {
                return this.stopFreq;
            }
            set
            {
                this.stopFreq = value;
            }
        }

        public double CwFreq
        {
            get
            {
                return this.cwFreq;
            }
            set
            {
                this.cwFreq = value;
            }
        }

        public bool CwMode
        {
            get
            {
                return this.cwMode;
            }
            set
            {
                this.cwMode = value;
            }
        }

        public void SetFreqVal(double start, double stop, double cwFreq, bool cwMode)
        {
            // Writes the four fields directly, with the same effect as calling the four property
            // setters in turn.
            this.startFreq = start;
            this.stopFreq = stop;
            this.cwFreq = cwFreq;
            this.cwMode = cwMode;
        }

        public MTEnum.MixerConversion ConversionSelected 
        {
            get
            {
                // Defaults to Upconvert; the class keeps no link between this value and
                // EnableUpConverter.
                return this.conversionSelected;
            }
            set
            {
                this.conversionSelected = value;
            }
        }

        public bool EnableUpConverter
        {
            get
            {
                return this.enableUpConverter;
            }
            set
            {
                this.enableUpConverter = value;
            }
        }

        public bool EnableModularBB
        {
            get
            {
                return this.enableModBB;
            }
            set
            {
                this.enableModBB = value;
            }
        }
        
        public MTEnum.ModularBand ModularBandCfg
        {
            get
            {
                return this.modularBandCfg;
            }
            set
            {
                this.modularBandCfg = value;
            }
        }

        public MTEnum.MixerConfigurationSel ConfigNameAssociated
        {
            get
            {
                return this.configNameAssociated;
            }
            set
            {
                this.configNameAssociated = value;
            }
        }

        public MTEnum.MixerConversionCalDirection ConversionCalSel
        {
            get
            {
                return this.conversionCalSel;
            }
            set
            {
                this.conversionCalSel = value;
            }
        }
        
        public MTEnum.IntSrcStateEnum Src1State 
        {
            get
            {
                return this.src1State;
            }
            set
            {
                this.src1State = value;
            }
        }
        
        public MTEnum.IntSrcStateEnum Src2State 
        {
            get
            {
                return this.src2State;
            }
            set
            {
                this.src2State = value;
            }
        }

        public MTEnum.DualDrivePorts DualDrivePorts 
        {
            get
            {
                return this.dualDrivePorts;
            }
            set
            {
                this.dualDrivePorts = value;
            }
        }

        public MTEnum.TransmissionPort CalPort 
        {
            get
            {
                return this.calPort;
            }
            set
            {
                this.calPort = value;
            }
        }
    }
}
