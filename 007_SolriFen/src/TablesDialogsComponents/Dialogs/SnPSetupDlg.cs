/*
 * A setup dialog that edits two system-wide display settings (frequency units and S-parameter
 * output format) and three per-channel port selections for S1P, S2P and S3P. Each time the dialog
 * becomes visible, the current values are read from SystemControl and from the active channel's
 * application, and the matching radio buttons are checked. Clicking a radio button only updates a
 * private field. The OK button writes all five fields back, sets SendCommit and closes the dialog.
 * Close discards the pending choices.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// A SnP setup dialog
    /// </summary>
    public class SnPSetupDlg : BaseDialogControl
    {
        #region *** Private data ***
        private GroupBox freqUnitsGrpBox;
        private RadioButton ghzBtn;
        private RadioButton hzBtn;
        private RadioButton khzBtn;
        private RadioButton mhzBtn;
        private GroupBox s2pPortGrpBox;
        private RadioButton port23Btn;
        private RadioButton port14Btn;
        private RadioButton port13Btn;
        private RadioButton port12Btn;
        private GroupBox outputFormatGrpBox;
        private RadioButton realImagBtn;
        private RadioButton logMagPhaseBtn;
        private RadioButton linMagPhaseBtn;
        private GroupBox s3pGrpBox;
        private RadioButton port234Btn;
        private RadioButton port134Btn;
        private RadioButton port124Btn;
        private RadioButton port123Btn;
        private RadioButton port34Btn;
        private RadioButton port24Btn;
        private Button applyBtn;
        private Button cancelBtn;
        private GroupBox s1pGrpBox;
        private RadioButton port4Btn;
        private RadioButton port3Btn;
        private RadioButton port2Btn;
        private RadioButton port1Btn;
        private GroupBox perSystemGrpBox;
        private GroupBox perChannelGrpBox;
        /// <summary>
        /// These five fields hold the pending choices. The radio handlers write to them, the update
        /// methods reload them from the live settings, and only applyBtn_Click pushes them back.
        /// The initializers here are what would be written if nothing had reloaded them.
        /// </summary>
        private MTEnum.S1PPortEnum s1p = MTEnum.S1PPortEnum.PortFirst;
        private MTEnum.S2PPortEnum s2p = MTEnum.S2PPortEnum.PortOneTwo;
        private MTEnum.S3PPortEnum s3p = MTEnum.S3PPortEnum.PortOneTwoThree;
        private MTEnum.FreqMode freqMode = MTEnum.FreqMode.GHz;
        private MTEnum.ConvMode convMode = MTEnum.ConvMode.RealImag;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public SnPSetupDlg()
        {
            InitializeComponent();
        }

        #region Private methods
        /// <summary>
        /// The dialog reloads from the live settings each time it is shown. Channels is checked
        /// first because SubscribeEvents dereferences Channels.ActiveChannel.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private MTEnum.S1PPortEnum S1p
        {
            get { return s1p; }
            set { s1p = value; }
        }

        /// <summary>
        /// Copies the active application's S1P port into s1p and checks the matching button.
        /// PortFourth, and any value not listed, falls through to port4Btn. Checking a button
        /// raises s1pBtn_CheckedChanged, which rereads the whole group, so s1p ends up agreeing
        /// with the buttons.
        /// </summary>
        private void updateS1PSel()
        {
            s1p = CurrentApp.SnPSetups.S1PPort;

            switch (s1p)
            {
                case MTEnum.S1PPortEnum.PortFirst:
                    port1Btn.Checked = true;
                    break;

                case MTEnum.S1PPortEnum.PortSecond:
                    port2Btn.Checked = true;
                    break;

                case MTEnum.S1PPortEnum.PortThird:
                    port3Btn.Checked = true;
                    break;

                default:
                    port4Btn.Checked = true;
                    break;
            }
        }

        private MTEnum.S2PPortEnum S2p
        {
            get { return s2p; }
            set { s2p = value; }
        }

        /// <summary>
        /// Follows the same pattern for the six S2P port pairs. PortThreeFour and any unlisted
        /// value select port34Btn.
        /// </summary>
        private void updateS2PSelection()
        {
            s2p = CurrentApp.SnPSetups.S2PPort;

            switch (s2p)
            {
                case MTEnum.S2PPortEnum.PortOneTwo:
                    port12Btn.Checked = true;
                    break;

                case MTEnum.S2PPortEnum.PortOneThree:
                    port13Btn.Checked = true;
                    break;

                case MTEnum.S2PPortEnum.PortOneFour:
                    port14Btn.Checked = true;
                    break;

                case MTEnum.S2PPortEnum.PortTwoThree:
                    port23Btn.Checked = true;
                    break;

                case MTEnum.S2PPortEnum.PortTwoFour:
                    port24Btn.Checked = true;
                    break;

                default:
                    port34Btn.Checked = true;
                    break;
            }
        }

        private MTEnum.S3PPortEnum S3p
        {
            get { return s3p; }
            set { s3p = value; }
        }

        private void updateS3PSelection()
        {
            // Goes through the S3p property, whose setter only assigns s3p, so the effect matches
            // the direct writes in the S1P and S2P methods.
            S3p = CurrentApp.SnPSetups.S3PPort;

            switch (s3p)
            {
                case MTEnum.S3PPortEnum.PortOneTwoThree:
                    port123Btn.Checked = true;
                    break;

                case MTEnum.S3PPortEnum.PortOneTwoFour:
                    port124Btn.Checked = true;
                    break;

                case MTEnum.S3PPortEnum.PortOneThreeFour:
                    port134Btn.Checked = true;
                    break;

                // PortTwoThreeFour and any unlisted value end up here.
                default:
                    port234Btn.Checked = true;
                    break;
            }
        }

        private void updateFreqMode()
        {
            // Frequency units come from SystemControl rather than the channel, so they are shared
            // by all channels. MHz and any unlisted value select mhzBtn.
            freqMode = SystemControl.FreqDispMode;

            switch (freqMode)
            {
                case MTEnum.FreqMode.GHz:
                    ghzBtn.Checked = true;
                    break;

                case MTEnum.FreqMode.Hz:
                    hzBtn.Checked = true;
                    break;

                case MTEnum.FreqMode.kHz:
                    khzBtn.Checked = true;
                    break;

                default:
                    mhzBtn.Checked = true;
                    break;
            }
        }

        private void updateFormatSelection()
        {
            convMode = SystemControl.SparamConvMode;

            // This switch has no default case. A value outside the three cases leaves the format
            // buttons as they were, while convMode keeps the value that was read until a format
            // button changes.
            switch (convMode)
            {
                case MTEnum.ConvMode.LogLin:
                    logMagPhaseBtn.Checked = true;
                    break;

                case MTEnum.ConvMode.LinLin:
                    linMagPhaseBtn.Checked = true;
                    break;

                case MTEnum.ConvMode.RealImag:
                    realImagBtn.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Three of these five steps read CurrentApp.SnPSetups, so CurrentApp must be assigned
        /// before this method is called.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            updateS1PSel();
            updateS2PSelection();
            updateS3PSelection();
            updateFreqMode();
            updateFormatSelection();
        }

        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe == true)
            {
                // The dialog rebinds to whichever channel is active at the moment it is shown, so
                // applying later writes to that channel's SnPSetups.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // Hiding the dialog (subscribe false) changes nothing; the fields keep their last
                // values until the next show.
                updateBaseLocalVariables();
            }
            else
            {
            }
        }
        #endregion

        #region ************  Event Handlers  *************
        /// <summary>
        /// All four unit buttons share this handler. It fires for both the button losing its check
        /// and the button gaining it. The if-chain takes the first checked button and treats "none
        /// of GHz, MHz, kHz" as Hz. For example, clicking kHz while GHz is checked leaves freqMode
        /// = kHz once both events have fired.
        /// </summary>
        private void freqUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (ghzBtn.Checked)
                freqMode = MTEnum.FreqMode.GHz;
            else if (mhzBtn.Checked)
                freqMode = MTEnum.FreqMode.MHz;
            else if (khzBtn.Checked)
                freqMode = MTEnum.FreqMode.kHz;
            else
                freqMode = MTEnum.FreqMode.Hz;
        }

        private void s3pBtn_CheckedChanged(object sender, EventArgs e)
        {
            // The first checked button in this order wins. PortTwoThreeFour is assumed when none
            // of the first three is checked.
            if (port123Btn.Checked)
                s3p = MTEnum.S3PPortEnum.PortOneTwoThree;
            else if (port124Btn.Checked)
                s3p = MTEnum.S3PPortEnum.PortOneTwoFour;
            else if (port134Btn.Checked)
                s3p = MTEnum.S3PPortEnum.PortOneThreeFour;
            else
                s3p = MTEnum.S3PPortEnum.PortTwoThreeFour;
        }

        private void s2pBtn_CheckedChanged(object sender, EventArgs e)
        {
            // There are six port pairs; any state in which the first five are all unchecked maps
            // to PortThreeFour.
            if (port12Btn.Checked)
                s2p = MTEnum.S2PPortEnum.PortOneTwo;
            else if (port13Btn.Checked)
                s2p = MTEnum.S2PPortEnum.PortOneThree;
            else if (port14Btn.Checked)
                s2p = MTEnum.S2PPortEnum.PortOneFour;
            else if (port23Btn.Checked)
                s2p = MTEnum.S2PPortEnum.PortTwoThree;
            else if (port24Btn.Checked)
                s2p = MTEnum.S2PPortEnum.PortTwoFour;
            else
                s2p = MTEnum.S2PPortEnum.PortThreeFour;
        }

        private void s1pBtn_CheckedChanged(object sender, EventArgs e)
        {
            // When ports 1 to 3 are all unchecked, the fallback is PortFourth.
            if (port1Btn.Checked)
                s1p = MTEnum.S1PPortEnum.PortFirst;
            else if (port2Btn.Checked)
                s1p = MTEnum.S1PPortEnum.PortSecond;
            else if (port3Btn.Checked)
                s1p = MTEnum.S1PPortEnum.PortThird;
            else
                s1p = MTEnum.S1PPortEnum.PortFourth;
        }

        private void format_CheckedChanged(object sender, EventArgs e)
        {
            // RealImag is the fallback whenever neither magnitude-and-phase button is checked.
            if (linMagPhaseBtn.Checked)
                convMode = MTEnum.ConvMode.LinLin;
            else if (logMagPhaseBtn.Checked)
                convMode = MTEnum.ConvMode.LogLin;
            else //realImagBtn
                convMode = MTEnum.ConvMode.RealImag;

        }
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closing here writes nothing. Pending choices are lost, and they are rebuilt from the
            // live settings on the next show.
            this.Close();
        }

        private void applyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // System-wide settings are written first, followed by the three per-channel ports
                // of the current application.
                SystemControl.FreqDispMode = freqMode;
                SystemControl.SparamConvMode = convMode;

                CurrentApp.SnPSetups.S1PPort = s1p;
                CurrentApp.SnPSetups.S2PPort = s2p;
                CurrentApp.SnPSetups.S3PPort = s3p;
            }
            catch (Exception)
            {
                // An exception from any setter stops the remaining writes. Values already assigned
                // stay assigned.
                return;
            }
            finally
            {
                // This block runs on both success and failure, so SendCommit is set and the dialog
                // closes even after a write has thrown.
                SendCommit = true;
                this.Close();
            }
        }
        #endregion

        #region ******** Windows Form Designer-generated code ********

        /// <summary>
        /// Release the allocated resources.
        /// </summary>
        /// <param name="disposing">if true, dispose of the controls</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose; child controls are
            // left to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Per System box holds Freq. Units and Output Format, and the Per
        /// Channel box holds the S1P, S2P and S3P groups. Radio buttons inside one group box are
        /// mutually exclusive, and every button in a group is wired to that group's shared
        /// CheckedChanged handler. scrollablePanel and toolStripContainer are inherited from the
        /// base dialog and only resized here.
        /// </summary>
        private void InitializeComponent()
        {
            this.freqUnitsGrpBox = new System.Windows.Forms.GroupBox();
            this.hzBtn = new System.Windows.Forms.RadioButton();
            this.khzBtn = new System.Windows.Forms.RadioButton();
            this.mhzBtn = new System.Windows.Forms.RadioButton();
            this.ghzBtn = new System.Windows.Forms.RadioButton();
            this.outputFormatGrpBox = new System.Windows.Forms.GroupBox();
            this.realImagBtn = new System.Windows.Forms.RadioButton();
            this.logMagPhaseBtn = new System.Windows.Forms.RadioButton();
            this.linMagPhaseBtn = new System.Windows.Forms.RadioButton();
            this.s2pPortGrpBox = new System.Windows.Forms.GroupBox();
            this.port24Btn = new System.Windows.Forms.RadioButton();
            this.port34Btn = new System.Windows.Forms.RadioButton();
            this.port23Btn = new System.Windows.Forms.RadioButton();
            this.port14Btn = new System.Windows.Forms.RadioButton();
            this.port13Btn = new System.Windows.Forms.RadioButton();
            this.port12Btn = new System.Windows.Forms.RadioButton();
            this.s3pGrpBox = new System.Windows.Forms.GroupBox();
            this.port234Btn = new System.Windows.Forms.RadioButton();
            this.port134Btn = new System.Windows.Forms.RadioButton();
            this.port124Btn = new System.Windows.Forms.RadioButton();
            this.port123Btn = new System.Windows.Forms.RadioButton();
            this.applyBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.s1pGrpBox = new System.Windows.Forms.GroupBox();
            this.port4Btn = new System.Windows.Forms.RadioButton();
            this.port3Btn = new System.Windows.Forms.RadioButton();
            this.port2Btn = new System.Windows.Forms.RadioButton();
            this.port1Btn = new System.Windows.Forms.RadioButton();
            this.perSystemGrpBox = new System.Windows.Forms.GroupBox();
            this.perChannelGrpBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.freqUnitsGrpBox.SuspendLayout();
            this.outputFormatGrpBox.SuspendLayout();
            this.s2pPortGrpBox.SuspendLayout();
            this.s3pGrpBox.SuspendLayout();
            this.s1pGrpBox.SuspendLayout();
            this.perSystemGrpBox.SuspendLayout();
            this.perChannelGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.perChannelGrpBox);
            this.scrollablePanel.Controls.Add(this.perSystemGrpBox);
            this.scrollablePanel.Controls.Add(this.applyBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(601, 598);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(601, 598);
            this.toolStripContainer.Size = new System.Drawing.Size(601, 598);
            // 
            // freqUnitsGrpBox
            // 
            this.freqUnitsGrpBox.Controls.Add(this.hzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.khzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.mhzBtn);
            this.freqUnitsGrpBox.Controls.Add(this.ghzBtn);
            this.freqUnitsGrpBox.Location = new System.Drawing.Point(15, 19);
            this.freqUnitsGrpBox.Name = "freqUnitsGrpBox";
            this.freqUnitsGrpBox.Size = new System.Drawing.Size(511, 65);
            this.freqUnitsGrpBox.TabIndex = 0;
            this.freqUnitsGrpBox.TabStop = false;
            this.freqUnitsGrpBox.Text = "Freq. Units";
            // 
            // hzBtn
            // 
            this.hzBtn.AutoSize = true;
            this.hzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.hzBtn.FlatAppearance.BorderSize = 3;
            this.hzBtn.Location = new System.Drawing.Point(432, 19);
            this.hzBtn.Name = "hzBtn";
            this.hzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.hzBtn.Size = new System.Drawing.Size(58, 37);
            this.hzBtn.TabIndex = 7;
            this.hzBtn.Text = "Hz";
            this.hzBtn.UseVisualStyleBackColor = true;
            this.hzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            // 
            // khzBtn
            // 
            this.khzBtn.AutoSize = true;
            this.khzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.khzBtn.FlatAppearance.BorderSize = 3;
            this.khzBtn.Location = new System.Drawing.Point(304, 19);
            this.khzBtn.Name = "khzBtn";
            this.khzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.khzBtn.Size = new System.Drawing.Size(64, 37);
            this.khzBtn.TabIndex = 6;
            this.khzBtn.Text = "kHz";
            this.khzBtn.UseVisualStyleBackColor = true;
            this.khzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            // 
            // mhzBtn
            // 
            this.mhzBtn.AutoSize = true;
            this.mhzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.mhzBtn.FlatAppearance.BorderSize = 3;
            this.mhzBtn.Location = new System.Drawing.Point(161, 19);
            this.mhzBtn.Name = "mhzBtn";
            this.mhzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.mhzBtn.Size = new System.Drawing.Size(67, 37);
            this.mhzBtn.TabIndex = 5;
            this.mhzBtn.Text = "MHz";
            this.mhzBtn.UseVisualStyleBackColor = true;
            this.mhzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            // 
            // ghzBtn
            // 
            this.ghzBtn.AutoSize = true;
            this.ghzBtn.Checked = true;
            this.ghzBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.ghzBtn.FlatAppearance.BorderSize = 3;
            this.ghzBtn.Location = new System.Drawing.Point(24, 19);
            this.ghzBtn.Name = "ghzBtn";
            this.ghzBtn.Padding = new System.Windows.Forms.Padding(10);
            this.ghzBtn.Size = new System.Drawing.Size(66, 37);
            this.ghzBtn.TabIndex = 4;
            this.ghzBtn.TabStop = true;
            this.ghzBtn.Text = "GHz";
            this.ghzBtn.UseVisualStyleBackColor = true;
            this.ghzBtn.CheckedChanged += new System.EventHandler(this.freqUnit_CheckedChanged);
            // 
            // outputFormatGrpBox
            // 
            this.outputFormatGrpBox.Controls.Add(this.realImagBtn);
            this.outputFormatGrpBox.Controls.Add(this.logMagPhaseBtn);
            this.outputFormatGrpBox.Controls.Add(this.linMagPhaseBtn);
            this.outputFormatGrpBox.Location = new System.Drawing.Point(15, 94);
            this.outputFormatGrpBox.Name = "outputFormatGrpBox";
            this.outputFormatGrpBox.Size = new System.Drawing.Size(511, 71);
            this.outputFormatGrpBox.TabIndex = 1;
            this.outputFormatGrpBox.TabStop = false;
            this.outputFormatGrpBox.Text = "Output Format";
            // 
            // realImagBtn
            // 
            this.realImagBtn.AutoSize = true;
            this.realImagBtn.Checked = true;
            this.realImagBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.realImagBtn.FlatAppearance.BorderSize = 3;
            this.realImagBtn.Location = new System.Drawing.Point(304, 19);
            this.realImagBtn.Name = "realImagBtn";
            this.realImagBtn.Padding = new System.Windows.Forms.Padding(10);
            this.realImagBtn.Size = new System.Drawing.Size(124, 37);
            this.realImagBtn.TabIndex = 6;
            this.realImagBtn.TabStop = true;
            this.realImagBtn.Text = "Real && Imaginary";
            this.realImagBtn.UseVisualStyleBackColor = true;
            this.realImagBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            // 
            // logMagPhaseBtn
            // 
            this.logMagPhaseBtn.AutoSize = true;
            this.logMagPhaseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.logMagPhaseBtn.FlatAppearance.BorderSize = 3;
            this.logMagPhaseBtn.Location = new System.Drawing.Point(161, 19);
            this.logMagPhaseBtn.Name = "logMagPhaseBtn";
            this.logMagPhaseBtn.Padding = new System.Windows.Forms.Padding(10);
            this.logMagPhaseBtn.Size = new System.Drawing.Size(129, 37);
            this.logMagPhaseBtn.TabIndex = 5;
            this.logMagPhaseBtn.Text = "Log Mag && Phase";
            this.logMagPhaseBtn.UseVisualStyleBackColor = true;
            this.logMagPhaseBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            // 
            // linMagPhaseBtn
            // 
            this.linMagPhaseBtn.AutoSize = true;
            this.linMagPhaseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.linMagPhaseBtn.FlatAppearance.BorderSize = 3;
            this.linMagPhaseBtn.Location = new System.Drawing.Point(24, 19);
            this.linMagPhaseBtn.Name = "linMagPhaseBtn";
            this.linMagPhaseBtn.Padding = new System.Windows.Forms.Padding(10);
            this.linMagPhaseBtn.Size = new System.Drawing.Size(140, 37);
            this.linMagPhaseBtn.TabIndex = 4;
            this.linMagPhaseBtn.Text = "Linear Mag && Phase";
            this.linMagPhaseBtn.UseVisualStyleBackColor = true;
            this.linMagPhaseBtn.CheckedChanged += new System.EventHandler(this.format_CheckedChanged);
            // 
            // s2pPortGrpBox
            // 
            this.s2pPortGrpBox.Controls.Add(this.port24Btn);
            this.s2pPortGrpBox.Controls.Add(this.port34Btn);
            this.s2pPortGrpBox.Controls.Add(this.port23Btn);
            this.s2pPortGrpBox.Controls.Add(this.port14Btn);
            this.s2pPortGrpBox.Controls.Add(this.port13Btn);
            this.s2pPortGrpBox.Controls.Add(this.port12Btn);
            this.s2pPortGrpBox.Location = new System.Drawing.Point(14, 96);
            this.s2pPortGrpBox.Name = "s2pPortGrpBox";
            this.s2pPortGrpBox.Size = new System.Drawing.Size(511, 111);
            this.s2pPortGrpBox.TabIndex = 2;
            this.s2pPortGrpBox.TabStop = false;
            this.s2pPortGrpBox.Text = "S2P Port Selection";
            // 
            // port24Btn
            // 
            this.port24Btn.AutoSize = true;
            this.port24Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port24Btn.FlatAppearance.BorderSize = 3;
            this.port24Btn.Location = new System.Drawing.Point(161, 62);
            this.port24Btn.Name = "port24Btn";
            this.port24Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port24Btn.Size = new System.Drawing.Size(82, 37);
            this.port24Btn.TabIndex = 8;
            this.port24Btn.Text = "Port 2-4";
            this.port24Btn.UseVisualStyleBackColor = true;
            this.port24Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // port34Btn
            // 
            this.port34Btn.AutoSize = true;
            this.port34Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port34Btn.FlatAppearance.BorderSize = 3;
            this.port34Btn.Location = new System.Drawing.Point(304, 62);
            this.port34Btn.Name = "port34Btn";
            this.port34Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port34Btn.Size = new System.Drawing.Size(82, 37);
            this.port34Btn.TabIndex = 9;
            this.port34Btn.Text = "Port 3-4";
            this.port34Btn.UseVisualStyleBackColor = true;
            this.port34Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // port23Btn
            // 
            this.port23Btn.AutoSize = true;
            this.port23Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port23Btn.FlatAppearance.BorderSize = 3;
            this.port23Btn.Location = new System.Drawing.Point(24, 62);
            this.port23Btn.Name = "port23Btn";
            this.port23Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port23Btn.Size = new System.Drawing.Size(82, 37);
            this.port23Btn.TabIndex = 7;
            this.port23Btn.Text = "Port 2-3";
            this.port23Btn.UseVisualStyleBackColor = true;
            this.port23Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // port14Btn
            // 
            this.port14Btn.AutoSize = true;
            this.port14Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port14Btn.FlatAppearance.BorderSize = 3;
            this.port14Btn.Location = new System.Drawing.Point(304, 19);
            this.port14Btn.Name = "port14Btn";
            this.port14Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port14Btn.Size = new System.Drawing.Size(82, 37);
            this.port14Btn.TabIndex = 6;
            this.port14Btn.Text = "Port 1-4";
            this.port14Btn.UseVisualStyleBackColor = true;
            this.port14Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // port13Btn
            // 
            this.port13Btn.AutoSize = true;
            this.port13Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port13Btn.FlatAppearance.BorderSize = 3;
            this.port13Btn.Location = new System.Drawing.Point(161, 19);
            this.port13Btn.Name = "port13Btn";
            this.port13Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port13Btn.Size = new System.Drawing.Size(82, 37);
            this.port13Btn.TabIndex = 5;
            this.port13Btn.Text = "Port 1-3";
            this.port13Btn.UseVisualStyleBackColor = true;
            this.port13Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // port12Btn
            // 
            this.port12Btn.AutoSize = true;
            this.port12Btn.Checked = true;
            this.port12Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port12Btn.FlatAppearance.BorderSize = 3;
            this.port12Btn.Location = new System.Drawing.Point(24, 19);
            this.port12Btn.Name = "port12Btn";
            this.port12Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port12Btn.Size = new System.Drawing.Size(82, 37);
            this.port12Btn.TabIndex = 4;
            this.port12Btn.TabStop = true;
            this.port12Btn.Text = "Port 1-2";
            this.port12Btn.UseVisualStyleBackColor = true;
            this.port12Btn.CheckedChanged += new System.EventHandler(this.s2pBtn_CheckedChanged);
            // 
            // s3pGrpBox
            // 
            this.s3pGrpBox.Controls.Add(this.port234Btn);
            this.s3pGrpBox.Controls.Add(this.port134Btn);
            this.s3pGrpBox.Controls.Add(this.port124Btn);
            this.s3pGrpBox.Controls.Add(this.port123Btn);
            this.s3pGrpBox.Location = new System.Drawing.Point(14, 213);
            this.s3pGrpBox.Name = "s3pGrpBox";
            this.s3pGrpBox.Size = new System.Drawing.Size(511, 128);
            this.s3pGrpBox.TabIndex = 3;
            this.s3pGrpBox.TabStop = false;
            this.s3pGrpBox.Text = "S3P Port Selection";
            // 
            // port234Btn
            // 
            this.port234Btn.AutoSize = true;
            this.port234Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port234Btn.FlatAppearance.BorderSize = 3;
            this.port234Btn.Location = new System.Drawing.Point(24, 71);
            this.port234Btn.Name = "port234Btn";
            this.port234Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port234Btn.Size = new System.Drawing.Size(91, 37);
            this.port234Btn.TabIndex = 7;
            this.port234Btn.Text = "Port 2-3-4";
            this.port234Btn.UseVisualStyleBackColor = true;
            this.port234Btn.CheckedChanged += new System.EventHandler(this.s3pBtn_CheckedChanged);
            // 
            // port134Btn
            // 
            this.port134Btn.AutoSize = true;
            this.port134Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port134Btn.FlatAppearance.BorderSize = 3;
            this.port134Btn.Location = new System.Drawing.Point(304, 19);
            this.port134Btn.Name = "port134Btn";
            this.port134Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port134Btn.Size = new System.Drawing.Size(91, 37);
            this.port134Btn.TabIndex = 6;
            this.port134Btn.Text = "Port 1-3-4";
            this.port134Btn.UseVisualStyleBackColor = true;
            this.port134Btn.CheckedChanged += new System.EventHandler(this.s3pBtn_CheckedChanged);
            // 
            // port124Btn
            // 
            this.port124Btn.AutoSize = true;
            this.port124Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port124Btn.FlatAppearance.BorderSize = 3;
            this.port124Btn.Location = new System.Drawing.Point(165, 19);
            this.port124Btn.Name = "port124Btn";
            this.port124Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port124Btn.Size = new System.Drawing.Size(91, 37);
            this.port124Btn.TabIndex = 5;
            this.port124Btn.Text = "Port 1-2-4";
            this.port124Btn.UseVisualStyleBackColor = true;
            this.port124Btn.CheckedChanged += new System.EventHandler(this.s3pBtn_CheckedChanged);
            // 
            // port123Btn
            // 
            this.port123Btn.AutoSize = true;
            this.port123Btn.Checked = true;
            this.port123Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port123Btn.FlatAppearance.BorderSize = 3;
            this.port123Btn.Location = new System.Drawing.Point(24, 19);
            this.port123Btn.Name = "port123Btn";
            this.port123Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port123Btn.Size = new System.Drawing.Size(91, 37);
            this.port123Btn.TabIndex = 4;
            this.port123Btn.TabStop = true;
            this.port123Btn.Text = "Port 1-2-3";
            this.port123Btn.UseVisualStyleBackColor = true;
            this.port123Btn.CheckedChanged += new System.EventHandler(this.s3pBtn_CheckedChanged);
            // 
            // applyBtn
            // 
            this.applyBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyBtn.Location = new System.Drawing.Point(190, 552);
            this.applyBtn.Margin = new System.Windows.Forms.Padding(4);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(104, 38);
            this.applyBtn.TabIndex = 23;
            this.applyBtn.Text = "OK";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(302, 552);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(104, 38);
            this.cancelBtn.TabIndex = 22;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // s1pGrpBox
            // 
            this.s1pGrpBox.Controls.Add(this.port4Btn);
            this.s1pGrpBox.Controls.Add(this.port3Btn);
            this.s1pGrpBox.Controls.Add(this.port2Btn);
            this.s1pGrpBox.Controls.Add(this.port1Btn);
            this.s1pGrpBox.Location = new System.Drawing.Point(14, 19);
            this.s1pGrpBox.Name = "s1pGrpBox";
            this.s1pGrpBox.Size = new System.Drawing.Size(511, 71);
            this.s1pGrpBox.TabIndex = 24;
            this.s1pGrpBox.TabStop = false;
            this.s1pGrpBox.Text = "S1P Port Selection";
            // 
            // port4Btn
            // 
            this.port4Btn.AutoSize = true;
            this.port4Btn.Checked = true;
            this.port4Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port4Btn.FlatAppearance.BorderSize = 3;
            this.port4Btn.Location = new System.Drawing.Point(432, 19);
            this.port4Btn.Name = "port4Btn";
            this.port4Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port4Btn.Size = new System.Drawing.Size(73, 37);
            this.port4Btn.TabIndex = 7;
            this.port4Btn.TabStop = true;
            this.port4Btn.Text = "Port 4";
            this.port4Btn.UseVisualStyleBackColor = true;
            this.port4Btn.CheckedChanged += new System.EventHandler(this.s1pBtn_CheckedChanged);
            // 
            // port3Btn
            // 
            this.port3Btn.AutoSize = true;
            this.port3Btn.Checked = true;
            this.port3Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port3Btn.FlatAppearance.BorderSize = 3;
            this.port3Btn.Location = new System.Drawing.Point(304, 19);
            this.port3Btn.Name = "port3Btn";
            this.port3Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port3Btn.Size = new System.Drawing.Size(73, 37);
            this.port3Btn.TabIndex = 6;
            this.port3Btn.TabStop = true;
            this.port3Btn.Text = "Port 3";
            this.port3Btn.UseVisualStyleBackColor = true;
            this.port3Btn.CheckedChanged += new System.EventHandler(this.s1pBtn_CheckedChanged);
            // 
            // port2Btn
            // 
            this.port2Btn.AutoSize = true;
            this.port2Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port2Btn.FlatAppearance.BorderSize = 3;
            this.port2Btn.Location = new System.Drawing.Point(161, 19);
            this.port2Btn.Name = "port2Btn";
            this.port2Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port2Btn.Size = new System.Drawing.Size(73, 37);
            this.port2Btn.TabIndex = 5;
            this.port2Btn.Text = "Port 2";
            this.port2Btn.UseVisualStyleBackColor = true;
            this.port2Btn.CheckedChanged += new System.EventHandler(this.s1pBtn_CheckedChanged);
            // 
            // port1Btn
            // 
            this.port1Btn.AutoSize = true;
            this.port1Btn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.port1Btn.FlatAppearance.BorderSize = 3;
            this.port1Btn.Location = new System.Drawing.Point(24, 19);
            this.port1Btn.Name = "port1Btn";
            this.port1Btn.Padding = new System.Windows.Forms.Padding(10);
            this.port1Btn.Size = new System.Drawing.Size(73, 37);
            this.port1Btn.TabIndex = 4;
            this.port1Btn.Text = "Port 1";
            this.port1Btn.UseVisualStyleBackColor = true;
            this.port1Btn.CheckedChanged += new System.EventHandler(this.s1pBtn_CheckedChanged);
            // 
            // perSystemGrpBox
            // 
            this.perSystemGrpBox.Controls.Add(this.outputFormatGrpBox);
            this.perSystemGrpBox.Controls.Add(this.freqUnitsGrpBox);
            this.perSystemGrpBox.Location = new System.Drawing.Point(23, 10);
            this.perSystemGrpBox.Name = "perSystemGrpBox";
            this.perSystemGrpBox.Size = new System.Drawing.Size(542, 174);
            this.perSystemGrpBox.TabIndex = 25;
            this.perSystemGrpBox.TabStop = false;
            this.perSystemGrpBox.Text = "Per System";
            // 
            // perChannelGrpBox
            // 
            this.perChannelGrpBox.Controls.Add(this.s1pGrpBox);
            this.perChannelGrpBox.Controls.Add(this.s2pPortGrpBox);
            this.perChannelGrpBox.Controls.Add(this.s3pGrpBox);
            this.perChannelGrpBox.Location = new System.Drawing.Point(24, 190);
            this.perChannelGrpBox.Name = "perChannelGrpBox";
            this.perChannelGrpBox.Size = new System.Drawing.Size(541, 355);
            this.perChannelGrpBox.TabIndex = 10;
            this.perChannelGrpBox.TabStop = false;
            this.perChannelGrpBox.Text = "Per Channel";
            // 
            // SnPSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(601, 598);
            this.Name = "SnPSetupDlg";
            this.Text = "SnP Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.freqUnitsGrpBox.ResumeLayout(false);
            this.freqUnitsGrpBox.PerformLayout();
            this.outputFormatGrpBox.ResumeLayout(false);
            this.outputFormatGrpBox.PerformLayout();
            this.s2pPortGrpBox.ResumeLayout(false);
            this.s2pPortGrpBox.PerformLayout();
            this.s3pGrpBox.ResumeLayout(false);
            this.s3pGrpBox.PerformLayout();
            this.s1pGrpBox.ResumeLayout(false);
            this.s1pGrpBox.PerformLayout();
            this.perSystemGrpBox.ResumeLayout(false);
            this.perChannelGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
