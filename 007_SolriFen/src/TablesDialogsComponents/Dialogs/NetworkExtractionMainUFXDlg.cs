/*
 * Shows a menu of network extraction types and opens the matching detail dialog. Each button
 * handler sets subDialogName to a key and uses it to fetch a dialog from DialogCollections. It
 * casts that dialog to its concrete type, gives it an extraction type, then calls
 * changeDialog_Click and closes this menu. The buttons split into Type E, Type F and Type G
 * (plain, phase-localized or high crosstalk). Type F and G Multi-Standards choices depend on the
 * UFX_021 option.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    #region NetworkExtractionMainUFXDlg

    public class NetworkExtractionMainUFXDlg : BaseDialogControl
    {
        private GroupBox mainGrpBox;
        private GroupBox fourTwoPortGrpBox;
        private GroupBox typeFGrpBox;
        private Panel TypeFPicturePanelUFX;
        private PictureBox TypeFPictureUFX;
        private Button typeFBtn;
        private GroupBox typeEGrpBox;
        private Panel typeEPicturePanel;
        private PictureBox typeEPicture;
        private Button typeEBtn;
        private GroupBox legendGrpBox;
        private GroupBox twoFourPortGrpBox;
        private GroupBox typeGGrpBox;
        private Panel TypeGPicturePanelUFX;
        private PictureBox TypeGPictureUFX;
        private Button typeGBtn;
        private Label nPortLegendLO;
        private Label bLegendLO;
        private Label aLegLO;
        private Label legendLO;
        private Button PhaseLocalizedTypeGBtn;
        private Button PhaseLocalizedTypeFBtn;
        private Panel TypeGPicturePanel;
        private PictureBox TypeGPictureBox;
        private Panel TypeFPicturePanel;
        private PictureBox TypeFPictureBox;
        private Button PhaseLocalizedWithCouplingTypeGBtn;
        private Panel PhaseLocalizedTypeGWithCouplingPicturePanelUFX;
        private PictureBox TypeGWithCouplingPictureUFX;

        /// <summary>
        /// Frees the designer container only when called from Dispose() and the container exists,
        /// then lets the base dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left group holds the four 2-port choices (Types E and F), right group the two 4-port
        /// choices (Type G), and the legend sits below. Layout is suspended while controls are set
        /// up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGrpBox = new System.Windows.Forms.GroupBox();
            this.legendGrpBox = new System.Windows.Forms.GroupBox();
            this.nPortLegendLO = new System.Windows.Forms.Label();
            this.bLegendLO = new System.Windows.Forms.Label();
            this.aLegLO = new System.Windows.Forms.Label();
            this.legendLO = new System.Windows.Forms.Label();
            this.twoFourPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeGGrpBox = new System.Windows.Forms.GroupBox();
            this.PhaseLocalizedWithCouplingTypeGBtn = new System.Windows.Forms.Button();
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX = new System.Windows.Forms.Panel();
            this.TypeGWithCouplingPictureUFX = new System.Windows.Forms.PictureBox();
            this.TypeGPicturePanel = new System.Windows.Forms.Panel();
            this.TypeGPictureBox = new System.Windows.Forms.PictureBox();
            this.PhaseLocalizedTypeGBtn = new System.Windows.Forms.Button();
            this.TypeGPicturePanelUFX = new System.Windows.Forms.Panel();
            this.TypeGPictureUFX = new System.Windows.Forms.PictureBox();
            this.typeGBtn = new System.Windows.Forms.Button();
            this.fourTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeFGrpBox = new System.Windows.Forms.GroupBox();
            this.TypeFPicturePanel = new System.Windows.Forms.Panel();
            this.TypeFPictureBox = new System.Windows.Forms.PictureBox();
            this.PhaseLocalizedTypeFBtn = new System.Windows.Forms.Button();
            this.TypeFPicturePanelUFX = new System.Windows.Forms.Panel();
            this.TypeFPictureUFX = new System.Windows.Forms.PictureBox();
            this.typeFBtn = new System.Windows.Forms.Button();
            this.typeEGrpBox = new System.Windows.Forms.GroupBox();
            this.typeEPicturePanel = new System.Windows.Forms.Panel();
            this.typeEPicture = new System.Windows.Forms.PictureBox();
            this.typeEBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mainGrpBox.SuspendLayout();
            this.legendGrpBox.SuspendLayout();
            this.twoFourPortGrpBox.SuspendLayout();
            this.typeGGrpBox.SuspendLayout();
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeGWithCouplingPictureUFX)).BeginInit();
            this.TypeGPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeGPictureBox)).BeginInit();
            this.TypeGPicturePanelUFX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeGPictureUFX)).BeginInit();
            this.fourTwoPortGrpBox.SuspendLayout();
            this.typeFGrpBox.SuspendLayout();
            this.TypeFPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeFPictureBox)).BeginInit();
            this.TypeFPicturePanelUFX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeFPictureUFX)).BeginInit();
            this.typeEGrpBox.SuspendLayout();
            this.typeEPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeEPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.mainGrpBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.scrollablePanel.Size = new System.Drawing.Size(944, 452);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(944, 452);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.Size = new System.Drawing.Size(944, 452);
            // 
            // mainGrpBox
            // 
            this.mainGrpBox.Controls.Add(this.legendGrpBox);
            this.mainGrpBox.Controls.Add(this.twoFourPortGrpBox);
            this.mainGrpBox.Controls.Add(this.fourTwoPortGrpBox);
            this.mainGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGrpBox.Location = new System.Drawing.Point(0, 0);
            this.mainGrpBox.Name = "mainGrpBox";
            this.mainGrpBox.Size = new System.Drawing.Size(940, 448);
            this.mainGrpBox.TabIndex = 0;
            this.mainGrpBox.TabStop = false;
            this.mainGrpBox.Text = "Choose the type of desired extraction";
            // 
            // legendGrpBox
            // 
            this.legendGrpBox.Controls.Add(this.nPortLegendLO);
            this.legendGrpBox.Controls.Add(this.bLegendLO);
            this.legendGrpBox.Controls.Add(this.aLegLO);
            this.legendGrpBox.Controls.Add(this.legendLO);
            this.legendGrpBox.Location = new System.Drawing.Point(326, 345);
            this.legendGrpBox.Name = "legendGrpBox";
            this.legendGrpBox.Size = new System.Drawing.Size(319, 90);
            this.legendGrpBox.TabIndex = 4;
            this.legendGrpBox.TabStop = false;
            // 
            // nPortLegendLO
            // 
            this.nPortLegendLO.AutoSize = true;
            this.nPortLegendLO.Location = new System.Drawing.Point(89, 61);
            this.nPortLegendLO.Name = "nPortLegendLO";
            this.nPortLegendLO.Size = new System.Drawing.Size(198, 13);
            this.nPortLegendLO.TabIndex = 3;
            this.nPortLegendLO.Text = "# of locations n indicates cal type(n-port)";
            // 
            // bLegendLO
            // 
            this.bLegendLO.AutoSize = true;
            this.bLegendLO.Location = new System.Drawing.Point(89, 41);
            this.bLegendLO.Name = "bLegendLO";
            this.bLegendLO.Size = new System.Drawing.Size(193, 13);
            this.bLegendLO.TabIndex = 2;
            this.bLegendLO.Text = "b = Reference Plane location/s of cal b";
            // 
            // aLegLO
            // 
            this.aLegLO.AutoSize = true;
            this.aLegLO.Location = new System.Drawing.Point(89, 18);
            this.aLegLO.Name = "aLegLO";
            this.aLegLO.Size = new System.Drawing.Size(193, 13);
            this.aLegLO.TabIndex = 1;
            this.aLegLO.Text = "a = Reference Plane location/s of cal a";
            // 
            // legendLO
            // 
            this.legendLO.AutoSize = true;
            this.legendLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.legendLO.Location = new System.Drawing.Point(6, 16);
            this.legendLO.Name = "legendLO";
            this.legendLO.Size = new System.Drawing.Size(59, 15);
            this.legendLO.TabIndex = 0;
            this.legendLO.Text = "Legend:";
            // 
            // twoFourPortGrpBox
            // 
            this.twoFourPortGrpBox.Controls.Add(this.typeGGrpBox);
            this.twoFourPortGrpBox.Location = new System.Drawing.Point(481, 27);
            this.twoFourPortGrpBox.Name = "twoFourPortGrpBox";
            this.twoFourPortGrpBox.Size = new System.Drawing.Size(438, 312);
            this.twoFourPortGrpBox.TabIndex = 3;
            this.twoFourPortGrpBox.TabStop = false;
            this.twoFourPortGrpBox.Text = "Extract two 4-port networks:";
            // 
            // typeGGrpBox
            // 
            this.typeGGrpBox.Controls.Add(this.PhaseLocalizedWithCouplingTypeGBtn);
            this.typeGGrpBox.Controls.Add(this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX);
            this.typeGGrpBox.Controls.Add(this.TypeGPicturePanel);
            this.typeGGrpBox.Controls.Add(this.PhaseLocalizedTypeGBtn);
            this.typeGGrpBox.Controls.Add(this.TypeGPicturePanelUFX);
            this.typeGGrpBox.Controls.Add(this.typeGBtn);
            this.typeGGrpBox.Location = new System.Drawing.Point(18, 19);
            this.typeGGrpBox.Name = "typeGGrpBox";
            this.typeGGrpBox.Size = new System.Drawing.Size(405, 267);
            this.typeGGrpBox.TabIndex = 1;
            this.typeGGrpBox.TabStop = false;
            this.typeGGrpBox.Text = "Type G";
            // 
            // PhaseLocalizedWithCouplingTypeGBtn
            // 
            this.PhaseLocalizedWithCouplingTypeGBtn.Location = new System.Drawing.Point(16, 188);
            this.PhaseLocalizedWithCouplingTypeGBtn.Name = "PhaseLocalizedWithCouplingTypeGBtn";
            this.PhaseLocalizedWithCouplingTypeGBtn.Size = new System.Drawing.Size(149, 61);
            this.PhaseLocalizedWithCouplingTypeGBtn.TabIndex = 3;
            this.PhaseLocalizedWithCouplingTypeGBtn.Text = "Phase-Localized High CrossTalk";
            this.PhaseLocalizedWithCouplingTypeGBtn.UseVisualStyleBackColor = true;
            this.PhaseLocalizedWithCouplingTypeGBtn.Click += new System.EventHandler(this.PhaseLocalizedWithCouplingTypeGBtn_Click);
            // 
            // PhaseLocalizedTypeGWithCouplingPicturePanelUFX
            // 
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.Controls.Add(this.TypeGWithCouplingPictureUFX);
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.Location = new System.Drawing.Point(181, 188);
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.Name = "PhaseLocalizedTypeGWithCouplingPicturePanelUFX";
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.Size = new System.Drawing.Size(202, 61);
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.TabIndex = 1;
            // 
            // TypeGWithCouplingPictureUFX
            // 
            this.TypeGWithCouplingPictureUFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeGWithCouplingPictureUFX.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeG_nUFX;
            this.TypeGWithCouplingPictureUFX.Location = new System.Drawing.Point(0, 0);
            this.TypeGWithCouplingPictureUFX.Name = "TypeGWithCouplingPictureUFX";
            this.TypeGWithCouplingPictureUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeGWithCouplingPictureUFX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeGWithCouplingPictureUFX.TabIndex = 5;
            this.TypeGWithCouplingPictureUFX.TabStop = false;
            // 
            // TypeGPicturePanel
            // 
            this.TypeGPicturePanel.Controls.Add(this.TypeGPictureBox);
            this.TypeGPicturePanel.Location = new System.Drawing.Point(181, 19);
            this.TypeGPicturePanel.Name = "TypeGPicturePanel";
            this.TypeGPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.TypeGPicturePanel.TabIndex = 2;
            // 
            // TypeGPictureBox
            // 
            this.TypeGPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeGPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeG_nUFX;
            this.TypeGPictureBox.Location = new System.Drawing.Point(0, 0);
            this.TypeGPictureBox.Name = "TypeGPictureBox";
            this.TypeGPictureBox.Size = new System.Drawing.Size(202, 61);
            this.TypeGPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeGPictureBox.TabIndex = 0;
            this.TypeGPictureBox.TabStop = false;
            // 
            // PhaseLocalizedTypeGBtn
            // 
            this.PhaseLocalizedTypeGBtn.Location = new System.Drawing.Point(16, 100);
            this.PhaseLocalizedTypeGBtn.Name = "PhaseLocalizedTypeGBtn";
            this.PhaseLocalizedTypeGBtn.Size = new System.Drawing.Size(149, 61);
            this.PhaseLocalizedTypeGBtn.TabIndex = 1;
            this.PhaseLocalizedTypeGBtn.Text = "Phase-Localized";
            this.PhaseLocalizedTypeGBtn.UseVisualStyleBackColor = true;
            this.PhaseLocalizedTypeGBtn.Click += new System.EventHandler(this.PhaseLocalizedTypeGBtn_Click);
            // 
            // TypeGPicturePanelUFX
            // 
            this.TypeGPicturePanelUFX.Controls.Add(this.TypeGPictureUFX);
            this.TypeGPicturePanelUFX.Location = new System.Drawing.Point(181, 100);
            this.TypeGPicturePanelUFX.Name = "TypeGPicturePanelUFX";
            this.TypeGPicturePanelUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeGPicturePanelUFX.TabIndex = 0;
            // 
            // TypeGPictureUFX
            // 
            this.TypeGPictureUFX.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeG_nUFX;
            this.TypeGPictureUFX.Location = new System.Drawing.Point(0, 0);
            this.TypeGPictureUFX.Name = "TypeGPictureUFX";
            this.TypeGPictureUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeGPictureUFX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeGPictureUFX.TabIndex = 0;
            this.TypeGPictureUFX.TabStop = false;
            // 
            // typeGBtn
            // 
            this.typeGBtn.Location = new System.Drawing.Point(16, 19);
            this.typeGBtn.Name = "typeGBtn";
            this.typeGBtn.Size = new System.Drawing.Size(149, 61);
            this.typeGBtn.TabIndex = 0;
            this.typeGBtn.Text = "Multi-Standards";
            this.typeGBtn.UseVisualStyleBackColor = true;
            this.typeGBtn.Click += new System.EventHandler(this.typeGBtn_Click);
            // 
            // fourTwoPortGrpBox
            // 
            this.fourTwoPortGrpBox.Controls.Add(this.typeFGrpBox);
            this.fourTwoPortGrpBox.Controls.Add(this.typeEGrpBox);
            this.fourTwoPortGrpBox.Location = new System.Drawing.Point(20, 27);
            this.fourTwoPortGrpBox.Name = "fourTwoPortGrpBox";
            this.fourTwoPortGrpBox.Size = new System.Drawing.Size(445, 312);
            this.fourTwoPortGrpBox.TabIndex = 2;
            this.fourTwoPortGrpBox.TabStop = false;
            this.fourTwoPortGrpBox.Text = "Extract four 2-port networks:";
            // 
            // typeFGrpBox
            // 
            this.typeFGrpBox.Controls.Add(this.TypeFPicturePanel);
            this.typeFGrpBox.Controls.Add(this.PhaseLocalizedTypeFBtn);
            this.typeFGrpBox.Controls.Add(this.TypeFPicturePanelUFX);
            this.typeFGrpBox.Controls.Add(this.typeFBtn);
            this.typeFGrpBox.Location = new System.Drawing.Point(18, 119);
            this.typeFGrpBox.Name = "typeFGrpBox";
            this.typeFGrpBox.Size = new System.Drawing.Size(408, 167);
            this.typeFGrpBox.TabIndex = 2;
            this.typeFGrpBox.TabStop = false;
            this.typeFGrpBox.Text = "Type F";
            // 
            // TypeFPicturePanel
            // 
            this.TypeFPicturePanel.Controls.Add(this.TypeFPictureBox);
            this.TypeFPicturePanel.Location = new System.Drawing.Point(189, 19);
            this.TypeFPicturePanel.Name = "TypeFPicturePanel";
            this.TypeFPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.TypeFPicturePanel.TabIndex = 2;
            // 
            // TypeFPictureBox
            // 
            this.TypeFPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeFPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeF_nUFX;
            this.TypeFPictureBox.Location = new System.Drawing.Point(0, 0);
            this.TypeFPictureBox.Name = "TypeFPictureBox";
            this.TypeFPictureBox.Size = new System.Drawing.Size(202, 61);
            this.TypeFPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeFPictureBox.TabIndex = 0;
            this.TypeFPictureBox.TabStop = false;
            // 
            // PhaseLocalizedTypeFBtn
            // 
            this.PhaseLocalizedTypeFBtn.Location = new System.Drawing.Point(16, 88);
            this.PhaseLocalizedTypeFBtn.Name = "PhaseLocalizedTypeFBtn";
            this.PhaseLocalizedTypeFBtn.Size = new System.Drawing.Size(149, 61);
            this.PhaseLocalizedTypeFBtn.TabIndex = 1;
            this.PhaseLocalizedTypeFBtn.Text = "Phase-Localized";
            this.PhaseLocalizedTypeFBtn.UseVisualStyleBackColor = true;
            this.PhaseLocalizedTypeFBtn.Click += new System.EventHandler(this.PhaseLocalizedTypeFBtn_Click);
            // 
            // TypeFPicturePanelUFX
            // 
            this.TypeFPicturePanelUFX.Controls.Add(this.TypeFPictureUFX);
            this.TypeFPicturePanelUFX.Location = new System.Drawing.Point(189, 88);
            this.TypeFPicturePanelUFX.Name = "TypeFPicturePanelUFX";
            this.TypeFPicturePanelUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeFPicturePanelUFX.TabIndex = 0;
            // 
            // TypeFPictureUFX
            // 
            this.TypeFPictureUFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeFPictureUFX.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeF_nUFX;
            this.TypeFPictureUFX.Location = new System.Drawing.Point(0, 0);
            this.TypeFPictureUFX.Name = "TypeFPictureUFX";
            this.TypeFPictureUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeFPictureUFX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeFPictureUFX.TabIndex = 0;
            this.TypeFPictureUFX.TabStop = false;
            // 
            // typeFBtn
            // 
            this.typeFBtn.Location = new System.Drawing.Point(16, 19);
            this.typeFBtn.Name = "typeFBtn";
            this.typeFBtn.Size = new System.Drawing.Size(149, 61);
            this.typeFBtn.TabIndex = 0;
            this.typeFBtn.Text = "Multi-Standards";
            this.typeFBtn.UseVisualStyleBackColor = true;
            this.typeFBtn.Click += new System.EventHandler(this.typeFBtn_Click);
            // 
            // typeEGrpBox
            // 
            this.typeEGrpBox.Controls.Add(this.typeEPicturePanel);
            this.typeEGrpBox.Controls.Add(this.typeEBtn);
            this.typeEGrpBox.Location = new System.Drawing.Point(18, 19);
            this.typeEGrpBox.Name = "typeEGrpBox";
            this.typeEGrpBox.Size = new System.Drawing.Size(408, 94);
            this.typeEGrpBox.TabIndex = 1;
            this.typeEGrpBox.TabStop = false;
            this.typeEGrpBox.Text = "Type E";
            // 
            // typeEPicturePanel
            // 
            this.typeEPicturePanel.Controls.Add(this.typeEPicture);
            this.typeEPicturePanel.Location = new System.Drawing.Point(189, 19);
            this.typeEPicturePanel.Name = "typeEPicturePanel";
            this.typeEPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeEPicturePanel.TabIndex = 0;
            // 
            // typeEPicture
            // 
            this.typeEPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeEPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeE_n;
            this.typeEPicture.Location = new System.Drawing.Point(0, 0);
            this.typeEPicture.Name = "typeEPicture";
            this.typeEPicture.Size = new System.Drawing.Size(202, 61);
            this.typeEPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeEPicture.TabIndex = 0;
            this.typeEPicture.TabStop = false;
            // 
            // typeEBtn
            // 
            this.typeEBtn.Location = new System.Drawing.Point(16, 19);
            this.typeEBtn.Name = "typeEBtn";
            this.typeEBtn.Size = new System.Drawing.Size(149, 61);
            this.typeEBtn.TabIndex = 0;
            this.typeEBtn.Text = "Inner && Outer Cals available.... ";
            this.typeEBtn.UseVisualStyleBackColor = true;
            this.typeEBtn.Click += new System.EventHandler(this.typeEBtn_Click);
            // 
            // NetworkExtractionMainUFXDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(944, 452);
            this.DialogName = "NetworkExtractionMainDlg";
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "NetworkExtractionMainUFXDlg";
            this.Text = "Network Extraction (4 Port Networks)";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mainGrpBox.ResumeLayout(false);
            this.legendGrpBox.ResumeLayout(false);
            this.legendGrpBox.PerformLayout();
            this.twoFourPortGrpBox.ResumeLayout(false);
            this.typeGGrpBox.ResumeLayout(false);
            this.PhaseLocalizedTypeGWithCouplingPicturePanelUFX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeGWithCouplingPictureUFX)).EndInit();
            this.TypeGPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeGPictureBox)).EndInit();
            this.TypeGPicturePanelUFX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeGPictureUFX)).EndInit();
            this.fourTwoPortGrpBox.ResumeLayout(false);
            this.typeFGrpBox.ResumeLayout(false);
            this.TypeFPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeFPictureBox)).EndInit();
            this.TypeFPicturePanelUFX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeFPictureUFX)).EndInit();
            this.typeEGrpBox.ResumeLayout(false);
            this.typeEPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeEPicture)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        

        #region NetworkExtractionMainUFXDlg constructor

        /// <summary>
        /// Must follow InitializeComponent, which creates the buttons. This gives the F and G
        /// buttons the same label whichever text the designer set.
        /// </summary>
        public NetworkExtractionMainUFXDlg()
        {
            InitializeComponent();
			string btnText = "Multi-Standards";
			typeFBtn.Text = btnText;
			typeGBtn.Text = btnText;
        }

        #endregion

        private void typeEBtn_Click(object sender, EventArgs e)
        {
            // The key picks which DialogCollections entry gets the extraction type and stays in
            // subDialogName for changeDialog_Click. The cast assumes the entry under this key is a
            // NetworkExtractionDlg.
            subDialogName = "NetworkExtractionDlg";
            ((NetworkExtractionDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.NtwkExtractionType.TypeE);
            // Switching runs with the target already configured, and only then does this menu
            // close itself.
            changeDialog_Click(sender, e);
            this.Close();
        }

        private void typeFBtn_Click(object sender, EventArgs e)
        {
            // With UFX_021 available, Type F goes to the multi-standard dialog with its own enum.
            // Otherwise it goes to the general extraction dialog with NtwkExtractionType.
            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                subDialogName = "NetworkExtractionMultiStandardDlg";
                ((NetworkExtractionMultiStandardDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.MultiStandardNtwkExtractionType.TypeF);
            }
            else
            {
                subDialogName = "NetworkExtractionDlg";
                ((NetworkExtractionDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.NtwkExtractionType.TypeF);
            }
            changeDialog_Click(sender, e);
            this.Close();
        }


        private void typeGBtn_Click(object sender, EventArgs e)
        {
            // Same branching as typeFBtn_Click, but passing Type G.
            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                subDialogName = "NetworkExtractionMultiStandardDlg";
                ((NetworkExtractionMultiStandardDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.MultiStandardNtwkExtractionType.TypeG);
            }
            else
            {
                subDialogName = "NetworkExtractionDlg";
                ((NetworkExtractionDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.NtwkExtractionType.TypeG);
            }
            changeDialog_Click(sender, e);
            this.Close();
        }

        private void PhaseLocalizedTypeGBtn_Click(object sender, EventArgs e)
        {
            // Both phase-localized buttons share one dialog key and differ only in passing TypeG
            // or TypeF.
            subDialogName = "NetworkExtractionPhaseLocalizedDlg";
            ((NetworkExtractionPhaseLocalizedDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.PhaseLocalizedNtwkExtractionType.TypeG);
            changeDialog_Click(sender, e);
            this.Close();
        }

        private void PhaseLocalizedTypeFBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionPhaseLocalizedDlg";
            ((NetworkExtractionPhaseLocalizedDlg)DialogCollections[subDialogName]).SetExtractionType(MTEnum.PhaseLocalizedNtwkExtractionType.TypeF);
            changeDialog_Click(sender, e);
            this.Close();
        }

        private void PhaseLocalizedWithCouplingTypeGBtn_Click(object sender, EventArgs e)
        {
            // The high-crosstalk Type G choice has its own dialog key, but its extraction type
            // still comes from the phase-localized enum.
            subDialogName = "NetworkExtractionDlgTypeGWithCoupling";
            ((NetworkExtractionDlgTypeGWithCoupling)DialogCollections[subDialogName]).SetExtractionType(MTEnum.PhaseLocalizedNtwkExtractionType.TypeGWithCoupling);
            changeDialog_Click(sender, e);
            this.Close();
        }



    }
    #endregion
}
