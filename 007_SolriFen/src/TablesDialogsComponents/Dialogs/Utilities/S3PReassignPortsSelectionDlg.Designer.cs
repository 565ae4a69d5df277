using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class S3PReassignPortsSelectionDlg : Form
    {
        public MTEnum.PortNumberEnum InvalidPort
        {
            get { return invalidPort; }
            set { invalidPort = value; }
        }

        public MTEnum.PortNumberEnum PortSelected
        {
            get { return portSelected; }
            set { portSelected = value; }
        }
        private MTEnum.PortNumberEnum portSelected = MTEnum.PortNumberEnum.Port1;

        public MTEnum.PortNumberEnum PortZReassigned
        {
            get { return portZReassigned; }
            set
            {
                portZReassigned = value;
                portZBtn.Text = GetPortStr(portZReassigned);
                portZBtn.BackColor = GetPortColor(portZReassigned);
            }
        }
        public MTEnum.PortNumberEnum PortYReassigned
        {
            get { return portYReassigned; }
            set
            {
                portYReassigned = value;
                portYBtn.Text = GetPortStr(portYReassigned);
                portYBtn.BackColor = GetPortColor(portYReassigned);
            }
        }
        public MTEnum.PortNumberEnum PortXReassigned
        {
            get { return portXReassigned; }
            set
            {
                portXReassigned = value;
                portXBtn.Text = GetPortStr(portXReassigned);
                portXBtn.BackColor = GetPortColor(portXReassigned);
            }
        }

        private MTEnum.PortNumberEnum portXReassigned = MTEnum.PortNumberEnum.Port1;
        private MTEnum.PortNumberEnum portYReassigned = MTEnum.PortNumberEnum.Port2;
        private MTEnum.PortNumberEnum portZReassigned = MTEnum.PortNumberEnum.Port3;
        private MTEnum.PortNumberEnum invalidPort = MTEnum.PortNumberEnum.Port1;

        private System.ComponentModel.IContainer components = null;

        public S3PReassignPortsSelectionDlg()
        {
            InitializeComponent();

            ControlBox = false;
        }

        public S3PReassignPortsSelectionDlg(MTEnum.PortNumberEnum p)
        {
            InitializeComponent();

            ControlBox = false;
            this.portSelected = p;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyBtn = new System.Windows.Forms.Button();
            this.oldPortsLO = new System.Windows.Forms.Label();
            this.newPortsLO = new System.Windows.Forms.Label();
            this.portXGrpBox = new System.Windows.Forms.GroupBox();
            this.portXBtn = new System.Windows.Forms.Button();
            this.portXLO = new System.Windows.Forms.Label();
            this.portYGrpBox = new System.Windows.Forms.GroupBox();
            this.portYBtn = new System.Windows.Forms.Button();
            this.portYLO = new System.Windows.Forms.Label();
            this.portZGrpBox = new System.Windows.Forms.GroupBox();
            this.portZBtn = new System.Windows.Forms.Button();
            this.portZLO = new System.Windows.Forms.Label();
            this.NoteLO = new System.Windows.Forms.Label();
            this.portXGrpBox.SuspendLayout();
            this.portYGrpBox.SuspendLayout();
            this.portZGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyBtn
            // 
            this.applyBtn.Location = new System.Drawing.Point(140, 329);
            this.applyBtn.Margin = new System.Windows.Forms.Padding(4);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(149, 32);
            this.applyBtn.TabIndex = 0;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // oldPortsLO
            // 
            this.oldPortsLO.AutoSize = true;
            this.oldPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldPortsLO.Location = new System.Drawing.Point(63, 64);
            this.oldPortsLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oldPortsLO.Name = "oldPortsLO";
            this.oldPortsLO.Size = new System.Drawing.Size(123, 20);
            this.oldPortsLO.TabIndex = 1;
            this.oldPortsLO.Text = "Current Ports";
            // 
            // newPortsLO
            // 
            this.newPortsLO.AutoSize = true;
            this.newPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPortsLO.Location = new System.Drawing.Point(240, 64);
            this.newPortsLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.newPortsLO.Name = "newPortsLO";
            this.newPortsLO.Size = new System.Drawing.Size(160, 20);
            this.newPortsLO.TabIndex = 2;
            this.newPortsLO.Text = "Reassign to Ports";
            // 
            // portXGrpBox
            // 
            this.portXGrpBox.Controls.Add(this.portXBtn);
            this.portXGrpBox.Controls.Add(this.portXLO);
            this.portXGrpBox.Location = new System.Drawing.Point(63, 94);
            this.portXGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.portXGrpBox.Name = "portXGrpBox";
            this.portXGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.portXGrpBox.Size = new System.Drawing.Size(312, 49);
            this.portXGrpBox.TabIndex = 3;
            this.portXGrpBox.TabStop = false;
            // 
            // portXBtn
            // 
            this.portXBtn.BackColor = System.Drawing.Color.Yellow;
            this.portXBtn.Location = new System.Drawing.Point(201, 10);
            this.portXBtn.Margin = new System.Windows.Forms.Padding(4);
            this.portXBtn.Name = "portXBtn";
            this.portXBtn.Size = new System.Drawing.Size(103, 33);
            this.portXBtn.TabIndex = 1;
            this.portXBtn.Text = "Port 1";
            this.portXBtn.UseVisualStyleBackColor = false;
            this.portXBtn.Click += new System.EventHandler(this.portXBtn_Click);
            // 
            // portXLO
            // 
            this.portXLO.AutoSize = true;
            this.portXLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXLO.Location = new System.Drawing.Point(28, 16);
            this.portXLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.portXLO.Name = "portXLO";
            this.portXLO.Size = new System.Drawing.Size(153, 20);
            this.portXLO.TabIndex = 0;
            this.portXLO.Text = "Port 1             ---->";
            // 
            // portYGrpBox
            // 
            this.portYGrpBox.Controls.Add(this.portYBtn);
            this.portYGrpBox.Controls.Add(this.portYLO);
            this.portYGrpBox.Location = new System.Drawing.Point(63, 144);
            this.portYGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.portYGrpBox.Name = "portYGrpBox";
            this.portYGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.portYGrpBox.Size = new System.Drawing.Size(312, 49);
            this.portYGrpBox.TabIndex = 4;
            this.portYGrpBox.TabStop = false;
            // 
            // portYBtn
            // 
            this.portYBtn.BackColor = Color.FromArgb(128, 255, 128);
            this.portYBtn.Location = new System.Drawing.Point(201, 10);
            this.portYBtn.Margin = new System.Windows.Forms.Padding(4);
            this.portYBtn.Name = "portYBtn";
            this.portYBtn.Size = new System.Drawing.Size(103, 33);
            this.portYBtn.TabIndex = 1;
            this.portYBtn.Text = "Port 2";
            this.portYBtn.UseVisualStyleBackColor = false;
            this.portYBtn.Click += new System.EventHandler(this.portYBtn_Click);
            // 
            // portYLO
            // 
            this.portYLO.AutoSize = true;
            this.portYLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portYLO.Location = new System.Drawing.Point(28, 16);
            this.portYLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.portYLO.Name = "portYLO";
            this.portYLO.Size = new System.Drawing.Size(153, 20);
            this.portYLO.TabIndex = 0;
            this.portYLO.Text = "Port 2             ---->";
            // 
            // portZGrpBox
            // 
            this.portZGrpBox.Controls.Add(this.portZBtn);
            this.portZGrpBox.Controls.Add(this.portZLO);
            this.portZGrpBox.Location = new System.Drawing.Point(63, 201);
            this.portZGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.portZGrpBox.Name = "portZGrpBox";
            this.portZGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.portZGrpBox.Size = new System.Drawing.Size(312, 49);
            this.portZGrpBox.TabIndex = 5;
            this.portZGrpBox.TabStop = false;
            // 
            // portZBtn
            // 
            this.portZBtn.BackColor = Color.FromArgb(255, 192, 128);
            this.portZBtn.Location = new System.Drawing.Point(201, 10);
            this.portZBtn.Margin = new System.Windows.Forms.Padding(4);
            this.portZBtn.Name = "portZBtn";
            this.portZBtn.Size = new System.Drawing.Size(103, 33);
            this.portZBtn.TabIndex = 1;
            this.portZBtn.Text = "Port 3";
            this.portZBtn.UseVisualStyleBackColor = false;
            this.portZBtn.Click += new System.EventHandler(this.portZBtn_Click);
            // 
            // portZLO
            // 
            this.portZLO.AutoSize = true;
            this.portZLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portZLO.Location = new System.Drawing.Point(28, 16);
            this.portZLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.portZLO.Name = "portZLO";
            this.portZLO.Size = new System.Drawing.Size(153, 20);
            this.portZLO.TabIndex = 0;
            this.portZLO.Text = "Port 3             ---->";
            // 
            // NoteLO
            // 
            this.NoteLO.AutoSize = true;
            this.NoteLO.ForeColor = System.Drawing.Color.Blue;
            this.NoteLO.Location = new System.Drawing.Point(17, 16);
            this.NoteLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NoteLO.Name = "NoteLO";
            this.NoteLO.Size = new System.Drawing.Size(338, 17);
            this.NoteLO.TabIndex = 7;
            this.NoteLO.Text = "Select the port ordering to be used for the .s3p save";
            // 
            // S3PReassignPortsSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 372);
			this.Controls.Add(this.NoteLO);
            this.Controls.Add(this.portZGrpBox);
            this.Controls.Add(this.portYGrpBox);
            this.Controls.Add(this.portXGrpBox);
            this.Controls.Add(this.newPortsLO);
            this.Controls.Add(this.oldPortsLO);
            this.Controls.Add(this.applyBtn);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S3PReassignPortsSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "S3P Port Reassignments";
            this.TopMost = true;
            this.portXGrpBox.ResumeLayout(false);
            this.portXGrpBox.PerformLayout();
            this.portYGrpBox.ResumeLayout(false);
            this.portYGrpBox.PerformLayout();
            this.portZGrpBox.ResumeLayout(false);
            this.portZGrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button applyBtn;
        private Label oldPortsLO;
        private Label newPortsLO;
        private GroupBox portXGrpBox;
        private Button portXBtn;
        private Label portXLO;
        private GroupBox portYGrpBox;
        private Button portYBtn;
        private Label portYLO;
        private GroupBox portZGrpBox;
        private Button portZBtn;
        private Label portZLO;
        private Label NoteLO;
    }

}
