/*
 * Edits one user-defined SSLT calibration kit: broadband loads 1 and 2 and offset shorts 1 and 2
 * of a coaxial or stripline kit, chosen by ConnectorId, Sex and LineType. The caller sets
 * ConnectorId and Sex before SubscribeEvents(true), which runs initializeThisForm. getModel then
 * looks the kit up in MTCalibrator.CalKitAccess, and the model's values are scaled into display
 * units in the boxes. Radio buttons switch each standard between circuit-model fields and S1P file
 * mode. Save To Memory checks the label and serial numbers, writes the boxes back into the shared
 * kit model and closes with OK; Save To Disk hands label, serial number and a mapped ConnetorId to
 * SaveToDisk; Cancel restores the kit serial number read at start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.Utilities;
using SolriFen.Events;
using AC_MiddleConstants = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This is the user define dlg for SSLT. 
    /// Whole system calls should be done in the base dialog, and not done here. 
    /// It is only called one time, and SubscribeEvent(...), to subscribe events should not be done here. 
    /// </summary>
    public class UserDefineSSLLDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Kit model being edited, taken from MTCalibrator.CalKitAccess by getModel. Load1, Load2
        /// and Shorts read through it, so it must be set before any of them is touched.
        /// </summary>
        private ISSLTRefModel model;
        /// <summary>
        /// Label shown at load, with a trailing "(M)" or "(F)" cut off. SaveToMemory compares it
        /// with tempLabel and runs validateLabel only when they differ.
        /// </summary>
        private string oldLabel;
        /// <summary>
        /// Label being saved, built from the label box by RemoveSexAppend in SaveToMemory and
        /// saveToDiskbutton_Click. validateLabel reads it for the duplicate check and stores it as
        /// the kit label.
        /// </summary>
        private string tempLabel;

        public UserDefineSSLLDlg()
        {
            InitializeComponent();
            // Replaces the designer's "R (Ohms)" and "Z0 (Ohms)" captions with the omega symbol
            // from Terminator.
            load1ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            load2ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            load1ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
            load2ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
            // Overrides the designer's MaxLength of 9 for both offset-length boxes, so lengths
            // with more digits fit.
            short1OffsetLengthPE.MaxLength = 13;
            short2OffsetLengthPE.MaxLength = 13;

            // The radio buttons and S1P buttons are enabled here. Whether they are shown is
            // decided later by defineLoad1, defineLoad2, defineShort1 and defineShort2.
            loadLoad1FileRadioButton.Enabled = true;
            loadLoad2FileRadioButton.Enabled = true;
            loadOffsetShort1FileRadioButton.Enabled = true;
            loadOffsetShort2FileRadioButton.Enabled = true;

            load1LoadS1PButton.Enabled = true;
            load2LoadS1PButton.Enabled = true;
            loadShort1S1PButton.Enabled = true;
            loadShort2S1PButton.Enabled = true;

            // Keeps the designer's position and caption of the apply button. initializeThisForm
            // moves and renames that button for stripline kits and needs these values to put it
            // back for coaxial kits.
            btnApplyLocation = applyButton.Location;
            btnApplyText = applyButton.Text;

        }

        #region public interface

        /// <summary>
        /// The connector Id associated. 
        /// </summary>
        public CalKitConst.SSLTConnectorId ConnectorId
        {
            // Read by getModel and by every kit lookup in this class. It must hold the kit's id
            // before SubscribeEvents(true) runs, because the model is fetched only then.
            get { return connectorId; }
            set { connectorId = value; }
        }

        /// <summary>
        /// The connector sex associated. 
        /// </summary>
        public MTEnum.ConnectorSex Sex
        {
            // Picks MaleModel or FemaleModel for coaxial kits in getModel. Stripline kits have one
            // model, so this value is not used for them.
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        /// <summary>
        /// Shorts model. The 0 and 1 are the offset short 1 and 2. 
        /// </summary>
        public IShortModelCollection Shorts
        {
            // model is null until getModel has run. Reading Shorts, Load1 or Load2 before
            // SubscribeEvents(true) therefore throws NullReferenceException. Index 0 is offset
            // short 1 and index 1 is offset short 2.
            get { return model.ShortsModel; }
        }

        /// <summary>
        /// Broadband load 1 model. 
        /// </summary>
        public ILoadModel Load1
        {
            get { return model.LoadModel1; }
        }

        /// <summary>
        /// Broadband load 2 model. 
        /// </summary>
        public ILoadModel Load2
        {
            get { return model.LoadModel2; }
        }
        #endregion

        #region private method
        #region get Model:
        /// <summary>
        /// Used to get the model associated. 
        /// </summary>
        private void getModel()
        {
            // Coaxial and Both read from SSLTCoaxKits, keyed by
            // HelperClass.GetAppropriateConnectorId, and take the male or female model by Sex. Any
            // other line type reads from SSLTMicrostripKits by casting ConnectorId to
            // SSLTMicrostripConnectorId. That cast maps by the underlying integer value, not by
            // name.
            if ( LineType == MTEnum.LineType.Coaxial || LineType == MTEnum.LineType.Both )
            {
                if ( Sex == MTEnum.ConnectorSex.Male )
                {
                    model = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
                }
            }
            else
            {
                // The same line-type split is repeated in initializeThisForm, validateLabel,
                // updateThisForm and the FormClosing handler. Each of them must reach the kit that
                // this method picks.
                model = MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].Model;
            }

        }
        #endregion

        /// <summary>
        /// Shows how events are subscribed. 
        /// The initializeThisForm() has been added to be called here. 
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class does its own subscription first. Form initialization runs only when
            // subscribing, so unsubscribing leaves the boxes and the model as they are.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                initializeThisForm();
            }
            else
            {

            }
        }

        #region intialize method

        private void SetSlidingLoadBreakPointFreq()
        {
            // Stripline hides the break-point group. Every other line type shows it, and
            // updateThisForm uses the same test to decide whether to write the value back.
            if ( !( LineType==MTEnum.LineType.Stripline ) )
            {
                // The model keeps the frequency in Hz and the box shows GHz. For example, 2e9 Hz
                // times 1e-9 shows as "2".
                double freqInGhz = model.SlidingLoadMinFreq * 1e-9;
                slidingLoadFreqPE.Text = freqInGhz.ToString();
                breakPointFreqGrpBox.Visible = true;
            }
            else
            {
                breakPointFreqGrpBox.Visible = false;
            }

        }

        /// <summary>
        /// Intializes the form by getting the old model.
        /// </summary>
        private void initializeThisForm()
        {
            // Drops polynomial-term dialogs left over from an earlier editing session. Without
            // this, updateLoad1Model and updateLoad2Model would copy stale higher-order terms into
            // the new kit.
            PolyLoad1Dlg = null;
            PolyLoad2Dlg = null;

            // Must come first: every statement below reads model, Load1, Load2 or Shorts.
            getModel();

            SetSlidingLoadBreakPointFreq();

            // Setting Checked raises CheckedChanged only when the value changes. The designer
            // starts every "define" button checked, so a model in circuit mode raises no event
            // here.
            if ( Load1.IsLoadS1P ) loadLoad1FileRadioButton.Checked = true;
            else { defineLoad1RadioButton.Checked = true; }

            if ( Load2.IsLoadS1P ) loadLoad2FileRadioButton.Checked = true;
            else { defineLoad2RadioButton.Checked = true; }

            if ( Shorts[0].IsLoadS1P ) loadOffsetShort1FileRadioButton.Checked = true;
            else { defineOffsetShort1RadioButton.Checked = true; }

            if ( Shorts[1].IsLoadS1P ) loadOffsetShort2FileRadioButton.Checked = true;
            else { defineOffsetShort2RadioButton.Checked = true; }

            // Run explicitly so that field visibility and each standard's UseS1PData flag are set
            // even when no CheckedChanged event fired above.
            defineLoad1( defineLoad1RadioButton.Checked );
            defineLoad2( defineLoad2RadioButton.Checked );
            defineShort1( defineOffsetShort1RadioButton.Checked );
            defineShort2( defineOffsetShort2RadioButton.Checked );

            // Resistance and Z0 are shown unscaled, in ohms.
            load1ResistancePE.Text = Load1.Resistance.ToString();
            load1ImpedancePE.Text = Load1.LineImped.ToString();

            double c = Load1.Capacitance;
            double len = Load1.Length;
            double ind = Load1.Inductance0;

            // Scaled to the units in the box labels: capacitance by 1e15 for the "C0 (e-15)" box,
            // length by 1e3 for mm, L0 by 1e12. A model length of 0.0025 shows as 2.5.
            // updateLoad1Model divides by the same factors.
            load1CapacitancePE.Text = System.Convert.ToString( c * 1e15 );
            load1LineLengthPE.Text = System.Convert.ToString( len * 1e3 );
            load1Inductance0PE.Text = System.Convert.ToString( ind * 1e12 );


            load2ResistancePE.Text = Load2.Resistance.ToString();
            load2ImpedancePE.Text = Load2.LineImped.ToString();

            c = Load2.Capacitance;
            len = Load2.Length;
            ind = Load2.Inductance0;

            load2CapacitancePE.Text = System.Convert.ToString( c * 1e15 );
            load2LineLengthPE.Text = System.Convert.ToString( len * 1e3 );
            load2Inductance0PE.Text = System.Convert.ToString( ind * 1e12 );

            // PolyLoad wraps the load model and seeds the polynomial-terms dialog. SaveToMemory
            // sets it back to null.
            PolyLoad1 = new PolyLoad( Load1 );

            PolyLoad2 = new PolyLoad( Load2 );

            double l0 = Shorts[0].Inductance0;
            double l1 = Shorts[0].Inductance1;
            double l2 = Shorts[0].Inductance2;
            double l3 = Shorts[0].Inductance3;
            double len0 = Shorts[0].Length;

            // Each short coefficient is scaled to match its label: L0 by 1e12, L1 by 1e24, L2 by
            // 1e33 and L3 by 1e42. An L1 of 3e-24 shows as 3. updateShort1Model divides by the
            // same factors.
            short1Inductance0PE.Text = System.Convert.ToString( l0 * 1e12 );
            short1Inductance1PE.Text = System.Convert.ToString( l1 * 1e24 );
            short1Inductance2PE.Text = System.Convert.ToString( l2 * 1e33 );
            short1Inductance3PE.Text = System.Convert.ToString( l3 * 1e42 );

            short1OffsetLengthPE.Text = System.Convert.ToString( len0 * 1e3 );

            l0 = Shorts[1].Inductance0;
            l1 = Shorts[1].Inductance1;
            l2 = Shorts[1].Inductance2;
            l3 = Shorts[1].Inductance3;
            len0 = Shorts[1].Length;

            short2Inductance0PE.Text = System.Convert.ToString( l0 * 1e12 );
            short2Inductance1PE.Text = System.Convert.ToString( l1 * 1e24 );
            short2Inductance2PE.Text = System.Convert.ToString( l2 * 1e33 );
            short2Inductance3PE.Text = System.Convert.ToString( l3 * 1e42 );

            short2OffsetLengthPE.Text = System.Convert.ToString( len0 * 1e3 );


            connectorLabelPE.Text = model.Label;

            // The last three characters are cut when the label ends in "(M)" or "(F)". "User
            // Defined 1 (M)" becomes "User Defined 1 ", keeping the space before the suffix.
            oldLabel = connectorLabelPE.Text;
            if ( oldLabel.EndsWith( "(M)" ) || oldLabel.EndsWith( "(F)" ) )
                oldLabel = oldLabel.Remove( oldLabel.Length - 3 );

            // A system-reserved label is not shown. The box gets TempUserDefinedName instead,
            // while oldLabel keeps the reserved text, so the saved label counts as changed and
            // goes through validateLabel.
            if ( IsSystemReservedLabel( oldLabel ) )
                connectorLabelPE.Text = MTCalibrator.CalKitAccess.TempUserDefinedName;
            else
                connectorLabelPE.Text = model.Label;

            // Builds the id map before the Save To Disk button can use it. The map's null guard
            // makes repeated initialization harmless.
            InitDctCoaxSSLT2ConnID();
            // Stripline kits get their serial number from the microstrip kit and hide Save To
            // Disk. The apply button takes over its position and shows "OK".
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline)
            {
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
                saveToDiskbutton.Visible = false;

                //For resize user define dialog
                this.applyButton.Location = this.saveToDiskbutton.Location;
                this.applyButton.Text = "OK";
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial || LineType == AC_MiddleTierPublic.MTEnum.LineType.Both)
            {
                // Coaxial kits show Save To Disk again and restore the apply button's saved
                // position and caption. This undoes a stripline layout set on this instance
                // earlier.
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
                saveToDiskbutton.Visible = true;

                this.applyButton.Location = btnApplyLocation;
                this.applyButton.Text = btnApplyText;
            }
            // Snapshot of the kit serial number. The FormClosing handler writes it back into the
            // kit when the dialog ends with Cancel.
            tempSerialNum = serialNumberPE.Text;

            // The serial numbers of the four standards are shown as stored. An empty one is
            // accepted at save time.
            txtLoad1SerialNumber.Text = Load1.SerialNumber;
            txtLoad2SerialNumber.Text = Load2.SerialNumber;
            txtOSShort1SerialNumber.Text = Shorts[0].SerialNumber;
            txtOSShort2SerialNumber.Text = Shorts[1].SerialNumber;
        }
        #endregion



        /// <summary>
        /// Intializes the form by applying to the model.
        /// </summary>
        private void applyButton_Click( object sender, EventArgs e )
        {
            // A failed save sets DialogResult to None so the form stays open. A successful save
            // has already set OK and closed the form in updateThisForm.
            if ( !SaveToMemory() )
                this.DialogResult = System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// This just saves and does not return
        /// </summary>
        /// <returns></returns>
        protected override bool SaveToMemory()
        {
            // Checks run in a fixed order, and the first failure returns false with nothing
            // written: reserved label, then all serial numbers, then the label, but only if it
            // changed. Only after all three pass does updateThisForm write to the model.
            bool rt = false;
            tempLabel = RemoveSexAppend( connectorLabelPE.Text );

            //System reserved labels are not allowed
            if ( IsSystemReservedLabel( tempLabel ) )
            {
                // Refuses the save and leaves the model and the kit label untouched.
                MessageBox.Show( this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return rt;
            }


            //All serial numbers must be correct
            if ( !VerifyAllSerialNum( true ) ) return rt;

            // Validate label.
            if ( oldLabel != tempLabel )
                if ( !validateLabel() )
                    return rt;



            // Update this form.
            updateThisForm();

            PolyLoad1Dlg = null; // to handle unwanted saving of history.i.e. If user goes for edit poly terms dlg & presses cancel button on that & returns to user defined form & press save to memory button. Then this line avoids saving the data done in edit poly term dialog.
            PolyLoad2Dlg = null;
            // Dropping the PolyLoad wrappers as well means the next initializeThisForm builds
            // fresh ones from the saved model.
            PolyLoad1 = null;
            PolyLoad2 = null;

            rt = true;
            return rt;
        }

        /// <summary>
        /// validates the label.  
        /// </summary>
        private bool validateLabel()
        {
            // The label must be neither a duplicate nor blank. The duplicate check uses tempLabel,
            // while the blank check uses the raw box text. On failure it returns false without
            // changing the kit.
            bool rt = true;
            if ( !IsLabelDuplicated( tempLabel ) && !IsLabelBlank( connectorLabelPE.Text ) )
            {

                if ( LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial || LineType == AC_MiddleTierPublic.MTEnum.LineType.Both )
                {
                    // Stores the new label in the same kit getModel picked and marks the kit
                    // InUse.
                    MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].InUse = true;

               
                }
                else
                {
                    MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].InUse = true;
                 
                }
                // Raises ValueChanged with the new label so listeners can update the kit list box.
                ValueChangedEventArg e = new ValueChangedEventArg( tempLabel );
                OnValueChanged( e );    // Add to make list box updated

            }
            else
                rt = false;
            return rt;
        }

        /// <summary>
        /// Sends the break point frequency to the model. 
        /// </summary>
        private void SendSlidingLoadToMT()
        {
            try
            {
                // The box value in GHz is stored in Hz. For example, "2.5" becomes 2.5e9.
                model.SlidingLoadMinFreq = Convert.ToDouble( slidingLoadFreqPE.Value ) * 1e9; // In Hz
            }
            catch ( Exception exc )
            {
                // A conversion or model failure is only logged. The model keeps its old frequency
                // and the save goes on.
                WriteErrorToEventLog( "Exception caught in SendSlidingLoadToMT of UserDefineSOLLDlg.cs.", exc );
            }
        }

        /// <summary>
        /// Updates this form to the required change. 
        /// Uses updateLoad(), updateShort() and SendSlidingLoadToMT()
        /// </summary>
        private void updateThisForm()
        {
            // Stripline kits have no sliding-load break point. Their box is hidden, and its value
            // is not sent.
            if ( !( LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline ) )
            {
                SendSlidingLoadToMT();
            }



            // In file mode only IsLoadS1P is set, and the stored circuit parameters stay as they
            // were. In define mode the flag is cleared and the boxes are copied in.
            if ( loadLoad1FileRadioButton.Checked ) Load1.IsLoadS1P = true;
            else { Load1.IsLoadS1P = false; updateLoad1Model(); }

            if ( loadLoad2FileRadioButton.Checked ) Load2.IsLoadS1P = true;
            else { Load2.IsLoadS1P = false; updateLoad2Model(); }

            if ( loadOffsetShort1FileRadioButton.Checked ) Shorts[0].IsLoadS1P = true;
            else { Shorts[0].IsLoadS1P = false; updateShort1Model(); }

            if ( loadOffsetShort2FileRadioButton.Checked ) Shorts[1].IsLoadS1P = true;
            else { Shorts[1].IsLoadS1P = false; updateShort2Model(); }

            // The kit serial number is written to the same microstrip or coax kit that
            // initializeThisForm read it from.
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline)
                MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].SerialNumber = serialNumberPE.Text;
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial || LineType == AC_MiddleTierPublic.MTEnum.LineType.Both)
                MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = serialNumberPE.Text;

            // With DialogResult set to OK, the FormClosing handler does not restore the old serial
            // number.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Model updates: updateLoad, updateShort
        /// <summary>
        /// Update the Load model to the parameters used 
        /// </summary>
        private void updateLoad1Model()
        {

            // Resistance and Z0 are copied unscaled. Capacitance, length and L0 are divided by the
            // factors initializeThisForm multiplied by. For example, 35 in the C0 box becomes
            // 3.5e-14.
            Load1.Resistance = load1ResistancePE.Value;
            Load1.LineImped = load1ImpedancePE.Value;
            Load1.Capacitance = load1CapacitancePE.Value / 1e15;
            Load1.Length = load1LineLengthPE.Value / 1e3;
            Load1.Inductance0 = load1Inductance0PE.Value / 1e12;
            // An empty serial-number box is stored as empty, because VerifyAllSerialNum skips
            // empty boxes for the standards.
            Load1.SerialNumber = txtLoad1SerialNumber.Text;

            // Higher-order terms are copied only if the polynomial dialog was opened since the
            // last initialization. Otherwise the model keeps its existing C1..C3, L1..L3 and
            // Length1..Length3.
            if ( PolyLoad1Dlg != null )
            {
                // Each higher-order term is divided by its display scale. A C1 of 2 from the
                // dialog becomes 2e-27.
                Load1.Capacitance1 = PolyLoad1Dlg.Capacitance1 / 1e27;
                Load1.Capacitance2 = PolyLoad1Dlg.Capacitance2 / 1e36;
                Load1.Capacitance3 = PolyLoad1Dlg.Capacitance3 / 1e45;

                Load1.Inductance1 = PolyLoad1Dlg.Inductance1 / 1e24;
                Load1.Inductance2 = PolyLoad1Dlg.Inductance2 / 1e33;
                Load1.Inductance3 = PolyLoad1Dlg.Inductance3 / 1e42;

                Load1.Length1 = PolyLoad1Dlg.Length1 / 1e12;
                Load1.Length2 = PolyLoad1Dlg.Length2 / 1e21;
                Load1.Length3 = PolyLoad1Dlg.Length3 / 1e30;

            }
        }

        /// <summary>
        /// Update the Load model to the parameters used 
        /// </summary>
        private void updateLoad2Model()
        {
            // Works like updateLoad1Model, but uses load 2's boxes and PolyLoad2Dlg.
            Load2.Resistance = load2ResistancePE.Value;
            Load2.LineImped = load2ImpedancePE.Value;
            Load2.Capacitance = load2CapacitancePE.Value / 1e15;
            Load2.Length = load2LineLengthPE.Value / 1e3;
            Load2.Inductance0 = load2Inductance0PE.Value / 1e12;
            Load2.SerialNumber = txtLoad2SerialNumber.Text;

            // Without an opened load-2 polynomial dialog, load 2 keeps its higher-order terms as
            // they were.
            if ( PolyLoad2Dlg != null )
            {
                Load2.Capacitance1 = PolyLoad2Dlg.Capacitance1 / 1e27;
                Load2.Capacitance2 = PolyLoad2Dlg.Capacitance2 / 1e36;
                Load2.Capacitance3 = PolyLoad2Dlg.Capacitance3 / 1e45;

                Load2.Inductance1 = PolyLoad2Dlg.Inductance1 / 1e24;
                Load2.Inductance2 = PolyLoad2Dlg.Inductance2 / 1e33;
                Load2.Inductance3 = PolyLoad2Dlg.Inductance3 / 1e42;

                Load2.Length1 = PolyLoad2Dlg.Length1 / 1e12;
                Load2.Length2 = PolyLoad2Dlg.Length2 / 1e21;
                Load2.Length3 = PolyLoad2Dlg.Length3 / 1e30;
            }
        }

        /// <summary>
        /// Update the Short 1 model to the parameters used 
        /// </summary>
        private void updateShort1Model()
        {

            // The dividers reverse the scaling done in initializeThisForm: 1e12, 1e24, 1e33 and
            // 1e42 for L0..L3, and 1e3 for the offset length in mm.
            Shorts[0].Inductance0 = short1Inductance0PE.Value / 1e12;
            Shorts[0].Inductance1 = short1Inductance1PE.Value / 1e24;
            Shorts[0].Inductance2 = short1Inductance2PE.Value / 1e33;
            Shorts[0].Inductance3 = short1Inductance3PE.Value / 1e42;
            Shorts[0].Length = short1OffsetLengthPE.Value / 1e3;
            Shorts[0].SerialNumber = txtOSShort1SerialNumber.Text;

        }



        /// <summary>
        /// Update the Short 2 model to the parameters used 
        /// </summary>
        private void updateShort2Model()
        {
            // Works like updateShort1Model, but for the second entry of Shorts.
            Shorts[1].Inductance0 = short2Inductance0PE.Value / 1e12;
            Shorts[1].Inductance1 = short2Inductance1PE.Value / 1e24;
            Shorts[1].Inductance2 = short2Inductance2PE.Value / 1e33;
            Shorts[1].Inductance3 = short2Inductance3PE.Value / 1e42;
            Shorts[1].Length = short2OffsetLengthPE.Value / 1e3;
            Shorts[1].SerialNumber = txtOSShort2SerialNumber.Text;
        }
        #endregion


        #region tsk: OSLT related
        /// <summary>
        /// This is the radio button for the broadband load 1 and 2 and the offset short 1 and 2  
        /// </summary>
        private void RadioButton_CheckedChanged( object sender, EventArgs e )
        {
            // The handler finds which pair changed from the sender's Name, so renaming a radio
            // button in the designer breaks that pair. Both buttons of a pair call the same method
            // with the "define" button's state. Each toggle raises the event once per button, and
            // both calls give the same result.
            switch ( ( (RadioButton)sender ).Name )
            {
                case "defineLoad1RadioButton":
                case "loadLoad1FileRadioButton":
                    defineLoad1( defineLoad1RadioButton.Checked );
                    break;
                case "defineLoad2RadioButton":
                case "loadLoad2FileRadioButton":
                    defineLoad2( defineLoad2RadioButton.Checked );
                    break;
                case "defineOffsetShort1RadioButton":
                case "loadOffsetShort1FileRadioButton":
                    defineShort1( defineOffsetShort1RadioButton.Checked );
                    break;
                case "defineOffsetShort2RadioButton":
                case "loadOffsetShort2FileRadioButton":
                    defineShort2( defineOffsetShort2RadioButton.Checked );
                    break;
            }
        }

        /// <summary>
        /// To let you know if you want to define the broadband load 1 or not 
        /// </summary>
        private void defineLoad1( bool visible )
        {
            // A true argument means define mode: the circuit fields, the polynomial button, the
            // ps-to-mm picture and the serial-number box are shown and the S1P button is hidden. A
            // false argument does the opposite.
            load1LoadS1PButton.Visible = !visible;

            load1CapacitanceLabel.Visible = visible;
            load1CapacitancePE.Visible = visible;
            load1Inductance0PE.Visible = visible;
            load1ImpedancePE.Visible = visible;
            load1Inductance0Label.Visible = visible;
            load1LineLengthPE.Visible = visible;
            load1ImpedanceLabel.Visible = visible;
            load1LineLengthLabel.Visible = visible;
            load1ResistanceLabel.Visible = visible;
            load1ResistancePE.Visible = visible;
            psToMMPictureBox.Visible = visible;
            editPolyTermsLoad1.Visible = visible;
            lbLoad1SerialNumber.Visible = visible;
            txtLoad1SerialNumber.Visible = visible;

            if ( visible )
            {
                // Define mode never uses S1P data.
                Load1.UseS1PData = false;
            }
            else
            {
                // File mode uses S1P data only when a file name is already stored. For example,
                // switching to file mode before any file is chosen leaves UseS1PData false.
                Load1.UseS1PData = ( Load1.S1PFileName != string.Empty ) ? true : false;
            }
        }

        /// <summary>
        /// To let you know if you want to define the broadband load 2 or not 
        /// </summary>
        private void defineLoad2( bool visible )
        {
            // Same visibility and UseS1PData rules as defineLoad1, for load 2's controls.
            load2LoadS1PButton.Visible = !visible;

            load2CapacitanceLabel.Visible = visible;
            load2CapacitancePE.Visible = visible;
            load2Inductance0PE.Visible = visible;
            load2ImpedancePE.Visible = visible;
            load2Inductance0Label.Visible = visible;
            load2LineLengthPE.Visible = visible;
            load2ImpedanceLabel.Visible = visible;
            load2LineLengthLabel.Visible = visible;
            load2ResistanceLabel.Visible = visible;
            load2ResistancePE.Visible = visible;
            psToMMPictureBox2.Visible = visible;
            editPolyTermsLoad2.Visible = visible;
            lbLoad2SerialNumber.Visible = visible;
            txtLoad2SerialNumber.Visible = visible;


            if ( visible )
            {
                Load2.UseS1PData = false;
            }
            else
            {
                // Load 2 uses S1P data in file mode only if it already has a file name.
                Load2.UseS1PData = ( Load2.S1PFileName != string.Empty ) ? true : false;
            }
        }

        /// <summary>
        /// To let you know if you want to define the offset short 1 or not 
        /// </summary>
        private void defineShort1( bool visible )
        {
            // Same rules as defineLoad1, for offset short 1. The short has no polynomial button.
            loadShort1S1PButton.Visible = !visible;

            short1Inductance0PE.Visible = visible;
            short1Inductance1PE.Visible = visible;
            short1Inductance2PE.Visible = visible;
            short1Inductance3PE.Visible = visible;
            short1OffsetLengthPE.Visible = visible;

            short1Inductance0Label.Visible = visible;
            short1Inductance1Label.Visible = visible;
            short1Inductance2Label.Visible = visible;
            short1Inductance3Label.Visible = visible;
            short1OffsetLengthLabel.Visible = visible;
            psToMMPictureBox3.Visible = visible;
            lbOSShort1SerialNumber.Visible = visible;
            txtOSShort1SerialNumber.Visible = visible;

            if ( visible )
            {
                Shorts[0].UseS1PData = false;
            }
            else
            {
                // Offset short 1 uses S1P data in file mode only if it already has a file name.
                Shorts[0].UseS1PData = ( Shorts[0].S1PFileName != string.Empty ) ? true : false;
            }
        }

        /// <summary>
        /// To let you know if you want to define the offset short 2 or not 
        /// </summary>
        private void defineShort2( bool visible )
        {
            // Same rules as defineShort1, for offset short 2.
            loadShort2S1PButton.Visible = !visible;
            short2Inductance0PE.Visible = visible;
            short2Inductance1PE.Visible = visible;
            short2Inductance2PE.Visible = visible;
            short2Inductance3PE.Visible = visible;
            short2OffsetLengthPE.Visible = visible;

            short2Inductance0Label.Visible = visible;
            short2Inductance1Label.Visible = visible;
            short2Inductance2Label.Visible = visible;
            short2Inductance3Label.Visible = visible;
            short2OffsetLengthLabel.Visible = visible;

            psToMMPictureBox4.Visible = visible;
            lbOSShort2SerialNumber.Visible = visible;
            txtOSShort2SerialNumber.Visible = visible;

            if ( visible )
            {
                Shorts[1].UseS1PData = false;
            }
            else
            {
                // Offset short 2 uses S1P data in file mode only if it already has a file name.
                Shorts[1].UseS1PData = ( Shorts[1].S1PFileName != string.Empty ) ? true : false;
            }
        }

        /// <summary>
        /// Shows the ps to mm conversion dialog and puts the length in mm into the matching box
        /// </summary>
        private void psToMMPictureBox_Click( object sender, EventArgs e )
        {
            // The conversion dialog is opened by name through changeDialog_Click. Its LengthInMM
            // is then read from DialogCollections under the same name.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click( sender, e );

            string tempLengthStr = Convert.ToString( ( (ConvertpsTOmmDlg)DialogCollections[subDialogName] ).LengthInMM );
            // The clicked picture box's Name decides which length box gets the result. The four
            // names match the picture boxes created in InitializeComponent.
            string psBoxName = ( (PictureBox)sender ).Name;
            switch ( psBoxName )
            {
                case "psToMMPictureBox":
                    load1LineLengthPE.Text = tempLengthStr;
                    break;
                case "psToMMPictureBox2":
                    load2LineLengthPE.Text = tempLengthStr;
                    break;
                case "psToMMPictureBox3":
                    short1OffsetLengthPE.Text = tempLengthStr;
                    break;
                case "psToMMPictureBox4":
                    short2OffsetLengthPE.Text = tempLengthStr;
                    break;

            }
        }


        /// <summary>
        /// This is the function to ensure that if <see cref="numericEntries_Leave_Generic"/> 
        /// Is the event, that  <see cref="BaseUserControl.numericEntries_SetZero"/> is called
        /// when validation has an error! 
        /// </summary>
        protected override void numericEntries_Leave_Generic( object sender, EventArgs e )
        {
            // Only forwards to the base handler. Every numeric box's Leave event is wired to this
            // method in InitializeComponent.
            base.numericEntries_Leave_Generic( sender, e );
        }

        /// <summary>
        /// This method will popup the "Edit Polynomial Terms Dialog" with broadband load 1 args and after closing of dialog it updates the load 1 box values from "Edit Polynomial Terms Dialog".
        /// </summary>
        private void editPolyTermsLoad1_Click( object sender, EventArgs e )
        {
            DialogResult rt = DialogResult.None;
            // The dialog starts from the current PolyLoad1 terms and from the length, C0 and L0
            // boxes as they are shown, in display units.
            PolyLoad1Dlg = new PolynomialLoadTerms( PolyLoad1, load1LineLengthPE.Value, load1CapacitancePE.Value, load1Inductance0PE.Value );
            rt = PolyLoad1Dlg.ShowDialog();

            // The zero-order terms are copied back into the boxes and PolyLoad1 is refreshed,
            // whatever result the dialog returned. PolyLoad1Dlg stays set, so the next save copies
            // its higher-order terms into Load1.
            load1LineLengthPE.Text = Convert.ToString( PolyLoad1Dlg.Length0 );
            load1CapacitancePE.Text = Convert.ToString( PolyLoad1Dlg.Capacitance0 );
            load1Inductance0PE.Text = Convert.ToString( PolyLoad1Dlg.Inductance0 );

            PolyLoad1.updateFromPolyDlg( PolyLoad1Dlg );
        }

        /// <summary>
        /// This method will popup the "Edit Polynomial Terms Dialog" with broadband load 2 args and after closing of dialog it updates the load 2 box values from "Edit Polynomial Terms Dialog".
        /// </summary>
        private void editPolyTermsLoad2_Click( object sender, EventArgs e )
        {
            DialogResult rt = DialogResult.None;
            // Works like editPolyTermsLoad1_Click, but for load 2's boxes and PolyLoad2.
            PolyLoad2Dlg = new PolynomialLoadTerms( PolyLoad2, load2LineLengthPE.Value, load2CapacitancePE.Value, load2Inductance0PE.Value );
            rt = PolyLoad2Dlg.ShowDialog();

            load2LineLengthPE.Text = Convert.ToString( PolyLoad2Dlg.Length0 );
            load2CapacitancePE.Text = Convert.ToString( PolyLoad2Dlg.Capacitance0 );
            load2Inductance0PE.Text = Convert.ToString( PolyLoad2Dlg.Inductance0 );

            PolyLoad2.updateFromPolyDlg( PolyLoad2Dlg );
        }

        /// <summary>
        /// To get the poly load 1 from the poly load 1 dlg when user will go to edit poly term dlg again
        /// </summary>
        internal IPolyload PolyLoad1
        {
            get
            {
                // Built from Load1 in initializeThisForm, passed into the polynomial dialog and
                // updated from it, then set to null by SaveToMemory.
                return polyLoad1;
            }
            set
            {
                polyLoad1 = value;
            }
        }

        /// <summary>
        /// To get the poly load 2 from the poly load 2 dlg when user will go to edit poly term dlg again
        /// </summary>
        internal IPolyload PolyLoad2
        {
            get
            {
                // Built from Load2 in initializeThisForm and set to null by SaveToMemory, like
                // PolyLoad1.
                return polyLoad2;
            }
            set
            {
                polyLoad2 = value;
            }
        }

        /// <summary>
        /// Each poly loads will get updated from the corresponding dlg
        /// </summary>
        private PolynomialLoadTerms PolyLoad1Dlg
        {
            get
            {
                // A non-null value means the load-1 polynomial dialog was opened this session.
                // updateLoad1Model copies its terms only then.
                return dlg1;
            }
            set
            {
                dlg1 = value;
            }
        }

        /// <summary>
        /// Each poly loads will get updated from the corresponding dlg
        /// </summary>
        private PolynomialLoadTerms PolyLoad2Dlg
        {
            get
            {
                // A non-null value means the load-2 polynomial dialog was opened this session.
                // updateLoad2Model copies its terms only then.
                return dlg2;
            }
            set
            {
                dlg2 = value;
            }
        }
        #endregion

        #region Local Save & Read

        /// <summary>
        /// This message is used to active when the user clicks save to disk button
        /// </summary>
        private void saveToDiskbutton_Click( object sender, EventArgs e )
        {
            //All serial numbers must be correct
            if ( !VerifyAllSerialNum( true ) ) return;

            // Only the serial numbers are checked before saving to disk. The reserved-label and
            // duplicate checks and the write to the model belong to SaveToMemory.
            tempLabel = RemoveSexAppend( connectorLabelPE.Text );

            // The disk save uses the mapped ConnetorId, not the SSLT id. An id missing from the
            // map is passed as ConnetorId.MAX.
            SaveToDisk( tempLabel, serialNumberPE.Text, SSLTConnId2ConnID( ConnectorId ) );

        }

        #region Convert ssldlg coaxSSLT Connector Id To CalKitConst.ConnectorId

        /// <summary>
        /// Built lazily by InitDctCoaxSSLT2ConnID, so it stays null until the first
        /// initializeThisForm.
        /// </summary>
        private Dictionary<CalKitConst.SSLTConnectorId, CalKitConst.ConnetorId> dctSSLTID2ConnID = null;


        private void InitDctCoaxSSLT2ConnID()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key. The null guard keeps a
            // second initialization from adding the entries again.
            if ( dctSSLTID2ConnID == null )
            {
                dctSSLTID2ConnID = new Dictionary<CalKitConst.SSLTConnectorId, CalKitConst.ConnetorId>();
                // Fixed coax connectors map to the ConnetorId of the same kind. N75 is the one
                // renamed entry, mapping to NType75.
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.N75, CalKitConst.ConnetorId.NType75 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.RENDALOR_MMG_3_5mm, CalKitConst.ConnetorId.RENDALOR_MMG_3_5mm );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.TWO_92mm_F_M, CalKitConst.ConnetorId.TWO_92mm_F_M );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.TWO_4mm, CalKitConst.ConnetorId.TWO_4mm );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.TWO_4mm_3_3mm, CalKitConst.ConnetorId.TWO_4mm_3_3mm );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.TEST_PORT, CalKitConst.ConnetorId.TEST_PORT );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.C432, CalKitConst.ConnetorId.C432 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.C432Ext, CalKitConst.ConnetorId.C432Ext );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.BNC, CalKitConst.ConnetorId.BNC );
                // The user-defined kits go by the ids the kit file writer reads them from: Lightning
                // for the first, then CK2 to CK8.
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined1, CalKitConst.ConnetorId.Lightning );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined2, CalKitConst.ConnetorId.CK2 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined3, CalKitConst.ConnetorId.CK3 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined4, CalKitConst.ConnetorId.CK4 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined5, CalKitConst.ConnetorId.CK5 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined6, CalKitConst.ConnetorId.CK6 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined7, CalKitConst.ConnetorId.CK7 );
                dctSSLTID2ConnID.Add( CalKitConst.SSLTConnectorId.CoaxUserDefined8, CalKitConst.ConnetorId.CK8 );
            }
        }

        /// <summary>
        /// Func: Convert SSLL Connector Id To CalKitConst SSLL Connector Id
        /// </summary>
        private CalKitConst.ConnetorId SSLTConnId2ConnID( CalKitConst.SSLTConnectorId ssltConnectorId )
        {
            // Any id without an entry, such as a microstrip id, gives ConnetorId.MAX.
            CalKitConst.ConnetorId rt = CalKitConst.ConnetorId.MAX;
            if ( dctSSLTID2ConnID.ContainsKey( ssltConnectorId ) )
                rt = dctSSLTID2ConnID[ssltConnectorId];
            return rt;
        }

        /// <summary>
        /// Restores the kit serial number read at start when the dialog is cancelled.
        /// </summary>
        private void UserDefineSSLLDlg_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Only a Cancel result restores the snapshot. A successful save has set OK, so its
            // newly written serial number stays.
            if (this.DialogResult == DialogResult.Cancel )
            {
                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Stripline)
                    MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].SerialNumber = tempSerialNum;
                else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial || LineType == AC_MiddleTierPublic.MTEnum.LineType.Both)
                    MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = tempSerialNum;
            }
        }


        #endregion

        #region Serial Number Must be corrector and must be report when invalid
        /// <summary>
        /// Returns true when every serial number passes VerifySerialNum. It stops at the first
        /// failure and puts focus there.
        /// </summary>
        private bool VerifyAllSerialNum( bool bErrDlg )
        {
            bool rt = true;

            // Order decides which box gets focus first: kit serial number, load 1, load 2, short
            // 1, short 2.
            TextBox[] textBoxes = new TextBox[] { serialNumberPE, txtLoad1SerialNumber, txtLoad2SerialNumber, txtOSShort1SerialNumber, txtOSShort2SerialNumber };

            foreach ( TextBox txtBoxItem in textBoxes )
            {
                // Empty serial numbers of the standards are skipped. The kit serial number is
                // always checked, even when empty. For example, an empty load 1 box followed by an
                // invalid load 2 box returns false with focus on load 2.
                if ( ( string.IsNullOrEmpty( txtBoxItem.Text ) ) && !object.ReferenceEquals( txtBoxItem, serialNumberPE ) )
                    continue;

                if ( !VerifySerialNum( txtBoxItem.Text ) )
                {
                    rt = false;
                    if ( bErrDlg )
                        MessageBox.Show( this, MessageInvalidSN, CaptionInvalidSN, MessageBoxButtons.OK, MessageBoxIcon.Error );

                    // move the focus to the offending object
                    txtBoxItem.Focus();
                    txtBoxItem.SelectAll();

                    // Only the first invalid box is reported, so one message box is shown at most.
                    break;
                }
            }

            return rt;
        }


        /// <summary>
        /// Runs the same rule as VerifyAllSerialNum while the user types, but only marks the box
        /// with the ErrorProvider. e.Cancel is not set, so focus can still leave a box marked
        /// invalid.
        /// </summary>
        private void SerialNumber_Validating( object sender, CancelEventArgs e )
        {
            // check for whether serial number is valid.
            if ( sender is TextBox )
            {
                TextBox txtbox = (TextBox)sender;

                // Serial Number for load/os are not must be filled
                if ( ( string.IsNullOrEmpty( txtbox.Text ) ) && !object.ReferenceEquals( txtbox, serialNumberPE ) )
                {
                    // An empty serial number for a standard clears any earlier error mark.
                    errProvider.SetError( txtbox, string.Empty );
                    return;
                }

                if ( !VerifySerialNum( txtbox.Text ) )
                {
                    // set err provider message.

                    errProvider.SetError( txtbox, MessageInvalidSN );

                    return;
                }
                else
                {
                    // Clear err provider message.
                    errProvider.SetError( txtbox, string.Empty );
                }
            }
        }


        #endregion

        private void loadShort2S1PButton_Click( object sender, EventArgs e )
        {
            MessageBox.Show( "Clicked" );
        }

        private void loadShort1S1PButton_Click( object sender, EventArgs e )
        {
            MessageBox.Show( "Clicked" );
        }

        private void load2LoadS1PButton_Click( object sender, EventArgs e )
        {
            MessageBox.Show( "Clicked" );
        }

        private void load1LoadS1PButton_Click( object sender, EventArgs e )
        {
            MessageBox.Show( "Clicked" );
        }

        #endregion
        #endregion

        /// <summary>
        /// used to get connector label name from this form.
        /// </summary>
        public string GetLabel()
        {
            // Returns the raw box text, including any sex suffix. RemoveSexAppend is applied only
            // at save time.
            return connectorLabelPE.Text;
        }

        #region Used control

        /// <summary>
        /// Set in the constructor from the designer layout. initializeThisForm reads them back for
        /// coaxial kits after a stripline layout moved the button.
        /// </summary>
        private System.Drawing.Point btnApplyLocation;
        private string btnApplyText;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.GroupBox offsetShort1GroupBox;
        private System.Windows.Forms.Label short1OffsetLengthLabel;
        private System.Windows.Forms.Label short1Inductance3Label;
        private System.Windows.Forms.Label short1Inductance2Label;
        private System.Windows.Forms.Label short1Inductance1Label;
        private System.Windows.Forms.Label short1Inductance0Label;
        private System.Windows.Forms.Button loadShort2S1PButton;
        private System.Windows.Forms.Button loadShort1S1PButton;
        private System.Windows.Forms.RadioButton loadOffsetShort1FileRadioButton;
        private System.Windows.Forms.RadioButton defineOffsetShort1RadioButton;
        private System.Windows.Forms.GroupBox offsetShort2GroupBox;
        private System.Windows.Forms.RadioButton loadOffsetShort2FileRadioButton;
        private System.Windows.Forms.RadioButton defineOffsetShort2RadioButton;
        private System.Windows.Forms.Label short2OffsetLengthLabel;
        private System.Windows.Forms.Label short2Inductance3Label;
        private System.Windows.Forms.Label short2Inductance2Label;
        private System.Windows.Forms.Label short2Inductance1Label;
        private System.Windows.Forms.Label short2Inductance0Label;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance0PE;
        private System.Windows.Forms.Label note2;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance0PE;
        private System.Windows.Forms.PictureBox psToMMPictureBox4;
        private System.Windows.Forms.PictureBox psToMMPictureBox3;
        private System.Windows.Forms.GroupBox broadbandLoadGroupBox;
        private System.Windows.Forms.GroupBox BBLoad2GroupBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2Inductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2LineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2CapacitancePE;
        private System.Windows.Forms.Label load2CapacitanceLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2ImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2ResistancePE;
        private System.Windows.Forms.RadioButton defineLoad2RadioButton;
        private System.Windows.Forms.Label load2Inductance0Label;
        private System.Windows.Forms.Button load2LoadS1PButton;
        private System.Windows.Forms.Label load2ResistanceLabel;
        private System.Windows.Forms.RadioButton loadLoad2FileRadioButton;
        private System.Windows.Forms.Label load2ImpedanceLabel;
        private System.Windows.Forms.Label load2LineLengthLabel;
        private System.Windows.Forms.GroupBox BBLoad1GroupBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1Inductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1LineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1ImpedancePE;
        private System.Windows.Forms.Label load1CapacitanceLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1CapacitancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1ResistancePE;
        private System.Windows.Forms.RadioButton defineLoad1RadioButton;
        private System.Windows.Forms.Label load1Inductance0Label;
        private System.Windows.Forms.Button load1LoadS1PButton;
        private System.Windows.Forms.Label load1ResistanceLabel;
        private System.Windows.Forms.RadioButton loadLoad1FileRadioButton;
        private System.Windows.Forms.Label load1ImpedanceLabel;
        private System.Windows.Forms.Label load1LineLengthLabel;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.GroupBox breakPointFreqGrpBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox slidingLoadFreqPE;
        private System.Windows.Forms.Button editPolyTermsLoad1;
        private System.Windows.Forms.Button editPolyTermsLoad2;
        private System.Windows.Forms.Button saveToDiskbutton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label lbLoad1SerialNumber;
        private System.Windows.Forms.TextBox txtLoad1SerialNumber;
        private System.Windows.Forms.Label lbLoad2SerialNumber;
        private System.Windows.Forms.TextBox txtLoad2SerialNumber;
        private System.Windows.Forms.Label lbOSShort1SerialNumber;
        private System.Windows.Forms.TextBox txtOSShort1SerialNumber;
        private System.Windows.Forms.Label lbOSShort2SerialNumber;
        private System.Windows.Forms.TextBox txtOSShort2SerialNumber;
        private System.Windows.Forms.TextBox serialNumberPE;
        private System.Windows.Forms.ErrorProvider errProvider;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the ErrorProvider, before the
        /// base class's own disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UserDefineSSLLDlg ) );
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.lbOSShort1SerialNumber = new System.Windows.Forms.Label();
            this.txtOSShort1SerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox3 = new System.Windows.Forms.PictureBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOffsetShort1FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort1RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort1S1PButton = new System.Windows.Forms.Button();
            this.short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short1Inductance3Label = new System.Windows.Forms.Label();
            this.short1Inductance2Label = new System.Windows.Forms.Label();
            this.short1Inductance1Label = new System.Windows.Forms.Label();
            this.short1Inductance0Label = new System.Windows.Forms.Label();
            this.loadShort2S1PButton = new System.Windows.Forms.Button();
            this.offsetShort2GroupBox = new System.Windows.Forms.GroupBox();
            this.lbOSShort2SerialNumber = new System.Windows.Forms.Label();
            this.txtOSShort2SerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox4 = new System.Windows.Forms.PictureBox();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short2Inductance3Label = new System.Windows.Forms.Label();
            this.short2Inductance2Label = new System.Windows.Forms.Label();
            this.short2Inductance1Label = new System.Windows.Forms.Label();
            this.short2Inductance0Label = new System.Windows.Forms.Label();
            this.loadOffsetShort2FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort2RadioButton = new System.Windows.Forms.RadioButton();
            this.note2 = new System.Windows.Forms.Label();
            this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.breakPointFreqGrpBox = new System.Windows.Forms.GroupBox();
            this.slidingLoadFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.BBLoad2GroupBox = new System.Windows.Forms.GroupBox();
            this.lbLoad2SerialNumber = new System.Windows.Forms.Label();
            this.txtLoad2SerialNumber = new System.Windows.Forms.TextBox();
            this.editPolyTermsLoad2 = new System.Windows.Forms.Button();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.load2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2CapacitanceLabel = new System.Windows.Forms.Label();
            this.load2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.defineLoad2RadioButton = new System.Windows.Forms.RadioButton();
            this.load2Inductance0Label = new System.Windows.Forms.Label();
            this.load2LoadS1PButton = new System.Windows.Forms.Button();
            this.load2ResistanceLabel = new System.Windows.Forms.Label();
            this.loadLoad2FileRadioButton = new System.Windows.Forms.RadioButton();
            this.load2ImpedanceLabel = new System.Windows.Forms.Label();
            this.load2LineLengthLabel = new System.Windows.Forms.Label();
            this.BBLoad1GroupBox = new System.Windows.Forms.GroupBox();
            this.lbLoad1SerialNumber = new System.Windows.Forms.Label();
            this.txtLoad1SerialNumber = new System.Windows.Forms.TextBox();
            this.editPolyTermsLoad1 = new System.Windows.Forms.Button();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1CapacitanceLabel = new System.Windows.Forms.Label();
            this.load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.defineLoad1RadioButton = new System.Windows.Forms.RadioButton();
            this.load1Inductance0Label = new System.Windows.Forms.Label();
            this.load1LoadS1PButton = new System.Windows.Forms.Button();
            this.load1ResistanceLabel = new System.Windows.Forms.Label();
            this.loadLoad1FileRadioButton = new System.Windows.Forms.RadioButton();
            this.load1ImpedanceLabel = new System.Windows.Forms.Label();
            this.load1LineLengthLabel = new System.Windows.Forms.Label();
            this.note1 = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.saveToDiskbutton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.TextBox();
            this.errProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort1GroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox3 ) ).BeginInit();
            this.offsetShort2GroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox4 ) ).BeginInit();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.breakPointFreqGrpBox.SuspendLayout();
            this.BBLoad2GroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox2 ) ).BeginInit();
            this.BBLoad1GroupBox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.broadbandLoad1ModelPic ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.errProvider ) ).BeginInit();
            this.SuspendLayout();
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add( this.serialNumberPE );
            this.scrollablePanel.Controls.Add( this.serialNumberLabel );
            this.scrollablePanel.Controls.Add( this.saveToDiskbutton );
            this.scrollablePanel.Controls.Add( this.broadbandLoadGroupBox );
            this.scrollablePanel.Controls.Add( this.note2 );
            this.scrollablePanel.Controls.Add( this.offsetShort2GroupBox );
            this.scrollablePanel.Controls.Add( this.connectorLabelPE );
            this.scrollablePanel.Controls.Add( this.offsetShort1GroupBox );
            this.scrollablePanel.Controls.Add( this.connectorLabelLabel );
            this.scrollablePanel.Controls.Add( this.cancelButton );
            this.scrollablePanel.Controls.Add( this.applyButton );
            this.scrollablePanel.Size = new System.Drawing.Size( 691, 586 );
            //
            // toolStripContainer
            //
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 691, 586 );
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size( 691, 611 );
            this.toolStripContainer.TopToolStripPanelVisible = true;
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 427, 542 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // applyButton
            //
            this.applyButton.AutoSize = true;
            this.applyButton.Location = new System.Drawing.Point( 298, 542 );
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size( 98, 23 );
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "Save To Memory";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler( this.applyButton_Click );
            //
            // connectorLabelLabel
            //
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point( 443, 15 );
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size( 66, 13 );
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            //
            // connectorLabelPE
            //
            this.connectorLabelPE.Location = new System.Drawing.Point( 517, 12 );
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size( 152, 20 );
            this.connectorLabelPE.TabIndex = 0;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // offsetShort1GroupBox
            //
            this.offsetShort1GroupBox.Controls.Add( this.lbOSShort1SerialNumber );
            this.offsetShort1GroupBox.Controls.Add( this.txtOSShort1SerialNumber );
            this.offsetShort1GroupBox.Controls.Add( this.psToMMPictureBox3 );
            this.offsetShort1GroupBox.Controls.Add( this.short1OffsetLengthPE );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance3PE );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance2PE );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance1PE );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance0PE );
            this.offsetShort1GroupBox.Controls.Add( this.loadOffsetShort1FileRadioButton );
            this.offsetShort1GroupBox.Controls.Add( this.defineOffsetShort1RadioButton );
            this.offsetShort1GroupBox.Controls.Add( this.loadShort1S1PButton );
            this.offsetShort1GroupBox.Controls.Add( this.short1OffsetLengthLabel );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance3Label );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance2Label );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance1Label );
            this.offsetShort1GroupBox.Controls.Add( this.short1Inductance0Label );
            this.offsetShort1GroupBox.Location = new System.Drawing.Point( 8, 327 );
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size( 661, 92 );
            this.offsetShort1GroupBox.TabIndex = 3;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1";
            //
            // lbOSShort1SerialNumber
            //
            this.lbOSShort1SerialNumber.AutoSize = true;
            this.lbOSShort1SerialNumber.Location = new System.Drawing.Point( 37, 42 );
            this.lbOSShort1SerialNumber.Name = "lbOSShort1SerialNumber";
            this.lbOSShort1SerialNumber.Size = new System.Drawing.Size( 25, 13 );
            this.lbOSShort1SerialNumber.TabIndex = 47;
            this.lbOSShort1SerialNumber.Text = "SN:";
            //
            // txtOSShort1SerialNumber
            //
            this.txtOSShort1SerialNumber.Location = new System.Drawing.Point( 63, 39 );
            this.txtOSShort1SerialNumber.MaxLength = 10;
            this.txtOSShort1SerialNumber.Name = "txtOSShort1SerialNumber";
            this.txtOSShort1SerialNumber.Size = new System.Drawing.Size( 77, 20 );
            this.txtOSShort1SerialNumber.TabIndex = 1;
            this.txtOSShort1SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOSShort1SerialNumber.Validating += new System.ComponentModel.CancelEventHandler( this.SerialNumber_Validating );
            //
            // psToMMPictureBox3
            //
            this.psToMMPictureBox3.Image = ( (System.Drawing.Image)( resources.GetObject( "psToMMPictureBox3.Image" ) ) );
            this.psToMMPictureBox3.Location = new System.Drawing.Point( 602, 20 );
            this.psToMMPictureBox3.Name = "psToMMPictureBox3";
            this.psToMMPictureBox3.Size = new System.Drawing.Size( 13, 17 );
            this.psToMMPictureBox3.TabIndex = 37;
            this.psToMMPictureBox3.TabStop = false;
            this.psToMMPictureBox3.Click += new System.EventHandler( this.psToMMPictureBox_Click );
            //
            // short1OffsetLengthPE
            //
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point( 512, 39 );
            this.short1OffsetLengthPE.Maximum = 10000000000;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = -10000000000;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.Size = new System.Drawing.Size( 84, 20 );
            this.short1OffsetLengthPE.TabIndex = 6;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            this.short1OffsetLengthPE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short1Inductance3PE
            //
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point( 408, 39 );
            this.short1Inductance3PE.Maximum = 10000000000;
            this.short1Inductance3PE.MaxLength = 9;
            this.short1Inductance3PE.Minimum = -10000000000;
            this.short1Inductance3PE.Name = "short1Inductance3PE";
            this.short1Inductance3PE.Size = new System.Drawing.Size( 60, 20 );
            this.short1Inductance3PE.TabIndex = 5;
            this.short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance3PE.ZeroNotAllowed = false;
            this.short1Inductance3PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short1Inductance2PE
            //
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point( 331, 39 );
            this.short1Inductance2PE.Maximum = 10000000000;
            this.short1Inductance2PE.MaxLength = 9;
            this.short1Inductance2PE.Minimum = -10000000000;
            this.short1Inductance2PE.Name = "short1Inductance2PE";
            this.short1Inductance2PE.Size = new System.Drawing.Size( 60, 20 );
            this.short1Inductance2PE.TabIndex = 4;
            this.short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance2PE.ZeroNotAllowed = false;
            this.short1Inductance2PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short1Inductance1PE
            //
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point( 254, 39 );
            this.short1Inductance1PE.Maximum = 10000000000;
            this.short1Inductance1PE.MaxLength = 9;
            this.short1Inductance1PE.Minimum = -10000000000;
            this.short1Inductance1PE.Name = "short1Inductance1PE";
            this.short1Inductance1PE.Size = new System.Drawing.Size( 60, 20 );
            this.short1Inductance1PE.TabIndex = 3;
            this.short1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance1PE.ZeroNotAllowed = false;
            this.short1Inductance1PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short1Inductance0PE
            //
            this.short1Inductance0PE.AllowSpace = false;
            this.short1Inductance0PE.Location = new System.Drawing.Point( 177, 39 );
            this.short1Inductance0PE.Maximum = 10000000000;
            this.short1Inductance0PE.MaxLength = 9;
            this.short1Inductance0PE.Minimum = -10000000000;
            this.short1Inductance0PE.Name = "short1Inductance0PE";
            this.short1Inductance0PE.Size = new System.Drawing.Size( 60, 20 );
            this.short1Inductance0PE.TabIndex = 2;
            this.short1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance0PE.ZeroNotAllowed = false;
            this.short1Inductance0PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // loadOffsetShort1FileRadioButton
            //
            this.loadOffsetShort1FileRadioButton.AutoSize = true;
            this.loadOffsetShort1FileRadioButton.Location = new System.Drawing.Point( 22, 67 );
            this.loadOffsetShort1FileRadioButton.Name = "loadOffsetShort1FileRadioButton";
            this.loadOffsetShort1FileRadioButton.Size = new System.Drawing.Size( 111, 17 );
            this.loadOffsetShort1FileRadioButton.TabIndex = 7;
            this.loadOffsetShort1FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort1FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort1FileRadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // defineOffsetShort1RadioButton
            //
            this.defineOffsetShort1RadioButton.AutoSize = true;
            this.defineOffsetShort1RadioButton.Checked = true;
            this.defineOffsetShort1RadioButton.Location = new System.Drawing.Point( 21, 19 );
            this.defineOffsetShort1RadioButton.Name = "defineOffsetShort1RadioButton";
            this.defineOffsetShort1RadioButton.Size = new System.Drawing.Size( 118, 17 );
            this.defineOffsetShort1RadioButton.TabIndex = 0;
            this.defineOffsetShort1RadioButton.TabStop = true;
            this.defineOffsetShort1RadioButton.Text = "Define circuit model";
            this.defineOffsetShort1RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort1RadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // loadShort1S1PButton
            //
            this.loadShort1S1PButton.Location = new System.Drawing.Point( 177, 63 );
            this.loadShort1S1PButton.Name = "loadShort1S1PButton";
            this.loadShort1S1PButton.Size = new System.Drawing.Size( 113, 24 );
            this.loadShort1S1PButton.TabIndex = 8;
            this.loadShort1S1PButton.Text = "Load S1P file";
            this.loadShort1S1PButton.UseVisualStyleBackColor = true;
            this.loadShort1S1PButton.Visible = false;
            this.loadShort1S1PButton.Click += new System.EventHandler( this.LaunchSXPFileOpenDialog );
            //
            // short1OffsetLengthLabel
            //
            this.short1OffsetLengthLabel.AutoSize = true;
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point( 509, 23 );
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size( 92, 13 );
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            //
            // short1Inductance3Label
            //
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point( 405, 23 );
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size( 49, 13 );
            this.short1Inductance3Label.TabIndex = 0;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            //
            // short1Inductance2Label
            //
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point( 328, 23 );
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size( 49, 13 );
            this.short1Inductance2Label.TabIndex = 0;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            //
            // short1Inductance1Label
            //
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point( 251, 23 );
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size( 49, 13 );
            this.short1Inductance1Label.TabIndex = 0;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            //
            // short1Inductance0Label
            //
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point( 174, 23 );
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size( 49, 13 );
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            //
            // loadShort2S1PButton
            //
            this.loadShort2S1PButton.Location = new System.Drawing.Point( 177, 60 );
            this.loadShort2S1PButton.Name = "loadShort2S1PButton";
            this.loadShort2S1PButton.Size = new System.Drawing.Size( 113, 24 );
            this.loadShort2S1PButton.TabIndex = 8;
            this.loadShort2S1PButton.Text = "Load S1P file";
            this.loadShort2S1PButton.UseVisualStyleBackColor = true;
            this.loadShort2S1PButton.Visible = false;
            this.loadShort2S1PButton.Click += new System.EventHandler( this.LaunchSXPFileOpenDialog );
            //
            // offsetShort2GroupBox
            //
            this.offsetShort2GroupBox.Controls.Add( this.lbOSShort2SerialNumber );
            this.offsetShort2GroupBox.Controls.Add( this.txtOSShort2SerialNumber );
            this.offsetShort2GroupBox.Controls.Add( this.psToMMPictureBox4 );
            this.offsetShort2GroupBox.Controls.Add( this.short2OffsetLengthPE );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance3PE );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance2PE );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance1PE );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance0PE );
            this.offsetShort2GroupBox.Controls.Add( this.short2OffsetLengthLabel );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance3Label );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance2Label );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance1Label );
            this.offsetShort2GroupBox.Controls.Add( this.short2Inductance0Label );
            this.offsetShort2GroupBox.Controls.Add( this.loadOffsetShort2FileRadioButton );
            this.offsetShort2GroupBox.Controls.Add( this.defineOffsetShort2RadioButton );
            this.offsetShort2GroupBox.Controls.Add( this.loadShort2S1PButton );
            this.offsetShort2GroupBox.Location = new System.Drawing.Point( 8, 421 );
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size( 661, 92 );
            this.offsetShort2GroupBox.TabIndex = 4;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2";
            //
            // lbOSShort2SerialNumber
            //
            this.lbOSShort2SerialNumber.AutoSize = true;
            this.lbOSShort2SerialNumber.Location = new System.Drawing.Point( 37, 39 );
            this.lbOSShort2SerialNumber.Name = "lbOSShort2SerialNumber";
            this.lbOSShort2SerialNumber.Size = new System.Drawing.Size( 25, 13 );
            this.lbOSShort2SerialNumber.TabIndex = 49;
            this.lbOSShort2SerialNumber.Text = "SN:";
            //
            // txtOSShort2SerialNumber
            //
            this.txtOSShort2SerialNumber.Location = new System.Drawing.Point( 63, 36 );
            this.txtOSShort2SerialNumber.MaxLength = 10;
            this.txtOSShort2SerialNumber.Name = "txtOSShort2SerialNumber";
            this.txtOSShort2SerialNumber.Size = new System.Drawing.Size( 76, 20 );
            this.txtOSShort2SerialNumber.TabIndex = 1;
            this.txtOSShort2SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOSShort2SerialNumber.Validating += new System.ComponentModel.CancelEventHandler( this.SerialNumber_Validating );
            //
            // psToMMPictureBox4
            //
            this.psToMMPictureBox4.Image = ( (System.Drawing.Image)( resources.GetObject( "psToMMPictureBox4.Image" ) ) );
            this.psToMMPictureBox4.Location = new System.Drawing.Point( 601, 18 );
            this.psToMMPictureBox4.Name = "psToMMPictureBox4";
            this.psToMMPictureBox4.Size = new System.Drawing.Size( 13, 17 );
            this.psToMMPictureBox4.TabIndex = 37;
            this.psToMMPictureBox4.TabStop = false;
            this.psToMMPictureBox4.Click += new System.EventHandler( this.psToMMPictureBox_Click );
            //
            // short2OffsetLengthPE
            //
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point( 511, 36 );
            this.short2OffsetLengthPE.Maximum = 10000000000;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = -10000000000;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.Size = new System.Drawing.Size( 84, 20 );
            this.short2OffsetLengthPE.TabIndex = 6;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            this.short2OffsetLengthPE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short2Inductance3PE
            //
            this.short2Inductance3PE.AllowSpace = false;
            this.short2Inductance3PE.Location = new System.Drawing.Point( 409, 36 );
            this.short2Inductance3PE.Maximum = 10000000000;
            this.short2Inductance3PE.MaxLength = 9;
            this.short2Inductance3PE.Minimum = -10000000000;
            this.short2Inductance3PE.Name = "short2Inductance3PE";
            this.short2Inductance3PE.Size = new System.Drawing.Size( 60, 20 );
            this.short2Inductance3PE.TabIndex = 5;
            this.short2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance3PE.ZeroNotAllowed = false;
            this.short2Inductance3PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short2Inductance2PE
            //
            this.short2Inductance2PE.AllowSpace = false;
            this.short2Inductance2PE.Location = new System.Drawing.Point( 331, 36 );
            this.short2Inductance2PE.Maximum = 10000000000;
            this.short2Inductance2PE.MaxLength = 9;
            this.short2Inductance2PE.Minimum = -10000000000;
            this.short2Inductance2PE.Name = "short2Inductance2PE";
            this.short2Inductance2PE.Size = new System.Drawing.Size( 60, 20 );
            this.short2Inductance2PE.TabIndex = 4;
            this.short2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance2PE.ZeroNotAllowed = false;
            this.short2Inductance2PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short2Inductance1PE
            //
            this.short2Inductance1PE.AllowSpace = false;
            this.short2Inductance1PE.Location = new System.Drawing.Point( 255, 36 );
            this.short2Inductance1PE.Maximum = 10000000000;
            this.short2Inductance1PE.MaxLength = 9;
            this.short2Inductance1PE.Minimum = -10000000000;
            this.short2Inductance1PE.Name = "short2Inductance1PE";
            this.short2Inductance1PE.Size = new System.Drawing.Size( 60, 20 );
            this.short2Inductance1PE.TabIndex = 3;
            this.short2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance1PE.ZeroNotAllowed = false;
            this.short2Inductance1PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short2Inductance0PE
            //
            this.short2Inductance0PE.AllowSpace = false;
            this.short2Inductance0PE.Location = new System.Drawing.Point( 177, 36 );
            this.short2Inductance0PE.Maximum = 10000000000;
            this.short2Inductance0PE.MaxLength = 9;
            this.short2Inductance0PE.Minimum = -10000000000;
            this.short2Inductance0PE.Name = "short2Inductance0PE";
            this.short2Inductance0PE.Size = new System.Drawing.Size( 60, 20 );
            this.short2Inductance0PE.TabIndex = 2;
            this.short2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance0PE.ZeroNotAllowed = false;
            this.short2Inductance0PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // short2OffsetLengthLabel
            //
            this.short2OffsetLengthLabel.AutoSize = true;
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point( 509, 21 );
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size( 92, 13 );
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            //
            // short2Inductance3Label
            //
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point( 405, 21 );
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size( 49, 13 );
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            //
            // short2Inductance2Label
            //
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point( 328, 21 );
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size( 49, 13 );
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            //
            // short2Inductance1Label
            //
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point( 251, 21 );
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size( 49, 13 );
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            //
            // short2Inductance0Label
            //
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point( 174, 21 );
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size( 49, 13 );
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
            //
            // loadOffsetShort2FileRadioButton
            //
            this.loadOffsetShort2FileRadioButton.AutoSize = true;
            this.loadOffsetShort2FileRadioButton.Location = new System.Drawing.Point( 22, 64 );
            this.loadOffsetShort2FileRadioButton.Name = "loadOffsetShort2FileRadioButton";
            this.loadOffsetShort2FileRadioButton.Size = new System.Drawing.Size( 111, 17 );
            this.loadOffsetShort2FileRadioButton.TabIndex = 7;
            this.loadOffsetShort2FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort2FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort2FileRadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // defineOffsetShort2RadioButton
            //
            this.defineOffsetShort2RadioButton.AutoSize = true;
            this.defineOffsetShort2RadioButton.Checked = true;
            this.defineOffsetShort2RadioButton.Location = new System.Drawing.Point( 22, 19 );
            this.defineOffsetShort2RadioButton.Name = "defineOffsetShort2RadioButton";
            this.defineOffsetShort2RadioButton.Size = new System.Drawing.Size( 118, 17 );
            this.defineOffsetShort2RadioButton.TabIndex = 0;
            this.defineOffsetShort2RadioButton.TabStop = true;
            this.defineOffsetShort2RadioButton.Text = "Define circuit model";
            this.defineOffsetShort2RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort2RadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // note2
            //
            this.note2.AutoSize = true;
            this.note2.Location = new System.Drawing.Point( 17, 516 );
            this.note2.Name = "note2";
            this.note2.Size = new System.Drawing.Size( 433, 13 );
            this.note2.TabIndex = 0;
            this.note2.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
                " + C3 * f^3";
            //
            // broadbandLoadGroupBox
            //
            this.broadbandLoadGroupBox.Controls.Add( this.breakPointFreqGrpBox );
            this.broadbandLoadGroupBox.Controls.Add( this.BBLoad2GroupBox );
            this.broadbandLoadGroupBox.Controls.Add( this.BBLoad1GroupBox );
            this.broadbandLoadGroupBox.Controls.Add( this.note1 );
            this.broadbandLoadGroupBox.Controls.Add( this.broadbandLoad1ModelPic );
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point( 8, 70 );
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size( 661, 251 );
            this.broadbandLoadGroupBox.TabIndex = 2;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            //
            // breakPointFreqGrpBox
            //
            this.breakPointFreqGrpBox.Controls.Add( this.slidingLoadFreqPE );
            this.breakPointFreqGrpBox.Location = new System.Drawing.Point( 12, 193 );
            this.breakPointFreqGrpBox.Name = "breakPointFreqGrpBox";
            this.breakPointFreqGrpBox.Size = new System.Drawing.Size( 216, 51 );
            this.breakPointFreqGrpBox.TabIndex = 3;
            this.breakPointFreqGrpBox.TabStop = false;
            this.breakPointFreqGrpBox.Text = "Sliding Load BreakPoint Freq (in GHz)";
            //
            // slidingLoadFreqPE
            //
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Window;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point( 10, 20 );
            this.slidingLoadFreqPE.Maximum = 10000000000;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.Size = new System.Drawing.Size( 100, 20 );
            this.slidingLoadFreqPE.TabIndex = 0;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            this.slidingLoadFreqPE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // BBLoad2GroupBox
            //
            this.BBLoad2GroupBox.Controls.Add( this.lbLoad2SerialNumber );
            this.BBLoad2GroupBox.Controls.Add( this.txtLoad2SerialNumber );
            this.BBLoad2GroupBox.Controls.Add( this.editPolyTermsLoad2 );
            this.BBLoad2GroupBox.Controls.Add( this.psToMMPictureBox2 );
            this.BBLoad2GroupBox.Controls.Add( this.load2Inductance0PE );
            this.BBLoad2GroupBox.Controls.Add( this.load2LineLengthPE );
            this.BBLoad2GroupBox.Controls.Add( this.load2CapacitancePE );
            this.BBLoad2GroupBox.Controls.Add( this.load2CapacitanceLabel );
            this.BBLoad2GroupBox.Controls.Add( this.load2ImpedancePE );
            this.BBLoad2GroupBox.Controls.Add( this.load2ResistancePE );
            this.BBLoad2GroupBox.Controls.Add( this.defineLoad2RadioButton );
            this.BBLoad2GroupBox.Controls.Add( this.load2Inductance0Label );
            this.BBLoad2GroupBox.Controls.Add( this.load2LoadS1PButton );
            this.BBLoad2GroupBox.Controls.Add( this.load2ResistanceLabel );
            this.BBLoad2GroupBox.Controls.Add( this.loadLoad2FileRadioButton );
            this.BBLoad2GroupBox.Controls.Add( this.load2ImpedanceLabel );
            this.BBLoad2GroupBox.Controls.Add( this.load2LineLengthLabel );
            this.BBLoad2GroupBox.Location = new System.Drawing.Point( 234, 129 );
            this.BBLoad2GroupBox.Name = "BBLoad2GroupBox";
            this.BBLoad2GroupBox.Size = new System.Drawing.Size( 417, 115 );
            this.BBLoad2GroupBox.TabIndex = 2;
            this.BBLoad2GroupBox.TabStop = false;
            this.BBLoad2GroupBox.Text = "BB Load 2 (Optional)";
            this.BBLoad2GroupBox.Visible = false;
            //
            // lbLoad2SerialNumber
            //
            this.lbLoad2SerialNumber.AutoSize = true;
            this.lbLoad2SerialNumber.Location = new System.Drawing.Point( 159, 21 );
            this.lbLoad2SerialNumber.Name = "lbLoad2SerialNumber";
            this.lbLoad2SerialNumber.Size = new System.Drawing.Size( 25, 13 );
            this.lbLoad2SerialNumber.TabIndex = 45;
            this.lbLoad2SerialNumber.Text = "SN:";
            //
            // txtLoad2SerialNumber
            //
            this.txtLoad2SerialNumber.Location = new System.Drawing.Point( 190, 18 );
            this.txtLoad2SerialNumber.MaxLength = 10;
            this.txtLoad2SerialNumber.Name = "txtLoad2SerialNumber";
            this.txtLoad2SerialNumber.Size = new System.Drawing.Size( 80, 20 );
            this.txtLoad2SerialNumber.TabIndex = 1;
            this.txtLoad2SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoad2SerialNumber.Validating += new System.ComponentModel.CancelEventHandler( this.SerialNumber_Validating );
            //
            // editPolyTermsLoad2
            //
            this.editPolyTermsLoad2.Location = new System.Drawing.Point( 190, 89 );
            this.editPolyTermsLoad2.Name = "editPolyTermsLoad2";
            this.editPolyTermsLoad2.Size = new System.Drawing.Size( 211, 24 );
            this.editPolyTermsLoad2.TabIndex = 9;
            this.editPolyTermsLoad2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad2.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad2.Visible = false;
            this.editPolyTermsLoad2.Click += new System.EventHandler( this.editPolyTermsLoad2_Click );
            //
            // psToMMPictureBox2
            //
            this.psToMMPictureBox2.Image = ( (System.Drawing.Image)( resources.GetObject( "psToMMPictureBox2.Image" ) ) );
            this.psToMMPictureBox2.Location = new System.Drawing.Point( 228, 44 );
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size( 13, 17 );
            this.psToMMPictureBox2.TabIndex = 38;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler( this.psToMMPictureBox_Click );
            //
            // load2Inductance0PE
            //
            this.load2Inductance0PE.AllowSpace = false;
            this.load2Inductance0PE.Location = new System.Drawing.Point( 265, 64 );
            this.load2Inductance0PE.Maximum = 10000000000;
            this.load2Inductance0PE.MaxLength = 9;
            this.load2Inductance0PE.Minimum = -10000000000;
            this.load2Inductance0PE.Name = "load2Inductance0PE";
            this.load2Inductance0PE.Size = new System.Drawing.Size( 60, 20 );
            this.load2Inductance0PE.TabIndex = 5;
            this.load2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2Inductance0PE.ZeroNotAllowed = false;
            this.load2Inductance0PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load2LineLengthPE
            //
            this.load2LineLengthPE.AllowSpace = false;
            this.load2LineLengthPE.Location = new System.Drawing.Point( 190, 64 );
            this.load2LineLengthPE.Maximum = 10000000000;
            this.load2LineLengthPE.MaxLength = 9;
            this.load2LineLengthPE.Minimum = -10000000000;
            this.load2LineLengthPE.Name = "load2LineLengthPE";
            this.load2LineLengthPE.Size = new System.Drawing.Size( 60, 20 );
            this.load2LineLengthPE.TabIndex = 4;
            this.load2LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2LineLengthPE.ZeroNotAllowed = false;
            this.load2LineLengthPE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load2CapacitancePE
            //
            this.load2CapacitancePE.AllowSpace = false;
            this.load2CapacitancePE.Location = new System.Drawing.Point( 341, 63 );
            this.load2CapacitancePE.Maximum = 10000000000;
            this.load2CapacitancePE.MaxLength = 9;
            this.load2CapacitancePE.Minimum = -10000000000;
            this.load2CapacitancePE.Name = "load2CapacitancePE";
            this.load2CapacitancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load2CapacitancePE.TabIndex = 6;
            this.load2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2CapacitancePE.ZeroNotAllowed = false;
            this.load2CapacitancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load2CapacitanceLabel
            //
            this.load2CapacitanceLabel.AutoSize = true;
            this.load2CapacitanceLabel.Location = new System.Drawing.Point( 338, 48 );
            this.load2CapacitanceLabel.Name = "load2CapacitanceLabel";
            this.load2CapacitanceLabel.Size = new System.Drawing.Size( 50, 13 );
            this.load2CapacitanceLabel.TabIndex = 0;
            this.load2CapacitanceLabel.Text = "C0 (e-15)";
            //
            // load2ImpedancePE
            //
            this.load2ImpedancePE.AllowSpace = false;
            this.load2ImpedancePE.Location = new System.Drawing.Point( 114, 64 );
            this.load2ImpedancePE.Maximum = 10000000000;
            this.load2ImpedancePE.MaxLength = 9;
            this.load2ImpedancePE.Minimum = 0;
            this.load2ImpedancePE.Name = "load2ImpedancePE";
            this.load2ImpedancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load2ImpedancePE.TabIndex = 3;
            this.load2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ImpedancePE.ZeroNotAllowed = true;
            this.load2ImpedancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load2ResistancePE
            //
            this.load2ResistancePE.AllowSpace = false;
            this.load2ResistancePE.Location = new System.Drawing.Point( 39, 63 );
            this.load2ResistancePE.Maximum = 10000000000;
            this.load2ResistancePE.MaxLength = 9;
            this.load2ResistancePE.Minimum = -10000000000;
            this.load2ResistancePE.Name = "load2ResistancePE";
            this.load2ResistancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load2ResistancePE.TabIndex = 2;
            this.load2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ResistancePE.ZeroNotAllowed = false;
            this.load2ResistancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // defineLoad2RadioButton
            //
            this.defineLoad2RadioButton.AutoSize = true;
            this.defineLoad2RadioButton.Checked = true;
            this.defineLoad2RadioButton.Location = new System.Drawing.Point( 10, 19 );
            this.defineLoad2RadioButton.Name = "defineLoad2RadioButton";
            this.defineLoad2RadioButton.Size = new System.Drawing.Size( 118, 17 );
            this.defineLoad2RadioButton.TabIndex = 0;
            this.defineLoad2RadioButton.TabStop = true;
            this.defineLoad2RadioButton.Text = "Define circuit model";
            this.defineLoad2RadioButton.UseVisualStyleBackColor = true;
            this.defineLoad2RadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // load2Inductance0Label
            //
            this.load2Inductance0Label.AutoSize = true;
            this.load2Inductance0Label.Location = new System.Drawing.Point( 262, 48 );
            this.load2Inductance0Label.Name = "load2Inductance0Label";
            this.load2Inductance0Label.Size = new System.Drawing.Size( 49, 13 );
            this.load2Inductance0Label.TabIndex = 0;
            this.load2Inductance0Label.Text = "L0 (e-12)";
            //
            // load2LoadS1PButton
            //
            this.load2LoadS1PButton.Location = new System.Drawing.Point( 141, 86 );
            this.load2LoadS1PButton.Name = "load2LoadS1PButton";
            this.load2LoadS1PButton.Size = new System.Drawing.Size( 113, 24 );
            this.load2LoadS1PButton.TabIndex = 8;
            this.load2LoadS1PButton.Text = "Load S1P file";
            this.load2LoadS1PButton.UseVisualStyleBackColor = true;
            this.load2LoadS1PButton.Visible = false;
            this.load2LoadS1PButton.Click += new System.EventHandler( this.LaunchSXPFileOpenDialog );
            //
            // load2ResistanceLabel
            //
            this.load2ResistanceLabel.AutoSize = true;
            this.load2ResistanceLabel.Location = new System.Drawing.Point( 36, 48 );
            this.load2ResistanceLabel.Name = "load2ResistanceLabel";
            this.load2ResistanceLabel.Size = new System.Drawing.Size( 51, 13 );
            this.load2ResistanceLabel.TabIndex = 0;
            this.load2ResistanceLabel.Text = "R (Ohms)";
            //
            // loadLoad2FileRadioButton
            //
            this.loadLoad2FileRadioButton.AutoSize = true;
            this.loadLoad2FileRadioButton.Location = new System.Drawing.Point( 6, 90 );
            this.loadLoad2FileRadioButton.Name = "loadLoad2FileRadioButton";
            this.loadLoad2FileRadioButton.Size = new System.Drawing.Size( 111, 17 );
            this.loadLoad2FileRadioButton.TabIndex = 7;
            this.loadLoad2FileRadioButton.Text = "Load S1P from file";
            this.loadLoad2FileRadioButton.UseVisualStyleBackColor = true;
            this.loadLoad2FileRadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // load2ImpedanceLabel
            //
            this.load2ImpedanceLabel.AutoSize = true;
            this.load2ImpedanceLabel.Location = new System.Drawing.Point( 111, 48 );
            this.load2ImpedanceLabel.Name = "load2ImpedanceLabel";
            this.load2ImpedanceLabel.Size = new System.Drawing.Size( 56, 13 );
            this.load2ImpedanceLabel.TabIndex = 0;
            this.load2ImpedanceLabel.Text = "Z0 (Ohms)";
            //
            // load2LineLengthLabel
            //
            this.load2LineLengthLabel.AutoSize = true;
            this.load2LineLengthLabel.Location = new System.Drawing.Point( 187, 48 );
            this.load2LineLengthLabel.Name = "load2LineLengthLabel";
            this.load2LineLengthLabel.Size = new System.Drawing.Size( 40, 13 );
            this.load2LineLengthLabel.TabIndex = 0;
            this.load2LineLengthLabel.Text = "l0 (mm)";
            //
            // BBLoad1GroupBox
            //
            this.BBLoad1GroupBox.Controls.Add( this.lbLoad1SerialNumber );
            this.BBLoad1GroupBox.Controls.Add( this.txtLoad1SerialNumber );
            this.BBLoad1GroupBox.Controls.Add( this.editPolyTermsLoad1 );
            this.BBLoad1GroupBox.Controls.Add( this.psToMMPictureBox );
            this.BBLoad1GroupBox.Controls.Add( this.load1Inductance0PE );
            this.BBLoad1GroupBox.Controls.Add( this.load1LineLengthPE );
            this.BBLoad1GroupBox.Controls.Add( this.load1ImpedancePE );
            this.BBLoad1GroupBox.Controls.Add( this.load1CapacitanceLabel );
            this.BBLoad1GroupBox.Controls.Add( this.load1CapacitancePE );
            this.BBLoad1GroupBox.Controls.Add( this.load1ResistancePE );
            this.BBLoad1GroupBox.Controls.Add( this.defineLoad1RadioButton );
            this.BBLoad1GroupBox.Controls.Add( this.load1Inductance0Label );
            this.BBLoad1GroupBox.Controls.Add( this.load1LoadS1PButton );
            this.BBLoad1GroupBox.Controls.Add( this.load1ResistanceLabel );
            this.BBLoad1GroupBox.Controls.Add( this.loadLoad1FileRadioButton );
            this.BBLoad1GroupBox.Controls.Add( this.load1ImpedanceLabel );
            this.BBLoad1GroupBox.Controls.Add( this.load1LineLengthLabel );
            this.BBLoad1GroupBox.Location = new System.Drawing.Point( 234, 10 );
            this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
            this.BBLoad1GroupBox.Size = new System.Drawing.Size( 417, 113 );
            this.BBLoad1GroupBox.TabIndex = 1;
            this.BBLoad1GroupBox.TabStop = false;
            this.BBLoad1GroupBox.Text = "BB Load 1";
            //
            // lbLoad1SerialNumber
            //
            this.lbLoad1SerialNumber.AutoSize = true;
            this.lbLoad1SerialNumber.Location = new System.Drawing.Point( 159, 21 );
            this.lbLoad1SerialNumber.Name = "lbLoad1SerialNumber";
            this.lbLoad1SerialNumber.Size = new System.Drawing.Size( 25, 13 );
            this.lbLoad1SerialNumber.TabIndex = 43;
            this.lbLoad1SerialNumber.Text = "SN:";
            //
            // txtLoad1SerialNumber
            //
            this.txtLoad1SerialNumber.Location = new System.Drawing.Point( 190, 18 );
            this.txtLoad1SerialNumber.MaxLength = 10;
            this.txtLoad1SerialNumber.Name = "txtLoad1SerialNumber";
            this.txtLoad1SerialNumber.Size = new System.Drawing.Size( 80, 20 );
            this.txtLoad1SerialNumber.TabIndex = 1;
            this.txtLoad1SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoad1SerialNumber.Validating += new System.ComponentModel.CancelEventHandler( this.SerialNumber_Validating );
            //
            // editPolyTermsLoad1
            //
            this.editPolyTermsLoad1.Location = new System.Drawing.Point( 190, 87 );
            this.editPolyTermsLoad1.Name = "editPolyTermsLoad1";
            this.editPolyTermsLoad1.Size = new System.Drawing.Size( 211, 24 );
            this.editPolyTermsLoad1.TabIndex = 9;
            this.editPolyTermsLoad1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad1.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad1.Visible = false;
            this.editPolyTermsLoad1.Click += new System.EventHandler( this.editPolyTermsLoad1_Click );
            //
            // psToMMPictureBox
            //
            this.psToMMPictureBox.Image = ( (System.Drawing.Image)( resources.GetObject( "psToMMPictureBox.Image" ) ) );
            this.psToMMPictureBox.Location = new System.Drawing.Point( 228, 41 );
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size( 13, 17 );
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler( this.psToMMPictureBox_Click );
            //
            // load1Inductance0PE
            //
            this.load1Inductance0PE.AllowSpace = false;
            this.load1Inductance0PE.Location = new System.Drawing.Point( 265, 61 );
            this.load1Inductance0PE.Maximum = 10000000000;
            this.load1Inductance0PE.MaxLength = 9;
            this.load1Inductance0PE.Minimum = -10000000000;
            this.load1Inductance0PE.Name = "load1Inductance0PE";
            this.load1Inductance0PE.Size = new System.Drawing.Size( 60, 20 );
            this.load1Inductance0PE.TabIndex = 5;
            this.load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1Inductance0PE.ZeroNotAllowed = false;
            this.load1Inductance0PE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load1LineLengthPE
            //
            this.load1LineLengthPE.AllowSpace = false;
            this.load1LineLengthPE.Location = new System.Drawing.Point( 190, 62 );
            this.load1LineLengthPE.Maximum = 10000000000;
            this.load1LineLengthPE.MaxLength = 9;
            this.load1LineLengthPE.Minimum = -10000000000;
            this.load1LineLengthPE.Name = "load1LineLengthPE";
            this.load1LineLengthPE.Size = new System.Drawing.Size( 60, 20 );
            this.load1LineLengthPE.TabIndex = 4;
            this.load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1LineLengthPE.ZeroNotAllowed = false;
            this.load1LineLengthPE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load1ImpedancePE
            //
            this.load1ImpedancePE.AllowSpace = false;
            this.load1ImpedancePE.Location = new System.Drawing.Point( 114, 62 );
            this.load1ImpedancePE.Maximum = 10000000000;
            this.load1ImpedancePE.MaxLength = 9;
            this.load1ImpedancePE.Minimum = 0;
            this.load1ImpedancePE.Name = "load1ImpedancePE";
            this.load1ImpedancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load1ImpedancePE.TabIndex = 3;
            this.load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ImpedancePE.ZeroNotAllowed = true;
            this.load1ImpedancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load1CapacitanceLabel
            //
            this.load1CapacitanceLabel.AutoSize = true;
            this.load1CapacitanceLabel.Location = new System.Drawing.Point( 338, 45 );
            this.load1CapacitanceLabel.Name = "load1CapacitanceLabel";
            this.load1CapacitanceLabel.Size = new System.Drawing.Size( 50, 13 );
            this.load1CapacitanceLabel.TabIndex = 0;
            this.load1CapacitanceLabel.Text = "C0 (e-15)";
            //
            // load1CapacitancePE
            //
            this.load1CapacitancePE.AllowSpace = false;
            this.load1CapacitancePE.Location = new System.Drawing.Point( 341, 61 );
            this.load1CapacitancePE.Maximum = 10000000000;
            this.load1CapacitancePE.MaxLength = 9;
            this.load1CapacitancePE.Minimum = -10000000000;
            this.load1CapacitancePE.Name = "load1CapacitancePE";
            this.load1CapacitancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load1CapacitancePE.TabIndex = 6;
            this.load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1CapacitancePE.ZeroNotAllowed = false;
            this.load1CapacitancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // load1ResistancePE
            //
            this.load1ResistancePE.AllowSpace = false;
            this.load1ResistancePE.Location = new System.Drawing.Point( 39, 62 );
            this.load1ResistancePE.Maximum = 10000000000;
            this.load1ResistancePE.MaxLength = 9;
            this.load1ResistancePE.Minimum = -10000000000;
            this.load1ResistancePE.Name = "load1ResistancePE";
            this.load1ResistancePE.Size = new System.Drawing.Size( 60, 20 );
            this.load1ResistancePE.TabIndex = 2;
            this.load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ResistancePE.ZeroNotAllowed = false;
            this.load1ResistancePE.Leave += new System.EventHandler( this.numericEntries_Leave_Generic );
            //
            // defineLoad1RadioButton
            //
            this.defineLoad1RadioButton.AutoSize = true;
            this.defineLoad1RadioButton.Checked = true;
            this.defineLoad1RadioButton.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.defineLoad1RadioButton.Location = new System.Drawing.Point( 10, 19 );
            this.defineLoad1RadioButton.Name = "defineLoad1RadioButton";
            this.defineLoad1RadioButton.Size = new System.Drawing.Size( 118, 17 );
            this.defineLoad1RadioButton.TabIndex = 0;
            this.defineLoad1RadioButton.TabStop = true;
            this.defineLoad1RadioButton.Text = "Define circuit model";
            this.defineLoad1RadioButton.UseVisualStyleBackColor = true;
            this.defineLoad1RadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // load1Inductance0Label
            //
            this.load1Inductance0Label.AutoSize = true;
            this.load1Inductance0Label.Location = new System.Drawing.Point( 262, 45 );
            this.load1Inductance0Label.Name = "load1Inductance0Label";
            this.load1Inductance0Label.Size = new System.Drawing.Size( 49, 13 );
            this.load1Inductance0Label.TabIndex = 0;
            this.load1Inductance0Label.Text = "L0 (e-12)";
            //
            // load1LoadS1PButton
            //
            this.load1LoadS1PButton.Location = new System.Drawing.Point( 145, 84 );
            this.load1LoadS1PButton.Name = "load1LoadS1PButton";
            this.load1LoadS1PButton.Size = new System.Drawing.Size( 113, 24 );
            this.load1LoadS1PButton.TabIndex = 8;
            this.load1LoadS1PButton.Text = "Load S1P file";
            this.load1LoadS1PButton.UseVisualStyleBackColor = true;
            this.load1LoadS1PButton.Visible = false;
            this.load1LoadS1PButton.Click += new System.EventHandler( this.LaunchSXPFileOpenDialog );
            //
            // load1ResistanceLabel
            //
            this.load1ResistanceLabel.AutoSize = true;
            this.load1ResistanceLabel.Location = new System.Drawing.Point( 36, 46 );
            this.load1ResistanceLabel.Name = "load1ResistanceLabel";
            this.load1ResistanceLabel.Size = new System.Drawing.Size( 51, 13 );
            this.load1ResistanceLabel.TabIndex = 0;
            this.load1ResistanceLabel.Text = "R (Ohms)";
            //
            // loadLoad1FileRadioButton
            //
            this.loadLoad1FileRadioButton.AutoSize = true;
            this.loadLoad1FileRadioButton.Location = new System.Drawing.Point( 10, 88 );
            this.loadLoad1FileRadioButton.Name = "loadLoad1FileRadioButton";
            this.loadLoad1FileRadioButton.Size = new System.Drawing.Size( 111, 17 );
            this.loadLoad1FileRadioButton.TabIndex = 7;
            this.loadLoad1FileRadioButton.Text = "Load S1P from file";
            this.loadLoad1FileRadioButton.UseVisualStyleBackColor = true;
            this.loadLoad1FileRadioButton.CheckedChanged += new System.EventHandler( this.RadioButton_CheckedChanged );
            //
            // load1ImpedanceLabel
            //
            this.load1ImpedanceLabel.AutoSize = true;
            this.load1ImpedanceLabel.Location = new System.Drawing.Point( 111, 46 );
            this.load1ImpedanceLabel.Name = "load1ImpedanceLabel";
            this.load1ImpedanceLabel.Size = new System.Drawing.Size( 56, 13 );
            this.load1ImpedanceLabel.TabIndex = 0;
            this.load1ImpedanceLabel.Text = "Z0 (Ohms)";
            //
            // load1LineLengthLabel
            //
            this.load1LineLengthLabel.AutoSize = true;
            this.load1LineLengthLabel.Location = new System.Drawing.Point( 187, 46 );
            this.load1LineLengthLabel.Name = "load1LineLengthLabel";
            this.load1LineLengthLabel.Size = new System.Drawing.Size( 40, 13 );
            this.load1LineLengthLabel.TabIndex = 0;
            this.load1LineLengthLabel.Text = "l0 (mm)";
            //
            // note1
            //
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point( 9, 150 );
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size( 202, 13 );
            this.note1.TabIndex = 0;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            //
            // broadbandLoad1ModelPic
            //
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point( 12, 19 );
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size( 216, 127 );
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 22;
            this.broadbandLoad1ModelPic.TabStop = false;
            //
            // saveToDiskbutton
            //
            this.saveToDiskbutton.AutoSize = true;
            this.saveToDiskbutton.Location = new System.Drawing.Point( 185, 542 );
            this.saveToDiskbutton.Name = "saveToDiskbutton";
            this.saveToDiskbutton.Size = new System.Drawing.Size( 82, 23 );
            this.saveToDiskbutton.TabIndex = 2;
            this.saveToDiskbutton.Text = "Save To Disk";
            this.saveToDiskbutton.UseVisualStyleBackColor = true;
            this.saveToDiskbutton.Click += new System.EventHandler( this.saveToDiskbutton_Click );
            //
            // serialNumberLabel
            //
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point( 443, 46 );
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size( 73, 13 );
            this.serialNumberLabel.TabIndex = 8;
            this.serialNumberLabel.Text = "Serial Number";
            //
            // serialNumberPE
            //
            this.serialNumberPE.Location = new System.Drawing.Point( 517, 43 );
            this.serialNumberPE.MaxLength = 10;
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.Size = new System.Drawing.Size( 152, 20 );
            this.serialNumberPE.TabIndex = 1;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.serialNumberPE.Validating += new System.ComponentModel.CancelEventHandler( this.SerialNumber_Validating );
            //
            // errProvider
            //
            this.errProvider.ContainerControl = this;
            //
            // UserDefineSSLLDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 691, 611 );
            this.DialogName = "UserDefineSSLDlg";
            this.Name = "UserDefineSSLLDlg";
            this.Text = "User Define Standard (SSLT)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.UserDefineSSLLDlg_FormClosing );
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.offsetShort1GroupBox.ResumeLayout( false );
            this.offsetShort1GroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox3 ) ).EndInit();
            this.offsetShort2GroupBox.ResumeLayout( false );
            this.offsetShort2GroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox4 ) ).EndInit();
            this.broadbandLoadGroupBox.ResumeLayout( false );
            this.broadbandLoadGroupBox.PerformLayout();
            this.breakPointFreqGrpBox.ResumeLayout( false );
            this.breakPointFreqGrpBox.PerformLayout();
            this.BBLoad2GroupBox.ResumeLayout( false );
            this.BBLoad2GroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox2 ) ).EndInit();
            this.BBLoad1GroupBox.ResumeLayout( false );
            this.BBLoad1GroupBox.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.psToMMPictureBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.broadbandLoad1ModelPic ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.errProvider ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion
        #endregion

        #region private members

        /// <summary>
        /// Define the connector.
        /// </summary>
        CalKitConst.SSLTConnectorId connectorId = CalKitConst.SSLTConnectorId.N75;

        /// <summary>
        /// Define the sex 
        /// </summary>
        MTEnum.ConnectorSex connectorSex = MTEnum.ConnectorSex.Male;
        /// <summary>
        /// Local dialog vaiable for LoadGroup1 
        /// </summary>
        PolynomialLoadTerms dlg1 = null;

        /// <summary>
        ///  Local dialog variable for LoadGroup 2.
        /// </summary>
        PolynomialLoadTerms dlg2 = null;
        /// <summary>
        /// Polynomial-term wrappers for loads 1 and 2, exposed through PolyLoad1 and PolyLoad2.
        /// </summary>
        IPolyload polyLoad1 = null;
        IPolyload polyLoad2 = null;

        // Serial number read at start, restored when the dialog is cancelled
        string tempSerialNum = string.Empty;
        #endregion
    }
}
