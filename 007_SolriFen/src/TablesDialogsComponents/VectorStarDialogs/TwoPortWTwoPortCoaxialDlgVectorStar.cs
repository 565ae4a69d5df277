/*
 * Lets the user set up a two-port coaxial calibration: cal type, load type, the thru or reciprocal
 * line, the reference impedance and the cal kit connector of each test port. When events are
 * subscribed, updateThisForm copies values from MTCalibrator into the controls and into the two
 * per-port entries of CollObj. The combo-box handlers and the load radios then edit those entries.
 * OK runs updateMTVariables, which writes everything back through whichever SOLX, SSLT or SSST
 * port collection matches CalMethod. The standard-info and Load Cal Kit buttons open other dialogs
 * from DialogCollections, and value changes raised by the user-define dialogs refresh the
 * connector combos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;


namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    public partial class TwoPortWTwoPortCoaxialDlgVectorStar : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Connector helper shared with the base; the constructor points it at m_Connector, and
        /// updateThisForm loads it with the calibrator, line type and cal method before any encode
        /// or decode call uses it.
        /// </summary>
        protected ConnectorList Connector;
        /// <summary>
        /// InitializeComponent creates, places and wires every control below; the protected ones
        /// stay reachable from derived dialogs.
        /// </summary>
        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button standardInfoButton;
        protected Label selectStandardLabel;
        protected ComboBox standardSel;
        protected Button applyButton;
        protected ComboBox standardSel2;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        protected GroupBox port2GroupBox;
        protected GroupBox port1GroupBox;
        private RadioButton p2Load2;
        private RadioButton p2Load1;
        private Label p2SelectBBTypeLO;
        private RadioButton p1Load2;
        private RadioButton p1Load1;
        private Label label1;
        private RadioButton slidingLoadSel;
        private RadioButton bbLoadSelect;
        protected Label loadtypeNote;
        private RadioButton onePath2PRSel;
        private RadioButton onePath2PFSel;
        private RadioButton full2PortSel;
        private PictureBox psToMMPictureBox;
        protected Label selectLine;
        private ComboBox lineSel;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        private NumericUpDown thruLengthPE;
        protected GroupBox selectCalTypeGrpBox;
        protected GroupBox loadTypeGrpBox;
        protected GroupBox throuOrReciprGroupBox;
        protected Panel p2SelectBBLoadPanel;
        protected Panel p1SelectBBLoadPanel;
        private Button LoadCalKitPort2;
        private Button LoadCalKitPort1;

        /// <summary>
        /// Transmission port used to index MTCalibrator.TransmissionPorts for the thru-line values,
        /// and handed to SetCalAPort on apply.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalAPort
        {
            get { return calAPort; }
            set { if (calAPort != value) { calAPort = value; } }
        }

        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }

        /// <summary>
        /// Holds one entry per test port, indexed by Test_Port1 and Test_Port2; each entry carries
        /// the port's connector ids, sex, load selection, combo box and group box.
        /// </summary>
        IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.Test_Port2);
        private TransmissionPort calAPort = TransmissionPort.Port12;

        protected PortSel Port = new PortSel();

        /// <summary>
        /// Order matters: InitializeComponent must run first, because the labels and the CollObj
        /// combo and group-box links below touch controls it creates.
        /// </summary>
        public TwoPortWTwoPortCoaxialDlgVectorStar()
        {
            InitializeComponent();

            Connector = m_Connector;
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";

            // Links each port entry to its combo box and group box, so later loops over CollObj
            // can refill combos and relabel group boxes without naming controls.
            CollObj[PortNumberEnum.Test_Port1].SetComboBoxObj(standardSel, port1GroupBox);
            CollObj[PortNumberEnum.Test_Port2].SetComboBoxObj(standardSel2, port2GroupBox);

            // With IsVesuvius and not IsKrakatoa, only the forward one-path type can be chosen,
            // port 2 is hidden and the through/reciprocal choice is locked; with IsKrakatoa alone,
            // only the reference impedance is locked.
            if (IsVesuvius && !IsKrakatoa)
            {
                this.full2PortSel.Enabled = false;
                this.full2PortSel.Checked = false;
                this.onePath2PRSel.Enabled = false;
                this.onePath2PRSel.Checked = false;
                this.onePath2PFSel.Checked = true;
                this.onePath2PFSel.Enabled = true;

                port2GroupBox.Visible = false;
                lineSel.Enabled = false;
            }
            else
                if (IsKrakatoa)
                    refImpedancePE.Enabled = false;
        }

        /// <summary>
        /// These three properties read MTCalibrator on every access, so they always reflect the
        /// calibrator currently assigned rather than one cached at construction.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport
        {
            get { return MTCalibrator.SolxParams.PortConnectors; }
        }

        protected ISSLTCalPortCollection SSLTport
        {
            get { return MTCalibrator.SSLTParams.PortConnectors; }
        }

        protected ISSSTCalPortCollection SSSTport
        {
            get { return MTCalibrator.SSSTParams.PortConnectors; }
        }

        /// <summary>
        /// The properties below are shorthand for fields of the port 1 or port 2 entry in CollObj;
        /// they store nothing themselves.
        /// </summary>
        protected SOLXConnectorId SOLXId
        {
            get { return CollObj[PortNumberEnum.Test_Port1].SOLXId; }
            set { CollObj[PortNumberEnum.Test_Port1].SOLXId = value; }
        }
        protected SOLXConnectorId SOLX2Id
        {
            get { return CollObj[PortNumberEnum.Test_Port2].SOLXId; }
            set { CollObj[PortNumberEnum.Test_Port2].SOLXId = value; }
        }
        protected SSLTConnectorId SSLTId
        {
            get { return CollObj[PortNumberEnum.Test_Port1].SSLTId; }
            set { CollObj[PortNumberEnum.Test_Port1].SSLTId = value; }
        }
        protected SSLTConnectorId SSLT2Id
        {
            get { return CollObj[PortNumberEnum.Test_Port2].SSLTId; }
            set { CollObj[PortNumberEnum.Test_Port2].SSLTId = value; }
        }
        protected SSSTConnectorId SSSTId
        {
            get { return CollObj[PortNumberEnum.Test_Port1].SSSTId; }
            set { CollObj[PortNumberEnum.Test_Port1].SSSTId = value; }
        }
        protected SSSTConnectorId SSST2Id
        {
            get { return CollObj[PortNumberEnum.Test_Port2].SSSTId; }
            set { CollObj[PortNumberEnum.Test_Port2].SSSTId = value; }
        }

        protected ConnectorSex ConnectorSex
        {
            get { return CollObj[PortNumberEnum.Test_Port1].ConnectorSex; }
            set { CollObj[PortNumberEnum.Test_Port1].ConnectorSex = value; }
        }
        protected ConnectorSex Connector2Sex
        {
            get { return CollObj[PortNumberEnum.Test_Port2].ConnectorSex; }
            set { CollObj[PortNumberEnum.Test_Port2].ConnectorSex = value; }
        }

        protected PortNumberEnum PortSelection
        {
            get { return CollObj[PortNumberEnum.Test_Port1].PortSelection; }
            set { CollObj[PortNumberEnum.Test_Port1].PortSelection = value; }
        }
        protected PortNumberEnum Port2Selection
        {
            get { return CollObj[PortNumberEnum.Test_Port2].PortSelection; }
            set { CollObj[PortNumberEnum.Test_Port2].PortSelection = value; }
        }

        /// <summary>
        /// On subscribe, the form is refreshed from the calibrator before the user-define dialogs
        /// are hooked. Unsubscribing removes the same handler from the same two dialogs, so
        /// subscribe(true) and subscribe(false) calls are expected to pair up.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineSOLLDlg)(DialogCollections["UserDefineSOLLDialog"])).ValueChangedEvent += TwoPortWTwoPortCoaxialDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSLLDlg)(DialogCollections["UserDefineSSLLDialog"])).ValueChangedEvent += TwoPortWTwoPortCoaxialDlgVectorStar_ValueChangedEvent;
            }
            else
            {
                ((UserDefineSOLLDlg)(DialogCollections["UserDefineSOLLDialog"])).ValueChangedEvent -= TwoPortWTwoPortCoaxialDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSLLDlg)(DialogCollections["UserDefineSSLLDialog"])).ValueChangedEvent -= TwoPortWTwoPortCoaxialDlgVectorStar_ValueChangedEvent;
            }
        }

        /// <summary>
        /// A change in either user-define dialog can alter the connector list, so the combos are
        /// rebuilt.
        /// </summary>
        private void TwoPortWTwoPortCoaxialDlgVectorStar_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }
        /// <summary>
        /// Refreshes the connector list, then for each port refills its combo with the connector
        /// names and sets the combo text from the port's current ids. In a DropDownList combo,
        /// setting Text selects the matching item, and changing the selection can raise the
        /// SelectedIndexChanged handlers, which decode the index back into the port's ids. The
        /// group-box title is then rebuilt.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            foreach (var c in CollObj)
            {
                c.StandardSel.Items.Clear();
                c.StandardSel.Items.AddRange(Connector.ConnectorType);
                c.StandardSel.Text = Connector.EncodeCoaxConnector(c, CalMethod);
                updateTestPortConnectorLabel(c);
            }
        }

        /// <summary>
        /// Any cal type other than these three leaves the radios as they were. Checking a radio
        /// raises its CheckedChanged handler, which enables or disables the port group boxes.
        /// </summary>
        protected void updateCalTypeForForm()
        {
            switch (MTCalibrator.TwoPortCalSubSet[CalNum.A].CalType)
            {
                case TwoPortCalType.TWO_PORT_2_PATH:
                    full2PortSel.Checked = true;
                    break;
                case TwoPortCalType.ONE_PATH_TWO_PORT_F_CAL:
                    onePath2PFSel.Checked = true;
                    break;
                case TwoPortCalType.ONE_PATH_TWO_PORT_R_CAL:
                    onePath2PRSel.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Copies calibrator state into the form. The calibrator stores SI units and the controls
        /// show display units, for example a length of 0.0254 m shows as 25.4 mm, a line loss of
        /// 2.5 per metre shows as 0.0025 dB/mm, and a reference frequency of 5E9 Hz shows as 5 GHz.
        /// Assigning a NumericUpDown Value outside its Minimum and Maximum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            updateCalTypeForForm();

            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Impedance);
            thruLengthPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Length * 1000);
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].LineLoss / 1000);
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].RefFrequency / 1E9);

            // Index 0 is "Through" and index 1 is "Reciprocal", following the order of the lineSel
            // items.
            if (MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else
                lineSel.SelectedIndex = 0;

            // Every load type other than Broad_Band is shown as sliding load.
            if (MTCalibrator.LoadTypeCollection[CalNum.A].LoadType == LoadType.Broad_Band)
            {
                bbLoadSelect.Checked = true;
            }
            else
            {
                slidingLoadSel.Checked = true;
            }


            // Each entry is filled from the method's port collection at the entry's own
            // PortSelection, so port 1 and port 2 settings never mix. A CalMethod outside the
            // three handled cases leaves the entry unchanged, and any load selection other than
            // Load2 shows as Load1.
            foreach (var c in CollObj)
            {
                switch (CalMethod)
                {
                    case CalMethod.SOLT:
                    case CalMethod.SOLR:
                        c.SOLXId = SOLXport[c.PortSelection].Connector.ConnectorType;
                        c.ConnectorSex = SOLXport[c.PortSelection].Connector.ConnectorSex;
                        c.LoadSelection = SOLXport[c.PortSelection].LoadSelection;
                        break;

                    case CalMethod.SSLT:
                        c.SSLTId = SSLTport[c.PortSelection].Connector.ConnectorType;
                        c.ConnectorSex = SSLTport[c.PortSelection].Connector.ConnectorSex;
                        c.LoadSelection = SSLTport[c.PortSelection].LoadSelection;
                        break;

                    case CalMethod.SSST:
                        c.SSSTId = SSSTport[c.PortSelection].Connector.ConnectorType;
                        c.ConnectorSex = SSSTport[c.PortSelection].Connector.ConnectorSex;
                        c.LoadSelection = SSSTport[c.PortSelection].LoadSelection;
                        break;
                }

                switch (c.PortSelection)
                {
                    case PortNumberEnum.Test_Port1:
                        if (c.LoadSelection == LoadSelection.Load2) p1Load2.Checked = true;
                        else p1Load1.Checked = true;
                        break;
                    case PortNumberEnum.Test_Port2:
                        if (c.LoadSelection == LoadSelection.Load2) p2Load2.Checked = true;
                        else p2Load1.Checked = true;
                        break;
                }
            }

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            Text = "Two Port Cal Setup" + NameOfDialog();
            // Runs only after the loop above has set the ids, because EncodeCoaxConnector reads
            // them to pick each combo's text.
            updateConnectorInfo();

            // Repeated here because updateCalTypeForForm may have checked another cal-type radio
            // from the stored calibrator state.
            if (IsVesuvius && !IsKrakatoa)
            {
                this.full2PortSel.Enabled = false;
                this.full2PortSel.Checked = false;
                this.onePath2PRSel.Enabled = false;
                this.onePath2PRSel.Checked = false;
                this.onePath2PFSel.Checked = true;
                this.onePath2PFSel.Enabled = true;
            }
        }

        /// <summary>
        /// Both overloads title the group box as the entry's Label followed by the coax connector
        /// label in parentheses; this one first looks up the entry by port number.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
        {
            IOnePortCalObj c = CollObj[p];
            c.TestPortGroupBox.Text = c.Label + "(" + Connector.GetCoaxConnectorLabel(c, CalMethod) + ")";
        }
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }

        protected virtual void updateTestPort1ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Test_Port1]);
        }
        protected virtual void updateTestPort2ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Test_Port2]);
        }

        /// <summary>
        /// Writes each entry back to the SOLX port collection, the inverse of the SOLT/SOLR case in
        /// updateThisForm; the SSLT and SSST versions below do the same for their own collections.
        /// </summary>
        private void updateMTSOLX()
        {
            PortNumberEnum p;
            foreach (var c in CollObj)
            {
                p = c.PortSelection;
                SOLXport[p].Connector.ConnectorType = c.SOLXId;
                SOLXport[p].Connector.ConnectorSex = c.ConnectorSex;
                SOLXport[p].LoadSelection = c.LoadSelection;
            }
        }
        private void updateMTSSLT()
        {
            PortNumberEnum p;
            foreach (var c in CollObj)
            {
                p = c.PortSelection;
                SSLTport[p].Connector.ConnectorType = c.SSLTId;
                SSLTport[p].Connector.ConnectorSex = c.ConnectorSex;
                SSLTport[p].LoadSelection = c.LoadSelection;
            }
        }
        private void updateMTSSST()
        {
            PortNumberEnum p;
            foreach (var c in CollObj)
            {
                p = c.PortSelection;
                SSSTport[p].Connector.ConnectorType = c.SSSTId;
                SSSTport[p].Connector.ConnectorSex = c.ConnectorSex;
                SSSTport[p].LoadSelection = c.LoadSelection;
            }
        }

        /// <summary>
        /// Get Approporiate Cal type by the radio button selection
        /// </summary>
        /// <returns>TwoPortCalType appropriate for the radio button</returns>
        private TwoPortCalType GetAppropriateCalACalType()
        {
            // If no cal-type radio is checked, the full two-port, two-path type is returned.
            TwoPortCalType calType = TwoPortCalType.TWO_PORT_2_PATH;

            if (full2PortSel.Checked)
            {
                calType = TwoPortCalType.TWO_PORT_2_PATH;
            }
            else if (onePath2PFSel.Checked)
            {
                calType = TwoPortCalType.ONE_PATH_TWO_PORT_F_CAL;
            }
            else if (onePath2PRSel.Checked)
            {
                calType = TwoPortCalType.ONE_PATH_TWO_PORT_R_CAL;
            }

            return calType;
        }

        /// <summary>
        /// The transmission port is set on the subset before the cal type is written to subset A.
        /// </summary>
        private void updateMTPortSelection()
        {
            MTCalibrator.TwoPortCalSubSet.SetCalAPort(calAPort);
            MTCalibrator.TwoPortCalSubSet[CalNum.A].CalType = GetAppropriateCalACalType();
        }

        /// <summary>
        /// Writes the form back into the calibrator, reversing the display conversions of
        /// updateThisForm. For example, 25.4 mm is stored as 0.0254, 0.0025 dB/mm is stored as 2.5,
        /// and 5 GHz is stored as 5E9. If a step throws, the writes made before it stay applied,
        /// the error is logged, and SendCommit is still set in finally.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.TransmissionPorts[CalAPort].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                MTCalibrator.TransmissionPorts[CalAPort].Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
                MTCalibrator.TransmissionPorts[CalAPort].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[CalAPort].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1E9;

                if (lineSel.SelectedIndex == 0) MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = false;
                else MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = true;

                // When the sliding-load radio is not checked, broadband is stored.
                if (slidingLoadSel.Checked)
                    MTCalibrator.LoadTypeCollection[CalNum.A].LoadType = LoadType.Sliding;
                else
                    MTCalibrator.LoadTypeCollection[CalNum.A].LoadType = LoadType.Broad_Band;

                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                // Each port's checked load radio goes into its entry.
                foreach (var c in CollObj)
                    c.LoadSelection = (c.PortSelection == PortNumberEnum.Test_Port2 ? p2Load2 : p1Load2).Checked
                        ? LoadSelection.Load2 : LoadSelection.Load1;

                // Must follow the load-selection loop above, because the updateMT methods copy
                // each entry's LoadSelection into the calibrator.
                switch (CalMethod)
                {
                    case CalMethod.SOLT:
                    case CalMethod.SOLR:
                        updateMTSOLX();
                        break;
                    case CalMethod.SSLT:
                        updateMTSSLT();
                        break;
                    case CalMethod.SSST:
                        updateMTSSST();
                        break;
                }

                updateMTPortSelection();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating response params: " + e.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// The OK button also carries DialogResult.OK; the calibrator is updated before the form
        /// closes.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        /// <summary>
        /// These three helpers copy a port entry's connector id and sex into the caller's
        /// variables, so the defaults the caller sets are always overwritten.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo(PortNumberEnum port, ref SOLXConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSLTConnectorInfo(PortNumberEnum port, ref SSLTConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SSLTId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSSTConnectorInfo(PortNumberEnum port, ref SSSTConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SSSTId;
            sex = CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// Handles both standard-info buttons and tells them apart by Button.Name; any other name
        /// falls back to port 1. The selected combo index picks the dialog: below
        /// Connector.UserDefineStartIndex() a built-in standard-info dialog opens, otherwise the
        /// matching user-define dialog. In both cases the port's connector id and sex are loaded
        /// into it first.
        /// </summary>
        private void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl dialogTemp = new BaseCalKitDialogControl();
            dialogTemp.LineType = this.LineType;

            dialogTemp.CalMethod = CalMethod;

            ComboBox cb = standardSel;
            ConnectorSex csex = ConnectorSex;
            PortNumberEnum port = PortNumberEnum.Test_Port1;

            switch (((Button)sender).Name)
            {
                case "standardInfoButton":
                    cb = CollObj[PortNumberEnum.Test_Port1].StandardSel;
                    port = PortNumberEnum.Test_Port1;
                    break;
                case "standardInfoButton2":
                    cb = CollObj[PortNumberEnum.Test_Port2].StandardSel;
                    port = PortNumberEnum.Test_Port2;
                    break;
            }

            csex = CollObj[port].ConnectorSex;


            switch (CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLR:
                    {
                        SOLXConnectorId id = SOLXConnectorId.SMA;
                        getAppropriateSOLXConnectorInfo(port, ref id, ref csex);

                        if (cb.SelectedIndex < Connector.UserDefineStartIndex())
                        {
                            subDialogName = "StndrdInfoSOLXDialog";

                            ((StandardInfoSOLXDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((StandardInfoSOLXDlg)(DialogCollections[subDialogName])).Sex = csex;
                        }
                        else
                        {
                            subDialogName = "UserDefineSOLLDialog";

                            ((UserDefineSOLLDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((UserDefineSOLLDlg)(DialogCollections[subDialogName])).Sex = csex;
                        }
                    }
                    break;

                case CalMethod.SSLT:
                    {
                        SSLTConnectorId id = SSLTConnectorId.Other_Ind;
                        getAppropriateSSLTConnectorInfo(port, ref id, ref csex);

                        if (cb.SelectedIndex < Connector.UserDefineStartIndex())
                        {
                            subDialogName = "StndrdInfoSSLDialog";

                            ((StandardInfoOffsetShortDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((StandardInfoOffsetShortDlg)(DialogCollections[subDialogName])).Sex = csex;
                        }
                        else
                        {
                            subDialogName = "UserDefineSSLLDialog";

                            ((UserDefineSSLLDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((UserDefineSSLLDlg)(DialogCollections[subDialogName])).Sex = csex;
                        }
                    }
                    break;

                // Only the SSST dialogs also receive the line type, and the user-define one
                // receives the cal method as well.
                case CalMethod.SSST:
                    {
                        SSSTConnectorId id = SSSTConnectorId.Other_Ind;
                        getAppropriateSSSTConnectorInfo(port, ref id, ref csex);

                        if (cb.SelectedIndex < Connector.UserDefineStartIndex())
                        {
                            subDialogName = "StndrdInfoSSSDialog";

                            ((StandardInfoTripleOffsetShortDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((StandardInfoTripleOffsetShortDlg)(DialogCollections[subDialogName])).Sex = csex;
                            ((StandardInfoTripleOffsetShortDlg)(DialogCollections[subDialogName])).LineType = this.LineType;
                        }
                        else
                        {
                            subDialogName = "UserDefineSSSDialog";

                            ((UserDefineSSSDlg)(DialogCollections[subDialogName])).ConnectorId = id;
                            ((UserDefineSSSDlg)(DialogCollections[subDialogName])).Sex = csex;
                            ((UserDefineSSSDlg)(DialogCollections[subDialogName])).LineType = this.LineType;
                            ((UserDefineSSSDlg)(DialogCollections[subDialogName])).CalMethod = CalMethod;
                        }
                    }
                    break;
            }

            // subDialogName has been set in each handled case above; the base changeDialog_Click
            // is then called with it in place.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Passes straight through to the base handler.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Turns the port 1 combo index into the id type that matches CalMethod.
        /// Connector.ConnectorSex is read after the decode call, and then the port 1 group-box
        /// title is rebuilt.
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLR:
                    SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    break;
                case CalMethod.SSLT:
                    SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex);
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Same as the port 1 handler, but stores into the port 2 entry and rebuilds the port 2
        /// title.
        /// </summary>
        protected virtual void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLR:
                    SOLX2Id = Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);
                    break;
                case CalMethod.SSLT:
                    SSLT2Id = Connector.DecodeCoaxSSL(standardSel2.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    SSST2Id = Connector.DecodeCoaxSSS(standardSel2.SelectedIndex);
                    break;
            }
            Connector2Sex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Wired to the reference-impedance box's Leave event; it only forwards to the base.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Fires both when the sliding radio is checked and when it is cleared, so the note tracks
        /// the selection either way.
        /// </summary>
        private void slidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            if (slidingLoadSel.Checked)
            {
                loadtypeNote.Visible = true;
            }
            else
            {
                loadtypeNote.Visible = false;
            }
        }

        /// <summary>
        /// These three handlers do not test Checked, so each also runs when its radio is being
        /// cleared. Full two-port enables both ports, forward one-path enables only port 1, and
        /// reverse one-path enables only port 2.
        /// </summary>
        private void full2PortSel_CheckedChanged(object sender, EventArgs e)
        {
            port1GroupBox.Enabled = true;
            port2GroupBox.Enabled = true;
        }

        private void onePath2PFSel_CheckedChanged(object sender, EventArgs e)
        {
            port1GroupBox.Enabled = true;
            port2GroupBox.Enabled = false;

        }

        private void onePath2PRSel_CheckedChanged(object sender, EventArgs e)
        {
            port1GroupBox.Enabled = false;
            port2GroupBox.Enabled = true;

        }

        /// <summary>
        /// Shows the ps-to-mm conversion dialog, then reads its LengthInMM into the thru length.
        /// The value is clamped to the control's Minimum and Maximum so the Value assignment cannot
        /// throw on range; a failed conversion is logged as info and leaves the length as it was.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";

            //Switch to the dialog box
            changeDialog_Click(sender, e);

            try
            {
                decimal valTemp = Convert.ToDecimal(((ConvertpsTOmmDlg)(DialogCollections[subDialogName])).LengthInMM);
                if (valTemp > thruLengthPE.Maximum)
                {
                    valTemp = thruLengthPE.Maximum;
                }
                else if (valTemp < thruLengthPE.Minimum)
                {
                    valTemp = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = valTemp;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the named dialog modally and returns its result; any exception, including a
        /// missing name, is written to the console and reported as Abort.
        /// </summary>
        public DialogResult DisplayDlgAndGetResult(string name)
        {
            try
            {
                return DialogCollections[name].ShowDialog();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in DisplayDlgAndGetResult" + ex.Message);
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// The cast yields null when the collection returns null, and the Manual setting is skipped
        /// in that case. Only a Yes from the first dialog opens the second one, and only a Yes from
        /// the second refreshes the connector combos; every other result leaves the form untouched.
        /// </summary>
        private void LoadCalKitPort1_Click(object sender, EventArgs e)
        {

            // Set CalKitSelectionType of LoadCalKit to Manual before showing it
            InstallCalKit1DlgVectorStar loadCalKitDlg = (InstallCalKit1DlgVectorStar)DialogCollections["InstallCalKitDialog1VectorStar"];
            if (loadCalKitDlg != null)
            {
                loadCalKitDlg.CalKitSelectionType = GUIEnum.CalKitSelectionType.Manual;
            }

            // display Load Cal Kit dlg and updates cal kit selection comboboxes
            DialogResult result = DisplayDlgAndGetResult("InstallCalKitDialog1VectorStar");
            switch (result)
            {
                case DialogResult.Yes:
                    // when pass to 2nd Load Cal Kit, its in manual mode, so it will request for manual cal kit files
                    result = DisplayDlgAndGetResult("InstallCalKitDialog3");
                    // only update variables if load okay, if not we revert to previous loaded
                    if (result == DialogResult.Yes)
                        updateConnectorInfo();
                    break;
            }
        }

        /// <summary>
        /// Port 2 runs the same cal-kit flow as port 1; nothing in it depends on which button was
        /// pressed.
        /// </summary>
        private void LoadCalKitPort2_Click(object sender, EventArgs e)
        {
            LoadCalKitPort1_Click(sender, e);
        }
    }
}
