/*
 * Edits one user-defined waveguide SOL calibration kit entry in the middle-tier kit collection,
 * chosen by SOLXWaveguideId. When events are subscribed, initializeThisForm reads the kit, scales
 * the stored values into display units and fills the entry boxes. On OK, a changed label is
 * validated first, then updateThisForm scales the boxes back, writes them into the kit, sets
 * DialogResult.OK and closes. The two radio buttons switch the open standard between circuit-model
 * fields and S1P-file mode. SOLXWaveguideId must be set before SubscribeEvents(true), because
 * every kit access indexes the collection with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Summary description for UserDefineWaveguideSOLLDlg.
    /// </summary>
    public class UserDefineWaveguideSOLLDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Key into the kit collection; read on every access through kitInfo and Open, so changing
        /// it while the dialog is open redirects all later reads and writes.
        /// </summary>
        public CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId;
        /// <summary>
        /// Label snapshot taken at the end of initializeThisForm; applyButton_Click compares it
        /// with the current text to decide whether label validation is needed.
        /// </summary>
        string oldLabel;
        string newLabel;


        // J132364: added to access Dielectricl, Cutoff Frequency and Sliding load break frequency
        private NumericTextBox dielectricPE;
        private NumericTextBox cutoffFreqPE;
        private Label dielectricLabel;
        private Label cutoffFrequencyLabel;
        private Label inductanceLabel;
        private NumericTextBox loadInductancePE;
        private Label resistanceLabel;
        private NumericTextBox loadResistancePE;
        private Label BBLoadLabel;
        private Label shortOffsetLengthLabel;
        private NumericTextBox shortOffsetLengthPE;
        private Label kitLabelLabel;
        private MaskedTextBox kitLabelPE;
        private Button cancelButton;
        private Button applyButton;
        private Label shortLabel;
        private GroupBox openGroupBox;
        private NumericTextBox openOffsetLengthPE;
        private NumericTextBox openCapacitance3PE;
        private NumericTextBox openCapacitance2PE;
        private NumericTextBox openCapacitance1PE;
        private NumericTextBox openCapacitance0PE;
        private RadioButton loadOpenFileRadioButton;
        private RadioButton defineOpenRadioButton;
        private Button openLoadS1PButton;
        private Label openOffsetLengthLabel;
        private Label openCapacitance3Label;
        private Label openCapacitance2Label;
        private Label openCapacitance1Label;
        private Label openCapacitance0Label;
        private PictureBox psToMMPictureBox;
        private PictureBox psToMMPictureBox2;
        private Label note3;
        private Label slidingLoadBBLabel;
        private NumericTextBox slidingLoadFreqPE;


        /// <summary>
        /// constructor
        /// </summary>
        public UserDefineWaveguideSOLLDlg()
            :
            base()
        {
            InitializeComponent();
            resistanceLabel.Text = "Resistance (" + Terminator.GreekOmega + ")";
            // File mode is disabled here, but initializeThisForm can still check this radio when
            // the stored open model is already in S1P mode.
            loadOpenFileRadioButton.Enabled = false;
            openLoadS1PButton.Enabled = false;
        }

        /// <summary>
        /// reference to User Define kit info in the middle tier
        /// </summary>
        private ISOLXWaveGuideKitCollection kitInfo
        {
            get
            {
                // Re-read from MTCalibrator on every access; no reference is cached in the dialog.
                return MTCalibrator.CalKitAccess.SOLXWaveGuideKits;
            }
        }

        /// <summary>
        /// reference to Open Model
        /// </summary>
        public IOpenModel Open
        {
            get
            {
                // Each read indexes the collection afresh with SOLXWaveguideId.
                return kitInfo[SOLXWaveguideId].OpenModel;
            }
        }
 
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The form is filled only when subscribing; unsubscribing does nothing beyond the base
            // class.
            if (subscribe)
                initializeThisForm();
            else
            {
            }
        }
 
        /// <summary>
        /// set the default value for Sliding Load Break Point Frequency
        /// </summary>
        private void SetSlidingLoadBreakPointFreq()
        {
            // Stored in Hz, shown in GHz: 6.5e9 becomes "6.5".
            double freqInNano = kitInfo[SOLXWaveguideId].SlidingLoadMinFreq * 1e-9;
            slidingLoadFreqPE.Text = freqInNano.ToString();
        }

        /// <summary>
        /// initialize this diaglog instance from what in the middle tier container
        /// </summary>
        protected void initializeThisForm()
        {

            //J156457: change the label to SOLT even when there is only one refelct port to calibrate like S12, S21 AC.
            if (SystemControl.ValleNor == MTEnum.ValleNor.PNA2PORT)
                this.Text = this.Text.Replace("SOLT/R", "SOL");
            else
            if (SystemControl.ValleNor == MTEnum.ValleNor.Gem4Port)
                this.Text = this.Text.Replace("SOLT/R", "SOLT");

            // The sliding-load box is filled before the open-model fields, but it is independent
            // of them.
            SetSlidingLoadBreakPointFreq();

            if (Open.IsLoadS1P)
                loadOpenFileRadioButton.Checked = true;
            else
            {
                defineOpenRadioButton.Checked = true;
            }

            // Needed because the designer already checks defineOpenRadioButton, so setting it true
            // again raises no CheckedChanged and the visibility would not otherwise be applied.
            defineOpen(defineOpenRadioButton.Checked);

            double Capacitance0 = Open.Capacitance0;
            double Capacitance1 = Open.Capacitance1;
            double Capacitance2 = Open.Capacitance2;
            double Capacitance3 = Open.Capacitance3;
            double openlength = Open.Length;
            double cutoffFreq = kitInfo[SOLXWaveguideId].CutOffFreq;
            double shortlength = kitInfo[SOLXWaveguideId].Short1OffsetLength;
            double inductance = kitInfo[SOLXWaveguideId].LoadModel.Inductance;
            

            // Display scaling: a cutoff of 2.5e10 Hz shows as "25", and a short length of 0.0125
            // shows as "12.5" in the mm box.
            cutoffFreqPE.Text = Convert.ToString(cutoffFreq/1e9);
            shortOffsetLengthPE.Text = Convert.ToString(shortlength * 1000);
            loadInductancePE.Text = Convert.ToString(inductance * 1e12); // un-normalized from "1e-12" to "pH"  // J155416         
            // Capacitance terms are scaled by the exponent in their labels: a C0 of 2.5e-14 shows
            // as "25", and C1 is multiplied by 1e27.
            openCapacitance0PE.Text = Convert.ToString(Capacitance0 * 1e15); // un-normalized, "1e-15" to "fF" // J155416
            openCapacitance1PE.Text = Convert.ToString(Capacitance1 * 1e27); // un-normalized, "1e-27" to "fF/GHz" // J155416
            openCapacitance2PE.Text = Convert.ToString(Capacitance2 * 1e36); // un-normalized, "1e-36" to "fF/(GHz^2)" // J155416
            openCapacitance3PE.Text = Convert.ToString(Capacitance3 * 1e45); // un-normalized, "1e-45" to "fF(GHz^3)" // J155416 
            openOffsetLengthPE.Text = Convert.ToString(openlength * 1000);
            // Resistance is shown and stored without scaling.
            loadResistancePE.Text = kitInfo[SOLXWaveguideId].LoadModel.Resistance.ToString();

            // J132364: set field data: Dielectric, Cutoff Frequency and Sliding Load Breakpoint frequency
            dielectricPE.Text = kitInfo[SOLXWaveguideId].Dieletric.ToString();
            kitLabelPE.Text = kitInfo[SOLXWaveguideId].Label;
            // Taken after the box is filled, so an untouched label compares equal at OK time.
            oldLabel = kitLabelPE.Text;
       }
        /// <summary>
        /// OK click button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyButton_Click(object sender, EventArgs e)
        {
           //Event and sub to validate label, J148612
            newLabel = kitLabelPE.Text;
            // An unchanged label skips the duplicate and blank checks and goes straight to writing
            // values.
            if (oldLabel != newLabel)
            {
                // If validation fails, nothing is written and the dialog stays open.
                validateLabel();
            }
            else
            {
               updateThisForm();
            }
        }
        
        private void validateLabel()
        {
            // Both base-class checks must pass. The label and InUse flag are written, and
            // ValueChanged is raised, before any other kit value is saved.
            if (!IsLabelDuplicated(newLabel) && !IsLabelBlank(newLabel))
            {
               kitInfo[SOLXWaveguideId].Label = newLabel;
               kitInfo[SOLXWaveguideId].InUse = true;
               ValueChangedEventArg e = new ValueChangedEventArg(newLabel);               
               OnValueChanged(e);
               updateThisForm();
            }
        }    

        private void SendSlidingLoadToMT()
        {
            try
            {
                // Converts GHz back to Hz, so 6.5 becomes 6.5e9. Any exception is logged and
                // swallowed, so updateThisForm still saves the remaining values and closes.
                kitInfo[SOLXWaveguideId].SlidingLoadMinFreq = Convert.ToDouble(slidingLoadFreqPE.Value) * 1e9;
            }
            catch (Exception exception)
            {
                this.WriteErrorToEventLog("Exception caught in SendSlidingLoadToMT of UserDefineSOLLDlg.cs.", exception);
            }
        }

        private void updateThisForm()
        {
            // Written first, on its own try/catch, independent of the open-model mode.
            SendSlidingLoadToMT();

            // In file mode only the flag changes, and the stored capacitances and length are left
            // as they were.
            if (loadOpenFileRadioButton.Checked)
                Open.IsLoadS1P = true;
            else
            {
                Open.IsLoadS1P = false;
                this.updateOpenModel();
            }
            // Inverse of the display scaling in initializeThisForm: 25 GHz becomes 2.5e10, 12.5 mm
            // becomes 0.0125, and 50 pH becomes 5e-11.
            kitInfo[SOLXWaveguideId].CutOffFreq = (this.cutoffFreqPE.Value) * 1e9; // J155416 He : in Hz
            kitInfo[SOLXWaveguideId].Short1OffsetLength = shortOffsetLengthPE.Value / 1000; // J155416
            kitInfo[SOLXWaveguideId].LoadModel.Inductance = (this.loadInductancePE.Value) / 1e12; //J155416 He : in Henry
            kitInfo[SOLXWaveguideId].LoadModel.Resistance = this.loadResistancePE.Value;
            kitInfo[SOLXWaveguideId].Dieletric = this.dielectricPE.Value;
            // The kit is already updated before the dialog closes; Cancel relies on the designer's
            // DialogResult and writes nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void updateOpenModel()
        {
            // Divides by the same factors initializeThisForm multiplied by: 25 in the C0 box
            // becomes 2.5e-14.
            Open.Capacitance0 = (openCapacitance0PE.Value / 1e15);     // J155416     
            Open.Capacitance1 = (openCapacitance1PE.Value / 1e27);     // J155416
            Open.Capacitance2 = (openCapacitance2PE.Value / 1e36);     // J155416
            Open.Capacitance3 = (openCapacitance3PE.Value / 1e45);     // J155416      
            Open.Length = openOffsetLengthPE.Value / 1000;             // J155416
        }

        /// <summary>
        /// Shared by both radios, so it fires for the one being unchecked and the one being
        /// checked; each call reads defineOpenRadioButton, so the final state is consistent.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            defineOpen(defineOpenRadioButton.Checked);
        }

        /// <summary>
        /// True shows the model fields and the open-length conversion icon and hides the S1P
        /// button; false does the reverse.
        /// </summary>
        private void defineOpen(bool visible)
        {
            openLoadS1PButton.Visible = !visible;
            openCapacitance0Label.Visible = visible;
            openCapacitance0PE.Visible = visible;
            openCapacitance1Label.Visible = visible;
            openCapacitance1PE.Visible = visible;
            openCapacitance2Label.Visible = visible;
            openCapacitance2PE.Visible = visible;
            openCapacitance3Label.Visible = visible;
            openCapacitance3PE.Visible = visible;
            openOffsetLengthLabel.Visible = visible;
            openOffsetLengthPE.Visible = visible;
            psToMMPictureBox2.Visible = visible;
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // After changeDialog_Click returns, the conversion dialog stored under this name in
            // DialogCollections is read for LengthInMM.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            string lengthInMM = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            string pictureBoxName = ((PictureBox)sender).Name;
            // The clicked picture box's Name selects the target box; any other sender leaves both
            // boxes unchanged.
            switch (pictureBoxName)
            {
                case "psToMMPictureBox":
                    shortOffsetLengthPE.Text = lengthInMM;
                    break;
                case "psToMMPictureBox2":
                    openOffsetLengthPE.Text = lengthInMM;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Delegates entirely to the base handler, which every numeric box's Leave event is wired
        /// to.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e); // J142473
        }

        /// <summary>
        /// Returns the text currently in the box, which may differ from the kit's stored label if
        /// OK never saved it.
        /// </summary>
        public string GetLabel()
        {
            return kitLabelPE.Text;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineWaveguideSOLLDlg));
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.inductanceLabel = new System.Windows.Forms.Label();
            this.loadInductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.resistanceLabel = new System.Windows.Forms.Label();
            this.loadResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.BBLoadLabel = new System.Windows.Forms.Label();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.shortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.shortLabel = new System.Windows.Forms.Label();
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.openOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOpenFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.openLoadS1PButton = new System.Windows.Forms.Button();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openCapacitance3Label = new System.Windows.Forms.Label();
            this.openCapacitance2Label = new System.Windows.Forms.Label();
            this.openCapacitance1Label = new System.Windows.Forms.Label();
            this.openCapacitance0Label = new System.Windows.Forms.Label();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.note3 = new System.Windows.Forms.Label();
            this.slidingLoadBBLabel = new System.Windows.Forms.Label();
            this.slidingLoadFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.slidingLoadFreqPE);
            this.scrollablePanel.Controls.Add(this.slidingLoadBBLabel);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.inductanceLabel);
            this.scrollablePanel.Controls.Add(this.loadInductancePE);
            this.scrollablePanel.Controls.Add(this.resistanceLabel);
            this.scrollablePanel.Controls.Add(this.loadResistancePE);
            this.scrollablePanel.Controls.Add(this.BBLoadLabel);
            this.scrollablePanel.Controls.Add(this.shortOffsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.shortOffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.shortLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(577, 366);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(577, 366);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(577, 391);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(85, 83);
            this.dielectricPE.Maximum = 10000000000;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 3;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(151, 56);
            this.cutoffFreqPE.Maximum = 10000000000;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(27, 86);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 99;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(27, 59);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 98;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // inductanceLabel
            // 
            this.inductanceLabel.AutoSize = true;
            this.inductanceLabel.Location = new System.Drawing.Point(204, 120);
            this.inductanceLabel.Name = "inductanceLabel";
            this.inductanceLabel.Size = new System.Drawing.Size(84, 13);
            this.inductanceLabel.TabIndex = 97;
            this.inductanceLabel.Text = "Inductance (pH)";
            // 
            // loadInductancePE
            // 
            this.loadInductancePE.AllowSpace = false;
            this.loadInductancePE.Location = new System.Drawing.Point(207, 136);
            this.loadInductancePE.Maximum = 10000000000;
            this.loadInductancePE.MaxLength = 9;
            this.loadInductancePE.Minimum = -10000000000;
            this.loadInductancePE.Name = "loadInductancePE";
            this.loadInductancePE.Size = new System.Drawing.Size(93, 20);
            this.loadInductancePE.TabIndex = 5;
            this.loadInductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadInductancePE.ZeroNotAllowed = false;
            this.loadInductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // resistanceLabel
            // 
            this.resistanceLabel.AutoSize = true;
            this.resistanceLabel.Location = new System.Drawing.Point(91, 120);
            this.resistanceLabel.Name = "resistanceLabel";
            this.resistanceLabel.Size = new System.Drawing.Size(96, 13);
            this.resistanceLabel.TabIndex = 94;
            this.resistanceLabel.Text = "Resistance (Ohms)";
            // 
            // loadResistancePE
            // 
            this.loadResistancePE.AllowSpace = false;
            this.loadResistancePE.Location = new System.Drawing.Point(94, 136);
            this.loadResistancePE.Maximum = 10000000000;
            this.loadResistancePE.MaxLength = 9;
            this.loadResistancePE.Minimum = -10000000000;
            this.loadResistancePE.Name = "loadResistancePE";
            this.loadResistancePE.Size = new System.Drawing.Size(93, 20);
            this.loadResistancePE.TabIndex = 4;
            this.loadResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadResistancePE.ZeroNotAllowed = false;
            this.loadResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // BBLoadLabel
            // 
            this.BBLoadLabel.AutoSize = true;
            this.BBLoadLabel.Location = new System.Drawing.Point(28, 143);
            this.BBLoadLabel.Name = "BBLoadLabel";
            this.BBLoadLabel.Size = new System.Drawing.Size(51, 13);
            this.BBLoadLabel.TabIndex = 90;
            this.BBLoadLabel.Text = "BB Load ";
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(91, 175);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.shortOffsetLengthLabel.TabIndex = 89;
            this.shortOffsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(94, 191);
            this.shortOffsetLengthPE.Maximum = 10000000000;
            this.shortOffsetLengthPE.MaxLength = 9;
            this.shortOffsetLengthPE.Minimum = -10000000000;
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.shortOffsetLengthPE.TabIndex = 7;
            this.shortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            this.shortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(280, 22);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 86;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(392, 19);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(295, 354);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(193, 354);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 9;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // shortLabel
            // 
            this.shortLabel.AutoSize = true;
            this.shortLabel.Location = new System.Drawing.Point(31, 195);
            this.shortLabel.Name = "shortLabel";
            this.shortLabel.Size = new System.Drawing.Size(35, 13);
            this.shortLabel.TabIndex = 81;
            this.shortLabel.Text = "Short ";
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.psToMMPictureBox2);
            this.openGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.openGroupBox.Controls.Add(this.openCapacitance3PE);
            this.openGroupBox.Controls.Add(this.openCapacitance2PE);
            this.openGroupBox.Controls.Add(this.openCapacitance1PE);
            this.openGroupBox.Controls.Add(this.openCapacitance0PE);
            this.openGroupBox.Controls.Add(this.loadOpenFileRadioButton);
            this.openGroupBox.Controls.Add(this.defineOpenRadioButton);
            this.openGroupBox.Controls.Add(this.openLoadS1PButton);
            this.openGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.openGroupBox.Controls.Add(this.openCapacitance3Label);
            this.openGroupBox.Controls.Add(this.openCapacitance2Label);
            this.openGroupBox.Controls.Add(this.openCapacitance1Label);
            this.openGroupBox.Controls.Add(this.openCapacitance0Label);
            this.openGroupBox.Location = new System.Drawing.Point(30, 233);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(523, 85);
            this.openGroupBox.TabIndex = 8;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(501, 15);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 103;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(412, 36);
            this.openOffsetLengthPE.Maximum = 10000000000;
            this.openOffsetLengthPE.MaxLength = 9;
            this.openOffsetLengthPE.Minimum = -10000000000;
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 7;
            this.openOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            this.openOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new System.Drawing.Point(346, 36);
            this.openCapacitance3PE.Maximum = 10000000000;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = -10000000000;
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance3PE.TabIndex = 6;
            this.openCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            this.openCapacitance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new System.Drawing.Point(280, 36);
            this.openCapacitance2PE.Maximum = 10000000000;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = -10000000000;
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance2PE.TabIndex = 5;
            this.openCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            this.openCapacitance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new System.Drawing.Point(214, 36);
            this.openCapacitance1PE.Maximum = 10000000000;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = -10000000000;
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance1PE.TabIndex = 4;
            this.openCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            this.openCapacitance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new System.Drawing.Point(148, 36);
            this.openCapacitance0PE.Maximum = 10000000000;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = -10000000000;
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance0PE.TabIndex = 3;
            this.openCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            this.openCapacitance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOpenFileRadioButton
            // 
            this.loadOpenFileRadioButton.AutoSize = true;
            this.loadOpenFileRadioButton.Location = new System.Drawing.Point(20, 59);
            this.loadOpenFileRadioButton.Name = "loadOpenFileRadioButton";
            this.loadOpenFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOpenFileRadioButton.TabIndex = 2;
            this.loadOpenFileRadioButton.Text = "Load S1P from file";
            this.loadOpenFileRadioButton.UseVisualStyleBackColor = true;
            this.loadOpenFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOpenRadioButton
            // 
            this.defineOpenRadioButton.AutoSize = true;
            this.defineOpenRadioButton.Checked = true;
            this.defineOpenRadioButton.Location = new System.Drawing.Point(20, 19);
            this.defineOpenRadioButton.Name = "defineOpenRadioButton";
            this.defineOpenRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOpenRadioButton.TabIndex = 1;
            this.defineOpenRadioButton.TabStop = true;
            this.defineOpenRadioButton.Text = "Define circuit model";
            this.defineOpenRadioButton.UseVisualStyleBackColor = true;
            this.defineOpenRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // openLoadS1PButton
            // 
            this.openLoadS1PButton.Location = new System.Drawing.Point(153, 55);
            this.openLoadS1PButton.Name = "openLoadS1PButton";
            this.openLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.openLoadS1PButton.TabIndex = 8;
            this.openLoadS1PButton.Text = "Load S1P file";
            this.openLoadS1PButton.UseVisualStyleBackColor = true;
            this.openLoadS1PButton.Visible = false;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(409, 20);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 49;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new System.Drawing.Point(343, 20);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance3Label.TabIndex = 44;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new System.Drawing.Point(277, 20);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance2Label.TabIndex = 43;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new System.Drawing.Point(211, 19);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance1Label.TabIndex = 42;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new System.Drawing.Point(144, 19);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance0Label.TabIndex = 41;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(193, 171);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(31, 321);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(224, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // slidingLoadBBLabel
            // 
            this.slidingLoadBBLabel.AutoSize = true;
            this.slidingLoadBBLabel.Location = new System.Drawing.Point(335, 121);
            this.slidingLoadBBLabel.Name = "slidingLoadBBLabel";
            this.slidingLoadBBLabel.Size = new System.Drawing.Size(139, 13);
            this.slidingLoadBBLabel.TabIndex = 105;
            this.slidingLoadBBLabel.Text = "Sliding Load BP Freq (GHz) ";
            // 
            // slidingLoadFreqPE
            // 
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Window;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point(338, 136);
            this.slidingLoadFreqPE.Maximum = 10000000000;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.Size = new System.Drawing.Size(100, 20);
            this.slidingLoadFreqPE.TabIndex = 6;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            this.slidingLoadFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // UserDefineWaveguideSOLLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(577, 391);
            this.Name = "UserDefineWaveguideSOLLDlg";
            this.Text = "User Define Waveguide (SOLT/R)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}     // end of namespace
