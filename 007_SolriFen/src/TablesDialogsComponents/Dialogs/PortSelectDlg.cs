/*
 * Shows a grid of colour-coded buttons that let the user pick a measurement port, and records the
 * pick in PortSelected. The constructor sets isRFCombinerEnabled and IsCombinerCal first. It then
 * calls updateVisibleButtons, which chooses the visible buttons and their slots from the combiner
 * flag, the configuration's external-ports-test-set flag and whether an aux module is present.
 * Every button's Click goes to portButton_Click. That handler maps the button's Name to a port
 * value, sets IsCombinerCal and closes the dialog, so callers read PortSelected and IsCombinerCal
 * after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class PortSelectDlg : BaseDialogControl
    {
        private Button port1Btn;
        private Button port2Btn;
        private GroupBox portSelectGrpBox;
        private Button Src2Port2Btn;
        private Button Src2Port1Btn;
        private Button port3Btn;
        private Button AuxModuleBtn;
        private Button port4Btn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons are 122x56 and sit in two columns (x 26 and 154) and three rows (y 32, 94 and
        /// 156). port3Btn and AuxModuleBtn both start at (26, 94), so updateVisibleButtons must run
        /// after this to keep them apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.port1Btn = new Button();
            this.port2Btn = new Button();
            this.portSelectGrpBox = new GroupBox();
            this.Src2Port2Btn = new Button();
            this.Src2Port1Btn = new Button();
            this.port3Btn = new Button();
            this.AuxModuleBtn = new Button();
            this.port4Btn = new Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.portSelectGrpBox.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.Controls.Add(this.portSelectGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(360, 252);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(360, 252);
            this.toolStripContainer.Size = new System.Drawing.Size(360, 252);
            this.port1Btn.BackColor = System.Drawing.Color.Yellow;
            this.port1Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.port1Btn.Location = new System.Drawing.Point(26, 32);
            this.port1Btn.Name = "port1Btn";
            this.port1Btn.Size = new System.Drawing.Size(122, 56);
            this.port1Btn.TabIndex = 0;
            this.port1Btn.Text = "Port 1";
            this.port1Btn.UseVisualStyleBackColor = false;
            this.port1Btn.Click += new System.EventHandler(this.portButton_Click);
            this.port2Btn.BackColor = System.Drawing.Color.Lime;
            this.port2Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.port2Btn.Location = new System.Drawing.Point(154, 32);
            this.port2Btn.Name = "port2Btn";
            this.port2Btn.Size = new System.Drawing.Size(122, 56);
            this.port2Btn.TabIndex = 1;
            this.port2Btn.Text = "Port 2";
            this.port2Btn.UseVisualStyleBackColor = false;
            this.port2Btn.Click += new System.EventHandler(this.portButton_Click);
            this.portSelectGrpBox.Controls.Add(this.Src2Port2Btn);
            this.portSelectGrpBox.Controls.Add(this.Src2Port1Btn);
            this.portSelectGrpBox.Controls.Add(this.port3Btn);
            this.portSelectGrpBox.Controls.Add(this.port1Btn);
            this.portSelectGrpBox.Controls.Add(this.port2Btn);
            this.portSelectGrpBox.Controls.Add(this.AuxModuleBtn);
            this.portSelectGrpBox.Controls.Add(this.port4Btn);
            this.portSelectGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.portSelectGrpBox.Location = new System.Drawing.Point(28, 23);
            this.portSelectGrpBox.Name = "portSelectGrpBox";
            this.portSelectGrpBox.Size = new System.Drawing.Size(306, 223);
            this.portSelectGrpBox.TabIndex = 2;
            this.portSelectGrpBox.TabStop = false;
            this.portSelectGrpBox.Text = "Select a port to use";
            this.Src2Port2Btn.BackColor = System.Drawing.Color.Thistle;
            this.Src2Port2Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Src2Port2Btn.Location = new System.Drawing.Point(154, 156);
            this.Src2Port2Btn.Name = "Src2Port2Btn";
            this.Src2Port2Btn.Size = new System.Drawing.Size(122, 56);
            this.Src2Port2Btn.TabIndex = 5;
            this.Src2Port2Btn.Text = "Src 2 out Port 2";
            this.Src2Port2Btn.UseVisualStyleBackColor = false;
            this.Src2Port2Btn.Click += new System.EventHandler(this.portButton_Click);
            this.Src2Port1Btn.BackColor = System.Drawing.Color.Wheat;
            this.Src2Port1Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Src2Port1Btn.Location = new System.Drawing.Point(26, 156);
            this.Src2Port1Btn.Name = "Src2Port1Btn";
            this.Src2Port1Btn.Size = new System.Drawing.Size(122, 56);
            this.Src2Port1Btn.TabIndex = 4;
            this.Src2Port1Btn.Text = "Src 2 out Port 1";
            this.Src2Port1Btn.UseVisualStyleBackColor = false;
            this.Src2Port1Btn.Click += new System.EventHandler(this.portButton_Click);
            this.port3Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.port3Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.port3Btn.Location = new System.Drawing.Point(26, 94);
            this.port3Btn.Name = "port3Btn";
            this.port3Btn.Size = new System.Drawing.Size(122, 56);
            this.port3Btn.TabIndex = 2;
            this.port3Btn.Text = "Port 3";
            this.port3Btn.UseVisualStyleBackColor = false;
            this.port3Btn.Click += new System.EventHandler(this.portButton_Click);
            this.AuxModuleBtn.BackColor = System.Drawing.Color.Pink;
            this.AuxModuleBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.AuxModuleBtn.Location = new System.Drawing.Point(26, 94);
            this.AuxModuleBtn.Name = "AuxModuleBtn";
            this.AuxModuleBtn.Size = new System.Drawing.Size(122, 56);
            this.AuxModuleBtn.TabIndex = 6;
            this.AuxModuleBtn.Text = "Aux. Module";
            this.AuxModuleBtn.UseVisualStyleBackColor = false;
            this.AuxModuleBtn.Click += new System.EventHandler(this.portButton_Click);
            this.port4Btn.BackColor = System.Drawing.Color.Cyan;
            this.port4Btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.port4Btn.Location = new System.Drawing.Point(154, 94);
            this.port4Btn.Name = "port4Btn";
            this.port4Btn.Size = new System.Drawing.Size(122, 56);
            this.port4Btn.TabIndex = 3;
            this.port4Btn.Text = "Port 4";
            this.port4Btn.UseVisualStyleBackColor = false;
            this.port4Btn.Click += new System.EventHandler(this.portButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 252);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "PortSelectDlg";
            this.Text = "Select Port";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.portSelectGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public PortSelectDlg()
        {
            InitializeComponent();
            // isRFCombinerEnabled is still false here, so both Src2 buttons are hidden.
            this.updateVisibleButtons(false);
        }

        /// <summary>
        /// Stays PORT_1 unless the constructor or a button click changes it, so closing without a
        /// click returns PORT_1 or the port passed in.
        /// </summary>
        private MTEnum.PortNumberEnum portSelected = MTEnum.PortNumberEnum.PORT_1;
        public MTEnum.PortNumberEnum PortSelected
        {
            get { return portSelected; }
            set { portSelected = value; }
        }

        /// <summary>
        /// Set only by the three-argument constructor, and read by updateVisibleButtons and
        /// updateButtonText.
        /// </summary>
        bool isRFCombinerEnabled = false;
        private bool isCombinerCal = false;
        public bool IsCombinerCal
        {
            get { return isCombinerCal; }
            set { isCombinerCal = value; }
        }

        public PortSelectDlg(MTEnum.PortNumberEnum portNum, bool IsRFCombinerEnabled, bool IsCombinerCal)
        {
            InitializeComponent();
            this.isRFCombinerEnabled = IsRFCombinerEnabled;
            this.IsCombinerCal = IsCombinerCal;

            // Runs after isRFCombinerEnabled is assigned, because the visibility rules read that
            // flag.
            this.updateVisibleButtons(false);

            this.PortSelected = portNum;
        }

        /// <summary>
        /// When removePortsNotInUse is true in combiner mode with the test set on, port3Btn and
        /// port4Btn are hidden and the Src2 buttons move up into their row.
        /// </summary>
        private void updateVisibleButtons(bool removePortsNotInUse)
        {

            if (isRFCombinerEnabled)
            {
                Src2Port1Btn.Visible = true;
                if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (removePortsNotInUse)
                    {
                        port3Btn.Visible = false;
                        port4Btn.Visible = false;
                        Src2Port1Btn.Location = new System.Drawing.Point(26, 94);
                        Src2Port2Btn.Location = new System.Drawing.Point(154, 94);
                    }
                    else
                    {
                        port3Btn.Visible = true;
                        port4Btn.Visible = true;
                        Src2Port1Btn.Location = new System.Drawing.Point(26, 156);
                        Src2Port2Btn.Location = new System.Drawing.Point(154, 156);
                    }
                    Src2Port2Btn.Visible = true;

                }
                else
                {
                    port3Btn.Visible = false;
                    port4Btn.Visible = false;
                    Src2Port2Btn.Visible = false;
                    // Without the test set, Src2Port1Btn takes the port3 slot, which is why its
                    // click maps to PORT_3 in that case.
                    Src2Port1Btn.Location = new System.Drawing.Point(26, 94);
                }
            }
            else
            {
                Src2Port1Btn.Visible = false;
                Src2Port2Btn.Visible = false;
                // Only this branch forces port2Btn visible; the combiner branch leaves its current
                // visibility as it is.
                port2Btn.Visible = true;
                if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    port3Btn.Visible = true;
                    port4Btn.Visible = true;
                }
                else
                {
                    port3Btn.Visible = false;
                    port4Btn.Visible = false;
                }
            }
            // AuxModuleBtn uses the port3Btn slot (26, 94), or the Src2Port1Btn slot (26, 156)
            // while port3Btn is shown. When the aux module is present, Src2Port1Btn is hidden
            // because it may be in the slot AuxModuleBtn takes.
            if (Channels.ActiveChannel.CurrentApplication.CheckForAuxModule())
            {
                // Visible reads false until the dialog is shown, so port3Btn's state is derived.
                bool port3Shown = this.SystemControl.Configuration.IsExternalPortsTestSetOn && !(isRFCombinerEnabled && removePortsNotInUse);
                // Example: test set on, combiner on, removePortsNotInUse false gives port3Shown =
                // true && !(true && false) = true, so AuxModuleBtn goes to (26, 156).
                AuxModuleBtn.Location = port3Shown ? new System.Drawing.Point(26, 156) : new System.Drawing.Point(26, 94);
                AuxModuleBtn.Visible = true;
                Src2Port1Btn.Visible = false;
            }
            else
            {
                AuxModuleBtn.Visible = false;
            }

        }

        /// <summary>
        /// Each call prepends the prefixes to the current text again, so a second call would stack
        /// them. Port 3 and Port 4 get the "Src 2 out" prefix whenever the combiner is enabled.
        /// </summary>
        private void updateButtonText(bool removePortsNotInUse)
        {
            // update the button text
            if (isRFCombinerEnabled)
            {
                if (!removePortsNotInUse)
                {
                    port1Btn.Text = "Src 1 out " + port1Btn.Text;
                    if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                        port2Btn.Text = "Src 1 out " + port2Btn.Text;
                    else
                        port2Btn.Text = "Src 2 out " + port2Btn.Text;
                }
                port3Btn.Text = "Src 2 out " + port3Btn.Text;
                port4Btn.Text = "Src 2 out " + port4Btn.Text;
            }
        }

        private void portButton_Click(Object Sender, EventArgs e)
        {
            string senderName = ((Button)Sender).Name;
            // Cleared first so that only the two Src2 buttons report a combiner calibration. A
            // click on any other button overrides the value passed to the constructor.
            this.IsCombinerCal = false;

            switch (senderName)
            {
                case "port1Btn":
                    this.PortSelected = MTEnum.PortNumberEnum.PORT_1;
                    break;
                case "port2Btn":
                    this.PortSelected = MTEnum.PortNumberEnum.PORT_2;
                    break;
                case "port3Btn":
                    this.PortSelected = MTEnum.PortNumberEnum.PORT_3;
                    break;
                case "port4Btn":
                    this.PortSelected = MTEnum.PortNumberEnum.PORT_4;
                    break;
                case "Src2Port1Btn":
                    // With the test set on, the button maps to SRC2PORT1; otherwise it occupies
                    // the port3 slot and stands for PORT_3.
                    if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
                        this.PortSelected = MTEnum.PortNumberEnum.SRC2PORT1;
                    else
                        this.PortSelected = MTEnum.PortNumberEnum.PORT_3;

                    this.IsCombinerCal = true;
                    break;
                case "Src2Port2Btn":
                    this.PortSelected = MTEnum.PortNumberEnum.SRC2PORT2;
                    this.IsCombinerCal = true;
                    break;
                case "AuxModuleBtn":
                    this.PortSelected = MTEnum.PortNumberEnum.AUXMODULE;
                    break;
                // An unknown sender name leaves PortSelected unchanged, but the dialog still
                // closes.
                default:
                    break;
            }

            Close();
        }

    }
}
