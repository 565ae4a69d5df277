/*
 * Builds a WinForms dialog that gathers the settings for a sequential extraction ("peeling") run,
 * copies them into the network-extraction setup of the active channel's calibrator, runs the
 * extraction and reports the returned status. When the dialog becomes visible and Channels is set,
 * SubscribeEvents takes the application and calibrator from the active channel, hooks the setup's
 * ChangeParamStatusEvent and calls UpdateBaseLocalVariables to pull setup values into the
 * controls. Later change events repeat that pull, except while UpdateMT is pushing control values
 * back. UpdateMT runs before closing and before each extraction. The chosen reflection parameter
 * decides whether the single output path is the setup's S2P or S4P path and which defect-model
 * group box is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The dialog keeps one output file path, in snpFilePathsLocation[0]. Its controls are copied
    /// to and from the ISequentialExtractionSetup reached through MTcalibrator. Every member that
    /// touches the setup needs SubscribeEvents(true) to have run first, because the calibrator is
    /// null until then.
    /// </summary>
    public class SequentialExtractionDlg : BaseDialogControl
    {
        private readonly OpenFileDialog recallDialog;
        private readonly SaveFileDialog saveDialog;
        /// <summary>
        /// Last status returned by PerformSequentialExtraction or SaveS2PFile; UpdateStatusLabel
        /// turns it into status text and message boxes.
        /// </summary>
        private NtwkExtractionStatus errMsg;
        /// <summary>
        /// Available reflection parameters, sorted by enum key and mapped to display text. The
        /// combo box is bound to this list, so combo index i always means Keys[i].
        /// </summary>
        private readonly SortedList<SequentialExtractionReflectParameters, string> reflectParameterList;
        private SequentialExtractionDefectStructure defectStructures;
        /// <summary>
        /// File type implied by the current reflection selection; it is changed through LastSnpType
        /// so that a type switch clears the path.
        /// </summary>
        private SnPType snpType;
        /// <summary>
        /// Arms the "file already exists" prompt. UpdateFilePaths sets it to true; browsing for a
        /// new file, or answering Yes to the prompt, sets it to false.
        /// </summary>
        private bool issueFileWarning;
        private SequentialExtractionReflectParameters reflectSelection;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Panel contentPanel;
        private Panel savePanel;
        private Button performSaveBtn;
        private Label port2FileLabel;
        private Label port1Label;
        private TextBox port2FileText;
        private TextBox port1FileText;
        private Button browsePortXBtn;
        private Label titleLbl;
        private GroupBox port2S2pFileGrpBox;
        private GroupBox port1S2pFileGrpBox;
        private Panel s2PFilePanel;
        private Panel extractPanel;
        private Button closeBtn;
        private Button performNtwkExtractionBtn;
        private Button browsePortYBtn;
        private RichTextBox instrTxtBox;
        private Button saveFileCloseBtn;
        private Label EnsureProperConnectionLO;
        private Panel bodyPanel;
        private Panel DefectStructurePanel;
        private GroupBox DefectStructureStandardGroupBox;
        private RadioButton SeriesZSelectionlBtn;
        private RadioButton ShuntYSelectionBtn;
        private GroupBox DefectStructureMixedModeGroupBox;
        private RadioButton CrossBarZSelectionBtn;
        private Panel ReflectInfoPanel;
        private Label ReflectMagnitudeNote;
        private Label ReflectOffsetLengthLabel;
        private NumericUpDown ReflectLengthPE;
        private NumericUpDown ReflectMagnitudePE;
        private Label ReflectMagnitudeLabel;
        private GroupBox SaveFileGroupBox;
        private GroupBox File1LocationGroupBox;
        private TextBox File1LocationTextBox;
        private Button File1LocationBrowseButton;
        private Label File1SNPLabel;
        private Panel EstimatedFixtureDelayPanel;
        private Label DefectLocationNote;
        private Label EstimatedFixtureDelayLO;
        private NumericUpDown EstimatedDelayPE;
        private GroupBox groupBox1;
        protected ComboBox ReflectParmeterSelectionComboBox;
        private GroupBox ReflectSetupGroupBox;
        private CheckBox IncludeReflectStandardCheckBox;
        private Label label1;
        private Label ReflParamErrorNote;
        /// <summary>
        /// Backing field for MTcalibrator; it stays null until SubscribeEvents(true) reads it from
        /// the active channel.
        /// </summary>
        private IRFCalibrator calibrator = null;
        /// <summary>
        /// Setting a type that differs from the current one first resets the path to the " "
        /// placeholder through ClearFile. For example, moving from S11 (S2P) to SDD12 (S4P) empties
        /// File1Location, so an .s2p path is never left in place for an .s4p output.
        /// </summary>
        private SnPType LastSnpType
        {
            get
            {
                return snpType;
            }
            set
            {
                if (value != snpType)
                { 
                    ClearFile();
                }
                snpType = value;
            }
        }
        /// <summary>
        /// A BindingSource over the SortedList yields KeyValuePair items, so the combo shows Value
        /// (the label) and reports Key (the enum). Rebinding replaces the placeholder items the
        /// designer put into the combo.
        /// </summary>
        private void BindSourceforReflectSelection()
        {
            ReflectParmeterSelectionComboBox.DataSource = new BindingSource(reflectParameterList, String.Empty);
            ReflectParmeterSelectionComboBox.DisplayMember = "Value";
            ReflectParmeterSelectionComboBox.ValueMember = "Key";
        }
        /// <summary>
        /// Maps each enum value to its display label. Any value not named in a case, including any
        /// later additions to the enum, falls into default and shows as "SDD(3:4)".
        /// </summary>
        private string GetAppropriateReflString(SequentialExtractionReflectParameters refl)
        {
            string val = " ";
            switch (refl)
            {
                case SequentialExtractionReflectParameters.S11:
                    val = "S11";
                    break;
                case SequentialExtractionReflectParameters.S22:
                    val = "S22";
                    break;
                case SequentialExtractionReflectParameters.S33:
                    val = "S33";
                    break;
                case SequentialExtractionReflectParameters.S44:
                    val = "S44";
                    break;
                case SequentialExtractionReflectParameters.SDD12:
                    val = "SDD(1:2)";
                    break;
                case SequentialExtractionReflectParameters.SDD13:
                    val = "SDD(1:3)";
                    break;
                case SequentialExtractionReflectParameters.SDD14:
                    val = "SDD(1:4)";
                    break;
                case SequentialExtractionReflectParameters.SDD23:
                    val = "SDD(2:3)";
                    break;
                case SequentialExtractionReflectParameters.SDD24:
                    val = "SDD(2:4)";
                    break;
                default:
                    val = "SDD(3:4)";
                    break;
            }
            return val;
        }
        /// <summary>
        /// Rebuilds the combo from the parameters the active cal offers. An empty list disables the
        /// combo and the extraction button and shows the cal-required note.
        /// </summary>
        private void UpdateReflectSelectionComboBox(List<SequentialExtractionReflectParameters> paramList)
        {
            // The prior selection is saved first. Rebinding the combo can move its index and raise
            // SelectedIndexChanged, and that handler overwrites ReflectSelection.
            SequentialExtractionReflectParameters temp = reflectSelection;
            if (paramList.Count > 0)
            {
                ReflectParmeterSelectionComboBox.Enabled = true;
                ReflParamErrorNote.Visible = false;
                performNtwkExtractionBtn.Enabled = true;
            }
            else
            {
                ReflectParmeterSelectionComboBox.Enabled = false;
                ReflParamErrorNote.Visible = true;
                performNtwkExtractionBtn.Enabled = false;
                // This adds to the caller's list. It gives the disabled combo one S11 entry so
                // that it still has an item to show.
                paramList.Add(SequentialExtractionReflectParameters.S11);
            }

            reflectParameterList.Clear();
            for (int i = 0; i < paramList.Count; i++)
            {
                reflectParameterList.Add(paramList[i], GetAppropriateReflString(paramList[i]));
            }
            BindSourceforReflectSelection();
            // Restores the saved selection by its position in the sorted keys. IndexOfKey returns
            // -1 when that key is not in the list.
            ReflectParmeterSelectionComboBox.SelectedIndex = reflectParameterList.IndexOfKey(temp);
        }
        /// <summary>
        /// Relies on the combo items being in the same order as the SortedList keys, which holds as
        /// long as the combo stays bound through BindSourceforReflectSelection.
        /// </summary>
        private SequentialExtractionReflectParameters GetReflectSelection()
        {
            return reflectParameterList.Keys[ReflectParmeterSelectionComboBox.SelectedIndex];     
        }
        /// <summary>
        /// Going through the ReflectSelection setter also swaps the defect-model group box and, on
        /// an S2P/S4P change, clears the file path.
        /// </summary>
        private void ReflectParmeterSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReflectSelection = reflectParameterList.Keys[ReflectParmeterSelectionComboBox.SelectedIndex];
            Invalidate();
        }
        /// <summary>
        /// Keeps the radio buttons in line with the value. Setting Checked raises CheckedChanged,
        /// which calls this setter again, so the "if not already checked" guards end that loop
        /// after one pass. Any value other than SeriesZ checks the ShuntY button.
        /// </summary>
        public SequentialExtractionDefectStructure DefectStructures
        {
            get
            {
                return defectStructures;
            }
            set
            {
                defectStructures = value;
                if (value == SequentialExtractionDefectStructure.SeriesZ)
                {
                    if (!SeriesZSelectionlBtn.Checked)
                    {
                        SeriesZSelectionlBtn.Checked = true;
                    }
                }
                else
                {
                    if (!ShuntYSelectionBtn.Checked)
                    {
                        ShuntYSelectionBtn.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// The getter reads index 0 and throws if the list is empty. The setter adds the first
        /// entry when the list is empty, otherwise it replaces it, and it mirrors the value into
        /// the read-only text box.
        /// </summary>
        private string File1Location
        {
            get
            {
                return snpFilePathsLocation[0];
            }
            set
            {
                if (snpFilePathsLocation.Count == 0)
                {
                    snpFilePathsLocation.Add(value);
                }
                else
                {
                    snpFilePathsLocation[0] = value;
                }
                File1LocationTextBox.Text = value;
            }
        }
        /// <summary>
        /// Converts seconds to picoseconds for display, so 2e-10 s becomes "200". It writes Text
        /// rather than Value, leaving the control to parse and range-check the string.
        /// </summary>
        private void UpdateEstimatedDelayLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1e12);
        }   
        /// <summary>
        /// Converts the picosecond value in the box to seconds: 150 becomes 1.5e-10. The setter
        /// marshals onto the UI thread when it is called from another thread.
        /// </summary>
        private double EstimatedDelayInSeconds
        {
            get
            {
                return Convert.ToDouble(EstimatedDelayPE.Value) / 1e12;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
                    });
                }
                else
                {
                    UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
                }
            }
        }
        private NtwkExtractionStatus ErrMsg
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
        /// <summary>
        /// Only index 0 is ever read or written. The helpers below make sure that entry exists
        /// before it is indexed.
        /// </summary>
        private List<string> snpFilePathsLocation = new List<string>();
        /// <summary>
        /// Static, so every instance of this dialog shares the last folder the save dialogs used.
        /// </summary>
        private static string lastDirectory = null;

        private IContainer components = null;

     
        /// <summary>
        /// snpType is set on the field directly rather than through LastSnpType, so ClearFile does
        /// not run while no path entry exists yet.
        /// </summary>
        public SequentialExtractionDlg()
        {
            InitializeComponent();
            recallDialog = new OpenFileDialog();
            saveDialog = new SaveFileDialog();
            reflectParameterList = new SortedList<SequentialExtractionReflectParameters, string>();
            snpType = SnPType.S2P;
        }
        /// <summary>
        /// Showing the dialog subscribes and reloads; hiding it unsubscribes. Nothing happens until
        /// the base class has Channels set.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            Trace.WriteLine("Sequential Extraction OnVisible clicked."); 
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }
        /// <summary>
        /// Read through MTcalibrator on each access, so it follows whichever calibrator
        /// SubscribeEvents last stored.
        /// </summary>
        private INetworkExtraction NtwkExtraction
        {
            get
            {
                return MTcalibrator.NtwkExtraction;
            }
        }
        /// <summary>
        /// Every setup read and write in this dialog goes through this property.
        /// </summary>
        private ISequentialExtractionSetup SequentialExtraction
        {
            get
            {
                return NtwkExtraction.SequentialExtractionSetup;
            }
        }
        private StringBuilder GetInstruction()
        {
            var infoStr = new StringBuilder("");
            infoStr.AppendLine(
                "Sequential Extraction will construct a .s2p or .s4p file based on a model of an isolated defect (treated as lumped).  This process can be used to " +
                "sequentially de-embed and identify additional defects.");
            infoStr.AppendLine();
            infoStr.AppendLine("Instructions:");
            infoStr.AppendLine("1) Select the reflection parameter to be used in the localization.");
            infoStr.AppendLine("2) Enter an estimated defect location.\u00A0 This is only used to help with root selection and need not be extremely accurate.\u00A0 Entering 0 will activate the automatic length estimator.");
            infoStr.AppendLine("3) Select the Defect Structure (shunt admittance Y, series impedance Z, or in the case of differential parameters, a crossbar impedance).");
            infoStr.AppendLine(
                "4) Select 'Include Reflect Standard' to include the reflect standard to help compensate for loss between the reference plane and the defect of interest.  The location of the reflect standard " +
                "should be entered (enter 0 for auto estimation; the largest response will be assumed to be the reflect standard and, if auto length is also used for the defect, the next larger and closer-in " +
                "response will be assumed to be the defect).  The reflection coefficient of the standard must be entered and is assumed to be real. Uncheck 'Include Reflect Standard' to omit this correction.");
            infoStr.AppendLine(
                "5) When all fields have been entered and proper connection has been made, click on 'Perform Sequential Extraction'.");
            return infoStr;
        }
        private void updateTitle()
        {
            this.Text = "Sequential Extraction [Peeling]";
        }
        /// <summary>
        /// Hides the extraction button.
        /// </summary>
        private void SetVisibleItems()
        {
            performNtwkExtractionBtn.Visible = false;
        }
        private void updateInstruction()
        {
            instrTxtBox.Clear();
            StringBuilder instruct = GetInstruction();
            instrTxtBox.AppendText(instruct.ToString());
        }
        /// <summary>
        /// Writes the value unscaled, for magnitudes.
        /// </summary>
        private static void UpdateNumericUpDownText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val);
        }
        /// <summary>
        /// Scales by 1e3 for display: 0.002 becomes "2". GetAppropriateLength reverses this.
        /// </summary>
        private static void UpdateOffsetLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1e3);
        }
        private static double GetAppropriateLength(NumericUpDown l)
        {
            return Convert.ToDouble(l.Value) / 1e3;
        }
        /// <summary>
        /// Reflect-standard magnitude with no unit scaling. The setter marshals onto the UI thread
        /// when needed.
        /// </summary>
        private double ReflectMagnitude
        {
            get
            {
                return Convert.ToDouble(ReflectMagnitudePE.Value);
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        UpdateNumericUpDownText(ReflectMagnitudePE, value);
                    });
                }
                else
                {
                    UpdateNumericUpDownText(ReflectMagnitudePE, value);
                }
            }
        }
        /// <summary>
        /// Uses the same picosecond/second conversion as EstimatedDelayInSeconds, applied to the
        /// reflect-standard location box.
        /// </summary>
        private double ReflectDefectLocationInSec
        {
            get
            {
                return Convert.ToDouble(ReflectLengthPE.Value) / 1e12;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker) delegate
                    {
                        UpdateEstimatedDelayLengthText(ReflectLengthPE, value);
                    });
                }
                else
                {
                    UpdateEstimatedDelayLengthText(ReflectLengthPE, value);
                }
            }
        }
        /// <summary>
        /// Pull direction: copies the setup's reflect values into the controls.
        /// UpdateMTStandardInfo is the push direction.
        /// </summary>
        private void UpdateStandardInfo()
        {
            UpdateReflectStandardInfo();        
        }
        private void UpdateMTStandardInfo()
        {
            UpdateMTReflectStandardInfo();
        }
        /// <summary>
        /// Each assignment goes through the thread-marshalling setters above, so this can be called
        /// from the change event.
        /// </summary>
        private void UpdateReflectStandardInfo()
        {
            ReflectMagnitude = SequentialExtraction.ReflectSetup.Magnitude;
            ReflectDefectLocationInSec = SequentialExtraction.ReflectSetup.DefectLocationInSec;
        }
        /// <summary>
        /// Reads the controls after parsing, so a value typed past the box's range has already been
        /// clamped by the control.
        /// </summary>
        private void UpdateMTReflectStandardInfo()
        {
            SequentialExtraction.ReflectSetup.Magnitude = ReflectMagnitude;
            SequentialExtraction.ReflectSetup.DefectLocationInSec = ReflectDefectLocationInSec;
        }
        private void UpdateFileTextBox(TextBox txtBox, string value)
        {
            txtBox.Text = value;
        }
        /// <summary>
        /// Reloads the path from the setup. It re-arms the overwrite prompt, resets the list to one
        /// " " entry, then copies the S2P or S4P path that matches the current selection. If the
        /// stored path is null, string.Copy throws, the error is logged, and the " " placeholder
        /// stays.
        /// </summary>
        private void UpdateFilePaths()
        {
            try
            {
                SetPortFileNameWarnings(true);
                CheckAndInitializeFilePaths();

                if (!IsMixedMode(ReflectSelection))
                {
                    snpFilePathsLocation[0] = string.Copy(SequentialExtraction.S2PFilePath);
                }
                else
                {
                    snpFilePathsLocation[0] = string.Copy(SequentialExtraction.S4PFilePath);
                }

                UpdateFileTextBox(File1LocationTextBox, snpFilePathsLocation[0]);
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateFilePaths of SequentialExtractionDlg.", e);
            }
        }
        /// <summary>
        /// Always leaves the list holding exactly one " " entry, so later code can write index 0.
        /// </summary>
        private void CheckAndInitializeFilePaths()
        {
            try
            {
                if (snpFilePathsLocation == null)
                {
                    snpFilePathsLocation = new List<string>();
                }
                else
                {
                    snpFilePathsLocation.Clear();
                }
                snpFilePathsLocation.Add(" ");
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caugth in CheckAndInitializedFilePaths of sequential extraction.",
                    e);
            }
        }
        /// <summary>
        /// Seeds an entry only when the list is null. A list that exists but is empty is left
        /// empty.
        /// </summary>
        private void InitializeFilePaths()
        {
            try
            {
                if (snpFilePathsLocation == null)
                {
                    snpFilePathsLocation = new List<string>();
                    snpFilePathsLocation.Add(" ");
                }
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caugth in InitializedFilePaths of sequential extraction.", e);
            }
        }
        /// <summary>
        /// Pull of all setup values into the controls. ReflectSelection is set before the combo is
        /// rebound, so the rebind restores that selection. It is also set before UpdateFilePaths,
        /// so the ClearFile caused by a type switch runs before the real path is loaded. Any
        /// exception is logged, and the controls may then be only partly updated.
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            try
            {
                Trace.WriteLine("Inside UpdateBaseLocalVariables of SequentialExtractionDlg.");
                updateTitle();
                updateInstruction();
                EstimatedDelayInSeconds =  SequentialExtraction.EstimatedDefectDelayInSec;
                UpdateReflectStandardInfo();

                List<SequentialExtractionReflectParameters> paramList =
                    SequentialExtraction.GetAvailableReflectParametersBasedOnActiveCal();
                // Picks a reflect parameter the active cal actually offers before the combo is
                // filled, since the combo can only restore a key that is in its list.
                UpdateAndValidateUIReflectionSelection(paramList, SequentialExtraction.ReflectSelection);
                IncludeReflectStandard = SequentialExtraction.IncludeReflect;
                DefectStructures = SequentialExtraction.DefectStructureType;
                UpdateReflectSelectionComboBox(paramList);
                // Must come after ReflectSelection is set, because the S2P/S4P choice in
                // UpdateFilePaths reads it.
                UpdateFilePaths();
                UpdateStandardInfo();
                Trace.WriteLine("Completed UpdateBaseLocalVariables of Sequential Extraction.");
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of SequentialExtractionDlg.", e);
            }
        }
        /// <summary>
        /// Keeps the setup's stored selection when the active cal offers it. Otherwise it falls
        /// back to the first available parameter, or to S11 when none are available.
        /// </summary>
        private void UpdateAndValidateUIReflectionSelection(List<SequentialExtractionReflectParameters> reflectList,
            SequentialExtractionReflectParameters param)
        {
            try
            {
                if (reflectList.Contains(param))
                {
                    ReflectSelection = SequentialExtraction.ReflectSelection;
                }
                else
                {
                    if (reflectList.Count > 0)
                    {
                        ReflectSelection = reflectList[0];
                    }
                    else
                    {
                        ReflectSelection = SequentialExtractionReflectParameters.S11;
                    }
                }
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateAndValidateUIReflectionSelection.", e);
            }
        }
        
        /// <summary>
        /// Pushes the single path into the setup's S2P or S4P slot, chosen by the current
        /// selection.
        /// </summary>
        private void UpdateMTFilePaths()
        {
            InitializeFilePaths();
            string val = snpFilePathsLocation[0];
            // The " " placeholder, empty text or null all become an empty string, so the
            // placeholder never reaches the setup.
            if (string.IsNullOrEmpty(val) || string.IsNullOrWhiteSpace(val))
            {
                val = string.Empty;
            }
            if (!IsMixedMode(reflectSelection))
            {
                SequentialExtraction.S2PFilePath = string.Copy(val);
            }
            else
            {
                SequentialExtraction.S4PFilePath = string.Copy(val);
            }
        }
        /// <summary>
        /// Resets the path to the " " placeholder used everywhere for "no file chosen".
        /// </summary>
        private void ClearFile()
        {
            File1Location = " ";
        }
        /// <summary>
        /// Set while UpdateMT writes to the setup, so change events raised by those writes do not
        /// reload the controls partway through. Static, so it is shared across instances.
        /// </summary>
        private static bool updatingMT = false;
        /// <summary>
        /// Push of all control values into the setup. The finally block clears updatingMT even when
        /// a write throws, so later change events are not blocked for good.
        /// </summary>
        private void UpdateMT()
        {
            try
            {
                updatingMT = true;


                SequentialExtraction.EstimatedDefectDelayInSec = EstimatedDelayInSeconds;
                SequentialExtraction.IncludeReflect = IncludeReflectStandard;
                SequentialExtraction.ReflectSelection = ReflectSelection;
                SequentialExtraction.DefectStructureType = DefectStructures;
                UpdateMTStandardInfo();
                UpdateMTFilePaths();
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateMT of SequentialExtractionDlg.", e);
            }
            finally
            {
                updatingMT = false;
            }
        }
   
        /// <summary>
        /// On subscribe it re-reads the application and calibrator, resets the status text and
        /// shows the extract panel rather than the save panel. It hooks the change event before
        /// pulling values. On unsubscribe it detaches only when a calibrator was ever set.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            try
            {
                Trace.WriteLine("SequenctialExtraction Subscribe events clicked.");
                // The application and calibrator are fetched again from the active channel on
                // every subscribe, because the active channel may have changed since the dialog was
                // last shown.
                if (subscribe)
                {
                    CurrentApp = Channels.ActiveChannel.CurrentApplication;
                    MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                    toolStripStatusLabel.Text = " ";
                    extractPanel.Visible = true;
                    savePanel.Visible = false;
                    SequentialExtraction.ChangeParamStatusEvent += SequentialExtraction_ChangeParamStatusEvent;
                    UpdateBaseLocalVariables();
           
                }
                else if (MTcalibrator != null)
                {
                    SequentialExtraction.ChangeParamStatusEvent -= SequentialExtraction_ChangeParamStatusEvent;
                }
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in SubscribeEvents of SequentialExtractionDlg.", e);
            }
        }

        /// <summary>
        /// Reloads the controls when the setup reports a change. It skips changes this dialog makes
        /// itself and marshals onto the UI thread when the event arrives from another thread.
        /// </summary>
        private void SequentialExtraction_ChangeParamStatusEvent(object sender, EventArgs e)
        {
            if (!updatingMT)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        UpdateBaseLocalVariables();
                    });
                }
                else
                {
                    UpdateBaseLocalVariables();
                }
            }
        }

        private IRFCalibrator MTcalibrator
        {
            get
            {
                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        }
        /// <summary>
        /// Shared by both Close buttons. Edits are pushed to the setup even when no extraction was
        /// run.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            UpdateMT();
            Close();
        }
        /// <summary>
        /// Maps ErrMsg to status text, colour and, for most failures, an error box. Both success
        /// statuses show a confirmation and close the dialog. A status that has no case leaves the
        /// "please wait" text in place. In every handled path the dialog is re-enabled afterwards,
        /// undoing the disable done before the run.
        /// </summary>
        private void UpdateStatusLabel()
        {
            try
            {
                switch (ErrMsg)
                {
                    case NtwkExtractionStatus.EXCEPTION_IN_CALC:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                        break;
                    case NtwkExtractionStatus.NORMAL_AND_SAVE_IN_PROGRESS:
                        toolStripStatusLabel.ForeColor = Color.Green;
                        toolStripStatusLabel.Text = "Save File In Progress.";

                        // The message box is modal, so the "in progress" text stays visible until
                        // the user acknowledges the message.
                        MessageBox.Show(this,
                            "Sequential Extraction Completed. File(s) saved successfully.",
                            "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        toolStripStatusLabel.Text = "Sequential Extraction Completed.";
                        Close();
                        break;
                    case NtwkExtractionStatus.COMPLETED:
                        toolStripStatusLabel.ForeColor = Color.Green;
                        toolStripStatusLabel.Text = "Save File Completed Successfully.";

                        MessageBox.Show(this, "File(s) saved successfully.",
                            "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                        break;
                    case NtwkExtractionStatus.SOME_FILENAME_EMPTY:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Not all file saved, missing file name.";
                        break;
                    case NtwkExtractionStatus.FILENAME_EMPTY:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                        break;
                    case NtwkExtractionStatus.INVALID_FILE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "File is Invalid.";
                        MessageBox.Show(this, "File is Invalid.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.FREQS_DONOT_MATCH:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Frequencies does not match.";
                        MessageBox.Show(this, "The current frequency range and the frequency range of a .s1p file are incompatible.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.INVALID_CAL_TYPE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        MessageBox.Show(this, "Both .chx files must have the same cal type.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.WRONG_CAL_TYPE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        MessageBox.Show(this, "Wrong cal Type, the existing cal must be a full-term cal or a reflection only cal.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.FILENOTEXIST:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "File does not exist.";
                        MessageBox.Show(this, "The .chx file does not have a valid cal.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.INVALID_PORT_SELECTION:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid port selection.";
                        MessageBox.Show(this, "The port selection does not match the ports available in the cal.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.CAL_IS_NEEDED:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
                        MessageBox.Show(this, "An active cal is needed for this extraction type. Ensure that an appropriate calibration exists and is active.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.INVALID_PULSE_MODE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid pulse mode in file(s).";
                        MessageBox.Show(this,
                            "Cal in file is done in Pulse P2P or Pulse Profile.  Extraction is not allowed with P2P and Profile.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.S1P_FILE_PATH_INVALID:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid S1P File paths.";
                        MessageBox.Show(this, "One or more file paths for S1P is missing or is invalid.  Please ensure file is at path indicated.", "Fail.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.USE_CAL_TYPE_22:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Option 21 is needed for this extraction type.";
                        MessageBox.Show(this, "Option 21 is needed for this extraction type.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.UNIFORM_SWEEP_NEEDED:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Quasi-uniform sweep required.";
                        MessageBox.Show(this,
                            "Quasi-uniform frequency sweep is required for this type of extraction.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.FAIL_REFLECT_PARAM_OR_INVALID_LOW_FREQ:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid param selected/entered. ";
                        MessageBox.Show(this,
                            "Possibly reflection param selected is not part of active cal or estimated defect location enter is not less then 1 main lobe width of reflect defect location.",
                            "Invalid Parameter Selected/Entered.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case NtwkExtractionStatus.DEFECT_NOT_FOUND:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Defect not found. ";
                        MessageBox.Show(this,
                            "Defect not found.  Please enter defect location if known.",
                            "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        break;
                }
                // Re-enables the dialog, since both the extraction and save handlers disable it
                // before this runs.
                Enabled = true;
                Invalidate();
            }
            catch (Exception e)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateStatusLabel of SequentialExtractionDlg.", e);
            }
        }

        /// <summary>
        /// Pushes the controls first, so the extraction uses what is on screen rather than older
        /// setup values.
        /// </summary>
        private NtwkExtractionStatus HandlePerform()
        {
            UpdateMT();    
            return MTcalibrator.NtwkExtraction.PerformSequentialExtraction();
        }
        /// <summary>
        /// Checks only the single output path.
        /// </summary>
        private bool CheckIfFileInvalidWarningNeeded()
        {
            bool issue = false;

            if (!HelperClass.IsFilePathValid(snpFilePathsLocation[0]))
           {
               issue = true;
           }
 
            return issue;
        }
        /// <summary>
        /// Wraps CheckIfWarningNeededWithFileInput and returns the same answer.
        /// </summary>
        private bool CheckIfFileNamesWarningNeeded()
        {
            bool paths = false;

                if (CheckIfWarningNeededWithFileInput())
                {
                    paths = true;
                }
            return paths;
        }
        /// <summary>
        /// Prompts only when the path is valid, the prompt is armed, and the path equals the
        /// setup's stored path for LastSnpType. For example, when the dialog opens with a stored
        /// "a.s2p" that has not changed, this returns true. After Browse disarms the flag, it
        /// returns false. A null stored path compares as " ".
        /// </summary>
        private bool CheckIfWarningNeededWithFileInput()
        {
            bool issue = false;

            if (HelperClass.IsFilePathValid(snpFilePathsLocation[0]))
            {
                string tempFileLocation = " ";

                if (LastSnpType == SnPType.S4P)
                {
                    if (SequentialExtraction.S4PFilePath != null)
                    {
                        tempFileLocation = string.Copy(SequentialExtraction.S4PFilePath);
                    }            
                }
                else
                {
                    if (SequentialExtraction.S2PFilePath != null)
                    {
                        tempFileLocation = string.Copy(SequentialExtraction.S2PFilePath);
                    }    
                }
                if (issueFileWarning && tempFileLocation.Equals(snpFilePathsLocation[0]))
                {
                    issue = true;
                }
            }
            return issue;
        }
        private void SetPortFileNameWarnings(bool val)
        {
            issueFileWarning = val;
        }
        /// <summary>
        /// Order: an invalid path stops with an error. A matching existing file asks before
        /// overwriting; No aborts and Yes disarms the prompt for later runs. The dialog is then
        /// disabled, the extraction runs, and UpdateStatusLabel reports the result. An IOException
        /// is shown to the user; other exceptions are logged. SendCommit is set in both cases.
        /// </summary>
        private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckIfFileInvalidWarningNeeded())
                {
                    DialogResult diaRes = DialogResult.None;
                    diaRes = MessageBox.Show(this, "One or more file(s) path is invalid. Please enter a valid pathName.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (CheckIfFileNamesWarningNeeded())
                {
                    DialogResult diaRes = DialogResult.None;
                    diaRes = MessageBox.Show(this, "One or more file(s) already exists. Do you want to replace it?",
                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (diaRes == DialogResult.No)
                    {
                        return;
                    }
                    SetPortFileNameWarnings(false);
                }

                toolStripStatusLabel.ForeColor = Color.Blue;
                toolStripStatusLabel.Text =
                    "Please Wait, taking measurement and Sequential Extraction calculation in Progress...";
                // Blocks input during the extraction call. UpdateStatusLabel, or the catch blocks,
                // enable the dialog again.
                Enabled = false;

                ErrMsg = HandlePerform();

                if (this.InvokeRequired)
                    this.Invoke((MethodInvoker) delegate { UpdateStatusLabel(); });
                else
                    UpdateStatusLabel();
            }
            catch (IOException ie)
            {
                Enabled = true;
                MessageBox.Show(this, ie.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                Enabled = true;
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Saves an S2P file to the current path through the calibrator, then reports the returned
        /// status the same way the extraction handler does.
        /// </summary>
        private void performSaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.ForeColor = Color.Blue;
                const string busyMsg = "Please wait, saving s2p file...";
                toolStripStatusLabel.Text = busyMsg;
                ErrMsg = MTcalibrator.NtwkExtraction.SaveS2PFile(File1Location);
                Enabled = false;
                if (this.InvokeRequired)
                    this.Invoke((MethodInvoker) delegate { UpdateStatusLabel(); });
                else
                    UpdateStatusLabel();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Data folder used as the first folder for the save dialogs.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Returns the chosen .s2p path, or null on cancel or error. It creates the data folder if
        /// needed and falls back to it when the remembered folder is gone. The on-screen keyboard
        /// is closed in finally, whatever happens. The extension test is a case-sensitive Contains
        /// anywhere in the path, so "x.S2P" becomes "x.S2P.s2p".
        /// </summary>
        private string GetSaveS2PPathName()
        {
            string pathName = null;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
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
                    pathName = saveDialog.FileName;
                    
                    // Remembers the chosen folder for the next dialog only when that folder
                    // exists.
                    string tempName = Path.GetDirectoryName(saveDialog.FileName);
                    if (tempName != null && Directory.Exists(tempName))
                    {
                        lastDirectory = tempName;
                    }
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in selection s2p file.", e);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
            return pathName;
        }
        /// <summary>
        /// Same steps as GetSaveS2PPathName, with the .s4p filter and extension.
        /// </summary>
        private string GetSaveS4PPathName()
        {
            string pathName = null;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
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
                    pathName = saveDialog.FileName;
        
                    string tempName = Path.GetDirectoryName(saveDialog.FileName);
                    if (tempName != null && Directory.Exists(tempName))
                    {
                        lastDirectory = tempName;
                    }
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in selection s4p file.", e);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
            return pathName;
        }
        /// <summary>
        /// Mixed-mode parameters show the crossbar defect box and imply an S4P output; S11–S44 show
        /// the shunt/series box and imply S2P. The type change goes through LastSnpType, which
        /// clears the path on a switch.
        /// </summary>
        private SequentialExtractionReflectParameters ReflectSelection
        {
            get
            {
                return reflectSelection;
            }
            set
            {
                reflectSelection = value;
                if (IsMixedMode(reflectSelection))
                {
                    DefectStructureMixedModeGroupBox.Visible = true;
                    DefectStructureStandardGroupBox.Visible = false;
                    LastSnpType = SnPType.S4P;
                }
                else
                {
                    DefectStructureMixedModeGroupBox.Visible = false;
                    DefectStructureStandardGroupBox.Visible = true;
                    LastSnpType = SnPType.S2P;
                }
            }
        }
        /// <summary>
        /// Returns false only for S11, S22, S33 and S44; every SDD value counts as mixed mode.
        /// </summary>
        private bool IsMixedMode(SequentialExtractionReflectParameters val)
        {
            bool includeMixedMode = true;
            if ( (val == SequentialExtractionReflectParameters.S11) || (val == SequentialExtractionReflectParameters.S22) ||
                 (val == SequentialExtractionReflectParameters.S33) || (val == SequentialExtractionReflectParameters.S44))
            {
                includeMixedMode = false;
            }
            return includeMixedMode;
        }
        /// <summary>
        /// Picks the S4P or S2P save dialog from the current selection; returns null when the user
        /// cancels.
        /// </summary>
        private string GetAppropriatePathName()
        {
            string outFilePath = "";
            if (IsMixedMode(reflectSelection))
            {
                outFilePath = GetSaveS4PPathName();
            }
            else
            {
                outFilePath = GetSaveS2PPathName();
            }
            return outFilePath;
        }
        /// <summary>
        /// Clears the status text and stores the returned path. A cancel stores null, which
        /// UpdateMTFilePaths later turns into an empty string. Choosing a file disarms the
        /// overwrite prompt, since the user picked it on purpose.
        /// </summary>
        private void BrowseFile1Btn_Click(object sender, EventArgs e)
        {
           toolStripStatusLabel.Text = " "; 
           File1Location = GetAppropriatePathName();
           issueFileWarning = false;
        }
        /// <summary>
        /// Shows only the first file row on the save panel and labels it for S2P.
        /// </summary>
        private void UpdateSavePanelString()
        {
            port1Label.Text = "S2P File: ";
            port1S2pFileGrpBox.Visible = true;
            port2S2pFileGrpBox.Visible = false;
            titleLbl.Text = "Save S2P files to the following selected files.";
        }
        /// <summary>
        /// Opens the ps-to-mm converter and, only on OK, writes its length into the box matched by
        /// the clicked PictureBox's name, clamped to that box's range.
        /// </summary>
        private void PsToMMPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ConvertpsTOmmDlg dlg = new ConvertpsTOmmDlg();
                // Only OK applies LengthInMM; closing the dialog otherwise keeps the box's value.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                decimal length = Convert.ToDecimal(dlg.LengthInMM);
                string val = ((PictureBox) sender).Name;
                NumericUpDown lengthUpDown = null;
               switch (val)
                {
                    case "ReflectPsToMMPictureBox":
                        lengthUpDown = ReflectLengthPE;
                        break;
                    default:
                        break;
                }
                // Clamping keeps the assignment within range; setting Value outside
                // Minimum–Maximum would throw. For example, a length above Maximum is written as
                // Maximum.
                if (length > lengthUpDown.Maximum)
                {
                    length = lengthUpDown.Maximum;
                }
                if (length < lengthUpDown.Minimum)
                {
                    length = lengthUpDown.Minimum;
                }
                lengthUpDown.Value = length;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in PSToMMPictureBox_Click of SequentialExtraction.", ex);
            }
        }
        /// <summary>
        /// The setter also sets the reflect panel's enabled state. This matters when Checked does
        /// not change, because CheckedChanged does not fire then.
        /// </summary>
        private bool IncludeReflectStandard
        {
            get
            {
                return IncludeReflectStandardCheckBox.Checked;
            }
            set
            {
                IncludeReflectStandardCheckBox.Checked = value;
                EnableDisabledReflectPanel();
            }
        }
        private void IncludeReflectStandardCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisabledReflectPanel();
        }
        /// <summary>
        /// The reflect magnitude and location boxes are editable only while the check box is
        /// checked.
        /// </summary>
        private void EnableDisabledReflectPanel()
        {
            if (IncludeReflectStandardCheckBox.Checked)
            {
                ReflectInfoPanel.Enabled = true;
            }
            else
            {
                ReflectInfoPanel.Enabled = false;
            }
        }
        /// <summary>
        /// Unchecking a radio button also raises CheckedChanged, so only the button that became
        /// checked sets the structure. The crossbar button has no handler, so it never changes
        /// DefectStructures.
        /// </summary>
        private void DefectStructureSelectionBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked)
            {
                switch (b.Name)
                {
                    case "ShuntYSelectionBtn":
                        DefectStructures = SequentialExtractionDefectStructure.ShuntY;
                        break;
                    case "SeriesZSelectionlBtn":
                        DefectStructures = SequentialExtractionDefectStructure.SeriesZ;
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: it creates the extract panel and the save panel, both filling the
        /// content area, plus the status strip, and wires the button, check box and combo events
        /// used above. The combo's items listed here are replaced when
        /// BindSourceforReflectSelection rebinds it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequentialExtractionDlg));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.extractPanel = new System.Windows.Forms.Panel();
            this.EnsureProperConnectionLO = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.ReflParamErrorNote = new System.Windows.Forms.Label();
            this.IncludeReflectStandardCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ReflectParmeterSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.ReflectSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectInfoPanel = new System.Windows.Forms.Panel();
            this.ReflectMagnitudeNote = new System.Windows.Forms.Label();
            this.ReflectOffsetLengthLabel = new System.Windows.Forms.Label();
            this.ReflectLengthPE = new System.Windows.Forms.NumericUpDown();
            this.ReflectMagnitudePE = new System.Windows.Forms.NumericUpDown();
            this.ReflectMagnitudeLabel = new System.Windows.Forms.Label();
            this.DefectStructurePanel = new System.Windows.Forms.Panel();
            this.DefectStructureStandardGroupBox = new System.Windows.Forms.GroupBox();
            this.SeriesZSelectionlBtn = new System.Windows.Forms.RadioButton();
            this.ShuntYSelectionBtn = new System.Windows.Forms.RadioButton();
            this.DefectStructureMixedModeGroupBox = new System.Windows.Forms.GroupBox();
            this.CrossBarZSelectionBtn = new System.Windows.Forms.RadioButton();
            this.SaveFileGroupBox = new System.Windows.Forms.GroupBox();
            this.File1LocationGroupBox = new System.Windows.Forms.GroupBox();
            this.File1LocationTextBox = new System.Windows.Forms.TextBox();
            this.File1LocationBrowseButton = new System.Windows.Forms.Button();
            this.File1SNPLabel = new System.Windows.Forms.Label();
            this.EstimatedFixtureDelayPanel = new System.Windows.Forms.Panel();
            this.DefectLocationNote = new System.Windows.Forms.Label();
            this.EstimatedFixtureDelayLO = new System.Windows.Forms.Label();
            this.EstimatedDelayPE = new System.Windows.Forms.NumericUpDown();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.savePanel = new System.Windows.Forms.Panel();
            this.saveFileCloseBtn = new System.Windows.Forms.Button();
            this.performSaveBtn = new System.Windows.Forms.Button();
            this.titleLbl = new System.Windows.Forms.Label();
            this.s2PFilePanel = new System.Windows.Forms.Panel();
            this.port1S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.browsePortXBtn = new System.Windows.Forms.Button();
            this.port1FileText = new System.Windows.Forms.TextBox();
            this.port1Label = new System.Windows.Forms.Label();
            this.port2S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port2FileText = new System.Windows.Forms.TextBox();
            this.browsePortYBtn = new System.Windows.Forms.Button();
            this.port2FileLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.bodyPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ReflectSetupGroupBox.SuspendLayout();
            this.ReflectInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).BeginInit();
            this.DefectStructurePanel.SuspendLayout();
            this.DefectStructureStandardGroupBox.SuspendLayout();
            this.DefectStructureMixedModeGroupBox.SuspendLayout();
            this.SaveFileGroupBox.SuspendLayout();
            this.File1LocationGroupBox.SuspendLayout();
            this.EstimatedFixtureDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).BeginInit();
            this.savePanel.SuspendLayout();
            this.s2PFilePanel.SuspendLayout();
            this.port1S2pFileGrpBox.SuspendLayout();
            this.port2S2pFileGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(4);
            this.scrollablePanel.Size = new System.Drawing.Size(566, 593);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(566, 593);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(566, 618);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 567);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(562, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Controls.Add(this.savePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(562, 567);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.EnsureProperConnectionLO);
            this.extractPanel.Controls.Add(this.closeBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractPanel.Location = new System.Drawing.Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new System.Drawing.Size(562, 567);
            this.extractPanel.TabIndex = 16;
            // 
            // EnsureProperConnectionLO
            // 
            this.EnsureProperConnectionLO.AutoSize = true;
            this.EnsureProperConnectionLO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnsureProperConnectionLO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.EnsureProperConnectionLO.Location = new System.Drawing.Point(11, 483);
            this.EnsureProperConnectionLO.Name = "EnsureProperConnectionLO";
            this.EnsureProperConnectionLO.Size = new System.Drawing.Size(486, 32);
            this.EnsureProperConnectionLO.TabIndex = 28;
            this.EnsureProperConnectionLO.Text = "*De-embedding, if active, will be used in this extraction.\r\n*Please ensure proper connection before selecting \"Perform Sequential Extraction\".";
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(440, 520);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(113, 48);
            this.closeBtn.TabIndex = 16;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new System.Drawing.Point(300, 520);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new System.Drawing.Size(113, 48);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Sequential Extraction";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.ReflParamErrorNote);
            this.bodyPanel.Controls.Add(this.IncludeReflectStandardCheckBox);
            this.bodyPanel.Controls.Add(this.groupBox1);
            this.bodyPanel.Controls.Add(this.ReflectSetupGroupBox);
            this.bodyPanel.Controls.Add(this.DefectStructurePanel);
            this.bodyPanel.Controls.Add(this.SaveFileGroupBox);
            this.bodyPanel.Controls.Add(this.EstimatedFixtureDelayPanel);
            this.bodyPanel.Location = new System.Drawing.Point(14, 136);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(540, 345);
            this.bodyPanel.TabIndex = 27;
            // 
            // ReflParamErrorNote
            // 
            this.ReflParamErrorNote.AutoSize = true;
            this.ReflParamErrorNote.ForeColor = System.Drawing.Color.Red;
            this.ReflParamErrorNote.Location = new System.Drawing.Point(8, 7);
            this.ReflParamErrorNote.Name = "ReflParamErrorNote";
            this.ReflParamErrorNote.Size = new System.Drawing.Size(260, 13);
            this.ReflParamErrorNote.TabIndex = 47;
            this.ReflParamErrorNote.Text = "(Cal required to enable reflection parameter selection.)";
            // 
            // IncludeReflectStandardCheckBox
            // 
            this.IncludeReflectStandardCheckBox.AutoSize = true;
            this.IncludeReflectStandardCheckBox.Location = new System.Drawing.Point(188, 89);
            this.IncludeReflectStandardCheckBox.Name = "IncludeReflectStandardCheckBox";
            this.IncludeReflectStandardCheckBox.Size = new System.Drawing.Size(144, 17);
            this.IncludeReflectStandardCheckBox.TabIndex = 40;
            this.IncludeReflectStandardCheckBox.Text = "Include Reflect Standard";
            this.IncludeReflectStandardCheckBox.UseVisualStyleBackColor = true;
            this.IncludeReflectStandardCheckBox.CheckedChanged += new System.EventHandler(this.IncludeReflectStandardCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ReflectParmeterSelectionComboBox);
            this.groupBox1.Location = new System.Drawing.Point(11, 19);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(141, 64);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reflection Parameter";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "(To Be Used in Localization)";
            // 
            // ReflectParmeterSelectionComboBox
            // 
            this.ReflectParmeterSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReflectParmeterSelectionComboBox.FormattingEnabled = true;
            this.ReflectParmeterSelectionComboBox.ItemHeight = 13;
            this.ReflectParmeterSelectionComboBox.Items.AddRange(new object[] {
            "S11",
            "S22",
            "SDD",
            "SCC"});
            this.ReflectParmeterSelectionComboBox.Location = new System.Drawing.Point(8, 33);
            this.ReflectParmeterSelectionComboBox.MaxDropDownItems = 4;
            this.ReflectParmeterSelectionComboBox.Name = "ReflectParmeterSelectionComboBox";
            this.ReflectParmeterSelectionComboBox.Size = new System.Drawing.Size(104, 21);
            this.ReflectParmeterSelectionComboBox.TabIndex = 16;
            this.ReflectParmeterSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.ReflectParmeterSelectionComboBox_SelectedIndexChanged);
            // 
            // ReflectSetupGroupBox
            // 
            this.ReflectSetupGroupBox.Controls.Add(this.ReflectInfoPanel);
            this.ReflectSetupGroupBox.Location = new System.Drawing.Point(188, 122);
            this.ReflectSetupGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.ReflectSetupGroupBox.Name = "ReflectSetupGroupBox";
            this.ReflectSetupGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ReflectSetupGroupBox.Size = new System.Drawing.Size(229, 132);
            this.ReflectSetupGroupBox.TabIndex = 40;
            this.ReflectSetupGroupBox.TabStop = false;
            this.ReflectSetupGroupBox.Text = "Reflect Setup";
            // 
            // ReflectInfoPanel
            // 
            this.ReflectInfoPanel.Controls.Add(this.ReflectMagnitudeNote);
            this.ReflectInfoPanel.Controls.Add(this.ReflectOffsetLengthLabel);
            this.ReflectInfoPanel.Controls.Add(this.ReflectLengthPE);
            this.ReflectInfoPanel.Controls.Add(this.ReflectMagnitudePE);
            this.ReflectInfoPanel.Controls.Add(this.ReflectMagnitudeLabel);
            this.ReflectInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReflectInfoPanel.Location = new System.Drawing.Point(2, 15);
            this.ReflectInfoPanel.Name = "ReflectInfoPanel";
            this.ReflectInfoPanel.Size = new System.Drawing.Size(225, 115);
            this.ReflectInfoPanel.TabIndex = 34;
            // 
            // ReflectMagnitudeNote
            // 
            this.ReflectMagnitudeNote.AutoSize = true;
            this.ReflectMagnitudeNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ReflectMagnitudeNote.Location = new System.Drawing.Point(11, 20);
            this.ReflectMagnitudeNote.Name = "ReflectMagnitudeNote";
            this.ReflectMagnitudeNote.Size = new System.Drawing.Size(137, 13);
            this.ReflectMagnitudeNote.TabIndex = 45;
            this.ReflectMagnitudeNote.Text = "(usually between -1 and +1)";
            // 
            // ReflectOffsetLengthLabel
            // 
            this.ReflectOffsetLengthLabel.AutoSize = true;
            this.ReflectOffsetLengthLabel.Location = new System.Drawing.Point(11, 57);
            this.ReflectOffsetLengthLabel.Name = "ReflectOffsetLengthLabel";
            this.ReflectOffsetLengthLabel.Size = new System.Drawing.Size(140, 13);
            this.ReflectOffsetLengthLabel.TabIndex = 43;
            this.ReflectOffsetLengthLabel.Text = "Reflect Defect Location (ps)";
            // 
            // ReflectLengthPE
            // 
            this.ReflectLengthPE.DecimalPlaces = 4;
            this.ReflectLengthPE.Location = new System.Drawing.Point(14, 73);
            this.ReflectLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ReflectLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ReflectLengthPE.Name = "ReflectLengthPE";
            this.ReflectLengthPE.Size = new System.Drawing.Size(105, 20);
            this.ReflectLengthPE.TabIndex = 42;
            // 
            // ReflectMagnitudePE
            // 
            this.ReflectMagnitudePE.DecimalPlaces = 4;
            this.ReflectMagnitudePE.Location = new System.Drawing.Point(14, 34);
            this.ReflectMagnitudePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ReflectMagnitudePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.ReflectMagnitudePE.Name = "ReflectMagnitudePE";
            this.ReflectMagnitudePE.Size = new System.Drawing.Size(105, 20);
            this.ReflectMagnitudePE.TabIndex = 41;
            // 
            // ReflectMagnitudeLabel
            // 
            this.ReflectMagnitudeLabel.AutoSize = true;
            this.ReflectMagnitudeLabel.Location = new System.Drawing.Point(11, 4);
            this.ReflectMagnitudeLabel.Name = "ReflectMagnitudeLabel";
            this.ReflectMagnitudeLabel.Size = new System.Drawing.Size(167, 13);
            this.ReflectMagnitudeLabel.TabIndex = 0;
            this.ReflectMagnitudeLabel.Text = "Low frequency value of reflection ";
            // 
            // DefectStructurePanel
            // 
            this.DefectStructurePanel.Controls.Add(this.DefectStructureStandardGroupBox);
            this.DefectStructurePanel.Controls.Add(this.DefectStructureMixedModeGroupBox);
            this.DefectStructurePanel.Location = new System.Drawing.Point(11, 92);
            this.DefectStructurePanel.Margin = new System.Windows.Forms.Padding(2);
            this.DefectStructurePanel.Name = "DefectStructurePanel";
            this.DefectStructurePanel.Size = new System.Drawing.Size(139, 64);
            this.DefectStructurePanel.TabIndex = 38;
            // 
            // DefectStructureStandardGroupBox
            // 
            this.DefectStructureStandardGroupBox.Controls.Add(this.SeriesZSelectionlBtn);
            this.DefectStructureStandardGroupBox.Controls.Add(this.ShuntYSelectionBtn);
            this.DefectStructureStandardGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DefectStructureStandardGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DefectStructureStandardGroupBox.Name = "DefectStructureStandardGroupBox";
            this.DefectStructureStandardGroupBox.Size = new System.Drawing.Size(139, 64);
            this.DefectStructureStandardGroupBox.TabIndex = 1;
            this.DefectStructureStandardGroupBox.TabStop = false;
            this.DefectStructureStandardGroupBox.Text = "Defect Model";
            // 
            // SeriesZSelectionlBtn
            // 
            this.SeriesZSelectionlBtn.AutoSize = true;
            this.SeriesZSelectionlBtn.Location = new System.Drawing.Point(6, 37);
            this.SeriesZSelectionlBtn.Name = "SeriesZSelectionlBtn";
            this.SeriesZSelectionlBtn.Size = new System.Drawing.Size(64, 17);
            this.SeriesZSelectionlBtn.TabIndex = 1;
            this.SeriesZSelectionlBtn.Text = "Series Z";
            this.SeriesZSelectionlBtn.UseVisualStyleBackColor = true;
            this.SeriesZSelectionlBtn.CheckedChanged += new System.EventHandler(this.DefectStructureSelectionBtn_CheckedChanged);
            // 
            // ShuntYSelectionBtn
            // 
            this.ShuntYSelectionBtn.AutoSize = true;
            this.ShuntYSelectionBtn.Checked = true;
            this.ShuntYSelectionBtn.Location = new System.Drawing.Point(6, 19);
            this.ShuntYSelectionBtn.Name = "ShuntYSelectionBtn";
            this.ShuntYSelectionBtn.Size = new System.Drawing.Size(63, 17);
            this.ShuntYSelectionBtn.TabIndex = 0;
            this.ShuntYSelectionBtn.TabStop = true;
            this.ShuntYSelectionBtn.Text = "Shunt Y";
            this.ShuntYSelectionBtn.UseVisualStyleBackColor = true;
            this.ShuntYSelectionBtn.CheckedChanged += new System.EventHandler(this.DefectStructureSelectionBtn_CheckedChanged);
            // 
            // DefectStructureMixedModeGroupBox
            // 
            this.DefectStructureMixedModeGroupBox.Controls.Add(this.CrossBarZSelectionBtn);
            this.DefectStructureMixedModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DefectStructureMixedModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DefectStructureMixedModeGroupBox.Name = "DefectStructureMixedModeGroupBox";
            this.DefectStructureMixedModeGroupBox.Size = new System.Drawing.Size(139, 64);
            this.DefectStructureMixedModeGroupBox.TabIndex = 37;
            this.DefectStructureMixedModeGroupBox.TabStop = false;
            this.DefectStructureMixedModeGroupBox.Text = "Defect Model";
            // 
            // CrossBarZSelectionBtn
            // 
            this.CrossBarZSelectionBtn.AutoSize = true;
            this.CrossBarZSelectionBtn.Checked = true;
            this.CrossBarZSelectionBtn.Location = new System.Drawing.Point(6, 19);
            this.CrossBarZSelectionBtn.Name = "CrossBarZSelectionBtn";
            this.CrossBarZSelectionBtn.Size = new System.Drawing.Size(76, 17);
            this.CrossBarZSelectionBtn.TabIndex = 0;
            this.CrossBarZSelectionBtn.TabStop = true;
            this.CrossBarZSelectionBtn.Text = "Crossbar Z";
            this.CrossBarZSelectionBtn.UseVisualStyleBackColor = true;
            // 
            // SaveFileGroupBox
            // 
            this.SaveFileGroupBox.Controls.Add(this.File1LocationGroupBox);
            this.SaveFileGroupBox.Location = new System.Drawing.Point(11, 269);
            this.SaveFileGroupBox.Name = "SaveFileGroupBox";
            this.SaveFileGroupBox.Size = new System.Drawing.Size(511, 72);
            this.SaveFileGroupBox.TabIndex = 36;
            this.SaveFileGroupBox.TabStop = false;
            this.SaveFileGroupBox.Text = "Save location for fixture data file(s)";
            // 
            // File1LocationGroupBox
            // 
            this.File1LocationGroupBox.Controls.Add(this.File1LocationTextBox);
            this.File1LocationGroupBox.Controls.Add(this.File1LocationBrowseButton);
            this.File1LocationGroupBox.Controls.Add(this.File1SNPLabel);
            this.File1LocationGroupBox.Location = new System.Drawing.Point(6, 14);
            this.File1LocationGroupBox.Name = "File1LocationGroupBox";
            this.File1LocationGroupBox.Size = new System.Drawing.Size(496, 42);
            this.File1LocationGroupBox.TabIndex = 35;
            this.File1LocationGroupBox.TabStop = false;
            // 
            // File1LocationTextBox
            // 
            this.File1LocationTextBox.Enabled = false;
            this.File1LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.File1LocationTextBox.Location = new System.Drawing.Point(50, 12);
            this.File1LocationTextBox.Name = "File1LocationTextBox";
            this.File1LocationTextBox.ReadOnly = true;
            this.File1LocationTextBox.Size = new System.Drawing.Size(319, 20);
            this.File1LocationTextBox.TabIndex = 12;
            this.File1LocationTextBox.Text = "Select file";
            // 
            // File1LocationBrowseButton
            // 
            this.File1LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File1LocationBrowseButton.Location = new System.Drawing.Point(388, 11);
            this.File1LocationBrowseButton.Name = "File1LocationBrowseButton";
            this.File1LocationBrowseButton.Size = new System.Drawing.Size(87, 25);
            this.File1LocationBrowseButton.TabIndex = 13;
            this.File1LocationBrowseButton.Text = "Browse";
            this.File1LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File1LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile1Btn_Click);
            // 
            // File1SNPLabel
            // 
            this.File1SNPLabel.AutoSize = true;
            this.File1SNPLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File1SNPLabel.Location = new System.Drawing.Point(5, 15);
            this.File1SNPLabel.Name = "File1SNPLabel";
            this.File1SNPLabel.Size = new System.Drawing.Size(39, 13);
            this.File1SNPLabel.TabIndex = 7;
            this.File1SNPLabel.Text = "File 1:";
            // 
            // EstimatedFixtureDelayPanel
            // 
            this.EstimatedFixtureDelayPanel.Controls.Add(this.DefectLocationNote);
            this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedFixtureDelayLO);
            this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedDelayPE);
            this.EstimatedFixtureDelayPanel.Location = new System.Drawing.Point(188, 23);
            this.EstimatedFixtureDelayPanel.Name = "EstimatedFixtureDelayPanel";
            this.EstimatedFixtureDelayPanel.Size = new System.Drawing.Size(304, 41);
            this.EstimatedFixtureDelayPanel.TabIndex = 32;
            // 
            // DefectLocationNote
            // 
            this.DefectLocationNote.AutoSize = true;
            this.DefectLocationNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.DefectLocationNote.Location = new System.Drawing.Point(3, 20);
            this.DefectLocationNote.Name = "DefectLocationNote";
            this.DefectLocationNote.Size = new System.Drawing.Size(86, 13);
            this.DefectLocationNote.TabIndex = 46;
            this.DefectLocationNote.Text = "(Enter 0 for auto)";
            // 
            // EstimatedFixtureDelayLO
            // 
            this.EstimatedFixtureDelayLO.AutoSize = true;
            this.EstimatedFixtureDelayLO.Location = new System.Drawing.Point(3, 6);
            this.EstimatedFixtureDelayLO.Name = "EstimatedFixtureDelayLO";
            this.EstimatedFixtureDelayLO.Size = new System.Drawing.Size(152, 13);
            this.EstimatedFixtureDelayLO.TabIndex = 41;
            this.EstimatedFixtureDelayLO.Text = "Estimated Defect Location (ps)";
            // 
            // EstimatedDelayPE
            // 
            this.EstimatedDelayPE.DecimalPlaces = 4;
            this.EstimatedDelayPE.Location = new System.Drawing.Point(176, 4);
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
            this.EstimatedDelayPE.Size = new System.Drawing.Size(119, 20);
            this.EstimatedDelayPE.TabIndex = 40;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(13, 10);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(537, 120);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // savePanel
            // 
            this.savePanel.Controls.Add(this.saveFileCloseBtn);
            this.savePanel.Controls.Add(this.performSaveBtn);
            this.savePanel.Controls.Add(this.titleLbl);
            this.savePanel.Controls.Add(this.s2PFilePanel);
            this.savePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savePanel.Location = new System.Drawing.Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(562, 567);
            this.savePanel.TabIndex = 17;
            // 
            // saveFileCloseBtn
            // 
            this.saveFileCloseBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveFileCloseBtn.Location = new System.Drawing.Point(260, 229);
            this.saveFileCloseBtn.Name = "saveFileCloseBtn";
            this.saveFileCloseBtn.Size = new System.Drawing.Size(87, 34);
            this.saveFileCloseBtn.TabIndex = 15;
            this.saveFileCloseBtn.Text = "Close";
            this.saveFileCloseBtn.UseVisualStyleBackColor = true;
            this.saveFileCloseBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // performSaveBtn
            // 
            this.performSaveBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performSaveBtn.Location = new System.Drawing.Point(112, 229);
            this.performSaveBtn.Name = "performSaveBtn";
            this.performSaveBtn.Size = new System.Drawing.Size(99, 34);
            this.performSaveBtn.TabIndex = 14;
            this.performSaveBtn.Text = "Save Files";
            this.performSaveBtn.UseVisualStyleBackColor = true;
            this.performSaveBtn.Click += new System.EventHandler(this.performSaveBtn_Click);
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(58, 23);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(317, 16);
            this.titleLbl.TabIndex = 9;
            this.titleLbl.Text = "Save S2P files to the following selected files.";
            // 
            // s2PFilePanel
            // 
            this.s2PFilePanel.Controls.Add(this.port1S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port2S2pFileGrpBox);
            this.s2PFilePanel.Location = new System.Drawing.Point(39, 47);
            this.s2PFilePanel.Margin = new System.Windows.Forms.Padding(1);
            this.s2PFilePanel.Name = "s2PFilePanel";
            this.s2PFilePanel.Size = new System.Drawing.Size(419, 169);
            this.s2PFilePanel.TabIndex = 26;
            // 
            // port1S2pFileGrpBox
            // 
            this.port1S2pFileGrpBox.Controls.Add(this.browsePortXBtn);
            this.port1S2pFileGrpBox.Controls.Add(this.port1FileText);
            this.port1S2pFileGrpBox.Controls.Add(this.port1Label);
            this.port1S2pFileGrpBox.Location = new System.Drawing.Point(3, 1);
            this.port1S2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.port1S2pFileGrpBox.Name = "port1S2pFileGrpBox";
            this.port1S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port1S2pFileGrpBox.TabIndex = 22;
            this.port1S2pFileGrpBox.TabStop = false;
            // 
            // browsePortXBtn
            // 
            this.browsePortXBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortXBtn.Location = new System.Drawing.Point(322, 14);
            this.browsePortXBtn.Name = "browsePortXBtn";
            this.browsePortXBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortXBtn.TabIndex = 11;
            this.browsePortXBtn.Text = "Browse";
            this.browsePortXBtn.UseVisualStyleBackColor = true;
            // 
            // port1FileText
            // 
            this.port1FileText.Enabled = false;
            this.port1FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port1FileText.Location = new System.Drawing.Point(97, 14);
            this.port1FileText.Name = "port1FileText";
            this.port1FileText.ReadOnly = true;
            this.port1FileText.Size = new System.Drawing.Size(208, 20);
            this.port1FileText.TabIndex = 10;
            this.port1FileText.Text = "Select file";
            // 
            // port1Label
            // 
            this.port1Label.AutoSize = true;
            this.port1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1Label.Location = new System.Drawing.Point(7, 14);
            this.port1Label.Name = "port1Label";
            this.port1Label.Size = new System.Drawing.Size(68, 13);
            this.port1Label.TabIndex = 8;
            this.port1Label.Text = "Port 1 S2P:";
            // 
            // port2S2pFileGrpBox
            // 
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileText);
            this.port2S2pFileGrpBox.Controls.Add(this.browsePortYBtn);
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileLabel);
            this.port2S2pFileGrpBox.Location = new System.Drawing.Point(3, 41);
            this.port2S2pFileGrpBox.Name = "port2S2pFileGrpBox";
            this.port2S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port2S2pFileGrpBox.TabIndex = 23;
            this.port2S2pFileGrpBox.TabStop = false;
            // 
            // port2FileText
            // 
            this.port2FileText.Enabled = false;
            this.port2FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port2FileText.Location = new System.Drawing.Point(97, 16);
            this.port2FileText.Name = "port2FileText";
            this.port2FileText.ReadOnly = true;
            this.port2FileText.Size = new System.Drawing.Size(208, 20);
            this.port2FileText.TabIndex = 12;
            this.port2FileText.Text = "Select file";
            // 
            // browsePortYBtn
            // 
            this.browsePortYBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortYBtn.Location = new System.Drawing.Point(320, 10);
            this.browsePortYBtn.Name = "browsePortYBtn";
            this.browsePortYBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortYBtn.TabIndex = 13;
            this.browsePortYBtn.Text = "Browse";
            this.browsePortYBtn.UseVisualStyleBackColor = true;
            // 
            // port2FileLabel
            // 
            this.port2FileLabel.AutoSize = true;
            this.port2FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2FileLabel.Location = new System.Drawing.Point(5, 15);
            this.port2FileLabel.Name = "port2FileLabel";
            this.port2FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port2FileLabel.TabIndex = 7;
            this.port2FileLabel.Text = "Port 2 S2P:";
            // 
            // SequentialExtractionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 618);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SequentialExtractionDlg";
            this.ShowIcon = false;
            this.Text = "Sequential Extraction (Peeling)";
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
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ReflectSetupGroupBox.ResumeLayout(false);
            this.ReflectInfoPanel.ResumeLayout(false);
            this.ReflectInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).EndInit();
            this.DefectStructurePanel.ResumeLayout(false);
            this.DefectStructureStandardGroupBox.ResumeLayout(false);
            this.DefectStructureStandardGroupBox.PerformLayout();
            this.DefectStructureMixedModeGroupBox.ResumeLayout(false);
            this.DefectStructureMixedModeGroupBox.PerformLayout();
            this.SaveFileGroupBox.ResumeLayout(false);
            this.File1LocationGroupBox.ResumeLayout(false);
            this.File1LocationGroupBox.PerformLayout();
            this.EstimatedFixtureDelayPanel.ResumeLayout(false);
            this.EstimatedFixtureDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).EndInit();
            this.savePanel.ResumeLayout(false);
            this.savePanel.PerformLayout();
            this.s2PFilePanel.ResumeLayout(false);
            this.port1S2pFileGrpBox.ResumeLayout(false);
            this.port1S2pFileGrpBox.PerformLayout();
            this.port2S2pFileGrpBox.ResumeLayout(false);
            this.port2S2pFileGrpBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
