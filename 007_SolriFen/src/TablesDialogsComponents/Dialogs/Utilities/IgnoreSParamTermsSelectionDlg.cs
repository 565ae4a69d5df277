/*
 * Lets the user pick which of sixteen four-port S-parameter terms to ignore, and whether
 * transmission terms are set to 1 or 0. A caller fills the check boxes and radio buttons through
 * SetInitialTerms, shows the form, and then reads the choices back with GetTerms for each term and
 * GetTransmissionSetToTerm. The choices live only in the controls' checked states; the Apply
 * button just closes the form. The blue note label follows the selected radio button through one
 * CheckedChanged handler that both buttons share.
 */
using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public class IgnoreSParamTermsSelectionDlg : Form
    {
        private Button applyBtn;
        private GroupBox groupBox1;
        private CheckBox s44CheckBox4P;
        private CheckBox s43CheckBox4P;
        private CheckBox s41CheckBox4P;
        private CheckBox s42CheckBox4P;
        private CheckBox s34CheckBox4P;
        private CheckBox s33CheckBox4P;
        private CheckBox s31CheckBox4P;
        private CheckBox s32CheckBox4P;
        private CheckBox s24CheckBox4P;
        private CheckBox s23CheckBox4P;
        private CheckBox s14CheckBox4P;
        private CheckBox s13CheckBox4P;
        private CheckBox s21CheckBox4P;
        private CheckBox s12CheckBox4P;
        private CheckBox s22CheckBox4P;
        private CheckBox s11CheckBox4P;
        private Label noteLO;
        private GroupBox groupBox2;
        private RadioButton transmissionSetTo0;
        private RadioButton transmissionSetToOneBtn;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public IgnoreSParamTermsSelectionDlg()
        {
            InitializeComponent();
            // Hides the title-bar control box, leaving the Apply button as the on-form way to
            // close.
            ControlBox = false;
        }

        public IgnoreSParamTermsSelectionDlg(MTEnum.PortNumberEnum p)
        {
            InitializeComponent();
            ControlBox = false;   
        }

        /// <summary>
        /// The table needs an entry for each of the sixteen terms, or its indexer throws on the
        /// first missing key; each value becomes the checked state of the matching box.
        /// </summary>
        public void SetInitialTerms(IDictionary<MTEnum.SparamSXPEnum, bool> table, ushort transmissionTerm)
        {
            s11CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S11];
            s12CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S12];
            s21CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S21];
            s22CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S22];
            s13CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S13];
            s31CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S31];
            s23CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S23];
            s32CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S32];
            s33CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S33];
            s14CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S14];

            s41CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S41];
            s42CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S42];
            s24CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S24];
            s34CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S34];
            s43CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S43];
            s44CheckBox4P.Checked = table[MTEnum.SparamSXPEnum.S44];

            // Any nonzero transmissionTerm counts as 1. Flipping a radio button raises
            // CheckedChanged, which updates the note. When the button already matches, no event
            // fires, so the note is set directly. For example, transmissionTerm 0 with the
            // designer-default 0 button checked leaves the radio buttons as they are and replaces
            // the "1 or 0" note with the 0 text.
            if (transmissionTerm == 0)
            {
                // Checking one radio button unchecks the other in the same group box.
                if (transmissionSetToOneBtn.Checked)
                    transmissionSetTo0.Checked = true;
                else
                    UpdateTransmissionSetToText(0);
            }
            else
            {
                if (transmissionSetTo0.Checked)
                    transmissionSetToOneBtn.Checked = true;
                else
                    UpdateTransmissionSetToText(1);
            }      
        }

        /// <summary>
        /// Any value that no case matches returns false.
        /// </summary>
        public bool GetTerms(MTEnum.SparamSXPEnum r)
        {
            bool ret = false;

            switch (r)
            {
                case MTEnum.SparamSXPEnum.S11:
                    ret = s11CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S12:
                    ret = s12CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S13:
                    ret = s13CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S14:
                    ret = s14CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S21:
                    ret = s21CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S22:
                    ret = s22CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S23:
                    ret = s23CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S24:
                    ret = s24CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S31:
                    ret = s31CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S32:
                    ret = s32CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S33:
                    ret = s33CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S34:
                    ret = s34CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S41:
                    ret = s41CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S42:
                    ret = s42CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S43:
                    ret = s43CheckBox4P.Checked;
                    break;
                case MTEnum.SparamSXPEnum.S44:
                    ret = s44CheckBox4P.Checked;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns 1 only while the "1" button is checked; otherwise returns 0.
        /// </summary>
        public ushort GetTransmissionSetToTerm()
        {       
            if (transmissionSetToOneBtn.Checked)
                return 1;       

            return 0;
        }

        private void applyBtn_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so the caller reads the same control states however the form
            // was closed.
            Close();
        }

        private void UpdateTransmissionSetToText(ushort val)
        {           
            // Zero picks the 0 text; every other value picks the 1 text.
            if(val ==0)
            {           
                noteLO.Text = "(Sets Reflections to 0 and Transmission to 0)";
            }
            else
            {
                noteLO.Text = "(Sets Reflections to 0 and Transmission to 1)";
            }
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch fires it twice, once for each button.
        /// Each call reads transmissionSetTo0 and writes the same text, so the order of the two
        /// calls does not change the result.
        /// </summary>
        private void transmissionSetTo_CheckedChanged(object sender, EventArgs e)
        {
            if (transmissionSetTo0.Checked)
            {                
                UpdateTransmissionSetToText(0);               
            }
            else
            {            
                UpdateTransmissionSetToText(1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check boxes form a 4x4 grid, with rows at y 37, 66, 92 and 116 and columns at x 23,
        /// 90, 152 and 217. The row follows the first digit of the term and the column the second;
        /// S23, for example, sits at (152, 66). The note label starts with text that covers both
        /// choices until SetInitialTerms or a radio change replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            applyBtn = new Button();
            groupBox1 = new GroupBox();
            s44CheckBox4P = new CheckBox();
            s43CheckBox4P = new CheckBox();
            s41CheckBox4P = new CheckBox();
            s42CheckBox4P = new CheckBox();
            s34CheckBox4P = new CheckBox();
            s33CheckBox4P = new CheckBox();
            s31CheckBox4P = new CheckBox();
            s32CheckBox4P = new CheckBox();
            s24CheckBox4P = new CheckBox();
            s23CheckBox4P = new CheckBox();
            s14CheckBox4P = new CheckBox();
            s13CheckBox4P = new CheckBox();
            s21CheckBox4P = new CheckBox();
            s12CheckBox4P = new CheckBox();
            s22CheckBox4P = new CheckBox();
            s11CheckBox4P = new CheckBox();
            noteLO = new Label();
            groupBox2 = new GroupBox();
            transmissionSetTo0 = new RadioButton();
            transmissionSetToOneBtn = new RadioButton();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // applyBtn
            // 
            applyBtn.Location = new Point(97, 260);
            applyBtn.Name = "applyBtn";
            applyBtn.Size = new Size(112, 26);
            applyBtn.TabIndex = 0;
            applyBtn.Text = "Apply";
            applyBtn.UseVisualStyleBackColor = true;
            applyBtn.Click += new EventHandler(applyBtn_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(s44CheckBox4P);
            groupBox1.Controls.Add(s43CheckBox4P);
            groupBox1.Controls.Add(s41CheckBox4P);
            groupBox1.Controls.Add(s42CheckBox4P);
            groupBox1.Controls.Add(s34CheckBox4P);
            groupBox1.Controls.Add(s33CheckBox4P);
            groupBox1.Controls.Add(s31CheckBox4P);
            groupBox1.Controls.Add(s32CheckBox4P);
            groupBox1.Controls.Add(s24CheckBox4P);
            groupBox1.Controls.Add(s23CheckBox4P);
            groupBox1.Controls.Add(s14CheckBox4P);
            groupBox1.Controls.Add(s13CheckBox4P);
            groupBox1.Controls.Add(s21CheckBox4P);
            groupBox1.Controls.Add(s12CheckBox4P);
            groupBox1.Controls.Add(s22CheckBox4P);
            groupBox1.Controls.Add(s11CheckBox4P);
            groupBox1.Location = new Point(12, 71);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(285, 158);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Select terms to ignore (terms refer to native ports)";
            // 
            // s44CheckBox4P
            // 
            s44CheckBox4P.AutoSize = true;
            s44CheckBox4P.Location = new Point(217, 116);
            s44CheckBox4P.Name = "s44CheckBox4P";
            s44CheckBox4P.Size = new Size(45, 17);
            s44CheckBox4P.TabIndex = 33;
            s44CheckBox4P.Text = "S44";
            s44CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s43CheckBox4P
            // 
            s43CheckBox4P.AutoSize = true;
            s43CheckBox4P.Location = new Point(152, 116);
            s43CheckBox4P.Name = "s43CheckBox4P";
            s43CheckBox4P.Size = new Size(45, 17);
            s43CheckBox4P.TabIndex = 32;
            s43CheckBox4P.Text = "S43";
            s43CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s41CheckBox4P
            // 
            s41CheckBox4P.AutoSize = true;
            s41CheckBox4P.Location = new Point(23, 116);
            s41CheckBox4P.Name = "s41CheckBox4P";
            s41CheckBox4P.Size = new Size(45, 17);
            s41CheckBox4P.TabIndex = 31;
            s41CheckBox4P.Text = "S41";
            s41CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s42CheckBox4P
            // 
            s42CheckBox4P.AutoSize = true;
            s42CheckBox4P.Location = new Point(90, 116);
            s42CheckBox4P.Name = "s42CheckBox4P";
            s42CheckBox4P.Size = new Size(45, 17);
            s42CheckBox4P.TabIndex = 30;
            s42CheckBox4P.Text = "S42";
            s42CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s34CheckBox4P
            // 
            s34CheckBox4P.AutoSize = true;
            s34CheckBox4P.Location = new Point(217, 92);
            s34CheckBox4P.Name = "s34CheckBox4P";
            s34CheckBox4P.Size = new Size(45, 17);
            s34CheckBox4P.TabIndex = 29;
            s34CheckBox4P.Text = "S34";
            s34CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s33CheckBox4P
            // 
            s33CheckBox4P.AutoSize = true;
            s33CheckBox4P.Location = new Point(152, 92);
            s33CheckBox4P.Name = "s33CheckBox4P";
            s33CheckBox4P.Size = new Size(45, 17);
            s33CheckBox4P.TabIndex = 28;
            s33CheckBox4P.Text = "S33";
            s33CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s31CheckBox4P
            // 
            s31CheckBox4P.AutoSize = true;
            s31CheckBox4P.Location = new Point(23, 92);
            s31CheckBox4P.Name = "s31CheckBox4P";
            s31CheckBox4P.Size = new Size(45, 17);
            s31CheckBox4P.TabIndex = 27;
            s31CheckBox4P.Text = "S31";
            s31CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s32CheckBox4P
            // 
            s32CheckBox4P.AutoSize = true;
            s32CheckBox4P.Location = new Point(90, 92);
            s32CheckBox4P.Name = "s32CheckBox4P";
            s32CheckBox4P.Size = new Size(45, 17);
            s32CheckBox4P.TabIndex = 26;
            s32CheckBox4P.Text = "S32";
            s32CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s24CheckBox4P
            // 
            s24CheckBox4P.AutoSize = true;
            s24CheckBox4P.Location = new Point(217, 66);
            s24CheckBox4P.Name = "s24CheckBox4P";
            s24CheckBox4P.Size = new Size(45, 17);
            s24CheckBox4P.TabIndex = 25;
            s24CheckBox4P.Text = "S24";
            s24CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s23CheckBox4P
            // 
            s23CheckBox4P.AutoSize = true;
            s23CheckBox4P.Location = new Point(152, 66);
            s23CheckBox4P.Name = "s23CheckBox4P";
            s23CheckBox4P.Size = new Size(45, 17);
            s23CheckBox4P.TabIndex = 24;
            s23CheckBox4P.Text = "S23";
            s23CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s14CheckBox4P
            // 
            s14CheckBox4P.AutoSize = true;
            s14CheckBox4P.Location = new Point(217, 37);
            s14CheckBox4P.Name = "s14CheckBox4P";
            s14CheckBox4P.Size = new Size(45, 17);
            s14CheckBox4P.TabIndex = 23;
            s14CheckBox4P.Text = "S14";
            s14CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s13CheckBox4P
            // 
            s13CheckBox4P.AutoSize = true;
            s13CheckBox4P.Location = new Point(152, 37);
            s13CheckBox4P.Name = "s13CheckBox4P";
            s13CheckBox4P.Size = new Size(45, 17);
            s13CheckBox4P.TabIndex = 22;
            s13CheckBox4P.Text = "S13";
            s13CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s21CheckBox4P
            // 
            s21CheckBox4P.AutoSize = true;
            s21CheckBox4P.Location = new Point(23, 66);
            s21CheckBox4P.Name = "s21CheckBox4P";
            s21CheckBox4P.Size = new Size(45, 17);
            s21CheckBox4P.TabIndex = 21;
            s21CheckBox4P.Text = "S21";
            s21CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s12CheckBox4P
            // 
            s12CheckBox4P.AutoSize = true;
            s12CheckBox4P.Location = new Point(90, 37);
            s12CheckBox4P.Name = "s12CheckBox4P";
            s12CheckBox4P.Size = new Size(45, 17);
            s12CheckBox4P.TabIndex = 20;
            s12CheckBox4P.Text = "S12";
            s12CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s22CheckBox4P
            // 
            s22CheckBox4P.AutoSize = true;
            s22CheckBox4P.Location = new Point(90, 66);
            s22CheckBox4P.Name = "s22CheckBox4P";
            s22CheckBox4P.Size = new Size(45, 17);
            s22CheckBox4P.TabIndex = 19;
            s22CheckBox4P.Text = "S22";
            s22CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // s11CheckBox4P
            // 
            s11CheckBox4P.AutoSize = true;
            s11CheckBox4P.Location = new Point(23, 37);
            s11CheckBox4P.Name = "s11CheckBox4P";
            s11CheckBox4P.Size = new Size(45, 17);
            s11CheckBox4P.TabIndex = 18;
            s11CheckBox4P.Text = "S11";
            s11CheckBox4P.UseVisualStyleBackColor = true;
            // 
            // noteLO
            // 
            noteLO.AutoSize = true;
            noteLO.ForeColor = Color.Blue;
            noteLO.Location = new Point(12, 232);
            noteLO.Name = "noteLO";
            noteLO.Size = new Size(238, 13);
            noteLO.TabIndex = 2;
            noteLO.Text = "(Sets Reflections to 0 and Transmission to 1 or 0)";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(transmissionSetTo0);
            groupBox2.Controls.Add(transmissionSetToOneBtn);
            groupBox2.Location = new Point(12, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(285, 46);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Transmission terms set to :";
            // 
            // transmissionSetTo0
            // 
            transmissionSetTo0.AutoSize = true;
            transmissionSetTo0.Checked = true;
            transmissionSetTo0.Location = new Point(125, 19);
            transmissionSetTo0.Name = "transmissionSetTo0";
            transmissionSetTo0.Size = new Size(31, 17);
            transmissionSetTo0.TabIndex = 1;
            transmissionSetTo0.TabStop = true;
            transmissionSetTo0.Text = "0";
            transmissionSetTo0.UseVisualStyleBackColor = true;
            transmissionSetTo0.CheckedChanged += new EventHandler(transmissionSetTo_CheckedChanged);
            // 
            // transmissionSetToOneBtn
            // 
            transmissionSetToOneBtn.AutoSize = true;
            transmissionSetToOneBtn.Location = new Point(23, 19);
            transmissionSetToOneBtn.Name = "transmissionSetToOneBtn";
            transmissionSetToOneBtn.Size = new Size(31, 17);
            transmissionSetToOneBtn.TabIndex = 0;
            transmissionSetToOneBtn.TabStop = true;
            transmissionSetToOneBtn.Text = "1";
            transmissionSetToOneBtn.UseVisualStyleBackColor = true;
            transmissionSetToOneBtn.CheckedChanged += new EventHandler(transmissionSetTo_CheckedChanged);
            // 
            // IgnoreSParamTermsSelectionDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 298);
            Controls.Add(groupBox2);
            Controls.Add(noteLO);
            Controls.Add(groupBox1);
            Controls.Add(applyBtn);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IgnoreSParamTermsSelectionDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ignore Terms From S4P File";
            TopMost = true;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
