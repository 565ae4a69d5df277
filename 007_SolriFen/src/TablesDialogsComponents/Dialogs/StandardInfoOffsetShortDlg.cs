/*
 * Shows, in read-only fields, the calibration standards of one SSLT kit: two broadband loads, two
 * offset shorts, the sliding-load breakpoint frequency, the kit label and its serial number. The
 * caller sets ConnectorId and Sex before events are subscribed. SubscribeEvents(true) then calls
 * initializeThisForm, which first resolves the kit model through getModel and then writes each
 * model value into its text box, scaled to the units the labels show. The model field is the
 * shared state: getModel writes it and every other read goes through SSLTKit. For the SMA_Metric
 * connector the second broadband load group is hidden.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
    using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// This dialog box provides information about the standards used in SSLT calibration.
    /// </summary>
    public class StandardInfoOffsetShortDlg : BaseCalKitDialogControl
    {
        #region Private data
        /// <summary>
        /// Starts at the enum's zero value. The same number is used two ways: mapped through
        /// HelperClass for coax kits, and cast straight to SSLTMicrostripConnectorId for microstrip
        /// kits.
        /// </summary>
        private CalKitConst.SSLTConnectorId connectorId = 0;
        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.M;
        /// <summary>
        /// Stays null until getModel runs, so any SSLTKit member read before that point throws a
        /// NullReferenceException.
        /// </summary>
        private ISSLTRefModel model;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label note2;
        private GroupBox offsetShort2GroupBox;
        private NumericTextBox short2OffsetLengthPE;
        private NumericTextBox short2Inductance3PE;
        private NumericTextBox short2Inductance2PE;
        private NumericTextBox short2Inductance1PE;
        private NumericTextBox short2Inductance0PE;
        private Label short2OffsetLengthLabel;
        private Label short2Inductance3Label;
        private Label short2Inductance2Label;
        private Label short2Inductance1Label;
        private Label short2Inductance0Label;
        private GroupBox offsetShort1GroupBox;
        private NumericTextBox short1OffsetLengthPE;
        private NumericTextBox short1Inductance3PE;
        private NumericTextBox short1Inductance2PE;
        private NumericTextBox short1Inductance1PE;
        private NumericTextBox short1Inductance0PE;
        private Label short1OffsetLengthLabel;
        private Label short1Inductance3Label;
        private Label short1Inductance2Label;
        private Label short1Inductance1Label;
        private Label short1Inductance0Label;
        private Label serialNumerLabel;
        private MaskedTextBox serialNumberPE;
        private Label connectorLabelLabel;
        private MaskedTextBox connectorLabelPE;
        /// <summary>
        /// The designer sets DialogResult.OK on this button, so clicking it closes the dialog when
        /// it is shown modally.
        /// </summary>
        private Button okButton;
        private GroupBox broadbandLoadGroupBox;
        private Label note1;
        private GroupBox BBload2GroupBox;
        private NumericTextBox load2Inductance0PE;
        private NumericTextBox load2LineLengthPE;
        private NumericTextBox load2ImpedancePE;
        private NumericTextBox load2CapacitancePE;
        private NumericTextBox load2ResistancePE;
        private Label load2ResistanceLabel;
        private Label load2ImpedanceLabel;
        private Label load2Inductance0Label;
        private Label load2CapacitanceLabel;
        private Label load2LineLengthLabel;
        private GroupBox BBload1GroupBox;
        private NumericTextBox load1Inductance0PE;
        private NumericTextBox load1LineLengthPE;
        private NumericTextBox load1ImpedancePE;
        private NumericTextBox load1CapacitancePE;
        private NumericTextBox load1ResistancePE;
        private Label load1ResistanceLabel;
        private Label load1Inductance0Label;
        private Label load1ImpedanceLabel;
        private Label load1CapacitanceLabel;
        private Label load1LineLengthLabel;
        private PictureBox broadbandLoad1ModelPic;
        private GroupBox breakPointFreqGrpBox;
        /// <summary>
        /// Holds the sliding-load minimum frequency converted to GHz by
        /// SetSlidingLoadBreakPointFreq.
        /// </summary>
        private NumericTextBox slidingLoadFreqPE;
        #endregion
        #region Public data - connector
        /// <summary>
        /// Only stores the value; it must be set before SubscribeEvents(true) runs, because the
        /// model lookup and the serial number both read it then.
        /// </summary>
        public CalKitConst.SSLTConnectorId ConnectorId {
            get {
                return connectorId;
            }
            set {
                connectorId = value;
            }
        }
        #endregion
        #region Public data - connector sex
        /// <summary>
        /// Only used for coax and waveguide-coax lines; any value other than M selects the female
        /// model.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex {
            get {
                return connectorSex;
            }
            set {
                connectorSex = value;
            }
        }
        #endregion
        #region Private data - Kit Model
        /// <summary>
        /// Returns the cached model without loading it; getModel must have run first.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel SSLTKit {
            get {
                return model;
            }
        }
        #endregion
        #region constructor and dispose
        /// <summary>
        /// Constructor.
        /// </summary>
        public StandardInfoOffsetShortDlg()
        {
          InitializeComponent();
          // Runs after InitializeComponent, so these lines replace the designer's "Ohms" label
          // text with the omega symbol.
          load1ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
          load2ResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
          load1ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
          load2ImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Configuration model according connector type and line
        /// </summary>
        private void getModel()
        {
            // Coax and waveguide-coax share the coax kit table; any other line type falls through
            // to the microstrip table.
            if ((LineType == AC_MiddleTierPublic.MTEnum.LineType.WG_COAX) || 
                (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX))
            {
                if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.M) {
                    model = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                } else {  // F
                    model = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
                }

            } else {       // Microstrip
                // Microstrip kits have one model, so Sex plays no part here.
                model = MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].Model;
            }
        }
        #endregion
        // this method subscribes or unsubscribes all of the events in this dialog
        protected override void SubscribeEvents(bool subscribe)
        {
          // The base handling runs first, then this dialog's own setup; the unsubscribe branch
          // adds nothing to the base call.
          base.SubscribeEvents(subscribe);

          if (subscribe)
          {
           // events
            initializeThisForm();

            // Only hides the group box. initializeThisForm still fills its fields and reads
            // LoadModel2, so that model must exist for this connector too.
            if ( connectorId == CalKitConst.SSLTConnectorId.SMA_Metric )
            {
              BBload2GroupBox.Visible = false;
            }
            else
              BBload2GroupBox.Visible = true;

          }
          else
          {
          }
        }

        private void SetSlidingLoadBreakPointFreq() {
          // Scales by 1e-9 to match the "in GHz" caption; for example 2.5e9 becomes about 2.5.
          // ToString uses the current culture's decimal separator.
          double val = SSLTKit.SlidingLoadMinFreq * 1e-9;

          slidingLoadFreqPE.Text = val.ToString();
        }

        private void initializeThisForm()
        {
          // The order is required: getModel sets the model that every SSLTKit read below depends
          // on.
          getModel();
          SetSlidingLoadBreakPointFreq();

          // Resistance and line impedance are shown unscaled, in ohms as the labels say.
          load1ResistancePE.Text = SSLTKit.LoadModel1.Resistance.ToString();
          load1ImpedancePE.Text = SSLTKit.LoadModel1.LineImped.ToString();
          load2ResistancePE.Text = SSLTKit.LoadModel2.Resistance.ToString();
          load2ImpedancePE.Text = SSLTKit.LoadModel2.LineImped.ToString();

          double loadCapacitance = SSLTKit.LoadModel1.Capacitance;
          double loadLineLength  = SSLTKit.LoadModel1.Length;
          double loadInductance0 = SSLTKit.LoadModel1.Inductance0;

          double loadCapacitance1= SSLTKit.LoadModel2.Capacitance;
          double loadLineLength1 = SSLTKit.LoadModel2.Length;
          double loadInductance1 = SSLTKit.LoadModel2.Inductance0;

          double shortsInductance00 = SSLTKit.ShortsModel[0].Inductance0;
          double shortsInductance01 = SSLTKit.ShortsModel[0].Inductance1;
          double shortsInductance02 = SSLTKit.ShortsModel[0].Inductance2;
          double shortsInductance03 = SSLTKit.ShortsModel[0].Inductance3;
          double offsetLength0      = SSLTKit.ShortsModel[0].Length;

          double shortsInductance10 = SSLTKit.ShortsModel[1].Inductance0;
          double shortsInductance11 = SSLTKit.ShortsModel[1].Inductance1;
          double shortsInductance12 = SSLTKit.ShortsModel[1].Inductance2;
          double shortsInductance13 = SSLTKit.ShortsModel[1].Inductance3;
          double offsetLength1      = SSLTKit.ShortsModel[1].Length;

          // Each factor matches its label's exponent or unit. Capacitance times 1e15 fits "C0
          // (e-15)", so 30e-15 shows as about 30. Length times 1000 turns metres into mm, so 0.005
          // shows as 5. Inductance times 1e12 fits "L0 (e-12)".
          load1CapacitancePE.Text        = Convert.ToString(loadCapacitance * 1e15);
          load1LineLengthPE.Text         = Convert.ToString(loadLineLength * 1000d);
          load1Inductance0PE.Text        = Convert.ToString(loadInductance0 * 1e12);

          load2CapacitancePE.Text        = Convert.ToString(loadCapacitance1 * 1e15);
          load2LineLengthPE.Text         = Convert.ToString(loadLineLength1 * 1000d);
          load2Inductance0PE.Text        = Convert.ToString(loadInductance1 * 1e12);


          // The shorts' inductance polynomial coefficients from note2 are scaled by 1e12, 1e24,
          // 1e33 and 1e42, matching the L0 to L3 labels. ShortsModel index 0 fills Offset Short 1
          // and index 1 fills Offset Short 2, so the model needs at least two entries.
          short1Inductance0PE.Text       = Convert.ToString(shortsInductance00 * 1e12);
          short1Inductance1PE.Text       = Convert.ToString(shortsInductance01 * 1e24);
          short1Inductance2PE.Text       = Convert.ToString(shortsInductance02 * 1e33);
          short1Inductance3PE.Text       = Convert.ToString(shortsInductance03 * 1e42);
          short1OffsetLengthPE.Text      = Convert.ToString(offsetLength0 * 1000d);

          short2Inductance0PE.Text       = Convert.ToString(shortsInductance10 * 1e12);
          short2Inductance1PE.Text       = Convert.ToString(shortsInductance11 * 1e24);
          short2Inductance2PE.Text       = Convert.ToString(shortsInductance12 * 1e33);
          short2Inductance3PE.Text       = Convert.ToString(shortsInductance13 * 1e42);
          short2OffsetLengthPE.Text      = Convert.ToString(offsetLength1 * 1000d);

          // information
          // BB Load
          BBload1GroupBox.Text = "BB Load 1" + " (SN " + SSLTKit.LoadModel1.SerialNumber + ")";
          // Replaces the designer's placeholder captions with the serial number of each standard.
          BBload2GroupBox.Text = "BB Load 2" + " (SN " + SSLTKit.LoadModel2.SerialNumber + ")";

          // Offset Shorts
          offsetShort1GroupBox.Text = "Offset Short 1" + " (SN " + SSLTKit.ShortsModel[0].SerialNumber + ")";
          offsetShort2GroupBox.Text = "Offset Short 2" + " (SN " + SSLTKit.ShortsModel[1].SerialNumber + ")";

          // The kit label comes from the model, not from the kit table entry.
          this.connectorLabelPE.Text = SSLTKit.Label;

          // The serial number is read from the kit table entry rather than the model. This branch
          // repeats getModel's line-type test and indexing, so the two must change together.
          if ((LineType == AC_MiddleTierPublic.MTEnum.LineType.WG_COAX) || 
              (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX))
          serialNumberPE.Text = MTCalibrator.CalKitAccess.SSLTCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
          else
          serialNumberPE.Text = MTCalibrator.CalKitAccess.SSLTMicrostripKits[(CalKitConst.SSLTMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
        }


        /// <summary>
        /// Dispose of any resources that this dialog may have allocated.
        /// </summary>
        /// <param name="disposing">True false indicates whether we are disposing or just 
        /// finalizing</param>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer's component container; base.Dispose
            // handles the rest in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.note2 = new System.Windows.Forms.Label();
            this.offsetShort2GroupBox = new System.Windows.Forms.GroupBox();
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
            this.short1Inductance0Label = new System.Windows.Forms.Label();
            this.short1Inductance1Label = new System.Windows.Forms.Label();
            this.short1Inductance2Label = new System.Windows.Forms.Label();
            this.short1Inductance3Label = new System.Windows.Forms.Label();
            this.short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.serialNumerLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.breakPointFreqGrpBox = new System.Windows.Forms.GroupBox();
            this.slidingLoadFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.note1 = new System.Windows.Forms.Label();
            this.BBload2GroupBox = new System.Windows.Forms.GroupBox();
            this.load2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load2ResistanceLabel = new System.Windows.Forms.Label();
            this.load2ImpedanceLabel = new System.Windows.Forms.Label();
            this.load2Inductance0Label = new System.Windows.Forms.Label();
            this.load2CapacitanceLabel = new System.Windows.Forms.Label();
            this.load2LineLengthLabel = new System.Windows.Forms.Label();
            this.BBload1GroupBox = new System.Windows.Forms.GroupBox();
            this.load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.load1ResistanceLabel = new System.Windows.Forms.Label();
            this.load1Inductance0Label = new System.Windows.Forms.Label();
            this.load1ImpedanceLabel = new System.Windows.Forms.Label();
            this.load1CapacitanceLabel = new System.Windows.Forms.Label();
            this.load1LineLengthLabel = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort2GroupBox.SuspendLayout();
            this.offsetShort1GroupBox.SuspendLayout();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.breakPointFreqGrpBox.SuspendLayout();
            this.BBload2GroupBox.SuspendLayout();
            this.BBload1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.serialNumerLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.note2);
            this.scrollablePanel.Controls.Add(this.offsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort1GroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(698, 511);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(698, 511);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(698, 536);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // note2
            // 
            this.note2.AutoSize = true;
            this.note2.Location = new System.Drawing.Point(17, 465);
            this.note2.Name = "note2";
            this.note2.Size = new System.Drawing.Size(433, 13);
            this.note2.TabIndex = 0;
            this.note2.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
                " + C3 * f^3";
            // 
            // offsetShort2GroupBox
            // 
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
            this.offsetShort2GroupBox.Location = new System.Drawing.Point(20, 386);
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size(656, 76);
            this.offsetShort2GroupBox.TabIndex = 5;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2 (SN 00001)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(370, 40);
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
            this.short2Inductance3PE.Location = new System.Drawing.Point(268, 39);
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
            this.short2Inductance2PE.Location = new System.Drawing.Point(191, 40);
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
            this.short2Inductance1PE.Location = new System.Drawing.Point(114, 40);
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
            this.short2Inductance0PE.Location = new System.Drawing.Point(35, 40);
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
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point(367, 25);
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short2Inductance3Label
            // 
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point(265, 25);
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            // 
            // short2Inductance2Label
            // 
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point(187, 25);
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            // 
            // short2Inductance1Label
            // 
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point(111, 25);
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            // 
            // short2Inductance0Label
            // 
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point(33, 25);
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
            // 
            // short1Inductance0Label
            // 
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point(33, 25);
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            // 
            // short1Inductance1Label
            // 
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point(110, 25);
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance1Label.TabIndex = 0;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            // 
            // short1Inductance2Label
            // 
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point(190, 25);
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance2Label.TabIndex = 0;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            // 
            // short1Inductance3Label
            // 
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point(267, 25);
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance3Label.TabIndex = 0;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            // 
            // short1OffsetLengthLabel
            // 
            this.short1OffsetLengthLabel.AutoSize = true;
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point(368, 25);
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short1Inductance0PE
            // 
            this.short1Inductance0PE.AllowSpace = false;
            this.short1Inductance0PE.Location = new System.Drawing.Point(36, 41);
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
            // short1Inductance1PE
            // 
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point(115, 41);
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
            // short1Inductance2PE
            // 
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point(192, 41);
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
            // short1Inductance3PE
            // 
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point(269, 40);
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
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(371, 41);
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
            // offsetShort1GroupBox
            // 
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0Label);
            this.offsetShort1GroupBox.Location = new System.Drawing.Point(20, 305);
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size(656, 75);
            this.offsetShort1GroupBox.TabIndex = 4;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1 (SN 00001)";
            // 
            // serialNumerLabel
            // 
            this.serialNumerLabel.AutoSize = true;
            this.serialNumerLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumerLabel.Location = new System.Drawing.Point(446, 40);
            this.serialNumerLabel.Name = "serialNumerLabel";
            this.serialNumerLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumerLabel.TabIndex = 0;
            this.serialNumerLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(524, 37);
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
            this.connectorLabelLabel.Location = new System.Drawing.Point(453, 14);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(524, 11);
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
            this.okButton.Location = new System.Drawing.Point(321, 492);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // broadbandLoadGroupBox
            // 
            this.broadbandLoadGroupBox.Controls.Add(this.breakPointFreqGrpBox);
            this.broadbandLoadGroupBox.Controls.Add(this.note1);
            this.broadbandLoadGroupBox.Controls.Add(this.BBload2GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.BBload1GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point(20, 63);
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size(656, 236);
            this.broadbandLoadGroupBox.TabIndex = 3;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // breakPointFreqGrpBox
            // 
            this.breakPointFreqGrpBox.Controls.Add(this.slidingLoadFreqPE);
            this.breakPointFreqGrpBox.Location = new System.Drawing.Point(12, 179);
            this.breakPointFreqGrpBox.Name = "breakPointFreqGrpBox";
            this.breakPointFreqGrpBox.Size = new System.Drawing.Size(216, 51);
            this.breakPointFreqGrpBox.TabIndex = 3;
            this.breakPointFreqGrpBox.TabStop = false;
            this.breakPointFreqGrpBox.Text = "Sliding Load BreakPoint Freq (in GHz)";
            // 
            // slidingLoadFreqPE
            // 
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Control;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point(10, 20);
            this.slidingLoadFreqPE.Maximum = 10000000000D;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0D;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.ReadOnly = true;
            this.slidingLoadFreqPE.Size = new System.Drawing.Size(100, 20);
            this.slidingLoadFreqPE.TabIndex = 1;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(9, 154);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(202, 13);
            this.note1.TabIndex = 23;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // BBload2GroupBox
            // 
            this.BBload2GroupBox.Controls.Add(this.load2Inductance0PE);
            this.BBload2GroupBox.Controls.Add(this.load2LineLengthPE);
            this.BBload2GroupBox.Controls.Add(this.load2ImpedancePE);
            this.BBload2GroupBox.Controls.Add(this.load2CapacitancePE);
            this.BBload2GroupBox.Controls.Add(this.load2ResistancePE);
            this.BBload2GroupBox.Controls.Add(this.load2ResistanceLabel);
            this.BBload2GroupBox.Controls.Add(this.load2ImpedanceLabel);
            this.BBload2GroupBox.Controls.Add(this.load2Inductance0Label);
            this.BBload2GroupBox.Controls.Add(this.load2CapacitanceLabel);
            this.BBload2GroupBox.Controls.Add(this.load2LineLengthLabel);
            this.BBload2GroupBox.Location = new System.Drawing.Point(234, 105);
            this.BBload2GroupBox.Name = "BBload2GroupBox";
            this.BBload2GroupBox.Size = new System.Drawing.Size(410, 75);
            this.BBload2GroupBox.TabIndex = 2;
            this.BBload2GroupBox.TabStop = false;
            this.BBload2GroupBox.Text = "BB Load 2 (SN xxxxxx)";
            // 
            // load2Inductance0PE
            // 
            this.load2Inductance0PE.AllowSpace = false;
            this.load2Inductance0PE.Location = new System.Drawing.Point(255, 43);
            this.load2Inductance0PE.Maximum = 10000000000D;
            this.load2Inductance0PE.MaxLength = 9;
            this.load2Inductance0PE.Minimum = 0D;
            this.load2Inductance0PE.Name = "load2Inductance0PE";
            this.load2Inductance0PE.ReadOnly = true;
            this.load2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load2Inductance0PE.TabIndex = 4;
            this.load2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2Inductance0PE.ZeroNotAllowed = false;
            // 
            // load2LineLengthPE
            // 
            this.load2LineLengthPE.AllowSpace = false;
            this.load2LineLengthPE.Location = new System.Drawing.Point(176, 43);
            this.load2LineLengthPE.Maximum = 10000000000D;
            this.load2LineLengthPE.MaxLength = 9;
            this.load2LineLengthPE.Minimum = 0D;
            this.load2LineLengthPE.Name = "load2LineLengthPE";
            this.load2LineLengthPE.ReadOnly = true;
            this.load2LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load2LineLengthPE.TabIndex = 3;
            this.load2LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2LineLengthPE.ZeroNotAllowed = false;
            // 
            // load2ImpedancePE
            // 
            this.load2ImpedancePE.AllowSpace = false;
            this.load2ImpedancePE.Location = new System.Drawing.Point(98, 43);
            this.load2ImpedancePE.Maximum = 10000000000D;
            this.load2ImpedancePE.MaxLength = 9;
            this.load2ImpedancePE.Minimum = 0D;
            this.load2ImpedancePE.Name = "load2ImpedancePE";
            this.load2ImpedancePE.ReadOnly = true;
            this.load2ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ImpedancePE.TabIndex = 2;
            this.load2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ImpedancePE.ZeroNotAllowed = false;
            // 
            // load2CapacitancePE
            // 
            this.load2CapacitancePE.AllowSpace = false;
            this.load2CapacitancePE.Location = new System.Drawing.Point(333, 43);
            this.load2CapacitancePE.Maximum = 10000000000D;
            this.load2CapacitancePE.MaxLength = 9;
            this.load2CapacitancePE.Minimum = 0D;
            this.load2CapacitancePE.Name = "load2CapacitancePE";
            this.load2CapacitancePE.ReadOnly = true;
            this.load2CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load2CapacitancePE.TabIndex = 5;
            this.load2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2CapacitancePE.ZeroNotAllowed = false;
            // 
            // load2ResistancePE
            // 
            this.load2ResistancePE.AllowSpace = false;
            this.load2ResistancePE.Location = new System.Drawing.Point(21, 43);
            this.load2ResistancePE.Maximum = 10000000000D;
            this.load2ResistancePE.MaxLength = 9;
            this.load2ResistancePE.Minimum = 0D;
            this.load2ResistancePE.Name = "load2ResistancePE";
            this.load2ResistancePE.ReadOnly = true;
            this.load2ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load2ResistancePE.TabIndex = 1;
            this.load2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load2ResistancePE.ZeroNotAllowed = false;
            // 
            // load2ResistanceLabel
            // 
            this.load2ResistanceLabel.AutoSize = true;
            this.load2ResistanceLabel.Location = new System.Drawing.Point(18, 27);
            this.load2ResistanceLabel.Name = "load2ResistanceLabel";
            this.load2ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load2ResistanceLabel.TabIndex = 0;
            this.load2ResistanceLabel.Text = "R (Ohms)";
            // 
            // load2ImpedanceLabel
            // 
            this.load2ImpedanceLabel.AutoSize = true;
            this.load2ImpedanceLabel.Location = new System.Drawing.Point(95, 27);
            this.load2ImpedanceLabel.Name = "load2ImpedanceLabel";
            this.load2ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load2ImpedanceLabel.TabIndex = 0;
            this.load2ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load2Inductance0Label
            // 
            this.load2Inductance0Label.AutoSize = true;
            this.load2Inductance0Label.Location = new System.Drawing.Point(252, 27);
            this.load2Inductance0Label.Name = "load2Inductance0Label";
            this.load2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load2Inductance0Label.TabIndex = 0;
            this.load2Inductance0Label.Text = "L0 (e-12)";
            // 
            // load2CapacitanceLabel
            // 
            this.load2CapacitanceLabel.AutoSize = true;
            this.load2CapacitanceLabel.Location = new System.Drawing.Point(330, 27);
            this.load2CapacitanceLabel.Name = "load2CapacitanceLabel";
            this.load2CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load2CapacitanceLabel.TabIndex = 0;
            this.load2CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load2LineLengthLabel
            // 
            this.load2LineLengthLabel.AutoSize = true;
            this.load2LineLengthLabel.Location = new System.Drawing.Point(173, 27);
            this.load2LineLengthLabel.Name = "load2LineLengthLabel";
            this.load2LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load2LineLengthLabel.TabIndex = 0;
            this.load2LineLengthLabel.Text = "l0 (mm)";
            // 
            // BBload1GroupBox
            // 
            this.BBload1GroupBox.Controls.Add(this.load1Inductance0PE);
            this.BBload1GroupBox.Controls.Add(this.load1LineLengthPE);
            this.BBload1GroupBox.Controls.Add(this.load1ImpedancePE);
            this.BBload1GroupBox.Controls.Add(this.load1CapacitancePE);
            this.BBload1GroupBox.Controls.Add(this.load1ResistancePE);
            this.BBload1GroupBox.Controls.Add(this.load1ResistanceLabel);
            this.BBload1GroupBox.Controls.Add(this.load1Inductance0Label);
            this.BBload1GroupBox.Controls.Add(this.load1ImpedanceLabel);
            this.BBload1GroupBox.Controls.Add(this.load1CapacitanceLabel);
            this.BBload1GroupBox.Controls.Add(this.load1LineLengthLabel);
            this.BBload1GroupBox.Location = new System.Drawing.Point(234, 19);
            this.BBload1GroupBox.Name = "BBload1GroupBox";
            this.BBload1GroupBox.Size = new System.Drawing.Size(410, 71);
            this.BBload1GroupBox.TabIndex = 1;
            this.BBload1GroupBox.TabStop = false;
            this.BBload1GroupBox.Text = "BB Load 1 (SN xxxxxx)";
            // 
            // load1Inductance0PE
            // 
            this.load1Inductance0PE.AllowSpace = false;
            this.load1Inductance0PE.Location = new System.Drawing.Point(255, 38);
            this.load1Inductance0PE.Maximum = 10000000000D;
            this.load1Inductance0PE.MaxLength = 9;
            this.load1Inductance0PE.Minimum = 0D;
            this.load1Inductance0PE.Name = "load1Inductance0PE";
            this.load1Inductance0PE.ReadOnly = true;
            this.load1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.load1Inductance0PE.TabIndex = 4;
            this.load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1Inductance0PE.ZeroNotAllowed = false;
            // 
            // load1LineLengthPE
            // 
            this.load1LineLengthPE.AllowSpace = false;
            this.load1LineLengthPE.Location = new System.Drawing.Point(176, 38);
            this.load1LineLengthPE.Maximum = 10000000000D;
            this.load1LineLengthPE.MaxLength = 9;
            this.load1LineLengthPE.Minimum = 0D;
            this.load1LineLengthPE.Name = "load1LineLengthPE";
            this.load1LineLengthPE.ReadOnly = true;
            this.load1LineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.load1LineLengthPE.TabIndex = 3;
            this.load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1LineLengthPE.ZeroNotAllowed = false;
            // 
            // load1ImpedancePE
            // 
            this.load1ImpedancePE.AllowSpace = false;
            this.load1ImpedancePE.Location = new System.Drawing.Point(98, 38);
            this.load1ImpedancePE.Maximum = 10000000000D;
            this.load1ImpedancePE.MaxLength = 9;
            this.load1ImpedancePE.Minimum = 0D;
            this.load1ImpedancePE.Name = "load1ImpedancePE";
            this.load1ImpedancePE.ReadOnly = true;
            this.load1ImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ImpedancePE.TabIndex = 2;
            this.load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ImpedancePE.ZeroNotAllowed = false;
            // 
            // load1CapacitancePE
            // 
            this.load1CapacitancePE.AllowSpace = false;
            this.load1CapacitancePE.Location = new System.Drawing.Point(333, 38);
            this.load1CapacitancePE.Maximum = 10000000000D;
            this.load1CapacitancePE.MaxLength = 9;
            this.load1CapacitancePE.Minimum = 0D;
            this.load1CapacitancePE.Name = "load1CapacitancePE";
            this.load1CapacitancePE.ReadOnly = true;
            this.load1CapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.load1CapacitancePE.TabIndex = 5;
            this.load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1CapacitancePE.ZeroNotAllowed = false;
            // 
            // load1ResistancePE
            // 
            this.load1ResistancePE.AllowSpace = false;
            this.load1ResistancePE.Location = new System.Drawing.Point(21, 38);
            this.load1ResistancePE.Maximum = 10000000000D;
            this.load1ResistancePE.MaxLength = 9;
            this.load1ResistancePE.Minimum = 0D;
            this.load1ResistancePE.Name = "load1ResistancePE";
            this.load1ResistancePE.ReadOnly = true;
            this.load1ResistancePE.Size = new System.Drawing.Size(60, 20);
            this.load1ResistancePE.TabIndex = 1;
            this.load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.load1ResistancePE.ZeroNotAllowed = false;
            // 
            // load1ResistanceLabel
            // 
            this.load1ResistanceLabel.AutoSize = true;
            this.load1ResistanceLabel.Location = new System.Drawing.Point(18, 22);
            this.load1ResistanceLabel.Name = "load1ResistanceLabel";
            this.load1ResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.load1ResistanceLabel.TabIndex = 0;
            this.load1ResistanceLabel.Text = "R (Ohms)";
            // 
            // load1Inductance0Label
            // 
            this.load1Inductance0Label.AutoSize = true;
            this.load1Inductance0Label.Location = new System.Drawing.Point(252, 22);
            this.load1Inductance0Label.Name = "load1Inductance0Label";
            this.load1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.load1Inductance0Label.TabIndex = 0;
            this.load1Inductance0Label.Text = "L0 (e-12)";
            // 
            // load1ImpedanceLabel
            // 
            this.load1ImpedanceLabel.AutoSize = true;
            this.load1ImpedanceLabel.Location = new System.Drawing.Point(95, 22);
            this.load1ImpedanceLabel.Name = "load1ImpedanceLabel";
            this.load1ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.load1ImpedanceLabel.TabIndex = 0;
            this.load1ImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // load1CapacitanceLabel
            // 
            this.load1CapacitanceLabel.AutoSize = true;
            this.load1CapacitanceLabel.Location = new System.Drawing.Point(330, 22);
            this.load1CapacitanceLabel.Name = "load1CapacitanceLabel";
            this.load1CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.load1CapacitanceLabel.TabIndex = 0;
            this.load1CapacitanceLabel.Text = "C0 (e-15)";
            // 
            // load1LineLengthLabel
            // 
            this.load1LineLengthLabel.AutoSize = true;
            this.load1LineLengthLabel.Location = new System.Drawing.Point(173, 22);
            this.load1LineLengthLabel.Name = "load1LineLengthLabel";
            this.load1LineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.load1LineLengthLabel.TabIndex = 0;
            this.load1LineLengthLabel.Text = "l0 (mm)";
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
            // StandardInfoOffsetShortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(698, 536);
            this.Name = "StandardInfoOffsetShortDlg";
            this.Text = "Standard Info (Offset Short)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.offsetShort2GroupBox.ResumeLayout(false);
            this.offsetShort2GroupBox.PerformLayout();
            this.offsetShort1GroupBox.ResumeLayout(false);
            this.offsetShort1GroupBox.PerformLayout();
            this.broadbandLoadGroupBox.ResumeLayout(false);
            this.broadbandLoadGroupBox.PerformLayout();
            this.breakPointFreqGrpBox.ResumeLayout(false);
            this.breakPointFreqGrpBox.PerformLayout();
            this.BBload2GroupBox.ResumeLayout(false);
            this.BBload2GroupBox.PerformLayout();
            this.BBload1GroupBox.ResumeLayout(false);
            this.BBload1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer Generated Code
    }
}
