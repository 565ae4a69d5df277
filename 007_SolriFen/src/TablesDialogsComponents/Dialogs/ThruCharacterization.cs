/*
 * Drives a dialog that characterizes a thru or extracts network files from calibration data by
 * passing the user's choices to the active channel's network-extraction object. The extraction
 * type set through SetExtractionType decides which panels, labels and instructions appear, which
 * inputs are read, and which extraction and save calls run. When the control becomes visible and
 * Channels is set, SubscribeEvents binds the active channel's calibrator and lays out the extract
 * panel. The perform button then runs the handler for the type and stores the returned status in
 * ErrMsg. UpdateStatusLabel reports that status and switches to the save panel when saving is due;
 * the save button writes the chosen files and reports again, closing the dialog on success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Messaging;
using SolriFen.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    // The cal file must be full 1-, 2-, 3- or 4- port
    public partial class ThruCharacterization : BaseDialogControl
    {
        #region Data Members
        
        /// <summary>
        /// Path chosen under Cal B. The InnerFilePathName setter copies it into both Cal B text
        /// boxes.
        /// </summary>
        private string innerFilePathName = string.Empty;
        /// <summary>
        /// Path chosen under Cal A. It is written through OuterFilePathName so that both Cal A text
        /// boxes show it.
        /// </summary>
        private string outerFilePathName = string.Empty;
        /// <summary>
        /// Calibrator of the active channel, bound in SubscribeEvents. It is null until then, and
        /// NtwkExtraction and every extraction or save call dereference it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
        /// <summary>
        /// Created once in the constructor and reused by every cal browse. Its InitialDirectory is
        /// therefore set only on the first use and kept afterwards.
        /// </summary>
        OpenFileDialog recallDialog;
        /// <summary>
        /// Shared by the S2P and S4P save-path methods. Each of them resets the title and filter
        /// before showing it.
        /// </summary>
        SaveFileDialog saveDialog;

        /// <summary>
        /// Target paths for the save panel. X, Y, W and Z are shown in the port 1, 2, 3 and 4 file
        /// boxes and passed in that order to the save calls.
        /// </summary>
        private string portXFileName = string.Empty;
        private string portYFileName = string.Empty;
        private string portWFileName = string.Empty;
        private string portZFileName = string.Empty;
        /// <summary>
        /// Selects the layout, instructions, extraction handler and save call. It starts as Type B
        /// and changes only through SetExtractionType.
        /// </summary>
        NtwkExtractionType extractionType = NtwkExtractionType.TypeBNtwkExtraction;
        /// <summary>
        /// Last status returned by an extraction or save call. UpdateStatusLabel reads it to choose
        /// the message, the colour and the next panel.
        /// </summary>
        private NtwkExtractionStatus errMsg;
        #endregion

        #region Construction
        public  ThruCharacterization()
        {
            // Designer controls must exist before anything else, because the property setters and
            // layout methods write to them directly.
            InitializeComponent();
            recallDialog = new OpenFileDialog();
            saveDialog   = new SaveFileDialog();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so Visible already holds the new state when it is
            // passed on.
            base.OnVisibleChanged(e);
            // Channels is null until the host supplies it. SubscribeEvents reads the active
            // channel, so binding is skipped before then. SubscribeEvents acts only when the value
            // passed is true, so hiding the control changes nothing.
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }


        #endregion

         #region Properties

        private NtwkExtractionType ExtractionType
        {
            get { return extractionType;}
            set { extractionType = value;}
        }


        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// The setter stores the path and writes it into both Cal A text boxes, one per layout.
        /// Whichever of the two overlapping Cal A panels is visible therefore shows the current
        /// file.
        /// </summary>
        private string OuterFilePathName
        {
            get { return outerFilePathName; }
            set
            {
                outerFilePathName = value;
                this.outerFileText.Text = outerFileTextAlt.Text = outerFilePathName;
            }
        }

        /// <summary>
        /// Mirrors InnerFilePathName into the Cal B text box of each layout, the same way
        /// OuterFilePathName does for Cal A.
        /// </summary>
        private string InnerFilePathName
        {
            get { return innerFilePathName; }
            set
            {
                innerFilePathName = value;
                this.innerFileText.Text = innerFileTextAlt.Text = innerFilePathName;
            }
        }

        /// <summary>
        /// Each port file setter keeps its field and the matching read-only box in step. The save
        /// panel shows these paths, and performSaveBtn_Click reads them back through the getters. A
        /// canceled save dialog stores null here.
        /// </summary>
        private string PortXFileName
        {
            get { return portXFileName ; }
            set
            {
                portXFileName  = value;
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
        /// Written by both perform handlers and read only by UpdateStatusLabel.
        /// </summary>
        private NtwkExtractionStatus ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Reads through MTcalibrator, so it works only after SubscribeEvents has bound the
        /// calibrator. updateBaseLocalVariables relies on that order.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.INetworkExtraction
                    NtwkExtraction
        {
            get { return MTcalibrator.NtwkExtraction; }
        }


        /// <summary>
        /// Appends a Data subfolder to the system default data path. The browse and save methods
        /// create this folder if it is missing and open their dialogs there.
        /// </summary>
        private string DataPath
        {
            get 
            {
                string dataPath = SystemControl.SystemPath.DefaultData + "\\Data";
               return dataPath; 
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Only stores the type. Layout, title and instructions follow it the next time the control
        /// becomes visible and SubscribeEvents rebuilds them, so this must be called before the
        /// control is shown.
        /// </summary>
        internal void SetExtractionType(NtwkExtractionType type)
        {
            ExtractionType = type;
        }

        #endregion  

      #region Method

        #region UI support code
        /// <summary>
        /// Instruction text shared by Type A and Type E, selected in updateInstruction.
        /// </summary>
        private StringBuilder GetTypeAEInstruction()
        {
            StringBuilder description = new StringBuilder("");
            description.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for each extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            description.AppendLine();
            description.AppendLine("All calibration files must be Full cals, of the same Cal type, and over the same exact frequency points.");
            description.AppendLine();
            description.AppendLine();

            description.AppendLine("Instructions:");
            description.AppendLine("1) Select \"Browse\" to select the appropriate cal file/s.");
            description.AppendLine("2) Select \"Perform Network Extraction\" to perform the extraction.");
            description.AppendLine("3) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");

            return description;
        }

        /// <summary>
        /// Type C text. It matches the A/E text except for the first step, which names which cal is
        /// inner and which is outer.
        /// </summary>
        private StringBuilder GetTypeCInstruction()
        {
            StringBuilder description = new StringBuilder("");
            description.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for each extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            description.AppendLine();
            description.AppendLine("All calibration files must be Full cals, of the same Cal type, and over the same exact frequency points.");
            description.AppendLine();
            description.AppendLine();

            description.AppendLine("Instructions:");
            description.AppendLine("1) Select \"Browse\" to select the appropriate cal file/s. Note CalA is the inner file and CalB is the outer file.");
            description.AppendLine("2) Select \"Perform Network Extraction\" to perform the extraction.");
            description.AppendLine("3) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");

            return description;
        }

        /// <summary>
        /// Type B text. Both cals are one-port cals on a common test port, one taken without the
        /// thru and one with it.
        /// </summary>
        private StringBuilder GetTypeBInstruction()
        {
            StringBuilder description = new StringBuilder("");
            description.AppendLine("Cal a and b must share a common test port.  Both cals must be full 1-port type.  Both cals must have the exact same frequency points.");
            description.AppendLine("Cal A => 1 port cal without the unknown thru");
            description.AppendLine("Cal B => 1 port cal with the unknown thru connected and the cal plane at the open end of the thru");
            description.AppendLine("Instructions:");
            description.AppendLine("1) Select \"Browse\" to select the appropriate cal file.");
            description.AppendLine("2) Select \"Perform Thru Characterization\" to perform the Characterization.");
            description.AppendLine("3) If the characterization is successful, follow prompts to save the generated S2P file.");

            return description;
        }

        /// <summary>
        /// Shared by Types D, F and G. These use the active calibration instead of cal files, so
        /// the steps cover activating the cal and the zero-match option rather than browsing.
        /// </summary>
        private StringBuilder GetTypeDFGInstruction()
        {
            StringBuilder description = new StringBuilder("");
            description.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for eacht extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            description.AppendLine();
            description.AppendLine("These extraction types are for cases where an inner-cal is not possible.  The network measured is assumed symmetrical, and  SnP files generated using Divide by 2 schemes.  An option is given to zero-out the match terms instead of fully allocating them to the outer-ports.");
            description.AppendLine();
            description.AppendLine();

            description.AppendLine("Instructions:");
            description.AppendLine("1) Make sure the appropriate calibration is active.");
            description.AppendLine("2) Zero-out the match terms if needed.");
            description.AppendLine("3) Connect the network and select \"Perform Network Extraction\" to perform the extraction.");
            description.AppendLine("4) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");

            return description;
        }

        /// <summary>
        /// Builds the caption from a fixed prefix plus a bracketed suffix for the type. A type not
        /// listed leaves just the prefix.
        /// </summary>
        private void updateTitle()
        {
            string titleText = "Thru Characterization ";
            switch (ExtractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                    titleText += "[Extract one 2-port network(Type A)]";
                    break;
                case NtwkExtractionType.TypeBNtwkExtraction:
                    titleText += "[using Type B network extraction method]";
                    break;
                case NtwkExtractionType.TypeCNtwkExtraction:
                    titleText += "[Extract two 2-port network(Type C)]";
                    break;
                case NtwkExtractionType.TypeDNtwkExtraction:
                    titleText += "[Extract two 2-port network(Type D)]";
                    break;
                case NtwkExtractionType.TypeENtwkExtraction:
                    titleText += "[Extract four 2-port network(Type E)]";
                    break;
                case NtwkExtractionType.TypeFNtwkExtraction:
                    titleText += "[Extract four 2-port network(Type F)]";
                    break;
                case NtwkExtractionType.TypeGNtwkExtraction:
                    titleText += "[Extract four 2-port network(Type G)]";
                    break;
            }
            this.Text = titleText;
        }

        /// <summary>
        /// Decides which estimated length inputs appear: none for B, port 1 for A, C, D and G,
        /// ports 1 and 2 for F, and all four for E. For Type C the group is shown but disabled, so
        /// its value cannot be edited. Only Type G shows the DUT path pair selector, which sits in
        /// the same group box at the same place as the length panels.
        /// </summary>
        private void SetEstimatedLengthVisibleItems()
        {
            switch(extractionType)
            {
                case NtwkExtractionType.TypeBNtwkExtraction:
                    port1EstimatedLengthPanel.Visible = false;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;

                    // The group is disabled as well as hidden, so its inputs cannot take focus
                    // while Type B is active.
                    estimatedLengthsGrpBox.Enabled = false;
                    estimatedLengthsGrpBox.Visible = false;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeDNtwkExtraction:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;

                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeCNtwkExtraction:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;

                    estimatedLengthsGrpBox.Enabled = false;
                    estimatedLengthsGrpBox.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeFNtwkExtraction:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = true;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;

                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeENtwkExtraction:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = true;
                    port3EstimatedLengthPanel.Visible = true;
                    port4EstimatedLengthPanel.Visible = true;

                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeGNtwkExtraction:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;

                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Relabels the first two length inputs. For Type F each value covers two ports. The
        /// "&amp;&amp;" is needed because a single ampersand in label text is taken as a mnemonic
        /// marker, while a doubled one shows as one ampersand. Type E reaches the default case,
        /// which resets only the port 1 label and keeps the designer text for the other three.
        /// </summary>
        private void updateEstimatedLenghthString()
        {
            switch (extractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeBNtwkExtraction:
                case NtwkExtractionType.TypeCNtwkExtraction:
                case NtwkExtractionType.TypeDNtwkExtraction:
                case NtwkExtractionType.TypeGNtwkExtraction:
                    port1EstimatedLengthPanelLO.Text = "Estimated Length(ps)";
                    port2EstimatedLengthLO.Text = "Port2 Estimated Length(ps)";
                    break;    
                case NtwkExtractionType.TypeFNtwkExtraction:
                    port1EstimatedLengthPanelLO.Text = "Port1&&3 Length(ps)";
                    port2EstimatedLengthLO.Text = "Port2&&4 Length(ps)";
                    break;
                default:
                    port1EstimatedLengthPanelLO.Text = "Port1 Estimated Length(ps)";
                    break;
            }
        }

        /// <summary>
        /// Chooses between the single-port group (Type B) and the port-pair group (Types C and D).
        /// Both are docked Fill in the same panel, so only one of them should be visible at a time.
        /// With the external ports test set on, all four single ports remain available for Type B.
        /// Without it, ports 3 and 4 are hidden, leaving ports 1 and 2.
        /// </summary>
        private void SetPortSelectionVisible()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (ExtractionType)
                {
                    case NtwkExtractionType.TypeAPortNtwkExtraction:
                        portSelectionPanel.Visible = false;
                        break;
                    case NtwkExtractionType.TypeBNtwkExtraction:
                        portSelectionPanel.Visible = true;
                        selectPortGrpBox.Visible = true;
                        portPairSelectionGrpBox.Visible = false;
                        break;
                    case NtwkExtractionType.TypeCNtwkExtraction:
                        portSelectionPanel.Visible = true;
                        selectPortGrpBox.Visible = false;
                        portPairSelectionGrpBox.Visible = true;
                        break;
                    case NtwkExtractionType.TypeDNtwkExtraction:
                        portSelectionPanel.Visible = true;
                        portPairSelectionGrpBox.Visible = true;
                        selectPortGrpBox.Visible = false;
                        break;
                    default:
                        portSelectionPanel.Visible = false;
                        break;
                }
            }
            else
            {
                // Without the external test set, only Type B gets a port choice. The pair
                // selection for C and D then keeps its designer or preset value unseen.
                if (ExtractionType == NtwkExtractionType.TypeBNtwkExtraction)
                {
                    portSelectionPanel.Visible = true;
                    selectPortGrpBox.Visible = true;
                    portPairSelectionGrpBox.Visible = false;
                    port3.Visible = false;
                    port4.Visible = false;
                }
                else
                {
                    portSelectionPanel.Visible = false;
                }

            
            
            }
        }


        /// <summary>
        /// Each Cal group holds two overlapping Fill-docked panels. One has a network port selector
        /// and is used for Type A; the other has only the file box and is used for B, C and E. D, F
        /// and G use the active cal, so the file panel gives way to the zero-match panel, and G
        /// also shows the DUT path pair selector.
        /// </summary>
        private void SetVisibleItems()
        {
            switch (ExtractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                    this.calAFileSelectionWNtwPort.Visible = true;
                    this.calAFileSelection.Visible = false;

                    this.calBFileSelectionWNtwPort.Visible = true;
                    this.calBFileSelection.Visible = false;

                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    // Type A saves one S2P file, so the port 3 and port 4 save boxes are hidden
                    // here. updateSavePanelString sets them again before the save panel is shown.
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    // Ports 3 and 4 are offered as Cal A and Cal B network ports only when the
                    // external ports test set is on.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        this.calAPort3Sel.Visible = true;
                        this.calAPort4Sel.Visible = true;

                        this.calBPort3Sel.Visible = true;
                        this.calBPort4Sel.Visible = true;

                    }
                    else
                    {
                        this.calAPort3Sel.Visible = false;
                        this.calAPort4Sel.Visible = false;

                        this.calBPort3Sel.Visible = false;
                        this.calBPort4Sel.Visible = false;

                    }
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeBNtwkExtraction:
                case NtwkExtractionType.TypeCNtwkExtraction:
                case NtwkExtractionType.TypeENtwkExtraction:
                    this.calAFileSelectionWNtwPort.Visible = false;
                    this.calAFileSelection.Visible = true;

                    this.calBFileSelectionWNtwPort.Visible = false;
                    this.calBFileSelection.Visible = true;

                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeDNtwkExtraction:
                case NtwkExtractionType.TypeFNtwkExtraction:
                    this.calAFileSelectionWNtwPort.Visible = false;
                    this.calAFileSelection.Visible = false;

                    this.calBFileSelectionWNtwPort.Visible = false;
                    this.calBFileSelection.Visible = false;

                    fileSelectionPanel.Visible = false;
                    zeroMatchPanel.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeGNtwkExtraction:
                    this.calAFileSelectionWNtwPort.Visible = false;
                    this.calAFileSelection.Visible = false;

                    this.calBFileSelectionWNtwPort.Visible = false;
                    this.calBFileSelection.Visible = false;

                    fileSelectionPanel.Visible = false;
                    zeroMatchPanel.Visible = true;

                    this.selectDUTPortTypeGGrpBox.Visible = true;
                    break;
                // Types outside the listed cases hide both network port selectors and show the
                // file panel.
                default:
                    this.calBNtwkPortGrpBox.Visible = false;
                    this.calANtwkPortGrpBox.Visible = false;
                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
            }
            
        }

        /// <summary>
        /// Clears the read-only instruction box and fills it with the text for the current type.
        /// </summary>
        private void updateInstruction()
        {
            StringBuilder description = null;
            instrTxtBox.Clear();
            switch (ExtractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeENtwkExtraction:
                    description = GetTypeAEInstruction();
                    break;
                case NtwkExtractionType.TypeBNtwkExtraction:
                    description = GetTypeBInstruction();
                    break;
                case NtwkExtractionType.TypeCNtwkExtraction:
                    description = GetTypeCInstruction();
                    break;
                case NtwkExtractionType.TypeDNtwkExtraction:
                case NtwkExtractionType.TypeFNtwkExtraction:
                case NtwkExtractionType.TypeGNtwkExtraction:
                    description = GetTypeDFGInstruction();
                    break;
            }
            instrTxtBox.AppendText(description.ToString());
        }

        /// <summary>
        /// Presets the Cal A and Cal B port radio buttons and the pair button from the port stored
        /// in the extraction object. Checking one radio button clears its siblings in the same
        /// group. For example, Port2_4 selects Cal A port 2, Cal B port 4 and pair 2,4. Port3_5 is
        /// handled like Port1_2, and values not listed keep the current checks.
        /// </summary>
        void updatePortSelection(TransmissionPort port)
        {
            switch (port)
            {
                case TransmissionPort.Port1_2:
                case TransmissionPort.Port3_5:
                    calAPort1Sel.Checked = true;
                    calBPort2Sel.Checked = true;
                    this.port12.Checked = true;
                    break;
                case TransmissionPort.Port1_3:
                    calAPort1Sel.Checked = true;
                    calBPort3Sel.Checked = true;
                    this.port13.Checked = true;
                    break;
                case TransmissionPort.Port1_4:
                    calAPort1Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    this.port14.Checked = true;
                    break;
                case TransmissionPort.Port2_3:
                    calAPort2Sel.Checked = true;
                    calBPort3Sel.Checked = true;
                    this.port23.Checked = true;
                    break;
                case TransmissionPort.Port2_4:
                    calAPort2Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    this.port24.Checked = true;
                    break;
                case TransmissionPort.Port3_4:
                    calAPort3Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    this.port34.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Runs the layout steps in order: title, instructions, panel visibility, port selection,
        /// length inputs and labels. It then loads the stored port selection and file paths from
        /// NtwkExtraction. Any exception is logged and swallowed, so a failure skips the remaining
        /// steps instead of closing the dialog.
        /// </summary>
        protected void updateBaseLocalVariables()
        {

            try{
            // Initialize member variables
            updateTitle();
            updateInstruction();
            SetVisibleItems();
            SetPortSelectionVisible();
            SetEstimatedLengthVisibleItems();
            updateEstimatedLenghthString();

            // Setup user interface in order
            updatePortSelection(this.NtwkExtraction.SelectedPort);

            // Setup  default paths and update path strings
            InnerFilePathName = NtwkExtraction.InnerFilePathName;
            OuterFilePathName = NtwkExtraction.OuterFilePathName;
            // Loads stored output paths only when the extraction object holds more than two of
            // them. Type G reads S4P paths and the other types read S2P paths. One, two or four
            // paths are taken, matching how many files the type saves.
            switch (extractionType)
            {
                case NtwkExtractionType.TypeGNtwkExtraction:
                    if (NtwkExtraction.S4PPaths.Count > 2)
                    {
                        PortXFileName = NtwkExtraction.S4PPaths[0];
                        PortYFileName = NtwkExtraction.S4PPaths[1];
                    }
                    break;
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeBNtwkExtraction:
                    if (NtwkExtraction.S2PPaths.Count > 2)
                    {
                        PortXFileName = NtwkExtraction.S2PPaths[0];
                    }
                    break;
                case NtwkExtractionType.TypeCNtwkExtraction:
                case NtwkExtractionType.TypeDNtwkExtraction:
                    if (NtwkExtraction.S2PPaths.Count > 2)
                    {
                        PortXFileName = NtwkExtraction.S2PPaths[0];
                        PortYFileName = NtwkExtraction.S2PPaths[1];
                    }
                    break;
                case NtwkExtractionType.TypeENtwkExtraction:
                case NtwkExtractionType.TypeFNtwkExtraction:
                    if (NtwkExtraction.S2PPaths.Count > 2)
                    {
                        PortXFileName = NtwkExtraction.S2PPaths[0];
                        PortYFileName = NtwkExtraction.S2PPaths[1];
                        PortWFileName = NtwkExtraction.S2PPaths[2];
                        PortZFileName = NtwkExtraction.S2PPaths[3];
                    }
                    break;
            }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionDlg.", exc);
            }
            
        }

        /// <summary>
        /// Called on every visibility change with the new state, but it acts only when the control
        /// is shown. It binds the current application and the active channel's calibrator, returns
        /// to the extract panel, and rebuilds the layout. The calibrator must be set before
        /// updateBaseLocalVariables, because that method reads NtwkExtraction.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {

            if (subscribe)
            {
                // A single space rather than an empty string, so the status strip keeps its height
                // while showing nothing.
                this.toolStripStatusLabel.Text = " ";
                //
                // baseControl and ntwkExtractionControl
                //
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // local
                //
                MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

                // Default at load
                this.extractPanel.Visible = true;
                // Each showing starts on the extract panel, even if the save panel was up when the
                // control was last hidden.
                this.savePanel.Visible = false;

                // Ports 1 and 2 cannot be clicked by the user. Their check state is set in code,
                // by updatePortSelection or by FindandLockCalPort after a Cal B file is chosen.
                this.port1.Enabled = false;
                this.port2.Enabled = false;

                // Update baseControl member variables
                updateBaseLocalVariables();
            }
        }
        #endregion UI support code


        #region Private Methods
        //!!----- These methods are really specific to a given dialog and inheritance
        //  !!----- doesn't solve anything!

        private string GetSaveS2PPathName()
        {
            // Stays null when the user cancels or an error is logged. The caller then stores null
            // as the port path.
            string pathName = null;

            try
            {
                // The inner try logs errors. The outer finally closes the on-screen keyboard every
                // time, including after an exception, because the keyboard is opened before the
                // dialog.
                try
                {
                    if (!Directory.Exists(this.DataPath))
                    {
                        Directory.CreateDirectory(this.DataPath);
                    }

                    OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                    saveDialog.Title = "Save S2P File As";
                    saveDialog.InitialDirectory = this.DataPath;
                    saveDialog.Filter = "(S2P Files)(*.s2p)|*.s2p";
                    saveDialog.FilterIndex = 1;
                    saveDialog.RestoreDirectory = true;

                    // Only OK yields a path. Cancel or closing the dialog leaves pathName null.
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathName = saveDialog.FileName;
                    }
                }
                catch (Exception exc)
                {
                    this.WriteErrorToEventLog("Error in selection s2p file.", exc);
                }
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return pathName;
        }

        /// <summary>
        /// Works the same way as GetSaveS2PPathName but with the S4P title and filter.
        /// GetAppropriatePathName uses it for Type G.
        /// </summary>
        private string GetSaveS4PPathName()
        {
            string pathName = null;

            try
            {
                try
                {
                    if (!Directory.Exists(this.DataPath))
                    {
                        Directory.CreateDirectory(this.DataPath);
                    }

                    OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                    saveDialog.Title = "Save S4P File As";
                    saveDialog.InitialDirectory = this.DataPath;
                    saveDialog.Filter = "(S4P Files)(*.s4p)|*.s4p";
                    saveDialog.FilterIndex = 1;
                    saveDialog.RestoreDirectory = true;

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathName = saveDialog.FileName;
                    }
                }
                catch (Exception exc)
                {
                    this.WriteErrorToEventLog("Error in selection s4p file.", exc);
                }
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return pathName;
        }

        /// <summary>
        /// Opens a .chx channel setup and cal file for Cal A or Cal B. It returns null on cancel or
        /// after a logged error, and unlike the save methods it does not open the on-screen
        /// keyboard.
        /// </summary>
        private string GetPathName()
        {
            string pathName = null;

            try
            {
                if (!Directory.Exists(this.DataPath))
                {
                    Directory.CreateDirectory(this.DataPath);
                }

                // The initial directory is set only while it is still empty. Later browses keep
                // whatever directory the reused dialog already holds.
                if (recallDialog.InitialDirectory == string.Empty)
                {
                    recallDialog.InitialDirectory = this.DataPath;
                }

                recallDialog.Title = "Select File";
                recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                recallDialog.FilterIndex = 1;
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
            }
            catch (Exception exc)
            {
                this.WriteErrorToEventLog("Error in getting cal files.", exc);
            }

            return pathName;
        }
        #endregion Private Methods

        #region UIEvents
        /// <summary>
        /// Both Close buttons, on the extract panel and on the save panel, share this handler.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Labels and shows the right number of port file boxes for the type first, then swaps the
        /// extract panel for the save panel.
        /// </summary>
        void HandleSavePanel()
        {
            updateSavePanelString();
            this.savePanel.Visible = true;
            this.extractPanel.Visible = false;
        }
        /// <summary>
        /// Maps ErrMsg to status text, a colour and, for failures, an error box. SaveFileInProgress
        /// means extraction finished and switches to the save panel, while SaveFileComplete
        /// confirms the save and closes the dialog. At the end the control is re-enabled, because
        /// both perform handlers disable it before calling the extraction object. Statuses not
        /// listed leave the label as it was set before the call.
        /// </summary>
        void UpdateStatusLabel()
        {
            switch (ErrMsg)
            {
                case NtwkExtractionStatus.ExceptionInCalc:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                    break;
                case NtwkExtractionStatus.SaveFileInProgress:
                    this.toolStripStatusLabel.ForeColor = Color.Green;
                    this.toolStripStatusLabel.Text = "Save File In Progress.";
                    HandleSavePanel();
                    break;
                case NtwkExtractionStatus.SaveFileComplete:
                    this.toolStripStatusLabel.ForeColor = Color.Green;
                    this.toolStripStatusLabel.Text = "Save File Completed Successfully.";
                    MessageBox.Show(this, "File(s) saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    break;
                case NtwkExtractionStatus.SaveFileIncomplete:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Not all file saved, missing file name.";
                    break;
                case NtwkExtractionStatus.SaveFileIncompleteBadFilename:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                    break;
                case NtwkExtractionStatus.InvalidNtwkExtractionDllIsNeeded:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case NtwkExtractionStatus.InvalidNtwkExtractionFrequencyMisMatch:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Frequencies does not match.";
                    MessageBox.Show(this, "Frequencies must match for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case NtwkExtractionStatus.InvalidNtwkExtractionIncorrectCalType:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // The port mismatch message depends on the type: a full 4-port cal for E, F and G;
                // the one-port rules for B; and a full 2-, 3- or 4-port cal for all other types.
                case NtwkExtractionStatus.InvalidNtwkExtractionPortMisMatch:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";

                    switch (extractionType)
                    {
                        case NtwkExtractionType.TypeENtwkExtraction:
                        case NtwkExtractionType.TypeFNtwkExtraction:
                        case NtwkExtractionType.TypeGNtwkExtraction:
                            MessageBox.Show(this, "Wrong cal Type, must be full 4 port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case NtwkExtractionType.TypeBNtwkExtraction:
                            MessageBox.Show(this, "Wrong cal Type, calB must be full 1 port cal and calA must be full 1-, 2-,3- or 4- port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(this, "Wrong cal Type, must be full 2-,3- or 4- port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    break;
                case NtwkExtractionStatus.FileDoesNotExist:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File does not exist.";
                    MessageBox.Show(this, "Must have valid cal in file.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case NtwkExtractionStatus.InvalidPortSelection:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid port selection.";
                    MessageBox.Show(this, "Port done in cal does not match selection.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case NtwkExtractionStatus.CalNeeded:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
                    MessageBox.Show(this, "Cal is needed for this extraction Type. Ensure calibration exist and is active.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // This runs after every reported status, including after Close, so the dialog is never
            // left disabled once a call has returned.
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Reads the Cal A and Cal B network port buttons. When none of ports 1 to 3 is checked,
        /// each falls back to Port4. The port 1 estimated length is converted from picoseconds to
        /// seconds; for example, 25.5 ps becomes 2.55e-11 s, and the input maximum of 100000000 ps
        /// becomes 1e-4 s.
        /// </summary>
        NtwkExtractionStatus HandleTypeA()
        {
            PortNumberEnum calAPort = PortNumberEnum.Port1;
            PortNumberEnum calBPort = PortNumberEnum.Port2;

            if (calAPort1Sel.Checked == true)
                calAPort = PortNumberEnum.Port1;
            else if (calAPort2Sel.Checked == true)
                calAPort = PortNumberEnum.Port2;
            else if (calAPort3Sel.Checked == true)
                calAPort = PortNumberEnum.Port3;
            else
                calAPort = PortNumberEnum.Port4;

            if (calBPort1Sel.Checked == true)
                calBPort = PortNumberEnum.Port1;
            else if (calBPort2Sel.Checked == true)
                calBPort = PortNumberEnum.Port2;
            else if (calBPort3Sel.Checked == true)
                calBPort = PortNumberEnum.Port3;
            else
                calBPort = PortNumberEnum.Port4;

            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;
            return MTcalibrator.NtwkExtraction.PerformTypeAExtraction(
                                                innerFilePathName,
                                                outerFilePathName,
                                                calAPort, 
                                                calBPort, 
                                                estimatedLength);
        }

        /// <summary>
        /// Loads both cal files through the Type B setup into cal1 and cal2, then asks the
        /// calibrator which port they share. The setup reads the innerFilePathName and
        /// outerFilePathName fields. error starts at the enum's count member, which means no port
        /// has been reported yet.
        /// </summary>
        bool FindandLockCalPort(string inner,string outer)
        {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal1 = null;
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal2 = null;
            PortNumberEnum error = PortNumberEnum.NumEnumsPortNumberEnum;
            MTcalibrator.NtwkExtraction.PerformInitialExtractionSetup(innerFilePathName, 
                                                                         outerFilePathName,
                                                                         NtwkExtractionType.TypeBNtwkExtraction,
                                                                         ref cal1,
                                                                         ref cal2);
            
            bool  succeesful = MTcalibrator.ValidateSelectedPort(  cal1,
                                                                        cal2,
                                                                       ref error);
            // On success with port 1 or port 2, the matching radio button is checked here, because
            // the user cannot click those buttons. A success reporting another port changes
            // nothing. Any other result shows the one-port message.
            if (succeesful &&  error != PortNumberEnum.NumEnumsPortNumberEnum)
            {
                switch(error)
                {
                    case PortNumberEnum.Port1:
                        this.port1.Checked = true;
                        break;
                    case PortNumberEnum.Port2:
                        this.port2.Checked = true;
                        break;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Cals don't belong to either port 1 or port 2. Please use one port calibrations from ports 1 or 2. Note both cals A & B have to either be port1 only or port 2 only");
            }
            return succeesful;
        }

        /// <summary>
        /// Passes the single test port chosen in the port group, defaulting to Port1 when none is
        /// checked, and the port 1 length converted from ps to s. That length input is hidden and
        /// disabled for Type B, so the value sent is whatever the control already holds.
        /// </summary>
        NtwkExtractionStatus HandleTypeB()
        {
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;
            PortNumberEnum PortSel = PortNumberEnum.Port1;
            if (port1.Checked == true)
                PortSel = PortNumberEnum.Port1;
            else if (port2.Checked == true)
                PortSel = PortNumberEnum.Port2;
            else if (port3.Checked == true)
                PortSel = PortNumberEnum.Port3;
            else if (port4.Checked == true)
                PortSel = PortNumberEnum.Port4;

            return MTcalibrator.NtwkExtraction.PerformTypeBExtraction(
                                                innerFilePathName,
                                                outerFilePathName,
                                                PortSel,
                                                estimatedLength);
        }

        /// <summary>
        /// Maps the checked pair button to a TransmissionPort, testing the pairs in the order 12,
        /// 13, 14, 23, 24 and 34. Port1_2 is the default when none is checked.
        /// </summary>
        NtwkExtractionStatus HandleTypeC()
        {
            TransmissionPort port = TransmissionPort.Port1_2;

            if (this.port12.Checked == true)
                port = TransmissionPort.Port1_2;
            else if (this.port13.Checked == true)
                port = TransmissionPort.Port1_3;
            else if (this.port14.Checked == true)
                port = TransmissionPort.Port1_4;
            else if (this.port23.Checked == true)
                port = TransmissionPort.Port2_3;
            else if (this.port24.Checked == true)
                port = TransmissionPort.Port2_4;
            else if (this.port34.Checked == true)
                port = TransmissionPort.Port3_4;

            return MTcalibrator.NtwkExtraction.PerformTypeCExtraction(
                                                innerFilePathName,
                                                outerFilePathName,
                                                port);
        }

        /// <summary>
        /// Type D works from the active cal, so no file paths are passed. It sends the zero-match
        /// flag, the port 1 length in seconds and the selected pair.
        /// </summary>
        NtwkExtractionStatus HandleTypeD()
        {
            TransmissionPort port = TransmissionPort.Port1_2;

            if (this.port12.Checked == true)
                port = TransmissionPort.Port1_2;
            else if (this.port13.Checked == true)
                port = TransmissionPort.Port1_3;
            else if (this.port14.Checked == true)
                port = TransmissionPort.Port1_4;
            else if (this.port23.Checked == true)
                port = TransmissionPort.Port2_3;
            else if (this.port24.Checked == true)
                port = TransmissionPort.Port2_4;
            else if (this.port34.Checked == true)
                port = TransmissionPort.Port3_4;

            bool zeroMatch = false;

            if (zeroMatchCheckBox.Checked == true)
                zeroMatch = true;

            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;

            return MTcalibrator.NtwkExtraction.PerformTypeDExtraction(
                                                zeroMatch,
                                                estimatedLength, port);
        }

        /// <summary>
        /// Type E passes both cal files and all four lengths. Each length is divided by 1e12 to
        /// turn picoseconds into seconds.
        /// </summary>
        NtwkExtractionStatus HandletypeE()
        {
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;
            double estimatedLength2 = Convert.ToDouble(this.port2EstimatedLengthPE.Value) / 1e+12;

            double estimatedLength3 = Convert.ToDouble(this.port3EstimatedLengthPE.Value) / 1e+12;
            double estimatedLength4 = Convert.ToDouble(this.port4EstimatedLengthPE.Value) / 1e+12;

            return MTcalibrator.NtwkExtraction.PerformTypeEExtraction(
                                                innerFilePathName,
                                                outerFilePathName,
                                                estimatedLength,
                                                estimatedLength2,
                                                estimatedLength3,
                                                estimatedLength4);
        }

        /// <summary>
        /// Type F also works from the active cal. Its two lengths come from the inputs relabelled
        /// for ports 1 and 3 and for ports 2 and 4.
        /// </summary>
        NtwkExtractionStatus HandleTypeF()
        {
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;
            double estimatedLength2 = Convert.ToDouble(this.port2EstimatedLengthPE.Value) / 1e+12;

            bool zeroMatch = false;

            if (zeroMatchCheckBox.Checked == true)
                zeroMatch = true;


            return MTcalibrator.NtwkExtraction.PerformTypeFExtraction(
                                                zeroMatch,
                                                estimatedLength,
                                                estimatedLength2);
        }

        /// <summary>
        /// Maps each DUT path pair to the TransmissionPort of its first path: (1,2)/(3,4) gives
        /// Port1_2, (1,3)/(2,4) gives Port1_3, and (1,4)/(2,3) gives Port1_4. The Port1_3 default
        /// matches the designer's initial choice.
        /// </summary>
        NtwkExtractionStatus HandleTypeG()
        {
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / 1e+12;
            bool zeroMatch = false;

            if (zeroMatchCheckBox.Checked == true)
                zeroMatch = true;

            TransmissionPort port = TransmissionPort.Port1_3;

            if (this.port12_34.Checked == true)
            {
                port = TransmissionPort.Port1_2;
            }
            else if (this.port13_24.Checked == true)
            {
                port = TransmissionPort.Port1_3;
            }
            else if (this.port14_23.Checked == true)
            {
                port = TransmissionPort.Port1_4;
            }
     

            return MTcalibrator.NtwkExtraction.PerformTypeGExtraction(
                                                zeroMatch,
                                                estimatedLength,port);
        }

        /// <summary>
        /// Disables the control and shows a wait message, then runs the handler for the type. The
        /// status it returns is stored in ErrMsg and reported through UpdateStatusLabel, which
        /// re-enables the control. A type missing from the switch leaves the previous ErrMsg to be
        /// reported again.
        /// </summary>
        private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.toolStripStatusLabel.ForeColor = Color.Blue;
                this.toolStripStatusLabel.Text = "Please Wait, Ntwk Extraction calculation in Progress...";
                this.Enabled = false;
                switch (extractionType)
                {
                    case NtwkExtractionType.TypeAPortNtwkExtraction:
                        ErrMsg = HandleTypeA();
                        break;
                    case NtwkExtractionType.TypeBNtwkExtraction:
                        ErrMsg = HandleTypeB();
                        break;
                    case NtwkExtractionType.TypeCNtwkExtraction:
                        ErrMsg = HandleTypeC();
                        break;
                    case NtwkExtractionType.TypeDNtwkExtraction:
                        ErrMsg = HandleTypeD();
                        break;
                    case NtwkExtractionType.TypeENtwkExtraction:
                        ErrMsg = HandletypeE();
                        break;
                    case NtwkExtractionType.TypeFNtwkExtraction:
                        ErrMsg = HandleTypeF();
                        break;
                    case NtwkExtractionType.TypeGNtwkExtraction:
                        ErrMsg = HandleTypeG();
                        break;
                }

                // UpdateStatusLabel touches controls, so it is marshalled to the UI thread if this
                // runs on another thread.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (System.IO.IOException ioe)
            {

                // File errors are shown directly. The control is re-enabled here because
                // UpdateStatusLabel was never reached.
                MessageBox.Show(this, ioe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
            }
            catch (Exception exc)
            {
                // Other exceptions are only logged. Re-enabling the control keeps the dialog
                // usable for another attempt.
                WriteErrorToEventLog(exc);
                this.Enabled = true;
            }
            finally
            {
                // Set on every path, whether the extraction succeeds or fails.
                this.SendCommit = true;
            }
        }



        /// <summary>
        /// Saves the extracted results to the paths chosen on the save panel: one S2P file for A
        /// and B, two for C and D, four for E and F, and two S4P files for G. The returned status
        /// goes through UpdateStatusLabel. That closes the dialog on SaveFileComplete and otherwise
        /// leaves the save panel up with an error message.
        /// </summary>
        private void performSaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.ForeColor = Color.Blue;
                string sMessage = "Please wait, saving s2p file...";
                string sMessage4 = "Please wait, saving s4p file...";
                this.Enabled = false;
                switch (extractionType)
                {
                    case NtwkExtractionType.TypeAPortNtwkExtraction:
                    case NtwkExtractionType.TypeBNtwkExtraction:
                        toolStripStatusLabel.Text = sMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFile(PortXFileName);
                        break;
                    case NtwkExtractionType.TypeCNtwkExtraction:
                    case NtwkExtractionType.TypeDNtwkExtraction:
                        toolStripStatusLabel.Text = sMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFiles(
                                                    PortXFileName,
                                                    PortYFileName);
                        break;
                    case NtwkExtractionType.TypeENtwkExtraction:
                    case NtwkExtractionType.TypeFNtwkExtraction:
                        toolStripStatusLabel.Text = sMessage;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFiles(
                                                    PortXFileName,
                                                    PortYFileName,
                                                    PortWFileName,
                                                    PortZFileName);
                        break;
                    case NtwkExtractionType.TypeGNtwkExtraction:
                        toolStripStatusLabel.Text = sMessage4;
                        ErrMsg = MTcalibrator.NtwkExtraction.SaveS4PFiles(
                                                    PortXFileName,
                                                    PortYFileName);
                        break;
                }

                if (InvokeRequired)
                    Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (Exception exc)
            {
                // Unlike the extraction handler, a failed save is both logged and shown to the
                // user, and the control is re-enabled so paths can be chosen again.
                WriteErrorToEventLog(exc);
                this.Enabled = true;
                MessageBox.Show(this, exc.Message, "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Set after every save attempt, matching the extraction handler.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Uses the S4P save dialog for Type G and the S2P dialog for every other listed type. A
        /// type outside the switch returns an empty string without opening any dialog.
        /// </summary>
        private string GetAppropriatePathName()
        {
            string pathName = "";
            switch(extractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeBNtwkExtraction:
                case NtwkExtractionType.TypeCNtwkExtraction:
                case NtwkExtractionType.TypeDNtwkExtraction:
                case NtwkExtractionType.TypeENtwkExtraction:
                case NtwkExtractionType.TypeFNtwkExtraction:
                    pathName = GetSaveS2PPathName();
                    break;
                case NtwkExtractionType.TypeGNtwkExtraction:
                    pathName = GetSaveS4PPathName();
                    break;
            }
            return pathName;
        }

        /// <summary>
        /// Each port browse button clears the status line and stores the chosen save path in its
        /// port file name. The stored value is null if the dialog was canceled.
        /// </summary>
        private void browsePortXBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            PortXFileName = GetAppropriatePathName();
        }

        private void browsePortYBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            PortYFileName = GetAppropriatePathName();
        }

        private void browsePortWBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            PortWFileName = GetAppropriatePathName();
        }

        private void browsePortZBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            PortZFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Shared by the Cal A browse buttons of both layouts. No validation runs until a Cal B
        /// file is chosen.
        /// </summary>
        private void browseOuterFileBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            OuterFilePathName = GetPathName();
        }

        /// <summary>
        /// Shared by the Cal B browse buttons of both layouts. After storing the path, it validates
        /// the two cals and sets the locked port 1 or port 2 radio button.
        /// </summary>
        private void browseInnerFileBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            InnerFilePathName = GetPathName();
            this.FindandLockCalPort(OuterFilePathName, InnerFilePathName);
        }

        /// <summary>
        /// Shows as many file boxes as the save call for the type writes, and labels them to match.
        /// Type G reuses the first two boxes for its S4P files. Labels left unchanged keep their
        /// earlier text.
        /// </summary>
        void updateSavePanelString()
        {
            switch (extractionType)
            {
                case NtwkExtractionType.TypeAPortNtwkExtraction:
                case NtwkExtractionType.TypeBNtwkExtraction:
                    port1Label.Text = "S2P File: ";
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = false;
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    titleLbl.Text = "Save S2P data";
                    break;
                case NtwkExtractionType.TypeCNtwkExtraction:
                case NtwkExtractionType.TypeDNtwkExtraction:
                    port1Label.Text = "First port S2P: ";
                    port2FileLabel.Text = "Second port S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";

                    titleLbl.Text = "Save S2P files to the following selected files.";
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    break;
                case NtwkExtractionType.TypeENtwkExtraction:
                case NtwkExtractionType.TypeFNtwkExtraction:
                    port1Label.Text = "Port 1 S2P: ";
                    port2FileLabel.Text = "Port 2 S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";
                    titleLbl.Text = "Save S2P files to the following selected files.";
                    port4S2pFileGrpBox.Visible = true;
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = true;
                    break;
                case NtwkExtractionType.TypeGNtwkExtraction:
                    port1Label.Text = "First port S4P: ";
                    port2FileLabel.Text = "Second port S4P: ";
                    titleLbl.Text = "Save S4P files to the following selected files.";
                    port4S2pFileGrpBox.Visible = false;
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = false;
                    break;
            }
        }
        #endregion UIEvents

        #endregion Method
    }
}
