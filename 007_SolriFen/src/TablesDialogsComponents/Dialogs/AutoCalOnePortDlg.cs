/*
 * Dialog that configures a one-port calibration: the kit type (SmartCal or AutoCal), which of the
 * four ports to calibrate, the per-port module orientation (AutoCal) or port mapping (SmartCal),
 * auto-sense, and the AutoCal com port. SubscribeEvents(true) fetches the active channel's config
 * collection, listens for com-port name changes and loads every control from the middle tier
 * through updateThisForm. OK checks that at least one port is ticked, then writes the controls
 * back through updateMTVariable and updateAutocalConfig, with GetCalPort folding the ticked boxes
 * into one CalPort value. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The middle tier holds the settings; the dialog copies them into controls when subscribed and
    /// copies them back only on OK.
    /// </summary>
    public class AutoCalOnePortDlg : BaseRFCalDialogControl2
    {
        #region Members

        /// <summary>
        /// ConfigColl - AutocalConfigCollection
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalConfigColl m_ConfigColl = null;

        /// <summary>
        /// Shorthand for config A of m_ConfigColl. m_ConfigColl stays null until
        /// SubscribeEvents(true) assigns it, so anything that reads CalA needs that call to have
        /// succeeded first.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalParams CalA
        {
            get { return m_ConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.A]; }
        }

        private System.Windows.Forms.GroupBox portSelectionGrpBox;
        private System.Windows.Forms.CheckBox port4Check;
        private System.Windows.Forms.CheckBox port3Check;
        private System.Windows.Forms.CheckBox port2Check;
        private System.Windows.Forms.CheckBox port1Check;
        private System.Windows.Forms.Label noteLO;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        /// <summary>
        /// Shares its location with gbxPortMapping; rbCalKit_CheckedChanged shows exactly one of
        /// the two, this one for AutoCal.
        /// </summary>
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.Panel port4Panel;
        private System.Windows.Forms.RadioButton port4RightSel;
        private System.Windows.Forms.RadioButton port4LeftSel;
        private System.Windows.Forms.Label port4LO;
        private System.Windows.Forms.Panel port3Panel;
        private System.Windows.Forms.RadioButton port3RightSel;
        private System.Windows.Forms.RadioButton port3LeftSel;
        private System.Windows.Forms.Label port3LO;
        private System.Windows.Forms.Panel port2Panel;
        private System.Windows.Forms.RadioButton port2RightSel;
        private System.Windows.Forms.RadioButton port2LeftSel;
        private System.Windows.Forms.Label port2LO;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.RadioButton port1RightSel;
        private System.Windows.Forms.RadioButton port1LeftSel;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Holds plPort1..plPort4, which UpdatePortMapping finds by name, so renaming those panels
        /// or their radio buttons breaks that lookup.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxPortMapping;
        private System.Windows.Forms.Panel plPort4;
        private System.Windows.Forms.Panel plPort3;
        private System.Windows.Forms.Panel plPort2;
        private System.Windows.Forms.Panel plPort1;
        private System.Windows.Forms.GroupBox gpbCalKitType;
        private RadioButton rbAutoCal;
        private RadioButton rbSmartCal;
        /// <summary>
        /// Each rbPn_ACPortX button carries a Tag of "0" to "3" for A to D, which
        /// FindNSetPortMapping parses into the saved mapping.
        /// </summary>
        private RadioButton rbP1_ACPortD;
        private RadioButton rbP1_ACPortA;
        private RadioButton rbP1_ACPortC;
        private RadioButton rbP1_ACPortB;
        private Label label1;
        private RadioButton rbP4_ACPortD;
        private RadioButton rbP4_ACPortA;
        private RadioButton rbP4_ACPortC;
        private RadioButton rbP4_ACPortB;
        private Label label4;
        private RadioButton rbP3_ACPortD;
        private RadioButton rbP3_ACPortA;
        private RadioButton rbP3_ACPortC;
        private RadioButton rbP3_ACPortB;
        private Label label3;
        private RadioButton rbP2_ACPortD;
        private RadioButton rbP2_ACPortA;
        private RadioButton rbP2_ACPortC;
        private RadioButton rbP2_ACPortB;
        private Label label2;
        private Label lblComPort;
        private Button btnComPortSel;
        private Label lbSmartCal;
        private Label lbVNA;
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// The defaults set here only show if loading from the middle tier in SubscribeEvents fails
        /// or is skipped, because updateThisForm overwrites them.
        /// </summary>
        public AutoCalOnePortDlg()
            : base()
        {
            InitializeComponent();

            //Init to SmartCal
            this.rbSmartCal.Checked = true;

            //default the Phys ports
            rbP1_ACPortB.Checked = true;
            // Default mapping alternates B, C, B, C, which is tag 1, 2, 1, 2 for ports 1 to 4.
            rbP2_ACPortC.Checked = true;
            rbP3_ACPortB.Checked = true;
            rbP4_ACPortC.Checked = true;

        }
        #region Events

        /// <summary>
        /// Enables or disables both the orientation panel and the mapping panel for port 1. A
        /// disabled panel keeps its radio selection, and updateAutocalConfig still writes
        /// orientation or mapping for all four ports.
        /// </summary>
        private void port1Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.port1Check.Checked)
            {
                this.port1Panel.Enabled = true;
                plPort1.Enabled = true;
            }
            else
            {
                this.port1Panel.Enabled = false;
                plPort1.Enabled = false;
            }
        }

        private void port2Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.port2Check.Checked)
            {
                this.port2Panel.Enabled = true;
                plPort2.Enabled = true;
            }
            else
            {
                this.port2Panel.Enabled = false;
                plPort2.Enabled = false;
            }		
        }

        private void port3Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.port3Check.Checked)
            {
                this.port3Panel.Enabled = true;
                plPort3.Enabled = true;
            }
            else
            {
                this.port3Panel.Enabled = false;
                plPort3.Enabled = false;
            }		
        }

        private void port4Check_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.port4Check.Checked)
            {
                this.port4Panel.Enabled = true;
                plPort4.Enabled = true;
            }
            else
            {
                this.port4Panel.Enabled = false;
                plPort4.Enabled = false;
            }		
        }
        #endregion
        #region SubscribeEvents

        /// <summary>
        /// subscribe events
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base runs first; then the config collection is fetched before updateThisForm,
            // since CalA depends on it.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                try
                {
                    m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;

                    // Lets the com-port button text follow changes made elsewhere; the else branch
                    // detaches it again.
                    MTCalibrator.ACParams.ACComPortNameChanged += ACParams_ACComPortNameChangedEvent;
                    updateThisForm();
                }
                catch (Exception e)
                {
                    // Any failure while loading is logged and swallowed, leaving the controls at
                    // their constructor and designer defaults.
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", e);
                }
            }
            else
            {
                MTCalibrator.ACParams.ACComPortNameChanged -= ACParams_ACComPortNameChangedEvent;
            }
        }
        #endregion
        #region UI Update Functions

        /// <summary>
        /// For SmartCal the checkbox mirrors useAutoSense. If it already matches, setting Checked
        /// would raise no CheckedChanged, so the handler is called directly to still grey out or
        /// enable the orientation and mapping groups. For AutoCal auto-sense is forced off and
        /// locked.
        /// </summary>
        private void UpdateAutoSenseUI()
        {
            if (rbSmartCal.Checked == true)
            {
                this.autoSenseCheckBox.Enabled = true;
                if (this.autoSenseCheckBox.Checked != MTCalibrator.ACParams.useAutoSense)
                    this.autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
                else
                    this.autoSenseCheckBox_CheckedChanged(this, new EventArgs());
            }
            else
            {
                this.autoSenseCheckBox.Checked = false;
                this.autoSenseCheckBox.Enabled = false;
            }
        }
        /// <summary>
        /// A backwards flag of true selects the Right radio and false selects Left. Both radios sit
        /// in one panel, so checking one unchecks the other. updateAutocalConfig writes the same
        /// mapping back from RightSel.
        /// </summary>
        private void UpdatePortOrientationUI()
        {
            bool backwards = false;
            // Set the port Left/Right based on what's in Middle Tier
            backwards = CalA.GetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT1);
            if (backwards == true)
            {
                this.port1RightSel.Checked = true;
            }
            else
            {
                this.port1LeftSel.Checked = true;
            }

            backwards = CalA.GetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT2);
            if (backwards == true)
            {
                this.port2RightSel.Checked = true;
            }
            else
            {
                this.port2LeftSel.Checked = true;
            }

            backwards = CalA.GetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT3);
            if (backwards == true)
            {
                this.port3RightSel.Checked = true;
            }
            else
            {
                this.port3LeftSel.Checked = true;
            }

            backwards = CalA.GetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT4);
            if (backwards == true)
            {
                this.port4RightSel.Checked = true;
            }
            else
            {
                this.port4LeftSel.Checked = true;
            }
        }

        /// <summary>
        /// Each checkbox takes the middle tier's used-in-cal flag. The explicit Enabled branch
        /// covers the case where Checked did not change and port1Check_CheckedChanged and its
        /// siblings therefore did not run.
        /// </summary>
        private void UpdateSelectedPorts()
        {
            // Select the appropriate checkboxes based on what's in Middle Tier
            port1Check.Checked = MTCalibrator.IsPortUsedInCal[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1];
            if (port1Check.Checked)
                port1Panel.Enabled = true;
            else
                port1Panel.Enabled = false;

            port2Check.Checked = MTCalibrator.IsPortUsedInCal[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2];
            if (port2Check.Checked)
                port2Panel.Enabled = true;
            else
                port2Panel.Enabled = false;

            port3Check.Checked = MTCalibrator.IsPortUsedInCal[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3];
            if (port3Check.Checked)
                port3Panel.Enabled = true;
            else
                port3Panel.Enabled = false;

            port4Check.Checked = MTCalibrator.IsPortUsedInCal[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4];
            if (port4Check.Checked)
                port4Panel.Enabled = true;
            else
                port4Panel.Enabled = false;
        }
        #endregion
        #region UpdateThisForm Functions

        /// <summary>
        /// Loads only when both config A and config B exist. UpdateCalKit goes first because
        /// UpdateAutoSenseUI and the visibility of the orientation and mapping groups depend on
        /// which kit radio is checked.
        /// </summary>
        private void updateThisForm() 
        {
            //We don't check for -E here because checking for it causes an exception
            if (m_ConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.A] != null && null != m_ConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.B])
            {
                UpdateCalKit();
                UpdateAutoSenseUI();
                UpdateSelectedPorts();
                UpdatePortOrientationUI();
                UpdatePortMapping();
                UpdateComPortSelection();
            }
        }

        /// <summary>
        /// SMARTCAL_1PORT selects SmartCal and any other method selects AutoCal. As in
        /// UpdateAutoSenseUI, an already checked radio would raise no event, so the handler is
        /// invoked directly.
        /// </summary>
        private void UpdateCalKit()
        {
            RadioButton rb = (MTCalibrator.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SMARTCAL_1PORT) ? rbSmartCal : rbAutoCal;
            if (rb.Checked)
                rbCalKit_CheckedChanged(rb, new EventArgs());
            else
                rb.Checked = true;
        }

        /// <summary>
        /// The cast to ISmartCal throws if ACParams does not implement it; since this runs from
        /// updateThisForm, the catch in SubscribeEvents logs that.
        /// </summary>
        private void UpdatePortMapping()
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ISmartCal sCal = (AC_MiddleTierPublic.PostProcessing.Calibration.ISmartCal)MTCalibrator.ACParams;
            // Set Port Mapping
            for (int i = 1; i <= 4; i++)
            {
                // Panels and buttons are looked up by the designer names, for example i = 3 gives
                // "plPort3" and "rbP3_ACPortA".
                Panel p = (Panel)gbxPortMapping.Controls[String.Format("plPort{0}", i)];
                //Hide ports A and D for a 2-port SmartCal
                p.Controls[String.Format("rbP{0}_ACPortA", i)].Visible = !sCal.Is2PortSmartCal;
                // For a 2-port SmartCal only B and C stay visible and are relabelled "Port A" and
                // "Port B". Their Tags stay 1 and 2, so the button shown as "Port A" still saves
                // value 1.
                p.Controls[String.Format("rbP{0}_ACPortD", i)].Visible = !sCal.Is2PortSmartCal;

                //change port labels
                p.Controls[String.Format("rbP{0}_ACPortB", i)].Text = sCal.Is2PortSmartCal ? "Port A" : "Port B";
                p.Controls[String.Format("rbP{0}_ACPortC", i)].Text = sCal.Is2PortSmartCal ? "Port B" : "Port C";
            }

            // The stored mapping enum is cast to int, the counterpart of the Tag value
            // FindNSetPortMapping parses when saving. A null result leaves the panel's current
            // selection as it is.
            System.Windows.Forms.RadioButton port1PortA = FindRadioBtnValue(plPort1.Controls, (int)CalA.GetACPortMapping(AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1));
            if (port1PortA != null)
                port1PortA.Checked = true;

            System.Windows.Forms.RadioButton port2PortA = FindRadioBtnValue(plPort2.Controls, (int)CalA.GetACPortMapping(AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2));
            if (port2PortA != null)
                port2PortA.Checked = true;

            System.Windows.Forms.RadioButton port3PortA = FindRadioBtnValue(plPort3.Controls, (int)CalA.GetACPortMapping(AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3));
            if (port3PortA != null)
                port3PortA.Checked = true;

            System.Windows.Forms.RadioButton port4PortA = FindRadioBtnValue(plPort4.Controls, (int)CalA.GetACPortMapping(AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4));
            if (port4PortA != null)
                port4PortA.Checked = true;
   
        }
        #endregion

        #region OK & Cancel UI Events
        /// <summary>
        /// The designer gives this button DialogResult.Cancel; nothing is written to the middle
        /// tier.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// True as soon as any of the four port boxes is ticked, false when none is.
        /// </summary>
        private bool ValidatePortSelection()
        {
            //force the user to select at least one module
            if (port1Check.Checked == true)
                return true;
            if (port2Check.Checked == true)
                return true;
            if (port3Check.Checked == true)
                return true;
            if (port4Check.Checked == true)
                return true;
            return false;
        }

        /// <summary>
        /// Counts the ticked ports, then picks the CalPort value naming exactly that set. For
        /// example, ports 2 and 4 ticked give numports 2; port1 is false, port2 is true and port3
        /// is false, so the result is PORT24. With no port ticked the switch matches nothing and
        /// PORT1 is returned, which okButton_Click rules out by validating first.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalPort GetCalPort()
        {
            AC_MiddleTierPublic.MTEnum.CalPort port;
            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT1;	//set an arbitrary port
            bool port1 = false;
            bool port2 = false;				
            bool port3 = false;
            bool port4 = false;
            int numports = 0;
            if(this.port1Check.Checked == true)
            {
                port1 = true;
                numports ++;
            }
            if(this.port2Check.Checked == true)
            {
                port2 = true;
                numports ++;
            }
            if(this.port3Check.Checked == true)
            {
                port3 = true;
                numports ++;
            }
            if(this.port4Check.Checked == true)
            {
                port4 = true;
                numports ++;
            }
            switch(numports)
            {
                case 1:
                    if(port1 == true)
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT1;			
                    else if(port2 == true)
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT2;			
                    else if(port3 == true)
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT3;			
                    else 
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT4;			

                    break;
                case 2:
                    // With port1 and exactly one other port ticked, one of the three inner
                    // branches always matches.
                    if(port1 == true)	// 12, 13, 14
                    {
                        if(port2 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT12;			
                        else if(port3 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT13;			
                        else if(port4 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT14;			
                    }
                    else if(port2 == true)			//23, 24
                    {
                        if(port3 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT23;			
                        else 
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT24;			
                    }
                    else
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT34;			
                    break;
                // Three ports without port 1 can only be 2, 3 and 4.
                case 3: 
                    if(port1 == true)
                    {
                        if(port2 == true && port3 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT123;
                        else if(port2 == true && port4 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT124;
                        else if(port3 == true && port4 == true)
                            port = AC_MiddleTierPublic.MTEnum.CalPort.PORT134;
                    }
                    else
                    {
                        port = AC_MiddleTierPublic.MTEnum.CalPort.PORT234;
                    }
                    break;
                case 4:
                    port = AC_MiddleTierPublic.MTEnum.CalPort.PORT1234;
                    break;
            }
            return port;
        }

        /// <summary>
        /// The designer sets this button's DialogResult to OK.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Check for 1+ port select
            bool portsSelected = ValidatePortSelection();
            if (portsSelected == false)
            {
                System.Windows.Forms.MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Resetting the result to None keeps the dialog open so the user can tick a port.
                this.DialogResult = DialogResult.None;
                return;
            }
        
            // The values are written before Close so the middle tier already holds them when the
            // dialog goes away.
            updateMTVariable();
            Close();
        }


        /// <summary>
        /// Writes the port set to config A, marks config B unused and sets CalMethod from the kit
        /// radio. Only one of orientation or mapping is saved per OK, matching the kit; the other
        /// keeps its previous middle-tier value.
        /// </summary>
        private void updateAutocalConfig()
        {
            // Update AutoCalConfigColl
            m_ConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.A].CalPortSelection = GetCalPort();
            m_ConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.B].CalUsed = false;            
            MTCalibrator.CalMethod = rbSmartCal.Checked ? AC_MiddleTierPublic.MTEnum.CalMethod.SMARTCAL_1PORT : AC_MiddleTierPublic.MTEnum.CalMethod.AUTOCAL_1PORT;

            // Update ModuleOrientation
            if (!rbSmartCal.Checked)
            {
                // RightSel checked means backwards = true, the inverse of UpdatePortOrientationUI.
                CalA.SetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT1, port1RightSel.Checked);
                CalA.SetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT2, port2RightSel.Checked);
                CalA.SetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT3, port3RightSel.Checked);
                CalA.SetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.PORT4, port4RightSel.Checked);
            }
            else
            {
                FindNSetPortMapping(plPort1, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1);
                FindNSetPortMapping(plPort2, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2);
                FindNSetPortMapping(plPort3, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3);
                FindNSetPortMapping(plPort4, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4);
            }
            // Under AutoCal this is always false, because rbCalKit_CheckedChanged unchecks
            // auto-sense.
            Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
        }

        /// <summary>
        /// FindNSetPortMapping
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="port"></param>
        private void FindNSetPortMapping(Panel pl, AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // Saves the checked button's Tag as the AUTO_CAL_PORT value, for example rbP2_ACPortC
            // with Tag "2" maps port 2 to value 2. If no checked button is found, the port's
            // mapping is left unchanged; a non-numeric Tag makes Int32.Parse throw, which
            // updateMTVariable catches.
            RadioButton rb = FindCheckedRadioBtn(pl.Controls);
            if (rb != null)
                CalA.SetACPortMapping(port, (AC_MiddleTierPublic.MTEnum.AUTO_CAL_PORT)Int32.Parse(rb.Tag.ToString()));
        }

        /// <summary>
        /// Update MTVariable in Middle Tier
        /// </summary>      
        private void updateMTVariable()
        {
            // Exceptions are logged by message only, and the finally block sets SendCommit to true
            // whether or not the writes succeeded.
            try
            {

                //ModuleInfo Variable
                updateAutocalConfig();


                // updateAutocalConfig has already stored this on config A; it is recomputed here
                // and also copied to MTCalibrator.PortSelection.
                AC_MiddleTierPublic.MTEnum.CalPort port = GetCalPort();

                // Update ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl.A.CalPort
                CalA.CalPortSelection = port;

                //This is necessary here because the Un-check non selected ports in PausedFrequency Calibration
                MTCalibrator.PortSelection = port;
            }
            catch (System.Exception e)
            {
                WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePort params: " + e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        #region Other Events

        /// <summary>
        /// Both kit radios are wired to this handler, and it reads rbSmartCal rather than sender,
        /// so either call gives the same layout.
        /// </summary>
        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            bool isSmartCal = rbSmartCal.Checked ? true : false;
            this.moduleOrientGroupBox.Visible = !isSmartCal;
            this.gbxPortMapping.Visible = isSmartCal;
            this.autoSenseCheckBox.Enabled = isSmartCal;
            this.lblComPort.Visible = !isSmartCal;
            this.btnComPortSel.Visible = !isSmartCal;
            
            if (!isSmartCal)
            {
                // Swaps the kit name in the title; the designer title "Modify 1-Port Autocal
                // Setup" becomes "Modify 1-Port SmartCal Setup" under SmartCal. Replace matches
                // case, so only "Autocal" and "SmartCal" spelled this way are swapped.
                this.Text = this.Text.Replace("SmartCal", "Autocal");
                this.autoSenseCheckBox.Checked = false;
            }
            else
            {
                this.Text = this.Text.Replace("Autocal", "SmartCal");
                // When MTCalibrator is null, the checkbox keeps its current state instead of
                // loading useAutoSense.
                if (MTCalibrator != null)
                    this.autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
            }



        }

        /// <summary>
        /// Raised by the middle tier when the com port name changes, so the button text stays
        /// current while the dialog is subscribed.
        /// </summary>
        private void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e)
        {
            UpdateComPortSelection();
        }

        private void UpdateComPortSelection()
        {
            // The button shows the current com port name as its label.
            btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
        }

        /// <summary>
        /// Offers the serial port names from the system in a combo dialog, with the current name
        /// passed in.
        /// </summary>
        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();
            List<string> portList = new List<string>();

            if ((ports != null) || (ports.Length > 0))
                portList = new List<string>(ports);

            DialogResult dr = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox cbDlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox("Com Port Selection", "Com Port", portList, MTCalibrator.ACParams.ACComPortName);
            dr = cbDlg.ShowDialog();
            // The choice is taken from ItemSelected whenever it is non-empty, and the result of
            // ShowDialog is not checked. An empty or null choice leaves the com port unchanged.
            string comPort = cbDlg.ItemSelected;
            if (!string.IsNullOrEmpty(comPort))
            {
                MTCalibrator.ACParams.ACComPortName = comPort;
                UpdateComPortSelection();
            }
            
        }

        /// <summary>
        /// While auto-sense is on, the orientation and mapping groups are disabled. Their
        /// selections are kept and are still written by updateAutocalConfig.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (autoSenseCheckBox.Checked == true)
            {
                //greyout module orientation and port mapping
                this.moduleOrientGroupBox.Enabled = false;
                this.gbxPortMapping.Enabled = false;
            }
            else
            {
                this.moduleOrientGroupBox.Enabled = true;
                this.gbxPortMapping.Enabled = true;
            }
        
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls themselves are left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port4Check = new System.Windows.Forms.CheckBox();
            this.port3Check = new System.Windows.Forms.CheckBox();
            this.port2Check = new System.Windows.Forms.CheckBox();
            this.port1Check = new System.Windows.Forms.CheckBox();
            this.noteLO = new System.Windows.Forms.Label();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.port4Panel = new System.Windows.Forms.Panel();
            this.port4RightSel = new System.Windows.Forms.RadioButton();
            this.port4LeftSel = new System.Windows.Forms.RadioButton();
            this.port4LO = new System.Windows.Forms.Label();
            this.port3Panel = new System.Windows.Forms.Panel();
            this.port3RightSel = new System.Windows.Forms.RadioButton();
            this.port3LeftSel = new System.Windows.Forms.RadioButton();
            this.port3LO = new System.Windows.Forms.Label();
            this.port2Panel = new System.Windows.Forms.Panel();
            this.port2RightSel = new System.Windows.Forms.RadioButton();
            this.port2LeftSel = new System.Windows.Forms.RadioButton();
            this.port2LO = new System.Windows.Forms.Label();
            this.port1Panel = new System.Windows.Forms.Panel();
            this.port1RightSel = new System.Windows.Forms.RadioButton();
            this.port1LeftSel = new System.Windows.Forms.RadioButton();
            this.port1LO = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.gbxPortMapping = new System.Windows.Forms.GroupBox();
            this.lbSmartCal = new System.Windows.Forms.Label();
            this.lbVNA = new System.Windows.Forms.Label();
            this.plPort4 = new System.Windows.Forms.Panel();
            this.rbP4_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP4_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP4_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP4_ACPortB = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.plPort3 = new System.Windows.Forms.Panel();
            this.rbP3_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP3_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP3_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP3_ACPortB = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.plPort2 = new System.Windows.Forms.Panel();
            this.rbP2_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortB = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.plPort1 = new System.Windows.Forms.Panel();
            this.rbP1_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortB = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.portSelectionGrpBox.SuspendLayout();
            this.moduleOrientGroupBox.SuspendLayout();
            this.port4Panel.SuspendLayout();
            this.port3Panel.SuspendLayout();
            this.port2Panel.SuspendLayout();
            this.port1Panel.SuspendLayout();
            this.gbxPortMapping.SuspendLayout();
            this.plPort4.SuspendLayout();
            this.plPort3.SuspendLayout();
            this.plPort2.SuspendLayout();
            this.plPort1.SuspendLayout();
            this.gpbCalKitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.gbxPortMapping);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.portSelectionGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(444, 414);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(444, 414);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(444, 439);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // portSelectionGrpBox
            // 
            this.portSelectionGrpBox.Controls.Add(this.port4Check);
            this.portSelectionGrpBox.Controls.Add(this.port3Check);
            this.portSelectionGrpBox.Controls.Add(this.port2Check);
            this.portSelectionGrpBox.Controls.Add(this.port1Check);
            this.portSelectionGrpBox.Controls.Add(this.noteLO);
            this.portSelectionGrpBox.Location = new System.Drawing.Point(16, 130);
            this.portSelectionGrpBox.Name = "portSelectionGrpBox";
            this.portSelectionGrpBox.Size = new System.Drawing.Size(410, 63);
            this.portSelectionGrpBox.TabIndex = 0;
            this.portSelectionGrpBox.TabStop = false;
            this.portSelectionGrpBox.Text = "1-Port Cal Port/s";
            // 
            // port4Check
            // 
            this.port4Check.AutoSize = true;
            this.port4Check.Checked = true;
            this.port4Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port4Check.Location = new System.Drawing.Point(260, 40);
            this.port4Check.Name = "port4Check";
            this.port4Check.Size = new System.Drawing.Size(54, 17);
            this.port4Check.TabIndex = 4;
            this.port4Check.Text = "Port 4";
            this.port4Check.UseVisualStyleBackColor = true;
            this.port4Check.CheckedChanged += new System.EventHandler(this.port4Check_CheckedChanged);
            // 
            // port3Check
            // 
            this.port3Check.AutoSize = true;
            this.port3Check.Checked = true;
            this.port3Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port3Check.Location = new System.Drawing.Point(180, 40);
            this.port3Check.Name = "port3Check";
            this.port3Check.Size = new System.Drawing.Size(54, 17);
            this.port3Check.TabIndex = 3;
            this.port3Check.Text = "Port 3";
            this.port3Check.UseVisualStyleBackColor = true;
            this.port3Check.CheckedChanged += new System.EventHandler(this.port3Check_CheckedChanged);
            // 
            // port2Check
            // 
            this.port2Check.AutoSize = true;
            this.port2Check.Checked = true;
            this.port2Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port2Check.Location = new System.Drawing.Point(100, 40);
            this.port2Check.Name = "port2Check";
            this.port2Check.Size = new System.Drawing.Size(54, 17);
            this.port2Check.TabIndex = 2;
            this.port2Check.Text = "Port 2";
            this.port2Check.UseVisualStyleBackColor = true;
            this.port2Check.CheckedChanged += new System.EventHandler(this.port2Check_CheckedChanged);
            // 
            // port1Check
            // 
            this.port1Check.AutoSize = true;
            this.port1Check.Checked = true;
            this.port1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port1Check.Location = new System.Drawing.Point(20, 40);
            this.port1Check.Name = "port1Check";
            this.port1Check.Size = new System.Drawing.Size(54, 17);
            this.port1Check.TabIndex = 1;
            this.port1Check.Text = "Port 1";
            this.port1Check.UseVisualStyleBackColor = true;
            this.port1Check.CheckedChanged += new System.EventHandler(this.port1Check_CheckedChanged);
            // 
            // noteLO
            // 
            this.noteLO.AutoSize = true;
            this.noteLO.Location = new System.Drawing.Point(17, 16);
            this.noteLO.Name = "noteLO";
            this.noteLO.Size = new System.Drawing.Size(117, 13);
            this.noteLO.TabIndex = 0;
            this.noteLO.Text = "Requires 1 cal per port:";
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(20, 14);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 5;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // moduleOrientGroupBox
            // 
            this.moduleOrientGroupBox.Controls.Add(this.port4Panel);
            this.moduleOrientGroupBox.Controls.Add(this.port3Panel);
            this.moduleOrientGroupBox.Controls.Add(this.port2Panel);
            this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
            this.moduleOrientGroupBox.Location = new System.Drawing.Point(20, 199);
            this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
            this.moduleOrientGroupBox.Size = new System.Drawing.Size(406, 173);
            this.moduleOrientGroupBox.TabIndex = 6;
            this.moduleOrientGroupBox.TabStop = false;
            // 
            // port4Panel
            // 
            this.port4Panel.Controls.Add(this.port4RightSel);
            this.port4Panel.Controls.Add(this.port4LeftSel);
            this.port4Panel.Controls.Add(this.port4LO);
            this.port4Panel.Location = new System.Drawing.Point(15, 127);
            this.port4Panel.Name = "port4Panel";
            this.port4Panel.Size = new System.Drawing.Size(380, 31);
            this.port4Panel.TabIndex = 3;
            // 
            // port4RightSel
            // 
            this.port4RightSel.AutoSize = true;
            this.port4RightSel.Location = new System.Drawing.Point(176, 5);
            this.port4RightSel.Name = "port4RightSel";
            this.port4RightSel.Size = new System.Drawing.Size(90, 17);
            this.port4RightSel.TabIndex = 2;
            this.port4RightSel.Text = "Right = Port 4";
            this.port4RightSel.UseVisualStyleBackColor = true;
            // 
            // port4LeftSel
            // 
            this.port4LeftSel.AutoSize = true;
            this.port4LeftSel.Checked = true;
            this.port4LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port4LeftSel.Name = "port4LeftSel";
            this.port4LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port4LeftSel.TabIndex = 1;
            this.port4LeftSel.TabStop = true;
            this.port4LeftSel.Text = "Left = Port 4";
            this.port4LeftSel.UseVisualStyleBackColor = true;
            // 
            // port4LO
            // 
            this.port4LO.AutoSize = true;
            this.port4LO.Location = new System.Drawing.Point(3, 9);
            this.port4LO.Name = "port4LO";
            this.port4LO.Size = new System.Drawing.Size(59, 13);
            this.port4LO.TabIndex = 0;
            this.port4LO.Text = "Port 4 Cal: ";
            // 
            // port3Panel
            // 
            this.port3Panel.Controls.Add(this.port3RightSel);
            this.port3Panel.Controls.Add(this.port3LeftSel);
            this.port3Panel.Controls.Add(this.port3LO);
            this.port3Panel.Location = new System.Drawing.Point(15, 90);
            this.port3Panel.Name = "port3Panel";
            this.port3Panel.Size = new System.Drawing.Size(380, 31);
            this.port3Panel.TabIndex = 2;
            // 
            // port3RightSel
            // 
            this.port3RightSel.AutoSize = true;
            this.port3RightSel.Location = new System.Drawing.Point(176, 5);
            this.port3RightSel.Name = "port3RightSel";
            this.port3RightSel.Size = new System.Drawing.Size(90, 17);
            this.port3RightSel.TabIndex = 2;
            this.port3RightSel.Text = "Right = Port 3";
            this.port3RightSel.UseVisualStyleBackColor = true;
            // 
            // port3LeftSel
            // 
            this.port3LeftSel.AutoSize = true;
            this.port3LeftSel.Checked = true;
            this.port3LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port3LeftSel.Name = "port3LeftSel";
            this.port3LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port3LeftSel.TabIndex = 1;
            this.port3LeftSel.TabStop = true;
            this.port3LeftSel.Text = "Left = Port 3";
            this.port3LeftSel.UseVisualStyleBackColor = true;
            // 
            // port3LO
            // 
            this.port3LO.AutoSize = true;
            this.port3LO.Location = new System.Drawing.Point(3, 9);
            this.port3LO.Name = "port3LO";
            this.port3LO.Size = new System.Drawing.Size(59, 13);
            this.port3LO.TabIndex = 0;
            this.port3LO.Text = "Port 3 Cal: ";
            // 
            // port2Panel
            // 
            this.port2Panel.Controls.Add(this.port2RightSel);
            this.port2Panel.Controls.Add(this.port2LeftSel);
            this.port2Panel.Controls.Add(this.port2LO);
            this.port2Panel.Location = new System.Drawing.Point(15, 53);
            this.port2Panel.Name = "port2Panel";
            this.port2Panel.Size = new System.Drawing.Size(380, 31);
            this.port2Panel.TabIndex = 1;
            // 
            // port2RightSel
            // 
            this.port2RightSel.AutoSize = true;
            this.port2RightSel.Location = new System.Drawing.Point(176, 5);
            this.port2RightSel.Name = "port2RightSel";
            this.port2RightSel.Size = new System.Drawing.Size(90, 17);
            this.port2RightSel.TabIndex = 2;
            this.port2RightSel.Text = "Right = Port 2";
            this.port2RightSel.UseVisualStyleBackColor = true;
            // 
            // port2LeftSel
            // 
            this.port2LeftSel.AutoSize = true;
            this.port2LeftSel.Checked = true;
            this.port2LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port2LeftSel.Name = "port2LeftSel";
            this.port2LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port2LeftSel.TabIndex = 1;
            this.port2LeftSel.TabStop = true;
            this.port2LeftSel.Text = "Left = Port 2";
            this.port2LeftSel.UseVisualStyleBackColor = true;
            // 
            // port2LO
            // 
            this.port2LO.AutoSize = true;
            this.port2LO.Location = new System.Drawing.Point(3, 9);
            this.port2LO.Name = "port2LO";
            this.port2LO.Size = new System.Drawing.Size(59, 13);
            this.port2LO.TabIndex = 0;
            this.port2LO.Text = "Port 2 Cal: ";
            // 
            // port1Panel
            // 
            this.port1Panel.Controls.Add(this.port1RightSel);
            this.port1Panel.Controls.Add(this.port1LeftSel);
            this.port1Panel.Controls.Add(this.port1LO);
            this.port1Panel.Location = new System.Drawing.Point(15, 16);
            this.port1Panel.Name = "port1Panel";
            this.port1Panel.Size = new System.Drawing.Size(380, 31);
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
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(232, 378);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(134, 378);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // gbxPortMapping
            // 
            this.gbxPortMapping.Controls.Add(this.lbSmartCal);
            this.gbxPortMapping.Controls.Add(this.lbVNA);
            this.gbxPortMapping.Controls.Add(this.plPort4);
            this.gbxPortMapping.Controls.Add(this.plPort3);
            this.gbxPortMapping.Controls.Add(this.plPort2);
            this.gbxPortMapping.Controls.Add(this.plPort1);
            this.gbxPortMapping.Location = new System.Drawing.Point(16, 199);
            this.gbxPortMapping.Name = "gbxPortMapping";
            this.gbxPortMapping.Size = new System.Drawing.Size(410, 173);
            this.gbxPortMapping.TabIndex = 12;
            this.gbxPortMapping.TabStop = false;
            this.gbxPortMapping.Text = "Port Mapping";
            // 
            // lbSmartCal
            // 
            this.lbSmartCal.AutoSize = true;
            this.lbSmartCal.Location = new System.Drawing.Point(213, 22);
            this.lbSmartCal.Name = "lbSmartCal";
            this.lbSmartCal.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCal.TabIndex = 27;
            this.lbSmartCal.Text = "SmartCal";
            // 
            // lbVNA
            // 
            this.lbVNA.AutoSize = true;
            this.lbVNA.Location = new System.Drawing.Point(12, 22);
            this.lbVNA.Name = "lbVNA";
            this.lbVNA.Size = new System.Drawing.Size(29, 13);
            this.lbVNA.TabIndex = 26;
            this.lbVNA.Text = "VNA";
            // 
            // plPort4
            // 
            this.plPort4.Controls.Add(this.rbP4_ACPortD);
            this.plPort4.Controls.Add(this.rbP4_ACPortA);
            this.plPort4.Controls.Add(this.rbP4_ACPortC);
            this.plPort4.Controls.Add(this.rbP4_ACPortB);
            this.plPort4.Controls.Add(this.label4);
            this.plPort4.Location = new System.Drawing.Point(6, 130);
            this.plPort4.Name = "plPort4";
            this.plPort4.Size = new System.Drawing.Size(394, 33);
            this.plPort4.TabIndex = 16;
            // 
            // rbP4_ACPortD
            // 
            this.rbP4_ACPortD.AutoSize = true;
            this.rbP4_ACPortD.Location = new System.Drawing.Point(310, 8);
            this.rbP4_ACPortD.Name = "rbP4_ACPortD";
            this.rbP4_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP4_ACPortD.TabIndex = 20;
            this.rbP4_ACPortD.Tag = "3";
            this.rbP4_ACPortD.Text = "Port D";
            this.rbP4_ACPortD.UseVisualStyleBackColor = true;
            // 
            // rbP4_ACPortA
            // 
            this.rbP4_ACPortA.AutoSize = true;
            this.rbP4_ACPortA.Location = new System.Drawing.Point(103, 8);
            this.rbP4_ACPortA.Name = "rbP4_ACPortA";
            this.rbP4_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP4_ACPortA.TabIndex = 19;
            this.rbP4_ACPortA.Tag = "0";
            this.rbP4_ACPortA.Text = "Port A";
            this.rbP4_ACPortA.UseVisualStyleBackColor = true;
            // 
            // rbP4_ACPortC
            // 
            this.rbP4_ACPortC.AutoSize = true;
            this.rbP4_ACPortC.Checked = true;
            this.rbP4_ACPortC.Location = new System.Drawing.Point(241, 8);
            this.rbP4_ACPortC.Name = "rbP4_ACPortC";
            this.rbP4_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP4_ACPortC.TabIndex = 18;
            this.rbP4_ACPortC.TabStop = true;
            this.rbP4_ACPortC.Tag = "2";
            this.rbP4_ACPortC.Text = "Port C";
            this.rbP4_ACPortC.UseVisualStyleBackColor = true;
            // 
            // rbP4_ACPortB
            // 
            this.rbP4_ACPortB.AutoSize = true;
            this.rbP4_ACPortB.Location = new System.Drawing.Point(172, 8);
            this.rbP4_ACPortB.Name = "rbP4_ACPortB";
            this.rbP4_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP4_ACPortB.TabIndex = 17;
            this.rbP4_ACPortB.Tag = "1";
            this.rbP4_ACPortB.Text = "Port B";
            this.rbP4_ACPortB.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Port 4:";
            // 
            // plPort3
            // 
            this.plPort3.Controls.Add(this.rbP3_ACPortD);
            this.plPort3.Controls.Add(this.rbP3_ACPortA);
            this.plPort3.Controls.Add(this.rbP3_ACPortC);
            this.plPort3.Controls.Add(this.rbP3_ACPortB);
            this.plPort3.Controls.Add(this.label3);
            this.plPort3.Location = new System.Drawing.Point(6, 99);
            this.plPort3.Name = "plPort3";
            this.plPort3.Size = new System.Drawing.Size(394, 33);
            this.plPort3.TabIndex = 15;
            // 
            // rbP3_ACPortD
            // 
            this.rbP3_ACPortD.AutoSize = true;
            this.rbP3_ACPortD.Location = new System.Drawing.Point(310, 8);
            this.rbP3_ACPortD.Name = "rbP3_ACPortD";
            this.rbP3_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP3_ACPortD.TabIndex = 20;
            this.rbP3_ACPortD.Tag = "3";
            this.rbP3_ACPortD.Text = "Port D";
            this.rbP3_ACPortD.UseVisualStyleBackColor = true;
            // 
            // rbP3_ACPortA
            // 
            this.rbP3_ACPortA.AutoSize = true;
            this.rbP3_ACPortA.Location = new System.Drawing.Point(103, 8);
            this.rbP3_ACPortA.Name = "rbP3_ACPortA";
            this.rbP3_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP3_ACPortA.TabIndex = 19;
            this.rbP3_ACPortA.Tag = "0";
            this.rbP3_ACPortA.Text = "Port A";
            this.rbP3_ACPortA.UseVisualStyleBackColor = true;
            // 
            // rbP3_ACPortC
            // 
            this.rbP3_ACPortC.AutoSize = true;
            this.rbP3_ACPortC.Checked = true;
            this.rbP3_ACPortC.Location = new System.Drawing.Point(241, 8);
            this.rbP3_ACPortC.Name = "rbP3_ACPortC";
            this.rbP3_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP3_ACPortC.TabIndex = 18;
            this.rbP3_ACPortC.TabStop = true;
            this.rbP3_ACPortC.Tag = "2";
            this.rbP3_ACPortC.Text = "Port C";
            this.rbP3_ACPortC.UseVisualStyleBackColor = true;
            // 
            // rbP3_ACPortB
            // 
            this.rbP3_ACPortB.AutoSize = true;
            this.rbP3_ACPortB.Location = new System.Drawing.Point(172, 8);
            this.rbP3_ACPortB.Name = "rbP3_ACPortB";
            this.rbP3_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP3_ACPortB.TabIndex = 17;
            this.rbP3_ACPortB.Tag = "1";
            this.rbP3_ACPortB.Text = "Port B";
            this.rbP3_ACPortB.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Port 3:";
            // 
            // plPort2
            // 
            this.plPort2.Controls.Add(this.rbP2_ACPortD);
            this.plPort2.Controls.Add(this.rbP2_ACPortA);
            this.plPort2.Controls.Add(this.rbP2_ACPortC);
            this.plPort2.Controls.Add(this.rbP2_ACPortB);
            this.plPort2.Controls.Add(this.label2);
            this.plPort2.Location = new System.Drawing.Point(6, 68);
            this.plPort2.Name = "plPort2";
            this.plPort2.Size = new System.Drawing.Size(394, 33);
            this.plPort2.TabIndex = 14;
            // 
            // rbP2_ACPortD
            // 
            this.rbP2_ACPortD.AutoSize = true;
            this.rbP2_ACPortD.Location = new System.Drawing.Point(310, 8);
            this.rbP2_ACPortD.Name = "rbP2_ACPortD";
            this.rbP2_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP2_ACPortD.TabIndex = 15;
            this.rbP2_ACPortD.Tag = "3";
            this.rbP2_ACPortD.Text = "Port D";
            this.rbP2_ACPortD.UseVisualStyleBackColor = true;
            // 
            // rbP2_ACPortA
            // 
            this.rbP2_ACPortA.AutoSize = true;
            this.rbP2_ACPortA.Location = new System.Drawing.Point(103, 8);
            this.rbP2_ACPortA.Name = "rbP2_ACPortA";
            this.rbP2_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortA.TabIndex = 14;
            this.rbP2_ACPortA.Tag = "0";
            this.rbP2_ACPortA.Text = "Port A";
            this.rbP2_ACPortA.UseVisualStyleBackColor = true;
            // 
            // rbP2_ACPortC
            // 
            this.rbP2_ACPortC.AutoSize = true;
            this.rbP2_ACPortC.Checked = true;
            this.rbP2_ACPortC.Location = new System.Drawing.Point(241, 8);
            this.rbP2_ACPortC.Name = "rbP2_ACPortC";
            this.rbP2_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortC.TabIndex = 13;
            this.rbP2_ACPortC.TabStop = true;
            this.rbP2_ACPortC.Tag = "2";
            this.rbP2_ACPortC.Text = "Port C";
            this.rbP2_ACPortC.UseVisualStyleBackColor = true;
            // 
            // rbP2_ACPortB
            // 
            this.rbP2_ACPortB.AutoSize = true;
            this.rbP2_ACPortB.Location = new System.Drawing.Point(172, 8);
            this.rbP2_ACPortB.Name = "rbP2_ACPortB";
            this.rbP2_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortB.TabIndex = 12;
            this.rbP2_ACPortB.Tag = "1";
            this.rbP2_ACPortB.Text = "Port B";
            this.rbP2_ACPortB.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Port 2:";
            // 
            // plPort1
            // 
            this.plPort1.Controls.Add(this.rbP1_ACPortD);
            this.plPort1.Controls.Add(this.rbP1_ACPortA);
            this.plPort1.Controls.Add(this.rbP1_ACPortC);
            this.plPort1.Controls.Add(this.rbP1_ACPortB);
            this.plPort1.Controls.Add(this.label1);
            this.plPort1.Location = new System.Drawing.Point(6, 37);
            this.plPort1.Name = "plPort1";
            this.plPort1.Size = new System.Drawing.Size(394, 33);
            this.plPort1.TabIndex = 13;
            // 
            // rbP1_ACPortD
            // 
            this.rbP1_ACPortD.AutoSize = true;
            this.rbP1_ACPortD.Location = new System.Drawing.Point(310, 8);
            this.rbP1_ACPortD.Name = "rbP1_ACPortD";
            this.rbP1_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP1_ACPortD.TabIndex = 11;
            this.rbP1_ACPortD.Tag = "3";
            this.rbP1_ACPortD.Text = "Port D";
            this.rbP1_ACPortD.UseVisualStyleBackColor = true;
            // 
            // rbP1_ACPortA
            // 
            this.rbP1_ACPortA.AutoSize = true;
            this.rbP1_ACPortA.Location = new System.Drawing.Point(103, 8);
            this.rbP1_ACPortA.Name = "rbP1_ACPortA";
            this.rbP1_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortA.TabIndex = 10;
            this.rbP1_ACPortA.Tag = "0";
            this.rbP1_ACPortA.Text = "Port A";
            this.rbP1_ACPortA.UseVisualStyleBackColor = true;
            // 
            // rbP1_ACPortC
            // 
            this.rbP1_ACPortC.AutoSize = true;
            this.rbP1_ACPortC.Location = new System.Drawing.Point(241, 8);
            this.rbP1_ACPortC.Name = "rbP1_ACPortC";
            this.rbP1_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortC.TabIndex = 9;
            this.rbP1_ACPortC.Tag = "2";
            this.rbP1_ACPortC.Text = "Port C";
            this.rbP1_ACPortC.UseVisualStyleBackColor = true;
            // 
            // rbP1_ACPortB
            // 
            this.rbP1_ACPortB.AutoSize = true;
            this.rbP1_ACPortB.Checked = true;
            this.rbP1_ACPortB.Location = new System.Drawing.Point(172, 8);
            this.rbP1_ACPortB.Name = "rbP1_ACPortB";
            this.rbP1_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortB.TabIndex = 8;
            this.rbP1_ACPortB.TabStop = true;
            this.rbP1_ACPortB.Tag = "1";
            this.rbP1_ACPortB.Text = "Port B";
            this.rbP1_ACPortB.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Port 1:";
            // 
            // gpbCalKitType
            // 
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(16, 46);
            this.gpbCalKitType.Name = "gpbCalKitType";
            this.gpbCalKitType.Size = new System.Drawing.Size(410, 78);
            this.gpbCalKitType.TabIndex = 33;
            this.gpbCalKitType.TabStop = false;
            this.gpbCalKitType.Text = "Select Calibration Kit";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(255, 49);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(61, 13);
            this.lblComPort.TabIndex = 6;
            this.lblComPort.Text = "Comm Port:";
            // 
            // btnComPortSel
            // 
            this.btnComPortSel.Location = new System.Drawing.Point(318, 44);
            this.btnComPortSel.Name = "btnComPortSel";
            this.btnComPortSel.Size = new System.Drawing.Size(65, 23);
            this.btnComPortSel.TabIndex = 5;
            this.btnComPortSel.UseVisualStyleBackColor = true;
            this.btnComPortSel.Click += new System.EventHandler(this.btnComPortSel_Click);
            // 
            // rbAutoCal
            // 
            this.rbAutoCal.AutoSize = true;
            this.rbAutoCal.Location = new System.Drawing.Point(258, 21);
            this.rbAutoCal.Name = "rbAutoCal";
            this.rbAutoCal.Size = new System.Drawing.Size(62, 17);
            this.rbAutoCal.TabIndex = 4;
            this.rbAutoCal.Text = "AutoCal";
            this.rbAutoCal.UseVisualStyleBackColor = true;
            this.rbAutoCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // rbSmartCal
            // 
            this.rbSmartCal.AutoSize = true;
            this.rbSmartCal.Checked = true;
            this.rbSmartCal.Location = new System.Drawing.Point(20, 21);
            this.rbSmartCal.Name = "rbSmartCal";
            this.rbSmartCal.Size = new System.Drawing.Size(67, 17);
            this.rbSmartCal.TabIndex = 3;
            this.rbSmartCal.TabStop = true;
            this.rbSmartCal.Text = "SmartCal";
            this.rbSmartCal.UseVisualStyleBackColor = true;
            this.rbSmartCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // AutoCalOnePortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 439);
            this.Name = "AutoCalOnePortDlg";
            this.Text = "Modify 1-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.portSelectionGrpBox.ResumeLayout(false);
            this.portSelectionGrpBox.PerformLayout();
            this.moduleOrientGroupBox.ResumeLayout(false);
            this.port4Panel.ResumeLayout(false);
            this.port4Panel.PerformLayout();
            this.port3Panel.ResumeLayout(false);
            this.port3Panel.PerformLayout();
            this.port2Panel.ResumeLayout(false);
            this.port2Panel.PerformLayout();
            this.port1Panel.ResumeLayout(false);
            this.port1Panel.PerformLayout();
            this.gbxPortMapping.ResumeLayout(false);
            this.gbxPortMapping.PerformLayout();
            this.plPort4.ResumeLayout(false);
            this.plPort4.PerformLayout();
            this.plPort3.ResumeLayout(false);
            this.plPort3.PerformLayout();
            this.plPort2.ResumeLayout(false);
            this.plPort2.PerformLayout();
            this.plPort1.ResumeLayout(false);
            this.plPort1.PerformLayout();
            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
