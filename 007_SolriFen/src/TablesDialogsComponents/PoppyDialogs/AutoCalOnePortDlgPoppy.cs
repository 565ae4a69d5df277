/*
 * Edits the one-port automatic calibration settings of the active channel's RF calibrator in a
 * WinForms dialog. SubscribeEvents takes the calibrator, its config collection and the
 * port-selection mask from the active channel, hooks three calibrator events and then fills the
 * controls through updateThisForm. The choice of SmartCal 2 Port, SmartCal 4 Port or AutoCal
 * decides which groups are shown, how the port-mapping buttons are labelled and the title text. OK
 * writes the control states back through updateAutocalConfig and raises SendCommit, while Cancel
 * only closes. Port indexes are derived from the single-bit CalPort mask as a base-2 logarithm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    public class AutoCalOnePortDlgPoppy : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Assigned in SubscribeEvents whether subscribing or not; CalA and every update method
        /// read through it, so they need SubscribeEvents to have run first.
        /// </summary>
        IAutoCalConfigColl m_ConfigColl;

        #region Autocal Configuration Properties
        IAutoCalParams CalA { get { return m_ConfigColl[CalXConfig.ConfigA]; } }
        /// <summary>
        /// Holds the calibrator's port-selection mask; code below turns it into a zero-based port
        /// number with log2, e.g. mask 4 gives 2, and a mask with several bits set truncates to its
        /// highest bit, e.g. 6 gives 2.
        /// </summary>
        private CalPortBit m_calPort;
        private CalPortBit CalPort { get { return m_calPort; } set { m_calPort = value; } }
        #endregion

        /// <summary>
        /// Any piece of code that checks a radio button and requires different behavior based on which button is checked should check that button and require if(rb.Checked){} 
        /// instead of if(rb.Checked) {} else {}
        /// </summary>
        private RadioButton rbUnChecked = null;      //Used to track specifically which action triggered checkedChanged event and therefor should be ignored (fired twice)

        #region Constructor
        public AutoCalOnePortDlgPoppy() : base()
        {
            InitializeComponent();
            // Overrides the designer's default of rbP1_ACPortA, so Port B is the starting choice
            // before the stored mapping is loaded.
            rbP1_ACPortB.Checked = true;
        }
        #endregion
        #region Event Hookup/Incoming calls from MiddleTier
        protected override void SubscribeEvents(bool subscribe)
        {
            // These four are refreshed on both subscribe and unsubscribe, so the unhook below acts
            // on whatever calibrator the active channel holds at that moment.
            m_ConfigColl = (Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl);
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            CalPort = (CalPortBit)MTCalibrator.PortSelection.Mask;

            if (subscribe)
            {
                try
                {
                    MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);
                    MTCalibrator.ACParams.ACComPortNameChanged += new EventHandler(ACParams_ACComPortNameChangedEvent);
                    // Runs after the hooks are in place; an exception here or in a hook is logged
                    // and the dialog stays open with its designer defaults.
                    updateThisForm();
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", e);
                }
            }
            else
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
                MTCalibrator.ACParams.ACComPortNameChanged -= new EventHandler(ACParams_ACComPortNameChangedEvent);
            }
        }

        #endregion
        /// <summary>
        /// Left empty, so a change of calibration type or port selection does not refresh the open
        /// dialog.
        /// </summary>
        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
        }
        private void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
        }
        private void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e)
        {
            UpdateComPortSelection();
        }
        private void UpdateAutoSenseUI()
        {
            // Auto-sense is offered only for the two SmartCal modes.
            if (rbSmartCal.Checked || rbSmartCal4P.Checked)
            {
                autoSenseCheckBox.Enabled = true;
                // When the box already matches the stored value, assigning Checked would raise no
                // CheckedChanged, so the handler is called directly to bring the orientation and
                // mapping groups into step.
                if (autoSenseCheckBox.Checked != MTCalibrator.ACParams.useAutoSense)
                    autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
                else
                    autoSenseCheckBox_CheckedChanged(this, new EventArgs());
            }
            else
            {
                // In every mode except the SmartCal modes, auto-sense is forced off and disabled.
                autoSenseCheckBox.Checked = false;
                autoSenseCheckBox.Enabled = false;
            }
        }
        private void UpdatePortOrientationUI()
        {
            bool backwards = CalA.GetACBoxBackwards(CalPort);

            // A backwards box is shown as "Right = Port 1", otherwise "Left = Port 1".
            if (backwards)
            {
                port1RightSel.Checked = true;
            }
            else
            {
                port1LeftSel.Checked = true;
            }
        }
        private void UpdateCalKit()
        {
            RadioButton rbSelected = null;

            // SmartCal with a stored port count of 4 selects the 4-port button; any other count
            // selects the 2-port one.
            if (MTCalibrator.CalMethod == CalMethod.AutoCalSmart)
            {
                if (Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutobotNumPorts == 4)
                    rbSelected = rbSmartCal4P;
                else
                    rbSelected = rbSmartCal;
            }
            else
            {
                rbSelected = rbAutoCal;
            }

            //This will call all the event handlers as the window is updated
            if (rbSelected.Checked)
                rbCalKit_CheckedChanged(rbSelected, new EventArgs());
            else
                rbSelected.Checked = true;
        }
        /// <summary>
        /// In 2-port mode buttons A and D are hidden and the middle two are relabelled, so the
        /// button showing "Port A" still carries Tag 1 and the one showing "Port B" carries Tag 2.
        /// </summary>
        private void UpdatePortMapping()
        {
            bool autoCalTwelvePort = rbSmartCal4P.Checked;
            rbP1_ACPortA.Visible = autoCalTwelvePort;
            rbP1_ACPortD.Visible = autoCalTwelvePort;

            rbP1_ACPortB.Text = (!autoCalTwelvePort ? "Port A" : "Port B");
            rbP1_ACPortC.Text = (!autoCalTwelvePort ? "Port B" : "Port C");

            // Finds the button in plPort1 for the stored mapping of this port, e.g. mask 2 gives
            // port index 1; nothing is checked if no button matches.
            int mtOffset = (int)Math.Log(((int)CalPort), 2);
            RadioButton correctButton = FindRadioBtnValue(plPort1.Controls, (int)CalA.GetACPortMapping((PortNumberEnum)mtOffset));
            if (correctButton != null)
                correctButton.Checked = true;
        }
        /// <summary>
        /// Updates the user interface elements to reflect the portselected and states stored in middletier
        /// </summary>
        private void updateThisForm()
        {
            // Both configurations must exist, otherwise the controls keep their designer state.
            if (m_ConfigColl[CalXConfig.ConfigA] != null && null != m_ConfigColl[CalXConfig.ConfigB])
            {
                // The kit choice goes first because its CheckedChanged handler sets group
                // visibility, the title and the port mapping that the later steps refine.
                UpdateCalKit();
                UpdateAutoSenseUI();

                // Shown one-based: mask 2 gives log2 1, plus 1, so the label reads "Port 2:".
                int mtOffset = (int)Math.Log(((int)CalPort), 2) + 1;
                label1.Text = "Port " + (mtOffset) + ":";

                UpdatePortOrientationUI();
                UpdatePortMapping();
                UpdateComPortSelection();
                UpdateCalKitOrientationAfterCalibration();
            }
        }

        #region UI Events
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            updateMTVariable();
            Close();
        }

        public void UpdateCalKitOrientationAfterCalibration()
        {
            // Rebuilt from the map on each call so the list never holds duplicates from earlier
            // fills.
            calKitOrientAfterCalSel.Items.Clear();

            int selIndx = 0;

            foreach(AC_MiddleTierPublic.Utilities.Tuple<string,string> t in  MTCalibrator.ACParams.ACCalKitOrientAfterCalMap.Keys)
            {
                int indx = calKitOrientAfterCalSel.Items.Add(new ACOrientAfterCalibration(t));

                // The entry whose map value is 1 is selected; if several have it the last one
                // wins, and if none does the first item is selected.
                if (MTCalibrator.ACParams.ACCalKitOrientAfterCalMap[t] == 1)
                {
                    // FindStringExact matches by display text and returns the first item with that
                    // text.
                    selIndx = calKitOrientAfterCalSel.FindStringExact(calKitOrientAfterCalSel.Items[indx].ToString());
                }
            }
            calKitOrientAfterCalSel.SelectedIndex = selIndx;
        }

        private void updateAutocalConfig()
        {
            // Only ConfigA is used for one-port calibration; ConfigB is marked unused.
            m_ConfigColl[CalXConfig.ConfigA].CalPortSelection = CalPort;
            m_ConfigColl[CalXConfig.ConfigB].CalUsed = false;
            MTCalibrator.CalMethod = (rbSmartCal.Checked || rbSmartCal4P.Checked ? CalMethod.AutoCalSmart : CalMethod.AutoCalOnePort);

            int mtOffset = (int)Math.Log(((int)CalPort), 2);
            // AutoCal saves module orientation and post-calibration orientation; the SmartCal
            // modes save the port mapping instead, leaving the other settings as they were.
            if (rbAutoCal.Checked)
            {
                //Set the ACBox Orientation
                CalA.SetACBoxBackwards(CalPort, port1RightSel.Checked);
                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.ACCalKitOrientAfterCal = ((ACOrientAfterCalibration)calKitOrientAfterCalSel.SelectedItem).orientationValue;
            }
            else
            {
                //If the Autocal port mapping has changed
                RadioButton rb = FindCheckedRadioBtn(plPort1.Controls);
                // The checked button's Tag becomes the AUTO_CAL_PORT value, e.g. in 2-port mode
                // the button labelled "Port B" is rbP1_ACPortC with Tag 2.
                if (null != rb)
                    CalA.SetACPortMapping((PortNumberEnum)mtOffset, (AUTO_CAL_PORT)int.Parse(rb.Tag.ToString()));
            }

            // Any mode other than SmartCal 4 Port, AutoCal included, stores a port count of 2.
            if (rbSmartCal4P.Checked)
                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutobotNumPorts = 4;
            else
                Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutobotNumPorts = 2;

            // Saved in every mode; AutoCal has already forced the box off in
            // rbCalKit_CheckedChanged.
            Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
        }

        private void updateMTVariable()
        {
            try
            {
                updateAutocalConfig();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePortWTwoPorts params: " + e.Message);
            }
            finally
            {
                // Set in finally, so the commit flag is raised even when writing the settings
                // threw.
                SendCommit = true;
            }
        }
        #region ModuleOrientation Checked changed
        private void port1LeftSel_CheckedChanged(object sender, EventArgs e)
        { }
        private void port1RightSel_CheckedChanged(object sender, EventArgs e)
        { }
        private void port2LeftSel_CheckedChanged(object sender, EventArgs e)
        { }
        private void port2RightSel_CheckedChanged(object sender, EventArgs e)
        { }
        #endregion

        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With auto-sense on, orientation and port mapping are left to the module, so their
            // groups are greyed out.
            if (autoSenseCheckBox.Checked)
            {
                moduleOrientGroupBox.Enabled = false;
                gbxPortMapping.Enabled = false;
            }
            else
            {
                moduleOrientGroupBox.Enabled = true;
                gbxPortMapping.Enabled = true;
            }
        }
        #region Port Cal Kit Selection
        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            // Called from UpdateCalKit with the chosen button as sender as well as from the radio
            // buttons.
            RadioButton rbSender = (RadioButton)sender;
            //Toggle autocal components
            if (!rbSender.Checked) return;

            UpdatePortMapping();
            int smartCalVal = ((rbSmartCal.Checked || rbSmartCal4P.Checked) ? 1 : 0);
            bool smartCal = (smartCalVal == 0 ? false : true);

            // SmartCal shows port mapping and auto-sense; AutoCal shows module and kit orientation
            // and the COM port selector.
            moduleOrientGroupBox.Visible = !smartCal;
            calKitOrientGroupBox.Visible = !smartCal;
            gbxPortMapping.Visible = smartCal;
            autoSenseCheckBox.Enabled = smartCal;
            lblComPort.Visible = !smartCal;
            btnComPortSel.Visible = !smartCal;

            if (!smartCal)
            {
                // Swaps the mode word in the title, e.g. "Modify Autocal Setup" becomes "Modify
                // SmartCal Setup" and back.
                Text = Text.Replace("SmartCal", "Autocal");
                autoSenseCheckBox.Checked = false;
            }
            else
            {
                Text = Text.Replace("Autocal", "SmartCal");
                // MTCalibrator is set only in SubscribeEvents, so this guards a call made before
                // it.
                if (null != MTCalibrator)
                    autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
            }
        }
        #endregion
        #region TALLENEX Com Port
        private void UpdateComPortSelection()
        {
            btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
        }
        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            // With no serial ports present the selection dialog gets an empty list.
            string[] strPortList = System.IO.Ports.SerialPort.GetPortNames();
            List<string> comPortList = new List<string>();

            if (null != strPortList && strPortList.Length > 0)
                comPortList = new List<string>(strPortList);

            DialogResult result = DialogResult.None;
            ComboSelectionBox listDlg = new ComboSelectionBox("Com Port Selection", "Com Port", comPortList, MTCalibrator.ACParams.ACComPortName);

            result = listDlg.ShowDialog();
            string svalue = listDlg.ItemSelected;

            // An empty or null selection leaves the stored port name unchanged.
            if (!string.IsNullOrEmpty(svalue))
            {
                MTCalibrator.ACParams.SetACComPortName(svalue);
                UpdateComPortSelection();
            }
        }
        #endregion
        #region rbP1_ACPort_CheckedChanged
        private void rbP1_ACPort_CheckedChanged(object sender, EventArgs e)
        {
            // Only radio buttons are handled; other senders are ignored.
            if (!(sender is RadioButton) ) return;
            RadioButton rb = sender as RadioButton;

            // Records the last button that lost its check and clears it when a button gains one.
            if( rb.Checked ==true  )

            {
                rbUnChecked = null;
            }
            else
            {
                rbUnChecked = rb;
            }
        }
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.port1Panel = new System.Windows.Forms.Panel();
            this.port1RightSel = new System.Windows.Forms.RadioButton();
            this.port1LeftSel = new System.Windows.Forms.RadioButton();
            this.port1LO = new System.Windows.Forms.Label();
            this.gbxPortMapping = new System.Windows.Forms.GroupBox();
            this.lbSmartCal = new System.Windows.Forms.Label();
            this.lbVNA = new System.Windows.Forms.Label();
            this.plPort1 = new System.Windows.Forms.Panel();
            this.rbP1_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortB = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.rbSmartCal4P = new System.Windows.Forms.RadioButton();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
            this.calKitOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.calKitOrientAfterCalSel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.moduleOrientGroupBox.SuspendLayout();
            this.port1Panel.SuspendLayout();
            this.gbxPortMapping.SuspendLayout();
            this.plPort1.SuspendLayout();
            this.gpbCalKitType.SuspendLayout();
            this.calKitOrientGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.calKitOrientGroupBox);
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.gbxPortMapping);
            this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(343, 311);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(343, 311);
            this.toolStripContainer.Size = new System.Drawing.Size(343, 311);
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Checked = true;
            this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(13, 22);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 0;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // moduleOrientGroupBox
            // 
            this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
            this.moduleOrientGroupBox.Location = new System.Drawing.Point(20, 139);
            this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
            this.moduleOrientGroupBox.Size = new System.Drawing.Size(300, 57);
            this.moduleOrientGroupBox.TabIndex = 6;
            this.moduleOrientGroupBox.TabStop = false;
            // 
            // port1Panel
            // 
            this.port1Panel.Controls.Add(this.port1RightSel);
            this.port1Panel.Controls.Add(this.port1LeftSel);
            this.port1Panel.Controls.Add(this.port1LO);
            this.port1Panel.Location = new System.Drawing.Point(10, 16);
            this.port1Panel.Name = "port1Panel";
            this.port1Panel.Size = new System.Drawing.Size(282, 31);
            this.port1Panel.TabIndex = 0;
            // 
            // port1RightSel
            // 
            this.port1RightSel.AutoSize = true;
            this.port1RightSel.Location = new System.Drawing.Point(176, 5);
            this.port1RightSel.Name = "port1RightSel";
            this.port1RightSel.Size = new System.Drawing.Size(90, 17);
            this.port1RightSel.TabIndex = 2;
            this.port1RightSel.Text = "Right = Port 1";
            this.port1RightSel.UseVisualStyleBackColor = true;
            this.port1RightSel.CheckedChanged += new System.EventHandler(this.port1RightSel_CheckedChanged);
            // 
            // port1LeftSel
            // 
            this.port1LeftSel.AutoSize = true;
            this.port1LeftSel.Checked = true;
            this.port1LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port1LeftSel.Name = "port1LeftSel";
            this.port1LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port1LeftSel.TabIndex = 1;
            this.port1LeftSel.TabStop = true;
            this.port1LeftSel.Text = "Left = Port 1";
            this.port1LeftSel.UseVisualStyleBackColor = true;
            this.port1LeftSel.CheckedChanged += new System.EventHandler(this.port1LeftSel_CheckedChanged);
            // 
            // port1LO
            // 
            this.port1LO.AutoSize = true;
            this.port1LO.Location = new System.Drawing.Point(3, 9);
            this.port1LO.Name = "port1LO";
            this.port1LO.Size = new System.Drawing.Size(59, 13);
            this.port1LO.TabIndex = 0;
            this.port1LO.Text = "Port 1 Cal: ";
            // 
            // gbxPortMapping
            // 
            this.gbxPortMapping.Controls.Add(this.lbSmartCal);
            this.gbxPortMapping.Controls.Add(this.lbVNA);
            this.gbxPortMapping.Controls.Add(this.plPort1);
            this.gbxPortMapping.Location = new System.Drawing.Point(8, 131);
            this.gbxPortMapping.Name = "gbxPortMapping";
            this.gbxPortMapping.Size = new System.Drawing.Size(328, 83);
            this.gbxPortMapping.TabIndex = 2;
            this.gbxPortMapping.TabStop = false;
            this.gbxPortMapping.Text = "Port Mapping";
            // 
            // lbSmartCal
            // 
            this.lbSmartCal.AutoSize = true;
            this.lbSmartCal.Location = new System.Drawing.Point(170, 25);
            this.lbSmartCal.Name = "lbSmartCal";
            this.lbSmartCal.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCal.TabIndex = 31;
            this.lbSmartCal.Text = "SmartCal";
            // 
            // lbVNA
            // 
            this.lbVNA.AutoSize = true;
            this.lbVNA.Location = new System.Drawing.Point(10, 25);
            this.lbVNA.Name = "lbVNA";
            this.lbVNA.Size = new System.Drawing.Size(29, 13);
            this.lbVNA.TabIndex = 30;
            this.lbVNA.Text = "VNA";
            // 
            // plPort1
            // 
            this.plPort1.Controls.Add(this.rbP1_ACPortD);
            this.plPort1.Controls.Add(this.rbP1_ACPortA);
            this.plPort1.Controls.Add(this.rbP1_ACPortC);
            this.plPort1.Controls.Add(this.rbP1_ACPortB);
            this.plPort1.Controls.Add(this.label1);
            this.plPort1.Location = new System.Drawing.Point(9, 41);
            this.plPort1.Name = "plPort1";
            this.plPort1.Size = new System.Drawing.Size(311, 32);
            this.plPort1.TabIndex = 14;
            // 
            // rbP1_ACPortD
            // 
            this.rbP1_ACPortD.AutoSize = true;
            this.rbP1_ACPortD.Location = new System.Drawing.Point(249, 7);
            this.rbP1_ACPortD.Name = "rbP1_ACPortD";
            this.rbP1_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP1_ACPortD.TabIndex = 6;
            this.rbP1_ACPortD.Tag = "3";
            this.rbP1_ACPortD.Text = "Port D";
            this.rbP1_ACPortD.UseVisualStyleBackColor = true;
            this.rbP1_ACPortD.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortA
            // 
            this.rbP1_ACPortA.AutoSize = true;
            this.rbP1_ACPortA.Checked = true;
            this.rbP1_ACPortA.Location = new System.Drawing.Point(69, 7);
            this.rbP1_ACPortA.Name = "rbP1_ACPortA";
            this.rbP1_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortA.TabIndex = 5;
            this.rbP1_ACPortA.TabStop = true;
            this.rbP1_ACPortA.Tag = "0";
            this.rbP1_ACPortA.Text = "Port A";
            this.rbP1_ACPortA.UseVisualStyleBackColor = true;
            this.rbP1_ACPortA.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortC
            // 
            this.rbP1_ACPortC.AutoSize = true;
            this.rbP1_ACPortC.Location = new System.Drawing.Point(189, 7);
            this.rbP1_ACPortC.Name = "rbP1_ACPortC";
            this.rbP1_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortC.TabIndex = 4;
            this.rbP1_ACPortC.Tag = "2";
            this.rbP1_ACPortC.Text = "Port C";
            this.rbP1_ACPortC.UseVisualStyleBackColor = true;
            this.rbP1_ACPortC.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortB
            // 
            this.rbP1_ACPortB.AutoSize = true;
            this.rbP1_ACPortB.Location = new System.Drawing.Point(129, 7);
            this.rbP1_ACPortB.Name = "rbP1_ACPortB";
            this.rbP1_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortB.TabIndex = 3;
            this.rbP1_ACPortB.Tag = "1";
            this.rbP1_ACPortB.Text = "Port B";
            this.rbP1_ACPortB.UseVisualStyleBackColor = true;
            this.rbP1_ACPortB.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port 1:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(182, 279);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(83, 279);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // gpbCalKitType
            // 
            this.gpbCalKitType.Controls.Add(this.rbSmartCal4P);
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(8, 45);
            this.gpbCalKitType.Name = "gpbCalKitType";
            this.gpbCalKitType.Size = new System.Drawing.Size(328, 78);
            this.gpbCalKitType.TabIndex = 1;
            this.gpbCalKitType.TabStop = false;
            this.gpbCalKitType.Text = "Select Auto Calibration Module";
            // 
            // rbSmartCal4P
            // 
            this.rbSmartCal4P.AutoSize = true;
            this.rbSmartCal4P.Checked = true;
            this.rbSmartCal4P.Location = new System.Drawing.Point(100, 21);
            this.rbSmartCal4P.Name = "rbSmartCal4P";
            this.rbSmartCal4P.Size = new System.Drawing.Size(98, 17);
            this.rbSmartCal4P.TabIndex = 1;
            this.rbSmartCal4P.TabStop = true;
            this.rbSmartCal4P.Text = "SmartCal 4 Port";
            this.rbSmartCal4P.UseVisualStyleBackColor = true;
            this.rbSmartCal4P.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(198, 49);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(0);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(61, 13);
            this.lblComPort.TabIndex = 3;
            this.lblComPort.Text = "Comm Port:";
            // 
            // btnComPortSel
            // 
            this.btnComPortSel.Location = new System.Drawing.Point(259, 44);
            this.btnComPortSel.Name = "btnComPortSel";
            this.btnComPortSel.Size = new System.Drawing.Size(65, 23);
            this.btnComPortSel.TabIndex = 4;
            this.btnComPortSel.UseVisualStyleBackColor = true;
            this.btnComPortSel.Click += new System.EventHandler(this.btnComPortSel_Click);
            // 
            // rbAutoCal
            // 
            this.rbAutoCal.AutoSize = true;
            this.rbAutoCal.Location = new System.Drawing.Point(198, 21);
            this.rbAutoCal.Name = "rbAutoCal";
            this.rbAutoCal.Size = new System.Drawing.Size(62, 17);
            this.rbAutoCal.TabIndex = 2;
            this.rbAutoCal.Text = "AutoCal";
            this.rbAutoCal.UseVisualStyleBackColor = true;
            this.rbAutoCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // rbSmartCal
            // 
            this.rbSmartCal.AutoSize = true;
            this.rbSmartCal.Checked = true;
            this.rbSmartCal.Location = new System.Drawing.Point(2, 21);
            this.rbSmartCal.Name = "rbSmartCal";
            this.rbSmartCal.Size = new System.Drawing.Size(98, 17);
            this.rbSmartCal.TabIndex = 0;
            this.rbSmartCal.TabStop = true;
            this.rbSmartCal.Text = "SmartCal 2 Port";
            this.rbSmartCal.UseVisualStyleBackColor = true;
            this.rbSmartCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // calKitOrientGroupBox
            // 
            this.calKitOrientGroupBox.Controls.Add(this.calKitOrientAfterCalSel);
            this.calKitOrientGroupBox.Controls.Add(this.label5);
            this.calKitOrientGroupBox.Location = new System.Drawing.Point(10, 220);
            this.calKitOrientGroupBox.Name = "calKitOrientGroupBox";
            this.calKitOrientGroupBox.Size = new System.Drawing.Size(328, 53);
            this.calKitOrientGroupBox.TabIndex = 3;
            this.calKitOrientGroupBox.TabStop = false;
            this.calKitOrientGroupBox.Text = "Select Calibration Kit Orientation After Cal";
           // 
            // calKitOrientAfterCalSel
            // 
            this.calKitOrientAfterCalSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calKitOrientAfterCalSel.FormattingEnabled = true;
            this.calKitOrientAfterCalSel.Location = new System.Drawing.Point(108, 18);
            this.calKitOrientAfterCalSel.Name = "calKitOrientAfterCalSel";
            this.calKitOrientAfterCalSel.Size = new System.Drawing.Size(94, 21);
            this.calKitOrientAfterCalSel.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Cal Kit Orientation:";
            // 
            // AutoCalOnePortDlgPoppy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(343, 311);
            this.Name = "AutoCalOnePortDlgPoppy";
            this.Text = "Modify Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.moduleOrientGroupBox.ResumeLayout(false);
            this.port1Panel.ResumeLayout(false);
            this.port1Panel.PerformLayout();
            this.gbxPortMapping.ResumeLayout(false);
            this.gbxPortMapping.PerformLayout();
            this.plPort1.ResumeLayout(false);
            this.plPort1.PerformLayout();
            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.calKitOrientGroupBox.ResumeLayout(false);
            this.calKitOrientGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CheckBox autoSenseCheckBox;

        #region Private Members
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.RadioButton port1RightSel;
        private System.Windows.Forms.RadioButton port1LeftSel;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxPortMapping;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel plPort1;
        /// <summary>
        /// The Tags of the four mapping buttons run 0 to 3 for A to D and are what
        /// updateAutocalConfig parses, so the saved value follows the Tag, not the visible text.
        /// </summary>
        private System.Windows.Forms.RadioButton rbP1_ACPortC;
        private System.Windows.Forms.RadioButton rbP1_ACPortB;
        private System.Windows.Forms.RadioButton rbP1_ACPortD;
        private System.Windows.Forms.RadioButton rbP1_ACPortA;
        private System.Windows.Forms.GroupBox gpbCalKitType;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Button btnComPortSel;
        /// <summary>
        /// rbAutoCal, rbSmartCal and rbSmartCal4P share gpbCalKitType, so checking one unchecks the
        /// others and each change reaches rbCalKit_CheckedChanged twice.
        /// </summary>
        private System.Windows.Forms.RadioButton rbAutoCal;
        private System.Windows.Forms.RadioButton rbSmartCal;
        private Label lbSmartCal;
        private Label lbVNA;
        private RadioButton rbSmartCal4P;
        private GroupBox calKitOrientGroupBox;
        private ComboBox calKitOrientAfterCalSel;
        private Label label5;
        #endregion
    }
}
