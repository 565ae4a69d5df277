/*
 * Provides a dialog that shows a title, an instruction and a text box prefilled with the current
 * text. OK closes the dialog and keeps the edited text, Cancel first restores the initial text,
 * and pressing Enter acts like OK. No DialogResult is set, so the caller reads TextValue after the
 * dialog closes, and that value is capped at 12 characters. Showing the dialog opens the on-screen
 * keyboard and focuses the text box, and hiding it closes the keyboard.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Utilities;
using System.Diagnostics;
using System.ComponentModel; 

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class EditTextBoxDlg : Form
    {
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.instructionLO = new System.Windows.Forms.RichTextBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // instructionLO
            // 
            this.instructionLO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionLO.Location = new System.Drawing.Point(34, 23);
            this.instructionLO.Name = "instructionLO";
            this.instructionLO.ReadOnly = true;
            this.instructionLO.Size = new System.Drawing.Size(344, 46);
            this.instructionLO.TabIndex = 13;
            this.instructionLO.Text = "Enter Alternate Trace Name. Maximum of 12 characters allowed.  Select OK when don" +
                "e.";
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(216, 101);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(73, 34);
            this.cancelBtn.TabIndex = 15;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.okBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.Location = new System.Drawing.Point(113, 101);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(73, 34);
            this.okBtn.TabIndex = 14;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(93, 75);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(207, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // EditTextBoxDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 145);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.instructionLO);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Name = "EditTextBoxDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EditTextBoxDlg";
            this.VisibleChanged += new System.EventHandler(this.EditTextBoxDlg_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        System.ComponentModel.IContainer components = null;


        private RichTextBox instructionLO;
        private Button cancelBtn;
        private Button okBtn;

        /// <summary>
        /// Copy of the constructor's text, which Cancel writes back into the text box.
        /// </summary>
        string initialText = "";

        private TextBox textBox1;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="title"></param>
        /// <param name="instr"></param>
        /// <param name="currText"></param>
        public EditTextBoxDlg(string title, string instr, string currText)
        {
            InitializeComponent();
            // With the control box off, the title bar shows no close button, so OK, Cancel or
            // Enter are the intended ways out.
            this.ControlBox = false;
            this.Title = title;
            this.Instruction = instr;
            this.TextValue = currText;
            initialText = currText;
        }

        /// <summary>
        /// Title member
        /// </summary>
        string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Instruction member
        /// </summary>
        string Instruction
        {
            get
            {
                return instructionLO.Text;
            }
            set
            {
                instructionLO.Text = value;
            }
        }

        /// <summary>
        /// Text Value member
        /// </summary>
        public string TextValue
        {
            get 
            {
                // The box itself is not limited; truncation happens only on read. For example, a
                // 14-character entry "ABCDEFGHIJKLMN" is returned as "ABCDEFGHIJKL".
                if (textBox1.Text.Length > 12)
                    return textBox1.Text.Substring(0, 12);
                else
                    return textBox1.Text; 
            
            }
            set { textBox1.Text = value;  }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Restoring the initial text makes TextValue report the pre-edit value, which is still
            // capped at 12 characters on read.
            TextValue = initialText;
            this.Close();
        }

        private void EditTextBoxDlg_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The keyboard is shown first, then focus is forced onto the text box so typing
                // goes straight into it.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                this.ActiveControl = textBox1;
                textBox1.Focus();
                textBox1.Select();
            }
            else
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter is handled, and it is routed to the OK handler; passing null arguments
            // works because that handler does not use them.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    okBtn_Click(null, null);
                    break;
            }
        }


    }
}
