/*
 * Windows Forms dialog that sets up and runs a two-port O/E measurement on the active channel's
 * measurement object. When the dialog is shown, it binds to that object and copies its CHX path,
 * S2P path, swap-port flag and E/O port into the controls. It also subscribes to the object's
 * change events so the controls follow later model changes. Hiding the dialog removes those
 * subscriptions, and switching the active channel moves them to the new channel. The E/O radio
 * buttons drive the disabled O/E buttons and the port labels. Done writes the control values back
 * and runs the error-term calculation, while Go Measure E/O checks the CHX file and opens the E/O
 * measurement sub-dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Properties;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Uses members of the base dialog not declared here: Channels, scrollablePanel,
    /// toolStripContainer, subDialogName, changeDialog_Click and WriteErrorToEventLog.
    /// </summary>
    public class TwoPortOEMeasurementDlg : BaseDialogControl
    {
        /// <summary>
        /// Created once in the constructor and reused by both Browse buttons, so its
        /// InitialDirectory and last folder carry over from one pick to the next.
        /// </summary>
        OpenFileDialog fileSelectDialog;
        /// <summary>
        /// Measurement object of the channel that was active when events were last subscribed. It
        /// is reassigned on each subscribe, and the unsubscribe path detaches from this same
        /// instance.
        /// </summary>
        private IEOOEMeasurement twoportOEMeasure;
        private IEOOEMeasurement OETwoPortMeasurement
        {
            get { return twoportOEMeasure; }
            set { twoportOEMeasure = value; }
        }
        /// <summary>
        /// Result of the latest validation or calculation. It is kept in a field because
        /// UpdateStatusLabel takes no arguments and reads it, including when that method runs
        /// through Invoke.
        /// </summary>
        private IEOOEMeasurementMsg msg;

        /// <summary>
        /// Default folder for the file picker, which GetPathName creates if it is missing. Example:
        /// a DefaultData of D gives D\Data.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        private IContainer components = null;

        public TwoPortOEMeasurementDlg()
        {
            InitializeComponent();             
            fileSelectDialog = new OpenFileDialog();               
        }        

        /// <summary>
        /// Ties event subscription to visibility. Showing the dialog subscribes and hiding it
        /// unsubscribes, so a hidden dialog does not react to model changes. Nothing happens until
        /// Channels is set.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if(Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // Fetched again on every subscribe so that, after an active-channel change, the
                // dialog binds to the new channel's object and not the old one.
                OETwoPortMeasurement = Channels.ActiveChannel.TransmisionReflection.OE2PortMeasurement;                
                // Controls are filled from the model first, because the events below only report
                // later changes.
                updateLocalVariables();
                OETwoPortMeasurement.EOPortSelectionChangeEvent += OETwoPortMeasurement_EOPortSelectionChangeEvent;
                OETwoPortMeasurement.CHXFilePathChangeEvent += OETwoPortMeasurement_CHXFilePathChangeEvent;
                OETwoPortMeasurement.S2PFilePathChangeEvent += OETwoPortMeasurement_S2PFilePathChangeEvent;
                OETwoPortMeasurement.SwapPortSettingChangeEvent += OETwoPortMeasurement_SwapPortSettingChangeEvent;
                // This subscription is on Channels itself, so it keeps working when the
                // measurement object is swapped.
                Channels.ActiveChannelChangeEvent += Channels_ActiveChannelChangeEvent;
                OETwoPortMeasurement.MeasureEO.EOCharFilePathChangeEvent += MeasureEO_EOCharFilePathChangeEvent;
            }
            else
            {
                // Handlers must be removed from the same instance they were added to, which is the
                // one still held in OETwoPortMeasurement.
                OETwoPortMeasurement.EOPortSelectionChangeEvent -= OETwoPortMeasurement_EOPortSelectionChangeEvent;
                OETwoPortMeasurement.CHXFilePathChangeEvent -= OETwoPortMeasurement_CHXFilePathChangeEvent;
                OETwoPortMeasurement.S2PFilePathChangeEvent -= OETwoPortMeasurement_S2PFilePathChangeEvent;
                OETwoPortMeasurement.SwapPortSettingChangeEvent -= OETwoPortMeasurement_SwapPortSettingChangeEvent;
                Channels.ActiveChannelChangeEvent -= Channels_ActiveChannelChangeEvent;
                OETwoPortMeasurement.MeasureEO.EOCharFilePathChangeEvent -= MeasureEO_EOCharFilePathChangeEvent;
            }
        }

        /// <summary>
        /// This handler and the S2P path handler both write to s2PFileEOTxtBox, so the box shows
        /// whichever of the two paths changed last.
        /// </summary>
        private void MeasureEO_EOCharFilePathChangeEvent(object sender, EventArgs e)
        {
            s2PFileEOTxtBox.Text = OETwoPortMeasurement.MeasureEO.EOCharFilePath;
        }

        private void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            //unsubscribe the events to this dialog for the old active channel, then subscribe to the new one.
            SubscribeEvents(false);
            // The second call reads the active channel again, replaces OETwoPortMeasurement and
            // refreshes every control from the new object.
            SubscribeEvents(true);
        }

        private void OETwoPortMeasurement_SwapPortSettingChangeEvent(object sender, EventArgs e)
        {
            revertSParamCheckBox.Checked = OETwoPortMeasurement.IsSwapPort;
        }

        private void OETwoPortMeasurement_S2PFilePathChangeEvent(object sender, EventArgs e)
        {
            s2PFileEOTxtBox.Text = OETwoPortMeasurement.S2PFilePath;            
        }

        private void OETwoPortMeasurement_CHXFilePathChangeEvent(object sender, EventArgs e)
        {
            chxTxtbox.Text = OETwoPortMeasurement.CHXFilePath;            
        }

        private void OETwoPortMeasurement_EOPortSelectionChangeEvent(object sender, EventArgs e)
        {            
            UpdatePortSelection();                        
        }

        /// <summary>
        /// Copies model state into the controls and clears any old status text; it is the reverse
        /// of updateMTVariables.
        /// </summary>
        private void updateLocalVariables()
        {
            toolStripStatusLabel.Text = string.Empty;
            UpdatePortSelection();                
            chxTxtbox.Text = OETwoPortMeasurement.CHXFilePath;
            s2PFileEOTxtBox.Text = OETwoPortMeasurement.S2PFilePath;
            revertSParamCheckBox.Checked = OETwoPortMeasurement.IsSwapPort;
        }

        /// <summary>
        /// Only PORT1 and PORT2 are mapped; any other value leaves the radio buttons as they are.
        /// Checking either E/O button changes EOPort1Btn, which fires EOPort1Btn_CheckedChanged and
        /// updates the O/E buttons and labels.
        /// </summary>
        private void UpdatePortSelection()
        {
            switch (OETwoPortMeasurement.EOPortSelection)
            {
                case MTEnum.CalPortBit.PORT1:
                    EOPort1Btn.Checked = true;
                    break;
                case MTEnum.CalPortBit.PORT2:
                    EOPort2Btn.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Writes the controls into the model. Done calls it just before CalculateErrorTerm so the
        /// calculation uses the dialog's current values.
        /// </summary>
        private void updateMTVariables()
        {
            OETwoPortMeasurement.CHXFilePath = chxTxtbox.Text;
            OETwoPortMeasurement.S2PFilePath = s2PFileEOTxtBox.Text;
            OETwoPortMeasurement.IsSwapPort = revertSParamCheckBox.Checked;
            // Anything other than E/O port 1 being checked is taken as port 2, the same rule
            // GetCurrentEOPort uses.
            if(EOPort1Btn.Checked)
            {
                OETwoPortMeasurement.EOPortSelection = MTEnum.CalPortBit.PORT1;
            }
            else
            {
                OETwoPortMeasurement.EOPortSelection = MTEnum.CalPortBit.PORT2;
            }
        }              

        /// <summary>
        /// Only EOPort1Btn has this handler, but both E/O buttons share a group box, so selecting
        /// either one changes EOPort1Btn and fires it. The disabled O/E buttons then show the
        /// opposite port: E/O port 1 gives O/E port 2, and E/O port 2 gives O/E port 1.
        /// </summary>
        private void EOPort1Btn_CheckedChanged(object sender, EventArgs e)
        {
            OEPort1Btn.Checked = !EOPort1Btn.Checked;
            OEPort2Btn.Checked = !EOPort2Btn.Checked;
            SetCHXLabel(EOPort1Btn.Checked);
        }

        /// <summary>
        /// Swaps the two port labels on the diagram and the S-parameter named in the CHX hint to
        /// match the measurement direction.
        /// </summary>
        private void SetCHXLabel(bool isEOPort1)
        {
            if(isEOPort1)
            {
                picBoxLbl1.Text = "Port 1";
                picBoxLbl2.Text = "Port 2";
                // The designer text names S21, so E/O port 2 turns it into S12 and returning to
                // port 1 restores S21. If neither token is present, the text stays the same.
                chxLabel.Text = chxLabel.Text.Replace("S12", "S21");
            }
            else
            {
                picBoxLbl1.Text = "Port 2";
                picBoxLbl2.Text = "Port 1";
                chxLabel.Text = chxLabel.Text.Replace("S21", "S12");
            }
        }

        private void chxBrowseBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = string.Empty;
            // GetPathName returns null on cancel or error, and ?? then keeps the path already
            // shown.
            chxTxtbox.Text = GetPathName("(Setup File)(*.chx)|*.chx") ?? chxTxtbox.Text;
        }

        private void s2pBrowseBtn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = string.Empty;
            s2PFileEOTxtBox.Text = GetPathName("(S2P File)(*.s2p)|*.s2p") ?? s2PFileEOTxtBox.Text;
        }

        private void measureEObutton_Click(object sender, EventArgs e)
        {
            //Validate the CHX file for at least 1-path 2-port and with cal data and inform user before proceeding to measure E/O screen.
            MTEnum.CalPortBit current_EOPort = GetCurrentEOPort();
            // Validation uses the port from the radio buttons rather than the model, because the
            // model only receives the UI values when Done is pressed.
            msg = OETwoPortMeasurement.ValidateCHXFile(chxTxtbox.Text, current_EOPort);
            if (msg.ErrorCode == MTEnum.EOMeasurementErrorEnum.SUCCESS)
            {            
                // The chosen E/O port, its opposite O/E port and the CHX path are handed to the
                // E/O measurement object before switching dialogs.
                SetCHXandEOPortForMeasureEO();
                // Names the target sub-dialog, then hands off through the base dialog's change
                // handler with the same sender and arguments.
                subDialogName = "MeasureEODlg";
                changeDialog_Click(sender, e);            
            }
            else
            {
                // On a failed check the dialog stays open and shows the stored msg, marshalled to
                // the UI thread if needed. A SUCCESS code never reaches this branch.
                if (InvokeRequired) Invoke((MethodInvoker)UpdateStatusLabel); else UpdateStatusLabel();
            }

        }

        /// <summary>
        /// Reads the E/O port from the radio buttons, falling back to port 2 whenever port 1 is not
        /// checked.
        /// </summary>
        private MTEnum.CalPortBit GetCurrentEOPort()
        {
            MTEnum.CalPortBit current_EOPort;
            if (EOPort1Btn.Checked)
            {
                current_EOPort = MTEnum.CalPortBit.PORT1;
            }
            else
            {
                current_EOPort = MTEnum.CalPortBit.PORT2;
            }
            return current_EOPort;
        }

        private void SetCHXandEOPortForMeasureEO()
        {
            if(EOPort1Btn.Checked)
            {
                OETwoPortMeasurement.MeasureEO.EOPortSelection = MTEnum.CalPortBit.PORT1;
                OETwoPortMeasurement.MeasureEO.OEPortSelection = MTEnum.CalPortBit.PORT2;
            }
            else
            {
                OETwoPortMeasurement.MeasureEO.EOPortSelection = MTEnum.CalPortBit.PORT2;
                OETwoPortMeasurement.MeasureEO.OEPortSelection = MTEnum.CalPortBit.PORT1;
            }
            OETwoPortMeasurement.MeasureEO.CHXFilePath = chxTxtbox.Text;
        }

        /// <summary>
        /// Shows the shared open-file dialog with the given filter and returns the full path of the
        /// chosen file.
        /// </summary>
        private string GetPathName(string filter)
        {
            // Stays null when the user cancels or an error is logged. The callers then keep the
            // path already in their text box.
            string pathname = null;
            try
            {
                // Makes sure the default data folder exists so it can serve as the starting
                // folder.
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
                // Set only on first use; later calls keep whatever InitialDirectory the dialog
                // already holds.
                if (fileSelectDialog.InitialDirectory == "")
                {
                    fileSelectDialog.InitialDirectory = DataPath;
                }

                fileSelectDialog.Title = "Select File";
                fileSelectDialog.Filter = filter;
                fileSelectDialog.FilterIndex = 1;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                fileSelectDialog.RestoreDirectory = true;

                if (fileSelectDialog.ShowDialog() == DialogResult.OK)
                {
                    pathname = fileSelectDialog.FileName;
                }
            }
            catch (Exception e)
            {
                // Any exception, from folder creation or from the dialog, is logged and not
                // rethrown, so the method returns null.
                WriteErrorToEventLog("Error in opening selected file.", e);
            }
            return pathname;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Runs the O/E calculation inside this click handler with the dialog disabled, so it
        /// cannot be clicked again until a result or error re-enables it.
        /// </summary>
        private void doneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The calculation is refused while the active channel's RF calibrator is in its
                // cal state, and the model is left untouched.
                if (Channels.ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState)
                {
                    MessageBox.Show(this, "Not allow when in RFCalState. Please try again later or abort current cal.", "Not allowed at this time.");
                }
                else
                {
                    Enabled = false;
                    // Control values are committed to the model here, so they stay in the model
                    // even if the calculation then fails.
                    updateMTVariables();
                    toolStripStatusLabel.ForeColor = Color.Blue;
                    toolStripStatusLabel.Text = "Please wait, 2-port OE Measurement in progress...";
                    // The blue wait text is set just before this call, and UpdateStatusLabel
                    // replaces it and re-enables the dialog afterwards.
                    msg = OETwoPortMeasurement.CalculateErrorTerm();
                    if (InvokeRequired) Invoke((MethodInvoker)UpdateStatusLabel); else UpdateStatusLabel();
                }
            }
            catch (VNAArgumentException ex)
            {
                // Argument errors show their own message and clear the wait text, leaving the
                // status empty.
                Enabled = true;
                toolStripStatusLabel.Text = string.Empty;
                MessageBox.Show(this, ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception shows a red failure status and is logged rather than shown
                // in a message box.
                Enabled = true;
                toolStripStatusLabel.ForeColor = Color.Red;
                toolStripStatusLabel.Text = "OE measurement failed.";
                WriteErrorToEventLog(ex);
            }
        }

        /// <summary>
        /// Turns the stored msg code into status text, colour and a message box. SUCCESS and
        /// EXTRAPOLATION_ENABLED count as completion and close the dialog. Every other listed code
        /// leaves it open for another try, and an unlisted code only re-enables the dialog.
        /// </summary>
        private void UpdateStatusLabel()
        {
            this.Enabled = true;
            switch (msg.ErrorCode)
                {
                    case MTEnum.EOMeasurementErrorEnum.SUCCESS:
                        toolStripStatusLabel.ForeColor = Color.Green;
                        toolStripStatusLabel.Text = "OE Measurement Completed.";
                        MessageBox.Show(this, "OE Measurement Completed.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                        break;
                    case MTEnum.EOMeasurementErrorEnum.CALCULATION_ERROR:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "OE measurement failed.";
                        MessageBox.Show(this, "Failed to perform OE Measurement.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.INVALID_CALTYPE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid Cal Type in the selected CHX file.";
                        MessageBox.Show(this, "Invalid Cal Type, must be Full 2 Port, 1 Path-2 Port or Transmission Freq Response.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.INVALID_CAL_DATA:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "No Cal Exist in the selected CHX file.";
                        MessageBox.Show(this, "Must have valid cal in file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.INVALID_FRequency_RANGE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Incompatible frequency range.";
                        MessageBox.Show(this, "Freq range in S2P file should overlap with the freq range in CHX file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.INVALID_S2P_FILENAME:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "Invalid S2P file format.";
                        MessageBox.Show(this, "Selected E/O characterization file must be a .s2p file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.S2P_FILE_INVALID:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "S2P file is invalid.";
                        MessageBox.Show(this, "Invalid S2P file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MTEnum.EOMeasurementErrorEnum.CHX_FILE_INVALID:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "CHX file is invalid.";
                        MessageBox.Show(this, "Invalid CHX file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Uses the same status text as CHX_FILE_INVALID; only the message box wording
                    // differs.
                    case MTEnum.EOMeasurementErrorEnum.INVALID_FILE:
                        toolStripStatusLabel.ForeColor = Color.Red;
                        toolStripStatusLabel.Text = "CHX file is invalid.";
                        MessageBox.Show(this, "File is invalid. Possibly incompatible ports in file and current available ports.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Reported in green as completed, but a warning box about extrapolation
                    // appears before the dialog closes.
                    case MTEnum.EOMeasurementErrorEnum.EXTRAPOLATION_ENABLED:
                        toolStripStatusLabel.ForeColor = Color.Green;
                        toolStripStatusLabel.Text = "OE Measurement Completed.";
                        MessageBox.Show(this, "Extrapolation process is used for OE Measurement.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                        break;
                }
                // Requests a repaint after the status has changed.
                Invalidate();           
        }

        /// <summary>
        /// Disposes the designer component container if there is one, then lets the base dialog
        /// dispose.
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
        /// Builds and lays out the controls. E/O port 1 and O/E port 2 start checked, and both O/E
        /// buttons are disabled. Both path boxes are read-only, so paths change only through Browse
        /// or model events. Only EOPort1Btn gets a CheckedChanged handler, while Browse, Done,
        /// Cancel and Go Measure E/O get Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TwoPortOEMeasurementDlg));
            instructionTxtBox = new RichTextBox();
            portSelGrpBox = new GroupBox();
            EOPortGrpBox = new GroupBox();
            EOPort2Btn = new RadioButton();
            EOPort1Btn = new RadioButton();
            OEPortGrpBox = new GroupBox();
            OEPort2Btn = new RadioButton();
            OEPort1Btn = new RadioButton();
            twoPortEOpicBox = new PictureBox();
            chxGrpBox = new GroupBox();
            chxLabel = new Label();
            chxBrowseBtn = new Button();
            chxTxtbox = new TextBox();
            doneBtn = new Button();
            cancelBtn = new Button();
            statusToolStrip = new StatusStrip();
            toolStripStatusLabel = new ToolStripStatusLabel();
            picBoxLbl1 = new Label();
            picBoxLbl2 = new Label();
            s2PFileEOGrpBox = new GroupBox();
            measureEObutton = new Button();
            s2pFileMsgLabel = new Label();
            revertSParamCheckBox = new CheckBox();
            s2pBrowseBtn = new Button();
            s2PFileEOTxtBox = new TextBox();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            portSelGrpBox.SuspendLayout();
            EOPortGrpBox.SuspendLayout();
            OEPortGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(twoPortEOpicBox)).BeginInit();
            chxGrpBox.SuspendLayout();
            statusToolStrip.SuspendLayout();
            s2PFileEOGrpBox.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(s2PFileEOGrpBox);
            scrollablePanel.Controls.Add(picBoxLbl2);
            scrollablePanel.Controls.Add(picBoxLbl1);
            scrollablePanel.Controls.Add(statusToolStrip);
            scrollablePanel.Controls.Add(cancelBtn);
            scrollablePanel.Controls.Add(doneBtn);
            scrollablePanel.Controls.Add(chxGrpBox);
            scrollablePanel.Controls.Add(twoPortEOpicBox);
            scrollablePanel.Controls.Add(portSelGrpBox);
            scrollablePanel.Controls.Add(instructionTxtBox);
            scrollablePanel.Dock = DockStyle.None;
            scrollablePanel.Size = new Size(651, 531);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.ContentPanel.Size = new Size(651, 507);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new Size(651, 532);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instructionTxtBox
            // 
            instructionTxtBox.BackColor = SystemColors.ControlLightLight;
            instructionTxtBox.Location = new Point(23, 26);
            instructionTxtBox.Name = "instructionTxtBox";
            instructionTxtBox.ReadOnly = true;
            instructionTxtBox.Size = new Size(602, 86);
            instructionTxtBox.TabIndex = 9;
            instructionTxtBox.Text = resources.GetString("instructionTxtBox.Text");
            // 
            // portSelGrpBox
            // 
            portSelGrpBox.Controls.Add(EOPortGrpBox);
            portSelGrpBox.Controls.Add(OEPortGrpBox);
            portSelGrpBox.Location = new Point(23, 129);
            portSelGrpBox.Name = "portSelGrpBox";
            portSelGrpBox.Size = new Size(283, 106);
            portSelGrpBox.TabIndex = 50;
            portSelGrpBox.TabStop = false;
            portSelGrpBox.Text = "Port Selection";
            // 
            // EOPortGrpBox
            // 
            EOPortGrpBox.Controls.Add(EOPort2Btn);
            EOPortGrpBox.Controls.Add(EOPort1Btn);
            EOPortGrpBox.Location = new Point(15, 24);
            EOPortGrpBox.Name = "EOPortGrpBox";
            EOPortGrpBox.Size = new Size(116, 48);
            EOPortGrpBox.TabIndex = 0;
            EOPortGrpBox.TabStop = false;
            EOPortGrpBox.Text = "E/O Port";
            // 
            // EOPort2Btn
            // 
            EOPort2Btn.AutoSize = true;
            EOPort2Btn.Location = new Point(79, 19);
            EOPort2Btn.Name = "EOPort2Btn";
            EOPort2Btn.Size = new Size(31, 17);
            EOPort2Btn.TabIndex = 51;
            EOPort2Btn.Text = "2";
            EOPort2Btn.UseVisualStyleBackColor = true;
            // 
            // EOPort1Btn
            // 
            EOPort1Btn.AutoSize = true;
            EOPort1Btn.Checked = true;
            EOPort1Btn.Location = new Point(6, 19);
            EOPort1Btn.Name = "EOPort1Btn";
            EOPort1Btn.Size = new Size(31, 17);
            EOPort1Btn.TabIndex = 0;
            EOPort1Btn.TabStop = true;
            EOPort1Btn.Text = "1";
            EOPort1Btn.UseVisualStyleBackColor = true;
            EOPort1Btn.CheckedChanged += EOPort1Btn_CheckedChanged;
            // 
            // OEPortGrpBox
            // 
            OEPortGrpBox.Controls.Add(OEPort2Btn);
            OEPortGrpBox.Controls.Add(OEPort1Btn);
            OEPortGrpBox.Location = new Point(150, 24);
            OEPortGrpBox.Name = "OEPortGrpBox";
            OEPortGrpBox.Size = new Size(116, 48);
            OEPortGrpBox.TabIndex = 53;
            OEPortGrpBox.TabStop = false;
            OEPortGrpBox.Text = "O/E Port";
            // 
            // OEPort2Btn
            // 
            OEPort2Btn.AutoSize = true;
            OEPort2Btn.Checked = true;
            OEPort2Btn.Enabled = false;
            OEPort2Btn.Location = new Point(79, 19);
            OEPort2Btn.Name = "OEPort2Btn";
            OEPort2Btn.Size = new Size(31, 17);
            OEPort2Btn.TabIndex = 55;
            OEPort2Btn.TabStop = true;
            OEPort2Btn.Text = "2";
            OEPort2Btn.UseVisualStyleBackColor = true;
            // 
            // OEPort1Btn
            // 
            OEPort1Btn.AutoSize = true;
            OEPort1Btn.Enabled = false;
            OEPort1Btn.Location = new Point(6, 19);
            OEPort1Btn.Name = "OEPort1Btn";
            OEPort1Btn.Size = new Size(31, 17);
            OEPort1Btn.TabIndex = 54;
            OEPort1Btn.Text = "1";
            OEPort1Btn.UseVisualStyleBackColor = true;
            // 
            // twoPortEOpicBox
            // 
            twoPortEOpicBox.BackColor = Color.LightGray;
            twoPortEOpicBox.Image = Resources.TwoPortEO;
            twoPortEOpicBox.InitialImage = null;
            twoPortEOpicBox.Location = new Point(23, 241);
            twoPortEOpicBox.Name = "twoPortEOpicBox";
            twoPortEOpicBox.Size = new Size(283, 195);
            twoPortEOpicBox.TabIndex = 22;
            twoPortEOpicBox.TabStop = false;
            // 
            // chxGrpBox
            // 
            chxGrpBox.Controls.Add(chxLabel);
            chxGrpBox.Controls.Add(chxBrowseBtn);
            chxGrpBox.Controls.Add(chxTxtbox);
            chxGrpBox.Location = new Point(315, 129);
            chxGrpBox.Name = "chxGrpBox";
            chxGrpBox.Size = new Size(310, 106);
            chxGrpBox.TabIndex = 56;
            chxGrpBox.TabStop = false;
            chxGrpBox.Text = "Select Setup File (.chx)";
            // 
            // chxLabel
            // 
            chxLabel.AutoSize = true;
            chxLabel.ForeColor = Color.Blue;
            chxLabel.Location = new Point(7, 25);
            chxLabel.Name = "chxLabel";
            chxLabel.Size = new Size(296, 39);
            chxLabel.TabIndex = 22;
            chxLabel.Text = "The calibration in the .chx file must contain the S21 path and \r\nbe a transmission frequency response, 1 path-2 port \r\nor full 2 port calibration.";
            // 
            // chxBrowseBtn
            // 
            chxBrowseBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
            chxBrowseBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            chxBrowseBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chxBrowseBtn.Location = new Point(223, 72);
            chxBrowseBtn.Name = "chxBrowseBtn";
            chxBrowseBtn.Size = new Size(80, 24);
            chxBrowseBtn.TabIndex = 2;
            chxBrowseBtn.Text = "Browse";
            chxBrowseBtn.UseVisualStyleBackColor = true;
            chxBrowseBtn.Click += chxBrowseBtn_Click;
            // 
            // chxTxtbox
            // 
            chxTxtbox.Location = new Point(10, 76);
            chxTxtbox.Name = "chxTxtbox";
            chxTxtbox.ReadOnly = true;
            chxTxtbox.Size = new Size(196, 20);
            chxTxtbox.TabIndex = 1;
            chxTxtbox.Text = "Select File";
            // 
            // doneBtn
            // 
            doneBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
            doneBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            doneBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            doneBtn.Location = new Point(226, 452);
            doneBtn.Name = "doneBtn";
            doneBtn.Size = new Size(80, 39);
            doneBtn.TabIndex = 7;
            doneBtn.Text = "Done";
            doneBtn.UseVisualStyleBackColor = true;
            doneBtn.Click += doneBtn_Click;
            // 
            // cancelBtn
            // 
            cancelBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
            cancelBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            cancelBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cancelBtn.Location = new Point(315, 452);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(80, 39);
            cancelBtn.TabIndex = 8;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += cancelBtn_Click;
            // 
            // statusToolStrip
            // 
            statusToolStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel });
            statusToolStrip.Location = new Point(0, 505);
            statusToolStrip.Name = "statusToolStrip";
            statusToolStrip.Size = new Size(647, 22);
            statusToolStrip.TabIndex = 27;
            statusToolStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Size = new Size(0, 17);
            // 
            // picBoxLbl1
            // 
            picBoxLbl1.AutoSize = true;
            picBoxLbl1.BackColor = Color.FromArgb(192, 192, 255);
            picBoxLbl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            picBoxLbl1.Location = new Point(170, 316);
            picBoxLbl1.Name = "picBoxLbl1";
            picBoxLbl1.Size = new Size(41, 13);
            picBoxLbl1.TabIndex = 28;
            picBoxLbl1.Text = "Port 1";
            // 
            // picBoxLbl2
            // 
            picBoxLbl2.AutoSize = true;
            picBoxLbl2.BackColor = Color.FromArgb(192, 192, 255);
            picBoxLbl2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            picBoxLbl2.Location = new Point(228, 316);
            picBoxLbl2.Name = "picBoxLbl2";
            picBoxLbl2.Size = new Size(41, 13);
            picBoxLbl2.TabIndex = 29;
            picBoxLbl2.Text = "Port 2";
            // 
            // s2PFileEOGrpBox
            // 
            s2PFileEOGrpBox.Controls.Add(measureEObutton);
            s2PFileEOGrpBox.Controls.Add(s2pFileMsgLabel);
            s2PFileEOGrpBox.Controls.Add(revertSParamCheckBox);
            s2PFileEOGrpBox.Controls.Add(s2pBrowseBtn);
            s2PFileEOGrpBox.Controls.Add(s2PFileEOTxtBox);
            s2PFileEOGrpBox.Location = new Point(315, 241);
            s2PFileEOGrpBox.Name = "s2PFileEOGrpBox";
            s2PFileEOGrpBox.Size = new Size(310, 191);
            s2PFileEOGrpBox.TabIndex = 57;
            s2PFileEOGrpBox.TabStop = false;
            s2PFileEOGrpBox.Text = "Select E/O Characterization File (.s2p)";
            // 
            // measureEObutton
            // 
            measureEObutton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            measureEObutton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            measureEObutton.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            measureEObutton.Location = new Point(223, 86);
            measureEObutton.Name = "measureEObutton";
            measureEObutton.Size = new Size(80, 39);
            measureEObutton.TabIndex = 3;
            measureEObutton.Text = "Go Measure E/O";
            measureEObutton.UseVisualStyleBackColor = true;
            measureEObutton.Click += measureEObutton_Click;
            // 
            // s2pFileMsgLabel
            // 
            s2pFileMsgLabel.AutoSize = true;
            s2pFileMsgLabel.ForeColor = Color.Blue;
            s2pFileMsgLabel.Location = new Point(8, 26);
            s2pFileMsgLabel.Name = "s2pFileMsgLabel";
            s2pFileMsgLabel.Size = new Size(294, 65);
            s2pFileMsgLabel.TabIndex = 58;
            s2pFileMsgLabel.Text = resources.GetString("s2pFileMsgLabel.Text");
            // 
            // revertSParamCheckBox
            // 
            revertSParamCheckBox.AutoSize = true;
            revertSParamCheckBox.Location = new Point(10, 169);
            revertSParamCheckBox.Name = "revertSParamCheckBox";
            revertSParamCheckBox.Size = new Size(79, 17);
            revertSParamCheckBox.TabIndex = 6;
            revertSParamCheckBox.Text = "Swap ports";
            revertSParamCheckBox.UseVisualStyleBackColor = true;
            // 
            // s2pBrowseBtn
            // 
            s2pBrowseBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
            s2pBrowseBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            s2pBrowseBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            s2pBrowseBtn.Location = new Point(223, 139);
            s2pBrowseBtn.Name = "s2pBrowseBtn";
            s2pBrowseBtn.Size = new Size(80, 24);
            s2pBrowseBtn.TabIndex = 5;
            s2pBrowseBtn.Text = "Browse";
            s2pBrowseBtn.UseVisualStyleBackColor = true;
            s2pBrowseBtn.Click += s2pBrowseBtn_Click;
            // 
            // s2PFileEOTxtBox
            // 
            s2PFileEOTxtBox.Location = new Point(10, 143);
            s2PFileEOTxtBox.Name = "s2PFileEOTxtBox";
            s2PFileEOTxtBox.ReadOnly = true;
            s2PFileEOTxtBox.Size = new Size(196, 20);
            s2PFileEOTxtBox.TabIndex = 4;
            s2PFileEOTxtBox.Text = "Select File";
            // 
            // TwoPortOEMeasurementDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(651, 532);
            DialogName = "";
            Name = "TwoPortOEMeasurementDlg";
            Text = "2-Port O/E Measurement";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            portSelGrpBox.ResumeLayout(false);
            EOPortGrpBox.ResumeLayout(false);
            EOPortGrpBox.PerformLayout();
            OEPortGrpBox.ResumeLayout(false);
            OEPortGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(twoPortEOpicBox)).EndInit();
            chxGrpBox.ResumeLayout(false);
            chxGrpBox.PerformLayout();
            statusToolStrip.ResumeLayout(false);
            statusToolStrip.PerformLayout();
            s2PFileEOGrpBox.ResumeLayout(false);
            s2PFileEOGrpBox.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls, which the handlers above read and write directly.
        /// </summary>
        private RichTextBox instructionTxtBox;
        private GroupBox portSelGrpBox;
        private GroupBox EOPortGrpBox;
        private RadioButton EOPort2Btn;
        private RadioButton EOPort1Btn;
        private PictureBox twoPortEOpicBox;
        private GroupBox OEPortGrpBox;
        private RadioButton OEPort2Btn;
        private RadioButton OEPort1Btn;
        /// <summary>
        /// Shows the S2P path and also the E/O characterization path from the E/O measurement
        /// object.
        /// </summary>
        private TextBox s2PFileEOTxtBox;
        private GroupBox chxGrpBox;
        private Label chxLabel;
        private Button chxBrowseBtn;
        private TextBox chxTxtbox;
        private Button doneBtn;
        private Button cancelBtn;
        private StatusStrip statusToolStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Label picBoxLbl2;
        private Label picBoxLbl1;
        private GroupBox s2PFileEOGrpBox;
        private Button measureEObutton;
        private Label s2pFileMsgLabel;
        private CheckBox revertSParamCheckBox;
        private Button s2pBrowseBtn;
    }
}
