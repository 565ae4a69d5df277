/*
 * Converts a time length in picoseconds to an air-equivalent length in millimetres. The user
 * enters picoseconds and a dielectric constant, and the Calculate button puts the result into a
 * read-only box and into a field that LengthInMM returns to the caller. Editing either input
 * enables Calculate again, and every calculation attempt disables it. Each load resets all inputs
 * and the stored result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ConvertpsTOmmDlg : BaseDialogControl
    {
        /// <summary>
        /// Calculated length in mm Label.
        /// </summary>
        private Label caculatedLentghInMmLabel;

        /// <summary>
        /// Dielectric Constant Label.
        /// </summary>
        private Label dielectricConstantLabel;

        /// <summary>
        /// Length in ps Label.
        /// </summary>
        private Label lengthInPsLabel;

        /// <summary>
        /// Calculated Length in mm.
        /// </summary>
        private NumericTextBox lengthInMmPE;

        /// <summary>
        /// Dielectric Constant.
        /// </summary>
        private NumericTextBox dielectricConstantPE;

        /// <summary>
        /// Length in ps.
        /// </summary>
        private NumericTextBox lenghInPsPE;

        /// <summary>
        /// OK button.
        /// </summary>
        private Button okButton;

        /// <summary>
        /// A horizontal line to split the buttons from the controls of the Dialog
        /// </summary>
        private Label divider;

        /// <summary>
        /// Caculate Button.
        /// </summary>
        private Button caculateButton;

        /// <summary>
        /// Holds the last result from a successful Calculate. It stays 0.0 until then and is reset
        /// to 0.0 on each load.
        /// </summary>
        double lengthInMM = 0.0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public ConvertpsTOmmDlg()
            : base()
        {
            InitializeComponent();
            // Sets 1.0 as the default so a fresh dialog never divides by the square root of zero.
            dielectricConstantPE.Text = "1.0";
        }


        /// <summary>
        ///Distance in mm after the conversion from ps to mm
        /// </summary>
        public double LengthInMM
        {
            // Callers get 0.0 here unless Calculate succeeded after the last load, even when OK is
            // pressed without calculating.
            get { return lengthInMM; }
        }

        #region Event Procedures and support functions

        /// <summary>
        /// Resets the values on every load, so a reused instance does not show or return the
        /// previous conversion.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //Parametes sometimes are not updates because of the referenceing of this
            //becuase of the winform engine, but because of that we set them to 0

            lenghInPsPE.Text = "0.0";
            dielectricConstantPE.Text = "1.0";
            lengthInMM = 0.0;
            lengthInMmPE.Text = "0.0";
        }

        /// <summary>
        /// The event fires when the Caculate buttin is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void caculateButton_Click(object sender, EventArgs e)
        {

            // A zero constant would divide by Math.Sqrt(0). The check is made here as well as
            // through the box's ZeroNotAllowed setting.
            if (dielectricConstantPE.Value == 0)
            {
                MessageBox.Show(this, "Dielectric Constant cannot be 0.", "Data Entry Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Multiplies picoseconds by 0.3 mm per ps and divides by the square root of the
                // dielectric constant. For example, 100 ps with a constant of 4 gives 100 * 0.3 /
                // 2 = 15 mm.
                lengthInMM = (lenghInPsPE.Value * 0.3) /
                    Math.Sqrt(dielectricConstantPE.Value);

                lengthInMmPE.Text = Convert.ToString(lengthInMM);
            }
            // This runs after both the error branch and the success branch. Only Text_Changed
            // enables the button again.
            caculateButton.Enabled = false;
        }

        /// <summary>
        /// The user have changed some of the NumericTexbox values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_Changed(object sender, EventArgs e)
        {
            // Wired to TextChanged on the picosecond and dielectric-constant boxes, and also fired
            // by the resets in the constructor and OnLoad.
            caculateButton.Enabled = true;
        }



        /// <summary>
        /// Handles clicks of the [OK] button by closing the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Attached to Leave on both input boxes. It only passes the event on to the base handling.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);

        }

        #endregion Event Procedures and support functions

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base
            // class clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Initializes all the components of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lenghInPsPE = new NumericTextBox();
            this.dielectricConstantPE = new NumericTextBox();
            this.lengthInMmPE = new NumericTextBox();
            this.lengthInPsLabel = new System.Windows.Forms.Label();
            this.dielectricConstantLabel = new System.Windows.Forms.Label();
            this.caculatedLentghInMmLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.divider = new System.Windows.Forms.Label();
            this.caculateButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(caculateButton);
            this.scrollablePanel.Controls.Add(this.divider);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(caculatedLentghInMmLabel);
            this.scrollablePanel.Controls.Add(dielectricConstantLabel);
            this.scrollablePanel.Controls.Add(this.lengthInPsLabel);
            this.scrollablePanel.Controls.Add(this.lengthInMmPE);
            this.scrollablePanel.Controls.Add(this.dielectricConstantPE);
            this.scrollablePanel.Controls.Add(this.lenghInPsPE);
            this.scrollablePanel.Size = new System.Drawing.Size(345, 191);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(345, 191);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(345, 216);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // lenghInPsPE
            // 
            this.lenghInPsPE.AllowSpace = false;
            this.lenghInPsPE.Location = new System.Drawing.Point(130, 23);
            this.lenghInPsPE.Maximum = 10000000000D;
            this.lenghInPsPE.MaxLength = 9;
            this.lenghInPsPE.Minimum = -10000000000D;
            this.lenghInPsPE.Name = "lenghInPsPE";
            this.lenghInPsPE.Size = new System.Drawing.Size(60, 20);
            this.lenghInPsPE.TabIndex = 1;
            this.lenghInPsPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lenghInPsPE.ZeroNotAllowed = false;
            this.lenghInPsPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            this.lenghInPsPE.TextChanged += new EventHandler(this.Text_Changed);
            // 
            // dielectricConstantPE
            // 
            this.dielectricConstantPE.AllowSpace = false;
            this.dielectricConstantPE.Location = new System.Drawing.Point(162, 58);
            this.dielectricConstantPE.Maximum = 10000000000D;
            this.dielectricConstantPE.MaxLength = 9;
            this.dielectricConstantPE.Minimum = 0;
            this.dielectricConstantPE.Name = "dielectricConstantPE";
            this.dielectricConstantPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricConstantPE.TabIndex = 2;
            this.dielectricConstantPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricConstantPE.ZeroNotAllowed = true;
            this.dielectricConstantPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            this.dielectricConstantPE.TextChanged += new EventHandler(this.Text_Changed);
            // 
            // lengthInMmPE
            // 
            this.lengthInMmPE.AllowSpace = false;
            this.lengthInMmPE.Location = new System.Drawing.Point(194, 142);
            this.lengthInMmPE.Maximum = 10000000000D;
            this.lengthInMmPE.MaxLength = 9;
            this.lengthInMmPE.Minimum = 0;
            this.lengthInMmPE.Name = "lengthInMmPE";
            this.lengthInMmPE.ReadOnly = true;
            this.lengthInMmPE.Size = new System.Drawing.Size(60, 20);
            this.lengthInMmPE.TabIndex = 5;
            this.lengthInMmPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lengthInMmPE.ZeroNotAllowed = false;
            // 
            // lengthInPsLabel
            // 
            this.lengthInPsLabel.AutoSize = true;
            this.lengthInPsLabel.Location = new System.Drawing.Point(35, 26);
            this.lengthInPsLabel.Name = "lengthInPsLabel";
            this.lengthInPsLabel.Size = new System.Drawing.Size(89, 13);
            this.lengthInPsLabel.TabIndex = 6;
            this.lengthInPsLabel.Text = "Enter length in ps";
            // 
            // dielectricConstantLabel
            // 
            this.dielectricConstantLabel.AutoSize = true;
            this.dielectricConstantLabel.Location = new System.Drawing.Point(35, 61);
            this.dielectricConstantLabel.Name = "dielectricConstantLabel";
            this.dielectricConstantLabel.Size = new System.Drawing.Size(121, 13);
            this.dielectricConstantLabel.TabIndex = 7;
            this.dielectricConstantLabel.Text = "Enter dielectric constant";
            // 
            // caculatedLentghInMmLabel
            // 
            this.caculatedLentghInMmLabel.AutoSize = true;
            this.caculatedLentghInMmLabel.Location = new System.Drawing.Point(35, 145);
            this.caculatedLentghInMmLabel.Name = "caculatedLentghInMmLabel";
            this.caculatedLentghInMmLabel.Size = new System.Drawing.Size(149, 13);
            this.caculatedLentghInMmLabel.TabIndex = 8;
            this.caculatedLentghInMmLabel.Text = "Air equivalent length in mm is :";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(129, 179);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // divider
            // 
            this.divider.AutoSize = true;
            this.divider.Location = new System.Drawing.Point(35, 90);
            this.divider.Name = "divider";
            this.divider.Size = new System.Drawing.Size(271, 13);
            this.divider.TabIndex = 13;
            this.divider.Text = "----------------------------------------------------------------------------------------";
            // 
            // caculateButton
            // 
            this.caculateButton.Location = new System.Drawing.Point(38, 106);
            this.caculateButton.Name = "caculateButton";
            this.caculateButton.Size = new System.Drawing.Size(200, 23);
            this.caculateButton.TabIndex = 3;
            this.caculateButton.Text = "Calculate Air Equivalent Length";
            this.caculateButton.UseVisualStyleBackColor = true;
            this.caculateButton.Click += new System.EventHandler(caculateButton_Click);

            // 
            // ConvertpsTOmmDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(345, 216);
            this.Name = "ConvertpsTOmmDlg";
            this.Text = "Air Equivalent Length Conversion (from ps to mm)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
