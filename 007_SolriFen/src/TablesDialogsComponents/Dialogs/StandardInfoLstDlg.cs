/*
 * Shows a read-only summary of one coax calibration kit: the kit's model and serial numbers, and
 * the model and serial numbers of its two broadband loads, its short and its open. Callers set
 * ConnectorId and Sex, and then SubscribeEvents(true) runs initializeThisForm. That step picks the
 * male or female reference model through getModel and fills the text boxes from it. The four "View
 * S1P file" buttons share one click handler. It uses the button's Name to choose which standard's
 * S1P file to pass to ShowS1PFileContent.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Kit Information Table Class
    /// This class is used to display Kit infromation 
    /// for calibration purpose
    /// </summary>
    public class StandardInfoLstDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Each standard has a group box holding a model label and box, a serial label and box, and
        /// a view button, all placed into the group in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox BBLoad1GroupBox;
        private System.Windows.Forms.GroupBox BBLoad2GroupBox;
        private System.Windows.Forms.GroupBox openGroupBox;
        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.Label KitSerialNoLabel;
        private System.Windows.Forms.Label Load1ModelNoLabel;
        private System.Windows.Forms.Label Load1SerialNoLabel;
        private System.Windows.Forms.Label Load2ModelNoLabel;
        private System.Windows.Forms.Label Load2SerialNoLabel;
        private System.Windows.Forms.Label OpenModelNoLabel;
        private System.Windows.Forms.Label OpenSerialNoLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.MaskedTextBox KitSerialNoText;
        private System.Windows.Forms.MaskedTextBox Load1ModelNoText;
        private System.Windows.Forms.MaskedTextBox Load1SerialNoText;
        private System.Windows.Forms.MaskedTextBox Load2ModelNoText;
        private System.Windows.Forms.MaskedTextBox Load2SerialNoText;
        private System.Windows.Forms.MaskedTextBox OpenModelNoText;
        private System.Windows.Forms.MaskedTextBox OpenSerialNoText;
        private System.Windows.Forms.Button load1ViewS1PButton;
        private System.Windows.Forms.Button load2ViewS1PButton;
        private System.Windows.Forms.Button openViewS1PButton;
        private System.Windows.Forms.GroupBox shortGroupBox;
        private System.Windows.Forms.Button shortViewS1PButton;
        private System.Windows.Forms.Label ShortModelNoLabel;
        private System.Windows.Forms.Label ShortSerialNoLabel;
        private System.Windows.Forms.MaskedTextBox ShortModelNoText;
        private System.Windows.Forms.MaskedTextBox ShortSerialNoText;
        private System.Windows.Forms.Button closeButton;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the inherited scrollablePanel and toolStripContainer as well as the
        /// local group boxes, adds every control, then resumes layout in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.KitSerialNoLabel = new System.Windows.Forms.Label();
            this.Load1ModelNoLabel = new System.Windows.Forms.Label();
            this.Load1SerialNoLabel = new System.Windows.Forms.Label();
            this.Load2ModelNoLabel = new System.Windows.Forms.Label();
            this.Load2SerialNoLabel = new System.Windows.Forms.Label();
            this.OpenModelNoLabel = new System.Windows.Forms.Label();
            this.OpenSerialNoLabel = new System.Windows.Forms.Label();
            this.KitSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.Load1ModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.Load1SerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.Load2ModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.Load2SerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.OpenModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.OpenSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.BBLoad2GroupBox = new System.Windows.Forms.GroupBox();
            this.load2ViewS1PButton = new System.Windows.Forms.Button();
            this.BBLoad1GroupBox = new System.Windows.Forms.GroupBox();
            this.load1ViewS1PButton = new System.Windows.Forms.Button();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.openViewS1PButton = new System.Windows.Forms.Button();
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.shortViewS1PButton = new System.Windows.Forms.Button();
            this.ShortModelNoLabel = new System.Windows.Forms.Label();
            this.ShortSerialNoLabel = new System.Windows.Forms.Label();
            this.ShortModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.ShortSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BBLoad2GroupBox.SuspendLayout();
            this.BBLoad1GroupBox.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            this.shortGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Controls.Add(this.BBLoad1GroupBox);
            this.scrollablePanel.Controls.Add(this.BBLoad2GroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.KitSerialNoLabel);
            this.scrollablePanel.Controls.Add(this.KitSerialNoText);
            this.scrollablePanel.Controls.Add(this.shortGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(505, 567);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(505, 567);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(505, 592);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // KitSerialNoLabel
            // 
            this.KitSerialNoLabel.AutoSize = true;
            this.KitSerialNoLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.KitSerialNoLabel.Location = new System.Drawing.Point(236, 40);
            this.KitSerialNoLabel.Name = "KitSerialNoLabel";
            this.KitSerialNoLabel.Size = new System.Drawing.Size(65, 13);
            this.KitSerialNoLabel.TabIndex = 0;
            this.KitSerialNoLabel.Text = "Kit Serial No";
            // 
            // Load1ModelNoLabel
            // 
            this.Load1ModelNoLabel.AutoSize = true;
            this.Load1ModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.Load1ModelNoLabel.Name = "Load1ModelNoLabel";
            this.Load1ModelNoLabel.Size = new System.Drawing.Size(98, 13);
            this.Load1ModelNoLabel.TabIndex = 0;
            this.Load1ModelNoLabel.Text = "Load 1 Model No : ";
            // 
            // Load1SerialNoLabel
            // 
            this.Load1SerialNoLabel.AutoSize = true;
            this.Load1SerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.Load1SerialNoLabel.Name = "Load1SerialNoLabel";
            this.Load1SerialNoLabel.Size = new System.Drawing.Size(98, 13);
            this.Load1SerialNoLabel.TabIndex = 0;
            this.Load1SerialNoLabel.Text = "Load 1 Serial No  : ";
            // 
            // Load2ModelNoLabel
            // 
            this.Load2ModelNoLabel.AutoSize = true;
            this.Load2ModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.Load2ModelNoLabel.Name = "Load2ModelNoLabel";
            this.Load2ModelNoLabel.Size = new System.Drawing.Size(98, 13);
            this.Load2ModelNoLabel.TabIndex = 0;
            this.Load2ModelNoLabel.Text = "Load 2 Model No : ";
            // 
            // Load2SerialNoLabel
            // 
            this.Load2SerialNoLabel.AutoSize = true;
            this.Load2SerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.Load2SerialNoLabel.Name = "Load2SerialNoLabel";
            this.Load2SerialNoLabel.Size = new System.Drawing.Size(98, 13);
            this.Load2SerialNoLabel.TabIndex = 0;
            this.Load2SerialNoLabel.Text = "Load 2 Serial No  : ";
            // 
            // OpenModelNoLabel
            // 
            this.OpenModelNoLabel.AutoSize = true;
            this.OpenModelNoLabel.Location = new System.Drawing.Point(15, 30);
            this.OpenModelNoLabel.Name = "OpenModelNoLabel";
            this.OpenModelNoLabel.Size = new System.Drawing.Size(91, 13);
            this.OpenModelNoLabel.TabIndex = 0;
            this.OpenModelNoLabel.Text = "Open Model No : ";
            // 
            // OpenSerialNoLabel
            // 
            this.OpenSerialNoLabel.AutoSize = true;
            this.OpenSerialNoLabel.Location = new System.Drawing.Point(15, 59);
            this.OpenSerialNoLabel.Name = "OpenSerialNoLabel";
            this.OpenSerialNoLabel.Size = new System.Drawing.Size(91, 13);
            this.OpenSerialNoLabel.TabIndex = 0;
            this.OpenSerialNoLabel.Text = "Open Serial No  : ";
            // 
            // KitSerialNoText
            // 
            this.KitSerialNoText.Location = new System.Drawing.Point(321, 37);
            this.KitSerialNoText.Name = "KitSerialNoText";
            this.KitSerialNoText.ReadOnly = true;
            this.KitSerialNoText.Size = new System.Drawing.Size(128, 20);
            this.KitSerialNoText.TabIndex = 16;
            this.KitSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Load1ModelNoText
            // 
            this.Load1ModelNoText.Location = new System.Drawing.Point(147, 28);
            this.Load1ModelNoText.Name = "Load1ModelNoText";
            this.Load1ModelNoText.ReadOnly = true;
            this.Load1ModelNoText.Size = new System.Drawing.Size(240, 20);
            this.Load1ModelNoText.TabIndex = 1;
            this.Load1ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Load1SerialNoText
            // 
            this.Load1SerialNoText.Location = new System.Drawing.Point(147, 54);
            this.Load1SerialNoText.Name = "Load1SerialNoText";
            this.Load1SerialNoText.ReadOnly = true;
            this.Load1SerialNoText.Size = new System.Drawing.Size(240, 20);
            this.Load1SerialNoText.TabIndex = 2;
            this.Load1SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Load2ModelNoText
            // 
            this.Load2ModelNoText.Location = new System.Drawing.Point(145, 26);
            this.Load2ModelNoText.Name = "Load2ModelNoText";
            this.Load2ModelNoText.ReadOnly = true;
            this.Load2ModelNoText.Size = new System.Drawing.Size(242, 20);
            this.Load2ModelNoText.TabIndex = 4;
            this.Load2ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Load2SerialNoText
            // 
            this.Load2SerialNoText.Location = new System.Drawing.Point(145, 55);
            this.Load2SerialNoText.Name = "Load2SerialNoText";
            this.Load2SerialNoText.ReadOnly = true;
            this.Load2SerialNoText.Size = new System.Drawing.Size(242, 20);
            this.Load2SerialNoText.TabIndex = 5;
            this.Load2SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OpenModelNoText
            // 
            this.OpenModelNoText.Location = new System.Drawing.Point(147, 27);
            this.OpenModelNoText.Name = "OpenModelNoText";
            this.OpenModelNoText.ReadOnly = true;
            this.OpenModelNoText.Size = new System.Drawing.Size(240, 20);
            this.OpenModelNoText.TabIndex = 10;
            this.OpenModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OpenSerialNoText
            // 
            this.OpenSerialNoText.Location = new System.Drawing.Point(145, 56);
            this.OpenSerialNoText.Name = "OpenSerialNoText";
            this.OpenSerialNoText.ReadOnly = true;
            this.OpenSerialNoText.Size = new System.Drawing.Size(242, 20);
            this.OpenSerialNoText.TabIndex = 11;
            this.OpenSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BBLoad2GroupBox
            // 
            this.BBLoad2GroupBox.Controls.Add(this.load2ViewS1PButton);
            this.BBLoad2GroupBox.Controls.Add(this.Load2ModelNoLabel);
            this.BBLoad2GroupBox.Controls.Add(this.Load2SerialNoLabel);
            this.BBLoad2GroupBox.Controls.Add(this.Load2ModelNoText);
            this.BBLoad2GroupBox.Controls.Add(this.Load2SerialNoText);
            this.BBLoad2GroupBox.Location = new System.Drawing.Point(34, 175);
            this.BBLoad2GroupBox.Name = "BBLoad2GroupBox";
            this.BBLoad2GroupBox.Size = new System.Drawing.Size(415, 115);
            this.BBLoad2GroupBox.TabIndex = 2;
            this.BBLoad2GroupBox.TabStop = false;
            this.BBLoad2GroupBox.Text = "BB Load 2 (Optional)";
            // 
            // load2ViewS1PButton
            // 
            this.load2ViewS1PButton.Location = new System.Drawing.Point(274, 82);
            this.load2ViewS1PButton.Name = "load2ViewS1PButton";
            this.load2ViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.load2ViewS1PButton.TabIndex = 6;
            this.load2ViewS1PButton.Text = "View S1P file";
            this.load2ViewS1PButton.UseVisualStyleBackColor = true;
            this.load2ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // BBLoad1GroupBox
            // 
            this.BBLoad1GroupBox.Controls.Add(this.load1ViewS1PButton);
            this.BBLoad1GroupBox.Controls.Add(this.Load1ModelNoLabel);
            this.BBLoad1GroupBox.Controls.Add(this.Load1SerialNoLabel);
            this.BBLoad1GroupBox.Controls.Add(this.Load1ModelNoText);
            this.BBLoad1GroupBox.Controls.Add(this.Load1SerialNoText);
            this.BBLoad1GroupBox.Location = new System.Drawing.Point(34, 56);
            this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
            this.BBLoad1GroupBox.Size = new System.Drawing.Size(415, 113);
            this.BBLoad1GroupBox.TabIndex = 1;
            this.BBLoad1GroupBox.TabStop = false;
            this.BBLoad1GroupBox.Text = "BB Load 1";
            // 
            // load1ViewS1PButton
            // 
            this.load1ViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.load1ViewS1PButton.Name = "load1ViewS1PButton";
            this.load1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.load1ViewS1PButton.TabIndex = 3;
            this.load1ViewS1PButton.Text = "View S1P file";
            this.load1ViewS1PButton.UseVisualStyleBackColor = true;
            this.load1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(236, 14);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Standard Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(321, 11);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.ReadOnly = true;
            this.connectorLabelPE.Size = new System.Drawing.Size(128, 20);
            this.connectorLabelPE.TabIndex = 15;
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.openViewS1PButton);
            this.openGroupBox.Controls.Add(this.OpenModelNoLabel);
            this.openGroupBox.Controls.Add(this.OpenSerialNoLabel);
            this.openGroupBox.Controls.Add(this.OpenModelNoText);
            this.openGroupBox.Controls.Add(this.OpenSerialNoText);
            this.openGroupBox.Location = new System.Drawing.Point(34, 415);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(415, 113);
            this.openGroupBox.TabIndex = 4;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // openViewS1PButton
            // 
            this.openViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.openViewS1PButton.Name = "openViewS1PButton";
            this.openViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.openViewS1PButton.TabIndex = 12;
            this.openViewS1PButton.Text = "View S1P file";
            this.openViewS1PButton.UseVisualStyleBackColor = true;
            this.openViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.shortViewS1PButton);
            this.shortGroupBox.Controls.Add(this.ShortModelNoLabel);
            this.shortGroupBox.Controls.Add(this.ShortSerialNoLabel);
            this.shortGroupBox.Controls.Add(this.ShortModelNoText);
            this.shortGroupBox.Controls.Add(this.ShortSerialNoText);
            this.shortGroupBox.Location = new System.Drawing.Point(34, 296);
            this.shortGroupBox.Name = "shortGroupBox";
            this.shortGroupBox.Size = new System.Drawing.Size(415, 113);
            this.shortGroupBox.TabIndex = 3;
            this.shortGroupBox.TabStop = false;
            this.shortGroupBox.Text = "Short";
            // 
            // shortViewS1PButton
            // 
            this.shortViewS1PButton.Location = new System.Drawing.Point(274, 81);
            this.shortViewS1PButton.Name = "shortViewS1PButton";
            this.shortViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.shortViewS1PButton.TabIndex = 9;
            this.shortViewS1PButton.Text = "View S1P file";
            this.shortViewS1PButton.UseVisualStyleBackColor = true;
            this.shortViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // ShortModelNoLabel
            // 
            this.ShortModelNoLabel.AutoSize = true;
            this.ShortModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.ShortModelNoLabel.Name = "ShortModelNoLabel";
            this.ShortModelNoLabel.Size = new System.Drawing.Size(90, 13);
            this.ShortModelNoLabel.TabIndex = 0;
            this.ShortModelNoLabel.Text = "Short Model No : ";
            // 
            // ShortSerialNoLabel
            // 
            this.ShortSerialNoLabel.AutoSize = true;
            this.ShortSerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.ShortSerialNoLabel.Name = "ShortSerialNoLabel";
            this.ShortSerialNoLabel.Size = new System.Drawing.Size(90, 13);
            this.ShortSerialNoLabel.TabIndex = 0;
            this.ShortSerialNoLabel.Text = "Short Serial No  : ";
            // 
            // ShortModelNoText
            // 
            this.ShortModelNoText.Location = new System.Drawing.Point(145, 26);
            this.ShortModelNoText.Name = "ShortModelNoText";
            this.ShortModelNoText.ReadOnly = true;
            this.ShortModelNoText.Size = new System.Drawing.Size(242, 20);
            this.ShortModelNoText.TabIndex = 7;
            this.ShortModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ShortSerialNoText
            // 
            this.ShortSerialNoText.Location = new System.Drawing.Point(145, 55);
            this.ShortSerialNoText.Name = "ShortSerialNoText";
            this.ShortSerialNoText.ReadOnly = true;
            this.ShortSerialNoText.Size = new System.Drawing.Size(242, 20);
            this.ShortSerialNoText.TabIndex = 8;
            this.ShortSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(209, 534);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 16;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // StandardInfoLstDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(505, 592);
            this.DialogName = "StandardInfoLstDlg";
            this.Name = "StandardInfoLstDlg";
            this.Text = "Standard Info ";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.BBLoad2GroupBox.ResumeLayout(false);
            this.BBLoad2GroupBox.PerformLayout();
            this.BBLoad1GroupBox.ResumeLayout(false);
            this.BBLoad1GroupBox.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        public StandardInfoLstDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only when initializeThisForm runs, so it must be set before SubscribeEvents(true)
        /// to take effect.
        /// </summary>
        private CalKitConst.SOLXConnectorId connectorId = CalKitConst.SOLXConnectorId.SC2430;
        /// <summary>
        /// Number of the Connector Id
        /// </summary>
        public CalKitConst.SOLXConnectorId ConnectorId
        {
            get { return connectorId; }
            set { connectorId = value; }
        }

        /// <summary>
        /// Selects MaleModel or FemaleModel in getModel; any value other than Male selects the
        /// female model.
        /// </summary>
        private MTEnum.ConnectorSex connectorSex = MTEnum.ConnectorSex.Male;
        /// <summary>
        /// Connector Sex
        /// </summary>
        public MTEnum.ConnectorSex Sex
        {
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        public ICalKitFileReaderWriter CalKitManager
		{
			get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter ;}
		}

        /// <summary>
        /// Open, Short, Load1 and Load2 read through model, so they give meaningful results only
        /// after getModel has assigned it.
        /// </summary>
        public IOpenModel Open
		{
			get { return model.OpenModel ;}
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

        private ISOLXRefModel model;
        /// <summary>
        /// Assigns model only for TwoPort or OnePort3GHz line types. Otherwise it leaves model
        /// unchanged, which is null on the first call or the model from an earlier call.
        /// </summary>
        private void getModel()
        {
            if (LineType == MTEnum.LineType.TwoPort || LineType == MTEnum.LineType.OnePort3GHz)
            {
                if (Sex == MTEnum.ConnectorSex.Male)
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                else
                    model = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, then the form is filled only when subscribing, not
            // when unsubscribing.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                initializeThisForm();
            }
        }

        /// <summary>
        /// Initialize the screen with appropriate data
        /// </summary>
        protected void initializeThisForm()
        {
            getModel();
            // With no model, the eight standard text boxes keep whatever text they had, but the
            // kit model and serial below are still filled.
            if (model != null)
            {
                Load1ModelNoText.Text = model.LoadModel1.S1PModelNumber;
                Load1SerialNoText.Text = model.LoadModel1.S1PSerialNumber;
                Load2ModelNoText.Text = model.LoadModel2.S1PModelNumber;
                Load2SerialNoText.Text = model.LoadModel2.S1PSerialNumber;
                OpenModelNoText.Text = model.OpenModel.S1PModelNumber;
                OpenSerialNoText.Text = model.OpenModel.S1PSerialNumber;
                ShortModelNoText.Text = model.ShortModel.S1PModelNumber;
                ShortSerialNoText.Text = model.ShortModel.S1PSerialNumber;
            }
            // The kit entry is looked up by the connector id that HelperClass maps from
            // ConnectorId, the same key getModel uses.
            connectorLabelPE.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].CalKitModelNumber;
            KitSerialNoText.Text = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].CalKitSerialNumber;
        }

        private void ViewS1PButton_Click(object sender, EventArgs e)
        {
            string fileName=string.Empty;
            string deviceName = string.Empty;
            // Without a model there is no S1P file to show, so the click is ignored.
            if (model == null)
                return;
            // The cases must match the Name strings set in InitializeComponent. A button whose
            // name matches no case calls ShowS1PFileContent with two empty strings.
            switch (((Button)sender).Name)
            {
                case "shortViewS1PButton":
                    fileName = Short.S1PFileName;
                    deviceName = "Short";
                    break;
                case "openViewS1PButton":
                    fileName = Open.S1PFileName;
                    deviceName = "Open";
                    break;
                case "load1ViewS1PButton":
                    fileName = Load1.S1PFileName;
                    deviceName = "BB Load 1";
                    break;
                case "load2ViewS1PButton":
                    fileName = Load2.S1PFileName;
                    deviceName = "BB Load 2";
                    break;
            }
            ShowS1PFileContent(fileName, deviceName);
        }
    }
}
