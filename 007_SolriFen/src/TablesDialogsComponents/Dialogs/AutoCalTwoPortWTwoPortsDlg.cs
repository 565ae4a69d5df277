/*
 * A Windows Forms dialog that edits the calibration A settings for a two-port autocal on the
 * active channel's RF calibrator. These settings are cal type, thru type, adapter removal port and
 * length, module orientation and auto sense. SubscribeEvents takes the config collection,
 * application and calibrator from the active channel, hooks calibrator change events and then
 * calls updateThisForm to fill the controls. Model values reach the controls through the update
 * methods, which those events trigger. Control values reach the model only when OK is clicked,
 * through updateAutocalConfig. The doNotUpdateUI flag makes the event handlers ignore calibrator
 * events during that write, so the model is not echoed back onto the controls halfway through.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class AutoCalTwoPortWTwoPortsDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDialogControl2
    {
        #region Fields

        /// <summary>
        /// Set in SubscribeEvents and null before then, so CalA and every update or write method
        /// needs SubscribeEvents to have run first.
        /// </summary>
        private IAutoCalConfigColl m_ConfigColl;
        /// <summary>
        /// Cal type chosen through the radio buttons, kept here until OK copies it to CalNum1;
        /// adapter removal overrides it with full two-port at write time.
        /// </summary>
        private TwoPortCalType m_eCalTypeCalAConfig = TwoPortCalType.FULL_TWO_PORT;
        protected System.Windows.Forms.GroupBox calAGrpBox;

        protected System.Windows.Forms.GroupBox calAThruRecipInfoGrpBox;

        protected System.Windows.Forms.GroupBox calACalTypeGrpBox;
        private System.Windows.Forms.RadioButton calA1P2PRSel;
        private System.Windows.Forms.RadioButton calA1P2PFSel;
        private System.Windows.Forms.RadioButton calAFull2PortSel;

        private System.Windows.Forms.RadioButton calAAdapterRemovalSel;
        private System.Windows.Forms.Button calAThruInfoButton;
        private System.Windows.Forms.RadioButton calATrueThruSel;
        private System.Windows.Forms.RadioButton calAInternalThruSel;

        private System.Windows.Forms.GroupBox calAAdapterRemovalGrpBox;
        private System.Windows.Forms.Panel calAAdapterPortPanel;
        private System.Windows.Forms.RadioButton calAAdapterPortRightSel;
        private System.Windows.Forms.RadioButton calAAdapterPortLeftSel;
        private System.Windows.Forms.Label calAAdapterPortLO;
        private System.Windows.Forms.PictureBox calApsToMMPictureBox;
        private System.Windows.Forms.Label calAAdapterLengthLabel;
        protected System.Windows.Forms.NumericUpDown calAAdapterLengthPE;

        private System.Windows.Forms.GroupBox calAmoduleOrientGroupBox;
        private System.Windows.Forms.RadioButton calALeftPortYSel;
        private System.Windows.Forms.RadioButton calALeftPortXSel;

        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Port used by updateModuleOrient to read orientation; the write path and the one-path
        /// selections always use CalPort12.
        /// </summary>
        private MTEnum.CalPort calPort = MTEnum.CalPort.CalPort12;
        /// <summary>
        /// Raised only while okButton_Click writes the model, so the calibrator event handlers skip
        /// refreshing the controls.
        /// </summary>
        private bool doNotUpdateUI = false;

        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        public AutoCalTwoPortWTwoPortsDlg()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Looks up CONFIG_A on every access, so it always reflects the collection's current entry
        /// rather than a cached copy.
        /// </summary>
        private IAutoCalParams CalA
        {
            get { return m_ConfigColl[MTEnum.CalXConfig.CONFIG_A]; }
        }

        public AC_MiddleTierPublic.MTEnum.CalPort CalPort
        {
            get { return calPort; }
            set { calPort = value; }
        }

        #endregion Properties 

        #region Methods 


        // Private Methods 

        private void calApsToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            // The base class shows the sub-dialog named here; the converted length is read back
            // from the same dialog instance in DialogCollections afterwards.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            try
            {
                decimal ldwValueFromPsToMM = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                // Clamps to the spin box range because NumericUpDown.Value throws when set outside
                // Minimum..Maximum; a failed cast or conversion is only logged, leaving the old
                // value.
                if (ldwValueFromPsToMM > calAAdapterLengthPE.Maximum)
                {
                    ldwValueFromPsToMM = (Decimal)(calAAdapterLengthPE.Maximum);
                }
                else if (ldwValueFromPsToMM < calAAdapterLengthPE.Minimum)
                {
                    ldwValueFromPsToMM = (Decimal)(calAAdapterLengthPE.Minimum);
                }
                calAAdapterLengthPE.Value = ldwValueFromPsToMM;
            }
            catch (System.Exception ex)
            {
                WriteInfoToEventLog(ex.Message);
            }

        } // end of calApsToMMPictureBox_Click


        private void calAThruInfoButton_Click(object sender, System.EventArgs e)
        {
            subDialogName = "ThruInfoDialog";
            changeDialog_Click(sender, e);
        }


        /// <summary>
        /// CheckedChanged fires for the button losing the check as well as the one gaining it, so
        /// only a checked sender updates the stored type. While adapter removal is checked, only
        /// its group box is enabled and the stored type is kept, so leaving adapter removal
        /// restores whichever type the next checked button names.
        /// </summary>
        private void CalTypeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            //--- current selected button
            if (calAAdapterRemovalSel.Checked)
            {
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAAdapterRemovalGrpBox.Enabled = false;//--- no lets change to false
                if (((RadioButton)sender).Checked)			//--- the one you clicked
                {
                    string selButton = ((RadioButton)sender).Name;
                    switch (selButton)
                    {
                        case "calAFull2PortSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.FULL_TWO_PORT;
                            break;
                        case "calA1P2PFSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.ONEPATH_TWO_PORT_FORWARD;
                            CalPort = CalPort.CalPort12;
                            break;
                        case "calA1P2PRSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.ONEPATH_TWO_PORT_REVERSE;
                            CalPort = CalPort.CalPort12;
                            break;
                        default:
                            m_eCalTypeCalAConfig = TwoPortCalType.FULL_TWO_PORT;
                            break;
                    }//end switch	
                }
            }
        }

        /// <summary>
        /// Visibility follows the sender's name, not its Checked state: any event from Internal
        /// Thru hides the info button and any other sender shows it.
        /// </summary>
        private void ThruRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            string selButton = ((RadioButton)sender).Name;

            switch (selButton)
            {
                case "calAInternalThruSel":
                    calAThruInfoButton.Visible = false;
                    break;
                default:
                    calAThruInfoButton.Visible = true;
                    break;
            }//end switch	

        }


        /// <summary>
        /// Auto sense replaces the manual orientation choice; disabling the group also makes
        /// updateAutocalConfig skip writing orientation.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.CheckBox)sender).Checked)
            {
                calAmoduleOrientGroupBox.Enabled = false;
            }
            else
            {
                calAmoduleOrientGroupBox.Enabled = true;
            }
        }


        /// <summary>
        /// A CW sweep disables auto sense; updateThisForm later disables the box anyway.
        /// </summary>
        private void setAutoSenseEnable()
        {
            if (Channels.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.CW)
            {
                autoSenseCheckBox.Enabled = false;
            }
            else
            {
                autoSenseCheckBox.Enabled = true;
            }
        }

 
        #region UpdateAutocalConfigs

        /// <summary>
        /// Writes nothing unless both CONFIG_A and CONFIG_B exist, and gives no notice when either
        /// is missing. Cal A is pinned to transmission port 1-2 before its type is set. Adapter
        /// removal forces CalNum1 to full two-port whatever m_eCalTypeCalAConfig holds. Otherwise
        /// the stored radio selection is used.
        /// </summary>
        private void updateAutocalConfig()
        {
            try
            {
                // first make sure that each of these exists
                if (((m_ConfigColl[CalXConfig.CONFIG_A] != null) && 
                    (m_ConfigColl[CalXConfig.CONFIG_B] != null)))
                {
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmissionPort12);

                    m_ConfigColl[CalXConfig.CONFIG_A].IsAdapterRemovalMode = calAAdapterRemovalSel.Checked;

                    if (m_ConfigColl[CalXConfig.CONFIG_A].IsAdapterRemovalMode) Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CalNum1].CalType = TwoPortCalType.FULL_TWO_PORT;
                    else Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CalNum1].CalType = m_eCalTypeCalAConfig;

                    if (calATrueThruSel.Checked) m_ConfigColl[CalXConfig.CONFIG_A].TrueReciprocalSetup = TrueReciprocal.TRUE;
                    else m_ConfigColl[CalXConfig.CONFIG_A].TrueReciprocalSetup = TrueReciprocal.FALSE;

                    if (calAAdapterPortLeftSel.Checked) CalA.AdapterRemovalPortOrientation = PortOrientation.PortOrientLEFT;
                    else CalA.AdapterRemovalPortOrientation = PortOrientation.PortOrientRIGHT;
                    // The control shows millimetres and the model holds metres, e.g. 12.5 mm
                    // becomes 0.0125.
                    CalA.Length = (float)((Convert.ToDouble(calAAdapterLengthPE.Value)) / 1000);

                    //module orient setup stuff
                    if (calAmoduleOrientGroupBox.Enabled)
                    {
                        if (calALeftPortXSel.Checked)
                        {
                            m_ConfigColl[CalXConfig.CONFIG_A].SetACBoxBackwards(MTEnum.CalPort.CalPort12, false);
                        }
                        else
                        {
                            m_ConfigColl[CalXConfig.CONFIG_A].SetACBoxBackwards(MTEnum.CalPort.CalPort12, true);
                        }
                    }
                    // Auto sense is written whether or not orientation was written above.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
                }
            }
            catch (System.Exception e)
            {
                // Rethrown so okButton_Click logs it; writes made before the failure stay in the
                // model.
                throw e;
            }
        } // end updateAutocalConfig


        #endregion
        /// <summary>
        /// The flag is cleared in finally so later calibrator events refresh the form again.
        /// SendCommit is set even when the write failed and was only logged.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {

            doNotUpdateUI = true;
            try
            {
                updateAutocalConfig();
            }
            catch (System.Exception exc)
            {
                WriteErrorToEventLog("Error in AutoCalTwoPortWTwoPorts Setup Dialog: " + exc.Message);
            }
            finally
            {
                this.SendCommit = true;
                doNotUpdateUI = false;
            }
        }

        /// <summary>
        /// Controls are never written to the model outside OK, so closing here discards every
        /// change made in the dialog.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // References are re-read from the active channel on both subscribe and unsubscribe, so
            // removal targets whichever calibrator is active at that moment.
            m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe)
            {

                // refer to AutoCalConfigColl AutoCalTwoPortDlg for EventHandler
                try
                {
                    MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                    MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                    MTCalibrator.ACParams.AdapterToLeftEvent += new EventHandler(ACParams_AdapterToLeftEvent);
                    MTCalibrator.ACParams.isAdapterRemovalEvent += new EventHandler(ACParams_isAdapterRemovalEvent);
                    MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);
                    MTCalibrator.ACParams.adapterLengthEvent += new EventHandler(ACParams_adapterLengthEvent);

                    // A port selection change reuses the cal type handler, since both refresh only
                    // the cal type buttons.
                    MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalTypeEvent);

                    // This dialog configures only cal A, so cal B is marked unused whenever the
                    // dialog subscribes.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);

                    // Filled after the handlers are attached so later model changes keep the
                    // controls in step.
                    updateThisForm();
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exception);
                }
            }
            else
            {
                // Removal with a new delegate works because delegates compare equal when target
                // and method match.
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent -= new EventHandler(ACParams_AdapterToLeftEvent);
                MTCalibrator.ACParams.isAdapterRemovalEvent -= new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.adapterLengthEvent -= new EventHandler(ACParams_adapterLengthEvent);

                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
            }
        }

        #region CalibratorEvents
        /// <summary>
        /// Each handler below refreshes only its own group of controls and is skipped while OK is
        /// writing the model.
        /// </summary>
        private void ACParams_isAdapterRemovalEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }

        private void ACParams_adapterLengthEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterLength();
            }
        }

        private void ACParams_useTrueThruEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateTrueThru();
            }
        }

        private void ACParams_AdapterToLeftEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterToLeft();
            }
        }

        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            { 
                updateCalType();
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateModuleOrient();
            }
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAutoSense();
            }
        }

        #endregion
        /// <summary>
        /// First loads every control from the model, then overrides the result with a fixed setup.
        /// That setup is a one-path forward cal type locked against change, a hidden adapter
        /// removal group, and auto sense off in both model and control. It also writes
        /// left-equals-port-1 orientation to the model for port 1-2. Checking calA1P2PFSel runs
        /// CalTypeRadioButton_CheckedChanged, which stores ONEPATH_TWO_PORT_FORWARD and CalPort12.
        /// </summary>
        private void updateThisForm()
        {
            // do initial population here
            updateAutoSense();
            updateCalType();
            updateTrueThru();
            setAutoSenseEnable();
            updateAdapterToLeft();
            updateAdapterLength();
            updateModuleOrient();

            calA1P2PFSel.Checked = true;
            calACalTypeGrpBox.Enabled = false;
            calAAdapterRemovalGrpBox.Visible = false;
            MTCalibrator.ACParams.useAutoSense = false;
            autoSenseCheckBox.Checked = false;
            calAmoduleOrientGroupBox.Enabled = true;
            autoSenseCheckBox.Enabled = false;
            m_ConfigColl[CalXConfig.CONFIG_A].SetACBoxBackwards(MTEnum.CalPort.CalPort12, false);
        }

        /// <summary>
        /// The adapter removal flag takes precedence over the stored cal type. Setting Checked
        /// raises CalTypeRadioButton_CheckedChanged, which keeps m_eCalTypeCalAConfig in step. A
        /// type outside the three known ones shows as full two-port.
        /// </summary>
        private void updateCalType()
        {
            if (m_ConfigColl[CalXConfig.CONFIG_A].IsAdapterRemovalMode)
            {
                calAAdapterRemovalSel.Checked = true;
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAAdapterRemovalGrpBox.Enabled = false;
                switch (MTCalibrator.TwoPortCalSubSet[CalNum.CalNum1].CalType)
                {
                    case TwoPortCalType.FULL_TWO_PORT:
                        calAFull2PortSel.Checked = true;
                        break;
                    case TwoPortCalType.ONEPATH_TWO_PORT_FORWARD:
                        calA1P2PFSel.Checked = true;
                        break;
                    case TwoPortCalType.ONEPATH_TWO_PORT_REVERSE:
                        calA1P2PRSel.Checked = true;
                        break;
                    default:
                        calAFull2PortSel.Checked = true;
                        break;
                }//end switch
            }
        }

        /// <summary>
        /// Any value other than TRUE is shown as internal thru with the info button hidden.
        /// </summary>
        private void updateTrueThru()
        {
            if (CalA.TrueReciprocalSetup == TrueReciprocal.TRUE)
            {
                calATrueThruSel.Checked = true;
                calAThruInfoButton.Visible = true;
            }
            else
            {
                calAInternalThruSel.Checked = true;
                calAThruInfoButton.Visible = false;
            }
        }

        /// <summary>
        /// Sets the orientation group directly as well as through the checkbox, because
        /// CheckedChanged does not fire when the value is unchanged.
        /// </summary>
        private void updateAutoSense()
        {
            if (MTCalibrator.ACParams.useAutoSense)
            {
                autoSenseCheckBox.Checked = true;
                calAmoduleOrientGroupBox.Enabled = false;
            }
            else
            {
                autoSenseCheckBox.Checked = false;
                calAmoduleOrientGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Any orientation other than LEFT is shown as Right.
        /// </summary>
        private void updateAdapterToLeft()
        {
            if (CalA.AdapterRemovalPortOrientation == PortOrientation.PortOrientLEFT)
            {
                calAAdapterPortLeftSel.Checked = true;
            }
            else
            {
                calAAdapterPortRightSel.Checked = true;
            }
        }

        /// <summary>
        /// Converts metres to millimetres for display, e.g. 0.0125 becomes 12.5.
        /// </summary>
        private void updateAdapterLength()
        {
            calAAdapterLengthPE.Value = Convert.ToDecimal(CalA.Length * 1000d);
        }

        /// <summary>
        /// False means not backwards and selects Left = Port 1; true selects Right = Port 1.
        /// </summary>
        private void updateModuleOrient()
        {
            bool boxBackwards = CalA.GetACBoxBackwards(CalPort);
            if (!boxBackwards)
            {
                calALeftPortXSel.Checked = true;
            }
            else
            {
                calALeftPortYSel.Checked = true;
            }
        }



        #endregion Methods 

        /// <summary>
        /// Frees the designer container's components before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds and lays out the controls and attaches the event handlers. The Checked defaults
        /// set here, such as Full 2 Port, Internal Thru and auto sense on, are replaced by
        /// updateThisForm once events are subscribed. The length spin box shows four decimal
        /// places.
        /// </summary>
        private void InitializeComponent()
        {
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.calAmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.calALeftPortYSel = new System.Windows.Forms.RadioButton();
            this.calALeftPortXSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterRemovalGrpBox = new System.Windows.Forms.GroupBox();
            this.calAAdapterLengthPE = new System.Windows.Forms.NumericUpDown();
            this.calApsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.calAAdapterLengthLabel = new System.Windows.Forms.Label();
            this.calAAdapterPortPanel = new System.Windows.Forms.Panel();
            this.calAAdapterPortRightSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterPortLeftSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterPortLO = new System.Windows.Forms.Label();
            this.calAThruRecipInfoGrpBox = new System.Windows.Forms.GroupBox();
            this.calAThruInfoButton = new System.Windows.Forms.Button();
            this.calATrueThruSel = new System.Windows.Forms.RadioButton();
            this.calAInternalThruSel = new System.Windows.Forms.RadioButton();
            this.calACalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.calAAdapterRemovalSel = new System.Windows.Forms.RadioButton();
            this.calA1P2PRSel = new System.Windows.Forms.RadioButton();
            this.calA1P2PFSel = new System.Windows.Forms.RadioButton();
            this.calAFull2PortSel = new System.Windows.Forms.RadioButton();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.calAmoduleOrientGroupBox.SuspendLayout();
            this.calAAdapterRemovalGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).BeginInit();
            this.calAAdapterPortPanel.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calACalTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.calAGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(402, 469);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(402, 469);
            this.toolStripContainer.Size = new System.Drawing.Size(402, 469);
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
            this.calAGrpBox.Controls.Add(this.calAAdapterRemovalGrpBox);
            this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
            this.calAGrpBox.Controls.Add(this.calACalTypeGrpBox);
            this.calAGrpBox.Location = new System.Drawing.Point(10, 67);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(377, 328);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            // 
            // calAmoduleOrientGroupBox
            // 
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortYSel);
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortXSel);
            this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 255);
            this.calAmoduleOrientGroupBox.Name = "calAmoduleOrientGroupBox";
            this.calAmoduleOrientGroupBox.Size = new System.Drawing.Size(352, 52);
            this.calAmoduleOrientGroupBox.TabIndex = 28;
            this.calAmoduleOrientGroupBox.TabStop = false;
            // 
            // calALeftPortYSel
            // 
            this.calALeftPortYSel.AutoSize = true;
            this.calALeftPortYSel.Location = new System.Drawing.Point(192, 19);
            this.calALeftPortYSel.Name = "calALeftPortYSel";
            this.calALeftPortYSel.Size = new System.Drawing.Size(154, 17);
            this.calALeftPortYSel.TabIndex = 2;
            this.calALeftPortYSel.Text = "Right = Port 1, Left = Port 2";
            this.calALeftPortYSel.UseVisualStyleBackColor = true;
            // 
            // calALeftPortXSel
            // 
            this.calALeftPortXSel.AutoSize = true;
            this.calALeftPortXSel.Checked = true;
            this.calALeftPortXSel.Location = new System.Drawing.Point(9, 19);
            this.calALeftPortXSel.Name = "calALeftPortXSel";
            this.calALeftPortXSel.Size = new System.Drawing.Size(154, 17);
            this.calALeftPortXSel.TabIndex = 1;
            this.calALeftPortXSel.TabStop = true;
            this.calALeftPortXSel.Text = "Left = Port 1, Right = Port 2";
            this.calALeftPortXSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterRemovalGrpBox
            // 
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthPE);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calApsToMMPictureBox);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthLabel);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterPortPanel);
            this.calAAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 186);
            this.calAAdapterRemovalGrpBox.Name = "calAAdapterRemovalGrpBox";
            this.calAAdapterRemovalGrpBox.Size = new System.Drawing.Size(352, 63);
            this.calAAdapterRemovalGrpBox.TabIndex = 27;
            this.calAAdapterRemovalGrpBox.TabStop = false;
            this.calAAdapterRemovalGrpBox.Text = "(For Adapter Removal Only)";
            // 
            // calAAdapterLengthPE
            // 
            this.calAAdapterLengthPE.DecimalPlaces = 4;
            this.calAAdapterLengthPE.Location = new System.Drawing.Point(232, 32);
            this.calAAdapterLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.calAAdapterLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.calAAdapterLengthPE.Name = "calAAdapterLengthPE";
            this.calAAdapterLengthPE.Size = new System.Drawing.Size(102, 20);
            this.calAAdapterLengthPE.TabIndex = 43;
            // 
            // calApsToMMPictureBox
            // 
            this.calApsToMMPictureBox.Image = global::SolriFen.Properties.Resources.CaculatorDisabled;
            this.calApsToMMPictureBox.Location = new System.Drawing.Point(291, 14);
            this.calApsToMMPictureBox.Name = "calApsToMMPictureBox";
            this.calApsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.calApsToMMPictureBox.TabIndex = 42;
            this.calApsToMMPictureBox.TabStop = false;
            this.calApsToMMPictureBox.Click += new System.EventHandler(this.calApsToMMPictureBox_Click);
            // 
            // calAAdapterLengthLabel
            // 
            this.calAAdapterLengthLabel.AutoSize = true;
            this.calAAdapterLengthLabel.Location = new System.Drawing.Point(229, 16);
            this.calAAdapterLengthLabel.Name = "calAAdapterLengthLabel";
            this.calAAdapterLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.calAAdapterLengthLabel.TabIndex = 41;
            this.calAAdapterLengthLabel.Text = "Length (mm)";
            // 
            // calAAdapterPortPanel
            // 
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortRightSel);
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLeftSel);
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLO);
            this.calAAdapterPortPanel.Location = new System.Drawing.Point(9, 19);
            this.calAAdapterPortPanel.Name = "calAAdapterPortPanel";
            this.calAAdapterPortPanel.Size = new System.Drawing.Size(214, 32);
            this.calAAdapterPortPanel.TabIndex = 0;
            // 
            // calAAdapterPortRightSel
            // 
            this.calAAdapterPortRightSel.AutoSize = true;
            this.calAAdapterPortRightSel.Location = new System.Drawing.Point(138, 8);
            this.calAAdapterPortRightSel.Name = "calAAdapterPortRightSel";
            this.calAAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
            this.calAAdapterPortRightSel.TabIndex = 2;
            this.calAAdapterPortRightSel.TabStop = true;
            this.calAAdapterPortRightSel.Text = "Right";
            this.calAAdapterPortRightSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterPortLeftSel
            // 
            this.calAAdapterPortLeftSel.AutoSize = true;
            this.calAAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
            this.calAAdapterPortLeftSel.Name = "calAAdapterPortLeftSel";
            this.calAAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
            this.calAAdapterPortLeftSel.TabIndex = 1;
            this.calAAdapterPortLeftSel.TabStop = true;
            this.calAAdapterPortLeftSel.Text = "Left";
            this.calAAdapterPortLeftSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterPortLO
            // 
            this.calAAdapterPortLO.AutoSize = true;
            this.calAAdapterPortLO.Location = new System.Drawing.Point(3, 10);
            this.calAAdapterPortLO.Name = "calAAdapterPortLO";
            this.calAAdapterPortLO.Size = new System.Drawing.Size(69, 13);
            this.calAAdapterPortLO.TabIndex = 0;
            this.calAAdapterPortLO.Text = "Adapter Port:";
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calAThruInfoButton);
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calATrueThruSel);
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calAInternalThruSel);
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 99);
            this.calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
            this.calAThruRecipInfoGrpBox.Size = new System.Drawing.Size(352, 72);
            this.calAThruRecipInfoGrpBox.TabIndex = 26;
            this.calAThruRecipInfoGrpBox.TabStop = false;
            this.calAThruRecipInfoGrpBox.Text = "Through Setup";
            // 
            // calAThruInfoButton
            // 
            this.calAThruInfoButton.Location = new System.Drawing.Point(216, 41);
            this.calAThruInfoButton.Name = "calAThruInfoButton";
            this.calAThruInfoButton.Size = new System.Drawing.Size(85, 23);
            this.calAThruInfoButton.TabIndex = 6;
            this.calAThruInfoButton.Text = "Thru Info";
            this.calAThruInfoButton.UseVisualStyleBackColor = true;
            this.calAThruInfoButton.Click += new System.EventHandler(this.calAThruInfoButton_Click);
            // 
            // calATrueThruSel
            // 
            this.calATrueThruSel.AutoSize = true;
            this.calATrueThruSel.Location = new System.Drawing.Point(220, 19);
            this.calATrueThruSel.Name = "calATrueThruSel";
            this.calATrueThruSel.Size = new System.Drawing.Size(72, 17);
            this.calATrueThruSel.TabIndex = 5;
            this.calATrueThruSel.Text = "True Thru";
            this.calATrueThruSel.UseVisualStyleBackColor = true;
            this.calATrueThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
            // 
            // calAInternalThruSel
            // 
            this.calAInternalThruSel.AutoSize = true;
            this.calAInternalThruSel.Checked = true;
            this.calAInternalThruSel.Location = new System.Drawing.Point(9, 19);
            this.calAInternalThruSel.Name = "calAInternalThruSel";
            this.calAInternalThruSel.Size = new System.Drawing.Size(85, 17);
            this.calAInternalThruSel.TabIndex = 4;
            this.calAInternalThruSel.TabStop = true;
            this.calAInternalThruSel.Text = "Internal Thru";
            this.calAInternalThruSel.UseVisualStyleBackColor = true;
            this.calAInternalThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
            // 
            // calACalTypeGrpBox
            // 
            this.calACalTypeGrpBox.Controls.Add(this.calAAdapterRemovalSel);
            this.calACalTypeGrpBox.Controls.Add(this.calA1P2PRSel);
            this.calACalTypeGrpBox.Controls.Add(this.calA1P2PFSel);
            this.calACalTypeGrpBox.Controls.Add(this.calAFull2PortSel);
            this.calACalTypeGrpBox.Location = new System.Drawing.Point(14, 19);
            this.calACalTypeGrpBox.Name = "calACalTypeGrpBox";
            this.calACalTypeGrpBox.Size = new System.Drawing.Size(352, 74);
            this.calACalTypeGrpBox.TabIndex = 23;
            this.calACalTypeGrpBox.TabStop = false;
            this.calACalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calAAdapterRemovalSel
            // 
            this.calAAdapterRemovalSel.AutoSize = true;
            this.calAAdapterRemovalSel.Location = new System.Drawing.Point(10, 42);
            this.calAAdapterRemovalSel.Name = "calAAdapterRemovalSel";
            this.calAAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
            this.calAAdapterRemovalSel.TabIndex = 7;
            this.calAAdapterRemovalSel.Text = "Adapter Removal";
            this.calAAdapterRemovalSel.UseVisualStyleBackColor = true;
            this.calAAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // calA1P2PRSel
            // 
            this.calA1P2PRSel.AutoSize = true;
            this.calA1P2PRSel.Location = new System.Drawing.Point(221, 42);
            this.calA1P2PRSel.Name = "calA1P2PRSel";
            this.calA1P2PRSel.Size = new System.Drawing.Size(120, 17);
            this.calA1P2PRSel.TabIndex = 2;
            this.calA1P2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.calA1P2PRSel.UseVisualStyleBackColor = true;
            this.calA1P2PRSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // calA1P2PFSel
            // 
            this.calA1P2PFSel.AutoSize = true;
            this.calA1P2PFSel.Location = new System.Drawing.Point(221, 19);
            this.calA1P2PFSel.Name = "calA1P2PFSel";
            this.calA1P2PFSel.Size = new System.Drawing.Size(120, 17);
            this.calA1P2PFSel.TabIndex = 1;
            this.calA1P2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.calA1P2PFSel.UseVisualStyleBackColor = true;
            this.calA1P2PFSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // calAFull2PortSel
            // 
            this.calAFull2PortSel.AutoSize = true;
            this.calAFull2PortSel.Checked = true;
            this.calAFull2PortSel.Location = new System.Drawing.Point(10, 19);
            this.calAFull2PortSel.Name = "calAFull2PortSel";
            this.calAFull2PortSel.Size = new System.Drawing.Size(72, 17);
            this.calAFull2PortSel.TabIndex = 0;
            this.calAFull2PortSel.TabStop = true;
            this.calAFull2PortSel.Text = "Full 2 Port";
            this.calAFull2PortSel.UseVisualStyleBackColor = true;
            this.calAFull2PortSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Checked = true;
            this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(10, 27);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 27;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(214, 419);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 32;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(116, 419);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 31;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AutoCalTwoPortWTwoPortsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(402, 469);
            this.Name = "AutoCalTwoPortWTwoPortsDlg";
            this.Text = "Modify 2-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.calAmoduleOrientGroupBox.ResumeLayout(false);
            this.calAmoduleOrientGroupBox.PerformLayout();
            this.calAAdapterRemovalGrpBox.ResumeLayout(false);
            this.calAAdapterRemovalGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).EndInit();
            this.calAAdapterPortPanel.ResumeLayout(false);
            this.calAAdapterPortPanel.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calACalTypeGrpBox.ResumeLayout(false);
            this.calACalTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

    } // end of AutoCalTwoPortWTwoPortsDlg
} // end of namespace SolriFen
