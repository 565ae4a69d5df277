/*
 * Lets the user set up a one-port coaxial calibration by showing and editing the reference
 * impedance, the cal kit and the load type, then writes these choices back into the calibrator.
 * When events are subscribed, updateThisForm copies the calibrator's SOLX connector settings and
 * load type into the per-port objects in CollObj and refreshes the controls from them. The control
 * handlers then edit those objects. Pressing OK runs updateMTVariables, which copies the objects
 * and the impedance back into the calibrator and sets the commit flag before the dialog closes.
 * Sub-dialogs are looked up by name in DialogCollections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    ///  One port calibration setup dialog for coaxial connectors.
    /// </summary>
    public class OnePortTwoPortForVesuviusCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Per-port calibration objects that sit between the controls and the calibrator; every
        /// read from and write to the calibrator in this dialog goes through the entries of this
        /// collection.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }

        /// <summary>
        /// Built for Port1, which the constructor and the Port1 forwarding properties below index
        /// directly.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.Port1);

        #region Members

        // collections storage
        protected ConnectorList Connector;
        protected PortSel Port = new PortSel();
        
        /// <summary>
        /// Read from the calibrator on each access; used only to pass the selected user-defined kit
        /// index before the user-defined dialog is opened.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitAccessPoint CalKitAccess
        {
            get { return MTCalibrator.CalKitAccess; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public OnePortTwoPortForVesuviusCoaxialDlg()
        {
            //
            // Required for Windows Form Designer support
            // and sets up the components based on the data entered in the form designer.
            // Make any form changes in the InitializeComponent method.
            InitializeComponent();

            //initialize the various local objects that are used for connector storage
            Connector = m_Connector;
            // Replaces the designer's "(Ohms)" text with the omega symbol.
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            // Binds the cal kit combo box and the test port checkbox to the Port1 object, so the
            // StandardSel and TestPortCheckBox used by the update methods refer to these two
            // controls.
            collObj[PortNumberEnum.Port1].SetComboBoxObj(standardSel, testPort1CheckBox);
        }

        /// <summary>
        /// The calibrator's SOLX connector settings, indexed by port; updateThisForm reads from it
        /// and updateMTSOLX writes to it.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport
        {
            get { return MTCalibrator.SolxParams.PortConnectors; }
        }


        /// <summary>
        /// This property, ConnectorSex and PortSelection all forward to the Port1 object, so they
        /// never touch any other entry in CollObj.
        /// </summary>
        protected CalKitConst.SOLXConnectorId SOLXId
        {
            get { return CollObj[PortNumberEnum.Port1].SOLXId;}
            set { CollObj[PortNumberEnum.Port1].SOLXId = value; }
        }


        #region Connector Controls and Updates

        protected ConnectorSex ConnectorSex
        {
            get { return CollObj[PortNumberEnum.Port1].ConnectorSex; }
            set { CollObj[PortNumberEnum.Port1].ConnectorSex = value; }
        }

        protected PortNumberEnum PortSelection
        {
            get { return CollObj[PortNumberEnum.Port1].PortSelection; }
            set{ CollObj[PortNumberEnum.Port1].PortSelection = value;}
        }
        /// <summary>
        /// Subscribes to or unsubscribes from events.
        /// </summary>
        /// <param name="subscribe">if true: subscribe, else: unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // On subscribe, the form is refreshed from the calibrator before the handler is
            // attached, so values are reloaded each time events are hooked up. The add and remove
            // paths must stay paired, because adding the handler twice would make
            // updateConnectorInfo run twice per change.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += OnePortTwoPortCoaxialDlgVectorStar_ValueChangedEvent;
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= OnePortTwoPortCoaxialDlgVectorStar_ValueChangedEvent;           
            }
        }

        /// <summary>
        /// Rebuilds the cal kit lists when the user-defined SOLL dialog reports a changed value, so
        /// edits to a user kit appear in the combo box.
        /// </summary>
        private void OnePortTwoPortCoaxialDlgVectorStar_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Shows a Port1 object's load type on the radio buttons; other ports change nothing. When
        /// checking a radio button changes its state, p1SlidingLoad_CheckedChanged runs and writes
        /// the same load type back to the Port1 object.
        /// </summary>
        private void updatePortInfo(IOnePortCalObj t)
        {
            PortNumberEnum p = t.PortSelection;
            switch (p)
            {
                case PortNumberEnum.Port1:
                    if (t.LoadType== LoadType.Broadband)
                        p1BBLoad.Checked = true;
                    else
                        p1SlidingLoad.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Asks Connector for the current connector types. Then, for each port object, it rebuilds
        /// the combo list, selects the entry that Connector encodes for that object and cal method,
        /// and redraws the port label.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            foreach (IOnePortCalObj calObj in CollObj)
            {
                // Clearing the items drops the current selection, so the Text assignment below
                // restores it. With a drop-down list style, setting Text selects the matching item
                // and can raise SelectedIndexChanged, which runs standardSel_SelectedIndexChanged.
                calObj.StandardSel.Items.Clear();
                calObj.StandardSel.Items.AddRange(Connector.ConnectorType);
                calObj.StandardSel.Text = Connector.EncodeCoaxConnector(calObj, CalMethod);
                updateTestPortConnectorLabel(calObj);
            }
        }

        private ILoadTypeSubSetCollection LoadTypesColl
        {
            get { return MTCalibrator.LoadTypeCollection; }
        }


        /// <summary>
        /// Maps a port to the calibration number used to index LoadTypesColl. Port1, Port2 and any
        /// other value all give CalA, so every port reads and writes the same load type entry.
        /// </summary>
        private CalNum GetCorrespondingCalNumGivenPort(PortNumberEnum p)
        {
            CalNum c = CalNum.CalA;
            switch(p)
            {
                case PortNumberEnum.Port1:
                    c = CalNum.CalA;
                    break;
                case PortNumberEnum.Port2:
                    c = CalNum.CalA;
                    break;
            }
            return c;
        }


        /// <summary>
        /// method prepares the form to display the information pulled from the MT Unit.  In a wrapper dialog
        /// the controls are updated using information from both this dialog and the forward path.
        /// </summary>
        protected virtual void updateThisForm()
        {
            // Connector is given the calibrator, line type and method before anything further down
            // calls into it.
            Connector.MTCalibrator = MTCalibrator;
        
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
           
 
            Text = "Full One Port Cal" + NameOfDialog();
            
            // For the SOLX and waveguide methods, each object takes its connector id, sex and load
            // selection from the calibrator's entry for its port; other methods leave those values
            // as they are. The load type is then taken for every method.
            foreach (IOnePortCalObj calObj in CollObj)
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Waveguide:
                        calObj.SOLXId = SOLXport[calObj.PortSelection].Connector.ConnectorType;
                        calObj.ConnectorSex = SOLXport[calObj.PortSelection].Connector.ConnectorSex;
                        calObj.LoadSelection = SOLXport[calObj.PortSelection].LoadSelection;
                        break;
                }

                calObj.LoadType = LoadTypesColl[GetCorrespondingCalNumGivenPort(calObj.PortSelection)].LoadType;
                updatePortInfo(calObj);
            }

            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its minimum and
            // maximum, so the calibrator's impedance must lie within the control's range.
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
      
            
            //update the form text to what it should be - useful when I use the wrapper dialog
            Text = "One Port Cal Setup" + NameOfDialog();

            // Runs last, so the combo boxes and labels use the connector values just copied into
            // the objects.
            updateConnectorInfo();
        }


        /// <summary>
        /// Sets a port's checkbox text to its label followed by the connector label in parentheses,
        /// with no space added: a label "Port 1" and a connector label "X" give "Port 1(X)".
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
        {
            IOnePortCalObj iobj = CollObj[p];
            iobj.TestPortCheckBox.Text = iobj.Label
                    + "(" + Connector.GetCoaxConnectorLabel(iobj, CalMethod) + ")";
        }

        /// <summary>
        /// Same text as the port overload, but takes the object directly; updateConnectorInfo uses
        /// this form inside its loop.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortCheckBox.Text = r.Label
                    + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }

        /// <summary>
        /// Redraws only the Port1 label, as standardSel_SelectedIndexChanged needs after a new kit
        /// is chosen.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port1]);
        }

        ///  Function to convert Test Port Selection to WinCal enumeration
        private CalPort GetCalPort()
        {

             // The calibrator's port selection is set to TwoPort1 whatever CollObj holds.
             return CalPort.TwoPort1;
       }


        /// <summary>
        /// Reverses the copy made in updateThisForm by writing each object's connector id, sex and
        /// load selection into the calibrator's entry for its port.
        /// </summary>
        private void updateMTSOLX()
        {
            PortNumberEnum port;
            foreach(IOnePortCalObj calObj in CollObj)
            {


                port = calObj.PortSelection;

#region Update only one port here

                SOLXport[port].Connector.ConnectorType = calObj.SOLXId;
                SOLXport[port].Connector.ConnectorSex = calObj.ConnectorSex;
                SOLXport[port].LoadSelection = calObj.LoadSelection;

                // Only Port1 is marked as used in the calibration; any other port an object refers
                // to is marked unused.
                if (port == PortNumberEnum.Port1)
                {
                    SOLXport[port].IsPortUsedInCal = true;
                }
                else
                {
                    SOLXport[port].IsPortUsedInCal = false;
                }
#endregion




                // Every port maps to CalA, so the last object in the collection decides the stored
                // load type.
                LoadTypesColl[GetCorrespondingCalNumGivenPort(port)].LoadType = calObj.LoadType;
            }
        }


        /// <summary>
        /// nested class that needs to adjust the setup info for the Cal Wizard here and in the MT unit.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            // An exception while writing is logged and not rethrown, so the dialog still closes;
            // any fields written before the failure keep their new values.
            try
            {
                //General Stuff
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                

                // The Switch and USB methods get only the impedance and the port selection.
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Waveguide:
                        updateMTSOLX();
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Switch:
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.USB:
                        break;
                }

                //Port Selection
                MTCalibrator.PortSelection = this.GetCalPort();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating onePortTwoPortCoaxial params: " + e.Message);
            }
            finally
            {
                // The commit flag is set in finally, so it is raised even when the write failed
                // part way through.
                SendCommit = true;
            }

            //IMPORTANT: Here we need to tell the system that the mt global variables has changed so it will allow
            //us to then send cal objects for an update
        }

        protected bool ValidatePortSelection()
        {
            bool valid = true;
            return valid;
        }

        #endregion

        #region Actions


        
        /// <summary>
        ///  method called to update wincal and close
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (!ValidatePortSelection())
            {
                MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The calibrator is written before Close, while the dialog is still open.
                updateMTVariables();
                Close();
            }
        }
       
        /// <summary>
        /// method used to retrieve the appropriate SOLx parameter for subsequent for display on the StandardInfo Dialog form or the User Defined Dialogs form
        /// </summary>
        /// <param name="port"></param>
        /// <param name="id"></param>
        /// <param name="sex"></param>
        private void getAppropriateSOLXConnectorInfo(PortNumberEnum port, ref CalKitConst.SOLXConnectorId id, ref ConnectorSex sex)
        {
            // Values come from the dialog's port object rather than from the calibrator, so they
            // include edits not yet applied.
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// method for querying the standard after the connector kit has been choosen.  method properly handles whether this is a double port dialog or
        /// a single port dialog.  after the appropriate information is extracted from the MT unit via the calls above - this information is passed on to the standardinfo
        /// dialog and the dialog is brought up.
        /// </summary>
        private void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
             BaseCalKitDialogControl fromDlg = new BaseCalKitDialogControl();
             fromDlg.LineType = LineType;
             fromDlg.CalMethod = CalMethod;
            
            // local variables storage
             ComboBox comboB = standardSel;
             // The defaults point at the Port1 combo box, port and sex; the name check below
             // assigns the same values when the sender is the "standardInfoButton" button.
             ConnectorSex c1 = ConnectorSex;
             PortNumberEnum port = PortNumberEnum.Port1;

             // A ref argument must be definitely assigned, so the case below sets it to Unknown
             // before the call.
             CalKitConst.SOLXConnectorId id;

            // Switch for the various exclusively standardInfoButton controls
             if (((Button)sender).Name == "standardInfoButton")
            {
                comboB = CollObj[PortNumberEnum.Port1].StandardSel;
                port = PortNumberEnum.Port1;
                c1 = ConnectorSex;
            }

            // switching for the various methods
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX:
                case AC_MiddleTierPublic.MTEnum.CalMethod.Waveguide:
                    id = CalKitConst.SOLXConnectorId.Unknown;
                    getAppropriateSOLXConnectorInfo(port, ref id, ref c1);
                    // Indices at or beyond UserDefineStartIndex are user-defined kits. For these,
                    // the cal kit access gets the selected position and the user-defined SOLL
                    // dialog gets the connector id and sex; lower indices send the id and sex to
                    // the standard info dialog instead.
                    if (comboB.SelectedIndex >= Connector.UserDefineStartIndex())
                    {
                        //**** set up the CalKitAccess to point at the appropriate definition
                        CalKitAccess.TempUserDefinedIndex = standardSel.SelectedIndex;
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = id;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = c1;
                    }
                    else
                    {
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = id;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = c1;
                    }
                    break;
                
            }

            // subDialogName is set only for SOLX and waveguide; for other methods the base handler
            // runs with whatever value it already held.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);


        }

        /// <summary>
        /// event handler for the cal kit selection combo box.  the value of the selection index is compared against the various
        /// constants defined in the assembly to determine which type of cal method is set in the MT coding and this information is acted upon
        /// properly
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set only in SOLXMethod
            switch (CalMethod)
            {
                // For SOLX and waveguide, the new selection index is decoded into a connector id
                // on the Port1 object.
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX:
                case AC_MiddleTierPublic.MTEnum.CalMethod.Waveguide:
                    SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    break;
            }

            // The sex is read from Connector after the decode, and then the Port1 label is
            // redrawn.
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }


        /// <summary>
        /// Wired to the impedance field's Leave event; it only forwards to the base handler.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);

        }


        /// <summary>
        /// callback function attached to the port 1 group box checkbox.  the function enables or disables the entire group box
        /// based on whether the checkbox is checked
        /// </summary>
        private void testPort1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The designer creates the checkbox checked and disabled, so the panel stays enabled
            // unless code clears Checked.
            if (testPort1CheckBox.Checked)
                port1Panel.Enabled = true;
            else
                port1Panel.Enabled = false;            
        }




        /// <summary>
        /// callback function attached to the port 1 radio button to enable broadband loads
        /// </summary>
        private void p1SlidingLoad_CheckedChanged(object sender, EventArgs e)
        {
            // Only this radio button has a handler. Because the two buttons share a panel,
            // checking one unchecks the other, so this handler records either load type. The
            // sliding-load note is visible only while sliding load is chosen.
            if (p1SlidingLoad.Checked)
            {
                p1Note1.Visible = true;
                collObj[PortNumberEnum.Port1].LoadType = LoadType.SlidingLoad;
            }
            else
            {
                p1Note1.Visible = false;
                collObj[PortNumberEnum.Port1].LoadType = LoadType.Broadband;                
            }
        }


        /// <summary>
        /// shows the named dialog and returns its result; Abort if it could not be shown
        /// </summary>
        public DialogResult DisplayDlgAndGetResult(string name)
        {
            // Any exception while looking up or showing the dialog is written to the console and
            // returned as Abort, so callers only need to check the result.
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
        /// method to handle brining up the proper kit installation dialog forms.  operations are different depending upon information retrieved from the mt unit
        /// </summary>
        private void installCalKitbutton_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // The manual selection type is set only when the entry is non-null; a failure to show
            // the dialog is still handled by DisplayDlgAndGetResult.
            InstallCalKit1Dlg manualCalKitSelect = (InstallCalKit1Dlg) DialogCollections["InstallCalKitDialog1"];
            if (manualCalKitSelect != null)
            {
                manualCalKitSelect.CalKitSelectionType = GUIEnum.CalKitSelectionType.Manual;
            }
            result = DisplayDlgAndGetResult("InstallCalKitDialog1");

            // Only a Yes from the first dialog opens the third, and only a Yes from the third
            // refreshes the combo boxes.
            switch (result)
            {
                case DialogResult.Yes: // electrical delay display dialog
                    result = DisplayDlgAndGetResult("InstallCalKitDialog3");
                    if (result == DialogResult.Yes) updateConnectorInfo(); // update the combo boxes with the correct info from this dialog and the InstallCalKitDialog2 
                    break;
                default:
                    break;
            }
        }

        #endregion


        #region Windows Form Designer generated code

        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Button standardInfoButton;
        protected System.Windows.Forms.Label selectStandardLabel;
        /// <summary>
        /// Port1 cal kit list, bound to the Port1 object in the constructor and rebuilt by
        /// updateConnectorInfo.
        /// </summary>
        protected System.Windows.Forms.ComboBox standardSel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.GroupBox port1GroupBox;
        /// <summary>
        /// Port1 checkbox, bound to the Port1 object; its text is rewritten with the connector
        /// label by updateTestPortConnectorLabel.
        /// </summary>
        protected System.Windows.Forms.CheckBox testPort1CheckBox;
        private System.Windows.Forms.RadioButton p1SlidingLoad;
        private System.Windows.Forms.RadioButton p1BBLoad;
        private System.Windows.Forms.Label p1SelectLoadTypeLO;
        /// <summary>
        /// Sliding-load note, hidden in the designer and toggled by p1SlidingLoad_CheckedChanged.
        /// </summary>
        protected System.Windows.Forms.Label p1Note1;
        protected System.Windows.Forms.Panel p1SelectLoadTypePanel;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.Button installCalKitbutton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up the various resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and then the base class
            // releases its own resources.
            if (disposing && components != null)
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
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.standardInfoButton = new System.Windows.Forms.Button();
            this.selectStandardLabel = new System.Windows.Forms.Label();
            this.standardSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.port1GroupBox = new System.Windows.Forms.GroupBox();
            this.testPort1CheckBox = new System.Windows.Forms.CheckBox();
            this.port1Panel = new System.Windows.Forms.Panel();
            this.installCalKitbutton = new System.Windows.Forms.Button();
            this.p1SelectLoadTypePanel = new System.Windows.Forms.Panel();
            this.p1Note1 = new System.Windows.Forms.Label();
            this.p1SlidingLoad = new System.Windows.Forms.RadioButton();
            this.p1BBLoad = new System.Windows.Forms.RadioButton();
            this.p1SelectLoadTypeLO = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.port1Panel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.port1GroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(441, 258);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(441, 258);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(441, 283);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 231);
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
            this.refImpedancePE.Location = new System.Drawing.Point(161, 22);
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
            this.standardInfoButton.Location = new System.Drawing.Point(250, 13);
            this.standardInfoButton.Name = "standardInfoButton";
            this.standardInfoButton.Size = new System.Drawing.Size(100, 23);
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new System.Drawing.Point(11, 17);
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
            this.standardSel.Location = new System.Drawing.Point(120, 13);
            this.standardSel.Name = "standardSel";
            this.standardSel.Size = new System.Drawing.Size(110, 21);
            this.standardSel.TabIndex = 2;
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(132, 231);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.testPort1CheckBox);
            this.port1GroupBox.Controls.Add(this.port1Panel);
            this.port1GroupBox.Location = new System.Drawing.Point(34, 55);
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new System.Drawing.Size(373, 156);
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            // 
            // testPort1CheckBox
            // 
            this.testPort1CheckBox.AutoSize = true;
            this.testPort1CheckBox.Checked = true;
            this.testPort1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.testPort1CheckBox.Enabled = false;
            this.testPort1CheckBox.Location = new System.Drawing.Point(6, 0);
            this.testPort1CheckBox.Name = "testPort1CheckBox";
            this.testPort1CheckBox.Size = new System.Drawing.Size(78, 17);
            this.testPort1CheckBox.TabIndex = 16;
            this.testPort1CheckBox.Text = "Test Port 1";
            this.testPort1CheckBox.UseVisualStyleBackColor = true;
            this.testPort1CheckBox.CheckedChanged += new System.EventHandler(this.testPort1CheckBox_CheckedChanged);
            // 
            // port1Panel
            // 
            this.port1Panel.Controls.Add(this.installCalKitbutton);
            this.port1Panel.Controls.Add(this.p1SelectLoadTypePanel);
            this.port1Panel.Controls.Add(this.standardSel);
            this.port1Panel.Controls.Add(this.selectStandardLabel);
            this.port1Panel.Controls.Add(this.standardInfoButton);
            this.port1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.port1Panel.Location = new System.Drawing.Point(3, 16);
            this.port1Panel.Margin = new System.Windows.Forms.Padding(0);
            this.port1Panel.Name = "port1Panel";
            this.port1Panel.Size = new System.Drawing.Size(367, 137);
            this.port1Panel.TabIndex = 22;
            // 
            // installCalKitbutton
            // 
            this.installCalKitbutton.Location = new System.Drawing.Point(250, 46);
            this.installCalKitbutton.Name = "installCalKitbutton";
            this.installCalKitbutton.Size = new System.Drawing.Size(100, 23);
            this.installCalKitbutton.TabIndex = 21;
            this.installCalKitbutton.Text = "Load Cal Kit";
            this.installCalKitbutton.UseVisualStyleBackColor = true;
            this.installCalKitbutton.Click += new System.EventHandler(this.installCalKitbutton_Click);
            // 
            // p1SelectLoadTypePanel
            // 
            this.p1SelectLoadTypePanel.Controls.Add(this.p1Note1);
            this.p1SelectLoadTypePanel.Controls.Add(this.p1SlidingLoad);
            this.p1SelectLoadTypePanel.Controls.Add(this.p1BBLoad);
            this.p1SelectLoadTypePanel.Controls.Add(this.p1SelectLoadTypeLO);
            this.p1SelectLoadTypePanel.Location = new System.Drawing.Point(6, 79);
            this.p1SelectLoadTypePanel.Name = "p1SelectLoadTypePanel";
            this.p1SelectLoadTypePanel.Size = new System.Drawing.Size(342, 46);
            this.p1SelectLoadTypePanel.TabIndex = 20;
            // 
            // p1Note1
            // 
            this.p1Note1.AutoSize = true;
            this.p1Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.p1Note1.Location = new System.Drawing.Point(4, 28);
            this.p1Note1.Name = "p1Note1";
            this.p1Note1.Size = new System.Drawing.Size(297, 12);
            this.p1Note1.TabIndex = 3;
            this.p1Note1.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.p1Note1.Visible = false;
            // 
            // p1SlidingLoad
            // 
            this.p1SlidingLoad.AutoSize = true;
            this.p1SlidingLoad.Location = new System.Drawing.Point(225, 9);
            this.p1SlidingLoad.Name = "p1SlidingLoad";
            this.p1SlidingLoad.Size = new System.Drawing.Size(83, 17);
            this.p1SlidingLoad.TabIndex = 2;
            this.p1SlidingLoad.TabStop = true;
            this.p1SlidingLoad.Text = "Sliding Load";
            this.p1SlidingLoad.UseVisualStyleBackColor = true;
            this.p1SlidingLoad.CheckedChanged += new System.EventHandler(this.p1SlidingLoad_CheckedChanged);
            // 
            // p1BBLoad
            // 
            this.p1BBLoad.AutoSize = true;
            this.p1BBLoad.Location = new System.Drawing.Point(115, 9);
            this.p1BBLoad.Name = "p1BBLoad";
            this.p1BBLoad.Size = new System.Drawing.Size(104, 17);
            this.p1BBLoad.TabIndex = 1;
            this.p1BBLoad.TabStop = true;
            this.p1BBLoad.Text = "Broadband Load";
            this.p1BBLoad.UseVisualStyleBackColor = true;
            // 
            // p1SelectLoadTypeLO
            // 
            this.p1SelectLoadTypeLO.AutoSize = true;
            this.p1SelectLoadTypeLO.Location = new System.Drawing.Point(3, 11);
            this.p1SelectLoadTypeLO.Name = "p1SelectLoadTypeLO";
            this.p1SelectLoadTypeLO.Size = new System.Drawing.Size(94, 13);
            this.p1SelectLoadTypeLO.TabIndex = 0;
            this.p1SelectLoadTypeLO.Text = "Select Load Type:";
            // 
            // OnePortTwoPortForVesuviusCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(441, 283);
            this.Name = "OnePortTwoPortForVesuviusCoaxialDlg";
            this.Text = "One Port Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port1Panel.ResumeLayout(false);
            this.port1Panel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.ResumeLayout(false);

        }





        #endregion Windows Form Designer generated code
    }
}
