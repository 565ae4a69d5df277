/*
 * Shows, read-only, the model and serial numbers of the broadband calibration standards for one
 * connector: BB load, open, short and three offset shorts, plus the kit's label and serial number.
 * Callers set ConnectorId and Sex, then the base calls SubscribeEvents(true), which picks the male
 * or female reference model from the coax kit table and fills the text boxes from it. The six
 * "View S1P file" buttons share one click handler, which picks a standard by the button's Name and
 * passes its S1P file name to ShowS1PFileContent. ConnectorId and Sex must be set before
 * subscribing, because they are read only at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class StandardInfoLstBroadbandDlg : BaseCalKitDialogControl
    {
        #region  Designer Generated Code
        private System.Windows.Forms.GroupBox shortGroupBox;
        private System.Windows.Forms.GroupBox openGroupBox;
        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.Label KitSerialNoLabel;
        private System.Windows.Forms.Label openModelNoLabel;
        private System.Windows.Forms.Label openSerialNoLabel;
        private System.Windows.Forms.Label shortModelNoLabel;
        private System.Windows.Forms.Label shortSerialNoLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.MaskedTextBox KitSerialNoText;
        private System.Windows.Forms.MaskedTextBox openModelNoText;
        private System.Windows.Forms.MaskedTextBox openSerialNoText;
        private System.Windows.Forms.MaskedTextBox shortModelNoText;
        private System.Windows.Forms.MaskedTextBox shortSerialNoText;
        private System.Windows.Forms.Button openViewS1PButton;
        private System.Windows.Forms.Button shortViewS1PButton;

        private System.Windows.Forms.GroupBox short1GroupBox;
        private System.Windows.Forms.Button short1ViewS1PButton;
        private System.Windows.Forms.Label short1ModelNoLabel;
        private System.Windows.Forms.Label short1SerialNoLabel;
        private System.Windows.Forms.MaskedTextBox short1ModelNoText;
        private System.Windows.Forms.MaskedTextBox short1SerialNoText;
        private System.Windows.Forms.GroupBox short3GroupBox;
        private System.Windows.Forms.Button short3ViewS1PButton;
        private System.Windows.Forms.Label short3ModelNoLabel;
        private System.Windows.Forms.Label short3SerialNoLabel;
        private System.Windows.Forms.MaskedTextBox short3ModelNoText;
        private System.Windows.Forms.MaskedTextBox short3SerialNoText;
        private System.Windows.Forms.GroupBox short2GroupBox;
        private System.Windows.Forms.Button short2ViewS1PButton;
        private System.Windows.Forms.Label short2ModelNoLabel;
        private System.Windows.Forms.Label short2SerialNoLabel;
        private System.Windows.Forms.MaskedTextBox short2ModelNoText;
        private System.Windows.Forms.MaskedTextBox short2SerialNoText;

        private System.Windows.Forms.GroupBox BBLoadGroupBox;
        private System.Windows.Forms.Button loadViewS1PButton;
        private System.Windows.Forms.Label loadModelNoLabel;
        private System.Windows.Forms.Label loadSerialNoLabel;
        private System.Windows.Forms.MaskedTextBox loadModelNoText;
        private System.Windows.Forms.MaskedTextBox loadSerialNoText;

        private System.Windows.Forms.Button closeButton;

        /// <summary>
        /// Key into BroadbandCalCoaxKits, always mapped through
        /// HelperClass.GetAppropriateConnectorId before use.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalConnectorId connectorId;
        /// <summary>
        /// Defaults to male, so GetModel takes MaleModel unless Sex is set to another value first.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.male;

        /// <summary>
        /// Assigned only for COAX or DUALCONFIG line types; while it is null, the standard boxes
        /// stay empty and every view button returns without doing anything.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IBroadbandCalRefModel model;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All standard text boxes are ReadOnly, and each view button's Name must match a case in
        /// ViewS1PButton_Click. Layout is suspended until every child has been added and
        /// configured, then resumed in reverse nesting.
        /// </summary>
        private void InitializeComponent()
        {
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.shortViewS1PButton = new System.Windows.Forms.Button();
            this.shortModelNoLabel = new System.Windows.Forms.Label();
            this.shortSerialNoLabel = new System.Windows.Forms.Label();
            this.shortModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.shortSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.short2GroupBox = new System.Windows.Forms.GroupBox();
            this.short2ViewS1PButton = new System.Windows.Forms.Button();
            this.short2ModelNoLabel = new System.Windows.Forms.Label();
            this.short2SerialNoLabel = new System.Windows.Forms.Label();
            this.short2ModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.short2SerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.KitSerialNoLabel = new System.Windows.Forms.Label();
            this.openModelNoLabel = new System.Windows.Forms.Label();
            this.openSerialNoLabel = new System.Windows.Forms.Label();
            this.KitSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.openModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.openSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.short1GroupBox = new System.Windows.Forms.GroupBox();
            this.short1ViewS1PButton = new System.Windows.Forms.Button();
            this.short1ModelNoLabel = new System.Windows.Forms.Label();
            this.short1SerialNoLabel = new System.Windows.Forms.Label();
            this.short1ModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.short1SerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.BBLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.loadViewS1PButton = new System.Windows.Forms.Button();
            this.loadModelNoLabel = new System.Windows.Forms.Label();
            this.loadSerialNoLabel = new System.Windows.Forms.Label();
            this.loadModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.loadSerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.openViewS1PButton = new System.Windows.Forms.Button();
            this.short3GroupBox = new System.Windows.Forms.GroupBox();
            this.short3ViewS1PButton = new System.Windows.Forms.Button();
            this.short3ModelNoLabel = new System.Windows.Forms.Label();
            this.short3SerialNoLabel = new System.Windows.Forms.Label();
            this.short3ModelNoText = new System.Windows.Forms.MaskedTextBox();
            this.short3SerialNoText = new System.Windows.Forms.MaskedTextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.shortGroupBox.SuspendLayout();
            this.short2GroupBox.SuspendLayout();
            this.short1GroupBox.SuspendLayout();
            this.BBLoadGroupBox.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            this.short3GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.openGroupBox);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.shortGroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.short3GroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.KitSerialNoLabel);
            this.scrollablePanel.Controls.Add(this.KitSerialNoText);
            this.scrollablePanel.Controls.Add(this.short2GroupBox);
            this.scrollablePanel.Controls.Add(this.short1GroupBox);
            this.scrollablePanel.Controls.Add(this.BBLoadGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(864, 448);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(864, 448);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(864, 473);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.shortViewS1PButton);
            this.shortGroupBox.Controls.Add(this.shortModelNoLabel);
            this.shortGroupBox.Controls.Add(this.shortSerialNoLabel);
            this.shortGroupBox.Controls.Add(this.shortModelNoText);
            this.shortGroupBox.Controls.Add(this.shortSerialNoText);

            this.shortGroupBox.Location = new System.Drawing.Point(13, 177);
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
            // shortModelNoLabel
            // 
            this.shortModelNoLabel.AutoSize = true;
            this.shortModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.shortModelNoLabel.Name = "shortModelNoLabel";
            this.shortModelNoLabel.Size = new System.Drawing.Size(90, 13);
            this.shortModelNoLabel.TabIndex = 0;
            this.shortModelNoLabel.Text = "Short Model No : ";
            // 
            // shortSerialNoLabel
            // 
            this.shortSerialNoLabel.AutoSize = true;
            this.shortSerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.shortSerialNoLabel.Name = "shortSerialNoLabel";
            this.shortSerialNoLabel.Size = new System.Drawing.Size(90, 13);
            this.shortSerialNoLabel.TabIndex = 0;
            this.shortSerialNoLabel.Text = "Short Serial No  : ";
            // 
            // shortModelNoText
            // 
            this.shortModelNoText.Location = new System.Drawing.Point(145, 26);
            this.shortModelNoText.Name = "shortModelNoText";
            this.shortModelNoText.ReadOnly = true;
            this.shortModelNoText.Size = new System.Drawing.Size(242, 20);
            this.shortModelNoText.TabIndex = 7;
            this.shortModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // shortSerialNoText
            // 
            this.shortSerialNoText.Location = new System.Drawing.Point(145, 55);
            this.shortSerialNoText.Name = "shortSerialNoText";
            this.shortSerialNoText.ReadOnly = true;
            this.shortSerialNoText.Size = new System.Drawing.Size(242, 20);
            this.shortSerialNoText.TabIndex = 8;
            this.shortSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // short2GroupBox
            // 
            this.short2GroupBox.Controls.Add(this.short2ViewS1PButton);
            this.short2GroupBox.Controls.Add(this.short2ModelNoLabel);
            this.short2GroupBox.Controls.Add(this.short2SerialNoLabel);
            this.short2GroupBox.Controls.Add(this.short2ModelNoText);
            this.short2GroupBox.Controls.Add(this.short2SerialNoText);

            this.short2GroupBox.Location = new System.Drawing.Point(434, 176);
            this.short2GroupBox.Name = "short2GroupBox";
            this.short2GroupBox.Size = new System.Drawing.Size(415, 113);
            this.short2GroupBox.TabIndex = 6;
            this.short2GroupBox.TabStop = false;
            this.short2GroupBox.Text = "Offset Short 2";
            // 
            // short2ViewS1PButton
            // 
            this.short2ViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.short2ViewS1PButton.Name = "short2ViewS1PButton";
            this.short2ViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.short2ViewS1PButton.TabIndex = 3;
            this.short2ViewS1PButton.Text = "View S1P file";
            this.short2ViewS1PButton.UseVisualStyleBackColor = true;
            this.short2ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // short2ModelNoLabel
            // 
            this.short2ModelNoLabel.AutoSize = true;
            this.short2ModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.short2ModelNoLabel.Name = "short2ModelNoLabel";
            this.short2ModelNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short2ModelNoLabel.TabIndex = 0;
            this.short2ModelNoLabel.Text = "Offset Short 2 Model No : ";
            // 
            // short2SerialNoLabel
            // 
            this.short2SerialNoLabel.AutoSize = true;
            this.short2SerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.short2SerialNoLabel.Name = "short2SerialNoLabel";
            this.short2SerialNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short2SerialNoLabel.TabIndex = 0;
            this.short2SerialNoLabel.Text = "Offset Short 2 Serial No  : ";
            // 
            // short2ModelNoText
            // 
            this.short2ModelNoText.Location = new System.Drawing.Point(147, 28);
            this.short2ModelNoText.Name = "short2ModelNoText";
            this.short2ModelNoText.ReadOnly = true;
            this.short2ModelNoText.Size = new System.Drawing.Size(240, 20);
            this.short2ModelNoText.TabIndex = 1;
            this.short2ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // short2SerialNoText
            // 
            this.short2SerialNoText.Location = new System.Drawing.Point(147, 54);
            this.short2SerialNoText.Name = "short2SerialNoText";
            this.short2SerialNoText.ReadOnly = true;
            this.short2SerialNoText.Size = new System.Drawing.Size(240, 20);
            this.short2SerialNoText.TabIndex = 2;
            this.short2SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KitSerialNoLabel
            // 
            this.KitSerialNoLabel.AutoSize = true;
            this.KitSerialNoLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.KitSerialNoLabel.Location = new System.Drawing.Point(635, 35);
            this.KitSerialNoLabel.Name = "KitSerialNoLabel";
            this.KitSerialNoLabel.Size = new System.Drawing.Size(65, 13);
            this.KitSerialNoLabel.TabIndex = 0;
            this.KitSerialNoLabel.Text = "Kit Serial No";
            // 
            // openModelNoLabel
            // 
            this.openModelNoLabel.AutoSize = true;
            this.openModelNoLabel.Location = new System.Drawing.Point(15, 30);
            this.openModelNoLabel.Name = "openModelNoLabel";
            this.openModelNoLabel.Size = new System.Drawing.Size(91, 13);
            this.openModelNoLabel.TabIndex = 0;
            this.openModelNoLabel.Text = "Open Model No : ";
            // 
            // openSerialNoLabel
            // 
            this.openSerialNoLabel.AutoSize = true;
            this.openSerialNoLabel.Location = new System.Drawing.Point(15, 59);
            this.openSerialNoLabel.Name = "openSerialNoLabel";
            this.openSerialNoLabel.Size = new System.Drawing.Size(91, 13);
            this.openSerialNoLabel.TabIndex = 0;
            this.openSerialNoLabel.Text = "Open Serial No  : ";
            // 
            // KitSerialNoText
            // 
            this.KitSerialNoText.Location = new System.Drawing.Point(720, 32);
            this.KitSerialNoText.Name = "KitSerialNoText";
            this.KitSerialNoText.ReadOnly = true;
            this.KitSerialNoText.Size = new System.Drawing.Size(128, 20);
            this.KitSerialNoText.TabIndex = 16;
            this.KitSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openModelNoText
            // 
            this.openModelNoText.Location = new System.Drawing.Point(147, 27);
            this.openModelNoText.Name = "openModelNoText";
            this.openModelNoText.ReadOnly = true;
            this.openModelNoText.Size = new System.Drawing.Size(240, 20);
            this.openModelNoText.TabIndex = 10;
            this.openModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openSerialNoText
            // 
            this.openSerialNoText.Location = new System.Drawing.Point(145, 56);
            this.openSerialNoText.Name = "openSerialNoText";
            this.openSerialNoText.ReadOnly = true;
            this.openSerialNoText.Size = new System.Drawing.Size(242, 20);
            this.openSerialNoText.TabIndex = 11;
            this.openSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // short1GroupBox
            // 
            this.short1GroupBox.Controls.Add(this.short1ViewS1PButton);
            this.short1GroupBox.Controls.Add(this.short1ModelNoLabel);
            this.short1GroupBox.Controls.Add(this.short1SerialNoLabel);
            this.short1GroupBox.Controls.Add(this.short1ModelNoText);
            this.short1GroupBox.Controls.Add(this.short1SerialNoText);


            this.short1GroupBox.Location = new System.Drawing.Point(434, 56);
            this.short1GroupBox.Name = "short1GroupBox";
            this.short1GroupBox.Size = new System.Drawing.Size(415, 113);
            this.short1GroupBox.TabIndex = 4;
            this.short1GroupBox.TabStop = false;
            this.short1GroupBox.Text = "Offset Short 1";
            // 
            // short1ViewS1PButton
            // 
            this.short1ViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.short1ViewS1PButton.Name = "short1ViewS1PButton";
            this.short1ViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.short1ViewS1PButton.TabIndex = 3;
            this.short1ViewS1PButton.Text = "View S1P file";
            this.short1ViewS1PButton.UseVisualStyleBackColor = true;
            this.short1ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // short1ModelNoLabel
            // 
            this.short1ModelNoLabel.AutoSize = true;
            this.short1ModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.short1ModelNoLabel.Name = "short1ModelNoLabel";
            this.short1ModelNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short1ModelNoLabel.TabIndex = 0;
            this.short1ModelNoLabel.Text = "Offset Short 1 Model No : ";
            // 
            // short1SerialNoLabel
            // 
            this.short1SerialNoLabel.AutoSize = true;
            this.short1SerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.short1SerialNoLabel.Name = "short1SerialNoLabel";
            this.short1SerialNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short1SerialNoLabel.TabIndex = 0;
            this.short1SerialNoLabel.Text = "Offset Short 1 Serial No  : ";
            // 
            // short1ModelNoText
            // 
            this.short1ModelNoText.Location = new System.Drawing.Point(147, 28);
            this.short1ModelNoText.Name = "short1ModelNoText";
            this.short1ModelNoText.ReadOnly = true;
            this.short1ModelNoText.Size = new System.Drawing.Size(240, 20);
            this.short1ModelNoText.TabIndex = 1;
            this.short1ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // short1SerialNoText
            // 
            this.short1SerialNoText.Location = new System.Drawing.Point(147, 54);
            this.short1SerialNoText.Name = "short1SerialNoText";
            this.short1SerialNoText.ReadOnly = true;
            this.short1SerialNoText.Size = new System.Drawing.Size(240, 20);
            this.short1SerialNoText.TabIndex = 2;
            this.short1SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // BBLoadGroupBox
            // 
            this.BBLoadGroupBox.Controls.Add(this.loadViewS1PButton);
            this.BBLoadGroupBox.Controls.Add(this.loadModelNoLabel);
            this.BBLoadGroupBox.Controls.Add(this.loadSerialNoLabel);
            this.BBLoadGroupBox.Controls.Add(this.loadModelNoText);
            this.BBLoadGroupBox.Controls.Add(this.loadSerialNoText);


            this.BBLoadGroupBox.Location = new System.Drawing.Point(13, 56);
            this.BBLoadGroupBox.Name = "BBLoadGroupBox";
            this.BBLoadGroupBox.Size = new System.Drawing.Size(415, 113);
            this.BBLoadGroupBox.TabIndex = 1;
            this.BBLoadGroupBox.TabStop = false;
            this.BBLoadGroupBox.Text = "BB Load";
            // 
            // loadViewS1PButton
            // 
            this.loadViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.loadViewS1PButton.Name = "loadViewS1PButton";
            this.loadViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadViewS1PButton.TabIndex = 3;
            this.loadViewS1PButton.Text = "View S1P file";
            this.loadViewS1PButton.UseVisualStyleBackColor = true;
            this.loadViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // loadModelNoLabel
            // 
            this.loadModelNoLabel.AutoSize = true;
            this.loadModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.loadModelNoLabel.Name = "loadModelNoLabel";
            this.loadModelNoLabel.Size = new System.Drawing.Size(89, 13);
            this.loadModelNoLabel.TabIndex = 0;
            this.loadModelNoLabel.Text = "Load Model No : ";
            // 
            // loadSerialNoLabel
            // 
            this.loadSerialNoLabel.AutoSize = true;
            this.loadSerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.loadSerialNoLabel.Name = "loadSerialNoLabel";
            this.loadSerialNoLabel.Size = new System.Drawing.Size(89, 13);
            this.loadSerialNoLabel.TabIndex = 0;
            this.loadSerialNoLabel.Text = "Load Serial No  : ";
            // 
            // loadModelNoText
            // 
            this.loadModelNoText.Location = new System.Drawing.Point(147, 28);
            this.loadModelNoText.Name = "loadModelNoText";
            this.loadModelNoText.ReadOnly = true;
            this.loadModelNoText.Size = new System.Drawing.Size(240, 20);
            this.loadModelNoText.TabIndex = 1;
            this.loadModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // loadSerialNoText
            // 
            this.loadSerialNoText.Location = new System.Drawing.Point(147, 54);
            this.loadSerialNoText.Name = "loadSerialNoText";
            this.loadSerialNoText.ReadOnly = true;
            this.loadSerialNoText.Size = new System.Drawing.Size(240, 20);
            this.loadSerialNoText.TabIndex = 2;
            this.loadSerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(635, 9);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(79, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Standard Label";
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(720, 6);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.ReadOnly = true;
            this.connectorLabelPE.Size = new System.Drawing.Size(128, 20);
            this.connectorLabelPE.TabIndex = 15;
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.openViewS1PButton);
            this.openGroupBox.Controls.Add(this.openModelNoLabel);
            this.openGroupBox.Controls.Add(this.openSerialNoLabel);
            this.openGroupBox.Controls.Add(this.openModelNoText);
            this.openGroupBox.Controls.Add(this.openSerialNoText);
            this.openGroupBox.Location = new System.Drawing.Point(13, 296);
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
            // short3GroupBox
            // 
            this.short3GroupBox.Controls.Add(this.short3ViewS1PButton);
            this.short3GroupBox.Controls.Add(this.short3ModelNoLabel);
            this.short3GroupBox.Controls.Add(this.short3SerialNoLabel);
            this.short3GroupBox.Controls.Add(this.short3ModelNoText);
            this.short3GroupBox.Controls.Add(this.short3SerialNoText);

            this.short3GroupBox.Location = new System.Drawing.Point(434, 296);
            this.short3GroupBox.Name = "short3GroupBox";
            this.short3GroupBox.Size = new System.Drawing.Size(415, 113);
            this.short3GroupBox.TabIndex = 6;
            this.short3GroupBox.TabStop = false;
            this.short3GroupBox.Text = "Offset Short 3";
            // 
            // short3ViewS1PButton
            // 
            this.short3ViewS1PButton.Location = new System.Drawing.Point(274, 80);
            this.short3ViewS1PButton.Name = "short3ViewS1PButton";
            this.short3ViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.short3ViewS1PButton.TabIndex = 3;
            this.short3ViewS1PButton.Text = "View S1P file";
            this.short3ViewS1PButton.UseVisualStyleBackColor = true;
            this.short3ViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // short3ModelNoLabel
            // 
            this.short3ModelNoLabel.AutoSize = true;
            this.short3ModelNoLabel.Location = new System.Drawing.Point(15, 29);
            this.short3ModelNoLabel.Name = "short3ModelNoLabel";
            this.short3ModelNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short3ModelNoLabel.TabIndex = 0;
            this.short3ModelNoLabel.Text = "Offset Short 3 Model No : ";
            // 
            // short3SerialNoLabel
            // 
            this.short3SerialNoLabel.AutoSize = true;
            this.short3SerialNoLabel.Location = new System.Drawing.Point(15, 58);
            this.short3SerialNoLabel.Name = "short3SerialNoLabel";
            this.short3SerialNoLabel.Size = new System.Drawing.Size(130, 13);
            this.short3SerialNoLabel.TabIndex = 0;
            this.short3SerialNoLabel.Text = "Offset Short 3 Serial No  : ";
            // 
            // short3ModelNoText
            // 
            this.short3ModelNoText.Location = new System.Drawing.Point(147, 28);
            this.short3ModelNoText.Name = "short3ModelNoText";
            this.short3ModelNoText.ReadOnly = true;
            this.short3ModelNoText.Size = new System.Drawing.Size(240, 20);
            this.short3ModelNoText.TabIndex = 1;
            this.short3ModelNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // short3SerialNoText
            // 
            this.short3SerialNoText.Location = new System.Drawing.Point(147, 54);
            this.short3SerialNoText.Name = "short3SerialNoText";
            this.short3SerialNoText.ReadOnly = true;
            this.short3SerialNoText.Size = new System.Drawing.Size(240, 20);
            this.short3SerialNoText.TabIndex = 2;
            this.short3SerialNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(394, 416);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // StandardInfoLstBroadbandDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(864, 473);
            this.DialogName = "StandardInfoLstDlg";
            this.Name = "StandardInfoLstBroadbandDlg";
            this.Text = "Standard Info (Broadband Cal)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
            this.short2GroupBox.ResumeLayout(false);
            this.short2GroupBox.PerformLayout();
            this.short1GroupBox.ResumeLayout(false);
            this.short1GroupBox.PerformLayout();
            this.BBLoadGroupBox.ResumeLayout(false);
            this.BBLoadGroupBox.PerformLayout();
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            this.short3GroupBox.ResumeLayout(false);
            this.short3GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public StandardInfoLstBroadbandDlg()
        {
            InitializeComponent();
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalConnectorId ConnectorId
        {
            get { return connectorId; }
            set { this.connectorId = value; }
        }

        public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex
        {
            get { return connectorSex; }
            set { this.connectorSex = value; }
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitFileReaderWriter CalKitManager
        {
            // Read from the shared calibrator access on every get; nothing is cached here.
            get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }

        /// <summary>
        /// For example, with LineType COAX and Sex female, the connector id is mapped, the kit at
        /// that key is looked up, and its FemaleModel is kept. For other line types the field is
        /// not touched.
        /// </summary>
        private void GetModel()
        {
            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX || this.LineType == AC_MiddleTierPublic.MTEnum.LineType.DUALCONFIG)
            {
                if (this.Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.male)
                {
                    model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].MaleModel;
                }
                else
                {
                    model = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].FemaleModel;
                }
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base runs first, and the form is filled only on subscribe, not on unsubscribe.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                initializeThisForm();
            }
        }

        protected void initializeThisForm()
        {
            #region PNA Mode Settings
            // Must run before the null check, since it is the only place model is set.
            GetModel();
            if (model != null)
            {
                loadModelNoText.Text = model.LoadModel.S1PModelNumber;
                loadSerialNoText.Text = model.LoadModel.S1PSerialNumber;

                openModelNoText.Text = model.OpenModel.S1PModelNumber;
                openSerialNoText.Text = model.OpenModel.S1PSerialNumber;

                shortModelNoText.Text = model.ShortModel.S1PModelNumber;
                shortSerialNoText.Text = model.ShortModel.S1PSerialNumber;

                // ShortsModel indexes 0 to 2 map to Offset Short 1 to 3, so the list needs at
                // least three entries.
                short1ModelNoText.Text = model.ShortsModel[0].S1PModelNumber;
                short1SerialNoText.Text = model.ShortsModel[0].S1PSerialNumber;

                short2ModelNoText.Text = model.ShortsModel[1].S1PModelNumber;
                short2SerialNoText.Text = model.ShortsModel[1].S1PSerialNumber;

                short3ModelNoText.Text = model.ShortsModel[2].S1PModelNumber;
                short3SerialNoText.Text = model.ShortsModel[2].S1PSerialNumber;
            }

            // Filled whatever the line type or model, so the kit lookup by the mapped connector id
            // must succeed even when model is null.
            connectorLabelPE.Text = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].ModelStr;
            KitSerialNoText.Text = MTCalibrator.CalKitAccess.BroadbandCalCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(this.ConnectorId)].SerialNumber;
            #endregion
        }

        private void ViewS1PButton_Click(object sender, EventArgs e)
        {
            string s1pFileFullPath = string.Empty;
            string calDevice = string.Empty;
            // Without a model there is no file to show, so the click is ignored.
            if (model == null)
            {
                return;
            }
            // A Name with no matching case leaves both strings empty and still calls
            // ShowS1PFileContent with them.
            switch (((System.Windows.Forms.Button)sender).Name)
            {
                case "loadViewS1PButton": s1pFileFullPath = model.LoadModel.S1PFileName; calDevice = "BB Load"; break;
                case "openViewS1PButton": s1pFileFullPath = model.OpenModel.S1PFileName; calDevice = "Open"; break;
                case "shortViewS1PButton": s1pFileFullPath = model.ShortModel.S1PFileName; calDevice = "Short"; break;
                case "short1ViewS1PButton": s1pFileFullPath = model.ShortsModel[0].S1PFileName; calDevice = "Offset Short 1"; break;
                case "short2ViewS1PButton": s1pFileFullPath = model.ShortsModel[1].S1PFileName; calDevice = "Offset Short 2"; break;
                case "short3ViewS1PButton": s1pFileFullPath = model.ShortsModel[2].S1PFileName; calDevice = "Offset Short 3"; break;
            }
            // Passes the file name and the standard's display name on to the base dialog.
            ShowS1PFileContent(s1pFileFullPath, calDevice);
        }
    }
}
