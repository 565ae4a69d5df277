/*
 * Shows a modal WinForms dialog that maps each of four old ports to a new port. Each row pairs a
 * fixed "Port N ---->" label with a button that shows the chosen new port's name and colour.
 * Clicking a button opens FourPortsSelectionDlg and stores its pick through the matching
 * PortNReassigned property, which updates the field and restyles the button together. A caller can
 * preload the mapping with AssignInitialPort and can hide the fourth row with IsS3PCharFile. Apply
 * closes the form only when the four mapped ports are pairwise distinct.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;



namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public class ReassignPortsSelectionDlg : Form
    {
        #region Variables
        
        	//Local hardware interface port variables for reassignment
		private MTEnum.PortNumberEnum portSelected = MTEnum.PortNumberEnum.Port1;
        /// <summary>
        /// Every write goes through this setter, so the button's text and colour always follow the
        /// stored value; the other three PortNReassigned properties work the same way for their
        /// rows.
        /// </summary>
        public MTEnum.PortNumberEnum Port4Reassigned
        {
           get
           {
               return port4Reassigned;
           }
           set
           {
               port4Reassigned = value;
               port4Btn.Text = GetPortStr(port4Reassigned);
               port4Btn.BackColor = GetPortColor(port4Reassigned);

           }
        }

        public MTEnum.PortNumberEnum Port3Reassigned
        {
            get
            {
                return port3Reassigned;
            }
            set
            {
                port3Reassigned = value;
                port3Btn.Text = GetPortStr(port3Reassigned);
                port3Btn.BackColor = GetPortColor(port3Reassigned);
            }
        }

        public MTEnum.PortNumberEnum Port2Reassigned
        {
            get
            {
                return port2Reassigned;
            }
            set
            {
                port2Reassigned = value;
                port2Btn.Text = GetPortStr(port2Reassigned);                
                port2Btn.BackColor = GetPortColor(port2Reassigned);
            }
        }

        public MTEnum.PortNumberEnum Port1Reassigned
        {
            get
            {
                return port1Reassigned;
            }
            set
            {
                port1Reassigned = value;
                port1Btn.Text = GetPortStr(port1Reassigned);
                port1Btn.BackColor = GetPortColor(port1Reassigned);
            }
        }

        /// <summary>
        /// Holds whatever port was passed to the constructor; it defaults to Port1 and nothing else
        /// in this class reads or changes it.
        /// </summary>
        public MTEnum.PortNumberEnum PortSelected
        {
            get
            {
                return portSelected;
            }
            set

            {
                portSelected = value;
            }
        }

        /// <summary>
        /// A three-port (s3p) file has no port 4 to reassign: its row is hidden.
        /// </summary>
        public bool IsS3PCharFile
        {
            set
            {
                // Only port 4's button and label are hidden; port4GrpBox and port4Reassigned
                // remain, and port4Reassigned is still included in the uniqueness check on Apply.
                port4Btn.Visible = !value;
                port4LO.Visible = !value;
            }
        }

        /// <summary>
        /// Write-only; the note shown above the ports about how the file's ports are laid out.
        /// </summary>
        public string PortReassignmentNote
        {
            set
            {
                // The label is created on the first write only, so later writes just replace its
                // text instead of adding more docked labels.
                if (noteLO == null)
                {
                    noteLO = new Label();
                    noteLO.Dock = DockStyle.Bottom;
                    noteLO.Height = 40;
                    Controls.Add(noteLO);
                }
                noteLO.Text = value;
            }
        }
        private Label noteLO;


        /// <summary>
        /// The defaults form the identity mapping (Port1 to Port1, and so on), which passes
        /// validation, and they match the designer's initial button texts.
        /// </summary>
        private MTEnum.PortNumberEnum port1Reassigned = MTEnum.PortNumberEnum.Port1;
        private MTEnum.PortNumberEnum port2Reassigned = MTEnum.PortNumberEnum.Port2;
        private MTEnum.PortNumberEnum port3Reassigned = MTEnum.PortNumberEnum.Port3;
        private MTEnum.PortNumberEnum port4Reassigned = MTEnum.PortNumberEnum.Port4;


	    #endregion Variables

        #region General
		   /// <summary>
   /// Required designer variable.
   /// </summary>
   private System.ComponentModel.Container components = null;

   /// <summary>
   /// With ControlBox off there is no close box, so the Apply button is the only control in this
   /// form that closes the dialog.
   /// </summary>
   public ReassignPortsSelectionDlg()
   {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.ControlBox = false;
   }

   /// <summary>
   /// Like the parameterless constructor, but also records p in portSelected.
   /// </summary>
   public ReassignPortsSelectionDlg(MTEnum.PortNumberEnum p)
   {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.ControlBox = false;
            portSelected = p;
   }


   private bool CheckPortIsEqual(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2)
   {
       bool flag = false;
       if (p1 == p2)
           flag = true;

       return flag;
   }

   /// <summary>
   /// Compares all six pairs of the four mapped ports and stops at the first match. For example, if
   /// Port1 and Port2 are both mapped to Port2, the first group fails, the user sees the error box,
   /// and the method returns false.
   /// </summary>
   private bool ValidatePortSelection()
   {
       bool flag = true;

       flag = !CheckPortIsEqual(port1Reassigned, port2Reassigned) && !CheckPortIsEqual(Port1Reassigned, Port3Reassigned) && !CheckPortIsEqual(Port1Reassigned, Port4Reassigned);

       if (flag)
       {
           flag = !CheckPortIsEqual(Port2Reassigned, Port3Reassigned) && !CheckPortIsEqual(Port2Reassigned, Port4Reassigned);

           if (flag)
               flag = !CheckPortIsEqual(Port3Reassigned, Port4Reassigned);
       }
       

       if (!flag)
       {
           MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.", "Invalid Port Selection(s)",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
       }
       return flag;
   }
   /// <summary>
   /// If validation fails, the form stays open so the user can pick again; ValidatePortSelection
   /// has already shown the error.
   /// </summary>
   private void applyBtn_Click(object sender, EventArgs e)
   {
       if (ValidatePortSelection() == true)
           this.Close();
   }


   /// <summary>
   /// The indexer needs all four keys, Port4 included, even when the port 4 row is hidden. A
   /// missing key throws KeyNotFoundException before any later ports are assigned.
   /// </summary>
   public void AssignInitialPort(IDictionary<AC_MiddleTierPublic.MTEnum.PortNumberEnum, AC_MiddleTierPublic.MTEnum.PortNumberEnum> ports)
   {
       Port1Reassigned = ports[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1];
       Port2Reassigned = ports[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2];
       Port3Reassigned = ports[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3];
       Port4Reassigned = ports[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4];
   }
 
   /// <summary>
   /// The dialog opens with the current mapping. Its PortSelected is copied back whatever
   /// DialogResult it returns, so the result variable never decides anything. The three handlers
   /// below repeat this for ports 2 to 4.
   /// </summary>
   private void port1Btn_Click(object sender, EventArgs e)
   {
       DialogResult result = DialogResult.None;
       FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(port1Reassigned);
       result = dlg.ShowDialog();
       Port1Reassigned = dlg.PortSelected;
   }

   private void port2Btn_Click(object sender, EventArgs e)
   {
       DialogResult result = DialogResult.None;
       FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(port2Reassigned);
       result = dlg.ShowDialog();
       Port2Reassigned = dlg.PortSelected;
   }
   private void port3Btn_Click(object sender, EventArgs e)
   {
       DialogResult result = DialogResult.None;
       FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(port3Reassigned);
       result = dlg.ShowDialog();
       Port3Reassigned = dlg.PortSelected;
   }
   private void port4Btn_Click(object sender, EventArgs e)
   {
       DialogResult result = DialogResult.None;
       FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(port4Reassigned);
       result = dlg.ShowDialog();
       Port4Reassigned = dlg.PortSelected;
   }

        /// <summary>
        /// The four colours match the designer's initial button colours for ports 1 to 3 and give
        /// each new port a distinct visual cue.
        /// </summary>
        private Color Port1Color
        {
            get
            {
                return Color.Yellow;
            }
        }

        private Color Port2Color
        {
            get
            {
                return Color.FromArgb(128, 255, 128);
            }
        }

        private Color Port3Color
        {
            get
            {
                return Color.FromArgb(255, 192, 128);
            }
        }

        private Color Port4Color
        {
            get
            {
                return Color.FromArgb(128, 255, 255);
            }
        }
		/// <summary>
		/// Designer-created controls. Each portNGrpBox holds a fixed label (old port) and a button
		/// (new port) at the same relative positions.
		/// </summary>
		Button applyBtn;
		Label oldPortsLO;
		Label newPortsLO;
		GroupBox port1GrpBox;
		Button port1Btn;
		Label port1LO;
		GroupBox port2GrpBox;
		Button port2Btn;
		Label port2LO;
		GroupBox port3GrpBox;
		Button port3Btn;
		Label port3LO;
		GroupBox port4GrpBox;
		Button port4Btn;
		Label port4LO;
  


		/// <summary>
		/// Maps a port to its row colour. Any value not listed, such as Internal_Cal_Port, keeps
		/// the Yellow default, the same as Port1.
		/// </summary>
		private Color GetPortColor(MTEnum.PortNumberEnum p)
		{
		    Color c = Color.Yellow;
		    switch (p)
		    {
		        case MTEnum.PortNumberEnum.Port1:
		            c = Port1Color;
		            break;
		        case MTEnum.PortNumberEnum.Port2:
		            c = Port2Color;
		            break;
		        case MTEnum.PortNumberEnum.Port3:
		            c = Port3Color;
		            break;
                case MTEnum.PortNumberEnum.Port4:
                    c = Port4Color;
                    break;
            }

			return c;
		}

		/// <summary>
		/// Maps a port to its button caption. Internal_Cal_Port and any unlisted value both give
		/// "N/A".
		/// </summary>
		private string GetPortStr(MTEnum.PortNumberEnum p)
		{
		    string s = "N/A";
		    switch (p)
		    {
		        case MTEnum.PortNumberEnum.Port1:
		            s = "Port 1";
		            break;
		        case MTEnum.PortNumberEnum.Port2:
		            s = "Port 2";
		            break;
		        case MTEnum.PortNumberEnum.Port3:
		            s = "Port 3";
		            break;
                case MTEnum.PortNumberEnum.Port4:
                    s = "Port 4";
                    break;
                case MTEnum.PortNumberEnum.Internal_Cal_Port:
                    s = "N/A";
                    break;
            }
			return s;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization. The base class disposes the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Lays out four identical 234x40 rows at x=32, with the Apply button underneath. Each
        /// row's button sits at (151, 8) inside its group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyBtn = new System.Windows.Forms.Button();
            this.oldPortsLO = new System.Windows.Forms.Label();
            this.newPortsLO = new System.Windows.Forms.Label();
            this.port1GrpBox = new System.Windows.Forms.GroupBox();
            this.port1Btn = new System.Windows.Forms.Button();
            this.port1LO = new System.Windows.Forms.Label();
            this.port2GrpBox = new System.Windows.Forms.GroupBox();
            this.port2Btn = new System.Windows.Forms.Button();
            this.port2LO = new System.Windows.Forms.Label();
            this.port3GrpBox = new System.Windows.Forms.GroupBox();
            this.port3Btn = new System.Windows.Forms.Button();
            this.port3LO = new System.Windows.Forms.Label();
            this.port4GrpBox = new System.Windows.Forms.GroupBox();
            this.port4Btn = new System.Windows.Forms.Button();
            this.port4LO = new System.Windows.Forms.Label();
            this.port1GrpBox.SuspendLayout();
            this.port2GrpBox.SuspendLayout();
            this.port3GrpBox.SuspendLayout();
            this.port4GrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyBtn
            // 
            this.applyBtn.Location = new System.Drawing.Point(94, 259);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(112, 26);
            this.applyBtn.TabIndex = 0;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // oldPortsLO
            // 
            this.oldPortsLO.AutoSize = true;
            this.oldPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldPortsLO.Location = new System.Drawing.Point(32, 34);
            this.oldPortsLO.Name = "oldPortsLO";
            this.oldPortsLO.Size = new System.Drawing.Size(72, 16);
            this.oldPortsLO.TabIndex = 1;
            this.oldPortsLO.Text = "Old Ports";
            // 
            // newPortsLO
            // 
            this.newPortsLO.AutoSize = true;
            this.newPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPortsLO.Location = new System.Drawing.Point(189, 34);
            this.newPortsLO.Name = "newPortsLO";
            this.newPortsLO.Size = new System.Drawing.Size(78, 16);
            this.newPortsLO.TabIndex = 2;
            this.newPortsLO.Text = "New Ports";
            // 
            // port1GrpBox
            // 
            this.port1GrpBox.Controls.Add(this.port1Btn);
            this.port1GrpBox.Controls.Add(this.port1LO);
            this.port1GrpBox.Location = new System.Drawing.Point(32, 58);
            this.port1GrpBox.Name = "port1GrpBox";
            this.port1GrpBox.Size = new System.Drawing.Size(234, 40);
            this.port1GrpBox.TabIndex = 3;
            this.port1GrpBox.TabStop = false;
            // 
            // port1Btn
            // 
            this.port1Btn.BackColor = System.Drawing.Color.Yellow;
            this.port1Btn.Location = new System.Drawing.Point(151, 8);
            this.port1Btn.Name = "port1Btn";
            this.port1Btn.Size = new System.Drawing.Size(77, 27);
            this.port1Btn.TabIndex = 1;
            this.port1Btn.Text = "Port 1";
            this.port1Btn.UseVisualStyleBackColor = false;
            this.port1Btn.Click += new System.EventHandler(this.port1Btn_Click);
            // 
            // port1LO
            // 
            this.port1LO.AutoSize = true;
            this.port1LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1LO.Location = new System.Drawing.Point(21, 13);
            this.port1LO.Name = "port1LO";
            this.port1LO.Size = new System.Drawing.Size(104, 16);
            this.port1LO.TabIndex = 0;
            this.port1LO.Text = "Port 1             ---->";
            // 
            // port2GrpBox
            // 
            this.port2GrpBox.Controls.Add(this.port2Btn);
            this.port2GrpBox.Controls.Add(this.port2LO);
            this.port2GrpBox.Location = new System.Drawing.Point(32, 99);
            this.port2GrpBox.Name = "port2GrpBox";
            this.port2GrpBox.Size = new System.Drawing.Size(234, 40);
            this.port2GrpBox.TabIndex = 4;
            this.port2GrpBox.TabStop = false;
            // 
            // port2Btn
            // 
            this.port2Btn.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.port2Btn.Location = new System.Drawing.Point(151, 8);
            this.port2Btn.Name = "port2Btn";
            this.port2Btn.Size = new System.Drawing.Size(77, 27);
            this.port2Btn.TabIndex = 1;
            this.port2Btn.Text = "Port 2";
            this.port2Btn.UseVisualStyleBackColor = false;
            this.port2Btn.Click += new System.EventHandler(this.port2Btn_Click);
            // 
            // port2LO
            // 
            this.port2LO.AutoSize = true;
            this.port2LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2LO.Location = new System.Drawing.Point(21, 13);
            this.port2LO.Name = "port2LO";
            this.port2LO.Size = new System.Drawing.Size(104, 16);
            this.port2LO.TabIndex = 0;
            this.port2LO.Text = "Port 2             ---->";
            // 
            // port3GrpBox
            // 
            this.port3GrpBox.Controls.Add(this.port3Btn);
            this.port3GrpBox.Controls.Add(this.port3LO);
            this.port3GrpBox.Location = new System.Drawing.Point(32, 145);
            this.port3GrpBox.Name = "port3GrpBox";
            this.port3GrpBox.Size = new System.Drawing.Size(234, 40);
            this.port3GrpBox.TabIndex = 5;
            this.port3GrpBox.TabStop = false;
            // 
            // port3Btn
            // 
            this.port3Btn.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.port3Btn.Location = new System.Drawing.Point(151, 8);
            this.port3Btn.Name = "port3Btn";
            this.port3Btn.Size = new System.Drawing.Size(77, 27);
            this.port3Btn.TabIndex = 1;
            this.port3Btn.Text = "Port 3";
            this.port3Btn.UseVisualStyleBackColor = false;
            this.port3Btn.Click += new System.EventHandler(this.port3Btn_Click);
            // 
            // port3LO
            // 
            this.port3LO.AutoSize = true;
            this.port3LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port3LO.Location = new System.Drawing.Point(21, 13);
            this.port3LO.Name = "port3LO";
            this.port3LO.Size = new System.Drawing.Size(104, 16);
            this.port3LO.TabIndex = 0;
            this.port3LO.Text = "Port 3             ---->";
            // 
            // port4GrpBox
            // 
            this.port4GrpBox.Controls.Add(this.port4Btn);
            this.port4GrpBox.Controls.Add(this.port4LO);
            this.port4GrpBox.Location = new System.Drawing.Point(32, 191);
            this.port4GrpBox.Name = "port4GrpBox";
            this.port4GrpBox.Size = new System.Drawing.Size(234, 40);
            this.port4GrpBox.TabIndex = 6;
            this.port4GrpBox.TabStop = false;
            // 
            // port4Btn
            // 
            this.port4Btn.BackColor = System.Drawing.Color.FromArgb(128, 255, 225);
            this.port4Btn.Location = new System.Drawing.Point(151, 8);
            this.port4Btn.Name = "port4Btn";
            this.port4Btn.Size = new System.Drawing.Size(77, 27);
            this.port4Btn.TabIndex = 1;
            this.port4Btn.Text = "Port 4";
            this.port4Btn.UseVisualStyleBackColor = false;
            this.port4Btn.Click += new System.EventHandler(this.port4Btn_Click);
            // 
            // port4LO
            // 
            this.port4LO.AutoSize = true;
            this.port4LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port4LO.Location = new System.Drawing.Point(21, 13);
            this.port4LO.Name = "port4LO";
            this.port4LO.Size = new System.Drawing.Size(104, 16);
            this.port4LO.TabIndex = 0;
            this.port4LO.Text = "Port 4             ---->";
            // 
            // ReassignPortsSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 302);
            this.Controls.Add(this.port4GrpBox);
            this.Controls.Add(this.port3GrpBox);
            this.Controls.Add(this.port2GrpBox);
            this.Controls.Add(this.port1GrpBox);
            this.Controls.Add(this.newPortsLO);
            this.Controls.Add(this.oldPortsLO);
            this.Controls.Add(this.applyBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReassignPortsSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reassign Ports";
            this.TopMost = true;
            this.port1GrpBox.ResumeLayout(false);
            this.port1GrpBox.PerformLayout();
            this.port2GrpBox.ResumeLayout(false);
            this.port2GrpBox.PerformLayout();
            this.port3GrpBox.ResumeLayout(false);
            this.port3GrpBox.PerformLayout();
            this.port4GrpBox.ResumeLayout(false);
            this.port4GrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


	    #endregion General
    }
}
