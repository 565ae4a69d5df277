using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using AC_MiddleTierPublic.VNAException;
using System;
using System.Windows.Forms;
using MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal
{
    /// <summary>
    /// Dialog class for showing the all boilerplate code for LineType specfication Dialogs
    /// Note this is not meant to be indepedent dialog at it handles the behind the scenes
    /// work with the inheritors that actually present the UI to the user.
    /// </summary>
    public class TwoPortCalSetupLineReflectDlg : BaseRFCalDialogControl2
    {
        #region Constructor

        public TwoPortCalSetupLineReflectDlg()
            : base()
        {
            this.InitializeComponent();
            // The CalMethod is read right after InitializeComponent, so it must already be set by
            // the base constructor. For any other method both strings stay null, and the error
            // title and log text show only the fixed parts.
            if (this.CalMethod == CalMethod.CAL_LRX || this.CalMethod == CalMethod.CAL_LRM)
            {
                this.calMethodString = "LRX";
                this.dialogNameString = "TwoPortCalSetupLRLDlg";
            }
            else if (this.CalMethod == CalMethod.CAL_TRX)
            {
                this.calMethodString = "TRX";
                this.dialogNameString = "TwoPortCalSetupTRLDlg";
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.EffectiveLengthNote = new System.Windows.Forms.Label();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.delayRadioButton = new System.Windows.Forms.RadioButton();
            this.phyLengthRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthRadioButton = new System.Windows.Forms.RadioButton();
            this.components = new System.ComponentModel.Container();
            this.Text = "TwoPortCalSetupLineReflectDlg";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Label EffectiveLengthNote;
        protected System.Windows.Forms.NumericUpDown dielectricPE;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.ComboBox microstripKitSel;
        protected System.Windows.Forms.RadioButton delayRadioButton;
        protected System.Windows.Forms.RadioButton lengthRadioButton;
        protected System.Windows.Forms.RadioButton phyLengthRadioButton;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Protected

        /// <summary>
        /// Tracks the kit chosen in the combo box; it starts as KIT_NONE until a selection is
        /// decoded or set by an inheritor.
        /// </summary>
        protected MicrostripKitId MicrostripKitId = MicrostripKitId.KIT_NONE;

        /// <summary>
        /// Validation and update of middle tier variables are processed in
        /// a method that allows dialog to close and dialog to remain open after
        /// save button clicked.
        /// </summary>
        /// <param name="isSave"> informs method whether it has been called by OK or Save button</param>
        /// <returns> if validation passed and middle-tier updated true is returned else false </returns>
        protected bool ValidateAndUpdateMT(bool isSave = false)
        {
            // The dialog closes only on the OK path (isSave false) after validation and the update
            // both succeed; Save keeps it open.
            bool validationPassed = true;
            try
            {
                if (this.ValidateEntries())
                {
                    this.UpdateMTVariables();
                    if (!isSave)
                        this.Close();
                }
                else
                    validationPassed = false;
            }
            catch (VNAArgumentException aex)
            {
                // Only argument errors marked GuiMainInvalidArg are shown to the user; other
                // VNAArgumentException codes are swallowed silently and only make the method
                // return false. Exceptions of any other type reach the caller.
                if (aex.ErrorCode == ExceptionEnum.GuiMainInvalidArg)
                {
                    MessageBox.Show(this, aex.Message, aex.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                validationPassed = false;
            }
            return validationPassed;
        }

        protected ConnectorList Connector = new ConnectorList();

        /// <summary>
        /// Allows inheritors to perform custom validation when various components are in
        /// use
        /// </summary>
        /// <returns></returns>
        protected virtual bool ValidateEntries()
        {
            return true;
        }

        /// <summary>
        /// Default implementation to update middle tier variables currently associated with
        /// LineType  is that of coaxial but can be overridden by inheritors 
        /// </summary>
        protected virtual void UpdateMTVariables()
        {
            // Waveguide lines write no dielectric here; only the reference impedance below is
            // updated for them.
            if (this.LineType == LineType.MICROSTRIP)
            {
                this.CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(this.dielectricPE.Value);
                MTCalibrator.MicrostripKitId = this.MicrostripKitId;
            }
            else if (this.LineType == LineType.COAX || this.LineType == LineType.OFFSET_SHORT)
                this.CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(this.dielectricPE.Value));

            // The reference impedance is written for every line type, after the dielectric.
            MTCalibrator.RefImpedance = Convert.ToDouble(this.refImpedancePE.Value);
        }

        protected bool isInitialization = false;
        /// <summary>
        /// method that process OK button
        /// </summary>
        /// <param name="sender">Object References</param>
        /// <param name="e"> Event arguments</param>
        protected void ProcessOkButton(object sender, EventArgs e)
        {
            try
            {
                // The return value is ignored; a failed validation simply leaves the dialog open.
                this.ValidateAndUpdateMT();
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in okButton_Click method in " + this.dialogNameString + ": " + ex.Message);
                MessageBox.Show(this, "Error Occured: " + ex.Message, this.calMethodString + " Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// method to process changeDialog event
        /// </summary>
        /// <param name="sender">the contorl sending th event </param>
        /// <param name="e"> event arguments </param>
        protected void ChangeDialog(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Updates the XML values stored for the Microstrip Connectors
        /// </summary>
        protected void UpdateMicrostripConnectorInfo()
        {
            // The list is cleared before AddRange so repeated calls do not duplicate kits. The
            // calibrator is handed to Connector first because the kit list depends on it.
            this.microstripKitSel.Items.Clear();
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.microstripKitSel.Items.AddRange(this.Connector.getMicrostripKitList());
            // Setting Text rather than SelectedIndex selects the matching entry by its encoded
            // name.
            this.microstripKitSel.Text = this.Connector.EncodeMicrostripKit(this.MicrostripKitId);
        }

        /// <summary>
        /// Filled in Static Dielectric, and Effective Length and Effective Length Note.
        /// </summary>
        protected void UpdateEffectiveLengthNote()
        {
            this.EffectiveLengthNote.Text = "(Defined using ";
            string effDiel = "effective";
            // Waveguide lines are described with bulk permittivity; every other line type uses
            // effective permittivity.
            if (this.LineType == LineType.WAVEGUIDE)
                effDiel = "bulk";
            this.EffectiveLengthNote.Text += effDiel + " permittivity)";
            this.EffectiveLengthNote.Visible = true;
        }

        /// <summary>
        /// Updates the current value of the Reference Impedance and the Dielectric based
        /// on the Line Type(Microstrip or Waveguide) selected by the user in the Manager's Window.
        /// </summary>
        protected void UpdateMTSubstrateParams()
        {
            // Convert.ToDecimal and the NumericUpDown setter throw when the stored value is
            // outside the control's Minimum and Maximum range. Waveguide lines leave the
            // dielectric field unchanged.
            this.refImpedancePE.Value = Convert.ToDecimal(this.MTCalibrator.RefImpedance);
            if (this.LineType == LineType.COAX || this.LineType == LineType.OFFSET_SHORT)
                this.dielectricPE.Value = Convert.ToDecimal(this.CurrentApp.ReferencePlane.DielectricVal);
            else if (this.LineType == LineType.MICROSTRIP)
                this.dielectricPE.Value = Convert.ToDecimal(this.CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
        }

        /// <summary>
        /// Set the variables and GUI based on a line representation
        /// </summary>
        /// <param name="linRep">desired line representation</param>
        protected void SetLineRepresentation(LRXLineRepresentation linRep)
        {
            switch (linRep)
            {
                case LRXLineRepresentation.En:
                    this.delayRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.Physical:
                    this.lengthRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.Angle:
                    this.phyLengthRadioButton.Checked = true;
                    break;
                default:
                    // An unknown representation throws before any radio button changes, and no
                    // line value is recalculated.
                    throw new System.ArgumentException("Invalid LineRepresentation");
            }
            // Checking a radio button may already fire the CheckedChanged handler, so the line
            // value can be recalculated twice; that is harmless only while
            // SetLineValuebyRepresentation stays idempotent.
            this.SetLineValuebyRepresentation();
        }

        protected virtual void SetLineValuebyRepresentation()
        {
        }

        /// <summary>
        /// Event handler for when the radio button checked state is changed.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        protected void ProcessLengthRepRadioButtonCheckedChanges(object sender, EventArgs e)
        {
            this.SetLineValuebyRepresentation();
        }

        /// <summary>
        /// Method that initializes any variables to default values that are not part of a calkit
        /// </summary>
        protected void UpdateNonCalSpecificParamsToDefaults()
        {
            // Offset-short and waveguide lines keep their current dielectric; only the impedance
            // is reset for them.
            this.refImpedancePE.Value = Convert.ToDecimal(50f);
            if (this.LineType == LineType.COAX)
                this.dielectricPE.Value = Convert.ToDecimal(1.000649);
            else if (this.LineType == LineType.MICROSTRIP)
                this.dielectricPE.Value = Convert.ToDecimal(6.69);
        }

        protected ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }
        /// <summary>
        /// If the user changes the selection in the drop down menu, the value in the 
        /// Dielectric changes based on the value obtained from the database at the index
        /// in the calkit manager.
        /// </summary>
        protected void SetDielectricValuebyMicrostripKitSelection()
        {
            // Set isInitialization to true while the form is being loaded, so a kit selection at
            // that point does not overwrite a dielectric value restored from saved settings.
            if (!this.isInitialization)
            {
                /// if the user selects a calkit from the dropdown its corresponding dielectric value is displayed
                this.dielectricPE.Value = Convert.ToDecimal(this.MTCalibrator.CalKitAccess.MicrostripKits[this.MicrostripKitId].EffectiveDielectric);
            }
        }

        /// <summary>
        /// Method that processes the microstrip info button
        /// </summary>
        /// <param name="sender">Object References</param>
        /// <param name="e"> Event arguments</param>
        protected void ProcessMicrostripInfoButton(object sender, EventArgs e)
        {
            // Indexes below userDefineStartIndexMicrostripKit are built-in kits, which open the
            // info dialog; from that index on, kits are user-defined and open the editor.
            if(this.microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                this.subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)this.DialogCollections[this.subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                this.subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)this.DialogCollections[this.subDialogName]).MicrostripKitId = MicrostripKitId;
            }
           

            this.ChangeDialog(sender, e);
            // The dielectric is refreshed after the sub-dialog, because the user may have edited
            // the kit there.
            this.SetDielectricValuebyMicrostripKitSelection();
        }

        /// <summary>
        /// Event handler for when the selected index changes in the microstrip kit combo box.
        /// </summary>
        /// <param name="sender">combo box that triggered the event</param>
        /// <param name="e">not used</param>
        protected void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The kit id must be decoded before the dielectric is looked up, because that lookup
            // uses MicrostripKitId.
            this.MicrostripKitId = Connector.DecodeMicrostripKit(this.microstripKitSel.SelectedIndex);
            this.SetDielectricValuebyMicrostripKitSelection();
        }

        #endregion

        #region Private
        private readonly string calMethodString;
        private readonly string dialogNameString;
        protected string filename;
        protected LRXLineRepresentation lineRepresentation;
        /// <summary>
        /// This static field hides the separate one in BaseCalKitWithS1PDialogControl; the two hold
        /// remembered folders independently.
        /// </summary>
        protected static string lastDirectory = null;
        #endregion
    }
}
