/*
 * A Windows Forms dialog for viewing and editing a user-defined SOL calibration kit standard: two
 * broadband loads, a short and an open, plus the kit label, serial numbers and sliding-load
 * breakpoint frequency. initializeThisForm picks the kit model from MTCalibrator.CalKitAccess by
 * line type, connector id and sex. It then copies the model's values into the fields, scaled to
 * the units shown on the labels. Each standard is set either as a typed circuit model or as an S1P
 * file, and the radio buttons show or hide the fields to match. Save To Memory validates the label
 * and serial numbers, divides the field values back into model units and writes them into the same
 * model objects before closing with OK. Save To Disk passes the label, serial number and a mapped
 * connector id to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Properties;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog Box to view/Define S O L L values
    /// If user chooses to use .S3P files Data Points and S Parameter 
    /// fields are visible and usefull
    /// </summary>
    public class UserDefineSOLLDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Kit model for the current connector; set by getModel and read through the Open, Short,
        /// Load1 and Load2 properties, so nothing that uses those properties may run before
        /// getModel.
        /// </summary>
        private ISOLXRefModel model;
        private CalKitConst.ConnetorId ConnetorId;
        /// <summary>
        /// Kit label as loaded, with any "(M)" or "(F)" suffix removed; SaveToMemory compares it
        /// with the edited label to decide whether the label must be checked again.
        /// </summary>
        private string oldLabel;
        /// <summary>
        /// Edited label with its sex suffix removed by RemoveSexAppend; set by SaveToMemory and
        /// saveToDiskbutton_Click and read by validateLabel.
        /// </summary>
        private string tempLabel;
        /// <summary>
        /// Designer position and caption of the apply button, captured in the constructor so
        /// initializeThisForm can put the button back after an OAN layout has moved and renamed it.
        /// </summary>
        private Point btnApplyLocation;
        private string btnApplyText;

        private CalKitConst.SOLXConnectorId connectorId = CalKitConst.SOLXConnectorId.Male2_4MM;
        private ConnectorSex connectorSex = ConnectorSex.MALE;

        
        /// <summary>
        /// Polynomial-term dialogs for each load. They stay null until the matching Edit Polynomial
        /// Terms button is used, and the update methods only copy higher-order terms when they are
        /// non-null.
        /// </summary>
        PolynomialLoadTerms dlg1 = null;
        PolynomialLoadTerms dlg2 = null;
        /// <summary>
        /// Polynomial-load holders built from Load1 and Load2 in initializeThisForm and passed to
        /// PolynomialLoadTerms; SaveToMemory sets them back to null after a save.
        /// </summary>
        IPolyload polyLoad1 = null;
        IPolyload polyLoad2 = null;

        /// <summary>
        /// Holder for the second load's polynomial terms; the Edit Polynomial Terms handler for
        /// load 2 both seeds its dialog from it and updates it afterwards.
        /// </summary>
        internal IPolyload PolyLoad2
        {
            get { return polyLoad2; }
            set { polyLoad2 = value; }
        }

        internal IPolyload PolyLoad1
        {
            get { return polyLoad1; }
            set { polyLoad1 = value; }
        }

        /// <summary>
        /// Dialog last opened for load 1; updateLoad1Model reads its Capacitance1..3,
        /// Inductance1..3 and Length1..3 when it is non-null.
        /// </summary>
        PolynomialLoadTerms PolyLoad1Dlg
        {
            get { return dlg1; }
            set { dlg1 = value; }
        }

        PolynomialLoadTerms PolyLoad2Dlg
        {
            get { return dlg2; }
            set { dlg2 = value; }
        }

        SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Constructor to initialize various dialog items
        /// </summary>
        public UserDefineSOLLDlg()
        {
            // The designer runs first, so the settings below override its values; for example, the
            // offset-length MaxLength goes from 9 to 13.
            InitializeComponent();
            // Shows the resistance and impedance units with the Omega sign in place of the
            // designer's "Ohms" text.
            load1ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            load2ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            load1ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
            load2ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";

            shortOffsetLengthPE.MaxLength =  13;
            openOffsetLengthPE.MaxLength = 13;


            // The S1P radio buttons and file buttons are enabled here, but whether they are
            // visible is decided later by the defineX methods.
            loadLoad1FileRadioButton.Enabled = true;
            loadLoad2FileRadioButton.Enabled = true;
            loadOpenFileRadioButton.Enabled = true;
            loadShortFileRadioButton.Enabled = true;
            load1LoadS1PButton.Enabled = true;
            load2LoadS1PButton.Enabled = true;
            openLoadS1PButton.Enabled = true;
            shortLoadS1PButton.Enabled = true;

            // Captured before any initializeThisForm call can move or rename the button for the
            // OAN line type.
            btnApplyLocation = applyButton.Location;
            btnApplyText = applyButton.Text;
        }

       
        /// <summary>
        /// Connector id of the kit being edited, Male2_4MM by default. For coax and ribbon cable it
        /// goes through HelperClass.GetAppropriateConnectorId; for other line types it is cast to
        /// SOLXMicrostripConnectorId. Set it before the form initializes.
        /// </summary>
        public CalKitConst.SOLXConnectorId ConnectorId
        {
            get { return connectorId; }
            set { connectorId = value; }
        }

        /// <summary>
        /// Sex of the connector; getModel only uses it for coax and ribbon cable, to choose between
        /// the kit's MaleModel and FemaleModel.
        /// </summary>
        public ConnectorSex Sex
        {
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        /// <summary>
        /// Open, Short, Load1 and Load2 read straight through to model and do not check for null,
        /// so they only work after getModel has run.
        /// </summary>
        public IOpenModel Open
        {
            get { return model.OpenModel; }
        }

        public IShortModel Short
        {
            get { return model.ShortModel; }
        }

        public ILoadModel Load1
        {
            get { return model.LoadModel1; }
        }

        public ILoadModel Load2
        {
            get { return model.LoadModel2; }
        }
        /// <summary>
        /// get Model
        /// </summary>
        private void getModel()
        {
            // Coax and ribbon cable use the coax kit table, split by sex. Every other line type,
            // OAN included, uses the microstrip table, which keeps a single model per kit.
            if (this.LineType == LineType.COAX || this.LineType == LineType.RIBBON_CABLE)
            {
                if (Sex == ConnectorSex.MALE)
                {
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
                }
            }
            else // Microstrip
            {
                model = MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].Model;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first; a subscribe call then reloads
            // every field from the current kit model, so the form always shows the values stored
            // in the middle tier.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                initializeThisForm();
            }
            else
            {
                // No need to un-subscribe from anything since Dialog_Item events are already un-susbribed
                // in the parent.
            }
        }

        /// <summary>
        /// Display the Sliding Load breakpoint frequency of the model in GHz; the group is hidden
        /// for the OAN line type.
        /// </summary>
        private void SetSlidingLoadBreakPointFreq()
        {
            // The breakpoint is shown in GHz while the model stores Hz; for example, a
            // SlidingLoadMinFreq of 2.5e9 is shown as 2.5. SendSlidingLoadToMT applies the reverse
            // scaling.
            if (LineType != LineType.OAN)
            {
                double phaseBreakFreqGHz = model.SlidingLoadMinFreq * 1.0e-9;
                this.slidingLoadFreqPE.Text = phaseBreakFreqGHz.ToString();
                breakPointFreqGrpBox.Visible = true;
            }
            else
                breakPointFreqGrpBox.Visible = false;
        }

        /// <summary>
        /// Display the right information on screen depending on the flags in Connector Class.
        /// </summary>
        protected void initializeThisForm()
        {

            // Adjusts the title to the active system setting. For example, with the I19 value the
            // designer title "User Defined Standard (SOLT/R)" becomes "User Defined Standard
            // (SOL)".
            if (SystemControl.ValleNor == ValleNor.N5245A_OPT_800_I19)
            {
                this.Text = this.Text.Replace("SOLT/R", "SOL");
            }
            else if (SystemControl.ValleNor == ValleNor.N5245A_OPT_800_I18)
            {
                this.Text = this.Text.Replace("SOLT/R", "SOLT");
            }
            
            // Clear temporary polynomial load holders
            PolyLoad1Dlg = null;
            // Discards polynomial dialogs from an earlier session so that a save without a new
            // edit leaves the model's higher-order load terms unchanged.
            PolyLoad2Dlg = null;
            // End cleanup

            getModel();
            // getModel must run before this line and before everything below, since each later
            // step reads the model.
            SetSlidingLoadBreakPointFreq();
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // explicit defineX calls after these lines are what make the field visibility and
            // UseS1PData flags match the model in every case.
            if (Load1.IsLoadS1P)
                loadLoad1FileRadioButton.Checked = true;
            else
                defineLoad1RadioButton.Checked = true;
            if (Load2.IsLoadS1P)
                loadLoad2FileRadioButton.Checked = true;
            else
                defineLoad2RadioButton.Checked = true;
            if (Short.IsLoadS1P)
                loadShortFileRadioButton.Checked = true;
            else
                defineShortRadioButton.Checked = true;
            if (Open.IsLoadS1P)
                loadOpenFileRadioButton.Checked = true;
            else
                defineOpenRadioButton.Checked = true;

            // Each call gets true for circuit-model mode, which shows the parameter fields and
            // clears UseS1PData, or false for file mode.
            defineLoad1(defineLoad1RadioButton.Checked);
            defineLoad2(defineLoad2RadioButton.Checked);
            defineShort(defineShortRadioButton.Checked);
            defineOpen(defineOpenRadioButton.Checked);

            
            // The fields show scaled model values that match the labels: capacitance in units of
            // e-15, length in mm, and inductance in units of e-12. For example, a Length of 0.005
            // m is shown as 5 and a Capacitance of 3e-14 as 30. updateLoad1Model divides by the
            // same factors.
            load1ResistancePE.Text = Load1.Resistance.ToString();
            load1ImpedancePE.Text = Load1.LineImped.ToString();
            double load1Capacitance0 = Load1.Capacitance;
            double load1LineLength0 = Load1.Length;
            double load1Inductance0 = Load1.Inductance0;
            load1CapacitancePE.Text = Convert.ToString(load1Capacitance0 * 1.0e15);
            load1LineLengthPE.Text = Convert.ToString(load1LineLength0 * 1000.0);
            load1Inductance0PE.Text = Convert.ToString(load1Inductance0 * 1.0e12);

            load2ResistancePE.Text = Load2.Resistance.ToString();
            load2ImpedancePE.Text = Load2.LineImped.ToString();
            double load2Capacitance0 = Load2.Capacitance;
            double load2LineLength0 = Load2.Length;
            double load2Inductance0 = Load2.Inductance0;
            load2CapacitancePE.Text = Convert.ToString(load2Capacitance0 * 1.0e15);
            load2LineLengthPE.Text = Convert.ToString(load2LineLength0 * 1000.0);
            load2Inductance0PE.Text = Convert.ToString(load2Inductance0 * 1.0e12);

            // Builds the polynomial holders from the current load models; the Edit Polynomial
            // Terms handlers depend on these being non-null.
            polyLoad1 = new PolyLoad(Load1);
            polyLoad2 = new PolyLoad(Load2);
           

            double shortInductance0 = Short.Inductance0;
            double shortInductance1 = Short.Inductance1;
            double shortInductance2 = Short.Inductance2;
            double shortInductance3 = Short.Inductance3;
            double shortOffsetLength = Short.Length;
            // The short's polynomial coefficients are scaled by 1e12, 1e24, 1e33 and 1e42,
            // matching the L0..L3 label exponents; for example, an Inductance1 of 2e-24 is shown
            // as 2.
            this.shortInductance0PE.Text = Convert.ToString(shortInductance0 * 1.0e12);
            this.shortInductance1PE.Text = Convert.ToString(shortInductance1 * 1.0e24);
            this.shortInductance2PE.Text = Convert.ToString(shortInductance2 * 1.0e33);
            this.shortInductance3PE.Text = Convert.ToString(shortInductance3 * 1.0e42);
            this.shortOffsetLengthPE.Text = Convert.ToString(shortOffsetLength * 1000.0);

            double openCapacitance0 = Open.Capacitance0;
            double openCapacitance1 = Open.Capacitance1;
            double openCapacitance2 = Open.Capacitance2;
            double openCapacitance3 = Open.Capacitance3;
            double openOffsetLength = Open.Length;
            // The open's coefficients are scaled by 1e15, 1e27, 1e36 and 1e45 to match the C0..C3
            // labels; updateOpenModel divides by the same factors.
            this.openCapacitance0PE.Text = Convert.ToString(openCapacitance0 * 1.0e15);
            this.openCapacitance1PE.Text = Convert.ToString(openCapacitance1 * 1.0e27);
            this.openCapacitance2PE.Text = Convert.ToString(openCapacitance2 * 1.0e36);
            this.openCapacitance3PE.Text = Convert.ToString(openCapacitance3 * 1.0e45);
            this.openOffsetLengthPE.Text = Convert.ToString(openOffsetLength * 1000.0);

            // Keeps the stored label for the change check in SaveToMemory. Only the last three
            // characters are removed, so "Kit A (M)" becomes "Kit A " with its trailing space.
            this.oldLabel = model.Label;

            // remove appended "(M)" or "(F)" to get original input
            if (model.Label.EndsWith("(M)") || model.Label.EndsWith("(F)"))
                oldLabel = model.Label.Remove(model.Label.Length - 3);

            // A reserved label is never shown. In its place the field gets the name held in
            // CalKitAccess.TempUserDefinedName, while oldLabel keeps the reserved value.
            if (this.IsSystemReservedLabel(this.oldLabel))
            {
                // overwrite with the calibration kit name saved in CalKitAccess.TempUserDefinedName
                connectorLabelPE.Text = MTCalibrator.CalKitAccess.TempUserDefinedName;
            }
            else
            {
                connectorLabelPE.Text = model.Label;
            }
            // Builds the id map that saveToDiskbutton_Click reads through SOLXConnId2ConnID; it
            // has to exist before that button can be used.
            InitDctSOLXID2ConnID();
            if (LineType == LineType.OAN)
            {
                // OAN kits come from the microstrip table. Save To Disk is hidden for them, and
                // the apply button takes its place and reads "OK".
                this.serialNumberPE.Text = MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
                this.saveToDiskbutton.Visible = false;
                this.applyButton.Location = saveToDiskbutton.Location;
                this.applyButton.Text = "OK";
            }
            else  //Coax
            {
                // Every other line type reads its serial number from the coax table and gets back
                // the apply button position and caption captured in the constructor.
                this.serialNumberPE.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
                this.saveToDiskbutton.Visible = true;
                this.applyButton.Location = btnApplyLocation;
                this.applyButton.Text = btnApplyText;
            }
            // Setting serialNumberPE.Text above raises serialNumberPE_TextChanged, which writes to
            // the kit. This snapshot is what FormClosing writes back if the dialog is cancelled.
            tempSerialNum = serialNumberPE.Text;
			txtLoad1SerialNumber.Text = Load1.SerialNumber;
            txtLoad2SerialNumber.Text = Load2.SerialNumber;
            txtShortSerialNumber.Text = Short.SerialNumber;
            txtOpenSerialNumber.Text = Open.SerialNumber;
            // Clears error marks left by SerialNumber_Validating from an earlier showing of the
            // dialog.
            errProvider.Clear();
        }

        /// <summary>
        /// The apply button has no DialogResult of its own. On a failed save, setting None keeps
        /// the dialog open so the user can correct the input; a successful save closes it from
        /// updateThisForm.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (!SaveToMemory())
                DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Validates the modifications made to the calibration kits 
        /// 
        /// Calibration Kit Label must not be reserved, blank or duplicated
        /// and all serial numbers must be valid. If everything is valid and okay,
        /// update the Connector
        /// </summary>
        protected override bool SaveToMemory()
        {
            // The checks run in order, and the first failure returns false: a reserved label with
            // a message box, then serial numbers, then the label itself, but only when it differs
            // from the loaded one.
            bool result = false;

            tempLabel = RemoveSexAppend(connectorLabelPE.Text);
            //FOLLOWING CHECKS WHETHER USER ENTERED LABEL IS RESERVED OR NOT
            if (IsSystemReservedLabel(tempLabel))
            {
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return result;
            }
            else if (! VerifyAllSerialNum(true))
            {
                return result;
            }
            else
            {
                // An unchanged label skips the duplicate and blank checks, so the kit keeps its
                // own label without being reported as a duplicate of itself.
                if (oldLabel != tempLabel)
                    if (!validateLabel())
                        return result;

                //Following Calls Update the Connector object, and also MT object
                updateThisForm();
                PolyLoad1Dlg = null;
                PolyLoad2Dlg = null;
                PolyLoad1 = null;
                PolyLoad2 = null;
                result = true;
            }
            return result;
        }


        /// <summary>
        /// function checks validity of Label
        ///</summary>
        private bool validateLabel()
        {
            // The duplicate check uses the stripped label, while the blank check uses the raw
            // field text. On success, the label and InUse flag are written to the kit table chosen
            // by line type, and a ValueChangedEventArg carrying the new label is raised.
            bool retVal = true;
            if (!IsLabelDuplicated(tempLabel) && (!IsLabelBlank(connectorLabelPE.Text)))
            {
                if (this.LineType == LineType.COAX || this.LineType == LineType.RIBBON_CABLE)
                {
                    MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].InUse = true;
                }
                else
                {
                    MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].InUse = true;
                }
                ValueChangedEventArg temp = new ValueChangedEventArg(tempLabel);
                this.OnValueChanged(temp);
            }
            else
                retVal = false;
            return retVal;
        }

        /// <summary>
        /// Sends Only the Sliding Load Value to the Middle-Tier Object
        /// Used if the SOLX Kit selected in Unknown (User-Defined)
        /// </summary>
        private void SendSlidingLoadToMT()
        {
            // Converts GHz to Hz; for example, an entry of 2 becomes 2e9. If the conversion or
            // assignment throws, the exception is logged, SlidingLoadMinFreq keeps its old value
            // and the save goes on.
            try
            {
                model.SlidingLoadMinFreq = Convert.ToDouble(slidingLoadFreqPE.Value) * 1.0e9;   // Convert to Hz
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SendSlidingLoadToMT of UserDefineSOLLDlg.cs.", ex);
            }
        }
        /// <summary>
        /// Sends all the Data of Load, Short and Open to the MiddleTier
        /// Also Handles the corner case wherein some parameters are visible 
        /// or not visible due to Radio Buttons options for S1P use
        /// </summary>
        private void updateThisForm()
        {
            // The sliding-load frequency is only written when its group box was visible, matching
            // the OAN check in SetSlidingLoadBreakPointFreq.
            if (LineType != LineType.OAN)
            {
                SendSlidingLoadToMT();
            }

            // If radio button for load from file selected, set the UseS1PData flag, else
            // enter the parameters into the model
            if (loadLoad1FileRadioButton.Checked)
                Load1.IsLoadS1P = true;
            else
            {
                Load1.IsLoadS1P = false;
                updateLoad1Model();
            }
            if (loadLoad2FileRadioButton.Checked)
                Load2.IsLoadS1P = true;
            else
            {
                Load2.IsLoadS1P = false;
                updateLoad2Model();
            }

            if (loadShortFileRadioButton.Checked)
                Short.IsLoadS1P = true;
            else
            {
                Short.IsLoadS1P = false;
                updateShortModel();
            }

            if (loadOpenFileRadioButton.Checked)
                Open.IsLoadS1P = true;
            else
            {
                Open.IsLoadS1P = false;
                updateOpenModel();
            }

            // Setting OK and then calling Close ends the modal dialog with success; the rest of
            // SaveToMemory still runs after this returns.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Send Broadband Value to the MiddleTier
        /// </summary>
        private void updateLoad1Model()
        {
            // Divides out the display scaling used by initializeThisForm; for example, a
            // capacitance entry of 30 is stored as 3e-14 F and a length of 5 as 0.005 m.
            Load1.Resistance = load1ResistancePE.Value;
            Load1.LineImped = load1ImpedancePE.Value;
            Load1.Capacitance = load1CapacitancePE.Value / 1E15;
            Load1.Length = load1LineLengthPE.Value / 1000.0;
            Load1.Inductance0 = load1Inductance0PE.Value / 1E12;
            Load1.SerialNumber = txtLoad1SerialNumber.Text;
            // Higher-order terms are only written when the polynomial dialog was opened since the
            // last initialize or save. Otherwise the model keeps its existing Capacitance1..3,
            // Inductance1..3 and Length1..3.
            if (this.PolyLoad1Dlg != null)
            {
                Load1.Capacitance1 = this.PolyLoad1Dlg.Capacitance1 / 1E27;
                Load1.Capacitance2 = this.PolyLoad1Dlg.Capacitance2 / 1E36;
                Load1.Capacitance3 = this.PolyLoad1Dlg.Capacitance3 / 1E45;
                Load1.Inductance1 = this.PolyLoad1Dlg.Inductance1 / 1E24;
                Load1.Inductance2 = this.PolyLoad1Dlg.Inductance2 / 1E33;
                Load1.Inductance3 = this.PolyLoad1Dlg.Inductance3 / 1E42;
                // Length terms use 1e12, 1e21 and 1e30, while the inductance terms use 1e24, 1e33
                // and 1e42 and the capacitance terms 1e27, 1e36 and 1e45.
                Load1.Length1 =  this.PolyLoad1Dlg.Length1 / 1e12;
                Load1.Length2 = this.PolyLoad1Dlg.Length2 / 1e21;
                Load1.Length3 = this.PolyLoad1Dlg.Length3 / 1E30;
            }
        }

        /// <summary>
        /// Send Broadband Value to the MiddleTier
        /// </summary>
        private void updateLoad2Model()
        {
            // Same scaling and polynomial rule as updateLoad1Model, applied to the second load's
            // fields and dialog.
            Load2.Resistance = load2ResistancePE.Value;
            Load2.LineImped = load2ImpedancePE.Value;
            Load2.Capacitance = load2CapacitancePE.Value / 1E15;
            Load2.Length = load2LineLengthPE.Value / 1000.0;
            Load2.Inductance0 = load2Inductance0PE.Value / 1E12;
            Load2.SerialNumber = txtLoad2SerialNumber.Text;
            if (this.PolyLoad2Dlg != null)
            {
                Load2.Capacitance1 = this.PolyLoad2Dlg.Capacitance1 / 1E27;
                Load2.Capacitance2 = this.PolyLoad2Dlg.Capacitance2 / 1E36;
                Load2.Capacitance3 = this.PolyLoad2Dlg.Capacitance3 / 1E45;
                Load2.Inductance1 = this.PolyLoad2Dlg.Inductance1 / 1E24;
                Load2.Inductance2 = this.PolyLoad2Dlg.Inductance2 / 1E33;
                Load2.Inductance3 = this.PolyLoad2Dlg.Inductance3 / 1E42;
                Load2.Length1 = this.PolyLoad2Dlg.Length1 / 1E12;
                Load2.Length2 = this.PolyLoad2Dlg.Length2 / 1E21;
                Load2.Length3 = this.PolyLoad2Dlg.Length3 / 1E30;
            }
        }
        /// <summary>
        /// Send Short Value to the MiddleTier
        /// </summary>
        private void updateShortModel()
        {
            // Reverses the 1e12, 1e24, 1e33 and 1e42 scaling from initializeThisForm, and mm back
            // to metres for the offset length.
            Short.Inductance0 = this.shortInductance0PE.Value / 1E12;
            Short.Inductance1 = this.shortInductance1PE.Value / 1E24;
            Short.Inductance2 = this.shortInductance2PE.Value / 1E33;
            Short.Inductance3 = this.shortInductance3PE.Value / 1E42;
            Short.Length = this.shortOffsetLengthPE.Value / 1000.0;
            Short.SerialNumber = txtShortSerialNumber.Text;
        }
        /// <summary>
        /// Send Open Value to the MiddleTier
        /// </summary>
        private void updateOpenModel()
        {

             // Reverses the 1e15, 1e27, 1e36 and 1e45 scaling from initializeThisForm; an offset
             // length of 2 becomes 0.002 m.
             Open.Capacitance0 = this.openCapacitance0PE.Value / 1E15;
            Open.Capacitance1 = this.openCapacitance1PE.Value / 1E27;
            Open.Capacitance2 = this.openCapacitance2PE.Value / 1E36;
            Open.Capacitance3 = this.openCapacitance3PE.Value / 1E45;

            Open.Length = this.openOffsetLengthPE.Value / 1000.0;
        	Open.SerialNumber = txtOpenSerialNumber.Text;

        }
        /// <summary>
        /// Radio button event handler. Method to hide/show method field choices when selection is made
        /// using radio buttons
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons of a pair route to the same define method and pass the define button's
            // state, so the result does not depend on which one raised the event. A single switch
            // raises the event twice, once for each button, and both calls end in the same state.
            switch (((RadioButton)sender).Name)
            {
                case "defineLoad1RadioButton":
                case "loadLoad1FileRadioButton":
                    defineLoad1(defineLoad1RadioButton.Checked);
                    break;
                case "defineLoad2RadioButton":
                case "loadLoad2FileRadioButton":
                    defineLoad2(defineLoad2RadioButton.Checked);
                    break;
                case "defineShortRadioButton":
                case "loadShortFileRadioButton":
                    defineShort(defineShortRadioButton.Checked);
                    break;
                case "defineOpenRadioButton":
                case "loadOpenFileRadioButton":
                    defineOpen(defineOpenRadioButton.Checked);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handler to hide/show radio button items on screen
        /// 
        /// Set the S1P file data to be used if user selects to 
        /// load S1P file data
        /// </summary>
        /// <param name="visible"></param>
        private void defineLoad1(bool visible)
        {
            //Hide the LoadS1PButton JUST IN CASE it was visible because of selection of another item.
            load1LoadS1PButton.Visible = !visible;

            // visible is true in circuit-model mode: the parameter fields, ps-to-mm icon,
            // polynomial button and serial number box are shown, and the S1P button is hidden.
            this.load1CapacitanceLabel.Visible = visible;
            this.load1CapacitancePE.Visible = visible;
            this.load1Inductance0PE.Visible = visible;
            this.load1ImpedancePE.Visible = visible;
            this.load1Inductance0Label.Visible = visible;
            this.load1LineLengthPE.Visible = visible;
            this.load1ImpedanceLabel.Visible = visible;
            this.load1LineLengthLabel.Visible = visible;
            this.load1ResistanceLabel.Visible = visible;
            this.load1ResistancePE.Visible = visible;
            this.psToMMPictureBox.Visible = visible;
            this.editPolyTermsLoad1.Visible = visible;
            this.lbLoad1SerialNumber.Visible = visible;
            this.txtLoad1SerialNumber.Visible = visible;
            // UseS1PData is false in circuit mode. In file mode it is true only if the load
            // already has an S1P file name, so choosing the file option with no file leaves it
            // false.
            Load1.UseS1PData = visible ? false : Load1.S1PFileName != String.Empty;
        }

        /// <summary>
        /// Same show/hide and UseS1PData rule as defineLoad1, applied to the second load's controls
        /// and model.
        /// </summary>
        private void defineLoad2(bool visible)
        {
            //Hide the LoadS1PButton JUST IN CASE it was visible because of selection of another item.
            load2LoadS1PButton.Visible = !visible;
            
          this.load2CapacitanceLabel.Visible = visible;
            this.load2CapacitancePE.Visible = visible;
            this.load2Inductance0PE.Visible = visible;
            this.load2ImpedancePE.Visible = visible;
            this.load2Inductance0Label.Visible = visible;
            this.load2LineLengthPE.Visible = visible;
            this.load2ImpedanceLabel.Visible = visible;
            this.load2LineLengthLabel.Visible = visible;
            this.load2ResistanceLabel.Visible = visible;
            this.load2ResistancePE.Visible = visible;
            this.psToMMPictureBox2.Visible = visible;
            this.editPolyTermsLoad2.Visible = visible;
            this.lbLoad2SerialNumber.Visible = visible;
            this.txtLoad2SerialNumber.Visible = visible;
            Load2.UseS1PData = visible ? false : Load2.S1PFileName != String.Empty;
        }

        /// <summary>
        /// Same rule for the short; it has no polynomial button, since all four inductance terms
        /// are edited here directly.
        /// </summary>
        private void defineShort(bool visible)
        {
            //Hide the LoadS1PButton JUST IN CASE it was visible because of selection of another item.
            shortLoadS1PButton.Visible = !visible;

            
           this.shortInductance0Label.Visible = visible;
            this.shortInductance0PE.Visible = visible;
            this.shortInductance1Label.Visible = visible;
            this.shortInductance1PE.Visible = visible;
            this.shortInductance2Label.Visible = visible;
            this.shortInductance2PE.Visible = visible;
            this.shortInductance3Label.Visible = visible;
            this.shortInductance3PE.Visible = visible;
            this.shortOffsetLengthLabel.Visible = visible;
            this.shortOffsetLengthPE.Visible = visible;
            this.psToMMPictureBox3.Visible = visible;
            this.lbShortSerialNumber.Visible = visible;
            this.txtShortSerialNumber.Visible = visible;
            Short.UseS1PData = visible ? false : Short.S1PFileName != String.Empty;
        }

        /// <summary>
        /// Same rule for the open, with its four capacitance terms and offset length.
        /// </summary>
        private void defineOpen(bool visible)
        {
            //Hide the LoadS1PButton JUST IN CASE it was visible because of selection of another item.
            openLoadS1PButton.Visible = !visible;
            
           this.openCapacitance0Label.Visible = visible;
            this.openCapacitance0PE.Visible = visible;
            this.openCapacitance1Label.Visible = visible;
            this.openCapacitance1PE.Visible = visible;
            this.openCapacitance2Label.Visible = visible;
            this.openCapacitance2PE.Visible = visible;
            this.openCapacitance3Label.Visible = visible;
            this.openCapacitance3PE.Visible = visible;
            this.openOffsetLengthLabel.Visible = visible;
            this.openOffsetLengthPE.Visible = visible;
            this.psToMMPictureBox4.Visible = visible;
            this.lbOpenSerialNumber.Visible = visible;
            this.txtOpenSerialNumber.Visible = visible;
            Open.UseS1PData = visible ? false : Open.S1PFileName != String.Empty;
        }

        /// <summary>
        /// Allows User to enter length value in PS
        /// and then converting it to equivalent value in mm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void psToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            // Opens the ps-to-mm converter through the base dialog mechanism, then reads
            // LengthInMM from the entry registered under subDialogName once changeDialog_Click
            // returns.
            this.subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            string newLength = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            

            // The clicked icon's name picks the length field that gets the result. An icon not
            // listed here changes nothing, so a new icon needs its own case.
            switch (((PictureBox)sender).Name)
            {
                case "psToMMPictureBox":
                    this.load1LineLengthPE.Text = newLength;
                    break;
                case "psToMMPictureBox2":
                    this.load2LineLengthPE.Text = newLength;
                    break;
                case "psToMMPictureBox3":
                    this.shortOffsetLengthPE.Text = newLength;
                    break;
                case "psToMMPictureBox4":
                    this.openOffsetLengthPE.Text = newLength;
                    break;
            }
        }

        /// <summary>
        /// Adds nothing beyond the base handler, which every numeric field's Leave event is wired
        /// to in the designer.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender,e);
            
        }

        private void editPolyTermsLoad1_Click(object sender, EventArgs e)
        {
            DialogResult tmp = DialogResult.None;
            // A new dialog is created on each click and seeded with the current l0, C0 and L0
            // field values in displayed units. It is kept in PolyLoad1Dlg so that updateLoad1Model
            // can read the higher-order terms at save time.
            PolyLoad1Dlg = new PolynomialLoadTerms(PolyLoad1, this.load1LineLengthPE.Value, this.load1CapacitancePE.Value, this.load1Inductance0PE.Value);
            tmp = this.PolyLoad1Dlg.ShowDialog();
            // Copies the dialog's coefficient-0 values back into the fields, then updates the
            // polynomial holder built in initializeThisForm from the dialog.
            load1LineLengthPE.Text = Convert.ToString(PolyLoad1Dlg.Length0);
            load1CapacitancePE.Text = Convert.ToString(PolyLoad1Dlg.Capacitance0);
            load1Inductance0PE.Text = Convert.ToString(PolyLoad1Dlg.Inductance0);
            PolyLoad1.updateFromPolyDlg(PolyLoad1Dlg);
        }

        private void editPolyTermsLoad2_Click(object sender, EventArgs e)
        {
            DialogResult tmp = DialogResult.None;
            // Same flow as the load 1 handler, using the second load's fields, holder and dialog
            // slot.
            PolyLoad2Dlg = new PolynomialLoadTerms(PolyLoad2, this.load2LineLengthPE.Value, this.load2CapacitancePE.Value, this.load2Inductance0PE.Value);
            tmp = this.PolyLoad2Dlg.ShowDialog();
            load2LineLengthPE.Text = Convert.ToString(PolyLoad2Dlg.Length0);
            load2CapacitancePE.Text = Convert.ToString(PolyLoad2Dlg.Capacitance0);
            load2Inductance0PE.Text = Convert.ToString(PolyLoad2Dlg.Inductance0);
            PolyLoad2.updateFromPolyDlg(PolyLoad2Dlg);
        }
        /// <summary>
        /// Kit serial number as it stood at the end of initializeThisForm; FormClosing writes it
        /// back on cancel.
        /// </summary>
        string tempSerialNum = string.Empty;
        /// <summary>
        /// Built once by InitDctSOLXID2ConnID and read by SOLXConnId2ConnID.
        /// </summary>
        private Dictionary<CalKitConst.SOLXConnectorId, CalKitConst.ConnetorId> dctSOLXID2ConnID = null;

        private void UserDefineSOLLDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a cancelled close rolls back. serialNumberPE_TextChanged writes to the kit
            // table on every edit, so without this a cancelled dialog would keep the typed serial
            // number. Line types other than OAN, coax and ribbon cable are left alone.
            if (DialogResult == DialogResult.Cancel)
            {
                // Critical - need this since serialNumberPE_TextChanged can get in and modify the backend SN!
                if (LineType == LineType.OAN)
                    MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].SerialNumber = tempSerialNum;
                else if (LineType == LineType.COAX || LineType == LineType.RIBBON_CABLE)
                    MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = tempSerialNum;
            }
        }

        private void serialNumberPE_TextChanged(object sender, EventArgs e)
        {
            // Writes the kit serial number to the table chosen by line type as each edit is made,
            // not at save time.
            if (LineType == LineType.OAN)
                MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].SerialNumber = serialNumberPE.Text;
            else if (LineType == LineType.COAX || LineType == LineType.RIBBON_CABLE)
                MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = serialNumberPE.Text;
        }

        /// <summary>
        /// Initializes a dictionary that maps SOLXConnectorId enum values to the new equivalent ConnectorId enum values
        /// </summary>
        private void InitDctSOLXID2ConnID()
        {
            // Dictionary.Add throws on a duplicate key, so the null check stops a second
            // initializeThisForm call from filling the map again.
            if (dctSOLXID2ConnID == null)
            {
                dctSOLXID2ConnID = new Dictionary<CalKitConst.SOLXConnectorId, CalKitConst.ConnetorId>();
                      
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.MaleSMA, CalKitConst.ConnetorId.Male_SMA);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.FemaleSMA, CalKitConst.ConnetorId.Female_SMA);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Male3_5MM, CalKitConst.ConnetorId.Male_3_5mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Female3_5MM, CalKitConst.ConnetorId.Female_3_5mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Male2_4MM, CalKitConst.ConnetorId.Male_2_4mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Female2_4MM, CalKitConst.ConnetorId.Female_2_4mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Male7MM, CalKitConst.ConnetorId.Male_7mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Female7MM, CalKitConst.ConnetorId.Female_7mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Male14MM, CalKitConst.ConnetorId.Male_14mm);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Female14MM, CalKitConst.ConnetorId.Female_14mm);

                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom0, CalKitConst.ConnetorId.USER_DEFINED_OPEN);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom1, CalKitConst.ConnetorId.USER_DEFINED_1);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom2, CalKitConst.ConnetorId.USER_DEFINED_2);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom3, CalKitConst.ConnetorId.USER_DEFINED_3);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom4, CalKitConst.ConnetorId.USER_DEFINED_4);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom5, CalKitConst.ConnetorId.USER_DEFINED_5);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom6, CalKitConst.ConnetorId.USER_DEFINED_6);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom7, CalKitConst.ConnetorId.USER_DEFINED_7);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.Custom8, CalKitConst.ConnetorId.USER_DEFINED_8);
                // The user-defined kits go by the ids the kit file writer reads them from: Lightning
                // for the first, then CK2 to CK8.
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined1, CalKitConst.ConnetorId.Lightning);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined2, CalKitConst.ConnetorId.CK2);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined3, CalKitConst.ConnetorId.CK3);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined4, CalKitConst.ConnetorId.CK4);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined5, CalKitConst.ConnetorId.CK5);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined6, CalKitConst.ConnetorId.CK6);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined7, CalKitConst.ConnetorId.CK7);
                dctSOLXID2ConnID.Add(CalKitConst.SOLXConnectorId.CoaxUserDefined8, CalKitConst.ConnetorId.CK8);
            }
        }
        /// <summary>
        /// Looks up the file-format connector id for a SOLX id; any id with no entry in the map
        /// comes back as EMPTY. The map must already exist, which initializeThisForm makes sure of.
        /// </summary>
        private CalKitConst.ConnetorId SOLXConnId2ConnID(CalKitConst.SOLXConnectorId solxConnectorId)
        {
            CalKitConst.ConnetorId connectorId = CalKitConst.ConnetorId.EMPTY ;
            if (dctSOLXID2ConnID.ContainsKey(solxConnectorId))
                connectorId = dctSOLXID2ConnID[solxConnectorId];

            return connectorId;
        }

        private CalKitConst.ConnetorId EncodeSOLXId(int Index)
        {
            CalKitConst.ConnetorId option = new CalKitConst.ConnetorId();
            switch (Index)
            {
                case 0:
                case 1:
                    option = CalKitConst.ConnetorId.Male_3_5mm;
                    break;
                case 2:
                case 3:
                    option = CalKitConst.ConnetorId.Female_SMA;
                    break;
                case 4:
                case 5:
                    option = CalKitConst.ConnetorId.Male_2_4mm;
                    break;
                case 6:
                case 7:
                    option = CalKitConst.ConnetorId.Female_3_5mm;
                    break;
                case 8:
                case 9:
                    option = CalKitConst.ConnetorId.USER_DEFINED_1;
                    break;
                case 10:
                case 11:
                    option = CalKitConst.ConnetorId.USER_DEFINED_2;
                    break;
                case 12:
                case 13:
                    option = CalKitConst.ConnetorId.USER_DEFINED_3;
                    break;
                case 14:
                case 15:
                    option = CalKitConst.ConnetorId.USER_DEFINED_4;
                    break;
                case 16:
                case 17:
                    option = CalKitConst.ConnetorId.USER_DEFINED_5;
                    break;
                case 18:
                case 19:
                    option = CalKitConst.ConnetorId.USER_DEFINED_6;
                    break;
                case 20:
                case 21:
                    option = CalKitConst.ConnetorId.USER_DEFINED_7;
                    break;
                case 22:
                case 23:
                    option = CalKitConst.ConnetorId.USER_DEFINED_8;
                    break;
                default:
                    option = CalKitConst.ConnetorId.EMPTY;
                    break;
            }
            return option;
        }

        private void saveToDiskbutton_Click(object sender, EventArgs e)
        {
            // Serial numbers are checked with a message box first. The label is then stripped of
            // its sex suffix and passed to the base SaveToDisk with the kit serial number and
            // mapped id; SaveToMemory is not run on this path.
            if (!VerifyAllSerialNum(true))
                return;

            tempLabel = RemoveSexAppend(connectorLabelPE.Text);
            SaveToDisk(tempLabel, serialNumberPE.Text, SOLXConnId2ConnID(ConnectorId));
        }

        bool VerifyAllSerialNum(bool bErrDlg)
        {
            bool retVal = true;
            // The kit serial number is always checked, even when empty, while the four component
            // serial numbers are only checked when they contain text. The first one to fail gets
            // focus with its text selected, and checking stops there.
            TextBox[] txtboxSerialNums = new TextBox[] {serialNumberPE, txtLoad1SerialNumber, txtLoad2SerialNumber, txtShortSerialNumber, txtOpenSerialNumber};
            foreach (TextBox txtbox in txtboxSerialNums)
            {
                if (String.IsNullOrEmpty(txtbox.Text) && txtbox != serialNumberPE)
                    continue;

                if (! VerifySerialNum(txtbox.Text))
                {
                    retVal = false;
                    // bErrDlg only controls the message box; focus and selection move to the
                    // failing box either way.
                    if (bErrDlg)
                        MessageBox.Show(this, MessageInvalidSN, CaptionInvalidSN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtbox.Focus();
                    txtbox.SelectAll();
                    break;
                }
            }
            return retVal;
    }

        private void SerialNumber_Validating(object sender, CancelEventArgs e)
        {
                // Uses the same rule as VerifyAllSerialNum: only an empty kit serial number is
                // checked; empty component serial numbers are accepted. A failure only sets an
                // error mark and does not cancel.
                if (sender is TextBox)
                {
                    TextBox txtbox = (TextBox)sender;
                    if (String.IsNullOrEmpty(txtbox.Text) && txtbox != serialNumberPE)
                        // clear out the error and allow proceeding to next control
                        this.errProvider.SetError(txtbox, "");
                    else if (VerifySerialNum(txtbox.Text))
                        // clear out the error and allow proceeding to next control
                        this.errProvider.SetError(txtbox, "");
                    else
                    {
                        this.errProvider.SetError(txtbox, MessageInvalidSN);
                        // we don't need to abort the event (would otherwise e.Cancel = true) since Apply button will do that in a global way
                    }
                }
        }

        private void load2LoadS1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        private void load1LoadS1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        private void shortLoadS1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        private void openLoadS1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        //This function is intended to be called only AFTER Dialog.ShowDialog event
        public string GetLabel()
        {
            // Returns the raw field text, which may still carry an "(M)" or "(F)" suffix or the
            // TempUserDefinedName put in place of a reserved label.
            return connectorLabelPE.Text;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-made non-control objects, such as the error provider;
            // the base class then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineSOLLDlg));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.lbShortSerialNumber = new System.Windows.Forms.Label();
            this.txtShortSerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox3 = new System.Windows.Forms.PictureBox();
            this.shortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadShortFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineShortRadioButton = new System.Windows.Forms.RadioButton();
            this.shortLoadS1PButton = new System.Windows.Forms.Button();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.shortInductance3Label = new System.Windows.Forms.Label();
            this.shortInductance2Label = new System.Windows.Forms.Label();
            this.shortInductance1Label = new System.Windows.Forms.Label();
            this.shortInductance0Label = new System.Windows.Forms.Label();
            this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.polynomialNote = new System.Windows.Forms.Label();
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
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.note3 = new System.Windows.Forms.Label();
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.lbOpenSerialNumber = new System.Windows.Forms.Label();
            this.txtOpenSerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox4 = new System.Windows.Forms.PictureBox();
            this.openOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOpenFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.openLoadS1PButton = new System.Windows.Forms.Button();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openCapacitance3Label = new System.Windows.Forms.Label();
            this.openCapacitance2Label = new System.Windows.Forms.Label();
            this.openCapacitance1Label = new System.Windows.Forms.Label();
            this.openCapacitance0Label = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.TextBox();
            this.saveToDiskbutton = new System.Windows.Forms.Button();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.shortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).BeginInit();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.breakPointFreqGrpBox.SuspendLayout();
            this.BBLoad2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            this.BBLoad1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.openGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.saveToDiskbutton);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.shortGroupBox);
            this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Size = new System.Drawing.Size(694, 597);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(694, 597);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(694, 622);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.lbShortSerialNumber);
            this.shortGroupBox.Controls.Add(this.txtShortSerialNumber);
            this.shortGroupBox.Controls.Add(this.psToMMPictureBox3);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.shortGroupBox.Controls.Add(this.shortInductance3PE);
            this.shortGroupBox.Controls.Add(this.shortInductance2PE);
            this.shortGroupBox.Controls.Add(this.shortInductance1PE);
            this.shortGroupBox.Controls.Add(this.shortInductance0PE);
            this.shortGroupBox.Controls.Add(this.loadShortFileRadioButton);
            this.shortGroupBox.Controls.Add(this.defineShortRadioButton);
            this.shortGroupBox.Controls.Add(this.shortLoadS1PButton);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.shortGroupBox.Controls.Add(this.shortInductance3Label);
            this.shortGroupBox.Controls.Add(this.shortInductance2Label);
            this.shortGroupBox.Controls.Add(this.shortInductance1Label);
            this.shortGroupBox.Controls.Add(this.shortInductance0Label);
            this.shortGroupBox.Location = new System.Drawing.Point(10, 328);
            this.shortGroupBox.Name = "shortGroupBox";
            this.shortGroupBox.Size = new System.Drawing.Size(661, 92);
            this.shortGroupBox.TabIndex = 3;
            this.shortGroupBox.TabStop = false;
            this.shortGroupBox.Text = "Short";
            // 
            // lbShortSerialNumber
            // 
            this.lbShortSerialNumber.AutoSize = true;
            this.lbShortSerialNumber.Location = new System.Drawing.Point(36, 42);
            this.lbShortSerialNumber.Name = "lbShortSerialNumber";
            this.lbShortSerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbShortSerialNumber.TabIndex = 45;
            this.lbShortSerialNumber.Text = "SN:";
            // 
            // txtShortSerialNumber
            // 
            this.txtShortSerialNumber.Location = new System.Drawing.Point(62, 39);
            this.txtShortSerialNumber.MaxLength = 10;
            this.txtShortSerialNumber.Name = "txtShortSerialNumber";
            this.txtShortSerialNumber.Size = new System.Drawing.Size(69, 20);
            this.txtShortSerialNumber.TabIndex = 1;
            this.txtShortSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShortSerialNumber.TextChanged += new System.EventHandler(this.serialNumberPE_TextChanged);
            this.txtShortSerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // psToMMPictureBox3
            // 
            this.psToMMPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox3.Image")));
            this.psToMMPictureBox3.Location = new System.Drawing.Point(603, 15);
            this.psToMMPictureBox3.Name = "psToMMPictureBox3";
            this.psToMMPictureBox3.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox3.TabIndex = 37;
            this.psToMMPictureBox3.TabStop = false;
            this.psToMMPictureBox3.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(517, 35);
            this.shortOffsetLengthPE.Maximum = 10000000000D;
            this.shortOffsetLengthPE.MaxLength = 9;
            this.shortOffsetLengthPE.Minimum = -10000000000D;
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.shortOffsetLengthPE.TabIndex = 6;
            this.shortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            this.shortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance3PE
            // 
            this.shortInductance3PE.AllowSpace = false;
            this.shortInductance3PE.Location = new System.Drawing.Point(414, 35);
            this.shortInductance3PE.Maximum = 10000000000D;
            this.shortInductance3PE.MaxLength = 9;
            this.shortInductance3PE.Minimum = -10000000000D;
            this.shortInductance3PE.Name = "shortInductance3PE";
            this.shortInductance3PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance3PE.TabIndex = 5;
            this.shortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance3PE.ZeroNotAllowed = false;
            this.shortInductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance2PE
            // 
            this.shortInductance2PE.AllowSpace = false;
            this.shortInductance2PE.Location = new System.Drawing.Point(338, 35);
            this.shortInductance2PE.Maximum = 10000000000D;
            this.shortInductance2PE.MaxLength = 9;
            this.shortInductance2PE.Minimum = -10000000000D;
            this.shortInductance2PE.Name = "shortInductance2PE";
            this.shortInductance2PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance2PE.TabIndex = 4;
            this.shortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance2PE.ZeroNotAllowed = false;
            this.shortInductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance1PE
            // 
            this.shortInductance1PE.AllowSpace = false;
            this.shortInductance1PE.Location = new System.Drawing.Point(261, 35);
            this.shortInductance1PE.Maximum = 10000000000D;
            this.shortInductance1PE.MaxLength = 9;
            this.shortInductance1PE.Minimum = -10000000000D;
            this.shortInductance1PE.Name = "shortInductance1PE";
            this.shortInductance1PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance1PE.TabIndex = 3;
            this.shortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance1PE.ZeroNotAllowed = false;
            this.shortInductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortInductance0PE
            // 
            this.shortInductance0PE.AllowSpace = false;
            this.shortInductance0PE.Location = new System.Drawing.Point(182, 35);
            this.shortInductance0PE.Maximum = 10000000000D;
            this.shortInductance0PE.MaxLength = 9;
            this.shortInductance0PE.Minimum = -10000000000D;
            this.shortInductance0PE.Name = "shortInductance0PE";
            this.shortInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance0PE.TabIndex = 2;
            this.shortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance0PE.ZeroNotAllowed = false;
            this.shortInductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadShortFileRadioButton
            // 
            this.loadShortFileRadioButton.AutoSize = true;
            this.loadShortFileRadioButton.Location = new System.Drawing.Point(20, 65);
            this.loadShortFileRadioButton.Name = "loadShortFileRadioButton";
            this.loadShortFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadShortFileRadioButton.TabIndex = 7;
            this.loadShortFileRadioButton.Text = "Load S1P from file";
            this.loadShortFileRadioButton.UseVisualStyleBackColor = true;
            this.loadShortFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineShortRadioButton
            // 
            this.defineShortRadioButton.AutoSize = true;
            this.defineShortRadioButton.Checked = true;
            this.defineShortRadioButton.Location = new System.Drawing.Point(20, 19);
            this.defineShortRadioButton.Name = "defineShortRadioButton";
            this.defineShortRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineShortRadioButton.TabIndex = 0;
            this.defineShortRadioButton.TabStop = true;
            this.defineShortRadioButton.Text = "Define circuit model";
            this.defineShortRadioButton.UseVisualStyleBackColor = true;
            this.defineShortRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // shortLoadS1PButton
            // 
            this.shortLoadS1PButton.Location = new System.Drawing.Point(182, 61);
            this.shortLoadS1PButton.Name = "shortLoadS1PButton";
            this.shortLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.shortLoadS1PButton.TabIndex = 8;
            this.shortLoadS1PButton.Text = "Load S1P file";
            this.shortLoadS1PButton.UseVisualStyleBackColor = true;
            this.shortLoadS1PButton.Visible = false;
            this.shortLoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(514, 19);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.shortOffsetLengthLabel.TabIndex = 0;
            this.shortOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // shortInductance3Label
            // 
            this.shortInductance3Label.AutoSize = true;
            this.shortInductance3Label.Location = new System.Drawing.Point(411, 19);
            this.shortInductance3Label.Name = "shortInductance3Label";
            this.shortInductance3Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance3Label.TabIndex = 0;
            this.shortInductance3Label.Text = "L3 (e-42)";
            // 
            // shortInductance2Label
            // 
            this.shortInductance2Label.AutoSize = true;
            this.shortInductance2Label.Location = new System.Drawing.Point(335, 19);
            this.shortInductance2Label.Name = "shortInductance2Label";
            this.shortInductance2Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance2Label.TabIndex = 0;
            this.shortInductance2Label.Text = "L2 (e-33)";
            // 
            // shortInductance1Label
            // 
            this.shortInductance1Label.AutoSize = true;
            this.shortInductance1Label.Location = new System.Drawing.Point(258, 19);
            this.shortInductance1Label.Name = "shortInductance1Label";
            this.shortInductance1Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance1Label.TabIndex = 0;
            this.shortInductance1Label.Text = "L1 (e-24)";
            // 
            // shortInductance0Label
            // 
            this.shortInductance0Label.AutoSize = true;
            this.shortInductance0Label.Location = new System.Drawing.Point(179, 19);
            this.shortInductance0Label.Name = "shortInductance0Label";
            this.shortInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance0Label.TabIndex = 0;
            this.shortInductance0Label.Text = "L0 (e-12)";
            // 
            // broadbandLoadGroupBox
            // 
            this.broadbandLoadGroupBox.Controls.Add(this.polynomialNote);
            this.broadbandLoadGroupBox.Controls.Add(this.breakPointFreqGrpBox);
            this.broadbandLoadGroupBox.Controls.Add(this.BBLoad2GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.BBLoad1GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.note1);
            this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 70);
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size(661, 251);
            this.broadbandLoadGroupBox.TabIndex = 2;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // polynomialNote
            // 
            this.polynomialNote.AutoSize = true;
            this.polynomialNote.Location = new System.Drawing.Point(9, 163);
            this.polynomialNote.Name = "polynomialNote";
            this.polynomialNote.Size = new System.Drawing.Size(149, 13);
            this.polynomialNote.TabIndex = 23;
            this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
            // 
            // breakPointFreqGrpBox
            // 
            this.breakPointFreqGrpBox.Controls.Add(this.slidingLoadFreqPE);
            this.breakPointFreqGrpBox.Location = new System.Drawing.Point(12, 192);
            this.breakPointFreqGrpBox.Name = "breakPointFreqGrpBox";
            this.breakPointFreqGrpBox.Size = new System.Drawing.Size(216, 51);
            this.breakPointFreqGrpBox.TabIndex = 3;
            this.breakPointFreqGrpBox.TabStop = false;
            this.breakPointFreqGrpBox.Text = "Sliding Load BreakPoint Freq (in GHz)";
            // 
            // slidingLoadFreqPE
            // 
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Window;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point(10, 20);
            this.slidingLoadFreqPE.Maximum = 10000000000D;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0D;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.Size = new System.Drawing.Size(100, 20);
            this.slidingLoadFreqPE.TabIndex = 0;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            this.slidingLoadFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // BBLoad2GroupBox
            // 
            this.BBLoad2GroupBox.Controls.Add(this.lbLoad2SerialNumber);
            this.BBLoad2GroupBox.Controls.Add(this.txtLoad2SerialNumber);
            this.BBLoad2GroupBox.Controls.Add(this.editPolyTermsLoad2);
            this.BBLoad2GroupBox.Controls.Add(this.psToMMPictureBox2);
            this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0PE);
            this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthPE);
            this.BBLoad2GroupBox.Controls.Add(this.load2CapacitancePE);
            this.BBLoad2GroupBox.Controls.Add(this.load2CapacitanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.load2ImpedancePE);
            this.BBLoad2GroupBox.Controls.Add(this.load2ResistancePE);
            this.BBLoad2GroupBox.Controls.Add(this.defineLoad2RadioButton);
            this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0Label);
            this.BBLoad2GroupBox.Controls.Add(this.load2LoadS1PButton);
            this.BBLoad2GroupBox.Controls.Add(this.load2ResistanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.loadLoad2FileRadioButton);
            this.BBLoad2GroupBox.Controls.Add(this.load2ImpedanceLabel);
            this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthLabel);
            this.BBLoad2GroupBox.Location = new System.Drawing.Point(234, 129);
            this.BBLoad2GroupBox.Name = "BBLoad2GroupBox";
            this.BBLoad2GroupBox.Size = new System.Drawing.Size(417, 115);
            this.BBLoad2GroupBox.TabIndex = 2;
            this.BBLoad2GroupBox.TabStop = false;
            this.BBLoad2GroupBox.Text = "BB Load 2 (Optional)";
            // 
            // lbLoad2SerialNumber
            // 
            this.lbLoad2SerialNumber.AutoSize = true;
            this.lbLoad2SerialNumber.Location = new System.Drawing.Point(159, 21);
            this.lbLoad2SerialNumber.Name = "lbLoad2SerialNumber";
            this.lbLoad2SerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbLoad2SerialNumber.TabIndex = 43;
            this.lbLoad2SerialNumber.Text = "SN:";
            // 
            // txtLoad2SerialNumber
            // 
            this.txtLoad2SerialNumber.Location = new System.Drawing.Point(190, 18);
            this.txtLoad2SerialNumber.MaxLength = 10;
            this.txtLoad2SerialNumber.Name = "txtLoad2SerialNumber";
            this.txtLoad2SerialNumber.Size = new System.Drawing.Size(80, 20);
            this.txtLoad2SerialNumber.TabIndex = 1;
            this.txtLoad2SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoad2SerialNumber.TextChanged += new System.EventHandler(this.serialNumberPE_TextChanged);
            this.txtLoad2SerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // editPolyTermsLoad2
            // 
            this.editPolyTermsLoad2.Location = new System.Drawing.Point(190, 86);
            this.editPolyTermsLoad2.Name = "editPolyTermsLoad2";
            this.editPolyTermsLoad2.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoad2.TabIndex = 9;
            this.editPolyTermsLoad2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad2.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad2.Visible = false;
            this.editPolyTermsLoad2.Click += new System.EventHandler(this.editPolyTermsLoad2_Click);
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(228, 44);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 38;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // load2Inductance0PE
            // 
            this.load2Inductance0PE.AllowSpace = false;
            this.load2Inductance0PE.Location = new System.Drawing.Point(265, 64);
            this.load2Inductance0PE.Maximum = 10000000000D;
            this.load2Inductance0PE.MaxLength = 9;
            this.load2Inductance0PE.Minimum = -10000000000D;
            this.load2Inductance0PE.Name = "load2Inductance0PE";
            this.load2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load2Inductance0PE.TabIndex = 5;
            this.load2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2Inductance0PE.ZeroNotAllowed = false;
            this.load2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2LineLengthPE
            // 
            this.load2LineLengthPE.AllowSpace = false;
            this.load2LineLengthPE.Location = new System.Drawing.Point(190, 64);
            this.load2LineLengthPE.Maximum = 10000000000D;
            this.load2LineLengthPE.MaxLength = 9;
            this.load2LineLengthPE.Minimum = -10000000000D;
            this.load2LineLengthPE.Name = "load2LineLengthPE";
            this.load2LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load2LineLengthPE.TabIndex = 4;
            this.load2LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2LineLengthPE.ZeroNotAllowed = false;
            this.load2LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2CapacitancePE
            // 
            this.load2CapacitancePE.AllowSpace = false;
            this.load2CapacitancePE.Location = new System.Drawing.Point(341, 63);
            this.load2CapacitancePE.Maximum = 10000000000D;
            this.load2CapacitancePE.MaxLength = 9;
            this.load2CapacitancePE.Minimum = -10000000000D;
            this.load2CapacitancePE.Name = "load2CapacitancePE";
            this.load2CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load2CapacitancePE.TabIndex = 6;
            this.load2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2CapacitancePE.ZeroNotAllowed = false;
            this.load2CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2CapacitanceLabel
            // 
            this.load2CapacitanceLabel.AutoSize = true;
            this.load2CapacitanceLabel.Location = new System.Drawing.Point(338, 48);
            this.load2CapacitanceLabel.Name = "load2CapacitanceLabel";
            this.load2CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load2CapacitanceLabel.TabIndex = 0;
            this.load2CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load2ImpedancePE
            // 
            this.load2ImpedancePE.AllowSpace = false;
            this.load2ImpedancePE.Location = new System.Drawing.Point(114, 64);
            this.load2ImpedancePE.Maximum = 10000000000D;
            this.load2ImpedancePE.MaxLength = 9;
            this.load2ImpedancePE.Minimum = 0D;
            this.load2ImpedancePE.Name = "load2ImpedancePE";
            this.load2ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ImpedancePE.TabIndex = 3;
            this.load2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ImpedancePE.ZeroNotAllowed = true;
            this.load2ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load2ResistancePE
            // 
            this.load2ResistancePE.AllowSpace = false;
            this.load2ResistancePE.Location = new System.Drawing.Point(39, 63);
            this.load2ResistancePE.Maximum = 10000000000D;
            this.load2ResistancePE.MaxLength = 9;
            this.load2ResistancePE.Minimum = -10000000000D;
            this.load2ResistancePE.Name = "load2ResistancePE";
            this.load2ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ResistancePE.TabIndex = 2;
            this.load2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ResistancePE.ZeroNotAllowed = false;
            this.load2ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // defineLoad2RadioButton
            // 
            this.defineLoad2RadioButton.AutoSize = true;
            this.defineLoad2RadioButton.Checked = true;
            this.defineLoad2RadioButton.Location = new System.Drawing.Point(10, 19);
            this.defineLoad2RadioButton.Name = "defineLoad2RadioButton";
            this.defineLoad2RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineLoad2RadioButton.TabIndex = 0;
            this.defineLoad2RadioButton.TabStop = true;
            this.defineLoad2RadioButton.Text = "Define circuit model";
            this.defineLoad2RadioButton.UseVisualStyleBackColor = true;
            this.defineLoad2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // load2Inductance0Label
            // 
            this.load2Inductance0Label.AutoSize = true;
            this.load2Inductance0Label.Location = new System.Drawing.Point(262, 48);
            this.load2Inductance0Label.Name = "load2Inductance0Label";
            this.load2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load2Inductance0Label.TabIndex = 0;
            this.load2Inductance0Label.Text = "L0 (e-12)";
            // 
            // load2LoadS1PButton
            // 
            this.load2LoadS1PButton.Location = new System.Drawing.Point(141, 86);
            this.load2LoadS1PButton.Name = "load2LoadS1PButton";
            this.load2LoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.load2LoadS1PButton.TabIndex = 8;
            this.load2LoadS1PButton.Text = "Load S1P file";
            this.load2LoadS1PButton.UseVisualStyleBackColor = true;
            this.load2LoadS1PButton.Visible = false;
            this.load2LoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // load2ResistanceLabel
            // 
            this.load2ResistanceLabel.AutoSize = true;
            this.load2ResistanceLabel.Location = new System.Drawing.Point(36, 48);
            this.load2ResistanceLabel.Name = "load2ResistanceLabel";
            this.load2ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load2ResistanceLabel.TabIndex = 0;
            this.load2ResistanceLabel.Text = "R (Ohms)";
            // 
            // loadLoad2FileRadioButton
            // 
            this.loadLoad2FileRadioButton.AutoSize = true;
            this.loadLoad2FileRadioButton.Location = new System.Drawing.Point(10, 89);
            this.loadLoad2FileRadioButton.Name = "loadLoad2FileRadioButton";
            this.loadLoad2FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadLoad2FileRadioButton.TabIndex = 7;
            this.loadLoad2FileRadioButton.Text = "Load S1P from file";
            this.loadLoad2FileRadioButton.UseVisualStyleBackColor = true;
            this.loadLoad2FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // load2ImpedanceLabel
            // 
            this.load2ImpedanceLabel.AutoSize = true;
            this.load2ImpedanceLabel.Location = new System.Drawing.Point(111, 48);
            this.load2ImpedanceLabel.Name = "load2ImpedanceLabel";
            this.load2ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load2ImpedanceLabel.TabIndex = 0;
            this.load2ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load2LineLengthLabel
            // 
            this.load2LineLengthLabel.AutoSize = true;
            this.load2LineLengthLabel.Location = new System.Drawing.Point(187, 48);
            this.load2LineLengthLabel.Name = "load2LineLengthLabel";
            this.load2LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load2LineLengthLabel.TabIndex = 0;
            this.load2LineLengthLabel.Text = "l0 (mm)";
            // 
            // BBLoad1GroupBox
            // 
            this.BBLoad1GroupBox.Controls.Add(this.lbLoad1SerialNumber);
            this.BBLoad1GroupBox.Controls.Add(this.txtLoad1SerialNumber);
            this.BBLoad1GroupBox.Controls.Add(this.editPolyTermsLoad1);
            this.BBLoad1GroupBox.Controls.Add(this.psToMMPictureBox);
            this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0PE);
            this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthPE);
            this.BBLoad1GroupBox.Controls.Add(this.load1ImpedancePE);
            this.BBLoad1GroupBox.Controls.Add(this.load1CapacitanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.load1CapacitancePE);
            this.BBLoad1GroupBox.Controls.Add(this.load1ResistancePE);
            this.BBLoad1GroupBox.Controls.Add(this.defineLoad1RadioButton);
            this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0Label);
            this.BBLoad1GroupBox.Controls.Add(this.load1LoadS1PButton);
            this.BBLoad1GroupBox.Controls.Add(this.load1ResistanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.loadLoad1FileRadioButton);
            this.BBLoad1GroupBox.Controls.Add(this.load1ImpedanceLabel);
            this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthLabel);
            this.BBLoad1GroupBox.Location = new System.Drawing.Point(234, 10);
            this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
            this.BBLoad1GroupBox.Size = new System.Drawing.Size(417, 113);
            this.BBLoad1GroupBox.TabIndex = 1;
            this.BBLoad1GroupBox.TabStop = false;
            this.BBLoad1GroupBox.Text = "BB Load 1";
            // 
            // lbLoad1SerialNumber
            // 
            this.lbLoad1SerialNumber.AutoSize = true;
            this.lbLoad1SerialNumber.Location = new System.Drawing.Point(159, 21);
            this.lbLoad1SerialNumber.Name = "lbLoad1SerialNumber";
            this.lbLoad1SerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbLoad1SerialNumber.TabIndex = 41;
            this.lbLoad1SerialNumber.Text = "SN:";
            // 
            // txtLoad1SerialNumber
            // 
            this.txtLoad1SerialNumber.Location = new System.Drawing.Point(190, 18);
            this.txtLoad1SerialNumber.MaxLength = 10;
            this.txtLoad1SerialNumber.Name = "txtLoad1SerialNumber";
            this.txtLoad1SerialNumber.Size = new System.Drawing.Size(80, 20);
            this.txtLoad1SerialNumber.TabIndex = 1;
            this.txtLoad1SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLoad1SerialNumber.TextChanged += new System.EventHandler(this.serialNumberPE_TextChanged);
            this.txtLoad1SerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // editPolyTermsLoad1
            // 
            this.editPolyTermsLoad1.Location = new System.Drawing.Point(190, 83);
            this.editPolyTermsLoad1.Name = "editPolyTermsLoad1";
            this.editPolyTermsLoad1.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoad1.TabIndex = 9;
            this.editPolyTermsLoad1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.editPolyTermsLoad1.UseVisualStyleBackColor = true;
            this.editPolyTermsLoad1.Visible = false;
            this.editPolyTermsLoad1.Click += new System.EventHandler(this.editPolyTermsLoad1_Click);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(228, 41);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // load1Inductance0PE
            // 
            this.load1Inductance0PE.AllowSpace = false;
            this.load1Inductance0PE.Location = new System.Drawing.Point(265, 61);
            this.load1Inductance0PE.Maximum = 10000000000D;
            this.load1Inductance0PE.MaxLength = 9;
            this.load1Inductance0PE.Minimum = -10000000000D;
            this.load1Inductance0PE.Name = "load1Inductance0PE";
            this.load1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load1Inductance0PE.TabIndex = 5;
            this.load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1Inductance0PE.ZeroNotAllowed = false;
            this.load1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1LineLengthPE
            // 
            this.load1LineLengthPE.AllowSpace = false;
            this.load1LineLengthPE.Location = new System.Drawing.Point(190, 62);
            this.load1LineLengthPE.Maximum = 10000000000D;
            this.load1LineLengthPE.MaxLength = 9;
            this.load1LineLengthPE.Minimum = -10000000000D;
            this.load1LineLengthPE.Name = "load1LineLengthPE";
            this.load1LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load1LineLengthPE.TabIndex = 4;
            this.load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1LineLengthPE.ZeroNotAllowed = false;
            this.load1LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1ImpedancePE
            // 
            this.load1ImpedancePE.AllowSpace = false;
            this.load1ImpedancePE.Location = new System.Drawing.Point(114, 62);
            this.load1ImpedancePE.Maximum = 10000000000D;
            this.load1ImpedancePE.MaxLength = 9;
            this.load1ImpedancePE.Minimum = 0D;
            this.load1ImpedancePE.Name = "load1ImpedancePE";
            this.load1ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ImpedancePE.TabIndex = 3;
            this.load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ImpedancePE.ZeroNotAllowed = true;
            this.load1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1CapacitanceLabel
            // 
            this.load1CapacitanceLabel.AutoSize = true;
            this.load1CapacitanceLabel.Location = new System.Drawing.Point(338, 45);
            this.load1CapacitanceLabel.Name = "load1CapacitanceLabel";
            this.load1CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load1CapacitanceLabel.TabIndex = 0;
            this.load1CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load1CapacitancePE
            // 
            this.load1CapacitancePE.AllowSpace = false;
            this.load1CapacitancePE.Location = new System.Drawing.Point(341, 61);
            this.load1CapacitancePE.Maximum = 10000000000D;
            this.load1CapacitancePE.MaxLength = 9;
            this.load1CapacitancePE.Minimum = -10000000000D;
            this.load1CapacitancePE.Name = "load1CapacitancePE";
            this.load1CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load1CapacitancePE.TabIndex = 6;
            this.load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1CapacitancePE.ZeroNotAllowed = false;
            this.load1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // load1ResistancePE
            // 
            this.load1ResistancePE.AllowSpace = false;
            this.load1ResistancePE.Location = new System.Drawing.Point(39, 62);
            this.load1ResistancePE.Maximum = 10000000000D;
            this.load1ResistancePE.MaxLength = 9;
            this.load1ResistancePE.Minimum = -10000000000D;
            this.load1ResistancePE.Name = "load1ResistancePE";
            this.load1ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ResistancePE.TabIndex = 2;
            this.load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ResistancePE.ZeroNotAllowed = false;
            this.load1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // defineLoad1RadioButton
            // 
            this.defineLoad1RadioButton.AutoSize = true;
            this.defineLoad1RadioButton.Checked = true;
            this.defineLoad1RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defineLoad1RadioButton.Location = new System.Drawing.Point(10, 19);
            this.defineLoad1RadioButton.Name = "defineLoad1RadioButton";
            this.defineLoad1RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineLoad1RadioButton.TabIndex = 0;
            this.defineLoad1RadioButton.TabStop = true;
            this.defineLoad1RadioButton.Text = "Define circuit model";
            this.defineLoad1RadioButton.UseVisualStyleBackColor = true;
            this.defineLoad1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // load1Inductance0Label
            // 
            this.load1Inductance0Label.AutoSize = true;
            this.load1Inductance0Label.Location = new System.Drawing.Point(262, 45);
            this.load1Inductance0Label.Name = "load1Inductance0Label";
            this.load1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load1Inductance0Label.TabIndex = 0;
            this.load1Inductance0Label.Text = "L0 (e-12)";
            // 
            // load1LoadS1PButton
            // 
            this.load1LoadS1PButton.Location = new System.Drawing.Point(145, 84);
            this.load1LoadS1PButton.Name = "load1LoadS1PButton";
            this.load1LoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.load1LoadS1PButton.TabIndex = 8;
            this.load1LoadS1PButton.Text = "Load S1P file";
            this.load1LoadS1PButton.UseVisualStyleBackColor = true;
            this.load1LoadS1PButton.Visible = false;
            this.load1LoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // load1ResistanceLabel
            // 
            this.load1ResistanceLabel.AutoSize = true;
            this.load1ResistanceLabel.Location = new System.Drawing.Point(36, 46);
            this.load1ResistanceLabel.Name = "load1ResistanceLabel";
            this.load1ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load1ResistanceLabel.TabIndex = 0;
            this.load1ResistanceLabel.Text = "R (Ohms)";
            // 
            // loadLoad1FileRadioButton
            // 
            this.loadLoad1FileRadioButton.AutoSize = true;
            this.loadLoad1FileRadioButton.Location = new System.Drawing.Point(10, 88);
            this.loadLoad1FileRadioButton.Name = "loadLoad1FileRadioButton";
            this.loadLoad1FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadLoad1FileRadioButton.TabIndex = 7;
            this.loadLoad1FileRadioButton.Text = "Load S1P from file";
            this.loadLoad1FileRadioButton.UseVisualStyleBackColor = true;
            this.loadLoad1FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // load1ImpedanceLabel
            // 
            this.load1ImpedanceLabel.AutoSize = true;
            this.load1ImpedanceLabel.Location = new System.Drawing.Point(111, 46);
            this.load1ImpedanceLabel.Name = "load1ImpedanceLabel";
            this.load1ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load1ImpedanceLabel.TabIndex = 0;
            this.load1ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load1LineLengthLabel
            // 
            this.load1LineLengthLabel.AutoSize = true;
            this.load1LineLengthLabel.Location = new System.Drawing.Point(187, 46);
            this.load1LineLengthLabel.Name = "load1LineLengthLabel";
            this.load1LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load1LineLengthLabel.TabIndex = 0;
            this.load1LineLengthLabel.Text = "l0 (mm)";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(9, 150);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(202, 13);
            this.note1.TabIndex = 0;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // broadbandLoad1ModelPic
            // 
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 19);
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 22;
            this.broadbandLoad1ModelPic.TabStop = false;
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(448, 16);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(527, 11);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size(141, 20);
            this.connectorLabelPE.TabIndex = 0;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(430, 556);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(301, 556);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(100, 23);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "Save To Memory";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(19, 522);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(433, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.lbOpenSerialNumber);
            this.openGroupBox.Controls.Add(this.txtOpenSerialNumber);
            this.openGroupBox.Controls.Add(this.psToMMPictureBox4);
            this.openGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.openGroupBox.Controls.Add(this.openCapacitance3PE);
            this.openGroupBox.Controls.Add(this.openCapacitance2PE);
            this.openGroupBox.Controls.Add(this.openCapacitance1PE);
            this.openGroupBox.Controls.Add(this.openCapacitance0PE);
            this.openGroupBox.Controls.Add(this.loadOpenFileRadioButton);
            this.openGroupBox.Controls.Add(this.defineOpenRadioButton);
            this.openGroupBox.Controls.Add(this.openLoadS1PButton);
            this.openGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.openGroupBox.Controls.Add(this.openCapacitance3Label);
            this.openGroupBox.Controls.Add(this.openCapacitance2Label);
            this.openGroupBox.Controls.Add(this.openCapacitance1Label);
            this.openGroupBox.Controls.Add(this.openCapacitance0Label);
            this.openGroupBox.Location = new System.Drawing.Point(10, 426);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(661, 92);
            this.openGroupBox.TabIndex = 4;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // lbOpenSerialNumber
            // 
            this.lbOpenSerialNumber.AutoSize = true;
            this.lbOpenSerialNumber.Location = new System.Drawing.Point(36, 43);
            this.lbOpenSerialNumber.Name = "lbOpenSerialNumber";
            this.lbOpenSerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbOpenSerialNumber.TabIndex = 47;
            this.lbOpenSerialNumber.Text = "SN:";
            // 
            // txtOpenSerialNumber
            // 
            this.txtOpenSerialNumber.Location = new System.Drawing.Point(62, 40);
            this.txtOpenSerialNumber.MaxLength = 10;
            this.txtOpenSerialNumber.Name = "txtOpenSerialNumber";
            this.txtOpenSerialNumber.Size = new System.Drawing.Size(69, 20);
            this.txtOpenSerialNumber.TabIndex = 1;
            this.txtOpenSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOpenSerialNumber.TextChanged += new System.EventHandler(this.serialNumberPE_TextChanged);
            this.txtOpenSerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // psToMMPictureBox4
            // 
            this.psToMMPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox4.Image")));
            this.psToMMPictureBox4.Location = new System.Drawing.Point(603, 20);
            this.psToMMPictureBox4.Name = "psToMMPictureBox4";
            this.psToMMPictureBox4.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox4.TabIndex = 38;
            this.psToMMPictureBox4.TabStop = false;
            this.psToMMPictureBox4.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(518, 40);
            this.openOffsetLengthPE.Maximum = 10000000000D;
            this.openOffsetLengthPE.MaxLength = 9;
            this.openOffsetLengthPE.Minimum = -10000000000D;
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 6;
            this.openOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            this.openOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new System.Drawing.Point(416, 40);
            this.openCapacitance3PE.Maximum = 10000000000D;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = -10000000000D;
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance3PE.TabIndex = 5;
            this.openCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            this.openCapacitance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new System.Drawing.Point(339, 40);
            this.openCapacitance2PE.Maximum = 10000000000D;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = -10000000000D;
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance2PE.TabIndex = 4;
            this.openCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            this.openCapacitance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new System.Drawing.Point(262, 40);
            this.openCapacitance1PE.Maximum = 10000000000D;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = -10000000000D;
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance1PE.TabIndex = 3;
            this.openCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            this.openCapacitance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new System.Drawing.Point(183, 40);
            this.openCapacitance0PE.Maximum = 10000000000D;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = -10000000000D;
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance0PE.TabIndex = 2;
            this.openCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            this.openCapacitance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOpenFileRadioButton
            // 
            this.loadOpenFileRadioButton.AutoSize = true;
            this.loadOpenFileRadioButton.Location = new System.Drawing.Point(20, 67);
            this.loadOpenFileRadioButton.Name = "loadOpenFileRadioButton";
            this.loadOpenFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOpenFileRadioButton.TabIndex = 7;
            this.loadOpenFileRadioButton.Text = "Load S1P from file";
            this.loadOpenFileRadioButton.UseVisualStyleBackColor = true;
            this.loadOpenFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOpenRadioButton
            // 
            this.defineOpenRadioButton.AutoSize = true;
            this.defineOpenRadioButton.Checked = true;
            this.defineOpenRadioButton.Location = new System.Drawing.Point(20, 19);
            this.defineOpenRadioButton.Name = "defineOpenRadioButton";
            this.defineOpenRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOpenRadioButton.TabIndex = 0;
            this.defineOpenRadioButton.TabStop = true;
            this.defineOpenRadioButton.Text = "Define circuit model";
            this.defineOpenRadioButton.UseVisualStyleBackColor = true;
            this.defineOpenRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // openLoadS1PButton
            // 
            this.openLoadS1PButton.Location = new System.Drawing.Point(181, 63);
            this.openLoadS1PButton.Name = "openLoadS1PButton";
            this.openLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.openLoadS1PButton.TabIndex = 8;
            this.openLoadS1PButton.Text = "Load S1P file";
            this.openLoadS1PButton.UseVisualStyleBackColor = true;
            this.openLoadS1PButton.Visible = false;
            this.openLoadS1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(515, 24);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new System.Drawing.Point(413, 24);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance3Label.TabIndex = 0;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new System.Drawing.Point(336, 24);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance2Label.TabIndex = 0;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new System.Drawing.Point(259, 23);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance1Label.TabIndex = 0;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new System.Drawing.Point(179, 23);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance0Label.TabIndex = 0;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(448, 47);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 7;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(527, 44);
            this.serialNumberPE.MaxLength = 10;
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.Size = new System.Drawing.Size(141, 20);
            this.serialNumberPE.TabIndex = 1;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.serialNumberPE.TextChanged += new System.EventHandler(this.serialNumberPE_TextChanged);
            this.serialNumberPE.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // saveToDiskbutton
            // 
            this.saveToDiskbutton.Location = new System.Drawing.Point(171, 556);
            this.saveToDiskbutton.Name = "saveToDiskbutton";
            this.saveToDiskbutton.Size = new System.Drawing.Size(100, 23);
            this.saveToDiskbutton.TabIndex = 2;
            this.saveToDiskbutton.Text = "Save To Disk";
            this.saveToDiskbutton.UseVisualStyleBackColor = true;
            this.saveToDiskbutton.Click += new System.EventHandler(this.saveToDiskbutton_Click);
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // UserDefineSOLLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(694, 622);
            this.DialogName = "UserDefinedSOLLDlg";
            this.Name = "UserDefineSOLLDlg";
            this.Text = "User Defined Standard (SOLT/R)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserDefineSOLLDlg_FormClosing);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).EndInit();
            this.broadbandLoadGroupBox.ResumeLayout(false);
            this.broadbandLoadGroupBox.PerformLayout();
            this.breakPointFreqGrpBox.ResumeLayout(false);
            this.breakPointFreqGrpBox.PerformLayout();
            this.BBLoad2GroupBox.ResumeLayout(false);
            this.BBLoad2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            this.BBLoad1GroupBox.ResumeLayout(false);
            this.BBLoad1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox shortGroupBox;
        private System.Windows.Forms.Label shortInductance3Label;
        private System.Windows.Forms.Label shortInductance2Label;
        private System.Windows.Forms.Label shortInductance1Label;
        private System.Windows.Forms.Label shortInductance0Label;
        private System.Windows.Forms.GroupBox broadbandLoadGroupBox;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.Label load1LineLengthLabel;
        private System.Windows.Forms.Label load1CapacitanceLabel;
        private System.Windows.Forms.Label load1Inductance0Label;
        private System.Windows.Forms.Label load1ImpedanceLabel;
        private System.Windows.Forms.Label load1ResistanceLabel;
        private System.Windows.Forms.Label connectorLabelLabel;
        /// <summary>
        /// Label entry. Its text is checked against reserved, blank and duplicate labels only when
        /// it differs from oldLabel.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Save To Memory button, or "OK" when the line type is OAN; its click runs SaveToMemory.
        /// </summary>
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label note3;
        private System.Windows.Forms.Label shortOffsetLengthLabel;
        private System.Windows.Forms.Button load1LoadS1PButton;
        private System.Windows.Forms.GroupBox openGroupBox;
        private System.Windows.Forms.Button openLoadS1PButton;
        private System.Windows.Forms.Label openOffsetLengthLabel;
        private System.Windows.Forms.Label openCapacitance3Label;
        private System.Windows.Forms.Label openCapacitance2Label;
        private System.Windows.Forms.Label openCapacitance1Label;
        private System.Windows.Forms.Label openCapacitance0Label;
        private System.Windows.Forms.Button shortLoadS1PButton;
        private System.Windows.Forms.RadioButton loadLoad1FileRadioButton;
        private System.Windows.Forms.RadioButton defineLoad1RadioButton;
        private System.Windows.Forms.RadioButton loadShortFileRadioButton;
        private System.Windows.Forms.RadioButton defineShortRadioButton;
        private System.Windows.Forms.RadioButton loadOpenFileRadioButton;
        private System.Windows.Forms.RadioButton defineOpenRadioButton;
        private System.Windows.Forms.GroupBox BBLoad1GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1Inductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1LineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1ImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1CapacitancePE;
        private System.Windows.Forms.GroupBox BBLoad2GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2Inductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2LineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2ImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2CapacitancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load2ResistancePE;
        private System.Windows.Forms.RadioButton defineLoad2RadioButton;
        private System.Windows.Forms.Button load2LoadS1PButton;
        private System.Windows.Forms.Label load2ResistanceLabel;
        private System.Windows.Forms.RadioButton loadLoad2FileRadioButton;
        private System.Windows.Forms.Label load2ImpedanceLabel;
        private System.Windows.Forms.Label load2Inductance0Label;
        private System.Windows.Forms.Label load2CapacitanceLabel;
        private System.Windows.Forms.Label load2LineLengthLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openCapacitance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox load1ResistancePE;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox4;
        private System.Windows.Forms.PictureBox psToMMPictureBox3;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private System.Windows.Forms.GroupBox breakPointFreqGrpBox;
        /// <summary>
        /// Breakpoint entry in GHz, limited to 0 through 1e10 by the designer; SendSlidingLoadToMT
        /// reads it and converts it to Hz.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox slidingLoadFreqPE;
        private System.Windows.Forms.Label polynomialNote;
        /// <summary>
        /// Shown only in circuit-model mode; each click replaces the stored PolynomialLoadTerms
        /// dialog for its load.
        /// </summary>
        private System.Windows.Forms.Button editPolyTermsLoad1;
        private System.Windows.Forms.Button editPolyTermsLoad2;
        private System.Windows.Forms.Label serialNumberLabel;
        /// <summary>
        /// Kit-level serial number. Its TextChanged handler writes to the kit table as the user
        /// types, and it is the one serial box that must be valid even when empty.
        /// </summary>
        private System.Windows.Forms.TextBox serialNumberPE;
        private System.Windows.Forms.Button saveToDiskbutton;
        private System.Windows.Forms.Label lbLoad1SerialNumber;
        private System.Windows.Forms.TextBox txtLoad1SerialNumber;
        private System.Windows.Forms.Label lbLoad2SerialNumber;
        private System.Windows.Forms.TextBox txtLoad2SerialNumber;
        private System.Windows.Forms.Label lbOpenSerialNumber;
        private System.Windows.Forms.TextBox txtOpenSerialNumber;
        private System.Windows.Forms.Label lbShortSerialNumber;
        private System.Windows.Forms.TextBox txtShortSerialNumber;
        /// <summary>
        /// Shows per-box serial number errors from SerialNumber_Validating; initializeThisForm
        /// clears it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errProvider;
    }
}
