/*
 * A read-only WinForms dialog that shows the calibration data for the three offset shorts of one
 * cal kit reference model. When the base class subscribes events, the dialog picks the model from
 * the line type, ConnectorId and Sex. It then copies each short's four inductance coefficients and
 * offset length into read-only numeric boxes, scaled to the units in their labels, and fills in
 * the serial numbers and kit label. ConnectorId and Sex must be set before subscription, because
 * the model is looked up only then. Nothing is written back, and the OK button only carries
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_DisplayControl;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class StandardInfoTripleOffsetShortDlg : BaseCalKitDialogControl
    {
        // configurable items
        private CalKitConst.SSSTConnectorId connectorId = CalKitConst.SSSTConnectorId.Sma;
        /// <summary>
        /// Only the coaxial branches of getModel read the sex, where it chooses the male or female
        /// model; the microstrip path ignores it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Male;  // used for coax only


        // private variables
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel model = null;



        public StandardInfoTripleOffsetShortDlg()
            : base()
        {
            // This only builds the controls. The values are filled later in initializeThisForm,
            // once ConnectorId and Sex have been set.
            InitializeComponent();
        }

        /// <summary>
        /// COnfigurable property - the connector Id that is to be used
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId ConnectorId
        {
            get
            {
                return connectorId;
            }
            set
            {
                // Setting this does not refresh the fields on screen; the new id takes effect at
                // the next subscribe, which reruns getModel.
                connectorId = value;
            }
        }

        /// <summary>
        /// Configurable property - the connector sex that is to be used
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex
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

        /// <summary>
        /// Get the reference model of the current cal kit
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel SSSTKit
        {
            get
            {
                // This is null until getModel has run. Reading ShortsModel through it before then
                // would fail, so initializeThisForm calls getModel first.
                return model;
            }
        }

        /// <summary>
        /// Get the model of the given cal kit type and sex
        /// </summary>
        private void getModel()
        {
            // Coaxial and CoaxialTL share the coax kit table; every other line type falls through
            // to the microstrip table.
            if ((LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial) || (LineType == AC_MiddleTierPublic.MTEnum.LineType.CoaxialTL))
            {
                // get the errors for the specified model
                if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.Male)
                {
                    // GetAppropriateConnectorId maps the configured id before it is used as the
                    // coax table key, and the kit entry then yields its male or female model.
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
                }

            }
            else
            {
                // ConnectorId is cast straight to the microstrip enum, so its numeric value must
                // match a microstrip id. Sex plays no part here.
                model = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].Model;
            }
        }
        /// <summary>
        /// Subscribe or unsubscribe events associated with this form
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // let the base class do its job
            base.SubscribeEvents(subscribe);

            // Each subscribe reloads the model and refills every field. Unsubscribing does nothing
            // beyond the base class.
            if (subscribe)
            {
                initializeThisForm();
            }
            else
            {
            }
        }
        // initialize this form
        private void initializeThisForm()
        {
            // get the model to be used
            getModel();

            // populate the items in the box

            double short1Inductanc0 = SSSTKit.ShortsModel[0].Inductance0;
            // Indices 0, 1 and 2 feed the Short 1, 2 and 3 group boxes, so ShortsModel must hold
            // at least three entries.
            double short1Inductanc1 = SSSTKit.ShortsModel[0].Inductance1;
            double short1Inductanc2 = SSSTKit.ShortsModel[0].Inductance2;
            double short1Inductanc3 = SSSTKit.ShortsModel[0].Inductance3;
            double short1OffsetLength = SSSTKit.ShortsModel[0].Length;

            double short2Inductanc0 = SSSTKit.ShortsModel[1].Inductance0;
            double short2Inductanc1 = SSSTKit.ShortsModel[1].Inductance1;
            double short2Inductanc2 = SSSTKit.ShortsModel[1].Inductance2;
            double short2Inductanc3 = SSSTKit.ShortsModel[1].Inductance3;
            double short2OffsetLength = SSSTKit.ShortsModel[1].Length;

            double short3Inductanc0 = SSSTKit.ShortsModel[2].Inductance0;
            double short3Inductanc1 = SSSTKit.ShortsModel[2].Inductance1;
            double short3Inductanc2 = SSSTKit.ShortsModel[2].Inductance2;
            double short3Inductanc3 = SSSTKit.ShortsModel[2].Inductance3;
            double short3OffsetLength = SSSTKit.ShortsModel[2].Length;

            // Each factor matches the exponent in its column label. L0 ×1e12 fits "L0 (e-12)", so
            // a stored 3e-12 shows as about 3; likewise L1 ×1e24, L2 ×1e33 and L3 ×1e42.
            // Convert.ToString formats with the current culture.
            short1Inductance0PE.Text = Convert.ToString(short1Inductanc0 * 1e12);
            short1Inductance1PE.Text = Convert.ToString(short1Inductanc1 * 1e24);
            short1Inductance2PE.Text = Convert.ToString(short1Inductanc2 * 1e33);
            short1Inductance3PE.Text = Convert.ToString(short1Inductanc3 * 1e42);
            // The length is multiplied by 1000 to match the "(mm)" label; for example 0.005
            // becomes 5.
            short1OffsetLengthPE.Text = Convert.ToString(short1OffsetLength * 1000.0);

            short2Inductance0PE.Text = Convert.ToString(short2Inductanc0 * 1e12);
            short2Inductance1PE.Text = Convert.ToString(short2Inductanc1 * 1e24);
            short2Inductance2PE.Text = Convert.ToString(short2Inductanc2 * 1e33);
            short2Inductance3PE.Text = Convert.ToString(short2Inductanc3 * 1e42);
            short2OffsetLengthPE.Text = Convert.ToString(short2OffsetLength * 1000.0);

            short3Inductance0PE.Text = Convert.ToString(short3Inductanc0 * 1e12);
            short3Inductance1PE.Text = Convert.ToString(short3Inductanc1 * 1e24);
            short3Inductance2PE.Text = Convert.ToString(short3Inductanc2 * 1e33);
            short3Inductance3PE.Text = Convert.ToString(short3Inductanc3 * 1e42);
            short3OffsetLengthPE.Text = Convert.ToString(short3OffsetLength * 1000.0);

            // These titles replace the designer placeholder serial numbers with each short's own
            // serial number.
            offsetShort1GroupBox.Text = "Offset Short 1 (SN " + SSSTKit.ShortsModel[0].SerialNumber + ")";
            offsetShort2GroupBox.Text = "Offset Short 2 (SN " + SSSTKit.ShortsModel[1].SerialNumber + ")";
            offsetShort3GroupBox.Text = "Offset Short 3 (SN " + SSSTKit.ShortsModel[2].SerialNumber + ")";
            connectorLabelPE.Text = SSSTKit.Label;
            // The kit serial number repeats getModel's coax/microstrip branching and key mapping.
            // If one lookup changes, the other must change with it, or the serial shown could come
            // from a different kit than the coefficients.
            if ((LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial) || (LineType == AC_MiddleTierPublic.MTEnum.LineType.CoaxialTL))
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
            else
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
        }

        #region Dispose and initialize components
        /// <summary>
        /// Dispose the components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, when one exists;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the design components
        /// </summary>
        private void InitializeComponent()
        {
            this.note1 = new System.Windows.Forms.Label();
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
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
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
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort2GroupBox.SuspendLayout();
            this.offsetShort1GroupBox.SuspendLayout();
            this.offsetShort3GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.note1);
            this.scrollablePanel.Controls.Add(this.offsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort1GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort3GroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(540, 392);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(540, 392);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(540, 417);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(27, 329);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(433, 13);
            this.note1.TabIndex = 53;
            this.note1.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  and  C(F) = C0 + C1 * f + C2 * f^2" +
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
            this.offsetShort2GroupBox.Location = new System.Drawing.Point(25, 157);
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size(486, 81);
            this.offsetShort2GroupBox.TabIndex = 4;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2 (SN 00001)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(368, 43);
            this.short2OffsetLengthPE.Maximum = 10000000000;
            this.short2OffsetLengthPE.MaxLength = 13;
            this.short2OffsetLengthPE.Minimum = 0;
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
            this.short2Inductance3PE.Location = new System.Drawing.Point(266, 42);
            this.short2Inductance3PE.Maximum = 10000000000;
            this.short2Inductance3PE.MaxLength = 9;
            this.short2Inductance3PE.Minimum = 0;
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
            this.short2Inductance2PE.Location = new System.Drawing.Point(189, 43);
            this.short2Inductance2PE.Maximum = 10000000000;
            this.short2Inductance2PE.MaxLength = 9;
            this.short2Inductance2PE.Minimum = 0;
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
            this.short2Inductance1PE.Location = new System.Drawing.Point(112, 43);
            this.short2Inductance1PE.Maximum = 10000000000;
            this.short2Inductance1PE.MaxLength = 9;
            this.short2Inductance1PE.Minimum = 0;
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
            this.short2Inductance0PE.Location = new System.Drawing.Point(33, 43);
            this.short2Inductance0PE.Maximum = 10000000000;
            this.short2Inductance0PE.MaxLength = 9;
            this.short2Inductance0PE.Minimum = 0;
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
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point(365, 28);
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short2Inductance3Label
            // 
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point(263, 28);
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            // 
            // short2Inductance2Label
            // 
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point(185, 28);
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            // 
            // short2Inductance1Label
            // 
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point(109, 28);
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            // 
            // short2Inductance0Label
            // 
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point(31, 28);
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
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
            this.offsetShort1GroupBox.Location = new System.Drawing.Point(25, 69);
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size(486, 82);
            this.offsetShort1GroupBox.TabIndex = 3;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1 (SN 00001)";
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(369, 41);
            this.short1OffsetLengthPE.Maximum = 10000000000;
            this.short1OffsetLengthPE.MaxLength = 13;
            this.short1OffsetLengthPE.Minimum = 0;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.ReadOnly = true;
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short1OffsetLengthPE.TabIndex = 5;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short1Inductance3PE
            // 
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point(267, 40);
            this.short1Inductance3PE.Maximum = 10000000000;
            this.short1Inductance3PE.MaxLength = 9;
            this.short1Inductance3PE.Minimum = 0;
            this.short1Inductance3PE.Name = "short1Inductance3PE";
            this.short1Inductance3PE.ReadOnly = true;
            this.short1Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance3PE.TabIndex = 4;
            this.short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance3PE.ZeroNotAllowed = false;
            // 
            // short1Inductance2PE
            // 
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point(190, 41);
            this.short1Inductance2PE.Maximum = 10000000000;
            this.short1Inductance2PE.MaxLength = 9;
            this.short1Inductance2PE.Minimum = 0;
            this.short1Inductance2PE.Name = "short1Inductance2PE";
            this.short1Inductance2PE.ReadOnly = true;
            this.short1Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance2PE.TabIndex = 3;
            this.short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance2PE.ZeroNotAllowed = false;
            // 
            // short1Inductance1PE
            // 
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point(113, 41);
            this.short1Inductance1PE.Maximum = 10000000000;
            this.short1Inductance1PE.MaxLength = 9;
            this.short1Inductance1PE.Minimum = 0;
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
            this.short1Inductance0PE.Location = new System.Drawing.Point(34, 41);
            this.short1Inductance0PE.Maximum = 10000000000;
            this.short1Inductance0PE.MaxLength = 9;
            this.short1Inductance0PE.Minimum = 0;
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
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point(366, 25);
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short1Inductance3Label
            // 
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point(265, 25);
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance3Label.TabIndex = 0;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            // 
            // short1Inductance2Label
            // 
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point(188, 25);
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance2Label.TabIndex = 0;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            // 
            // short1Inductance1Label
            // 
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point(108, 25);
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance1Label.TabIndex = 0;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            // 
            // short1Inductance0Label
            // 
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point(31, 25);
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            // 
            // short3Inductance0Label
            // 
            this.short3Inductance0Label.AutoSize = true;
            this.short3Inductance0Label.Location = new System.Drawing.Point(30, 27);
            this.short3Inductance0Label.Name = "short3Inductance0Label";
            this.short3Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance0Label.TabIndex = 0;
            this.short3Inductance0Label.Text = "L0 (e-12)";
            // 
            // short3Inductance1Label
            // 
            this.short3Inductance1Label.AutoSize = true;
            this.short3Inductance1Label.Location = new System.Drawing.Point(109, 27);
            this.short3Inductance1Label.Name = "short3Inductance1Label";
            this.short3Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance1Label.TabIndex = 0;
            this.short3Inductance1Label.Text = "L1 (e-24)";
            // 
            // short3Inductance2Label
            // 
            this.short3Inductance2Label.AutoSize = true;
            this.short3Inductance2Label.Location = new System.Drawing.Point(186, 27);
            this.short3Inductance2Label.Name = "short3Inductance2Label";
            this.short3Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance2Label.TabIndex = 0;
            this.short3Inductance2Label.Text = "L2 (e-33)";
            // 
            // short3Inductance3Label
            // 
            this.short3Inductance3Label.AutoSize = true;
            this.short3Inductance3Label.Location = new System.Drawing.Point(262, 27);
            this.short3Inductance3Label.Name = "short3Inductance3Label";
            this.short3Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance3Label.TabIndex = 0;
            this.short3Inductance3Label.Text = "L3 (e-42)";
            // 
            // short3OffsetLengthLabel
            // 
            this.short3OffsetLengthLabel.AutoSize = true;
            this.short3OffsetLengthLabel.Location = new System.Drawing.Point(365, 27);
            this.short3OffsetLengthLabel.Name = "short3OffsetLengthLabel";
            this.short3OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short3OffsetLengthLabel.TabIndex = 0;
            this.short3OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short3Inductance0PE
            // 
            this.short3Inductance0PE.AllowSpace = false;
            this.short3Inductance0PE.Location = new System.Drawing.Point(34, 43);
            this.short3Inductance0PE.Maximum = 10000000000;
            this.short3Inductance0PE.MaxLength = 9;
            this.short3Inductance0PE.Minimum = 0;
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
            this.short3Inductance1PE.Location = new System.Drawing.Point(113, 43);
            this.short3Inductance1PE.Maximum = 10000000000;
            this.short3Inductance1PE.MaxLength = 9;
            this.short3Inductance1PE.Minimum = 0;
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
            this.short3Inductance2PE.Location = new System.Drawing.Point(190, 43);
            this.short3Inductance2PE.Maximum = 10000000000;
            this.short3Inductance2PE.MaxLength = 9;
            this.short3Inductance2PE.Minimum = 0;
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
            this.short3Inductance3PE.Location = new System.Drawing.Point(267, 43);
            this.short3Inductance3PE.Maximum = 10000000000;
            this.short3Inductance3PE.MaxLength = 9;
            this.short3Inductance3PE.Minimum = 0;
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
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(370, 42);
            this.short3OffsetLengthPE.Maximum = 10000000000;
            this.short3OffsetLengthPE.MaxLength = 13;
            this.short3OffsetLengthPE.Minimum = 0;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.ReadOnly = true;
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short3OffsetLengthPE.TabIndex = 5;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort3GroupBox
            // 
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
            this.offsetShort3GroupBox.Size = new System.Drawing.Size(486, 82);
            this.offsetShort3GroupBox.TabIndex = 5;
            this.offsetShort3GroupBox.TabStop = false;
            this.offsetShort3GroupBox.Text = "Offset Short 3 (SN 00001)";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(280, 46);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(359, 43);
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
            this.connectorLabelLabel.Location = new System.Drawing.Point(287, 20);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(359, 17);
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
            this.okButton.Location = new System.Drawing.Point(231, 368);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // StandardInfoTripleOffsetShortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(540, 417);
            this.Name = "StandardInfoTripleOffsetShortDlg";
            this.Text = "Standard Info (Triple Offset Short)";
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
            this.ResumeLayout(false);

        }
        #endregion Dispose and initialize components

        /// <summary>
        /// Static text giving the polynomial in frequency f that the four L coefficients shown in
        /// each group box belong to.
        /// </summary>
        System.Windows.Forms.Label note1;
        
        /// <summary>
        /// Each of the three group boxes holds five read-only NumericTextBox fields (L0 to L3 and
        /// offset length) with their labels. Its title is rewritten at runtime with the short's
        /// serial number.
        /// </summary>
        System.Windows.Forms.GroupBox offsetShort2GroupBox;
        /// <summary>
        /// The length boxes allow 13 characters and the coefficient boxes 9. The scaled values are
        /// written through Text, so a long Convert.ToString result goes straight into the box.
        /// </summary>
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance3PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance2PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance1PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short2Inductance0PE;
        System.Windows.Forms.Label short2OffsetLengthLabel;
        System.Windows.Forms.Label short2Inductance3Label;
        System.Windows.Forms.Label short2Inductance2Label;
        System.Windows.Forms.Label short2Inductance1Label;
        System.Windows.Forms.Label short2Inductance0Label;
        System.Windows.Forms.GroupBox offsetShort1GroupBox;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance3PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance2PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance1PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short1Inductance0PE;
        System.Windows.Forms.Label short1OffsetLengthLabel;
        System.Windows.Forms.Label short1Inductance3Label;
        System.Windows.Forms.Label short1Inductance2Label;
        System.Windows.Forms.Label short1Inductance1Label;
        System.Windows.Forms.Label short1Inductance0Label;
        System.Windows.Forms.GroupBox offsetShort3GroupBox;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3OffsetLengthPE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance3PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance2PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance1PE;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox short3Inductance0PE;
        System.Windows.Forms.Label short3OffsetLengthLabel;
        System.Windows.Forms.Label short3Inductance3Label;
        System.Windows.Forms.Label short3Inductance2Label;
        System.Windows.Forms.Label short3Inductance1Label;
        System.Windows.Forms.Label short3Inductance0Label;
        System.Windows.Forms.Label serialNumberLabel;
        /// <summary>
        /// The designer text here is a placeholder; initializeThisForm overwrites it with the kit
        /// serial number from the coax or microstrip table.
        /// </summary>
        System.Windows.Forms.MaskedTextBox serialNumberPE;
        System.Windows.Forms.Label connectorLabelLabel;
        /// <summary>
        /// Shows the model's Label, replacing the designer placeholder when the form initializes.
        /// </summary>
        System.Windows.Forms.MaskedTextBox connectorLabelPE;
        /// <summary>
        /// The dialog's only action. It sets no values and just returns DialogResult.OK.
        /// </summary>
        System.Windows.Forms.Button okButton;
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
    }
}
