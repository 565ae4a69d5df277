/*
 * Lets the user edit a one-port calibration setup that covers port 1, port 2 or both on the active
 * channel's RF calibrator. SubscribeEvents fetches the calibrator and its config collection from
 * the active channel, hooks calibrator events and loads the controls through updateThisForm; OK
 * checks that a port is selected, writes the choices back through updateMTVariable and sets
 * SendCommit. The calibration kit radio decides which settings group is shown: SmartCal shows the
 * port-letter mapping, AutoCal shows module orientation and the com port. The two mapping panels'
 * handlers share rbUnChecked so that when one port takes the other port's letter, the two ports
 * swap letters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;


namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Updated last July 6, 2010 1250 AM now supports alternating port.
    /// </summary>
    public partial class AutoCalOnePortWTwoPortsDlgKrakatoa : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Assigned anew on every SubscribeEvents call; it stays null until then, so CalA and
        /// updateThisForm depend on that call coming first.
        /// </summary>
        IAutoCalConfigColl m_ConfigColl;

        /// <summary>
        /// Looked up from the collection on each access. Mapping, orientation and port selection
        /// are written only to config A; config B is only marked unused.
        /// </summary>
        IAutoCalParams CalA
        {
            get { return m_ConfigColl[MTEnum.CalXConfig.A]; }
        }

        /// <summary>
        /// Set by a mapping radio button's unchecked event and read and cleared by the checked
        /// event that follows in the same panel, which is how the handler learns which letter was
        /// given up.
        /// </summary>
        RadioButton rbUnChecked = null;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoCalOnePortWTwoPortsDlgKrakatoa()
        {
            // These explicit defaults (SmartCal, port 1 on B, port 2 on C) hold only until
            // updateThisForm reads the calibrator, which it does only when configs A and B both
            // exist.
            InitializeComponent();
            rbSmartCal.Checked = true;
            rbP1_ACPortB.Checked = true;
            rbP2_ACPortC.Checked = true;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Enables or disables port selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void port1Check_CheckedChanged(object sender, EventArgs e)
        {
            // The orientation panel and the mapping panel for port 1 are switched together, so an
            // unchecked port has no editable settings in either kit mode.
            if (port1Check.Checked)
            {
                //Let user change Port 1 Calibration Offset Direction
                port1Panel.Enabled = true;

                //Let user change the mapping of ports
                plPort1.Enabled = true;
            }
            else
            {
                port1Panel.Enabled = false;
                plPort1.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables port selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void port2Check_CheckedChanged(object sender, EventArgs e)
        {
            if (port2Check.Checked)
            {
                port2Panel.Enabled = true;
                plPort2.Enabled = true;
            }
            else
            {
                port2Panel.Enabled = false;
                plPort2.Enabled = false;
            }
        }
        #endregion

        #region Miscellaneous Functions
        /// <summary>
        /// Subscribe and unsubscribe events.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // References are re-read on unsubscribe too, so handlers are removed from whichever
            // calibrator is active now; removing a new delegate for the same instance method
            // detaches the one added earlier.
            m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe)
            {
                try
                {
                    MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);
                    MTCalibrator.ACParams.ACComPortNameChanged += new EventHandler(ACParams_ACComPortNameChangedEvent);

                    // Clears the cal-B flag on the two-port subset before loading the form;
                    // updateAutocalConfig likewise marks config B unused on OK.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);

                    // Called inside the try so a failure while loading the controls is logged
                    // instead of escaping SubscribeEvents.
                    updateThisForm();
                }
                catch (Exception exp)
                {
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exp);
                }
            }
            else
            {
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
                MTCalibrator.ACParams.ACComPortNameChanged -= new EventHandler(ACParams_ACComPortNameChangedEvent);
            }
        }

        void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
        }

        void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Do not update the port mapping.
        /// During Autocal the ports are always mapped to port 1 or 2 depending on the port selected.
        /// </summary>
        void UpdateAutoSenseUI()
        {
            // Assigning the same Checked value raises no CheckedChanged, so when the stored
            // useAutoSense already matches, the handler is called directly to set the groups'
            // enabled state. Under AutoCal, auto-sense is forced off and disabled.
            if (rbSmartCal.Checked)
            {
                autoSenseCheckBox.Enabled = true;

                if (autoSenseCheckBox.Checked != MTCalibrator.ACParams.useAutoSense)
                    autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
                else
                    autoSenseCheckBox_CheckedChanged(this, new EventArgs());
            }
            else
            {
                autoSenseCheckBox.Checked = false;
                autoSenseCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Port position orientation needs to be updated.
        /// </summary>
        void UpdatePortOrientationUI()
        {
            // A backwards module is shown as the Right selection; updateAutocalConfig stores Right
            // as backwards, so the round trip is consistent.
            bool port1Backwards = CalA.GetACBoxBackwards(MTEnum.CalPort.PORT_1);
            if (port1Backwards)
            {
                port1RightSel.Checked = true;
            }
            else
            {
                port1LeftSel.Checked = true;
            }

            bool port2Backwards = CalA.GetACBoxBackwards(MTEnum.CalPort.PORT_2);
            if (port2Backwards)
            {
                port2RightSel.Checked = true;
            }
            else
            {
                port2LeftSel.Checked = true;
            }
        }

        /// <summary>
        /// A checkbox needs to show two checked ports
        /// </summary>
        void UpdateSelectedPorts()
        {
            // Assigning Checked triggers port1Check_CheckedChanged only when the value changes, so
            // the orientation panel is also set here directly for the case where it does not
            // change.
            port1Check.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PORT_1];
            if (port1Check.Checked)
                port1Panel.Enabled = true;
            else
                port1Panel.Enabled = false;

            port2Check.Checked = MTCalibrator.IsPortUsedInCal[MTEnum.PortNumberEnum.PORT_2];
            if (port2Check.Checked)
                port2Panel.Enabled = true;
            else
                port2Panel.Enabled = false;
        }

        /// <summary>
        /// Updates the form from the current configuration.
        /// port 1 and port 2 are hard coded values.
        /// </summary>
        void updateThisForm()
        {

            // If either config is missing, nothing is loaded and the controls keep their
            // constructor defaults. UpdateCalKit runs first because the steps after it depend on
            // which kit radio is checked.
            if (m_ConfigColl[MTEnum.CalXConfig.A] != null &&
                null != m_ConfigColl[MTEnum.CalXConfig.B])
            {
                UpdateCalKit();
                UpdateAutoSenseUI();
                UpdateSelectedPorts();
                UpdatePortOrientationUI();
                UpdatePortMapping();
                UpdateComPortSelection();

                // On this instrument type, port 2 is hidden and unchecked and port 1 is forced on
                // and locked, so GetCalPort can only return PORT_1 and plPort2 is disabled through
                // port2Check_CheckedChanged.
                if (SystemControl.ValleNor == MTEnum.ValleNor.ZNRS_200)  // Disable 2-ports CAL for N1,N2/Q2
                {
                    port2Check.Visible = false;
                    port2Check.Checked = false;
                    port1Check.Checked = true;
                    port1Check.Enabled = false;

                    //Disable 2nd port mapping because N1,N2,Q2 have only port 1
                    plPort2.Visible = false;
                }
            }
        }

        void UpdateCalKit()
        {
            // Any method other than K005_SmartCal selects AutoCal. Only rbAutoCal has the handler
            // wired, but the two radios share a group box, so switching either one raises it. If
            // the button is already checked no event fires, so the handler is called directly.
            RadioButton rb = (MTCalibrator.CalMethod == MTEnum.CalMethod.K005_SmartCal) ? rbSmartCal : rbAutoCal;
            if (rb.Checked)
                rbCalKit_CheckedChanged(rb, new EventArgs());
            else
                rb.Checked = true;
        }

        /// <summary>
        /// Updates the port mapping on the interface.
        /// </summary>
        void UpdatePortMapping()
        {
            // For a two-port SmartCal, A and D are hidden and B and C are relabelled A and B.
            // Their Tags stay 1 and 2, so choosing the label "Port A" stores mapping value 1.
            ISmartCal iSmartCal = (ISmartCal)MTCalibrator.ACParams;
            rbP1_ACPortA.Visible = !iSmartCal.Is2PortSmartCal;
            rbP1_ACPortD.Visible = !iSmartCal.Is2PortSmartCal;
            rbP1_ACPortB.Text = iSmartCal.Is2PortSmartCal ? "Port A" : "Port B";
            rbP1_ACPortC.Text = iSmartCal.Is2PortSmartCal ? "Port B" : "Port C";
            rbP2_ACPortA.Visible = !iSmartCal.Is2PortSmartCal;
            rbP2_ACPortD.Visible = !iSmartCal.Is2PortSmartCal;
            rbP2_ACPortB.Text = iSmartCal.Is2PortSmartCal ? "Port A" : "Port B";
            rbP2_ACPortC.Text = iSmartCal.Is2PortSmartCal ? "Port B" : "Port C";

            // The button for the stored mapping value is looked up. If a different button is
            // checked now, SelOtherPort moves the check with the swap handler detached so port 2
            // is not disturbed. Otherwise the button is checked directly.
            RadioButton rb = FindRadioBtnValue(plPort1.Controls, (int)CalA.GetACPortMapping(MTEnum.PortNumberEnum.PORT_1));
            RadioButton rbOld = FindCheckedRadioBtn(plPort1.Controls);
            if (rb != null && rbOld != null && rb != rbOld)
                SelOtherPort(plPort1, rbOld.Name, rb.Name, new EventHandler(rbP1_ACPort_CheckedChanged));
            else if (rb != null)
                rb.Checked = true;

            rb = FindRadioBtnValue(plPort2.Controls, (int)CalA.GetACPortMapping(MTEnum.PortNumberEnum.PORT_2));
            rbOld = FindCheckedRadioBtn(plPort2.Controls);
            if (rb != null && rbOld != null && rb != rbOld)
                SelOtherPort(plPort2, rbOld.Name, rb.Name, new EventHandler(rbP2_ACPort_CheckedChanged));
            else if (rb != null)
                rb.Checked = true;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Update MT Helper stuff
        /// <summary>
        /// Verifies that one port is selected.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePortSelection()
        {
            // True when either port checkbox is checked. OK relies on this so that GetCalPort
            // never sees zero ports.
            if (port1Check.Checked)
                return true;
            else if (port2Check.Checked)
                return true;
            else
                return false;
        }

        private AC_MiddleTierPublic.MTEnum.CalPort GetCalPort()
        {
            // The result comes from how many ports are checked: one gives that port, two give W1.
            // With none, the PORT_1 default is returned unchanged. Example: both checked gives
            // count 2 and W1.
            AC_MiddleTierPublic.MTEnum.CalPort newCalPort = AC_MiddleTierPublic.MTEnum.CalPort.PORT_1;
            bool isPort1Checked = false;
            bool isPort2Checked = false;
            int count = 0;
            if (port1Check.Checked)
            {
                isPort1Checked = true;
                count++;
            }

            if (port2Check.Checked)
            {
                isPort2Checked = true;
                count++;
            }

            switch (count)
            {
                case 1: //One Port Selected
                    if (isPort1Checked)
                        newCalPort = AC_MiddleTierPublic.MTEnum.CalPort.PORT_1;
                    else if (isPort2Checked)
                        newCalPort = AC_MiddleTierPublic.MTEnum.CalPort.PORT_2;
                    break;
                case 2: //Two Ports Selected
                    newCalPort = AC_MiddleTierPublic.MTEnum.CalPort.W1;
                    break;
            }

            return newCalPort;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton has DialogResult OK, so without resetting to None a modal dialog would
            // close even though the selection was rejected.
            if (!ValidatePortSelection())
            {
                MessageBox.Show(this, "At least one port must be selected.",
                                    "Not Allowed.",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
            }
            else
            {
                updateMTVariable();
                Close();
            }
        }

        /// <summary>
        /// Sets the calibration port selection based on the port the calibration is based on.
        /// </summary>
        private void updateAutocalConfig()
        {
            // Port selection comes from the checkboxes through GetCalPort; config B is excluded
            // from the calibration.
            m_ConfigColl[MTEnum.CalXConfig.A].CalPortSelection = GetCalPort();
            m_ConfigColl[MTEnum.CalXConfig.B].CalUsed = false;

            MTCalibrator.CalMethod = rbSmartCal.Checked ? MTEnum.CalMethod.K005_SmartCal : MTEnum.CalMethod.K003_Autocal;

            // Only the visible group is saved: SmartCal stores each port's letter from the checked
            // button's Tag (0 to 3) as an AUTO_CAL_PORT, and AutoCal stores each port's
            // orientation. Stored values for the hidden group are left unchanged.
            if (rbSmartCal.Checked)
            {
                RadioButton rb;
                rb = FindCheckedRadioBtn(plPort1.Controls);
                if (rb != null)
                    CalA.SetACPortMapping(MTEnum.PortNumberEnum.PORT_1, (MTEnum.AUTO_CAL_PORT)int.Parse(rb.Tag.ToString()));
                rb = FindCheckedRadioBtn(plPort2.Controls);
                if (rb != null)
                    CalA.SetACPortMapping(MTEnum.PortNumberEnum.PORT_2, (MTEnum.AUTO_CAL_PORT)int.Parse(rb.Tag.ToString()));
            }
            else
            {
                CalA.SetACBoxBackwards(MTEnum.CalPort.PORT_1, port1RightSel.Checked);
                CalA.SetACBoxBackwards(MTEnum.CalPort.PORT_2, port2RightSel.Checked);
            }

            // Written in both modes; under AutoCal the checkbox was forced off and disabled by
            // rbCalKit_CheckedChanged, so false is stored.
            Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
        }

        /// <summary>
        /// Ensures that the MT calibration code knows what has been updated.
        /// </summary>
        private void updateMTVariable()
        {
            try
            {
                // updateAutocalConfig runs first. The port selection is then set on config A again
                // and also on the calibrator itself. SendCommit is set in finally, so a commit is
                // requested even after a logged exception.
                updateAutocalConfig();
                AC_MiddleTierPublic.MTEnum.CalPort newCalPort = GetCalPort();
                CalA.CalPortSelection = newCalPort; //get into the AutoCal params, specifically navigate2ports
                MTCalibrator.PortSelection = newCalPort;//get into the site SW on 500 instrument so we calibrate the correct ports
            }
            catch (Exception exp)
            {
                WriteErrorToEventLog("Error in updatingMTVaribles of autocalOnePortWTwoPorts params: " + exp.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        private void port1LeftSel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void port1RightSel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void port2LeftSel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void port2RightSel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
            // With auto-sense on, neither manual group can be edited.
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

        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            // Replace changes the title only when the other word is in it. Example: "Modify 1-Port
            // Autocal Setup" becomes "Modify 1-Port SmartCal Setup" when SmartCal is selected.
            // MTCalibrator is assigned in SubscribeEvents, so the null check covers calls made
            // before that.
            bool isSmartCal = (rbSmartCal.Checked) ? true : false;
            moduleOrientGroupBox.Visible = !isSmartCal;
            gbxPortMapping.Visible = isSmartCal;
            autoSenseCheckBox.Enabled = isSmartCal;
            lblComPort.Visible = !isSmartCal;
            btnComPortSel.Visible = !isSmartCal;
            if (!isSmartCal)
            {
                this.Text = this.Text.Replace("SmartCal", "Autocal");
                autoSenseCheckBox.Checked = false;
            }
            else
            {
                this.Text = this.Text.Replace("Autocal", "SmartCal");
                if (MTCalibrator != null)
                    autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense;
            }
        }

        /// <summary>
        /// Keeps the button caption current when the com port name is changed outside this dialog.
        /// </summary>
        private void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e)
        {
            UpdateComPortSelection();
        }

        private void UpdateComPortSelection()
        {
            // The button caption doubles as the display of the selected com port name.
            btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
        }

        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            // The chooser lists the machine's serial port names and starts on the stored name. The
            // stored name changes only when ItemSelected is non-empty.
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            List<string> Items = new List<string>();
            if (portNames != null || portNames.Length > 0)
                Items = new List<string>(portNames);

            DialogResult res = DialogResult.None;
            ComboSelectionBox dlg = new ComboSelectionBox("Com Port Selection", "Com Port", Items, MTCalibrator.ACParams.ACComPortName);
            res = dlg.ShowDialog();
            string sel = dlg.ItemSelected;

            if (!string.IsNullOrEmpty(sel))
            {
                MTCalibrator.ACParams.ACComPortName = sel;
                UpdateComPortSelection();
            }
        }

        private void SelOtherPort(Panel pl, string rbC, string rbUnC, EventHandler handler)
        {
            // The first name is the button that must already be checked, otherwise nothing
            // happens; the second is the one to check. The handler is detached from both buttons
            // during the switch, so the move starts no further swap and leaves rbUnChecked alone.
            // Example: with ("rbP2_ACPortC", "rbP2_ACPortB"), port 2 moves from C to B, but if
            // port 2 is on D nothing changes.
            RadioButton rbC2 = (RadioButton)pl.Controls[rbC];
            RadioButton rbUnC2 = (RadioButton)pl.Controls[rbUnC];
            if (!rbC2.Checked)
                return;

            rbC2.CheckedChanged -= handler;
            rbUnC2.CheckedChanged -= handler;
            rbC2.Checked = false;
            rbUnC2.Checked = true;
            rbC2.CheckedChanged += handler;
            rbUnC2.CheckedChanged += handler;
        }

        private void rbP1_ACPort_CheckedChanged(object sender, EventArgs e)
        {
            // Events can arrive both when a button is checked and when one is unchecked; the
            // unchecked event only records the button, and the checked event performs the swap.
            if (!(sender is RadioButton))
                return;
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // Swap rule: only when port 2 holds the letter port 1 picks, port 2 takes the
                // letter port 1 gave up. Example: port 1 on B, port 2 on C; picking C
                // for port 1 unchecks rbP1_ACPortB first (stored in rbUnChecked), then calls
                // SelOtherPort(plPort2, "rbP2_ACPortC", "rbP2_ACPortB"), so port 2 moves to B.
                SelOtherPort(plPort2, rb.Name.Replace("1", "2"), rbUnChecked.Name.Replace("1", "2"), new EventHandler(rbP2_ACPort_CheckedChanged));
                rbUnChecked = null;
            }
            else
            {
                rbUnChecked = rb;
            }

        }

        private void rbP2_ACPort_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                // Mirror of the port 1 rule. Each button name has a single '2', so
                // "rbP2_ACPortC".Replace("2", "1") gives "rbP1_ACPortC", the matching port 1
                // button.
                SelOtherPort(plPort1, rb.Name.Replace("2", "1"), rbUnChecked.Name.Replace("2", "1"), new EventHandler(rbP1_ACPort_CheckedChanged));
                rbUnChecked = null;
            }
            else
            {
                // Recorded for the checked event that follows, which gives the released letter to
                // port 1 if needed.
                rbUnChecked = rb;
            }
        }

    }
}
