/*
 * Shows, read-only, the calibration-standard parameters of one broadband coax cal kit for a single
 * connector type and sex. The caller sets ConnectorId and Sex, and when the base class calls
 * SubscribeEvents(true), the dialog looks up the matching model in MTCalibrator.CalKitAccess. It
 * then fills the load, open, short and three offset-short group boxes, plus the header fields,
 * from that model. The model field set by GetModel is the one shared state, and every filler reads
 * it through BroadBandCalKit. Values are rescaled from the model's units into the units printed on
 * each label, then written as text.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Display-only dialog built on BaseCalKitDialogControl, whose scrollablePanel and
    /// toolStripContainer host every control created here. No handler writes values back to the
    /// model.
    /// </summary>
    public class StandardInfoBroadbandCalDlg : BaseCalKitDialogControl
    {
        #region Automatic Vars

        // Local Variables
        private CalKitConst.BroadbandCalConnectorId connectorId = CalKitConst.BroadbandCalConnectorId.CNT_2_4MACH;
        /// <summary>
        /// Selection state read when the form initializes. It defaults to the male model of the
        /// connector id above unless the caller changes it first.
        /// </summary>
        private ConnectorSex connectorSex = ConnectorSex.MALE;
        /// <summary>
        /// Model picked by GetModel. It stays null until the first subscribe, so nothing may read
        /// BroadBandCalKit before that.
        /// </summary>
        private IBroadbandCalRefModel model;

        /// <summary>
        /// Designer container released in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox OpenGroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OpenOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OpenCapacitance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OpenCapacitance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OpenCapacitance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OpenCapacitance0PE;
        private System.Windows.Forms.Label OpenOffsetLengthLabel;
        private System.Windows.Forms.Label OpenCapacitance3Label;
        private System.Windows.Forms.Label OpenCapacitance2Label;
        private System.Windows.Forms.Label OpenCapacitance1Label;
        private System.Windows.Forms.Label OpenCapacitance0Label;
        private System.Windows.Forms.Label note3;
        private System.Windows.Forms.GroupBox ShortGroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox ShortOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox ShortInductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox ShortInductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox ShortInductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox ShortInductance0PE;
        private System.Windows.Forms.Label ShortOffsetLengthLabel;
        private System.Windows.Forms.Label ShortInductance3Label;
        private System.Windows.Forms.Label ShortInductance2Label;
        private System.Windows.Forms.Label ShortInductance1Label;
        private System.Windows.Forms.Label ShortInductance0Label;
        private System.Windows.Forms.GroupBox BroadbandLoadGroupBox;
        private System.Windows.Forms.GroupBox BBload1GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Load1Inductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Load1LineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Load1ImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Load1CapacitancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Load1ResistancePE;
        private System.Windows.Forms.Label Load1ResistanceLabel;
        private System.Windows.Forms.Label Load1ImpedanceLabel;
        private System.Windows.Forms.Label Load1Inductance0Label;
        private System.Windows.Forms.Label Load1CapacitanceLabel;
        private System.Windows.Forms.Label Load1LineLengthLabel;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.Label ConnectorLabelLabel;
        private System.Windows.Forms.MaskedTextBox ConnectorLabelPE;
        private System.Windows.Forms.Label SerialNumberLabel;
        private System.Windows.Forms.MaskedTextBox SerialNumberPE;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.GroupBox OffsetShort1GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Short1OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort1Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort1Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort1Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort1Inductance0PE;
        private System.Windows.Forms.Label Short1OffsetLengthLabel;
        private System.Windows.Forms.Label OffsetShort1Inductance3Label;
        private System.Windows.Forms.Label OffsetShort1Inductance2Label;
        private System.Windows.Forms.Label OffsetShort1Inductance1Label;
        private System.Windows.Forms.Label OffsetShort1Inductance0Label;
        private System.Windows.Forms.GroupBox OffsetShort3GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Short3OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort3Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort3Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort3Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort3Inductance0PE;
        private System.Windows.Forms.Label Short3OffsetLengthLabel;
        private System.Windows.Forms.Label OffsetShort3Inductance3Label;
        private System.Windows.Forms.Label OffsetShort3Inductance2Label;
        private System.Windows.Forms.Label OffsetShort3Inductance1Label;
        private System.Windows.Forms.Label OffsetShort3Inductance0Label;
        private System.Windows.Forms.GroupBox OffsetShort2GroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Short2OffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort2Inductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort2Inductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort2Inductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetShort2Inductance0PE;
        private System.Windows.Forms.Label Short2OffsetLengthLabel;
        private System.Windows.Forms.Label OffsetShort2Inductance3Label;
        private System.Windows.Forms.Label OffsetShort2Inductance2Label;
        private System.Windows.Forms.Label OffsetShort2Inductance1Label;
        private System.Windows.Forms.Label OffsetShort2Inductance0Label;
        /// <summary>
        /// Loss fields for each standard, filled from that standard's LossModel as a line loss plus
        /// the reference frequency it is quoted at.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort1LossFreqPE;
        protected System.Windows.Forms.Label offsetShort1LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort1LineLossPE;
        protected System.Windows.Forms.Label offsetShort1LineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort2LossFreqPE;
        protected System.Windows.Forms.Label offsetShort2LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort2LineLossPE;
        protected System.Windows.Forms.Label offsetShort2LineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort3LossFreqPE;
        protected System.Windows.Forms.Label offsetShort3LossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetShort3LineLossPE;
        protected System.Windows.Forms.Label offsetShort3LineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortLossFreqPE;
        protected System.Windows.Forms.Label shortLossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortLineLossPE;
        protected System.Windows.Forms.Label shortLineLossLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openLossFreqPE;
        protected System.Windows.Forms.Label openLossFreqLabel;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox openLineLossPE;
        protected System.Windows.Forms.Label openLineLossLabel;

        #endregion Automatic Vars

        #region Construction and Termination

        /// <summary>
        /// InitializeComponent must run first, since the label rewrites below dereference controls
        /// it creates.
        /// </summary>
        public StandardInfoBroadbandCalDlg()
        {
            //Call to standard code required to setup the UI Item component sizing and positioning.
            InitializeComponent();

            // Overwrites the designer's "R (Ohms)" and "Z0 (Ohms)" texts with the omega symbol. It
            // must come after InitializeComponent or the designer text would win.
            Load1ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            Load1ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Standard dispose pattern: the container is released only on an explicit dispose, and
        /// base.Dispose always runs so inherited controls are freed too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Construction and Termination

        #region Accessors

        /// <summary>
        /// Plain field accessor. It must be set before SubscribeEvents(true) runs, because the
        /// model and the serial number are both looked up from this id at that moment.
        /// </summary>
        public CalKitConst.BroadbandCalConnectorId ConnectorId
        {
            get
            {
                return connectorId;
            }
            set
            {
                connectorId = value;
            }
        }

        /// <summary>
        /// Chooses male or female model in GetModel. Like ConnectorId, changes take effect only at
        /// the next subscribe.
        /// </summary>
        public ConnectorSex Sex
        {
            get
            {
                return connectorSex;
            }
            set
            {
                connectorSex = value;
            }
        }

        #endregion Accessors

        #region Private Methods
        /// <summary>
        /// Read-only view of the model field, used by all the fillers so they share the one
        /// instance GetModel chose.
        /// </summary>
        private IBroadbandCalRefModel BroadBandCalKit
        {
            get { return model; }
        }
        /// <summary>
        /// Indexes the kit table by the id mapped through GetAppropriateConnectorId, then takes one
        /// sex's model. Only MALE picks MaleModel; every other ConnectorSex value falls to
        /// FemaleModel.
        /// </summary>
        private void GetModel()
        {
            if (Sex == ConnectorSex.MALE)
            {
                model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[connectorId.GetAppropriateConnectorId()].MaleModel;
            }
            else
            {
                model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[connectorId.GetAppropriateConnectorId()].FemaleModel;
            }
            
        }
        /// <summary>
        /// The base runs first, then the fields are refreshed only on subscribe, not on
        /// unsubscribe. So each subscribe re-reads the current ConnectorId and Sex.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                InitializeThisForm();
        }

        /// <summary>
        /// Order matters: GetModel must run before the fillers, since each one dereferences
        /// BroadBandCalKit and would throw on a null model.
        /// </summary>
        private void InitializeThisForm()
        {            
            GetModel();
            InitializeLoad();
            InitializeOpen();
            InitializeShorts();
            InitializeGroupBoxAndConnectorInfo();
            
        }
        /// <summary>
        /// Replaces the designer group-box titles with serial numbers read from each standard's
        /// model.
        /// </summary>
        private void InitializeGroupBoxAndConnectorInfo()
        {
            BBload1GroupBox.Text = "BB Load 1 " + "(SN " + BroadBandCalKit.LoadModel.SerialNumber + ")";
            ShortGroupBox.Text = "Short " + "(SN " + BroadBandCalKit.ShortModel.SerialNumber + ")";
            OpenGroupBox.Text = "Open " + "(SN " + BroadBandCalKit.OpenModel.SerialNumber + ")";

            // Reads ShortsModel at indexes 0, 1 and 2, so the model must hold at least three
            // offset shorts. InitializeShorts relies on the same three entries.
            OffsetShort1GroupBox.Text = "Offset Short 1 " + "(SN " + BroadBandCalKit.ShortsModel[0].SerialNumber + ")";
            OffsetShort2GroupBox.Text = "Offset Short 2 " + "(SN " + BroadBandCalKit.ShortsModel[1].SerialNumber + ")";
            OffsetShort3GroupBox.Text = "Offset Short 3 " + "(SN " + BroadBandCalKit.ShortsModel[2].SerialNumber + ")";

            // The label comes from the sex-specific model, while the serial number below comes
            // from the kit entry itself, so male and female show the same kit serial.
            ConnectorLabelPE.Text = BroadBandCalKit.Label;
            SerialNumberPE.Text = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[connectorId.GetAppropriateConnectorId()].SerialNumber.ToString();
        }

        /// <summary>
        /// Resistance and Z0 are shown unscaled. Capacitance, length and inductance are rescaled to
        /// match the C0 (e-15), l0 (mm) and L0 (e-12) labels.
        /// </summary>
        private void InitializeLoad()
        {
            // ToString and Convert.ToString format with the current culture, so the decimal
            // separator follows the user's locale.
            Load1ResistancePE.Text = BroadBandCalKit.LoadModel.Resistance.ToString();
            Load1ImpedancePE.Text = BroadBandCalKit.LoadModel.LineImped.ToString();
            double capacitance = BroadBandCalKit.LoadModel.Capacitance;
            double lineLength = BroadBandCalKit.LoadModel.Length;
            double inductance = BroadBandCalKit.LoadModel.Inductance0;

            // Multiplying by 1e15 shows the value in units of 1e-15. For example, a capacitance of
            // 1.5e-14 displays as 15, up to floating-point rounding.
            Load1CapacitancePE.Text = Convert.ToString(capacitance * 1.0e15);
            // Scaled by 1000 to match the mm label, so a length of 0.0025 displays as 2.5.
            Load1LineLengthPE.Text = Convert.ToString(lineLength * 1000);
            Load1Inductance0PE.Text = Convert.ToString(inductance * 1.0e12);
        }

        /// <summary>
        /// The open standard uses four capacitance polynomial coefficients, C0 to C3, per the note3
        /// formula. Each is scaled by the inverse of the exponent on its label.
        /// </summary>
        private void InitializeOpen()
        {
            double capacitance0 = BroadBandCalKit.OpenModel.Capacitance0;
            double capacitance1 = BroadBandCalKit.OpenModel.Capacitance1;
            double capacitance2 = BroadBandCalKit.OpenModel.Capacitance2;
            double capacitance3 = BroadBandCalKit.OpenModel.Capacitance3;
            double length = BroadBandCalKit.OpenModel.Length;

            OpenCapacitance0PE.Text = Convert.ToString(capacitance0 * 1.0e15);
            // C1 through C3 use 1e27, 1e36 and 1e45, matching the C1 (e-27), C2 (e-36) and C3
            // (e-45) labels. A C1 of 2e-27 therefore shows as 2.
            OpenCapacitance1PE.Text = Convert.ToString(capacitance1 * 1.0e27);
            OpenCapacitance2PE.Text = Convert.ToString(capacitance2 * 1.0e36);
            OpenCapacitance3PE.Text = Convert.ToString(capacitance3 * 1.0e45);
            // Offset length uses the same ×1000 scaling into mm as the load's line length.
            OpenOffsetLengthPE.Text = Convert.ToString(length * 1000);
                                    
            double lineLoss = BroadBandCalKit.OpenModel.LossModel.LineLoss;
            double refFrequency = BroadBandCalKit.OpenModel.LossModel.RefFrequency;

            // Divided by 1000 to match the dB/mm label, so a stored 2000 displays as 2.
            openLineLossPE.Text = Convert.ToString(lineLoss / 1000.0);
            // Divided by 1e9 to show GHz. A reference frequency of 5e9 displays as 5.
            openLossFreqPE.Text = Convert.ToString(refFrequency / 1000000000.0);
        }

        /// <summary>
        /// Fills the plain short and then the three offset shorts with the same sequence of steps.
        /// The locals are reused for each standard, so every block must reload all five values plus
        /// the loss pair before writing its boxes.
        /// </summary>
        private void InitializeShorts()
        {
            double inductance0 = BroadBandCalKit.ShortModel.Inductance0;
            double inductance1 = BroadBandCalKit.ShortModel.Inductance1;
            double inductance2 = BroadBandCalKit.ShortModel.Inductance2;
            double inductance3 = BroadBandCalKit.ShortModel.Inductance3;
            double length = BroadBandCalKit.ShortModel.Length;            

            // Inductance coefficients L0 to L3 scale by 1e12, 1e24, 1e33 and 1e42, the inverse of
            // the exponents on the L labels. An L0 of 3e-12 therefore shows as 3.
            ShortInductance0PE.Text = Convert.ToString(inductance0 * 1.0e12);
            ShortInductance1PE.Text = Convert.ToString(inductance1 * 1.0e24);
            ShortInductance2PE.Text = Convert.ToString(inductance2 * 1.0e33);
            ShortInductance3PE.Text = Convert.ToString(inductance3 * 1.0e42);
            // Same ×1000 length scaling into mm as the open standard.
            ShortOffsetLengthPE.Text = Convert.ToString(length * 1000);

            double lineLoss = BroadBandCalKit.ShortModel.LossModel.LineLoss;
            double refFrequency = BroadBandCalKit.ShortModel.LossModel.RefFrequency;

            // Loss scaling matches the open standard: ÷1000 for dB/mm and ÷1e9 for GHz.
            shortLineLossPE.Text = Convert.ToString(lineLoss / 1000.0);
            shortLossFreqPE.Text = Convert.ToString(refFrequency / 1000000000.0);          

            // First offset short, ShortsModel[0], goes to the OffsetShort1 boxes. Index n feeds
            // group n+1.
            inductance0 = BroadBandCalKit.ShortsModel[0].Inductance0;
            inductance1 = BroadBandCalKit.ShortsModel[0].Inductance1;
            inductance2 = BroadBandCalKit.ShortsModel[0].Inductance2;
            inductance3 = BroadBandCalKit.ShortsModel[0].Inductance3;
            length = BroadBandCalKit.ShortsModel[0].Length;

            OffsetShort1Inductance0PE.Text = Convert.ToString(inductance0 * 1.0e12);
            OffsetShort1Inductance1PE.Text = Convert.ToString(inductance1 * 1.0e24);
            OffsetShort1Inductance2PE.Text = Convert.ToString(inductance2 * 1.0e33);
            OffsetShort1Inductance3PE.Text = Convert.ToString(inductance3 * 1.0e42);
            Short1OffsetLengthPE.Text = Convert.ToString(length * 1000);

            lineLoss = BroadBandCalKit.ShortsModel[0].LossModel.LineLoss;
            refFrequency = BroadBandCalKit.ShortsModel[0].LossModel.RefFrequency;

            offsetShort1LineLossPE.Text = Convert.ToString(lineLoss / 1000.0);
            offsetShort1LossFreqPE.Text = Convert.ToString(refFrequency / 1000000000.0);          

            // Second offset short, ShortsModel[1], goes to the OffsetShort2 boxes.
            inductance0 = BroadBandCalKit.ShortsModel[1].Inductance0;
            inductance1 = BroadBandCalKit.ShortsModel[1].Inductance1;
            inductance2 = BroadBandCalKit.ShortsModel[1].Inductance2;
            inductance3 = BroadBandCalKit.ShortsModel[1].Inductance3;
            length = BroadBandCalKit.ShortsModel[1].Length;

            OffsetShort2Inductance0PE.Text = Convert.ToString(inductance0 * 1.0e12);
            OffsetShort2Inductance1PE.Text = Convert.ToString(inductance1 * 1.0e24);
            OffsetShort2Inductance2PE.Text = Convert.ToString(inductance2 * 1.0e33);
            OffsetShort2Inductance3PE.Text = Convert.ToString(inductance3 * 1.0e42);
            Short2OffsetLengthPE.Text = Convert.ToString(length * 1000);

            lineLoss = BroadBandCalKit.ShortsModel[1].LossModel.LineLoss;
            refFrequency = BroadBandCalKit.ShortsModel[1].LossModel.RefFrequency;

            offsetShort2LineLossPE.Text = Convert.ToString(lineLoss / 1000.0);
            offsetShort2LossFreqPE.Text = Convert.ToString(refFrequency / 1000000000.0);

            // Third offset short, ShortsModel[2], goes to the OffsetShort3 boxes. This is the
            // highest index read, hence the three-entry requirement.
            inductance0 = BroadBandCalKit.ShortsModel[2].Inductance0;
            inductance1 = BroadBandCalKit.ShortsModel[2].Inductance1;
            inductance2 = BroadBandCalKit.ShortsModel[2].Inductance2;
            inductance3 = BroadBandCalKit.ShortsModel[2].Inductance3;
            length = BroadBandCalKit.ShortsModel[2].Length;

            OffsetShort3Inductance0PE.Text = Convert.ToString(inductance0 * 1.0e12);
            OffsetShort3Inductance1PE.Text = Convert.ToString(inductance1 * 1.0e24);
            OffsetShort3Inductance2PE.Text = Convert.ToString(inductance2 * 1.0e33);
            OffsetShort3Inductance3PE.Text = Convert.ToString(inductance3 * 1.0e42);
            Short3OffsetLengthPE.Text = Convert.ToString(length * 1000);

            lineLoss = BroadBandCalKit.ShortsModel[2].LossModel.LineLoss;
            refFrequency = BroadBandCalKit.ShortsModel[2].LossModel.RefFrequency;

            // The last loss pair written. After this, every value box in the form holds model
            // data, except where a model value formats to an empty string.
            offsetShort3LineLossPE.Text = Convert.ToString(lineLoss / 1000.0);
            offsetShort3LossFreqPE.Text = Convert.ToString(refFrequency / 1000000000.0);
        }
        #endregion Private Methods  

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control, with layout suspended throughout so positions apply
        /// in one pass at ResumeLayout. All value boxes are ReadOnly, so users can view but not
        /// edit. The group-box titles and R/Z0 label texts set here are overwritten at runtime, by
        /// InitializeGroupBoxAndConnectorInfo and the constructor respectively.
        /// </summary>
        private void InitializeComponent()
        {
            this.OpenGroupBox = new System.Windows.Forms.GroupBox();
            this.openLossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openLossFreqLabel = new System.Windows.Forms.Label();
            this.openLineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openLineLossLabel = new System.Windows.Forms.Label();
            this.OpenOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OpenCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OpenCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OpenCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OpenCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OpenOffsetLengthLabel = new System.Windows.Forms.Label();
            this.OpenCapacitance3Label = new System.Windows.Forms.Label();
            this.OpenCapacitance2Label = new System.Windows.Forms.Label();
            this.OpenCapacitance1Label = new System.Windows.Forms.Label();
            this.OpenCapacitance0Label = new System.Windows.Forms.Label();
            this.note3 = new System.Windows.Forms.Label();
            this.ShortGroupBox = new System.Windows.Forms.GroupBox();
            this.shortLossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortLossFreqLabel = new System.Windows.Forms.Label();
            this.shortLineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortLineLossLabel = new System.Windows.Forms.Label();
            this.ShortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.ShortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.ShortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.ShortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.ShortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.ShortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.ShortInductance3Label = new System.Windows.Forms.Label();
            this.ShortInductance2Label = new System.Windows.Forms.Label();
            this.ShortInductance1Label = new System.Windows.Forms.Label();
            this.ShortInductance0Label = new System.Windows.Forms.Label();
            this.BroadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.note1 = new System.Windows.Forms.Label();
            this.BBload1GroupBox = new System.Windows.Forms.GroupBox();
            this.Load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Load1ResistanceLabel = new System.Windows.Forms.Label();
            this.Load1Inductance0Label = new System.Windows.Forms.Label();
            this.Load1ImpedanceLabel = new System.Windows.Forms.Label();
            this.Load1CapacitanceLabel = new System.Windows.Forms.Label();
            this.Load1LineLengthLabel = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.ConnectorLabelLabel = new System.Windows.Forms.Label();
            this.ConnectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.SerialNumberLabel = new System.Windows.Forms.Label();
            this.SerialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.OffsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.offsetShort1LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort1LossFreqLabel = new System.Windows.Forms.Label();
            this.offsetShort1LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort1LineLossLabel = new System.Windows.Forms.Label();
            this.Short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.OffsetShort1Inductance3Label = new System.Windows.Forms.Label();
            this.OffsetShort1Inductance2Label = new System.Windows.Forms.Label();
            this.OffsetShort1Inductance1Label = new System.Windows.Forms.Label();
            this.OffsetShort1Inductance0Label = new System.Windows.Forms.Label();
            this.OffsetShort2GroupBox = new System.Windows.Forms.GroupBox();
            this.offsetShort2LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort2LossFreqLabel = new System.Windows.Forms.Label();
            this.offsetShort2LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort2LineLossLabel = new System.Windows.Forms.Label();
            this.Short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort2Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort2Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort2Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Short2OffsetLengthLabel = new System.Windows.Forms.Label();
            this.OffsetShort2Inductance3Label = new System.Windows.Forms.Label();
            this.OffsetShort2Inductance2Label = new System.Windows.Forms.Label();
            this.OffsetShort2Inductance1Label = new System.Windows.Forms.Label();
            this.OffsetShort2Inductance0Label = new System.Windows.Forms.Label();
            this.OffsetShort3GroupBox = new System.Windows.Forms.GroupBox();
            this.offsetShort3LossFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort3LossFreqLabel = new System.Windows.Forms.Label();
            this.offsetShort3LineLossPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort3LineLossLabel = new System.Windows.Forms.Label();
            this.Short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort3Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort3Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort3Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.OffsetShort3Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.Short3OffsetLengthLabel = new System.Windows.Forms.Label();
            this.OffsetShort3Inductance3Label = new System.Windows.Forms.Label();
            this.OffsetShort3Inductance2Label = new System.Windows.Forms.Label();
            this.OffsetShort3Inductance1Label = new System.Windows.Forms.Label();
            this.OffsetShort3Inductance0Label = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.OpenGroupBox.SuspendLayout();
            this.ShortGroupBox.SuspendLayout();
            this.BroadbandLoadGroupBox.SuspendLayout();
            this.BBload1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.OffsetShort1GroupBox.SuspendLayout();
            this.OffsetShort2GroupBox.SuspendLayout();
            this.OffsetShort3GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.OffsetShort3GroupBox);
            this.scrollablePanel.Controls.Add(this.OffsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.OffsetShort1GroupBox);
            this.scrollablePanel.Controls.Add(this.OKbutton);
            this.scrollablePanel.Controls.Add(this.SerialNumberLabel);
            this.scrollablePanel.Controls.Add(this.SerialNumberPE);
            this.scrollablePanel.Controls.Add(this.OpenGroupBox);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.ShortGroupBox);
            this.scrollablePanel.Controls.Add(this.BroadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.ConnectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.ConnectorLabelPE);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.scrollablePanel.Size = new System.Drawing.Size(944, 864);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(944, 864);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(944, 889);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // OpenGroupBox
            // 
            this.OpenGroupBox.Controls.Add(this.openLossFreqPE);
            this.OpenGroupBox.Controls.Add(this.openLossFreqLabel);
            this.OpenGroupBox.Controls.Add(this.openLineLossPE);
            this.OpenGroupBox.Controls.Add(this.openLineLossLabel);
            this.OpenGroupBox.Controls.Add(this.OpenOffsetLengthPE);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance3PE);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance2PE);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance1PE);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance0PE);
            this.OpenGroupBox.Controls.Add(this.OpenOffsetLengthLabel);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance3Label);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance2Label);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance1Label);
            this.OpenGroupBox.Controls.Add(this.OpenCapacitance0Label);
            this.OpenGroupBox.Location = new System.Drawing.Point(13, 382);
            this.OpenGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.OpenGroupBox.Name = "OpenGroupBox";
            this.OpenGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OpenGroupBox.Size = new System.Drawing.Size(902, 80);
            this.OpenGroupBox.TabIndex = 5;
            this.OpenGroupBox.TabStop = false;
            this.OpenGroupBox.Text = "Open (SN xxxxxx)";
            // 
            // openLossFreqPE
            // 
            this.openLossFreqPE.AllowSpace = false;
            this.openLossFreqPE.Location = new System.Drawing.Point(764, 40);
            this.openLossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            this.openLossFreqPE.Maximum = 1e+10;
            this.openLossFreqPE.MaxLength = 13;
            this.openLossFreqPE.Minimum = 0D;
            this.openLossFreqPE.Name = "openLossFreqPE";
            this.openLossFreqPE.ReadOnly = true;
            this.openLossFreqPE.Size = new System.Drawing.Size(111, 22);
            this.openLossFreqPE.TabIndex = 45;
            this.openLossFreqPE.Text = "0";
            this.openLossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openLossFreqPE.ZeroNotAllowed = false;
            // 
            // openLossFreqLabel
            // 
            this.openLossFreqLabel.AutoSize = true;
            this.openLossFreqLabel.Location = new System.Drawing.Point(761, 22);
            this.openLossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.openLossFreqLabel.Name = "openLossFreqLabel";
            this.openLossFreqLabel.Size = new System.Drawing.Size(135, 17);
            this.openLossFreqLabel.TabIndex = 44;
            this.openLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // openLineLossPE
            // 
            this.openLineLossPE.AllowSpace = false;
            this.openLineLossPE.Location = new System.Drawing.Point(630, 40);
            this.openLineLossPE.Margin = new System.Windows.Forms.Padding(4);
            this.openLineLossPE.Maximum = 1e+10;
            this.openLineLossPE.MaxLength = 13;
            this.openLineLossPE.Minimum = 0D;
            this.openLineLossPE.Name = "openLineLossPE";
            this.openLineLossPE.ReadOnly = true;
            this.openLineLossPE.Size = new System.Drawing.Size(111, 22);
            this.openLineLossPE.TabIndex = 43;
            this.openLineLossPE.Text = "0";
            this.openLineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openLineLossPE.ZeroNotAllowed = false;
            // 
            // openLineLossLabel
            // 
            this.openLineLossLabel.AutoSize = true;
            this.openLineLossLabel.Location = new System.Drawing.Point(627, 21);
            this.openLineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.openLineLossLabel.Name = "openLineLossLabel";
            this.openLineLossLabel.Size = new System.Drawing.Size(126, 17);
            this.openLineLossLabel.TabIndex = 42;
            this.openLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // OpenOffsetLengthPE
            // 
            this.OpenOffsetLengthPE.AllowSpace = false;
            this.OpenOffsetLengthPE.Location = new System.Drawing.Point(499, 41);
            this.OpenOffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.OpenOffsetLengthPE.Maximum = 1e+10;
            this.OpenOffsetLengthPE.MaxLength = 13;
            this.OpenOffsetLengthPE.Minimum = 0D;
            this.OpenOffsetLengthPE.Name = "OpenOffsetLengthPE";
            this.OpenOffsetLengthPE.ReadOnly = true;
            this.OpenOffsetLengthPE.Size = new System.Drawing.Size(111, 22);
            this.OpenOffsetLengthPE.TabIndex = 5;
            this.OpenOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // OpenCapacitance3PE
            // 
            this.OpenCapacitance3PE.AllowSpace = false;
            this.OpenCapacitance3PE.Location = new System.Drawing.Point(380, 41);
            this.OpenCapacitance3PE.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCapacitance3PE.Maximum = 1e+10;
            this.OpenCapacitance3PE.MaxLength = 9;
            this.OpenCapacitance3PE.Minimum = 0D;
            this.OpenCapacitance3PE.Name = "OpenCapacitance3PE";
            this.OpenCapacitance3PE.ReadOnly = true;
            this.OpenCapacitance3PE.Size = new System.Drawing.Size(79, 22);
            this.OpenCapacitance3PE.TabIndex = 4;
            this.OpenCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenCapacitance3PE.ZeroNotAllowed = false;
            // 
            // OpenCapacitance2PE
            // 
            this.OpenCapacitance2PE.AllowSpace = false;
            this.OpenCapacitance2PE.Location = new System.Drawing.Point(277, 41);
            this.OpenCapacitance2PE.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCapacitance2PE.Maximum = 1e+10;
            this.OpenCapacitance2PE.MaxLength = 9;
            this.OpenCapacitance2PE.Minimum = 0D;
            this.OpenCapacitance2PE.Name = "OpenCapacitance2PE";
            this.OpenCapacitance2PE.ReadOnly = true;
            this.OpenCapacitance2PE.Size = new System.Drawing.Size(79, 22);
            this.OpenCapacitance2PE.TabIndex = 3;
            this.OpenCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenCapacitance2PE.ZeroNotAllowed = false;
            // 
            // OpenCapacitance1PE
            // 
            this.OpenCapacitance1PE.AllowSpace = false;
            this.OpenCapacitance1PE.Location = new System.Drawing.Point(175, 41);
            this.OpenCapacitance1PE.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCapacitance1PE.Maximum = 1e+10;
            this.OpenCapacitance1PE.MaxLength = 9;
            this.OpenCapacitance1PE.Minimum = 0D;
            this.OpenCapacitance1PE.Name = "OpenCapacitance1PE";
            this.OpenCapacitance1PE.ReadOnly = true;
            this.OpenCapacitance1PE.Size = new System.Drawing.Size(79, 22);
            this.OpenCapacitance1PE.TabIndex = 2;
            this.OpenCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenCapacitance1PE.ZeroNotAllowed = false;
            // 
            // OpenCapacitance0PE
            // 
            this.OpenCapacitance0PE.AllowSpace = false;
            this.OpenCapacitance0PE.Location = new System.Drawing.Point(69, 41);
            this.OpenCapacitance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.OpenCapacitance0PE.Maximum = 1e+10;
            this.OpenCapacitance0PE.MaxLength = 9;
            this.OpenCapacitance0PE.Minimum = 0D;
            this.OpenCapacitance0PE.Name = "OpenCapacitance0PE";
            this.OpenCapacitance0PE.ReadOnly = true;
            this.OpenCapacitance0PE.Size = new System.Drawing.Size(79, 22);
            this.OpenCapacitance0PE.TabIndex = 1;
            this.OpenCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OpenCapacitance0PE.ZeroNotAllowed = false;
            // 
            // OpenOffsetLengthLabel
            // 
            this.OpenOffsetLengthLabel.AutoSize = true;
            this.OpenOffsetLengthLabel.Location = new System.Drawing.Point(495, 21);
            this.OpenOffsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenOffsetLengthLabel.Name = "OpenOffsetLengthLabel";
            this.OpenOffsetLengthLabel.Size = new System.Drawing.Size(125, 17);
            this.OpenOffsetLengthLabel.TabIndex = 0;
            this.OpenOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // OpenCapacitance3Label
            // 
            this.OpenCapacitance3Label.AutoSize = true;
            this.OpenCapacitance3Label.Location = new System.Drawing.Point(376, 21);
            this.OpenCapacitance3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenCapacitance3Label.Name = "OpenCapacitance3Label";
            this.OpenCapacitance3Label.Size = new System.Drawing.Size(68, 17);
            this.OpenCapacitance3Label.TabIndex = 0;
            this.OpenCapacitance3Label.Text = "C3 (e-45)";
            // 
            // OpenCapacitance2Label
            // 
            this.OpenCapacitance2Label.AutoSize = true;
            this.OpenCapacitance2Label.Location = new System.Drawing.Point(273, 21);
            this.OpenCapacitance2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenCapacitance2Label.Name = "OpenCapacitance2Label";
            this.OpenCapacitance2Label.Size = new System.Drawing.Size(68, 17);
            this.OpenCapacitance2Label.TabIndex = 0;
            this.OpenCapacitance2Label.Text = "C2 (e-36)";
            // 
            // OpenCapacitance1Label
            // 
            this.OpenCapacitance1Label.AutoSize = true;
            this.OpenCapacitance1Label.Location = new System.Drawing.Point(171, 20);
            this.OpenCapacitance1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenCapacitance1Label.Name = "OpenCapacitance1Label";
            this.OpenCapacitance1Label.Size = new System.Drawing.Size(68, 17);
            this.OpenCapacitance1Label.TabIndex = 0;
            this.OpenCapacitance1Label.Text = "C1 (e-27)";
            // 
            // OpenCapacitance0Label
            // 
            this.OpenCapacitance0Label.AutoSize = true;
            this.OpenCapacitance0Label.Location = new System.Drawing.Point(64, 20);
            this.OpenCapacitance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OpenCapacitance0Label.Name = "OpenCapacitance0Label";
            this.OpenCapacitance0Label.Size = new System.Drawing.Size(68, 17);
            this.OpenCapacitance0Label.TabIndex = 0;
            this.OpenCapacitance0Label.Text = "C0 (e-15)";
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(9, 753);
            this.note3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(571, 17);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // ShortGroupBox
            // 
            this.ShortGroupBox.Controls.Add(this.shortLossFreqPE);
            this.ShortGroupBox.Controls.Add(this.shortLossFreqLabel);
            this.ShortGroupBox.Controls.Add(this.shortLineLossPE);
            this.ShortGroupBox.Controls.Add(this.shortLineLossLabel);
            this.ShortGroupBox.Controls.Add(this.ShortOffsetLengthPE);
            this.ShortGroupBox.Controls.Add(this.ShortInductance3PE);
            this.ShortGroupBox.Controls.Add(this.ShortInductance2PE);
            this.ShortGroupBox.Controls.Add(this.ShortInductance1PE);
            this.ShortGroupBox.Controls.Add(this.ShortInductance0PE);
            this.ShortGroupBox.Controls.Add(this.ShortOffsetLengthLabel);
            this.ShortGroupBox.Controls.Add(this.ShortInductance3Label);
            this.ShortGroupBox.Controls.Add(this.ShortInductance2Label);
            this.ShortGroupBox.Controls.Add(this.ShortInductance1Label);
            this.ShortGroupBox.Controls.Add(this.ShortInductance0Label);
            this.ShortGroupBox.Location = new System.Drawing.Point(13, 289);
            this.ShortGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.ShortGroupBox.Name = "ShortGroupBox";
            this.ShortGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.ShortGroupBox.Size = new System.Drawing.Size(902, 79);
            this.ShortGroupBox.TabIndex = 4;
            this.ShortGroupBox.TabStop = false;
            this.ShortGroupBox.Text = "Short (SN xxxxxx)";
            // 
            // shortLossFreqPE
            // 
            this.shortLossFreqPE.AllowSpace = false;
            this.shortLossFreqPE.Location = new System.Drawing.Point(763, 38);
            this.shortLossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            this.shortLossFreqPE.Maximum = 1e+10;
            this.shortLossFreqPE.MaxLength = 13;
            this.shortLossFreqPE.Minimum = 0D;
            this.shortLossFreqPE.Name = "shortLossFreqPE";
            this.shortLossFreqPE.ReadOnly = true;
            this.shortLossFreqPE.Size = new System.Drawing.Size(111, 22);
            this.shortLossFreqPE.TabIndex = 41;
            this.shortLossFreqPE.Text = "0";
            this.shortLossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortLossFreqPE.ZeroNotAllowed = false;
            // 
            // shortLossFreqLabel
            // 
            this.shortLossFreqLabel.AutoSize = true;
            this.shortLossFreqLabel.Location = new System.Drawing.Point(760, 20);
            this.shortLossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shortLossFreqLabel.Name = "shortLossFreqLabel";
            this.shortLossFreqLabel.Size = new System.Drawing.Size(135, 17);
            this.shortLossFreqLabel.TabIndex = 40;
            this.shortLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // shortLineLossPE
            // 
            this.shortLineLossPE.AllowSpace = false;
            this.shortLineLossPE.Location = new System.Drawing.Point(629, 38);
            this.shortLineLossPE.Margin = new System.Windows.Forms.Padding(4);
            this.shortLineLossPE.Maximum = 1e+10;
            this.shortLineLossPE.MaxLength = 13;
            this.shortLineLossPE.Minimum = 0D;
            this.shortLineLossPE.Name = "shortLineLossPE";
            this.shortLineLossPE.ReadOnly = true;
            this.shortLineLossPE.Size = new System.Drawing.Size(111, 22);
            this.shortLineLossPE.TabIndex = 39;
            this.shortLineLossPE.Text = "0";
            this.shortLineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortLineLossPE.ZeroNotAllowed = false;
            // 
            // shortLineLossLabel
            // 
            this.shortLineLossLabel.AutoSize = true;
            this.shortLineLossLabel.Location = new System.Drawing.Point(626, 19);
            this.shortLineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shortLineLossLabel.Name = "shortLineLossLabel";
            this.shortLineLossLabel.Size = new System.Drawing.Size(126, 17);
            this.shortLineLossLabel.TabIndex = 38;
            this.shortLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // ShortOffsetLengthPE
            // 
            this.ShortOffsetLengthPE.AllowSpace = false;
            this.ShortOffsetLengthPE.Location = new System.Drawing.Point(498, 39);
            this.ShortOffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.ShortOffsetLengthPE.Maximum = 1e+10;
            this.ShortOffsetLengthPE.MaxLength = 13;
            this.ShortOffsetLengthPE.Minimum = 0D;
            this.ShortOffsetLengthPE.Name = "ShortOffsetLengthPE";
            this.ShortOffsetLengthPE.ReadOnly = true;
            this.ShortOffsetLengthPE.Size = new System.Drawing.Size(111, 22);
            this.ShortOffsetLengthPE.TabIndex = 5;
            this.ShortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShortOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // ShortInductance3PE
            // 
            this.ShortInductance3PE.AllowSpace = false;
            this.ShortInductance3PE.Location = new System.Drawing.Point(377, 39);
            this.ShortInductance3PE.Margin = new System.Windows.Forms.Padding(4);
            this.ShortInductance3PE.Maximum = 1e+10;
            this.ShortInductance3PE.MaxLength = 9;
            this.ShortInductance3PE.Minimum = 0D;
            this.ShortInductance3PE.Name = "ShortInductance3PE";
            this.ShortInductance3PE.ReadOnly = true;
            this.ShortInductance3PE.Size = new System.Drawing.Size(79, 22);
            this.ShortInductance3PE.TabIndex = 4;
            this.ShortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShortInductance3PE.ZeroNotAllowed = false;
            // 
            // ShortInductance2PE
            // 
            this.ShortInductance2PE.AllowSpace = false;
            this.ShortInductance2PE.Location = new System.Drawing.Point(276, 39);
            this.ShortInductance2PE.Margin = new System.Windows.Forms.Padding(4);
            this.ShortInductance2PE.Maximum = 1e+10;
            this.ShortInductance2PE.MaxLength = 9;
            this.ShortInductance2PE.Minimum = 0D;
            this.ShortInductance2PE.Name = "ShortInductance2PE";
            this.ShortInductance2PE.ReadOnly = true;
            this.ShortInductance2PE.Size = new System.Drawing.Size(79, 22);
            this.ShortInductance2PE.TabIndex = 3;
            this.ShortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShortInductance2PE.ZeroNotAllowed = false;
            // 
            // ShortInductance1PE
            // 
            this.ShortInductance1PE.AllowSpace = false;
            this.ShortInductance1PE.Location = new System.Drawing.Point(173, 39);
            this.ShortInductance1PE.Margin = new System.Windows.Forms.Padding(4);
            this.ShortInductance1PE.Maximum = 1e+10;
            this.ShortInductance1PE.MaxLength = 9;
            this.ShortInductance1PE.Minimum = 0D;
            this.ShortInductance1PE.Name = "ShortInductance1PE";
            this.ShortInductance1PE.ReadOnly = true;
            this.ShortInductance1PE.Size = new System.Drawing.Size(79, 22);
            this.ShortInductance1PE.TabIndex = 2;
            this.ShortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShortInductance1PE.ZeroNotAllowed = false;
            // 
            // ShortInductance0PE
            // 
            this.ShortInductance0PE.AllowSpace = false;
            this.ShortInductance0PE.Location = new System.Drawing.Point(68, 39);
            this.ShortInductance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.ShortInductance0PE.Maximum = 1e+10;
            this.ShortInductance0PE.MaxLength = 9;
            this.ShortInductance0PE.Minimum = 0D;
            this.ShortInductance0PE.Name = "ShortInductance0PE";
            this.ShortInductance0PE.ReadOnly = true;
            this.ShortInductance0PE.Size = new System.Drawing.Size(79, 22);
            this.ShortInductance0PE.TabIndex = 1;
            this.ShortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShortInductance0PE.ZeroNotAllowed = false;
            // 
            // ShortOffsetLengthLabel
            // 
            this.ShortOffsetLengthLabel.AutoSize = true;
            this.ShortOffsetLengthLabel.Location = new System.Drawing.Point(494, 20);
            this.ShortOffsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ShortOffsetLengthLabel.Name = "ShortOffsetLengthLabel";
            this.ShortOffsetLengthLabel.Size = new System.Drawing.Size(125, 17);
            this.ShortOffsetLengthLabel.TabIndex = 0;
            this.ShortOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // ShortInductance3Label
            // 
            this.ShortInductance3Label.AutoSize = true;
            this.ShortInductance3Label.Location = new System.Drawing.Point(373, 20);
            this.ShortInductance3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ShortInductance3Label.Name = "ShortInductance3Label";
            this.ShortInductance3Label.Size = new System.Drawing.Size(67, 17);
            this.ShortInductance3Label.TabIndex = 0;
            this.ShortInductance3Label.Text = "L3 (e-42)";
            // 
            // ShortInductance2Label
            // 
            this.ShortInductance2Label.AutoSize = true;
            this.ShortInductance2Label.Location = new System.Drawing.Point(272, 20);
            this.ShortInductance2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ShortInductance2Label.Name = "ShortInductance2Label";
            this.ShortInductance2Label.Size = new System.Drawing.Size(67, 17);
            this.ShortInductance2Label.TabIndex = 0;
            this.ShortInductance2Label.Text = "L2 (e-33)";
            // 
            // ShortInductance1Label
            // 
            this.ShortInductance1Label.AutoSize = true;
            this.ShortInductance1Label.Location = new System.Drawing.Point(169, 20);
            this.ShortInductance1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ShortInductance1Label.Name = "ShortInductance1Label";
            this.ShortInductance1Label.Size = new System.Drawing.Size(67, 17);
            this.ShortInductance1Label.TabIndex = 0;
            this.ShortInductance1Label.Text = "L1 (e-24)";
            // 
            // ShortInductance0Label
            // 
            this.ShortInductance0Label.AutoSize = true;
            this.ShortInductance0Label.Location = new System.Drawing.Point(64, 20);
            this.ShortInductance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ShortInductance0Label.Name = "ShortInductance0Label";
            this.ShortInductance0Label.Size = new System.Drawing.Size(67, 17);
            this.ShortInductance0Label.TabIndex = 0;
            this.ShortInductance0Label.Text = "L0 (e-12)";
            // 
            // BroadbandLoadGroupBox
            // 
            this.BroadbandLoadGroupBox.Controls.Add(this.note1);
            this.BroadbandLoadGroupBox.Controls.Add(this.BBload1GroupBox);
            this.BroadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.BroadbandLoadGroupBox.Location = new System.Drawing.Point(13, 75);
            this.BroadbandLoadGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.BroadbandLoadGroupBox.Name = "BroadbandLoadGroupBox";
            this.BroadbandLoadGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.BroadbandLoadGroupBox.Size = new System.Drawing.Size(902, 209);
            this.BroadbandLoadGroupBox.TabIndex = 3;
            this.BroadbandLoadGroupBox.TabStop = false;
            this.BroadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(12, 183);
            this.note1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(270, 17);
            this.note1.TabIndex = 23;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // BBload1GroupBox
            // 
            this.BBload1GroupBox.Controls.Add(this.Load1Inductance0PE);
            this.BBload1GroupBox.Controls.Add(this.Load1LineLengthPE);
            this.BBload1GroupBox.Controls.Add(this.Load1ImpedancePE);
            this.BBload1GroupBox.Controls.Add(this.Load1CapacitancePE);
            this.BBload1GroupBox.Controls.Add(this.Load1ResistancePE);
            this.BBload1GroupBox.Controls.Add(this.Load1ResistanceLabel);
            this.BBload1GroupBox.Controls.Add(this.Load1Inductance0Label);
            this.BBload1GroupBox.Controls.Add(this.Load1ImpedanceLabel);
            this.BBload1GroupBox.Controls.Add(this.Load1CapacitanceLabel);
            this.BBload1GroupBox.Controls.Add(this.Load1LineLengthLabel);
            this.BBload1GroupBox.Location = new System.Drawing.Point(312, 55);
            this.BBload1GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.BBload1GroupBox.Name = "BBload1GroupBox";
            this.BBload1GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.BBload1GroupBox.Size = new System.Drawing.Size(547, 87);
            this.BBload1GroupBox.TabIndex = 1;
            this.BBload1GroupBox.TabStop = false;
            this.BBload1GroupBox.Text = "BB Load  (SN xxxxxx)";
            // 
            // Load1Inductance0PE
            // 
            this.Load1Inductance0PE.AllowSpace = false;
            this.Load1Inductance0PE.Location = new System.Drawing.Point(340, 47);
            this.Load1Inductance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.Load1Inductance0PE.Maximum = 1e+10;
            this.Load1Inductance0PE.MaxLength = 9;
            this.Load1Inductance0PE.Minimum = 0D;
            this.Load1Inductance0PE.Name = "Load1Inductance0PE";
            this.Load1Inductance0PE.ReadOnly = true;
            this.Load1Inductance0PE.Size = new System.Drawing.Size(79, 22);
            this.Load1Inductance0PE.TabIndex = 4;
            this.Load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1Inductance0PE.ZeroNotAllowed = false;
            // 
            // Load1LineLengthPE
            // 
            this.Load1LineLengthPE.AllowSpace = false;
            this.Load1LineLengthPE.Location = new System.Drawing.Point(235, 47);
            this.Load1LineLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.Load1LineLengthPE.Maximum = 1e+10;
            this.Load1LineLengthPE.MaxLength = 9;
            this.Load1LineLengthPE.Minimum = 0D;
            this.Load1LineLengthPE.Name = "Load1LineLengthPE";
            this.Load1LineLengthPE.ReadOnly = true;
            this.Load1LineLengthPE.Size = new System.Drawing.Size(79, 22);
            this.Load1LineLengthPE.TabIndex = 3;
            this.Load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1LineLengthPE.ZeroNotAllowed = false;
            // 
            // Load1ImpedancePE
            // 
            this.Load1ImpedancePE.AllowSpace = false;
            this.Load1ImpedancePE.Location = new System.Drawing.Point(131, 47);
            this.Load1ImpedancePE.Margin = new System.Windows.Forms.Padding(4);
            this.Load1ImpedancePE.Maximum = 1e+10;
            this.Load1ImpedancePE.MaxLength = 9;
            this.Load1ImpedancePE.Minimum = 0D;
            this.Load1ImpedancePE.Name = "Load1ImpedancePE";
            this.Load1ImpedancePE.ReadOnly = true;
            this.Load1ImpedancePE.Size = new System.Drawing.Size(79, 22);
            this.Load1ImpedancePE.TabIndex = 2;
            this.Load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1ImpedancePE.ZeroNotAllowed = false;
            // 
            // Load1CapacitancePE
            // 
            this.Load1CapacitancePE.AllowSpace = false;
            this.Load1CapacitancePE.Location = new System.Drawing.Point(444, 47);
            this.Load1CapacitancePE.Margin = new System.Windows.Forms.Padding(4);
            this.Load1CapacitancePE.Maximum = 1e+10;
            this.Load1CapacitancePE.MaxLength = 9;
            this.Load1CapacitancePE.Minimum = 0D;
            this.Load1CapacitancePE.Name = "Load1CapacitancePE";
            this.Load1CapacitancePE.ReadOnly = true;
            this.Load1CapacitancePE.Size = new System.Drawing.Size(79, 22);
            this.Load1CapacitancePE.TabIndex = 5;
            this.Load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1CapacitancePE.ZeroNotAllowed = false;
            // 
            // Load1ResistancePE
            // 
            this.Load1ResistancePE.AllowSpace = false;
            this.Load1ResistancePE.Location = new System.Drawing.Point(28, 47);
            this.Load1ResistancePE.Margin = new System.Windows.Forms.Padding(4);
            this.Load1ResistancePE.Maximum = 1e+10;
            this.Load1ResistancePE.MaxLength = 9;
            this.Load1ResistancePE.Minimum = 0D;
            this.Load1ResistancePE.Name = "Load1ResistancePE";
            this.Load1ResistancePE.ReadOnly = true;
            this.Load1ResistancePE.Size = new System.Drawing.Size(79, 22);
            this.Load1ResistancePE.TabIndex = 1;
            this.Load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load1ResistancePE.ZeroNotAllowed = false;
            // 
            // Load1ResistanceLabel
            // 
            this.Load1ResistanceLabel.AutoSize = true;
            this.Load1ResistanceLabel.Location = new System.Drawing.Point(24, 27);
            this.Load1ResistanceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Load1ResistanceLabel.Name = "Load1ResistanceLabel";
            this.Load1ResistanceLabel.Size = new System.Drawing.Size(69, 17);
            this.Load1ResistanceLabel.TabIndex = 0;
            this.Load1ResistanceLabel.Text = "R (Ohms)";
            // 
            // Load1Inductance0Label
            // 
            this.Load1Inductance0Label.AutoSize = true;
            this.Load1Inductance0Label.Location = new System.Drawing.Point(336, 27);
            this.Load1Inductance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Load1Inductance0Label.Name = "Load1Inductance0Label";
            this.Load1Inductance0Label.Size = new System.Drawing.Size(67, 17);
            this.Load1Inductance0Label.TabIndex = 0;
            this.Load1Inductance0Label.Text = "L0 (e-12)";
            // 
            // Load1ImpedanceLabel
            // 
            this.Load1ImpedanceLabel.AutoSize = true;
            this.Load1ImpedanceLabel.Location = new System.Drawing.Point(127, 27);
            this.Load1ImpedanceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Load1ImpedanceLabel.Name = "Load1ImpedanceLabel";
            this.Load1ImpedanceLabel.Size = new System.Drawing.Size(76, 17);
            this.Load1ImpedanceLabel.TabIndex = 0;
            this.Load1ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // Load1CapacitanceLabel
            // 
            this.Load1CapacitanceLabel.AutoSize = true;
            this.Load1CapacitanceLabel.Location = new System.Drawing.Point(440, 27);
            this.Load1CapacitanceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Load1CapacitanceLabel.Name = "Load1CapacitanceLabel";
            this.Load1CapacitanceLabel.Size = new System.Drawing.Size(68, 17);
            this.Load1CapacitanceLabel.TabIndex = 0;
            this.Load1CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // Load1LineLengthLabel
            // 
            this.Load1LineLengthLabel.AutoSize = true;
            this.Load1LineLengthLabel.Location = new System.Drawing.Point(231, 27);
            this.Load1LineLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Load1LineLengthLabel.Name = "Load1LineLengthLabel";
            this.Load1LineLengthLabel.Size = new System.Drawing.Size(55, 17);
            this.Load1LineLengthLabel.TabIndex = 0;
            this.Load1LineLengthLabel.Text = "l0 (mm)";
            // 
            // broadbandLoad1ModelPic
            // 
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(16, 23);
            this.broadbandLoad1ModelPic.Margin = new System.Windows.Forms.Padding(4);
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(288, 156);
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 22;
            this.broadbandLoad1ModelPic.TabStop = false;
            // 
            // ConnectorLabelLabel
            // 
            this.ConnectorLabelLabel.AutoSize = true;
            this.ConnectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ConnectorLabelLabel.Location = new System.Drawing.Point(625, 20);
            this.ConnectorLabelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ConnectorLabelLabel.Name = "ConnectorLabelLabel";
            this.ConnectorLabelLabel.Size = new System.Drawing.Size(105, 17);
            this.ConnectorLabelLabel.TabIndex = 0;
            this.ConnectorLabelLabel.Text = "Standard Label";
            // 
            // ConnectorLabelPE
            // 
            this.ConnectorLabelPE.Location = new System.Drawing.Point(739, 16);
            this.ConnectorLabelPE.Margin = new System.Windows.Forms.Padding(4);
            this.ConnectorLabelPE.Name = "ConnectorLabelPE";
            this.ConnectorLabelPE.ReadOnly = true;
            this.ConnectorLabelPE.Size = new System.Drawing.Size(148, 22);
            this.ConnectorLabelPE.TabIndex = 1;
            this.ConnectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SerialNumberLabel
            // 
            this.SerialNumberLabel.AutoSize = true;
            this.SerialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.SerialNumberLabel.Location = new System.Drawing.Point(633, 52);
            this.SerialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SerialNumberLabel.Name = "SerialNumberLabel";
            this.SerialNumberLabel.Size = new System.Drawing.Size(98, 17);
            this.SerialNumberLabel.TabIndex = 0;
            this.SerialNumberLabel.Text = "Serial Number";
            // 
            // SerialNumberPE
            // 
            this.SerialNumberPE.Location = new System.Drawing.Point(739, 48);
            this.SerialNumberPE.Margin = new System.Windows.Forms.Padding(4);
            this.SerialNumberPE.Name = "SerialNumberPE";
            this.SerialNumberPE.ReadOnly = true;
            this.SerialNumberPE.Size = new System.Drawing.Size(148, 22);
            this.SerialNumberPE.TabIndex = 2;
            this.SerialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(389, 801);
            this.OKbutton.Margin = new System.Windows.Forms.Padding(4);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(100, 28);
            this.OKbutton.TabIndex = 0;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            // 
            // OffsetShort1GroupBox
            // 
            this.OffsetShort1GroupBox.Controls.Add(this.offsetShort1LossFreqPE);
            this.OffsetShort1GroupBox.Controls.Add(this.offsetShort1LossFreqLabel);
            this.OffsetShort1GroupBox.Controls.Add(this.offsetShort1LineLossPE);
            this.OffsetShort1GroupBox.Controls.Add(this.offsetShort1LineLossLabel);
            this.OffsetShort1GroupBox.Controls.Add(this.Short1OffsetLengthPE);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance3PE);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance2PE);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance1PE);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance0PE);
            this.OffsetShort1GroupBox.Controls.Add(this.Short1OffsetLengthLabel);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance3Label);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance2Label);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance1Label);
            this.OffsetShort1GroupBox.Controls.Add(this.OffsetShort1Inductance0Label);
            this.OffsetShort1GroupBox.Location = new System.Drawing.Point(13, 474);
            this.OffsetShort1GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1GroupBox.Name = "OffsetShort1GroupBox";
            this.OffsetShort1GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OffsetShort1GroupBox.Size = new System.Drawing.Size(902, 79);
            this.OffsetShort1GroupBox.TabIndex = 6;
            this.OffsetShort1GroupBox.TabStop = false;
            this.OffsetShort1GroupBox.Text = "Offset Short 1 (SN xxxxxx)";
            // 
            // offsetShort1LossFreqPE
            // 
            this.offsetShort1LossFreqPE.AllowSpace = false;
            this.offsetShort1LossFreqPE.Location = new System.Drawing.Point(763, 38);
            this.offsetShort1LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort1LossFreqPE.Maximum = 1e+10;
            this.offsetShort1LossFreqPE.MaxLength = 13;
            this.offsetShort1LossFreqPE.Minimum = 0D;
            this.offsetShort1LossFreqPE.Name = "offsetShort1LossFreqPE";
            this.offsetShort1LossFreqPE.ReadOnly = true;
            this.offsetShort1LossFreqPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort1LossFreqPE.TabIndex = 49;
            this.offsetShort1LossFreqPE.Text = "0";
            this.offsetShort1LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort1LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShort1LossFreqLabel
            // 
            this.offsetShort1LossFreqLabel.AutoSize = true;
            this.offsetShort1LossFreqLabel.Location = new System.Drawing.Point(760, 20);
            this.offsetShort1LossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort1LossFreqLabel.Name = "offsetShort1LossFreqLabel";
            this.offsetShort1LossFreqLabel.Size = new System.Drawing.Size(135, 17);
            this.offsetShort1LossFreqLabel.TabIndex = 48;
            this.offsetShort1LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // offsetShort1LineLossPE
            // 
            this.offsetShort1LineLossPE.AllowSpace = false;
            this.offsetShort1LineLossPE.Location = new System.Drawing.Point(634, 38);
            this.offsetShort1LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort1LineLossPE.Maximum = 1e+10;
            this.offsetShort1LineLossPE.MaxLength = 13;
            this.offsetShort1LineLossPE.Minimum = 0D;
            this.offsetShort1LineLossPE.Name = "offsetShort1LineLossPE";
            this.offsetShort1LineLossPE.ReadOnly = true;
            this.offsetShort1LineLossPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort1LineLossPE.TabIndex = 47;
            this.offsetShort1LineLossPE.Text = "0";
            this.offsetShort1LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort1LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShort1LineLossLabel
            // 
            this.offsetShort1LineLossLabel.AutoSize = true;
            this.offsetShort1LineLossLabel.Location = new System.Drawing.Point(631, 19);
            this.offsetShort1LineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort1LineLossLabel.Name = "offsetShort1LineLossLabel";
            this.offsetShort1LineLossLabel.Size = new System.Drawing.Size(126, 17);
            this.offsetShort1LineLossLabel.TabIndex = 46;
            this.offsetShort1LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // Short1OffsetLengthPE
            // 
            this.Short1OffsetLengthPE.AllowSpace = false;
            this.Short1OffsetLengthPE.Location = new System.Drawing.Point(500, 39);
            this.Short1OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.Short1OffsetLengthPE.Maximum = 1e+10;
            this.Short1OffsetLengthPE.MaxLength = 13;
            this.Short1OffsetLengthPE.Minimum = 0D;
            this.Short1OffsetLengthPE.Name = "Short1OffsetLengthPE";
            this.Short1OffsetLengthPE.ReadOnly = true;
            this.Short1OffsetLengthPE.Size = new System.Drawing.Size(111, 22);
            this.Short1OffsetLengthPE.TabIndex = 5;
            this.Short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // OffsetShort1Inductance3PE
            // 
            this.OffsetShort1Inductance3PE.AllowSpace = false;
            this.OffsetShort1Inductance3PE.Location = new System.Drawing.Point(377, 39);
            this.OffsetShort1Inductance3PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1Inductance3PE.Maximum = 1e+10;
            this.OffsetShort1Inductance3PE.MaxLength = 9;
            this.OffsetShort1Inductance3PE.Minimum = 0D;
            this.OffsetShort1Inductance3PE.Name = "OffsetShort1Inductance3PE";
            this.OffsetShort1Inductance3PE.ReadOnly = true;
            this.OffsetShort1Inductance3PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort1Inductance3PE.TabIndex = 4;
            this.OffsetShort1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort1Inductance3PE.ZeroNotAllowed = false;
            // 
            // OffsetShort1Inductance2PE
            // 
            this.OffsetShort1Inductance2PE.AllowSpace = false;
            this.OffsetShort1Inductance2PE.Location = new System.Drawing.Point(276, 39);
            this.OffsetShort1Inductance2PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1Inductance2PE.Maximum = 1e+10;
            this.OffsetShort1Inductance2PE.MaxLength = 9;
            this.OffsetShort1Inductance2PE.Minimum = 0D;
            this.OffsetShort1Inductance2PE.Name = "OffsetShort1Inductance2PE";
            this.OffsetShort1Inductance2PE.ReadOnly = true;
            this.OffsetShort1Inductance2PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort1Inductance2PE.TabIndex = 3;
            this.OffsetShort1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort1Inductance2PE.ZeroNotAllowed = false;
            // 
            // OffsetShort1Inductance1PE
            // 
            this.OffsetShort1Inductance1PE.AllowSpace = false;
            this.OffsetShort1Inductance1PE.Location = new System.Drawing.Point(173, 39);
            this.OffsetShort1Inductance1PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1Inductance1PE.Maximum = 1e+10;
            this.OffsetShort1Inductance1PE.MaxLength = 9;
            this.OffsetShort1Inductance1PE.Minimum = 0D;
            this.OffsetShort1Inductance1PE.Name = "OffsetShort1Inductance1PE";
            this.OffsetShort1Inductance1PE.ReadOnly = true;
            this.OffsetShort1Inductance1PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort1Inductance1PE.TabIndex = 2;
            this.OffsetShort1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort1Inductance1PE.ZeroNotAllowed = false;
            // 
            // OffsetShort1Inductance0PE
            // 
            this.OffsetShort1Inductance0PE.AllowSpace = false;
            this.OffsetShort1Inductance0PE.Location = new System.Drawing.Point(68, 39);
            this.OffsetShort1Inductance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort1Inductance0PE.Maximum = 1e+10;
            this.OffsetShort1Inductance0PE.MaxLength = 9;
            this.OffsetShort1Inductance0PE.Minimum = 0D;
            this.OffsetShort1Inductance0PE.Name = "OffsetShort1Inductance0PE";
            this.OffsetShort1Inductance0PE.ReadOnly = true;
            this.OffsetShort1Inductance0PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort1Inductance0PE.TabIndex = 1;
            this.OffsetShort1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort1Inductance0PE.ZeroNotAllowed = false;
            // 
            // Short1OffsetLengthLabel
            // 
            this.Short1OffsetLengthLabel.AutoSize = true;
            this.Short1OffsetLengthLabel.Location = new System.Drawing.Point(496, 20);
            this.Short1OffsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Short1OffsetLengthLabel.Name = "Short1OffsetLengthLabel";
            this.Short1OffsetLengthLabel.Size = new System.Drawing.Size(125, 17);
            this.Short1OffsetLengthLabel.TabIndex = 0;
            this.Short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // OffsetShort1Inductance3Label
            // 
            this.OffsetShort1Inductance3Label.AutoSize = true;
            this.OffsetShort1Inductance3Label.Location = new System.Drawing.Point(373, 20);
            this.OffsetShort1Inductance3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort1Inductance3Label.Name = "OffsetShort1Inductance3Label";
            this.OffsetShort1Inductance3Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort1Inductance3Label.TabIndex = 0;
            this.OffsetShort1Inductance3Label.Text = "L3 (e-42)";
            // 
            // OffsetShort1Inductance2Label
            // 
            this.OffsetShort1Inductance2Label.AutoSize = true;
            this.OffsetShort1Inductance2Label.Location = new System.Drawing.Point(272, 20);
            this.OffsetShort1Inductance2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort1Inductance2Label.Name = "OffsetShort1Inductance2Label";
            this.OffsetShort1Inductance2Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort1Inductance2Label.TabIndex = 0;
            this.OffsetShort1Inductance2Label.Text = "L2 (e-33)";
            // 
            // OffsetShort1Inductance1Label
            // 
            this.OffsetShort1Inductance1Label.AutoSize = true;
            this.OffsetShort1Inductance1Label.Location = new System.Drawing.Point(169, 20);
            this.OffsetShort1Inductance1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort1Inductance1Label.Name = "OffsetShort1Inductance1Label";
            this.OffsetShort1Inductance1Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort1Inductance1Label.TabIndex = 0;
            this.OffsetShort1Inductance1Label.Text = "L1 (e-24)";
            // 
            // OffsetShort1Inductance0Label
            // 
            this.OffsetShort1Inductance0Label.AutoSize = true;
            this.OffsetShort1Inductance0Label.Location = new System.Drawing.Point(64, 20);
            this.OffsetShort1Inductance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort1Inductance0Label.Name = "OffsetShort1Inductance0Label";
            this.OffsetShort1Inductance0Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort1Inductance0Label.TabIndex = 0;
            this.OffsetShort1Inductance0Label.Text = "L0 (e-12)";
            // 
            // OffsetShort2GroupBox
            // 
            this.OffsetShort2GroupBox.Controls.Add(this.offsetShort2LossFreqPE);
            this.OffsetShort2GroupBox.Controls.Add(this.offsetShort2LossFreqLabel);
            this.OffsetShort2GroupBox.Controls.Add(this.offsetShort2LineLossPE);
            this.OffsetShort2GroupBox.Controls.Add(this.offsetShort2LineLossLabel);
            this.OffsetShort2GroupBox.Controls.Add(this.Short2OffsetLengthPE);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance3PE);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance2PE);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance1PE);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance0PE);
            this.OffsetShort2GroupBox.Controls.Add(this.Short2OffsetLengthLabel);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance3Label);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance2Label);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance1Label);
            this.OffsetShort2GroupBox.Controls.Add(this.OffsetShort2Inductance0Label);
            this.OffsetShort2GroupBox.Location = new System.Drawing.Point(13, 572);
            this.OffsetShort2GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2GroupBox.Name = "OffsetShort2GroupBox";
            this.OffsetShort2GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OffsetShort2GroupBox.Size = new System.Drawing.Size(902, 79);
            this.OffsetShort2GroupBox.TabIndex = 7;
            this.OffsetShort2GroupBox.TabStop = false;
            this.OffsetShort2GroupBox.Text = "Offset Short 2 (SN xxxxxx)";
            // 
            // offsetShort2LossFreqPE
            // 
            this.offsetShort2LossFreqPE.AllowSpace = false;
            this.offsetShort2LossFreqPE.Location = new System.Drawing.Point(759, 39);
            this.offsetShort2LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort2LossFreqPE.Maximum = 1e+10;
            this.offsetShort2LossFreqPE.MaxLength = 13;
            this.offsetShort2LossFreqPE.Minimum = 0D;
            this.offsetShort2LossFreqPE.Name = "offsetShort2LossFreqPE";
            this.offsetShort2LossFreqPE.ReadOnly = true;
            this.offsetShort2LossFreqPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort2LossFreqPE.TabIndex = 57;
            this.offsetShort2LossFreqPE.Text = "0";
            this.offsetShort2LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort2LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShort2LossFreqLabel
            // 
            this.offsetShort2LossFreqLabel.AutoSize = true;
            this.offsetShort2LossFreqLabel.Location = new System.Drawing.Point(756, 21);
            this.offsetShort2LossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort2LossFreqLabel.Name = "offsetShort2LossFreqLabel";
            this.offsetShort2LossFreqLabel.Size = new System.Drawing.Size(135, 17);
            this.offsetShort2LossFreqLabel.TabIndex = 56;
            this.offsetShort2LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // offsetShort2LineLossPE
            // 
            this.offsetShort2LineLossPE.AllowSpace = false;
            this.offsetShort2LineLossPE.Location = new System.Drawing.Point(630, 40);
            this.offsetShort2LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort2LineLossPE.Maximum = 1e+10;
            this.offsetShort2LineLossPE.MaxLength = 13;
            this.offsetShort2LineLossPE.Minimum = 0D;
            this.offsetShort2LineLossPE.Name = "offsetShort2LineLossPE";
            this.offsetShort2LineLossPE.ReadOnly = true;
            this.offsetShort2LineLossPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort2LineLossPE.TabIndex = 55;
            this.offsetShort2LineLossPE.Text = "0";
            this.offsetShort2LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort2LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShort2LineLossLabel
            // 
            this.offsetShort2LineLossLabel.AutoSize = true;
            this.offsetShort2LineLossLabel.Location = new System.Drawing.Point(630, 20);
            this.offsetShort2LineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort2LineLossLabel.Name = "offsetShort2LineLossLabel";
            this.offsetShort2LineLossLabel.Size = new System.Drawing.Size(126, 17);
            this.offsetShort2LineLossLabel.TabIndex = 54;
            this.offsetShort2LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // Short2OffsetLengthPE
            // 
            this.Short2OffsetLengthPE.AllowSpace = false;
            this.Short2OffsetLengthPE.Location = new System.Drawing.Point(501, 39);
            this.Short2OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.Short2OffsetLengthPE.Maximum = 1e+10;
            this.Short2OffsetLengthPE.MaxLength = 13;
            this.Short2OffsetLengthPE.Minimum = 0D;
            this.Short2OffsetLengthPE.Name = "Short2OffsetLengthPE";
            this.Short2OffsetLengthPE.ReadOnly = true;
            this.Short2OffsetLengthPE.Size = new System.Drawing.Size(111, 22);
            this.Short2OffsetLengthPE.TabIndex = 5;
            this.Short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Short2OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // OffsetShort2Inductance3PE
            // 
            this.OffsetShort2Inductance3PE.AllowSpace = false;
            this.OffsetShort2Inductance3PE.Location = new System.Drawing.Point(377, 39);
            this.OffsetShort2Inductance3PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2Inductance3PE.Maximum = 1e+10;
            this.OffsetShort2Inductance3PE.MaxLength = 9;
            this.OffsetShort2Inductance3PE.Minimum = 0D;
            this.OffsetShort2Inductance3PE.Name = "OffsetShort2Inductance3PE";
            this.OffsetShort2Inductance3PE.ReadOnly = true;
            this.OffsetShort2Inductance3PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort2Inductance3PE.TabIndex = 4;
            this.OffsetShort2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort2Inductance3PE.ZeroNotAllowed = false;
            // 
            // OffsetShort2Inductance2PE
            // 
            this.OffsetShort2Inductance2PE.AllowSpace = false;
            this.OffsetShort2Inductance2PE.Location = new System.Drawing.Point(276, 39);
            this.OffsetShort2Inductance2PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2Inductance2PE.Maximum = 1e+10;
            this.OffsetShort2Inductance2PE.MaxLength = 9;
            this.OffsetShort2Inductance2PE.Minimum = 0D;
            this.OffsetShort2Inductance2PE.Name = "OffsetShort2Inductance2PE";
            this.OffsetShort2Inductance2PE.ReadOnly = true;
            this.OffsetShort2Inductance2PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort2Inductance2PE.TabIndex = 3;
            this.OffsetShort2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort2Inductance2PE.ZeroNotAllowed = false;
            // 
            // OffsetShort2Inductance1PE
            // 
            this.OffsetShort2Inductance1PE.AllowSpace = false;
            this.OffsetShort2Inductance1PE.Location = new System.Drawing.Point(173, 39);
            this.OffsetShort2Inductance1PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2Inductance1PE.Maximum = 1e+10;
            this.OffsetShort2Inductance1PE.MaxLength = 9;
            this.OffsetShort2Inductance1PE.Minimum = 0D;
            this.OffsetShort2Inductance1PE.Name = "OffsetShort2Inductance1PE";
            this.OffsetShort2Inductance1PE.ReadOnly = true;
            this.OffsetShort2Inductance1PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort2Inductance1PE.TabIndex = 2;
            this.OffsetShort2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort2Inductance1PE.ZeroNotAllowed = false;
            // 
            // OffsetShort2Inductance0PE
            // 
            this.OffsetShort2Inductance0PE.AllowSpace = false;
            this.OffsetShort2Inductance0PE.Location = new System.Drawing.Point(68, 39);
            this.OffsetShort2Inductance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort2Inductance0PE.Maximum = 1e+10;
            this.OffsetShort2Inductance0PE.MaxLength = 9;
            this.OffsetShort2Inductance0PE.Minimum = 0D;
            this.OffsetShort2Inductance0PE.Name = "OffsetShort2Inductance0PE";
            this.OffsetShort2Inductance0PE.ReadOnly = true;
            this.OffsetShort2Inductance0PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort2Inductance0PE.TabIndex = 1;
            this.OffsetShort2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort2Inductance0PE.ZeroNotAllowed = false;
            // 
            // Short2OffsetLengthLabel
            // 
            this.Short2OffsetLengthLabel.AutoSize = true;
            this.Short2OffsetLengthLabel.Location = new System.Drawing.Point(497, 20);
            this.Short2OffsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Short2OffsetLengthLabel.Name = "Short2OffsetLengthLabel";
            this.Short2OffsetLengthLabel.Size = new System.Drawing.Size(125, 17);
            this.Short2OffsetLengthLabel.TabIndex = 0;
            this.Short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // OffsetShort2Inductance3Label
            // 
            this.OffsetShort2Inductance3Label.AutoSize = true;
            this.OffsetShort2Inductance3Label.Location = new System.Drawing.Point(373, 20);
            this.OffsetShort2Inductance3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort2Inductance3Label.Name = "OffsetShort2Inductance3Label";
            this.OffsetShort2Inductance3Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort2Inductance3Label.TabIndex = 0;
            this.OffsetShort2Inductance3Label.Text = "L3 (e-42)";
            // 
            // OffsetShort2Inductance2Label
            // 
            this.OffsetShort2Inductance2Label.AutoSize = true;
            this.OffsetShort2Inductance2Label.Location = new System.Drawing.Point(272, 20);
            this.OffsetShort2Inductance2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort2Inductance2Label.Name = "OffsetShort2Inductance2Label";
            this.OffsetShort2Inductance2Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort2Inductance2Label.TabIndex = 0;
            this.OffsetShort2Inductance2Label.Text = "L2 (e-33)";
            // 
            // OffsetShort2Inductance1Label
            // 
            this.OffsetShort2Inductance1Label.AutoSize = true;
            this.OffsetShort2Inductance1Label.Location = new System.Drawing.Point(169, 20);
            this.OffsetShort2Inductance1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort2Inductance1Label.Name = "OffsetShort2Inductance1Label";
            this.OffsetShort2Inductance1Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort2Inductance1Label.TabIndex = 0;
            this.OffsetShort2Inductance1Label.Text = "L1 (e-24)";
            // 
            // OffsetShort2Inductance0Label
            // 
            this.OffsetShort2Inductance0Label.AutoSize = true;
            this.OffsetShort2Inductance0Label.Location = new System.Drawing.Point(64, 20);
            this.OffsetShort2Inductance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort2Inductance0Label.Name = "OffsetShort2Inductance0Label";
            this.OffsetShort2Inductance0Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort2Inductance0Label.TabIndex = 0;
            this.OffsetShort2Inductance0Label.Text = "L0 (e-12)";
            // 
            // OffsetShort3GroupBox
            // 
            this.OffsetShort3GroupBox.Controls.Add(this.offsetShort3LossFreqPE);
            this.OffsetShort3GroupBox.Controls.Add(this.offsetShort3LossFreqLabel);
            this.OffsetShort3GroupBox.Controls.Add(this.offsetShort3LineLossPE);
            this.OffsetShort3GroupBox.Controls.Add(this.offsetShort3LineLossLabel);
            this.OffsetShort3GroupBox.Controls.Add(this.Short3OffsetLengthPE);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance3PE);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance2PE);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance1PE);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance0PE);
            this.OffsetShort3GroupBox.Controls.Add(this.Short3OffsetLengthLabel);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance3Label);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance2Label);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance1Label);
            this.OffsetShort3GroupBox.Controls.Add(this.OffsetShort3Inductance0Label);
            this.OffsetShort3GroupBox.Location = new System.Drawing.Point(13, 671);
            this.OffsetShort3GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3GroupBox.Name = "OffsetShort3GroupBox";
            this.OffsetShort3GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OffsetShort3GroupBox.Size = new System.Drawing.Size(902, 79);
            this.OffsetShort3GroupBox.TabIndex = 8;
            this.OffsetShort3GroupBox.TabStop = false;
            this.OffsetShort3GroupBox.Text = "Offset Short 3 (SN xxxxxx)";
            // 
            // offsetShort3LossFreqPE
            // 
            this.offsetShort3LossFreqPE.AllowSpace = false;
            this.offsetShort3LossFreqPE.Location = new System.Drawing.Point(759, 37);
            this.offsetShort3LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort3LossFreqPE.Maximum = 1e+10;
            this.offsetShort3LossFreqPE.MaxLength = 13;
            this.offsetShort3LossFreqPE.Minimum = 0D;
            this.offsetShort3LossFreqPE.Name = "offsetShort3LossFreqPE";
            this.offsetShort3LossFreqPE.ReadOnly = true;
            this.offsetShort3LossFreqPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort3LossFreqPE.TabIndex = 57;
            this.offsetShort3LossFreqPE.Text = "0";
            this.offsetShort3LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort3LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShort3LossFreqLabel
            // 
            this.offsetShort3LossFreqLabel.AutoSize = true;
            this.offsetShort3LossFreqLabel.Location = new System.Drawing.Point(756, 19);
            this.offsetShort3LossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort3LossFreqLabel.Name = "offsetShort3LossFreqLabel";
            this.offsetShort3LossFreqLabel.Size = new System.Drawing.Size(135, 17);
            this.offsetShort3LossFreqLabel.TabIndex = 56;
            this.offsetShort3LossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // offsetShort3LineLossPE
            // 
            this.offsetShort3LineLossPE.AllowSpace = false;
            this.offsetShort3LineLossPE.Location = new System.Drawing.Point(630, 38);
            this.offsetShort3LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            this.offsetShort3LineLossPE.Maximum = 1e+10;
            this.offsetShort3LineLossPE.MaxLength = 13;
            this.offsetShort3LineLossPE.Minimum = 0D;
            this.offsetShort3LineLossPE.Name = "offsetShort3LineLossPE";
            this.offsetShort3LineLossPE.ReadOnly = true;
            this.offsetShort3LineLossPE.Size = new System.Drawing.Size(111, 22);
            this.offsetShort3LineLossPE.TabIndex = 55;
            this.offsetShort3LineLossPE.Text = "0";
            this.offsetShort3LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.offsetShort3LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShort3LineLossLabel
            // 
            this.offsetShort3LineLossLabel.AutoSize = true;
            this.offsetShort3LineLossLabel.Location = new System.Drawing.Point(627, 19);
            this.offsetShort3LineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.offsetShort3LineLossLabel.Name = "offsetShort3LineLossLabel";
            this.offsetShort3LineLossLabel.Size = new System.Drawing.Size(126, 17);
            this.offsetShort3LineLossLabel.TabIndex = 54;
            this.offsetShort3LineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // Short3OffsetLengthPE
            // 
            this.Short3OffsetLengthPE.AllowSpace = false;
            this.Short3OffsetLengthPE.Location = new System.Drawing.Point(500, 38);
            this.Short3OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            this.Short3OffsetLengthPE.Maximum = 1e+10;
            this.Short3OffsetLengthPE.MaxLength = 13;
            this.Short3OffsetLengthPE.Minimum = 0D;
            this.Short3OffsetLengthPE.Name = "Short3OffsetLengthPE";
            this.Short3OffsetLengthPE.ReadOnly = true;
            this.Short3OffsetLengthPE.Size = new System.Drawing.Size(111, 22);
            this.Short3OffsetLengthPE.TabIndex = 5;
            this.Short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Short3OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // OffsetShort3Inductance3PE
            // 
            this.OffsetShort3Inductance3PE.AllowSpace = false;
            this.OffsetShort3Inductance3PE.Location = new System.Drawing.Point(377, 39);
            this.OffsetShort3Inductance3PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3Inductance3PE.Maximum = 1e+10;
            this.OffsetShort3Inductance3PE.MaxLength = 9;
            this.OffsetShort3Inductance3PE.Minimum = 0D;
            this.OffsetShort3Inductance3PE.Name = "OffsetShort3Inductance3PE";
            this.OffsetShort3Inductance3PE.ReadOnly = true;
            this.OffsetShort3Inductance3PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort3Inductance3PE.TabIndex = 4;
            this.OffsetShort3Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort3Inductance3PE.ZeroNotAllowed = false;
            // 
            // OffsetShort3Inductance2PE
            // 
            this.OffsetShort3Inductance2PE.AllowSpace = false;
            this.OffsetShort3Inductance2PE.Location = new System.Drawing.Point(276, 39);
            this.OffsetShort3Inductance2PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3Inductance2PE.Maximum = 1e+10;
            this.OffsetShort3Inductance2PE.MaxLength = 9;
            this.OffsetShort3Inductance2PE.Minimum = 0D;
            this.OffsetShort3Inductance2PE.Name = "OffsetShort3Inductance2PE";
            this.OffsetShort3Inductance2PE.ReadOnly = true;
            this.OffsetShort3Inductance2PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort3Inductance2PE.TabIndex = 3;
            this.OffsetShort3Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort3Inductance2PE.ZeroNotAllowed = false;
            // 
            // OffsetShort3Inductance1PE
            // 
            this.OffsetShort3Inductance1PE.AllowSpace = false;
            this.OffsetShort3Inductance1PE.Location = new System.Drawing.Point(173, 39);
            this.OffsetShort3Inductance1PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3Inductance1PE.Maximum = 1e+10;
            this.OffsetShort3Inductance1PE.MaxLength = 9;
            this.OffsetShort3Inductance1PE.Minimum = 0D;
            this.OffsetShort3Inductance1PE.Name = "OffsetShort3Inductance1PE";
            this.OffsetShort3Inductance1PE.ReadOnly = true;
            this.OffsetShort3Inductance1PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort3Inductance1PE.TabIndex = 2;
            this.OffsetShort3Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort3Inductance1PE.ZeroNotAllowed = false;
            // 
            // OffsetShort3Inductance0PE
            // 
            this.OffsetShort3Inductance0PE.AllowSpace = false;
            this.OffsetShort3Inductance0PE.Location = new System.Drawing.Point(68, 39);
            this.OffsetShort3Inductance0PE.Margin = new System.Windows.Forms.Padding(4);
            this.OffsetShort3Inductance0PE.Maximum = 1e+10;
            this.OffsetShort3Inductance0PE.MaxLength = 9;
            this.OffsetShort3Inductance0PE.Minimum = 0D;
            this.OffsetShort3Inductance0PE.Name = "OffsetShort3Inductance0PE";
            this.OffsetShort3Inductance0PE.ReadOnly = true;
            this.OffsetShort3Inductance0PE.Size = new System.Drawing.Size(79, 22);
            this.OffsetShort3Inductance0PE.TabIndex = 1;
            this.OffsetShort3Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.OffsetShort3Inductance0PE.ZeroNotAllowed = false;
            // 
            // Short3OffsetLengthLabel
            // 
            this.Short3OffsetLengthLabel.AutoSize = true;
            this.Short3OffsetLengthLabel.Location = new System.Drawing.Point(496, 19);
            this.Short3OffsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Short3OffsetLengthLabel.Name = "Short3OffsetLengthLabel";
            this.Short3OffsetLengthLabel.Size = new System.Drawing.Size(125, 17);
            this.Short3OffsetLengthLabel.TabIndex = 0;
            this.Short3OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // OffsetShort3Inductance3Label
            // 
            this.OffsetShort3Inductance3Label.AutoSize = true;
            this.OffsetShort3Inductance3Label.Location = new System.Drawing.Point(373, 20);
            this.OffsetShort3Inductance3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort3Inductance3Label.Name = "OffsetShort3Inductance3Label";
            this.OffsetShort3Inductance3Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort3Inductance3Label.TabIndex = 0;
            this.OffsetShort3Inductance3Label.Text = "L3 (e-42)";
            // 
            // OffsetShort3Inductance2Label
            // 
            this.OffsetShort3Inductance2Label.AutoSize = true;
            this.OffsetShort3Inductance2Label.Location = new System.Drawing.Point(272, 20);
            this.OffsetShort3Inductance2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort3Inductance2Label.Name = "OffsetShort3Inductance2Label";
            this.OffsetShort3Inductance2Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort3Inductance2Label.TabIndex = 0;
            this.OffsetShort3Inductance2Label.Text = "L2 (e-33)";
            // 
            // OffsetShort3Inductance1Label
            // 
            this.OffsetShort3Inductance1Label.AutoSize = true;
            this.OffsetShort3Inductance1Label.Location = new System.Drawing.Point(169, 20);
            this.OffsetShort3Inductance1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort3Inductance1Label.Name = "OffsetShort3Inductance1Label";
            this.OffsetShort3Inductance1Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort3Inductance1Label.TabIndex = 0;
            this.OffsetShort3Inductance1Label.Text = "L1 (e-24)";
            // 
            // OffsetShort3Inductance0Label
            // 
            this.OffsetShort3Inductance0Label.AutoSize = true;
            this.OffsetShort3Inductance0Label.Location = new System.Drawing.Point(64, 20);
            this.OffsetShort3Inductance0Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OffsetShort3Inductance0Label.Name = "OffsetShort3Inductance0Label";
            this.OffsetShort3Inductance0Label.Size = new System.Drawing.Size(67, 17);
            this.OffsetShort3Inductance0Label.TabIndex = 0;
            this.OffsetShort3Inductance0Label.Text = "L0 (e-12)";
            // 
            // StandardInfoBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(944, 889);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "StandardInfoBroadbandCalDlg";
            this.Text = "Standard Info (Broadband Cal)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.OpenGroupBox.ResumeLayout(false);
            this.OpenGroupBox.PerformLayout();
            this.ShortGroupBox.ResumeLayout(false);
            this.ShortGroupBox.PerformLayout();
            this.BroadbandLoadGroupBox.ResumeLayout(false);
            this.BroadbandLoadGroupBox.PerformLayout();
            this.BBload1GroupBox.ResumeLayout(false);
            this.BBload1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.OffsetShort1GroupBox.ResumeLayout(false);
            this.OffsetShort1GroupBox.PerformLayout();
            this.OffsetShort2GroupBox.ResumeLayout(false);
            this.OffsetShort2GroupBox.PerformLayout();
            this.OffsetShort3GroupBox.ResumeLayout(false);
            this.OffsetShort3GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
