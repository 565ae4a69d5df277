/*
 * Sets up a four-port coaxial calibration: reference impedance, which of the six thru paths take
 * part, the load type, and each port's cal kit standard and broadband load. When events are
 * subscribed, updateThisForm copies the middle-tier calibrator state into the per-port objects in
 * CollObj and then into the controls. The user's edits change only those per-port objects and the
 * checkboxes. On OK, ValidateState checks the thru selection and updateMTVariables writes
 * everything back to MTCalibrator, choosing the per-method port collection from CalMethod. The
 * isInitState flag stops thru lengths from being recalculated while the form is being filled from
 * the middle tier.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using SolriFen.Events;
    using SolriFen.Properties;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog control for a full four-port coaxial calibration. It edits the shared MTCalibrator
    /// supplied by the base class, and it uses the base class's DialogCollections and subDialogName
    /// to open sub-dialogs.
    /// </summary>
    public class FourPortCalCoaxial : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Assigned in the constructor from the inherited m_Connector. It supplies the combo box
        /// item list, turns a combo index into a connector id, and produces the text and label
        /// shown for a port.
        /// </summary>
        protected ConnectorList Connector;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Label generalNote;
        private Button unselectAllThrus;
        private Button selectAllThrus;
        private Panel picturePanel;
        private PictureBox thruPicturebox;
        private Button thru24Btn;
        private Button thru13Btn;
        private Button thru34Btn;
        private Button thru12Btn;
        private Button thru23Btn;
        private Button thru14Btn;
        private CheckBox thru24Check;
        private CheckBox thru23Check;
        private CheckBox thru12Check;
        private CheckBox thru34Check;
        private CheckBox thru14Check;
        private CheckBox thru13Check;
        protected GroupBox calALoadTypeGrpBox;
        protected Label calALoadNote;
        protected RadioButton calABBLoadSel;
        protected RadioButton calASlidingLoadSel;
        protected GroupBox testPortGroupBox;
        protected GroupBox port1GroupBox;
        private RadioButton p1Load2;
        private RadioButton p1Load1;
        private Label label1;
        protected ComboBox standardSel;
        protected Label selectStandardLabel;
        protected Button standardInfoButton;
        protected GroupBox port2GroupBox;
        private RadioButton p2Load2;
        private RadioButton p2Load1;
        private Label p2SelectBBTypeLO;
        protected ComboBox standardSel2;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        protected GroupBox port4GroupBox;
        private RadioButton p4Load2;
        private RadioButton p4Load1;
        private Label p4SelectBBTypeLO;
        protected ComboBox standardSel4;
        protected Label selectStandardLabel4;
        protected Button standardInfoButton4;
        protected GroupBox port3GroupBox;
        private RadioButton p3Load2;
        private RadioButton p3Load1;
        private Label p3SelectBBTypeLO;
        protected ComboBox standardSel3;
        protected Label selectStandardLabel3;
        protected Button standardInfoButton3;
        protected Button cancelButton;
        protected Button applyButton;
        protected GroupBox selectDirGrpBox;
        protected Panel p1SelectBBLoadPanel;
        protected Panel p2SelectBBLoadPanel;
        protected Panel p4SelectBBLoadPanel;
        protected Panel p3SelectBBLoadPanel;


        protected Button LoadCalKitPort1;
        protected Button LoadCalKitPort2;
        protected Button LoadCalKitPort4;
        protected Button LoadCalKitPort3;


        /// <summary>
        /// Per-port state indexed by PortNumberEnum. Each entry holds that port's combo box, group
        /// box, connector ids for every method, sex and load selection, so loops over it can treat
        /// all four ports alike.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }
        /// <summary>
        /// Built with PortNumberEnum.Port4 as its argument. The constructor and the per-port
        /// properties below index Port1 through Port4 in it, so all four entries must exist before
        /// the constructor runs.
        /// </summary>
        IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.Port4); // default, filled later.
       
        /// <summary>
        /// True only while SubscribeEvents refreshes the form. Resetting the combo box text in
        /// updateConnectorInfo can raise SelectedIndexChanged, and this flag keeps those handlers
        /// from auto-updating thru lengths during that refresh.
        /// </summary>
        private bool isInitState = false;  //do not compute when we are in the init state.

        #region Variables

        //# variable declarations
        private IDictionary<TransmissionPort, IThruRecipModel> thruRecip  = null;

        #endregion

        #region Constructor
        protected PortSel Port = new PortSel();

        /// <summary>
        /// The order here matters. InitializeComponent must create the combo boxes and group boxes
        /// before they are bound to the port objects, and Connector must be set before any refresh
        /// that uses it.
        /// </summary>
        public FourPortCalCoaxial()
        {
            InitializeComponent();

            Connector = m_Connector;

            // Replaces the label text set in InitializeComponent so the unit shows the Greek omega
            // symbol from the middle-tier utilities.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

            // Add Object to port collection to facilitate manipulation of UI with less code.
            CollObj[PortNumberEnum.Port1].SetComboBoxObj(standardSel, port1GroupBox);
            // Binds each port's combo box and group box to its port object. Loops that walk
            // CollObj then reach the right controls without a separate branch for each port.
            CollObj[PortNumberEnum.Port2].SetComboBoxObj(standardSel2, port2GroupBox);
            CollObj[PortNumberEnum.Port3].SetComboBoxObj(standardSel3, port3GroupBox);
            CollObj[PortNumberEnum.Port4].SetComboBoxObj(standardSel4, port4GroupBox);            
        }
        #endregion

        #region Properties

        /// <summary>
        /// Holds the same dictionary reference as MTCalibrator.TransmissionPorts, taken once in
        /// updateThisForm. Setting IsIncluded through it changes the middle-tier thru models
        /// directly.
        /// </summary>
        protected IDictionary<TransmissionPort, IThruRecipModel> ThruRecip
        {
            get { return thruRecip; }
            set { thruRecip = value; }
        }
        /// <summary>
        /// These three port collections are read again from MTCalibrator on every access. Which one
        /// matters depends on CalMethod: SOLX and SOLT use SOLXport, SSLT uses SSLTport and SSST
        /// uses SSSTport.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport { get { return MTCalibrator.SolxParams.PortConnectors; } }
        protected ISSLTCalPortCollection SSLTport { get { return MTCalibrator.SSLTParams.PortConnectors; } }
        protected ISSSTCalPortCollection SSSTport { get { return MTCalibrator.SSSTParams.PortConnectors; } }

        /// <summary>
        /// Shorthand accessors for one field of one port object. A name without a digit refers to
        /// port 1; the digits 2 to 4 name the other ports. Reads and writes go straight to CollObj.
        /// </summary>
        protected CalKitConst.SOLXConnectorId SOLXId { get { return CollObj[PortNumberEnum.Port1].SOLXId; } set { CollObj[PortNumberEnum.Port1].SOLXId = value; } }
        protected CalKitConst.SOLXConnectorId SOLX2Id { get { return CollObj[PortNumberEnum.Port2].SOLXId; } set { CollObj[PortNumberEnum.Port2].SOLXId = value; } }
        protected CalKitConst.SOLXConnectorId SOLX3Id { get { return CollObj[PortNumberEnum.Port3].SOLXId; } set { CollObj[PortNumberEnum.Port3].SOLXId = value; } }
        protected CalKitConst.SOLXConnectorId SOLX4Id { get { return CollObj[PortNumberEnum.Port4].SOLXId; } set { CollObj[PortNumberEnum.Port4].SOLXId = value; } }
        protected CalKitConst.SSLTConnectorId SSLTId { get { return CollObj[PortNumberEnum.Port1].SSLTId; } set { CollObj[PortNumberEnum.Port1].SSLTId = value; } }
        protected CalKitConst.SSLTConnectorId SSLT2Id { get { return CollObj[PortNumberEnum.Port2].SSLTId; } set { CollObj[PortNumberEnum.Port2].SSLTId = value; } }
        protected CalKitConst.SSLTConnectorId SSLT3Id { get { return CollObj[PortNumberEnum.Port3].SSLTId; } set { CollObj[PortNumberEnum.Port3].SSLTId = value; } }
        protected CalKitConst.SSLTConnectorId SSLT4Id { get { return CollObj[PortNumberEnum.Port4].SSLTId; } set { CollObj[PortNumberEnum.Port4].SSLTId = value; } }
        protected CalKitConst.SSSTConnectorId SSSTId { get { return CollObj[PortNumberEnum.Port1].SSSTId; } set { CollObj[PortNumberEnum.Port1].SSSTId = value; } }
        protected CalKitConst.SSSTConnectorId SSST2Id { get { return CollObj[PortNumberEnum.Port2].SSSTId; } set { CollObj[PortNumberEnum.Port2].SSSTId = value; } }
        protected CalKitConst.SSSTConnectorId SSST3Id { get { return CollObj[PortNumberEnum.Port3].SSSTId; } set { CollObj[PortNumberEnum.Port3].SSSTId = value; } }
        protected CalKitConst.SSSTConnectorId SSST4Id { get { return CollObj[PortNumberEnum.Port4].SSSTId; } set { CollObj[PortNumberEnum.Port4].SSSTId = value; } }
        protected ConnectorSex ConnectorSex { get { return CollObj[PortNumberEnum.Port1].ConnectorSex; } set { CollObj[PortNumberEnum.Port1].ConnectorSex = value; } }
        protected ConnectorSex Connector2Sex { get { return CollObj[PortNumberEnum.Port2].ConnectorSex; } set { CollObj[PortNumberEnum.Port2].ConnectorSex = value; } }
        protected ConnectorSex Connector3Sex { get { return CollObj[PortNumberEnum.Port3].ConnectorSex; } set { CollObj[PortNumberEnum.Port3].ConnectorSex = value; } }
        protected ConnectorSex Connector4Sex { get { return CollObj[PortNumberEnum.Port4].ConnectorSex; } set { CollObj[PortNumberEnum.Port4].ConnectorSex = value; } }
        protected PortNumberEnum PortSelection { get { return CollObj[PortNumberEnum.Port1].PortSelection; } set { CollObj[PortNumberEnum.Port1].PortSelection = value; } }
        protected PortNumberEnum Port2Selection { get { return CollObj[PortNumberEnum.Port2].PortSelection; } set { CollObj[PortNumberEnum.Port2].PortSelection = value; } }
        protected PortNumberEnum Port3Selection { get { return CollObj[PortNumberEnum.Port3].PortSelection; } set { CollObj[PortNumberEnum.Port3].PortSelection = value; } }
        protected PortNumberEnum Port4Selection { get { return CollObj[PortNumberEnum.Port4].PortSelection; } set { CollObj[PortNumberEnum.Port4].PortSelection = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// With subscribe set to true, this refreshes the form from the middle tier and then
        /// attaches to the user-defined SOLL and SSLL dialogs. With false, it detaches from both,
        /// so each subscribe should be paired with an unsubscribe to avoid duplicate handlers.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Subscribe-Unsubscribe to events on this dialog.
            if (subscribe)
            {
                // Must be set before updateThisForm, because that refresh rewrites the combo texts
                // and would otherwise run the thru-length auto-update in the index-changed
                // handlers.
                isInitState = true;  // do not compute on init state.
                updateThisForm();
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += FourPortCalCoaxial_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += FourPortCalCoaxial_ValueChangedEvent;
                isInitState = false;
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= FourPortCalCoaxial_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= FourPortCalCoaxial_ValueChangedEvent;
            }
        }

        /// <summary>
        /// A user-defined SOLL or SSLL dialog has changed a value, so the combo lists and port
        /// titles are rebuilt from Connector to pick up the change.
        /// </summary>
        private void FourPortCalCoaxial_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }        

        /// <summary>
        /// Picks the radio pair from the object's PortSelection, not from its position in CollObj.
        /// Any LoadSelection other than Load1 checks the Load2 button.
        /// </summary>
        private void updatePortInfo(IOnePortCalObj t)
        {
            switch (t.PortSelection)
            {
                case PortNumberEnum.Port1:
                    if (t.LoadSelection == LoadSelection.Load1) p1Load1.Checked = true;
                    else p1Load2.Checked = true;
                    break;
                case PortNumberEnum.Port2:
                    if (t.LoadSelection == LoadSelection.Load1) p2Load1.Checked = true;
                    else p2Load2.Checked = true;
                    break;
                case PortNumberEnum.Port3:
                    if (t.LoadSelection == LoadSelection.Load1) p3Load1.Checked = true;
                    else p3Load2.Checked = true;
                    break;
                case PortNumberEnum.Port4:
                    if (t.LoadSelection == LoadSelection.Load1) p4Load1.Checked = true;
                    else p4Load2.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Runs getCorrectConnectorType, then rebuilds every port's combo: it clears the items,
        /// adds Connector.ConnectorType, and selects by text the entry that EncodeCoaxConnector
        /// gives for that port's current ids. Finally it refreshes the port's group box title.
        /// Setting Text may raise SelectedIndexChanged, which writes the decoded id back into the
        /// same port object.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            // Update every standardSel Combo box
            foreach (IOnePortCalObj item in CollObj)
            {
                item.StandardSel.Items.Clear();
                item.StandardSel.Items.AddRange(Connector.ConnectorType);
                item.StandardSel.Text = Connector.EncodeCoaxConnector(item, CalMethod);
                updateTestPortConnectorLabel(item);
            }            
        }
      
        /// <summary>
        /// Moves each thru model's IsIncluded flag onto its checkbox. This overwrites the checked
        /// states set up in InitializeComponent.
        /// </summary>
        protected void UpdateThruSelection()
        {
            thru12Check.Checked = ThruRecip[TransmissionPort.Ports12].IsIncluded;
            thru13Check.Checked = ThruRecip[TransmissionPort.Ports13].IsIncluded;
            thru14Check.Checked = ThruRecip[TransmissionPort.Ports14].IsIncluded;
            thru23Check.Checked = ThruRecip[TransmissionPort.Ports23].IsIncluded;
            thru24Check.Checked = ThruRecip[TransmissionPort.Ports24].IsIncluded;
            thru34Check.Checked = ThruRecip[TransmissionPort.Ports34].IsIncluded;
        }
        
        /// <summary>
        /// Pulls all middle-tier state into the form. Connector's calibrator, line type and method
        /// are set first because updateConnectorInfo depends on them. The per-port ids are copied
        /// before the combo boxes are rebuilt, so the encoded combo text matches the loaded ids.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            ThruRecip = MTCalibrator.TransmissionPorts;  // get this reference once.
            // Only AbsoluteBroad selects the broadband radio button; every other load type selects
            // the sliding load button.
            if (MTCalibrator.LoadTypeCollection[CalNum.LM1OrLMA].LoadType == LoadType.AbsoluteBroad)
            {
                calABBLoadSel.Checked = true;                
            }
            else
            {
                calASlidingLoadSel.Checked = true;
            }            

            // Each object reads the port entry matching its own PortSelection. SSST copies only
            // the id and the sex, so LoadSelection keeps whatever value the object already had. A
            // CalMethod not listed leaves the ids unchanged, but the load radio buttons are still
            // refreshed.
            foreach (IOnePortCalObj o in CollObj)
            {
                switch (CalMethod)
                {
                    case CalMethod.SOLX:
                    case CalMethod.SOLT:
                        o.SOLXId = SOLXport[o.PortSelection].Connector.ConnectorType;
                        o.ConnectorSex = SOLXport[o.PortSelection].Connector.ConnectorSex;
                        o.LoadSelection = SOLXport[o.PortSelection].LoadSelection;
                        break;
                    case CalMethod.SSLT:
                        o.SSLTId = SSLTport[o.PortSelection].Connector.ConnectorType;
                        o.ConnectorSex = SSLTport[o.PortSelection].Connector.ConnectorSex;
                        o.LoadSelection = SSLTport[o.PortSelection].LoadSelection;
                        break;
                    case CalMethod.SSST:
                        o.SSSTId = SSSTport[o.PortSelection].Connector.ConnectorType;
                        o.ConnectorSex = SSSTport[o.PortSelection].Connector.ConnectorSex;
                        break;
                }                
                updatePortInfo(o);
            }
            
            // NumericUpDown throws if the value falls outside its Minimum and Maximum, so
            // MTCalibrator.RefImpedance must already lie within the range configured in
            // InitializeComponent.
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            Text = "Full Four Port Cal Setup" + NameOfDialog();
            updateConnectorInfo();
            UpdateThruSelection();            
        }

        /// <summary>
        /// Both overloads set the group box title to the port label followed by the connector label
        /// in parentheses. The title is changed only when LineType is Coaxial or Both; otherwise it
        /// keeps its current text.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
        {
            IOnePortCalObj q = CollObj[p];
            if (LineType == LineType.Coaxial || LineType == LineType.Both)
                q.TestPortGroupBox.Text = q.Label + "(" + Connector.GetCoaxConnectorLabel(q, CalMethod) + ")";            
        }
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {            
            if (LineType == LineType.Coaxial || LineType == LineType.Both)
                r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }
        /// <summary>
        /// These four wrappers let the per-port index-changed handlers refresh one title each. They
        /// are virtual, so a derived dialog can change the labelling for a single port.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {            
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port1]);
        }

        protected virtual void updateTestPort2ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port2]);
        }
        protected virtual void updateTestPort3ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port3]);
        }
        protected virtual void updateTestPort4ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port4]);
        }

        /// <summary>
        /// Mirror of the SOLX branch in updateThisForm. Each object writes its id, sex, load
        /// selection and load type into the SOLX port entry keyed by its PortSelection.
        /// </summary>
        private void updateMTSOLX()
        {
            PortNumberEnum t;
            foreach (IOnePortCalObj o in CollObj)
            {
                t = o.PortSelection;
                SOLXport[t].Connector.ConnectorType = o.SOLXId;                
                SOLXport[t].Connector.ConnectorSex = o.ConnectorSex;
                SOLXport[t].LoadSelection = o.LoadSelection;
                SOLXport[t].LoadType = o.LoadType;
            }
        }

        private void updateMTSSLT()
        {
            PortNumberEnum t;
            foreach (IOnePortCalObj o in CollObj)
            {
                t = o.PortSelection;
                SSLTport[t].Connector.ConnectorType = o.SSLTId;
                SSLTport[t].Connector.ConnectorSex = o.ConnectorSex;
                SSLTport[t].LoadSelection = o.LoadSelection;
                SSLTport[t].LoadType = o.LoadType;
            }
        }

        /// <summary>
        /// Unlike the SOLX and SSLT writers, this one writes no load type.
        /// </summary>
        private void updateMTSSST()
        {
            PortNumberEnum t;
            foreach (IOnePortCalObj o in CollObj)
            {
                t = o.PortSelection;
                SSSTport[t].Connector.ConnectorType = o.SSSTId;
                SSSTport[t].Connector.ConnectorSex = o.ConnectorSex;
                SSSTport[t].LoadSelection = o.LoadSelection;
                // Broad band only no load type                
            }
        }

        /// <summary>
        /// Copies the six checkbox states onto the middle-tier thru models through the shared
        /// ThruRecip reference.
        /// </summary>
        private void updateMTThruSelection()
        {                     
            ThruRecip[TransmissionPort.Ports12].IsIncluded = thru12Check.Checked;
            ThruRecip[TransmissionPort.Ports13].IsIncluded = thru13Check.Checked;
            ThruRecip[TransmissionPort.Ports14].IsIncluded = thru14Check.Checked;
            ThruRecip[TransmissionPort.Ports23].IsIncluded = thru23Check.Checked;
            ThruRecip[TransmissionPort.Ports24].IsIncluded = thru24Check.Checked;
            ThruRecip[TransmissionPort.Ports34].IsIncluded = thru34Check.Checked; 

        }

        /// <summary>
        /// Writes the form back to MTCalibrator in this order: impedance, per-port data for the
        /// active method, load type, thru selection, then the port selection. Any exception stops
        /// the sequence partway, so earlier steps stay applied. The error is only written to the
        /// event log. SendCommit is set in finally, so it is raised on both success and failure.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                // fill in all the variable from the dialog to the middle tier for use by the rest of the application.
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                switch (CalMethod)
                {
                    case CalMethod.SOLX:
                    case CalMethod.SOLT:
                        updateMTSOLX();
                        break;
                    case CalMethod.SSLT:
                        updateMTSSLT();
                        break;
                    case CalMethod.SSST:
                        updateMTSSST();
                        break;
                }

                // Load Type
                if (calASlidingLoadSel.Checked)
                    MTCalibrator.LoadTypeCollection[CalNum.LM1OrLMA].LoadType = LoadType.Sliding;
                else
                    MTCalibrator.LoadTypeCollection[CalNum.LM1OrLMA].LoadType = LoadType.AbsoluteBroad;

                
                // Runs only if the writes above succeed; an earlier exception leaves the
                // middle-tier thru flags as they were.
                updateMTThruSelection();


                // we have done a full n port, so update everything in case somebody else wants it. 
                MTCalibrator.PortSelection = CalPort.Port1234;
                
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so the caller still closes the dialog
                // as if the writes had succeeded.
                WriteErrorToEventLog("Error in updating response params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Counts the checked thrus, then checks four OR groups. Each group lists the three thrus
        /// that touch one port. Example: with 12, 13 and 34 checked, the count is 3, port 1 and
        /// port 2 are covered by 12, port 3 by 13 and port 4 by 34, so the result is true.
        /// </summary>
        private bool ValidateState()
        {
            bool isValid = true;
            int thruCnt = 0;
            if (thru12Check.Checked) thruCnt++;
            if (thru13Check.Checked) thruCnt++;
            if (thru14Check.Checked) thruCnt++;
            if (thru23Check.Checked) thruCnt++;
            if (thru24Check.Checked) thruCnt++;
            if (thru34Check.Checked) thruCnt++;
            // At least three of the six thrus must be checked, and every port must take part in
            // one. For example, 12, 13 and 14 passes, while 12, 13 and 23 leaves port 4 out.
            if (thruCnt < 3)
                isValid = false;
            // The groups cover ports 1, 2, 3 and 4 in that order. Example: with 12, 13 and 23, the
            // fourth group (14, 24, 34) is all false, so the selection fails even though three
            // thrus are checked.
            if (!(thru12Check.Checked || thru13Check.Checked || thru14Check.Checked)
                || !(thru12Check.Checked || thru23Check.Checked || thru24Check.Checked)
                || !(thru13Check.Checked || thru23Check.Checked || thru34Check.Checked)
                || !(thru14Check.Checked || thru24Check.Checked || thru34Check.Checked))
                isValid = false;

            return isValid;

        }


        #endregion

        #region Event Handlers
        /// <summary>
        /// When validation fails, the dialog stays open and nothing is written to the middle tier.
        /// Cancel is handled separately by the button's DialogResult, and it also writes nothing.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (!ValidateState())
            {                
                MessageBox.Show(this, "Minimum # of thrus require is 3.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Writing must finish before Close, because updateMTVariables reads the controls
                // and sets SendCommit.
                updateMTVariables();
                Close(); // send commit will happen automatically.
            }
        }


        /// <summary>
        /// These three helpers overwrite both ref arguments from the port's object, so the initial
        /// values passed in by the caller are discarded.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo(PortNumberEnum port, ref CalKitConst.SOLXConnectorId id, ref ConnectorSex sex)
        {            
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSLTConnectorInfo(PortNumberEnum port, ref CalKitConst.SSLTConnectorId id, ref ConnectorSex sex)
        {           
            id = CollObj[port].SSLTId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSSTConnectorInfo(PortNumberEnum port, ref CalKitConst.SSSTConnectorId id, ref ConnectorSex sex)
        {           
            id = CollObj[port].SSSTId;
            sex = CollObj[port].ConnectorSex;
        }


        /// <summary>
        /// Finds the port from the clicked button's Name string, so renaming a button without
        /// changing these case labels silently falls back to port 1. It then fills in the right
        /// sub-dialog for the calibration method and opens it.
        /// </summary>
        private void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl baseCalKit = new BaseCalKitDialogControl();
            baseCalKit.LineType = LineType;
            baseCalKit.CalMethod = CalMethod;
            ComboBox cb = standardSel;
            ConnectorSex connSex = ConnectorSex;
            PortNumberEnum port = PortNumberEnum.Port1;
            switch (((Button)sender).Name)
            {
                case "standardInfoButton":
                    cb = CollObj[PortNumberEnum.Port1].StandardSel;
                    port = PortNumberEnum.Port1;
                    connSex = ConnectorSex;
                    break;
                case "standardInfoButton2":
                    cb = CollObj[PortNumberEnum.Port2].StandardSel;
                    port = PortNumberEnum.Port2;
                    connSex = Connector2Sex;
                    break;
                case "standardInfoButton3":
                    cb = CollObj[PortNumberEnum.Port3].StandardSel;
                    port = PortNumberEnum.Port3;
                    connSex = Connector3Sex;
                    break;
                case "standardInfoButton4":
                    cb = CollObj[PortNumberEnum.Port4].StandardSel;
                    port = PortNumberEnum.Port4;
                    connSex = Connector4Sex;
                    break;
            }

            CalKitConst.SOLXConnectorId solxId;
            CalKitConst.SSLTConnectorId sslId;
            CalKitConst.SSSTConnectorId stId;

            // The dialog type depends on the combo index. Indices at or past
            // Connector.UserDefineStartIndex() open the user-defined dialog, and lower ones open
            // the standard info dialog. Example: with a start index of 5, index 6 is user-defined,
            // while 2 or -1 (nothing selected) opens the standard view.
            switch (CalMethod)
            {
                case CalMethod.SOLX:
                case CalMethod.SOLT:
                    solxId = CalKitConst.SOLXConnectorId.User;
                    // solxId is set to User only so it is definitely assigned before being passed
                    // by ref; the helper replaces it with the port's stored id.
                    getAppropriateSOLXConnectorInfo(port, ref solxId, ref connSex);
                    if (cb.SelectedIndex >= Connector.UserDefineStartIndex())
                    {
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = solxId;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = connSex;
                    }
                    else
                    {
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = solxId;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = connSex;
                    }
                    break;                
                case CalMethod.SSLT:
                    sslId = CalKitConst.SSLTConnectorId.User;
                    getAppropriateSSLTConnectorInfo(port, ref sslId, ref connSex);
                    if (cb.SelectedIndex >= Connector.UserDefineStartIndex())
                    {
                        subDialogName = "UserDefineSSLLDialog";
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = sslId;
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = connSex;
                    }
                    else
                    {
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = sslId;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = connSex;
                    }
                    break;
                case CalMethod.SSST:
                    stId = CalKitConst.SSSTConnectorId.User;
                    getAppropriateSSSTConnectorInfo(port, ref stId, ref connSex);                    
                    if (cb.SelectedIndex >= Connector.UserDefineStartIndex())
                    {
                        subDialogName = "UserDefineSSSDialog";
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = stId;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = connSex;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                    }
                    else
                    {
                        subDialogName = "StndrdInfoSSSDialog";
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = stId;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = connSex;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).LineType = LineType;
                    }
                    break;
            }
            
            // Passes the clicked button on to the shared dialog-switching handler once the target
            // sub-dialog's fields are filled in.
            changeDialog_Click(sender, e); // Open dialog.
        }

        /// <summary>
        /// Only calls the base handler; it is kept as an override so derived dialogs can intercept
        /// the switch.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Turns port 1's combo index into a connector id for the active method. For SOLX and SOLT,
        /// when either the old SOLXId (read before the assignment below) or the new id is a T cal
        /// kit, the lengths of thrus 12, 13 and 14 are updated, so switching both to and away from
        /// such a kit triggers the update. This is skipped during the refresh.
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(CalMethod)
            {
                case CalMethod.SOLX:
                case CalMethod.SOLT:
                    CalKitConst.SOLXConnectorId tid = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    // Auto Update Thru length
                    if (!isInitState && (IsCoaxTCalKit(SOLXId) || IsCoaxTCalKit(tid)) )
                    {                        
                        SetTrueLength(tid, TransmissionPort.Ports12);
                        SetTrueLength(tid, TransmissionPort.Ports13);
                        SetTrueLength(tid, TransmissionPort.Ports14);
                    }
                    SOLXId = tid;
                    break;
                case CalMethod.SSLT:
                    SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex);                    
                    break;
            }

            // Connector.ConnectorSex is read after the Decode call above and stored as port 1's
            // sex; the group box title is then rebuilt from the updated port object.
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Same steps as the port 1 handler, applied to port 2's object; the auto-updated thrus are
        /// 12, 23 and 24.
        /// </summary>
        protected virtual void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.SOLX:
                case CalMethod.SOLT:
                    CalKitConst.SOLXConnectorId tid = Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);
                    // Auto Update Thru length
                    if (!isInitState && (IsCoaxTCalKit(SOLX2Id) || IsCoaxTCalKit(tid)) )
                    {                        
                        SetTrueLength(tid, TransmissionPort.Ports12);
                        SetTrueLength(tid, TransmissionPort.Ports23);
                        SetTrueLength(tid, TransmissionPort.Ports24);
                    }
                    SOLX2Id = tid;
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
        /// Same steps as the port 1 handler, applied to port 3's object; the auto-updated thrus are
        /// 13, 23 and 34.
        /// </summary>
        protected virtual void standardSel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.SOLX:
                case CalMethod.SOLT:
                    CalKitConst.SOLXConnectorId tid = Connector.DecodeCoaxSOLX(standardSel3.SelectedIndex);
                    // Auto Update Thru length
                    if (!isInitState && (IsCoaxTCalKit(SOLX3Id) || IsCoaxTCalKit(tid)) )
                    {                   
                        SetTrueLength(tid, TransmissionPort.Ports13);
                        SetTrueLength(tid, TransmissionPort.Ports23);
                        SetTrueLength(tid, TransmissionPort.Ports34);
                    }
                    SOLX3Id = tid;
                    break;
                case CalMethod.SSLT:
                    SSLT3Id = Connector.DecodeCoaxSSL(standardSel3.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    SSST3Id = Connector.DecodeCoaxSSS(standardSel3.SelectedIndex);                    
                    break;
            }

            Connector3Sex = Connector.ConnectorSex;
            updateTestPort3ConnectorLabel();
        }

        /// <summary>
        /// Same steps as the port 1 handler, applied to port 4's object; the auto-updated thrus are
        /// 14, 24 and 34.
        /// </summary>
        protected virtual void standardSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.SOLX:
                case CalMethod.SOLT:
                    CalKitConst.SOLXConnectorId tid = Connector.DecodeCoaxSOLX(standardSel4.SelectedIndex);
                    // Auto Update Thru length
                    if (!isInitState && (IsCoaxTCalKit(SOLX4Id) || IsCoaxTCalKit(tid)) )
                    {
                        
                        SetTrueLength(tid, TransmissionPort.Ports14);
                        SetTrueLength(tid, TransmissionPort.Ports24);
                        SetTrueLength(tid, TransmissionPort.Ports34);
                    }
                    SOLX4Id = tid;
                    break;
                case CalMethod.SSLT:
                    SSLT4Id = Connector.DecodeCoaxSSL(standardSel4.SelectedIndex);
                    break;
                case CalMethod.SSST:
                    SSST4Id = Connector.DecodeCoaxSSS(standardSel4.SelectedIndex);                    
                    break;
            }

            Connector4Sex = Connector.ConnectorSex;
            updateTestPort4ConnectorLabel();
        }

        /// <summary>
        /// Only calls the base handler for leaving a numeric entry.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Changes only the checkboxes; the thru models in the middle tier are updated only when OK
        /// passes validation. Unchecking all thrus always fails ValidateState.
        /// </summary>
        private void EnableDisableAllThrus(bool enable)
        {
            thru12Check.Checked = enable;
            thru13Check.Checked = enable;
            thru14Check.Checked = enable;
            thru23Check.Checked = enable;
            thru24Check.Checked = enable;
            thru34Check.Checked = enable;
        }

        private void selectAllThrus_Click(object sender, EventArgs e)
        {
            EnableDisableAllThrus(true);
        }

        private void unselectAllThrus_Click(object sender, EventArgs e)
        {
            EnableDisableAllThrus(false);
        }

        /// <summary>
        /// The note about broadband loads is visible only while the sliding load is selected.
        /// </summary>
        private void calASlidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calASlidingLoadSel.Checked)
                calALoadNote.Visible = true;
            else
                calALoadNote.Visible = false;
        }

        /// <summary>
        /// Maps the button's Name string to a thru path, falling back to Ports12 for an unknown
        /// name. It passes that path to the thru info dialog, then opens that dialog through the
        /// shared switch handler.
        /// </summary>
        private void thruBtn_Click(object sender, EventArgs e)
        {
            // Reuse
            TransmissionPort t = TransmissionPort.Ports12;
            switch (((Button)sender).Name)
            {
                case "thru12Btn":
                    t = TransmissionPort.Ports12;
                    break;
                case "thru13Btn":
                    t = TransmissionPort.Ports13;
                    break;
                case "thru14Btn":
                    t = TransmissionPort.Ports14;
                    break;
                case "thru23Btn":
                    t = TransmissionPort.Ports23;
                    break;
                case "thru24Btn":
                    t = TransmissionPort.Ports24;
                    break;
                case "thru34Btn":
                    t = TransmissionPort.Ports34;
                    break;
            }
            // subDialogName must name the thru dialog before changeDialog_Click runs.
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(t);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// All four Load Cal Kit buttons share this handler and no port is passed on. A Yes result
        /// rebuilds every port's combo box, not just the one clicked.
        /// </summary>
        private void LoadCalKitPort_Click(object sender, EventArgs e)
        {
            if (LoadCalKitPort() == DialogResult.Yes)
                updateConnectorInfo();
        }
        
        /// <summary>
        /// Finds the clicked radio button by reference and stores its choice in that port's object
        /// only; MTCalibrator picks it up in updateMTVariables.
        /// </summary>
        private void pLoad_Click(object sender, EventArgs e)
        {
            if (sender == p1Load1) 
                CollObj[PortNumberEnum.Port1].LoadSelection = LoadSelection.Load1;
            else if (sender == p1Load2)
                CollObj[PortNumberEnum.Port1].LoadSelection = LoadSelection.Load2;
            else if (sender == p2Load1)
                CollObj[PortNumberEnum.Port2].LoadSelection = LoadSelection.Load1;
            else if (sender == p2Load2)
                CollObj[PortNumberEnum.Port2].LoadSelection = LoadSelection.Load2;
            else if (sender == p3Load1)
                CollObj[PortNumberEnum.Port3].LoadSelection = LoadSelection.Load1;
            else if (sender == p3Load2)
                CollObj[PortNumberEnum.Port3].LoadSelection = LoadSelection.Load2;
            else if (sender == p4Load1)
                CollObj[PortNumberEnum.Port4].LoadSelection = LoadSelection.Load1;
            else if (sender == p4Load2)
                CollObj[PortNumberEnum.Port4].LoadSelection = LoadSelection.Load2;
        }

        #endregion

        #region Form Designer Code
        /// <summary>
        /// Creates and places the controls and wires their handlers. Several initial states here
        /// are overwritten on the first refresh: the single placeholder item in each combo box, the
        /// checked states of thru 13 and thru 23, the default broadband load, and the impedance
        /// label text. The sliding-load note starts hidden, which matches the broadband radio
        /// button being checked.
        /// </summary>
        private void InitializeComponent()
        {
            refImpedancePE = new NumericUpDown();
            refImpedanceLabel = new Label();
            selectDirGrpBox = new GroupBox();
            generalNote = new Label();
            unselectAllThrus = new Button();
            selectAllThrus = new Button();
            picturePanel = new Panel();
            thru24Check = new CheckBox();
            thru23Check = new CheckBox();
            thru12Check = new CheckBox();
            thru34Check = new CheckBox();
            thru14Check = new CheckBox();
            thru13Check = new CheckBox();
            thru24Btn = new Button();
            thru13Btn = new Button();
            thru34Btn = new Button();
            thru12Btn = new Button();
            thru23Btn = new Button();
            thru14Btn = new Button();
            thruPicturebox = new PictureBox();
            calALoadTypeGrpBox = new GroupBox();
            calALoadNote = new Label();
            calABBLoadSel = new RadioButton();
            calASlidingLoadSel = new RadioButton();
            testPortGroupBox = new GroupBox();
            port1GroupBox = new GroupBox();
            LoadCalKitPort1 = new Button();
            p1SelectBBLoadPanel = new Panel();
            p1Load2 = new RadioButton();
            p1Load1 = new RadioButton();
            label1 = new Label();
            standardSel = new ComboBox();
            selectStandardLabel = new Label();
            standardInfoButton = new Button();
            port2GroupBox = new GroupBox();
            LoadCalKitPort2 = new Button();
            p2SelectBBLoadPanel = new Panel();
            p2Load2 = new RadioButton();
            p2Load1 = new RadioButton();
            p2SelectBBTypeLO = new Label();
            standardSel2 = new ComboBox();
            selectStandardLabel2 = new Label();
            standardInfoButton2 = new Button();
            port4GroupBox = new GroupBox();
            LoadCalKitPort4 = new Button();
            p4SelectBBLoadPanel = new Panel();
            p4Load2 = new RadioButton();
            p4Load1 = new RadioButton();
            p4SelectBBTypeLO = new Label();
            standardSel4 = new ComboBox();
            selectStandardLabel4 = new Label();
            standardInfoButton4 = new Button();
            port3GroupBox = new GroupBox();
            LoadCalKitPort3 = new Button();
            p3SelectBBLoadPanel = new Panel();
            p3Load2 = new RadioButton();
            p3Load1 = new RadioButton();
            p3SelectBBTypeLO = new Label();
            standardSel3 = new ComboBox();
            selectStandardLabel3 = new Label();
            standardInfoButton3 = new Button();
            cancelButton = new Button();
            applyButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            selectDirGrpBox.SuspendLayout();
            picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(thruPicturebox)).BeginInit();
            calALoadTypeGrpBox.SuspendLayout();
            testPortGroupBox.SuspendLayout();
            port1GroupBox.SuspendLayout();
            p1SelectBBLoadPanel.SuspendLayout();
            port2GroupBox.SuspendLayout();
            p2SelectBBLoadPanel.SuspendLayout();
            port4GroupBox.SuspendLayout();
            p4SelectBBLoadPanel.SuspendLayout();
            port3GroupBox.SuspendLayout();
            p3SelectBBLoadPanel.SuspendLayout();
            SuspendLayout();
            //
            // scrollablePanel
            //
            scrollablePanel.AutoScrollVPos = 15;
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(applyButton);
            scrollablePanel.Controls.Add(testPortGroupBox);
            scrollablePanel.Controls.Add(calALoadTypeGrpBox);
            scrollablePanel.Controls.Add(selectDirGrpBox);
            scrollablePanel.Controls.Add(refImpedanceLabel);
            scrollablePanel.Controls.Add(refImpedancePE);
            scrollablePanel.Size = new System.Drawing.Size(917, 703);
            //
            // toolStripContainer
            //
            toolStripContainer.BottomToolStripPanelVisible = true;
            //
            // toolStripContainer.ContentPanel
            //
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(917, 703);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(917, 728);
            toolStripContainer.TopToolStripPanelVisible = true;
            //
            // refImpedancePE
            //
            refImpedancePE.DecimalPlaces = 3;
            refImpedancePE.Location = new System.Drawing.Point(164, 30);
            refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            refImpedancePE.Name = "refImpedancePE";
            refImpedancePE.Size = new System.Drawing.Size(77, 20);
            refImpedancePE.TabIndex = 2;
            refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            //
            // refImpedanceLabel
            //
            refImpedanceLabel.AutoSize = true;
            refImpedanceLabel.Location = new System.Drawing.Point(25, 32);
            refImpedanceLabel.Name = "refImpedanceLabel";
            refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            refImpedanceLabel.TabIndex = 17;
            refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            //
            // selectDirGrpBox
            //
            selectDirGrpBox.Controls.Add(generalNote);
            selectDirGrpBox.Controls.Add(unselectAllThrus);
            selectDirGrpBox.Controls.Add(selectAllThrus);
            selectDirGrpBox.Controls.Add(picturePanel);
            selectDirGrpBox.Location = new System.Drawing.Point(28, 56);
            selectDirGrpBox.Name = "selectDirGrpBox";
            selectDirGrpBox.Size = new System.Drawing.Size(825, 371);
            selectDirGrpBox.TabIndex = 18;
            selectDirGrpBox.TabStop = false;
            selectDirGrpBox.Text = "Select Thrus";
            //
            // generalNote
            //
            generalNote.AutoSize = true;
            generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            generalNote.ForeColor = System.Drawing.Color.Blue;
            generalNote.Location = new System.Drawing.Point(64, 16);
            generalNote.Name = "generalNote";
            generalNote.Size = new System.Drawing.Size(350, 16);
            generalNote.TabIndex = 31;
            generalNote.Text = "* At least 3 thrus that connect to all ports must be selected. ";
            //
            // unselectAllThrus
            //
            unselectAllThrus.Location = new System.Drawing.Point(432, 335);
            unselectAllThrus.Name = "unselectAllThrus";
            unselectAllThrus.Size = new System.Drawing.Size(109, 29);
            unselectAllThrus.TabIndex = 30;
            unselectAllThrus.Text = "Unselect All Thrus";
            unselectAllThrus.UseVisualStyleBackColor = true;
            unselectAllThrus.Click += new System.EventHandler(unselectAllThrus_Click);
            //
            // selectAllThrus
            //
            selectAllThrus.Location = new System.Drawing.Point(325, 335);
            selectAllThrus.Name = "selectAllThrus";
            selectAllThrus.Size = new System.Drawing.Size(101, 29);
            selectAllThrus.TabIndex = 29;
            selectAllThrus.Text = "Select All Thrus";
            selectAllThrus.UseVisualStyleBackColor = true;
            selectAllThrus.Click += new System.EventHandler(selectAllThrus_Click);
            //
            // picturePanel
            //
            picturePanel.Controls.Add(thru24Check);
            picturePanel.Controls.Add(thru23Check);
            picturePanel.Controls.Add(thru12Check);
            picturePanel.Controls.Add(thru34Check);
            picturePanel.Controls.Add(thru14Check);
            picturePanel.Controls.Add(thru13Check);
            picturePanel.Controls.Add(thru24Btn);
            picturePanel.Controls.Add(thru13Btn);
            picturePanel.Controls.Add(thru34Btn);
            picturePanel.Controls.Add(thru12Btn);
            picturePanel.Controls.Add(thru23Btn);
            picturePanel.Controls.Add(thru14Btn);
            picturePanel.Controls.Add(thruPicturebox);
            picturePanel.Location = new System.Drawing.Point(67, 35);
            picturePanel.Name = "picturePanel";
            picturePanel.Size = new System.Drawing.Size(676, 294);
            picturePanel.TabIndex = 8;
            //
            // thru24Check
            //
            thru24Check.AutoSize = true;
            thru24Check.Location = new System.Drawing.Point(569, 135);
            thru24Check.Name = "thru24Check";
            thru24Check.Size = new System.Drawing.Size(15, 14);
            thru24Check.TabIndex = 29;
            thru24Check.UseVisualStyleBackColor = true;
            //
            // thru23Check
            //
            thru23Check.AutoSize = true;
            thru23Check.Checked = true;
            thru23Check.CheckState = System.Windows.Forms.CheckState.Checked;
            thru23Check.Location = new System.Drawing.Point(305, 73);
            thru23Check.Margin = new System.Windows.Forms.Padding(1);
            thru23Check.Name = "thru23Check";
            thru23Check.Size = new System.Drawing.Size(15, 14);
            thru23Check.TabIndex = 28;
            thru23Check.UseVisualStyleBackColor = true;
            //
            // thru12Check
            //
            thru12Check.AutoSize = true;
            thru12Check.Location = new System.Drawing.Point(305, 27);
            thru12Check.Name = "thru12Check";
            thru12Check.Size = new System.Drawing.Size(15, 14);
            thru12Check.TabIndex = 27;
            thru12Check.UseVisualStyleBackColor = true;
            //
            // thru34Check
            //
            thru34Check.AutoSize = true;
            thru34Check.Location = new System.Drawing.Point(305, 251);
            thru34Check.Name = "thru34Check";
            thru34Check.Size = new System.Drawing.Size(15, 14);
            thru34Check.TabIndex = 26;
            thru34Check.UseVisualStyleBackColor = true;
            //
            // thru14Check
            //
            thru14Check.AutoSize = true;
            thru14Check.Location = new System.Drawing.Point(305, 210);
            thru14Check.Name = "thru14Check";
            thru14Check.Size = new System.Drawing.Size(15, 14);
            thru14Check.TabIndex = 25;
            thru14Check.UseVisualStyleBackColor = true;
            //
            // thru13Check
            //
            thru13Check.AutoSize = true;
            thru13Check.Checked = true;
            thru13Check.CheckState = System.Windows.Forms.CheckState.Checked;
            thru13Check.Location = new System.Drawing.Point(20, 135);
            thru13Check.Name = "thru13Check";
            thru13Check.Size = new System.Drawing.Size(15, 14);
            thru13Check.TabIndex = 24;
            thru13Check.UseVisualStyleBackColor = true;
            //
            // thru24Btn
            //
            thru24Btn.Location = new System.Drawing.Point(582, 135);
            thru24Btn.Name = "thru24Btn";
            thru24Btn.Size = new System.Drawing.Size(81, 24);
            thru24Btn.TabIndex = 23;
            thru24Btn.Text = "Thru2-4 Info";
            thru24Btn.UseVisualStyleBackColor = true;
            thru24Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thru13Btn
            //
            thru13Btn.Location = new System.Drawing.Point(33, 136);
            thru13Btn.Name = "thru13Btn";
            thru13Btn.Size = new System.Drawing.Size(81, 23);
            thru13Btn.TabIndex = 22;
            thru13Btn.Text = "Thru1-3 Info";
            thru13Btn.UseVisualStyleBackColor = true;
            thru13Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thru34Btn
            //
            thru34Btn.Location = new System.Drawing.Point(317, 251);
            thru34Btn.Name = "thru34Btn";
            thru34Btn.Size = new System.Drawing.Size(81, 25);
            thru34Btn.TabIndex = 21;
            thru34Btn.Text = "Thru3-4 Info";
            thru34Btn.UseVisualStyleBackColor = true;
            thru34Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thru12Btn
            //
            thru12Btn.Location = new System.Drawing.Point(317, 27);
            thru12Btn.Name = "thru12Btn";
            thru12Btn.Size = new System.Drawing.Size(81, 23);
            thru12Btn.TabIndex = 20;
            thru12Btn.Text = "Thru1-2 Info";
            thru12Btn.UseVisualStyleBackColor = true;
            thru12Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thru23Btn
            //
            thru23Btn.Location = new System.Drawing.Point(317, 73);
            thru23Btn.Margin = new System.Windows.Forms.Padding(1);
            thru23Btn.Name = "thru23Btn";
            thru23Btn.Size = new System.Drawing.Size(81, 23);
            thru23Btn.TabIndex = 19;
            thru23Btn.Text = "Thru2-3 Info";
            thru23Btn.UseVisualStyleBackColor = true;
            thru23Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thru14Btn
            //
            thru14Btn.Location = new System.Drawing.Point(317, 210);
            thru14Btn.Name = "thru14Btn";
            thru14Btn.Size = new System.Drawing.Size(81, 24);
            thru14Btn.TabIndex = 18;
            thru14Btn.Text = "Thru1-4 Info";
            thru14Btn.UseVisualStyleBackColor = true;
            thru14Btn.Click += new System.EventHandler(thruBtn_Click);
            //
            // thruPicturebox
            //
            thruPicturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            thruPicturebox.Image = Resources.fourPortCalThruPic;
            thruPicturebox.Location = new System.Drawing.Point(0, 0);
            thruPicturebox.Name = "thruPicturebox";
            thruPicturebox.Size = new System.Drawing.Size(676, 294);
            thruPicturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            thruPicturebox.TabIndex = 0;
            thruPicturebox.TabStop = false;
            //
            // calALoadTypeGrpBox
            //
            calALoadTypeGrpBox.Controls.Add(calALoadNote);
            calALoadTypeGrpBox.Controls.Add(calABBLoadSel);
            calALoadTypeGrpBox.Controls.Add(calASlidingLoadSel);
            calALoadTypeGrpBox.Location = new System.Drawing.Point(28, 433);
            calALoadTypeGrpBox.Name = "calALoadTypeGrpBox";
            calALoadTypeGrpBox.Size = new System.Drawing.Size(825, 54);
            calALoadTypeGrpBox.TabIndex = 26;
            calALoadTypeGrpBox.TabStop = false;
            calALoadTypeGrpBox.Text = "Load Type";
            //
            // calALoadNote
            //
            calALoadNote.AutoSize = true;
            calALoadNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            calALoadNote.Location = new System.Drawing.Point(12, 39);
            calALoadNote.Name = "calALoadNote";
            calALoadNote.Size = new System.Drawing.Size(297, 12);
            calALoadNote.TabIndex = 3;
            calALoadNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            calALoadNote.Visible = false;
            //
            // calABBLoadSel
            //
            calABBLoadSel.AutoSize = true;
            calABBLoadSel.Checked = true;
            calABBLoadSel.Location = new System.Drawing.Point(10, 19);
            calABBLoadSel.Name = "calABBLoadSel";
            calABBLoadSel.Size = new System.Drawing.Size(104, 17);
            calABBLoadSel.TabIndex = 1;
            calABBLoadSel.TabStop = true;
            calABBLoadSel.Text = "Broadband Load";
            calABBLoadSel.UseVisualStyleBackColor = true;
            //
            // calASlidingLoadSel
            //
            calASlidingLoadSel.AutoSize = true;
            calASlidingLoadSel.Location = new System.Drawing.Point(141, 17);
            calASlidingLoadSel.Name = "calASlidingLoadSel";
            calASlidingLoadSel.Size = new System.Drawing.Size(83, 17);
            calASlidingLoadSel.TabIndex = 2;
            calASlidingLoadSel.TabStop = true;
            calASlidingLoadSel.Text = "Sliding Load";
            calASlidingLoadSel.UseVisualStyleBackColor = true;
            calASlidingLoadSel.CheckedChanged += new System.EventHandler(calASlidingLoadSel_CheckedChanged);
            //
            // testPortGroupBox
            //
            testPortGroupBox.Controls.Add(port1GroupBox);
            testPortGroupBox.Controls.Add(port2GroupBox);
            testPortGroupBox.Controls.Add(port4GroupBox);
            testPortGroupBox.Controls.Add(port3GroupBox);
            testPortGroupBox.Location = new System.Drawing.Point(28, 493);
            testPortGroupBox.Name = "testPortGroupBox";
            testPortGroupBox.Size = new System.Drawing.Size(825, 197);
            testPortGroupBox.TabIndex = 27;
            testPortGroupBox.TabStop = false;
            testPortGroupBox.Text = "Test Ports";
            //
            // port1GroupBox
            //
            port1GroupBox.Controls.Add(LoadCalKitPort1);
            port1GroupBox.Controls.Add(p1SelectBBLoadPanel);
            port1GroupBox.Controls.Add(standardSel);
            port1GroupBox.Controls.Add(selectStandardLabel);
            port1GroupBox.Controls.Add(standardInfoButton);
            port1GroupBox.Location = new System.Drawing.Point(14, 19);
            port1GroupBox.Name = "port1GroupBox";
            port1GroupBox.Size = new System.Drawing.Size(387, 85);
            port1GroupBox.TabIndex = 2;
            port1GroupBox.TabStop = false;
            port1GroupBox.Text = "Test Port 1";
            //
            // LoadCalKitPort1
            //
            LoadCalKitPort1.Location = new System.Drawing.Point(260, 53);
            LoadCalKitPort1.Name = "LoadCalKitPort1";
            LoadCalKitPort1.Size = new System.Drawing.Size(89, 23);
            LoadCalKitPort1.TabIndex = 22;
            LoadCalKitPort1.Text = "Load Cal Kit";
            LoadCalKitPort1.UseVisualStyleBackColor = true;
            LoadCalKitPort1.Click += new System.EventHandler(LoadCalKitPort_Click);
            //
            // p1SelectBBLoadPanel
            //
            p1SelectBBLoadPanel.Controls.Add(p1Load2);
            p1SelectBBLoadPanel.Controls.Add(p1Load1);
            p1SelectBBLoadPanel.Controls.Add(label1);
            p1SelectBBLoadPanel.Location = new System.Drawing.Point(7, 47);
            p1SelectBBLoadPanel.Name = "p1SelectBBLoadPanel";
            p1SelectBBLoadPanel.Size = new System.Drawing.Size(247, 28);
            p1SelectBBLoadPanel.TabIndex = 21;
            //
            // p1Load2
            //
            p1Load2.AutoSize = true;
            p1Load2.Location = new System.Drawing.Point(179, 9);
            p1Load2.Name = "p1Load2";
            p1Load2.Size = new System.Drawing.Size(58, 17);
            p1Load2.TabIndex = 2;
            p1Load2.Text = "Load 2";
            p1Load2.UseVisualStyleBackColor = true;
            p1Load2.Click += new System.EventHandler(pLoad_Click);
            //
            // p1Load1
            //
            p1Load1.AutoSize = true;
            p1Load1.Checked = true;
            p1Load1.Location = new System.Drawing.Point(115, 9);
            p1Load1.Name = "p1Load1";
            p1Load1.Size = new System.Drawing.Size(58, 17);
            p1Load1.TabIndex = 1;
            p1Load1.TabStop = true;
            p1Load1.Text = "Load 1";
            p1Load1.UseVisualStyleBackColor = true;
            p1Load1.Click += new System.EventHandler(pLoad_Click);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(84, 13);
            label1.TabIndex = 0;
            label1.Text = "Select BB Load:";
            //
            // standardSel
            //
            standardSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            standardSel.FormattingEnabled = true;
            standardSel.Items.AddRange(new object[] {
            "SMA (M)"});
            standardSel.Location = new System.Drawing.Point(134, 16);
            standardSel.Name = "standardSel";
            standardSel.Size = new System.Drawing.Size(110, 21);
            standardSel.TabIndex = 2;
            standardSel.SelectedIndexChanged += new System.EventHandler(standardSel_SelectedIndexChanged);
            //
            // selectStandardLabel
            //
            selectStandardLabel.AutoSize = true;
            selectStandardLabel.Location = new System.Drawing.Point(10, 20);
            selectStandardLabel.Name = "selectStandardLabel";
            selectStandardLabel.Size = new System.Drawing.Size(82, 13);
            selectStandardLabel.TabIndex = 15;
            selectStandardLabel.Text = "Cal Kit";
            //
            // standardInfoButton
            //
            standardInfoButton.Location = new System.Drawing.Point(258, 15);
            standardInfoButton.Name = "standardInfoButton";
            standardInfoButton.Size = new System.Drawing.Size(91, 23);
            standardInfoButton.TabIndex = 3;
            standardInfoButton.Text = "Standard Info";
            standardInfoButton.UseVisualStyleBackColor = true;
            standardInfoButton.Click += new System.EventHandler(standardInfoButtonGeneric_Click);
            //
            // port2GroupBox
            //
            port2GroupBox.Controls.Add(LoadCalKitPort2);
            port2GroupBox.Controls.Add(p2SelectBBLoadPanel);
            port2GroupBox.Controls.Add(standardSel2);
            port2GroupBox.Controls.Add(selectStandardLabel2);
            port2GroupBox.Controls.Add(standardInfoButton2);
            port2GroupBox.Location = new System.Drawing.Point(14, 110);
            port2GroupBox.Name = "port2GroupBox";
            port2GroupBox.Size = new System.Drawing.Size(387, 80);
            port2GroupBox.TabIndex = 3;
            port2GroupBox.TabStop = false;
            port2GroupBox.Text = "Test Port 2";
            //
            // LoadCalKitPort2
            //
            LoadCalKitPort2.Location = new System.Drawing.Point(258, 52);
            LoadCalKitPort2.Name = "LoadCalKitPort2";
            LoadCalKitPort2.Size = new System.Drawing.Size(89, 23);
            LoadCalKitPort2.TabIndex = 23;
            LoadCalKitPort2.Text = "Load Cal Kit";
            LoadCalKitPort2.UseVisualStyleBackColor = true;
            LoadCalKitPort2.Click += new System.EventHandler(LoadCalKitPort_Click);
            //
            // p2SelectBBLoadPanel
            //
            p2SelectBBLoadPanel.Controls.Add(p2Load2);
            p2SelectBBLoadPanel.Controls.Add(p2Load1);
            p2SelectBBLoadPanel.Controls.Add(p2SelectBBTypeLO);
            p2SelectBBLoadPanel.Location = new System.Drawing.Point(7, 46);
            p2SelectBBLoadPanel.Name = "p2SelectBBLoadPanel";
            p2SelectBBLoadPanel.Size = new System.Drawing.Size(247, 28);
            p2SelectBBLoadPanel.TabIndex = 19;
            //
            // p2Load2
            //
            p2Load2.AutoSize = true;
            p2Load2.Location = new System.Drawing.Point(179, 9);
            p2Load2.Name = "p2Load2";
            p2Load2.Size = new System.Drawing.Size(58, 17);
            p2Load2.TabIndex = 2;
            p2Load2.Text = "Load 2";
            p2Load2.UseVisualStyleBackColor = true;
            p2Load2.Click += new System.EventHandler(pLoad_Click);
            //
            // p2Load1
            //
            p2Load1.AutoSize = true;
            p2Load1.Checked = true;
            p2Load1.Location = new System.Drawing.Point(115, 9);
            p2Load1.Name = "p2Load1";
            p2Load1.Size = new System.Drawing.Size(58, 17);
            p2Load1.TabIndex = 1;
            p2Load1.TabStop = true;
            p2Load1.Text = "Load 1";
            p2Load1.UseVisualStyleBackColor = true;
            p2Load1.Click += new System.EventHandler(pLoad_Click);
            //
            // p2SelectBBTypeLO
            //
            p2SelectBBTypeLO.AutoSize = true;
            p2SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
            p2SelectBBTypeLO.Name = "p2SelectBBTypeLO";
            p2SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
            p2SelectBBTypeLO.TabIndex = 0;
            p2SelectBBTypeLO.Text = "Select BB Load:";
            //
            // standardSel2
            //
            standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            standardSel2.FormattingEnabled = true;
            standardSel2.Items.AddRange(new object[] {
            "SMA (M)"});
            standardSel2.Location = new System.Drawing.Point(134, 15);
            standardSel2.Name = "standardSel2";
            standardSel2.Size = new System.Drawing.Size(110, 21);
            standardSel2.TabIndex = 2;
            standardSel2.SelectedIndexChanged += new System.EventHandler(standardSel2_SelectedIndexChanged);
            //
            // selectStandardLabel2
            //
            selectStandardLabel2.AutoSize = true;
            selectStandardLabel2.Location = new System.Drawing.Point(10, 16);
            selectStandardLabel2.Name = "selectStandardLabel2";
            selectStandardLabel2.Size = new System.Drawing.Size(82, 13);
            selectStandardLabel2.TabIndex = 15;
            selectStandardLabel2.Text = "Cal Kit";
            //
            // standardInfoButton2
            //
            standardInfoButton2.Location = new System.Drawing.Point(258, 13);
            standardInfoButton2.Name = "standardInfoButton2";
            standardInfoButton2.Size = new System.Drawing.Size(91, 23);
            standardInfoButton2.TabIndex = 3;
            standardInfoButton2.Text = "Standard Info";
            standardInfoButton2.UseVisualStyleBackColor = true;
            standardInfoButton2.Click += new System.EventHandler(standardInfoButtonGeneric_Click);
            //
            // port4GroupBox
            //
            port4GroupBox.Controls.Add(LoadCalKitPort4);
            port4GroupBox.Controls.Add(p4SelectBBLoadPanel);
            port4GroupBox.Controls.Add(standardSel4);
            port4GroupBox.Controls.Add(selectStandardLabel4);
            port4GroupBox.Controls.Add(standardInfoButton4);
            port4GroupBox.Location = new System.Drawing.Point(419, 110);
            port4GroupBox.Name = "port4GroupBox";
            port4GroupBox.Size = new System.Drawing.Size(387, 80);
            port4GroupBox.TabIndex = 24;
            port4GroupBox.TabStop = false;
            port4GroupBox.Text = "Test Port 4";
            //
            // LoadCalKitPort4
            //
            LoadCalKitPort4.Location = new System.Drawing.Point(263, 52);
            LoadCalKitPort4.Name = "LoadCalKitPort4";
            LoadCalKitPort4.Size = new System.Drawing.Size(89, 23);
            LoadCalKitPort4.TabIndex = 23;
            LoadCalKitPort4.Text = "Load Cal Kit";
            LoadCalKitPort4.UseVisualStyleBackColor = true;
            LoadCalKitPort4.Click += new System.EventHandler(LoadCalKitPort_Click);
            //
            // p4SelectBBLoadPanel
            //
            p4SelectBBLoadPanel.Controls.Add(p4Load2);
            p4SelectBBLoadPanel.Controls.Add(p4Load1);
            p4SelectBBLoadPanel.Controls.Add(p4SelectBBTypeLO);
            p4SelectBBLoadPanel.Location = new System.Drawing.Point(7, 46);
            p4SelectBBLoadPanel.Name = "p4SelectBBLoadPanel";
            p4SelectBBLoadPanel.Size = new System.Drawing.Size(255, 28);
            p4SelectBBLoadPanel.TabIndex = 19;
            //
            // p4Load2
            //
            p4Load2.AutoSize = true;
            p4Load2.Location = new System.Drawing.Point(187, 9);
            p4Load2.Name = "p4Load2";
            p4Load2.Size = new System.Drawing.Size(58, 17);
            p4Load2.TabIndex = 2;
            p4Load2.Text = "Load 2";
            p4Load2.UseVisualStyleBackColor = true;
            p4Load2.Click += new System.EventHandler(pLoad_Click);
            //
            // p4Load1
            //
            p4Load1.AutoSize = true;
            p4Load1.Checked = true;
            p4Load1.Location = new System.Drawing.Point(115, 9);
            p4Load1.Name = "p4Load1";
            p4Load1.Size = new System.Drawing.Size(58, 17);
            p4Load1.TabIndex = 1;
            p4Load1.TabStop = true;
            p4Load1.Text = "Load 1";
            p4Load1.UseVisualStyleBackColor = true;
            p4Load1.Click += new System.EventHandler(pLoad_Click);
            //
            // p4SelectBBTypeLO
            //
            p4SelectBBTypeLO.AutoSize = true;
            p4SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
            p4SelectBBTypeLO.Name = "p4SelectBBTypeLO";
            p4SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
            p4SelectBBTypeLO.TabIndex = 0;
            p4SelectBBTypeLO.Text = "Select BB Load:";
            //
            // standardSel4
            //
            standardSel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            standardSel4.FormattingEnabled = true;
            standardSel4.Items.AddRange(new object[] {
            "SMA (M)"});
            standardSel4.Location = new System.Drawing.Point(142, 15);
            standardSel4.Name = "standardSel4";
            standardSel4.Size = new System.Drawing.Size(110, 21);
            standardSel4.TabIndex = 2;
            standardSel4.SelectedIndexChanged += new System.EventHandler(standardSel4_SelectedIndexChanged);
            //
            // selectStandardLabel4
            //
            selectStandardLabel4.AutoSize = true;
            selectStandardLabel4.Location = new System.Drawing.Point(10, 16);
            selectStandardLabel4.Name = "selectStandardLabel4";
            selectStandardLabel4.Size = new System.Drawing.Size(82, 13);
            selectStandardLabel4.TabIndex = 15;
            selectStandardLabel4.Text = "Cal Kit";
            //
            // standardInfoButton4
            //
            standardInfoButton4.Location = new System.Drawing.Point(263, 15);
            standardInfoButton4.Name = "standardInfoButton4";
            standardInfoButton4.Size = new System.Drawing.Size(91, 23);
            standardInfoButton4.TabIndex = 3;
            standardInfoButton4.Text = "Standard Info";
            standardInfoButton4.UseVisualStyleBackColor = true;
            standardInfoButton4.Click += new System.EventHandler(standardInfoButtonGeneric_Click);
            //
            // port3GroupBox
            //
            port3GroupBox.Controls.Add(LoadCalKitPort3);
            port3GroupBox.Controls.Add(p3SelectBBLoadPanel);
            port3GroupBox.Controls.Add(standardSel3);
            port3GroupBox.Controls.Add(selectStandardLabel3);
            port3GroupBox.Controls.Add(standardInfoButton3);
            port3GroupBox.Location = new System.Drawing.Point(420, 19);
            port3GroupBox.Name = "port3GroupBox";
            port3GroupBox.Size = new System.Drawing.Size(386, 85);
            port3GroupBox.TabIndex = 23;
            port3GroupBox.TabStop = false;
            port3GroupBox.Text = "Test Port 3";
            //
            // LoadCalKitPort3
            //
            LoadCalKitPort3.Location = new System.Drawing.Point(263, 53);
            LoadCalKitPort3.Name = "LoadCalKitPort3";
            LoadCalKitPort3.Size = new System.Drawing.Size(89, 23);
            LoadCalKitPort3.TabIndex = 23;
            LoadCalKitPort3.Text = "Load Cal Kit";
            LoadCalKitPort3.UseVisualStyleBackColor = true;
            LoadCalKitPort3.Click += new System.EventHandler(LoadCalKitPort_Click);
            //
            // p3SelectBBLoadPanel
            //
            p3SelectBBLoadPanel.Controls.Add(p3Load2);
            p3SelectBBLoadPanel.Controls.Add(p3Load1);
            p3SelectBBLoadPanel.Controls.Add(p3SelectBBTypeLO);
            p3SelectBBLoadPanel.Location = new System.Drawing.Point(7, 46);
            p3SelectBBLoadPanel.Name = "p3SelectBBLoadPanel";
            p3SelectBBLoadPanel.Size = new System.Drawing.Size(254, 28);
            p3SelectBBLoadPanel.TabIndex = 19;
            //
            // p3Load2
            //
            p3Load2.AutoSize = true;
            p3Load2.Location = new System.Drawing.Point(186, 9);
            p3Load2.Name = "p3Load2";
            p3Load2.Size = new System.Drawing.Size(58, 17);
            p3Load2.TabIndex = 2;
            p3Load2.Text = "Load 2";
            p3Load2.UseVisualStyleBackColor = true;
            p3Load2.Click += new System.EventHandler(pLoad_Click);
            //
            // p3Load1
            //
            p3Load1.AutoSize = true;
            p3Load1.Checked = true;
            p3Load1.Location = new System.Drawing.Point(115, 9);
            p3Load1.Name = "p3Load1";
            p3Load1.Size = new System.Drawing.Size(58, 17);
            p3Load1.TabIndex = 1;
            p3Load1.TabStop = true;
            p3Load1.Text = "Load 1";
            p3Load1.UseVisualStyleBackColor = true;
            p3Load1.Click += new System.EventHandler(pLoad_Click);
            //
            // p3SelectBBTypeLO
            //
            p3SelectBBTypeLO.AutoSize = true;
            p3SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
            p3SelectBBTypeLO.Name = "p3SelectBBTypeLO";
            p3SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
            p3SelectBBTypeLO.TabIndex = 0;
            p3SelectBBTypeLO.Text = "Select BB Load:";
            //
            // standardSel3
            //
            standardSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            standardSel3.FormattingEnabled = true;
            standardSel3.Items.AddRange(new object[] {
            "SMA (M)"});
            standardSel3.Location = new System.Drawing.Point(141, 15);
            standardSel3.Name = "standardSel3";
            standardSel3.Size = new System.Drawing.Size(110, 21);
            standardSel3.TabIndex = 2;
            standardSel3.SelectedIndexChanged += new System.EventHandler(standardSel3_SelectedIndexChanged);
            //
            // selectStandardLabel3
            //
            selectStandardLabel3.AutoSize = true;
            selectStandardLabel3.Location = new System.Drawing.Point(10, 16);
            selectStandardLabel3.Name = "selectStandardLabel3";
            selectStandardLabel3.Size = new System.Drawing.Size(82, 13);
            selectStandardLabel3.TabIndex = 15;
            selectStandardLabel3.Text = "Cal Kit";
            //
            // standardInfoButton3
            //
            standardInfoButton3.Location = new System.Drawing.Point(263, 15);
            standardInfoButton3.Name = "standardInfoButton3";
            standardInfoButton3.Size = new System.Drawing.Size(91, 23);
            standardInfoButton3.TabIndex = 3;
            standardInfoButton3.Text = "Standard Info";
            standardInfoButton3.UseVisualStyleBackColor = true;
            standardInfoButton3.Click += new System.EventHandler(standardInfoButtonGeneric_Click);
            //
            // cancelButton
            //
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(451, 691);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 29;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            //
            // applyButton
            //
            applyButton.Location = new System.Drawing.Point(370, 691);
            applyButton.Name = "applyButton";
            applyButton.Size = new System.Drawing.Size(75, 23);
            applyButton.TabIndex = 28;
            applyButton.Text = "OK";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new System.EventHandler(applyButton_Click);
            //
            // FourPortCalCoaxial
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(917, 728);
            Name = "FourPortCalCoaxial";
            Text = "Four Port Cal (Coaxial)";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
            selectDirGrpBox.ResumeLayout(false);
            selectDirGrpBox.PerformLayout();
            picturePanel.ResumeLayout(false);
            picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(thruPicturebox)).EndInit();
            calALoadTypeGrpBox.ResumeLayout(false);
            calALoadTypeGrpBox.PerformLayout();
            testPortGroupBox.ResumeLayout(false);
            port1GroupBox.ResumeLayout(false);
            port1GroupBox.PerformLayout();
            p1SelectBBLoadPanel.ResumeLayout(false);
            p1SelectBBLoadPanel.PerformLayout();
            port2GroupBox.ResumeLayout(false);
            port2GroupBox.PerformLayout();
            p2SelectBBLoadPanel.ResumeLayout(false);
            p2SelectBBLoadPanel.PerformLayout();
            port4GroupBox.ResumeLayout(false);
            port4GroupBox.PerformLayout();
            p4SelectBBLoadPanel.ResumeLayout(false);
            p4SelectBBLoadPanel.PerformLayout();
            port3GroupBox.ResumeLayout(false);
            port3GroupBox.PerformLayout();
            p3SelectBBLoadPanel.ResumeLayout(false);
            p3SelectBBLoadPanel.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
