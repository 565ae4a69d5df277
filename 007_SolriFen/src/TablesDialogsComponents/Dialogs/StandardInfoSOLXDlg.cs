/*
 * Shows, read-only, the stored reference parameters of one SOLX calibration kit connector. Callers
 * set ConnectorId and Sex, and each SubscribeEvents(true) call runs initializeThisForm. That
 * method calls getModel to pick the model from the coax or microstrip kit tables, then fills the
 * boxes, scaling SI values to the units the labels name. The model field is shared state: getModel
 * writes it and SolxKit reads it, so getModel must run before any box is filled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialog_Items;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    ///     Shows the standard parameters of a SOLX calibration kit connector.
    /// </summary>
    public class StandardInfoSOLXDlg : BaseCalKitDialogControl
    {
        private Button OKbutton;

        #region UI components

        #region "Sliding Load BreakPoint Freq" Group Box

        private GroupBox breakPointFreqGrpBox;
        private NumericTextBox slidingLoadFreqPE;
        #endregion

        #region Note1 (Custom Notation of L & C)

        private Label note1;
        #endregion

        #region BB Load 2 Group Box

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
        #endregion

        #region BB Load 1 Group Box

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
        #endregion

        #region Broadband Load Group Box

        private GroupBox broadbandLoadGroupBox;

        private PictureBox broadbandLoad1ModelPic;
        #endregion

        #region Connector Label and SerialNumber Labels

        private Label connectorLabelLabel;
        private MaskedTextBox connectorLabelPE;
        private Label serialNumberLabel;
        private MaskedTextBox serialNumberPE;
        #endregion

        #region Short Group Box

        private GroupBox shortGroupBox;
        private NumericTextBox shortOffsetLengthPE;
        private NumericTextBox shortInductance3PE;
        private NumericTextBox shortInductance2PE;
        private NumericTextBox shortInductance1PE;
        private NumericTextBox shortInductance0PE;
        private Label shortOffsetLengthLabel;
        private Label shortInductance3Label;
        private Label shortInductance2Label;
        private Label shortInductance1Label;
        private Label shortInductance0Label;
        #endregion

        #region Open Group Box

        private GroupBox openGroupBox;
        private NumericTextBox openOffsetLengthPE;
        private NumericTextBox openCapacitance3PE;
        private NumericTextBox openCapacitance2PE;
        private NumericTextBox openCapacitance1PE;
        private NumericTextBox openCapacitance0PE;
        private Label openOffsetLengthLabel;
        private Label openCapacitance3Label;
        private Label openCapacitance2Label;
        private Label openCapacitance1Label;
        private Label openCapacitance0Label;
        private Label note3;
        #endregion
        #endregion

        /// <summary>
        /// Default used when the caller never sets ConnectorId; it is only read when the form is
        /// filled, so any later value set before SubscribeEvents(true) wins.
        /// </summary>
        private CalKitConst.SOLXConnectorId connectorId = CalKitConst.SOLXConnectorId.WR10;
        private ConnectorSex connectorSex = ConnectorSex.Male;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer writes "Ohms" into the R and Z0 labels; these assignments must follow
        /// InitializeComponent or the designer text would overwrite the omega symbol.
        /// </summary>
        public StandardInfoSOLXDlg()
        {
            InitializeComponent();

            load1ResistanceLabel.Text =
                "R (" + Terminator.GreekOmega + ")";
            load2ResistanceLabel.Text =
                "R (" + Terminator.GreekOmega + ")";
            load1ImpedanceLabel.Text =
                "Z0 (" + Terminator.GreekOmega + ")";
            load2ImpedanceLabel.Text =
                "Z0 (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Must be set before SubscribeEvents(true), because getModel and the WR7 check read it
        /// only at that moment.
        /// </summary>
        public CalKitConst.SOLXConnectorId ConnectorId
        {
            set { connectorId = value; }
            get { return connectorId; }
        }

        public ConnectorSex Sex
        {
            set { connectorSex = value; }
            get { return connectorSex; }
        }

        #region Private Member Variables
        /// <summary>
        /// Null until getModel runs; SolxKit returns it without a check, so reading any kit value
        /// earlier throws a NullReferenceException.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel model = null;
        #endregion

        #region Private Properties
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel SolxKit
        {
            get { return model; }
        }

        /// <summary>
        /// Coax and Hybrid lines both use the coax kit table, indexed through
        /// HelperClass.GetAppropriateConnectorId, and take the male or female model by Sex; every
        /// other line type uses the microstrip table, which holds one model per connector
        /// regardless of Sex.
        /// </summary>
        private void getModel()
        {
            // The SOLX coax connectors are treated differently from the microstrip connectors
            if ((LineType == LineType.Coax) || (LineType == LineType.Hybrid))
            {
                if (Sex == ConnectorSex.Male)
                {
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;

                }
            }
            else // microstrip
            {
                // The cast keeps ConnectorId's underlying integer, so the microstrip table must
                // have an entry at that same numeric value.
                model = MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].Model;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// The base runs first. Each subscribe refetches the model and refills every box, so kit
        /// data changed since the last opening shows up. Unsubscribing does nothing beyond the
        /// base. For WR7 only the Load 2 box is hidden; its fields are still written from
        /// LoadModel2.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                initializeThisForm();

                if (connectorId == CalKitConst.SOLXConnectorId.WR7)
                    BBload2GroupBox.Visible = false;
                else
                    BBload2GroupBox.Visible = true;
            }
        }

        private void SetSlidingLoadBreakPointFreq()
        {
            // Converts hertz to gigahertz to match the group box title, e.g. 2.5e9 Hz gives 2.5.
            // Floating-point scaling can leave trailing digits in ToString.
            double breakPt = SolxKit.SlidingLoadMinFreq * 1e-9;
            slidingLoadFreqPE.Text = breakPt.ToString();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Window title fix-ups, model lookup and box filling, in that order. Every SolxKit read
        /// below depends on getModel having just run.
        /// </summary>
        private void initializeThisForm()
        {
            // The designer title "Standard Info (SOLT/R)" becomes "(SOL)" for E8362 or "(SOLT)"
            // for Vesuvius; any other system keeps it. On a later subscribe the text no longer
            // contains "SOLT/R", so Replace leaves it unchanged.
            if (SystemControl.ValleNor == ValleNor.E8362)
                this.Text = this.Text.Replace("SOLT/R", "SOL");
            else if (SystemControl.ValleNor == ValleNor.Vesuvius)
                this.Text = this.Text.Replace("SOLT/R", "SOLT");

            getModel();

            #region "Sliding Load BreakPoint Freq" Group Box

            SetSlidingLoadBreakPointFreq();
            #endregion

            #region BB Load 1 Group Box
            // Resistance and line impedance are already in ohms and are shown unscaled.
            load1ResistancePE.Text = SolxKit.LoadModel1.Resistance.ToString();
            load1ImpedancePE.Text = SolxKit.LoadModel1.LineImped.ToString();
            #endregion

            #region BB Load 2 Group Box
            load2ResistancePE.Text = SolxKit.LoadModel2.Resistance.ToString();
            load2ImpedancePE.Text = SolxKit.LoadModel2.LineImped.ToString();
            #endregion

            #region Parameters extraction
            // Values read here are in SI units (farads, metres, henries); the scaling below turns
            // them into the numbers the labels expect.
            double load1C0 = SolxKit.LoadModel1.Capacitance;
            double load1L = SolxKit.LoadModel1.Length;
            double load1L0 = SolxKit.LoadModel1.Inductance0;

            double load2C0 = SolxKit.LoadModel2.Capacitance;
            double load2L = SolxKit.LoadModel2.Length;
            double load2L0 = SolxKit.LoadModel2.Inductance0;

            double shortL0 = SolxKit.ShortModel.Inductance0;
            double shortL1 = SolxKit.ShortModel.Inductance1;
            double shortL2 = SolxKit.ShortModel.Inductance2;
            double shortL3 = SolxKit.ShortModel.Inductance3;
            double shortLength = SolxKit.ShortModel.Length;

            double openC0 = SolxKit.OpenModel.Capacitance0;
            double openC1 = SolxKit.OpenModel.Capacitance1;
            double openC2 = SolxKit.OpenModel.Capacitance2;
            double openC3 = SolxKit.OpenModel.Capacitance3;
            double openLength = SolxKit.OpenModel.Length;
            #endregion
            // Load 1
            load1CapacitancePE.Text = Convert.ToString(load1C0 * 1e15);
            // Each factor matches its label: length in metres times 1e3 gives mm (0.0025 m shows
            // 2.5), L0 times 1e12 matches "L0 (e-12)", and C0 times 1e15 matches "C0 (e-15)".
            load1LineLengthPE.Text = Convert.ToString(load1L * 1e3);
            load1Inductance0PE.Text = Convert.ToString(load1L0 * 1e12);
            // Load 2
            load2CapacitancePE.Text = Convert.ToString(load2C0 * 1e15);
            load2LineLengthPE.Text = Convert.ToString(load2L * 1e3);
            load2Inductance0PE.Text = Convert.ToString(load2L0 * 1e12);
            //  Short
            shortInductance0PE.Text = Convert.ToString(shortL0 * 1e12);
            // Higher polynomial terms are scaled by the exponents in their labels, so the
            // displayed figure times e-24, e-33 or e-42 gives the stored coefficient; e.g. L1 =
            // 3e-24 displays "3". The polynomial itself is spelled out in note3.
            shortInductance1PE.Text = Convert.ToString(shortL1 * 1e24);
            shortInductance2PE.Text = Convert.ToString(shortL2 * 1e33);
            shortInductance3PE.Text = Convert.ToString(shortL3 * 1e42);
            shortOffsetLengthPE.Text = Convert.ToString(shortLength * 1e3);
            //  Open
            openCapacitance0PE.Text = Convert.ToString(openC0 * 1e15);
            // Same scheme for the open: C1, C2 and C3 use 1e27, 1e36 and 1e45, matching "C1
            // (e-27)" through "C3 (e-45)".
            openCapacitance1PE.Text = Convert.ToString(openC1 * 1e27);
            openCapacitance2PE.Text = Convert.ToString(openC2 * 1e36);
            openCapacitance3PE.Text = Convert.ToString(openC3 * 1e45);
            openOffsetLengthPE.Text = Convert.ToString(openLength * 1e3);
            #region Update Group box label with SerialNumbers
            // Replaces the designer's "SN xxxxxx" placeholder in each group title with the
            // standard's own serial number.
            BBload1GroupBox.Text = "BB Load 1 (SN " + SolxKit.LoadModel1.SerialNumber + ")";
            BBload2GroupBox.Text = "BB Load 2 (SN " + SolxKit.LoadModel2.SerialNumber + ")";
            shortGroupBox.Text = "Short (SN " + SolxKit.ShortModel.SerialNumber + ")";
            openGroupBox.Text = "Open (SN " + SolxKit.OpenModel.SerialNumber + ")";
            #endregion Update Group box label with SerialNumbers
            // The kit serial number below comes from the kit record in the same table and index
            // getModel used, not from the model object.
            connectorLabelPE.Text = SolxKit.Label;

            // The SOLX coax connectors are treated differently from the microstrip connectors
            if ((LineType == LineType.Coax) || (LineType == LineType.Hybrid))
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
            else // microstrip
                serialNumberPE.Text =
                    MTCalibrator.CalKitAccess.SOLXMicrostripKits[(CalKitConst.SOLXMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
        }

        #endregion

        #region Auto-Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. scrollablePanel and toolStripContainer are inherited, since
        /// this class does not declare them. Each container's layout is suspended while children
        /// are added and resumed at the end. Every value box is ReadOnly, so the dialog only
        /// displays data. The OK button's DialogResult closes a modal showing with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.openOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openCapacitance3Label = new System.Windows.Forms.Label();
            this.openCapacitance2Label = new System.Windows.Forms.Label();
            this.openCapacitance1Label = new System.Windows.Forms.Label();
            this.openCapacitance0Label = new System.Windows.Forms.Label();
            this.note3 = new System.Windows.Forms.Label();
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.shortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.shortInductance3Label = new System.Windows.Forms.Label();
            this.shortInductance2Label = new System.Windows.Forms.Label();
            this.shortInductance1Label = new System.Windows.Forms.Label();
            this.shortInductance0Label = new System.Windows.Forms.Label();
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
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            this.shortGroupBox.SuspendLayout();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.breakPointFreqGrpBox.SuspendLayout();
            this.BBload2GroupBox.SuspendLayout();
            this.BBload1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.OKbutton);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Controls.Add(this.note3);
            this.scrollablePanel.Controls.Add(this.shortGroupBox);
            this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Size = new System.Drawing.Size(683, 496);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(683, 496);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(683, 521);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.openGroupBox.Controls.Add(this.openCapacitance3PE);
            this.openGroupBox.Controls.Add(this.openCapacitance2PE);
            this.openGroupBox.Controls.Add(this.openCapacitance1PE);
            this.openGroupBox.Controls.Add(this.openCapacitance0PE);
            this.openGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.openGroupBox.Controls.Add(this.openCapacitance3Label);
            this.openGroupBox.Controls.Add(this.openCapacitance2Label);
            this.openGroupBox.Controls.Add(this.openCapacitance1Label);
            this.openGroupBox.Controls.Add(this.openCapacitance0Label);
            this.openGroupBox.Location = new System.Drawing.Point(10, 381);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(656, 65);
            this.openGroupBox.TabIndex = 5;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open (SN xxxxxx)";
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(387, 33);
            this.openOffsetLengthPE.Maximum = 10000000000D;
            this.openOffsetLengthPE.MaxLength = 13;
            this.openOffsetLengthPE.Minimum = 0D;
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.ReadOnly = true;
            this.openOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 5;
            this.openOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new System.Drawing.Point(285, 33);
            this.openCapacitance3PE.Maximum = 10000000000D;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = 0D;
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.ReadOnly = true;
            this.openCapacitance3PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance3PE.TabIndex = 4;
            this.openCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new System.Drawing.Point(208, 33);
            this.openCapacitance2PE.Maximum = 10000000000D;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = 0D;
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.ReadOnly = true;
            this.openCapacitance2PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance2PE.TabIndex = 3;
            this.openCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new System.Drawing.Point(131, 33);
            this.openCapacitance1PE.Maximum = 10000000000D;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = 0D;
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.ReadOnly = true;
            this.openCapacitance1PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance1PE.TabIndex = 2;
            this.openCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new System.Drawing.Point(52, 33);
            this.openCapacitance0PE.Maximum = 10000000000D;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = 0D;
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.ReadOnly = true;
            this.openCapacitance0PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance0PE.TabIndex = 1;
            this.openCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(384, 17);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new System.Drawing.Point(282, 17);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance3Label.TabIndex = 0;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new System.Drawing.Point(205, 17);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance2Label.TabIndex = 0;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new System.Drawing.Point(128, 16);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance1Label.TabIndex = 0;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new System.Drawing.Point(48, 16);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance0Label.TabIndex = 0;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // note3
            // 
            this.note3.AutoSize = true;
            this.note3.Location = new System.Drawing.Point(10, 449);
            this.note3.Name = "note3";
            this.note3.Size = new System.Drawing.Size(433, 13);
            this.note3.TabIndex = 0;
            this.note3.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
                " + C3 * f^3";
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.shortGroupBox.Controls.Add(this.shortInductance3PE);
            this.shortGroupBox.Controls.Add(this.shortInductance2PE);
            this.shortGroupBox.Controls.Add(this.shortInductance1PE);
            this.shortGroupBox.Controls.Add(this.shortInductance0PE);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.shortGroupBox.Controls.Add(this.shortInductance3Label);
            this.shortGroupBox.Controls.Add(this.shortInductance2Label);
            this.shortGroupBox.Controls.Add(this.shortInductance1Label);
            this.shortGroupBox.Controls.Add(this.shortInductance0Label);
            this.shortGroupBox.Location = new System.Drawing.Point(10, 311);
            this.shortGroupBox.Name = "shortGroupBox";
            this.shortGroupBox.Size = new System.Drawing.Size(656, 64);
            this.shortGroupBox.TabIndex = 4;
            this.shortGroupBox.TabStop = false;
            this.shortGroupBox.Text = "Short (SN xxxxxx)";
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(386, 32);
            this.shortOffsetLengthPE.Maximum = 10000000000D;
            this.shortOffsetLengthPE.MaxLength = 13;
            this.shortOffsetLengthPE.Minimum = 0D;
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.ReadOnly = true;
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.shortOffsetLengthPE.TabIndex = 5;
            this.shortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // shortInductance3PE
            // 
            this.shortInductance3PE.AllowSpace = false;
            this.shortInductance3PE.Location = new System.Drawing.Point(283, 32);
            this.shortInductance3PE.Maximum = 10000000000D;
            this.shortInductance3PE.MaxLength = 9;
            this.shortInductance3PE.Minimum = 0D;
            this.shortInductance3PE.Name = "shortInductance3PE";
            this.shortInductance3PE.ReadOnly = true;
            this.shortInductance3PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance3PE.TabIndex = 4;
            this.shortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance3PE.ZeroNotAllowed = false;
            // 
            // shortInductance2PE
            // 
            this.shortInductance2PE.AllowSpace = false;
            this.shortInductance2PE.Location = new System.Drawing.Point(207, 32);
            this.shortInductance2PE.Maximum = 10000000000D;
            this.shortInductance2PE.MaxLength = 9;
            this.shortInductance2PE.Minimum = 0D;
            this.shortInductance2PE.Name = "shortInductance2PE";
            this.shortInductance2PE.ReadOnly = true;
            this.shortInductance2PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance2PE.TabIndex = 3;
            this.shortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance2PE.ZeroNotAllowed = false;
            // 
            // shortInductance1PE
            // 
            this.shortInductance1PE.AllowSpace = false;
            this.shortInductance1PE.Location = new System.Drawing.Point(130, 32);
            this.shortInductance1PE.Maximum = 10000000000D;
            this.shortInductance1PE.MaxLength = 9;
            this.shortInductance1PE.Minimum = 0D;
            this.shortInductance1PE.Name = "shortInductance1PE";
            this.shortInductance1PE.ReadOnly = true;
            this.shortInductance1PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance1PE.TabIndex = 2;
            this.shortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance1PE.ZeroNotAllowed = false;
            // 
            // shortInductance0PE
            // 
            this.shortInductance0PE.AllowSpace = false;
            this.shortInductance0PE.Location = new System.Drawing.Point(51, 32);
            this.shortInductance0PE.Maximum = 10000000000D;
            this.shortInductance0PE.MaxLength = 9;
            this.shortInductance0PE.Minimum = 0D;
            this.shortInductance0PE.Name = "shortInductance0PE";
            this.shortInductance0PE.ReadOnly = true;
            this.shortInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance0PE.TabIndex = 1;
            this.shortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance0PE.ZeroNotAllowed = false;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(383, 16);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.shortOffsetLengthLabel.TabIndex = 0;
            this.shortOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // shortInductance3Label
            // 
            this.shortInductance3Label.AutoSize = true;
            this.shortInductance3Label.Location = new System.Drawing.Point(280, 16);
            this.shortInductance3Label.Name = "shortInductance3Label";
            this.shortInductance3Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance3Label.TabIndex = 0;
            this.shortInductance3Label.Text = "L3 (e-42)";
            // 
            // shortInductance2Label
            // 
            this.shortInductance2Label.AutoSize = true;
            this.shortInductance2Label.Location = new System.Drawing.Point(204, 16);
            this.shortInductance2Label.Name = "shortInductance2Label";
            this.shortInductance2Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance2Label.TabIndex = 0;
            this.shortInductance2Label.Text = "L2 (e-33)";
            // 
            // shortInductance1Label
            // 
            this.shortInductance1Label.AutoSize = true;
            this.shortInductance1Label.Location = new System.Drawing.Point(127, 16);
            this.shortInductance1Label.Name = "shortInductance1Label";
            this.shortInductance1Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance1Label.TabIndex = 0;
            this.shortInductance1Label.Text = "L1 (e-24)";
            // 
            // shortInductance0Label
            // 
            this.shortInductance0Label.AutoSize = true;
            this.shortInductance0Label.Location = new System.Drawing.Point(48, 16);
            this.shortInductance0Label.Name = "shortInductance0Label";
            this.shortInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance0Label.TabIndex = 0;
            this.shortInductance0Label.Text = "L0 (e-12)";
            // 
            // broadbandLoadGroupBox
            // 
            this.broadbandLoadGroupBox.Controls.Add(this.breakPointFreqGrpBox);
            this.broadbandLoadGroupBox.Controls.Add(this.note1);
            this.broadbandLoadGroupBox.Controls.Add(this.BBload2GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.BBload1GroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 61);
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size(656, 244);
            this.broadbandLoadGroupBox.TabIndex = 3;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // breakPointFreqGrpBox
            // 
            this.breakPointFreqGrpBox.Controls.Add(this.slidingLoadFreqPE);
            this.breakPointFreqGrpBox.Location = new System.Drawing.Point(12, 181);
            this.breakPointFreqGrpBox.Name = "breakPointFreqGrpBox";
            this.breakPointFreqGrpBox.Size = new System.Drawing.Size(216, 51);
            this.breakPointFreqGrpBox.TabIndex = 3;
            this.breakPointFreqGrpBox.TabStop = false;
            this.breakPointFreqGrpBox.Text = "Sliding Load BreakPoint Freq (in GHz)";
            // 
            // slidingLoadFreqPE
            //  
            this.slidingLoadFreqPE.AllowSpace = false;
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
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(482, 16);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(554, 13);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.ReadOnly = true;
            this.connectorLabelPE.Size = new System.Drawing.Size(112, 20);
            this.connectorLabelPE.TabIndex = 1;
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(475, 42);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(554, 39);
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.ReadOnly = true;
            this.serialNumberPE.Size = new System.Drawing.Size(112, 20);
            this.serialNumberPE.TabIndex = 2;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(295, 477);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 0;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            // 
            // StandardInfoSOLXDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(683, 521);
            this.Name = "StandardInfoSOLXDlg";
            this.Text = "Standard Info (SOLT/R)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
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
        #endregion
    }
}
