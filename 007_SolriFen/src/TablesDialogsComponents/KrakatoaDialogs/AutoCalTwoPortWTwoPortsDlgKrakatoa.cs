/*
 * Edits the two-port automatic calibration setup for calibration A of the active channel, choosing
 * between the SmartCal and AutoCal kits. SubscribeEvents caches the config collection and
 * calibrator, hooks the calibrator's change events, marks calibration B unused and calls
 * updateThisForm to load every control from the model. While the dialog is open, model events
 * refresh single controls unless doNotUpdateUI is set. OK calls updateAutocalConfig to write the
 * control states back to the model. The two port-mapping panels swap their choices so that port 1
 * and port 2 never land on the same module port, and the chosen pair is copied into the adapter
 * removal labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;// for checkedtextbox
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using System.IO;
using System.IO.Ports;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
	public class AutoCalTwoPortWTwoPortsDlgKrakatoa : TablesDialogsComponents.Dialogs.BaseRFCalDialogControl2
    {
        /// <summary>
        /// Indexed by CalXConfig A or B; it stays null until SubscribeEvents runs, so CalA and
        /// every update method need that call first.
        /// </summary>
        IAutoCalConfigColl m_ConfigColl;  
        /// <summary>
        /// Reads the collection again on each access, so it follows whatever SubscribeEvents last
        /// loaded.
        /// </summary>
        private IAutoCalParams CalA { get { return m_ConfigColl[MTEnum.CalXConfig.A]; } }
        /// <summary>
        /// Set to A by the one-path selections; updateModuleOrient reads it to pick which port's
        /// backwards flag to show.
        /// </summary>
        public MTEnum.CalPort CalPort
        {
            get { return calPort; }
            set { calPort = value; }
        }


        /// <summary>
        /// Holds the cal type picked with the radio buttons until OK; updateAutocalConfig writes it
        /// only when adapter removal is off.
        /// </summary>
        MTEnum.TwoPortCalType m_eCalTypeCalAConfig = TwoPortCalType.Full2PortCal;
        MTEnum.CalPort calPort = MTEnum.CalPort.A;

        /// <summary>
        /// Raised during OK so the model events fired by updateAutocalConfig's own writes do not
        /// reload the controls halfway through.
        /// </summary>
        bool doNotUpdateUI = false;

        /// <summary>
        /// The port-mapping button that most recently lost its check; the checked handlers read its
        /// Name, relying on the old sibling raising its unchecked event before the new one raises
        /// its checked event.
        /// </summary>
        RadioButton rbUnChecked = null;
        /// <summary>
        /// Left and right adapter port labels from the last SetAdapterRemovalSel, index 0 left and
        /// 1 right; rbCalKit_CheckedChanged restores them when SmartCal is chosen.
        /// </summary>
        List<string> lstRbAdapRvlText = new List<string>();

        public AutoCalTwoPortWTwoPortsDlgKrakatoa()
        {
            // Builds the controls only; the model values are loaded later by SubscribeEvents.
            InitializeComponent();
        }

        private void calApsToMMPictureBox_Click(object sender, EventArgs e)
        {
            // changeDialog_Click opens the sub-dialog keyed by subDialogName; its LengthInMM is
            // read from DialogCollections once it returns.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal decAdapterLengthMM = Convert.ToDecimal(((TablesDialogsComponents.Dialogs.ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // Clamps to the control's range because NumericUpDown.Value throws
                // ArgumentOutOfRangeException outside Minimum..Maximum.
                if (decAdapterLengthMM > calAAdapterLengthPE.Maximum)
                {
                    decAdapterLengthMM = calAAdapterLengthPE.Maximum;
                }
                else if (decAdapterLengthMM < calAAdapterLengthPE.Minimum)
                {
                    decAdapterLengthMM = calAAdapterLengthPE.Minimum;
                }
                calAAdapterLengthPE.Value = decAdapterLengthMM;

            }
            catch (System.Exception ex)
            {
                // A failed conversion or cast is logged only, and the length field keeps its old
                // value.
                WriteInfoToEventLog(ex.Message);
            }
        }

        private void calAThruInfoButton_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoDialog";
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Raised by both the button losing its check and the one gaining it; the losing one only
        /// disables the adapter removal group. Choosing Adapter Removal leaves m_eCalTypeCalAConfig
        /// at its last value, and updateAutocalConfig uses Full2PortCal for that mode instead.
        /// </summary>
        private void CalTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (calAAdapterRemovalSel.Checked == true)
            {
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAAdapterRemovalGrpBox.Enabled = false;

                if (((RadioButton)sender).Checked == true)
                {
                    string cn = ((RadioButton)sender).Name;
                    switch (cn)
                    {
                        case "calAFull2PortSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.Full2PortCal;
                            break;
                        case "calA1P2PFSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.OnePathTwoPortCal_FWD;
                            CalPort = MTEnum.CalPort.A;
                            break;
                        case "calA1P2PRSel":
                            m_eCalTypeCalAConfig = TwoPortCalType.OnePathTwoPortCal_REV;
                            CalPort = MTEnum.CalPort.A;
                            break;
                        default:
                            m_eCalTypeCalAConfig = TwoPortCalType.Full2PortCal;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Both thru buttons raise this, but the final visibility always matches the checked one:
        /// picking True Thru first hides the button for the unchecked Internal Thru and then shows
        /// it for True Thru.
        /// </summary>
        private void ThruRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string sn = ((RadioButton)sender).Name;
            if (sn == "calAInternalThruSel")
            {
                calAThruInfoButton.Visible = false;
            }
            else
            {
                calAThruInfoButton.Visible = true;
            }
        }

        /// <summary>
        /// With auto sense on, neither orientation nor port mapping can be set by hand.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                calAmoduleOrientGroupBox.Enabled = false;
                gbxPortMapping.Enabled = false;
            }
            else
            {
                calAmoduleOrientGroupBox.Enabled = true;
                gbxPortMapping.Enabled = true;
            }
        }

        /// <summary>
        /// Auto sense is unavailable for Sweep_with_Image_Selection.
        /// </summary>
        private void setAutoSenseEnable()
        {
            bool enable = false;
            if (Channels.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.Sweep_with_Image_Selection)
                enable = false;
            else
                enable = true;

            // The CheckedChanged handler is called directly only when Enabled already has the
            // wanted value, so the two group boxes are synced in that case.
            if (autoSenseCheckBox.Enabled != enable)
                autoSenseCheckBox.Enabled = enable;
            else
                autoSenseCheckBox_CheckedChanged(autoSenseCheckBox, new EventArgs());
        }
        /// <summary>
        /// Writes nothing unless both the A and B configs exist. Adapter removal mode forces
        /// Full2PortCal on calibration A; otherwise the type chosen with the radio buttons is used.
        /// </summary>
        private void updateAutocalConfig()
        {
            try
            {
                if (m_ConfigColl[MTEnum.CalXConfig.A] != null && m_ConfigColl[MTEnum.CalXConfig.B] != null)
                {
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(MTEnum.TransmissionPort.AB);

                    m_ConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode = calAAdapterRemovalSel.Checked;
                    if (m_ConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode)
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.A].CalType = TwoPortCalType.Full2PortCal;
                    else
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.A].CalType = m_eCalTypeCalAConfig;
                    if (calATrueThruSel.Checked == true)
                        m_ConfigColl[MTEnum.CalXConfig.A].TrueReciprocalSetup = MTEnum.TrueReciprocal.YES;
                    else
                        m_ConfigColl[MTEnum.CalXConfig.A].TrueReciprocalSetup = MTEnum.TrueReciprocal.NO;
                    if (calAAdapterPortLeftSel.Checked == true)
                        CalA.AdapterRemovalPortOrientation = MTEnum.PortOrientation.LEFT;
                    else
                        CalA.AdapterRemovalPortOrientation = MTEnum.PortOrientation.RIGHT;

                    // The control holds millimetres and the model gets that value divided by 1000:
                    // 12.5 in the box is stored as 0.0125.
                    CalA.Length = (float)(Convert.ToDouble(calAAdapterLengthPE.Value) / 1000);

                    // AutoCal stores the module orientation, and only while its group is enabled,
                    // which is when auto sense is off; SmartCal stores the port mapping instead.
                    if (!rbSmartCal.Checked)
                    {
                        if (calAmoduleOrientGroupBox.Enabled)
                        {
                            if (calALeftPortXSel.Checked == true)
                                m_ConfigColl[MTEnum.CalXConfig.A].SetACBoxBackwards(MTEnum.CalPort.A, false);
                            else
                                m_ConfigColl[MTEnum.CalXConfig.A].SetACBoxBackwards(MTEnum.CalPort.A, true);
                        }
                    }
                    else
                    {
                        // Each button's Tag, "0" to "3", is parsed and cast to AUTO_CAL_PORT;
                        // rbP1_ACPortB carries "1".
                        RadioButton rbP1 = FindCheckedRadioBtn(plPort1.Controls);
                        RadioButton rbP2 = FindCheckedRadioBtn(plPort2.Controls);

                        if (rbP1 != null)
                            CalA.SetACPortMapping(PortNumberEnum.PORT_NUMBER_1, (AUTO_CAL_PORT)(int.Parse(rbP1.Tag.ToString())));

                        if (rbP2 != null)
                            CalA.SetACPortMapping(PortNumberEnum.PORT_NUMBER_2, (AUTO_CAL_PORT)(int.Parse(rbP2.Tag.ToString())));
                    }

                    // Auto sense and the cal method are written for both kits.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod = rbSmartCal.Checked ? CalMethod.SolutionType_SmartCal : CalMethod.SolutionType_AutoCal;
                }

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// SendCommit is set in finally, so it is set whether or not the write succeeded;
        /// doNotUpdateUI is cleared there as well.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            doNotUpdateUI = true;
            try
            {
                updateAutocalConfig();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in AutoCalTwoPortWTwoPorts Setup Dialog: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
                doNotUpdateUI = false;
            }
        }

        /// <summary>
        /// Nothing is written here; control changes reach the model only through OK.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region subscribing to events
        /// <summary>
        /// The cached references are reloaded on both paths before subscribing or unsubscribing.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe)
            {
                try
                {
                    MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                    MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                    MTCalibrator.ACParams.AdapterToLeftEvent += new EventHandler(ACParams_AdapterToLeftEvent);
                    MTCalibrator.ACParams.isAdapterRemovalEvent += new EventHandler(ACParams_isAdapterRemovalEvent);
                    MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);
                    MTCalibrator.ACParams.adapterLengthEvent += new EventHandler(ACParams_adapterLengthEvent);
                    // Port selection changes reuse the cal type handler, which reloads the cal
                    // type controls.
                    MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                    MTCalibrator.ACParams.ACComPortNameChanged += new EventHandler(ACParams_ACComPortNameChangedEvent);

                    // Calibration B is marked unused before the form is loaded from the model.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);
                    updateThisForm();
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", e);
                }
            }
            else
            {
                // A new delegate for the same target and method is equal to the subscribed one, so
                // -= removes it.
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent -= new EventHandler(ACParams_AdapterToLeftEvent);
                MTCalibrator.ACParams.isAdapterRemovalEvent -= new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.adapterLengthEvent -= new EventHandler(ACParams_adapterLengthEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.ACComPortNameChanged -= new EventHandler(ACParams_ACComPortNameChangedEvent);
            }
        }

        /// <summary>
        /// Each model event handler below refreshes only its own controls and does nothing while OK
        /// is writing.
        /// </summary>
        private void ACParams_isAdapterRemovalEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }

        private void ACParams_adapterLengthEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterLength();
            }
        }

        private void ACParams_useTrueThruEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateTrueThru();
            }
        }

        private void ACParams_AdapterToLeftEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAdapterToLeft();
            }
        }

        private void MTCalibrator_CalTypeEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateCalType();
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateModuleOrient();
            }
        }

        private void ACParams_useAutoSenseEvent(object sender, System.EventArgs e)
        {
            if (!doNotUpdateUI)
            {
                updateAutoSense();
            }
        }
        #endregion

        /// <summary>
        /// Auto sense is loaded before setAutoSenseEnable so the latter syncs the groups against
        /// the loaded Checked state. Port mapping comes after updateAdapterToLeft because it
        /// rewrites the adapter port labels.
        /// </summary>
        private void updateThisForm()
        {
            updateAutoSense();
            updateCalType();
            updateTrueThru();
            setAutoSenseEnable();
            updateAdapterToLeft();
            updateAdapterLength();
            updateModuleOrient();
            UpdatePortMapping();
            UpdateComPortSelection();
        }

        /// <summary>
        /// For a two-port SmartCal the A and D buttons are hidden and B and C are relabelled "Port
        /// A" and "Port B"; their Tags stay "1" and "2", so that visible "Port A" still stores 1.
        /// </summary>
        private void UpdatePortMapping()
        {
            ISmartCal smatrCal = (ISmartCal)MTCalibrator.ACParams;
            rbP1_ACPortA.Visible = !smatrCal.Is2PortSmartCal;
            rbP1_ACPortD.Visible = !smatrCal.Is2PortSmartCal;
            rbP1_ACPortB.Text = smatrCal.Is2PortSmartCal ? "Port A" : "Port B";
            rbP1_ACPortC.Text = smatrCal.Is2PortSmartCal ? "Port B" : "Port C";

            rbP2_ACPortA.Visible = !smatrCal.Is2PortSmartCal;
            rbP2_ACPortD.Visible = !smatrCal.Is2PortSmartCal;
            rbP2_ACPortB.Text = smatrCal.Is2PortSmartCal ? "Port A" : "Port B";
            rbP2_ACPortC.Text = smatrCal.Is2PortSmartCal ? "Port B" : "Port C";

            // The port handlers are detached while the stored buttons are checked, so the other
            // panel is not moved; the adapter removal labels are filled directly. The kit buttons
            // below fill theirs directly when already checked, as they raise no CheckedChanged.
            bool found = false;
            // The button for the stored mapping; a null result means no match and leaves the
            // current check in place.
            RadioButton rb1 = FindRadioBtnValue(plPort1.Controls, (int)CalA.GetACPortMapping(PortNumberEnum.PORT_NUMBER_1));
            EventHandler handler1 = new EventHandler(rbP1_ACPort_CheckedChanged);
            if (rb1 != null)
            {
                found = true;
                rb1.CheckedChanged -= handler1; rb1.Checked = true; rb1.CheckedChanged += handler1;
            }

            RadioButton rb2 = FindRadioBtnValue(plPort2.Controls, (int)CalA.GetACPortMapping(PortNumberEnum.PORT_NUMBER_2));
            EventHandler handler2 = new EventHandler(rbP2_ACPort_CheckedChanged);
            if (rb2 != null)
            {
                found = true;
                rb2.CheckedChanged -= handler2; rb2.Checked = true; rb2.CheckedChanged += handler2;
            }
            // The siblings unchecked by the two assignments above still had their handlers
            // attached and set rbUnChecked, so it is cleared here.
            rbUnChecked = null;

            if (found)
                SetAdapterRemovalSel(rb1, rb2);

            RadioButton rb = MTCalibrator.CalMethod == CalMethod.SolutionType_SmartCal ?
                 rbSmartCal : rbAutoCal;

            if (rb.Checked)
                rbCalKit_CheckedChanged(rb, new EventArgs());
            else
                rb.Checked = true;

        }
        /// <summary>
        /// Adapter removal mode wins over the stored cal type. Each Checked assignment raises
        /// CalTypeRadioButton_CheckedChanged, which brings m_eCalTypeCalAConfig in line with the
        /// model.
        /// </summary>
        private void updateCalType()
        {
            if (m_ConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode)
            {
                calAAdapterRemovalSel.Checked = true;
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAAdapterRemovalGrpBox.Enabled = false;
                switch (MTCalibrator.TwoPortCalSubSet[CalNum.A].CalType)
                {
                    case TwoPortCalType.Full2PortCal:
                        calAFull2PortSel.Checked = true;
                        break;
                    case TwoPortCalType.OnePathTwoPortCal_FWD:
                        calA1P2PFSel.Checked = true;
                        break;
                    case TwoPortCalType.OnePathTwoPortCal_REV:
                        calA1P2PRSel.Checked = true;
                        break;
                    // Any other cal type is shown as Full 2 Port.
                    default:
                        calAFull2PortSel.Checked = true;
                        break;
                }
            }
        }
        private void updateTrueThru()
        {
            if (CalA.TrueReciprocalSetup == MTEnum.TrueReciprocal.YES)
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
        /// Setting Checked raises autoSenseCheckBox_CheckedChanged only when the value changes, and
        /// that handler also toggles gbxPortMapping; this method sets the orientation group
        /// directly.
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
        private void updateAdapterToLeft()
        {
            if (CalA.AdapterRemovalPortOrientation == MTEnum.PortOrientation.LEFT)
            {
                calAAdapterPortLeftSel.Checked = true;
            }
            else
            {
                calAAdapterPortRightSel.Checked = true;
            }
        }
        /// <summary>
        /// Reverses the division in updateAutocalConfig: a stored 0.0125 shows as 12.5.
        /// </summary>
        private void updateAdapterLength()
        {
            calAAdapterLengthPE.Value = Convert.ToDecimal(CalA.Length * 1000d);
        }
        /// <summary>
        /// false selects "Left = Port 1, Right = Port 2" and true selects the swapped layout.
        /// </summary>
        private void updateModuleOrient()
        {
            bool result = CalA.GetACBoxBackwards(CalPort);
            if (result == false)
            {
                calALeftPortXSel.Checked = true;
            }
            else
            {
                calALeftPortYSel.Checked = true;
            }
        }

        /// <summary>
        /// Both arguments must be non-null. The part of each Name from the underscore onward
        /// decides which one goes left: rbP1_ACPortC and rbP2_ACPortA give "_ACPortC" and
        /// "_ACPortA", so Port A goes left and Port C goes right. With equal suffixes rb2 goes
        /// left.
        /// </summary>
        private void SetAdapterRemovalSel(RadioButton rb1, RadioButton rb2)
        {
            // Select Left port and right port here
            RadioButton rbLeft = null;
            RadioButton rbRight = null;

            string strRb1 = rb1.Name.Substring(rb1.Name.IndexOf('_'));
            string strRb2 = rb2.Name.Substring(rb2.Name.IndexOf('_'));

            rbLeft = string.Compare(strRb1, strRb2) < 0 ? rb1 : rb2;
            rbRight = string.Compare(strRb1, strRb2) < 0 ? rb2 : rb1;

            calAAdapterPortLeftSel.Text = rbLeft.Text;
            calAAdapterPortLeftSel.Tag = rbLeft.Tag;

            calAAdapterPortRightSel.Text = rbRight.Text;
            calAAdapterPortRightSel.Tag = rbRight.Tag;

            // Rebuilt on each call so index 0 is always the left label and index 1 the right.
            lstRbAdapRvlText.Clear();
            lstRbAdapRvlText.Add(calAAdapterPortLeftSel.Text);
            lstRbAdapRvlText.Add(calAAdapterPortRightSel.Text);
        }

        /// <summary>
        /// Looks both buttons up by Name in the other panel. It does nothing if that panel's
        /// counterpart is not checked, because then there is no clash. Otherwise it moves that
        /// panel's check to rbUnC with the handlers detached, so the other panel's handler does not
        /// run in return.
        /// </summary>
        private void SelOtherPort(Panel pl, string rbC, string rbUnC, EventHandler handler)
        {
            RadioButton rbCheck = (RadioButton)pl.Controls[rbC];
            RadioButton rbUnCheck = (RadioButton)pl.Controls[rbUnC];
            if (!rbCheck.Checked)
                return;

            rbCheck.CheckedChanged -= handler;
            rbUnCheck.CheckedChanged -= handler;

            rbCheck.Checked = false;
            rbUnCheck.Checked = true;

            rbCheck.CheckedChanged += handler;
            rbUnCheck.CheckedChanged += handler;
        }

        /// <summary>
        /// With port 1 on B and port 2 on C, picking port 1 C first unchecks B, which stores
        /// rbP1_ACPortB. Then rbP2_ACPortC is found checked, so port 2 moves to B and the two ports
        /// swap.
        /// </summary>
        private void rbP1_ACPort_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;

            RadioButton rbC = (RadioButton)sender;
            if (rbC.Checked)
            {
                // Replace turns "rbP1_ACPortC" into "rbP2_ACPortC"; the names contain a single
                // "1".
                SelOtherPort(plPort2, rbC.Name.Replace("1", "2"), rbUnChecked.Name.Replace("1", "2"),
                    new EventHandler(rbP2_ACPort_CheckedChanged));
                // After any swap, this passes the button now checked in panel 2.
                SetAdapterRemovalSel(rbC, FindCheckedRadioBtn(plPort2.Controls));

                rbUnChecked = null;
            }
            else
            {
                rbUnChecked = rbC;
            }
        }

        private void rbP2_ACPort_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;

            RadioButton rbC = (RadioButton)sender;
            if (rbC.Checked)
            {
                SelOtherPort(plPort1, rbC.Name.Replace("2", "1"), rbUnChecked.Name.Replace("2", "1"), 
                    new EventHandler(rbP1_ACPort_CheckedChanged));
                SetAdapterRemovalSel(rbC, FindCheckedRadioBtn(plPort1.Controls));

                rbUnChecked = null;
            }
            else
            {
                rbUnChecked = rbC;
            }
        }

        /// <summary>
        /// Both kit buttons raise this; the one losing its check is ignored. The orientation group
        /// and the port mapping group sit at the same position, and only one of them is shown.
        /// </summary>
        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
                return;

            bool smartCal = (rbSmartCal.Checked == true);

            calAmoduleOrientGroupBox.Visible = !smartCal;
            gbxPortMapping.Visible = smartCal;

            lblComPort.Visible = !smartCal;
            btnComPortSel.Visible = !smartCal;

            if (!smartCal)
            {
                // Swaps the word in the title, so "Modify 2-Port Autocal Setup" becomes "Modify
                // 2-Port SmartCal Setup" and back.
                this.Text = this.Text.Replace("SmartCal", "Autocal");

                calAAdapterPortLeftSel.Text = "Left";
                calAAdapterPortRightSel.Text = "Right";
            }
            else
            {
                this.Text = this.Text.Replace("Autocal", "SmartCal");

                // lstRbAdapRvlText must already hold two entries from SetAdapterRemovalSel.
                calAAdapterPortLeftSel.Text = lstRbAdapRvlText[0];
                calAAdapterPortRightSel.Text = lstRbAdapRvlText[1];
            }
        }

        #region ComPort Selection

        /// <summary>
        /// Unlike the other model handlers, this one is not gated by doNotUpdateUI.
        /// </summary>
        void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e)
        {
            UpdateComPortSelection();
        }

        private void UpdateComPortSelection()
        {
            // The button face shows the current port name.
            btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
        }

        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            //Find current available port names
            string[] pns = SerialPort.GetPortNames();
            List<string> items = new List<string>();

            if (pns != null || pns.Length > 0)
                items = new List<string>(pns);

            //Show ComboSelectionBox
            DialogResult rtn = DialogResult.None;

            TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox csb =
                new TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox("Com Port Selection", "Com Port",
                items, MTCalibrator.ACParams.ACComPortName);
            rtn = csb.ShowDialog();
            // ItemSelected is read whatever the dialog returned; a null or empty result leaves the
            // port name unchanged.
            string cps = csb.ItemSelected;
            if (!string.IsNullOrEmpty(cps))
            {
                MTCalibrator.ACParams.ACComPortName = cps;   //Will fire the ACComPortNameChanged event
                UpdateComPortSelection();
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer defaults are SmartCal, auto sense on, port 1 on B and port 2 on C; the
        /// port-mapping Tags "0" to "3" are the values parsed in updateAutocalConfig.
        /// </summary>
        private void InitializeComponent()
        {
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.gbxPortMapping = new System.Windows.Forms.GroupBox();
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
            this.calAmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.calALeftPortYSel = new System.Windows.Forms.RadioButton();
            this.calALeftPortXSel = new System.Windows.Forms.RadioButton();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.lbSmartCal = new System.Windows.Forms.Label();
            this.lbVNA = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.gbxPortMapping.SuspendLayout();
            this.plPort2.SuspendLayout();
            this.plPort1.SuspendLayout();
            this.calAAdapterRemovalGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).BeginInit();
            this.calAAdapterPortPanel.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calACalTypeGrpBox.SuspendLayout();
            this.calAmoduleOrientGroupBox.SuspendLayout();
            this.gpbCalKitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.calAGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(401, 536);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(401, 536);
            this.toolStripContainer.Size = new System.Drawing.Size(401, 536);
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.gbxPortMapping);
            this.calAGrpBox.Controls.Add(this.calAAdapterRemovalGrpBox);
            this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
            this.calAGrpBox.Controls.Add(this.calACalTypeGrpBox);
            this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
            this.calAGrpBox.Location = new System.Drawing.Point(10, 127);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(377, 362);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            // 
            // gbxPortMapping
            // 
            this.gbxPortMapping.Controls.Add(this.lbSmartCal);
            this.gbxPortMapping.Controls.Add(this.lbVNA);
            this.gbxPortMapping.Controls.Add(this.plPort2);
            this.gbxPortMapping.Controls.Add(this.plPort1);
            this.gbxPortMapping.Location = new System.Drawing.Point(14, 244);
            this.gbxPortMapping.Name = "gbxPortMapping";
            this.gbxPortMapping.Size = new System.Drawing.Size(352, 112);
            this.gbxPortMapping.TabIndex = 30;
            this.gbxPortMapping.TabStop = false;
            this.gbxPortMapping.Text = "Port Mapping";
            // 
            // plPort2
            // 
            this.plPort2.Controls.Add(this.rbP2_ACPortD);
            this.plPort2.Controls.Add(this.rbP2_ACPortA);
            this.plPort2.Controls.Add(this.rbP2_ACPortC);
            this.plPort2.Controls.Add(this.rbP2_ACPortB);
            this.plPort2.Controls.Add(this.label2);
            this.plPort2.Location = new System.Drawing.Point(7, 72);
            this.plPort2.Name = "plPort2";
            this.plPort2.Size = new System.Drawing.Size(337, 32);
            this.plPort2.TabIndex = 15;
            // 
            // rbP2_ACPortD
            // 
            this.rbP2_ACPortD.AutoSize = true;
            this.rbP2_ACPortD.Location = new System.Drawing.Point(268, 7);
            this.rbP2_ACPortD.Name = "rbP2_ACPortD";
            this.rbP2_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP2_ACPortD.TabIndex = 10;
            this.rbP2_ACPortD.Tag = "3";
            this.rbP2_ACPortD.Text = "Port D";
            this.rbP2_ACPortD.UseVisualStyleBackColor = true;
            this.rbP2_ACPortD.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortA
            // 
            this.rbP2_ACPortA.AutoSize = true;
            this.rbP2_ACPortA.Location = new System.Drawing.Point(88, 7);
            this.rbP2_ACPortA.Name = "rbP2_ACPortA";
            this.rbP2_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortA.TabIndex = 9;
            this.rbP2_ACPortA.Tag = "0";
            this.rbP2_ACPortA.Text = "Port A";
            this.rbP2_ACPortA.UseVisualStyleBackColor = true;
            this.rbP2_ACPortA.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortC
            // 
            this.rbP2_ACPortC.AutoSize = true;
            this.rbP2_ACPortC.Checked = true;
            this.rbP2_ACPortC.Location = new System.Drawing.Point(208, 7);
            this.rbP2_ACPortC.Name = "rbP2_ACPortC";
            this.rbP2_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortC.TabIndex = 8;
            this.rbP2_ACPortC.TabStop = true;
            this.rbP2_ACPortC.Tag = "2";
            this.rbP2_ACPortC.Text = "Port C";
            this.rbP2_ACPortC.UseVisualStyleBackColor = true;
            this.rbP2_ACPortC.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortB
            // 
            this.rbP2_ACPortB.AutoSize = true;
            this.rbP2_ACPortB.Location = new System.Drawing.Point(148, 7);
            this.rbP2_ACPortB.Name = "rbP2_ACPortB";
            this.rbP2_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortB.TabIndex = 7;
            this.rbP2_ACPortB.Tag = "1";
            this.rbP2_ACPortB.Text = "Port B";
            this.rbP2_ACPortB.UseVisualStyleBackColor = true;
            this.rbP2_ACPortB.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port 2:";
            // 
            // plPort1
            // 
            this.plPort1.Controls.Add(this.rbP1_ACPortD);
            this.plPort1.Controls.Add(this.rbP1_ACPortA);
            this.plPort1.Controls.Add(this.rbP1_ACPortC);
            this.plPort1.Controls.Add(this.rbP1_ACPortB);
            this.plPort1.Controls.Add(this.label1);
            this.plPort1.Location = new System.Drawing.Point(7, 39);
            this.plPort1.Name = "plPort1";
            this.plPort1.Size = new System.Drawing.Size(337, 33);
            this.plPort1.TabIndex = 14;
            // 
            // rbP1_ACPortD
            // 
            this.rbP1_ACPortD.AutoSize = true;
            this.rbP1_ACPortD.Location = new System.Drawing.Point(268, 7);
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
            this.rbP1_ACPortA.Location = new System.Drawing.Point(88, 7);
            this.rbP1_ACPortA.Name = "rbP1_ACPortA";
            this.rbP1_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortA.TabIndex = 5;
            this.rbP1_ACPortA.Tag = "0";
            this.rbP1_ACPortA.Text = "Port A";
            this.rbP1_ACPortA.UseVisualStyleBackColor = true;
            this.rbP1_ACPortA.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortC
            // 
            this.rbP1_ACPortC.AutoSize = true;
            this.rbP1_ACPortC.Location = new System.Drawing.Point(208, 7);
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
            this.rbP1_ACPortB.Checked = true;
            this.rbP1_ACPortB.Location = new System.Drawing.Point(148, 7);
            this.rbP1_ACPortB.Name = "rbP1_ACPortB";
            this.rbP1_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortB.TabIndex = 3;
            this.rbP1_ACPortB.TabStop = true;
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
            // calAAdapterRemovalGrpBox
            // 
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthPE);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calApsToMMPictureBox);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthLabel);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterPortPanel);
            this.calAAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 175);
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
            // calAmoduleOrientGroupBox
            // 
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortYSel);
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortXSel);
            this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 244);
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
            // gpbCalKitType
            // 
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(10, 53);
            this.gpbCalKitType.Name = "gpbCalKitType";
            this.gpbCalKitType.Size = new System.Drawing.Size(377, 68);
            this.gpbCalKitType.TabIndex = 31;
            this.gpbCalKitType.TabStop = false;
            this.gpbCalKitType.Text = "Select Calibration Kit";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(232, 41);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(61, 13);
            this.lblComPort.TabIndex = 6;
            this.lblComPort.Text = "Comm Port:";
            // 
            // btnComPortSel
            // 
            this.btnComPortSel.Location = new System.Drawing.Point(294, 36);
            this.btnComPortSel.Name = "btnComPortSel";
            this.btnComPortSel.Size = new System.Drawing.Size(65, 23);
            this.btnComPortSel.TabIndex = 5;
            this.btnComPortSel.UseVisualStyleBackColor = true;
            this.btnComPortSel.Click += new System.EventHandler(this.btnComPortSel_Click);
            // 
            // rbAutoCal
            // 
            this.rbAutoCal.AutoSize = true;
            this.rbAutoCal.Location = new System.Drawing.Point(234, 21);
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
            this.rbSmartCal.Location = new System.Drawing.Point(9, 21);
            this.rbSmartCal.Name = "rbSmartCal";
            this.rbSmartCal.Size = new System.Drawing.Size(67, 17);
            this.rbSmartCal.TabIndex = 3;
            this.rbSmartCal.TabStop = true;
            this.rbSmartCal.Text = "SmartCal";
            this.rbSmartCal.UseVisualStyleBackColor = true;
            this.rbSmartCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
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
            this.cancelButton.Location = new System.Drawing.Point(214, 495);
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
            this.okButton.Location = new System.Drawing.Point(116, 495);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 31;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // lbSmartCal
            // 
            this.lbSmartCal.AutoSize = true;
            this.lbSmartCal.Location = new System.Drawing.Point(189, 23);
            this.lbSmartCal.Name = "lbSmartCal";
            this.lbSmartCal.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCal.TabIndex = 29;
            this.lbSmartCal.Text = "SmartCal";
            // 
            // lbVNA
            // 
            this.lbVNA.AutoSize = true;
            this.lbVNA.Location = new System.Drawing.Point(11, 23);
            this.lbVNA.Name = "lbVNA";
            this.lbVNA.Size = new System.Drawing.Size(29, 13);
            this.lbVNA.TabIndex = 28;
            this.lbVNA.Text = "VNA";
            // 
            // AutoCalTwoPortWTwoPortsDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(401, 536);
            this.Name = "AutoCalTwoPortWTwoPortsDlgKrakatoa";
            this.Text = "Modify 2-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.gbxPortMapping.ResumeLayout(false);
            this.gbxPortMapping.PerformLayout();
            this.plPort2.ResumeLayout(false);
            this.plPort2.PerformLayout();
            this.plPort1.ResumeLayout(false);
            this.plPort1.PerformLayout();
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
            this.calAmoduleOrientGroupBox.ResumeLayout(false);
            this.calAmoduleOrientGroupBox.PerformLayout();
            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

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
        /// <summary>
        /// Millimetres with four decimal places; updateAutocalConfig divides the value by 1000 when
        /// storing it.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown calAAdapterLengthPE;
        /// <summary>
        /// Shares its location with gbxPortMapping; rbCalKit_CheckedChanged shows only one of them.
        /// </summary>
        private System.Windows.Forms.GroupBox calAmoduleOrientGroupBox;
        private System.Windows.Forms.RadioButton calALeftPortYSel;
        private System.Windows.Forms.RadioButton calALeftPortXSel;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox gbxPortMapping;
        /// <summary>
        /// Each panel groups its own radio buttons, and SelOtherPort looks buttons up in it by
        /// Name.
        /// </summary>
        private System.Windows.Forms.Panel plPort2;
        private System.Windows.Forms.RadioButton rbP2_ACPortD;
        private System.Windows.Forms.RadioButton rbP2_ACPortA;
        private System.Windows.Forms.RadioButton rbP2_ACPortC;
        private System.Windows.Forms.RadioButton rbP2_ACPortB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel plPort1;
        private System.Windows.Forms.RadioButton rbP1_ACPortD;
        private System.Windows.Forms.RadioButton rbP1_ACPortA;
        private System.Windows.Forms.RadioButton rbP1_ACPortC;
        private System.Windows.Forms.RadioButton rbP1_ACPortB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gpbCalKitType;
        private System.Windows.Forms.RadioButton rbAutoCal;
        /// <summary>
        /// Its Checked state decides the kit written to CalMethod and the controls shown.
        /// </summary>
        private System.Windows.Forms.RadioButton rbSmartCal;
        private System.Windows.Forms.Button btnComPortSel;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Label lbSmartCal;
        private System.Windows.Forms.Label lbVNA;
    }
}
