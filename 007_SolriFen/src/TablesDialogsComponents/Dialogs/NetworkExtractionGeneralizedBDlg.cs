/*
 * Collects the settings for a generalized type B network extraction on the active channel's RF
 * calibrator. It lets the user measure one to three flex standards, or a classical open and short
 * pair, at a chosen port, then runs the extraction and reports the status it returns. When the
 * dialog becomes visible with channels present, SubscribeEvents binds to the calibrator's
 * GeneralizedBSetup, loads its stored values into the controls and hooks the measurement events;
 * hiding the dialog unhooks them. Changing the port, the standard count or the classical
 * open/short mode clears the setup's measurements, and the Perform button is enabled only when the
 * setup reports enough measurements. UpdateMT writes the control values back into the setup before
 * extraction and on close, and UpdateStatusLabel turns each returned status into status text and
 * message boxes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;
using SolriFen.Globals;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.Utilities;
using System.Text;
using AC_MiddleTierPublic.PostProcessing;
#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    ///     Dialog for the generalized type B network extraction (two-tier calibration with flex standards).
    /// </summary>
    public class NetworkExtractionGeneralizedBDlg : BaseDialogControl
    {
        #region Fields
       
        /// <summary>
        /// Static, so every instance of this dialog shares the last folder chosen in the save
        /// dialog and uses it as the initial directory; GetSaveS2PPathName resets it to DataPath
        /// when it is null or the folder no longer exists.
        /// </summary>
        private static String lastDirectory = null;
        private  string innerFilePathName = "";
        private  string outerFilePathName = "";
        /// <summary>
        /// Backing field for MTcalibrator. SubscribeEvents assigns it from the active channel, so
        /// NtwkExtraction and GeneralizedBSetup can only be reached after the dialog has been shown
        /// with channels present; before that they would dereference null.
        /// </summary>
        private IRFCalibrator calibrator = null;
        private readonly OpenFileDialog recallDialog;
        private readonly SaveFileDialog saveDialog;
        /// <summary>
        /// Number of standards in use, offered as 1 to 3 by standardNumSelectionList. The
        /// StandardNum setter compares against this value, so it starts at 1 to match the first
        /// list entry.
        /// </summary>
        private uint standardNum = 1;
        /// <summary>
        /// Port passed to every Measure call; the PortSelection setter clears measurements whenever
        /// this value changes.
        /// </summary>
        private MTEnum.PortNumberEnum portSelection = MTEnum.PortNumberEnum.Port_1;
        /// <summary>
        /// Last status returned by a measurement or extraction call, read by UpdateStatusLabel
        /// through ErrMsg and tested directly after measure calls.
        /// </summary>
        private MTEnum.NtwkExtractionStatus errMsg;
        /// <summary>
        /// Current .s2p save path shown in File1LocationTextBox. UpdateFilePaths copies it from the
        /// setup, the browse button replaces it, and UpdateMTFilePaths writes it back.
        /// </summary>
        private string s2pfilePathLocation = string.Empty;
        /// <summary>
        /// Maps each port value to its display text. SortedList keeps its keys ordered, so a combo
        /// box index is also the position in Keys, and GetSelectedPort and the selection handlers
        /// rely on this.
        /// </summary>
        private readonly SortedList<MTEnum.PortNumberEnum, string> portSelectionList;
        /// <summary>
        /// Standard counts offered in the count combo box, indexed the same way as the port list.
        /// </summary>
        private readonly SortedList<uint, string> standardNumSelectionList;
        /// <summary>
        /// Pairs each setup key with the standard editor control for it, so entries from
        /// GeneralizedBSetup.StandardCollection can be matched to their UI by key in both
        /// directions.
        /// </summary>
        private readonly IDictionary < MTEnum.GeneralizedBStandardNumKey, GeneralizedBStandards > Standards;
        /// <summary>
        /// Defaults to OnePortCalFlex and is replaced through SetExtractionType.
        /// </summary>
        private MTEnum.NtwkExtractionType extractionType = MTEnum.NtwkExtractionType.OnePortCalFlex;
        /// <summary>
        /// Backing field for IsClassicalOSModel. When true, the open/short panel takes the place of
        /// the generic standards panel.
        /// </summary>
        private bool isClassicalOSModel = false;
        /// <summary>
        /// Arms the overwrite question. It is set when paths are loaded from the setup and cleared
        /// after browsing or after the user agrees to replace, so the question only appears for a
        /// path kept unchanged from the setup.
        /// </summary>
        private bool issueFileWarning = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Controls

        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Panel contentPanel;
        private Panel savePanel;
        private Panel extractPanel;
        private Button closeBtn;
        private Button performNtwkExtractionBtn;
        private Panel bodyPanel;
        private Panel fileSelectionPanel;
        private Panel zeroMatchPanel;
        private Label label1;
        private CheckBox zeroMatchCheckBox;
        private Panel standardPanel;
        private Panel EstimatedLengthPanel;
        private Label EstimatedDelayLO;
        private NumericUpDown EstimatedDelayPE;
        private GeneralizedBStandards GeneralizedBStandards1;
        private GeneralizedBStandards GeneralizedBStandards2;
        private GeneralizedBStandards GeneralizedBStandards3;
        private Panel PortSelPanel;
        private Label PortSelectionLO;
        protected ComboBox PortSelectionComboBox;
        private Panel StandardNumPanel;
        private Label StandardNumLO;
        protected ComboBox NumberOfStandardsComboBox;
        private Panel PicturePanel;
        private PictureBox PictureBox;
        private RichTextBox instrTxtBox;
        private Label msgLabel;
        private CheckBox UseClassicalOSCheckBox;
        private Panel ClassicalOSPanel;
        private Label classicalOSMsg;
        private Panel panel2;
        private PictureBox ClassicalOSPictureBox;
        private CheckBox ClassicalShortMeasureCheckBox;
        private Button MeasureClassicalShortBtn;
        private CheckBox ClassicalOpenMeasureCheckBox;
        private Button MeasureClassicalOpenBtn;
        private GroupBox File1LocationGroupBox;
        private TextBox File1LocationTextBox;
        private Button File1LocationBrowseButton;
        private Label File1SNPLabel;
        private CheckBox QuickExtractCheckBox;
        private Label QuickExtractNote;

        #endregion
        
        #region Constructors

        /// <summary>
        /// This is the default constructor.
        /// </summary>
        public NetworkExtractionGeneralizedBDlg()
        {
            // InitializeComponent must run first because the Standards map below stores the three
            // standard controls it creates; if it ran later, the map would hold nulls.
            InitializeComponent();
            recallDialog = new OpenFileDialog();
            saveDialog = new SaveFileDialog();
            // Only ports 1 and 2 are offered at construction; UpdatePortSelectionComboBox adds
            // ports 3 and 4 when the external ports test set is on.
            portSelectionList = new SortedList<MTEnum.PortNumberEnum, string>();
            portSelectionList.Add(MTEnum.PortNumberEnum.Port_1, "Port 1");
            portSelectionList.Add(MTEnum.PortNumberEnum.Port_2, "Port 2");
            standardNumSelectionList = new SortedList<uint, string>();
            standardNumSelectionList.Add(1, "1");
            standardNumSelectionList.Add(2, "2");
            standardNumSelectionList.Add(3, "3");
            // Key 1 maps to control 1, key 2 to control 2 and key 3 to control 3. The classical
            // mode relies on this by treating key 1 as Open and key 2 as Short.
            Standards = new Dictionary<MTEnum.GeneralizedBStandardNumKey, GeneralizedBStandards>();
            Standards.Add(MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey1, GeneralizedBStandards1);
            Standards.Add(MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey2, GeneralizedBStandards2);
            Standards.Add(MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey3, GeneralizedBStandards3);
        }

        #endregion

        #region Properties and Selection Helpers

        /// <summary>
        /// Reads and writes the check box directly. Setting it raises
        /// QuickExtractCheckBox_CheckedChanged, which enables or disables the file location group.
        /// </summary>
        private bool UseQuickExtract
        {
            get
            {
                return QuickExtractCheckBox.Checked;
            }
            set
            {
                QuickExtractCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// The value lives in a field, but the setter also syncs the check box and reconfigures the
        /// panels and standards.
        /// </summary>
        private bool IsClassicalOSModel
        {
            get
            {
                return isClassicalOSModel;
            }
            set
            {
                // The field is stored before the check box changes, so the re-entrant call from
                // UseClassicalOSCheckBox_CheckedChanged already sees the new value.
                isClassicalOSModel = value;
                // When the box state actually changes, its CheckedChanged handler sets this
                // property again. The inner call finds the box already matching and raises no
                // further event, so CheckUseClassicalOSModelDependencies runs twice in that case
                // and once otherwise.
                UseClassicalOSCheckBox.Checked = value;
                CheckUseClassicalOSModelDependencies(value);
            }
        }

        /// <summary>
        /// In classical mode, forces two standards, with standard 1 as Open and standard 2 as
        /// Short, hides the generic standards panel and locks the count selector. In both modes, it
        /// discards all measurements and measured marks, then re-evaluates the Perform button.
        /// </summary>
        private void CheckUseClassicalOSModelDependencies(bool value)
        {
            if (value)
            {
                ClassicalOSPanel.Visible = true;
                standardPanel.Visible = false;
                // Goes through the StandardNum setter, which clears measurements when the count
                // was not already 2 and shows only the first two standard controls.
                StandardNum = 2;
                StandardNumPanel.Enabled = false;
                // Setting the index raises numberOfStandardsComboBox_SelectedIndexChanged, which
                // assigns 2 again. That value is unchanged, so only the visibility refresh
                // repeats.
                NumberOfStandardsComboBox.SelectedIndex = standardNumSelectionList.IndexOfKey(StandardNum);
                Standards[MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey1].StandardSelection = MTEnum.GeneralizedBStandardType.Open;
                Standards[MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey2].StandardSelection = MTEnum.GeneralizedBStandardType.Short;
            }
            else
            {
                ClassicalOSPanel.Visible = false;
                standardPanel.Visible = true;
                StandardNumPanel.Enabled = true;
            }
            // Runs even when the mode did not change, so each pass here throws away earlier
            // measurements.
            GeneralizedBSetup.ClearMeasurements();
            UpdateDataMeasuredCheckBox();
            CheckIfCanEnablePerfom();
        }

        /// <summary>
        /// Displays seconds as picoseconds; for example, 2.5e-11 s is shown as 25.
        /// </summary>
        private void UpdateEstimatedDelayLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1e12);
        }

        /// <summary>
        /// Uses the control's picosecond value as the delay in seconds, so 25 ps gives 2.5e-11 s.
        /// Zero passes through as 0.
        /// </summary>
        private double EstimatedDelayInSeconds
        {
            get
            {
                return Convert.ToDouble(EstimatedDelayPE.Value) / 1e12;
            }
            set
            {
                // The setter can be reached from another thread, so the control update is
                // marshalled onto the UI thread when needed.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(() => UpdateEstimatedDelayLengthText(EstimatedDelayPE, value)));
                else
                    UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
            }
        }

        /// <summary>
        /// Acts only on a real change. It clears the setup's measurements before storing the new
        /// port, so data measured at the old port does not count toward the new one.
        /// </summary>
        private MTEnum.PortNumberEnum PortSelection
        {
            get
            {
                return portSelection;
            }
            set
            {
                if (value != portSelection)
                {
                    GeneralizedBSetup.ClearMeasurements();
                    portSelection = value;
                    UpdateDataMeasuredCheckBox();
                    CheckIfCanEnablePerfom();
                }
            }
        }

        /// <summary>
        /// Only clears the check marks shown in the UI; callers clear the setup's measured data
        /// separately.
        /// </summary>
        private void UpdateDataMeasuredCheckBox()
        {
            foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, GeneralizedBStandards> keyAndGenBStandardGUI in Standards)
            {
                Standards[keyAndGenBStandardGUI.Key].DataMeasuredCheckBox = false;
            }
            ClassicalOpenMeasureCheckBox.Checked = false;
            ClassicalShortMeasureCheckBox.Checked = false;
        }

        /// <summary>
        /// Getter returns the stored count; the setter keeps the visible standard controls in step
        /// with it.
        /// </summary>
        private uint StandardNum
        {
            get
            {
                return standardNum;
            }
            set
            {
                // Measurements are cleared only when the count actually changes; re-selecting the
                // same count keeps them.
                if (value != standardNum)
                {
                    GeneralizedBSetup.ClearMeasurements();
                    standardNum = value;
                    UpdateDataMeasuredCheckBox();
                    CheckIfCanEnablePerfom();
                }

                // This block runs on every set, even when the value did not change. For example, 2
                // shows controls 1 and 2 and hides 3; any value above 3 acts like 3, and 0 acts
                // like 1.
                if (standardNum > 2)
                {
                    GeneralizedBStandards1.Visible = true;
                    GeneralizedBStandards2.Visible = true;
                    GeneralizedBStandards3.Visible = true;
                }
                else if (standardNum > 1)
                {
                    GeneralizedBStandards1.Visible = true;
                    GeneralizedBStandards2.Visible = true;
                    GeneralizedBStandards3.Visible = false;
                }
                else
                {
                    GeneralizedBStandards1.Visible = true;
                    GeneralizedBStandards2.Visible = false;
                    GeneralizedBStandards3.Visible = false;
                }
            }
        }

        /// <summary>
        /// A BindingSource over the SortedList exposes KeyValuePair items, which is why the display
        /// member is "Value" and the value member is "Key".
        /// </summary>
        private void BindSourceforPortSelection()
        {
            PortSelectionComboBox.DataSource = new BindingSource(portSelectionList, string.Empty);
            PortSelectionComboBox.DisplayMember = "Value";
            PortSelectionComboBox.ValueMember = "Key";
        }

        private void UpdatePortSelectionComboBox()
        {
            // The Port_3 check stops the extra ports from being added again each time the dialog
            // is shown, since SortedList.Add throws on a duplicate key.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn && !portSelectionList.ContainsKey(MTEnum.PortNumberEnum.Port_3))
            {
                portSelectionList.Add(MTEnum.PortNumberEnum.Port_3, "Port 3");
                portSelectionList.Add(MTEnum.PortNumberEnum.Port_4, "Port 4");
            }
            // Rebinding replaces the designer's fixed item list with the current contents of
            // portSelectionList.
            BindSourceforPortSelection();
            // Selects the port stored in the setup. This raises
            // PortSelectionComboBox_SelectedIndexChanged, which clears measurements through
            // PortSelection if that port differs from the current one.
            PortSelectionComboBox.SelectedIndex = portSelectionList.IndexOfKey(GeneralizedBSetup.SelectedPort);
        }

        /// <summary>
        /// Same pattern as the port list: bind the count list and select the count stored in the
        /// setup. The selection change reaches StandardNum, which sets control visibility.
        /// </summary>
        private void UpdateNumberOfStandardComboBox()
        {
            NumberOfStandardsComboBox.DataSource = new BindingSource(standardNumSelectionList, string.Empty);
            NumberOfStandardsComboBox.DisplayMember = "Value";
            NumberOfStandardsComboBox.ValueMember = "Key";
            NumberOfStandardsComboBox.SelectedIndex = standardNumSelectionList.IndexOfKey(GeneralizedBSetup.NumberOfStandardsUse);
        }

        /// <summary>
        /// Turns the combo box index into a port by position in the sorted key list.
        /// </summary>
        private MTEnum.PortNumberEnum GetSelectedPort()
        {
            return portSelectionList.Keys[PortSelectionComboBox.SelectedIndex];
        }

        private void PortSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goes through the PortSelection setter, so choosing a different port clears
            // measurements and updates the Perform button.
            PortSelection = portSelectionList.Keys[PortSelectionComboBox.SelectedIndex];
            Invalidate();
        }

        private void numberOfStandardsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goes through the StandardNum setter. For example, index 2 gives key 3, and all three
            // standard controls become visible.
            StandardNum = standardNumSelectionList.Keys[NumberOfStandardsComboBox.SelectedIndex];
            Invalidate();
        }

        private MTEnum.NtwkExtractionType ExtractionType
        {
            get
            {
                return extractionType;
            }
            set
            {
                extractionType = value;
            }
        }

        /// <summary>
        /// Status shared between the action handlers and UpdateStatusLabel.
        /// </summary>
        private MTEnum.NtwkExtractionStatus ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        #endregion

        /// <summary>
        /// Subscribes on show and unsubscribes on hide. Nothing happens while Channels is null, so
        /// a dialog shown without channels never binds to a calibrator.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Set only in SubscribeEvents from the active channel's RF calibrator.
        /// </summary>
        private IRFCalibrator MTcalibrator{ get { return calibrator; } set { calibrator = value; } }
        /// <summary>
        /// Each access walks the chain from the calibrator again; there is no cached copy.
        /// </summary>
        private INetworkExtraction NtwkExtraction { get { return MTcalibrator.NtwkExtraction; } }
        /// <summary>
        /// The setup object that all measurement state, stored settings and extraction input pass
        /// through.
        /// </summary>
        private IGeneralizedBNetworkExtractionSetup GeneralizedBSetup { get { return NtwkExtraction.GeneralizedBSetup; } }

        /// <summary>
        /// Sets the SetExtractionType type for this dialog.
        /// </summary>
        /// <param name="type"></param>
        internal void SetExtractionType(MTEnum.NtwkExtractionType type)
        {
            // Only stores the type.
            ExtractionType = type;
        }

      

        # region Instruction GUI Helper Methods

        #region Type B Instruction
        StringBuilder GetTypeBGeneralizedInstruction()
        {
            StringBuilder typeBInstruction = new StringBuilder("");
            typeBInstruction.AppendLine("For this particular form of network extraction (two-tier calibration with flex standards or generalized type B), it is assumed that a calibration (at least full-one-port) at plane 'a' exists and is turned on.\u00A0 One or more standards will then be connected at plane 'b'.\u00A0 One to three standards can be selected and accuracy generally increases with more standards if those standards are well-known (offset lengths known, etc.).");
            typeBInstruction.AppendLine();
            typeBInstruction.AppendLine("Instructions:");
            typeBInstruction.AppendLine("1) Make sure the appropriate calibration is active (full 1 port cal (at least)).");
            typeBInstruction.AppendLine("2) Select the port being used and the desired number of standards or select Use Classical Open-Short.");
            typeBInstruction.AppendLine("3) Enter an estimate of the network's electrical delay.\u00A0 This is only used to help with root selection and need not be extremely accurate.\u00A0 Entering 0 will activate the automatic length estimator.");
            typeBInstruction.AppendLine("4) Define the standards being used (offset length, etc.).");
            typeBInstruction.AppendLine("5) Enter the file names and path where the output .s2p files will be stored.  The Quick Extract option can be used instead:  a time-stamped file will be saved to a predetermined hard disk location and the de-embedding engine will automatically load those files.  Remember to keep track of available disk space.");
            typeBInstruction.AppendLine("6) Connect each standard sequentially and click the appropriate 'Measure' button when ready.\u00A0 When the sweep is complete, a check will appear in the box.");
            typeBInstruction.AppendLine("7) When all desired standards have been measured, click on 'Perform Network Extraction'. If successful, a confirmation dialog will appear.");
            typeBInstruction.AppendLine("8) If Quick Extract was not selected, after the .s2p files have been saved, go to Measurement/Edit Embed/De-embed/Edit Network configuration panel to recall the .s2p files and configure the network.");
            return typeBInstruction;
        }

        #endregion

        /// <summary>
        /// Overwrites the designer title each time the setup is loaded.
        /// </summary>
        private void updateTitle()
        {
            string title = "Network Extraction [Extract one 2-port network(Type B - Flex Standards)]";
            Text = title;
        }


        /// <summary>
        /// Always shows the file selection panel and hides the zero-match panel, so the zero-match
        /// controls stay hidden in this dialog.
        /// </summary>
        private void SetVisibleItems()
        {
            fileSelectionPanel.Visible = true;
            zeroMatchPanel.Visible = false;
        }

        /// <summary>
        /// Replaces the designer's resource text with the generated instructions.
        /// </summary>
        private void updateInstruction()
        {
            // Clear out any existing messages.
            instrTxtBox.Clear();
            StringBuilder typeBInstruction = GetTypeBGeneralizedInstruction();
            instrTxtBox.AppendText(typeBInstruction.ToString());
        }

        private void CheckIfCanEnablePerfom()
        {
            // The setup decides whether enough standards have been measured for the current count,
            // for example two when classical open/short is in use.
            performNtwkExtractionBtn.Enabled = GeneralizedBSetup.IsNeededMeasurementMade(StandardNum);
        }

        /// <summary>
        ///     The fields that are contained on the UI are updated from local members for
        ///     NtwkExtractionType B
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            // Order matters. Standard editors are filled first; the combo boxes then select the
            // stored port and count, which may clear measurements; classical mode, if stored,
            // forces two standards as Open/Short. An exception in any step skips the rest and is
            // only logged.
            try
            {
                // Each setup standard is matched to its UI control by key. A key with no control
                // would throw KeyNotFoundException, which the catch below logs.
                foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> stdAndKeys in GeneralizedBSetup.StandardCollection)
                {
                    Standards[stdAndKeys.Key].Init(stdAndKeys.Value);
                }
                CheckIfCanEnablePerfom();
                UpdatePortSelectionComboBox();
                UpdateNumberOfStandardComboBox();
                // Written through the property so the seconds value is shown in picoseconds on the
                // UI thread.
                EstimatedDelayInSeconds = GeneralizedBSetup.EstimatedDelay;
                // Runs after the count combo box is set, so classical mode can override the count
                // with 2.
                IsClassicalOSModel = GeneralizedBSetup.IsClassicalOSModel;
                updateTitle();
                updateInstruction();
                SetVisibleItems();
                // Also arms the overwrite warning for the path loaded from the setup.
                UpdateFilePaths();
                // Set last; its CheckedChanged handler enables or disables the file location group
                // to match.
                UseQuickExtract = GeneralizedBSetup.QuickExtract;
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionGeneralizedBDlg.", err);
            }
        }

        private void UpdateFileTextBox(TextBox txtBox, string value)
        {
            txtBox.Text = value;
        }


        /// <summary>
        /// Arms the overwrite question, then shows the setup's stored path. If that path is null,
        /// string.Copy throws ArgumentNullException, which is logged, and the text box keeps its
        /// previous text.
        /// </summary>
        private void UpdateFilePaths()
        {
            try
            {
                SetPortFileNameWarnings(true);
                s2pfilePathLocation = string.Copy(GeneralizedBSetup.S2PFilePath);
                UpdateFileTextBox(File1LocationTextBox, s2pfilePathLocation);
            }
            catch (Exception err)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateFilePaths of GenB.", err);
            }
        }

        /// <summary>
        /// Subscribes and Unsubscribes a handlers.
        /// </summary>
        /// <param name="subscribe">True=subscribe, False=unsubscribe</param>
        protected void SubscribeEvents(bool subscribe)
        {
            if(subscribe)
            {
                // Clears any status left from an earlier session.
                toolStripStatusLabel.Text = " ";
                
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // Must come before UpdateBaseLocalVariables, which reaches GeneralizedBSetup
                // through this calibrator.
                MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                extractPanel.Visible = true;
                savePanel.Visible = false;
                // Each standard editor gets the same data folder as DataPath.
                GeneralizedBStandards1.DataPath = SystemControl.SystemPath.DefaultData + "\\Data"; ;
                GeneralizedBStandards2.DataPath = SystemControl.SystemPath.DefaultData + "\\Data"; ;
                GeneralizedBStandards3.DataPath = SystemControl.SystemPath.DefaultData + "\\Data"; ;
                UpdateBaseLocalVariables();
                // Completion of a standard's measurement is reported through this event and
                // handled in HandleMeasurementStatusEvent.
                GeneralizedBSetup.MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>>(GeneralizedBSetup_MeasurementStatusEvent);
                // Measure clicks and type changes from all three editors go to shared handlers
                // that tell the standards apart by the key in the event args.
                foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, GeneralizedBStandards> keyAndGenBStandardGUI in Standards)
                {
                    Standards[keyAndGenBStandardGUI.Key].MeasureButtonClicked += NetworkExtractionGeneralizedBDlg_MeasureButtonClicked;
                    Standards[keyAndGenBStandardGUI.Key].StandardSelectionChanged += NetworkExtractionGeneralizedBDlg_StandardSelectionChanged;
                }
            }
            else
            {

                // Removing a newly built delegate still works because delegates compare equal when
                // they have the same target and method.
                GeneralizedBSetup.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>>(GeneralizedBSetup_MeasurementStatusEvent);
                  foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, GeneralizedBStandards> keyAndGenBStandardGUI in Standards)
                {
                    Standards[keyAndGenBStandardGUI.Key].MeasureButtonClicked -= NetworkExtractionGeneralizedBDlg_MeasureButtonClicked;
                    Standards[keyAndGenBStandardGUI.Key].StandardSelectionChanged -= NetworkExtractionGeneralizedBDlg_StandardSelectionChanged;
                }
             }

        }

        /// <summary>
        /// Changing a standard's type makes only that standard's measurement stale, so only its
        /// flag is cleared before the Perform button is re-checked.
        /// </summary>
        private void NetworkExtractionGeneralizedBDlg_StandardSelectionChanged(object sender, GeneralizedBEventArgs e)
        {
            try
            {
                GeneralizedBSetup.ClearMeasureFlag(e.Key);
                CheckIfCanEnablePerfom();
            }
            catch(Exception err)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in NetworkExtractionGeneralizedBDlg_MeasureButtonClicked.", err);
            }
        }

        private void NetworkExtractionGeneralizedBDlg_MeasureButtonClicked(object sender, GeneralizedBEventArgs e)
        {
            try
            {
                // Measures the clicked standard at the stored port; the returned status drives
                // both the label and whether the dialog locks.
                ErrMsg = GeneralizedBSetup.Measure(e.Key, portSelection);
                // UpdateStatusLabel ends by enabling the dialog, so the TakingMeasurement lock
                // below must come after it.
                if (InvokeRequired) Invoke(new MethodInvoker(UpdateStatusLabel));
                else UpdateStatusLabel();

                // The dialog stays disabled until HandleMeasurementStatusEvent re-enables it when
                // the measurement finishes.
                if (errMsg == MTEnum.NtwkExtractionStatus.TakingMeasurement)
                        Enabled = false;
            }
            catch (Exception err)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in NetworkExtractionGeneralizedBDlg_MeasureButtonClicked.", err);
            }
            finally
            {
                // Set whether the call succeeded or threw.
                SendCommit = true;
            }
        }
        /// <summary>
        /// The setup may raise this event off the UI thread, so handling is marshalled with Invoke
        /// when required.
        /// </summary>
        private void GeneralizedBSetup_MeasurementStatusEvent(object sender, ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey> e)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(() => HandleMeasurementStatusEvent(e.ParamValue)));
                else
                    HandleMeasurementStatusEvent(e.ParamValue);
            }
            catch (Exception err)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in GeneralizedBSetup_MeasurementStatusEvent.", err);
            }
        }

        /// <summary>
        /// Unlocks the dialog and marks the finished standard. In classical mode, key 1 is the Open
        /// and key 2 the Short, matching CheckUseClassicalOSModelDependencies, so their own check
        /// boxes are ticked too.
        /// </summary>
        private void HandleMeasurementStatusEvent(MTEnum.GeneralizedBStandardNumKey key)
        {
            Enabled = true;
            toolStripStatusLabel.Text = " ";
            Standards[key].DataMeasuredCheckBox = true;
            if(IsClassicalOSModel)
            {
                if (key == MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey1)
                {
                    ClassicalOpenMeasureCheckBox.Checked = true;
                }
                else if(key == MTEnum.GeneralizedBStandardNumKey.GeneralizedBKey2)
                {
                    ClassicalShortMeasureCheckBox.Checked = true;
                }
            }
            CheckIfCanEnablePerfom();
        }

       
        
        private string OuterFilePathName{ get { return outerFilePathName; } set { outerFilePathName = value; } }
        private string InnerFilePathName{ get { return innerFilePathName; } set { innerFilePathName = value; } }
        
        /// <summary>
        /// The default data folder plus "\Data". It is used as the save dialog fallback and in the
        /// disk space message.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        /// <summary>
        /// Returns the chosen .s2p path, or null when the user cancels or an error is logged.
        /// </summary>
        private string GetSaveS2PPathName()
        {
            string fileName = null;
            try
            {
              
                //if directory doesn't exist create it 
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                //retrive the last live used and store it as current
                if (NetworkExtractionGeneralizedBDlg.lastDirectory == null || !System.IO.Directory.Exists(NetworkExtractionGeneralizedBDlg.lastDirectory))
                {
                    // Falls back to the data folder when no earlier folder exists, for example on
                    // the first use or after that folder is deleted.
                    NetworkExtractionGeneralizedBDlg.lastDirectory = this.DataPath;
                }
                
                
                // Shows the on-screen keyboard for typing a name; the finally block closes it on
                // every path.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                // Displays a Save File Dialog.
                saveDialog.Title = "Save S2P File As";
                saveDialog.InitialDirectory = NetworkExtractionGeneralizedBDlg.lastDirectory;
                saveDialog.Filter = ("(S2P Files)(*.s2p)|*.s2p");
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // Any name already containing ".s2p" is kept as entered. For example,
                    // "fixture" becomes "fixture.s2p", while "fixture.s2p" is left unchanged.
                    if(!saveDialog.FileName.Contains(".s2p"))
                    {
                        saveDialog.FileName = saveDialog.FileName + ".s2p";
                    }
                    fileName = saveDialog.FileName;
                    
                    // Updates the shared static folder by reference so the next save dialog starts
                    // where this one ended.
                    Globals.HelperClass.SetLastDirectoryPath(saveDialog.FileName, ref lastDirectory);
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Error in selection s2p file.", err);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return fileName;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Stores the current settings in the setup before its measurements are cleared, so the
            // settings remain but no measured data does.
            UpdateMT();
            GeneralizedBSetup.ClearMeasurements();
            Close();
        }
        
        /// <summary>
        /// helper to update errors messages for GUI.
        /// </summary>
        private void UpdateStatusLabel()
        {
            // Statuses not listed here leave the label unchanged. Every path ends by enabling the
            // dialog, so callers that need it locked must disable it after this call.
            switch (ErrMsg)
            {
                case MTEnum.NtwkExtractionStatus.TakingMeasurement:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                    toolStripStatusLabel.Text = "Please Wait, Measurement in Progress...";
                    break;

                case MTEnum.NtwkExtractionStatus.StandardsNotMade:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Not all needed measurements taken.";
                    MessageBox.Show(this, "Not all needed measurements have been taken.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.StdParamsTheSame:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Same standards should not have same parameters.";
                    MessageBox.Show(this,
                                        "Same standards should not have the same parameters.  Please choose a different standard type or change parameters.", 
                                        "Fail.", 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);
                    break;

                    
                case MTEnum.NtwkExtractionStatus.Exception:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                    break;

                // Extraction finished and the file was saved: report success, then either hand off
                // to Quick Extract or close.
                case MTEnum.NtwkExtractionStatus.SavingAndDone:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                    toolStripStatusLabel.Text = "Save File In Progress.";
                    MessageBox.Show(this, "GenB Network Extraction Completed. File saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    toolStripStatusLabel.Text = "GenB Network Extraction Completed.";
                    
                    if(UseQuickExtract)
                    {
                             // Asks whether to go on when a network may already be configured in
                             // the embedding/de-embedding setup.
                             DialogResult decision = HelperClassEmbedDeembed.CheckIfNetworkExistsAlready(Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding);
                            if(decision == DialogResult.Yes)
                            {
                                // Opens the Quick Extract dialog modally, then clears the
                                // measurements and closes this one.
                                decision = DialogCollections["QuickExtractDlg"].ShowDialog();
                                GeneralizedBSetup.ClearMeasurements();
                                Close();
                            }
                            else
                            {
                                // Unticking Quick Extract also re-enables the file location group
                                // through its CheckedChanged handler.
                                UseQuickExtract = false;
                                toolStripStatusLabel.Text = "Quick Extract aborted.";
                            }
                    }
                    else
                    {
                        Close();
                    }
                    break;
                case MTEnum.NtwkExtractionStatus.SaveFileSuccess:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                    toolStripStatusLabel.Text = "Save File Completed Successfully.";
                    MessageBox.Show(this, "File(s) saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    break;
                case MTEnum.NtwkExtractionStatus.SaveFilePathNameMissing:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Not all file saved, missing file name.";
                    break;
                case MTEnum.NtwkExtractionStatus.EmptyFile:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                    break;
                case MTEnum.NtwkExtractionStatus.ChxIsInvalid:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.FileFrequencyListDoNotMatch:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Frequencies does not match.";
                    MessageBox.Show(this, "The current frequency range and the frequency range of a .s1p file are incompatible.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.ChxDoNotMatch:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Both .chx files must have the same cal type.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.WrongCalType:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, the existing cal must be a full-term cal (1 port, 2 port…)." , "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                
                case MTEnum.NtwkExtractionStatus.FileNotExist:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "File does not exist.";
                    MessageBox.Show(this, "The .chx file does not have a valid cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.InvalidPortSelection:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid port selection.";
                    MessageBox.Show(this, "The port selection does not match the ports available in the cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.FileBForTypeANotAccepted:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
                    MessageBox.Show(this, "An active cal is needed for this extraction type. Ensure that an appropriate calibration exists and is active.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.InvalidPulseMode:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid pulse mode in file(s).";
                    MessageBox.Show(this, "Cal in file is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.S1PPathNameIsNull:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Invalid S1P File paths.";
                    MessageBox.Show(this, "One or more file paths for S1P is missing or is invalid.  Please ensure file is at path indicated.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NtwkExtractionStatus.Opt21IsRequired:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Option 21 is needed for this extraction type.";
                    MessageBox.Show(this, "Option 21 is needed for this extraction type.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
               
                case MTEnum.NtwkExtractionStatus.SingularityIsNeededInChx:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "Setup for load will cause a singularity.";
                    MessageBox.Show(this, "Setup for load will cause a singularity. Please modify current setup.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                
                case MTEnum.NtwkExtractionStatus.NotEnoughFreeSpace:
                    toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    toolStripStatusLabel.Text = "There is not enough space";
                    // Points the user at the GENB folder under DataPath.
                    string message = "There is not enough space available on the disk to save s2p files. \r\nPlease free space in "+DataPath+"\\GENB directory.";
                    MessageBox.Show(this, message, "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            Enabled = true;
            Invalidate();
        }

       

        /// <summary>
        /// Copies one UI standard's parameters into the matching setup standard. LoadModel is cast
        /// to IGeneralizedBStandardModel to reach its OffsetLength.
        /// </summary>
        private void UpdateMTStandardsInfo(IGeneralizedBStandards mtStndards, GeneralizedBStandards setup)
        {
            mtStndards.LoadModel.Inductance = setup.LoadInductanceInHenry;
            ((IGeneralizedBStandardModel)mtStndards.LoadModel).OffsetLength = setup.LoadOffsetLengthInMeter;
            mtStndards.LoadModel.Resistance = setup.LoadResistanceInOhm;
            mtStndards.OpenModel.OffsetLength = setup.OpenOffsetLengthInMeter;
            mtStndards.OpenModel.LossModel.LineLoss = setup.OpenLineLoss;
            mtStndards.OpenModel.LossModel.RefFrequency = setup.OpenRefFreq;
            mtStndards.ShortModel.OffsetLength = setup.ShortOffsetLengthInMeter;
            mtStndards.ShortModel.LossModel.LineLoss = setup.ShortLineLoss;
            mtStndards.ShortModel.LossModel.RefFrequency = setup.ShortRefFreq;
            mtStndards.S1PModel.FilePathName = setup.S1PFilePath;
            mtStndards.TypeSelected = setup.StandardSelection;
        }


        /// <summary>
        /// The setup must be updated from the controls first, or the extraction would use the
        /// values stored when the dialog was loaded.
        /// </summary>
        private MTEnum.NtwkExtractionStatus HandleTypeB()
        {
            UpdateMT();
            return MTcalibrator.NtwkExtraction.PerformTypeBGeneralizedExtraction();
        }

        private void UpdateMT()
        {
             // Pushes every control value into the setup; the standards are copied by key from the
             // UI editors.
             GeneralizedBSetup.NumberOfStandardsUse = StandardNum;
             GeneralizedBSetup.SelectedPort = PortSelection;
             GeneralizedBSetup.EstimatedDelay = EstimatedDelayInSeconds;
             // Only keys present in the setup's collection are written.
             foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyAndStandards in  GeneralizedBSetup.StandardCollection)
             {
                 UpdateMTStandardsInfo(keyAndStandards.Value, Standards[keyAndStandards.Key]);
             }
            // Written after the standards, which classical mode has already set to Open and Short.
            GeneralizedBSetup.IsClassicalOSModel = IsClassicalOSModel;
            UpdateMTFilePaths();
            GeneralizedBSetup.QuickExtract = UseQuickExtract;
        }

        private void UpdateMTFilePaths()
        {
            // A null, empty or whitespace path is stored as an empty string; for example, "   "
            // becomes "".
            string fileName = s2pfilePathLocation;
            if(string.IsNullOrEmpty(fileName) || string.IsNullOrWhiteSpace(fileName))
            {
                fileName = string.Empty;
            }
            GeneralizedBSetup.S2PFilePath = string.Copy(fileName);
        }

        
        private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // File checks apply only without Quick Extract, which saves to a fixed location.
                if(!UseQuickExtract)
                {
                    // An invalid save path stops the extraction before anything runs.
                    if (CheckIfFileInvalidWarningNeeded())
                    {
                        DialogResult decision = DialogResult.None;
                        decision = MessageBox.Show(this, "File path is invalid. Please enter a valid pathName.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A valid path that was loaded from the setup and not re-browsed asks before
                    // overwriting; No cancels the extraction.
                    if (CheckIfFileNamesWarningNeeded())
                    {
                        DialogResult decision = DialogResult.None;
                        decision = MessageBox.Show(this, "File path already exists. Do you want to replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (decision == DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            // After the user agrees, the question is not asked again for this
                            // path.
                            SetPortFileNameWarnings(false);
                        }
                    }
                }

                toolStripStatusLabel.ForeColor = Color.Blue;
                toolStripStatusLabel.Text = "Please Wait, Ntwk Extraction calculation in Progress...";
                // Locks the dialog during the calculation; UpdateStatusLabel enables it again.
                Enabled = false;
                ErrMsg = HandleTypeB();

                if (InvokeRequired) Invoke(new MethodInvoker(UpdateStatusLabel)); else UpdateStatusLabel();
            }
            catch(System.IO.IOException ioex)
            {
                Enabled = true;
                MessageBox.Show(this, ioex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                Enabled = true;
                WriteErrorToEventLog(err);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Always uses the save dialog.
        /// </summary>
        private string GetAppropriatePathName()
        {
            string pathName = GetSaveS2PPathName();
            return pathName;
        }
        #endregion

        #region HandleTypeC_OSCheckBox

        private void UseClassicalOSCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Goes through IsClassicalOSModel, which reconfigures the panels and clears
            // measurements.
            IsClassicalOSModel = UseClassicalOSCheckBox.Checked;
        }
        #endregion

        /// <summary>
        /// Measures the classical Open at the stored port. It locks the dialog the same way as the
        /// standard Measure handler, and HandleMeasurementStatusEvent ticks the check box when the
        /// measurement finishes.
        /// </summary>
        private void MeasureClassicalOpenBtn_Click(object sender, EventArgs e)
        {
            try
            {
                
                ErrMsg = GeneralizedBSetup.MeasureClassicalOpen(portSelection);
                if (InvokeRequired) Invoke(new MethodInvoker(UpdateStatusLabel)); else UpdateStatusLabel();

                if (errMsg == MTEnum.NtwkExtractionStatus.TakingMeasurement)
                    Enabled = false;
            }
            catch (Exception err)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in MeasureClassicalOpenBtn_Click of NetworkExtractionDlgGeneralizedB.", err);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same as the Open handler, for the classical Short.
        /// </summary>
        private void MeasureClassicalShortBtn_Click(object sender, EventArgs e)
        {
            try
            {
                
                ErrMsg = GeneralizedBSetup.MeasureClassicalShort(portSelection);
                if (InvokeRequired) Invoke(new MethodInvoker(UpdateStatusLabel)); else UpdateStatusLabel();

                if (errMsg == MTEnum.NtwkExtractionStatus.TakingMeasurement)
                    Enabled = false;
            }
            catch (Exception err)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in MeasureClassicalShortBtn_Click of NetworkExtractionDlgGeneralizedB.", err);
            }
            finally
            {
                SendCommit = true;
            }
        }


        /// <summary>
        /// With Quick Extract the save path is not used, so the location group is disabled.
        /// </summary>
        private void HandleQuickExtractDependencies()
        {
            if (UseQuickExtract)
            {
                File1LocationGroupBox.Enabled = false;
            }
            else
            {
                File1LocationGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// True when the current save path fails the middle tier's validity check.
        /// </summary>
        bool CheckIfFileInvalidWarningNeeded()
        {
            
            bool state = false;
            if (!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(s2pfilePathLocation))
                state = true;
            return state;
            
        }

        /// <summary>
        /// Wraps the comparison below.
        /// </summary>
        bool CheckIfFileNamesWarningNeeded()
        {
            bool state = false;
            if (CheckIfWarningNeededWithFileInput())
                    state =true;

            return state;
        }

        /// <summary>
        /// True only when the path is valid, the warning is armed and the path equals the one
        /// stored in the setup, meaning the user kept the loaded path without browsing. A null
        /// setup path is replaced by " " before comparing.
        /// </summary>
        bool CheckIfWarningNeededWithFileInput()
        {
            bool state = false;
                        
            if (AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(s2pfilePathLocation))
            {
                string filePathFromGenb = " "; 
                if(GeneralizedBSetup.S2PFilePath != null)
                {
                    filePathFromGenb = string.Copy(GeneralizedBSetup.S2PFilePath);
                }
                if (issueFileWarning && filePathFromGenb.Equals(s2pfilePathLocation))
                    state = true;
            }
            
            return state;
        }

        /// <summary>
        /// Arms or disarms the overwrite question used by CheckIfWarningNeededWithFileInput.
        /// </summary>
        private void SetPortFileNameWarnings(bool val)
        {
            issueFileWarning = val;
        }
        

        #region Generic File Location Handlers
       
        /// <summary>
        /// Keeps the field and the text box in step. A null value leaves the field null and the
        /// text box empty.
        /// </summary>
        string File1Location
        {
            get
            {
                return s2pfilePathLocation;
            }
            set
            {
                s2pfilePathLocation = value;
                File1LocationTextBox.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Only updates the enabled state of the file location group.
        /// </summary>
        private void QuickExtractCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            HandleQuickExtractDependencies();
        }

        private void File1LocationBrowseButton_Click(object sender, EventArgs e)
        {
            // Clear the status text
            toolStripStatusLabel.Text = " ";
            // A cancelled save dialog returns null, which clears the path. UpdateMTFilePaths later
            // stores it as an empty string, and extraction without Quick Extract then fails the
            // validity check.
            File1Location = GetAppropriatePathName();
            // A path chosen by browsing is not asked about again.
            issueFileWarning = false;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkExtractionGeneralizedBDlg));
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.contentPanel = new Panel();
            this.extractPanel = new Panel();
            this.QuickExtractCheckBox = new CheckBox();
            this.QuickExtractNote = new Label();
            this.File1LocationGroupBox = new GroupBox();
            this.File1LocationTextBox = new TextBox();
            this.File1LocationBrowseButton = new Button();
            this.File1SNPLabel = new Label();
            this.UseClassicalOSCheckBox = new CheckBox();
            this.StandardNumPanel = new Panel();
            this.StandardNumLO = new Label();
            this.NumberOfStandardsComboBox = new ComboBox();
            this.PortSelPanel = new Panel();
            this.PortSelectionLO = new Label();
            this.PortSelectionComboBox = new ComboBox();
            this.EstimatedLengthPanel = new Panel();
            this.EstimatedDelayLO = new Label();
            this.EstimatedDelayPE = new NumericUpDown();
            this.closeBtn = new Button();
            this.performNtwkExtractionBtn = new Button();
            this.bodyPanel = new Panel();
            this.fileSelectionPanel = new Panel();
            this.standardPanel = new Panel();
            this.msgLabel = new Label();
            this.PicturePanel = new Panel();
            this.PictureBox = new PictureBox();
            this.GeneralizedBStandards3 = new GeneralizedBStandards();
            this.GeneralizedBStandards2 = new GeneralizedBStandards();
            this.GeneralizedBStandards1 = new GeneralizedBStandards();
            this.ClassicalOSPanel = new Panel();
            this.ClassicalShortMeasureCheckBox = new CheckBox();
            this.MeasureClassicalShortBtn = new Button();
            this.ClassicalOpenMeasureCheckBox = new CheckBox();
            this.MeasureClassicalOpenBtn = new Button();
            this.classicalOSMsg = new Label();
            this.panel2 = new Panel();
            this.ClassicalOSPictureBox = new PictureBox();
            this.zeroMatchPanel = new Panel();
            this.label1 = new Label();
            this.zeroMatchCheckBox = new CheckBox();
            this.instrTxtBox = new RichTextBox();
            this.savePanel = new Panel();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.File1LocationGroupBox.SuspendLayout();
            this.StandardNumPanel.SuspendLayout();
            this.PortSelPanel.SuspendLayout();
            this.EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.fileSelectionPanel.SuspendLayout();
            this.standardPanel.SuspendLayout();
            this.PicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            this.ClassicalOSPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassicalOSPictureBox)).BeginInit();
            this.zeroMatchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Size = new Size(754, 715);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new Size(754, 715);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size(754, 740);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new Point(0, 689);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(750, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Controls.Add(this.savePanel);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new Size(750, 689);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.QuickExtractCheckBox);
            this.extractPanel.Controls.Add(this.QuickExtractNote);
            this.extractPanel.Controls.Add(this.File1LocationGroupBox);
            this.extractPanel.Controls.Add(this.UseClassicalOSCheckBox);
            this.extractPanel.Controls.Add(this.StandardNumPanel);
            this.extractPanel.Controls.Add(this.PortSelPanel);
            this.extractPanel.Controls.Add(this.EstimatedLengthPanel);
            this.extractPanel.Controls.Add(this.closeBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Dock = DockStyle.Fill;
            this.extractPanel.Location = new Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new Size(750, 689);
            this.extractPanel.TabIndex = 16;
            // 
            // QuickExtractCheckBox
            // 
            this.QuickExtractCheckBox.AutoSize = true;
            this.QuickExtractCheckBox.Location = new Point(295, 626);
            this.QuickExtractCheckBox.Name = "QuickExtractCheckBox";
            this.QuickExtractCheckBox.Size = new Size(90, 17);
            this.QuickExtractCheckBox.TabIndex = 36;
            this.QuickExtractCheckBox.Text = "Quick Extract";
            this.QuickExtractCheckBox.UseVisualStyleBackColor = true;
            this.QuickExtractCheckBox.CheckedChanged += new EventHandler(this.QuickExtractCheckBox_CheckedChanged);
            // 
            // QuickExtractNote
            // 
            this.QuickExtractNote.AutoSize = true;
            this.QuickExtractNote.ForeColor = Color.Blue;
            this.QuickExtractNote.Location = new Point(285, 643);
            this.QuickExtractNote.Name = "QuickExtractNote";
            this.QuickExtractNote.Size = new Size(164, 39);
            this.QuickExtractNote.TabIndex = 54;
            this.QuickExtractNote.Text = "(Saves .s2p file to fixed location\r\n and loads de-embedding engine)\r\n\r\n";
            // 
            // File1LocationGroupBox
            // 
            this.File1LocationGroupBox.Controls.Add(this.File1LocationTextBox);
            this.File1LocationGroupBox.Controls.Add(this.File1LocationBrowseButton);
            this.File1LocationGroupBox.Controls.Add(this.File1SNPLabel);
            this.File1LocationGroupBox.Location = new Point(206, 162);
            this.File1LocationGroupBox.Name = "File1LocationGroupBox";
            this.File1LocationGroupBox.Size = new Size(534, 42);
            this.File1LocationGroupBox.TabIndex = 35;
            this.File1LocationGroupBox.TabStop = false;
            this.File1LocationGroupBox.Text = "Save location for fixture data file(s)";
            // 
            // File1LocationTextBox
            // 
            this.File1LocationTextBox.Enabled = false;
            this.File1LocationTextBox.ImeMode = ImeMode.Off;
            this.File1LocationTextBox.Location = new Point(68, 14);
            this.File1LocationTextBox.Name = "File1LocationTextBox";
            this.File1LocationTextBox.ReadOnly = true;
            this.File1LocationTextBox.Size = new Size(367, 20);
            this.File1LocationTextBox.TabIndex = 12;
            this.File1LocationTextBox.Text = "Select file";
            // 
            // File1LocationBrowseButton
            // 
            this.File1LocationBrowseButton.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.File1LocationBrowseButton.Location = new Point(441, 11);
            this.File1LocationBrowseButton.Name = "File1LocationBrowseButton";
            this.File1LocationBrowseButton.Size = new Size(87, 25);
            this.File1LocationBrowseButton.TabIndex = 13;
            this.File1LocationBrowseButton.Text = "Browse";
            this.File1LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File1LocationBrowseButton.Click += new EventHandler(this.File1LocationBrowseButton_Click);
            // 
            // File1SNPLabel
            // 
            this.File1SNPLabel.AutoSize = true;
            this.File1SNPLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.File1SNPLabel.Location = new Point(6, 17);
            this.File1SNPLabel.Name = "File1SNPLabel";
            this.File1SNPLabel.Size = new Size(52, 13);
            this.File1SNPLabel.TabIndex = 7;
            this.File1SNPLabel.Text = "File Path:";
            // 
            // UseClassicalOSCheckBox
            // 
            this.UseClassicalOSCheckBox.AutoSize = true;
            this.UseClassicalOSCheckBox.Location = new Point(206, 215);
            this.UseClassicalOSCheckBox.Name = "UseClassicalOSCheckBox";
            this.UseClassicalOSCheckBox.Size = new Size(146, 17);
            this.UseClassicalOSCheckBox.TabIndex = 34;
            this.UseClassicalOSCheckBox.Text = "Use Classical Open-Short";
            this.UseClassicalOSCheckBox.UseVisualStyleBackColor = true;
            this.UseClassicalOSCheckBox.CheckedChanged += new EventHandler(this.UseClassicalOSCheckBox_CheckedChanged);
            // 
            // StandardNumPanel
            // 
            this.StandardNumPanel.Controls.Add(this.StandardNumLO);
            this.StandardNumPanel.Controls.Add(this.NumberOfStandardsComboBox);
            this.StandardNumPanel.Location = new Point(21, 215);
            this.StandardNumPanel.Name = "StandardNumPanel";
            this.StandardNumPanel.Size = new Size(163, 26);
            this.StandardNumPanel.TabIndex = 33;
            // 
            // StandardNumLO
            // 
            this.StandardNumLO.AutoSize = true;
            this.StandardNumLO.Location = new Point(3, 6);
            this.StandardNumLO.Name = "StandardNumLO";
            this.StandardNumLO.Size = new Size(80, 13);
            this.StandardNumLO.TabIndex = 17;
            this.StandardNumLO.Text = "# of Standards:";
            // 
            // NumberOfStandardsComboBox
            // 
            this.NumberOfStandardsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.NumberOfStandardsComboBox.FormattingEnabled = true;
            this.NumberOfStandardsComboBox.ItemHeight = 13;
            this.NumberOfStandardsComboBox.Items.AddRange(new object[] {
            "Port 1",
            "Port 2",
            "Port 3",
            "Port 4"});
            this.NumberOfStandardsComboBox.Location = new Point(83, 2);
            this.NumberOfStandardsComboBox.MaxDropDownItems = 4;
            this.NumberOfStandardsComboBox.Name = "NumberOfStandardsComboBox";
            this.NumberOfStandardsComboBox.Size = new Size(73, 21);
            this.NumberOfStandardsComboBox.TabIndex = 16;
            this.NumberOfStandardsComboBox.SelectedIndexChanged += new EventHandler(this.numberOfStandardsComboBox_SelectedIndexChanged);
            // 
            // PortSelPanel
            // 
            this.PortSelPanel.Controls.Add(this.PortSelectionLO);
            this.PortSelPanel.Controls.Add(this.PortSelectionComboBox);
            this.PortSelPanel.Location = new Point(21, 172);
            this.PortSelPanel.Name = "PortSelPanel";
            this.PortSelPanel.Size = new Size(163, 26);
            this.PortSelPanel.TabIndex = 8;
            // 
            // PortSelectionLO
            // 
            this.PortSelectionLO.AutoSize = true;
            this.PortSelectionLO.Location = new Point(3, 6);
            this.PortSelectionLO.Name = "PortSelectionLO";
            this.PortSelectionLO.Size = new Size(73, 13);
            this.PortSelectionLO.TabIndex = 17;
            this.PortSelectionLO.Text = "Port Selection";
            // 
            // PortSelectionComboBox
            // 
            this.PortSelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PortSelectionComboBox.FormattingEnabled = true;
            this.PortSelectionComboBox.ItemHeight = 13;
            this.PortSelectionComboBox.Items.AddRange(new object[] {
            "Port 1",
            "Port 2",
            "Port 3",
            "Port 4"});
            this.PortSelectionComboBox.Location = new Point(83, 2);
            this.PortSelectionComboBox.MaxDropDownItems = 4;
            this.PortSelectionComboBox.Name = "PortSelectionComboBox";
            this.PortSelectionComboBox.Size = new Size(73, 21);
            this.PortSelectionComboBox.TabIndex = 16;
            this.PortSelectionComboBox.SelectedIndexChanged += new EventHandler(this.PortSelectionComboBox_SelectedIndexChanged);
            // 
            // EstimatedLengthPanel
            // 
            this.EstimatedLengthPanel.Controls.Add(this.EstimatedDelayLO);
            this.EstimatedLengthPanel.Controls.Add(this.EstimatedDelayPE);
            this.EstimatedLengthPanel.Location = new Point(378, 211);
            this.EstimatedLengthPanel.Name = "EstimatedLengthPanel";
            this.EstimatedLengthPanel.Size = new Size(121, 42);
            this.EstimatedLengthPanel.TabIndex = 32;
            // 
            // EstimatedDelayLO
            // 
            this.EstimatedDelayLO.AutoSize = true;
            this.EstimatedDelayLO.Location = new Point(0, 3);
            this.EstimatedDelayLO.Name = "EstimatedDelayLO";
            this.EstimatedDelayLO.Size = new Size(103, 13);
            this.EstimatedDelayLO.TabIndex = 41;
            this.EstimatedDelayLO.Text = "Estimated Delay (ps)";
            // 
            // EstimatedDelayPE
            // 
            this.EstimatedDelayPE.DecimalPlaces = 4;
            this.EstimatedDelayPE.Location = new Point(3, 19);
            this.EstimatedDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.EstimatedDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.EstimatedDelayPE.Name = "EstimatedDelayPE";
            this.EstimatedDelayPE.Size = new Size(102, 20);
            this.EstimatedDelayPE.TabIndex = 40;
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new Point(601, 624);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(87, 50);
            this.closeBtn.TabIndex = 16;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new Point(466, 624);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new Size(99, 50);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Network Extraction";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.fileSelectionPanel);
            this.bodyPanel.Controls.Add(this.zeroMatchPanel);
            this.bodyPanel.Location = new Point(7, 253);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new Size(730, 365);
            this.bodyPanel.TabIndex = 27;
            // 
            // fileSelectionPanel
            // 
            this.fileSelectionPanel.Controls.Add(this.standardPanel);
            this.fileSelectionPanel.Controls.Add(this.ClassicalOSPanel);
            this.fileSelectionPanel.Dock = DockStyle.Fill;
            this.fileSelectionPanel.Location = new Point(0, 0);
            this.fileSelectionPanel.Name = "fileSelectionPanel";
            this.fileSelectionPanel.Size = new Size(730, 365);
            this.fileSelectionPanel.TabIndex = 25;
            // 
            // standardPanel
            // 
            this.standardPanel.Controls.Add(this.msgLabel);
            this.standardPanel.Controls.Add(this.PicturePanel);
            this.standardPanel.Controls.Add(this.GeneralizedBStandards3);
            this.standardPanel.Controls.Add(this.GeneralizedBStandards2);
            this.standardPanel.Controls.Add(this.GeneralizedBStandards1);
            this.standardPanel.Location = new Point(0, 0);
            this.standardPanel.Name = "standardPanel";
            this.standardPanel.Size = new Size(730, 362);
            this.standardPanel.TabIndex = 0;
            // 
            // msgLabel
            // 
            this.msgLabel.AutoSize = true;
            this.msgLabel.ForeColor = Color.Blue;
            this.msgLabel.Location = new Point(11, 2);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new Size(294, 13);
            this.msgLabel.TabIndex = 51;
            this.msgLabel.Text = "*Ensure proper device connection before selecting 'Measure'";
            // 
            // PicturePanel
            // 
            this.PicturePanel.Controls.Add(this.PictureBox);
            this.PicturePanel.Location = new Point(380, 19);
            this.PicturePanel.Name = "PicturePanel";
            this.PicturePanel.Size = new Size(312, 143);
            this.PicturePanel.TabIndex = 6;
            // 
            // PictureBox
            // 
            this.PictureBox.Dock = DockStyle.Fill;
            this.PictureBox.Image = SolriFen.Properties.Resources.networkExtractionGeneralizedBImage;
            this.PictureBox.InitialImage = SolriFen.Properties.Resources.ntwkExtractionTypeB;
            this.PictureBox.Location = new Point(0, 0);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.Size = new Size(312, 143);
            this.PictureBox.TabIndex = 0;
            this.PictureBox.TabStop = false;
            // 
            // GeneralizedBStandards3
            // 
            this.GeneralizedBStandards3.DataMeasuredCheckBox = false;
            this.GeneralizedBStandards3.DataPath = null;
            this.GeneralizedBStandards3.LoadInductanceInHenry = 1E-12D;
            this.GeneralizedBStandards3.LoadOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards3.LoadResistanceInOhm = 50D;
            this.GeneralizedBStandards3.Location = new Point(371, 185);
            this.GeneralizedBStandards3.Name = "GeneralizedBStandards3";
            this.GeneralizedBStandards3.OpenLineLoss = 10D;
            this.GeneralizedBStandards3.OpenOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards3.OpenRefFreq = 0D;
            this.GeneralizedBStandards3.S1PFilePath = "Select File";
            this.GeneralizedBStandards3.ShortLineLoss = 0D;
            this.GeneralizedBStandards3.ShortOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards3.ShortRefFreq = 0D;
            this.GeneralizedBStandards3.Size = new Size(335, 165);
            this.GeneralizedBStandards3.StandardNum = 3u;
            this.GeneralizedBStandards3.StandardSelection = MTEnum.GeneralizedBStandardType.Load;
            this.GeneralizedBStandards3.TabIndex = 5;
            // 
            // GeneralizedBStandards2
            // 
            this.GeneralizedBStandards2.DataMeasuredCheckBox = false;
            this.GeneralizedBStandards2.DataPath = null;
            this.GeneralizedBStandards2.LoadInductanceInHenry = 1E-12D;
            this.GeneralizedBStandards2.LoadOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards2.LoadResistanceInOhm = 50D;
            this.GeneralizedBStandards2.Location = new Point(14, 185);
            this.GeneralizedBStandards2.Name = "GeneralizedBStandards2";
            this.GeneralizedBStandards2.OpenLineLoss = 10D;
            this.GeneralizedBStandards2.OpenOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards2.OpenRefFreq = 0D;
            this.GeneralizedBStandards2.S1PFilePath = "Select File";
            this.GeneralizedBStandards2.ShortLineLoss = 0D;
            this.GeneralizedBStandards2.ShortOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards2.ShortRefFreq = 0D;
            this.GeneralizedBStandards2.Size = new Size(335, 165);
            this.GeneralizedBStandards2.StandardNum = 2u;
            this.GeneralizedBStandards2.StandardSelection = MTEnum.GeneralizedBStandardType.Open;
            this.GeneralizedBStandards2.TabIndex = 4;
            // 
            // GeneralizedBStandards1
            // 
            this.GeneralizedBStandards1.DataMeasuredCheckBox = false;
            this.GeneralizedBStandards1.DataPath = null;
            this.GeneralizedBStandards1.LoadInductanceInHenry = 1E-12D;
            this.GeneralizedBStandards1.LoadOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards1.LoadResistanceInOhm = 50D;
            this.GeneralizedBStandards1.Location = new Point(14, 18);
            this.GeneralizedBStandards1.Name = "GeneralizedBStandards1";
            this.GeneralizedBStandards1.OpenLineLoss = 10D;
            this.GeneralizedBStandards1.OpenOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards1.OpenRefFreq = 0D;
            this.GeneralizedBStandards1.S1PFilePath = "Select File";
            this.GeneralizedBStandards1.ShortLineLoss = 0D;
            this.GeneralizedBStandards1.ShortOffsetLengthInMeter = 0D;
            this.GeneralizedBStandards1.ShortRefFreq = 0D;
            this.GeneralizedBStandards1.Size = new Size(335, 165);
            this.GeneralizedBStandards1.StandardNum = 1u;
            this.GeneralizedBStandards1.StandardSelection = MTEnum.GeneralizedBStandardType.Short;
            this.GeneralizedBStandards1.TabIndex = 3;
            // 
            // ClassicalOSPanel
            // 
            this.ClassicalOSPanel.Controls.Add(this.ClassicalShortMeasureCheckBox);
            this.ClassicalOSPanel.Controls.Add(this.MeasureClassicalShortBtn);
            this.ClassicalOSPanel.Controls.Add(this.ClassicalOpenMeasureCheckBox);
            this.ClassicalOSPanel.Controls.Add(this.MeasureClassicalOpenBtn);
            this.ClassicalOSPanel.Controls.Add(this.classicalOSMsg);
            this.ClassicalOSPanel.Controls.Add(this.panel2);
            this.ClassicalOSPanel.Dock = DockStyle.Fill;
            this.ClassicalOSPanel.Location = new Point(0, 0);
            this.ClassicalOSPanel.Name = "ClassicalOSPanel";
            this.ClassicalOSPanel.Size = new Size(730, 365);
            this.ClassicalOSPanel.TabIndex = 35;
            // 
            // ClassicalShortMeasureCheckBox
            // 
            this.ClassicalShortMeasureCheckBox.AutoSize = true;
            this.ClassicalShortMeasureCheckBox.Enabled = false;
            this.ClassicalShortMeasureCheckBox.Location = new Point(189, 61);
            this.ClassicalShortMeasureCheckBox.Name = "ClassicalShortMeasureCheckBox";
            this.ClassicalShortMeasureCheckBox.Size = new Size(15, 14);
            this.ClassicalShortMeasureCheckBox.TabIndex = 55;
            this.ClassicalShortMeasureCheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasureClassicalShortBtn
            // 
            this.MeasureClassicalShortBtn.Location = new Point(182, 42);
            this.MeasureClassicalShortBtn.Name = "MeasureClassicalShortBtn";
            this.MeasureClassicalShortBtn.Size = new Size(128, 51);
            this.MeasureClassicalShortBtn.TabIndex = 54;
            this.MeasureClassicalShortBtn.Text = "Measure Short";
            this.MeasureClassicalShortBtn.UseVisualStyleBackColor = true;
            this.MeasureClassicalShortBtn.Click += new EventHandler(this.MeasureClassicalShortBtn_Click);
            // 
            // ClassicalOpenMeasureCheckBox
            // 
            this.ClassicalOpenMeasureCheckBox.AutoSize = true;
            this.ClassicalOpenMeasureCheckBox.Enabled = false;
            this.ClassicalOpenMeasureCheckBox.Location = new Point(20, 61);
            this.ClassicalOpenMeasureCheckBox.Name = "ClassicalOpenMeasureCheckBox";
            this.ClassicalOpenMeasureCheckBox.Size = new Size(15, 14);
            this.ClassicalOpenMeasureCheckBox.TabIndex = 53;
            this.ClassicalOpenMeasureCheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasureClassicalOpenBtn
            // 
            this.MeasureClassicalOpenBtn.Location = new Point(14, 42);
            this.MeasureClassicalOpenBtn.Name = "MeasureClassicalOpenBtn";
            this.MeasureClassicalOpenBtn.Size = new Size(128, 51);
            this.MeasureClassicalOpenBtn.TabIndex = 52;
            this.MeasureClassicalOpenBtn.Text = "Measure Open ";
            this.MeasureClassicalOpenBtn.UseVisualStyleBackColor = true;
            this.MeasureClassicalOpenBtn.Click += new EventHandler(this.MeasureClassicalOpenBtn_Click);
            // 
            // classicalOSMsg
            // 
            this.classicalOSMsg.AutoSize = true;
            this.classicalOSMsg.ForeColor = Color.Blue;
            this.classicalOSMsg.Location = new Point(11, 105);
            this.classicalOSMsg.Name = "classicalOSMsg";
            this.classicalOSMsg.Size = new Size(294, 13);
            this.classicalOSMsg.TabIndex = 51;
            this.classicalOSMsg.Text = "*Ensure proper device connection before selecting 'Measure'";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ClassicalOSPictureBox);
            this.panel2.Location = new Point(380, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(312, 143);
            this.panel2.TabIndex = 6;
            // 
            // ClassicalOSPictureBox
            // 
            this.ClassicalOSPictureBox.Dock = DockStyle.Fill;
            this.ClassicalOSPictureBox.Image = SolriFen.Properties.Resources.networkExtractionGeneralizedBImage;
            this.ClassicalOSPictureBox.InitialImage = SolriFen.Properties.Resources.ntwkExtractionTypeB;
            this.ClassicalOSPictureBox.Location = new Point(0, 0);
            this.ClassicalOSPictureBox.Name = "ClassicalOSPictureBox";
            this.ClassicalOSPictureBox.Size = new Size(312, 143);
            this.ClassicalOSPictureBox.TabIndex = 0;
            this.ClassicalOSPictureBox.TabStop = false;
            // 
            // zeroMatchPanel
            // 
            this.zeroMatchPanel.Controls.Add(this.label1);
            this.zeroMatchPanel.Controls.Add(this.zeroMatchCheckBox);
            this.zeroMatchPanel.Dock = DockStyle.Fill;
            this.zeroMatchPanel.Location = new Point(0, 0);
            this.zeroMatchPanel.Name = "zeroMatchPanel";
            this.zeroMatchPanel.Size = new Size(730, 365);
            this.zeroMatchPanel.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(354, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Activate the appropriate cal and connect the network.";
            // 
            // zeroMatchCheckBox
            // 
            this.zeroMatchCheckBox.AutoSize = true;
            this.zeroMatchCheckBox.Location = new Point(14, 76);
            this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
            this.zeroMatchCheckBox.Size = new Size(126, 17);
            this.zeroMatchCheckBox.TabIndex = 0;
            this.zeroMatchCheckBox.Text = "Neglect fixture match";
            this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new Point(21, 10);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new Size(716, 150);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // savePanel
            // 
            this.savePanel.Dock = DockStyle.Fill;
            this.savePanel.Location = new Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new Size(750, 689);
            this.savePanel.TabIndex = 17;
            // 
            // NetworkExtractionGeneralizedBDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(754, 740);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Name = "NetworkExtractionGeneralizedBDlg";
            this.ShowIcon = false;
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.extractPanel.ResumeLayout(false);
            this.extractPanel.PerformLayout();
            this.File1LocationGroupBox.ResumeLayout(false);
            this.File1LocationGroupBox.PerformLayout();
            this.StandardNumPanel.ResumeLayout(false);
            this.StandardNumPanel.PerformLayout();
            this.PortSelPanel.ResumeLayout(false);
            this.PortSelPanel.PerformLayout();
            this.EstimatedLengthPanel.ResumeLayout(false);
            this.EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.fileSelectionPanel.ResumeLayout(false);
            this.standardPanel.ResumeLayout(false);
            this.standardPanel.PerformLayout();
            this.PicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            this.ClassicalOSPanel.ResumeLayout(false);
            this.ClassicalOSPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClassicalOSPictureBox)).EndInit();
            this.zeroMatchPanel.ResumeLayout(false);
            this.zeroMatchPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
