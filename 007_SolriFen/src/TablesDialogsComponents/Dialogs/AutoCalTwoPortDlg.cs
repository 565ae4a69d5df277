/*
 * Backs a two-port calibration setup dialog. It splits four ports into a cal A pair and the
 * complementary cal B pair, shows the settings read from the middle tier, and writes the user's
 * choices back when OK is pressed. SubscribeEvents fetches the active channel's config collection
 * and calls updateThisForm, which loads the kit choice, port pairs, thru setup, cal types,
 * orientation and port mapping into the controls in a fixed order. Control handlers keep part of
 * the state in fields (checkedPorts, calAPort, calBPort, the cal type and orientation fields,
 * rbUnChecked), and two flags stop the checkbox handler from reacting to the dialog's own
 * programmatic changes. okButton_Click pushes those fields and control states into the calibrator
 * through updateAutocalConfig, while auto sense on the configs and the com port name are written
 * as soon as their controls change.
 */
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace SolriFen.TablesDialogsComponents.Dialogs{
    public partial class AutoCalTwoPortDlg : BaseRFCalDialogControl2 {
        /// <summary>
        /// Per-calibration configuration collection, indexed by CalXConfig.CALA or CALB. It is
        /// assigned in SubscribeEvents, so every method that indexes it must run after
        /// subscription.
        /// </summary>
        IAutoCalConfigColl m_ConfigColl;
        /// <summary>
        /// The cal A port box checked most recently. updateCalACheckMark keeps it, together with
        /// the newly checked port, when a third box would be checked.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.PortNumberEnum lastCheckedPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1;
        /// <summary>
        /// Mirrors which cal A port boxes are checked. It is created in the constructor and kept in
        /// step by CalAPortCheckBox_CheckedChanged, UpdateSelectedPorts and updateCalACheckMark.
        /// SetAppropriatePort derives the port pair from it, not from the checkboxes.
        /// </summary>
        PortList checkedPorts = null;
        /// <summary>
        /// Cal A and cal B always hold complementary pairs when set by SetAppropriatePort. For
        /// example, PORT13 for A goes with PORT24 for B.
        /// </summary>
        TransmissionPort calAPort = TransmissionPort.PORT12;
        TransmissionPort calBPort = TransmissionPort.PORT34;

        /// <summary>
        /// Re-entrancy guard for CalAPortCheckBox_CheckedChanged. That handler changes other cal A
        /// checkboxes, and this flag makes their nested events do nothing.
        /// </summary>
        bool insideCheckChangeRoutine = false;
        /// <summary>
        /// Set while UpdateSelectedPorts loads checkboxes from the middle tier, so that the
        /// checkbox handler does not treat those assignments as user clicks.
        /// </summary>
        bool ignoreValidation = false;
        /// <summary>
        /// Cal types chosen in the dialog. calType_CheckedChanged fills them, also when the load
        /// code checks a radio button, and updateAutocalConfig writes them on OK.
        /// </summary>
        TwoPortCalType m_eCalTypeCalAConfig = TwoPortCalType.FULL_2PORT;
        TwoPortCalType m_eCalTypeCalBConfig = TwoPortCalType.FULL_2PORT;
        /// <summary>
        /// Adapter port sides set by AdapterPort_Changed. Until one of those buttons changes, these
        /// keep their NONE initial value, and updateAutocalConfig writes that value as it is.
        /// </summary>
        PortOrientation m_ePortOrientationCalAConfig = PortOrientation.NONE;
        PortOrientation m_ePortOrientationCalBConfig = PortOrientation.NONE;
        /// <summary>
        /// Saved texts of the Left and Right adapter port buttons, at index 0 and 1, taken from the
        /// Port Mapping letters. rbCalKit_CheckedChanged restores them when the kit switches back
        /// to SmartCal.
        /// </summary>
        List<string> lstRbAdapRvlTextA = new List<string>();
        List<string> lstRbAdapRvlTextB = new List<string>();
        #region ...... Embedded Function                        ...................................
        #region -----  Calculate CalA & CalB config
        /// <summary>
        /// Cal A pair. The setter redraws the cal A checkboxes only when the value actually
        /// changes. SetAppropriatePort and UpdateSelectedPorts write the backing fields directly,
        /// so they do not trigger updateCalAPort.
        /// </summary>
        protected TransmissionPort CalAPort{
            get { return calAPort; }
            set{
                if (!calAPort.Equals(value)) {
                    calAPort = value;
                    updateCalAPort(value);
                }
            }
        }
        /// <summary>
        /// Plain accessor. Unlike CalAPort, setting it does not touch any control.
        /// </summary>
        protected TransmissionPort CalBPort {
            get { return calBPort; }
            set { calBPort = value; }
        }
        #endregion
        #region -----  update dialog UI information from middle tier
        /// <summary>
        /// Loads both port pairs from the middle tier into the eight port checkboxes and rebuilds
        /// checkedPorts from scratch. Cal B boxes are set to the complement of the cal A pair.
        /// </summary>
        private void UpdateSelectedPorts() {
            // Suppresses CalAPortCheckBox_CheckedChanged so the assignments below do not run the
            // trim and complement logic on half-updated state.
            ignoreValidation = true;
            // Clears all ports first. A pair value outside the six cases then leaves every port
            // unmarked and the checkboxes as they were.
            checkedPorts.SetAllValuesTo(false);
            // The backing fields are assigned directly, bypassing the CalAPort setter and its call
            // to updateCalAPort.
            calAPort = MTCalibrator.TwoPortCalSubSet[CalNum.CAL_A].PortSelection;
            calBPort = MTCalibrator.TwoPortCalSubSet[CalNum.CAL_B].PortSelection;
            switch (calAPort){
                // Each case checks the cal A pair, checks the remaining two ports for cal B, and
                // marks only the cal A pair in checkedPorts. For example, PORT23 gives A = 2,3 and
                // B = 1,4.
                case TransmissionPort.PORT12:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = false;
                    calBP1CheckBox.Checked = false;
                    calBP2CheckBox.Checked = false;
                    calBP3CheckBox.Checked = true;
                    calBP4CheckBox.Checked = true;
                    checkedPorts[PortNumberEnum.PORT1] = true;
                    checkedPorts[PortNumberEnum.PORT2] = true;
                    break;
                case TransmissionPort.PORT13:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = false;
                    calBP1CheckBox.Checked = false;
                    calBP2CheckBox.Checked = true;
                    calBP3CheckBox.Checked = false;
                    calBP4CheckBox.Checked = true;
                    checkedPorts[PortNumberEnum.PORT1] = true;
                    checkedPorts[PortNumberEnum.PORT3] = true;
                    break;
                case TransmissionPort.PORT14:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = true;
                    calBP1CheckBox.Checked = false;
                    calBP2CheckBox.Checked = true;
                    calBP3CheckBox.Checked = true;
                    calBP4CheckBox.Checked = false;
                    checkedPorts[PortNumberEnum.PORT1] = true;
                    checkedPorts[PortNumberEnum.PORT4] = true;
                    break;
                case TransmissionPort.PORT23:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = false;
                    calBP1CheckBox.Checked = true;
                    calBP2CheckBox.Checked = false;
                    calBP3CheckBox.Checked = false;
                    calBP4CheckBox.Checked = true;
                    checkedPorts[PortNumberEnum.PORT2] = true;
                    checkedPorts[PortNumberEnum.PORT3] = true;
                    break;
                case TransmissionPort.PORT24:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = true;
                    calBP1CheckBox.Checked = true;
                    calBP2CheckBox.Checked = false;
                    calBP3CheckBox.Checked = true;
                    calBP4CheckBox.Checked = false;
                    checkedPorts[PortNumberEnum.PORT2] = true;
                    checkedPorts[PortNumberEnum.PORT4] = true;
                    break;
                case TransmissionPort.PORT34:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = true;
                    calBP1CheckBox.Checked = true;
                    calBP2CheckBox.Checked = true;
                    calBP3CheckBox.Checked = false;
                    calBP4CheckBox.Checked = false;
                    checkedPorts[PortNumberEnum.PORT3] = true;
                    checkedPorts[PortNumberEnum.PORT4] = true;
                    break;
            }
            // Re-enabled before touching calBCheckBox, because its handler is unrelated to port
            // validation.
            ignoreValidation = false;
            // Setting Checked to a different value raises calBCheckBox_CheckedChanged, which
            // enables or disables calBPanel. When the value already matches, no event fires, so
            // the panel is set directly in the else branch.
            if (calBCheckBox.Checked != MTCalibrator.TwoPortCalSubSet[CalNum.CAL_B].IsUsed)
                calBCheckBox.Checked = MTCalibrator.TwoPortCalSubSet[CalNum.CAL_B].IsUsed;
            else
                calBPanel.Enabled = calBCheckBox.Checked;
        }
        /// <summary>
        /// Checks the radio button for one calibration's cal type. Checking it raises
        /// calType_CheckedChanged, which copies the type into m_eCalTypeCalAConfig or
        /// m_eCalTypeCalBConfig, so the loaded value is also what OK writes back if the user
        /// changes nothing. A cal type outside the three cases selects nothing.
        /// </summary>
        private void UpdateCalTypeUI(CalXConfig eCalXConfig, TwoPortCalType eCalType) {
            switch (eCalType){
                case TwoPortCalType.FULL_2PORT:
                    if (eCalXConfig == CalXConfig.CALA) calAFull2PortSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB) calBFull2PortSel.Checked = true;
                    break;
                case TwoPortCalType.ONE_PATH_2PORT_FORWARD:
                    if (eCalXConfig == CalXConfig.CALA) calA1P2PFSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB) calB1P2PFSel.Checked = true;
                    break;
                case TwoPortCalType.ONE_PATH_2PORT_REVERSE:
                    if (eCalXConfig == CalXConfig.CALA) calA1P2PRSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB) calB1P2PRSel.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Adapter removal mode takes priority over the stored cal type. Checking
        /// calAAdapterRemovalSel raises its handler, which enables the adapter removal group.
        /// </summary>
        private void UpdateCalType() {
            if (m_ConfigColl[CalXConfig.CALA].IsAdapterRemovalMode)
                calAAdapterRemovalSel.Checked = true;
            else
                UpdateCalTypeUI(CalXConfig.CALA, MTCalibrator.TwoPortCalSubSet[CalNum.CAL_A].CalType);

            if (m_ConfigColl[CalXConfig.CALB].IsAdapterRemovalMode)
                calBAdapterRemovalSel.Checked = true;
            else
                UpdateCalTypeUI(CalXConfig.CALB, MTCalibrator.TwoPortCalSubSet[CalNum.CAL_B].CalType);
        }
        private void UpdateThruReciprocalSetupUI(CalXConfig eCalXConfig, TrueReciprocal eTrueReciprocal) {
            switch (eTrueReciprocal) {
                case TrueReciprocal.UNTRUE_THROUGH:
                    if (eCalXConfig == CalXConfig.CALA)
                        calAInternalThruSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB)
                        calBInternalThruSel.Checked = true;
                    break;
                case TrueReciprocal.TRUE_THROUGH:
                    if (eCalXConfig == CalXConfig.CALA)
                        calATrueThruSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB)
                        calBTrueThruSel.Checked = true;
                    break;
                case TrueReciprocal.UNTUNE_RECIPROCAL:
                    if (eCalXConfig == CalXConfig.CALA)
                        calAInternalThruSel.Checked = true;
                    else if (eCalXConfig == CalXConfig.CALB)
                        calBInternalThruSel.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Anything other than UNTRUE_THROUGH is shown as True Thru with its Thru Info button
        /// visible. The visibility is set here as well as in the thru handlers, because checking a
        /// button that is already checked raises no event.
        /// </summary>
        private void UpdateThruReciprocalSetup() {
            TrueReciprocal eTemp = m_ConfigColl[CalXConfig.CALA].TrueReciprocalSetup;
            if (eTemp == TrueReciprocal.UNTRUE_THROUGH) {
                calAInternalThruSel.Checked = true;
                calAThruInfoButton.Visible = false;
            }
            else {
                calATrueThruSel.Checked = true;
                calAThruInfoButton.Visible = true;
            }
            eTemp = m_ConfigColl[CalXConfig.CALB].TrueReciprocalSetup;
            if (eTemp == TrueReciprocal.UNTRUE_THROUGH) {
                calBInternalThruSel.Checked = true;
                calBThruInfoButton.Visible = false;
            }
            else {
                calBTrueThruSel.Checked = true;
                calBThruInfoButton.Visible = true;
            }
        }
        private void UpdateAdapterPortRemoval() {
        }
        private void UpdateAutoSenseUI() {
        }
        /// <summary>
        /// Reads whether each calibration's module is stored as backwards for its current pair.
        /// True selects the Y button (right = first port), false selects the X button.
        /// updateAutocalConfig writes the same mapping back, with X checked meaning not backwards.
        /// This depends on calAPort and calBPort, which are already loaded by UpdateSelectedPorts.
        /// </summary>
        private void UpdatePortOrientationUI() {
            
                Boolean portOrientation = m_ConfigColl[CalXConfig.CALA].GetACBoxBackwards((CalPort)calAPort);
                if (portOrientation) calALeftPortYSel.Checked = true;
                else calALeftPortXSel.Checked = true;

                portOrientation = m_ConfigColl[CalXConfig.CALB].GetACBoxBackwards((CalPort)calBPort);
                if (portOrientation) calBLeftPortYSel.Checked = true;
                else calBLeftPortXSel.Checked = true;
            
        }
        /// <summary>
        /// Redraws only the cal A checkboxes for a pair. Each assignment raises
        /// CalAPortCheckBox_CheckedChanged, which updates checkedPorts unless ignoreValidation or
        /// insideCheckChangeRoutine is set.
        /// </summary>
        private void updateCalAPort(TransmissionPort p) {
            switch (p){
                case TransmissionPort.PORT12:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = false;
                    break;
                case TransmissionPort.PORT13:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = false;
                    break;
                case TransmissionPort.PORT14:
                    calAP1CheckBox.Checked = true;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = true;
                    break;
                case TransmissionPort.PORT23:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = false;
                    break;
                case TransmissionPort.PORT24:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = true;
                    calAP3CheckBox.Checked = false;
                    calAP4CheckBox.Checked = true;
                    break;
                case TransmissionPort.PORT34:
                    calAP1CheckBox.Checked = false;
                    calAP2CheckBox.Checked = false;
                    calAP3CheckBox.Checked = true;
                    calAP4CheckBox.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Makes each cal B box the opposite of the matching cal A box. For example, with A = 1,3
        /// checked, B becomes 2,4. The inner check only clears a B box that is currently set.
        /// </summary>
        private void updatePortBPorts(){
            if (calAP1CheckBox.Checked){
                if (calBP1CheckBox.Checked) calBP1CheckBox.Checked = false;
            }
            else calBP1CheckBox.Checked = true;

            if (calAP2CheckBox.Checked){
                if (calBP2CheckBox.Checked) calBP2CheckBox.Checked = false;
            }
            else calBP2CheckBox.Checked = true;

            if (calAP3CheckBox.Checked){
                if (calBP3CheckBox.Checked) calBP3CheckBox.Checked = false;
            }
            else calBP3CheckBox.Checked = true;

            if (calAP4CheckBox.Checked){
                if (calBP4CheckBox.Checked) calBP4CheckBox.Checked = false;
            }
            else calBP4CheckBox.Checked = true;

        }
        #endregion
        #region -----  update cal A port information caused by checkBox check
        /// <summary>
        /// Derives the cal A pair from the first two marked ports in checkedPorts, lowest port
        /// first. It then sets the complementary cal B pair and relabels every pair-dependent
        /// control. If fewer than two ports match a case, newPort stays PORT12. For example, with
        /// only port 4 marked, A becomes 1,2 and B becomes 3,4.
        /// </summary>
        private void SetAppropriatePort() {
            TransmissionPort newPort = TransmissionPort.PORT12;
            if (checkedPorts[PortNumberEnum.PORT1]) {
                if (checkedPorts[PortNumberEnum.PORT2]) newPort = TransmissionPort.PORT12;
                else if (checkedPorts[PortNumberEnum.PORT3]) newPort = TransmissionPort.PORT13;
                else if (checkedPorts[PortNumberEnum.PORT4]) newPort = TransmissionPort.PORT14;
            }
            else if (checkedPorts[PortNumberEnum.PORT2]) {
                if (checkedPorts[PortNumberEnum.PORT3]) newPort = TransmissionPort.PORT23;
                else if (checkedPorts[PortNumberEnum.PORT4]) newPort = TransmissionPort.PORT24;
            }
            else if (checkedPorts[PortNumberEnum.PORT3]) {
                if (checkedPorts[PortNumberEnum.PORT4]) newPort = TransmissionPort.PORT34;
            }
            // Each case writes both backing fields directly, then rewrites the orientation texts,
            // the one-path direction texts and the Port Mapping row labels. Example: PORT24 gives
            // A = 2,4 and B = 1,3, and the cal B rows read Port 1 and Port 3.
            switch (newPort) {
                case TransmissionPort.PORT12:
                    calAPort = TransmissionPort.PORT12;
                    calBPort = TransmissionPort.PORT34;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port2";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port2";
                    calBLeftPortXSel.Text = "Left=Port3,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port3,Left=Port4";
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    calA1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    lbCalAXSel.Text = "Port 1";
                    lbCalAYSel.Text = "Port 2";
                    lbCalBXSel.Text = "Port 3";
                    lbCalBYSel.Text = "Port 4";
                    break;
                case TransmissionPort.PORT13:
                    calAPort = TransmissionPort.PORT13;
                    calBPort = TransmissionPort.PORT24;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port3";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port3";
                    calBLeftPortXSel.Text = "Left=Port2,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port2,Left=Port4";
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    calA1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    lbCalAXSel.Text = "Port 1";
                    lbCalAYSel.Text = "Port 3";
                    lbCalBXSel.Text = "Port 2";
                    lbCalBYSel.Text = "Port 4";
                    break;
                case TransmissionPort.PORT14:
                    calAPort = TransmissionPort.PORT14;
                    calBPort = TransmissionPort.PORT23;
                    calALeftPortXSel.Text = "Left=Port1,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port1,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port2,Right=Port3";
                    calBLeftPortYSel.Text = "Right=Port2,Left=Port3";
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    calB1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    lbCalAXSel.Text = "Port 1";
                    lbCalAYSel.Text = "Port 4";
                    lbCalBXSel.Text = "Port 2";
                    lbCalBYSel.Text = "Port 3";
                    break;
                case TransmissionPort.PORT24:
                    calAPort = TransmissionPort.PORT24;
                    calBPort = TransmissionPort.PORT13;
                    calALeftPortXSel.Text = "Left=Port2,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port2,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port3";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port3";
                    calA1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    calB1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    lbCalAXSel.Text = "Port 2";
                    lbCalAYSel.Text = "Port 4";
                    lbCalBXSel.Text = "Port 1";
                    lbCalBYSel.Text = "Port 3";
                    break;
                case TransmissionPort.PORT23:
                    calAPort = TransmissionPort.PORT23;
                    calBPort = TransmissionPort.PORT14;
                    calALeftPortXSel.Text = "Left=Port2,Right=Port3";
                    calALeftPortYSel.Text = "Right=Port2,Left= Port3";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port4";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port4";
                    calA1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    calA1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    lbCalAXSel.Text = "Port 2";
                    lbCalAYSel.Text = "Port 3";
                    lbCalBXSel.Text = "Port 1";
                    lbCalBYSel.Text = "Port 4";
                    break;
                case TransmissionPort.PORT34:
                    calAPort = TransmissionPort.PORT34;
                    calBPort = TransmissionPort.PORT12;
                    calALeftPortXSel.Text = "Left=Port3,Right=Port4";
                    calALeftPortYSel.Text = "Right=Port3,Left= Port4";
                    calBLeftPortXSel.Text = "Left=Port1,Right=Port2";
                    calBLeftPortYSel.Text = "Right=Port1,Left=Port2";
                    calA1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    calB1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    lbCalAXSel.Text = "Port 3";
                    lbCalAYSel.Text = "Port 4";
                    lbCalBXSel.Text = "Port 1";
                    lbCalBYSel.Text = "Port 2";
                    break;
            }
        }
        /// <summary>
        /// Commits a new pair only when exactly two cal A ports are marked. With one port marked,
        /// after an uncheck, calAPort keeps the previous pair.
        /// </summary>
        private void updateCalAPortFromCheckMark(){
            int numberChecked = 0;
            for (PortNumberEnum p = PortNumberEnum.PORT1; p <= PortNumberEnum.PORT4; ++p){
                if (checkedPorts[p]) numberChecked++;
                // Counting can stop early because only the result two is acted upon.
                if (numberChecked > 2) break;
            }
            if (numberChecked == 2) {
                SetAppropriatePort();
            }
        }
        /// <summary>
        /// Runs after port p has been marked. If that makes three, it clears the lowest marked port
        /// that is neither p nor lastCheckedPort. Example: 1,2 marked, lastCheckedPort = PORT1, the
        /// user checks 3. Port 2 is cleared, leaving 1,3.
        /// </summary>
        private void updateCalACheckMark(PortNumberEnum p){
            int numberChecked = 0;
            for (PortNumberEnum p2 = PortNumberEnum.PORT1; p2 <= PortNumberEnum.PORT4; ++p2){
                if (checkedPorts[p2]) numberChecked++;
                if (numberChecked > 2) break;
            }
            if (numberChecked > 2){
                for (PortNumberEnum p2 = PortNumberEnum.PORT1; p2 <= PortNumberEnum.PORT4; ++p2){
                    if (checkedPorts[p2] && p2 != p && p2 != lastCheckedPort){
                        // checkedPorts is cleared by hand because the checkbox assignment below
                        // re-enters the handler while insideCheckChangeRoutine is set, and that
                        // nested call does nothing.
                        checkedPorts[p2] = false;
                        switch (p2){
                            case PortNumberEnum.PORT1:
                                calAP1CheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PORT2:
                                calAP2CheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PORT3:
                                calAP3CheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PORT4:
                                calAP4CheckBox.Checked = false;
                                break;
                        }
                        // Only one port is cleared, since one added port can create at most one
                        // extra.
                        break;
                    }
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// checkedPorts is built after InitializeComponent. Ports 1 and 2 are marked to match the
        /// cal A boxes that the designer checks by default.
        /// </summary>
        public AutoCalTwoPortDlg() {
            InitializeComponent();
            checkedPorts = new PortList(PortNumberEnum.PORT4);
            checkedPorts[PortNumberEnum.PORT1] = true;
            checkedPorts[PortNumberEnum.PORT2] = true;
        }

        #region ......IDialogControl members                    ...................................
        /// <summary>
        /// Subscribing loads the configuration collection, listens for com port name changes and
        /// refreshes every control. Unsubscribing removes the same handler, so repeated show and
        /// hide cycles do not stack subscriptions.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe){
            base.SubscribeEvents(subscribe);

            if (subscribe) {
                try {
                    // Must come before updateThisForm, which indexes m_ConfigColl throughout.
                    m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;

                    MTCalibrator.ACParams.ACComPortNameChanged += ACParams_ACComPortNameChangedEvent;

                    updateThisForm();
                }
                catch (Exception e) {
                    WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", e);
                }
            }
            else {
               MTCalibrator.ACParams.ACComPortNameChanged -= ACParams_ACComPortNameChangedEvent;
            }
        }
        #endregion

        #region -----  Check box event                          ...................................
        private void cancelButton_Click(object sender, EventArgs e) {
            Close();
        }
        /// <summary>
        /// SendCommit is set in finally, so it is set even when updateAutocalConfig throws and the
        /// error is only logged.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            try {
                updateAutocalConfig();
            }
            catch (Exception exc){
                WriteErrorToEventLog("Error in AutoCalTwoPort Setup Dialog: " + exc.Message);
            }
            finally{
                SendCommit = true;
            }
        }
        /// <summary>
        /// Writes the dialog state to the active channel's calibrator. Nothing is written unless
        /// both cal A and cal B configs exist. Port pair, cal types, adapter removal, thru setup,
        /// adapter side and cal B use are written for either kit. Only the branch for the selected
        /// kit writes module orientation (AutoCal) or port mapping (SmartCal). Auto sense and the
        /// calibration method are written last.
        /// </summary>
        private void updateAutocalConfig() {
            try {
                if (m_ConfigColl[CalXConfig.CALA] != null && m_ConfigColl[CalXConfig.CALB] != null) {
                    // Uses the cal A pair as set by SetAppropriatePort.
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(CalAPort);
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CAL_A].CalType 
                        = m_eCalTypeCalAConfig;
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[CalNum.CAL_B].CalType 
                        = m_eCalTypeCalBConfig;

                    m_ConfigColl[CalXConfig.CALA].IsAdapterRemovalMode = calAAdapterRemovalSel.Checked;
                    m_ConfigColl[CalXConfig.CALB].IsAdapterRemovalMode = calBAdapterRemovalSel.Checked;
                    // Only two states are written here: True Thru or UNTRUE_THROUGH.
                    if (calATrueThruSel.Checked) 
                        m_ConfigColl[CalXConfig.CALA].TrueReciprocalSetup = TrueReciprocal.TRUE_THROUGH;
                    else 
                        m_ConfigColl[CalXConfig.CALA].TrueReciprocalSetup = TrueReciprocal.UNTRUE_THROUGH;

                    if (calBTrueThruSel.Checked) 
                        m_ConfigColl[CalXConfig.CALB].TrueReciprocalSetup = TrueReciprocal.TRUE_THROUGH;
                    else m_ConfigColl[CalXConfig.CALB].TrueReciprocalSetup = TrueReciprocal.UNTRUE_THROUGH;

                    m_ConfigColl[CalXConfig.CALA].AdapterRemovalPortOrientation = m_ePortOrientationCalAConfig;
                    m_ConfigColl[CalXConfig.CALB].AdapterRemovalPortOrientation = m_ePortOrientationCalBConfig;

                    if (calBCheckBox.Checked){
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(true);
                    }
                    else{
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);
                    }  
                    if (!rbSmartCal.Checked)
                    {
                        // An orientation group that is disabled, as happens while auto sense is
                        // checked, leaves the stored orientation untouched.
                        if (calAmoduleOrientGroupBox.Enabled)
                        {
                            if (calALeftPortXSel.Checked)
                                m_ConfigColl[CalXConfig.CALA].SetACBoxBackwards((CalPort)calAPort, false);
                            else
                                m_ConfigColl[CalXConfig.CALA].SetACBoxBackwards((CalPort)calAPort, true);
                        }
                        if (calBmoduleOrientGroupBox.Enabled)
                        {
                            if (calBLeftPortXSel.Checked)
                                m_ConfigColl[CalXConfig.CALB].SetACBoxBackwards((CalPort)calBPort, false);
                            else
                                m_ConfigColl[CalXConfig.CALB].SetACBoxBackwards((CalPort)calBPort, true);
                        }
                    }
                    else {
                        // SmartCal stores which letter button is checked in each Port Mapping row,
                        // for the current pair of each calibration.
                        UpdateMTportSel(plCalAPortX.Controls, plCalAPortY.Controls, CalXConfig.CALA, calAPort);
                        UpdateMTportSel(plCalBPortX.Controls, plCalBPortY.Controls, CalXConfig.CALB, calBPort);
                    }
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = autoSenseCheckBox.Checked;
                    Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalMethod =
                        rbSmartCal.Checked ? CalMethod.CAL_METHOD_SMARTCAL : CalMethod.CAL_METHOD_AUTOCAL;
                }
            }
            catch (Exception e) {
                throw e;
            }
        }
        /// <summary>
        /// Saves the letter chosen in each of a calibration's two mapping rows against the pair's
        /// two port numbers. PORT6 marks a pair outside the six cases and skips the write. Example:
        /// calport PORT13 with the X row on the button tagged "1" calls SetACPortMapping(PORT1,
        /// (AUTO_CAL_PORT)1).
        /// </summary>
        private void UpdateMTportSel(Control.ControlCollection ctrlsX, Control.ControlCollection ctrlsY,
            CalXConfig CalXConfig, TransmissionPort calport)
        {
            IAutoCalParams ACcfg = m_ConfigColl[CalXConfig];
            RadioButton rbPX = FindCheckedRadioBtn(ctrlsX);
            RadioButton rbPY = FindCheckedRadioBtn(ctrlsY);
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portX = PortNumberEnum.PORT6;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portY = PortNumberEnum.PORT6;

            switch (calport) { 
                case TransmissionPort.PORT12:
                    portX = PortNumberEnum.PORT1; portY = PortNumberEnum.PORT2;     
                break; case TransmissionPort.PORT13:
                    portX = PortNumberEnum.PORT1; portY = PortNumberEnum.PORT3;
                break; case TransmissionPort.PORT14:
                    portX = PortNumberEnum.PORT1; portY = PortNumberEnum.PORT4;
                break; case TransmissionPort.PORT23:
                    portX = PortNumberEnum.PORT2; portY = PortNumberEnum.PORT3;
                break; case TransmissionPort.PORT24:
                    portX = PortNumberEnum.PORT2; portY = PortNumberEnum.PORT4;
                break; case TransmissionPort.PORT34:
                    portX = PortNumberEnum.PORT3; portY = PortNumberEnum.PORT4;
                break;
            }            
            // The Tag, not the Text, decides the value, so the 2-port SmartCal relabelling in
            // UpdatePortMapping does not change what is stored. A null result from
            // FindCheckedRadioBtn skips that row.
            if (rbPX != null && portX != PortNumberEnum.PORT6)
                ACcfg.SetACPortMapping(portX, (AUTO_CAL_PORT)int.Parse(rbPX.Tag.ToString()));
            if (rbPY != null && portY != PortNumberEnum.PORT6)
                ACcfg.SetACPortMapping(portY, (AUTO_CAL_PORT)int.Parse(rbPY.Tag.ToString()));
        }
        /// <summary>
        /// Both the newly checked and the newly unchecked radio buttons raise this event, so only
        /// the checked one is acted on. The control Name picks the calibration and the type.
        /// </summary>
        private void calType_CheckedChanged(object sender, EventArgs e) {
            if (((RadioButton)sender).Checked){
                switch (((RadioButton)sender).Name){
                    case "calAFull2PortSel":
                        m_eCalTypeCalAConfig = TwoPortCalType.FULL_2PORT;
                        break;
                    case "calA1P2PFSel":
                        m_eCalTypeCalAConfig = TwoPortCalType.ONE_PATH_2PORT_FORWARD;
                        break;
                    case "calA1P2PRSel":
                        m_eCalTypeCalAConfig = TwoPortCalType.ONE_PATH_2PORT_REVERSE;
                        break;
                    case "calBFull2PortSel":
                        m_eCalTypeCalBConfig = TwoPortCalType.FULL_2PORT;
                        break;
                    case "calB1P2PFSel":
                        m_eCalTypeCalBConfig = TwoPortCalType.ONE_PATH_2PORT_FORWARD;
                        break;
                    case "calB1P2PRSel":
                        m_eCalTypeCalBConfig = TwoPortCalType.ONE_PATH_2PORT_REVERSE;
                        break;
                }
            }
        }
        /// <summary>
        /// Records the chosen adapter side per calibration from the checked button's Name. The
        /// unchecked sibling's event is ignored.
        /// </summary>
        private void AdapterPort_Changed(object sender, EventArgs e) {
            if (((RadioButton)sender).Checked){
                String senderName = ((RadioButton)sender).Name;
                switch (senderName){
                    case "calAAdapterPortRightSel":
                        m_ePortOrientationCalAConfig = PortOrientation.RIGHT_P2;
                        break;
                    case "calAAdapterPortLeftSel":
                        m_ePortOrientationCalAConfig = PortOrientation.LEFT_P2;
                        break;
                    case "calBAdapterPortRightSel":
                        m_ePortOrientationCalBConfig = PortOrientation.RIGHT_P2;
                        break;
                    case "calBAdapterPortLeftSel":
                        m_ePortOrientationCalBConfig = PortOrientation.LEFT_P2;
                        break;
                }
            }
        }
        /// <summary>
        /// Writes auto sense to both configs at once, before and regardless of OK. Checking it
        /// disables both orientation and mapping groups, and updateAutocalConfig then skips the
        /// orientation writes.
        /// </summary>
        private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e) {
            
            m_ConfigColl[CalXConfig.CALA].AutoSense = autoSenseCheckBox.Checked;
            m_ConfigColl[CalXConfig.CALB].AutoSense = autoSenseCheckBox.Checked;

            bool bFlag = autoSenseCheckBox.Checked;
            calAmoduleOrientGroupBox.Enabled = !bFlag;
            gbxCalAPortMapping.Enabled = !bFlag;
            calBmoduleOrientGroupBox.Enabled = !bFlag;
            gbxCalBPortMapping.Enabled = !bFlag;

        }
        /// <summary>
        /// Opens the ps-to-mm converter through the base dialog switch, then copies its length into
        /// cal A. The value is clamped to the control's range first, because assigning a
        /// NumericUpDown Value outside Minimum and Maximum throws. Conversion errors are logged as
        /// information and leave the field unchanged.
        /// </summary>
        private void calApsToMMPictureBox_Click(object sender, EventArgs e) {
            subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click(sender, e);
            try{
                decimal vlaue = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (vlaue > calAAdapterLengthPE.Maximum)
                    vlaue = calAAdapterLengthPE.Maximum;
                else if (vlaue < calAAdapterLengthPE.Minimum)
                    vlaue = calAAdapterLengthPE.Minimum;
                calAAdapterLengthPE.Value = vlaue;
            }
            catch (Exception exc){
                this.WriteInfoToEventLog(exc.Message);
            }
        }
        /// <summary>
        /// Same as the cal A converter, but fills the cal B adapter length.
        /// </summary>
        private void calBpsToMMPictureBox_Click(object sender, EventArgs e) {
            subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click(sender, e);
            try{
                decimal vlaue = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (vlaue > calBAdapterLengthPE.Maximum)
                    vlaue = calBAdapterLengthPE.Maximum;
                else if (vlaue < calBAdapterLengthPE.Minimum)
                    vlaue = calBAdapterLengthPE.Minimum;
                calBAdapterLengthPE.Value = vlaue;
            }
            catch (Exception exc){
                this.WriteInfoToEventLog(exc.Message);
            }
        }
        /// <summary>
        /// Handles a click on a cal A port box. Checking marks the port, trims back to two ports,
        /// derives the new pair, remembers the port and rewrites cal B as the complement.
        /// Unchecking only unmarks the port, so the pair and cal B boxes stay as they were until
        /// another box is checked.
        /// </summary>
        private void CalAPortCheckBox_CheckedChanged(object sender, EventArgs e){
            if (ignoreValidation) return;
            // Nested events raised by updateCalACheckMark and updatePortBPorts arrive here and are
            // ignored.
            if (insideCheckChangeRoutine) {
            }
            else {
                insideCheckChangeRoutine = true;
                PortNumberEnum p = PortNumberEnum.PORT1;
                bool check = false;
                switch (((CheckBox)sender).Name) {
                    case "calAP1CheckBox":
                        p = PortNumberEnum.PORT1; check = calAP1CheckBox.Checked; break;
                    case "calAP2CheckBox":
                        p = PortNumberEnum.PORT2; check = calAP2CheckBox.Checked; break;
                    case "calAP3CheckBox":
                        p = PortNumberEnum.PORT3; check = calAP3CheckBox.Checked; break;
                    case "calAP4CheckBox":
                        p = PortNumberEnum.PORT4; check = calAP4CheckBox.Checked; break;
                }
                if (check) {
                    checkedPorts[p] = true;
                    updateCalACheckMark(p);
                    updateCalAPortFromCheckMark();
                    // Set after updateCalACheckMark so that the trim keeps the previously checked
                    // port together with the new one. Example: with 1,3 marked and last = 3,
                    // checking 4 clears port 1 and gives 3,4.
                    lastCheckedPort = p;
                    updatePortBPorts();
                }
                else {
                    checkedPorts[p] = false;
                }
                // Runs on both check and uncheck, because any change to the cal A boxes can change
                // whether auto sense is allowed.
                updateAutoSenseAvailability();
                insideCheckChangeRoutine = false;
            }
        }
        /// <summary>
        /// Auto sense is always allowed with SmartCal. With AutoCal it is allowed only when cal A
        /// is ports 1,2 or ports 3,4. Example: A = 1,3 disables and unchecks it, which raises
        /// autoSenseCheckBox_CheckedChanged, writes false to both configs and re-enables the
        /// orientation groups.
        /// </summary>
        private void updateAutoSenseAvailability() {
            if (rbSmartCal.Checked) autoSenseCheckBox.Enabled = true;
            else
            {
                if ((calAP1CheckBox.Checked && calAP2CheckBox.Checked) || (calAP3CheckBox.Checked && calAP4CheckBox.Checked))
                {
                    autoSenseCheckBox.Enabled = true;
                }
                else
                {
                    autoSenseCheckBox.Enabled = false;
                    autoSenseCheckBox.Checked = false;
                }
            }
        }
        /// <summary>
        /// Cal B controls are editable only while Cal B is enabled. UpdateSelectedPorts relies on
        /// this handler when it changes the box.
        /// </summary>
        private void calBCheckBox_CheckedChanged(object sender, EventArgs e) {
            calBPanel.Enabled = calBCheckBox.Checked;
        }

        /// <summary>
        /// The sub-dialog is given cal B's current pair before it is shown, so it works on that
        /// calibration's ports.
        /// </summary>
        private void calBThruInfoButton_Click(object sender, EventArgs e) {
            this.subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(calBPort);
            this.changeDialog_Click(sender, e);
        }
        private void calAThruInfoButton_Click(object sender, EventArgs e) {
            this.subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(calAPort);
            this.changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Only the Internal Thru button has this handler in the designer. It still fires for both
        /// buttons because they sit in the same group and checking either changes Internal Thru's
        /// state.
        /// </summary>
        private void calAThruSel_CheckedChanged(object sender, EventArgs e) {
            if (calATrueThruSel.Checked)
                calAThruInfoButton.Visible = true;
            else 
                calAThruInfoButton.Visible = false;
        }
        private void calBThruSel_CheckedChanged(object sender, EventArgs e) {
            if (calBTrueThruSel.Checked)
                calBThruInfoButton.Visible = true;
            else 
                calBThruInfoButton.Visible = false;
        }
        /// <summary>
        /// Adapter length and side inputs are usable only while Adapter Removal is the selected cal
        /// type.
        /// </summary>
        private void calAAdapterRemovalSel_CheckedChanged(object sender, EventArgs e) {
            if (calAAdapterRemovalSel.Checked)
                calAAdapterRemovalGrpBox.Enabled = true;
            else 
                calAAdapterRemovalGrpBox.Enabled = false;
        }
        private void calBAdapterRemovalSel_CheckedChanged(object sender, EventArgs e) {
            if (calBAdapterRemovalSel.Checked)
                calBAdapterRemovalGrpBox.Enabled = true;
            else
                calBAdapterRemovalGrpBox.Enabled = false;           
        }
        /// <summary>
        /// Switches the controls between the AutoCal and SmartCal kits. AutoCal shows cal A's
        /// module orientation and the com port controls and hides both Port Mapping groups.
        /// SmartCal does the reverse. The unchecked button's event returns early, so the work runs
        /// once per switch.
        /// </summary>
        private void rbCalKit_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
                return;
            bool bSelAutoCal = !rbSmartCal.Checked;

            calAmoduleOrientGroupBox.Visible = bSelAutoCal;
            gbxCalAPortMapping.Visible = !bSelAutoCal;

            gbxCalBPortMapping.Visible = !bSelAutoCal;

            this.updateAutoSenseAvailability();

            lblComPort.Visible = bSelAutoCal;
            btnComPortSel.Visible = bSelAutoCal;
            if (bSelAutoCal)
            {
                // Swaps the kit name in the window title. If neither word is present, the title
                // stays unchanged.
                this.Text = this.Text.Replace("SmartCal", "Autocal");
                this.calAAdapterPortLeftSel.Text = "Left";
                this.calAAdapterPortRightSel.Text = "Right";
                this.calBAdapterPortLeftSel.Text = "Left";
                this.calBAdapterPortRightSel.Text = "Right";
            }
            else
            {
                this.Text = this.Text.Replace("Autocal", "SmartCal");
                // The saved Port Mapping letters are restored only after SetAdapterRemovalSel has
                // stored exactly two. Before that, SmartCal keeps whatever text the buttons
                // already show.
                if (lstRbAdapRvlTextA.Count == 2)
                {
                    this.calAAdapterPortLeftSel.Text = lstRbAdapRvlTextA[0];
                    this.calAAdapterPortRightSel.Text = lstRbAdapRvlTextA[1];
                }
                if (lstRbAdapRvlTextB.Count == 2)
                {
                    this.calBAdapterPortLeftSel.Text = lstRbAdapRvlTextB[0];
                    this.calBAdapterPortRightSel.Text = lstRbAdapRvlTextB[1];
                }
            }
        }
        #endregion
        #region -----  face change                              ...................................
        /// <summary>
        /// Loads every control from the middle tier in dependency order. UpdateSelectedPorts must
        /// come first because later steps read calAPort, calBPort and checkedPorts.
        /// SetAppropriatePort then relabels controls for those pairs. updateAutoSenseAvailability
        /// and UpdatePortMapping need the final pairs and kit.
        /// </summary>
        private void updateThisForm() {
            RadioButton rb = MTCalibrator.CalMethod == CalMethod.CAL_METHOD_SMARTCAL ? rbSmartCal : rbAutoCal;
            // Setting Checked to true on a button that is already checked raises no event, so the
            // kit handler is called directly in that case.
            if (rb.Checked) rbCalKit_CheckedChanged(rb, new EventArgs());
            else rb.Checked = true;
            if (m_ConfigColl[CalXConfig.CALA] != null && m_ConfigColl[CalXConfig.CALB] != null) {
                UpdateAutoSenseUI();
                UpdateSelectedPorts();
                UpdateThruReciprocalSetup();
                UpdateCalType();
                UpdatePortOrientationUI();
                SetAppropriatePort();

                updateAutoSenseAvailability();
                UpdatePortMapping();

                UpdateComPortSelection();
            }
        }

        /// <summary>
        /// In 2-port SmartCal, Port A and Port D are hidden, and the buttons tagged 1 and 2 show
        /// the letters A and B. Their tags stay 1 and 2, so stored mappings keep their values. Then
        /// the stored mapping for each calibration's current pair is selected.
        /// </summary>
        private void UpdatePortMapping()
        {
            ISmartCal sc = (ISmartCal)MTCalibrator.ACParams;
            rbcCalA_PX_PortA.Visible = !sc.Is2PortSmartCal;
            rbcCalA_PX_PortD.Visible = !sc.Is2PortSmartCal;
            rbcCalA_PX_PortB.Text = sc.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalA_PX_PortC.Text = sc.Is2PortSmartCal ? "Port B" : "Port C";
            rbcCalA_PY_PortA.Visible = !sc.Is2PortSmartCal;
            rbcCalA_PY_PortD.Visible = !sc.Is2PortSmartCal;
            rbcCalA_PY_PortB.Text = sc.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalA_PY_PortC.Text = sc.Is2PortSmartCal ? "Port B" : "Port C";

            rbcCalB_PX_PortA.Visible = !sc.Is2PortSmartCal;
            rbcCalB_PX_PortD.Visible = !sc.Is2PortSmartCal;
            rbcCalB_PX_PortB.Text = sc.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalB_PX_PortC.Text = sc.Is2PortSmartCal ? "Port B" : "Port C";
            rbcCalB_PY_PortA.Visible = !sc.Is2PortSmartCal;
            rbcCalB_PY_PortD.Visible = !sc.Is2PortSmartCal;
            rbcCalB_PY_PortB.Text = sc.Is2PortSmartCal ? "Port A" : "Port B";
            rbcCalB_PY_PortC.Text = sc.Is2PortSmartCal ? "Port B" : "Port C";

            UpdatePortSel(plCalAPortX.Controls, plCalAPortY.Controls, CalXConfig.CALA, calAPort);
            UpdatePortSel(plCalBPortX.Controls, plCalBPortY.Controls, CalXConfig.CALB, calBPort);
            // For SmartCal, this reloads the auto sense box from the parameters after
            // updateAutoSenseAvailability has already enabled it.
            if (rbSmartCal.Checked)
            {
                autoSenseCheckBox.Enabled = true;
                autoSenseCheckBox.Checked = MTCalibrator.ACParams.useAutoSense ? true : false;
            }
        }
        /// <summary>
        /// Checks, in each of a calibration's two mapping rows, the button whose tag equals the
        /// letter stored for that pair's port. Example: for PORT24 the X row follows the mapping of
        /// port 2 and the Y row follows port 4. A value with no matching button leaves that row
        /// unchanged.
        /// </summary>
        private void UpdatePortSel( Control.ControlCollection ctrlsX, Control.ControlCollection ctrlsY,
            CalXConfig CalXConfig, TransmissionPort calport)
        {
            IAutoCalParams ACcfg = m_ConfigColl[CalXConfig];
            RadioButton rbPX = null;
            RadioButton rbPY = null;     
            switch (calport) {
                case TransmissionPort.PORT12:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT1));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT2));
                break; case TransmissionPort.PORT13:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT1));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT3));
                break; case TransmissionPort.PORT14:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT1));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT4));
                break; case TransmissionPort.PORT23:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT2));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT3));
                break; case TransmissionPort.PORT24:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT2));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT4));
                break; case TransmissionPort.PORT34:
                    rbPX = FindRadioBtnValue(ctrlsX, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT3));
                    rbPY = FindRadioBtnValue(ctrlsY, (int)ACcfg.GetACPortMapping(PortNumberEnum.PORT4));
                break;
            }  
            // rbCalPort_CheckedChanged is detached while a stored mapping button is checked here,
            // so the other panel is not moved.
            EventHandler handler = new EventHandler(rbCalPort_CheckedChanged);
            if (rbPX != null) { rbPX.CheckedChanged -= handler; rbPX.Checked = true; rbPX.CheckedChanged += handler; }
            if (rbPY != null) { rbPY.CheckedChanged -= handler; rbPY.Checked = true; rbPY.CheckedChanged += handler; }
            // While the handler is detached from the newly checked button, the previously checked
            // sibling still reports its uncheck and is stored in rbUnChecked. Clearing it stops
            // that stale entry from steering the next user swap.
            this.rbUnChecked = null;
            // The adapter port texts are relabelled only when both rows found a button.
            if (rbPX != null && rbPY != null ) {
                SetAdapterRemovalSel(rbPX, rbPY, CalXConfig);
            }
        }
        #endregion
        #region -----  Com port setup                   ...................................
        /// <summary>
        /// Keeps the button text in step when the com port name is changed outside this dialog.
        /// </summary>
        private void ACParams_ACComPortNameChangedEvent(object sender, EventArgs e) {
            UpdateComPortSelection();
        }
        private void UpdateComPortSelection()
        {
            btnComPortSel.Text = MTCalibrator.ACParams.ACComPortName;
        }
        /// <summary>
        /// Lists the machine's serial ports in a modal chooser with the current name preselected. A
        /// non-empty choice is written to the parameters at once, not on OK. An empty or null
        /// choice leaves the name as it was.
        /// </summary>
        private void btnComPortSel_Click(object sender, EventArgs e)
        {
            string[] nameArr = SerialPort.GetPortNames();
            List<String> lstItems = new List<string>();
            if (nameArr != null || nameArr.Length > 0) lstItems = new List<string>(nameArr);

            DialogResult drsl = DialogResult.None;
            ComboSelectionBox csbFrm = new ComboSelectionBox("Com Port Selection", "Com Port", lstItems, MTCalibrator.ACParams.ACComPortName);
            drsl = csbFrm.ShowDialog();
            string sl = csbFrm.ItemSelected;

            if (!string.IsNullOrEmpty(sl))
            {
                MTCalibrator.ACParams.ACComPortName = sl;
                UpdateComPortSelection();
            }
        }
        #endregion
        #region -----  Port adapter removal setup               ...................................
        /// <summary>
        /// Labels cal A's or cal B's Left and Right adapter port buttons with the letters of the
        /// two mapping buttons. The button whose tag compares lower becomes Left. Example: X on the
        /// "2" button (Port C) and Y on the "1" button (Port B) give Left = Port B and Right = Port
        /// C. The texts are also saved for rbCalKit_CheckedChanged to restore.
        /// </summary>
        private void SetAdapterRemovalSel(RadioButton rbPX, RadioButton rbPY, CalXConfig CalXConfig)
        {
            RadioButton rbHigLeft = null;
            RadioButton rbLowRight = null;
            if (String.Compare(rbPX.Tag.ToString(), rbPY.Tag.ToString()) < 0)
            {
                rbHigLeft = rbPX;
                rbLowRight = rbPY;
            }
            else
            {
                rbHigLeft = rbPY;
                rbLowRight = rbPX;
            }
            if (CalXConfig == CalXConfig.CALA)
            {
                this.calAAdapterPortLeftSel.Text = rbHigLeft.Text;
                this.calAAdapterPortRightSel.Text = rbLowRight.Text;
                lstRbAdapRvlTextA.Clear();
                lstRbAdapRvlTextA.Add(this.calAAdapterPortLeftSel.Text);
                lstRbAdapRvlTextA.Add(this.calAAdapterPortRightSel.Text);
            }
            if (CalXConfig == CalXConfig.CALB)
            {
                this.calBAdapterPortLeftSel.Text = rbHigLeft.Text;
                this.calBAdapterPortRightSel.Text = rbLowRight.Text;
                lstRbAdapRvlTextB.Clear();
                lstRbAdapRvlTextB.Add(this.calBAdapterPortLeftSel.Text);
                lstRbAdapRvlTextB.Add(this.calBAdapterPortRightSel.Text);
            }
        }
        /// <summary>
        /// The mapping button that most recently reported being unchecked. rbCalPort_CheckedChanged
        /// sets it and reads it when its sibling reports being checked.
        /// </summary>
        private RadioButton rbUnChecked = null;
        /// <summary>
        /// In the other row of the same calibration, if the button with the letter just taken (rbC)
        /// is checked, this moves that row to the letter just given up (rbUnC). Handlers on both
        /// buttons are detached during the swap so it does not re-enter rbCalPort_CheckedChanged.
        /// If the other row is on a different letter, nothing changes.
        /// </summary>
        private void SelOtherPort(Panel pl, String rbC, String rbUnC, EventHandler handler)
        {
            // Buttons are looked up by Name, which is why the callers build names by swapping PX
            // and PY.
            RadioButton rbCh = (RadioButton)pl.Controls[rbC];
            RadioButton rbUn = (RadioButton)pl.Controls[rbUnC];
            if (!rbCh.Checked) return;
            rbCh.CheckedChanged -= handler;
            rbUn.CheckedChanged -= handler;
            rbCh.Checked = false;
            rbUn.Checked = true;
            rbCh.CheckedChanged += handler;
            rbUn.CheckedChanged += handler;
        }
        /// <summary>
        /// Keeps a calibration's two Port Mapping panels from mapping to the same letter by
        /// swapping them. It depends on WinForms unchecking the old sibling before the new button
        /// reports Checked. So the else branch has already stored that sibling in rbUnChecked when
        /// the checked branch runs. Example: X on B and Y on C; picking X = C stores the B button,
        /// and the Y panel then takes B, giving X = C and Y = B. Picking X = D leaves Y on C.
        /// </summary>
        private void rbCalPort_CheckedChanged(object sender, EventArgs e) {
            if (!(sender is RadioButton)) return;
            RadioButton rbCur = (RadioButton)sender;
            if (rbCur.Checked){
                // Only buttons placed in a Panel take part, which excludes the kit and other radio
                // buttons that share this signature.
                if (rbCur.Parent == null || !(rbCur.Parent is Panel)) return;
                if (rbCur.Parent == plCalAPortX || rbCur.Parent == plCalAPortY){
                    if (rbCur.Parent == plCalAPortX)
                        SelOtherPort(plCalAPortY, rbCur.Name.Replace("PX", "PY"), rbUnChecked.Name.Replace("PX", "PY"), 
                            new EventHandler(rbCalPort_CheckedChanged));
                    else
                        SelOtherPort(plCalAPortX, rbCur.Name.Replace("PY", "PX"), rbUnChecked.Name.Replace("PY", "PX"), 
                            new EventHandler(rbCalPort_CheckedChanged));
                    // After the swap the two checked buttons label the adapter port choices.
                    SetAdapterRemovalSel(rbCur, FindCheckedRadioBtn((rbCur.Parent == plCalAPortX ? plCalAPortY : plCalAPortX).Controls), CalXConfig.CALA);
                }
                else if (rbCur.Parent == plCalBPortX || rbCur.Parent == plCalBPortY) {
                    if (rbCur.Parent == plCalBPortX)
                        SelOtherPort(plCalBPortY, rbCur.Name.Replace("PX", "PY"), rbUnChecked.Name.Replace("PX", "PY"), 
                            new EventHandler(rbCalPort_CheckedChanged));
                    else
                        SelOtherPort(plCalBPortX, rbCur.Name.Replace("PY", "PX"), rbUnChecked.Name.Replace("PY", "PX"), 
                            new EventHandler(rbCalPort_CheckedChanged));
                    SetAdapterRemovalSel(rbCur, FindCheckedRadioBtn((rbCur.Parent == plCalBPortX ? plCalBPortY : plCalBPortX).Controls), CalXConfig.CALB);
                }
                // Cleared after each completed selection, so the next change starts without a
                // leftover unchecked button.
                this.rbUnChecked = null;
            }
            else
                this.rbUnChecked = rbCur;
        }
        #endregion
    }
}
