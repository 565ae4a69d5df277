/*
 * Runs a multi-standard network extraction dialog. It picks one extraction setup (type D two-port,
 * D four-port, F or G) from the calibrator, copies that setup's line, reflect, delay, path and
 * file-name settings into the controls, and copies them back before measuring, extracting or
 * closing. Visibility drives the life cycle: OnVisibleChanged calls SubscribeEvents, which
 * re-reads the calibrator and active setup, refreshes every control through
 * UpdateBaseLocalVariables and attaches the setup's events, or detaches them when the dialog is
 * hidden. Measure buttons call the setup's Measure, and the setup reports completion through
 * MeasurementStatusEvent, which ticks the matching indicator and may enable extraction. Most
 * Update* methods have an UpdateMT* twin that copies the same values the other way, so a new
 * setting needs both.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Globals;
using SolriFen.Utilities;
using SolriFen.Properties;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class NetworkExtractionMultiStandardDlg : BaseDialogControl
    {
        /// <summary>
        /// Calibrator that owns the extraction setups. It is null until SubscribeEvents reads it
        /// from the active channel, so NtwkExtraction and every setup property built on it throw a
        /// NullReferenceException if used before the dialog is first shown with channels attached.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
        #region Class constructor events required

        /// <summary>
        /// Output file paths, one per save-location row. X and Y feed the first two rows, and W and
        /// Z feed the port 3 and port 4 rows that are shown only for type F. They start empty and
        /// are filled from the setup's PortFileName array or by the Browse buttons.
        /// </summary>
        string portXFileName = "";
        string portYFileName = "";
        string portWFileName = "";
        string portZFileName = "";

        /// <summary>
        /// Per-row flags that allow the overwrite prompt in CheckIfFileNamesWarningNeeded. A Browse
        /// click clears its own row's flag, and answering Yes to the prompt clears all four. A
        /// successful save sets all four again, so a name reused from the setup prompts again on
        /// the next extraction.
        /// </summary>
        bool portXFileNameWarning = true;
        bool portYFileNameWarning = true;
        bool portWFileNameWarning = true;
        bool portZFileNameWarning = true;

        /// <summary>
        /// Current port pair for type D four-port extraction. P12 matches the port12 radio button
        /// that the designer checks by default, so the field and the buttons agree before any setup
        /// is loaded.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.TransmissionPort transmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P12;

        /// <summary>
        /// Chosen extraction type. It decides which setup SetActiveMultiStandardSetup picks and
        /// which controls, titles and save pickers are used. The setup is re-picked only on the
        /// next visibility change, so SetExtractionType has to be called before the dialog is
        /// shown.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType extractionType = AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P;

        private AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType line1ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard;

        
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType line2ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard;

        /// <summary>
        /// Setup object for the current extraction type, used by nearly every method here. It stays
        /// null until SetActiveMultiStandardSetup runs from SubscribeEvents. The designer sets
        /// default radio states before it attaches their CheckedChanged handlers, so constructing
        /// the dialog never reaches this null field.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup activeMultiStandardSetup = null;

        /// <summary>
        /// Builds the controls first and then creates the two file dialogs. Both dialog fields are
        /// readonly and declared in the designer part, so this constructor is the only place they
        /// can be assigned.
        /// </summary>
        public NetworkExtractionMultiStandardDlg()
        {
            InitializeComponent();
            recallDialog = new OpenFileDialog();
            saveDialog = new SaveFileDialog();
        }

        /// <summary>
        /// Ties event subscription to visibility: showing the dialog subscribes and reloads the
        /// controls from the setup, and hiding it unsubscribes. The Channels check skips both while
        /// no channel collection is attached, which also leaves the calibrator and setup unset.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }
        #endregion
        /// <summary>
        /// Wrappers that let the copy methods read and write check-box options by meaning. The
        /// zero-match and zero-coupling boxes have no CheckedChanged handler, so their state
        /// reaches the setup only through UpdateMTLineAndReflectInfo.
        /// </summary>
        private bool IsZeroMatchTerms
        {
            get { return zeroMatchCheckBox.Checked; }
            set { zeroMatchCheckBox.Checked = value; }
        }
        private bool IsZeroCouplingTerms
        {
            get { return zeroCouplingTermsCheckbox.Checked; }
            set { zeroCouplingTermsCheckbox.Checked = value; }
        }
        private bool IsLine2LengthRequired
        {
            get { return Line2LengthCheckBox.Checked; }
            set { Line2LengthCheckBox.Checked = value; }
        }
        /// <summary>
        /// Follows the same pattern as IsLine2LengthRequired, but its handler toggles the reflect
        /// standard control and UseReflectSetup.
        /// </summary>
        private bool IsReflectRequired
        {
            get { return ReflectCheckBox.Checked; }
            set { ReflectCheckBox.Checked = value; }
        }
        private AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType ExtractionType
        {
            get { return extractionType; }
            set { extractionType = value; }
        }
        /// <summary>
        /// Entry point for the code that opens this dialog. It only stores the type; the title,
        /// visible controls and active setup follow on the next SubscribeEvents.
        /// </summary>
        internal void SetExtractionType(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type)
        {
            ExtractionType = type;
        }
        /// <summary>
        /// Setting a port file name also writes it into its read-only text box, so each box always
        /// shows the stored path. X maps to port1FileText, Y to port2FileText, W to port3FileText
        /// and Z to port4FileText. A cancelled save picker stores "Select File" through this path.
        /// </summary>
        private string PortXFileName
        {
            get { return portXFileName; }
            set
            {
                portXFileName = value;
                port1FileText.Text = portXFileName;
            }
        }
        private string PortYFileName
        {
            get { return portYFileName; }
            set
            {
                portYFileName = value;
                port2FileText.Text = portYFileName;
            }
        }
        private string PortWFileName
        {
            get { return portWFileName; }
            set
            {
                portWFileName = value;
                port3FileText.Text = portWFileName;
            }
        }
        private string PortZFileName
        {
            get { return portZFileName; }
            set
            {
                portZFileName = value;
                port4FileText.Text = portZFileName;
            }
        }
        /// <summary>
        /// Read through the calibrator on every access rather than cached. The extraction object
        /// and the four setups below therefore always come from whichever calibrator
        /// SubscribeEvents stored last.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.INetworkExtraction NtwkExtraction
        {
            get
            {
                return MTcalibrator.NtwkExtraction;
            }
        }
        /// <summary>
        /// Each type-specific setup is read from the extraction object. SetActiveMultiStandardSetup
        /// stores one of them, while the path, port-assignment and delay methods read the
        /// type-specific ones directly.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeDNetworks2Port MultiStandardTypeD2P
        {
            get
            {
                return NtwkExtraction.MultiStandardTypeD2P;
            }
        }
        private AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeDNetworks4Port MultiStandardTypeD4P
        {
            get
            {
                return NtwkExtraction.MultiStandardTypeD4P;
            }
        }
        private AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeFNetworks MultiStandardTypeF
        {
            get
            {
                return NtwkExtraction.MultiStandardTypeF;
            }
        }
        private AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeGNetworks MultiStandardTypeG
        {
            get
            {
                return NtwkExtraction.MultiStandardTypeG;
            }
        }
        /// <summary>
        /// Chooses the setup for the current ExtractionType; TypeD2P and any unlisted value fall to
        /// the D two-port setup. It runs at the start of every SubscribeEvents, before either
        /// branch, so subscribing and unsubscribing both act on the setup for the type in force at
        /// that moment.
        /// </summary>
        private void SetActiveMultiStandardSetup()
        {
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                default:
                    activeMultiStandardSetup = MultiStandardTypeD2P;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    activeMultiStandardSetup = MultiStandardTypeD4P;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    activeMultiStandardSetup = MultiStandardTypeF;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    activeMultiStandardSetup = MultiStandardTypeG;
                    break;
            }

        }
        /// <summary>
        /// Instruction text for type D, shared by the two-port and four-port variants. Each
        /// AppendLine ends a paragraph, and the empty AppendLine calls leave blank lines between
        /// the sections in the rich text box.
        /// </summary>
        private StringBuilder GetTypeDInstruction()
        {
            StringBuilder sb = new StringBuilder("");
            sb.AppendLine("Network Extraction provides the means of generating SnP files of networks. The generated files can then be embedded or de-embedded. Port Swapping can be performed in the Embedding/De-embedding menus.");
            sb.AppendLine();
            sb.AppendLine("These extraction types are for cases where an inner-cal is not possible. The network measured is assumed symmetrical, and SnP files generated using Divide-by-2 schemes. An option is given to zero-out the match terms (i.e., to neglect mismatch of the network)");
            sb.AppendLine();
            sb.AppendLine("Instructions:");
            sb.AppendLine("1) Make sure the appropriate 2 port calibration is active for type D.");
            sb.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable).");
            sb.AppendLine("3) Select the number of standards to be used and their definitions. Line 1 is always required.");
            sb.AppendLine("4) Connect each standard (or standards in the case of Reflect; all ports must have the Reflect connected simultaneously) before pressing Measure.");
            sb.AppendLine("5) Enter the file names and path where the output .s2p files will be stored.  The Quick Extract option can be used instead:  time stamped files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files. Remember to keep track of available disk space.");
            sb.AppendLine("6) When all fields have been entered and all standards measurements have been completed (all of the check boxes marked), press ‘Perform Network Extraction’.  If successful, a confirmation dialog will appear.");
            sb.AppendLine("7) If Quick Extract was not selected, after the .s2p files have been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the .s2p files and configure the network.");

            return sb;
        }
        /// <summary>
        /// Type F text. It asks for a full 4-port calibration and adds a step explaining how to
        /// pick the dominant path, so its steps are numbered one higher than the type D list from
        /// the third step on.
        /// </summary>
        private StringBuilder GetTypeFInstruction()
        {
            StringBuilder sb = new StringBuilder("");
            sb.AppendLine("Network Extraction provides the means of generating SnP files of networks. The generated files can then be embedded or de-embedded. Port Swapping can be performed in the Embedding/De-embedding menus.");
            sb.AppendLine();
            sb.AppendLine("These Type F extraction types are for cases where an inner-cal is not possible. The network measured is assumed symmetrical, and SnP files generated using Divide-by-2 schemes. An option is given to zero-out the match terms (i.e., to neglect mismatch of the network)");
            sb.AppendLine();
            sb.AppendLine("Instructions:");
            sb.AppendLine("1) Make sure the appropriate calibration is active (full 4-port cal ).");
            sb.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable).");
            sb.AppendLine("3) Select the path of interest or indicate how the dominant transmission paths are aligned (e.g., if the network is a differential pair with port 1 connected to port 2 with high transmission and port 3 is connected to port 4 with high transmission, and the other paths like 1-3 and 2-3 are high loss, then select 1-2 (and 3-4)).");
            sb.AppendLine("4) Select the number of standards to be used and their definitions. Line 1 is always required.");
            sb.AppendLine("5) Connect each standard (or standards in the case of Reflect; all ports must have the Reflect connected simultaneously) before pressing Measure.");
            sb.AppendLine("6) Enter the file names and path where the output .s4p  files will be stored.  The Quick Extract option can be used instead:  files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files.");
            sb.AppendLine("7) When all fields have been entered and all standards measurements have been completed (all of the check boxes marked), press ‘Perform Network Extraction’.  If successful, a confirmation dialog will appear.");
            sb.AppendLine("8) If Quick Extract was not selected, after the .s4p files have been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the .s4p files and configure the network.");

            return sb;
        }
        /// <summary>
        /// Type G text. It follows the type F steps under its own type G heading.
        /// </summary>
        private StringBuilder GetTypeGInstruction()
        {
            StringBuilder sb = new StringBuilder("");
            sb.AppendLine("Network Extraction provides the means of generating SnP files of networks. The generated files can then be embedded or de-embedded. Port Swapping can be performed in the Embedding/De-embedding menus.");
            sb.AppendLine();
            sb.AppendLine("These Type G extraction types are for cases where an inner-cal is not possible. The network measured is assumed symmetrical, and SnP files generated using Divide-by-2 schemes. An option is given to zero-out the match terms (i.e., to neglect mismatch of the network)");
            sb.AppendLine();
            sb.AppendLine("Instructions:");
            sb.AppendLine("1) Make sure the appropriate calibration is active (full 4-port cal ).");
            sb.AppendLine("2) Select 'Neglect fixture match' if desired (this sets all reflection terms to 0 and may be helpful if the fixture is extremely unrepeatable).");
            sb.AppendLine("3) Select the path of interest or indicate how the dominant transmission paths are aligned (e.g., if the network is a differential pair with port 1 connected to port 2 with high transmission and port 3 is connected to port 4 with high transmission, and the other paths like 1-3 and 2-3 are high loss, then select 1-2 (and 3-4)).");
            sb.AppendLine("4) Select the number of standards to be used and their definitions. Line 1 is always required.");
            sb.AppendLine("5) Connect each standard (or standards in the case of Reflect; all ports must have the Reflect connected simultaneously) before pressing Measure.");
            sb.AppendLine("6)Enter the file names and path where the output .s4p  files will be stored.  The Quick Extract option can be used instead:  files will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files.");
            sb.AppendLine("7) When all fields have been entered and all standards measurements have been completed (all of the check boxes marked), press ‘Perform Network Extraction’.  If successful, a confirmation dialog will appear.");
            sb.AppendLine("8) If Quick Extract was not selected, after the .s4p files have been saved, go to Measurement / Edit Embed/De-embed / Edit Network configuration panel to recall the .s4p files and configure the network.");

            return sb;
        }
        /// <summary>
        /// Maps the extraction type to its instruction builder. Both D variants share one text, and
        /// TypeG and any unlisted value get the type G text.
        /// </summary>
        private StringBuilder GetTypeDFGInstruction()
        {
            StringBuilder sb;

            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    sb = GetTypeDInstruction();
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    sb = GetTypeFInstruction();
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                default:
                    sb = GetTypeGInstruction();
                    break;
            }
            return sb;
        }

        /// <summary>
        /// Sets the window caption and the header label for the type. For TypeF the caption becomes
        /// "Network Extraction [Extract four 2-port network (Type F - Multi-Standards)]" and the
        /// label starts "Activate the appropriate (4-port) calibration". The label replaces the
        /// designer's text and keeps its \r\n line break.
        /// </summary>
        private void updateTitle()
        {
            string topTitle = "Network Extraction [Extract ";
            string headerMessage = "Activate the appropriate ";

            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    topTitle += "two 2-port network (Type D - Multi-Standards)]";
                    headerMessage += "(2-port)";
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    topTitle += "four 2-port network (Type F - Multi-Standards)]";
                    headerMessage += "(4-port)";
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    topTitle += "two 4-port network (Type G - Multi-Standards)]";
                    headerMessage += "(4-port)";
                    break;


            }
            label1.Text = headerMessage + " calibration and \r\nconnect the standard before pressing \"Measure\"";
            this.Text = topTitle;
        }
        /// <summary>
        /// Shows the delay inputs each type needs. Type D gets one delay field, type F gets two
        /// (one per path pair) plus the dominant path box, and type G hides the whole delay group
        /// and shows only the dominant path box. Unlisted types leave the current state alone.
        /// </summary>
        private void SetEstimatedLengthVisibleItems()
        {
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    DominantPathGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = true;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    DominantPathGrpBox.Visible = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    port1EstimatedLengthPanel.Visible = false;
                    port2EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = false;
                    estimatedLengthsGrpBox.Visible = false;
                    DominantPathGrpBox.Visible = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Relabels the delay fields. Type D and any type not listed get a single "Estimated Delay"
        /// label. For TypeF the labels follow DominantPaths: Path13_42 gives "Port 1 and Port 3 "
        /// and "Port 2 and Port 4 ", and both Path14 values reach the else branch. The
        /// DominantPaths setter calls this, so the labels track the radio buttons.
        /// </summary>
        private void UpdateEstimatedLenghthString()
        {
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                default:
                    port1EstimatedDelay.Text = "Estimated Delay";
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    if (DominantPaths == AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_34 ||
                        DominantPaths == AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_43)
                    {
                        port1EstimatedDelay.Text = "Port 1 and Port 2 ";
                        port2EstimatedDelay.Text = "Port 3 and Port 4 ";
                    }
                    else if (DominantPaths == AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_24 ||
                       DominantPaths == AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_42)
                    {
                        port1EstimatedDelay.Text = "Port 1 and Port 3 ";
                        port2EstimatedDelay.Text = "Port 2 and Port 4 ";
                    }
                    else
                    {
                        port1EstimatedDelay.Text = "Port 1 and Port 4 ";
                        port2EstimatedDelay.Text = "Port 2 and Port 3 ";
                    }
                    break;
            }
        }
        /// <summary>
        /// Chooses between the two group boxes in portSelectionPanel; both dock to fill it, so they
        /// overlap. D two-port hides the panel, and D four-port shows the port pair box, since
        /// SetVisibleItems has already hidden the dominant path box. Types F and G show the
        /// dominant path box instead, and type G also hides the delay group, as
        /// SetEstimatedLengthVisibleItems does.
        /// </summary>
        private void SetPortSelectionVisible()
        {
            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P)
            {
                portSelectionPanel.Visible = false;
            }
            else if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P)
            {
                portSelectionPanel.Visible = true;
                portPairSelectionGrpBox.Visible = true;
            }
            else
            {
                portSelectionPanel.Visible = true;
                DominantPathGrpBox.Visible = true;
                portPairSelectionGrpBox.Visible = false;
                if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
                {
                    estimatedLengthsGrpBox.Visible = false;
                }
            }
        }
        private void SetVisibleItems()
        {
            zeroCouplingTermsCheckbox.Visible = false;
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    zeroMatchPanel.Visible = true;
                    DominantPathGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    zeroMatchPanel.Visible = true;
                    DominantPathGrpBox.Visible = true;
                    if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
                        zeroCouplingTermsCheckbox.Visible = true;
                    break;
                default:
                    zeroMatchPanel.Visible = false;
                    DominantPathGrpBox.Visible = false;
                    break;
            }
            ShowLine2LengthInfo();
            ShowReflectInfo();
        }
        /// <summary>
        /// Replaces the contents of the instruction box. Clear runs first so that repeated
        /// refreshes do not append a second copy of the text.
        /// </summary>
        private void updateInstruction()
        {
            instrTxtBox.Clear();
            StringBuilder sb = GetTypeDFGInstruction();
            instrTxtBox.AppendText(sb.ToString());
        }
        /// <summary>
        /// The setter acts only when the value really changes. It then checks the matching radio
        /// button and clears every measurement flag, so the lines and reflect must be measured
        /// again for the new pair. The re-check lands on a button that is already checked, so
        /// CheckedChanged does not fire a second time.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort TransmissivePort
        {
            get { return transmissivePort; }
            set
            {
                if (transmissivePort != value)
                {
                    transmissivePort = value;
                    updatePortSelection(transmissivePort);
                    ResetDataMeasuredCheckBox();
                }
            }
        }
        /// <summary>
        /// Shared CheckedChanged handler for the six port pair buttons. It maps the button's Name
        /// to a TransmissionPort. Unchecking also raises the event, and the Checked test keeps the
        /// outgoing button from acting. A button renamed in the designer falls to the empty default
        /// case.
        /// </summary>
        private void TransmissivePortPair_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;

            if (radioButton.Checked)
            {
                switch (radioButton.Name)
                {
                    case "port12":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P12;
                        break;
                    case "port13":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P13;
                        break;
                    case "port14":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P14;
                        break;
                    case "port23":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P23;
                        break;
                    case "port24":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P24;
                        break;
                    case "port34":
                        TransmissivePort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P34;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Checks the radio button for a port pair. P35 selects the 1,2 button, as P12 does, and
        /// unlisted values leave the buttons as they are. The buttons share one group box, so
        /// checking one unchecks the rest.
        /// </summary>
        private void updatePortSelection(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            switch (port)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P35:
                    port12.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P13:
                    port13.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P14:
                    port14.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P23:
                    port23.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P24:
                    port24.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P34:
                    port34.Checked = true;
                    break;
                default:
                    break;
            }
        }
     

        #region Base local vairables
        /// <summary>
        /// Converts a millimetre field to metres: 12.5 mm gives 0.0125. The reverse,
        /// UpdateOffsetLengthText, writes metres times 1000 as text, so 0.0125 shows as 12.5.
        /// </summary>
        private double GetAppropriateLength(NumericUpDown l)
        {
            return Convert.ToDouble(l.Value) / 1000;
        }
        private void UpdateOffsetLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1000);
        }

        /// <summary>
        /// Type G choice of which port assignments the second output file uses. Unlike
        /// DominantPaths, this setter runs on every assignment. It checks the matching radio button
        /// only when that button is not already checked, and FirstFile and any unlisted value
        /// select the first-file button.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment portAssignment;
        private AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment PortAssignment
        {
            get { return portAssignment; }
            set
            {
                portAssignment = value;

                switch (portAssignment)
                {
                    case AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment.CurrentFile:
                        if (!this.useCurrFilePortRadioButton.Checked)
                        {
                            useCurrFilePortRadioButton.Checked = true;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment.FirstFile:
                    default:
                        if (!this.useFirstFilePortRadioButton.Checked)
                        {
                            useFirstFilePortRadioButton.Checked = true;
                        }
                        break;
                }
            }
        }
       
        /// <summary>
        /// Line length in metres over a millimetre field. The getter runs
        /// HelperClass.PerformNeededRounding on the field before reading its Value. The setter
        /// copies the value into a local and, when called off the UI thread, writes through Invoke,
        /// which waits until the UI thread has set the text.
        /// </summary>
        public double Line1LengthInMeter
        {
            get
            {
                HelperClass.PerformNeededRounding(Length1PE);

                double retVal = GetAppropriateLength(Length1PE);

                return retVal;
            }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateOffsetLengthText(Length1PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateOffsetLengthText(Length1PE, localValue);
                }
            }
        }

        public double Line2LengthInMeter
        {
            get
            {
                HelperClass.PerformNeededRounding(Length2PE);

                double retVal = GetAppropriateLength(Length2PE);

                return retVal;
            }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateOffsetLengthText(Length2PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateOffsetLengthText(Length2PE, localValue);
                }
            }
        }

        #endregion

        /// <summary>
        /// Drops all stored measurements and unticks the indicators. The dominant path handler
        /// calls this on every CheckedChanged, so each path change reaches it for both the old and
        /// the new button. Exceptions, for example from a setup that is still null, are only
        /// logged.
        /// </summary>
        private void ClearAllMeasurements()
        {
            try
            {
                activeMultiStandardSetup.ClearMeasurements();
                ResetDataMeasuredCheckBox();
            }
            catch (Exception)
            {
                ELWrapper.WriteErrorToCajaLog("Exception caught in ClearAllMeasurements of ntwkExtractionMultiStandardDlg.");
            }
        }
        /// <summary>
        /// Unticks the three measured indicators in the dialog and clears the matching flags in the
        /// setup, then re-evaluates the extraction button and the Measure button colours. It has no
        /// try block of its own and needs the setup to be set.
        /// </summary>
        private void ResetDataMeasuredCheckBox()
        {
            MeasureLine1CheckBox.Checked = false;
            MeasureLine2CheckBox.Checked = false;
            MultiStandardsStandard.DataMeasuredCheckBox = false;

            activeMultiStandardSetup.ClearMeasureFlag(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureReflect);
            activeMultiStandardSetup.ClearMeasureFlag(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine1);
            activeMultiStandardSetup.ClearMeasureFlag(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine2);

            CheckIfCanEnablePerfom();
            UpdateMeasureButtonColor();
        }
        /// <summary>
        /// Update the base local variables with the contents of the active setup
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            try
            {
                // Order matters here. Visibility and labels are set for the type first, the type
                // is written into the setup, and only then are values pulled from it. Any
                // exception stops the remaining steps and is logged.
                updateTitle();
                updateInstruction();

                CheckIfCanEnablePerfom();
                SetVisibleItems();
                SetPortSelectionVisible();
                updateSavePanelString();
                SetEstimatedLengthVisibleItems();
                activeMultiStandardSetup.ExtractionType = ExtractionType;

                UpdateDominantPathOrPortPair();
                UpdateLineAndReflectInfo();
                UpdateEsimateDelay();
                UpdatePortFileName();
                UpdateEstimatedLenghthString();
                // The last two calls clear all measurements, so an IsMeasured flag copied in by
                // UpdateLineAndReflectInfo ends unticked. This method runs on every subscribe and
                // on every ChangeParamStatusEvent, so any parameter change reported by the setup
                // discards the measurements taken so far.
                activeMultiStandardSetup.ClearMeasurements();
                ResetDataMeasuredCheckBox();
            }
            catch (Exception eScr)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionMultiStandardDlg.", eScr);
            }
        }
        /// <summary>
        /// Sets the Quick Extract hint: type G mentions .s4p and every other type .s2p. It reads
        /// the field directly and runs on each SubscribeEvents call.
        /// </summary>
        private void UpdateQuickExtractLabel()
        {
            if (extractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
            {
                quickExtractLabel.Text = "(Saves .s4p file to fixed location\nand opens de-embedding menu)";
            }
            else
            {
                quickExtractLabel.Text = "(Saves .s2p file to fixed location\nand opens de-embedding menu)";

            }
        }

        /// <summary>
        /// Re-reads the application, calibrator and active setup on every call, then either loads
        /// the controls and attaches handlers or detaches them. Controls are loaded before the
        /// handlers are attached, so setup events raised during that load are not handled here.
        /// Each show needs a matching hide, because a second subscribe without an unsubscribe would
        /// attach every handler twice.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            SetActiveMultiStandardSetup();

            UpdateQuickExtractLabel();

            if (subscribe)
            {
                toolStripStatusLabel.Text = (" ");
                extractPanel.Visible = true;
                // The reflect control gets the same Data folder that DataPath returns.
                MultiStandardsStandard.DataPath = SystemControl.SystemPath.DefaultData + @"\Data";
                UpdateBaseLocalVariables();

                activeMultiStandardSetup.ChangeParamStatusEvent += activeMultiStandardSetup_ChangeParamStatusEvent;
                activeMultiStandardSetup.MeasurementStatusEvent += activeMultiStandardSetup_MeasurementStatusEvent;

                MultiStandardsStandard.MeasureButtonClicked += MultiStandardsStandard_MeasureButtonClicked;
                MultiStandardsStandard.StandardSelectionChanged += MultiStandardsStandard_StandardSelectionChanged;

                // Line[0] and Line[1] share one handler per event, and each handler refreshes both
                // lines, so it does not matter which line raised the event.
                activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelectionChangeEvent += LineSelectionSettings_LineThruSelectionChangeEvent;
                activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelectionChangeEvent += LineSelectionSettings_LineThruSelectionChangeEvent;

                activeMultiStandardSetup.Line[0].LineSelectionSettings.s2pFileLocationChangeEvent += LineSelectionSettings_s2pFileLocationChangeEvent;
                activeMultiStandardSetup.Line[1].LineSelectionSettings.s2pFileLocationChangeEvent += LineSelectionSettings_s2pFileLocationChangeEvent;

                activeMultiStandardSetup.ReflectSetup.S1PModel.FilePathChangedEvent += ReflectSetup_FilePathChangeEvent;
            }
            else
            {
                // Line events are detached separately by UnsubscribeLineThruSelections, which
                // UpdateMT also calls.
                activeMultiStandardSetup.ChangeParamStatusEvent -= activeMultiStandardSetup_ChangeParamStatusEvent;
                activeMultiStandardSetup.MeasurementStatusEvent -= activeMultiStandardSetup_MeasurementStatusEvent;
                activeMultiStandardSetup.ReflectSetup.S1PModel.FilePathChangedEvent -= ReflectSetup_FilePathChangeEvent;

                MultiStandardsStandard.MeasureButtonClicked -= MultiStandardsStandard_MeasureButtonClicked;
                MultiStandardsStandard.StandardSelectionChanged -= MultiStandardsStandard_StandardSelectionChanged;

                UnsubscribeLineThruSelections();
            }
        }

        /// <summary>
        /// Copies the reflect S1P path from the setup into the standard control whenever the setup
        /// reports a change.
        /// </summary>
        private void ReflectSetup_FilePathChangeEvent(object sender, EventArgs e)
        {
            MultiStandardsStandard.S1PFilePath = activeMultiStandardSetup.ReflectSetup.S1PModel.FilePathName;
        }
        /// <summary>
        /// Detaches both lines' handlers. UpdateMT calls this before writing line settings into the
        /// setup, so any events those writes raise do not come back through these handlers. They
        /// are attached again only by the next SubscribeEvents(true).
        /// </summary>
        private void UnsubscribeLineThruSelections()
        {
            activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelectionChangeEvent -= LineSelectionSettings_LineThruSelectionChangeEvent;
            activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelectionChangeEvent -= LineSelectionSettings_LineThruSelectionChangeEvent;

            activeMultiStandardSetup.Line[0].LineSelectionSettings.s2pFileLocationChangeEvent -= LineSelectionSettings_s2pFileLocationChangeEvent;
            activeMultiStandardSetup.Line[1].LineSelectionSettings.s2pFileLocationChangeEvent -= LineSelectionSettings_s2pFileLocationChangeEvent;
        }
        /// <summary>
        /// Pulls both lines' source type from the setup. Each setter reshapes its line group and
        /// writes the same value back into the setup.
        /// </summary>
        private void LineSelectionSettings_LineThruSelectionChangeEvent(object sender, EventArgs e)
        {
            Line1ConfigurationType = activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelection;
            Line2ConfigurationType = activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelection;
        }
        /// <summary>
        /// Refreshes both S2P path boxes through UpdateS2PLocation, which marshals to the UI thread
        /// when needed.
        /// </summary>
        private void LineSelectionSettings_s2pFileLocationChangeEvent(object sender, EventArgs e)
        {
            UpdateS2PLocation(true);
            UpdateS2PLocation(false);
        }
        /// <summary>
        /// Any parameter change reported by the setup re-runs the full refresh, and that refresh
        /// also clears the measurements.
        /// </summary>
        private void activeMultiStandardSetup_ChangeParamStatusEvent(object sender, EventArgs e)
        {
            UpdateBaseLocalVariables();
        }
        /// <summary>
        /// The reflect standard's own Measure button routes here; line measurements come from the
        /// two line Measure buttons instead.
        /// </summary>
        private void MultiStandardsStandard_MeasureButtonClicked(object sender, Events.GeneralizedBEventArgs e)
        {
            HandleMeasureButton(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureReflect);
        }
        /// <summary>
        /// A new reflect standard type clears only the reflect measurement flag, and the line
        /// measurements stay. The extraction button is then re-evaluated against the setup.
        /// </summary>
        private void MultiStandardsStandard_StandardSelectionChanged(object sender, Events.GeneralizedBEventArgs e)
        {
            try
            {
                activeMultiStandardSetup.ClearMeasureFlag(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureReflect);
                CheckIfCanEnablePerfom();
            }
            catch (Exception eScr)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in NetworkExtractionGeneralizedBDlg_MeasureButtonClicked.", eScr);
            }
        }
        /// <summary>
        /// Does not assume the UI thread: when InvokeRequired is true it marshals through a
        /// blocking Invoke before touching any control. Exceptions are logged.
        /// </summary>
        private void activeMultiStandardSetup_MeasurementStatusEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType> e)
        {
            try
            {
                if (InvokeRequired)
                {
                    MethodInvoker staInvoker = delegate
                    {
                       HandleMeasurementStatusEvent(e.ParamValue);
                    };
                    Invoke(staInvoker);
                }
                else
                {
                    HandleMeasurementStatusEvent(e.ParamValue);
                }
            }
            catch (Exception eScr)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in activeMultiStandardSetup_MeasurementStatusEvent.", eScr);
            }
        }
        /// <summary>
        /// Ends a measurement. It re-enables the dialog that HandleMeasureButton disabled, clears
        /// the status text and ticks the indicator for the key. Line1 and Line2 also turn their
        /// buttons light green; any other key, such as MeasureReflect, ticks the reflect control.
        /// Finally the extraction button is re-evaluated.
        /// </summary>
        private void HandleMeasurementStatusEvent(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType key)
        {
            Enabled = true;
            toolStripStatusLabel.Text = " ";
            if (key == AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine1)
            {
                MeasureLine1CheckBox.Checked = true;
                MeasureLine1Button.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (key == AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine2)
            {
                MeasureLine2CheckBox.Checked = true;
                MeasureLine2button.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                MultiStandardsStandard.DataMeasuredCheckBox = true;
            }
            CheckIfCanEnablePerfom();
        }

        /// <summary>
        /// Wraps the calibrator field; SubscribeEvents is the only code here that sets it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }
        /// <summary>
        /// Type G only: copies the port assignment from the setup into the radio buttons.
        /// UpdateMTPortAssignment copies it back the other way.
        /// </summary>
        private void UpdatePortAssignment()
        {
            PortAssignment = MultiStandardTypeG.PortAssignment;
        }
        private void UpdateMTPortAssignment()
        {
            MultiStandardTypeG.PortAssignment = PortAssignment;
        }
        /// <summary>
        /// Loads the path settings for the current type. D four-port uses the port pair, F the
        /// dominant path, and G the port assignment followed by the dominant path; D two-port loads
        /// nothing. When the dominant path value changes, its setter checks a radio button, and the
        /// CheckedChanged that follows calls ClearAllMeasurements.
        /// </summary>
        private void UpdateDominantPathOrPortPair()
        {
            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P)
            {
                TransmissivePort = MultiStandardTypeD4P.SelectedPorts;
            }
            else
            {
                if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF)
                {
                    DominantPaths = MultiStandardTypeF.DominantPathV2;
                }

                if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
                {
                    UpdatePortAssignment();
                    DominantPaths = MultiStandardTypeG.DominantPathV2;
                }
            }
        }
  
        /// <summary>
        /// Pushes the same path settings into the setup. Both measurement paths call this, so a
        /// measurement runs with the paths currently shown.
        /// </summary>
        private void UpdateMTDominantPathOrPortPair()
        {
            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P)
            {
                MultiStandardTypeD4P.SelectedPorts = TransmissivePort;
            }
            else
            {
                if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF)
                {
                    MultiStandardTypeF.DominantPathV2 = DominantPaths;
                }

                if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
                {
                    UpdateMTPortAssignment();
                    MultiStandardTypeG.DominantPathV2 = DominantPaths;
                }
            }
        }
        /// <summary>
        /// Paints each line Measure button light green when its indicator is ticked and back to the
        /// system control colour otherwise, keeping the colours in step after bulk changes to the
        /// check boxes.
        /// </summary>
        private void UpdateMeasureButtonColor()
        {
            if (MeasureLine1CheckBox.Checked) { MeasureLine1Button.BackColor = System.Drawing.Color.LightGreen; } else { MeasureLine1Button.BackColor = System.Drawing.SystemColors.Control; }
            if (MeasureLine2CheckBox.Checked) { MeasureLine2button.BackColor = System.Drawing.Color.LightGreen; } else { MeasureLine2button.BackColor = System.Drawing.SystemColors.Control; }
        }
        private void UpdateLineAndReflectInfo()
        {


            Line1LengthInMeter = activeMultiStandardSetup.Line[0].Length;
            MeasureLine1CheckBox.Checked = activeMultiStandardSetup.Line[0].IsMeasured;
            Line1ConfigurationType = activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelection;
            Line1Loss = activeMultiStandardSetup.Line[0].LossModel.LineLoss;
            Line1RefFreq = activeMultiStandardSetup.Line[0].LossModel.RefFrequency;
            Line1S2PLocationTextBox.Text = activeMultiStandardSetup.Line[0].LineSelectionSettings.S2PFilePath;
           
            Line2LengthInMeter = activeMultiStandardSetup.Line[1].Length;
            MeasureLine2CheckBox.Checked = activeMultiStandardSetup.Line[1].IsMeasured;
            IsLine2LengthRequired = activeMultiStandardSetup.UseLine2;
            Line2ConfigurationType = activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelection;
            Line2Loss = activeMultiStandardSetup.Line[1].LossModel.LineLoss;
            Line2RefFreq = activeMultiStandardSetup.Line[1].LossModel.RefFrequency;
            Line2S2PLocationTextBox.Text = activeMultiStandardSetup.Line[1].LineSelectionSettings.S2PFilePath;



            IsZeroMatchTerms = activeMultiStandardSetup.ZeroMatchTerms;
            IsReflectRequired = activeMultiStandardSetup.UseReflectSetup;

            UpdateReflectInfo();

            quickExtractCheckbox.Checked = activeMultiStandardSetup.QuickExtract;

            IsZeroCouplingTerms = activeMultiStandardSetup.ZeroCouplingTerms;

            UpdateMeasureButtonColor();
        }

        /// <summary>
        /// Reverse of UpdateLineAndReflectInfo: it reads every control back into the setup.
        /// UpdateMT calls it after detaching the line events. The zero-match and zero-coupling
        /// options reach the setup only here, since their check boxes have no handlers.
        /// </summary>
        private void UpdateMTLineAndReflectInfo()
        {
            #region Line 1 info
            activeMultiStandardSetup.Line[0].Length = Line1LengthInMeter;
            activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelection = Line1ConfigurationType;
            activeMultiStandardSetup.Line[0].LossModel.LineLoss = Line1Loss;
            activeMultiStandardSetup.Line[0].LossModel.RefFrequency = Line1RefFreq;
            activeMultiStandardSetup.Line[0].LineSelectionSettings.S2PFilePath = Line1S2PLocationTextBox.Text;
            #endregion
            #region Line 2 info
            activeMultiStandardSetup.Line[1].Length = Line2LengthInMeter;
            activeMultiStandardSetup.UseLine2 = IsLine2LengthRequired;
            activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelection = Line2ConfigurationType;
            activeMultiStandardSetup.Line[1].LossModel.LineLoss = Line2Loss;
            activeMultiStandardSetup.Line[1].LossModel.RefFrequency = Line2RefFreq;
            activeMultiStandardSetup.Line[1].LineSelectionSettings.S2PFilePath = Line2S2PLocationTextBox.Text;
            #endregion            

            activeMultiStandardSetup.ZeroMatchTerms = IsZeroMatchTerms;
            activeMultiStandardSetup.UseReflectSetup = IsReflectRequired;
            UpdateMTReflectInfo();

            activeMultiStandardSetup.QuickExtract = quickExtractCheckbox.Checked;

            activeMultiStandardSetup.ZeroCouplingTerms = IsZeroCouplingTerms;
        }
        /// <summary>
        /// Copies the reflect definition into the standard control: type, measured state, offsets,
        /// load model, S1P path, and the open and short loss models. UpdateMTReflectInfo copies the
        /// same fields back, except the measured state.
        /// </summary>
        private void UpdateReflectInfo()
        {
            MultiStandardsStandard.StandardSelection = activeMultiStandardSetup.ReflectSetup.TypeSelected;
            MultiStandardsStandard.DataMeasuredCheckBox = activeMultiStandardSetup.ReflectSetup.IsMeasured;
            MultiStandardsStandard.ShortOffsetLengthInMeter = activeMultiStandardSetup.ReflectSetup.ShortModel.OffsetLength;
            MultiStandardsStandard.OpenOffsetLengthInMeter = activeMultiStandardSetup.ReflectSetup.OpenModel.OffsetLength;
            MultiStandardsStandard.LoadOffsetLengthInMeter = activeMultiStandardSetup.ReflectSetup.LoadModel.OffsetLength;
            MultiStandardsStandard.LoadResistanceInOhm = activeMultiStandardSetup.ReflectSetup.LoadModel.Resistance;
            MultiStandardsStandard.LoadInductanceInHenry = activeMultiStandardSetup.ReflectSetup.LoadModel.Inductance;

            MultiStandardsStandard.S1PFilePath = activeMultiStandardSetup.ReflectSetup.S1PModel.FilePathName;

            MultiStandardsStandard.OpenLineLoss = activeMultiStandardSetup.ReflectSetup.OpenModel.LossModel.LineLoss;
            MultiStandardsStandard.OpenRefFreq = activeMultiStandardSetup.ReflectSetup.OpenModel.LossModel.RefFrequency;
            MultiStandardsStandard.ShortLineLoss = activeMultiStandardSetup.ReflectSetup.ShortModel.LossModel.LineLoss;
            MultiStandardsStandard.ShortRefFreq = activeMultiStandardSetup.ReflectSetup.ShortModel.LossModel.RefFrequency;
        }
        private void UpdateMTReflectInfo()
        {
            activeMultiStandardSetup.ReflectSetup.TypeSelected = MultiStandardsStandard.StandardSelection;
            activeMultiStandardSetup.ReflectSetup.ShortModel.OffsetLength = MultiStandardsStandard.ShortOffsetLengthInMeter;
            activeMultiStandardSetup.ReflectSetup.OpenModel.OffsetLength = MultiStandardsStandard.OpenOffsetLengthInMeter;
            activeMultiStandardSetup.ReflectSetup.LoadModel.OffsetLength = MultiStandardsStandard.LoadOffsetLengthInMeter;
            activeMultiStandardSetup.ReflectSetup.LoadModel.Resistance = MultiStandardsStandard.LoadResistanceInOhm;
            activeMultiStandardSetup.ReflectSetup.LoadModel.Inductance = MultiStandardsStandard.LoadInductanceInHenry;

            activeMultiStandardSetup.ReflectSetup.S1PModel.FilePathName = MultiStandardsStandard.S1PFilePath;

            activeMultiStandardSetup.ReflectSetup.OpenModel.LossModel.LineLoss = MultiStandardsStandard.OpenLineLoss;
            activeMultiStandardSetup.ReflectSetup.OpenModel.LossModel.RefFrequency = MultiStandardsStandard.OpenRefFreq;
            activeMultiStandardSetup.ReflectSetup.ShortModel.LossModel.LineLoss = MultiStandardsStandard.ShortLineLoss;
            activeMultiStandardSetup.ReflectSetup.ShortModel.LossModel.RefFrequency = MultiStandardsStandard.ShortRefFreq;
        }
        /// <summary>
        /// Loads estimated delays in seconds. Type D uses EstimatedDelay[0] only, type F uses [0]
        /// for the first field and [1] for the second, and type G has none. The property setters
        /// show the values in ps.
        /// </summary>
        private void UpdateEsimateDelay()
        {
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                    EstimatedDelayP1InSeconds = MultiStandardTypeD2P.EstimatedDelay[0];
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    EstimatedDelayP1InSeconds = MultiStandardTypeD4P.EstimatedDelay[0];
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    EstimatedDelayP1InSeconds = MultiStandardTypeF.EstimatedDelay[0];
                    EstimatedDelayP2InSeconds = MultiStandardTypeF.EstimatedDelay[1];
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                default:
                    break;
            }
        }
        /// <summary>
        /// Mirror of UpdateEsimateDelay: it stores the fields, in seconds, back into the same array
        /// slots for each type.
        /// </summary>
        private void UpdateMTEsimateDelay()
        {
            switch (ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                    MultiStandardTypeD2P.EstimatedDelay[0] = EstimatedDelayP1InSeconds;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    MultiStandardTypeD4P.EstimatedDelay[0] = EstimatedDelayP1InSeconds;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    MultiStandardTypeF.EstimatedDelay[0] = EstimatedDelayP1InSeconds;
                    MultiStandardTypeF.EstimatedDelay[1] = EstimatedDelayP2InSeconds;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                default:
                    break;
            }
        }
        /// <summary>
        /// Loads the output file names. Slots 0 and 1 are read for every type, and slots 2 and 3
        /// only for type F, where the port 3 and 4 rows are shown. The property setters also fill
        /// the text boxes.
        /// </summary>
        private void UpdatePortFileName()
        {
            PortXFileName = activeMultiStandardSetup.PortFileName[0];
            PortYFileName = activeMultiStandardSetup.PortFileName[1];
            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF)
            {
                PortWFileName = activeMultiStandardSetup.PortFileName[2];
                PortZFileName = activeMultiStandardSetup.PortFileName[3];
            }
        }
        /// <summary>
        /// Mirror of UpdatePortFileName. For types other than F, slots 2 and 3 in the setup are
        /// left as they were.
        /// </summary>
        private void UpdateMTPortFileName()
        {
            activeMultiStandardSetup.PortFileName[0] = PortXFileName;
            activeMultiStandardSetup.PortFileName[1] = PortYFileName;

            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF)
            {
                activeMultiStandardSetup.PortFileName[2] = PortWFileName;
                activeMultiStandardSetup.PortFileName[3] = PortZFileName;
            }
        }
        /// <summary>
        /// Pushes every control value into the setup before closing or extracting. Line events are
        /// detached first, and the path settings go in before the line data.
        /// </summary>
        private void UpdateMT()
        {
            UnsubscribeLineThruSelections();
            UpdateMTDominantPathOrPortPair();
            UpdateMTLineAndReflectInfo();
            UpdateMTEsimateDelay();
            UpdateMTPortFileName();
        }

        #region File check
        /// <summary>
        /// Folder for default and fallback file locations: the system default data path followed by
        /// \Data.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }
        /// <summary>
        /// Asks for an .s2p output path. It creates the Data folder if needed and starts in
        /// lastDirectory, falling back to that folder when the last one no longer exists. The
        /// extension test uses Contains, so "fixture" becomes "fixture.s2p" while "a.s2p.old" is
        /// kept as typed. Cancel returns "Select File", and an exception returns null after
        /// logging. The on-screen keyboard is closed in finally.
        /// </summary>
        private string GetSaveS2PPathName()
        {
            string retVal = null;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if ((lastDirectory == null) || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                saveDialog.Title = "Save S2P File As";
                saveDialog.InitialDirectory = lastDirectory;
                saveDialog.Filter = "(S2P Files)(*.s2p)|*.s2p";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!saveDialog.FileName.Contains(".s2p"))
                    {
                        saveDialog.FileName += ".s2p";
                    }
                    retVal = saveDialog.FileName;
                    HelperClass.SetLastDirectoryPath(saveDialog.FileName, ref lastDirectory);
                }
                else
                {
                    retVal = "Select File";
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in selection s2p file.", ex);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
            return retVal;
        }
        /// <summary>
        /// S4P twin of GetSaveS2PPathName, with the same folder fallback, extension test and return
        /// values. It is reached only for type G.
        /// </summary>
        private string GetSaveS4PPathName()
        {
            string retVal = null;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if ((lastDirectory == null) || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                saveDialog.Title = "Save S4P File As";
                saveDialog.InitialDirectory = lastDirectory;
                saveDialog.Filter = "(S4P Files)(*.s4p)|*.s4p";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!saveDialog.FileName.Contains(".s4p"))
                    {
                        saveDialog.FileName += ".s4p";
                    }
                    retVal = saveDialog.FileName;
                    HelperClass.SetLastDirectoryPath(saveDialog.FileName, ref lastDirectory);
                }
                else
                {
                    retVal = "Select File";
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in selection s4p file.", ex);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
            return retVal;
        }
        /// <summary>
        /// Picks a .chx file. Unlike the save pickers, it returns null on cancel as well as on
        /// error, and it does not show the on-screen keyboard.
        /// </summary>
        private string GetPathName()
        {
            string retVal = null;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if ((lastDirectory == null) || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                recallDialog.FileName = "";
                recallDialog.InitialDirectory = lastDirectory;
                recallDialog.Title = "Select File";
                recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                recallDialog.FilterIndex = 1;
                recallDialog.RestoreDirectory = true;
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    retVal = recallDialog.FileName;
                    HelperClass.SetLastDirectoryPath(recallDialog.FileName, ref lastDirectory);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in getting cal files.", ex);
            }
            return retVal;
        }
        /// <summary>
        /// Static, so every instance of this dialog shares the last folder and keeps it across
        /// openings. All pickers update it through HelperClass.SetLastDirectoryPath after a
        /// successful choice.
        /// </summary>
        private static string lastDirectory = null;
        #endregion

        #region Click events
        /// <summary>
        /// Close keeps the edited settings by pushing them into the setup, but it clears every
        /// measurement, so reopening the dialog means measuring again.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            UpdateMT();
            activeMultiStandardSetup.ClearMeasurements();
            Close();
        }
        /// <summary>
        /// Status of the last measurement, save or extraction call, read by UpdateStatusLabel.
        /// HandleMeasureButton sets it through the property and then tests the field directly.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus errMsg;
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        /// <summary>
        /// Turns ErrMsg into status-bar text and message boxes. Only Saving closes the dialog: it
        /// confirms success and re-arms the overwrite prompts, and with Quick Extract it asks
        /// HelperClassEmbedDeembed whether to continue. Yes opens QuickExtractDlg and closes; any
        /// other answer clears Quick Extract. Every path ends by re-enabling the dialog.
        /// </summary>
        private void UpdateStatusLabel()
        {
            switch (ErrMsg)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Calculating:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                    toolStripStatusLabel.Text = "Please Wait, Measurement in Progress...";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Exception:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Saving:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                    toolStripStatusLabel.Text = "Save File In Progress";
                    MessageBox.Show(this, "Network Extraction Completed. File(s) saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    toolStripStatusLabel.Text = "Network Extraction Completed";
                    SetPortFileNameWarnings(true);
                    if (quickExtractCheckbox.Checked)
                    {
                        DialogResult drQuick = HelperClassEmbedDeembed.CheckIfNetworkExistsAlready(Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding);
                        if (drQuick == DialogResult.Yes)
                        {
                            drQuick = DialogCollections["QuickExtractDlg"].ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            quickExtractCheckbox.Checked = false;
                            toolStripStatusLabel.Text = "Quick Extract aborted.";
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Saving_FilePathIsNull:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Not all file saved, missing file name";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Saving_FilePathIsInvalid:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "One or more file(s) path is invalid or empty. Please enter a valid pathName. Files not saved";
                    MessageBox.Show(this, "One or more file(s) path is invalid or empty.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.InvalidCalInMemory_NullReference:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.InvalidPortSelection:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid port selection";
                    MessageBox.Show(this, "The port selection does not match the ports available in the cal.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Types F and G report that a full four-port cal is required; every other type
                // reports that a full two-, three- or four-port cal is accepted.
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.InvalidCalTypeForExtractMultiStandard:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid cal type";
                    switch (extractionType)
                    {
                        case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                        case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                            MessageBox.Show(this, "Wrong cal Type, must be full 4 port cal.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(this, "Wrong cal Type, must be full 2-,3- or 4- port cal.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_D_S1PModelNoPathName:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid S1P File path";
                    MessageBox.Show(this, "File path for S1P is missing or is invalid.  Please ensure file is at path indicated.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.NoCalActive:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "File does not exist";
                    MessageBox.Show(this, "The .chx file does not have a valid cal.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.InvalidCalMeasureMode:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Cal is needed for this extraction Type";
                    MessageBox.Show(this, "Cal is needed for this extraction Type. Ensure calibration exist and is active.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // The type D text blames the active cal, while the other types blame the cal
                // stored in the recalled files.
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.PulseMode_In_Use:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P ||
                        ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P)
                    {
                        toolStripStatusLabel.Text = "Invalid pulse mode in current cal";
                        MessageBox.Show(this, "Existing Cal is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        toolStripStatusLabel.Text = "Invalid pulse mode in file(s)";
                        MessageBox.Show(this, "Cal in file is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_G_IdenticalLineLengths:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Lines should not have same length";
                    MessageBox.Show(this, "Lines should not have same length.  Please change length.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // For a default data path P, the message points the user to P\Data\MSTD.
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Saving_NotEnoughSpace:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "There is not enough space";
                    string strMsg;
                    if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG)
                    {
                        strMsg = "There is not enough space available on the disk to save s4p files. ";
                    }
                    else
                    {
                        strMsg = "There is not enough space available on the disk to save s2p files. ";
                    }
                    strMsg += "\r\nPlease free space in " + DataPath + "\\MSTD directory";
                    MessageBox.Show(this, strMsg, "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // These codes fall through with no message, so the status text set before the call
                // stays in place.
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Success:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_F_NotIsMeasured:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_D_StartFreqNotEquals:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_D_StopFreqNotEquals:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_D_NumberOfPointsNotEquals:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Type_D_SweepPointIsNotEquals:
                default:
                    break;
            }
            // Runs for every status and undoes the disable in performNtwkExtractionBtn_Click.
            // HandleMeasureButton disables the dialog again afterwards when the status is
            // Calculating.
            this.Enabled = true;
            this.Invalidate();
        }
        /// <summary>
        /// True when any shown row holds a non-empty path that still has its warning flag and still
        /// equals the name stored in the setup. A path loaded from the setup and left alone
        /// prompts; after Browse that row's flag is false, so it does not. Rows W and Z count only
        /// for type F.
        /// </summary>
        private bool CheckIfFileNamesWarningNeeded()
        {
            bool retVal = false;
            if (!MTcalibrator.NtwkExtraction.CheckIfFilePathIsEmpty(PortXFileName) && portXFileNameWarning && activeMultiStandardSetup.PortFileName[0] == PortXFileName)
            {
                retVal = true;
            }
            if (!MTcalibrator.NtwkExtraction.CheckIfFilePathIsEmpty(PortYFileName) && portYFileNameWarning && activeMultiStandardSetup.PortFileName[1] == PortYFileName)
            {
                retVal = true;
            }
            if (ExtractionType == AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF)
            {
                if (!MTcalibrator.NtwkExtraction.CheckIfFilePathIsEmpty(PortWFileName) && portWFileNameWarning && activeMultiStandardSetup.PortFileName[2] == PortWFileName)
                {
                    retVal = true;
                }
                if (!MTcalibrator.NtwkExtraction.CheckIfFilePathIsEmpty(PortZFileName) && portZFileNameWarning && activeMultiStandardSetup.PortFileName[3] == PortZFileName)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Quick Extract skips the overwrite prompt because it saves to a fixed location. Answering
        /// No returns before anything is pushed, and Yes clears all warning flags so the prompt
        /// does not repeat. The extraction runs on this thread with the dialog disabled, and
        /// UpdateStatusLabel re-enables it. SendCommit is set in finally on every path, including
        /// the early return.
        /// </summary>
        private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!quickExtractCheckbox.Checked && CheckIfFileNamesWarningNeeded())
                {
                    DialogResult dr = DialogResult.None;
                    dr = MessageBox.Show(this, "One or more file(s) already exists. Do you want to replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                    SetPortFileNameWarnings(false);
                }
                UpdateMT();
                toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                toolStripStatusLabel.Text = "Please Wait, Ntwk Extraction calculation in Progress...";
                this.Enabled = false;
                ErrMsg = MTcalibrator.NtwkExtraction.PerformMultiStandardExtraction(extractionType);
                if (InvokeRequired)
                    this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (IOException ex)
            {
                this.Enabled = true;
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Saves already extracted networks to the chosen paths: two S2P files for type D, four for
        /// type F and two S4P files for type G. An unlisted type saves nothing and leaves ErrMsg
        /// unchanged. The dialog is disabled here and re-enabled by UpdateStatusLabel.
        /// </summary>
        private void performSaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                string s2pMessage = "Please wait, saving s2p file...";
                string s4pMessage = "Please wait, saving s4p file...";
                this.Enabled = false;

                switch (extractionType)
                {
                    case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                    case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                        toolStripStatusLabel.Text = s2pMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFiles(PortXFileName, PortYFileName);
                        break;
                    case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                        toolStripStatusLabel.Text = s2pMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFiles(PortXFileName, PortYFileName, PortWFileName, PortZFileName);
                        break;
                    case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                        toolStripStatusLabel.Text = s4pMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS4PFiles(PortXFileName, PortYFileName);
                        break;
                    default:
                        break;
                }
                if (InvokeRequired)
                    this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Chooses the save picker: every type D and F row gets .s2p and type G gets .s4p. An
        /// unlisted type returns an empty string.
        /// </summary>
        private string GetAppropriatePathName()
        {
            string pathName = "";
            switch (extractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    pathName = GetSaveS2PPathName();
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    pathName = GetSaveS4PPathName();
                    break;
                default:
                    break;
            }
            return pathName;
        }
        /// <summary>
        /// Sets all four overwrite flags together: false after the user agrees to overwrite, true
        /// after a successful save.
        /// </summary>
        private void SetPortFileNameWarnings(bool value)
        {
            portXFileNameWarning = value;
            portYFileNameWarning = value;
            portWFileNameWarning = value;
            portZFileNameWarning = value;
        }
        /// <summary>
        /// Each Browse clears the status bar and that row's warning flag before asking, so a path
        /// chosen through the picker never triggers the overwrite prompt. A cancelled picker stores
        /// "Select File".
        /// </summary>
        private void browsePortXBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = (" ");
            portXFileNameWarning = false;
            PortXFileName = GetAppropriatePathName();
        }
        private void browsePortYBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = (" ");
            portYFileNameWarning = false;
            PortYFileName = GetAppropriatePathName();
        }
        private void browsePortWBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = (" ");
            portWFileNameWarning = false;
            PortWFileName = GetAppropriatePathName();
        }
        private void browsePortZBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = (" ");
            portZFileNameWarning = false;
            PortZFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Relabels and shows the save-location rows. portAssignmentsPanel sits at the same
        /// position as P3P4Panel, so type G shows the port assignment choice where type F shows
        /// ports 3 and 4, and type D shows neither. Type G leaves the port 3 and 4 labels unchanged
        /// because that panel is hidden.
        /// </summary>
        private void updateSavePanelString()
        {
            S2PFilesGrBox.Text = "Save location for fixture data file(s).";
            switch (extractionType)
            {
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P:
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P:
                    port1Label.Text = "First port S2P: ";
                    port2FileLabel.Text = "Second port S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";
                    P1P2Panel.Visible = true;
                    P3P4Panel.Visible = false;
                    portAssignmentsPanel.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF:
                    port1Label.Text = "Port 1 S2P: ";
                    port2FileLabel.Text = "Port 2 S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";
                    P1P2Panel.Visible = true;
                    P3P4Panel.Visible = true;
                    portAssignmentsPanel.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG:
                    port1Label.Text = "First port S4P: ";
                    port2FileLabel.Text = "Second port S4P: ";
                    P1P2Panel.Visible = true;
                    P3P4Panel.Visible = false;
                    portAssignmentsPanel.Visible = true;
                    break;
                default:
                    break;
            }
        }
        private void psToMMPictureBox2_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal VHValue = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                if (VHValue > Length2PE.Maximum)
                {
                    VHValue = Length2PE.Maximum;
                }
                else if (VHValue < Length2PE.Minimum)
                {
                    VHValue = Length2PE.Minimum;
                }
                Length2PE.Value = VHValue;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }

        }

        private void psToMMPictureBox1_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal VHValue = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                if (VHValue > Length1PE.Maximum)
                {
                    VHValue = Length1PE.Maximum;
                }
                else if (VHValue < Length1PE.Minimum)
                {
                    VHValue = Length1PE.Minimum;
                }
                Length1PE.Value = VHValue;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the reflect standard control, stores the box state in UseReflectSetup,
        /// and then re-evaluates the extraction button against the new requirement.
        /// </summary>
        private void ReflectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ShowReflectInfo();
            if (IsReflectRequired)
            {
                activeMultiStandardSetup.UseReflectSetup = true;
            }
            else
            {
                activeMultiStandardSetup.UseReflectSetup = false;
            }

            CheckIfCanEnablePerfom();
        }
        /// <summary>
        /// Visibility follows CheckState, so an indeterminate box hides the control just as an
        /// unchecked one does.
        /// </summary>
        private void ShowReflectInfo()
        {
            if (ReflectCheckBox.CheckState == CheckState.Checked)
            {

                MultiStandardsStandard.Visible = true;
            }
            else
            {

                MultiStandardsStandard.Visible = false;
            }
        }

        private void Line2LengthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ShowLine2LengthInfo();
            if (IsLine2LengthRequired)
            {
                activeMultiStandardSetup.UseLine2 = true;
            }
            else
            {
                activeMultiStandardSetup.UseLine2 = false;
            }

            CheckIfCanEnablePerfom();
        }
        private void ShowLine2LengthInfo()
        {
            if (Line2LengthCheckBox.CheckState == CheckState.Checked)
            {
                MeasureLine2button.Visible = true;
                MeasureLine2CheckBox.Visible = true;
                line2GrpBox.Visible = true;
            }
            else
            {
                MeasureLine2button.Visible = false;
                MeasureLine2CheckBox.Visible = false;
                line2GrpBox.Visible = false;
            }
        }
        /// <summary>
        /// The single place that enables Perform Network Extraction. It follows the setup's
        /// IsNeededMeasurementMade and is re-run after each measurement, reset and change of
        /// requirement.
        /// </summary>
        private void CheckIfCanEnablePerfom()
        {
            performNtwkExtractionBtn.Enabled = activeMultiStandardSetup.IsNeededMeasurementMade();
        }

        /// <summary>
        /// Converts seconds to ps for display: 1.5E-10 s is written as 150.
        /// </summary>
        private void UpdateEstimatedDelayLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1E12);
        }
        /// <summary>
        /// Delay in seconds over a ps field: 150 ps reads back as 1.5E-10 after
        /// PerformNeededRounding. The setter marshals to the UI thread in the same way as the
        /// length properties.
        /// </summary>
        private double EstimatedDelayP1InSeconds
        {
            get 
            { 
                HelperClass.PerformNeededRounding(port1EstimatedLengthPE);
                double val = Convert.ToDouble(port1EstimatedLengthPE.Value) / 1E12;
                return val;
            }            
            set 
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateEstimatedDelayLengthText(port1EstimatedLengthPE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateEstimatedDelayLengthText(port1EstimatedLengthPE, localValue);
                }
            }
        }
        /// <summary>
        /// Second delay field, used only by type F for the second path pair.
        /// </summary>
        private double EstimatedDelayP2InSeconds
        {
            get 
            {
                HelperClass.PerformNeededRounding(port2EstimatedLengthPE);                
                double val = Convert.ToDouble(port2EstimatedLengthPE.Value) / 1E12; 
                return val;
            }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateEstimatedDelayLengthText(port2EstimatedLengthPE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateEstimatedDelayLengthText(port2EstimatedLengthPE, localValue);
                }
            }
        }

        private void MeasureLine1Button_Click(object sender, EventArgs e)
        {
            UpdateMTDominantPathOrPortPair();
            HandleMeasureButton(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine1);
        }
        private void MeasureLine2button_Click(object sender, EventArgs e)
        {
            UpdateMTDominantPathOrPortPair();
            HandleMeasureButton(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.MeasureLine2);
        }
        /// <summary>
        /// Shared measurement start for the lines and the reflect. The status is shown first
        /// because UpdateStatusLabel re-enables the dialog. Only afterwards is the dialog disabled
        /// if the status is Calculating, and HandleMeasurementStatusEvent enables it again when the
        /// result arrives. Exceptions are logged, and SendCommit is set in finally.
        /// </summary>
        private void HandleMeasureButton(AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType measureType)
        {
            try
            {
                UpdateMTDominantPathOrPortPair();
                ErrMsg = activeMultiStandardSetup.Measure(measureType);
                if (InvokeRequired)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusLabel));
                }
                else
                {
                    UpdateStatusLabel();
                }
                if (errMsg == AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Calculating)
                {
                    this.Enabled = false;
                } 
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in HandleMeasureButton().", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// With Quick Extract on, the save-location group is disabled, matching the hint that files
        /// go to a fixed location.
        /// </summary>
        private void ShowFilePortNames()
        {
            if (quickExtractCheckbox.CheckState == CheckState.Checked)
            {
                S2PFilesGrBox.Enabled = false;
            }
            else
            {
                S2PFilesGrBox.Enabled = true;
            }
        }
        private void quickExtractCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            ShowFilePortNames();
        }

        public void LaunchS2PFileOpenDialog(string lineNumber)
        {       
            OpenFileDialog openDialog = new OpenFileDialog();
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            if ((lastDirectory == null) || !Directory.Exists(lastDirectory))
            {
                lastDirectory = DataPath;
            }

            openDialog.InitialDirectory = lastDirectory;
            openDialog.Title = "Load S2P file";
            openDialog.Filter = "(Active Channel S2P Files)(*.s2p)|*.s2p";
            openDialog.RestoreDirectory = false;
            openDialog.FileName = string.Empty;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (lineNumber.Equals("line1"))
                        Line1S2PLocationTextBox.Text = openDialog.FileName;
                    else
                        Line2S2PLocationTextBox.Text = openDialog.FileName;
                }
                catch(Exception ex)
                {
                    WriteErrorToEventLog("Error loading S2P file.", ex);
                    MessageBox.Show("Cannot use this S2P file for " + lineNumber + " data", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                HelperClass.SetLastDirectoryPath(openDialog.FileName, ref lastDirectory);                
            }
        }
        private void LineS2PLocationBrowseButton_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string lineNumber = "line1";
            if (btn.Name.Equals("Line2S2PLocationBrowseButton")) lineNumber = "line2";
            LaunchS2PFileOpenDialog(lineNumber);
        }
        /// <summary>
        /// Switches a line group between its standard fields and its S2P path box; visible true
        /// shows the fields and hides the box. The radio button is checked only when it is not
        /// already checked, so calls from the configuration setters do not raise CheckedChanged a
        /// second time.
        /// </summary>
        private void UpdateLineGroup(bool line1, bool visible, bool s2p)
        {
            if (line1)
            {
                Line1StandardInfoPanel.Visible = visible;
                Line1S2PGroupBox.Visible = !visible;
                if (s2p)
                {
                    if (!Line1S2PFileBtn.Checked)
                    {
                        Line1S2PFileBtn.Checked = true;
                    }
                }
                else
                {
                    if (!Line1StandardBtn.Checked)
                    {
                        Line1StandardBtn.Checked = true;
                    }
                }

            }
            else
            {
                Line2StandardInfoPanel.Visible = visible;
                Line2S2PGroupBox.Visible = !visible;
                if (s2p)
                {
                    if (!Line2S2PFileBtn.Checked)
                    {
                        Line2S2PFileBtn.Checked = true;
                    }
                }
                else
                {
                    if (!Line2StandardBtn.Checked)
                    {
                        Line2StandardBtn.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes one line's S2P path box from the setup, marshalling through a blocking Invoke
        /// when called off the UI thread.
        /// </summary>
        private void UpdateS2PLocation(bool line1)
        {
            if (line1)
            {
                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateS2PLocationText(true);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateS2PLocationText(true);
                }
            }
            else
            {
                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateS2PLocationText(false);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateS2PLocationText(false);
                }
            }
        }
        private void UpdateS2PLocationText(bool line1)
        {
            if (line1)
            {
                Line1S2PLocationTextBox.Text = activeMultiStandardSetup.Line[0].LineSelectionSettings.S2PFilePath;
            }
            else
            {
                Line2S2PLocationTextBox.Text = activeMultiStandardSetup.Line[1].LineSelectionSettings.S2PFilePath;
            }
        }

        private void Line1Configuration_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (btn.Checked)
            {
                switch (btn.Name)
                {
                    case "Line1S2PFileBtn":
                        Line1ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.S2PFile;
                        break;
                    case "Line1StandardBtn":
                    default:
                        Line1ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard;
                        break;
                }
            }
        }
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType Line1ConfigurationType
        {
            get { return line1ConfigurationType; }
            set
            {
                line1ConfigurationType = value;
                if (line1ConfigurationType == AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard)
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker methodInvoker = delegate
                        {
                            UpdateLineGroup(true, true, false);
                        };
                        Invoke(methodInvoker);
                    }
                    else
                    {
                        UpdateLineGroup(true, true, false);
                    }
                }
                else
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker methodInvoker = delegate
                        {
                            UpdateLineGroup(true, false, true);
                        };
                        Invoke(methodInvoker);
                    }
                    else
                    {
                        UpdateLineGroup(true, false, true);
                    }
                }

                activeMultiStandardSetup.Line[0].LineSelectionSettings.LineThruSelection = Line1ConfigurationType;
            }
        }

        private void Line2Configuration_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            if (btn.Checked)
            {
                switch (btn.Name)
                {
                    case "Line2S2PFileBtn":
                        Line2ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.S2PFile;
                        break;
                    case "Line2StandardBtn":
                    default:
                        Line2ConfigurationType = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard;
                        break;
                }
            }
        }
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType Line2ConfigurationType
        {
            get { return line2ConfigurationType; }
            set
            {
                line2ConfigurationType = value;
                if (line2ConfigurationType == AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.Standard)
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker methodInvoker = delegate
                        {
                            UpdateLineGroup(false, true, false);
                        };
                        Invoke(methodInvoker);
                    }
                    else
                    {
                        UpdateLineGroup(false, true, false);
                    }
                }
                else
                {
                    if (InvokeRequired)
                    {
                        MethodInvoker methodInvoker = delegate
                        {
                            UpdateLineGroup(false, false, true);
                        };
                        Invoke(methodInvoker);
                    }
                    else
                    {
                        UpdateLineGroup(false, false, true);
                    }
                }

                activeMultiStandardSetup.Line[1].LineSelectionSettings.LineThruSelection = Line2ConfigurationType;
            }
        }
        /// <summary>
        /// Loss in the setup's unit: the field value times 1000, so 0.05 in the dB/mm field reads
        /// back as 50. The setter divides by 1000 for display. Unlike the length getters, no
        /// rounding helper runs first.
        /// </summary>
        public double Line1Loss
        {
            get { return (double)Loss1PE.Value * 1000; }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateLineLossText(Loss1PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateLineLossText(Loss1PE, localValue);
                }
            }
        }
        public double Line2Loss
        {
            get { return (double)Loss2PE.Value * 1000; }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateLineLossText(Loss2PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateLineLossText(Loss2PE, localValue);
                }
            }
        }
        /// <summary>
        /// Reference frequency in Hz over a GHz field: 2.5 reads back as 2.5E9, and the setter
        /// divides by 1E9 before display.
        /// </summary>
        public double Line1RefFreq
        {
            get { return (double)RefFreq1PE.Value * 1E9; }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateRefFreqText(RefFreq1PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateRefFreqText(RefFreq1PE, localValue);
                }
            }
        }
        public double Line2RefFreq
        {
            get { return (double)RefFreq2PE.Value * 1E9; }
            set
            {
                double localValue = value;

                if (InvokeRequired)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        UpdateRefFreqText(RefFreq2PE, localValue);
                    };
                    Invoke(methodInvoker);
                }
                else
                {
                    UpdateRefFreqText(RefFreq2PE, localValue);
                }
            }
        }
        /// <summary>
        /// Divides by 1000 (loss) or 1E9 (frequency) and writes the result as text into the field.
        /// These are the UI-thread halves of the loss and frequency setters.
        /// </summary>
        private void UpdateLineLossText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val/1000);
        }
        private void UpdateRefFreqText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val/1E9);
        }
        #endregion
    }
}
