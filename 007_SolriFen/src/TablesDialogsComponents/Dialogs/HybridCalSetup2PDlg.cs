/*
 * A dialog that lets the user pick up to two .chx files and hand them to the active channel's RF
 * calibrator as a hybrid cal setup, with the thru fixed to ports 1 and 2. When the dialog becomes
 * visible and Channels is set, it takes the current application and calibrator from the active
 * channel, then loads the file paths held by the calibrator's hybrid-cal object into its fields
 * and read-only text boxes. Browse and Clear buttons change those paths through properties that
 * keep each field and its text box in step. The Ok button marks PORT_12 as the only included
 * transmission port. It then passes the trimmed paths and their count to InputHybridCalSetup,
 * shows the returned status, and closes the dialog on HCAL_DONE. The calibrator has to be captured
 * on the visibility change before any path or hybrid-cal member is read.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class HybridCalSetup2PDlg : BaseDialogControl
    {
        /// <summary>
        /// One file dialog, created in the constructor and reused by both Browse buttons. Its
        /// InitialDirectory is set only while empty, so after the first browse it keeps that value.
        /// </summary>
        private OpenFileDialog recallDialog;

        /// <summary>
        /// Backing fields for the two selected paths. GetNumFiles trims them in place without going
        /// through the properties, so the text boxes are not updated by that trim.
        /// </summary>
        private string file1PathName = string.Empty;
        private string file2PathName = string.Empty;

        /// <summary>
        /// Last status returned by InputHybridCalSetup, or EXCEPTION after an unexpected error;
        /// UpdateStatusLabel reads it through ErrMsg.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.HybridCalInputStatus errMsg;
        /// <summary>
        /// Stays null until SubscribeEvents(true) runs. HybridCalObj dereferences it, so path
        /// loading and the Ok handler depend on that call having happened first.
        /// </summary>
        private IRFCalibrator calibrator = null;

        private System.ComponentModel.IContainer components = null;

        #region Windows Controls

        #region Main Controls

        private System.Windows.Forms.RichTextBox instructionText;
        private System.Windows.Forms.Panel setupPanel;
        private System.Windows.Forms.GroupBox useOnePortCalGrpBox;
        private System.Windows.Forms.GroupBox recallFileGrpBox;
        private System.Windows.Forms.Label onePortFile2LO;
        private System.Windows.Forms.TextBox onePortFile2Sel;
        private System.Windows.Forms.Button onePortFile2Browse;
        private System.Windows.Forms.Label onePortFile1LO;
        private System.Windows.Forms.TextBox onePortFile1Sel;
        private System.Windows.Forms.Button onePortFile1Browse;
        private System.Windows.Forms.Button onePortClearAllFiles;
        private System.Windows.Forms.Button onePortFile2Clear;
        private System.Windows.Forms.Button onePortFile1Clear;
        private System.Windows.Forms.Panel onePortthruSelectionPanel;
        private System.Windows.Forms.GroupBox onePort2PThruSelGrpBox;
        private System.Windows.Forms.PictureBox onePort2PThruSelPictureBox;
        private System.Windows.Forms.StatusStrip statusToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Label onePort2PPortXLO;
        private System.Windows.Forms.Button onePort2PThruXYInfo;
        private System.Windows.Forms.CheckBox onePort2PThruXYCheck;
        private System.Windows.Forms.Label onePort2PPortYLO;
        private System.Windows.Forms.Button performHybridCal;
        private System.Windows.Forms.Button closeBtn;

        #endregion

        #endregion

        private MTEnum.HybridCalInputStatus ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        /// <summary>
        /// OnVisibleChanged:
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Subscription needs Channels. Showing the dialog refreshes the calibrator and the
            // paths; hiding it passes false, which SubscribeEvents ignores.
            if (this.Channels != null)
            {
                this.SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// OnShowing this dialog initialize local variables used in this class
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            updateFilePaths();
        }

        /// <summary>
        /// SubscribeEvents
        /// </summary>
        /// <param name="subscribe"></param>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // A single space blanks any status left over from an earlier Ok press before the
                // dialog is shown again.
                this.toolStripStatusLabel.Text = " ";
                this.CurrentApp = this.Channels.ActiveChannel.CurrentApplication;
                // The calibrator is assigned before updateBaseLocalVariables because that call
                // reads the paths through HybridCalObj, which goes through this calibrator.
                this.MTcalibrator = this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

                this.updateBaseLocalVariables();
            }
        }

        /// <summary>
        /// MTcalibrator pro
        /// </summary>
        private IRFCalibrator MTcalibrator
        {
            get
            {
                return this.calibrator;
            }

            set
            {
                this.calibrator = value;
            }
        }

        private string File1PathName
        {
            get
            {
                return this.file1PathName;
            }

            set
            {
                // The setter mirrors the value into the read-only text box, so path changes meant
                // to be seen by the user go through this property rather than the field.
                this.file1PathName = value;
                this.onePortFile1Sel.Text = this.file1PathName;
            }
        }

        private string File2PathName
        {
            get
            {
                return this.file2PathName;
            }

            set
            {
                this.file2PathName = value;
                this.onePortFile2Sel.Text = this.file2PathName;
            }
        }

        /// <summary>
        /// Initializes a new instance of the HybridCalSetup2PDlg class.
        /// </summary>
        public HybridCalSetup2PDlg()
        {
            this.InitializeComponent();
            this.recallDialog = new OpenFileDialog();
        }

        /// <summary>
        /// UpdateFilesPaths
        /// </summary>
        private void updateFilePaths()
        {
            // Reopening the dialog shows whatever paths the calibrator's hybrid-cal object
            // currently holds, not what was last browsed here.
            this.File1PathName = this.HybridCalObj.File1PathName;
            this.File2PathName = this.HybridCalObj.File2PathName;
        }

        /// <summary>
        /// HybridCalObj prop:
        /// </summary>
        private IHybridCal HybridCalObj
        {
            get
            {
                return this.calibrator.HybridCal;
            }
        }

        private void onePort2PThruXYInfo_Click(object sender, EventArgs e)
        {
            // The info button always concerns the 1–2 thru, matching the single port that
            // ValidateAppropriateThruAndUpdateIfNeeded includes.
            const MTEnum.TransmissionPort thruPort = MTEnum.TransmissionPort.PORT_12;

            // The sub-dialog name is set and the target dialog is given its port before
            // changeDialog_Click is called with the same sender and event arguments.
            this.subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)this.DialogCollections["ThruInfoQuadDlg"]).SetTrPort(thruPort);
            this.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// UpdateStatusLabel
        /// </summary>
        private void UpdateStatusLabel()
        {
            // Maps the calibrator status to the status line. Only HCAL_DONE is shown in green,
            // with a success box. EXCEPTION and FILE_NAMES_EMPTY show text only, and the other
            // listed statuses also show an error box. A status not listed leaves the blue "Please
            // Wait" text in place.
            switch (this.ErrMsg)
            {
                case MTEnum.HybridCalInputStatus.EXCEPTION:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                    break;
                case MTEnum.HybridCalInputStatus.HCAL_DONE:
                    this.toolStripStatusLabel.ForeColor = Color.Green;
                    this.toolStripStatusLabel.Text = "Setup completed and validated.  Please continue with the appropriate required measurements.";
                    MessageBox.Show(this, "Setup completed and validated.  Please proceed with the appropriate measurement(s).", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case MTEnum.HybridCalInputStatus.FILE_NAMES_EMPTY:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                    break;
                case MTEnum.HybridCalInputStatus.INVALID_FILE:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.FREQ_DONT_MATCH:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Frequencies does not match.";
                    MessageBox.Show(this, "Frequencies must match for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.WRONG_FORWARD_CAL:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.WRONG_FILECAL_MODE:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, in file(s).).", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.INVALID_FILE_NAME:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File does not exist.";
                    MessageBox.Show(this, "Must have valid cal in file.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.INVALID_CAL_TYPE:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid port selection.";
                    MessageBox.Show(this, "Port done in cal does not match selection.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.INVALID_NUMBER_OF_FILES:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid number of files needed or there is no file to load.";
                    MessageBox.Show(this, "Invalid number of files needed or there is no file to load.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.HybridCalInputStatus.INCOMPATIBLE_FILE:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File is invalid.";
                    MessageBox.Show(this, "File is invalid. Possibly incompatible ports in file and current available ports.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            // Runs for every status and undoes the Enabled = false set just before the calibrator
            // call.
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Counts non-blank paths after trimming and writing back both fields. Example: file1 "
        /// C:\a.chx " and file2 null become "C:\a.chx" and "", giving 1.
        /// </summary>
        private int GetNumFiles()
        {
            int numFiles = 0;

            this.file1PathName = (this.file1PathName ?? string.Empty).Trim();
            this.file2PathName = (this.file2PathName ?? string.Empty).Trim();

            if (this.file1PathName.Length > 0)
            {
                numFiles++;
            }

            if (this.file2PathName.Length > 0)
            {
                numFiles++;
            }

            return numFiles;
        }

        /// <summary>
        /// ValidateAppropriateThruAndUpdateIfNeeded
        /// </summary>
        /// <param name="method"></param>
        /// <param name="resPort"></param>
        /// <returns></returns>
        private bool ValidateAppropriateThruAndUpdateIfNeeded(MTEnum.HybridCalMethod method, MTEnum.HybridCalResultantCalPorts resPort)
        {
            // Marks PORT_12 as included and the other five transmission ports as excluded on the
            // hybrid-cal object. It returns true in every case, so the Ok handler always goes on
            // to the calibrator call.
            bool validSetInFilesIfFilesLoaded = true;

            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_12].IsIncluded = true;
            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_13].IsIncluded = false;
            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_14].IsIncluded = false;
            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_23].IsIncluded = false;
            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_24].IsIncluded = false;
            this.HybridCalObj.HybridCalTransmissionPorts[MTEnum.TransmissionPort.PORT_34].IsIncluded = false;

            return validSetInFilesIfFilesLoaded;
        }

        /// <summary>
        /// Perform Hybrid Cal based on the file selection and the methodology selected by the user
        /// </summary>
        /// <param name="sender">Perform hybrid cal button</param>
        /// <param name="e">Pass structure</param>
        private void performHybridCal_Click(object sender, EventArgs e)
        {
            try
            {
                this.toolStripStatusLabel.ForeColor = Color.Blue;
                this.toolStripStatusLabel.Text = "Please Wait, Validating selections...";
                // Cal type and method are passed as their enums' zero value, and the resultant
                // ports are fixed to PORT_1K_2K_3K.
                const MTEnum.HybridCalTypes calType = 0;
                var resPort = MTEnum.HybridCalResultantCalPorts.PORT_1K_2K_3K;
                const MTEnum.HybridCalMethod method = 0;

                 if (this.ValidateAppropriateThruAndUpdateIfNeeded(method, resPort))
                 {
                     this.toolStripStatusLabel.Text = "Please Wait, Setting up hybrid cal setup in Progress...";
                     // The whole dialog is disabled while the calibrator runs, so its buttons
                     // cannot be pressed again during the call.
                     this.Enabled = false;
                     // Arguments are evaluated left to right, so GetNumFiles trims the path fields
                     // before they are read. The count and the paths passed therefore agree.
                     this.ErrMsg = this.MTcalibrator.InputHybridCalSetup(calType, resPort, this.GetNumFiles(), this.file1PathName, this.file2PathName, string.Empty, string.Empty);

                     // UpdateStatusLabel touches controls and shows message boxes, so it is run on
                     // the UI thread through Invoke when this code is off that thread.
                     if (this.InvokeRequired)
                     {
                         this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusLabel));
                     }
                     else
                     {
                         this.UpdateStatusLabel();
                     }

                     // The dialog closes only on success, after the success box from
                     // UpdateStatusLabel has been dismissed; every failure keeps it open so the
                     // user can change the files.
                     if (this.ErrMsg == MTEnum.HybridCalInputStatus.HCAL_DONE)
                     {
                         this.Close();
                     }
                 }
            }
            catch (System.IO.IOException ex)
            {
                // I/O errors are shown in a box. Any other exception is logged and shown in the
                // status line.
                this.Enabled = true;
                // This path does not go through UpdateStatusLabel, which is why Enabled is
                // restored explicitly just above.
                MessageBox.Show(this, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // The error is logged and then reported as EXCEPTION; UpdateStatusLabel also
                // re-enables the dialog.
                this.WriteErrorToEventLog(ex);
                this.ErrMsg = MTEnum.HybridCalInputStatus.EXCEPTION;
                this.UpdateStatusLabel();
            }
            finally
            {
                // Set after every outcome, whether the call succeeded, failed or threw.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Close btn click event - Close the form
        /// </summary>
        /// <param name="sender">close button</param>
        /// <param name="e">pass structure</param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clear all from listed files button click event
        /// </summary>
        /// <param name="sender">Clear All button</param>
        /// <param name="e">Passing Structure</param>
        private void ClearAllFiles_Click(object sender, EventArgs e)
        {
            // Clearing through the properties also blanks both text boxes.
            this.File1PathName = string.Empty;
            this.File2PathName = string.Empty;
        }

        /// <summary>
        /// File1 Browse button click event
        /// </summary>
        /// <param name="sender">Browse button of File 1</param>
        /// <param name="e">Passing structure</param>
        private void File1BrowseBtn_Click(object sender, EventArgs e)
        {
            // GetPathName returns null if the user cancels or an error occurs, so cancelling a
            // browse also clears the path chosen earlier.
            this.File1PathName = this.GetPathName();
        }

        /// <summary>
        /// File2 Browse button click event
        /// </summary>
        /// <param name="sender">Browse button of File 2</param>
        /// <param name="e">Passing structure</param>
        private void File2BrowseBtn_Click(object sender, EventArgs e)
        {
            this.File2PathName = this.GetPathName();
        }

        /// <summary>
        /// File1 Clear button click event - Just clears file one path field
        /// </summary>
        /// <param name="sender">Clear button of File 1</param>
        /// <param name="e">Passing structure</param>
        private void File1ClearBtn_Click(object sender, EventArgs e)
        {
            this.File1PathName = string.Empty;
        }

        /// <summary>
        /// File2 Clear button click event - just clears file two path field
        /// </summary>
        /// <param name="sender">Clear button of File 2</param>
        /// <param name="e">Passing structure</param>
        private void File2ClearBtn_Click(object sender, EventArgs e)
        {
            this.File2PathName = string.Empty;
        }

        /// <summary>
        /// DataPath prop:
        /// </summary>
        private string DataPath
        {
            get
            {
                // Appends a Data subfolder to the system's default data path, for example "D:\Def"
                // becomes "D:\Def\Data".
                return this.SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        /// <summary>
        /// GetPathName:
        /// </summary>
        /// <returns></returns>
        private string GetPathName()
        {
            string result = null;

            try
            {
                // The folder is created if missing so the file dialog can open in it. Failures
                // here are caught below, and the method then returns null.
                if (!System.IO.Directory.Exists(this.DataPath))
                {
                    System.IO.Directory.CreateDirectory(this.DataPath);
                }

                // Only the first call sets the start folder; later calls keep whatever
                // InitialDirectory already holds.
                if (this.recallDialog.InitialDirectory == string.Empty)
                {
                    this.recallDialog.InitialDirectory = this.DataPath;
                }

                this.recallDialog.Title = "Select File";
                // Only .chx files are offered.
                this.recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                this.recallDialog.FilterIndex = 1;
                // Restores the process's current directory after the dialog closes, so browsing
                // does not change it.
                this.recallDialog.RestoreDirectory = true;

                if (this.recallDialog.ShowDialog() == DialogResult.OK)
                {
                    result = this.recallDialog.FileName;
                }
            }
            catch (Exception e)
            {
                // The error is logged and result stays null, which callers store as the path.
                this.WriteErrorToEventLog("Error in getting cal files.", e);
            }

            return result;
        }

        #region IDisposable Support

        /// <summary>
        /// Implement IDisposable.
        /// </summary>
        /// <param name="disposing">False in this case</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires each button's Click to its handler. Both path text boxes are
        /// read-only, so paths change only through Browse, Clear, Clear All Files or loading from
        /// the calibrator. The thru check box is checked and disabled, and the Ok button is
        /// performHybridCal.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HybridCalSetup2PDlg));
            this.instructionText = new System.Windows.Forms.RichTextBox();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.useOnePortCalGrpBox = new System.Windows.Forms.GroupBox();
            this.onePortthruSelectionPanel = new System.Windows.Forms.Panel();
            this.onePort2PThruSelGrpBox = new System.Windows.Forms.GroupBox();
            this.onePort2PPortYLO = new System.Windows.Forms.Label();
            this.onePort2PPortXLO = new System.Windows.Forms.Label();
            this.onePort2PThruXYInfo = new System.Windows.Forms.Button();
            this.onePort2PThruXYCheck = new System.Windows.Forms.CheckBox();
            this.onePort2PThruSelPictureBox = new System.Windows.Forms.PictureBox();
            this.recallFileGrpBox = new System.Windows.Forms.GroupBox();
            this.onePortClearAllFiles = new System.Windows.Forms.Button();
            this.onePortFile2Clear = new System.Windows.Forms.Button();
            this.onePortFile1Clear = new System.Windows.Forms.Button();
            this.onePortFile2LO = new System.Windows.Forms.Label();
            this.onePortFile2Sel = new System.Windows.Forms.TextBox();
            this.onePortFile2Browse = new System.Windows.Forms.Button();
            this.onePortFile1LO = new System.Windows.Forms.Label();
            this.onePortFile1Sel = new System.Windows.Forms.TextBox();
            this.onePortFile1Browse = new System.Windows.Forms.Button();
            this.statusToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.performHybridCal = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.setupPanel.SuspendLayout();
            this.useOnePortCalGrpBox.SuspendLayout();
            this.onePortthruSelectionPanel.SuspendLayout();
            this.onePort2PThruSelGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort2PThruSelPictureBox)).BeginInit();
            this.recallFileGrpBox.SuspendLayout();
            this.statusToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.performHybridCal);
            this.scrollablePanel.Controls.Add(this.statusToolStrip);
            this.scrollablePanel.Controls.Add(this.setupPanel);
            this.scrollablePanel.Controls.Add(this.instructionText);
            this.scrollablePanel.Size = new System.Drawing.Size(598, 483);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(598, 483);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(598, 508);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instructionText
            // 
            this.instructionText.Location = new System.Drawing.Point(38, 9);
            this.instructionText.Name = "instructionText";
            this.instructionText.Size = new System.Drawing.Size(530, 53);
            this.instructionText.TabIndex = 0;
            this.instructionText.Text = resources.GetString("instructionText.Text");
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.useOnePortCalGrpBox);
            this.setupPanel.Location = new System.Drawing.Point(38, 78);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.Size = new System.Drawing.Size(530, 320);
            this.setupPanel.TabIndex = 2;
            // 
            // useOnePortCalGrpBox
            // 
            this.useOnePortCalGrpBox.Controls.Add(this.onePortthruSelectionPanel);
            this.useOnePortCalGrpBox.Controls.Add(this.recallFileGrpBox);
            this.useOnePortCalGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useOnePortCalGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useOnePortCalGrpBox.Name = "useOnePortCalGrpBox";
            this.useOnePortCalGrpBox.Size = new System.Drawing.Size(530, 320);
            this.useOnePortCalGrpBox.TabIndex = 0;
            this.useOnePortCalGrpBox.TabStop = false;
            this.useOnePortCalGrpBox.Text = "1 port Cals to 2 ports Cal";
            // 
            // onePortthruSelectionPanel
            // 
            this.onePortthruSelectionPanel.Controls.Add(this.onePort2PThruSelGrpBox);
            this.onePortthruSelectionPanel.Location = new System.Drawing.Point(6, 135);
            this.onePortthruSelectionPanel.Name = "onePortthruSelectionPanel";
            this.onePortthruSelectionPanel.Size = new System.Drawing.Size(505, 170);
            this.onePortthruSelectionPanel.TabIndex = 9;
            // 
            // onePort2PThruSelGrpBox
            // 
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PPortYLO);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PPortXLO);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruXYInfo);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruXYCheck);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruSelPictureBox);
            this.onePort2PThruSelGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort2PThruSelGrpBox.Location = new System.Drawing.Point(0, 0);
            this.onePort2PThruSelGrpBox.Name = "onePort2PThruSelGrpBox";
            this.onePort2PThruSelGrpBox.Size = new System.Drawing.Size(505, 170);
            this.onePort2PThruSelGrpBox.TabIndex = 0;
            this.onePort2PThruSelGrpBox.TabStop = false;
            this.onePort2PThruSelGrpBox.Text = "Thru/Recip Selection";
            // 
            // onePort2PPortYLO
            // 
            this.onePort2PPortYLO.AutoSize = true;
            this.onePort2PPortYLO.BackColor = System.Drawing.Color.YellowGreen;
            this.onePort2PPortYLO.Location = new System.Drawing.Point(392, 84);
            this.onePort2PPortYLO.Name = "onePort2PPortYLO";
            this.onePort2PPortYLO.Size = new System.Drawing.Size(35, 13);
            this.onePort2PPortYLO.TabIndex = 16;
            this.onePort2PPortYLO.Text = "Port 2";
            // 
            // onePort2PPortXLO
            // 
            this.onePort2PPortXLO.AutoSize = true;
            this.onePort2PPortXLO.BackColor = System.Drawing.Color.Yellow;
            this.onePort2PPortXLO.Location = new System.Drawing.Point(70, 84);
            this.onePort2PPortXLO.Name = "onePort2PPortXLO";
            this.onePort2PPortXLO.Size = new System.Drawing.Size(35, 13);
            this.onePort2PPortXLO.TabIndex = 15;
            this.onePort2PPortXLO.Text = "Port 1";
            // 
            // onePort2PThruXYInfo
            // 
            this.onePort2PThruXYInfo.Location = new System.Drawing.Point(226, 65);
            this.onePort2PThruXYInfo.Margin = new System.Windows.Forms.Padding(1);
            this.onePort2PThruXYInfo.Name = "onePort2PThruXYInfo";
            this.onePort2PThruXYInfo.Size = new System.Drawing.Size(73, 23);
            this.onePort2PThruXYInfo.TabIndex = 14;
            this.onePort2PThruXYInfo.Text = "Thru1-2 Info";
            this.onePort2PThruXYInfo.UseVisualStyleBackColor = true;
            this.onePort2PThruXYInfo.Click += new System.EventHandler(this.onePort2PThruXYInfo_Click);
            // 
            // onePort2PThruXYCheck
            // 
            this.onePort2PThruXYCheck.AutoSize = true;
            this.onePort2PThruXYCheck.Checked = true;
            this.onePort2PThruXYCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onePort2PThruXYCheck.Enabled = false;
            this.onePort2PThruXYCheck.Location = new System.Drawing.Point(214, 66);
            this.onePort2PThruXYCheck.Margin = new System.Windows.Forms.Padding(1);
            this.onePort2PThruXYCheck.Name = "onePort2PThruXYCheck";
            this.onePort2PThruXYCheck.Size = new System.Drawing.Size(15, 14);
            this.onePort2PThruXYCheck.TabIndex = 13;
            this.onePort2PThruXYCheck.UseVisualStyleBackColor = true;
            // 
            // onePort2PThruSelPictureBox
            // 
            this.onePort2PThruSelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort2PThruSelPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionThru2P;
            this.onePort2PThruSelPictureBox.Location = new System.Drawing.Point(3, 16);
            this.onePort2PThruSelPictureBox.Name = "onePort2PThruSelPictureBox";
            this.onePort2PThruSelPictureBox.Size = new System.Drawing.Size(499, 151);
            this.onePort2PThruSelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.onePort2PThruSelPictureBox.TabIndex = 0;
            this.onePort2PThruSelPictureBox.TabStop = false;
            // 
            // recallFileGrpBox
            // 
            this.recallFileGrpBox.Controls.Add(this.onePortClearAllFiles);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Browse);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Browse);
            this.recallFileGrpBox.Location = new System.Drawing.Point(6, 19);
            this.recallFileGrpBox.Name = "recallFileGrpBox";
            this.recallFileGrpBox.Size = new System.Drawing.Size(505, 110);
            this.recallFileGrpBox.TabIndex = 8;
            this.recallFileGrpBox.TabStop = false;
            this.recallFileGrpBox.Text = "Recall File(Ensure that the cal is done at the approp. port selected above.  Select up to 4 files max.)";
            // 
            // onePortClearAllFiles
            // 
            this.onePortClearAllFiles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortClearAllFiles.Location = new System.Drawing.Point(212, 71);
            this.onePortClearAllFiles.Name = "onePortClearAllFiles";
            this.onePortClearAllFiles.Size = new System.Drawing.Size(87, 25);
            this.onePortClearAllFiles.TabIndex = 22;
            this.onePortClearAllFiles.Text = "Clear All Files";
            this.onePortClearAllFiles.UseVisualStyleBackColor = true;
            this.onePortClearAllFiles.Click += new System.EventHandler(this.ClearAllFiles_Click);
            // 
            // onePortFile2Clear
            // 
            this.onePortFile2Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Clear.Location = new System.Drawing.Point(411, 42);
            this.onePortFile2Clear.Name = "onePortFile2Clear";
            this.onePortFile2Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Clear.TabIndex = 19;
            this.onePortFile2Clear.Text = "Clear";
            this.onePortFile2Clear.UseVisualStyleBackColor = true;
            this.onePortFile2Clear.Click += new System.EventHandler(this.File2ClearBtn_Click);
            // 
            // onePortFile1Clear
            // 
            this.onePortFile1Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Clear.Location = new System.Drawing.Point(411, 16);
            this.onePortFile1Clear.Name = "onePortFile1Clear";
            this.onePortFile1Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Clear.TabIndex = 18;
            this.onePortFile1Clear.Text = "Clear";
            this.onePortFile1Clear.UseVisualStyleBackColor = true;
            this.onePortFile1Clear.Click += new System.EventHandler(this.File1ClearBtn_Click);
            // 
            // onePortFile2LO
            // 
            this.onePortFile2LO.AutoSize = true;
            this.onePortFile2LO.Location = new System.Drawing.Point(19, 48);
            this.onePortFile2LO.Name = "onePortFile2LO";
            this.onePortFile2LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile2LO.TabIndex = 11;
            this.onePortFile2LO.Text = "File 2:";
            // 
            // onePortFile2Sel
            // 
            this.onePortFile2Sel.Location = new System.Drawing.Point(84, 45);
            this.onePortFile2Sel.Name = "onePortFile2Sel";
            this.onePortFile2Sel.ReadOnly = true;
            this.onePortFile2Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile2Sel.TabIndex = 9;
            this.onePortFile2Sel.Text = "Select file";
            // 
            // onePortFile2Browse
            // 
            this.onePortFile2Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Browse.Location = new System.Drawing.Point(318, 42);
            this.onePortFile2Browse.Name = "onePortFile2Browse";
            this.onePortFile2Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Browse.TabIndex = 10;
            this.onePortFile2Browse.Text = "Browse";
            this.onePortFile2Browse.UseVisualStyleBackColor = true;
            this.onePortFile2Browse.Click += new System.EventHandler(this.File2BrowseBtn_Click);
            // 
            // onePortFile1LO
            // 
            this.onePortFile1LO.AutoSize = true;
            this.onePortFile1LO.Location = new System.Drawing.Point(19, 22);
            this.onePortFile1LO.Name = "onePortFile1LO";
            this.onePortFile1LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile1LO.TabIndex = 8;
            this.onePortFile1LO.Text = "File 1:";
            // 
            // onePortFile1Sel
            // 
            this.onePortFile1Sel.Location = new System.Drawing.Point(84, 19);
            this.onePortFile1Sel.Name = "onePortFile1Sel";
            this.onePortFile1Sel.ReadOnly = true;
            this.onePortFile1Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile1Sel.TabIndex = 6;
            this.onePortFile1Sel.Text = "Select file";
            // 
            // onePortFile1Browse
            // 
            this.onePortFile1Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Browse.Location = new System.Drawing.Point(318, 16);
            this.onePortFile1Browse.Name = "onePortFile1Browse";
            this.onePortFile1Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Browse.TabIndex = 7;
            this.onePortFile1Browse.Text = "Browse";
            this.onePortFile1Browse.UseVisualStyleBackColor = true;
            this.onePortFile1Browse.Click += new System.EventHandler(this.File1BrowseBtn_Click);
            // 
            // statusToolStrip
            // 
            this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusToolStrip.Location = new System.Drawing.Point(0, 463);
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.Size = new System.Drawing.Size(578, 22);
            this.statusToolStrip.TabIndex = 3;
            this.statusToolStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // performHybridCal
            // 
            this.performHybridCal.Location = new System.Drawing.Point(201, 418);
            this.performHybridCal.Name = "performHybridCal";
            this.performHybridCal.Size = new System.Drawing.Size(110, 45);
            this.performHybridCal.TabIndex = 4;
            this.performHybridCal.Text = "Ok";
            this.performHybridCal.UseVisualStyleBackColor = true;
            this.performHybridCal.Click += new System.EventHandler(this.performHybridCal_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(317, 418);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(110, 45);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // HybridCalSetup2PDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 508);
            this.DialogName = "HybridCalSetup2PDlg";
            this.Name = "HybridCalSetup2PDlg";
            this.Text = "Hybrid Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.useOnePortCalGrpBox.ResumeLayout(false);
            this.onePortthruSelectionPanel.ResumeLayout(false);
            this.onePort2PThruSelGrpBox.ResumeLayout(false);
            this.onePort2PThruSelGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort2PThruSelPictureBox)).EndInit();
            this.recallFileGrpBox.ResumeLayout(false);
            this.recallFileGrpBox.PerformLayout();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
