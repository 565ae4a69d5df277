/*
 * Connects a coaxial one-path two-port calibration setup dialog to the shared calibrator state in
 * MTCalibrator. When events are subscribed, updateThisForm copies the through-line values, load
 * type, reference impedance, high-sensitivity flag and per-port connector choices from the
 * calibrator into the controls. It then fills the cal-kit combo box through the shared Connector
 * helper. Changing the combo box or opening sub-dialogs updates the calibration objects in
 * CollObj. On OK, updateMTVariables writes everything back, sets the CalA port and a transmission
 * cal type, and marks the change for commit. Connector must be given MTCalibrator, LineType and
 * CalMethod before any call that encodes, decodes or labels connectors.
 */
using System; 
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TwoPortWTwoPortCoaxialForVesuviusDlg : BaseRFCalDialogControl2
    {
        #region Properties
        

        /// <summary>
        /// Shared connector helper, taken from m_Connector in the constructor; it fills the combo
        /// box, encodes and decodes connector choices and builds port labels.
        /// </summary>
        ConnectorList Connector;


        // Setup connector types, capability, etc.
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.none);

        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }

        /// <summary>
        /// Key into MTCalibrator.TransmissionPorts for all through-line reads and writes; it stays
        /// Both unless a subclass sets CalAPort.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.Both;

        protected TransmissionPort CalAPort
        {
            get { return calAPort; }
            set
            {
                if (calAPort == value)
                    return;
                calAPort = value;
            }

        }

        protected PortSel Port = new PortSel();

        private ICalKitAccessPoint CalKitAccess
        {
            get { return MTCalibrator.CalKitAccess; }
        }

        /// <summary>
        /// Read from MTCalibrator on every access, so these always reflect the calibrator's current
        /// parameter sets.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport
        {
            get
            {
                return MTCalibrator.SolxParams.PortConnectors; 
            }
        }
        
        protected ISSLTCalPortCollection SSLTport
        {
            get
            {
                return MTCalibrator.SSLTParams.PortConnectors;
            }
        }

        protected ISSSTCalPortCollection SSSTport
        {
            get
            {
                return MTCalibrator.SSSTParams.PortConnectors; ;
            }
        }

        /// <summary>
        /// SOLXId, ConnectorSex and PortSelection all act only on the first entry of CollObj.
        /// </summary>
        protected SOLXConnectorId SOLXId
        {
            get
            {
                return CollObj[0].SOLXId;
            }
            set
            {
                CollObj[0].SOLXId = value;
            }
        }

        protected ConnectorSex ConnectorSex
        {
            get
            {
                return CollObj[0].ConnectorSex;
            }
            set
            {
                CollObj[0].ConnectorSex = value;
            }
        }

        protected PortNumberEnum PortSelection
        {
            get
            {
                return CollObj[0].PortSelection;
            }
            set
            {
                CollObj[0].PortSelection = value;
            }
        }
        


        #endregion

        #region Constructors
        

        public TwoPortWTwoPortCoaxialForVesuviusDlg()
        {
            InitializeComponent();

            // Must run before updateThisForm or any handler, since they all call through
            // Connector.
            Connector = m_Connector;

            // Replaces the designer text, which spells out "Ohms", with the omega symbol.
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            thruImpedanceLabel.Text = "Line Impedance (" + Terminator.GreekOmega + ")";

		// Calibration Object
            collObj[PortNumberEnum.none].SetComboBoxObj(standardSel, port1GroupBox);
        }

        #endregion

        #region Event Handling
        protected override void SubscribeEvents(bool subscribe)
        {
            // Subscribing refreshes the form from the calibrator and then listens for edits in the
            // user-defined kit dialog; removal with a new delegate works because delegates compare
            // equal by target and method.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
            
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlg_ValueChangedEvent);
            }
        }
        #endregion

        private void TwoPortWTwoPortCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Refreshes the connector list first, then for each calibration object clears and refills
        /// its combo box. It sets the shown choice from the encoded current connector, because
        /// clearing the items drops the old selection, and finally updates the port group title.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            foreach (IOnePortCalObj r in CollObj)
            {
                r.StandardSel.Items.Clear();
                r.StandardSel.Items.AddRange(Connector.ConnectorType);
                r.StandardSel.Text = Connector.EncodeCoaxConnector(r, CalMethod);
                updateTestPortConnectorLabel(r);
            }
        }

        /// <summary>
        /// The Connector properties are set here, before updateConnectorInfo runs at the end,
        /// because encoding and labelling depend on them.
        /// </summary>
        protected virtual void updateThisForm()
        {
            updateHighSensitivityCheckBox();
	    
	    Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // NumericUpDown.Value throws when given a value outside the control's Minimum–Maximum
            // range, and nothing here catches it.
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Impedance);
            // Stored length is in metres and shown in millimetres, e.g. 0.0125 m becomes 12.5.
            thruLengthPE.Value = Convert.ToDecimal((((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length) * 1000);
            // For example, 2 dB/m is shown as 0.002.
            thruLineLossPE.Value = Convert.ToDecimal((MTCalibrator.TransmissionPorts[CalAPort].LineLoss) / 1000); // Convert from dB/m to dB/mm
            // For example, 3E9 Hz is shown as 3.
            thruLossFreqPE.Value = Convert.ToDecimal((MTCalibrator.TransmissionPorts[CalAPort].RefFrequency) / 1E9); // Convert from Hz to GHz

            // Load Selection
            if (MTCalibrator.LoadTypeCollection[CalNum.Cal1].LoadType == LoadType.Broadband)
                bbLoadSelect.Checked = true;
            else
                slidingLoadSel.Checked = true;

            // Copies connector type, sex and load choice from the SOLX port entry keyed by each
            // object's own PortSelection; updateMTSOLX does the reverse.
            foreach (IOnePortCalObj r in CollObj)
            {
                r.SOLXId = SOLXport[r.PortSelection].Connector.ConnectorType;
                r.ConnectorSex = SOLXport[r.PortSelection].Connector.ConnectorSex;
                r.LoadSelection = SOLXport[r.PortSelection].LoadSelection;
            }

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            // NameOfDialog is appended to the fixed title on every refresh, so the designer title
            // is replaced each time.
            this.Text = "1-Path 2-Port Setup" + NameOfDialog();

            updateConnectorInfo();
        }

        protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
        {
            IOnePortCalObj  r = CollObj[p];
            // Group title is the object's label followed by the connector label in parentheses.
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }

        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }

        protected virtual void updateTestPort1ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[0]);
        }

        /// <summary>
        /// Inverse of the copy loop in updateThisForm: writes each object's connector type, sex and
        /// load choice back into the SOLX port entry chosen by its PortSelection.
        /// </summary>
        private void updateMTSOLX()
        {
            PortNumberEnum p;
            foreach (IOnePortCalObj r in CollObj)
            {
                p = r.PortSelection;
                SOLXport[p].Connector.ConnectorType = r.SOLXId;
                SOLXport[p].Connector.ConnectorSex = r.ConnectorSex;

                SOLXport[p].LoadSelection = r.LoadSelection;
            }
        }

        /// <summary>
        /// Returns Transmission in every case.
        /// </summary>
        private TwoPortCalType GetAppropriateCalACalType()
        {
            TwoPortCalType calType = TwoPortCalType.FullTwoPort;

            calType = TwoPortCalType.Transmission;

            return calType;
        }

        private void updateMTPortSelection()
        {

            // The CalA port is set before the Cal1 cal type is assigned.
            MTCalibrator.TwoPortCalSubSet.SetCalAPort(calAPort);
            MTCalibrator.TwoPortCalSubSet[CalNum.Cal1].CalType=GetAppropriateCalACalType();

        }

        /// <summary>
        /// Mirrors the calibrator flag into the check box; updateHighSensitivityMode does the
        /// reverse on apply.
        /// </summary>
        private void updateHighSensitivityCheckBox()
        {
            if (MTCalibrator.HighSensitivityMode)
                highSensitivityCheckBox.Checked =true;
            else
            highSensitivityCheckBox.Checked = false;
        }

        private void updateHighSensitivityMode()
        {
            if (highSensitivityCheckBox.Checked)
                MTCalibrator.HighSensitivityMode =true;
            else
                MTCalibrator.HighSensitivityMode = false;
        }

        /// <summary>
        /// Writes every control back to the calibrator, undoing the unit conversions of
        /// updateThisForm. Any exception stops the remaining steps and is logged, but the finally
        /// block sets SendCommit whether or not every step finished.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.TransmissionPorts[CalAPort].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000; // mm to m
                // For example, 0.002 dB/mm is stored as 2 dB/m.
                MTCalibrator.TransmissionPorts[CalAPort].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000; // From dB/mm to dB/m
                // For example, 3 GHz is stored as 3E9 Hz.
                MTCalibrator.TransmissionPorts[CalAPort].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1E9; // Convert to Hz
                // Load Selection
                if (slidingLoadSel.Checked)
                    MTCalibrator.LoadTypeCollection[CalNum.Cal1].LoadType = LoadType.SlidingLoad;
                else
                    MTCalibrator.LoadTypeCollection[CalNum.Cal1].LoadType = LoadType.Broadband;

                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                updateHighSensitivityMode();
                updateMTSOLX();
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


        private void applyButton_Click(object sender, EventArgs e)
        {
            // Values are written before closing; the button's DialogResult of OK would also close
            // the form.
            updateMTVariables();
            
            this.Close();
        }

        /// <summary>
        /// Whatever id and sex the caller passes in are replaced by the stored values of the port's
        /// calibration object.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo(PortNumberEnum port, ref SOLXConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// Opens a kit information sub-dialog for the selected standard. Only a sender named
        /// "standardInfoButton" selects CollObj[0]; any other sender keeps standardSel and
        /// PortNumberEnum.none. For SOLR and SLOR the choice of dialog depends on the combo index.
        /// For SSLT and SSST subDialogName keeps its previous value, and that dialog is opened.
        /// </summary>
        private void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl f = new BaseCalKitDialogControl();
            f.LineType = LineType;
            f.CalMethod = CalMethod;

            ComboBox testStandardSel = standardSel;
            ConnectorSex sex = ConnectorSex;

            PortNumberEnum p = PortNumberEnum.none;
            
            switch (((Button)sender).Name)
            {
                case  "standardInfoButton":
                    testStandardSel = CollObj[0].StandardSel;
                    p = PortNumberEnum.none;
                    break;
            }

            sex = CollObj[p].ConnectorSex;

            SOLXConnectorId id;
            switch (CalMethod)
            {
                case CalMethod.CALMETHOD_SOLR:
                case CalMethod.CALMETHOD_SLOR:
                    id = SOLXConnectorId.Reciprocal;
                    getAppropriateSOLXConnectorInfo(p, ref id, ref sex);


                    // Indices at or above the user-defined start go to the user-defined dialog,
                    // e.g. with a start index of 3, index 4 opens UserDefineSOLLDialog and index 2
                    // opens StndrdInfoSOLXDialog.
                    if (testStandardSel.SelectedIndex >= Connector.UserDefineStartIndex())
                    {
                        subDialogName = "UserDefineSOLLDialog";
                        CalKitAccess.TempUserDefinedIndex = standardSel.SelectedIndex;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = id;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = sex;

                    }
                    else
                    {
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = id;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = sex;
                    }
                    break;
                case CalMethod.CALMETHOD_SSLT:
                    break;
                case CalMethod.CALMETHOD_SSST:
                    break;
            }

            // Shows whichever dialog subDialogName names at this point.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);

        }

        /// <summary>
        /// Only SOLR and SLOR decode the selection into SOLXId. The connector sex is then read from
        /// the shared Connector helper rather than from the selection, and the port label is
        /// refreshed.
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.CALMETHOD_SOLR:
                case CalMethod.CALMETHOD_SLOR:
                    SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    break;
                case CalMethod.CALMETHOD_SSLT:
                    break;
                case CalMethod.CALMETHOD_SSST:
                    break;
            }

            ConnectorSex = Connector.ConnectorSex;            
            updateTestPort1ConnectorLabel();
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);

        }
        
        private void slidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            // The note about broadband loads below the breakpoint is shown only while the sliding
            // load is chosen.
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
        /// Shows the ps-to-mm conversion dialog and copies its result into the through length.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e) ;
            try
            {
                decimal val;
                val = Convert.ToDecimal(((ConvertpsTOmmDlg)(DialogCollections[subDialogName])).LengthInMM);
                // Clamping keeps the Value setter from throwing, e.g. with a Maximum of 100 a
                // result of 250 is stored as 100.
                if (val > thruLengthPE.Maximum)
                {
                    val = thruLengthPE.Maximum;
                }
                else if (val < thruLengthPE.Minimum)
                {

                    val = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = val;
            }
            catch (Exception ex)
            {
                // Failures are logged as information, and the length is left unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        /// <summary>
        /// Any exception while showing the named dialog yields Abort, so callers that test for Yes
        /// treat it as a refusal.
        /// </summary>
        public DialogResult DisplayDlgAndGetResult(string name)
        {
            try
            {
                DialogResult result = DialogCollections[name].ShowDialog();
                return (result);
            }
            catch (System.Exception 
e)
            {
                Console.WriteLine(


"Exception in DisplayDlgAndGetResult" + 
e.Message);
                return DialogResult.Abort;
            }
        }

        private void installCalKitbutton_Click(object sender, EventArgs e)
        {
            DialogResult result;
            InstallCalKit1Dlg installCalKit1Dlg = (InstallCalKit1Dlg)DialogCollections["InstallCalKitDialog1"];
            // Forces manual kit selection in the first install dialog when it exists in the
            // collection.
            if (installCalKit1Dlg != null)
            {
                installCalKit1Dlg.CalKitSelectionType
                   = GUIEnum.CalKitSelectionType.Manual;
            }
            result = DisplayDlgAndGetResult("InstallCalKitDialog1");
            // The second install dialog is shown only after Yes on the first, and the connector
            // list is refreshed only after Yes on the second.
            switch (result)
            {
                case DialogResult.Yes:
                    result = DisplayDlgAndGetResult("InstallCalKitDialog3");
                    if (result == DialogResult.Yes)  updateConnectorInfo();
                    break;
            }
                    
                
                
        }
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Button standardInfoButton;
        protected System.Windows.Forms.Label selectStandardLabel;
        protected System.Windows.Forms.ComboBox standardSel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.GroupBox port1GroupBox;
        private System.Windows.Forms.RadioButton slidingLoadSel;
        private System.Windows.Forms.RadioButton bbLoadSelect;
        protected System.Windows.Forms.Label loadtypeNote;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private System.Windows.Forms.Label thruLossFreqLabel;
        private System.Windows.Forms.NumericUpDown thruLossFreqPE;
        private System.Windows.Forms.Label thruLineLossLabel;
        private System.Windows.Forms.NumericUpDown thruLineLossPE;
        private System.Windows.Forms.Label thruImpedanceLabel;
        private System.Windows.Forms.NumericUpDown thruImpedancePE;
        private System.Windows.Forms.Label thruLengthLabel;
        private System.Windows.Forms.NumericUpDown thruLengthPE;
        protected System.Windows.Forms.GroupBox loadTypeGrpBox;
        protected System.Windows.Forms.GroupBox throuOrReciprGroupBox;
        private System.Windows.Forms.CheckBox highSensitivityCheckBox;
        private System.Windows.Forms.Button installCalKitbutton;

        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components =
               null;

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(TwoPortWTwoPortCoaxialForVesuviusDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.standardInfoButton = new System.Windows.Forms.Button();
            this.selectStandardLabel = new System.Windows.Forms.Label();
            this.standardSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.port1GroupBox = new System.Windows.Forms.GroupBox();
            this.installCalKitbutton = new System.Windows.Forms.Button();
            this.loadtypeNote = new System.Windows.Forms.Label();
            this.slidingLoadSel = new System.Windows.Forms.RadioButton();
            this.bbLoadSelect = new System.Windows.Forms.RadioButton();
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.loadTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.highSensitivityCheckBox = new System.Windows.Forms.CheckBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.highSensitivityCheckBox);
            this.scrollablePanel.Controls.Add(this.loadTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.port1GroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(600, 340);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(600, 340);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(600, 365);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(244, 299);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Enabled = false;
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
            this.standardInfoButton.Size = new System.Drawing.Size(98, 23);
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new System.Drawing.Point(9, 22);
            this.selectStandardLabel.Name = "selectStandardLabel";
            this.selectStandardLabel.Size = new System.Drawing.Size(95, 13);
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
            this.applyButton.Location = new System.Drawing.Point(139, 299);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.installCalKitbutton);
            this.port1GroupBox.Controls.Add(this.standardSel);
            this.port1GroupBox.Controls.Add(this.selectStandardLabel);
            this.port1GroupBox.Controls.Add(this.standardInfoButton);
            this.port1GroupBox.Location = new System.Drawing.Point(33, 157);
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new System.Drawing.Size(373, 90);
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            this.port1GroupBox.Text = "Test Port 1";
            // 
            // installCalKitbutton
            // 
            this.installCalKitbutton.Location = new System.Drawing.Point(259, 53);
            this.installCalKitbutton.Name = "installCalKitbutton";
            this.installCalKitbutton.Size = new System.Drawing.Size(98, 23);
            this.installCalKitbutton.TabIndex = 16;
            this.installCalKitbutton.Text = "Load Cal Kit";
            this.installCalKitbutton.UseVisualStyleBackColor = true;
            this.installCalKitbutton.Click += new System.EventHandler(this.installCalKitbutton_Click);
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
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(436, 66);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 268);
            this.throuOrReciprGroupBox.TabIndex = 20;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(77, 19);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 214);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 230);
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
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 168);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 184);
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
            this.thruImpedanceLabel.Location = new System.Drawing.Point(6, 89);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(9, 105);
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
            this.thruLengthLabel.Location = new System.Drawing.Point(6, 23);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(9, 41);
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
            this.loadTypeGrpBox.Location = new System.Drawing.Point(33, 66);
            this.loadTypeGrpBox.Name = "loadTypeGrpBox";
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 63);
            this.loadTypeGrpBox.TabIndex = 21;
            this.loadTypeGrpBox.TabStop = false;
            this.loadTypeGrpBox.Text = "Load Type";
            // 
            // highSensitivityCheckBox
            // 
            this.highSensitivityCheckBox.AutoSize = true;
            this.highSensitivityCheckBox.Location = new System.Drawing.Point(34, 259);
            this.highSensitivityCheckBox.Name = "highSensitivityCheckBox";
            this.highSensitivityCheckBox.Size = new System.Drawing.Size(231, 17);
            this.highSensitivityCheckBox.TabIndex = 30;
            this.highSensitivityCheckBox.Text = "High Sensitivity (Extended Dynamic Range)";
            this.highSensitivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // TwoPortWTwoPortCoaxialForVesuviusDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 365);
            this.Name = "TwoPortWTwoPortCoaxialForVesuviusDlg";
            this.Text = "1-Path 2-Port Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
