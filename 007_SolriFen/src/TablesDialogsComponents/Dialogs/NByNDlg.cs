/*
 * Dialog that solves one device of a three-device set, or a modified IF path, from S2P files. The
 * user picks S2P files for the device pairs (1+2), (1+3) and (2+3) and, if de-embedding is on, an
 * IF path S2P file. The user also enters three device lengths in millimetres, and the dialog asks
 * the INByN model of the active channel's current application to solve and save the result to a
 * chosen S2P file. Model state reaches the controls through three model events, which are
 * subscribed only while the dialog is visible. Each event is handled by a property setter that
 * stores a mirror field and updates its control on the owning thread. User edits go the other way,
 * straight into the model, so a displayed path changes only when the model raises its pair or IF
 * path event.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.VNAException;
    using SolriFen.Utilities;

    /// <summary>
    /// Dialog control built on BaseDialogControl; Channels, CurrentApp, DialogCollections,
    /// subDialogName, changeDialog_Click and SendCommit come from that base.
    /// </summary>
    public class NByNDlg : BaseDialogControl
    {
        private OpenFileDialog recallDialog;
        private SaveFileDialog saveDialog;
        private IManualAdapterRemovalMsg msg;

        private RichTextBox instrTxtBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private GroupBox ifPathGrpBox;
        private RadioButton loHiRadioBtn;
        private RadioButton hiLoRadioBtn;
        private Label ifPathDirectionLO;
        private Panel panel1;
        private Label ifPathDeembedLO;
        private RadioButton deembedRadioBtn;
        private RadioButton offRadioBtn;
        private Panel panel2;
        private Label label2;
        private GroupBox ifPathS2PFileGrpbox;
        private TableLayoutPanel tableLayoutPanel6;
        private Button ifPathS2PBrowseBtn;
        private TextBox ifPathS2PPath;
        private Button solveD3Btn;
        private Button solveD2Btn;
        private Button solveD1Btn;
        private Button closeBtn;
        private GroupBox groupBox1;
        private Panel device1_2Panel;
        private TextBox device1_2Path;
        private Label device1_2LO;
        private Button device1_2BrowseBtn;
        private Panel panel3;
        private Button device2_3BrowseBtn;
        private TextBox device2_3Path;
        private Label device2_3LO;
        private Panel device1_3Panel;
        private Button device1_3BrowseBtn;
        private TextBox device1_3Path;
        private Label device1_3LO;
        private GroupBox lengthsGrpBox;
        private PictureBox device3LengthCalculator;
        private NumericUpDown device3LengthPE;
        private Label device3LengthLO;
        private PictureBox device2LengthCalculator;
        private NumericUpDown device2LengthPE;
        private Label device2LengthLO;
        private PictureBox device1LengthCalculator;
        private NumericUpDown device1LengthPE;
        private Label device1LengthLO;
        private Button solveModifiedIFBtn;

        /// <summary>
        /// Mirrors of the model's device pair S2P paths and IF de-embed path; each is written only
        /// through its property so the matching read-only text box stays in step.
        /// </summary>
        private string device1_2PathName = "";
        private string device1_3PathName = "";
        private string device2_3PathName = "";
        private string deembedS2PFilePathName = "";


        /// <summary>
        /// Set from the active channel's RF calibrator each time events are subscribed; read back
        /// only through MTcalibrator.
        /// </summary>
        private IRFCalibrator calibrator = null;
        
        /// <summary>
        /// Scratch field shared by the browse handlers, each of which resets it to "" before
        /// passing it by ref to GetPathName.
        /// </summary>
        private string pathName = "";        

        /// <summary>
        /// Mirrors of the model's IF path settings; the defaults (not de-embedded, REVERSE) match
        /// the designer's initial radio buttons OFF and LO-HI.
        /// </summary>
        private bool ifPathIsDeembed = false;
        private MTEnum.ApplicationDirection direction = MTEnum.ApplicationDirection.REVERSE;      

        /// <summary>
        /// Device lengths in model units, which are metres: the controls show them times 1000, so
        /// 0.0125 here appears as 12.5 mm.
        /// </summary>
        private double d1Length = 0.0;
        private double d2Length = 0.0;
        private double d3Length = 0.0;
        
        /// <summary>
        /// Result of the last SolveDevice call, read by UpdateStatusLabel to choose the status text
        /// and message box.
        /// </summary>
        private MTEnum.NByNStatus status = MTEnum.NByNStatus.SUCCESS;
        /// <summary>
        /// Display name of the item being solved, set in solveBtn_Click and used in the progress,
        /// success and save dialog texts.
        /// </summary>
        private string currentDevString = "Device 1";        

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Writes the Device 1 length to its control in millimetres; for example, d1Length 0.02
        /// gives the text "20".
        /// </summary>
        private void updateD1Length()
        {
            device1LengthPE.Text = Convert.ToString(d1Length * 1000.0); // updating PE in mm
        }
        /// <summary>
        /// Each set stores the value, then refreshes the control. From a thread other than the one
        /// owning the dialog it goes through Invoke, which waits until the UI update is done. The
        /// setter always refreshes, even when the value is unchanged.
        /// </summary>
        private double D1Length
        {
            get
            {
                return d1Length;
            }

            set
            {
                d1Length = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updateD1Length));
                }
                else
                {
                    updateD1Length();
                }
            }
        }

        private void updateD2Length()
        {
            device2LengthPE.Text = Convert.ToString(d2Length * 1000.0); // updating PE in mm
        }
        /// <summary>
        /// Same pattern as D1Length, for Device 2.
        /// </summary>
        private double D2Length
        {
            get
            {
                return d2Length;
            }

            set
            {
                d2Length = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updateD2Length));
                }
                else
                {
                    updateD2Length();
                }
            }
        }

        private void updateD3Length()
        {
            device3LengthPE.Text = Convert.ToString(d3Length * 1000.0); // updating PE in mm
        }
        /// <summary>
        /// Same pattern as D1Length, for Device 3.
        /// </summary>
        private double D3Length
        {
            get
            {
                return d3Length;
            }

            set
            {
                d3Length = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updateD3Length));
                }
                else
                {
                    updateD3Length();
                }
            }
        }

        /// <summary>
        /// FORWARD checks HI-LO and any other direction checks LO-HI. Both buttons share panel2, so
        /// checking one unchecks the other and raises hiLoRadioBtn_CheckedChanged, which writes the
        /// same direction back to the model.
        /// </summary>
        private void updateIFPathDirection()
        {
            if (direction == MTEnum.ApplicationDirection.FORWARD)
            {
                hiLoRadioBtn.Checked = true;
            }
            else
            {
                loHiRadioBtn.Checked = true;
            }
        }
        /// <summary>
        /// Unlike the length and path setters, this one does nothing when the value is unchanged.
        /// Because hiLoRadioBtn_CheckedChanged writes the backing field directly, the field already
        /// matches the buttons after a user click, and a model echo causes no second update.
        /// </summary>
        private MTEnum.ApplicationDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                if (direction != value)
                {
                    direction = value;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(updateIFPathDirection));
                    }
                    else
                    {
                        updateIFPathDirection();
                    }
                }
            }
        }

        /// <summary>
        /// Checks De-embed or OFF. Both share panel1, so either way deembedRadioBtn_CheckedChanged
        /// runs, which enables or disables the IF S2P group and the Create Modified IF button and
        /// writes the flag to the model.
        /// </summary>
        private void updateIFPathIsDeembed()
        {
            if (ifPathIsDeembed == true)
            {
                deembedRadioBtn.Checked = true;
            }
            else
            {
                offRadioBtn.Checked = true;
            }
        }
        /// <summary>
        /// Changes only on a real change, like Direction, because deembedRadioBtn_CheckedChanged
        /// keeps the backing field in step with the buttons.
        /// </summary>
        private bool IfPathIsDeembed
        {
            get
            {
                return ifPathIsDeembed;
            }
            set
            {
                if (ifPathIsDeembed != value)
                {
                    ifPathIsDeembed = value;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(updateIFPathIsDeembed));
                    }
                    else
                    {
                        updateIFPathIsDeembed();
                    }
                }
            }
        }

        private void updatedevice1_2PathName()
        {
            device1_2Path.Text = device1_2PathName;
        }
        /// <summary>
        /// Always stores and redisplays, marshalling to the owning thread when required;
        /// Device1_3PathName, Device2_3PathName and DeembedS2PFilePathName below follow the same
        /// pattern.
        /// </summary>
        private string Device1_2PathName
        {
            get
            {
                return device1_2PathName;
            }

            set
            {
                device1_2PathName = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updatedevice1_2PathName));
                }
                else
                {
                    updatedevice1_2PathName();
                }
            }
        }

        private void updatedevice1_3PathName()
        {
            device1_3Path.Text = device1_3PathName;
        }
        private string Device1_3PathName
        {
            get
            {
                return device1_3PathName;
            }

            set
            {
                device1_3PathName = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updatedevice1_3PathName));
                }
                else
                {
                    updatedevice1_3PathName();
                }                
            }
        }

        private void updatedevice2_3PathName()
        {
            device2_3Path.Text = device2_3PathName;
        }
        private string Device2_3PathName
        {
            get
            {
                return device2_3PathName;
            }
            set
            {
                device2_3PathName = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(updatedevice2_3PathName));
                }
                else
                {
                    updatedevice2_3PathName();
                }
            }
        }    
           
        private IManualAdapterRemovalMsg Msg
        {
            get
            { 
                return msg; 
            }
            set 
            { 
                msg = value; 
            }
        }

        private void updateIfPathS2PPathName()
        {
            ifPathS2PPath.Text = deembedS2PFilePathName;
        }
        /// <summary>
        /// Holds the IF path de-embed S2P file shown in ifPathS2PPath, fed from the model in
        /// updateIFPaths.
        /// </summary>
        private String DeembedS2PFilePathName
        {
            get
            {
                return deembedS2PFilePathName;
            }
            set
            {
                deembedS2PFilePathName = value;
                if (this.InvokeRequired)
                { 
                    this.Invoke(new MethodInvoker(updateIfPathS2PPathName));
                }
                else
                { 
                    updateIfPathS2PPathName();
                }
            }
        }

        /// <summary>
        /// The open and save file dialogs are created once here and reused by GetPathName and
        /// GetSaveS2PPathName for the life of the dialog.
        /// </summary>
        public NByNDlg()
        {            
            InitializeComponent();
            recallDialog = new OpenFileDialog();
            saveDialog = new SaveFileDialog();
        }

        /// <summary>
        /// Becoming visible subscribes to the model events and loads current state, and becoming
        /// hidden unsubscribes them. Nothing happens while Channels is still null.
        /// </summary>
        protected override void  OnVisibleChanged(EventArgs e)
        {
 	         base.OnVisibleChanged(e);
             if (Channels != null)
             {
                 this.SubscribeEvents(this.Visible);                                                                             
             }
        }

        /// <summary>
        /// Copies one pair's path, or all three for ALL, from the model into the mirror properties,
        /// so the text boxes update. Any other enum value changes nothing. The local pathName hides
        /// the field of the same name.
        /// </summary>
        private void updateDevicePairs(MTEnum.NbyNDevicePairsEnum pair)
        {
            string pathName = " ";

            switch (pair)
            {
                case MTEnum.NbyNDevicePairsEnum.DEVICE_1_2:
                    pathName = NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_1_2].PathName;
                    Device1_2PathName = pathName;
                    break;

                case MTEnum.NbyNDevicePairsEnum.DEVICE_1_3:
                    pathName = NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_1_3].PathName;
                    Device1_3PathName = pathName;
                    break;

                case MTEnum.NbyNDevicePairsEnum.DEVICE_2_3:
                    pathName = NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_2_3].PathName;
                    Device2_3PathName = pathName;
                    break;

                case MTEnum.NbyNDevicePairsEnum.ALL:
                    pathName = NbyNApp.DevicePairs[(MTEnum.NbyNDevicePairsEnum.DEVICE_1_2)].PathName;
                    Device1_2PathName = pathName;

                    pathName = NbyNApp.DevicePairs[(MTEnum.NbyNDevicePairsEnum.DEVICE_1_3)].PathName;
                    Device1_3PathName = pathName;

                    pathName = NbyNApp.DevicePairs[(MTEnum.NbyNDevicePairsEnum.DEVICE_2_3)].PathName;
                    Device2_3PathName = pathName;
                    break;
            }
        }

        /// <summary>
        /// Copies one device's length, or all three for ALL, from the model into D1Length to
        /// D3Length, which rewrite the millimetre controls; IF and any other value change nothing.
        /// </summary>
        private void updateDeviceLengths(MTEnum.NbyNDeviceEnum dev)
        {            
            switch(dev)
            {
                case MTEnum.NbyNDeviceEnum.DEVICE_1:
                    D1Length = NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_1].Length;                    
                break;

                case MTEnum.NbyNDeviceEnum.DEVICE_2:
                    D2Length = NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_2].Length;
                break;

                case MTEnum.NbyNDeviceEnum.DEVICE_3:
                    D3Length = NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_3].Length;
                break;

                case MTEnum.NbyNDeviceEnum.ALL:
                        D1Length = NbyNApp.Devices[(MTEnum.NbyNDeviceEnum.DEVICE_1)].Length;
                        D2Length = NbyNApp.Devices[(MTEnum.NbyNDeviceEnum.DEVICE_2)].Length;
                        D3Length = (NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_3]).Length;
                    break;
            }      
        }

        /// <summary>
        /// Loads the de-embed flag, direction and de-embed file path from the model. Setting
        /// IfPathIsDeembed first lets its radio handler enable or disable the S2P group before the
        /// path is shown.
        /// </summary>
        private void updateIFPaths()
        {            
            IfPathIsDeembed = NbyNApp.IFPath.IsIFPathDeembed;
            Direction = NbyNApp.IFPath.IFPathDirection;
            DeembedS2PFilePathName = NbyNApp.IFPath.IFPathDeembedPathName;
        }

        /// <summary>
        /// Full refresh of all displayed model state: IF path settings, all three lengths and all
        /// three pair paths.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            updateIFPaths();
            updateDeviceLengths(MTEnum.NbyNDeviceEnum.ALL);
            updateDevicePairs(MTEnum.NbyNDevicePairsEnum.ALL);
        }

        /// <summary>
        /// Resolved on every access from CurrentApp, so it follows whatever application
        /// SubscribeEvents last assigned.
        /// </summary>
        private INByN NbyNApp
        {
            get
            {
                return CurrentApp.NByNApp;
            }
        }


        #region Eventing
        /// <summary>
        /// First points CurrentApp at the active channel's current application, so both subscribing
        /// and unsubscribing act on the application active at that moment. On subscribe it clears
        /// the status text, takes the channel's RF calibrator, attaches the three handlers and then
        /// pulls the full current state.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
           
            if (subscribe == true)
            {
                toolStripStatusLabel.Text = " ";
                MTcalibrator =  Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                CurrentApp.NByNApp.UpdateDeviceEvent += NByNApp_UpdateDeviceEvent;
                CurrentApp.NByNApp.UpdateDevicePairsEvent += NByNApp_UpdateDevicePairsEvent;
                CurrentApp.NByNApp.UpdateIFPathsEvent += NByNApp_UpdateIFPathsEvent;
                updateBaseLocalVariables();
            }
            else
            {
                CurrentApp.NByNApp.UpdateDeviceEvent -= NByNApp_UpdateDeviceEvent;
                CurrentApp.NByNApp.UpdateDevicePairsEvent -= NByNApp_UpdateDevicePairsEvent;
                CurrentApp.NByNApp.UpdateIFPathsEvent -= NByNApp_UpdateIFPathsEvent;
            }
        }

        /// <summary>
        /// Model IF path change: reload flag, direction and de-embed path.
        /// </summary>
        private void NByNApp_UpdateIFPathsEvent(object sender, EventArgs e)
        {
            updateIFPaths();
        }

        /// <summary>
        /// Model pair change: e.ParamValue names the pair to reload, or ALL.
        /// </summary>
        private void NByNApp_UpdateDevicePairsEvent(object sender, ThreeParamEventArgs<MTEnum.NbyNDevicePairsEnum> e)
        {
            updateDevicePairs(e.ParamValue);
        }

        /// <summary>
        /// Model device change: e.ParamValue names the device whose length to reload, or ALL.
        /// </summary>
        private void NByNApp_UpdateDeviceEvent(object sender, ThreeParamEventArgs<MTEnum.NbyNDeviceEnum> e)
        {
            updateDeviceLengths(e.ParamValue);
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
        #endregion

        /// <summary>
        /// Shows the outcome of the last solve as coloured status text plus a modal message box:
        /// green for SUCCESS, red for the listed failures. A status not listed leaves the blue
        /// progress text as it was. The dialog is re-enabled in every case, since solveBtn_Click
        /// disables it for the duration of the solve.
        /// </summary>
        private void UpdateStatusLabel()
        {
            switch (status)
            {
                case MTEnum.NByNStatus.SUCCESS:
                    toolStripStatusLabel.ForeColor = Color.Green;
                    string message = "Solve for " + currentDevString + " Completed.";
                    toolStripStatusLabel.Text = message;
                    MessageBox.Show(this, message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;

                case MTEnum.NByNStatus.FILE_INVALID:
                    toolStripStatusLabel.ForeColor = Color.Red;
                    toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NByNStatus.MISSING_PARAMETER:
                    toolStripStatusLabel.ForeColor = Color.Red;
                    toolStripStatusLabel.Text = "Missing some Parameter, not allowed at this time.";
                    MessageBox.Show(this, "Not allowed at this time.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NByNStatus.MISSING_FILE:
                    toolStripStatusLabel.ForeColor = Color.Red;
                    toolStripStatusLabel.Text = "One or more of filePath for the device pairs or IF Path (if deembed chosen) are Invalid or Missing.";
                    MessageBox.Show(this, "One or more files are missing or invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NByNStatus.INCOMPATIBLE_FREQ:
                    toolStripStatusLabel.ForeColor = Color.Red;
                    toolStripStatusLabel.Text = "Freq must match for all files";
                    MessageBox.Show(this, "Freq must match for all files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.NByNStatus.INCOMPATIBLE_NUM_POINTS:
                    toolStripStatusLabel.ForeColor = Color.Red;
                    toolStripStatusLabel.Text = "Incompatible Num Points.";
                    MessageBox.Show(this, "NumPoints must match for all files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            this.Enabled = true;
            this.Invalidate();
        }

        #region File Handling
        /// <summary>
        /// Folder the file dialogs open in: the system default data path with "\Data" appended.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }
        /// <summary>
        /// Asks for a save path for a solved S2P file, starting in DataPath with initialFileName
        /// filled in and creating the folder if needed. It returns false only when the user
        /// cancels; pathName is written only on OK. If an exception is caught, it is logged and
        /// true is still returned. The on-screen keyboard shown at the start is closed in finally,
        /// whatever the outcome.
        /// </summary>
        private bool GetSaveS2PPathName(string title, string filterStr, ref string pathName, string initialFileName)
        {
            bool ret = true;

            try
            {
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                saveDialog.Title = title;
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                saveDialog.InitialDirectory = DataPath;
                saveDialog.FileName = initialFileName;
                saveDialog.Filter = filterStr;
                saveDialog.FilterIndex = 2;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;
                }
                else
                {
                    ret = false;
                }
            }
            catch(Exception e)
            {
                WriteErrorToEventLog("Error in GetSaveS2PPathName.",e);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
            return ret;
        }

        /// <summary>
        /// Open-file counterpart of GetSaveS2PPathName, without the on-screen keyboard. It returns
        /// false on cancel and leaves pathName untouched unless the user clicks OK. A caught
        /// exception is logged and the method still returns true.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            bool ret = true;

            try
            {
                recallDialog.Title = title;
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                recallDialog.InitialDirectory = DataPath;
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in GetPathName of NbyNDlg.", e);
            }
            return ret;
        }

        /// <summary>
        /// Stores the chosen IF de-embed S2P path in the model only; the text box shows it once the
        /// model's IF path event reloads it. A VNASystemException from the model setter is shown to
        /// the user, and anything else is logged.
        /// </summary>
        private void ifPathS2PBrowseBtn_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.Text = " ";
                pathName = "";
                bool ret = false;
                ret = GetPathName("Select S2P File for IF path de-embed", "(S2P Files)(*.s2p)|*.s2p", ref pathName);

                if (ret == true)
                {
                    NbyNApp.IFPath.IFPathDeembedPathName = pathName;
                }
            }
            catch (VNASystemException error)
            {
                MessageBox.Show(this, error.Message);
            }
            catch (Exception error)
            {
                WriteErrorToEventLog("Exception caught in ifPathS2PBrowseBtn_Click of NbyNDlg.cs.", error);
            }
        }        

        /// <summary>
        /// Opens the ps-to-mm converter sub dialog by naming it in subDialogName before calling
        /// changeDialog_Click. It then reads LengthInMM from the dialog collection, and if the
        /// lookup or cast fails, the exception is logged as info.
        /// </summary>
        private void device1LengthCalculator_Click(object sender, EventArgs e)
        {
            decimal dev1MaxNumSet;
            
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                dev1MaxNumSet = Convert.ToDecimal((DialogCollections[subDialogName] as ConvertpsTOmmDlg).LengthInMM);
                // Clamp to the control's range first, because assigning NumericUpDown.Value
                // outside Minimum..Maximum throws ArgumentOutOfRangeException.
                if (dev1MaxNumSet > this.device1LengthPE.Maximum)
                {
                    dev1MaxNumSet = this.device1LengthPE.Maximum;
                }
                else if (dev1MaxNumSet < this.device1LengthPE.Minimum)
                {
                    dev1MaxNumSet = this.device1LengthPE.Minimum;
                }

                this.device1LengthPE.Value = dev1MaxNumSet;
                
                // The clamped millimetre value is converted back to metres and pushed to the model
                // at once, without waiting for a solve.
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_1].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_1);
            }
            catch (Exception exception)
            {
                WriteInfoToEventLog(exception.Message);
            }
        }

        /// <summary>
        /// Same flow as device1LengthCalculator_Click, for Device 2.
        /// </summary>
        private void device2LengthCalculator_Click(object sender, EventArgs e)
        {
            decimal dev2MaxNumSet;

            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                dev2MaxNumSet = Convert.ToDecimal((DialogCollections[subDialogName] as ConvertpsTOmmDlg).LengthInMM); ;
                if (dev2MaxNumSet > this.device2LengthPE.Maximum)
                {
                    dev2MaxNumSet = this.device2LengthPE.Maximum;
                }
                else if (dev2MaxNumSet < this.device2LengthPE.Minimum)
                {
                    dev2MaxNumSet = this.device2LengthPE.Minimum;
                }

                this.device2LengthPE.Value = dev2MaxNumSet;
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_2].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_2);
            }
            catch (Exception exception)
            {
                WriteInfoToEventLog(exception.Message);
            }
        }

        /// <summary>
        /// Same flow as device1LengthCalculator_Click, for Device 3.
        /// </summary>
        private void device3LengthCalculator_Click(object sender, EventArgs e)
        {
            decimal dev3MaxNumSet;

            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                dev3MaxNumSet = Convert.ToDecimal((DialogCollections[subDialogName] as ConvertpsTOmmDlg).LengthInMM); ;
                if (dev3MaxNumSet > this.device3LengthPE.Maximum)
                {
                    dev3MaxNumSet = this.device3LengthPE.Maximum;
                }
                else if (dev3MaxNumSet < this.device3LengthPE.Minimum)
                {
                    dev3MaxNumSet = this.device3LengthPE.Minimum;
                }

                this.device3LengthPE.Value = dev3MaxNumSet;
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_3].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_3);
            }
            catch (Exception exception)
            {
                WriteInfoToEventLog(exception.Message);
            }
        }

        /// <summary>
        /// Browse for the (1+2) pair file; the path goes to the model, and the text box updates
        /// through updateDevicePairs when the model raises its pair event. The (1+3) and (2+3)
        /// handlers below follow the same flow.
        /// </summary>
        private void device1_2BrowseBtn_Click_1(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.Text = " ";
                pathName = "";
                bool ret = false;
                ret = GetPathName("Select S2P File for Device (1+2)", "(S2P Files)(*.s2p)|*.s2p", ref pathName);
                if (ret == true)
                {
                    NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_1_2].PathName = pathName;
                }
            }
            catch (VNASystemException error)
            {
                MessageBox.Show(this, error.Message);
            }
            catch (Exception error)
            {
                WriteErrorToEventLog("Exception caught in device1_2BrowseBtn_Click of NbyNDlg.cs.", error);
            }
        }

        private void device1_3BrowseBtn_Click_1(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.Text = " ";
                pathName = "";
                bool ret = false;
                ret = GetPathName("Select S2P File for Device (1+3)", "(S2P Files)(*.s2p)|*.s2p", ref pathName);
                if (ret == true)
                {
                    NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_1_3].PathName = pathName;
                }
            }
            catch (VNASystemException error)
            {
                MessageBox.Show(this, error.Message);
            }
            catch (Exception error)
            {
                WriteErrorToEventLog("Exception caught in device1_3BrowseBtn_Click of NbyNDlg.cs.", error);
            }
        }

        private void device2_3BrowseBtn_Click_1(object sender, EventArgs e)
        {
            try
            {
                toolStripStatusLabel.Text = " ";
                pathName = "";
                bool ret = false;
                ret = GetPathName("Select S2P File for Device (2+3)", "(S2P Files)(*.s2p)|*.s2p", ref pathName);
                if (ret == true)
                {
                    NbyNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.DEVICE_2_3].PathName = pathName;
                }
            }
            catch (VNASystemException error)
            {
                MessageBox.Show(this, error.Message);
            }
            catch (Exception error)
            {
                WriteErrorToEventLog("Exception caught in device2_3BrowseBtn_Click of NbyNDlg.cs.", error);
            }
        }
        #endregion

        /// <summary>
        /// Converts a length control's millimetre value to model metres, for example 12.5 mm to
        /// 0.0125. IF and any other device give 0.0.
        /// </summary>
        private double GetAppropriateLength(MTEnum.NbyNDeviceEnum devName)
        {
            double ret = 0.0f;                       

            switch (devName)
            {
                case MTEnum.NbyNDeviceEnum.DEVICE_1:
                    ret = Convert.ToDouble(device1LengthPE.Value) / 1000.0;                    
                    break;

                case MTEnum.NbyNDeviceEnum.DEVICE_2:
                    ret = Convert.ToDouble(device2LengthPE.Value) / 1000.0;                    
                    break;

                case MTEnum.NbyNDeviceEnum.DEVICE_3:
                    ret = Convert.ToDouble(device3LengthPE.Value) / 1000.0;                    
                    break;

                default:
                    ret = 0.0;
                    break;
            }

            return ret;
        }

        #region Button Clicks
        /// <summary>
        /// Shared Click handler for all four solve buttons, which it tells apart by control Name,
        /// so renaming a button in the designer changes its behaviour. An unmatched name falls back
        /// to Device 1 and "Dev1.s2p".
        /// </summary>
        private void solveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // All three lengths are pushed from the controls to the model before any solve, so
                // typed values that were never sent are used.
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_1].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_1);
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_2].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_2);
                NbyNApp.Devices[MTEnum.NbyNDeviceEnum.DEVICE_3].Length = GetAppropriateLength(MTEnum.NbyNDeviceEnum.DEVICE_3);

                MTEnum.NbyNDeviceEnum devName = MTEnum.NbyNDeviceEnum.DEVICE_1;
                string btnName = ((Control)sender).Name;
                string saveFileName = "Dev1.s2p";
                switch (btnName)
                {
                    case "solveD1Btn":
                        currentDevString = "Device 1";
                        devName = MTEnum.NbyNDeviceEnum.DEVICE_1;
                        saveFileName = "Dev1.s2p";
                        break;

                    case "solveD2Btn":
                        currentDevString = "Device 2";
                        devName = MTEnum.NbyNDeviceEnum.DEVICE_2;
                        saveFileName = "Dev2.s2p";
                        break;

                    case "solveD3Btn":
                        currentDevString = "Device 3";
                        devName = MTEnum.NbyNDeviceEnum.DEVICE_3;
                        saveFileName = "Dev3.s2p";
                        break;

                    case "solveModifiedIFBtn":
                        currentDevString = "Modified IF";
                        devName = MTEnum.NbyNDeviceEnum.IF;
                        saveFileName = "ModifiedIF.s2p";
                        break;
                }

                string saveFilePathName = null;
                bool ret = GetSaveS2PPathName("Save S2P File for " + currentDevString + " As", "(S2P Files)(*.s2p)|*.s2p", ref saveFilePathName, saveFileName);

                // Cancelling the save dialog skips the solve entirely; the finally block still
                // runs.
                if (ret == true)
                {
                    toolStripStatusLabel.ForeColor = Color.Blue;
                    toolStripStatusLabel.Text = "Please Wait, Solving for " + currentDevString + " in Progress...";                    
                    // The dialog stays disabled while SolveDevice runs, which blocks further
                    // input; UpdateStatusLabel and the finally block each re-enable it.
                    this.Enabled = false;
                    status = NbyNApp.SolveDevice(devName, saveFilePathName);
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(UpdateStatusLabel));
                    }
                    else
                    {
                        UpdateStatusLabel();
                    }                        
                }                                
            }
            catch (System.IO.IOException ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                WriteErrorToEventLog(error);
            }
            finally
            {
                // Runs on every path, including cancel and exceptions, so the commit flag is set
                // and the dialog is re-enabled even if the solve threw.
                SendCommit = true;                
                this.Enabled = true;
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region value change

        /// <summary>
        /// Keeps the IF S2P file group and the Create Modified IF button enabled only while
        /// De-embed is checked. It also runs when OFF is checked, since that unchecks De-embed in
        /// the same panel. The backing field is written directly so the IfPathIsDeembed setter sees
        /// no change when the model echoes the value.
        /// </summary>
        private void deembedRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (deembedRadioBtn.Checked == true)
            {
                ifPathS2PFileGrpbox.Enabled = true;
                ifPathIsDeembed = true;
                NbyNApp.IFPath.IsIFPathDeembed = true;
                solveModifiedIFBtn.Enabled = true;
            }
            else
            {
                ifPathS2PFileGrpbox.Enabled = false;
                ifPathIsDeembed = false;
                NbyNApp.IFPath.IsIFPathDeembed = false;
                solveModifiedIFBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Handles both directions, because LO-HI has no handler of its own and checking it
        /// unchecks HI-LO: checked means FORWARD (HI-LO), unchecked means REVERSE (LO-HI).
        /// </summary>
        private void hiLoRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (hiLoRadioBtn.Checked == true) // HI-LO
            {
                direction = MTEnum.ApplicationDirection.FORWARD; // "HI-LO"
                NbyNApp.IFPath.IFPathDirection = MTEnum.ApplicationDirection.FORWARD;
            }
            else
            {
                direction = MTEnum.ApplicationDirection.REVERSE;
                NbyNApp.IFPath.IFPathDirection = MTEnum.ApplicationDirection.REVERSE;
            }
        }

        /// <summary>
        /// Wired to the Leave event of the three length controls and only defers to the base
        /// handler; lengths reach the model in solveBtn_Click and the calculator handlers.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }        
        #endregion        

        /// <summary>
        /// Disposes designer components, then lets the base release the rest; the two file dialogs
        /// created in the constructor are not added to components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. All four solve buttons share solveBtn_Click, so their Name values are
        /// part of its logic. The IF S2P group and the Create Modified IF button start disabled,
        /// and OFF and LO-HI start checked, matching the field defaults. The length controls show
        /// four decimal places.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NByNDlg));
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ifPathGrpBox = new System.Windows.Forms.GroupBox();
            this.solveModifiedIFBtn = new System.Windows.Forms.Button();
            this.ifPathS2PFileGrpbox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.ifPathS2PBrowseBtn = new System.Windows.Forms.Button();
            this.ifPathS2PPath = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ifPathDirectionLO = new System.Windows.Forms.Label();
            this.hiLoRadioBtn = new System.Windows.Forms.RadioButton();
            this.loHiRadioBtn = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifPathDeembedLO = new System.Windows.Forms.Label();
            this.offRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembedRadioBtn = new System.Windows.Forms.RadioButton();
            this.solveD1Btn = new System.Windows.Forms.Button();
            this.solveD2Btn = new System.Windows.Forms.Button();
            this.solveD3Btn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.device2_3BrowseBtn = new System.Windows.Forms.Button();
            this.device2_3Path = new System.Windows.Forms.TextBox();
            this.device2_3LO = new System.Windows.Forms.Label();
            this.device1_3Panel = new System.Windows.Forms.Panel();
            this.device1_3BrowseBtn = new System.Windows.Forms.Button();
            this.device1_3Path = new System.Windows.Forms.TextBox();
            this.device1_3LO = new System.Windows.Forms.Label();
            this.device1_2Panel = new System.Windows.Forms.Panel();
            this.device1_2BrowseBtn = new System.Windows.Forms.Button();
            this.device1_2Path = new System.Windows.Forms.TextBox();
            this.device1_2LO = new System.Windows.Forms.Label();
            this.lengthsGrpBox = new System.Windows.Forms.GroupBox();
            this.device3LengthCalculator = new System.Windows.Forms.PictureBox();
            this.device3LengthPE = new System.Windows.Forms.NumericUpDown();
            this.device3LengthLO = new System.Windows.Forms.Label();
            this.device2LengthCalculator = new System.Windows.Forms.PictureBox();
            this.device2LengthPE = new System.Windows.Forms.NumericUpDown();
            this.device2LengthLO = new System.Windows.Forms.Label();
            this.device1LengthCalculator = new System.Windows.Forms.PictureBox();
            this.device1LengthPE = new System.Windows.Forms.NumericUpDown();
            this.device1LengthLO = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.ifPathGrpBox.SuspendLayout();
            this.ifPathS2PFileGrpbox.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.device1_3Panel.SuspendLayout();
            this.device1_2Panel.SuspendLayout();
            this.lengthsGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LengthCalculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LengthCalculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LengthCalculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.lengthsGrpBox);
            this.scrollablePanel.Controls.Add(this.groupBox1);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.solveD3Btn);
            this.scrollablePanel.Controls.Add(this.solveD2Btn);
            this.scrollablePanel.Controls.Add(this.solveD1Btn);
            this.scrollablePanel.Controls.Add(this.ifPathGrpBox);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.instrTxtBox);
            this.scrollablePanel.Size = new System.Drawing.Size(597, 452);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(597, 452);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(597, 477);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(19, 3);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(556, 145);
            this.instrTxtBox.TabIndex = 1;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 438);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(577, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(107, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // ifPathGrpBox
            // 
            this.ifPathGrpBox.Controls.Add(this.solveModifiedIFBtn);
            this.ifPathGrpBox.Controls.Add(this.ifPathS2PFileGrpbox);
            this.ifPathGrpBox.Controls.Add(this.panel2);
            this.ifPathGrpBox.Controls.Add(this.panel1);
            this.ifPathGrpBox.Location = new System.Drawing.Point(19, 297);
            this.ifPathGrpBox.Name = "ifPathGrpBox";
            this.ifPathGrpBox.Size = new System.Drawing.Size(555, 105);
            this.ifPathGrpBox.TabIndex = 4;
            this.ifPathGrpBox.TabStop = false;
            this.ifPathGrpBox.Text = "Intermediate Frequency Path (IF)";
            // 
            // solveModifiedIFBtn
            // 
            this.solveModifiedIFBtn.Enabled = false;
            this.solveModifiedIFBtn.Location = new System.Drawing.Point(444, 64);
            this.solveModifiedIFBtn.Name = "solveModifiedIFBtn";
            this.solveModifiedIFBtn.Size = new System.Drawing.Size(94, 35);
            this.solveModifiedIFBtn.TabIndex = 7;
            this.solveModifiedIFBtn.Text = "Create Modified IF";
            this.solveModifiedIFBtn.UseVisualStyleBackColor = true;
            this.solveModifiedIFBtn.Click += new System.EventHandler(this.solveBtn_Click);
            // 
            // ifPathS2PFileGrpbox
            // 
            this.ifPathS2PFileGrpbox.Controls.Add(this.tableLayoutPanel6);
            this.ifPathS2PFileGrpbox.Enabled = false;
            this.ifPathS2PFileGrpbox.Location = new System.Drawing.Point(262, 10);
            this.ifPathS2PFileGrpbox.Name = "ifPathS2PFileGrpbox";
            this.ifPathS2PFileGrpbox.Size = new System.Drawing.Size(280, 48);
            this.ifPathS2PFileGrpbox.TabIndex = 9;
            this.ifPathS2PFileGrpbox.TabStop = false;
            this.ifPathS2PFileGrpbox.Text = "IF Path S2P File";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.51613F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.48387F));
            this.tableLayoutPanel6.Controls.Add(this.ifPathS2PBrowseBtn, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.ifPathS2PPath, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 12);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(274, 33);
            this.tableLayoutPanel6.TabIndex = 48;
            // 
            // ifPathS2PBrowseBtn
            // 
            this.ifPathS2PBrowseBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ifPathS2PBrowseBtn.Location = new System.Drawing.Point(179, 6);
            this.ifPathS2PBrowseBtn.Name = "ifPathS2PBrowseBtn";
            this.ifPathS2PBrowseBtn.Size = new System.Drawing.Size(92, 24);
            this.ifPathS2PBrowseBtn.TabIndex = 6;
            this.ifPathS2PBrowseBtn.Text = "Browse";
            this.ifPathS2PBrowseBtn.UseVisualStyleBackColor = true;
            this.ifPathS2PBrowseBtn.Click += new System.EventHandler(this.ifPathS2PBrowseBtn_Click);
            // 
            // ifPathS2PPath
            // 
            this.ifPathS2PPath.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ifPathS2PPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifPathS2PPath.Location = new System.Drawing.Point(3, 8);
            this.ifPathS2PPath.Name = "ifPathS2PPath";
            this.ifPathS2PPath.ReadOnly = true;
            this.ifPathS2PPath.Size = new System.Drawing.Size(170, 22);
            this.ifPathS2PPath.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ifPathDirectionLO);
            this.panel2.Controls.Add(this.hiLoRadioBtn);
            this.panel2.Controls.Add(this.loHiRadioBtn);
            this.panel2.Location = new System.Drawing.Point(8, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 39);
            this.panel2.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Direction";
            // 
            // ifPathDirectionLO
            // 
            this.ifPathDirectionLO.AutoSize = true;
            this.ifPathDirectionLO.Location = new System.Drawing.Point(3, 9);
            this.ifPathDirectionLO.Name = "ifPathDirectionLO";
            this.ifPathDirectionLO.Size = new System.Drawing.Size(77, 13);
            this.ifPathDirectionLO.TabIndex = 0;
            this.ifPathDirectionLO.Text = "IF Path Sweep";
            // 
            // hiLoRadioBtn
            // 
            this.hiLoRadioBtn.AutoSize = true;
            this.hiLoRadioBtn.Location = new System.Drawing.Point(102, 9);
            this.hiLoRadioBtn.Name = "hiLoRadioBtn";
            this.hiLoRadioBtn.Size = new System.Drawing.Size(53, 17);
            this.hiLoRadioBtn.TabIndex = 3;
            this.hiLoRadioBtn.Text = "HI-LO";
            this.hiLoRadioBtn.UseVisualStyleBackColor = true;
            this.hiLoRadioBtn.CheckedChanged += new System.EventHandler(this.hiLoRadioBtn_CheckedChanged);
            // 
            // loHiRadioBtn
            // 
            this.loHiRadioBtn.AutoSize = true;
            this.loHiRadioBtn.Checked = true;
            this.loHiRadioBtn.Location = new System.Drawing.Point(161, 9);
            this.loHiRadioBtn.Name = "loHiRadioBtn";
            this.loHiRadioBtn.Size = new System.Drawing.Size(53, 17);
            this.loHiRadioBtn.TabIndex = 4;
            this.loHiRadioBtn.TabStop = true;
            this.loHiRadioBtn.Text = "LO-HI";
            this.loHiRadioBtn.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ifPathDeembedLO);
            this.panel1.Controls.Add(this.offRadioBtn);
            this.panel1.Controls.Add(this.deembedRadioBtn);
            this.panel1.Location = new System.Drawing.Point(8, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 26);
            this.panel1.TabIndex = 7;
            // 
            // ifPathDeembedLO
            // 
            this.ifPathDeembedLO.AutoSize = true;
            this.ifPathDeembedLO.Location = new System.Drawing.Point(3, 5);
            this.ifPathDeembedLO.Name = "ifPathDeembedLO";
            this.ifPathDeembedLO.Size = new System.Drawing.Size(93, 13);
            this.ifPathDeembedLO.TabIndex = 0;
            this.ifPathDeembedLO.Text = "IF Path De-embed";
            // 
            // offRadioBtn
            // 
            this.offRadioBtn.AutoSize = true;
            this.offRadioBtn.Checked = true;
            this.offRadioBtn.Location = new System.Drawing.Point(102, 3);
            this.offRadioBtn.Name = "offRadioBtn";
            this.offRadioBtn.Size = new System.Drawing.Size(45, 17);
            this.offRadioBtn.TabIndex = 1;
            this.offRadioBtn.TabStop = true;
            this.offRadioBtn.Text = "OFF";
            this.offRadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembedRadioBtn
            // 
            this.deembedRadioBtn.AutoSize = true;
            this.deembedRadioBtn.Location = new System.Drawing.Point(161, 3);
            this.deembedRadioBtn.Name = "deembedRadioBtn";
            this.deembedRadioBtn.Size = new System.Drawing.Size(74, 17);
            this.deembedRadioBtn.TabIndex = 2;
            this.deembedRadioBtn.Text = "De-embed";
            this.deembedRadioBtn.UseVisualStyleBackColor = true;
            this.deembedRadioBtn.CheckedChanged += new System.EventHandler(this.deembedRadioBtn_CheckedChanged);
            // 
            // solveD1Btn
            // 
            this.solveD1Btn.Location = new System.Drawing.Point(22, 408);
            this.solveD1Btn.Name = "solveD1Btn";
            this.solveD1Btn.Size = new System.Drawing.Size(88, 30);
            this.solveD1Btn.TabIndex = 5;
            this.solveD1Btn.Text = "Solve Device 1";
            this.solveD1Btn.UseVisualStyleBackColor = true;
            this.solveD1Btn.Click += new System.EventHandler(this.solveBtn_Click);
            // 
            // solveD2Btn
            // 
            this.solveD2Btn.Location = new System.Drawing.Point(130, 408);
            this.solveD2Btn.Name = "solveD2Btn";
            this.solveD2Btn.Size = new System.Drawing.Size(88, 30);
            this.solveD2Btn.TabIndex = 6;
            this.solveD2Btn.Text = "Solve Device 2";
            this.solveD2Btn.UseVisualStyleBackColor = true;
            this.solveD2Btn.Click += new System.EventHandler(this.solveBtn_Click);
            // 
            // solveD3Btn
            // 
            this.solveD3Btn.Location = new System.Drawing.Point(248, 408);
            this.solveD3Btn.Name = "solveD3Btn";
            this.solveD3Btn.Size = new System.Drawing.Size(88, 30);
            this.solveD3Btn.TabIndex = 7;
            this.solveD3Btn.Text = "Solve Device 3";
            this.solveD3Btn.UseVisualStyleBackColor = true;
            this.solveD3Btn.Click += new System.EventHandler(this.solveBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(464, 408);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(94, 30);
            this.closeBtn.TabIndex = 8;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.device1_3Panel);
            this.groupBox1.Controls.Add(this.device1_2Panel);
            this.groupBox1.Location = new System.Drawing.Point(19, 154);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(406, 137);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "S2P File Paths";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.device2_3BrowseBtn);
            this.panel3.Controls.Add(this.device2_3Path);
            this.panel3.Controls.Add(this.device2_3LO);
            this.panel3.Location = new System.Drawing.Point(3, 95);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(394, 37);
            this.panel3.TabIndex = 2;
            // 
            // device2_3BrowseBtn
            // 
            this.device2_3BrowseBtn.Location = new System.Drawing.Point(319, 8);
            this.device2_3BrowseBtn.Name = "device2_3BrowseBtn";
            this.device2_3BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.device2_3BrowseBtn.TabIndex = 6;
            this.device2_3BrowseBtn.Text = "Browse";
            this.device2_3BrowseBtn.UseVisualStyleBackColor = true;
            this.device2_3BrowseBtn.Click += new System.EventHandler(this.device2_3BrowseBtn_Click_1);
            // 
            // device2_3Path
            // 
            this.device2_3Path.Location = new System.Drawing.Point(79, 11);
            this.device2_3Path.Name = "device2_3Path";
            this.device2_3Path.ReadOnly = true;
            this.device2_3Path.Size = new System.Drawing.Size(234, 20);
            this.device2_3Path.TabIndex = 5;
            // 
            // device2_3LO
            // 
            this.device2_3LO.AutoSize = true;
            this.device2_3LO.Location = new System.Drawing.Point(5, 10);
            this.device2_3LO.Name = "device2_3LO";
            this.device2_3LO.Size = new System.Drawing.Size(68, 13);
            this.device2_3LO.TabIndex = 0;
            this.device2_3LO.Text = "Device (2+3)";
            // 
            // device1_3Panel
            // 
            this.device1_3Panel.Controls.Add(this.device1_3BrowseBtn);
            this.device1_3Panel.Controls.Add(this.device1_3Path);
            this.device1_3Panel.Controls.Add(this.device1_3LO);
            this.device1_3Panel.Location = new System.Drawing.Point(5, 54);
            this.device1_3Panel.Name = "device1_3Panel";
            this.device1_3Panel.Size = new System.Drawing.Size(392, 37);
            this.device1_3Panel.TabIndex = 1;
            // 
            // device1_3BrowseBtn
            // 
            this.device1_3BrowseBtn.Location = new System.Drawing.Point(315, 8);
            this.device1_3BrowseBtn.Name = "device1_3BrowseBtn";
            this.device1_3BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.device1_3BrowseBtn.TabIndex = 4;
            this.device1_3BrowseBtn.Text = "Browse";
            this.device1_3BrowseBtn.UseVisualStyleBackColor = true;
            this.device1_3BrowseBtn.Click += new System.EventHandler(this.device1_3BrowseBtn_Click_1);
            // 
            // device1_3Path
            // 
            this.device1_3Path.Location = new System.Drawing.Point(77, 12);
            this.device1_3Path.Name = "device1_3Path";
            this.device1_3Path.ReadOnly = true;
            this.device1_3Path.Size = new System.Drawing.Size(232, 20);
            this.device1_3Path.TabIndex = 3;
            // 
            // device1_3LO
            // 
            this.device1_3LO.AutoSize = true;
            this.device1_3LO.Location = new System.Drawing.Point(3, 13);
            this.device1_3LO.Name = "device1_3LO";
            this.device1_3LO.Size = new System.Drawing.Size(68, 13);
            this.device1_3LO.TabIndex = 0;
            this.device1_3LO.Text = "Device (1+3)";
            // 
            // device1_2Panel
            // 
            this.device1_2Panel.Controls.Add(this.device1_2BrowseBtn);
            this.device1_2Panel.Controls.Add(this.device1_2Path);
            this.device1_2Panel.Controls.Add(this.device1_2LO);
            this.device1_2Panel.Location = new System.Drawing.Point(5, 17);
            this.device1_2Panel.Name = "device1_2Panel";
            this.device1_2Panel.Size = new System.Drawing.Size(392, 37);
            this.device1_2Panel.TabIndex = 0;
            // 
            // device1_2BrowseBtn
            // 
            this.device1_2BrowseBtn.Location = new System.Drawing.Point(315, 10);
            this.device1_2BrowseBtn.Name = "device1_2BrowseBtn";
            this.device1_2BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.device1_2BrowseBtn.TabIndex = 2;
            this.device1_2BrowseBtn.Text = "Browse";
            this.device1_2BrowseBtn.UseVisualStyleBackColor = true;
            this.device1_2BrowseBtn.Click += new System.EventHandler(this.device1_2BrowseBtn_Click_1);
            // 
            // device1_2Path
            // 
            this.device1_2Path.Location = new System.Drawing.Point(77, 10);
            this.device1_2Path.Name = "device1_2Path";
            this.device1_2Path.ReadOnly = true;
            this.device1_2Path.Size = new System.Drawing.Size(232, 20);
            this.device1_2Path.TabIndex = 1;
            // 
            // device1_2LO
            // 
            this.device1_2LO.AutoSize = true;
            this.device1_2LO.Location = new System.Drawing.Point(3, 13);
            this.device1_2LO.Name = "device1_2LO";
            this.device1_2LO.Size = new System.Drawing.Size(68, 13);
            this.device1_2LO.TabIndex = 0;
            this.device1_2LO.Text = "Device (1+2)";
            // 
            // lengthsGrpBox
            // 
            this.lengthsGrpBox.Controls.Add(this.device3LengthCalculator);
            this.lengthsGrpBox.Controls.Add(this.device3LengthPE);
            this.lengthsGrpBox.Controls.Add(this.device3LengthLO);
            this.lengthsGrpBox.Controls.Add(this.device2LengthCalculator);
            this.lengthsGrpBox.Controls.Add(this.device2LengthPE);
            this.lengthsGrpBox.Controls.Add(this.device2LengthLO);
            this.lengthsGrpBox.Controls.Add(this.device1LengthCalculator);
            this.lengthsGrpBox.Controls.Add(this.device1LengthPE);
            this.lengthsGrpBox.Controls.Add(this.device1LengthLO);
            this.lengthsGrpBox.Location = new System.Drawing.Point(434, 154);
            this.lengthsGrpBox.Name = "lengthsGrpBox";
            this.lengthsGrpBox.Size = new System.Drawing.Size(141, 137);
            this.lengthsGrpBox.TabIndex = 3;
            this.lengthsGrpBox.TabStop = false;
            this.lengthsGrpBox.Text = "Lengths";
            // 
            // device3LengthCalculator
            // 
            this.device3LengthCalculator.Image = ((System.Drawing.Image)(resources.GetObject("device3LengthCalculator.Image")));
            this.device3LengthCalculator.Location = new System.Drawing.Point(112, 111);
            this.device3LengthCalculator.Name = "device3LengthCalculator";
            this.device3LengthCalculator.Size = new System.Drawing.Size(13, 17);
            this.device3LengthCalculator.TabIndex = 49;
            this.device3LengthCalculator.TabStop = false;
            this.device3LengthCalculator.Click += new System.EventHandler(this.device3LengthCalculator_Click);
            // 
            // device3LengthPE
            // 
            this.device3LengthPE.DecimalPlaces = 4;
            this.device3LengthPE.Location = new System.Drawing.Point(6, 111);
            this.device3LengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LengthPE.Name = "device3LengthPE";
            this.device3LengthPE.Size = new System.Drawing.Size(100, 20);
            this.device3LengthPE.TabIndex = 3;
            this.device3LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device3LengthLO
            // 
            this.device3LengthLO.AutoSize = true;
            this.device3LengthLO.Location = new System.Drawing.Point(3, 95);
            this.device3LengthLO.Name = "device3LengthLO";
            this.device3LengthLO.Size = new System.Drawing.Size(111, 13);
            this.device3LengthLO.TabIndex = 48;
            this.device3LengthLO.Text = "Device 3 Length (mm)";
            // 
            // device2LengthCalculator
            // 
            this.device2LengthCalculator.Image = ((System.Drawing.Image)(resources.GetObject("device2LengthCalculator.Image")));
            this.device2LengthCalculator.Location = new System.Drawing.Point(112, 67);
            this.device2LengthCalculator.Name = "device2LengthCalculator";
            this.device2LengthCalculator.Size = new System.Drawing.Size(13, 17);
            this.device2LengthCalculator.TabIndex = 46;
            this.device2LengthCalculator.TabStop = false;
            this.device2LengthCalculator.Click += new System.EventHandler(this.device2LengthCalculator_Click);
            // 
            // device2LengthPE
            // 
            this.device2LengthPE.DecimalPlaces = 4;
            this.device2LengthPE.Location = new System.Drawing.Point(6, 67);
            this.device2LengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device2LengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device2LengthPE.Name = "device2LengthPE";
            this.device2LengthPE.Size = new System.Drawing.Size(100, 20);
            this.device2LengthPE.TabIndex = 2;
            this.device2LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device2LengthLO
            // 
            this.device2LengthLO.AutoSize = true;
            this.device2LengthLO.Location = new System.Drawing.Point(3, 51);
            this.device2LengthLO.Name = "device2LengthLO";
            this.device2LengthLO.Size = new System.Drawing.Size(111, 13);
            this.device2LengthLO.TabIndex = 45;
            this.device2LengthLO.Text = "Device 2 Length (mm)";
            // 
            // device1LengthCalculator
            // 
            this.device1LengthCalculator.Image = ((System.Drawing.Image)(resources.GetObject("device1LengthCalculator.Image")));
            this.device1LengthCalculator.Location = new System.Drawing.Point(112, 30);
            this.device1LengthCalculator.Name = "device1LengthCalculator";
            this.device1LengthCalculator.Size = new System.Drawing.Size(13, 17);
            this.device1LengthCalculator.TabIndex = 43;
            this.device1LengthCalculator.TabStop = false;
            this.device1LengthCalculator.Click += new System.EventHandler(this.device1LengthCalculator_Click);
            // 
            // device1LengthPE
            // 
            this.device1LengthPE.DecimalPlaces = 4;
            this.device1LengthPE.Location = new System.Drawing.Point(6, 30);
            this.device1LengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LengthPE.Name = "device1LengthPE";
            this.device1LengthPE.Size = new System.Drawing.Size(100, 20);
            this.device1LengthPE.TabIndex = 1;
            this.device1LengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // device1LengthLO
            // 
            this.device1LengthLO.AutoSize = true;
            this.device1LengthLO.Location = new System.Drawing.Point(3, 14);
            this.device1LengthLO.Name = "device1LengthLO";
            this.device1LengthLO.Size = new System.Drawing.Size(111, 13);
            this.device1LengthLO.TabIndex = 40;
            this.device1LengthLO.Text = "Device 1 Length (mm)";
            // 
            // NByNDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 477);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Name = "NByNDlg";
            this.ShowIcon = false;
            this.Text = "NXN Solution Using S2P Files";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ifPathGrpBox.ResumeLayout(false);
            this.ifPathS2PFileGrpbox.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.device1_3Panel.ResumeLayout(false);
            this.device1_3Panel.PerformLayout();
            this.device1_2Panel.ResumeLayout(false);
            this.device1_2Panel.PerformLayout();
            this.lengthsGrpBox.ResumeLayout(false);
            this.lengthsGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LengthCalculator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LengthCalculator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device2LengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LengthCalculator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LengthPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
