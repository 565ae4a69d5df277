/*
 * Drives a network-extraction dialog that configures phase-localized extraction of type D (two
 * 2-port networks), type F (four 2-port networks) or type G (two 4-port networks). The current
 * extraction type decides the title, the instruction text, the Quick Extract note, which panels
 * are visible and how many output-file boxes are visible. Values pass between the controls and the
 * middle-tier object held in activePhaseLocalizedType in both directions: the Update* methods read
 * from that object into the controls, and the matching UpdateMT* methods write the controls back
 * into it. activePhaseLocalizedType starts as null, so it must be assigned before any method that
 * reads it runs. Numeric fields can be set from any thread, because each setter marshals to the UI
 * thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using SolriFen.Globals;
using SolriFen.Properties;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Summary description for NetworkExtractionPhaseLocalizedDlg.
    /// </summary>
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null until assigned; every method here that reads or writes standard or impedance data
        /// dereferences it.
        /// </summary>
        private IRFCalibrator calibrator = null;

        /// <summary>
        /// Defaults for the standard, reflect and port settings, used until values are loaded from
        /// the active extraction type.
        /// </summary>
        private PhaseLocalizedMeasurementType standardType = PhaseLocalizedMeasurementType.UseThruTypeReflectStandards;
        private PhaseLocalizedReflectCtrlType reflectControlType = PhaseLocalizedReflectCtrlType.UseReflectOnLargerSide;
        private PhaseLocalizedReflectStandard reflectStandard = PhaseLocalizedReflectStandard.Use2SameReflectStandards;
        private bool useRefImpedance = true;
        private TransmissionPort transmissivePort = TransmissionPort.BothPort;
        /// <summary>
        /// One entry per output network file; not read or written by the code in this file.
        /// </summary>
        private List<string> snpFilePathsLocation = new List<string>();
        private List<bool> issueFileWarning = new List<bool>();    //gives warning when the same file name is used twice
        private NtwkExtractionLineReflectType reflectConfigurationType = NtwkExtractionLineReflectType.UseTRLLine;
        private NtwkExtractionLineReflectType thruConfigurationType = NtwkExtractionLineReflectType.UseTRLLine;

        private NetworkExtractionPortAssignment portAssignmentForG = NetworkExtractionPortAssignment.Select_PowerOn_From_Instrument;
        /// <summary>
        /// Both stay Unknown until UpdateStandardInfo copies them from the active extraction type.
        /// </summary>
        private PhaseLocalizedStandard measurement1ToMake = PhaseLocalizedStandard.Unknown;
        private PhaseLocalizedStandard measurement2ToMake = PhaseLocalizedStandard.Unknown;

        /// <summary>
        /// Backing value for ExtractionType. Most methods here read the property, but
        /// IsReflectOnlyHalfSideExtraction reads this field directly.
        /// </summary>
        private PhaseLocalizedNtwkExtractionType extractionType = PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network;

        private IPhaseLocalizedType activePhaseLocalizedType = null;


        #region Construction and Destruction
        /// <summary>
        /// Constructor for the NetworkExtractionPhaseLocalizedDlg class.
        /// </summary>
        public NetworkExtractionPhaseLocalizedDlg()
        {
            InitializeComponent();
            // The dialogs are created once here and reused for every recall and save.
            this.recallDialog = new OpenFileDialog();
            this.saveDialog = new SaveFileDialog();

            this.ImpedanceEntryLabel.Text = @"New Impedance (" + Terminator.GreekOmega + @")";

            // Starts empty; the panel stays hidden until SetVisibleItems shows it, which it does
            // only for type G.
            mixedModePatternList = new SortedList<MixedModePattern, string>();
            MixedModePanel.Visible = false;
        }
        #endregion

        #region Enabled/Disabled
        /// <summary>
        ///  Override base.OnVisibleChanged - subscribe / unsubscribe events
        /// </summary>
        /// <param name="e"> These arguments have no event data. Use this value when you need to specify an
        /// EventArgs for methods that take an EventArgs as a parameter but 
        /// your event handling code does not require any event data.
        /// </param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            Trace.WriteLine("PhaseLocalized OnVisible clicked.");
            // The base handler runs first. The subscription change is skipped while Channels is
            // null, so toggling visibility before channels exist has no effect.
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }
        #endregion

        #region Update Needed Terms separately
        /// <summary>
        /// Resolved through MTcalibrator on every access rather than cached, so it always reflects
        /// the calibrator's current extraction object; the three typed accessors below chain
        /// through it the same way.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.INetworkExtraction NtwkExtraction
        {
            get{return MTcalibrator.NtwkExtraction;}
        }

        private AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType2PortNetworks PhaseLocalizedTypeD
        {
            get { return NtwkExtraction.PhaseLocalizedTypeD; }
        }

        private AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeF
        {
            get { return NtwkExtraction.PhaseLocalizedTypeF; }
        }

        private AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks PhaseLocalizedTypeG
        {
            get { return NtwkExtraction.PhaseLocalizedTypeG; }
        }

        /// <summary>
        /// Goes through the ExtractionType property rather than the field, so any logic in the
        /// property setter also runs.
        /// </summary>
        internal void SetExtractionType(PhaseLocalizedNtwkExtractionType type)
        {
            Trace.WriteLine("Set Extraction Type of Phase Localized");
            ExtractionType = type;
        }
        #endregion 

        #region UpdateInstruction
        /// <summary>
        /// Builds the ten-step instruction text for type D; the steps are hard-numbered because
        /// this text never varies with the type.
        /// </summary>
        private StringBuilder GetTypeDInstruction()
        {
            StringBuilder currInstruction = new StringBuilder("");

            currInstruction.AppendLine("This will construct .s2p files based on a thru or reflect measurement using a single fixture arm or a two-port fixture pair.  Phase localization processing is used to aid the extraction.");
            currInstruction.AppendLine();
            currInstruction.AppendLine("Instructions:");
            currInstruction.AppendLine("1) Make sure the appropriate 2 port calibration is active (a 1 port calibration is ok for a reflection-based extraction on a single-sided fixture).");
            currInstruction.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable).");
            currInstruction.AppendLine("3) Select the measurement type (using thru or reflect standards or both).  Note that for reflection, the type of reflection must be the same on all ports.  Two different reflection standards may be used but the same type would be connected to both ports at a given time.  When ‘both’ (thru and reflect) is selected, there is also an available weighting factor with a range of 0 to 1.  At 0, the reflect standard will dominate.  At 1, the thru standard will dominate.");
            currInstruction.AppendLine("4) If reflect standards are selected, choose whether one or two will be used (the reflect standards must have different reflection coefficients).  If 'both' (thru & reflect) is selected, only one reflect may be used.");
            currInstruction.AppendLine("5) Define the standards being used (offset length, transmission or reflection magnitude, include the sign of reflection)");
            currInstruction.AppendLine("6) Enter an estimate of the network's electrical delay (both sides of the fixture pair).  Entering 0 will activate the automatic length estimator.  If using a reflect measurement, this can be further refined using ‘Manual Control’ where the fixture halves can be treated as asymmetric and only one side can be done if desired.");
            currInstruction.AppendLine("7) Enter the file names and path where the output .s2p files will be stored.  The Quick Extract option can be used instead:  time stamped files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files. Remember to keep track of available disk space.");
            currInstruction.AppendLine("8) When all fields have been entered and proper connection of the standard(s) has(have) been made, click on the appropriate 'Measure' button.  If 'both' types of standards were selected, then two measurements are required.  If only reflect standards are being used but two are defined, then two measurement cycles will also be needed.");
            currInstruction.AppendLine("9) When measurement(s) is(are) complete, click on 'Perform Network Extraction'.  If successful, files will automatically be saved and a confirmation dialog will appear.");
            currInstruction.AppendLine("10) If Quick Extract was not selected, after the .s2p files have been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the .s2p files and configure the network.");

            return currInstruction;
        }

        /// <summary>
        /// Shared by types F and G. For F the file extension becomes .s2p and the calibration
        /// clause is dropped. For G (and any other value) the text keeps .s4p and step 1 reads
        /// "full 4-port cal in general or a 2-port cal for a reflection-based extraction with a
        /// single-sided fixture".
        /// </summary>
        private StringBuilder GetTypeFGInstruction()
        {
            StringBuilder currInstruction = new StringBuilder("");
            string sparameterExt = ".s4p";
            string calReq = " in general or a 2-port cal for a reflection-based extraction with a single-sided fixture";
            if (ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks)
            {
                sparameterExt = ".s2p";
                calReq = "";
            }
            currInstruction.AppendLine("This will construct " + sparameterExt + " files based on a thru or reflect measurement using a two-port/four-port fixture pair.  Phase localization processing is used to aid the extraction.");
            currInstruction.AppendLine();
            currInstruction.AppendLine("Instructions:");
            currInstruction.AppendLine("1) Make sure the appropriate calibration is active (full 4-port cal" + calReq + ").");
            currInstruction.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable) and/or ‘Neglect fixture near-end coupling’ (sets the transmission terms nearest the ports to 0).");
            currInstruction.AppendLine("3) Select the path of interest or indicate how the dominant transmission paths are aligned (e.g., if the network is a differential pair with port 1 connected to port 2 with high transmission and port 3 is connected to port 4 with high transmission (and paths like 1-3 are coupled only) then select 1-2 (and 3-4)).");
            // Numbering continues from 4 after the three fixed steps and is incremented before
            // each line, giving steps 4 through 10. Invariant culture keeps the digits independent
            // of the UI locale.
            int instrNumber = 4;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") Select the measurement type (using thru or reflect standards or both).  Note that for reflection, the type of reflection must be the same on all ports.  Two reflect standards may be selected (and they must have different reflection coefficients) and for each of those measurement cycles, the same reflection standard should be on all ports.  When ‘both’ (thru and reflect) is selected, there is also an available weighting factor with a range of 0 to 1.  At 0, the reflect standard will dominate.  At 1, the thru standard will dominate.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") Define the standards being used (offset length, transmission or reflection magnitude, include the sign of reflection)");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") If reflect standards are selected, choose whether one or two will be used (the reflect standards must have different reflection coefficients).  If 'both' (thru & reflect) is selected, only one reflect may be used.  Two different reflection standards may be used but the same type would be connected to all ports at a given time.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") Enter an estimate of the network's electrical delay (both sides of the fixture pair).  Entering 0 will activate the automatic length estimator.  If using a reflect measurement, this can be further refined using ‘Manual Control’ where the fixture halves can be treated as asymmetric and only one side can be done if desired.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") Enter the file names and path where the output " + sparameterExt + " files will be stored.  The Quick Extract option can be used instead:  files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") When all fields have been entered and proper connection of the standard(s) has(have) been made, click on the appropriate 'Measure' button.  If 'both' types of standards were selected, then two measurements are required.  If only reflect standards are being used but two are defined, then two measurement cycles will also be needed.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") When measurement(s) is(are) complete, click on 'Perform Network Extraction'.  If successful, files will automatically be saved and a confirmation dialog will appear.");
            ++instrNumber;
            currInstruction.AppendLine(instrNumber.ToString(CultureInfo.InvariantCulture) + ") If Quick Extract was not selected, after the " + sparameterExt + " files have been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the " + sparameterExt + " files and configure the network.");

            return currInstruction;
        }

        private void UpdateQuickExtractLabel()
        {
            // Only type G produces a 4-port file; types D and F both save .s2p files.
            if(ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks)
            {
                QuickExtractNote.Text = "(Saves .s4p file to fixed location\nand loads de-embedding engine)";
            }
            else
            {
                QuickExtractNote.Text = "(Saves .s2p file to fixed location\nand loads de-embedding engine)";
            }
        }

        private void updateTitle()
        {
            string dlgTitle = @"Network Extraction [Extract ";
            // Example: type F gives "Network Extraction [Extract four 2-port network (Type F -
            // Phase-Localized)]"; the default branch covers type D and any unlisted value.
            switch (ExtractionType)
            {
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks:
                    dlgTitle += "two 4-port network (Type G - Phase-Localized)]";
                    break;
                case PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks:
                    dlgTitle += "four 2-port network (Type F - Phase-Localized)]";
                    break;
                default:
                    dlgTitle += "two 2-port network (Type D - Phase-Localized)]";
                    break;
            }
            this.Text = dlgTitle;
        }

        /// <summary>
        /// The reflect controls and the central fixture group follow mustEnable, while the thru
        /// weight panel is always set to the opposite state, so the two are never enabled together.
        /// </summary>
        private void SetEnabledItemsForBothStandard(bool mustEnable)
        {
            this.ReflectStandardBothSelectionButton.Enabled = mustEnable;
            this.ReflectControlGroupBox.Enabled = mustEnable;
            ReflectPortXSelectionButton.Enabled = mustEnable;
            ReflectPortYSelectionButton.Enabled = mustEnable;

            this.CentralFixtureGroupBox.Enabled = mustEnable;
            ThruWeightPanel.Enabled = !mustEnable;
        }

        private void SetVisibleItemsForD()
        {
            ReflectPortSelectionGroupBox.Visible = true;
            // With an external ports test set on, the user picks the port pair and the diagram is
            // hidden; without it, the fixed diagram is shown instead.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                PortSelectionPanel.Visible = true;
                DominantPathGroupBox.Visible = false;
                this.portPairSelectionGrpBox.Visible = true;
                this.DiagramPictureBox.Visible = false;
            }
            else
            {
                PortSelectionPanel.Visible = false;
                DominantPathGroupBox.Visible = false;
                this.portPairSelectionGrpBox.Visible = false;
                this.DiagramPictureBox.Visible = true;
            }

            // Type D needs delay entries for only two port sides.
            this.CentralFixtureFirstPortLocationDelayPanel.Visible = true;
            this.CentralFixtureSecondPortLocationDelayPanel.Visible = true;
            this.CentralFixtureThirdPortLocationDelayPanel.Visible = false;
            this.CentralFixtureFourthPortLocationDelayPanel.Visible = false;
        }

        private void SetVisibleSaveFileLocation()
        {
            // Every file box is enabled first; half-side reflect extraction is disabled again only
            // by SetFileEnabledForDGRefect, so that method must run after this one for its state
            // to hold.
            File1LocationGroupBox.Enabled = true;
            File2LocationGroupBox.Enabled = true;
            File3LocationGroupBox.Enabled = true;
            File4LocationGroupBox.Enabled = true;

            // Types D and G output two files and type F outputs four. With no default branch, an
            // unlisted type leaves visibility as it was.
            switch (ExtractionType)
            {
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network:
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks:
                    File1LocationGroupBox.Visible = true;
                    File2LocationGroupBox.Visible = true;
                    File3LocationGroupBox.Visible = false;
                    File4LocationGroupBox.Visible = false;
                    break;
                case PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks:
                    File1LocationGroupBox.Visible = true;
                    File2LocationGroupBox.Visible = true;
                    File3LocationGroupBox.Visible = true;
                    File4LocationGroupBox.Visible = true;
                    break;
            }
        }

        private void SetVisibleItemsForFG()
        {
            // Hidden here for both F and G; SetVisibleItems shows it again for type G only.
            ReflectPortSelectionGroupBox.Visible = false;

            PortSelectionPanel.Visible = true;
            DominantPathGroupBox.Visible = true;
            this.portPairSelectionGrpBox.Visible = false;

            this.CentralFixtureFirstPortLocationDelayPanel.Visible = true;
            this.CentralFixtureSecondPortLocationDelayPanel.Visible = true;
            this.CentralFixtureThirdPortLocationDelayPanel.Visible = true;
            this.CentralFixtureFourthPortLocationDelayPanel.Visible = true;
        }

        private void SetVisibleItems()
        {
            // These three controls are hidden first, so switching from G back to D or F leaves
            // none of them showing.
            zeroCouplingTermsCheckbox.Visible = false;
            this.EstimatedFixtureDelayPanel2.Visible = false;
            MixedModePanel.Visible = false;

            switch (ExtractionType)
            {
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network:
                    SetVisibleItemsForD();
                    break;
                case PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks:
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks:
                    SetVisibleItemsForFG();
                    // F adds the second total-delay panel; G instead shows reflect port selection,
                    // the zero-coupling option and the mixed-mode panel.
                    if(ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks)
                    {
                        EstimatedFixtureDelayPanel2.Visible = true;
                    }
                    else
                    {
                        ReflectPortSelectionGroupBox.Visible = true;
                        zeroCouplingTermsCheckbox.Visible = true;
                        MixedModePanel.Visible = true;
                    }
                    break;
            }

            // Runs last so the file boxes match the type chosen above.
            SetVisibleSaveFileLocation();
        }

        private void updateInstruction()
        {
            // The box is cleared before appending, so repeated calls replace the text rather than
            // stack it.
            instrTxtBox.Clear();
            StringBuilder currInstruction;
            switch (ExtractionType)
            {
                case PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network:
                    currInstruction = GetTypeDInstruction();
                    break;
                case PhaseLocalizedNtwkExtractionType.NetworkExtractionFourPort2PortNetworks:
                // The default also catches type G, so G shares the F/G text, which then uses .s4p.
                default:
                    currInstruction = GetTypeFGInstruction();
                    break;
            }
            instrTxtBox.AppendText(currInstruction.ToString());
        }

        private void CheckIfCanEnablePerfom()
        {
            // The button state comes entirely from the active type's record of completed
            // measurements, so this must be called again after each measurement.
            performNtwkExtractionBtn.Enabled = this.activePhaseLocalizedType.IsNeededMeasurementMade();
        }

        private void PreliminaryInitialization()
        {
            DiagramPictureBox.Visible = false;
            CentralFixtureFirstPortLocationDelayLabel.Text = @"Port 1 Side (ps):";
            CentralFixtureSecondPortLocationDelayLabel.Text = @"Port 2 Side (ps):";
            CentralFixtureThirdPortLocationDelayLabel.Text = @"Port 3 Side (ps):";
            CentralFixtureFourthPortLocationDelayLabel.Text = @"Port 4 Side (ps):";
            EstimatedFixtureDelayLO.Text = @"Estimated Total Fixture Delay  (ps)";
        }
        #endregion

        #region Global Properties -- useRefImpedance and NewImepdancePE accessors

        #region Update NetworkExtractionPhaseLocalizedDlg REF Impedance Value
        /// <summary>
        /// Update the Text of numericUpDown object with new value val.
        /// </summary>
        private void UpdateNumericUpDownText(NumericUpDown item, double val)
        {
            // Writes the value as text, formatted with the current culture's number format.
            item.Text = Convert.ToString(val);
        }

        /// <summary>
        /// Reads and writes the manual inner-plane impedance. The getter passes the control through
        /// the rounding helper before converting its decimal Value to double. The setter writes
        /// through Invoke when called off the UI thread, and Invoke blocks until the UI thread has
        /// applied the value.
        /// </summary>
        private double NewImpedancePEInOhm
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.NewImpedancePE);
                return Convert.ToDouble(this.NewImpedancePE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(this.NewImpedancePE, value); }));
                }
                else
                {
                    UpdateNumericUpDownText(this.NewImpedancePE, value);
                }
            }
        }

        #endregion

        #region Update Numeric UpDown text with given value.
        /// <summary>
        /// Same read and write pattern as NewImpedancePEInOhm, applied to the thru magnitude
        /// control.
        /// </summary>
        private double ThruMagnitude
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.ThruMagnitudePE);
                return Convert.ToDouble(this.ThruMagnitudePE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(this.ThruMagnitudePE, value); }));
                }
                else
                {
                    UpdateNumericUpDownText(this.ThruMagnitudePE, value);
                }
            }
        }

        /// <summary>
        /// Thru weight control, using the same read and write pattern; its panel is enabled only
        /// when reflect-related controls are disabled (see SetEnabledItemsForBothStandard).
        /// </summary>
        private double ThruWeight
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.ThruWeightPE);
                return Convert.ToDouble(this.ThruWeightPE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(this.ThruWeightPE, value); }));
                }
                else
                {
                    UpdateNumericUpDownText(this.ThruWeightPE, value);
                }
            }
        }
        #endregion

        #region Update offset length text on GUI(meter to mms)
        /// <summary>
        /// The control shows millimetres while callers work in metres, so the setter scales up by
        /// 1000. For example, 0.0125 m is shown as 12.5.
        /// </summary>
        private void UpdateOffsetLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1000);
        }

        private double GetAppropriateLength(NumericUpDown l)
        {
            // Inverse of UpdateOffsetLengthText: a displayed 12.5 is returned as 0.0125 m.
            return Convert.ToDouble(l.Value) / 1000;
        }

        /// <summary>
        /// Thru offset length in metres, with the millimetre conversion and cross-thread write
        /// handled by the helpers above.
        /// </summary>
        public double ThruOffsetLengthInMeter
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.ThruLengthPE);

                return GetAppropriateLength(this.ThruLengthPE);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateOffsetLengthText(this.ThruLengthPE, value); }));
                }
                else
                {
                    UpdateOffsetLengthText(this.ThruLengthPE, value);
                }
            }
        }

        /// <summary>
        /// Magnitude for the first reflect standard.
        /// </summary>
        private double ReflectMagnitude
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.ReflectMagnitudePE);
                return Convert.ToDouble(this.ReflectMagnitudePE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(this.ReflectMagnitudePE, value); }));
                }
                else
                {
                    UpdateNumericUpDownText(this.ReflectMagnitudePE, value);
                }
            }
        }

        /// <summary>
        /// Magnitude for the second reflect standard, used when two reflect standards are defined.
        /// </summary>
        private double Reflect2Magnitude
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.Reflect2MagnitudePE);
                return Convert.ToDouble(this.Reflect2MagnitudePE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(this.Reflect2MagnitudePE, value); }));
                }
                else
                {
                    UpdateNumericUpDownText(this.Reflect2MagnitudePE, value);
                }
            }
        }

        /// <summary>
        /// Offset length of the first reflect standard in metres; the control itself shows
        /// millimetres.
        /// </summary>
        public double ReflectOffsetLengthInMeter
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.ReflectLengthPE);

                return GetAppropriateLength(this.ReflectLengthPE);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateOffsetLengthText(this.ReflectLengthPE, value); }));
                }
                else
                {
                    UpdateOffsetLengthText(this.ReflectLengthPE, value);
                }
            }
        }

        /// <summary>
        /// Offset length of the second reflect standard in metres; the control itself shows
        /// millimetres.
        /// </summary>
        public double Reflect2OffsetLengthInMeter
        {
            get
            {
                Globals.HelperClass.PerformNeededRounding(this.Reflect2LengthPE);

                return GetAppropriateLength(this.Reflect2LengthPE);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate() { UpdateOffsetLengthText(this.Reflect2LengthPE, value); }));
                }
                else
                {
                    UpdateOffsetLengthText(this.Reflect2LengthPE, value);
                }
            }
        }
        #endregion

        #region Update and Retrieval Impedance/Delay
        private void UpdateInnerRefImpedance()
        {
            // The reference impedance comes from the calibrator, not from the active extraction
            // type, and is shown read-only followed by the omega sign.
            this.ReferenceImpedanceReadOnlyTextBox.Text = Convert.ToDecimal(this.MTcalibrator.RefImpedance) + @" " + Terminator.GreekOmega;
            // Copies the flag before the manual value, matching the order
            // UpdateMTInnerRefImpedance writes them back.
            UseRefImpedance = this.activePhaseLocalizedType.UseRefImpedanceforInnerPlane;
            NewImpedancePEInOhm = this.activePhaseLocalizedType.InnerPlaneImpedanceManualEntry;
        }

        private void UpdateMTInnerRefImpedance()
        {
            // Reverse of UpdateInnerRefImpedance: pushes the dialog's impedance choice into the
            // active extraction type.
            this.activePhaseLocalizedType.UseRefImpedanceforInnerPlane = this.UseRefImpedance;
            this.activePhaseLocalizedType.InnerPlaneImpedanceManualEntry = this.NewImpedancePEInOhm;
        }
        #endregion

        #region Update and Retrieval standard info
        private void UpdateStandardInfo()
        {
            // Loads the measurement type and the two pending measurements first, then fills the
            // thru and reflect sections.
            StandardType = this.activePhaseLocalizedType.MeasurementType;

            measurement1ToMake = this.activePhaseLocalizedType.Measurement1ToMake;
            measurement2ToMake = this.activePhaseLocalizedType.Measurement2ToMake;

            this.UpdateThruStandardInfo();
            this.UpdateReflectStandardInfo();
        }

        private void UpdateMTStandardInfo()
        {
            // The type is written before the per-standard details, and the measure button colour
            // is refreshed last, after everything has been pushed.
            this.activePhaseLocalizedType.MeasurementType = this.StandardType;

            this.UpdateMTThruStandardInfo();
            this.UpdateMTReflectStandardInfo();

            this.UpdateMeasureButtonColor();
        }

        private void UpdateThruStandardInfo()
        {
            // Fills every thru control from the active type, including the line configuration and
            // its S2P file path.
            ThruMagnitude = activePhaseLocalizedType.Thru.Magnitude;
            ThruWeight = activePhaseLocalizedType.Thru.Weight;  
            ThruOffsetLengthInMeter = activePhaseLocalizedType.Thru.Length;
            ThruConfigurationType = activePhaseLocalizedType.Thru.LineSelectionSettings.LineThruSelection;
            ThruS2PLocationTextBox.Text = activePhaseLocalizedType.Thru.LineSelectionSettings.S2PFilePath;
        }

        private void UpdateMTThruStandardInfo()
        {
            // Mirrors UpdateThruStandardInfo field by field, so both methods must change together
            // when a thru field is added.
            activePhaseLocalizedType.Thru.Magnitude = ThruMagnitude;
            activePhaseLocalizedType.Thru.Weight = ThruWeight; 
            activePhaseLocalizedType.Thru.Length = ThruOffsetLengthInMeter;
            activePhaseLocalizedType.Thru.LineSelectionSettings.LineThruSelection = ThruConfigurationType;
            activePhaseLocalizedType.Thru.LineSelectionSettings.S2PFilePath = ThruS2PLocationTextBox.Text;
        }
        #endregion

        #region Function for updating Activephaselocalized type dominant path and port pair
        private void UpdateDominantPathOrPortPair()
        {
            // Type D keeps its selected port on the dedicated type D object; the other types use
            // the dominant path of the active object.
            if (this.ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network)
            {
                TransmissivePort = this.PhaseLocalizedTypeD.SelectedPort;
            }
            else
            {
                if (this.ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks)
                {
                    // Only type G has port assignments, and they are loaded before the dominant
                    // path.
                    this.UpdatePortAssignment();
                }
                // The cast requires the active object to implement the 4-port interface; if it
                // does not, the cast throws InvalidCastException.
                DominantPaths = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks)this.activePhaseLocalizedType).DominantPath;
            }
        }

        private void UpdateMTDominantPathOrPortPair()
        {
            // Write-back counterpart of UpdateDominantPathOrPortPair, following the same type
            // branching.
            if (this.ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network)
            {
                this.PhaseLocalizedTypeD.SelectedPort = TransmissivePort;
            }
            else
            {
                if (this.ExtractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks)
                {
                    this.UpdateMTPortAssignment();
                }
                ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks)this.activePhaseLocalizedType).DominantPath = DominantPaths;
            }
        }
        #endregion

        /// <summary>
        /// True only when the type is D or G, the reflect tab is selected and a single reflect port
        /// is chosen. Type F, the thru tab, or using both ports X and Y all give false.
        /// </summary>
        private bool IsReflectOnlyHalfSideExtraction()
        {
            bool rtn = false;

            if ((this.extractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction2Network || 
                 this.extractionType == PhaseLocalizedNtwkExtractionType.NetworkExtraction4PortNetworkTwo4PortNetworks)&& 
                (this.StandardConfigurationTabControl.SelectedTab == this.ReflectConfigTabPage && 
                (this.TypeDReflectPortToUse != ReflectPortToUse.UsePortsXAndY)))
            {
                rtn = true;
            }
            return rtn;
        }

        private void SetFileEnabledForDGRefect()
        {
            // With one reflect port only one side is extracted, so only that side's file box stays
            // enabled and port assignments are locked. Port X keeps file 1; port Y and any other
            // value keep file 2.
            if (this.IsReflectOnlyHalfSideExtraction())
            {
                if(this.TypeDReflectPortToUse == ReflectPortToUse.UsePortXOnly)
                {
                    this.File1LocationGroupBox.Enabled = true;
                    this.File2LocationGroupBox.Enabled = false;
                }
                else
                {
                    this.File1LocationGroupBox.Enabled = false;
                    this.File2LocationGroupBox.Enabled = true;
                }
                this.PortAssignmentsPanel.Enabled = false;
            }
            else
            {
                // All four boxes are enabled here even for types that show only two;
                // SetVisibleSaveFileLocation controls which ones are visible.
                this.File1LocationGroupBox.Enabled = true;
                this.File2LocationGroupBox.Enabled = true;
                this.File3LocationGroupBox.Enabled = true;
                this.File4LocationGroupBox.Enabled = true;
                this.PortAssignmentsPanel.Enabled = true;
            }
        }

        private ReflectPortToUse TypeDReflectPortToUse
        {
            get
            {
                return this.typeDReflectPortToUse;
            }
            set
            {
                // The value is stored before the radio button is updated, so any handler fired by
                // the change reads the new value.
                this.typeDReflectPortToUse = value;
                switch (this.typeDReflectPortToUse)
                {
                    case ReflectPortToUse.UsePortsXAndY:
                        // A button is checked only when it is not already checked, leaving an
                        // existing selection alone.
                        if (!this.ReflectBothPortsSelectionButton.Checked)
                        {
                            this.ReflectBothPortsSelectionButton.Checked = true;
                        }
                        break;
                    case ReflectPortToUse.UsePortXOnly:
                        if (!this.ReflectPortXSelectionButton.Checked)
                        {
                            this.ReflectPortXSelectionButton.Checked = true;
                        }
                        break;
                    case ReflectPortToUse.UsePortYOnly:
                    // Any unlisted value is treated as port Y only.
                    default:
                        if (!this.ReflectPortYSelectionButton.Checked)
                        {
                            this.ReflectPortYSelectionButton.Checked = true;
                        }
                        break;
                }
                
                // File box enablement is recomputed on every assignment so it always follows the
                // current reflect port.
                this.SetFileEnabledForDGRefect();
            }
        }
        #endregion

    }
}
