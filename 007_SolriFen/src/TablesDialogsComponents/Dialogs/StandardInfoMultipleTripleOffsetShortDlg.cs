/*
 * Shows a read-only summary of the offset-short standard in a cal kit, and the user's only input
 * is which of the three shorts to use. When the base class calls SubscribeEvents(true),
 * initializeThisForm runs. It first calls GetModel, which uses ConnectorId, Sex and LineType to
 * find the kit model. It then fills every box with the model's data for three shorts, converted to
 * display units, and checks the radio button that matches ShortType. After that, the radio-button
 * handler writes the user's choice back into shortType, and callers read it through ShortType.
 * ConnectorId, Sex and ShortType are only read during that initialization, so they must be set
 * before subscription.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The dialog's controls are added to the base class's scrollablePanel. Every numeric and text
    /// box is ReadOnly, so only the short selection and the OK button respond to the user.
    /// </summary>
    public class StandardInfoMultipleTripleOffsetShortDlg : BaseCalKitDialogControl
    {

        #region Child Controls

        /// <summary>
        /// Holds the model chosen by GetModel and is read only through SSSTKit. It stays null until
        /// initializeThisForm has run.
        /// </summary>
        private ISSSTRefModel model;

        private System.Windows.Forms.Label EquationNote;
        private System.Windows.Forms.GroupBox offsetShort2GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance0PE;
        private System.Windows.Forms.Label short2OffsetLengthLabel;
        private System.Windows.Forms.Label short2Inductance3Label;
        private System.Windows.Forms.Label short2Inductance2Label;
        private System.Windows.Forms.Label short2Inductance1Label;
        private System.Windows.Forms.Label short2Inductance0Label;
        private System.Windows.Forms.GroupBox offsetShort1GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance0PE;
        private System.Windows.Forms.Label short1OffsetLengthLabel;
        private System.Windows.Forms.Label short1Inductance3Label;
        private System.Windows.Forms.Label short1Inductance2Label;
        private System.Windows.Forms.Label short1Inductance1Label;
        private System.Windows.Forms.Label short1Inductance0Label;
        private System.Windows.Forms.GroupBox offsetShort3GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance0PE;
        private System.Windows.Forms.Label short3OffsetLengthLabel;
        private System.Windows.Forms.Label short3Inductance3Label;
        private System.Windows.Forms.Label short3Inductance2Label;
        private System.Windows.Forms.Label short3Inductance1Label;
        private System.Windows.Forms.Label short3Inductance0Label;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.MaskedTextBox serialNumberPE;
        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox ShortSelectionGrpBox;
        private System.Windows.Forms.RadioButton OffsetShort3Sel;
        private System.Windows.Forms.RadioButton OffsetShort2Sel;
        private System.Windows.Forms.RadioButton OffsetShort1Sel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1LossFreqPE;
        protected System.Windows.Forms.Label short1LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1LineLossPE;
        protected System.Windows.Forms.Label short1LineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2LossFreqPE;
        protected System.Windows.Forms.Label short2LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2LineLossPE;
        protected System.Windows.Forms.Label short2LineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3LossFreqPE;
        protected System.Windows.Forms.Label short3LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3LineLossPE;
        protected System.Windows.Forms.Label short3LineLossLabel;


        #endregion Child Controls


        #region Constructors

        public StandardInfoMultipleTripleOffsetShortDlg()
        {
            // Builds the controls with designer texts such as "SN 00001" and "SMA (M)". These stay
            // on screen until initializeThisForm overwrites them.
            InitializeComponent();
        }

        #endregion Constructors


        #region Public Properties

        /// <summary>
        /// Key for the kit lookups. Coax kits map it through HelperClass.GetAppropriateConnectorId.
        /// Microstrip kits cast it directly, which keeps its numeric value.
        /// </summary>
        public CalKitConst.SSSTConnectorId ConnectorId { get { return connectorId; } set { this.connectorId = value; } }
        private CalKitConst.SSSTConnectorId connectorId = default(CalKitConst.SSSTConnectorId);

        /// <summary>
        /// Matters only for coax line types, where it picks MaleModel or FemaleModel. Microstrip
        /// kits expose a single Model and ignore it.
        /// </summary>
        public MTEnum.ConnectorSex Sex { get { return connectorSex; } set { connectorSex = value; } }
        private MTEnum.ConnectorSex connectorSex = MTEnum.ConnectorSex.Male;

        /// <summary>
        /// Gives no model until GetModel has assigned one, so every read in initializeThisForm
        /// depends on GetModel running first.
        /// </summary>
        ISSSTRefModel SSSTKit { get { return model; } }
      
        /// <summary>
        /// Read once to seed the radio selection, then overwritten by OffsetShortSel_CheckedChanged
        /// whenever a wired button changes. After OK, it holds the user's choice.
        /// </summary>
        public MTEnum.OffsetShortType ShortType { get { return shortType; } set { shortType = value; } }
        private MTEnum.OffsetShortType shortType = MTEnum.OffsetShortType.One;
 
        #endregion Public Proprties


        #region Private Methods

        /// <summary>
        /// Setting Checked on a button unchecks its siblings in ShortSelectionGrpBox and can raise
        /// CheckedChanged, which writes the same value back into shortType. A value outside One,
        /// Two and Three matches no case and leaves the current selection unchanged, which is short
        /// 1 as set by the designer.
        /// </summary>
        private void SelectAppropriateShortType(MTEnum.OffsetShortType value)
        {
            switch(value)
            {
                case MTEnum.OffsetShortType.One:
                    OffsetShort1Sel.Checked = true;
                    break;

                case MTEnum.OffsetShortType.Two:
                    OffsetShort2Sel.Checked = true;
                    break;

                case MTEnum.OffsetShortType.Three:
                    OffsetShort3Sel.Checked = true;
                    break;
            }
        }

        //get appropriate calkit model based on sex and Connectortype
        private void GetModel()
        {
            // Tx and Tx2 are handled as coax and use the SSSTCoaxKits table, with the model chosen
            // by Sex. Any other line type uses SSSTMicrostripKits. The same split is repeated for
            // the serial number in initializeThisForm, so the two places must change together.
            if (LineType == MTEnum.LineType.Tx || LineType == MTEnum.LineType.Tx2)
            {
                if (Sex == MTEnum.ConnectorSex.Male)
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                else
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
            }
            else
            {
                model = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)this.ConnectorId].Model;
            }
        }

        #endregion Private methods


        /// <summary>
        /// Loading is tied to subscription, so each call with subscribe true reloads every value
        /// and resets the selection to shortType. Unsubscribing adds nothing beyond the base
        /// behaviour.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                initializeThisForm();               
            }
            else
            {
            }
        }

        /// <summary>
        /// Reads ShortsModel at indexes 0, 1 and 2, so the chosen model must hold at least three
        /// shorts. Short i always fills group box i + 1.
        /// </summary>
        private void initializeThisForm()
        {

            GetModel();

    //First Short information
            //Inductance Coeffs
            double shortl0 = this.SSSTKit.ShortsModel[0].Inductance0;
            double shortl1 = this.SSSTKit.ShortsModel[0].Inductance1;
            double shortl2 = this.SSSTKit.ShortsModel[0].Inductance2;
            double shortl3 = this.SSSTKit.ShortsModel[0].Inductance3;
            double shortLength = this.SSSTKit.ShortsModel[0].Length;

            //Second Short information
            //Inductance Coeffs
            double fairl0 = this.SSSTKit.ShortsModel[1].Inductance0;
            double fairl1 = this.SSSTKit.ShortsModel[1].Inductance1;
            double fairl2 = this.SSSTKit.ShortsModel[1].Inductance2;
            double fairl3 = this.SSSTKit.ShortsModel[1].Inductance3;
            double airLength = this.SSSTKit.ShortsModel[1].Length;

            //Third Short information
            //Inductance Coeffs
            double fairl0T = this.SSSTKit.ShortsModel[2].Inductance0;
            double fairl1T = this.SSSTKit.ShortsModel[2].Inductance1;
            double fairl2T = this.SSSTKit.ShortsModel[2].Inductance2;
            double fairl3T = this.SSSTKit.ShortsModel[2].Inductance3;
            double airLengthT = this.SSSTKit.ShortsModel[2].Length;

            //First short Inductance coeffs
            this.short1Inductance0PE.Text = System.Convert.ToString(shortl0* (1.0e12));
            // Each coefficient is multiplied by the power of ten in its column label (L0 e-12, L1
            // e-24, L2 e-33, L3 e-42). For example, an L1 stored as 3.0e-24 shows as "3".
            // Convert.ToString uses the current culture, so the decimal separator follows it.
            // MaxLength limits only typing, not text assigned here.
            this.short1Inductance1PE.Text = System.Convert.ToString(shortl1* (1.0e24));
            this.short1Inductance2PE.Text = System.Convert.ToString(shortl2* (1.0e+33));
            this.short1Inductance3PE.Text = System.Convert.ToString(shortl3* (1.0e42));
            // Converts metres to millimetres, so 0.005 shows as "5".
            this.short1OffsetLengthPE.Text = System.Convert.ToString(shortLength*1.0e3); //in mm

            //Second Short indcutance coeffs
            this.short2Inductance0PE.Text = System.Convert.ToString(fairl0* (1.0e12));
            this.short2Inductance1PE.Text = System.Convert.ToString(fairl1* (1.0e24));
            this.short2Inductance2PE.Text = System.Convert.ToString(fairl2* (1.0e+33));
            this.short2Inductance3PE.Text = System.Convert.ToString(fairl3* (1.0e42));
            this.short2OffsetLengthPE.Text = System.Convert.ToString(airLength* 1.0e3);

            //Third Short indcutance coeffs
            this.short3Inductance0PE.Text = System.Convert.ToString(fairl0T* (1.0e12));
            this.short3Inductance1PE.Text = System.Convert.ToString(fairl1T* (1.0e24));
            this.short3Inductance2PE.Text = System.Convert.ToString(fairl2T* (1.0e+33));
            this.short3Inductance3PE.Text = System.Convert.ToString(fairl3T* (1.0e42));
            this.short3OffsetLengthPE.Text = System.Convert.ToString(airLengthT * 1.0e3);

    //Line loss Information (GUI DIsplays Db/mm, MT Stores DB/m)

            // Short 1 loss 
            double lineLoss = this.SSSTKit.ShortsModel[0].LossModel.LineLoss;
            double refFreq = this.SSSTKit.ShortsModel[0].LossModel.RefFrequency;
            this.short1LineLossPE.Text = System.Convert.ToString((lineLoss/1000));
            // Converts the reference frequency from hertz to gigahertz to match the "@ Frequency
            // (GHz)" label, so 5e9 shows as "5". The loss on the line above is divided by 1000, so
            // 2 shows as "0.002".
            this.short1LossFreqPE.Text = System.Convert.ToString((refFreq/1e9));

            // Short 2 loss 
            lineLoss = this.SSSTKit.ShortsModel[1].LossModel.LineLoss;
            refFreq = this.SSSTKit.ShortsModel[1].LossModel.RefFrequency;
            this.short2LineLossPE.Text = System.Convert.ToString((lineLoss / 1000));
            this.short2LossFreqPE.Text = System.Convert.ToString((refFreq / 1e9));

            // Short 3 loss 
            lineLoss = this.SSSTKit.ShortsModel[2].LossModel.LineLoss;
            refFreq = this.SSSTKit.ShortsModel[2].LossModel.RefFrequency;
            this.short3LineLossPE.Text = System.Convert.ToString((lineLoss / 1000));
            this.short3LossFreqPE.Text = System.Convert.ToString((refFreq / 1e9));

            //First Short Information
            offsetShort1GroupBox.Text = "Offset Short 1 (SN " + this.SSSTKit.ShortsModel[0].SerialNumber + ")";

            //Second Short Information
            offsetShort2GroupBox.Text = "Offset Short 2 (SN " + this.SSSTKit.ShortsModel[1].SerialNumber + ")";

            //Third Short Information
            offsetShort3GroupBox.Text = "Offset Short 3 (SN " + this.SSSTKit.ShortsModel[2].SerialNumber + ")";

            //Connector Information
            this.connectorLabelPE.Text = this.SSSTKit.Label;

            // The serial number comes from the kit entry rather than from the model. The branch
            // and index must therefore match the ones GetModel used, or the label and serial
            // number would describe different kits.
            if (LineType == MTEnum.LineType.Tx || LineType == MTEnum.LineType.Tx2)
                this.serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
            else
                this.serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)this.ConnectorId].SerialNumber.ToString();

        //Short Selction
            SelectAppropriateShortType(this.shortType);
        }


        /// <summary>
        /// Wired only to the Short 2 and Short 3 buttons. It ignores sender and reads all three
        /// buttons, so the result depends only on which button is checked when it runs. The final
        /// else assumes that neither Short 1 nor Short 2 means Short 3.
        /// </summary>
        void OffsetShortSel_CheckedChanged(object sender, EventArgs e)
        {
            if (OffsetShort1Sel.Checked)
            {
                this.shortType = MTEnum.OffsetShortType.One;
            }
            else if (OffsetShort2Sel.Checked)
            {
                this.shortType = MTEnum.OffsetShortType.Two;
            }
            else
            {
                this.shortType = MTEnum.OffsetShortType.Three;
            }
        }

        #region Dispose and initialization stuff

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose. The child controls are
            // released by the base class's Dispose through the control tree.
            if (disposing && components != null)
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
            this.EquationNote = new System.Windows.Forms.Label();
            this.offsetShort2GroupBox = new System.Windows.Forms.GroupBox();
            this.short2LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2LossFreqLabel = new System.Windows.Forms.Label();
            this.short2LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2LineLossLabel = new System.Windows.Forms.Label();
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
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.short1LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1LossFreqLabel = new System.Windows.Forms.Label();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1LineLossLabel = new System.Windows.Forms.Label();
            this.short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short1Inductance3Label = new System.Windows.Forms.Label();
            this.short1Inductance2Label = new System.Windows.Forms.Label();
            this.short1Inductance1Label = new System.Windows.Forms.Label();
            this.short1Inductance0Label = new System.Windows.Forms.Label();
            this.short3Inductance0Label = new System.Windows.Forms.Label();
            this.short3Inductance1Label = new System.Windows.Forms.Label();
            this.short3Inductance2Label = new System.Windows.Forms.Label();
            this.short3Inductance3Label = new System.Windows.Forms.Label();
            this.short3OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short3Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort3GroupBox = new System.Windows.Forms.GroupBox();
            this.short3LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3LossFreqLabel = new System.Windows.Forms.Label();
            this.short3LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3LineLossLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.ShortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.OffsetShort3Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort2Sel = new System.Windows.Forms.RadioButton();
            this.OffsetShort1Sel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort2GroupBox.SuspendLayout();
            this.offsetShort1GroupBox.SuspendLayout();
            this.offsetShort3GroupBox.SuspendLayout();
            this.ShortSelectionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ShortSelectionGrpBox);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.EquationNote);
            this.scrollablePanel.Controls.Add(this.offsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort1GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort3GroupBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(5);
            this.scrollablePanel.Size = new System.Drawing.Size(668, 462);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(668, 462);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(668, 487);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // EquationNote
            // 
            this.EquationNote.AutoSize = true;
            this.EquationNote.Location = new System.Drawing.Point(27, 329);
            this.EquationNote.Name = "EquationNote";
            this.EquationNote.Size = new System.Drawing.Size(433, 13);
            this.EquationNote.TabIndex = 53;
            this.EquationNote.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
                " + C3 * f^3";
            // 
            // offsetShort2GroupBox
            // 
            this.offsetShort2GroupBox.Controls.Add(this.short2LossFreqPE);
            this.offsetShort2GroupBox.Controls.Add(this.short2LossFreqLabel);
            this.offsetShort2GroupBox.Controls.Add(this.short2LineLossPE);
            this.offsetShort2GroupBox.Controls.Add(this.short2LineLossLabel);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthPE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthLabel);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0Label);
            this.offsetShort2GroupBox.Location = new System.Drawing.Point(25, 157);
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size(625, 81);
            this.offsetShort2GroupBox.TabIndex = 4;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2 (SN 00001)";
            // 
            // short2LossFreqPE
            // 
            this.short2LossFreqPE.AllowSpace = false;
            this.short2LossFreqPE.Location = new System.Drawing.Point(524, 48);
            this.short2LossFreqPE.Maximum = 10000000000D;
            this.short2LossFreqPE.MaxLength = 13;
            this.short2LossFreqPE.Minimum = 0D;
            this.short2LossFreqPE.Name = "short2LossFreqPE";
            this.short2LossFreqPE.ReadOnly = true;
            this.short2LossFreqPE.Size = new System.Drawing.Size(84, 20);
            this.short2LossFreqPE.TabIndex = 53;
            this.short2LossFreqPE.Text = "0";
            this.short2LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2LossFreqPE.ZeroNotAllowed = false;
            // 
            // short2LossFreqLabel
            // 
            this.short2LossFreqLabel.AutoSize = true;
            this.short2LossFreqLabel.Location = new System.Drawing.Point(522, 33);
            this.short2LossFreqLabel.Name = "short2LossFreqLabel";
            this.short2LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.short2LossFreqLabel.TabIndex = 52;
            this.short2LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // short2LineLossPE
            // 
            this.short2LineLossPE.AllowSpace = false;
            this.short2LineLossPE.Location = new System.Drawing.Point(428, 49);
            this.short2LineLossPE.Maximum = 10000000000D;
            this.short2LineLossPE.MaxLength = 13;
            this.short2LineLossPE.Minimum = 0D;
            this.short2LineLossPE.Name = "short2LineLossPE";
            this.short2LineLossPE.ReadOnly = true;
            this.short2LineLossPE.Size = new System.Drawing.Size(84, 20);
            this.short2LineLossPE.TabIndex = 51;
            this.short2LineLossPE.Text = "0";
            this.short2LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2LineLossPE.ZeroNotAllowed = false;
            // 
            // short2LineLossLabel
            // 
            this.short2LineLossLabel.AutoSize = true;
            this.short2LineLossLabel.Location = new System.Drawing.Point(425, 33);
            this.short2LineLossLabel.Name = "short2LineLossLabel";
            this.short2LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.short2LineLossLabel.TabIndex = 50;
            this.short2LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(328, 49);
            this.short2OffsetLengthPE.Maximum = 10000000000D;
            this.short2OffsetLengthPE.MaxLength = 13;
            this.short2OffsetLengthPE.Minimum = 0D;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.ReadOnly = true;
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short2OffsetLengthPE.TabIndex = 5;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short2Inductance3PE
            // 
            this.short2Inductance3PE.AllowSpace = false;
            this.short2Inductance3PE.Location = new System.Drawing.Point(244, 48);
            this.short2Inductance3PE.Maximum = 10000000000D;
            this.short2Inductance3PE.MaxLength = 9;
            this.short2Inductance3PE.Minimum = 0D;
            this.short2Inductance3PE.Name = "short2Inductance3PE";
            this.short2Inductance3PE.ReadOnly = true;
            this.short2Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance3PE.TabIndex = 4;
            this.short2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance3PE.ZeroNotAllowed = false;
            // 
            // short2Inductance2PE
            // 
            this.short2Inductance2PE.AllowSpace = false;
            this.short2Inductance2PE.Location = new System.Drawing.Point(167, 49);
            this.short2Inductance2PE.Maximum = 10000000000D;
            this.short2Inductance2PE.MaxLength = 9;
            this.short2Inductance2PE.Minimum = 0D;
            this.short2Inductance2PE.Name = "short2Inductance2PE";
            this.short2Inductance2PE.ReadOnly = true;
            this.short2Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance2PE.TabIndex = 3;
            this.short2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance2PE.ZeroNotAllowed = false;
            // 
            // short2Inductance1PE
            // 
            this.short2Inductance1PE.AllowSpace = false;
            this.short2Inductance1PE.Location = new System.Drawing.Point(90, 49);
            this.short2Inductance1PE.Maximum = 10000000000D;
            this.short2Inductance1PE.MaxLength = 9;
            this.short2Inductance1PE.Minimum = 0D;
            this.short2Inductance1PE.Name = "short2Inductance1PE";
            this.short2Inductance1PE.ReadOnly = true;
            this.short2Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance1PE.TabIndex = 2;
            this.short2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance1PE.ZeroNotAllowed = false;
            // 
            // short2Inductance0PE
            // 
            this.short2Inductance0PE.AllowSpace = false;
            this.short2Inductance0PE.Location = new System.Drawing.Point(11, 49);
            this.short2Inductance0PE.Maximum = 10000000000D;
            this.short2Inductance0PE.MaxLength = 9;
            this.short2Inductance0PE.Minimum = 0D;
            this.short2Inductance0PE.Name = "short2Inductance0PE";
            this.short2Inductance0PE.ReadOnly = true;
            this.short2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance0PE.TabIndex = 1;
            this.short2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance0PE.ZeroNotAllowed = false;
            // 
            // short2OffsetLengthLabel
            // 
            this.short2OffsetLengthLabel.AutoSize = true;
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point(326, 33);
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short2Inductance3Label
            // 
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point(242, 33);
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            // 
            // short2Inductance2Label
            // 
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point(164, 33);
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            // 
            // short2Inductance1Label
            // 
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point(87, 33);
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            // 
            // short2Inductance0Label
            // 
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point(9, 33);
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
            // 
            // offsetShort1GroupBox
            // 
            this.offsetShort1GroupBox.Controls.Add(this.short1LossFreqPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1LossFreqLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1LineLossPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1LineLossLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0Label);
            this.offsetShort1GroupBox.Location = new System.Drawing.Point(25, 69);
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size(625, 82);
            this.offsetShort1GroupBox.TabIndex = 3;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1 (SN 00001)";
            // 
            // short1LossFreqPE
            // 
            this.short1LossFreqPE.AllowSpace = false;
            this.short1LossFreqPE.Location = new System.Drawing.Point(519, 41);
            this.short1LossFreqPE.Maximum = 10000000000D;
            this.short1LossFreqPE.MaxLength = 13;
            this.short1LossFreqPE.Minimum = 0D;
            this.short1LossFreqPE.Name = "short1LossFreqPE";
            this.short1LossFreqPE.ReadOnly = true;
            this.short1LossFreqPE.Size = new System.Drawing.Size(84, 20);
            this.short1LossFreqPE.TabIndex = 49;
            this.short1LossFreqPE.Text = "0";
            this.short1LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1LossFreqPE.ZeroNotAllowed = false;
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(328, 41);
            this.short1OffsetLengthPE.Maximum = 10000000000D;
            this.short1OffsetLengthPE.MaxLength = 13;
            this.short1OffsetLengthPE.Minimum = 0D;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.ReadOnly = true;
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short1OffsetLengthPE.TabIndex = 5;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short1LossFreqLabel
            // 
            this.short1LossFreqLabel.AutoSize = true;
            this.short1LossFreqLabel.Location = new System.Drawing.Point(517, 27);
            this.short1LossFreqLabel.Name = "short1LossFreqLabel";
            this.short1LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.short1LossFreqLabel.TabIndex = 48;
            this.short1LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // short1Inductance3PE
            // 
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point(244, 41);
            this.short1Inductance3PE.Maximum = 10000000000D;
            this.short1Inductance3PE.MaxLength = 9;
            this.short1Inductance3PE.Minimum = 0D;
            this.short1Inductance3PE.Name = "short1Inductance3PE";
            this.short1Inductance3PE.ReadOnly = true;
            this.short1Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance3PE.TabIndex = 4;
            this.short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance3PE.ZeroNotAllowed = false;
            // 
            // short1LineLossPE
            // 
            this.short1LineLossPE.AllowSpace = false;
            this.short1LineLossPE.Location = new System.Drawing.Point(428, 41);
            this.short1LineLossPE.Maximum = 10000000000D;
            this.short1LineLossPE.MaxLength = 13;
            this.short1LineLossPE.Minimum = 0D;
            this.short1LineLossPE.Name = "short1LineLossPE";
            this.short1LineLossPE.ReadOnly = true;
            this.short1LineLossPE.Size = new System.Drawing.Size(84, 20);
            this.short1LineLossPE.TabIndex = 47;
            this.short1LineLossPE.Text = "0";
            this.short1LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1LineLossPE.ZeroNotAllowed = false;
            // 
            // short1Inductance2PE
            // 
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point(167, 41);
            this.short1Inductance2PE.Maximum = 10000000000D;
            this.short1Inductance2PE.MaxLength = 9;
            this.short1Inductance2PE.Minimum = 0D;
            this.short1Inductance2PE.Name = "short1Inductance2PE";
            this.short1Inductance2PE.ReadOnly = true;
            this.short1Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance2PE.TabIndex = 3;
            this.short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance2PE.ZeroNotAllowed = false;
            // 
            // short1LineLossLabel
            // 
            this.short1LineLossLabel.AutoSize = true;
            this.short1LineLossLabel.Location = new System.Drawing.Point(425, 26);
            this.short1LineLossLabel.Name = "short1LineLossLabel";
            this.short1LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.short1LineLossLabel.TabIndex = 46;
            this.short1LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // short1Inductance1PE
            // 
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point(91, 41);
            this.short1Inductance1PE.Maximum = 10000000000D;
            this.short1Inductance1PE.MaxLength = 9;
            this.short1Inductance1PE.Minimum = 0D;
            this.short1Inductance1PE.Name = "short1Inductance1PE";
            this.short1Inductance1PE.ReadOnly = true;
            this.short1Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance1PE.TabIndex = 2;
            this.short1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance1PE.ZeroNotAllowed = false;
            // 
            // short1Inductance0PE
            // 
            this.short1Inductance0PE.AllowSpace = false;
            this.short1Inductance0PE.Location = new System.Drawing.Point(11, 41);
            this.short1Inductance0PE.Maximum = 10000000000D;
            this.short1Inductance0PE.MaxLength = 9;
            this.short1Inductance0PE.Minimum = 0D;
            this.short1Inductance0PE.Name = "short1Inductance0PE";
            this.short1Inductance0PE.ReadOnly = true;
            this.short1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance0PE.TabIndex = 1;
            this.short1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance0PE.ZeroNotAllowed = false;
            // 
            // short1OffsetLengthLabel
            // 
            this.short1OffsetLengthLabel.AutoSize = true;
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point(326, 26);
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short1Inductance3Label
            // 
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point(242, 26);
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance3Label.TabIndex = 0;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            // 
            // short1Inductance2Label
            // 
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point(166, 26);
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance2Label.TabIndex = 0;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            // 
            // short1Inductance1Label
            // 
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point(86, 26);
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance1Label.TabIndex = 0;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            // 
            // short1Inductance0Label
            // 
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point(8, 26);
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            // 
            // short3Inductance0Label
            // 
            this.short3Inductance0Label.AutoSize = true;
            this.short3Inductance0Label.Location = new System.Drawing.Point(8, 29);
            this.short3Inductance0Label.Name = "short3Inductance0Label";
            this.short3Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance0Label.TabIndex = 0;
            this.short3Inductance0Label.Text = "L0 (e-12)";
            // 
            // short3Inductance1Label
            // 
            this.short3Inductance1Label.AutoSize = true;
            this.short3Inductance1Label.Location = new System.Drawing.Point(87, 29);
            this.short3Inductance1Label.Name = "short3Inductance1Label";
            this.short3Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance1Label.TabIndex = 0;
            this.short3Inductance1Label.Text = "L1 (e-24)";
            // 
            // short3Inductance2Label
            // 
            this.short3Inductance2Label.AutoSize = true;
            this.short3Inductance2Label.Location = new System.Drawing.Point(164, 29);
            this.short3Inductance2Label.Name = "short3Inductance2Label";
            this.short3Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance2Label.TabIndex = 0;
            this.short3Inductance2Label.Text = "L2 (e-33)";
            // 
            // short3Inductance3Label
            // 
            this.short3Inductance3Label.AutoSize = true;
            this.short3Inductance3Label.Location = new System.Drawing.Point(240, 29);
            this.short3Inductance3Label.Name = "short3Inductance3Label";
            this.short3Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance3Label.TabIndex = 0;
            this.short3Inductance3Label.Text = "L3 (e-42)";
            // 
            // short3OffsetLengthLabel
            // 
            this.short3OffsetLengthLabel.AutoSize = true;
            this.short3OffsetLengthLabel.Location = new System.Drawing.Point(323, 30);
            this.short3OffsetLengthLabel.Name = "short3OffsetLengthLabel";
            this.short3OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short3OffsetLengthLabel.TabIndex = 0;
            this.short3OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short3Inductance0PE
            // 
            this.short3Inductance0PE.AllowSpace = false;
            this.short3Inductance0PE.Location = new System.Drawing.Point(12, 46);
            this.short3Inductance0PE.Maximum = 10000000000D;
            this.short3Inductance0PE.MaxLength = 9;
            this.short3Inductance0PE.Minimum = 0D;
            this.short3Inductance0PE.Name = "short3Inductance0PE";
            this.short3Inductance0PE.ReadOnly = true;
            this.short3Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance0PE.TabIndex = 1;
            this.short3Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance0PE.ZeroNotAllowed = false;
            // 
            // short3Inductance1PE
            // 
            this.short3Inductance1PE.AllowSpace = false;
            this.short3Inductance1PE.Location = new System.Drawing.Point(92, 46);
            this.short3Inductance1PE.Maximum = 10000000000D;
            this.short3Inductance1PE.MaxLength = 9;
            this.short3Inductance1PE.Minimum = 0D;
            this.short3Inductance1PE.Name = "short3Inductance1PE";
            this.short3Inductance1PE.ReadOnly = true;
            this.short3Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance1PE.TabIndex = 2;
            this.short3Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance1PE.ZeroNotAllowed = false;
            // 
            // short3Inductance2PE
            // 
            this.short3Inductance2PE.AllowSpace = false;
            this.short3Inductance2PE.Location = new System.Drawing.Point(168, 46);
            this.short3Inductance2PE.Maximum = 10000000000D;
            this.short3Inductance2PE.MaxLength = 9;
            this.short3Inductance2PE.Minimum = 0D;
            this.short3Inductance2PE.Name = "short3Inductance2PE";
            this.short3Inductance2PE.ReadOnly = true;
            this.short3Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance2PE.TabIndex = 3;
            this.short3Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance2PE.ZeroNotAllowed = false;
            // 
            // short3Inductance3PE
            // 
            this.short3Inductance3PE.AllowSpace = false;
            this.short3Inductance3PE.Location = new System.Drawing.Point(245, 46);
            this.short3Inductance3PE.Maximum = 10000000000D;
            this.short3Inductance3PE.MaxLength = 9;
            this.short3Inductance3PE.Minimum = 0D;
            this.short3Inductance3PE.Name = "short3Inductance3PE";
            this.short3Inductance3PE.ReadOnly = true;
            this.short3Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance3PE.TabIndex = 4;
            this.short3Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance3PE.ZeroNotAllowed = false;
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.AllowSpace = false;
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(328, 46);
            this.short3OffsetLengthPE.Maximum = 10000000000D;
            this.short3OffsetLengthPE.MaxLength = 13;
            this.short3OffsetLengthPE.Minimum = 0D;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.ReadOnly = true;
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short3OffsetLengthPE.TabIndex = 5;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort3GroupBox
            // 
            this.offsetShort3GroupBox.Controls.Add(this.short3LossFreqPE);
            this.offsetShort3GroupBox.Controls.Add(this.short3LossFreqLabel);
            this.offsetShort3GroupBox.Controls.Add(this.short3LineLossPE);
            this.offsetShort3GroupBox.Controls.Add(this.short3LineLossLabel);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthPE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthLabel);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0Label);
            this.offsetShort3GroupBox.Location = new System.Drawing.Point(25, 244);
            this.offsetShort3GroupBox.Name = "offsetShort3GroupBox";
            this.offsetShort3GroupBox.Size = new System.Drawing.Size(625, 82);
            this.offsetShort3GroupBox.TabIndex = 5;
            this.offsetShort3GroupBox.TabStop = false;
            this.offsetShort3GroupBox.Text = "Offset Short 3 (SN 00001)";
            // 
            // short3LossFreqPE
            // 
            this.short3LossFreqPE.AllowSpace = false;
            this.short3LossFreqPE.Location = new System.Drawing.Point(522, 45);
            this.short3LossFreqPE.Maximum = 10000000000D;
            this.short3LossFreqPE.MaxLength = 13;
            this.short3LossFreqPE.Minimum = 0D;
            this.short3LossFreqPE.Name = "short3LossFreqPE";
            this.short3LossFreqPE.ReadOnly = true;
            this.short3LossFreqPE.Size = new System.Drawing.Size(84, 20);
            this.short3LossFreqPE.TabIndex = 53;
            this.short3LossFreqPE.Text = "0";
            this.short3LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3LossFreqPE.ZeroNotAllowed = false;
            // 
            // short3LossFreqLabel
            // 
            this.short3LossFreqLabel.AutoSize = true;
            this.short3LossFreqLabel.Location = new System.Drawing.Point(520, 30);
            this.short3LossFreqLabel.Name = "short3LossFreqLabel";
            this.short3LossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.short3LossFreqLabel.TabIndex = 52;
            this.short3LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // short3LineLossPE
            // 
            this.short3LineLossPE.AllowSpace = false;
            this.short3LineLossPE.Location = new System.Drawing.Point(425, 46);
            this.short3LineLossPE.Maximum = 10000000000D;
            this.short3LineLossPE.MaxLength = 13;
            this.short3LineLossPE.Minimum = 0D;
            this.short3LineLossPE.Name = "short3LineLossPE";
            this.short3LineLossPE.ReadOnly = true;
            this.short3LineLossPE.Size = new System.Drawing.Size(84, 20);
            this.short3LineLossPE.TabIndex = 51;
            this.short3LineLossPE.Text = "0";
            this.short3LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3LineLossPE.ZeroNotAllowed = false;
            // 
            // short3LineLossLabel
            // 
            this.short3LineLossLabel.AutoSize = true;
            this.short3LineLossLabel.Location = new System.Drawing.Point(423, 30);
            this.short3LineLossLabel.Name = "short3LineLossLabel";
            this.short3LineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.short3LineLossLabel.TabIndex = 50;
            this.short3LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(411, 43);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(496, 43);
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.ReadOnly = true;
            this.serialNumberPE.Size = new System.Drawing.Size(152, 20);
            this.serialNumberPE.TabIndex = 2;
            this.serialNumberPE.Text = "000001";
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(411, 22);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Standard Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(496, 19);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.ReadOnly = true;
            this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
            this.connectorLabelPE.TabIndex = 1;
            this.connectorLabelPE.Text = "SMA (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(285, 425);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // ShortSelectionGrpBox
            // 
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort3Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort2Sel);
            this.ShortSelectionGrpBox.Controls.Add(this.OffsetShort1Sel);
            this.ShortSelectionGrpBox.Location = new System.Drawing.Point(25, 361);
            this.ShortSelectionGrpBox.Name = "ShortSelectionGrpBox";
            this.ShortSelectionGrpBox.Size = new System.Drawing.Size(625, 55);
            this.ShortSelectionGrpBox.TabIndex = 54;
            this.ShortSelectionGrpBox.TabStop = false;
            this.ShortSelectionGrpBox.Text = "Select Short to use:";
            // 
            // OffsetShort3Sel
            // 
            this.OffsetShort3Sel.AutoSize = true;
            this.OffsetShort3Sel.Location = new System.Drawing.Point(412, 19);
            this.OffsetShort3Sel.Name = "OffsetShort3Sel";
            this.OffsetShort3Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort3Sel.TabIndex = 4;
            this.OffsetShort3Sel.Text = "Offset Short 3";
            this.OffsetShort3Sel.UseVisualStyleBackColor = true;
            this.OffsetShort3Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort2Sel
            // 
            this.OffsetShort2Sel.AutoSize = true;
            this.OffsetShort2Sel.Location = new System.Drawing.Point(227, 19);
            this.OffsetShort2Sel.Name = "OffsetShort2Sel";
            this.OffsetShort2Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort2Sel.TabIndex = 3;
            this.OffsetShort2Sel.Text = "Offset Short 2";
            this.OffsetShort2Sel.UseVisualStyleBackColor = true;
            this.OffsetShort2Sel.CheckedChanged += new System.EventHandler(this.OffsetShortSel_CheckedChanged);
            // 
            // OffsetShort1Sel
            // 
            this.OffsetShort1Sel.AutoSize = true;
            this.OffsetShort1Sel.Checked = true;
            this.OffsetShort1Sel.Location = new System.Drawing.Point(33, 19);
            this.OffsetShort1Sel.Name = "OffsetShort1Sel";
            this.OffsetShort1Sel.Size = new System.Drawing.Size(90, 17);
            this.OffsetShort1Sel.TabIndex = 2;
            this.OffsetShort1Sel.TabStop = true;
            this.OffsetShort1Sel.Text = "Offset Short 1";
            this.OffsetShort1Sel.UseVisualStyleBackColor = true;
            // 
            // StandardInfoMultipleTripleOffsetShortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(668, 487);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "StandardInfoMultipleTripleOffsetShortDlg";
            this.Text = "Standard Info (mSSS)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.offsetShort2GroupBox.ResumeLayout(false);
            this.offsetShort2GroupBox.PerformLayout();
            this.offsetShort1GroupBox.ResumeLayout(false);
            this.offsetShort1GroupBox.PerformLayout();
            this.offsetShort3GroupBox.ResumeLayout(false);
            this.offsetShort3GroupBox.PerformLayout();
            this.ShortSelectionGrpBox.ResumeLayout(false);
            this.ShortSelectionGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Dispose and initialization

    }
}
