/*
 * Shows a menu of four network-extraction types, A to D, each with a button and a picture, split
 * into one-2-port and two-2-port groups under a legend. Each button tags the shared
 * NetworkExtractionDlg with its extraction type, passes control on through changeDialog_Click,
 * then closes this dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class NetworkExtraction2PMainDlg : BaseDialogControl
    {
        #region Components
        private System.Windows.Forms.GroupBox mainGrpBox;
        private System.Windows.Forms.GroupBox oneTwoPortGrpBox;
        private System.Windows.Forms.Panel typeAPicturePanel;
        private System.Windows.Forms.PictureBox typeAPicture;
        private System.Windows.Forms.Button typeASel;
        private System.Windows.Forms.GroupBox typeBGrpBox;
        private System.Windows.Forms.Panel typeBPicturePanel;
        private System.Windows.Forms.PictureBox typeBPicture;
        private System.Windows.Forms.Button typeBBtn;
        private System.Windows.Forms.GroupBox typeAGrpBox;
        private System.Windows.Forms.GroupBox twoTwoPortGrpBox;
        private System.Windows.Forms.GroupBox typeCGrpBox;
        private System.Windows.Forms.Panel typeCPicturePanel;
        private System.Windows.Forms.PictureBox typeCPicture;
        private System.Windows.Forms.Button typeCBtn;
        private System.Windows.Forms.GroupBox typeDGrpBox;
        private System.Windows.Forms.Panel typeDPicturePanel;
        private System.Windows.Forms.PictureBox typeDPicture;
        private System.Windows.Forms.Button typeDBtn;
        private System.Windows.Forms.GroupBox legendGrpBox;
        private System.Windows.Forms.Label nPortLegendLO;
        private System.Windows.Forms.Label bLegendLO;
        private System.Windows.Forms.Label aLegLO;
        private System.Windows.Forms.Label legendLO;
        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;
        #endregion


        #region Constructor
        public NetworkExtraction2PMainDlg()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // This runs after InitializeComponent because typeDBtn does not exist until then. It
            // replaces the designer's shorter caption with a two-line one.
            string div2BtnText = "Outer Cal Only," +
                Environment.NewLine + "using divide-by-2 method";
            typeDBtn.Text = div2BtnText;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose, not from a finalizer. The
            // base class is always given its turn afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the control tree. scrollablePanel and toolStripContainer are not declared here,
        /// and mainGrpBox is docked to fill scrollablePanel. Layout is suspended first and resumed
        /// at the end so the controls are arranged once, after all positions and sizes are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGrpBox = new System.Windows.Forms.GroupBox();
            this.legendGrpBox = new System.Windows.Forms.GroupBox();
            this.nPortLegendLO = new System.Windows.Forms.Label();
            this.bLegendLO = new System.Windows.Forms.Label();
            this.aLegLO = new System.Windows.Forms.Label();
            this.legendLO = new System.Windows.Forms.Label();
            this.twoTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeDGrpBox = new System.Windows.Forms.GroupBox();
            this.typeDPicturePanel = new System.Windows.Forms.Panel();
            this.typeDPicture = new System.Windows.Forms.PictureBox();
            this.typeDBtn = new System.Windows.Forms.Button();
            this.typeCGrpBox = new System.Windows.Forms.GroupBox();
            this.typeCPicturePanel = new System.Windows.Forms.Panel();
            this.typeCPicture = new System.Windows.Forms.PictureBox();
            this.typeCBtn = new System.Windows.Forms.Button();
            this.oneTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeBGrpBox = new System.Windows.Forms.GroupBox();
            this.typeBPicturePanel = new System.Windows.Forms.Panel();
            this.typeBPicture = new System.Windows.Forms.PictureBox();
            this.typeBBtn = new System.Windows.Forms.Button();
            this.typeAGrpBox = new System.Windows.Forms.GroupBox();
            this.typeAPicturePanel = new System.Windows.Forms.Panel();
            this.typeAPicture = new System.Windows.Forms.PictureBox();
            this.typeASel = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mainGrpBox.SuspendLayout();
            this.legendGrpBox.SuspendLayout();
            this.twoTwoPortGrpBox.SuspendLayout();
            this.typeDGrpBox.SuspendLayout();
            this.typeDPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeDPicture)).BeginInit();
            this.typeCGrpBox.SuspendLayout();
            this.typeCPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeCPicture)).BeginInit();
            this.oneTwoPortGrpBox.SuspendLayout();
            this.typeBGrpBox.SuspendLayout();
            this.typeBPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeBPicture)).BeginInit();
            this.typeAGrpBox.SuspendLayout();
            this.typeAPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeAPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.mainGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(944, 352);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(944, 352);
            this.toolStripContainer.Size = new System.Drawing.Size(944, 352);
            // 
            // mainGrpBox
            // 
            this.mainGrpBox.Controls.Add(this.legendGrpBox);
            this.mainGrpBox.Controls.Add(this.twoTwoPortGrpBox);
            this.mainGrpBox.Controls.Add(this.oneTwoPortGrpBox);
            this.mainGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGrpBox.Location = new System.Drawing.Point(0, 0);
            this.mainGrpBox.Name = "mainGrpBox";
            this.mainGrpBox.Size = new System.Drawing.Size(940, 348);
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
            this.legendGrpBox.Location = new System.Drawing.Point(325, 252);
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
            // twoTwoPortGrpBox
            // 
            this.twoTwoPortGrpBox.Controls.Add(this.typeDGrpBox);
            this.twoTwoPortGrpBox.Controls.Add(this.typeCGrpBox);
            this.twoTwoPortGrpBox.Location = new System.Drawing.Point(482, 19);
            this.twoTwoPortGrpBox.Name = "twoTwoPortGrpBox";
            this.twoTwoPortGrpBox.Size = new System.Drawing.Size(438, 219);
            this.twoTwoPortGrpBox.TabIndex = 1;
            this.twoTwoPortGrpBox.TabStop = false;
            this.twoTwoPortGrpBox.Text = "Extract two 2-port networks:";
            // 
            // typeDGrpBox
            // 
            this.typeDGrpBox.Controls.Add(this.typeDPicturePanel);
            this.typeDGrpBox.Controls.Add(this.typeDBtn);
            this.typeDGrpBox.Location = new System.Drawing.Point(18, 116);
            this.typeDGrpBox.Name = "typeDGrpBox";
            this.typeDGrpBox.Size = new System.Drawing.Size(405, 94);
            this.typeDGrpBox.TabIndex = 2;
            this.typeDGrpBox.TabStop = false;
            this.typeDGrpBox.Text = "Type D";
            // 
            // typeDPicturePanel
            // 
            this.typeDPicturePanel.Controls.Add(this.typeDPicture);
            this.typeDPicturePanel.Location = new System.Drawing.Point(184, 19);
            this.typeDPicturePanel.Name = "typeDPicturePanel";
            this.typeDPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeDPicturePanel.TabIndex = 0;
            // 
            // typeDPicture
            // 
            this.typeDPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeDPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeD_n;
            this.typeDPicture.Location = new System.Drawing.Point(0, 0);
            this.typeDPicture.Name = "typeDPicture";
            this.typeDPicture.Size = new System.Drawing.Size(202, 61);
            this.typeDPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeDPicture.TabIndex = 0;
            this.typeDPicture.TabStop = false;
            // 
            // typeDBtn
            // 
            this.typeDBtn.Location = new System.Drawing.Point(16, 19);
            this.typeDBtn.Name = "typeDBtn";
            this.typeDBtn.Size = new System.Drawing.Size(149, 61);
            this.typeDBtn.TabIndex = 0;
            this.typeDBtn.Text = "Outer Cal only, using /2....";
            this.typeDBtn.UseVisualStyleBackColor = true;
            this.typeDBtn.Click += new System.EventHandler(this.typeDBtn_Click);
            // 
            // typeCGrpBox
            // 
            this.typeCGrpBox.Controls.Add(this.typeCPicturePanel);
            this.typeCGrpBox.Controls.Add(this.typeCBtn);
            this.typeCGrpBox.Location = new System.Drawing.Point(18, 19);
            this.typeCGrpBox.Name = "typeCGrpBox";
            this.typeCGrpBox.Size = new System.Drawing.Size(405, 94);
            this.typeCGrpBox.TabIndex = 1;
            this.typeCGrpBox.TabStop = false;
            this.typeCGrpBox.Text = "Type C";
            // 
            // typeCPicturePanel
            // 
            this.typeCPicturePanel.Controls.Add(this.typeCPicture);
            this.typeCPicturePanel.Location = new System.Drawing.Point(184, 19);
            this.typeCPicturePanel.Name = "typeCPicturePanel";
            this.typeCPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeCPicturePanel.TabIndex = 0;
            // 
            // typeCPicture
            // 
            this.typeCPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeCPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeC_n;
            this.typeCPicture.Location = new System.Drawing.Point(0, 0);
            this.typeCPicture.Name = "typeCPicture";
            this.typeCPicture.Size = new System.Drawing.Size(202, 61);
            this.typeCPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeCPicture.TabIndex = 0;
            this.typeCPicture.TabStop = false;
            // 
            // typeCBtn
            // 
            this.typeCBtn.Location = new System.Drawing.Point(16, 19);
            this.typeCBtn.Name = "typeCBtn";
            this.typeCBtn.Size = new System.Drawing.Size(149, 61);
            this.typeCBtn.TabIndex = 0;
            this.typeCBtn.Text = "Inner && Outer Cals available.... ";
            this.typeCBtn.UseVisualStyleBackColor = true;
            this.typeCBtn.Click += new System.EventHandler(this.typeCBtn_Click);
            // 
            // oneTwoPortGrpBox
            // 
            this.oneTwoPortGrpBox.Controls.Add(this.typeBGrpBox);
            this.oneTwoPortGrpBox.Controls.Add(this.typeAGrpBox);
            this.oneTwoPortGrpBox.Location = new System.Drawing.Point(21, 19);
            this.oneTwoPortGrpBox.Name = "oneTwoPortGrpBox";
            this.oneTwoPortGrpBox.Size = new System.Drawing.Size(445, 219);
            this.oneTwoPortGrpBox.TabIndex = 0;
            this.oneTwoPortGrpBox.TabStop = false;
            this.oneTwoPortGrpBox.Text = "Extract one 2-port network:";
            // 
            // typeBGrpBox
            // 
            this.typeBGrpBox.Controls.Add(this.typeBPicturePanel);
            this.typeBGrpBox.Controls.Add(this.typeBBtn);
            this.typeBGrpBox.Location = new System.Drawing.Point(22, 116);
            this.typeBGrpBox.Name = "typeBGrpBox";
            this.typeBGrpBox.Size = new System.Drawing.Size(404, 94);
            this.typeBGrpBox.TabIndex = 1;
            this.typeBGrpBox.TabStop = false;
            this.typeBGrpBox.Text = "Type B";
            // 
            // typeBPicturePanel
            // 
            this.typeBPicturePanel.Controls.Add(this.typeBPicture);
            this.typeBPicturePanel.Location = new System.Drawing.Point(185, 19);
            this.typeBPicturePanel.Name = "typeBPicturePanel";
            this.typeBPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeBPicturePanel.TabIndex = 0;
            // 
            // typeBPicture
            // 
            this.typeBPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeBPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeB_n;
            this.typeBPicture.Location = new System.Drawing.Point(0, 0);
            this.typeBPicture.Name = "typeBPicture";
            this.typeBPicture.Size = new System.Drawing.Size(202, 61);
            this.typeBPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeBPicture.TabIndex = 0;
            this.typeBPicture.TabStop = false;
            // 
            // typeBBtn
            // 
            this.typeBBtn.Location = new System.Drawing.Point(16, 17);
            this.typeBBtn.Name = "typeBBtn";
            this.typeBBtn.Size = new System.Drawing.Size(149, 61);
            this.typeBBtn.TabIndex = 0;
            this.typeBBtn.Text = "Two Tier Calibration....";
            this.typeBBtn.UseVisualStyleBackColor = true;
            this.typeBBtn.Click += new System.EventHandler(this.typeBBtn_Click);
            // 
            // typeAGrpBox
            // 
            this.typeAGrpBox.Controls.Add(this.typeAPicturePanel);
            this.typeAGrpBox.Controls.Add(this.typeASel);
            this.typeAGrpBox.Location = new System.Drawing.Point(22, 16);
            this.typeAGrpBox.Name = "typeAGrpBox";
            this.typeAGrpBox.Size = new System.Drawing.Size(404, 94);
            this.typeAGrpBox.TabIndex = 0;
            this.typeAGrpBox.TabStop = false;
            this.typeAGrpBox.Text = "Type A";
            // 
            // typeAPicturePanel
            // 
            this.typeAPicturePanel.Controls.Add(this.typeAPicture);
            this.typeAPicturePanel.Location = new System.Drawing.Point(185, 19);
            this.typeAPicturePanel.Name = "typeAPicturePanel";
            this.typeAPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeAPicturePanel.TabIndex = 0;
            // 
            // typeAPicture
            // 
            this.typeAPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeAPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeA_n;
            this.typeAPicture.Location = new System.Drawing.Point(0, 0);
            this.typeAPicture.Name = "typeAPicture";
            this.typeAPicture.Size = new System.Drawing.Size(202, 61);
            this.typeAPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeAPicture.TabIndex = 0;
            this.typeAPicture.TabStop = false;
            // 
            // typeASel
            // 
            this.typeASel.Location = new System.Drawing.Point(16, 19);
            this.typeASel.Name = "typeASel";
            this.typeASel.Size = new System.Drawing.Size(149, 61);
            this.typeASel.TabIndex = 0;
            this.typeASel.Text = "Adapter Extraction....";
            this.typeASel.UseVisualStyleBackColor = true;
            this.typeASel.Click += new System.EventHandler(this.typeASel_Click);
            // 
            // NetworkExtraction2PMainDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(944, 352);
            this.DialogName = "NetworkExtraction2PMainDlg";
            this.Name = "NetworkExtraction2PMainDlg";
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mainGrpBox.ResumeLayout(false);
            this.legendGrpBox.ResumeLayout(false);
            this.legendGrpBox.PerformLayout();
            this.twoTwoPortGrpBox.ResumeLayout(false);
            this.typeDGrpBox.ResumeLayout(false);
            this.typeDPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeDPicture)).EndInit();
            this.typeCGrpBox.ResumeLayout(false);
            this.typeCPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeCPicture)).EndInit();
            this.oneTwoPortGrpBox.ResumeLayout(false);
            this.typeBGrpBox.ResumeLayout(false);
            this.typeBPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeBPicture)).EndInit();
            this.typeAGrpBox.ResumeLayout(false);
            this.typeAPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeAPicture)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region EventHandlers
        private void typeASel_Click(object sender, EventArgs e)
        {
            // The same key names the target for changeDialog_Click and indexes DialogCollections.
            // The cast assumes that entry is a NetworkExtractionDlg. The type is set before the
            // handoff, so the next dialog gets it first.
            subDialogName = "NetworkExtractionDlg";
            ((NetworkExtractionDlg)DialogCollections[subDialogName])
                .SetExtractionType(MTEnum.NtwkExtractionType.oneAdapterCalWithAdapter);

            changeDialog_Click(sender, e);
            Close();
        }

        private void typeBBtn_Click(object sender, EventArgs e)
        {
            // Same sequence as Type A, but it selects twoTierCal.
            subDialogName = "NetworkExtractionDlg";
            ((NetworkExtractionDlg)DialogCollections[subDialogName])
                .SetExtractionType(MTEnum.NtwkExtractionType.twoTierCal);

            changeDialog_Click(sender, e);
            Close();
        }

        private void typeCBtn_Click(object sender, EventArgs e)
        {
            // Same sequence as Type A, but it selects innerOuterCal.
            subDialogName = "NetworkExtractionDlg";
            ((NetworkExtractionDlg)DialogCollections[subDialogName])
                .SetExtractionType(MTEnum.NtwkExtractionType.innerOuterCal);

            changeDialog_Click(sender, e);
            Close();
                       
        }

        private void typeDBtn_Click(object sender, EventArgs e)
        {
            // Same sequence as Type A, but it selects innerCalDivDBy2.
            subDialogName = "NetworkExtractionDlg";
            ((NetworkExtractionDlg)DialogCollections[subDialogName])
                .SetExtractionType(MTEnum.NtwkExtractionType.innerCalDivDBy2);

            changeDialog_Click(sender, e);
            Close();
        }
        #endregion
    }


}
