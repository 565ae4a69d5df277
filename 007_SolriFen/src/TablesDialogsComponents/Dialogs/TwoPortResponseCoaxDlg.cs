/*
 * Sets up a two-port response calibration on coaxial connectors. For each of two test ports the
 * user picks a cal kit and a calibration component, and one reference impedance covers both. When
 * events are subscribed, updateThisForm copies the calibrator's port settings into per-port fields
 * and fills the combos, and updateConnectorInfo and the label methods show those fields. The combo
 * handlers decode the user's choices back into the same fields. The OK button's updateMTVariables
 * writes them to the port collection that CalMethod selects. Three families of connector ids are
 * kept, one per supported cal method, and only the family that matches CalMethod is read or
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The E1072A_UF and E1072A_F methods use the SOLX ids, VEE_SSL uses the SSLT ids and VEE_SSS
    /// uses the SSST ids. Any other CalMethod falls through every switch below, so nothing is
    /// loaded, shown or saved for it.
    /// </summary>
    public class TwoPortResponseCoaxDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Shared helper that turns kit combo indices into connector ids and back, and builds the
        /// port labels. It must be given MTCalibrator, LineType and CalMethod (done in
        /// updateThisForm) before its lists are used.
        /// </summary>
        private ConnectorList Connector;
        /// <summary>
        /// Turns the calibrator's PortSelection into the two port numbers that index the port
        /// collections.
        /// </summary>
        private PortSel Port = new PortSel();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Port 1 connector id for each cal method. Only the field that matches CalMethod is kept
        /// current, and the other two keep whatever they last held.
        /// </summary>
        protected SOLXConnectorId SOLXId;
        protected SSLTConnectorId SSLTId;
        protected SSSTConnectorId SSSTId;

        /// <summary>
        /// Port 2 counterparts of the ids above, kept the same way.
        /// </summary>
        protected SOLXConnectorId SOLX2Id;
        protected SSLTConnectorId SSLT2Id;
        protected SSSTConnectorId SSST2Id;
        /// <summary>
        /// Connector sex per port. It is shared by all three id families and is overwritten
        /// whenever a kit is decoded or the form is reloaded.
        /// </summary>
        protected ConnectorSex ConnectorSex;
        protected ConnectorSex Connector2Sex;

        /// <summary>
        /// Two port numbers taken from MTCalibrator.PortSelection in updateThisForm. Every read and
        /// write of a port collection is indexed by them.
        /// </summary>
        protected PortNumberEnum PortSelection;
        protected PortNumberEnum Port2Selection;

        /// <summary>
        /// Calibration component per port. It is loaded from the calibrator, changed by the
        /// component combos and written back in updateMTVariables.
        /// </summary>
        protected ResponseCalType ResponseType;
        protected ResponseCalType ResponseType2;

        public TwoPortResponseCoaxDlg()
        {
            InitializeComponent();
        
            Connector = m_Connector;  //Assign the reference after InitializeComponent();
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// These go through MTCalibrator on every access, so they always reach the collection of
        /// whatever calibrator is assigned at that moment.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport { get { return MTCalibrator.SolxParams.PortConnectors; } }
        protected ISSLTCalPortCollection SSLTport { get { return MTCalibrator.SSLTParams.PortConnectors; } }
        protected ISSSTCalPortCollection SSSTport { get { return MTCalibrator.SSSTParams.PortConnectors; } }

        //------------------------------------------- Implement GUI Execution Sequence ---------------------------------------------------------
        #region "Define GUI Sequence"

        protected override void SubscribeEvents(bool subscribe)
        {
            // On subscribe, the form is reloaded from the calibrator before the handlers are
            // hooked. On unsubscribe, a new delegate for the same method removes the earlier one,
            // because C# delegates compare by target and method.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortResponseCoaxDlg_ValueChangedEvent);
                ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortResponseCoaxDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortResponseCoaxDlg_ValueChangedEvent);
                ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortResponseCoaxDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// Any value change in the user-defined open or short dialog rebuilds the kit lists and
        /// labels. The sender and arguments are ignored.
        /// </summary>
        void TwoPortResponseCoaxDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Rebuilds both kit combos from the current connector fields. It leaves the stored ids and
        /// the calibrator alone.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            // Called before ConnectorType is read, so the lists copied into both combos come from
            // this call's result.
            Connector.getCorrectConnectorType();

            standardSel.Items.Clear();
            standardSel2.Items.Clear();

            standardSel.Items.AddRange(Connector.ConnectorType);
            standardSel2.Items.AddRange(Connector.ConnectorType);

            // Setting Text selects the matching list entry in these DropDownList combos, which can
            // raise the kit SelectedIndexChanged handlers and re-decode the ids. For a CalMethod
            // with no case here, the combos are left with their new items and no selection.
            switch (CalMethod)
            {
                case CalMethod.E1072A_UF:
                case CalMethod.E1072A_F:
                    {
                        standardSel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                        standardSel2.Text = Connector.EncodeCoaxSOLX(SOLX2Id, Connector2Sex);
                    } break;
                case CalMethod.VEE_SSL:
                    {
                        standardSel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                        standardSel2.Text = Connector.EncodeCoaxSSL(SSLT2Id, Connector2Sex);
                    } break;
                case CalMethod.VEE_SSS:
                    {
                        standardSel.Text = Connector.EncodeCoaxSSS(SSSTId, ConnectorSex);
                        standardSel2.Text = Connector.EncodeCoaxSSS(SSST2Id, Connector2Sex);
                    } break;
            }
            // Labels are refreshed last so they reflect the ids as they stand after any handler
            // has run.
            updateTestPort1ConnectorLabel();
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Loads every per-port field from the calibrator, fills the component combos and then
        /// shows everything. The steps run in order: configure Connector, find the ports, fill the
        /// lists, read the fields, select indices, then updateConnectorInfo.
        /// </summary>
        protected virtual void updateThisForm()
        {
            // Connector needs these three values before any later call that encodes, decodes or
            // labels.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            Port2Selection = Port.DecodePortNum2(MTCalibrator.PortSelection);

            // The combos are refilled before ResponseType is read from the collection below. Any
            // value that the SelectedIndexChanged handlers store during the refill is therefore
            // overwritten.
            calCompSel.Items.Clear();
            calCompSel2.Items.Clear();

            calCompSel.Items.AddRange(getCalCompList());
            calCompSel2.Items.AddRange(getCalCompList());

            switch (CalMethod)
            {
                case CalMethod.E1072A_UF:
                case CalMethod.E1072A_F:
                    {
                        SOLXId = SOLXport[PortSelection].Connector.ConnectorType;
                        ConnectorSex = SOLXport[PortSelection].Connector.ConnectorSex;

                        SOLX2Id = SOLXport[Port2Selection].Connector.ConnectorType;
                        Connector2Sex = SOLXport[Port2Selection].Connector.ConnectorSex;

                        ResponseType = SOLXport[PortSelection].ResponseType;
                        ResponseType2 = SOLXport[Port2Selection].ResponseType;
                    } break;
                case CalMethod.VEE_SSL:
                    {
                        SSLTId = SSLTport[PortSelection].Connector.ConnectorType;
                        ConnectorSex = SSLTport[PortSelection].Connector.ConnectorSex;

                        SSLT2Id = SSLTport[Port2Selection].Connector.ConnectorType;
                        Connector2Sex = SSLTport[Port2Selection].Connector.ConnectorSex;

                        ResponseType = SSLTport[PortSelection].ResponseType;
                        ResponseType2 = SSLTport[Port2Selection].ResponseType;
                    } break;
                case CalMethod.VEE_SSS:
                    {
                        SSSTId = SSSTport[PortSelection].Connector.ConnectorType;
                        ConnectorSex = SSSTport[PortSelection].Connector.ConnectorSex;

                        SSST2Id = SSSTport[Port2Selection].Connector.ConnectorType;
                        Connector2Sex = SSSTport[Port2Selection].Connector.ConnectorSex;

                        ResponseType = SSSTport[PortSelection].ResponseType;
                        ResponseType2 = SSSTport[Port2Selection].ResponseType;
                    } break;
            }
            // Selecting an index raises the component handlers, which decode it back. Example:
            // OFFSETSHORTSSLT under VEE_SSL encodes to 1 and decodes back to OFFSETSHORTSSLT.
            // Under E1072A_F the same type encodes to 1 and becomes Response_Short.
            calCompSel.SelectedIndex = EncodeCalCompSel(ResponseType);
            calCompSel2.SelectedIndex = EncodeCalCompSel(ResponseType2);
            // NumericUpDown.Value throws if the calibrator's impedance lies outside the control's
            // Minimum and Maximum.
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            Text = "Two Port Response Cal Setup" + NameOfDialog();

            // Runs last because it needs the ids and sexes that the switch above just set.
            updateConnectorInfo();
        }
        /// <summary>
        /// Writes port 1's group box caption as "Test Port 1 (label)". The label is built from the
        /// id family that matches CalMethod, and the caption is unchanged for any other method.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            switch (CalMethod)
            {
                case CalMethod.E1072A_UF:
                case CalMethod.E1072A_F:
                    {
                        port1GroupBox.Text = "Test Port 1 (" + Connector.getSOLXCoaxConnectorLabel(SOLXId, ConnectorSex) + ")";
                    } break;
                case CalMethod.VEE_SSL:
                    {
                        port1GroupBox.Text = "Test Port 1 (" + Connector.getSSLTCoaxConnectorLabel(SSLTId, ConnectorSex) + ")";
                    } break;
                case CalMethod.VEE_SSS:
                    {
                        port1GroupBox.Text = "Test Port 1 (" + Connector.getSSSTCoaxConnectorLabel(SSSTId, ConnectorSex) + ")";
                    } break;
            }
        }
        /// <summary>
        /// Port 2 version of the caption update, using the port 2 fields and port2GroupBox1.
        /// </summary>
        protected virtual void updateTestPort2ConnectorLabel()
        {
            switch (CalMethod)
            {
                case CalMethod.E1072A_UF:
                case CalMethod.E1072A_F:
                    {
                        port2GroupBox1.Text = "Test Port 2 (" + Connector.getSOLXCoaxConnectorLabel(SOLX2Id, Connector2Sex) + ")";
                    } break;
                case CalMethod.VEE_SSL:
                    {
                        port2GroupBox1.Text = "Test Port 2 (" + Connector.getSSLTCoaxConnectorLabel(SSLT2Id, Connector2Sex) + ")";
                    } break;
                case CalMethod.VEE_SSS:
                    {
                        port2GroupBox1.Text = "Test Port 2 (" + Connector.getSSSTCoaxConnectorLabel(SSST2Id, Connector2Sex) + ")";
                    } break;
            }
        }
        /// <summary>
        /// Returns the component names for the current method as an empty, two-item or three-item
        /// list. Their order must match the indices used by EncodeCalCompSel and DecodeCalCompSel.
        /// </summary>
        private string[] getCalCompList()
        {
            string[] list = new string[0];
            string[] simpleResponseCalComps = { "Open", "Short" };
            string[] SSLResponseCalComps = { "Offset short1", "Offset short2" };
            string[] SSSResponseCalComps = { "Offset short1", "Offset short2", "Offset short3" };

            switch (CalMethod)
            {
                case CalMethod.E1072A_UF:
                case CalMethod.E1072A_F: { list = simpleResponseCalComps; } break;
                case CalMethod.VEE_SSL: { list = SSLResponseCalComps; } break;
                case CalMethod.VEE_SSS: { list = SSSResponseCalComps; } break;
            }
            return list;
        }  
        /// <summary>
        /// Maps a response type to its component combo index, so Open and the first offset short go
        /// to 0, Short and the second go to 1, and the third goes to 2. Any unlisted type returns
        /// 0.
        /// </summary>
        protected int EncodeCalCompSel(ResponseCalType Type)
        {
            int indexSel = 0;
            switch (Type)
            {
                case ResponseCalType.Response_Open:
                case ResponseCalType.OFFSETSHORTSOLT: { indexSel = 0; } break;
                case ResponseCalType.Response_Short:
                case ResponseCalType.OFFSETSHORTSSLT: { indexSel = 1; } break;
                case ResponseCalType.OFFSETSHORTSSST: { indexSel = 2; } break;
            }
            return indexSel;
        }
        /// <summary>
        /// Copies the dialog fields into the calibrator. The reference impedance is written first,
        /// so it is kept even if a port write throws.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                switch (CalMethod)
                {
                    case CalMethod.E1072A_F:
                    case CalMethod.E1072A_UF:
                    {
                         SOLXport[PortSelection].Connector.ConnectorType = SOLXId;
                         SOLXport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                         SOLXport[PortSelection].ResponseType = ResponseType;

                         SOLXport[Port2Selection].Connector.ConnectorType = SOLX2Id;
                         SOLXport[Port2Selection].Connector.ConnectorSex = Connector2Sex;
                         SOLXport[Port2Selection].ResponseType = ResponseType2;
                     } break;
                    case CalMethod.VEE_SSL:
                    {
                         SSLTport[PortSelection].Connector.ConnectorType = SSLTId;
                         SSLTport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                         SSLTport[PortSelection].ResponseType = ResponseType;

                         SSLTport[Port2Selection].Connector.ConnectorType = SSLT2Id;
                         SSLTport[Port2Selection].Connector.ConnectorSex = Connector2Sex;
                         SSLTport[Port2Selection].ResponseType = ResponseType2;
                     } break;
                    case CalMethod.VEE_SSS:
                     {
                         SSSTport[PortSelection].Connector.ConnectorType = SSSTId;
                         SSSTport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                         SSSTport[PortSelection].ResponseType = ResponseType;

                         SSSTport[Port2Selection].Connector.ConnectorType = SSST2Id;
                         SSSTport[Port2Selection].Connector.ConnectorSex = Connector2Sex;
                         SSSTport[Port2Selection].ResponseType = ResponseType2;
                     } break;
                }
            }
            catch (Exception er)
            {
                // A failure is only logged, and control returns normally to the caller.
                WriteErrorToEventLog("Error in updating TwoPortResponseCoax params: " + er.Message);
            }
            finally
            {
                // Runs after both success and failure, so a commit is always flagged once this
                // method is called.
                SendCommit = true;
            }
        }
        /// <summary>
        /// This is the OK button (its DialogResult is OK), and clicking it is the only path shown
        /// that saves the dialog's values.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
        }
        #endregion

        #region "GUI Events"
        //----------------------- Change the specific dialog component based on user selection
        private void standardInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl Dialog = new BaseCalKitDialogControl();
            Dialog.LineType = LineType;
            Dialog.CalMethod = CalMethod;

            // Combo indices below UserDefineStartIndex are built-in kits and open a standard-info
            // dialog. Higher indices open a user-defined open or short dialog. For example, if the
            // start index were 3, index 2 would show standard info and index 3 a user-defined
            // dialog.
            if (standardSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case CalMethod.E1072A_F:
                    case CalMethod.E1072A_UF:
                    {
                        // subDialogName names the DialogCollections entry that is filled with port
                        // 1's id and sex before changeDialog_Click runs.
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                    } break;
                    case CalMethod.VEE_SSL:
                    {
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                    } break;
                    case CalMethod.VEE_SSS:
                    {
                        subDialogName = "StndrdInfoSSSDialog";
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                    } break;
                }
            }
            else
            {
                // The user-defined branch chooses its dialog by port 1's component type rather
                // than by CalMethod. The open dialog always receives the SOLX id.
                switch (ResponseType)
                {
                    case ResponseCalType.Response_Open:
                        {
                            subDialogName = "UserDefineOpenDialog";
                            ((UserDefineOpenDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                            ((UserDefineOpenDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        } break;
                    case ResponseCalType.OFFSETSHORTSOLT:
                    case ResponseCalType.OFFSETSHORTSSLT:
                    case ResponseCalType.Response_Short:
                    case ResponseCalType.OFFSETSHORTSSST:
                        {
                            subDialogName = "UserDefineShortDialog";
                            ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                            ((UserDefineShortDlg)DialogCollections[subDialogName]).ResponseType = ResponseType;
                            // The short dialog holds a separate id per family, so only the
                            // property matching CalMethod is set.
                            switch (CalMethod)
                            {
                                case CalMethod.E1072A_UF:
                                case CalMethod.E1072A_F:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSOLXId = SOLXId;
                                    break;
                                case CalMethod.VEE_SSL:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSLTId = SSLTId;
                                    break;
                                case CalMethod.VEE_SSS:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSSTId = SSSTId;
                                    break;
                            } break;
                        }
                }
            }
            // Runs whichever branch was taken. If no case matched, subDialogName still holds its
            // previous value.
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Same as the port 1 button but driven by standardSel2, ResponseType2 and the port 2 ids
        /// and sex.
        /// </summary>
        private void standardInfoButton2_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl Dialog = new BaseCalKitDialogControl();
            Dialog.LineType = LineType;
            Dialog.CalMethod = CalMethod;

            if (standardSel2.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case CalMethod.E1072A_F:
                    case CalMethod.E1072A_UF:
                        {
                            subDialogName = "StndrdInfoSOLXDialog";
                            ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLX2Id;
                            ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        } break;
                    case CalMethod.VEE_SSL:
                        {
                            subDialogName = "StndrdInfoSSLDialog";
                            ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLT2Id;
                            ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        } break;
                    case CalMethod.VEE_SSS:
                        {
                            subDialogName = "StndrdInfoSSSDialog";
                            ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSST2Id;
                            ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        } break;
                }
            }
            else
            {
                switch (ResponseType2)
                {
                    case ResponseCalType.Response_Open:
                        {
                            subDialogName = "UserDefineOpenDialog";
                            ((UserDefineOpenDlg)DialogCollections[subDialogName]).ConnectorId = SOLX2Id;
                            ((UserDefineOpenDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        } break;
                    case ResponseCalType.OFFSETSHORTSOLT:
                    case ResponseCalType.OFFSETSHORTSSLT:
                    case ResponseCalType.Response_Short:
                    case ResponseCalType.OFFSETSHORTSSST:
                        {
                            subDialogName = "UserDefineShortDialog";
                            ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                            ((UserDefineShortDlg)DialogCollections[subDialogName]).ResponseType = ResponseType2;
                            switch (CalMethod)
                            {
                                case CalMethod.E1072A_UF:
                                case CalMethod.E1072A_F:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSOLXId = SOLX2Id;
                                    break;
                                case CalMethod.VEE_SSL:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSLTId = SSLT2Id;
                                    break;
                                case CalMethod.VEE_SSS:
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSSTId = SSST2Id;
                                    break;
                            } break;
                        }
                }
            }
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Only forwards to the base class. It is kept as an overridable entry point for both
        /// Standard Info buttons.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Each component choice is stored at once. It reaches the calibrator only when
        /// updateMTVariables runs.
        /// </summary>
        private void calCompSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResponseType = DecodeCalCompSel(calCompSel.SelectedIndex);
        }

        private void calCompSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResponseType2 = DecodeCalCompSel(calCompSel2.SelectedIndex);
        } 
        /// <summary>
        /// Maps a combo index to a response type for the current method. Example: index 1 gives
        /// Response_Short under E1072A_UF and OFFSETSHORTSSLT under VEE_SSL. Index 2 always gives
        /// OFFSETSHORTSSST. Any other index, including -1 when nothing is selected, returns
        /// Response_Open.
        /// </summary>
        private ResponseCalType DecodeCalCompSel(int selectedIndex)
        {
            ResponseCalType Type = ResponseCalType.Response_Open;
            switch (selectedIndex)
            {
                case 0:
                {
                     switch (CalMethod)
                     {
                         case CalMethod.E1072A_UF:
                         case CalMethod.E1072A_F: { Type = ResponseCalType.Response_Open; } break;
                         case CalMethod.VEE_SSL:
                         case CalMethod.VEE_SSS: { Type = ResponseCalType.OFFSETSHORTSOLT; } break;
                     } 
                } break;
                case 1:
               {
                    switch (CalMethod)
                    {
                        case CalMethod.E1072A_UF:
                        case CalMethod.E1072A_F: { Type = ResponseCalType.Response_Short; } break;
                        case CalMethod.VEE_SSL:
                        case CalMethod.VEE_SSS: { Type = ResponseCalType.OFFSETSHORTSSLT; } break;
                    } 
                } break;
                case 2:
               {
                    Type = ResponseCalType.OFFSETSHORTSSST;
                } break;

            }
            return Type;
        }       
        //--------------------------------------------------------------------------------------------------
        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes the chosen kit into the id family for CalMethod, and leaves the other
            // families untouched.
            switch (CalMethod)
            {
                case CalMethod.E1072A_F:
                case CalMethod.E1072A_UF: { SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex); } break;
                case CalMethod.VEE_SSL: { SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex); } break;
                case CalMethod.VEE_SSS: { SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex); } break;
            }
            // The sex is read from Connector after the decode above, so it takes the value
            // Connector holds at that point.
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Port 2 version of the kit handler. It updates the port 2 id family and Connector2Sex,
        /// then the port 2 caption.
        /// </summary>
        private void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case CalMethod.E1072A_F:
                case CalMethod.E1072A_UF: { SOLX2Id = Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);} break;
                case CalMethod.VEE_SSL: { SSLT2Id = Connector.DecodeCoaxSSL(standardSel2.SelectedIndex); } break;
                case CalMethod.VEE_SSS: { SSST2Id = Connector.DecodeCoaxSSS(standardSel2.SelectedIndex);} break;
            }
            Connector2Sex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }
        /// <summary>
        /// Only forwards to the base class. It is wired to the reference impedance control's Leave
        /// event.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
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
        /// Builds and places the controls and wires their handlers. The combo items and captions
        /// set here are replaced by updateThisForm and the label methods once the form is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.selectCalCompLabel = new System.Windows.Forms.Label();
            this.calCompSel = new System.Windows.Forms.ComboBox();
            this.standardInfoButton = new System.Windows.Forms.Button();
            this.selectStandardLabel = new System.Windows.Forms.Label();
            this.standardSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.port1GroupBox = new System.Windows.Forms.GroupBox();
            this.port2GroupBox1 = new System.Windows.Forms.GroupBox();
            this.calCompSel2 = new System.Windows.Forms.ComboBox();
            this.standardSel2 = new System.Windows.Forms.ComboBox();
            this.selectStandardLabel2 = new System.Windows.Forms.Label();
            this.standardInfoButton2 = new System.Windows.Forms.Button();
            this.selectCalComplabel2 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.port2GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.port2GroupBox1);
            this.scrollablePanel.Controls.Add(this.port1GroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 277);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 277);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(451, 302);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 259);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(153, 22);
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
            this.refImpedancePE.Size = new System.Drawing.Size(77, 20);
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
            // selectCalCompLabel
            // 
            this.selectCalCompLabel.AutoSize = true;
            this.selectCalCompLabel.Location = new System.Drawing.Point(34, 30);
            this.selectCalCompLabel.Name = "selectCalCompLabel";
            this.selectCalCompLabel.Size = new System.Drawing.Size(112, 13);
            this.selectCalCompLabel.TabIndex = 13;
            this.selectCalCompLabel.Text = "Select Cal Component";
            // 
            // calCompSel
            // 
            this.calCompSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calCompSel.FormattingEnabled = true;
            this.calCompSel.Items.AddRange(new object[] {
            "Open",
            "Short"});
            this.calCompSel.Location = new System.Drawing.Point(152, 27);
            this.calCompSel.Name = "calCompSel";
            this.calCompSel.Size = new System.Drawing.Size(105, 21);
            this.calCompSel.TabIndex = 1;
            this.calCompSel.SelectedIndexChanged += new System.EventHandler(this.calCompSel_SelectedIndexChanged);
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(263, 55);
            this.standardInfoButton.Name = "standardInfoButton";
            this.standardInfoButton.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButton_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new System.Drawing.Point(34, 60);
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
            this.standardSel.Location = new System.Drawing.Point(152, 57);
            this.standardSel.Name = "standardSel";
            this.standardSel.Size = new System.Drawing.Size(105, 21);
            this.standardSel.TabIndex = 2;
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(132, 259);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.calCompSel);
            this.port1GroupBox.Controls.Add(this.standardSel);
            this.port1GroupBox.Controls.Add(this.selectStandardLabel);
            this.port1GroupBox.Controls.Add(this.standardInfoButton);
            this.port1GroupBox.Controls.Add(this.selectCalCompLabel);
            this.port1GroupBox.Location = new System.Drawing.Point(34, 55);
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new System.Drawing.Size(373, 90);
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            this.port1GroupBox.Text = "Test Port 1";
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Controls.Add(this.calCompSel2);
            this.port2GroupBox1.Controls.Add(this.standardSel2);
            this.port2GroupBox1.Controls.Add(this.selectStandardLabel2);
            this.port2GroupBox1.Controls.Add(this.standardInfoButton2);
            this.port2GroupBox1.Controls.Add(this.selectCalComplabel2);
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 151);
            this.port2GroupBox1.Name = "port2GroupBox1";
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 90);
            this.port2GroupBox1.TabIndex = 3;
            this.port2GroupBox1.TabStop = false;
            this.port2GroupBox1.Text = "Test Port 2";
            // 
            // calCompSel2
            // 
            this.calCompSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calCompSel2.FormattingEnabled = true;
            this.calCompSel2.Items.AddRange(new object[] {
            "Open",
            "Short"});
            this.calCompSel2.Location = new System.Drawing.Point(152, 27);
            this.calCompSel2.Name = "calCompSel2";
            this.calCompSel2.Size = new System.Drawing.Size(105, 21);
            this.calCompSel2.TabIndex = 1;
            this.calCompSel2.SelectedIndexChanged += new System.EventHandler(this.calCompSel2_SelectedIndexChanged);
            // 
            // standardSel2
            // 
            this.standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardSel2.FormattingEnabled = true;
            this.standardSel2.Items.AddRange(new object[] {
            "SMA (M)"});
            this.standardSel2.Location = new System.Drawing.Point(152, 56);
            this.standardSel2.Name = "standardSel2";
            this.standardSel2.Size = new System.Drawing.Size(105, 21);
            this.standardSel2.TabIndex = 2;
            this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.AutoSize = true;
            this.selectStandardLabel2.Location = new System.Drawing.Point(34, 59);
            this.selectStandardLabel2.Name = "selectStandardLabel2";
            this.selectStandardLabel2.Size = new System.Drawing.Size(82, 13);
            this.selectStandardLabel2.TabIndex = 15;
            this.selectStandardLabel2.Text = "Cal Kit";
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(263, 54);
            this.standardInfoButton2.Name = "standardInfoButton2";
            this.standardInfoButton2.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton2.TabIndex = 3;
            this.standardInfoButton2.Text = "Standard Info";
            this.standardInfoButton2.UseVisualStyleBackColor = true;
            this.standardInfoButton2.Click += new System.EventHandler(this.standardInfoButton2_Click);
            // 
            // selectCalComplabel2
            // 
            this.selectCalComplabel2.AutoSize = true;
            this.selectCalComplabel2.Location = new System.Drawing.Point(34, 30);
            this.selectCalComplabel2.Name = "selectCalComplabel2";
            this.selectCalComplabel2.Size = new System.Drawing.Size(112, 13);
            this.selectCalComplabel2.TabIndex = 13;
            this.selectCalComplabel2.Text = "Select Cal Component";
            // 
            // TwoPortResponseCoaxDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 302);
            this.Name = "TwoPortResponseCoaxDlg";
            this.Text = "Two Port Response Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #region protected Components ------------------------------------------------------------------------------------------
        /// <summary>
        /// These controls are protected, so derived dialogs can reach them and rebuild their
        /// contents.
        /// </summary>
        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Label selectCalCompLabel;
        protected ComboBox calCompSel;
        protected Button standardInfoButton;
        protected Label selectStandardLabel;
        protected ComboBox standardSel;
        protected Button applyButton;
        protected ComboBox calCompSel2;
        protected ComboBox standardSel2;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        protected Label selectCalComplabel2;
        /// <summary>
        /// Its caption is rewritten by updateTestPort2ConnectorLabel.
        /// </summary>
        protected GroupBox port2GroupBox1;
        protected GroupBox port1GroupBox;
        #endregion
    }
}
