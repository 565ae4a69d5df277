/*
 * Drives a dialog that sets up a four-port calibration as two two-port cals, A and B, on
 * complementary port pairs, plus extra cross-pair thrus between them. SubscribeEvents loads the
 * calibrator and the two autocal configs into the controls through updateThisForm. OK checks that
 * a cross thru is chosen and writes everything back through updateMTVariable; Cancel only closes
 * the form. CalA's pair comes from its four port checkboxes, which the check handler keeps to two,
 * and CalB is given the other two ports. The pair fixes the picture ports X and Y (CalA) and Z and
 * W (CalB), from which the six transmission pairs and the thru button captions are derived. For
 * SmartCal, port-mapping radio panels replace the orientation controls and are written back as
 * per-port mappings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.IO.Ports;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>Dialog that displays Autocal Setup information, such as
    /// - Select Ports
    /// - Thru Recips
    /// - AdapterRemoval
    /// - Orientation
    /// - True Thru
    /// - Cal Types
    /// </summary>
    public partial class AutoCalFourPortDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDialogControl2
    {
        /// <summary>
        /// Autocal configuration collection, indexed by CalXConfig.ConfigA and ConfigB. It is
        /// fetched in SubscribeEvents and read or written by most update methods, so those methods
        /// assume SubscribeEvents(true) has already run.
        /// </summary>
        private IAutoCalConfigColl m_ConfigColl;

        /// <summary>
        /// ThruRecip sset/get
        /// </summary>
        protected IDictionary<TransmissionPort, IThruRecipModel> ThruRecip
        {
            // Backs ThruRecip with thruRecip. updateThisForm fills it from
            // MTCalibrator.TransmissionPorts before UpdateThruSelection reads it by the four
            // cross-pair keys.
            get { return thruRecip; }
            set { thruRecip = value; }
        }

        /// <summary>
        /// Gets port radio button value for port
        /// </summary>
        /// <param name="p">port</param>
        /// <returns>String for combo selection</returns>
        private String GetAppropriatePortLabel(PortNumberEnum p)
        {
            // Maps a physical port to the text on the coloured picture labels. Any value other
            // than the four ports leaves the text empty.
            String portLabel = "";

            switch (p)
            {
                case PortNumberEnum.PortNum1:
                    portLabel = "Port 1";
                    break;
                case PortNumberEnum.PortNum2:
                    portLabel = "Port 2";
                    break;
                case PortNumberEnum.PortNum3:
                    portLabel = "Port 3";
                    break;
                case PortNumberEnum.PortNum4:
                    portLabel = "Port 4";
                    break;
            }

            return portLabel;

        }

        /// <summary>
        /// Returns the thru button text for specified value
        /// </summary>
        /// <param name="p">transmission port</param>
        /// <returns>Label</returns>
        private String GetAppropriateThruPortLabel(TransmissionPort p)
        {
            // Builds the caption for the cross-thru buttons from an unordered pair; for example,
            // Thru23 gives "Thru2-3 Info". An unlisted value yields an empty caption.
            String thruLabel = "";

            switch (p)
            {
                case TransmissionPort.Thru12:
                    thruLabel = "Thru1-2 Info";
                    break;
                case TransmissionPort.Thru13:
                    thruLabel = "Thru1-3 Info";
                    break;
                case TransmissionPort.Thru14:
                    thruLabel = "Thru1-4 Info";
                    break;
                case TransmissionPort.Thru23:
                    thruLabel = "Thru2-3 Info";
                    break;
                case TransmissionPort.Thru24:
                    thruLabel = "Thru2-4 Info";
                    break;
                case TransmissionPort.Thru34:
                    thruLabel = "Thru3-4 Info";
                    break;
            }

            return thruLabel;

        }

        /// <summary>
        /// W-Z port accessors
        /// </summary>
        private TransmissionPort WzPort
        {
            // XyPort and WzPort are the pairs that CalA and CalB measure themselves. They have no
            // button, so their setters touch no control; updateMTThrus uses them to exclude those
            // pairs.
            get { return wz; }
            set { wz = value; }
        }

        /// <summary>
        /// X-Y port accessor
        /// </summary>
        private TransmissionPort XyPort
        {
            get { return xy; }
            set { xy = value; }
        }

        /// <summary>
        /// Y-W port accessor
        /// </summary>
        private TransmissionPort YwPort
        {
            // Each of the four cross-pair setters also rewrites its button caption. Assigning
            // through the property, as SetTransmissionPort does, keeps the picture buttons in step
            // with the stored pair.
            get { return yw; }
            set { yw = value; thruYWBtn.Text = GetAppropriateThruPortLabel(value); }
        }

        /// <summary>
        /// Y-Z port accesor
        /// </summary>
        private TransmissionPort YzPort
        {
            get { return yz; }
            set { yz = value; thruYZBtn.Text = GetAppropriateThruPortLabel(value); }
        }

        /// <summary>
        /// X-W port accessor
        /// </summary>
        private TransmissionPort XwPort
        {
            get { return xw; }
            set { xw = value; thruXWBtn.Text = GetAppropriateThruPortLabel(value); }
        }

        /// <summary>
        /// X-Z port accessor
        /// </summary>
        private TransmissionPort XzPort
        {
            get { return xz; }
            set { xz = value; thruXZBtn.Text = GetAppropriateThruPortLabel(value); }
        }

        /// <summary>
        /// X port accessor
        /// </summary>
        private PortNumberEnum PortX
        {
            // Assigning a picture port refreshes its coloured label. X and Y are CalA's two ports
            // and Z and W are CalB's, as placed by updatePortSelection and SetAppropriatePort.
            get { return pX; }
            set { pX = value; this.portXLO.Text = GetAppropriatePortLabel(value); }
        }

        /// <summary>
        /// Y port accessor
        /// </summary>
        private PortNumberEnum PortY
        {
            get { return pY; }
            set { pY = value; this.portYLO.Text = GetAppropriatePortLabel(value); }
        }

        /// <summary>
        /// W port accessor
        /// </summary>
        private PortNumberEnum PortW
        {
            get { return pW; }
            set { pW = value; this.portWLO.Text = GetAppropriatePortLabel(value); }
        }

        /// <summary>
        /// Z port accessor.
        /// </summary>
        private PortNumberEnum PortZ
        {
            get { return pZ; }
            set { pZ = value; this.portZLO.Text = GetAppropriatePortLabel(value); }
        }

        /// <summary>
        /// The CalA port most recently checked. When a third box gets checked, updateCalACheckMark
        /// keeps both this port and the new one and drops another.
        /// </summary>
        private PortNumberEnum lastCheckedPort = PortNumberEnum.PortNum1;
        /// <summary>
        /// Mirror of the four CalA checkboxes, indexed by PortNumberEnum. The constructor seeds
        /// ports 1 and 2 to match the designer defaults, and SetAppropriatePort derives the pair
        /// from it.
        /// </summary>
        private PortList checkedPorts = null;
        /// <summary>
        /// CalA and CalB pairs, starting as 1-2 and 3-4. SetAppropriatePort reassigns both together
        /// as complementary pairs. Both are written as fields, so the CalAPort setter's checkbox
        /// update is bypassed.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.Thru12;
        private TransmissionPort calBPort = TransmissionPort.Thru34;

        /// <summary>
        /// Default picture ports, matching the starting 1-2 / 3-4 split.
        /// </summary>
        private PortNumberEnum pX = PortNumberEnum.PortNum1;
        private PortNumberEnum pY = PortNumberEnum.PortNum2;
        private PortNumberEnum pW = PortNumberEnum.PortNum3;
        private PortNumberEnum pZ = PortNumberEnum.PortNum4;

        /// <summary>
        /// These defaults are the pairs SetTransmissionPort yields for X=1, Y=2, W=3, Z=4; for
        /// example, X-Z is 1-4 and Y-W is 2-3.
        /// </summary>
        private TransmissionPort xz = TransmissionPort.Thru14;
        private TransmissionPort xw = TransmissionPort.Thru13;
        private TransmissionPort yz = TransmissionPort.Thru24;
        private TransmissionPort yw = TransmissionPort.Thru23;
        private TransmissionPort xy = TransmissionPort.Thru12;
        private TransmissionPort wz = TransmissionPort.Thru34;

        IDictionary<TransmissionPort, IThruRecipModel> thruRecip = null;
        /// <summary>
        /// Reentrancy guard for CalAPortCheckBox_CheckedChanged. That handler unchecks CalA boxes
        /// itself, which raises the same event, and those nested calls must return at once.
        /// </summary>
        bool insideCheckChangeRoutine = false;

        /// <summary>
        /// Set while updatePortSelection writes the checkboxes from the calibrator. The check
        /// handler then ignores those programmatic changes, and checkedPorts is rebuilt directly
        /// instead.
        /// </summary>
        bool ignoreValidation = false;

        /// <summary>
        /// Adapter-port captions derived from the SmartCal port mapping for CalA and CalB.
        /// SetAdapterRemovalSel fills each list with two entries (left, right).
        /// rbCalKit_CheckedChanged restores them when SmartCal is chosen again after AutoCal has
        /// replaced the captions with Left and Right.
        /// </summary>
        private List<String> lstRbAdapRvlTextA = new List<string>();
        private List<String> lstRbAdapRvlTextB = new List<string>();

        // high light port mapping
        private RadioButton rbUnChecked = null;

        /// <summary>
        /// Builds the controls, then marks ports 1 and 2 as checked so checkedPorts agrees with the
        /// designer's default CalA boxes.
        /// </summary>
        public AutoCalFourPortDlg()
        {
            InitializeComponent();
            // Created with PortNum4 as its argument; the loops in this class index it from
            // PortNum1 through PortNum4.
            checkedPorts = new PortList(PortNumberEnum.PortNum4);
            checkedPorts[PortNumberEnum.PortNum1] = true;
            checkedPorts[PortNumberEnum.PortNum2] = true;
        }

        /// <summary>
        /// CalAPort accessor.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            get { return calAPort; }
            set
            {
                // Setting a different pair stores it and then re-checks the CalA boxes through
                // updateCalAPort. Those box changes raise CalAPortCheckBox_CheckedChanged unless
                // ignoreValidation or the reentrancy guard is set. Setting the same value does
                // nothing.
                if (calAPort != value)
                {
                    calAPort = value;
                    updateCalAPort(value);
                }
            }
        }


        /// <summary>
        /// CalBPort accessor.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            get { return calBPort; }

            // Unlike CalAPort, this setter only stores the value and updates no control.
            set { calBPort = value; }
        }

        /// <summary>
        /// Updates the form based on port selection
        /// </summary>
        protected void updatePortSelection()
        {
            // ignoreValidation is raised first so the checkbox writes below skip the check
            // handler's pair logic. checkedPorts is cleared so that only the loaded pair is
            // marked.
            ignoreValidation = true;
            checkedPorts.SetAllValuesTo(false);

            // Reads the current pairs from the calibrator's two-port subsets. The fields are
            // written directly, so the CalAPort setter does not touch the boxes again.
            calAPort = MTCalibrator.TwoPortCalSubSet[CalNum.CalA].PortSelection;
            calBPort = MTCalibrator.TwoPortCalSubSet[CalNum.CalB].PortSelection;

            // Each case checks CalA's pair, checks the complementary pair for CalB and places the
            // picture ports. For example, Thru13 gives CalA 1,3, CalB 2,4, X=1, Y=3, Z=2, W=4.
            // CalB's boxes follow calAPort, not the calBPort just read. A pair that is not listed
            // leaves the boxes unchanged and checkedPorts all false.
            switch (calAPort)
            {
                case TransmissionPort.Thru12:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = false;
                    p1CalBCheckBox.Checked = false;
                    p2CalBCheckBox.Checked = false;
                    p3CalBCheckBox.Checked = true;
                    p4CalBCheckBox.Checked = true;
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum2;
                    PortZ = PortNumberEnum.PortNum3;
                    PortW = PortNumberEnum.PortNum4;

                    // For High light
                    checkedPorts[PortNumberEnum.PortNum1] = true;
                    checkedPorts[PortNumberEnum.PortNum2] = true;

                    break;
                case TransmissionPort.Thru13:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    p1CalBCheckBox.Checked = false;
                    p2CalBCheckBox.Checked = true;
                    p3CalBCheckBox.Checked = false;
                    p4CalBCheckBox.Checked = true;
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum3;
                    PortZ = PortNumberEnum.PortNum2;
                    PortW = PortNumberEnum.PortNum4;

                    // For High light
                    checkedPorts[PortNumberEnum.PortNum1] = true;
                    checkedPorts[PortNumberEnum.PortNum3] = true;
                    
                    break;
                case TransmissionPort.Thru14:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    p1CalBCheckBox.Checked = false;
                    p2CalBCheckBox.Checked = true;
                    p3CalBCheckBox.Checked = true;
                    p4CalBCheckBox.Checked = false;
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum2;
                    PortW = PortNumberEnum.PortNum3;
                    
                    // For High light
                    checkedPorts[PortNumberEnum.PortNum1] = true;
                    checkedPorts[PortNumberEnum.PortNum4] = true;
                    
                    break;
                case TransmissionPort.Thru23:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    p1CalBCheckBox.Checked = true;
                    p2CalBCheckBox.Checked = false;
                    p3CalBCheckBox.Checked = false;
                    p4CalBCheckBox.Checked = true;
                    PortX = PortNumberEnum.PortNum2;
                    PortY = PortNumberEnum.PortNum3;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum4;
                    
                    // For High light
                    checkedPorts[PortNumberEnum.PortNum2] = true;
                    checkedPorts[PortNumberEnum.PortNum3] = true;
                    
                    break;
                case TransmissionPort.Thru24:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    p1CalBCheckBox.Checked = true;
                    p2CalBCheckBox.Checked = false;
                    p3CalBCheckBox.Checked = true;
                    p4CalBCheckBox.Checked = false;
                    PortX = PortNumberEnum.PortNum2;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum3;
                    
                    // For High light
                    checkedPorts[PortNumberEnum.PortNum2] = true;
                    checkedPorts[PortNumberEnum.PortNum4] = true;
                    
                    break;
                case TransmissionPort.Thru34:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = true;
                    p1CalBCheckBox.Checked = true;
                    p2CalBCheckBox.Checked = true;
                    p3CalBCheckBox.Checked = false;
                    p4CalBCheckBox.Checked = false;
                    PortX = PortNumberEnum.PortNum3;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum2;
                    
                    // For High light
                    checkedPorts[PortNumberEnum.PortNum3] = true;
                    checkedPorts[PortNumberEnum.PortNum4] = true;
                    
                    break;
            }

            // Cleared before the UI update so later user clicks are handled again.
            // SetTransmissionPort then rebuilds the six pairs and the button captions from the new
            // X, Y, Z and W.
            ignoreValidation = false;

            // update the UI
            SetTransmissionPort();
        }

        /// <summary>
        /// Updates the form baseed on calAport
        /// </summary>
        /// <param name="p">port</param>
        private void updateCalAPort(TransmissionPort p)
        {
            // Only the CalA boxes change here. The CalB boxes are left to the check handler, whose
            // updatePortBPorts mirrors them when a box becomes checked.
            switch (p)
            {
                case TransmissionPort.Thru12:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.Thru13:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.Thru14:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    break;
                case TransmissionPort.Thru23:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.Thru24:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    break;
                case TransmissionPort.Thru34:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = true;
                    break;
            }
            
        }

        /// <summary>
        /// Update the CalB ports selections based on CalA ports.
        /// </summary>
        private void updatePortBPorts()
        {
            // port 1
            if (p1CalACheckBox.Checked)
            {
                // Each CalB box is set to the opposite of the matching CalA box: a checked CalA
                // port is unchecked in CalB, and an unchecked one is checked. With CalA on 2 and
                // 4, CalB ends on 1 and 3. The CalB boxes have no handler, so these writes raise
                // nothing here.
                if (p1CalBCheckBox.Checked)
                {
                    p1CalBCheckBox.Checked = false;

                }
            }
            else
            {
                p1CalBCheckBox.Checked = true;
            }

            // port 2
            if (p2CalACheckBox.Checked)
            {
                if (p2CalBCheckBox.Checked)
                {
                    p2CalBCheckBox.Checked = false;

                }
            }
            else
            {
                p2CalBCheckBox.Checked = true;
            }

            // port 3
            if (p3CalACheckBox.Checked)
            {
                if (p3CalBCheckBox.Checked)
                {
                    p3CalBCheckBox.Checked = false;

                }
            }
            else
            {
                p3CalBCheckBox.Checked = true;
            }

            // port 4
            if (p4CalACheckBox.Checked)
            {
                if (p4CalBCheckBox.Checked)
                {
                    p4CalBCheckBox.Checked = false;

                }
            }
            else
            {
                p4CalBCheckBox.Checked = true;
            }
           
                       
        }

        /// <summary>
        /// Update port mapping UI.
        /// </summary>
        private void UpdatePortMapping()
        {
            // Casts ACParams to ISmartCal. For a two-port SmartCal, the A and D choices are hidden
            // and B and C are relabelled Port A and Port B. Their tags stay 1 and 2, so the stored
            // mapping values do not change with the captions.
            ISmartCal ACParam = (ISmartCal)MTCalibrator.ACParams;
            rbcCalA_PX_PortA.Visible = !ACParam.Is2PortSmartCal;
            rbcCalA_PX_PortD.Visible = !ACParam.Is2PortSmartCal;
            rbcCalA_PX_PortB.Text = ACParam.Is2PortSmartCal ? "Port A": "Port B";
            rbcCalA_PX_PortC.Text = ACParam.Is2PortSmartCal ? "Port B": "Port C";

            rbcCalA_PY_PortA.Visible = !ACParam.Is2PortSmartCal;
            rbcCalA_PY_PortD.Visible = !ACParam.Is2PortSmartCal;
            rbcCalA_PY_PortB.Text = ACParam.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalA_PY_PortC.Text = ACParam.Is2PortSmartCal ? "Port B" : "Port C";

            rbcCalB_PX_PortA.Visible = !ACParam.Is2PortSmartCal;
            rbcCalB_PX_PortD.Visible = !ACParam.Is2PortSmartCal;
            rbcCalB_PX_PortB.Text = ACParam.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalB_PX_PortC.Text = ACParam.Is2PortSmartCal ? "Port B" : "Port C";

            rbcCalB_PY_PortA.Visible = !ACParam.Is2PortSmartCal;
            rbcCalB_PY_PortD.Visible = !ACParam.Is2PortSmartCal;
            rbcCalB_PY_PortB.Text = ACParam.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalB_PY_PortC.Text = ACParam.Is2PortSmartCal ? "Port B" : "Port C";

            // Selects each cal's radio buttons from its config's stored mapping for the current
            // pair. This must follow updatePortSelection, which sets calAPort and calBPort.
            UpdatePortSel(plCalAPortX.Controls, plCalAPortY.Controls, CalXConfig.ConfigA, calAPort);
            UpdatePortSel(plCalBPortX.Controls, plCalBPortY.Controls, CalXConfig.ConfigB, calBPort);

            //Auto-Sense
            if (rbSmartCal.Checked)
            {
                // For SmartCal, auto-sense is enabled and reloaded from ACParams.useAutoSense.
                // Setting Checked raises autoSenseCheckBox_CheckedChanged when the value changes.
                // That handler copies the value into both configs and greys the orientation and
                // mapping groups.
                autoSenseCheckBox.Enabled = true;
                autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense ? true : false;
            }
        }

        /// <summary>
        /// Update port selection
        /// </summary>
        /// <param name="ctrlsX"></param>
        /// <param name="ctrlsY"></param>
        /// <param name="CalXConfig"></param>
        /// <param name="calport"></param>
        private void UpdatePortSel(Control.ControlCollection ctrlsX, Control.ControlCollection ctrlsY, CalXConfig CalXConfig, TransmissionPort calport)
        {
            // get AutoCalParam
            IAutoCalParams autoCalParam = m_ConfigColl[CalXConfig];
            // Looks up the mapping value stored in the config for the pair's lower and higher
            // physical port. It then finds the radio holding that value in the X and Y panels; for
            // example, for Thru24 the X panel follows port 2 and the Y panel port 4.
            RadioButton rbX = null, rbY = null;
            switch (calport)
            {
                case TransmissionPort.Thru12:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum1));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum2));
                    break;
                case TransmissionPort.Thru13:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum1));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum3));   
                    break;
                case TransmissionPort.Thru14:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum1));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum4));   
                    break;
                case TransmissionPort.Thru23:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum2));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum3));   
                    break;
                case TransmissionPort.Thru24:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum2));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum4));   
                    break;
                case TransmissionPort.Thru34:
                    rbX = FindRadioBtnValue(ctrlsX, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum3));
                    rbY = FindRadioBtnValue(ctrlsY, (int)autoCalParam.GetACPortMapping(PortNumberEnum.PortNum4));   
                    break;
            }

            // When the value changes, setting Checked here raises rbCalPort_CheckedChanged on the
            // panel's buttons, just as a user click would.
            if (rbX != null) rbX.Checked = true;
            if (rbY != null) rbY.Checked = true;
            // Adapter-port captions are refreshed only when both radios were found, because
            // SetAdapterRemovalSel compares the tags of both.
            if (rbX != null && rbY != null)
            {
                SetAdapterRemovalSel(rbX, rbY, CalXConfig);
            }
        }

        /// <summary>
        /// Subscribe events for this UI
        /// </summary>
        /// <param name="subscribe">true to subscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first. On subscribe, the config collection is fetched
            // before updateThisForm, which depends on it.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                try
                {
                    // Any exception during load is logged and not rethrown, so the remaining load
                    // steps after the failing one do not run.
                    m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
                    // Subscribe to value change event of global autocal COM port name
                    MTCalibrator.ACParams.ACComPortNameChanged += new EventHandler(ACParams_ACComPortNameChangedEvent);


                    updateThisForm();
                }
                catch (Exception ex) { WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", ex); }

            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method.
                MTCalibrator.ACParams.ACComPortNameChanged -= new EventHandler(ACParams_ACComPortNameChangedEvent);
            }

            // Disable buttons
            this.thruXWBtn.Enabled = false;
            // The four cross-thru info buttons are disabled after both subscribe and unsubscribe;
            // nothing in this class enables them again.
            thruXZBtn.Enabled = false;
            thruYWBtn.Enabled = false;
            thruYZBtn.Enabled = false;
        }

        /// <summary>
        /// Enable auto sense if both are checked
        /// </summary>
        private void UpdateAutoSenseUI()
        {
        }

        /// <summary>
        /// Updates Cal A from middle tier
        /// </summary>
        private void updateCalA()
        {
            // Loads CalA's cal type, thru setup and orientation from ConfigA. The group box and
            // Thru Info button are set explicitly next to the radios, because setting a radio that
            // is already checked raises no event.
            IAutoCalParams calA = m_ConfigColl[CalXConfig.ConfigA];
            if (calA.IsAdapterRemovalMode)
            {
                calAAdapterRemovalSel.Checked = true;
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAFull2PortSel.Checked = true;
                calAAdapterRemovalGrpBox.Enabled = false;
            }
            // Any setup other than InternalThru is shown as True Thru.
            if (calA.TrueReciprocalSetup == TrueReciprocal.InternalThru)
            {
                calAInternalThruSel.Checked = true;
                calAThruInfoButton.Visible = false;
            }
            else
            {
                calATrueThruSel.Checked = true;
                calAThruInfoButton.Visible = true;
            }
            // Orientation is looked up by casting the TransmissionPort pair to CalPort through its
            // underlying value. Backwards selects the radio that puts the first port on the right.
            if (calA.GetACBoxBackwards((CalPort)calAPort))
            {
                this.calALeftPortYSel.Checked = true;
            }
            else
            {
                this.calALeftPortXSel.Checked = true;
            }
        }

        /// <summary>
        /// Update Cal B from middle tier
        /// </summary>
        private void updateCalB()
        {
            // Mirror of updateCalA for ConfigB and calBPort.
            IAutoCalParams calB = m_ConfigColl[CalXConfig.ConfigB];
            if (calB.IsAdapterRemovalMode)
            {
                calBAdapterRemovalSel.Checked = true;
                calBAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calBFull2PortSel.Checked = true;
                calBAdapterRemovalGrpBox.Enabled = false;
            }

            if (calB.TrueReciprocalSetup == TrueReciprocal.InternalThru)
            {
                calBInternalThruSel.Checked = true;
                calBThruInfoButton.Visible = false;
            }
            else
            {
                calBTrueThruSel.Checked = true;
                calBThruInfoButton.Visible = true;
            }

            if (calB.GetACBoxBackwards((CalPort)calBPort))
            {
                this.calBLeftPortYSel.Checked = true;
            }
            else
            {
                calBLeftPortXSel.Checked = true;
            }
        }

        /// <summary>
        /// Updates the thru selection from the middle tier
        /// </summary>
        private void UpdateThruSelection()
        {
            // X-W Thru
            thruXWCheck.Checked = ThruRecip[XwPort].IsIncluded;
            // X-Z Thru
            thruXZCheck.Checked = ThruRecip[XzPort].IsIncluded;
            // Y-W Thru
            thruYWCheck.Checked = ThruRecip[YwPort].IsIncluded;
            // Y-Z Thru
            thruYZCheck.Checked = ThruRecip[YzPort].IsIncluded;
        }

        /// <summary>
        /// Updates this form with latest details from middle tier.
        /// </summary>
        private void updateThisForm()
        {
            // Picks the kit radio from MTCalibrator.CalMethod. If that radio is already checked,
            // setting Checked again would raise no event, so the handler is called directly to
            // apply its visibility and caption changes.
            RadioButton rbCalKit = MTCalibrator.CalMethod == CalMethod.SmartCal ? rbSmartCal : rbAutoCal;
            if (rbCalKit.Checked) rbCalKit_CheckedChanged(rbCalKit, new EventArgs());
            else rbCalKit.Checked = true;
            
            // The rest of the load runs only when both configs exist; otherwise the form keeps its
            // designer defaults apart from the kit choice.
            if (m_ConfigColl[CalXConfig.ConfigA] != null && m_ConfigColl[CalXConfig.ConfigB] != null)
            {

                // Order matters. updatePortSelection sets the picture ports and pairs that
                // UpdateThruSelection indexes, and updateCalA and updateCalB read calAPort and
                // calBPort from it. UpdatePortMapping reads the kit radio chosen above.
                ThruRecip = MTCalibrator.TransmissionPorts;
                UpdateAutoSenseUI();
                //Which two rage of ports are currently in the two pirt cal.
                updatePortSelection();
                UpdateThruSelection();
                updateCalA();
                updateCalB();
                // Recomputes the pairs from checkedPorts as rebuilt by updatePortSelection, and
                // sets the orientation captions that updatePortSelection leaves alone.
                SetAppropriatePort();
                updateAutoSenseAvailability();

                // Update port mapping
                UpdatePortMapping();

                // Update Comm port
                UpdateComPortSelection();
            }
        }

        /// <summary>
        /// Sets the checkbox ports
        /// </summary>
        private void SetAppropriatePort()
        {
            // Thru12 is the fallback when fewer than two ports are marked; for example, with only
            // port 3 checked the pair stays Thru12.
            TransmissionPort newPort = TransmissionPort.Thru12;

            // Takes the lowest marked port first and pairs it with the next marked one. With ports
            // 2 and 4 marked, port 1 fails, port 2 holds, port 3 fails and port 4 holds, giving
            // Thru24.
            if (checkedPorts[PortNumberEnum.PortNum1])
            {
                if (checkedPorts[PortNumberEnum.PortNum2])
                {
                    newPort = TransmissionPort.Thru12;
                }
                else if (checkedPorts[PortNumberEnum.PortNum3])
                {
                    newPort = TransmissionPort.Thru13;
                }
                else if (checkedPorts[PortNumberEnum.PortNum4])
                {
                    newPort = TransmissionPort.Thru14;
                }
            }
            else if (checkedPorts[PortNumberEnum.PortNum2])
            {
                if (checkedPorts[PortNumberEnum.PortNum3])
                    newPort = TransmissionPort.Thru23;
                else if (checkedPorts[PortNumberEnum.PortNum4])
                    newPort = TransmissionPort.Thru24;
            }
            else if (checkedPorts[PortNumberEnum.PortNum3])
            {
                if (checkedPorts[PortNumberEnum.PortNum4])
                    newPort = TransmissionPort.Thru34;
            }

            // CalB gets the two ports CalA does not use; for example, Thru24 gives CalB Thru13. X
            // and Y become CalA's lower and higher port, and Z and W CalB's. Fields are written
            // directly, so the CalAPort setter does not re-check the boxes.
            switch (newPort)
            {
                case TransmissionPort.Thru12:
                    calAPort = TransmissionPort.Thru12;
                    calBPort = TransmissionPort.Thru34;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port2";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port2";
                    calBLeftPortXSel.Text = "Left=Port3,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port3,Left=Port4";
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum2;
                    PortZ = PortNumberEnum.PortNum3;
                    PortW = PortNumberEnum.PortNum4;
                    break;
                case TransmissionPort.Thru13:
                    calAPort = TransmissionPort.Thru13;
                    calBPort = TransmissionPort.Thru24;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port3";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port3";
                    calBLeftPortXSel.Text = "Left=Port2,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port2,Left=Port4";
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum3;
                    PortZ = PortNumberEnum.PortNum2;
                    PortW = PortNumberEnum.PortNum4;
                    break;
                case TransmissionPort.Thru14:
                    calAPort = TransmissionPort.Thru14;
                    calBPort = TransmissionPort.Thru23;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port2,Right=Port3";
                    calBLeftPortYSel.Text = "Right=Port2,Left=Port3";
                    PortX = PortNumberEnum.PortNum1;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum2;
                    PortW = PortNumberEnum.PortNum3;
                    break;
                case TransmissionPort.Thru24:
                    calAPort = TransmissionPort.Thru24;
                    calBPort = TransmissionPort.Thru13;
                    calALeftPortXSel.Text = "Left=Port2,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port2,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port3";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port3";
                    PortX = PortNumberEnum.PortNum2;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum3;
                    break;
                case TransmissionPort.Thru23:
                    calAPort = TransmissionPort.Thru23;
                    calBPort = TransmissionPort.Thru14;
                    calALeftPortXSel.Text = "Left=Port2,Right=Port3";
                    calALeftPortYSel.Text = "Right=Port2,Left= Port3";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port4";
                    PortX = PortNumberEnum.PortNum2;
                    PortY = PortNumberEnum.PortNum3;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum4;
                    break;

                case TransmissionPort.Thru34:
                    calAPort = TransmissionPort.Thru34;
                    calBPort = TransmissionPort.Thru12;
                    calALeftPortXSel.Text = "Left=Port3,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port3,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port2";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port2";
                    PortX = PortNumberEnum.PortNum3;
                    PortY = PortNumberEnum.PortNum4;
                    PortZ = PortNumberEnum.PortNum1;
                    PortW = PortNumberEnum.PortNum2;
                    break;
            }

            // update UI
            SetTransmissionPort();
        }


        /// <summary>
        /// Updates the CalAPort based on CheckBox port selection
        /// </summary>
        private void updateCalAPortFromCheckMark()
        {
            // Counts marked ports and stops once the count passes two. Only an exact pair moves
            // the cal pairs, so a single checked port changes nothing.
            Int32 count = 0;
            PortNumberEnum port;

            for (port = PortNumberEnum.PortNum1; port <= PortNumberEnum.PortNum4; port++)
            {
                if (checkedPorts[port]) count++;
                if (count > 2)
                {
                    break;
                }
            }

            if (count == 2)
            {
                SetAppropriatePort();
            }

        }

        /// <summary>
        /// Updates the CheckBox based on calaport selection
        /// </summary>
        /// <param name="p"></param>
        private void updateCalACheckMark(PortNumberEnum p)
        {
            // Keeps at most two CalA ports marked after p has been marked. With three marked, the
            // lowest marked port that is neither p nor lastCheckedPort is cleared. Example: ports
            // 1 and 2 marked, last checked 2, user checks 4: port 1 is cleared, leaving 2 and 4.
            Int32 count = 0;
            PortNumberEnum port;

            for (port = PortNumberEnum.PortNum1; port <= PortNumberEnum.PortNum4; port++)
            {
                if (checkedPorts[port]) count++;
                if (count > 2)
                {
                    break;
                }
            }

            // One port is cleared per call, which suffices because marks are held to two before
            // each new check.
            if (count > 2)
            {
                for (port = PortNumberEnum.PortNum1; port <= PortNumberEnum.PortNum4; port++)
                {
                    // Unchecking the box raises the check handler again. That call returns at once
                    // because the caller has set insideCheckChangeRoutine.
                    if (checkedPorts[port] && port != p && port != lastCheckedPort)
                    {
                        checkedPorts[port] = false;
                        switch (port)
                        {
                            case PortNumberEnum.PortNum1:
                                p1CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortNum2:
                                p2CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortNum3:
                                p3CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortNum4:
                                p4CalACheckBox.Checked = false;
                                break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Port check box selection handler for CalA port selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalAPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic loads from updatePortSelection are ignored here.
            if (ignoreValidation)
                return;

            // Nested events from boxes that this handler changes itself return here.
            if (insideCheckChangeRoutine)
                return;

            insideCheckChangeRoutine = true;

            PortNumberEnum thisPort = PortNumberEnum.PortNum1;
            bool isChecked = false;

            // The sender's Name selects which port it is and which box state to read.
            switch (((CheckBox)sender).Name)
            {
                case "p1CalACheckBox":
                    thisPort = PortNumberEnum.PortNum1;
                    isChecked = p1CalACheckBox.Checked;
                    break;
                case "p2CalACheckBox":
                    thisPort = PortNumberEnum.PortNum2;
                    isChecked = p2CalACheckBox.Checked;
                    break;
                case "p3CalACheckBox":
                    thisPort = PortNumberEnum.PortNum3;
                    isChecked = p3CalACheckBox.Checked;
                    break;
                case "p4CalACheckBox":
                    thisPort = PortNumberEnum.PortNum4;
                    isChecked = p4CalACheckBox.Checked;
                    break;
            }

            // Checking a box marks it, trims the marks back to two, recomputes the pairs when
            // exactly two remain, records it as last checked and mirrors CalB. updateCalACheckMark
            // must run before lastCheckedPort is updated, so it keeps the previous choice rather
            // than the new one twice.
            if (isChecked)
            {
                checkedPorts[thisPort] = true;
                updateCalACheckMark(thisPort);
                updateCalAPortFromCheckMark();

                lastCheckedPort = thisPort;

                // Now update for CalB Port
                updatePortBPorts();

            }
            else
            {
                // Unchecking only clears the mark. calAPort, calBPort and the CalB boxes keep
                // their last pair until a second port is checked again.
                checkedPorts[thisPort] = false;
            }

            // Auto-sense availability is refreshed on both paths because it depends on the CalA
            // box states.
            updateAutoSenseAvailability();

            insideCheckChangeRoutine = false;
        }


        /// <summary>
        /// With SmartCal, auto-sense is always allowed; with AutoCal, only when CalA is on ports
        /// 1-2 or 3-4. For example, CalA on 1-3 disables and unchecks it. If it had been checked,
        /// its handler then also clears AutoSense in both configs.
        /// </summary>
        private void updateAutoSenseAvailability()
        {
            if (rbSmartCal.Checked)
                autoSenseCheckBox.Enabled = true;
            else
            {
                if (((this.p1CalACheckBox.Checked == true) && (this.p2CalACheckBox.Checked == true)) ||
                ((this.p3CalACheckBox.Checked == true) && (this.p4CalACheckBox.Checked == true)))
                {
                    this.autoSenseCheckBox.Enabled = true;
                }
                else
                {
                    this.autoSenseCheckBox.Enabled = false;
                    this.autoSenseCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Maps an unordered pair of distinct ports to its TransmissionPort, so (4,2) and (2,4)
        /// both give Thru24. Equal ports or unlisted values fall back to Thru12.
        /// </summary>
        private TransmissionPort GetTransmissionPort(PortNumberEnum p1, PortNumberEnum p2)
        {
            TransmissionPort newPort = TransmissionPort.Thru12;
            switch (p1)
            {
                case PortNumberEnum.PortNum1:
                    switch (p2)
                    {
                        case PortNumberEnum.PortNum2:
                            newPort = TransmissionPort.Thru12;
                            break;
                        case PortNumberEnum.PortNum3:
                            newPort = TransmissionPort.Thru13;
                            break;
                        case PortNumberEnum.PortNum4:
                            newPort = TransmissionPort.Thru14;
                            break;
                    }
                    break;
                case PortNumberEnum.PortNum2:
                    switch (p2)
                    {
                        case PortNumberEnum.PortNum1:
                            newPort = TransmissionPort.Thru12;
                            break;
                        case PortNumberEnum.PortNum3:
                            newPort = TransmissionPort.Thru23;
                            break;
                        case PortNumberEnum.PortNum4:
                            newPort = TransmissionPort.Thru24;
                            break;
                    }
                    break;
                case PortNumberEnum.PortNum3:
                    switch (p2)
                    {
                        case PortNumberEnum.PortNum1:
                            newPort = TransmissionPort.Thru13;
                            break;
                        case PortNumberEnum.PortNum2:
                            newPort = TransmissionPort.Thru23;
                            break;
                        case PortNumberEnum.PortNum4:
                            newPort = TransmissionPort.Thru34;
                            break;
                    }
                    break;
                case PortNumberEnum.PortNum4:
                    switch (p2)
                    {
                        case PortNumberEnum.PortNum1:
                            newPort = TransmissionPort.Thru14;
                            break;
                        case PortNumberEnum.PortNum2:
                            newPort = TransmissionPort.Thru24;
                            break;
                        case PortNumberEnum.PortNum3:
                            newPort = TransmissionPort.Thru34;
                            break;
                    }
                    break;
            }
            return newPort;

        }

        /// <summary>
        /// Derives all six pairs from the picture ports. For example, X=1, Y=3, Z=2, W=4 gives X-Y
        /// Thru13, X-Z Thru12, X-W Thru14, Y-Z Thru23, Y-W Thru34 and W-Z Thru24. The four cross
        /// buttons are relabelled through their setters.
        /// </summary>
        private void SetTransmissionPort()
        {
            XyPort = GetTransmissionPort(PortX, PortY);
            XzPort = GetTransmissionPort(PortX, PortZ);
            XwPort = GetTransmissionPort(PortX, PortW);

            YzPort = GetTransmissionPort(PortY, PortZ);
            YwPort = GetTransmissionPort(PortY, PortW);

            WzPort = GetTransmissionPort(PortW, PortZ);
        }

        /// <summary>
        /// Handle CalB info button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calBThruInfoButton_Click(object sender, EventArgs e)
        {
            // Hands CalB's pair to the shared thru-info dialog through SetTrPort before
            // changeDialog_Click switches to it.
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(calBPort);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Handle CalA info button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calAThruInfoButton_Click(object sender, EventArgs e)
        {
            // Same as the CalB handler, but passes CalA's pair.
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(calAPort);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Switches to the ps-to-mm converter, then reads LengthInMM from that same dialog instance
        /// into CalA's adapter length.
        /// </summary>
        private void calApsToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            try
            {
                // Convert.ToDecimal throws on values it cannot convert or that exceed decimal's
                // range; such failures are only logged as info, and the length stays unchanged.
                Decimal val = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // Clamped to the control's limits because NumericUpDown.Value throws
                // ArgumentOutOfRangeException outside Minimum..Maximum.
                if (val > this.calAAdapterLengthPE.Maximum)
                {
                    val = this.calAAdapterLengthPE.Maximum;
                }
                else if (val < this.calAAdapterLengthPE.Minimum)
                {
                    val = this.calAAdapterLengthPE.Minimum;
                }
                this.calAAdapterLengthPE.Value = val;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Same conversion and clamping as the CalA handler, applied to CalB's length control.
        /// </summary>
        private void calBpsToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            try
            {
                Decimal val = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (val > this.calBAdapterLengthPE.Maximum)
                {
                    val = this.calBAdapterLengthPE.Maximum;
                }
                else if (val < this.calBAdapterLengthPE.Minimum)
                {
                    val = this.calBAdapterLengthPE.Minimum;
                }
                this.calBAdapterLengthPE.Value = val;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Each cross-thru button passes its current pair, as last set by SetTransmissionPort, to
        /// the thru-info dialog before switching to it.
        /// </summary>
        private void thruYWBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(YwPort);
            changeDialog_Click(sender, e);
        }

        private void thruXZBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(XzPort);
            changeDialog_Click(sender, e);
        }

        private void thruXWBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(XwPort);
            changeDialog_Click(sender, e);
        }

        private void thruYZBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(YzPort);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Written to both configs as soon as the box changes rather than at OK, so Cancel does not
        /// undo it.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_ConfigColl[CalXConfig.ConfigA].AutoSense = autoSenseCheckBox.Checked;
            m_ConfigColl[CalXConfig.ConfigB].AutoSense = autoSenseCheckBox.Checked;

            // With auto-sense on, both cals' orientation and port-mapping groups are disabled;
            // turning it off re-enables them.
            bool isChecked = autoSenseCheckBox.Checked;

            // update the orientation group box
            calAmoduleOrientGroupBox.Enabled = !isChecked;
            gbxCalAPortMapping.Enabled = !isChecked;

            calBmoduleOrientGroupBox.Enabled = !isChecked;
            gbxCalBPortMapping.Enabled = !isChecked;
        }

        /// <summary>
        /// Only closes the form. Settings already written by the auto-sense handler and the COM
        /// port selection stay in effect.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// True when at least one of the four cross-thru boxes is checked; okButton_Click refuses
        /// to continue otherwise.
        /// </summary>
        private Boolean ValidateThrus()
        {

            if (thruXWCheck.Checked == true)
            {
                return true;
            }
            else if (thruXZCheck.Checked == true)
                return true;
            else if (thruYWCheck.Checked == true)
                return true;
            else if (thruYZCheck.Checked == true)
                return true;
            else return false;
        }

        /// <summary>
        /// Updates the thru setup
        /// </summary>
        protected virtual void updateMTThrus()
        {
            // Excludes the two pairs that CalA and CalB measure themselves, and includes each
            // cross pair as its box says. The pairs come from the X, Y, Z and W in effect when OK
            // is pressed. SendCommit is set even if a write fails.
            try
            {
                // Set thru's in MT
                MTCalibrator.TransmissionPorts[XyPort].IsIncluded = false;
                MTCalibrator.TransmissionPorts[WzPort].IsIncluded = false;

                MTCalibrator.TransmissionPorts[XzPort].IsIncluded = thruXZCheck.Checked;
                MTCalibrator.TransmissionPorts[XwPort].IsIncluded = thruXWCheck.Checked;
                MTCalibrator.TransmissionPorts[YzPort].IsIncluded = thruYZCheck.Checked;
                MTCalibrator.TransmissionPorts[YwPort].IsIncluded = thruYWCheck.Checked;
            }
            catch (Exception ex) { WriteErrorToEventLog("Error in updateMTThrus of FourPortAutocalDlg params: " + ex.Message); }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Update configuration
        /// </summary>
        private void updateAutocalConfig()
        {
            // Write changes back to the middle tier
            try
            {
                // Writes back only when both configs exist, matching the load condition in
                // updateThisForm.
                if (m_ConfigColl[CalXConfig.ConfigA] != null && m_ConfigColl[CalXConfig.ConfigB] != null)
                {
                    // The CalA pair goes to the two-port subset through CalAPort; CalB's pair is
                    // not written here.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(CalAPort);
                    // Full2Port is written only when it is selected. Choosing adapter removal is
                    // recorded only through IsAdapterRemovalMode below, and CalType then keeps its
                    // previous value.
                    if (calAFull2PortSel.Checked)
                    {
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CalA].CalType = TwoPortCalType.Full2Port;
                    }

                    if (calBFull2PortSel.Checked)
                    {
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CalB].CalType = TwoPortCalType.Full2Port;
                    }
                    m_ConfigColl[CalXConfig.ConfigA].IsAdapterRemovalMode = calAAdapterRemovalSel.Checked;
                    m_ConfigColl[CalXConfig.ConfigB].IsAdapterRemovalMode = calBAdapterRemovalSel.Checked;
                    // A checked True Thru radio stores TrueThru; anything else stores
                    // InternalThru.
                    if (calATrueThruSel.Checked) m_ConfigColl[CalXConfig.ConfigA].TrueReciprocalSetup = TrueReciprocal.TrueThru;
                    else m_ConfigColl[CalXConfig.ConfigA].TrueReciprocalSetup = TrueReciprocal.InternalThru;
                    if (calBTrueThruSel.Checked) m_ConfigColl[CalXConfig.ConfigB].TrueReciprocalSetup = TrueReciprocal.TrueThru;
                    else m_ConfigColl[CalXConfig.ConfigB].TrueReciprocalSetup = TrueReciprocal.InternalThru;
                    // If neither adapter-port radio is checked, AdapterRight is stored.
                    if (calAAdapterPortLeftSel.Checked)
                    {
                        m_ConfigColl[CalXConfig.ConfigA].AdapterRemovalPortOrientation = PortOrientation.AdapterLeft;
                    }
                    else
                    {
                        m_ConfigColl[CalXConfig.ConfigA].AdapterRemovalPortOrientation = PortOrientation.AdapterRight;
                    }
                    if (calBAdapterPortLeftSel.Checked)
                    {
                        m_ConfigColl[CalXConfig.ConfigB].AdapterRemovalPortOrientation = PortOrientation.AdapterLeft;
                    }
                    else
                    {
                        m_ConfigColl[CalXConfig.ConfigB].AdapterRemovalPortOrientation = PortOrientation.AdapterRight;
                    }

                    // AutoCal stores the orientation per pair; the radio that puts the first port
                    // on the right means backwards. SmartCal stores the port-mapping radios
                    // instead, so each kit leaves the other's setting as it was.
                    if (!rbSmartCal.Checked)
                    {
                        if (calALeftPortXSel.Checked) m_ConfigColl[CalXConfig.ConfigA].SetACBoxBackwards((CalPort)calAPort, false);
                        else m_ConfigColl[CalXConfig.ConfigA].SetACBoxBackwards((CalPort)calAPort, true);
                        if (calBLeftPortXSel.Checked) m_ConfigColl[CalXConfig.ConfigB].SetACBoxBackwards((CalPort)calBPort, false);
                        else m_ConfigColl[CalXConfig.ConfigB].SetACBoxBackwards((CalPort)calBPort, true);
                    }
                    else
                    {
                        UpdateMTportSel(plCalAPortX.Controls, plCalAPortY.Controls, CalXConfig.ConfigA, calAPort);
                        UpdateMTportSel(plCalBPortX.Controls, plCalBPortY.Controls, CalXConfig.ConfigB, calBPort);
                    }

                    //Auto-Sense
                    MTCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
                    // Auto-sense, CalB use and the cal method are written for either kit;
                    // CalMethod follows the SmartCal radio.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(true);
                    MTCalibrator.CalMethod = rbSmartCal.Checked? CalMethod.SmartCal : CalMethod.AutoCal;                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update port selection to MT
        /// </summary>
        /// <param name="ctrlsX"></param>
        /// <param name="ctrlsY"></param>
        /// <param name="CalXConfig"></param>
        /// <param name="calport"></param>
        private void UpdateMTportSel(Control.ControlCollection ctrlsX, Control.ControlCollection ctrlsY, CalXConfig CalXConfig, TransmissionPort calport)
        {
            // get AutoCalParam
            IAutoCalParams autoCalParam = m_ConfigColl[CalXConfig];
            // Reverse of UpdatePortSel: reads the checked radio in each panel and stores its Tag
            // as the mapping for the pair's lower (X) and higher (Y) physical port.
            RadioButton rbX = FindCheckedRadioBtn(ctrlsX);
            RadioButton rbY = FindCheckedRadioBtn(ctrlsY);
            // NotPresentLabel marks an unlisted pair, for which nothing is written.
            PortNumberEnum rf_portX = PortNumberEnum.NotPresentLabel;
            PortNumberEnum rf_portY = PortNumberEnum.NotPresentLabel;

            // Example: Thru13 with Port B (Tag "1") checked in X and Port C (Tag "2") in Y stores
            // port 1 as 1 and port 3 as 2, cast to AUTO_CAL_PORT.
            switch (calport)
            {
                case TransmissionPort.Thru12:
                    rf_portX = PortNumberEnum.PortNum1;
                    rf_portY = PortNumberEnum.PortNum2;
                    break;
                case TransmissionPort.Thru13:
                    rf_portX = PortNumberEnum.PortNum1;
                    rf_portY = PortNumberEnum.PortNum3;
                    break;
                case TransmissionPort.Thru14:
                    rf_portX = PortNumberEnum.PortNum1;
                    rf_portY = PortNumberEnum.PortNum4;
                    break;
                case TransmissionPort.Thru23:
                    rf_portX = PortNumberEnum.PortNum2;
                    rf_portY = PortNumberEnum.PortNum3;
                    break;
                case TransmissionPort.Thru24:
                    rf_portX = PortNumberEnum.PortNum2;
                    rf_portY = PortNumberEnum.PortNum4;
                    break;
                case TransmissionPort.Thru34:
                    rf_portX = PortNumberEnum.PortNum3;
                    rf_portY = PortNumberEnum.PortNum4;
                    break;
            }

            // Update
            if (rbX != null && rf_portX != PortNumberEnum.NotPresentLabel) autoCalParam.SetACPortMapping(rf_portX, (AUTO_CAL_PORT)int.Parse(rbX.Tag.ToString()));
            // Tags are parsed as integers and cast to AUTO_CAL_PORT. A panel with no checked radio
            // leaves its port's mapping unchanged.
            if (rbY != null && rf_portY != PortNumberEnum.NotPresentLabel) autoCalParam.SetACPortMapping(rf_portY, (AUTO_CAL_PORT)int.Parse(rbY.Tag.ToString()));
        }

        /// <summary>
        /// Updates the middle tier variables
        /// </summary>
        private void updateMTVariable()
        {
            // Thrus are written before the config. A failure in either is logged rather than
            // thrown, and okButton_Click still closes the form afterwards.
            try
            {
                updateMTThrus();
                updateAutocalConfig();
            }
            catch (Exception ex) { WriteErrorToEventLog("Error in updateMTVariable of AutocalFourPortDlg " + ex.Message); }
            finally { SendCommit = true; }
        }

        /// <summary>
        /// Shows an error and keeps the dialog open when no cross thru is selected; otherwise
        /// writes everything back and closes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!ValidateThrus())
            {
                MessageBox.Show(this, "At least one thru must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            updateMTVariable();

            this.Close();
        }

        /// <summary>
        /// Wired to both CalA thru radios, so it runs for the button losing the check and for the
        /// one gaining it. Both calls compute the same visibility from InternalThru.
        /// </summary>
        private void calAThruSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calAInternalThruSel.Checked) calAThruInfoButton.Visible = false;
            else calAThruInfoButton.Visible = true;
        }

        /// <summary>
        /// Same rule for CalB.
        /// </summary>
        private void calBThruSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calBInternalThruSel.Checked) calBThruInfoButton.Visible = false;
            else calBThruInfoButton.Visible = true;
        }

        /// <summary>
        /// The adapter-removal group is usable only while Adapter Removal is the selected cal type.
        /// Wiring only this radio is enough, because it shares a group with Full 2 Port and its
        /// Checked flips on every switch.
        /// </summary>
        private void calAAdapterRemovalSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calAAdapterRemovalSel.Checked)
            {
                calAAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calAAdapterRemovalGrpBox.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for CalB.
        /// </summary>
        private void calBAdapterRemovalSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calBAdapterRemovalSel.Checked)
            {
                calBAdapterRemovalGrpBox.Enabled = true;
            }
            else
            {
                calBAdapterRemovalGrpBox.Enabled = false;
            }
        }

        /// <summary>
        /// Handle CalKit select event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            // Both kit radios share this handler. The event from the radio losing its check
            // returns early, so the update runs once per switch.
            RadioButton rb = ((RadioButton)sender);

            // Need to catch change event when "checked"
            if (!rb.Checked) return;

            // Show or hide module orientation, Comn port selection
            Boolean bShowSmartCalInfo = rbSmartCal.Checked ? true : false;

            // Hide constrol based on selection
            calAmoduleOrientGroupBox.Visible = !bShowSmartCalInfo;
            // SmartCal shows the port-mapping panels, which sit at the same position as the
            // orientation group. AutoCal shows CalA's orientation group instead.
            gbxCalAPortMapping.Visible = bShowSmartCalInfo;
            gbxCalBPortMapping.Visible = bShowSmartCalInfo;
            
            // update auto sence UI
            updateAutoSenseAvailability();

            // Comm port selection
            lblComPort.Visible = !bShowSmartCalInfo;
            // The COM port controls are shown only for AutoCal.
            btnComPortSel.Visible = !bShowSmartCalInfo;
            
            // Update UI
            if (!bShowSmartCalInfo)
            {
                // AutoCal
                this.Text = this.Text.Replace("SmartCal", "Autocal");
                // For AutoCal, the title uses AutoCal wording and the adapter-port captions become
                // plain Left and Right.
                calAAdapterPortLeftSel.Text = "Left";
                calAAdapterPortRightSel.Text = "Right";
                calBAdapterPortLeftSel.Text = "Left";
                calBAdapterPortRightSel.Text = "Right";
            }
            else
            {   // Smart Cal
                // For SmartCal, the title swaps back and the adapter-port captions are restored
                // from the cached mapping labels. This happens only when SetAdapterRemovalSel has
                // filled the cache with its two entries; otherwise the current captions stay.
                this.Text = this.Text.Replace("Autocal", "SmartCal");
                if (lstRbAdapRvlTextA.Count == 2)
                {
                    calAAdapterPortLeftSel.Text = lstRbAdapRvlTextA[0];
                    calAAdapterPortRightSel.Text = lstRbAdapRvlTextA[1];
                }
                if (lstRbAdapRvlTextB.Count == 2)
                {
                    calBAdapterPortLeftSel.Text = lstRbAdapRvlTextB[0];
                    calBAdapterPortRightSel.Text = lstRbAdapRvlTextB[1];
                    
                }
            }

        }

        /// <summary>
        /// Handle change event for COM port name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e)
        {
            // Keeps the button caption in step when the COM port name is changed outside this
            // dialog.
            UpdateComPortSelection();
        }


        /// <summary>
        /// Update UI for COM port selection
        /// </summary>
        private void UpdateComPortSelection()
        {
            // Update display and ComPort
            this.btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
            
        }

        /// <summary>
        /// Handle COM port selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            // Get COM port list

            string[] comList = SerialPort.GetPortNames();
            // Lists the serial port names the system reports and offers them in a selection box,
            // preselected with the current name.
            List<string> comPorts = new List<string>();
            if (comList != null || comList.Length > 0) comPorts = new List<string>(comList);
            // Show COM Port drop down
            DialogResult diagRst = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox wizardBox = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox("Com Port Selection",
                "Com Port", comPorts, MTCalibrator.ACParams.ACComPortName);

            diagRst = wizardBox.ShowDialog();

            string selectionPath = wizardBox.ItemSelected;

            // An empty or null selection leaves the COM port unchanged. Otherwise the name is
            // written to ACParams at once rather than at OK, and the button caption is refreshed.
            if (!String.IsNullOrEmpty(selectionPath))
            {
                MTCalibrator.ACParams.ACComPortName = selectionPath;
                UpdateComPortSelection();
            }
        }


        /// <summary>
        /// Set module orientation picture
        /// </summary>
        /// <param name="rbPX"></param>
        /// <param name="rbPY"></param>
        /// <param name="CalXConfig"></param>
        private void SetAdapterRemovalSel(RadioButton rbPX, RadioButton rbPY, CalXConfig CalXConfig)
        {
            // Orders the two chosen mapping radios by Tag: the lower tag becomes the Left caption
            // and the higher one the Right. For example, tags "2" and "1" make Port B left and
            // Port C right. The tags are single digits, so string comparison gives numeric order.
            RadioButton rbLeft = null, rbRight = null;
            rbLeft = String.Compare(rbPX.Tag.ToString(), rbPY.Tag.ToString()) < 0 ? rbPX : rbPY;
            rbRight = String.Compare(rbPX.Tag.ToString(), rbPY.Tag.ToString()) < 0 ? rbPY : rbPX;

            // The captions are cached per config so rbCalKit_CheckedChanged can restore them after
            // AutoCal replaces them with Left and Right.
            if (CalXConfig == CalXConfig.ConfigA)
            {
                // AdapterRemovalPort screen text update
                calAAdapterPortLeftSel.Text = rbLeft.Text;
                calAAdapterPortRightSel.Text = rbRight.Text;

                lstRbAdapRvlTextA.Clear();
                lstRbAdapRvlTextA.Add(calAAdapterPortLeftSel.Text);
                lstRbAdapRvlTextA.Add(calAAdapterPortRightSel.Text);

            }

            if (CalXConfig == CalXConfig.ConfigB)
            {
                // AdapterRemovalPort screen text update
                calBAdapterPortLeftSel.Text = rbLeft.Text;
                calBAdapterPortRightSel.Text = rbRight.Text;

                lstRbAdapRvlTextB.Clear();
                lstRbAdapRvlTextB.Add(calBAdapterPortLeftSel.Text);
                lstRbAdapRvlTextB.Add(calBAdapterPortRightSel.Text);

            }
        }

        /// <summary>
        /// Set other port to unchecked status
        /// </summary>
        /// <param name="pl"></param>
        /// <param name="rbC"></param>
        /// <param name="rbUnC"></param>
        /// <param name="handler"></param>
        private void SelOtherPort(Panel pl, String rbC, String rbUnC, EventHandler handler)
        {
            // Looks up both radios in the panel by control name. The handler is detached so these
            // programmatic changes do not re-enter rbCalPort_CheckedChanged; rbC's counterpart is
            // unchecked, rbUnC's is checked, and then the handler is reattached.
            RadioButton rbCnl = (RadioButton)(pl.Controls[rbC]);
            RadioButton rbUnChl = (RadioButton)(pl.Controls[rbUnC]);
            rbCnl.CheckedChanged -= handler;
            rbUnChl.CheckedChanged -= handler;
            // Checking rbUnChl also unchecks the panel's currently checked sibling, whose own
            // handler is still attached and fires.
            rbCnl.Checked = false;
            rbUnChl.Checked = true;
            rbCnl.CheckedChanged += handler;
            rbUnChl.CheckedChanged += handler;
        }

        /// <summary>
        /// Keeps a cal's X and Y mapping panels on different ports by swapping: when one panel
        /// moves to a new port, the other takes the port the first gave up. Example: X on B and Y
        /// on C; picking C in X checks B in Y, which unchecks Y's C.
        /// </summary>
        private void rbCalPort_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is RadioButton)) return;

            RadioButton rbC = (RadioButton)sender;
            
            // The checked branch needs rbUnChecked to already hold the panel's previous choice.
            // That value is stored below when the button losing its check raises its event.
            if (rbC.Checked) // Details only handle selection, ignored unselected event
            {   
                // Only buttons sitting directly in a panel are handled. The counterpart is found
                // by swapping PX and PY in the button names; for example, rbcCalA_PX_PortC becomes
                // rbcCalA_PY_PortC.
                if (rbC.Parent == null || !(rbC.Parent is Panel)) return;

                // Get the portX panel and portY panel
                if (rbC.Parent == plCalAPortX || rbC.Parent == plCalAPortY)
                {
                    // Adapter captions are rebuilt from the newly checked button and the one it
                    // replaced, which is the port the other panel is about to receive.
                    SetAdapterRemovalSel(rbC, rbUnChecked, CalXConfig.ConfigA);
                    if (rbC.Parent == plCalAPortX) SelOtherPort(plCalAPortY, rbC.Name.Replace("PX","PY"), rbUnChecked.Name.Replace("PX", "PY"), rbCalPort_CheckedChanged);
                    else SelOtherPort(plCalAPortX, rbC.Name.Replace("PY", "PX"), rbUnChecked.Name.Replace("PY", "PX"), rbCalPort_CheckedChanged);
                }
                else if (rbC.Parent == plCalBPortX || rbC.Parent == plCalBPortY)
                {
                    // Same swap for CalB's panels and captions.
                    SetAdapterRemovalSel(rbC, rbUnChecked, CalXConfig.ConfigB);
                    if (rbC.Parent == plCalBPortX) SelOtherPort(plCalBPortY, rbC.Name.Replace("PX", "PY"), rbUnChecked.Name.Replace("PX", "PY"), rbCalPort_CheckedChanged);
                    else SelOtherPort(plCalBPortX, rbC.Name.Replace("PY", "PX"), rbUnChecked.Name.Replace("PY", "PX"), rbCalPort_CheckedChanged);
                }

                // Cleared after each swap. This also drops the value stored when SelOtherPort's
                // change unchecked a sibling in the other panel.
                rbUnChecked = null;
            }
            else rbUnChecked = rbC;
        }
    }

}
