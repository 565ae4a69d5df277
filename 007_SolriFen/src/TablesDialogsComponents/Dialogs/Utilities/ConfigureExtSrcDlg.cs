/*
 * Modal dialog for editing the addresses of four external sources held by an IGPIBConfiguration.
 * The constructor reads each address from the configuration and puts it into a field and its
 * NumericUpDown at once. Apply writes the four control values back in source order. Cancel closes
 * the dialog without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public class ConfigureExtSrcDlg : Form
    {
        /// <summary>
        /// Kept so that Apply writes to the same configuration the constructor read from.
        /// </summary>
        private IGPIBConfiguration gpib = null;

        private int src1Address = 0;
        private int src2Address = 0;
        private int src3Address = 0;
        private int src4Address = 0;

        protected NumericUpDown extSrc1PE;
        protected NumericUpDown extSrc2PE;
        protected NumericUpDown extSrc3PE;
        protected NumericUpDown extSrc4PE;

        private Button cancelBtn;
        private Button doneBtn;

        private GroupBox extSrc1GrpBox;
        private GroupBox extSrc2GrpBox;
        private GroupBox extSrc3GrpBox;
        private GroupBox extSrc4GrpBox;

        private System.ComponentModel.IContainer components = null;

        public int Src1Address
        {
            get { return this.src1Address; }
            set
            {
                this.src1Address = value;
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its 1 to 30
                // range, so an address of 0 or 31 fails here.
                this.extSrc1PE.Value = Convert.ToDecimal(value);
            }
        }
        public int Src2Address
        {
            get { return this.src2Address; }
            set
            {
                this.src2Address = value;
                this.extSrc2PE.Value = Convert.ToDecimal(value);
            }
        }
        public int Src3Address
        {
            get { return this.src3Address; }
            set
            {
                this.src3Address = value;
                this.extSrc3PE.Value = Convert.ToDecimal(value);
            }
        }
        public int Src4Address
        {
            get { return this.src4Address; }
            set
            {
                this.src4Address = value;
                this.extSrc4PE.Value = Convert.ToDecimal(value);
            }
        }

        public ConfigureExtSrcDlg(IGPIBConfiguration gpib)
        {
            // Must run first because the Src setters write to controls that it creates.
            this.InitializeComponent();
            this.gpib = gpib;
            // The designer defaults (4, 5, 2, 3) are replaced here; a null gpib throws on this
            // first call.
            this.Src1Address = gpib.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource1);
            this.Src2Address = gpib.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource2);
            this.Src3Address = gpib.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource3);
            this.Src4Address = gpib.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource4);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // cancelBtn also has DialogResult Cancel, so a modal caller sees Cancel.
            this.Close();
        }

        /// <summary>
        /// Writes the control values, not the Src fields. Once one call throws, the later sources
        /// are skipped, the error is shown and the dialog stays open so Apply can be retried.
        /// </summary>
        private void doneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                gpib.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource1, Convert.ToInt32(extSrc1PE.Value));
                gpib.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource2, Convert.ToInt32(extSrc2PE.Value));
                gpib.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource3, Convert.ToInt32(extSrc3PE.Value));
                gpib.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSource4, Convert.ToInt32(extSrc4PE.Value));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // doneBtn carries DialogResult OK, so without this reset the form would close
                // after the error.
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the four spinners allows whole numbers from 1 to 30, and Apply converts them
        /// with Convert.ToInt32.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelBtn = new System.Windows.Forms.Button();
            this.doneBtn = new System.Windows.Forms.Button();
            this.extSrc1GrpBox = new System.Windows.Forms.GroupBox();
            this.extSrc1PE = new System.Windows.Forms.NumericUpDown();
            this.extSrc2GrpBox = new System.Windows.Forms.GroupBox();
            this.extSrc2PE = new System.Windows.Forms.NumericUpDown();
            this.extSrc3GrpBox = new System.Windows.Forms.GroupBox();
            this.extSrc3PE = new System.Windows.Forms.NumericUpDown();
            this.extSrc4GrpBox = new System.Windows.Forms.GroupBox();
            this.extSrc4PE = new System.Windows.Forms.NumericUpDown();
            this.extSrc1GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extSrc1PE)).BeginInit();
            this.extSrc2GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extSrc2PE)).BeginInit();
            this.extSrc3GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extSrc3PE)).BeginInit();
            this.extSrc4GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extSrc4PE)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(150, 173);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 38);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // doneBtn
            // 
            this.doneBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneBtn.Location = new System.Drawing.Point(35, 173);
            this.doneBtn.Margin = new System.Windows.Forms.Padding(4);
            this.doneBtn.Name = "doneBtn";
            this.doneBtn.Size = new System.Drawing.Size(87, 38);
            this.doneBtn.TabIndex = 4;
            this.doneBtn.Text = "Apply";
            this.doneBtn.UseVisualStyleBackColor = true;
            this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
            // 
            // extSrc1GrpBox
            // 
            this.extSrc1GrpBox.Controls.Add(this.extSrc1PE);
            this.extSrc1GrpBox.Location = new System.Drawing.Point(34, 24);
            this.extSrc1GrpBox.Name = "extSrc1GrpBox";
            this.extSrc1GrpBox.Size = new System.Drawing.Size(88, 46);
            this.extSrc1GrpBox.TabIndex = 6;
            this.extSrc1GrpBox.TabStop = false;
            this.extSrc1GrpBox.Text = "Ext. Source 1";
            // 
            // extSrc1PE
            // 
            this.extSrc1PE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extSrc1PE.Location = new System.Drawing.Point(17, 18);
            this.extSrc1PE.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc1PE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc1PE.Name = "extSrc1PE";
            this.extSrc1PE.Size = new System.Drawing.Size(41, 22);
            this.extSrc1PE.TabIndex = 4;
            this.extSrc1PE.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // extSrc2GrpBox
            // 
            this.extSrc2GrpBox.Controls.Add(this.extSrc2PE);
            this.extSrc2GrpBox.Location = new System.Drawing.Point(34, 93);
            this.extSrc2GrpBox.Name = "extSrc2GrpBox";
            this.extSrc2GrpBox.Size = new System.Drawing.Size(88, 46);
            this.extSrc2GrpBox.TabIndex = 7;
            this.extSrc2GrpBox.TabStop = false;
            this.extSrc2GrpBox.Text = "Ext. Source 2";
            // 
            // extSrc2PE
            // 
            this.extSrc2PE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extSrc2PE.Location = new System.Drawing.Point(17, 18);
            this.extSrc2PE.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc2PE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc2PE.Name = "extSrc2PE";
            this.extSrc2PE.Size = new System.Drawing.Size(41, 22);
            this.extSrc2PE.TabIndex = 4;
            this.extSrc2PE.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // extSrc3GrpBox
            // 
            this.extSrc3GrpBox.Controls.Add(this.extSrc3PE);
            this.extSrc3GrpBox.Location = new System.Drawing.Point(150, 24);
            this.extSrc3GrpBox.Name = "extSrc3GrpBox";
            this.extSrc3GrpBox.Size = new System.Drawing.Size(88, 46);
            this.extSrc3GrpBox.TabIndex = 8;
            this.extSrc3GrpBox.TabStop = false;
            this.extSrc3GrpBox.Text = "Ext. Source 3";
            // 
            // extSrc3PE
            // 
            this.extSrc3PE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extSrc3PE.Location = new System.Drawing.Point(17, 18);
            this.extSrc3PE.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc3PE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc3PE.Name = "extSrc3PE";
            this.extSrc3PE.Size = new System.Drawing.Size(41, 22);
            this.extSrc3PE.TabIndex = 4;
            this.extSrc3PE.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // extSrc4GrpBox
            // 
            this.extSrc4GrpBox.Controls.Add(this.extSrc4PE);
            this.extSrc4GrpBox.Location = new System.Drawing.Point(150, 93);
            this.extSrc4GrpBox.Name = "extSrc4GrpBox";
            this.extSrc4GrpBox.Size = new System.Drawing.Size(88, 46);
            this.extSrc4GrpBox.TabIndex = 9;
            this.extSrc4GrpBox.TabStop = false;
            this.extSrc4GrpBox.Text = "Ext. Source 4";
            // 
            // extSrc4PE
            // 
            this.extSrc4PE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extSrc4PE.Location = new System.Drawing.Point(17, 18);
            this.extSrc4PE.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc4PE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc4PE.Name = "extSrc4PE";
            this.extSrc4PE.Size = new System.Drawing.Size(41, 22);
            this.extSrc4PE.TabIndex = 4;
            this.extSrc4PE.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // ConfigureExtSrcDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 230);
            this.Controls.Add(this.extSrc4GrpBox);
            this.Controls.Add(this.extSrc3GrpBox);
            this.Controls.Add(this.extSrc2GrpBox);
            this.Controls.Add(this.extSrc1GrpBox);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.doneBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureExtSrcDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Ext. Source Addresses";
            this.TopMost = true;
            this.extSrc1GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extSrc1PE)).EndInit();
            this.extSrc2GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extSrc2PE)).EndInit();
            this.extSrc3GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extSrc3PE)).EndInit();
            this.extSrc4GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extSrc4PE)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
