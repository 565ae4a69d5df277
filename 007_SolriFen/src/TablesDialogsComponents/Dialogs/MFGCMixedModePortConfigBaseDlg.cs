/*
 * Drives a WinForms panel where the user picks one of three mixed-mode layouts (two differential
 * pairs, one pair plus two singletons, or one pair plus one singleton) and assigns VNA ports to
 * each role. Each port button is backed by a PortNumberEnum field. Clicking a button steps its
 * value upward, wraps it to Port1 once it passes MaxPort, and enables the Apply button. Stored
 * pair and singleton enums from the working trace's PortSetting come in through
 * UpdateActiveChannelPortSelection or UpdatePortSelection, are turned into individual ports and
 * cached in three IPortSetup objects, and SetVisiblePortSelectionsBaseOnType copies the cache for
 * the current layout onto the buttons. Apply4PortSelection runs the reverse path: it checks that
 * the chosen ports are distinct, converts them back to pair and singleton enums, and writes them
 * to both the cache and PortSetting, with most steps gated on
 * SystemControl.Configuration.IsExternalPortsTestSetOn.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using DrawArea = System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The base for mixed-mode port dialogs. PortPairType_Click, SetVisiblePortSelectionsBaseOnType
    /// and donePortSelection_Click are virtual, so a derived dialog can replace the layout switch,
    /// the visibility rules or the Apply behaviour while keeping the port fields and conversions
    /// defined here.
    /// </summary>
    public class MFGCMixedModePortConfigBaseDlg : BaseDialogControl
    {
        protected GroupBox PortGrpBox;
        protected GroupBox defineTypeGrpBox;
        /// <summary>
        /// The three layout radio buttons all share PortPairType_Click, which tells them apart by
        /// their Name strings, so renaming one in the designer breaks that switch.
        /// </summary>
        protected RadioButton diffAndOneSingletonRadioBtn;
        protected RadioButton diffAndSingletonRadioBtn;
        protected RadioButton twoDiffRadioBtn;
        protected GroupBox portGroupBox;
        /// <summary>
        /// Port buttons: portI and portJ hold the differential pair, portX and portY hold the
        /// second pair or the two singletons, and portXAlt holds the lone singleton of the
        /// one-singleton layout. portIAlt is hidden by each branch of
        /// SetVisiblePortSelectionsBaseOnType.
        /// </summary>
        protected Button portJ;
        protected Button portI;
        protected Button portY;
        protected Button portIAlt;
        protected Button portXAlt;
        protected Button portX;
        /// <summary>
        /// All nine pictures are docked Fill inside this panel, so they overlap completely and only
        /// their Visible flags decide which diagram shows.
        /// </summary>
        protected Panel dutPicPanel;
        protected PictureBox oneDiff1SingletonPic;
        protected PictureBox twoDiffPic;
        protected PictureBox onediff2SingletonsPic;
        protected PictureBox singleEnded2PortPic;
        protected PictureBox OneDiff2PortRevTMSPic;
        protected PictureBox OneDiff2PortPic;
        protected PictureBox twoDiffRevTMSPic;
        protected PictureBox onediff2SingletonsRevTMSPic;
        protected PictureBox oneDiff1SingletonRevTMSPic;
        /// <summary>
        /// Shows the current assignment as text, built by UpdatePortlabelString in the form of its
        /// initial "(1:2):(3:4)".
        /// </summary>
        protected Label portLO;
        protected Label select2diffLO;
        /// <summary>
        /// The Apply button is disabled after each apply in HandleDonePortSelectionFor4Port and
        /// enabled again by HandlePortClick on the next port button click.
        /// </summary>
        protected Button donePortSelection;
        /// <summary>
        /// Upper bound checked by ValidatePort. Any port value that compares greater than this is
        /// replaced by Port1, which makes the buttons cycle.
        /// </summary>
        protected MTEnum.PortNumberEnum MaxPort;
        /// <summary>
        /// Only ever disposed in Dispose, and the null check there covers the case where no
        /// container exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Selects which entry of CurrentApp.TraceCollection is the working trace, and through it
        /// which MFGC and PortSetting are read and written.
        /// </summary>
        protected MTEnum.TraceEnum traceSelectedNum = MTEnum.TraceEnum.Trace1;
        /// <summary>
        /// Starts as P0V2Type to agree with twoDiffRadioBtn being Checked in the designer and with
        /// the "(2 Diff)" group title.
        /// </summary>
        protected MTEnum.MixedModeType mixedModeType = MTEnum.MixedModeType.P0V2Type;
        /// <summary>
        /// These backing fields start at the same ports the designer writes on the buttons. Write
        /// them through the Port*Val properties so the button text and colour follow.
        /// </summary>
        protected MTEnum.PortNumberEnum portIVal = MTEnum.PortNumberEnum.Port1;
        protected MTEnum.PortNumberEnum portIValAlt = MTEnum.PortNumberEnum.Port1;
        protected MTEnum.PortNumberEnum portJVal = MTEnum.PortNumberEnum.Port2;
        protected MTEnum.PortNumberEnum portXVal = MTEnum.PortNumberEnum.Port3;
        protected MTEnum.PortNumberEnum portYVal = MTEnum.PortNumberEnum.Port4;
        protected MTEnum.PortNumberEnum portXValAlt = MTEnum.PortNumberEnum.Port3;
        /// <summary>
        /// Pair and singleton selections as read from PortSetting. Their property setters push them
        /// onto the buttons only when mixedModeType matches their layout.
        /// </summary>
        protected MTEnum.MixedModePortPairEnum pair1For2diff = MTEnum.MixedModePortPairEnum.First13AndSecond24;
        protected MTEnum.MixedModePortPairEnum pair2For2diff = MTEnum.MixedModePortPairEnum.First14AndSecond23;
        protected MTEnum.MixedModePortPairEnum pair1For1Diff2Singleton = MTEnum.MixedModePortPairEnum.First13AndSecond24;
        protected MTEnum.MixedModePortPairEnum pair1For1Diff1Singleton = MTEnum.MixedModePortPairEnum.First13AndSecond24;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton1For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.P2NPort;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton2For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.P1LPort;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton1For1Singleton = MTEnum.MixedModeSingleEndedPortEnum.P2NPort;
        /// <summary>
        /// One cached set of four ports per layout, so switching layouts and back restores what was
        /// last assigned to each.
        /// </summary>
        private IPortSetup twoDiffSetup = new PortSetup();
        private IPortSetup twoSingletonSetup = new PortSetup();
        private IPortSetup oneSingletonSetup = new PortSetup();

        // Constructors
        public MFGCMixedModePortConfigBaseDlg()
        {
            // Must run before any Port*Val setter or MixedModeType setter, because those write
            // straight to the buttons, labels and radio buttons created here.
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container when disposing explicitly, then lets BaseDialogControl
        /// release its own resources.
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
        /// Builds the control tree. scrollablePanel and toolStripContainer are not declared in this
        /// class, so they come from BaseDialogControl. Layout is suspended on every container first
        /// and resumed only after all children are added, and the pictures are wrapped in
        /// BeginInit/EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.PortGrpBox = new GroupBox();
            this.defineTypeGrpBox = new GroupBox();
            this.diffAndOneSingletonRadioBtn = new RadioButton();
            this.diffAndSingletonRadioBtn = new RadioButton();
            this.twoDiffRadioBtn = new RadioButton();
            this.portGroupBox = new GroupBox();
            this.donePortSelection = new Button();
            this.portJ = new Button();
            this.portI = new Button();
            this.portY = new Button();
            this.portIAlt = new Button();
            this.portXAlt = new Button();
            this.portX = new Button();
            this.dutPicPanel = new Panel();
            this.oneDiff1SingletonPic = new PictureBox();
            this.twoDiffPic = new PictureBox();
            this.onediff2SingletonsPic = new PictureBox();
            this.singleEnded2PortPic = new PictureBox();
            this.OneDiff2PortRevTMSPic = new PictureBox();
            this.OneDiff2PortPic = new PictureBox();
            this.twoDiffRevTMSPic = new PictureBox();
            this.onediff2SingletonsRevTMSPic = new PictureBox();
            this.oneDiff1SingletonRevTMSPic = new PictureBox();
            this.portLO = new Label();
            this.select2diffLO = new Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.PortGrpBox.SuspendLayout();
            this.defineTypeGrpBox.SuspendLayout();
            this.portGroupBox.SuspendLayout();
            this.dutPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.PortGrpBox);
            this.scrollablePanel.Size = new DrawArea.Size(532, 379);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new DrawArea.Size(532, 379);
            this.toolStripContainer.Size = new DrawArea.Size(532, 379);
            // 
            // PortGrpBox
            // 
            this.PortGrpBox.Controls.Add(this.defineTypeGrpBox);
            this.PortGrpBox.Controls.Add(this.portGroupBox);
            this.PortGrpBox.Location = new DrawArea.Point(11, 7);
            this.PortGrpBox.Margin = new Padding(0);
            this.PortGrpBox.Name = "PortGrpBox";
            this.PortGrpBox.Size = new DrawArea.Size(503, 335);
            this.PortGrpBox.TabIndex = 29;
            this.PortGrpBox.TabStop = false;
            // 
            // defineTypeGrpBox
            // 
            this.defineTypeGrpBox.Controls.Add(this.diffAndOneSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.diffAndSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.twoDiffRadioBtn);
            this.defineTypeGrpBox.Font = new DrawArea.Font("Microsoft Sans Serif", 9.75F);
            this.defineTypeGrpBox.Location = new DrawArea.Point(9, 13);
            this.defineTypeGrpBox.Margin = new Padding(4);
            this.defineTypeGrpBox.Name = "defineTypeGrpBox";
            this.defineTypeGrpBox.Padding = new Padding(4);
            this.defineTypeGrpBox.Size = new DrawArea.Size(476, 88);
            this.defineTypeGrpBox.TabIndex = 2;
            this.defineTypeGrpBox.TabStop = false;
            this.defineTypeGrpBox.Text = "Define Balanced Port Pair/s";
            // 
            // diffAndOneSingletonRadioBtn
            // 
            this.diffAndOneSingletonRadioBtn.AutoSize = true;
            this.diffAndOneSingletonRadioBtn.Location = new DrawArea.Point(27, 41);
            this.diffAndOneSingletonRadioBtn.Margin = new Padding(4);
            this.diffAndOneSingletonRadioBtn.Name = "diffAndOneSingletonRadioBtn";
            this.diffAndOneSingletonRadioBtn.Size = new DrawArea.Size(257, 20);
            this.diffAndOneSingletonRadioBtn.TabIndex = 3;
            this.diffAndOneSingletonRadioBtn.TabStop = true;
            this.diffAndOneSingletonRadioBtn.Text = "One Differential Pair and One Singleton";
            this.diffAndOneSingletonRadioBtn.UseVisualStyleBackColor = true;
            this.diffAndOneSingletonRadioBtn.Click += new EventHandler(this.PortPairType_Click);
            // 
            // diffAndSingletonRadioBtn
            // 
            this.diffAndSingletonRadioBtn.AutoSize = true;
            this.diffAndSingletonRadioBtn.Location = new DrawArea.Point(27, 60);
            this.diffAndSingletonRadioBtn.Margin = new Padding(4);
            this.diffAndSingletonRadioBtn.Name = "diffAndSingletonRadioBtn";
            this.diffAndSingletonRadioBtn.Size = new DrawArea.Size(265, 20);
            this.diffAndSingletonRadioBtn.TabIndex = 2;
            this.diffAndSingletonRadioBtn.TabStop = true;
            this.diffAndSingletonRadioBtn.Text = "One Differential Pair and Two Singletons";
            this.diffAndSingletonRadioBtn.UseVisualStyleBackColor = true;
            this.diffAndSingletonRadioBtn.Click += new EventHandler(this.PortPairType_Click);
            // 
            // twoDiffRadioBtn
            // 
            this.twoDiffRadioBtn.AutoSize = true;
            this.twoDiffRadioBtn.Checked = true;
            this.twoDiffRadioBtn.Location = new DrawArea.Point(27, 23);
            this.twoDiffRadioBtn.Margin = new Padding(4);
            this.twoDiffRadioBtn.Name = "twoDiffRadioBtn";
            this.twoDiffRadioBtn.Size = new DrawArea.Size(152, 20);
            this.twoDiffRadioBtn.TabIndex = 1;
            this.twoDiffRadioBtn.TabStop = true;
            this.twoDiffRadioBtn.Text = "Two Differential Pairs";
            this.twoDiffRadioBtn.UseVisualStyleBackColor = true;
            this.twoDiffRadioBtn.Click += new EventHandler(this.PortPairType_Click);
            // 
            // portGroupBox
            // 
            this.portGroupBox.Controls.Add(this.donePortSelection);
            this.portGroupBox.Controls.Add(this.portJ);
            this.portGroupBox.Controls.Add(this.portI);
            this.portGroupBox.Controls.Add(this.portY);
            this.portGroupBox.Controls.Add(this.portIAlt);
            this.portGroupBox.Controls.Add(this.portXAlt);
            this.portGroupBox.Controls.Add(this.portX);
            this.portGroupBox.Controls.Add(this.dutPicPanel);
            this.portGroupBox.Controls.Add(this.portLO);
            this.portGroupBox.Controls.Add(this.select2diffLO);
            this.portGroupBox.Font = new DrawArea.Font("Microsoft Sans Serif", 9.75F);
            this.portGroupBox.Location = new DrawArea.Point(9, 109);
            this.portGroupBox.Margin = new Padding(4);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Padding = new Padding(4);
            this.portGroupBox.Size = new DrawArea.Size(476, 203);
            this.portGroupBox.TabIndex = 17;
            this.portGroupBox.TabStop = false;
            this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (2 Diff)";
            // 
            // donePortSelection
            // 
            this.donePortSelection.Font = new DrawArea.Font("Microsoft Sans Serif", 9.75F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.donePortSelection.Location = new DrawArea.Point(141, 167);
            this.donePortSelection.Margin = new Padding(0);
            this.donePortSelection.Name = "donePortSelection";
            this.donePortSelection.Size = new DrawArea.Size(177, 32);
            this.donePortSelection.TabIndex = 15;
            this.donePortSelection.Text = "Apply Port Selection";
            this.donePortSelection.UseVisualStyleBackColor = true;
            this.donePortSelection.Click += new EventHandler(this.donePortSelection_Click);
            // 
            // portJ
            // 
            this.portJ.BackColor = DrawArea.Color.FromArgb(128, 255, 128);
            this.portJ.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portJ.Location = new DrawArea.Point(31, 117);
            this.portJ.Margin = new Padding(4);
            this.portJ.Name = "portJ";
            this.portJ.Size = new DrawArea.Size(83, 32);
            this.portJ.TabIndex = 3;
            this.portJ.Text = "Port 2";
            this.portJ.UseVisualStyleBackColor = false;
            this.portJ.Click += new EventHandler(this.portJ_Click);
            // 
            // portI
            // 
            this.portI.BackColor = DrawArea.Color.Yellow;
            this.portI.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portI.Location = new DrawArea.Point(31, 62);
            this.portI.Margin = new Padding(4);
            this.portI.Name = "portI";
            this.portI.Size = new DrawArea.Size(83, 32);
            this.portI.TabIndex = 2;
            this.portI.Text = "Port 1";
            this.portI.UseVisualStyleBackColor = false;
            this.portI.Click += new EventHandler(this.portI_Click);
            // 
            // portY
            // 
            this.portY.BackColor = DrawArea.Color.FromArgb(128, 255, 255);
            this.portY.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portY.Location = new DrawArea.Point(336, 117);
            this.portY.Margin = new Padding(4);
            this.portY.Name = "portY";
            this.portY.Size = new DrawArea.Size(83, 32);
            this.portY.TabIndex = 5;
            this.portY.Text = "Port 4";
            this.portY.UseVisualStyleBackColor = false;
            this.portY.Click += new EventHandler(this.portY_Click);
            // 
            // portIAlt
            // 
            this.portIAlt.BackColor = DrawArea.Color.Yellow;
            this.portIAlt.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portIAlt.Location = new DrawArea.Point(31, 87);
            this.portIAlt.Margin = new Padding(4);
            this.portIAlt.Name = "portIAlt";
            this.portIAlt.Size = new DrawArea.Size(83, 32);
            this.portIAlt.TabIndex = 13;
            this.portIAlt.Text = "Port 1";
            this.portIAlt.UseVisualStyleBackColor = false;
            this.portIAlt.Click += new EventHandler(this.portIAlt_Click);
            // 
            // portXAlt
            // 
            this.portXAlt.BackColor = DrawArea.Color.FromArgb(255, 192, 128);
            this.portXAlt.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portXAlt.Location = new DrawArea.Point(336, 87);
            this.portXAlt.Margin = new Padding(4);
            this.portXAlt.Name = "portXAlt";
            this.portXAlt.Size = new DrawArea.Size(83, 32);
            this.portXAlt.TabIndex = 12;
            this.portXAlt.Text = "Port 3";
            this.portXAlt.UseVisualStyleBackColor = false;
            this.portXAlt.Click += new EventHandler(this.portXAlt_Click);
            // 
            // portX
            // 
            this.portX.BackColor = DrawArea.Color.FromArgb(255, 192, 128);
            this.portX.Font = new DrawArea.Font("Microsoft Sans Serif", 11.25F, DrawArea.FontStyle.Regular, DrawArea.GraphicsUnit.Point, ((byte)(0)));
            this.portX.Location = new DrawArea.Point(336, 62);
            this.portX.Margin = new Padding(4);
            this.portX.Name = "portX";
            this.portX.Size = new DrawArea.Size(83, 32);
            this.portX.TabIndex = 4;
            this.portX.Text = "Port 3";
            this.portX.UseVisualStyleBackColor = false;
            this.portX.Click += new EventHandler(this.portX_Click);
            // 
            // dutPicPanel
            // 
            this.dutPicPanel.Controls.Add(this.oneDiff1SingletonPic);
            this.dutPicPanel.Controls.Add(this.twoDiffPic);
            this.dutPicPanel.Controls.Add(this.onediff2SingletonsPic);
            this.dutPicPanel.Controls.Add(this.singleEnded2PortPic);
            this.dutPicPanel.Controls.Add(this.OneDiff2PortRevTMSPic);
            this.dutPicPanel.Controls.Add(this.OneDiff2PortPic);
            this.dutPicPanel.Controls.Add(this.twoDiffRevTMSPic);
            this.dutPicPanel.Controls.Add(this.onediff2SingletonsRevTMSPic);
            this.dutPicPanel.Controls.Add(this.oneDiff1SingletonRevTMSPic);
            this.dutPicPanel.Location = new DrawArea.Point(102, 38);
            this.dutPicPanel.Name = "dutPicPanel";
            this.dutPicPanel.Size = new DrawArea.Size(245, 115);
            this.dutPicPanel.TabIndex = 9;
            // 
            // oneDiff1SingletonPic
            // 
            this.oneDiff1SingletonPic.Dock = DockStyle.Fill;
            this.oneDiff1SingletonPic.Image = Properties.Resources.oneDiffOneSingleton54_New;
            this.oneDiff1SingletonPic.InitialImage = Properties.Resources.oneDiffOneSingleton54_New;
            this.oneDiff1SingletonPic.Location = new DrawArea.Point(0, 0);
            this.oneDiff1SingletonPic.Margin = new Padding(4);
            this.oneDiff1SingletonPic.Name = "oneDiff1SingletonPic";
            this.oneDiff1SingletonPic.Size = new DrawArea.Size(245, 115);
            this.oneDiff1SingletonPic.TabIndex = 10;
            this.oneDiff1SingletonPic.TabStop = false;
            // 
            // twoDiffPic
            // 
            this.twoDiffPic.Dock = DockStyle.Fill;
            this.twoDiffPic.Image = Properties.Resources.twoDiff54_New;
            this.twoDiffPic.InitialImage = Properties.Resources.twoDiff54_New;
            this.twoDiffPic.Location = new DrawArea.Point(0, 0);
            this.twoDiffPic.Margin = new Padding(4);
            this.twoDiffPic.Name = "twoDiffPic";
            this.twoDiffPic.Size = new DrawArea.Size(245, 115);
            this.twoDiffPic.TabIndex = 0;
            this.twoDiffPic.TabStop = false;
            // 
            // onediff2SingletonsPic
            // 
            this.onediff2SingletonsPic.Dock = DockStyle.Fill;
            this.onediff2SingletonsPic.Image = Properties.Resources.oneDiff2Singletons54_New;
            this.onediff2SingletonsPic.InitialImage = Properties.Resources.oneDiff2Singletons54_New;
            this.onediff2SingletonsPic.Location = new DrawArea.Point(0, 0);
            this.onediff2SingletonsPic.Margin = new Padding(4);
            this.onediff2SingletonsPic.Name = "onediff2SingletonsPic";
            this.onediff2SingletonsPic.Size = new DrawArea.Size(245, 115);
            this.onediff2SingletonsPic.TabIndex = 8;
            this.onediff2SingletonsPic.TabStop = false;
            // 
            // singleEnded2PortPic
            // 
            this.singleEnded2PortPic.Dock = DockStyle.Fill;
            this.singleEnded2PortPic.Image = Properties.Resources.singlaEnded2Port_New;
            this.singleEnded2PortPic.InitialImage = Properties.Resources.singlaEnded2Port_New;
            this.singleEnded2PortPic.Location = new DrawArea.Point(0, 0);
            this.singleEnded2PortPic.Name = "singleEnded2PortPic";
            this.singleEnded2PortPic.Size = new DrawArea.Size(245, 115);
            this.singleEnded2PortPic.TabIndex = 16;
            this.singleEnded2PortPic.TabStop = false;
            // 
            // OneDiff2PortRevTMSPic
            // 
            this.OneDiff2PortRevTMSPic.Dock = DockStyle.Fill;
            this.OneDiff2PortRevTMSPic.Image = Properties.Resources.OneDiff2PortRevTMS;
            this.OneDiff2PortRevTMSPic.InitialImage = Properties.Resources.OneDiff2PortRevTMS;
            this.OneDiff2PortRevTMSPic.Location = new DrawArea.Point(0, 0);
            this.OneDiff2PortRevTMSPic.Name = "OneDiff2PortRevTMSPic";
            this.OneDiff2PortRevTMSPic.Size = new DrawArea.Size(245, 115);
            this.OneDiff2PortRevTMSPic.TabIndex = 15;
            this.OneDiff2PortRevTMSPic.TabStop = false;
            // 
            // OneDiff2PortPic
            // 
            this.OneDiff2PortPic.Dock = DockStyle.Fill;
            this.OneDiff2PortPic.Image = Properties.Resources.OneDiff2Port;
            this.OneDiff2PortPic.InitialImage = Properties.Resources.OneDiff2Port;
            this.OneDiff2PortPic.Location = new DrawArea.Point(0, 0);
            this.OneDiff2PortPic.Name = "OneDiff2PortPic";
            this.OneDiff2PortPic.Size = new DrawArea.Size(245, 115);
            this.OneDiff2PortPic.TabIndex = 14;
            this.OneDiff2PortPic.TabStop = false;
            // 
            // twoDiffRevTMSPic
            // 
            this.twoDiffRevTMSPic.Dock = DockStyle.Fill;
            this.twoDiffRevTMSPic.Image = Properties.Resources.twoDiff54Rev_New;
            this.twoDiffRevTMSPic.InitialImage = Properties.Resources.twoDiff54Rev_New;
            this.twoDiffRevTMSPic.Location = new DrawArea.Point(0, 0);
            this.twoDiffRevTMSPic.Name = "twoDiffRevTMSPic";
            this.twoDiffRevTMSPic.Size = new DrawArea.Size(245, 115);
            this.twoDiffRevTMSPic.TabIndex = 13;
            this.twoDiffRevTMSPic.TabStop = false;
            // 
            // onediff2SingletonsRevTMSPic
            // 
            this.onediff2SingletonsRevTMSPic.Dock = DockStyle.Fill;
            this.onediff2SingletonsRevTMSPic.Image = Properties.Resources.oneDiff2Singletons54Rev_New;
            this.onediff2SingletonsRevTMSPic.InitialImage = Properties.Resources.oneDiff2Singletons54Rev_New;
            this.onediff2SingletonsRevTMSPic.Location = new DrawArea.Point(0, 0);
            this.onediff2SingletonsRevTMSPic.Name = "onediff2SingletonsRevTMSPic";
            this.onediff2SingletonsRevTMSPic.Size = new DrawArea.Size(245, 115);
            this.onediff2SingletonsRevTMSPic.TabIndex = 12;
            this.onediff2SingletonsRevTMSPic.TabStop = false;
            // 
            // oneDiff1SingletonRevTMSPic
            // 
            this.oneDiff1SingletonRevTMSPic.Dock = DockStyle.Fill;
            this.oneDiff1SingletonRevTMSPic.Image = Properties.Resources.oneDiffOneSingleton54Rev_New;
            this.oneDiff1SingletonRevTMSPic.InitialImage = Properties.Resources.oneDiffOneSingleton54Rev_New;
            this.oneDiff1SingletonRevTMSPic.Location = new DrawArea.Point(0, 0);
            this.oneDiff1SingletonRevTMSPic.Name = "oneDiff1SingletonRevTMSPic";
            this.oneDiff1SingletonRevTMSPic.Size = new DrawArea.Size(245, 115);
            this.oneDiff1SingletonRevTMSPic.TabIndex = 11;
            this.oneDiff1SingletonRevTMSPic.TabStop = false;
            // 
            // portLO
            // 
            this.portLO.AutoSize = true;
            this.portLO.ForeColor = DrawArea.Color.Blue;
            this.portLO.Location = new DrawArea.Point(257, 19);
            this.portLO.Name = "portLO";
            this.portLO.Size = new DrawArea.Size(61, 16);
            this.portLO.TabIndex = 6;
            this.portLO.Text = "(1:2):(3:4)";
            // 
            // select2diffLO
            // 
            this.select2diffLO.AutoSize = true;
            this.select2diffLO.Location = new DrawArea.Point(8, 19);
            this.select2diffLO.Margin = new Padding(4, 0, 4, 0);
            this.select2diffLO.Name = "select2diffLO";
            this.select2diffLO.Size = new DrawArea.Size(244, 16);
            this.select2diffLO.TabIndex = 1;
            this.select2diffLO.Text = "Toggle for appropriate port assignment:";
            // 
            // MFGCMixedModePortConfigBaseDlg
            // 
            this.AutoScaleDimensions = new DrawArea.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new DrawArea.Size(532, 379);
            this.Name = "MFGCMixedModePortConfigBaseDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.PortGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.PerformLayout();
            this.portGroupBox.ResumeLayout(false);
            this.portGroupBox.PerformLayout();
            this.dutPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).EndInit();
            this.ResumeLayout(false);
        }

        // Accessor Methods
        internal IPortSetup TwoDiffSetup
        {
            // Exposes the two-pair cache so callers can read or replace it. A replaced object is
            // what AssignPortSetup and SetVisiblePortSelectionsBaseOnType use from then on.
            get
            {
                return this.twoDiffSetup;
            }
            set
            {
                this.twoDiffSetup = value;
            }
        }

        /// <summary>
        /// Cache for the one-pair-plus-two-singletons layout, filled by AssignPortSetup,
        /// PortPairType_Click and HandleDonePortSelectionForTwoSingletons.
        /// </summary>
        internal IPortSetup TwoSingletonSetup
        {
            get
            {
                return this.twoSingletonSetup;
            }
            set
            {
                this.twoSingletonSetup = value;
            }
        }

        /// <summary>
        /// Cache for the one-pair-plus-one-singleton layout. Its fourth port is set to Port7 by
        /// AssignPortSetup and to PortYVal by HandleDonePortSelectionForOneSingleton.
        /// </summary>
        internal IPortSetup OneSingletonSetup
        {
            get
            {
                return this.oneSingletonSetup;
            }
            set
            {
                this.oneSingletonSetup = value;
            }
        }

        protected ITrace WorkingTrace
        {
            // Looked up again on every access, so changing TraceSelectedNum makes MFGC and
            // PortSetting refer to another trace with no further calls.
            get { return CurrentApp.TraceCollection[(int)traceSelectedNum]; }
        }

        protected AC_MiddleTierPublic.PostProcessing.IMFGC MFGC
        {
            get { return WorkingTrace.MFGC; }
        }

        protected IMFGCMixedModePortSetting PortSetting
        {
            // A direct cast, so a MixedModePortSettings object that does not implement
            // IMFGCMixedModePortSetting throws InvalidCastException here rather than yielding
            // null.
            get { return (IMFGCMixedModePortSetting)MFGC.MixedModePortSettings; }
        }

        protected MTEnum.PortNumberEnum PortIVal
        {
            get
            {
                return portIVal;
            }
            set
            {
                // The value is clamped first and the button text and colour are then taken from
                // the stored value, so the button always shows what the field holds, including a
                // wrap to Port1.
                portIVal = ValidatePort(value);
                portI.Text = GetPortStr(portIVal);
                portI.BackColor = GetPortColor(portIVal);
            } // End set
        } // End PortIVal property

        /// <summary>
        /// Maps Port1 to Port4 onto the four button colours. Any other port keeps the Yellow
        /// default, which is the same colour as Port1.
        /// </summary>
        protected DrawArea.Color GetPortColor(MTEnum.PortNumberEnum p)
        {
            DrawArea.Color c = DrawArea.Color.Yellow;

            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    c = this.Port1Color;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    c = this.Port2Color;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    c = this.Port3Color;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    c = this.Port4Color;
                    break;
            }

            return c;
        }

        /// <summary>
        /// The four colours equal the BackColors the designer gives portI, portJ, portX and portY,
        /// so a button keeps its look when its value is reassigned to its own port.
        /// </summary>
        protected DrawArea.Color Port1Color
        {
            get { return DrawArea.Color.Yellow; }
        }

        protected DrawArea.Color Port2Color
        {
            get { return DrawArea.Color.FromArgb(128, 255, 128); }
        }

        protected DrawArea.Color Port3Color
        {
            get { return DrawArea.Color.FromArgb(255, 192, 128); }
        }

        protected DrawArea.Color Port4Color
        {
            get { return DrawArea.Color.FromArgb(128, 255, 255); }
        }

        protected MTEnum.PortNumberEnum PortJVal
        {
            get
            {
                return portJVal;
            }
            set
            {
                // Same clamp-then-display sequence as PortIVal, applied to the second port of the
                // first pair.
                portJVal = ValidatePort(value);
                portJ.Text = GetPortStr(portJVal);
                portJ.BackColor = GetPortColor(portJVal);
            } // End set
        } // End PortJVal property

        protected string GetPortStr(MTEnum.PortNumberEnum p)
        {
            // Produces the button caption, such as the designer's "Port 2", for a port value.
            return Globals.HelperClass.GetPortStrWithAppendedPort(p);
        } // End GetPortStr method

        /// <summary>
        /// Only an upper bound is checked. For example, with MaxPort at Port4, a value one past
        /// Port4 compares greater and becomes Port1, while anything up to Port4 passes through
        /// unchanged.
        /// </summary>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            MTEnum.PortNumberEnum v = p;

            if (p > MaxPort) v = MTEnum.PortNumberEnum.Port1;

            return v;
        }

        protected MTEnum.TraceEnum TraceSelectedNum
        {
            get
            {
                return traceSelectedNum;
            }
            set
            {
                // Only stores the index. WorkingTrace reads it lazily, so nothing is refreshed
                // until a later call reads PortSetting.
                traceSelectedNum = value;
            }
        } // End TraceSelectedNum property

        protected string GetAppropriateTraceString(MTEnum.TraceEnum tr)
        {
            // Thin pass-through to the shared helper, kept protected for derived dialogs.
            return Globals.HelperClass.GetAppropriateTraceString(tr);
        } // End GetAppropriateTraceString method

        private void portI_Click(object sender, EventArgs e)
        {
            // Enables Apply before the value changes. The ++ on a property reads PortIVal, adds
            // one to the underlying enum value and writes it back through the setter, so the wrap
            // to Port1 past MaxPort happens there.
            HandlePortClick();
            PortIVal++;
        } // End portI_Click method

        private void portJ_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            // Same step-and-wrap cycle for the second port of the first pair. The label is not
            // refreshed here; that happens when Apply is pressed or the layout changes.
            PortJVal++;
        } // End portJ_Click method

        private void portX_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            // Cycles portX, which is the first port of the second pair or the first singleton,
            // depending on the layout.
            PortXVal++;
        } // End portX_Click method

        private void portY_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            // Cycles portY, the second port of the second pair or the second singleton. In the
            // one-singleton layout this button is disabled and hidden.
            PortYVal++;
        } // End portY_Click method

        private void portXAlt_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            // Cycles the lone singleton of the one-singleton layout, stored separately from
            // portXVal so the other layouts keep their own third port.
            PortXValAlt++;
        }

        private void portIAlt_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            // Cycles portIAlt's separate value, which no validation or apply path in this class
            // reads.
            PortIValAlt++;
        }

        private string GetPortNumString(MTEnum.PortNumberEnum p)
        {
            // Short numeric form of a port, used only to assemble the layout label.
            return Globals.HelperClass.GetPortNumString(p);
        }

        private void UpdatePortlabelString()
        {
            // Stays empty for any layout the switch does not list, such as P0V0Type, which leaves
            // the label blank.
            string s = string.Empty;

            switch (MixedModeType)
            {
                case MTEnum.MixedModeType.P0V2Type:
                    // Two pairs give "(I:J):(X:Y)". The one-singleton form uses the alternate X
                    // button, and the two-singleton form chains X and Y without parentheses.
                    s = "(" + GetPortNumString(PortIVal) + ":" + GetPortNumString(PortJVal) + "):(" + GetPortNumString(PortXVal) + ":" + GetPortNumString(PortYVal) + ")";
                    break;
                case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                    s = "(" + GetPortNumString(PortIVal) + ":" + GetPortNumString(PortJVal) + "):" + GetPortNumString(PortXValAlt);
                    break;
                case MTEnum.MixedModeType.DiffSingletonType:
                    s = "(" + GetPortNumString(PortIVal) + ":" + GetPortNumString(PortJVal) + "):" + GetPortNumString(PortXVal) + ":" + GetPortNumString(PortYVal);
                    break;
            }

            portLO.Text = s;
        } // End UpdatePortlabelString method

        private void HandlePortClick()
        {
            // Any port click makes Apply available again after HandleDonePortSelectionFor4Port
            // disabled it.
            if (donePortSelection.Enabled == false)
            {
                donePortSelection.Enabled = true;
            } // End if
        } // End HandlePortClick method

        private bool ValidatePortSelectionForOneSingleton()
        {
            bool retval = true;

            // Only I, J and the alternate X are compared, because portY plays no part in this
            // layout. Any equal pair makes the result false.
            retval = !CheckPortIsEqual(PortIVal, PortJVal)
                     && !CheckPortIsEqual(PortIVal, PortXValAlt)
                     && !CheckPortIsEqual(PortJVal, PortXValAlt);

            if (!retval)
            {
                // The message box is shown from inside the validator, so every caller gets the
                // user warning as a side effect of asking.
                MessageBox.Show(
                    "Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.",
                    "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return retval;
        } // End ValidatePortSelectionForOneSingleton method

        private bool ValidatePortSelectionForTwoPairs()
        {
            bool retval = true;

            // The six possible pairs among I, J, X and Y are checked in three stages, and the &&
            // chains stop at the first clash. For example, I=1, J=2, X=2, Y=4 passes the first
            // stage but fails at J versus X.
            retval = !CheckPortIsEqual(PortIVal, PortJVal)
                     && !CheckPortIsEqual(PortIVal, PortYVal)
                     && !CheckPortIsEqual(PortIVal, PortXVal);

            if (retval)
            {
                retval = !CheckPortIsEqual(PortJVal, PortXVal)
                         && !CheckPortIsEqual(PortJVal, PortYVal);

                if (retval)
                {
                    retval = !CheckPortIsEqual(PortXVal, PortYVal);
                }
            }

            // A single warning is shown regardless of which pair clashed.
            if (!retval)
            {
                MessageBox.Show(
                    "Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.",
                    "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return retval;
        } // End ValidatePortSelectionForTwoPairs method

        protected bool CheckPortIsEqual(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2)
        {
            bool retval = false;

            // Plain enum equality, kept as a named helper so the validators read as a list of
            // pairs.
            if (p1 == p2) retval = true;

            return retval;
        }

        protected virtual void PortPairType_Click(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to RadioButtons, as the designer does
            // for the three layout buttons.
            RadioButton selRB = (RadioButton)sender;

            // Does nothing unless the clicked button ends up checked.
            if (selRB.Checked)
            {
                string name = selRB.Name;

                switch (name)
                {
                    case "twoDiffRadioBtn":
                        // The current button values are written into the cache of the newly chosen
                        // layout before the type changes, so the ports shown on screen carry over
                        // to that layout.
                        this.twoDiffSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                        MixedModeType = MTEnum.MixedModeType.P0V2Type;
                        break;
                    case "diffAndSingletonRadioBtn":
                        this.twoSingletonSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                        MixedModeType = MTEnum.MixedModeType.DiffSingletonType;
                        break;
                    case "diffAndOneSingletonRadioBtn":
                        // This branch takes the alternate X value, because in the one-singleton
                        // layout the singleton lives on portXAlt.
                        this.OneSingletonSetup.AssignPorts(portIVal, portJVal, PortXValAlt, portYVal);
                        MixedModeType = MTEnum.MixedModeType.DiffPairPlusOneSingleType;
                        break;
                    default:
                        break;
                }
            }
        }

        protected MTEnum.MixedModeType MixedModeType
        {
            get
            {
                return mixedModeType;
            }
            set
            {
                // Radio buttons and the group title change only on a real change, but the label is
                // rebuilt on every assignment, including an unchanged one.
                if (value != mixedModeType)
                {
                    // The field is stored before the radio buttons are touched, so the pair and
                    // singleton setters, which test mixedModeType, already see the new layout.
                    mixedModeType = value;

                    switch (value)
                    {
                        case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                            // Checking the radio button in code keeps the group in step when the
                            // type comes from PortSetting rather than from a click.
                            if (diffAndOneSingletonRadioBtn.Checked == false)
                            {
                                diffAndOneSingletonRadioBtn.Checked = true;
                            } // End if
                            portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff, 1 Singleton)";
                            break;
                        case MTEnum.MixedModeType.P0V2Type:
                            if (twoDiffRadioBtn.Checked == false)
                            {
                                twoDiffRadioBtn.Checked = true;
                            } // End if
                            portGroupBox.Text = "Assign DUT Ports to VNA Ports (2 Diff)";
                            break;
                        // P0V0Type shares the two-pair radio button but gets its own "(1 Diff)"
                        // title, and UpdatePortlabelString leaves the label empty for it.
                        case MTEnum.MixedModeType.P0V0Type:
                            if (twoDiffRadioBtn.Checked == false)
                            {
                                twoDiffRadioBtn.Checked = true;
                            } // End if
                            portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff)";
                            break;
                        case MTEnum.MixedModeType.DiffSingletonType:
                            if (diffAndSingletonRadioBtn.Checked == false)
                            {
                                diffAndSingletonRadioBtn.Checked = true;
                            } // End if
                            portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff, 2 Singletons)";
                            break;
                    }
                } // End if
                UpdatePortlabelString();
            }
        } // End MixedModeType property

        protected MTEnum.PortNumberEnum PortXVal
        {
            get
            {
                return portXVal;
            } // End get
            set
            {
                // Clamped and shown in the same way as PortIVal.
                portXVal = ValidatePort(value);
                portX.Text = GetPortStr(portXVal);
                portX.BackColor = GetPortColor(portXVal);
            } // End set
        } // End PortXVal property

        protected MTEnum.PortNumberEnum PortXValAlt
        {
            get
            {
                return portXValAlt;
            } // End get
            set
            {
                // The one-singleton layout keeps its singleton here, separate from portXVal, so
                // flipping between layouts does not overwrite either value.
                portXValAlt = ValidatePort(value);
                portXAlt.Text = GetPortStr(portXValAlt);
                portXAlt.BackColor = GetPortColor(portXValAlt);
            } // End set
        } // End PortXValAlt property

        protected MTEnum.PortNumberEnum PortYVal
        {
            get
            {
                return portYVal;
            }
            set
            {
                // Second pair's second port or the second singleton. It goes through the same
                // clamp and display as the others.
                portYVal = ValidatePort(value);
                portY.Text = GetPortStr(portYVal);
                portY.BackColor = GetPortColor(portYVal);
            } // End set
        } // End PortYVal property

        protected MTEnum.PortNumberEnum PortIValAlt
        {
            get { return portIValAlt; } // End get
            set
            {
                // Clamped and displayed like the others, but no validation or apply path in this
                // class reads it.
                portIValAlt = ValidatePort(value);
                portIAlt.Text = GetPortStr(portIValAlt);
                portIAlt.BackColor = GetPortColor(portIValAlt);
            } // End set
        } // End PortIValAlt property

        protected void UpdateActiveChannelPortSelection()
        {
            // With no external test set, only MixedModeType is synchronised.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                // All three layouts are loaded. Each setter moves the button values only when its
                // layout is current, and AssignPortSetup then refreshes that layout's cache
                // whether it is current or not.
                Singleton1For1Singleton =
                    PortSetting.OneDiffOneSingletonSetup.SingleEndedPort1;
                Pair1For1Diff1Singleton =
                    PortSetting.OneDiffOneSingletonSetup.Pair1;
                AssignPortSetup(MTEnum.MixedModeType.DiffPairPlusOneSingleType);

                Singleton1For2Singleton
                    = PortSetting.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                Singleton2For2Singleton =
                    PortSetting.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                Pair1For1Diff2Singleton =
                    PortSetting.OneDiffTwoSingletonsSetup.Pair1;
                AssignPortSetup(MTEnum.MixedModeType.DiffSingletonType);

                Pair1For2diff = PortSetting.TwoDifferentialSetup.Pair1;
                Pair2For2diff = PortSetting.TwoDifferentialSetup.Pair2;
                AssignPortSetup(MTEnum.MixedModeType.P0V2Type);
            }
            // Runs last so the radio buttons, group title and label match the stored type after
            // every cache has been rebuilt.
            MixedModeType = PortSetting.Type;
        }

        /// <summary>
        /// Reloads only the current layout from PortSetting and refreshes the label. Unlike
        /// UpdateActiveChannelPortSelection, it never changes MixedModeType.
        /// </summary>
        protected void UpdatePortSelection()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                        Singleton1For1Singleton =
                            PortSetting.OneDiffOneSingletonSetup.SingleEndedPort1;
                        Pair1For1Diff1Singleton =
                            PortSetting.OneDiffOneSingletonSetup.Pair1;
                        AssignPortSetup(MTEnum.MixedModeType.DiffPairPlusOneSingleType);
                        break;
                    case MTEnum.MixedModeType.DiffSingletonType:
                        Singleton1For2Singleton
                            = PortSetting.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                        Singleton2For2Singleton =
                            PortSetting.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                        Pair1For1Diff2Singleton =
                            PortSetting.OneDiffTwoSingletonsSetup.Pair1;
                        AssignPortSetup(MTEnum.MixedModeType.DiffSingletonType);
                        break;
                    case MTEnum.MixedModeType.P0V2Type:
                        Pair1For2diff = PortSetting.TwoDifferentialSetup.Pair1;
                        Pair2For2diff = PortSetting.TwoDifferentialSetup.Pair2;
                        AssignPortSetup(MTEnum.MixedModeType.P0V2Type);
                        break;
                    default:
                        break;
                } // End switch
                UpdatePortlabelString();
            }
        }

        /// <summary>
        /// Two-pair first pair. Storing it always updates the field, but moves portI and portJ only
        /// in P0V2Type.
        /// </summary>
        private MTEnum.MixedModePortPairEnum Pair1For2diff
        {
            get
            {
                return pair1For2diff;
            } // End get
            set
            {
                pair1For2diff = value;
                // For example, in DiffSingletonType this assignment only records the enum, and the
                // buttons keep showing the two-singleton ports.
                if (mixedModeType == MTEnum.MixedModeType.P0V2Type)
                {
                    // The helper fills i and j by ref from the pair enum, and the results then go
                    // through the clamping PortIVal and PortJVal setters.
                    MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.Port1, j = MTEnum.PortNumberEnum.Port2;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, value);
                    PortIVal = i;
                    PortJVal = j;
                } // End if
            } // End set
        } // End Pair1For2diff property

        private MTEnum.MixedModePortPairEnum Pair2For2diff
        {
            get
            {
                return pair2For2diff;
            } // End get
            set
            {
                // Two-pair second pair, which drives portX and portY only in P0V2Type.
                pair2For2diff = value;
                if (mixedModeType == MTEnum.MixedModeType.P0V2Type)
                {
                    MTEnum.PortNumberEnum x = MTEnum.PortNumberEnum.Port1, y = MTEnum.PortNumberEnum.Port2;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref x, ref y, value);
                    PortXVal = x;
                    PortYVal = y;
                } // End if
            } // End set
        } // End Pair2For2diff property

        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For1Singleton
        {
            get { return singleton1For1Singleton; } // End get
            set
            {
                // The lone singleton. It becomes a port only in the one-singleton layout, and that
                // port lands on the alternate X button.
                singleton1For1Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.DiffPairPlusOneSingleType)
                {
                    MTEnum.PortNumberEnum x = MTEnum.PortNumberEnum.Port3;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref x, value);
                    PortXValAlt = x;
                } // End if
            } // End set
        } // End Singleton1For1Singleton property

        private MTEnum.MixedModePortPairEnum Pair1For1Diff1Singleton
        {
            get { return pair1For1Diff1Singleton; } // End get
            set
            {
                // The differential pair of the one-singleton layout, pushed onto portI and portJ
                // only in that layout.
                pair1For1Diff1Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.DiffPairPlusOneSingleType)
                {
                    MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.Port1, j = MTEnum.PortNumberEnum.Port2;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, value);
                    PortIVal = i;
                    PortJVal = j;
                } // End if
            } // End set
        } // End Pair1For1Diff1Singleton property

        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For2Singleton
        {
            get { return singleton1For2Singleton; } // End get
            set
            {
                // The first singleton of the two-singleton layout, shown on portX only when
                // DiffSingletonType is current.
                singleton1For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.DiffSingletonType)
                {
                    MTEnum.PortNumberEnum x = MTEnum.PortNumberEnum.Port3;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref x, value);
                    PortXVal = x;
                } // End if
            } // End set
        } // End Singleton1For2Singleton property

        private MTEnum.MixedModeSingleEndedPortEnum Singleton2For2Singleton
        {
            get { return singleton2For2Singleton; } // End get
            set
            {
                // The second singleton of the two-singleton layout, shown on portY only when
                // DiffSingletonType is current.
                singleton2For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.DiffSingletonType)
                {
                    MTEnum.PortNumberEnum y = MTEnum.PortNumberEnum.Port3;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref y, value);
                    PortYVal = y;
                } // End if
            } // End set
        } // End Singleton2For2Singleton property

        /// <summary>
        /// Turns the stored enums for one layout into four port numbers and writes them to that
        /// layout's cache. Any type not listed leaves every cache untouched.
        /// </summary>
        private void AssignPortSetup(MTEnum.MixedModeType type)
        {
            // All four locals start at Port1 and are passed by ref, so the helpers overwrite only
            // the ones their layout needs.
            MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.Port1, j = MTEnum.PortNumberEnum.Port1, x = MTEnum.PortNumberEnum.Port1, y = MTEnum.PortNumberEnum.Port1;

            switch (type)
            {
                case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, Pair1For1Diff1Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref x,
                                                               Singleton1For1Singleton);
                    // The fixed Port7 is passed as the fourth port, so after this call the
                    // one-singleton cache holds Port7 there. SetVisiblePortSelectionsBaseOnType
                    // does not read PortY for this layout.
                    this.OneSingletonSetup.AssignPorts(i, j, x,
                                                       MTEnum.PortNumberEnum.Port7);
                    break;
                case MTEnum.MixedModeType.DiffSingletonType:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, Pair1For1Diff2Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref x,
                                                               Singleton1For2Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref y,
                                                               Singleton2For2Singleton);
                    this.TwoSingletonSetup.AssignPorts(i, j, x, y);
                    break;
                case MTEnum.MixedModeType.P0V2Type:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, Pair1For2diff);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref x, ref y, Pair2For2diff);
                    this.TwoDiffSetup.AssignPorts(i, j, x, y);
                    break;
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For1Diff2Singleton
        {
            get { return pair1For1Diff2Singleton; } // End get
            set
            {
                pair1For1Diff2Singleton = value;
                // The pair of the two-singleton layout, moved onto portI and portJ only while
                // DiffSingletonType is current.
                if (mixedModeType == MTEnum.MixedModeType.DiffSingletonType)
                {
                    MTEnum.PortNumberEnum i = MTEnum.PortNumberEnum.Port1, j = MTEnum.PortNumberEnum.Port2;

                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(
                        ref i, ref j, value);
                    PortIVal = i;
                    PortJVal = j;
                } // End if
            } // End set
        } // End Pair1For1Diff2Singleton property

        /// <summary>
        /// For the current layout, this shows the matching buttons, loads their values from that
        /// layout's cache and shows the non-RevTMS diagram. It does nothing without the external
        /// test set.
        /// </summary>
        protected virtual void SetVisiblePortSelectionsBaseOnType()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                        this.portI.Visible = true;
                        this.portJ.Visible = true;
                        // portY is both disabled and hidden in the one-singleton layout. The other
                        // two branches re-enable it, because Enabled is not reset elsewhere.
                        this.portY.Enabled = false;
                        this.portXAlt.Visible = true;
                        this.portIAlt.Visible = false;
                        this.portX.Visible = false;
                        this.portY.Visible = false;

                        // These values pass through the clamping setters, so a cached port above
                        // MaxPort appears on its button as Port1.
                        this.PortIVal = OneSingletonSetup.PortI;
                        this.PortJVal = OneSingletonSetup.PortJ;
                        this.PortXValAlt = OneSingletonSetup.PortX;

                        this.oneDiff1SingletonRevTMSPic.Visible = false;
                        this.oneDiff1SingletonPic.Visible = true;

                        this.onediff2SingletonsRevTMSPic.Visible = false;
                        this.onediff2SingletonsPic.Visible = false;

                        this.twoDiffRevTMSPic.Visible = false;
                        this.twoDiffPic.Visible = false;
                        break;
                    case MTEnum.MixedModeType.DiffSingletonType:
                        this.portY.Enabled = true;
                        this.portI.Visible = true;
                        this.portJ.Visible = true;

                        this.portXAlt.Visible = false;
                        this.portIAlt.Visible = false;

                        this.portX.Visible = true;
                        this.portY.Visible = true; 

                        this.PortIVal = twoSingletonSetup.PortI;
                        this.PortJVal = twoSingletonSetup.PortJ;
                        this.PortXVal = twoSingletonSetup.PortX;
                        this.PortYVal = twoSingletonSetup.PortY;

                        this.onediff2SingletonsRevTMSPic.Visible = false;
                        this.onediff2SingletonsPic.Visible = true;

                        this.twoDiffPic.Visible = false;
                        this.twoDiffRevTMSPic.Visible = false;

                        this.oneDiff1SingletonPic.Visible = false;
                        this.oneDiff1SingletonRevTMSPic.Visible = false;
                        break;
                    case MTEnum.MixedModeType.P0V2Type:
                        this.portY.Enabled = true;
                        this.portXAlt.Visible = false;
                        this.portIAlt.Visible = false;
                        this.portX.Visible = true;
                        this.portY.Visible = true;
                        this.portI.Visible = true;
                        this.portJ.Visible = true;

                        this.PortIVal = TwoDiffSetup.PortI;
                        this.PortJVal = TwoDiffSetup.PortJ;
                        this.PortXVal = TwoDiffSetup.PortX;
                        this.PortYVal = TwoDiffSetup.PortY;

                        this.twoDiffRevTMSPic.Visible = false;
                        this.twoDiffPic.Visible = true;

                        this.oneDiff1SingletonRevTMSPic.Visible = false;
                        this.oneDiff1SingletonPic.Visible = false;

                        this.onediff2SingletonsRevTMSPic.Visible = false;
                        this.onediff2SingletonsPic.Visible = false;
                        break;
                    default:
                        break;
                } // End switch
                // Runs after every branch, including the default one, so the two-port diagrams
                // stay hidden whenever the external test set is on.
                OneDiff2PortPic.Visible = false;
                OneDiff2PortRevTMSPic.Visible = false;
                singleEnded2PortPic.Visible = false;
            }
        } // End SetVisiblePortSelectionsBaseOnType method

        /// <summary>
        /// Returns true only when the test set is on, the layout is one of the three handled types,
        /// and its handler validated and stored the ports. Otherwise it returns false.
        /// </summary>
        protected bool Apply4PortSelection()
        {
            bool retval = false;

            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.P0V2Type:
                        retval = HandleDonePortSelectionForTwoPairs();
                        break;
                    case MTEnum.MixedModeType.DiffSingletonType:
                        retval = HandleDonePortSelectionForTwoSingletons();
                        break;
                    case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                        retval = HandleDonePortSelectionForOneSingleton();
                        break;
                } // End switch
                // The label is refreshed even when validation failed, so it shows the ports
                // currently on the buttons.
                UpdatePortlabelString();
            }

            return retval;
        } // End Apply4PortSelection method

        /// <summary>
        /// Validates, converts I/J to a pair enum and the alternate X to a single-ended enum, and
        /// then updates the local cache before PortSetting.
        /// </summary>
        private bool HandleDonePortSelectionForOneSingleton()
        {
            bool retval = false;

            try
            {
                if (ValidatePortSelectionForOneSingleton())
                {
                    MTEnum.MixedModePortPairEnum pair = MTEnum.MixedModePortPairEnum.FirstBlank;
                    MTEnum.MixedModeSingleEndedPortEnum singleEnd =
                        MTEnum.MixedModeSingleEndedPortEnum.Blank;

                    pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(
                        PortIVal, PortJVal);
                    singleEnd =
                        AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXValAlt);

                    OneSingletonSetup.AssignPorts(PortIVal, PortJVal, PortXValAlt, PortYVal);

                    PortSetting.OneDiffOneSingletonSetup.AssignPortSelection(
                        pair, singleEnd);
                    // This is set only after PortSetting accepted the selection, so the catch path
                    // always returns false.
                    retval = true;
                } // End if
                return retval;
            } // End try
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, which leaves the dialog open with
                // the cache possibly updated but PortSetting not.
                WriteErrorToEventLog("Exception occured in HandleDonePortSelectionForOneSingleton of MixedModePortConfigBaseDlg.",
                                     ex);
                return retval;
            } // End catch
        } // End HandleDonePortSelectionForOneSingleton method

        protected bool HandleDonePortSelectionForTwoSingletons()
        {
            bool retval = false;

            try
            {
                // Reuses the two-pair check because this layout also uses four ports that must all
                // be distinct.
                if (ValidatePortSelectionForTwoPairs())
                {
                    MTEnum.MixedModePortPairEnum pair = MTEnum.MixedModePortPairEnum.FirstBlank;
                    MTEnum.MixedModeSingleEndedPortEnum singleEnd1
                        = MTEnum.MixedModeSingleEndedPortEnum.Blank;
                    MTEnum.MixedModeSingleEndedPortEnum singleEnd2
                        = MTEnum.MixedModeSingleEndedPortEnum.Blank;

                    pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(
                        PortIVal, PortJVal);
                    singleEnd1 =
                        AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXVal);
                    singleEnd2 =
                        AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortYVal);

                    // The cache is written before PortSetting, so a failure in AssignPortSelection
                    // still leaves the buttons' values in TwoSingletonSetup.
                    TwoSingletonSetup.AssignPorts(PortIVal, PortJVal, PortXVal, PortYVal);

                    PortSetting.OneDiffTwoSingletonsSetup.AssignPortSelection(
                        pair, singleEnd1, singleEnd2);
                    retval = true;
                } // End if
                return retval;
            } // End try
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in HandleDonePortSelectionForTwoSingletons of MixedModePortConfigBaseDlg.",
                                     ex);
                return retval;
            } // End catch
        } // End HandleDonePortSelectionForTwoSingletons method

        private bool HandleDonePortSelectionForTwoPairs()
        {
            bool retval = false;

            try
            {
                // The conversion order is I/J to the first pair and X/Y to the second, matching
                // how Pair1For2diff and Pair2For2diff map back onto the buttons.
                if (ValidatePortSelectionForTwoPairs())
                {
                    MTEnum.MixedModePortPairEnum pair1 = MTEnum.MixedModePortPairEnum.FirstBlank,
                          pair2 = MTEnum.MixedModePortPairEnum.FirstBlank;

                    pair1 = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(
                        PortIVal, PortJVal);
                    pair2 =
                        AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(
                            PortXVal, PortYVal);

                    TwoDiffSetup.AssignPorts(PortIVal, PortJVal, PortXVal, PortYVal);

                    PortSetting.TwoDifferentialSetup.AssignPortSelection(pair1,
                                                                         pair2);

                    retval = true;
                } // End if
                return retval;
            } // End try
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in HandleDonePortSelectionForTwoPairs of MixedModePortConfigBaseDlg.",
                                     ex);
                return retval;
            } // End catch
        } // End HandleDonePortSelectionForTwoPairs

        /// <summary>
        /// For the two four-port layouts this only validates and warns. For the one-singleton
        /// layout it applies through HandleDonePortSelectionForOneSingleton. Afterwards Apply is
        /// disabled until the next port click.
        /// </summary>
        protected void HandleDonePortSelectionFor4Port()
        {
            try
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    switch (MixedModeType)
                    {
                        case MTEnum.MixedModeType.P0V2Type:
                        case MTEnum.MixedModeType.DiffSingletonType:
                            ValidatePortSelectionForTwoPairs();
                            break;
                        case MTEnum.MixedModeType.DiffPairPlusOneSingleType:
                            HandleDonePortSelectionForOneSingleton();
                            ValidatePortSelectionForOneSingleton();
                            break;
                    } // End switch
                    UpdatePortlabelString();
                    // This sits inside the test-set check, so without the external test set the
                    // Apply button stays enabled.
                    donePortSelection.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(
                    "Exception occured in HandleDonePortSelectionFor4Port of MixedModePortConfigBaseDlg.",
                    ex);
            }
        } // End HandleDonePortSelectionFor4Port

        /// <summary>
        /// The Apply button handler. It is virtual so a derived dialog can substitute its own apply
        /// path, and any exception that escapes is logged instead of reaching the WinForms message
        /// loop.
        /// </summary>
        protected virtual void donePortSelection_Click(object sender, EventArgs e)
        {
            try
            {
                HandleDonePortSelectionFor4Port();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in donePortSelectionClick of MixedModePortConfigBaseDlg.", ex);
            } // End catch
        } // End donePortSelection_Click method
    } // End MixedModePortConfigBaseDlg class
} // End namespace
