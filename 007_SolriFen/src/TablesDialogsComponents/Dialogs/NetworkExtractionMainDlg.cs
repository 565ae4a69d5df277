/*
 * Shows a menu of seven network extraction types, A to G, grouped by how many networks each one
 * extracts, with a button and a picture for each type. Clicking a button looks up the
 * "NetworkExtractionDlg" entry in the inherited DialogCollections and sets its extraction type to
 * the matching MTEnum value. The click is then passed to the inherited changeDialog_Click, and
 * this dialog closes. The seven handlers share this sequence and differ only in the enum value.
 */
using System;
using System.Drawing;
using AC_MiddleTierPublic;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This class handles the "Network Extraction" dialog.
    /// </summary>
    public class NetworkExtractionMainDlg : BaseDialogControl
    {
        #region Child Dialog Components

        /// <summary>
        /// Nesting, as built in InitializeComponent: mainGrpBox fills the scrollable panel and
        /// holds the four category boxes plus the legend box. Each type box holds a button and a
        /// panel, and the panel holds a picture docked to fill it and stretched to its size.
        /// </summary>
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
        private System.Windows.Forms.GroupBox fourTwoPortGrpBox;
        private System.Windows.Forms.GroupBox typeFGrpBox;
        private System.Windows.Forms.Panel typeFPicturePanel;
        private System.Windows.Forms.PictureBox typeFPicture;
        private System.Windows.Forms.Button typeFBtn;
        private System.Windows.Forms.GroupBox typeEGrpBox;
        private System.Windows.Forms.Panel typeEPicturePanel;
        private System.Windows.Forms.PictureBox typeEPicture;
        private System.Windows.Forms.Button typeEBtn;
        private System.Windows.Forms.GroupBox legendGrpBox;
        private System.Windows.Forms.GroupBox twoFourPortGrpBox;
        private System.Windows.Forms.GroupBox typeGGrpBox;
        private System.Windows.Forms.Panel typeGPicturePanel;
        private System.Windows.Forms.PictureBox typeGPicture;
        private System.Windows.Forms.Button typeGBtn;
        /// <summary>
        /// These four labels hold the static text of the legend box.
        /// </summary>
        private System.Windows.Forms.Label nPortLegendLO;
        private System.Windows.Forms.Label bLegendLO;
        private System.Windows.Forms.Label aLegLO;
        private System.Windows.Forms.Label legendLO;

        #endregion

                /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors...

        /// <summary>
        /// Constructor.
        /// </summary>
        public NetworkExtractionMainDlg()
        {
            // InitializeComponent must run first: it creates the buttons and gives D, F and G
            // their designer text, which the lines below replace.
            InitializeComponent();
            // Environment.NewLine splits the caption over two lines on the 149 by 61 buttons.
            string typeBuTxtStr = "Outer Cal Only," + Environment.NewLine + "using divide-by-2 method";
            typeDBtn.Text = typeBuTxtStr;
            typeFBtn.Text = typeBuTxtStr;
            typeGBtn.Text = typeBuTxtStr;

        }

        #endregion
        
        #region Handlers, etc.

        /// <summary>
        /// Type A extraction handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typeASel_Click(object sender, EventArgs e)
        {
            // subDialogName is assigned before the lookup because it is the key into
            // DialogCollections. The cast throws InvalidCastException if that entry is some other
            // dialog type.
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeA);
            // The extraction type is set before the dialog change, so the target dialog already
            // holds the chosen type.
            changeDialog_Click(sender, e);
            // Closing leaves no copy of this menu open behind the extraction dialog.
            Close();
        }
        

        /// <summary>
        /// Type B: same sequence as type A.
        /// </summary>
        private void typeBBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeB);
            changeDialog_Click(sender, e);
            Close();
        }

        /// <summary>
        /// Type C: same sequence as type A.
        /// </summary>
        private void typeCBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeC);
            changeDialog_Click(sender, e);
            Close();
        }

        /// <summary>
        /// Type D is one of the three buttons whose caption the constructor replaces.
        /// </summary>
        private void typeDBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeD);
            changeDialog_Click(sender, e);
            Close();
        }


        /// <summary>
        /// Type E: same sequence as type A.
        /// </summary>
        private void typeEBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeE);
            changeDialog_Click(sender, e);
            Close();
        }


        /// <summary>
        /// Type F: same sequence as type A; its caption is also set by the constructor.
        /// </summary>
        private void typeFBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeF);
            changeDialog_Click(sender, e);
            Close();
        }


        /// <summary>
        /// Type G is the only type in the two 4-port group; its caption is set in the constructor.
        /// </summary>
        private void typeGBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "NetworkExtractionDlg";
            (((NetworkExtractionDlg)DialogCollections[subDialogName])).SetExtractionType(MTEnum.NtwkExtractionType.typeG);
            changeDialog_Click(sender, e);
            Close();
        }
        #endregion

        #region Dispose/Crap

        /// <summary>
        /// Clean Up.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from a finalizer. The
            // null check is needed because InitializeComponent never assigns components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, and disposing the control also disposes its child
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.typeGPicturePanel = new System.Windows.Forms.Panel();
            this.typeGPicture = new System.Windows.Forms.PictureBox();
            this.typeGBtn = new System.Windows.Forms.Button();
            this.fourTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeFGrpBox = new System.Windows.Forms.GroupBox();
            this.typeFPicturePanel = new System.Windows.Forms.Panel();
            this.typeFPicture = new System.Windows.Forms.PictureBox();
            this.typeFBtn = new System.Windows.Forms.Button();
            this.typeEGrpBox = new System.Windows.Forms.GroupBox();
            this.typeEPicturePanel = new System.Windows.Forms.Panel();
            this.typeEPicture = new System.Windows.Forms.PictureBox();
            this.typeEBtn = new System.Windows.Forms.Button();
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
            this.twoFourPortGrpBox.SuspendLayout();
            this.typeGGrpBox.SuspendLayout();
            this.typeGPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeGPicture)).BeginInit();
            this.fourTwoPortGrpBox.SuspendLayout();
            this.typeFGrpBox.SuspendLayout();
            this.typeFPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeFPicture)).BeginInit();
            this.typeEGrpBox.SuspendLayout();
            this.typeEPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeEPicture)).BeginInit();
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
            this.scrollablePanel.Size = new System.Drawing.Size(944, 506);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(944, 506);
            this.toolStripContainer.Size = new System.Drawing.Size(944, 506);
            // 
            // mainGrpBox
            // 
            this.mainGrpBox.Controls.Add(this.legendGrpBox);
            this.mainGrpBox.Controls.Add(this.twoFourPortGrpBox);
            this.mainGrpBox.Controls.Add(this.fourTwoPortGrpBox);
            this.mainGrpBox.Controls.Add(this.twoTwoPortGrpBox);
            this.mainGrpBox.Controls.Add(this.oneTwoPortGrpBox);
            this.mainGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGrpBox.Location = new System.Drawing.Point(0, 0);
            this.mainGrpBox.Name = "mainGrpBox";
            this.mainGrpBox.Size = new System.Drawing.Size(940, 502);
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
            this.legendGrpBox.Location = new System.Drawing.Point(482, 394);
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
            this.twoFourPortGrpBox.Location = new System.Drawing.Point(482, 258);
            this.twoFourPortGrpBox.Name = "twoFourPortGrpBox";
            this.twoFourPortGrpBox.Size = new System.Drawing.Size(438, 130);
            this.twoFourPortGrpBox.TabIndex = 3;
            this.twoFourPortGrpBox.TabStop = false;
            this.twoFourPortGrpBox.Text = "Extract two 4-port networks:";
            // 
            // typeGGrpBox
            // 
            this.typeGGrpBox.Controls.Add(this.typeGPicturePanel);
            this.typeGGrpBox.Controls.Add(this.typeGBtn);
            this.typeGGrpBox.Location = new System.Drawing.Point(18, 19);
            this.typeGGrpBox.Name = "typeGGrpBox";
            this.typeGGrpBox.Size = new System.Drawing.Size(405, 94);
            this.typeGGrpBox.TabIndex = 1;
            this.typeGGrpBox.TabStop = false;
            this.typeGGrpBox.Text = "Type G";
            // 
            // typeGPicturePanel
            // 
            this.typeGPicturePanel.Controls.Add(this.typeGPicture);
            this.typeGPicturePanel.Location = new System.Drawing.Point(184, 19);
            this.typeGPicturePanel.Name = "typeGPicturePanel";
            this.typeGPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeGPicturePanel.TabIndex = 0;
            // 
            // typeGPicture
            // 
            this.typeGPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeGPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeG_n;
            this.typeGPicture.Location = new System.Drawing.Point(0, 0);
            this.typeGPicture.Name = "typeGPicture";
            this.typeGPicture.Size = new System.Drawing.Size(202, 61);
            this.typeGPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeGPicture.TabIndex = 0;
            this.typeGPicture.TabStop = false;
            // 
            // typeGBtn
            // 
            this.typeGBtn.Location = new System.Drawing.Point(16, 19);
            this.typeGBtn.Name = "typeGBtn";
            this.typeGBtn.Size = new System.Drawing.Size(149, 61);
            this.typeGBtn.TabIndex = 0;
            this.typeGBtn.Text = "Outer Cal only, using /2....";
            this.typeGBtn.UseVisualStyleBackColor = true;
            this.typeGBtn.Click += new System.EventHandler(this.typeGBtn_Click);
            // 
            // fourTwoPortGrpBox
            // 
            this.fourTwoPortGrpBox.Controls.Add(this.typeFGrpBox);
            this.fourTwoPortGrpBox.Controls.Add(this.typeEGrpBox);
            this.fourTwoPortGrpBox.Location = new System.Drawing.Point(21, 256);
            this.fourTwoPortGrpBox.Name = "fourTwoPortGrpBox";
            this.fourTwoPortGrpBox.Size = new System.Drawing.Size(445, 225);
            this.fourTwoPortGrpBox.TabIndex = 2;
            this.fourTwoPortGrpBox.TabStop = false;
            this.fourTwoPortGrpBox.Text = "Extract four 2-port networks:";
            // 
            // typeFGrpBox
            // 
            this.typeFGrpBox.Controls.Add(this.typeFPicturePanel);
            this.typeFGrpBox.Controls.Add(this.typeFBtn);
            this.typeFGrpBox.Location = new System.Drawing.Point(18, 119);
            this.typeFGrpBox.Name = "typeFGrpBox";
            this.typeFGrpBox.Size = new System.Drawing.Size(408, 94);
            this.typeFGrpBox.TabIndex = 2;
            this.typeFGrpBox.TabStop = false;
            this.typeFGrpBox.Text = "Type F";
            // 
            // typeFPicturePanel
            // 
            this.typeFPicturePanel.Controls.Add(this.typeFPicture);
            this.typeFPicturePanel.Location = new System.Drawing.Point(189, 19);
            this.typeFPicturePanel.Name = "typeFPicturePanel";
            this.typeFPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.typeFPicturePanel.TabIndex = 0;
            // 
            // typeFPicture
            // 
            this.typeFPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeFPicture.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeF_n;
            this.typeFPicture.Location = new System.Drawing.Point(0, 0);
            this.typeFPicture.Name = "typeFPicture";
            this.typeFPicture.Size = new System.Drawing.Size(202, 61);
            this.typeFPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.typeFPicture.TabIndex = 0;
            this.typeFPicture.TabStop = false;
            // 
            // typeFBtn
            // 
            this.typeFBtn.Location = new System.Drawing.Point(16, 19);
            this.typeFBtn.Name = "typeFBtn";
            this.typeFBtn.Size = new System.Drawing.Size(149, 61);
            this.typeFBtn.TabIndex = 0;
            this.typeFBtn.Text = "Outer Cal only, using /2....";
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
            // NetworkExtractionMainDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(944, 506);
            this.DialogName = "NetworkExtractionMainDlg";
            this.Name = "NetworkExtractionMainDlg";
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mainGrpBox.ResumeLayout(false);
            this.legendGrpBox.ResumeLayout(false);
            this.legendGrpBox.PerformLayout();
            this.twoFourPortGrpBox.ResumeLayout(false);
            this.typeGGrpBox.ResumeLayout(false);
            this.typeGPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeGPicture)).EndInit();
            this.fourTwoPortGrpBox.ResumeLayout(false);
            this.typeFGrpBox.ResumeLayout(false);
            this.typeFPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeFPicture)).EndInit();
            this.typeEGrpBox.ResumeLayout(false);
            this.typeEPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeEPicture)).EndInit();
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
    }
}
