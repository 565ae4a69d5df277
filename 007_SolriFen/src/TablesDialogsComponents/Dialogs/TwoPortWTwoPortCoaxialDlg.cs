/*
 * Provides a Windows Forms dialog for setting up a two-port coaxial calibration. It loads the
 * calibrator's transmission-port settings, load type, reference impedance and per-port connector
 * choices into its controls, lets the user edit them, and writes them back when OK is pressed.
 * Per-port state lives in CollObj, a collection of one-port entries keyed by test port. The SOLX,
 * SSLT and SSST properties reach the calibrator's port connectors, and CalMethod decides which of
 * the three is read or written. SubscribeEvents(true) first loads the form through updateThisForm
 * and then hooks the user-defined kit dialogs, so that edits made there refresh the connector
 * lists. On OK, updateMTVariables copies the controls into CollObj and then into the calibrator.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolriFen.Events;
    using AC_MiddleTierPublic;

    /// <summary>
    /// The base class supplies MTCalibrator, CalMethod, LineType, DialogCollections, subDialogName
    /// and m_Connector, which every method below relies on.
    /// </summary>
    public class TwoPortWTwoPortCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Alias of the inherited m_Connector, set in the constructor. It fills the connector
        /// lists, encodes and decodes combo selections to connector ids, and builds the group-box
        /// labels.
        /// </summary>
        protected ConnectorList Connector;
        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected GroupBox port2GroupBox;
        protected GroupBox port1GroupBox;
        protected Button standardInfoButton;
        protected Label selectStandardLabel;
        protected ComboBox standardSel;
        protected Button applyButton;
        protected ComboBox standardSel2;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        #region load type selection
        /// <summary>
        /// Broadband-load radios for each port. updateThisForm checks them from the calibrator's
        /// LoadSelection, and updateMTVariables reads them back into each CollObj entry.
        /// </summary>
        private RadioButton p2Load2;
        private RadioButton p2Load1;
        private Label p2SelectBBTypeLO;
        private RadioButton p1Load2;
        private RadioButton p1Load1;
        private Label label1;
        private RadioButton slidingLoadSel;
        private RadioButton bbLoadSelect;
        protected Label loadtypeNote;

        #endregion
        #region cal type selection
        /// <summary>
        /// Cal-type radios. Their CheckedChanged handlers enable or disable the port group boxes,
        /// so the order in which they are set decides which box ends up enabled.
        /// </summary>
        private RadioButton onePath2PRSel;
        private RadioButton onePath2PFSel;
        private RadioButton full2PortSel;

        #endregion
        #region throuch or reciporocal panel selection
        /// <summary>
        /// Thru-line controls are shown in display units, millimetres, dB/mm and GHz, and are
        /// converted to and from the calibrator's units in updateThisForm and updateMTVariables.
        /// lineSel index 0 is Through and index 1 is Reciprocal.
        /// </summary>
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

        #endregion

        protected GroupBox selectCalTypeGrpBox;
        protected GroupBox loadTypeGrpBox;
        protected GroupBox throuOrReciprGroupBox;

        protected Panel p2SelectBBLoadPanel;
        protected Panel p1SelectBBLoadPanel;

        protected Button LoadCalKitPort1;
        private Button LoadCalKitPort2;
        /// <summary>
        /// Key into MTCalibrator.TransmissionPorts for every thru-line read and write. The backing
        /// field starts at Port1Port2.
        /// </summary>
        protected MTEnum.TransmissionPort CalAPort
        {
            get
            {
                // Returns the backing field that updateMTPortSelection passes to SetCalAPort.
                return this.calAPort;
            }

            set
            {
                // The setter writes only on a change, so assigning the same value has no effect.
                if (this.calAPort != value)
                {
                    this.calAPort = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets CollObj.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            // Holds one entry per test port, indexed by PortNumberEnum. The constructor fills it
            // with a collection built for TestPort2 and binds controls to both its TestPort1 and
            // TestPort2 entries.
            get
            {
                return this.collObj;
            }

            set
            {
                this.collObj = value;
            }
        }

        /// <summary>
        /// The coll obj.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(MTEnum.PortNumberEnum.TestPort2);

        /// <summary>
        /// The cal a port.
        /// </summary>
        private MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.Port1Port2;

        /// <summary>
        /// The port.
        /// </summary>
        protected PortSel Port = new PortSel();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the TwoPortWTwoPortCoaxialDlg class.
        /// </summary>
        public TwoPortWTwoPortCoaxialDlg()
        {
            // Must run first, because every line below touches controls that it creates.
            this.InitializeComponent();
            // Copies the base connector helper into the protected field that the rest of the class
            // uses.
            this.Connector = this.m_Connector;

            // Replaces the designer's label text, so the unit shown comes from
            // Terminator.GreekOmega and not from the text set in InitializeComponent.
            this.refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            this.thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";    
            
            // Hands each port entry the combo box and group box for its port. Port 1 gets
            // standardSel and port1GroupBox, and port 2 gets standardSel2 and port2GroupBox.
            this.CollObj[MTEnum.PortNumberEnum.TestPort1].SetComboBoxObj(this.standardSel, this.port1GroupBox);
            this.CollObj[MTEnum.PortNumberEnum.TestPort2].SetComboBoxObj(this.standardSel2, this.port2GroupBox);

            // The cal-type handlers fire on both check and uncheck, and each one sets both group
            // boxes. The last change applied here, checking one-path forward, leaves port 1
            // enabled and port 2 disabled.
            this.full2PortSel.Enabled = false;
            this.full2PortSel.Checked = false;
            this.onePath2PRSel.Enabled = false;
            this.onePath2PRSel.Checked = false;
            this.onePath2PFSel.Checked = true;
            this.onePath2PFSel.Enabled = true;

            // Port 2's group box is hidden from the start, on top of being disabled by the
            // one-path forward handler.
            this.port2GroupBox.Visible = false;
            // With lineSel disabled, its index changes only through updateThisForm, which copies
            // UseReciprocal from the calibrator.
            this.lineSel.Enabled = false;
        }

        /// <summary>
        /// Gets sOLXPort.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport
        {
            get
            {
                // Reads through MTCalibrator on every access, so it always reflects the
                // calibrator's current SOLX port collection and nothing is cached here.
                return this.MTCalibrator.SolxParams.PortConnectors;
            }
        }

        /// <summary>
        /// Gets sSLTPort.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport
        {
            get
            {
                // Live view of the calibrator's SSLT port connectors, indexed by port number in
                // updateThisForm and updateMTSSLT.
                return this.MTCalibrator.SSLTParams.PortConnectors;
            }
        }

        /// <summary>
        /// Gets sSSTPort.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPortCollection SSSTport
        {
            get
            {
                // Live view of the calibrator's SSST port connectors, indexed by port number in
                // updateThisForm and updateMTSSST.
                return this.MTCalibrator.SSSTParams.PortConnectors;
            }
        }

        /// <summary>
        /// Gets or sets sOLXId.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId
        {
            get
            {
                // Port 1 shortcut: reads the TestPort1 entry's SOLX connector id. SOLX2Id below
                // does the same for TestPort2.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort1].SOLXId;
            }

            set
            {
                // Written by standardSel_SelectedIndexChanged after decoding the port 1 combo
                // index.
                this.CollObj[MTEnum.PortNumberEnum.TestPort1].SOLXId = value;
            }
        }

        /// <summary>
        /// Gets or sets sOLX2Id.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX2Id
        {
            get
            {
                // Port 2 counterpart of SOLXId, written from standardSel2.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort2].SOLXId;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort2].SOLXId = value;
            }
        }

        /// <summary>
        /// Gets or sets sSLTId.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId
        {
            get
            {
                // Port 1 SSLT id, used when CalMethod is ManualSSLT.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort1].SSLTId;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort1].SSLTId = value;
            }
        }

        /// <summary>
        /// Gets or sets sSLT2Id.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT2Id
        {
            get
            {
                // Port 2 SSLT id, written from standardSel2 under ManualSSLT.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort2].SSLTId;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort2].SSLTId = value;
            }
        }

        /// <summary>
        /// Gets or sets sSSTId.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSSTId
        {
            get
            {
                // Port 1 SSST id, used when CalMethod is ManualSSST.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort1].SSSTId;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort1].SSSTId = value;
            }
        }

        /// <summary>
        /// Gets or sets sSST2Id.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSST2Id
        {
            get
            {
                // Port 2 SSST id, written from standardSel2 under ManualSSST.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort2].SSSTId;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort2].SSSTId = value;
            }
        }

        /// <summary>
        /// Gets or sets connectorSex.
        /// </summary>
        protected MTEnum.ConnectorSex ConnectorSex
        {
            get
            {
                // Port 1 connector sex. It is shared by all three cal methods, unlike the
                // per-method ids.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort1].ConnectorSex;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort1].ConnectorSex = value;
            }
        }

        /// <summary>
        /// Gets or sets connector2Sex.
        /// </summary>
        protected MTEnum.ConnectorSex Connector2Sex
        {
            get
            {
                // Port 2 connector sex, set from Connector.ConnectorSex after a standardSel2
                // change.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort2].ConnectorSex;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort2].ConnectorSex = value;
            }
        }

        /// <summary>
        /// Gets or sets portSelection.
        /// </summary>
        protected MTEnum.PortNumberEnum PortSelection
        {
            get
            {
                // Which test port the TestPort1 entry maps to. The update loops use each entry's
                // PortSelection as the key into the calibrator's port collections.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort1].PortSelection;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort1].PortSelection = value;
            }
        }

        /// <summary>
        /// Gets or sets port2Selection.
        /// </summary>
        protected MTEnum.PortNumberEnum Port2Selection
        {
            get
            {
                // TestPort2 entry's port mapping, the key used when writing port 2's connector
                // data.
                return this.CollObj[MTEnum.PortNumberEnum.TestPort2].PortSelection;
            }

            set
            {
                this.CollObj[MTEnum.PortNumberEnum.TestPort2].PortSelection = value;
            }
        }

        /// <summary>
        /// The subscribe events.
        /// </summary>
        /// <param name="subscribe">
        /// The subscribe.
        /// </param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Runs the base subscription logic before this class adds or removes its own handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Loads the form from the calibrator before the value-changed hooks are attached,
                // so the initial load is not also triggered through those handlers.
                this.updateThisForm();

                //Add required event subscriptions
                ((UserDefineSOLLDlg)this.DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
                ((UserDefineSSLLDlg)this.DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
                ((UserDefineSSSDlg)this.DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
            }
            else
            {
                //Remove required event subscriptions
                ((UserDefineSOLLDlg)this.DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
                ((UserDefineSSLLDlg)this.DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
                ((UserDefineSSSDlg)this.DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= this.TwoPortWTwoPortCoaxialDlg_ValueChangedEvent;
            }
        }

        /// <summary>
        /// The two port w two port coaxial dlg_ value changed event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void TwoPortWTwoPortCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Any change in the user-defined SOLL, SSLL or SSS dialogs lands here and rebuilds
            // both ports' combo lists and labels, so newly defined kits appear.
            this.updateConnectorInfo();
        }

        /// <summary>
        /// Rebuilds each port's combo from the connector helper's current list and selects the
        /// entry that matches that port's stored id for the active CalMethod. Because the combos
        /// are DropDownList, setting Text selects a matching item, which can raise the
        /// SelectedIndexChanged handlers below and write the decoded id back into CollObj.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            // Refreshes the helper's connector list before ConnectorType is read in the loop.
            this.Connector.getCorrectConnectorType();

            foreach (IOnePortCalObj t in this.CollObj)
            {
                // Clearing before AddRange stops repeated refreshes from piling up duplicate
                // items.
                t.StandardSel.Items.Clear();
                t.StandardSel.Items.AddRange(this.Connector.ConnectorType);
                t.StandardSel.Text = this.Connector.EncodeCoaxConnector(t, this.CalMethod);

                // Group box text is rebuilt after the combo so that it reflects the same entry.
                this.updateTestPortConnectorLabel(t);
            }
        }

        /// <summary>
        /// The update cal type for form.
        /// </summary>
        protected void updateCalTypeForForm()
        {
            // Shows the calibrator's stored cal type for set N1. A type other than these three
            // leaves the radios as they are.
            switch (this.MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.N1].CalType)
            {
                case MTEnum.TwoPortCalType.Full2Port:
                    this.full2PortSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.OnePath2PortForward:
                    this.onePath2PFSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.OnePath2PortReverse:
                    this.onePath2PRSel.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The update this form.
        /// </summary>
        protected virtual void updateThisForm()
        {
            // The helper needs the calibrator, line type and method before any encode, decode or
            // label call made later in this method.
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.Connector.LineType = this.LineType;
            this.Connector.CalMethod = this.CalMethod;

            // Update Cal Type
            this.updateCalTypeForForm();

            // Impedance is shown unchanged. Setting a NumericUpDown Value outside its Minimum or
            // Maximum throws, so the calibrator's values must fit the designer ranges.
            this.thruImpedancePE.Value = Convert.ToDecimal(this.MTCalibrator.TransmissionPorts[this.CalAPort].Impedance);
            // Length is multiplied by 1000 for the mm display; for example, a stored 0.0125 shows
            // as 12.5. updateMTVariables divides by 1000 to undo it.
            this.thruLengthPE.Value = Convert.ToDecimal((this.MTCalibrator.TransmissionPorts[this.CalAPort] as AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel).Length * 1000.0);
            // Loss is divided by 1000 for the dB/mm display, so a stored 2500 shows as 2.5.
            // updateMTVariables multiplies by 1000 to restore it.
            this.thruLineLossPE.Value = Convert.ToDecimal(this.MTCalibrator.TransmissionPorts[this.CalAPort].LineLoss / 1000.0);
            // Frequency is shown in GHz; for example, 2.5E9 shows as 2.5. updateMTVariables
            // multiplies by 1.0E9 to restore it.
            this.thruLossFreqPE.Value = Convert.ToDecimal(this.MTCalibrator.TransmissionPorts[this.CalAPort].RefFrequency / 1.0E9);

            // Index 1 is "Reciprocal" and index 0 is "Through", as ordered in the designer items.
            if (this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal)
            {
                this.lineSel.SelectedIndex = 1;
            }
            else
            {
                this.lineSel.SelectedIndex = 0;
            }

            // Any load type other than BroadBandLoad checks the sliding radio, whose handler also
            // shows the note.
            if (this.MTCalibrator.LoadTypeCollection[MTEnum.CalNum.N1].LoadType == MTEnum.LoadType.BroadBandLoad)
            {
                this.bbLoadSelect.Checked = true;
            }
            else
            {
                this.slidingLoadSel.Checked = true;
            }

            // Copies each port's connector id, sex and load choice from the calibrator port
            // matching its PortSelection. A CalMethod outside these cases leaves the entry
            // unchanged.
            foreach (IOnePortCalObj t in this.CollObj)
            {
                switch (this.CalMethod)
                {
                    case MTEnum.CalMethod.EcalSOLX:
                    case MTEnum.CalMethod.ManualSOLX:
                        t.SOLXId = this.SOLXport[t.PortSelection].Connector.ConnectorType;
                        t.ConnectorSex = this.SOLXport[t.PortSelection].Connector.ConnectorSex;
                        t.LoadSelection = this.SOLXport[t.PortSelection].LoadSelection;
                        break;
                    case MTEnum.CalMethod.ManualSSLT:
                        t.SSLTId = this.SSLTport[t.PortSelection].Connector.ConnectorType;
                        t.ConnectorSex = this.SSLTport[t.PortSelection].Connector.ConnectorSex;
                        t.LoadSelection = this.SSLTport[t.PortSelection].LoadSelection;
                        break;
                    case MTEnum.CalMethod.ManualSSST:
                        t.SSSTId = this.SSSTport[t.PortSelection].Connector.ConnectorType;
                        t.ConnectorSex = this.SSSTport[t.PortSelection].Connector.ConnectorSex;
                        t.LoadSelection = this.SSSTport[t.PortSelection].LoadSelection;
                        break;
                }

                // Only Load1 and Load2 check a radio here. Any other selection leaves the radios in their
                // current state.
                switch (t.PortSelection)
                {
                    // Port 1's radios are set only when its entry maps to TestPort1, and the same
                    // holds for port 2 below.
                    case MTEnum.PortNumberEnum.TestPort1:
                        if (t.LoadSelection == MTEnum.LoadSelection.Load1)
                        {
                            this.p1Load1.Checked = true;
                        }
                        else if (t.LoadSelection == MTEnum.LoadSelection.Load2)
                        {
                            this.p1Load2.Checked = true;
                        }

                        break;
                    case MTEnum.PortNumberEnum.TestPort2:
                        if (t.LoadSelection == MTEnum.LoadSelection.Load1)
                        {
                            this.p2Load1.Checked = true;
                        }
                        else if (t.LoadSelection == MTEnum.LoadSelection.Load2)
                        {
                            this.p2Load2.Checked = true;
                        }

                        break;
                }
            }
            // Must lie within refImpedancePE's range, or setting Value throws.
            this.refImpedancePE.Value = Convert.ToDecimal(this.MTCalibrator.RefImpedance);
            
            // NameOfDialog's result is appended to the fixed title.
            this.Text = "Two Port Cal Setup" + this.NameOfDialog();

            // Runs after the loop, so that the combos are encoded from the ids just loaded.
            this.updateConnectorInfo();  //Updates the label and the combo box

            // Repeats the constructor's cal-type setup, overriding what updateCalTypeForForm
            // checked. The final state is therefore always one-path forward, with port 1 enabled
            // and port 2 disabled.
            this.full2PortSel.Enabled = false;
            this.full2PortSel.Checked = false;
            this.onePath2PRSel.Enabled = false;
            this.onePath2PRSel.Checked = false;
            this.onePath2PFSel.Checked = true;
            this.onePath2PFSel.Enabled = true;
        }

        /// <summary>
        /// The update test port connector label.
        /// </summary>
        /// <param name="p">
        /// The p.
        /// </param>
        protected virtual void updateTestPortConnectorLabel(MTEnum.PortNumberEnum p)
        {
            // Overload taking a port number. It looks up that port's entry and builds the same
            // label as the entry overload.
            IOnePortCalObj r = this.CollObj[p];
            r.TestPortGroupBox.Text = r.Label + "(" + this.Connector.GetCoaxConnectorLabel(r, this.CalMethod) + ")";
        }

        /// <summary>
        /// The update test port connector label.
        /// </summary>
        /// <param name="r">
        /// The r.
        /// </param>
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            // Label text is the entry's Label followed by the helper's connector label in
            // parentheses, for the active CalMethod.
            r.TestPortGroupBox.Text = r.Label + "(" + this.Connector.GetCoaxConnectorLabel(r, this.CalMethod) + ")";
        }

        /// <summary>
        /// The update test port 1 connector label.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            // Called after a port 1 combo change, so that only port 1's group box text is rebuilt.
            this.updateTestPortConnectorLabel(this.CollObj[MTEnum.PortNumberEnum.TestPort1]);
        }
        
        /// <summary>
        /// The update test port 2 connector label.
        /// </summary>
        protected virtual void updateTestPort2ConnectorLabel()
        {
            // Called after a port 2 combo change.
            this.updateTestPortConnectorLabel(this.CollObj[MTEnum.PortNumberEnum.TestPort2]);
        }

        /// <summary>
        /// The update m t s o l x.
        /// </summary>
        private void updateMTSOLX()
        {
            // Mirror of the SOLX read in updateThisForm. It writes each entry's id, sex and load
            // choice into the calibrator's SOLX port keyed by that entry's PortSelection.
            MTEnum.PortNumberEnum p;

            foreach (IOnePortCalObj r in this.CollObj)
            {
                p = r.PortSelection;
                this.SOLXport[p].Connector.ConnectorType = r.SOLXId;
                this.SOLXport[p].Connector.ConnectorSex = r.ConnectorSex;
                this.SOLXport[p].LoadSelection = r.LoadSelection;
            }
        }

        /// <summary>
        /// The update m t s s l t.
        /// </summary>
        private void updateMTSSLT()
        {
            // SSLT counterpart of updateMTSOLX, keyed by each entry's PortSelection.
            MTEnum.PortNumberEnum p;

            foreach (IOnePortCalObj r in this.CollObj)
            {
                p = r.PortSelection;
                this.SSLTport[p].Connector.ConnectorType = r.SSLTId;
                this.SSLTport[p].Connector.ConnectorSex = r.ConnectorSex;
                this.SSLTport[p].LoadSelection = r.LoadSelection;
            }
        }

        /// <summary>
        /// The update m t s s s t.
        /// </summary>
        private void updateMTSSST()
        {
            // SSST counterpart of updateMTSOLX.
            MTEnum.PortNumberEnum p;

            foreach (IOnePortCalObj r in this.CollObj)
            {
                p = r.PortSelection;
                this.SSSTport[p].Connector.ConnectorType = r.SSSTId;
                this.SSSTport[p].Connector.ConnectorSex = r.ConnectorSex;
                this.SSSTport[p].LoadSelection = r.LoadSelection;
            }
        }

        /// <summary>
        /// The get appropriate cal a cal type.
        /// </summary>
        /// <returns>
        /// The AC_MiddleTierPublic.MTEnum.TwoPortCalType.
        /// </returns>
        private MTEnum.TwoPortCalType GetAppropriateCalACalType()
        {
            // Full2Port is returned if none of the three radios is checked; otherwise the first
            // checked radio in this order wins.
            MTEnum.TwoPortCalType cPort = MTEnum.TwoPortCalType.Full2Port;

            if (this.full2PortSel.Checked)
            {
                cPort = MTEnum.TwoPortCalType.Full2Port;
            }
            else if (this.onePath2PFSel.Checked)
            {
                cPort = MTEnum.TwoPortCalType.OnePath2PortForward;
            }
            else if (this.onePath2PRSel.Checked)
            {
                cPort = MTEnum.TwoPortCalType.OnePath2PortReverse;
            }

            return cPort;
        }

        /// <summary>
        /// The update m t port selection.
        /// </summary>
        private void updateMTPortSelection()
        {
            // Sets the calibrator's active transmission port before writing set N1's cal type from
            // the radios.
            this.MTCalibrator.TwoPortCalSubSet.SetCalAPort(this.calAPort);
            this.MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.N1].CalType = this.GetAppropriateCalACalType();
        }

        /// <summary>
        /// The update m t variables.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            // The inner catch only logs, so an exception partway through leaves the steps already
            // run applied. The outer finally still sets SendCommit in every case.
            try
            {
                try
                {
                    // Reverses the display conversions: 12.5 mm becomes a length of 0.0125, 2.5
                    // dB/mm becomes a loss of 2500, and 2.5 GHz becomes 2.5E9.
                    this.MTCalibrator.TransmissionPorts[this.CalAPort].Impedance = Convert.ToDouble(this.thruImpedancePE.Value);
                    (this.MTCalibrator.TransmissionPorts[this.CalAPort] as AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel).Length = Convert.ToDouble(this.thruLengthPE.Value) / 1000.0;
                    this.MTCalibrator.TransmissionPorts[this.CalAPort].LineLoss = Convert.ToDouble(this.thruLineLossPE.Value) * 1000.0;
                    this.MTCalibrator.TransmissionPorts[this.CalAPort].RefFrequency = Convert.ToDouble(this.thruLossFreqPE.Value) * 1.0E9;
                    
                    // Index 0, "Through", clears UseReciprocal; any other index sets it.
                    if (this.lineSel.SelectedIndex == 0)
                    {
                        this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal = false;
                    }
                    else
                    {
                        this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal = true;
                    }

                    // An unchecked sliding radio is stored as BroadBandLoad, so no third load type
                    // can be written from here.
                    if (this.slidingLoadSel.Checked)
                    {
                        this.MTCalibrator.LoadTypeCollection[MTEnum.CalNum.N1].LoadType = MTEnum.LoadType.SlidingLoad;
                    }
                    else
                    {
                        this.MTCalibrator.LoadTypeCollection[MTEnum.CalNum.N1].LoadType = MTEnum.LoadType.BroadBandLoad;
                    }

                    // Written before the connector data so that both reach the calibrator in one
                    // pass.
                    this.MTCalibrator.RefImpedance = Convert.ToDouble(this.refImpedancePE.Value);

                    // Copies each port's checked load radio into its CollObj entry.
                    foreach (IOnePortCalObj r in this.CollObj)
                    {
                        // Any entry not mapped to TestPort2 reads port 1's radios. If neither
                        // radio of the pair is checked, the entry's LoadSelection keeps its
                        // previous value.
                        RadioButton load1 = r.PortSelection == MTEnum.PortNumberEnum.TestPort2 ? this.p2Load1 : this.p1Load1;
                        RadioButton load2 = r.PortSelection == MTEnum.PortNumberEnum.TestPort2 ? this.p2Load2 : this.p1Load2;
                        if (load1.Checked)
                        {
                            r.LoadSelection = MTEnum.LoadSelection.Load1;
                        }
                        else if (load2.Checked)
                        {
                            r.LoadSelection = MTEnum.LoadSelection.Load2;
                        }
                    }

                    // Must run after the radio loop above so that the fresh load choices are
                    // copied. A CalMethod outside these cases writes no connector data.
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.ManualSOLX:
                        case MTEnum.CalMethod.EcalSOLX:
                            this.updateMTSOLX();
                            break;

                        case MTEnum.CalMethod.ManualSSLT:
                            this.updateMTSSLT();
                            break;

                        case MTEnum.CalMethod.ManualSSST:
                            this.updateMTSSST();
                            break;
                    }

                    // Runs last, so that the cal type and transmission port are set after all
                    // other parameters.
                    this.updateMTPortSelection();
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog("Error in updating response params: " + ex.Message);
                }
            }
            finally
            {
                // Set in finally, so it is set whether or not the update succeeded.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// The apply button_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Writes every setting to the calibrator before closing. The button also carries
            // DialogResult.OK.
            this.updateMTVariables();
            this.Close();
        }

        /// <summary>
        /// The get appropriate s o l x connector info.
        /// </summary>
        /// <param name="port">
        /// The port.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="sex">
        /// The sex.
        /// </param>
        private void getAppropriateSOLXConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            // Fills both ref arguments from the port's CollObj entry, so the caller's starting
            // values are always overwritten.
            id = this.CollObj[port].SOLXId;
            sex = this.CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// The get appropriate s s l t connector info.
        /// </summary>
        /// <param name="port">
        /// The port.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="sex">
        /// The sex.
        /// </param>
        private void getAppropriateSSLTConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            // Same as the SOLX helper, but for the SSLT id.
            id = this.CollObj[port].SSLTId;
            sex = this.CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// The get appropriate s s s t connector info.
        /// </summary>
        /// <param name="port">
        /// The port.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="sex">
        /// The sex.
        /// </param>
        private void getAppropriateSSSTConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            // Same as the SOLX helper, but for the SSST id.
            id = this.CollObj[port].SSSTId;
            sex = this.CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// The standard info button generic_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl dlg = new BaseCalKitDialogControl();
            dlg.LineType = this.LineType;
            dlg.CalMethod = this.CalMethod;

            // Defaults to port 1. Both info buttons share this handler, and the sender's Name
            // picks the port; an unexpected name keeps port 1 but uses standardSel rather than the
            // entry's StandardSel.
            ComboBox stdSel = this.standardSel;
            MTEnum.ConnectorSex connectorSex = this.ConnectorSex;
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.TestPort1;

            switch (((Button)sender).Name)
            {
                case "standardInfoButton":
                    stdSel = this.CollObj[MTEnum.PortNumberEnum.TestPort1].StandardSel;
                    port = MTEnum.PortNumberEnum.TestPort1;
                    break;
                case "standardInfoButton2":
                    stdSel = this.CollObj[MTEnum.PortNumberEnum.TestPort2].StandardSel;
                    port = MTEnum.PortNumberEnum.TestPort2;
                    break;
            }

            // Sex is read again from the chosen port's entry, after the port is known.
            connectorSex = this.CollObj[port].ConnectorSex;

            // For each method, a combo index at or beyond the user-defined start index picks the
            // user-define dialog; otherwise the standard-info dialog is picked. For example, if
            // UserDefineStartIndex returned 5, indices 5 and up open the user-define dialog. A
            // CalMethod outside these cases leaves subDialogName unchanged.
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.ManualSOLX:
                case MTEnum.CalMethod.EcalSOLX:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId idSOLX = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.N_2_92_mm_M;

                    this.getAppropriateSOLXConnectorInfo(port, ref idSOLX, ref connectorSex);
                    // Compares the clicked port's combo index, not always port 1's.
                    if (stdSel.SelectedIndex >= this.Connector.UserDefineStartIndex())
                    {
                        this.subDialogName = "UserDefineSOLLDialog";

                        (this.DialogCollections[this.subDialogName] as UserDefineSOLLDlg).ConnectorId = idSOLX;
                        (this.DialogCollections[this.subDialogName] as UserDefineSOLLDlg).Sex = connectorSex;
                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSOLXDialog";

                        (this.DialogCollections[this.subDialogName] as StandardInfoSOLXDlg).ConnectorId = idSOLX;
                        (this.DialogCollections[this.subDialogName] as StandardInfoSOLXDlg).Sex = connectorSex;
                    }

                    break;
                case MTEnum.CalMethod.ManualSSLT:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId idSSLT = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.N_2_92_mm;

                    this.getAppropriateSSLTConnectorInfo(port, ref idSSLT, ref connectorSex);
                    // Same choice as the SOLX case, with the SSLL user-define dialog or the
                    // offset-short info dialog.
                    if (stdSel.SelectedIndex >= this.Connector.UserDefineStartIndex())
                    {
                        this.subDialogName = "UserDefineSSLLDialog";

                        (this.DialogCollections[this.subDialogName] as UserDefineSSLLDlg).ConnectorId = idSSLT;
                        (this.DialogCollections[this.subDialogName] as UserDefineSSLLDlg).Sex = connectorSex;
                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSSLDialog";

                        (this.DialogCollections[this.subDialogName] as StandardInfoOffsetShortDlg).ConnectorId = idSSLT;
                        (this.DialogCollections[this.subDialogName] as StandardInfoOffsetShortDlg).Sex = connectorSex;
                    }

                    break;
                case MTEnum.CalMethod.ManualSSST:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId idSSST = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.N_2_92_mm;

                    this.getAppropriateSSSTConnectorInfo(port, ref idSSST, ref connectorSex);
                    // The SSS dialogs also receive LineType, and the user-define one also receives
                    // CalMethod, before opening.
                    if (stdSel.SelectedIndex >= this.Connector.UserDefineStartIndex())
                    {
                        this.subDialogName = "UserDefineSSSDialog";

                        (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).ConnectorId = idSSST;
                        (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).Sex = connectorSex;

                        (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).LineType = this.LineType;
                        (this.DialogCollections[this.subDialogName] as UserDefineSSSDlg).CalMethod = this.CalMethod;
                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSSSDialog";

                        (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).ConnectorId = idSSST;
                        (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).Sex = connectorSex;

                        (this.DialogCollections[this.subDialogName] as StandardInfoTripleOffsetShortDlg).LineType = this.LineType;
                    }

                    break;
            }

            // Opens whichever dialog subDialogName now names, using the properties set above.
            this.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// The change dialog_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            // Adds nothing to the base behaviour; it exists so that this class's handlers call
            // through the override.
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// The standard sel_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes port 1's combo index into the id field for the active method. The sex is
            // copied from the helper afterwards, even when no method case matched.
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.EcalSOLX:
                case MTEnum.CalMethod.ManualSOLX:
                    this.SOLXId = this.Connector.DecodeCoaxSOLX(this.standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.ManualSSLT:
                    this.SSLTId = this.Connector.DecodeCoaxSSL(this.standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.ManualSSST:
                    this.SSSTId = this.Connector.DecodeCoaxSSS(this.standardSel.SelectedIndex);
                    break;
            }

            // Read after the decode call, then port 1's group box label is rebuilt.
            this.ConnectorSex = this.Connector.ConnectorSex;
            this.updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// The standard sel 2_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Port 2 counterpart: decodes standardSel2's index into the TestPort2 entry's id and
            // then copies the helper's sex.
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.EcalSOLX:
                case MTEnum.CalMethod.ManualSOLX:
                    this.SOLX2Id = this.Connector.DecodeCoaxSOLX(this.standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.ManualSSLT:
                    this.SSLT2Id = this.Connector.DecodeCoaxSSL(this.standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.ManualSSST:
                    this.SSST2Id = this.Connector.DecodeCoaxSSS(this.standardSel2.SelectedIndex);
                    break;
            }

            this.Connector2Sex = this.Connector.ConnectorSex;
            this.updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// The numeric entries_ leave_ generic.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Shared Leave handler for refImpedancePE; it only delegates to the base.
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// The sliding load sel_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void slidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            // The note is visible exactly while the sliding-load radio is checked.
            if (this.slidingLoadSel.Checked)
            {
                this.loadtypeNote.Visible = true;
            }
            else
            {
                this.loadtypeNote.Visible = false;
            }
        }

        /// <summary>
        /// The full 2 port sel_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void full2PortSel_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on uncheck as well as check, so the radio set last decides the final enabled
            // state.
            this.port1GroupBox.Enabled = true;
            this.port2GroupBox.Enabled = true;
        }

        /// <summary>
        /// The one path 2 p f sel_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void onePath2PFSel_CheckedChanged(object sender, EventArgs e)
        {
            // Forward path: port 1 enabled, port 2 disabled.
            this.port1GroupBox.Enabled = true;
            this.port2GroupBox.Enabled = false;
        }

        /// <summary>
        /// The one path 2 p r sel_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void onePath2PRSel_CheckedChanged(object sender, EventArgs e)
        {
            // Reverse path: port 2 enabled, port 1 disabled.
            this.port1GroupBox.Enabled = false;
            this.port2GroupBox.Enabled = true;
        }

        /// <summary>
        /// The ps to m m picture box_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // Opens the converter dialog, then copies its LengthInMM into thruLengthPE, clamped to
            // the control's range because an out-of-range Value throws. A value above Maximum is
            // set to Maximum.
            this.subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click(sender, e);

            // set thruLengthPE limits to make sure the converted value doesn't set it outside of them (this will cause a crash)
            try
            {
                // If the stored dialog is not a ConvertpsTOmmDlg, the as cast yields null; the
                // resulting exception is caught and logged.
                decimal convertedDecLength = Convert.ToDecimal((this.DialogCollections[this.subDialogName] as ConvertpsTOmmDlg).LengthInMM);
                if (convertedDecLength > this.thruLengthPE.Maximum)
                {
                    convertedDecLength = this.thruLengthPE.Maximum;
                }
                else if (convertedDecLength < this.thruLengthPE.Minimum)
                {
                    convertedDecLength = this.thruLengthPE.Minimum;
                }

                this.thruLengthPE.Value = convertedDecLength;
            }
            catch (Exception ex)
            {
                this.WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the named dialog modally. Any exception, including one from looking up the name,
        /// is written to the console and returns Abort.
        /// </summary>
        public System.Windows.Forms.DialogResult DisplayDlgAndGetResult(string name)
        {
            try
            {
                return this.DialogCollections[name].ShowDialog();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception in DisplayDlgAndGetResult" + ex.Message);
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// Connector lists and labels are rebuilt only when the inherited LoadCalKitPort returns
        /// Yes.
        /// </summary>
        private void LoadCalKitPort1_Click(object sender, EventArgs e)
        {
            if (this.LoadCalKitPort() == DialogResult.Yes)
                this.updateConnectorInfo();
        }

        private void LoadCalKitPort2_Click(object sender, EventArgs e)
        {
            // Port 2 reuses port 1's handler, so both buttons run the same LoadCalKitPort call
            // with no port argument.
            this.LoadCalKitPort1_Click(sender, e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose and only if they were
            // created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base class then releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortWTwoPortCoaxialDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.standardInfoButton = new System.Windows.Forms.Button();
            this.selectStandardLabel = new System.Windows.Forms.Label();
            this.standardSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.port1GroupBox = new System.Windows.Forms.GroupBox();
            this.LoadCalKitPort1 = new System.Windows.Forms.Button();
            this.p1SelectBBLoadPanel = new System.Windows.Forms.Panel();
            this.p1Load2 = new System.Windows.Forms.RadioButton();
            this.p1Load1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.loadtypeNote = new System.Windows.Forms.Label();
            this.slidingLoadSel = new System.Windows.Forms.RadioButton();
            this.bbLoadSelect = new System.Windows.Forms.RadioButton();
            this.port2GroupBox = new System.Windows.Forms.GroupBox();
            this.LoadCalKitPort2 = new System.Windows.Forms.Button();
            this.p2SelectBBLoadPanel = new System.Windows.Forms.Panel();
            this.p2Load2 = new System.Windows.Forms.RadioButton();
            this.p2Load1 = new System.Windows.Forms.RadioButton();
            this.p2SelectBBTypeLO = new System.Windows.Forms.Label();
            this.standardSel2 = new System.Windows.Forms.ComboBox();
            this.selectStandardLabel2 = new System.Windows.Forms.Label();
            this.standardInfoButton2 = new System.Windows.Forms.Button();
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.selectLine = new System.Windows.Forms.Label();
            this.lineSel = new System.Windows.Forms.ComboBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.loadTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.selectCalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.onePath2PRSel = new System.Windows.Forms.RadioButton();
            this.onePath2PFSel = new System.Windows.Forms.RadioButton();
            this.full2PortSel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.p2SelectBBLoadPanel.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScrollVPos = 2;
            this.scrollablePanel.Controls.Add(this.selectCalTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.loadTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.port2GroupBox);
            this.scrollablePanel.Controls.Add(this.port1GroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(605, 466);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;            
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(605, 466);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(605, 491);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(311, 439);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(168, 22);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(31, 24);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 16;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(259, 19);
            this.standardInfoButton.Name = "standardInfoButton";
            this.standardInfoButton.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new System.Drawing.Point(10, 20);
            this.selectStandardLabel.Name = "selectStandardLabel";
            this.selectStandardLabel.Size = new System.Drawing.Size(82, 13);
            this.selectStandardLabel.TabIndex = 15;
            this.selectStandardLabel.Text = "Cal Kit";
            // 
            // standardSel
            // 
            this.standardSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardSel.FormattingEnabled = true;
            this.standardSel.Items.AddRange(new object[] {
            "SMA (M)"});
            this.standardSel.Location = new System.Drawing.Point(134, 20);
            this.standardSel.Name = "standardSel";
            this.standardSel.Size = new System.Drawing.Size(110, 21);
            this.standardSel.TabIndex = 2;
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(206, 439);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.LoadCalKitPort1);
            this.port1GroupBox.Controls.Add(this.p1SelectBBLoadPanel);
            this.port1GroupBox.Controls.Add(this.standardSel);
            this.port1GroupBox.Controls.Add(this.selectStandardLabel);
            this.port1GroupBox.Controls.Add(this.standardInfoButton);
            this.port1GroupBox.Location = new System.Drawing.Point(34, 197);
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new System.Drawing.Size(373, 104);
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            this.port1GroupBox.Text = "Test Port 1";
            // 
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new System.Drawing.Point(259, 55);
            this.LoadCalKitPort1.Name = "LoadCalKitPort1";
            this.LoadCalKitPort1.Size = new System.Drawing.Size(91, 23);
            this.LoadCalKitPort1.TabIndex = 22;
            this.LoadCalKitPort1.Text = "Load Cal Kit";
            this.LoadCalKitPort1.UseVisualStyleBackColor = true;
            this.LoadCalKitPort1.Click += new System.EventHandler(this.LoadCalKitPort1_Click);
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Controls.Add(this.p1Load2);
            this.p1SelectBBLoadPanel.Controls.Add(this.p1Load1);
            this.p1SelectBBLoadPanel.Controls.Add(this.label1);
            this.p1SelectBBLoadPanel.Location = new System.Drawing.Point(7, 47);
            this.p1SelectBBLoadPanel.Name = "p1SelectBBLoadPanel";
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(246, 40);
            this.p1SelectBBLoadPanel.TabIndex = 21;
            // 
            // p1Load2
            // 
            this.p1Load2.AutoSize = true;
            this.p1Load2.Location = new System.Drawing.Point(188, 9);
            this.p1Load2.Name = "p1Load2";
            this.p1Load2.Size = new System.Drawing.Size(58, 17);
            this.p1Load2.TabIndex = 2;
            this.p1Load2.Text = "Load 2";
            this.p1Load2.UseVisualStyleBackColor = true;
            // 
            // p1Load1
            // 
            this.p1Load1.AutoSize = true;
            this.p1Load1.Checked = true;
            this.p1Load1.Location = new System.Drawing.Point(124, 9);
            this.p1Load1.Name = "p1Load1";
            this.p1Load1.Size = new System.Drawing.Size(58, 17);
            this.p1Load1.TabIndex = 1;
            this.p1Load1.TabStop = true;
            this.p1Load1.Text = "Load 1";
            this.p1Load1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select BB Load:";
            // 
            // loadtypeNote
            // 
            this.loadtypeNote.AutoSize = true;
            this.loadtypeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadtypeNote.Location = new System.Drawing.Point(12, 48);
            this.loadtypeNote.Name = "loadtypeNote";
            this.loadtypeNote.Size = new System.Drawing.Size(297, 12);
            this.loadtypeNote.TabIndex = 3;
            this.loadtypeNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.loadtypeNote.Visible = false;
            // 
            // slidingLoadSel
            // 
            this.slidingLoadSel.AutoSize = true;
            this.slidingLoadSel.Location = new System.Drawing.Point(141, 17);
            this.slidingLoadSel.Name = "slidingLoadSel";
            this.slidingLoadSel.Size = new System.Drawing.Size(83, 17);
            this.slidingLoadSel.TabIndex = 2;
            this.slidingLoadSel.TabStop = true;
            this.slidingLoadSel.Text = "Sliding Load";
            this.slidingLoadSel.UseVisualStyleBackColor = true;
            this.slidingLoadSel.CheckedChanged += new System.EventHandler(this.slidingLoadSel_CheckedChanged);
            // 
            // bbLoadSelect
            // 
            this.bbLoadSelect.AutoSize = true;
            this.bbLoadSelect.Checked = true;            
            this.bbLoadSelect.Location = new System.Drawing.Point(10, 19);
            this.bbLoadSelect.Name = "bbLoadSelect";
            this.bbLoadSelect.Size = new System.Drawing.Size(104, 17);
            this.bbLoadSelect.TabIndex = 1;
            this.bbLoadSelect.TabStop = true;
            this.bbLoadSelect.Text = "Broadband Load";
            this.bbLoadSelect.UseVisualStyleBackColor = true;
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Controls.Add(this.LoadCalKitPort2);
            this.port2GroupBox.Controls.Add(this.p2SelectBBLoadPanel);
            this.port2GroupBox.Controls.Add(this.standardSel2);
            this.port2GroupBox.Controls.Add(this.selectStandardLabel2);
            this.port2GroupBox.Controls.Add(this.standardInfoButton2);
            this.port2GroupBox.Location = new System.Drawing.Point(35, 318);
            this.port2GroupBox.Name = "port2GroupBox";
            this.port2GroupBox.Size = new System.Drawing.Size(373, 98);
            this.port2GroupBox.TabIndex = 3;
            this.port2GroupBox.TabStop = false;
            this.port2GroupBox.Text = "Test Port 2";
            // 
            // LoadCalKitPort2
            // 
            this.LoadCalKitPort2.Location = new System.Drawing.Point(259, 53);
            this.LoadCalKitPort2.Name = "LoadCalKitPort2";
            this.LoadCalKitPort2.Size = new System.Drawing.Size(91, 23);
            this.LoadCalKitPort2.TabIndex = 20;
            this.LoadCalKitPort2.Text = "Load Cal Kit";
            this.LoadCalKitPort2.UseVisualStyleBackColor = true;
            this.LoadCalKitPort2.Click += new System.EventHandler(this.LoadCalKitPort2_Click);
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Controls.Add(this.p2Load2);
            this.p2SelectBBLoadPanel.Controls.Add(this.p2Load1);
            this.p2SelectBBLoadPanel.Controls.Add(this.p2SelectBBTypeLO);
            this.p2SelectBBLoadPanel.Location = new System.Drawing.Point(7, 46);
            this.p2SelectBBLoadPanel.Name = "p2SelectBBLoadPanel";
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(246, 40);
            this.p2SelectBBLoadPanel.TabIndex = 19;
            // 
            // p2Load2
            // 
            this.p2Load2.AutoSize = true;
            this.p2Load2.Location = new System.Drawing.Point(188, 9);
            this.p2Load2.Name = "p2Load2";
            this.p2Load2.Size = new System.Drawing.Size(58, 17);
            this.p2Load2.TabIndex = 2;
            this.p2Load2.Text = "Load 2";
            this.p2Load2.UseVisualStyleBackColor = true;
            // 
            // p2Load1
            // 
            this.p2Load1.AutoSize = true;
            this.p2Load1.Checked = true;
            this.p2Load1.Location = new System.Drawing.Point(124, 9);
            this.p2Load1.Name = "p2Load1";
            this.p2Load1.Size = new System.Drawing.Size(58, 17);
            this.p2Load1.TabIndex = 1;
            this.p2Load1.TabStop = true;
            this.p2Load1.Text = "Load 1";
            this.p2Load1.UseVisualStyleBackColor = true;
            // 
            // p2SelectBBTypeLO
            // 
            this.p2SelectBBTypeLO.AutoSize = true;
            this.p2SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
            this.p2SelectBBTypeLO.Name = "p2SelectBBTypeLO";
            this.p2SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
            this.p2SelectBBTypeLO.TabIndex = 0;
            this.p2SelectBBTypeLO.Text = "Select BB Load:";
            // 
            // standardSel2
            // 
            this.standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardSel2.FormattingEnabled = true;
            this.standardSel2.Items.AddRange(new object[] {
            "SMA (M)"});
            this.standardSel2.Location = new System.Drawing.Point(133, 18);
            this.standardSel2.Name = "standardSel2";
            this.standardSel2.Size = new System.Drawing.Size(110, 21);
            this.standardSel2.TabIndex = 2;
            this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.AutoSize = true;
            this.selectStandardLabel2.Location = new System.Drawing.Point(10, 19);
            this.selectStandardLabel2.Name = "selectStandardLabel2";
            this.selectStandardLabel2.Size = new System.Drawing.Size(82, 13);
            this.selectStandardLabel2.TabIndex = 15;
            this.selectStandardLabel2.Text = "Cal Kit";
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(258, 16);
            this.standardInfoButton2.Name = "standardInfoButton2";
            this.standardInfoButton2.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton2.TabIndex = 3;
            this.standardInfoButton2.Text = "Standard Info";
            this.standardInfoButton2.UseVisualStyleBackColor = true;
            this.standardInfoButton2.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
            this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(436, 62);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 354);
            this.throuOrReciprGroupBox.TabIndex = 20;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(77, 93);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(6, 30);
            this.selectLine.Name = "selectLine";
            this.selectLine.Size = new System.Drawing.Size(60, 13);
            this.selectLine.TabIndex = 37;
            this.selectLine.Text = "Select Line";
            // 
            // lineSel
            // 
            this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineSel.FormattingEnabled = true;
            this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            this.lineSel.Location = new System.Drawing.Point(9, 46);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 288);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 304);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 5;
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 242);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 258);
            this.thruLineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLineLossPE.Name = "thruLineLossPE";
            this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
            this.thruLineLossPE.TabIndex = 4;
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(6, 163);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(9, 179);
            this.thruImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 3;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(6, 97);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(9, 115);
            this.thruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 2;
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Controls.Add(this.loadtypeNote);
            this.loadTypeGrpBox.Controls.Add(this.bbLoadSelect);
            this.loadTypeGrpBox.Controls.Add(this.slidingLoadSel);
            this.loadTypeGrpBox.Location = new System.Drawing.Point(33, 115);
            this.loadTypeGrpBox.Name = "loadTypeGrpBox";
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 63);
            this.loadTypeGrpBox.TabIndex = 21;
            this.loadTypeGrpBox.TabStop = false;
            this.loadTypeGrpBox.Text = "Load Type";
            // 
            // selectCalTypeGrpBox
            // 
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PRSel);
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PFSel);
            this.selectCalTypeGrpBox.Controls.Add(this.full2PortSel);
            this.selectCalTypeGrpBox.Location = new System.Drawing.Point(33, 62);
            this.selectCalTypeGrpBox.Name = "selectCalTypeGrpBox";
            this.selectCalTypeGrpBox.Size = new System.Drawing.Size(374, 47);
            this.selectCalTypeGrpBox.TabIndex = 22;
            this.selectCalTypeGrpBox.TabStop = false;
            this.selectCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // onePath2PRSel
            // 
            this.onePath2PRSel.AutoSize = true;
            this.onePath2PRSel.Location = new System.Drawing.Point(242, 19);
            this.onePath2PRSel.Name = "onePath2PRSel";
            this.onePath2PRSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PRSel.TabIndex = 2;
            this.onePath2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.onePath2PRSel.UseVisualStyleBackColor = true;
            this.onePath2PRSel.CheckedChanged += new System.EventHandler(this.onePath2PRSel_CheckedChanged);
            // 
            // onePath2PFSel
            // 
            this.onePath2PFSel.AutoSize = true;
            this.onePath2PFSel.Location = new System.Drawing.Point(102, 19);
            this.onePath2PFSel.Name = "onePath2PFSel";
            this.onePath2PFSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PFSel.TabIndex = 1;
            this.onePath2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.onePath2PFSel.UseVisualStyleBackColor = true;
            this.onePath2PFSel.CheckedChanged += new System.EventHandler(this.onePath2PFSel_CheckedChanged);
            // 
            // full2PortSel
            // 
            this.full2PortSel.AutoSize = true;
            this.full2PortSel.Checked = true;
            this.full2PortSel.Location = new System.Drawing.Point(10, 19);
            this.full2PortSel.Name = "full2PortSel";
            this.full2PortSel.Size = new System.Drawing.Size(72, 17);
            this.full2PortSel.TabIndex = 0;
            this.full2PortSel.TabStop = true;
            this.full2PortSel.Text = "Full 2 Port";
            this.full2PortSel.UseVisualStyleBackColor = true;
            this.full2PortSel.CheckedChanged += new System.EventHandler(this.full2PortSel_CheckedChanged);
            // 
            // TwoPortWTwoPortCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 491);
            this.Name = "TwoPortWTwoPortCoaxialDlg";
            this.Text = "Two Port Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.p1SelectBBLoadPanel.ResumeLayout(false);
            this.p1SelectBBLoadPanel.PerformLayout();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.p2SelectBBLoadPanel.ResumeLayout(false);
            this.p2SelectBBLoadPanel.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
