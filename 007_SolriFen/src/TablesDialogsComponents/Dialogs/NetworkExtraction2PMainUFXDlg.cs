/*
 * Presents a WinForms menu of two-port network extraction types and routes the user's choice to a
 * follow-up dialog. Each button handler first stores the target dialog's key in subDialogName. It
 * then looks that dialog up in DialogCollections and calls its SetExtractionType with the chosen
 * type. Next it calls changeDialog_Click and closes this dialog. Type D branches at run time: with
 * option UFX_021 present it targets the multi-standard dialog, whose type depends on whether the
 * external ports test set is on. Without that option it falls back to the plain extraction dialog.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    // Only difference with original NetworkExtraction2PMainDlg is that the TypeD button takes into account the option to use the UFX switches
    public class NetworkExtraction2PMainUFXDlg : BaseDialogControl
    {
        private GroupBox mainGrpBox;
        private GroupBox oneTwoPortGrpBox;
        private Panel typeAPicturePanel;
        private PictureBox typeAPicture;
        private Button typeASel;
        private GroupBox typeBGrpBox;
        private Panel typeBPicturePanel;
        private PictureBox typeBPicture;
        private Button typeBBtn;
        private GroupBox typeAGrpBox;
        private GroupBox twoTwoPortGrpBox;
        private GroupBox typeCGrpBox;
        private Panel typeCPicturePanel;
        private PictureBox typeCPicture;
        private Button typeCBtn;
        private GroupBox typeDGrpBox;
        private Panel TypeDPicturePanelUFX;
        private PictureBox TypeDPictureUFX;
        private Button typeDBtn;
        private GroupBox legendGrpBox;
        private Label nPortLegendLO;
        private Label bLegendLO;
        private Label aLegLO;
        private Label legendLO;
        private Button typeGeneralizedBBtn;
        private Button PhaseLocalizedTypeDBtn;
        private Panel TypeDPicturePanel;
        private PictureBox TypeDPictureBox;
        private Panel TypeBPicturePanelUFX;
        private PictureBox TypeBPictureBoxUFX;

        #region Private Member Variables

        /// <summary>
        /// Holds designer components. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public NetworkExtraction2PMainUFXDlg()
        {
            // Must run before the caption overrides below. It creates the buttons, and its
            // designer Text values would otherwise replace the new captions. For example,
            // typeBBtn's designer text "Two Tier Calibration...." ends up as two lines split by
            // Environment.NewLine.
            InitializeComponent();

            // Redefine baseclass button layout
            typeDBtn.Text = "Multi-Standards";
            // Environment.NewLine splits the caption across two lines inside the fixed 149x61
            // button.
            typeBBtn.Text = "Two Tier Calibration" + Environment.NewLine + "With Full Standards";
            typeGeneralizedBBtn.Text = "Two Tier Calibration"  + Environment.NewLine + "With Flex Standards";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// All handlers follow the same order. They set subDialogName, configure the target dialog,
        /// call changeDialog_Click, and close.
        /// </summary>
        private void typeASel_Click(object sender, EventArgs e)
        {
            // Tell NetworkExtractionDlg which type of extraction was selected
            subDialogName = "NetworkExtractionDlg";
             ((NetworkExtractionDlg)DialogCollections["NetworkExtractionDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType.TypeA);

            // subDialogName and the extraction type are both set before this call, so
            // changeDialog_Click sees the new target already configured.
            changeDialog_Click(sender, e);
            // Closing comes last. If changeDialog_Click throws, this dialog stays open.
            this.Close();
        }

        private void typeBBtn_Click(object sender, EventArgs e)
        {
            // Tell NetworkExtractionDlg which type of extraction was selected
            subDialogName = "NetworkExtractionDlg";
             ((NetworkExtractionDlg)DialogCollections["NetworkExtractionDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType.TypeB);

            changeDialog_Click(sender, e);
            this.Close();
        }

        private void typeCBtn_Click(object sender, EventArgs e)
        {
            // Tell NetworkExtractionDlg which type of extraction was selected
             subDialogName = "NetworkExtractionDlg";
             ((NetworkExtractionDlg)DialogCollections["NetworkExtractionDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType.TypeC);

            changeDialog_Click(sender, e);
            this.Close();
        }

        private void typeDBtn_Click(object sender, EventArgs e)
        {
            // The UFX_021 option decides which dialog family and which enum handle Type D. The
            // multi-standard dialog takes MultiStandardNtwkExtractionType, while the fallback
            // takes NtwkExtractionType.
            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                // Tell NetworkExtractionMultiStandardDlg which type of extraction was selected
                subDialogName = "NetworkExtractionMultiStandardDlg";
                // Test set on picks TypeDUFX, and off picks TypeD, within the same multi-standard
                // dialog.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    ((NetworkExtractionMultiStandardDlg)DialogCollections["NetworkExtractionMultiStandardDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeDUFX);
                }
                else
                {
                    ((NetworkExtractionMultiStandardDlg)DialogCollections["NetworkExtractionMultiStandardDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD);
                }
            }
            else
            {
                // Tell NetworkExtractionDlg which type of extraction was selected
                subDialogName = "NetworkExtractionDlg";
                ((NetworkExtractionDlg)DialogCollections["NetworkExtractionDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType.TypeD);
            }

            changeDialog_Click(sender, e);
            this.Close();
        }

        private void typeGeneralizedBBtn_Click(object sender, EventArgs e)
        {
            // This button reuses NtwkExtractionType.TypeB. It differs from typeBBtn only in
            // routing to NetworkExtractionGeneralizedBDlg.
            subDialogName = "NetworkExtractionGeneralizedBDlg";
             ((NetworkExtractionGeneralizedBDlg)DialogCollections["NetworkExtractionGeneralizedBDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType.TypeB);
            changeDialog_Click(sender, e);
            this.Close();
        }

        private void PhaseLocalizedTypeDBtn_Click(object sender, EventArgs e)
        {
            // This is the only handler that catches exceptions. A failed lookup, cast or
            // changeDialog_Click is reported in a message box, and Close is skipped.
            try
            {
                // Tell NetworkExtractionPhaseLocalizedDlg which type of extraction was selected
                subDialogName = "NetworkExtractionPhaseLocalizedDlg";
                ((NetworkExtractionPhaseLocalizedDlg)DialogCollections["NetworkExtractionPhaseLocalizedDlg"]).SetExtractionType(AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeD);

                changeDialog_Click(sender, e);
                this.Close();
            }
            catch (Exception exc)
            {
                // The message text joins exc.Message directly after the handler name, with no
                // separator.
                MessageBox.Show("Error caught in PhaseLocalizedTypeBtn_Click" + exc.Message);
            }
        }

        #endregion

        #region Protected Methods

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call, which is the only time owned managed
            // components are released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class always gets its own Dispose, whatever the value of disposing.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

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
            this.twoTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeDGrpBox = new System.Windows.Forms.GroupBox();
            this.TypeDPicturePanel = new System.Windows.Forms.Panel();
            this.TypeDPictureBox = new System.Windows.Forms.PictureBox();
            this.PhaseLocalizedTypeDBtn = new System.Windows.Forms.Button();
            this.TypeDPicturePanelUFX = new System.Windows.Forms.Panel();
            this.TypeDPictureUFX = new System.Windows.Forms.PictureBox();
            this.typeDBtn = new System.Windows.Forms.Button();
            this.typeCGrpBox = new System.Windows.Forms.GroupBox();
            this.typeCPicturePanel = new System.Windows.Forms.Panel();
            this.typeCPicture = new System.Windows.Forms.PictureBox();
            this.typeCBtn = new System.Windows.Forms.Button();
            this.oneTwoPortGrpBox = new System.Windows.Forms.GroupBox();
            this.typeBGrpBox = new System.Windows.Forms.GroupBox();
            this.TypeBPicturePanelUFX = new System.Windows.Forms.Panel();
            this.TypeBPictureBoxUFX = new System.Windows.Forms.PictureBox();
            this.typeGeneralizedBBtn = new System.Windows.Forms.Button();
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
            this.TypeDPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeDPictureBox)).BeginInit();
            this.TypeDPicturePanelUFX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeDPictureUFX)).BeginInit();
            this.typeCGrpBox.SuspendLayout();
            this.typeCPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeCPicture)).BeginInit();
            this.oneTwoPortGrpBox.SuspendLayout();
            this.typeBGrpBox.SuspendLayout();
            this.TypeBPicturePanelUFX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeBPictureBoxUFX)).BeginInit();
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
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.scrollablePanel.Size = new System.Drawing.Size(944, 456);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(944, 456);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolStripContainer.Size = new System.Drawing.Size(944, 456);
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
            this.mainGrpBox.Size = new System.Drawing.Size(940, 452);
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
            this.legendGrpBox.Location = new System.Drawing.Point(383, 336);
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
            this.twoTwoPortGrpBox.Size = new System.Drawing.Size(438, 304);
            this.twoTwoPortGrpBox.TabIndex = 1;
            this.twoTwoPortGrpBox.TabStop = false;
            this.twoTwoPortGrpBox.Text = "Extract two 2-port networks:";
            // 
            // typeDGrpBox
            // 
            this.typeDGrpBox.Controls.Add(this.TypeDPicturePanel);
            this.typeDGrpBox.Controls.Add(this.PhaseLocalizedTypeDBtn);
            this.typeDGrpBox.Controls.Add(this.TypeDPicturePanelUFX);
            this.typeDGrpBox.Controls.Add(this.typeDBtn);
            this.typeDGrpBox.Location = new System.Drawing.Point(18, 116);
            this.typeDGrpBox.Name = "typeDGrpBox";
            this.typeDGrpBox.Size = new System.Drawing.Size(405, 165);
            this.typeDGrpBox.TabIndex = 2;
            this.typeDGrpBox.TabStop = false;
            this.typeDGrpBox.Text = "Type D";
            // 
            // TypeDPicturePanel
            // 
            this.TypeDPicturePanel.Controls.Add(this.TypeDPictureBox);
            this.TypeDPicturePanel.Location = new System.Drawing.Point(184, 19);
            this.TypeDPicturePanel.Name = "TypeDPicturePanel";
            this.TypeDPicturePanel.Size = new System.Drawing.Size(202, 61);
            this.TypeDPicturePanel.TabIndex = 2;
            // 
            // TypeDPictureBox
            // 
            this.TypeDPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeDPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeD_nUFX;
            this.TypeDPictureBox.Location = new System.Drawing.Point(0, 0);
            this.TypeDPictureBox.Name = "TypeDPictureBox";
            this.TypeDPictureBox.Size = new System.Drawing.Size(202, 61);
            this.TypeDPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeDPictureBox.TabIndex = 0;
            this.TypeDPictureBox.TabStop = false;
            // 
            // PhaseLocalizedTypeDBtn
            // 
            this.PhaseLocalizedTypeDBtn.Location = new System.Drawing.Point(16, 86);
            this.PhaseLocalizedTypeDBtn.Name = "PhaseLocalizedTypeDBtn";
            this.PhaseLocalizedTypeDBtn.Size = new System.Drawing.Size(149, 61);
            this.PhaseLocalizedTypeDBtn.TabIndex = 1;
            this.PhaseLocalizedTypeDBtn.Text = "Phase-Localized";
            this.PhaseLocalizedTypeDBtn.UseVisualStyleBackColor = true;
            this.PhaseLocalizedTypeDBtn.Click += new System.EventHandler(this.PhaseLocalizedTypeDBtn_Click);
            // 
            // TypeDPicturePanelUFX
            // 
            this.TypeDPicturePanelUFX.Controls.Add(this.TypeDPictureUFX);
            this.TypeDPicturePanelUFX.Location = new System.Drawing.Point(184, 86);
            this.TypeDPicturePanelUFX.Name = "TypeDPicturePanelUFX";
            this.TypeDPicturePanelUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeDPicturePanelUFX.TabIndex = 0;
            // 
            // TypeDPictureUFX
            // 
            this.TypeDPictureUFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeDPictureUFX.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeD_nUFX;
            this.TypeDPictureUFX.Location = new System.Drawing.Point(0, 0);
            this.TypeDPictureUFX.Name = "TypeDPictureUFX";
            this.TypeDPictureUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeDPictureUFX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeDPictureUFX.TabIndex = 0;
            this.TypeDPictureUFX.TabStop = false;
            // 
            // typeDBtn
            // 
            this.typeDBtn.Location = new System.Drawing.Point(16, 19);
            this.typeDBtn.Name = "typeDBtn";
            this.typeDBtn.Size = new System.Drawing.Size(149, 61);
            this.typeDBtn.TabIndex = 0;
            this.typeDBtn.Text = "Multi-Standards";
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
            this.oneTwoPortGrpBox.Size = new System.Drawing.Size(445, 304);
            this.oneTwoPortGrpBox.TabIndex = 0;
            this.oneTwoPortGrpBox.TabStop = false;
            this.oneTwoPortGrpBox.Text = "Extract one 2-port network:";
            // 
            // typeBGrpBox
            // 
            this.typeBGrpBox.Controls.Add(this.TypeBPicturePanelUFX);
            this.typeBGrpBox.Controls.Add(this.typeGeneralizedBBtn);
            this.typeBGrpBox.Controls.Add(this.typeBPicturePanel);
            this.typeBGrpBox.Controls.Add(this.typeBBtn);
            this.typeBGrpBox.Location = new System.Drawing.Point(22, 116);
            this.typeBGrpBox.Name = "typeBGrpBox";
            this.typeBGrpBox.Size = new System.Drawing.Size(404, 165);
            this.typeBGrpBox.TabIndex = 1;
            this.typeBGrpBox.TabStop = false;
            this.typeBGrpBox.Text = "Type B";
            // 
            // TypeBPicturePanelUFX
            // 
            this.TypeBPicturePanelUFX.Controls.Add(this.TypeBPictureBoxUFX);
            this.TypeBPicturePanelUFX.Location = new System.Drawing.Point(185, 86);
            this.TypeBPicturePanelUFX.Name = "TypeBPicturePanelUFX";
            this.TypeBPicturePanelUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeBPicturePanelUFX.TabIndex = 2;
            // 
            // TypeBPictureBoxUFX
            // 
            this.TypeBPictureBoxUFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeBPictureBoxUFX.Image = global::SolriFen.Properties.Resources.ntwkExtractionTypeB_nUFX;
            this.TypeBPictureBoxUFX.Location = new System.Drawing.Point(0, 0);
            this.TypeBPictureBoxUFX.Name = "TypeBPictureBoxUFX";
            this.TypeBPictureBoxUFX.Size = new System.Drawing.Size(202, 61);
            this.TypeBPictureBoxUFX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TypeBPictureBoxUFX.TabIndex = 0;
            this.TypeBPictureBoxUFX.TabStop = false;
            // 
            // typeGeneralizedBBtn
            // 
            this.typeGeneralizedBBtn.Location = new System.Drawing.Point(16, 84);
            this.typeGeneralizedBBtn.Name = "typeGeneralizedBBtn";
            this.typeGeneralizedBBtn.Size = new System.Drawing.Size(149, 61);
            this.typeGeneralizedBBtn.TabIndex = 1;
            this.typeGeneralizedBBtn.Text = "Two Tier Calibration With Partial Standards";
            this.typeGeneralizedBBtn.UseVisualStyleBackColor = true;
            this.typeGeneralizedBBtn.Click += new System.EventHandler(this.typeGeneralizedBBtn_Click);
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
            // NetworkExtraction2PMainUFXDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(944, 456);
            this.DialogName = "NetworkExtraction2PMainDlg";
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "NetworkExtraction2PMainUFXDlg";
            this.Text = "Network Extraction (2 Port Networks)";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mainGrpBox.ResumeLayout(false);
            this.legendGrpBox.ResumeLayout(false);
            this.legendGrpBox.PerformLayout();
            this.twoTwoPortGrpBox.ResumeLayout(false);
            this.typeDGrpBox.ResumeLayout(false);
            this.TypeDPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeDPictureBox)).EndInit();
            this.TypeDPicturePanelUFX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeDPictureUFX)).EndInit();
            this.typeCGrpBox.ResumeLayout(false);
            this.typeCPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeCPicture)).EndInit();
            this.oneTwoPortGrpBox.ResumeLayout(false);
            this.typeBGrpBox.ResumeLayout(false);
            this.TypeBPicturePanelUFX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeBPictureBoxUFX)).EndInit();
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
