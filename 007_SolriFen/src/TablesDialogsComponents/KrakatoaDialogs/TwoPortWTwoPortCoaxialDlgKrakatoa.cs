/*
 * Drives a Windows Forms setup dialog for a two-port coaxial calibration, moving values between
 * the MTCalibrator object model and the form's controls. When SubscribeEvents is called with true,
 * updateThisForm pulls the calibrator's thru line, load type, reference impedance, cal type and
 * per-port connector settings into the controls. OK pushes them back through updateMTVariables
 * before closing. Per-port state lives in CollObj, one object per test port, each bound to that
 * port's combo box and group box. The CalMethod switch decides whether the SOLX, SSLT or SSST port
 * collection is read and written. Helper buttons open sub-dialogs from DialogCollections for
 * standard info, cal kit loading, ps-to-mm conversion and S2P thru data, and two mirrored check
 * boxes switch between S2P and manual thru entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    public class TwoPortWTwoPortCoaxialDlgKrakatoa : BaseRFCalDialogControl2
    {
        #region Properties

        /// <summary>
        /// Instrument family passed by the caller; only the constructor reads it, to restrict the
        /// line selector for Zvh.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor;

        /// <summary>
        /// Points to the base class's m_Connector, assigned in the constructor. It builds the combo
        /// lists, encodes and decodes connector ids and labels, and uses the MTCalibrator, LineType
        /// and CalMethod that updateThisForm copies into it.
        /// </summary>
        protected ConnectorList Connector;


        // contain objects of the two BB loads and sliding load
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(MTEnum.PortNumberEnum.port2);

        /// <summary>
        /// Setting this swaps in another collection, but the constructor binds combos and group
        /// boxes only to the objects of the collection in place at that time.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }


        // Direct reference to the top level port connectors used for calibration.  Used by Configure 2-port.
        protected MTEnum.TransmissionPort CalAPort
        {
            // Indexes MTCalibrator.TransmissionPorts for every thru-line read and write; assigning
            // the current value does nothing.
            get
            {
                return calAPort;
            }
            set
            {
                if (calAPort == value) return;
                calAPort = value;
            }
        }
        /// <summary>
        /// Defaults to port2 and nothing in this class assigns it, so the thru settings come from
        /// that transmission port unless a derived class sets CalAPort.
        /// </summary>
        private MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.port2;


        /// <summary>
        /// True only while SubscribeEvents runs the initial refresh. The standard-selection
        /// handlers check it so that filling the combos from the calibrator does not overwrite the
        /// thru length with GetTrueLength's value.
        /// </summary>
        private bool isInitState = false;

        // last port selected
        protected PortSel Port = new PortSel(); //keeping track of last selected port

        #endregion

        /// <summary>
        /// InitializeComponent runs first so the controls exist before they are relabelled and
        /// bound to the per-port objects.
        /// </summary>
        public TwoPortWTwoPortCoaxialDlgKrakatoa(MTEnum.ValleNor valleNor)
        {
            InitializeComponent();

            m_ValleNor = valleNor;

            Connector = m_Connector;

            // Replaces the designer's plain-text unit with the omega symbol from Terminator.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

            // Binds each port object to its own Cal Kit combo and group box; updateConnectorInfo
            // and the caption updates later reach the controls through these references
            // (StandardSel, TestPortGroupBox).
            CollObj[MTEnum.PortNumberEnum.port1].SetComboBoxObj(standardSel, port1GroupBox);
            CollObj[MTEnum.PortNumberEnum.port2].SetComboBoxObj(standardSel2, port2GroupBox);

            // change groupBox text for Zvh, which has only Through selection
            if (m_ValleNor == MTEnum.ValleNor.Zvh)
            {
                // Zvh offers only a through line: index 0 is "Through" in lineSel's items, and
                // disabling the box keeps "Reciprocal" from being picked.
                throuOrReciprGroupBox.Text = "Through";
                lineSel.Enabled = false;
                lineSel.SelectedIndex = 0;
            }
        }
        #region Property wrapper for connectors.  Remains till End.

        // Direct reference to the SOLX ports.  Used by Configure 2-port.
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport
        {
            // The SOLX, SSLT and SSST port collections live on MTCalibrator and are indexed by a
            // port object's PortSelection; each is used only when CalMethod selects that method.
            get { return MTCalibrator.SolxParams.PortConnectors; }
        }

        // Direct reference to the SSLT ports.  Used by Configure 2-port.
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport
        {
            get { return MTCalibrator.SSLTParams.PortConnectors; }
        }

        // Direct reference to the SSST ports.  Used by Configure 2-port.
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPortCollection SSSTport
        {
            get { return MTCalibrator.SSSTParams.PortConnectors; }
        }

        /// <summary>
        /// Shortcuts to the per-port objects: names without 2 read and write the port1 object,
        /// names with 2 the port2 object; none holds state of its own.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId
        {
            get { return CollObj[MTEnum.PortNumberEnum.port1].SOLXId; }
            set { CollObj[MTEnum.PortNumberEnum.port1].SOLXId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX2Id
        {
            get { return CollObj[MTEnum.PortNumberEnum.port2].SOLXId; }
            set { CollObj[MTEnum.PortNumberEnum.port2].SOLXId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId
        {
            get { return CollObj[MTEnum.PortNumberEnum.port1].SSLTId; }
            set { CollObj[MTEnum.PortNumberEnum.port1].SSLTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT2Id
        {
            get { return CollObj[MTEnum.PortNumberEnum.port2].SSLTId; }
            set { CollObj[MTEnum.PortNumberEnum.port2].SSLTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSSTId
        {
            get { return CollObj[MTEnum.PortNumberEnum.port1].SSSTId; }
            set { CollObj[MTEnum.PortNumberEnum.port1].SSSTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSST2Id
        {
            get { return CollObj[MTEnum.PortNumberEnum.port2].SSSTId; }
            set { CollObj[MTEnum.PortNumberEnum.port2].SSSTId = value; }
        }

        protected MTEnum.ConnectorSex ConnectorSex
        {
            get { return CollObj[MTEnum.PortNumberEnum.port1].ConnectorSex; }
            set { CollObj[MTEnum.PortNumberEnum.port1].ConnectorSex = value; }
        }

        protected MTEnum.ConnectorSex Connector2Sex
        {
            get { return CollObj[MTEnum.PortNumberEnum.port2].ConnectorSex; }
            set { CollObj[MTEnum.PortNumberEnum.port2].ConnectorSex = value; }
        }

        protected MTEnum.PortNumberEnum PortSelection
        {
            get { return CollObj[MTEnum.PortNumberEnum.port1].PortSelection; }
            set { CollObj[MTEnum.PortNumberEnum.port1].PortSelection = value; }
        }

        protected MTEnum.PortNumberEnum Port2Selection
        {
            get { return CollObj[MTEnum.PortNumberEnum.port2].PortSelection; }
            set { CollObj[MTEnum.PortNumberEnum.port2].PortSelection = value; }
        }

        #endregion

        #region SubscribeEvents and Eventhandlers

        /// <summary>
        /// The base class runs first. The form is then refreshed from the calibrator with
        /// isInitState set, so combo refills do not reset the thru length. Only after that are the
        /// user-defined SOLL and SSLL dialogs hooked.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // A new delegate for the same method and instance compares equal to the one added, so
            // the -= in the else branch removes the earlier subscription.
            if (subscribe)
            {
                isInitState = true;

                updateThisForm();

                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlgKrakatoa_ValueChangedEvent);

                // Cleared once the refresh is done, so later combo changes by the user may update
                // the thru length.
                isInitState = false;
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWTwoPortCoaxialDlgKrakatoa_ValueChangedEvent);
            }
        }

        /// <summary>
        /// Any value change in either user-defined dialog rebuilds both ports' combo lists and
        /// captions.
        /// </summary>
        private void TwoPortWTwoPortCoaxialDlgKrakatoa_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Asks Connector to recompute its type list. For each port it then clears and refills the
        /// combo and selects the text Connector encodes from that port's ids for the current
        /// CalMethod. The port's group-box caption is refreshed only for the Coax and Coax_50 line
        /// types. Setting the text on these drop-down lists can raise the combo's
        /// SelectedIndexChanged handler.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            foreach (IOnePortCalObj r in CollObj)
            {
                r.StandardSel.Items.Clear();
                r.StandardSel.Items.AddRange(Connector.ConnectorType);
                r.StandardSel.Text = Connector.EncodeCoaxConnector(r, this.CalMethod);
                if (this.LineType == MTEnum.LineType.Coax || this.LineType == MTEnum.LineType.Coax_50) updateTestPortConnectorLabel(r);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generic function called by update form methods.  Used to update Cal Type
        /// </summary>
        protected void updateCalTypeForForm()
        {
            // update caltype from middletier
            switch (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.first].CalType)
            {
                // Only the first cal subset's type is shown; a type other than these three leaves
                // the radios as they were.
                case MTEnum.TwoPortCalType.full_2_port:
                    full2PortSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.one_path_2_port_f:
                    onePath2PFSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.one_path_2_port_r:
                    onePath2PRSel.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Copies the calibrator's state into the controls. Connector gets the calibrator, line
        /// type and method first because updateConnectorInfo, at the end, relies on them and on the
        /// per-port ids loaded in the loop.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            updateCalTypeForForm();

            // Unit conversions mirror updateMTVariables. Model length times 1e3 gives the mm shown
            // (0.0125 becomes 12.5). Line loss divided by 1000 gives the dB/mm field (200 becomes
            // 0.2). Frequency divided by 1e9 gives GHz (2.5e9 becomes 2.5). The NumericUpDown
            // Value setter throws for a value outside Minimum..Maximum, which ends this refresh.
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Impedance);
            thruLengthPE.Value = Convert.ToDecimal(((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(MTCalibrator.TransmissionPorts[CalAPort])).Length * 1e3);
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].LineLoss / 1000d);
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].RefFrequency / 1e+9);

            // lineSel index 1 is "Reciprocal" and 0 is "Through", matching the designer's item
            // order.
            if (MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal)
                lineSel.SelectedIndex = 1;
            else lineSel.SelectedIndex = 0;

            // The load type is read from the first cal only; anything other than fixed_load shows
            // as sliding.
            if (MTCalibrator.LoadTypeCollection[MTEnum.CalNum.first].LoadType == MTEnum.LoadType.fixed_load)
            {
                bbLoadSelect.Checked = true;
            }
            else
            {
                slidingLoadSel.Checked = true;
            }

            // For each port, the connector id, sex and load choice are pulled from the active
            // method's collection, indexed by the object's PortSelection. A CalMethod outside
            // these cases leaves the object unchanged.
            foreach (IOnePortCalObj r in CollObj)
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.TOSL_SOLX:
                    case MTEnum.CalMethod.segmented_TOSL_SOLX:
                        r.SOLXId = SOLXport[r.PortSelection].Connector.ConnectorType;
                        r.ConnectorSex = SOLXport[r.PortSelection].Connector.ConnectorSex;
                        r.LoadSelection = SOLXport[r.PortSelection].LoadSelection;
                        break;
                    case MTEnum.CalMethod.TULT_SSLT:
                        r.SSLTId = SSLTport[r.PortSelection].Connector.ConnectorType;
                        r.ConnectorSex = SSLTport[r.PortSelection].Connector.ConnectorSex;
                        r.LoadSelection = SSLTport[r.PortSelection].LoadSelection;
                        break;
                    case MTEnum.CalMethod.THRU_SSST:
                        r.SSSTId = SSSTport[r.PortSelection].Connector.ConnectorType;
                        r.ConnectorSex = SSSTport[r.PortSelection].Connector.ConnectorSex;
                        r.LoadSelection = SSSTport[r.PortSelection].LoadSelection;
                        break;
                }

                // A stored Load2 checks the Load 2 radio; any other value checks Load 1.
                switch (r.PortSelection)
                {
                    case MTEnum.PortNumberEnum.port1:
                        if (r.LoadSelection == MTEnum.LoadSelection.Load2)
                            p1Load2.Checked = true;
                        else
                            p1Load1.Checked = true;
                        break;
                    case MTEnum.PortNumberEnum.port2:
                        if (r.LoadSelection == MTEnum.LoadSelection.Load2)
                            p2Load2.Checked = true;
                        else
                            p2Load1.Checked = true;
                        break;
                }
            }

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            // NameOfDialog() is appended to the fixed title.
            Text = "Two Port Cal Setup" + NameOfDialog();
            updateConnectorInfo();

            // The manual thru fields are shown while the S2P box is unchecked, and the S2P panel
            // otherwise. Both panels share one location, so only the visible one can be seen.
            if (!chkBoxUseS2P.Checked || !chkBoxUseS2P.Checked)
            {
                pnlS2PThru.Visible = false;
                pnlThruProperties.Visible = true;
            }
            else
            {
                pnlS2PThru.Visible = true;
                pnlThruProperties.Visible = false;
            }
        }

        /// <summary>
        /// The caption is the port object's Label followed by the connector label in parentheses;
        /// e.g. a Label "Test Port 1" and a connector label "SMA (M)" give "Test Port 1(SMA (M))".
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(MTEnum.PortNumberEnum p)
        {
            IOnePortCalObj r = CollObj[p];
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, this.CalMethod) + ")";
        }

        /// <summary>
        /// Same caption as the overload above, for an object already in hand.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r , this.CalMethod) + ")";
        }
        /// <summary>
        /// Called by the port-1 and port-2 combo handlers respectively, after the id and sex have
        /// changed.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.port1]);
        }

        protected virtual void updateTestPort2ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.port2]);
        }
        // Update calibrator parameters with connector info.
        private void updateMTSOLX()
        {
            MTEnum.PortNumberEnum portNumber;
            // Inverse of the SOLX branch in updateThisForm: each port object's id, sex and load
            // choice go back to the SOLX port at its PortSelection.
            foreach (IOnePortCalObj r in CollObj)
            {
                portNumber = r.PortSelection;
                SOLXport[portNumber].Connector.ConnectorType = r.SOLXId;
                SOLXport[portNumber].Connector.ConnectorSex = r.ConnectorSex;
                SOLXport[portNumber].LoadSelection = r.LoadSelection;
            }
        }

        /// <summary>
        /// updateMTSSLT and updateMTSSST repeat this write-back for the SSLT and SSST port
        /// collections, each using the matching id from the port object.
        /// </summary>
        private void updateMTSSLT()
        {
            MTEnum.PortNumberEnum portNumber;
            foreach (IOnePortCalObj r in CollObj)
            {
                portNumber = r.PortSelection;
                SSLTport[portNumber].Connector.ConnectorType = r.SSLTId;
                SSLTport[portNumber].Connector.ConnectorSex = r.ConnectorSex;
                SSLTport[portNumber].LoadSelection = r.LoadSelection;
            }
        }

        private void updateMTSSST()
        {
            MTEnum.PortNumberEnum portNumber;
            foreach (IOnePortCalObj r in CollObj)
            {
                portNumber = r.PortSelection;
                SSSTport[portNumber].Connector.ConnectorType = r.SSSTId;
                SSSTport[portNumber].Connector.ConnectorSex = r.ConnectorSex;
                SSSTport[portNumber].LoadSelection = r.LoadSelection;
            }
        }


        #endregion

        #region Helper Functions

        /// <summary>
        /// Maps the checked cal-type radio to the enum; if none is checked, the result stays
        /// full_2_port.
        /// </summary>
        private MTEnum.TwoPortCalType GetAppropriateCalACalType()
        {
            MTEnum.TwoPortCalType calType = MTEnum.TwoPortCalType.full_2_port;

            if (full2PortSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.full_2_port;
            }
            else if (onePath2PFSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.one_path_2_port_f;
            }
            else if (onePath2PRSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.one_path_2_port_r;
            }

            return calType;
        }
        #endregion

        #region Event Handler Functions
       
        /// <summary>
        /// Sets the cal port on the subset collection before writing the first subset's CalType
        /// from the radios.
        /// </summary>
        private void updateMTPortSelection()
        {
            MTCalibrator.TwoPortCalSubSet.SetCalAPort(calAPort);
            MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.first].CalType = GetAppropriateCalACalType();
        }

        /// <summary>
        /// Writes the controls back into the calibrator using the inverse conversions of
        /// updateThisForm (12.5 mm becomes 0.0125, 0.2 dB/mm becomes 200, 2.5 GHz becomes 2.5e9).
        /// The steps run in order inside one try, so a failure keeps the earlier writes and skips
        /// the rest. The error is logged, and SendCommit is set to true in every case.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.TransmissionPorts[CalAPort].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                (MTCalibrator.TransmissionPorts[CalAPort] as AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel).Length = Convert.ToDouble(thruLengthPE.Value) / 1000d;
                MTCalibrator.TransmissionPorts[CalAPort].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[CalAPort].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1.0e+9;

                if (lineSel.SelectedIndex == 0)
                    MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = true;

                if (slidingLoadSel.Checked)
                    MTCalibrator.LoadTypeCollection[MTEnum.CalNum.first].LoadType = MTEnum.LoadType.sliding_load; // first cal deciides both Port 1 & Port 2 LoadType
                else
                    MTCalibrator.LoadTypeCollection[MTEnum.CalNum.first].LoadType = MTEnum.LoadType.fixed_load;

                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                // Each port's checked load radio goes into its port object.
                foreach (IOnePortCalObj r in CollObj)
                    r.LoadSelection = (r.PortSelection == MTEnum.PortNumberEnum.port2 ? p2Load2 : p1Load2).Checked
                        ? MTEnum.LoadSelection.Load2 : MTEnum.LoadSelection.Load1;

                // The port objects already hold the new radio choices at this point, so the
                // method's port collection receives them with the ids and sexes.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.TOSL_SOLX:
                    case MTEnum.CalMethod.segmented_TOSL_SOLX:
                        updateMTSOLX();
                        break;
                    case MTEnum.CalMethod.TULT_SSLT:
                        updateMTSSLT();
                        break;
                    case MTEnum.CalMethod.THRU_SSST:
                        updateMTSSST();
                        break;
                }
                // Runs after the connector write-back and reads the cal-type radios.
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
        /// Cancel has no handler here, so the edited fields reach the calibrator only through this
        /// path. The S2P check boxes, however, write UseS2PThru directly.
        /// </summary>
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            updateMTVariables();

            Close();
        }

        /// <summary>
        /// These three helpers copy a port object's method-specific id and its sex into the
        /// caller's ref variables.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSLTConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SSLTId;
            sex = CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSSTConnectorInfo(MTEnum.PortNumberEnum port, ref AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SSSTId;
            sex = CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// Picks the port from the clicked button's Name; any other name falls back to port1. For
        /// the active method, it chooses the user-defined dialog when the combo index is at or past
        /// Connector.UserDefineStartIndex(), and the standard-info dialog otherwise. It loads the
        /// chosen dialog with the port's id and sex and records its name in subDialogName before
        /// calling changeDialog_Click.
        /// </summary>
        private void standardInfoButtonGeneric_Click(object sender, System.EventArgs e)
        {
            BaseCalKitDialogControl tempControl = new BaseCalKitDialogControl();
            tempControl.LineType = LineType;
            tempControl.CalMethod = CalMethod;
            ComboBox temp = this.standardSel;
            MTEnum.ConnectorSex cs = this.ConnectorSex;

            MTEnum.PortNumberEnum portNumber = MTEnum.PortNumberEnum.port1;

            switch (((Button)sender).Name)
            {
                case "standardInfoButton":
                    temp = CollObj[MTEnum.PortNumberEnum.port1].StandardSel;
                    portNumber = MTEnum.PortNumberEnum.port1;
                    break;
                case "standardInfoButton2":
                    temp = CollObj[MTEnum.PortNumberEnum.port2].StandardSel;
                    portNumber = MTEnum.PortNumberEnum.port2;
                    break;
            }

            cs = CollObj[portNumber].ConnectorSex;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.TOSL_SOLX:
                case MTEnum.CalMethod.segmented_TOSL_SOLX:
                    // The user value is only an initial value; the next call replaces it with the
                    // port's own id.
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId solxid = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.user;
                    getAppropriateSOLXConnectorInfo(portNumber, ref solxid, ref cs);
                    // Example: with a start index of 3, entry 3 or later opens the user-defined
                    // kit editor, and entry 2 shows standard data.
                    if (temp.SelectedIndex >= Connector.UserDefineStartIndex())
                    {//Edit user defined
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = solxid;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = cs;
                    }
                    else
                    {// show Standard OSL
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = solxid;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = cs;
                    }
                    break;
                case MTEnum.CalMethod.TULT_SSLT:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId sslid = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.user;
                    getAppropriateSSLTConnectorInfo(portNumber, ref sslid, ref cs);
                    if (temp.SelectedIndex >= Connector.UserDefineStartIndex())
                    {//Edit user defined
                        subDialogName = "UserDefineSSLLDialog";
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = sslid;
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = cs;
                    }
                    else
                    {// show Standard SSL
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = sslid;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = cs;
                    }
                    break;
                case MTEnum.CalMethod.THRU_SSST:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId sssid = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.user;
                    getAppropriateSSSTConnectorInfo(portNumber, ref sssid, ref cs);
                    if (temp.SelectedIndex >= Connector.UserDefineStartIndex())
                    {//Edit user defined
                        // The SSS dialogs also receive LineType, and the user-defined one receives
                        // CalMethod as well.
                        subDialogName = "UserDefineSSSDialog";
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = sssid;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = cs;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                        ((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                    }
                    else
                    {// show Standard SSS
                        subDialogName = "StndrdInfoSSSDialog";
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = sssid;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = cs;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).LineType = LineType;
                    }
                    break;
            }
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Forwards to the base implementation unchanged.
        /// </summary>
        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {
            base.changeDialog_Click(sender, e);
            return;
        }

        /// <summary>
        /// Decodes the port-1 combo index into the active method's id. For SOLX the property still
        /// holds the previous kit when the check runs, so the thru length is reset to GetTrueLength
        /// of the new kit whenever the old or the new kit is a CoaxT kit, except during the initial
        /// refresh. Sex is then copied from Connector after decoding, and the caption is refreshed.
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.TOSL_SOLX:
                case MTEnum.CalMethod.segmented_TOSL_SOLX:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId solxid = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    if (!isInitState && (IsCoaxTCalKit(SOLXId) || IsCoaxTCalKit(solxid)))
                    {
                        thruLengthPE.Value = GetTrueLength(solxid);
                    }
                    SOLXId = solxid;
                    break;
                case MTEnum.CalMethod.TULT_SSLT:
                    SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.THRU_SSST:
                    SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex);
                    break;
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Port-2 twin of the handler above, writing the properties named with 2; both handlers
        /// write the single shared thruLengthPE.
        /// </summary>
        protected virtual void standardSel2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.TOSL_SOLX:
                case MTEnum.CalMethod.segmented_TOSL_SOLX:
                    AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId solxid = Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);
                    if (!isInitState && (IsCoaxTCalKit(SOLX2Id) || IsCoaxTCalKit(solxid)))
                    {
                        thruLengthPE.Value = GetTrueLength(solxid);
                    }
                    SOLX2Id = solxid;
                    break;
                case MTEnum.CalMethod.TULT_SSLT:
                    SSLT2Id = Connector.DecodeCoaxSSL(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.THRU_SSST:
                    SSST2Id = Connector.DecodeCoaxSSS(standardSel2.SelectedIndex);
                    break;
            }
            Connector2Sex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Adds nothing to the base handler; refImpedancePE's Leave event is wired here.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Shows the broadband-load note only while sliding load is selected.
        /// </summary>
        private void slidingLoadSel_CheckedChanged(object sender, System.EventArgs e)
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
        /// The three cal-type radios enable the port boxes the path uses: full enables both,
        /// 1--&gt;2 only port 1, 2--&gt;1 only port 2. Disabled boxes keep their values, and
        /// updateMTVariables still writes them.
        /// </summary>
        private void full2PortSel_CheckedChanged(object sender, System.EventArgs e)
        {
            port1GroupBox.Enabled = true;
            port2GroupBox.Enabled = true;
        }

        private void onePath2PFSel_CheckedChanged(object sender, System.EventArgs e)
        {
            port1GroupBox.Enabled = true;
            port2GroupBox.Enabled = false;
        }

        private void onePath2PRSel_CheckedChanged(object sender, System.EventArgs e)
        {
            port1GroupBox.Enabled = false;
            port2GroupBox.Enabled = true;
        }


        /// <summary>
        /// Reads LengthInMM from the conversion dialog after changeDialog_Click and clamps it into
        /// thruLengthPE's range, because the Value setter throws outside Minimum..Maximum; e.g. an
        /// input above Maximum is stored as Maximum. A failed conversion is logged as info and
        /// leaves the field unchanged.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            // Launch Delay within thru trigger to distance dialog
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            try
            {
                decimal thruLengthInput = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                // Check if value is in range of numbeupdown value then update the thru length value
                if (thruLengthInput > thruLengthPE.Maximum)
                {// exceeds numericupdownrange
                    thruLengthInput = thruLengthPE.Maximum;
                }
                else if (thruLengthInput < thruLengthPE.Minimum)
                {// exceeds numericupdownrange
                    thruLengthInput = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = thruLengthInput;                
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Shows the named dialog modally. Any exception is printed to the console and reported as
        /// Abort, which the callers here treat like any non-Yes result.
        /// </summary>
        public DialogResult DisplayDlgAndGetResult(string name)
        {
            try
            {
                return DialogCollections[name].ShowDialog();
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in DisplayDlgAndGetResult" + e.Message);
                return DialogResult.Abort;
            }
        }


        /// <summary>
        /// Marks the first install dialog as a manual selection when it exists, then shows it. Only
        /// on Yes does it go on to the third install dialog, and a Yes there refreshes the
        /// connector lists. Other results end the flow with no change here.
        /// </summary>
        private void LoadCalKitPort1_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            InstallCalKit1DlgKrakatoa dlg = ((InstallCalKit1DlgKrakatoa)DialogCollections["InstallCalKitDialog1Krakatoa"]);
            if (dlg != null)
            {
                dlg.CalKitSelectionType = GUIEnum.CalKitSelectionType.Manual;
            }

            dr = DisplayDlgAndGetResult("InstallCalKitDialog1Krakatoa");

            switch (dr)
            {
                case DialogResult.Yes:
                    //Load Cal Kit & make no change to the Dropdown Index
                    dr = DisplayDlgAndGetResult("InstallCalKitDialog3Krakatoa");
                    if (dr == DialogResult.Yes)//Conn ID Diff
                        updateConnectorInfo();//update Conn ID Diff
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both ports share one install flow; which button was clicked makes no difference.
        /// </summary>
        private void LoadCalKitPort2_Click(object sender, EventArgs e)
        {
            LoadCalKitPort1_Click(sender, e);
        }


        /// <summary>
        /// Passes the chosen path, together with the current UseS2PThru flag, to SetS2PThruConfig.
        /// Cancelling the picker does nothing, and a rejected file is logged and reported in a
        /// message box.
        /// </summary>
        protected void LaunchS2PFileOpenDialog(object sender, EventArgs e)
        {
            OpenFileDialog onefileOpenDlg = new OpenFileDialog();
            onefileOpenDlg.Title = "Load S2P file";
            onefileOpenDlg.Filter = "(Active Channel S2P Files)(*.s2p)|*.s2p";
            onefileOpenDlg.RestoreDirectory = false;
            onefileOpenDlg.FileName = string.Empty;

            if (onefileOpenDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    MTCalibrator.SolxParams.SetS2PThruConfig(MTCalibrator.SolxParams.UseS2PThru, onefileOpenDlg.FileName);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Error loading S2P file.", ex);
                    DialogResult result = MessageBox.Show("Cannot use this S2P file for Thru data", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }





        /// <summary>
        /// The two Use-S2P boxes sit on the two overlapping panels and mirror each other. Setting
        /// the other box's state raises its CheckedChanged only when the value changes, so the echo
        /// back finds this box already in that state and the exchange stops after one round. Either
        /// path writes UseS2PThru to the calibrator at once.
        /// </summary>
        private void chkBoxUseS2P_CheckedChanged(object sender, EventArgs e)
        {
            bool enableValue = false;

            enableValue = chkBoxUseS2P.Checked ? true : false;

            pnlS2PThru.Visible = enableValue;
            chkBox1UseS2P.CheckState = enableValue ? CheckState.Checked : CheckState.Unchecked;
            
            pnlThruProperties.Visible = !enableValue;
            // The load button is enabled and made visible only while S2P is in use.
            btnLoadS2P.Enabled = enableValue;

            btnLoadS2P.Visible = enableValue;
            MTCalibrator.SolxParams.UseS2PThru = enableValue;
        }

        private void btnLoadS2P_Click(object sender, EventArgs e)
        {
            LaunchS2PFileOpenDialog(sender, e);
        }

        /// <summary>
        /// Mirror of chkBoxUseS2P_CheckedChanged for the box on the S2P panel; it does not touch
        /// btnLoadS2P.
        /// </summary>
        private void chkBox1UseS2P_CheckedChanged(object sender, EventArgs e)
        {

            pnlThruProperties.Visible = !chkBox1UseS2P.Checked;
            pnlS2PThru.Visible = chkBox1UseS2P.Checked;


            chkBoxUseS2P.CheckState = chkBox1UseS2P.Checked ? CheckState.Checked : CheckState.Unchecked;
            MTCalibrator.SolxParams.UseS2PThru = chkBox1UseS2P.Checked;

            
        }

        /// <summary>
        /// Launch the thru characterization dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCharacterizeThru_Click(object sender, EventArgs e)
        {
            // The dialog's result is ignored, and nothing on this form is refreshed afterwards.
            DialogCollections["ThruCharacterizationDlg"].ShowDialog();

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's components container before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// Designer-built layout. Placeholder texts such as the ohms labels and the single "SMA
        /// (M)" combo entry are replaced at run time by the constructor and updateConnectorInfo.
        /// lineSel's item order (Through, Reciprocal) is what the index checks in this class rely
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortWTwoPortCoaxialDlgKrakatoa));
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
            this.pnlS2PThru = new System.Windows.Forms.Panel();
            this.btnLoadS2P = new System.Windows.Forms.Button();
            this.chkBox1UseS2P = new System.Windows.Forms.CheckBox();
            this.pnlThruProperties = new System.Windows.Forms.Panel();
            this.chkBoxUseS2P = new System.Windows.Forms.CheckBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.selectLine = new System.Windows.Forms.Label();
            this.lineSel = new System.Windows.Forms.ComboBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.loadTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.selectCalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.onePath2PRSel = new System.Windows.Forms.RadioButton();
            this.onePath2PFSel = new System.Windows.Forms.RadioButton();
            this.full2PortSel = new System.Windows.Forms.RadioButton();
            this.btnCharacterizeThru = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.p2SelectBBLoadPanel.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            this.pnlS2PThru.SuspendLayout();
            this.pnlThruProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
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
            this.throuOrReciprGroupBox.Controls.Add(this.pnlS2PThru);
            this.throuOrReciprGroupBox.Controls.Add(this.pnlThruProperties);
            this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
            this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(436, 62);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 354);
            this.throuOrReciprGroupBox.TabIndex = 20;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // pnlS2PThru
            // 
            this.pnlS2PThru.Controls.Add(this.btnCharacterizeThru);
            this.pnlS2PThru.Controls.Add(this.btnLoadS2P);
            this.pnlS2PThru.Controls.Add(this.chkBox1UseS2P);
            this.pnlS2PThru.Location = new System.Drawing.Point(6, 88);
            this.pnlS2PThru.Name = "pnlS2PThru";
            this.pnlS2PThru.Size = new System.Drawing.Size(123, 125);
            this.pnlS2PThru.TabIndex = 39;
            // 
            // btnLoadS2P
            // 
            this.btnLoadS2P.Location = new System.Drawing.Point(10, 39);
            this.btnLoadS2P.Name = "btnLoadS2P";
            this.btnLoadS2P.Size = new System.Drawing.Size(107, 41);
            this.btnLoadS2P.TabIndex = 1;
            this.btnLoadS2P.Text = "Load S2P for Thru";
            this.btnLoadS2P.UseVisualStyleBackColor = true;
            this.btnLoadS2P.Click += new System.EventHandler(this.btnLoadS2P_Click);
            // 
            // chkBox1UseS2P
            // 
            this.chkBox1UseS2P.AutoSize = true;
            this.chkBox1UseS2P.Location = new System.Drawing.Point(10, 13);
            this.chkBox1UseS2P.Name = "chkBox1UseS2P";
            this.chkBox1UseS2P.Size = new System.Drawing.Size(105, 17);
            this.chkBox1UseS2P.TabIndex = 39;
            this.chkBox1UseS2P.Text = "UseS2P for Thru";
            this.chkBox1UseS2P.UseVisualStyleBackColor = true;
            this.chkBox1UseS2P.CheckedChanged += new System.EventHandler(this.chkBox1UseS2P_CheckedChanged);
            // 
            // pnlThruProperties
            // 
            this.pnlThruProperties.Controls.Add(this.chkBoxUseS2P);
            this.pnlThruProperties.Controls.Add(this.psToMMPictureBox);
            this.pnlThruProperties.Controls.Add(this.thruLengthPE);
            this.pnlThruProperties.Controls.Add(this.thruLengthLabel);
            this.pnlThruProperties.Controls.Add(this.thruImpedancePE);
            this.pnlThruProperties.Controls.Add(this.thruImpedanceLabel);
            this.pnlThruProperties.Location = new System.Drawing.Point(6, 88);
            this.pnlThruProperties.Name = "pnlThruProperties";
            this.pnlThruProperties.Size = new System.Drawing.Size(120, 125);
            this.pnlThruProperties.TabIndex = 38;
            // 
            // chkBoxUseS2P
            // 
            this.chkBoxUseS2P.AutoSize = true;
            this.chkBoxUseS2P.Location = new System.Drawing.Point(9, 94);
            this.chkBoxUseS2P.Name = "chkBoxUseS2P";
            this.chkBoxUseS2P.Size = new System.Drawing.Size(105, 17);
            this.chkBoxUseS2P.TabIndex = 38;
            this.chkBoxUseS2P.Text = "UseS2P for Thru";
            this.chkBoxUseS2P.UseVisualStyleBackColor = true;
            this.chkBoxUseS2P.CheckedChanged += new System.EventHandler(this.chkBoxUseS2P_CheckedChanged);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(80, 4);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(12, 26);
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
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(9, 8);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(12, 68);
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
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(9, 52);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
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
            // btnCharacterizeThru
            // 
            this.btnCharacterizeThru.Location = new System.Drawing.Point(10, 81);
            this.btnCharacterizeThru.Name = "btnCharacterizeThru";
            this.btnCharacterizeThru.Size = new System.Drawing.Size(107, 41);
            this.btnCharacterizeThru.TabIndex = 40;
            this.btnCharacterizeThru.Text = "Characterize Thru";
            this.btnCharacterizeThru.UseVisualStyleBackColor = true;
            this.btnCharacterizeThru.Click += new System.EventHandler(this.btnCharacterizeThru_Click);
            // 
            // TwoPortWTwoPortCoaxialDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 491);
            this.Name = "TwoPortWTwoPortCoaxialDlgKrakatoa";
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
            this.pnlS2PThru.ResumeLayout(false);
            this.pnlS2PThru.PerformLayout();
            this.pnlThruProperties.ResumeLayout(false);
            this.pnlThruProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        protected GroupBox port1GroupBox;
        protected Label selectStandardLabel;
        protected Button standardInfoButton;
        protected ComboBox standardSel;
        protected Button applyButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button cancelButton;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        protected ComboBox standardSel2;
        protected GroupBox port2GroupBox;
        /// <summary>
        /// Load 1 is checked by default on each port; updateMTVariables reads only the Load 2
        /// radios to decide each port's choice.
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
        private RadioButton onePath2PRSel;
        private RadioButton onePath2PFSel;
        private RadioButton full2PortSel;
        private PictureBox psToMMPictureBox;

        protected Label selectLine;
        /// <summary>
        /// Index 0 maps to UseReciprocal false and index 1 to true.
        /// </summary>
        private ComboBox lineSel;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        /// <summary>
        /// Holds millimetres; written by the refresh, by the kit-selection handlers and by the
        /// ps-to-mm conversion.
        /// </summary>
        private NumericUpDown thruLengthPE;
        protected GroupBox selectCalTypeGrpBox;
        protected GroupBox loadTypeGrpBox;
        protected GroupBox throuOrReciprGroupBox;
        protected Panel p2SelectBBLoadPanel;
        protected Panel p1SelectBBLoadPanel;
        private Button LoadCalKitPort2;
        private Button LoadCalKitPort1;
        protected Panel pnlThruProperties;
        protected Panel pnlS2PThru;
        private Button btnLoadS2P;
        /// <summary>
        /// chkBoxUseS2P sits in pnlThruProperties and chkBox1UseS2P in pnlS2PThru, so whichever
        /// panel is shown offers a box to switch back.
        /// </summary>
        protected CheckBox chkBoxUseS2P;
        protected CheckBox chkBox1UseS2P;
        private Button btnCharacterizeThru;
    }
}
