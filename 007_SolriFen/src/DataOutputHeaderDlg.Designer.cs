using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SolriFen
{
  namespace TablesDialogsComponents
  {
    namespace Dialogs
    {
      partial class DataOutputHeaderDlg
      {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
          this.cancelBtn = new System.Windows.Forms.Button();
          this.generalNote = new System.Windows.Forms.Label();
          this.modelGrpBox = new System.Windows.Forms.GroupBox();
          this.modelCheckBox = new System.Windows.Forms.CheckBox();
          this.modelTextBox = new System.Windows.Forms.TextBox();
          this.deviceIdGrpBox = new System.Windows.Forms.GroupBox();
          this.deviceIdCheckBox = new System.Windows.Forms.CheckBox();
          this.deviceIdTextBox = new System.Windows.Forms.TextBox();
          this.operatorIdGrpBox = new System.Windows.Forms.GroupBox();
          this.operatorIdCheckBox = new System.Windows.Forms.CheckBox();
          this.operatorIdTextBox = new System.Windows.Forms.TextBox();
          this.operatorCommentGrpBox = new System.Windows.Forms.GroupBox();
          this.operatorCommentCheckBox = new System.Windows.Forms.CheckBox();
          this.operatorCommentTextbox = new System.Windows.Forms.TextBox();
          this.dateCheckbox = new System.Windows.Forms.CheckBox();
          this.headerOutputGrpBox = new System.Windows.Forms.GroupBox();
          this.resizeWindowCheckBox = new System.Windows.Forms.CheckBox();
          this.includeHeaderCheckBox = new System.Windows.Forms.CheckBox();
          this.markerCheckbox = new System.Windows.Forms.CheckBox();
          this.outputFormatGrpBox = new System.Windows.Forms.GroupBox();
          this.fourTraceTabularSel = new System.Windows.Forms.RadioButton();
          this.fourTraceGraphicalSel = new System.Windows.Forms.RadioButton();
          this.bmpWithPageSetupSel = new System.Windows.Forms.RadioButton();
          this.logoSetupGrpBox = new System.Windows.Forms.GroupBox();
          this.logoTypeGrpBox = new System.Windows.Forms.GroupBox();
          this.userLogoSel = new System.Windows.Forms.RadioButton();
          this.standardLogoSel = new System.Windows.Forms.RadioButton();
          this.locationOfLogoGrpBox = new System.Windows.Forms.GroupBox();
          this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
          this.logoBrowseBtn = new System.Windows.Forms.Button();
          this.logoPath = new System.Windows.Forms.TextBox();
          this.includeLogoCheckBox = new System.Windows.Forms.CheckBox();
          this.scrollablePanel.SuspendLayout();
          this.toolStripContainer.ContentPanel.SuspendLayout();
          this.toolStripContainer.SuspendLayout();
          this.modelGrpBox.SuspendLayout();
          this.deviceIdGrpBox.SuspendLayout();
          this.operatorIdGrpBox.SuspendLayout();
          this.operatorCommentGrpBox.SuspendLayout();
          this.headerOutputGrpBox.SuspendLayout();
          this.outputFormatGrpBox.SuspendLayout();
          this.logoSetupGrpBox.SuspendLayout();
          this.logoTypeGrpBox.SuspendLayout();
          this.locationOfLogoGrpBox.SuspendLayout();
          this.tableLayoutPanel6.SuspendLayout();
          this.SuspendLayout();
          // 
          // scrollablePanel
          // 
          this.scrollablePanel.Controls.Add(this.logoSetupGrpBox);
          this.scrollablePanel.Controls.Add(this.outputFormatGrpBox);
          this.scrollablePanel.Controls.Add(this.headerOutputGrpBox);
          this.scrollablePanel.Controls.Add(this.applyBtn);
          this.scrollablePanel.Controls.Add(this.cancelBtn);
          this.scrollablePanel.Size = new System.Drawing.Size(598, 433);
          // 
          // toolStripContainer
          // 
          this.toolStripContainer.BottomToolStripPanelVisible = true;
          // 
          // toolStripContainer.ContentPanel
          // 
          this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(598, 433);
          this.toolStripContainer.LeftToolStripPanelVisible = true;
          this.toolStripContainer.RightToolStripPanelVisible = true;
          this.toolStripContainer.Size = new System.Drawing.Size(598, 458);
          this.toolStripContainer.TopToolStripPanelVisible = true;
          // 
          // applyBtn
          // 
          this.applyBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.applyBtn.Location = new System.Drawing.Point(203, 400);
          this.applyBtn.Margin = new System.Windows.Forms.Padding(4);
          this.applyBtn.Name = "applyBtn";
          this.applyBtn.Size = new System.Drawing.Size(104, 38);
          this.applyBtn.TabIndex = 23;
          this.applyBtn.Text = "Apply";
          this.applyBtn.UseVisualStyleBackColor = true;
          this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
          // 
          // cancelBtn
          // 
          this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.cancelBtn.Location = new System.Drawing.Point(326, 400);
          this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
          this.cancelBtn.Name = "cancelBtn";
          this.cancelBtn.Size = new System.Drawing.Size(104, 38);
          this.cancelBtn.TabIndex = 22;
          this.cancelBtn.Text = "Cancel";
          this.cancelBtn.UseVisualStyleBackColor = true;
          this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
          // 
          // generalNote
          // 
          this.generalNote.AutoSize = true;
          this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.generalNote.ForeColor = System.Drawing.Color.Blue;
          this.generalNote.Location = new System.Drawing.Point(29, 16);
          this.generalNote.Name = "generalNote";
          this.generalNote.Size = new System.Drawing.Size(0, 16);
          this.generalNote.TabIndex = 34;
          // 
          // modelGrpBox
          // 
          this.modelGrpBox.Controls.Add(this.modelCheckBox);
          this.modelGrpBox.Controls.Add(this.modelTextBox);
          this.modelGrpBox.Location = new System.Drawing.Point(20, 35);
          this.modelGrpBox.Name = "modelGrpBox";
          this.modelGrpBox.Size = new System.Drawing.Size(231, 48);
          this.modelGrpBox.TabIndex = 35;
          this.modelGrpBox.TabStop = false;
          // 
          // modelCheckBox
          // 
          this.modelCheckBox.AutoSize = true;
          this.modelCheckBox.Location = new System.Drawing.Point(10, 0);
          this.modelCheckBox.Name = "modelCheckBox";
          this.modelCheckBox.Size = new System.Drawing.Size(55, 17);
          this.modelCheckBox.TabIndex = 1;
          this.modelCheckBox.Text = "Model";
          this.modelCheckBox.UseVisualStyleBackColor = true;
          // 
          // modelTextBox
          // 
          this.modelTextBox.Location = new System.Drawing.Point(10, 19);
          this.modelTextBox.Name = "modelTextBox";
          this.modelTextBox.Size = new System.Drawing.Size(215, 20);
          this.modelTextBox.TabIndex = 0;
          // 
          // deviceIdGrpBox
          // 
          this.deviceIdGrpBox.Controls.Add(this.deviceIdCheckBox);
          this.deviceIdGrpBox.Controls.Add(this.deviceIdTextBox);
          this.deviceIdGrpBox.Location = new System.Drawing.Point(282, 35);
          this.deviceIdGrpBox.Name = "deviceIdGrpBox";
          this.deviceIdGrpBox.Size = new System.Drawing.Size(245, 48);
          this.deviceIdGrpBox.TabIndex = 36;
          this.deviceIdGrpBox.TabStop = false;
          // 
          // deviceIdCheckBox
          // 
          this.deviceIdCheckBox.AutoSize = true;
          this.deviceIdCheckBox.Location = new System.Drawing.Point(10, 0);
          this.deviceIdCheckBox.Name = "deviceIdCheckBox";
          this.deviceIdCheckBox.Size = new System.Drawing.Size(74, 17);
          this.deviceIdCheckBox.TabIndex = 1;
          this.deviceIdCheckBox.Text = "Device ID";
          this.deviceIdCheckBox.UseVisualStyleBackColor = true;
          // 
          // deviceIdTextBox
          // 
          this.deviceIdTextBox.Location = new System.Drawing.Point(10, 19);
          this.deviceIdTextBox.Name = "deviceIdTextBox";
          this.deviceIdTextBox.Size = new System.Drawing.Size(224, 20);
          this.deviceIdTextBox.TabIndex = 0;
          // 
          // operatorIdGrpBox
          // 
          this.operatorIdGrpBox.Controls.Add(this.operatorIdCheckBox);
          this.operatorIdGrpBox.Controls.Add(this.operatorIdTextBox);
          this.operatorIdGrpBox.Location = new System.Drawing.Point(20, 89);
          this.operatorIdGrpBox.Name = "operatorIdGrpBox";
          this.operatorIdGrpBox.Size = new System.Drawing.Size(231, 48);
          this.operatorIdGrpBox.TabIndex = 37;
          this.operatorIdGrpBox.TabStop = false;
          // 
          // operatorIdCheckBox
          // 
          this.operatorIdCheckBox.AutoSize = true;
          this.operatorIdCheckBox.Location = new System.Drawing.Point(10, 0);
          this.operatorIdCheckBox.Name = "operatorIdCheckBox";
          this.operatorIdCheckBox.Size = new System.Drawing.Size(98, 17);
          this.operatorIdCheckBox.TabIndex = 1;
          this.operatorIdCheckBox.Text = "Operator Name";
          this.operatorIdCheckBox.UseVisualStyleBackColor = true;
          // 
          // operatorIdTextBox
          // 
          this.operatorIdTextBox.Location = new System.Drawing.Point(10, 19);
          this.operatorIdTextBox.Name = "operatorIdTextBox";
          this.operatorIdTextBox.Size = new System.Drawing.Size(215, 20);
          this.operatorIdTextBox.TabIndex = 0;
          // 
          // operatorCommentGrpBox
          // 
          this.operatorCommentGrpBox.Controls.Add(this.operatorCommentCheckBox);
          this.operatorCommentGrpBox.Controls.Add(this.operatorCommentTextbox);
          this.operatorCommentGrpBox.Location = new System.Drawing.Point(20, 143);
          this.operatorCommentGrpBox.Name = "operatorCommentGrpBox";
          this.operatorCommentGrpBox.Size = new System.Drawing.Size(507, 98);
          this.operatorCommentGrpBox.TabIndex = 38;
          this.operatorCommentGrpBox.TabStop = false;
          // 
          // operatorCommentCheckBox
          // 
          this.operatorCommentCheckBox.AutoSize = true;
          this.operatorCommentCheckBox.Location = new System.Drawing.Point(10, 0);
          this.operatorCommentCheckBox.Name = "operatorCommentCheckBox";
          this.operatorCommentCheckBox.Size = new System.Drawing.Size(114, 17);
          this.operatorCommentCheckBox.TabIndex = 1;
          this.operatorCommentCheckBox.Text = "Operator Comment";
          this.operatorCommentCheckBox.UseVisualStyleBackColor = true;
          // 
          // operatorCommentTextbox
          // 
          this.operatorCommentTextbox.Location = new System.Drawing.Point(10, 19);
          this.operatorCommentTextbox.Multiline = true;
          this.operatorCommentTextbox.Name = "operatorCommentTextbox";
          this.operatorCommentTextbox.Size = new System.Drawing.Size(486, 69);
          this.operatorCommentTextbox.TabIndex = 0;
          // 
          // dateCheckbox
          // 
          this.dateCheckbox.AutoSize = true;
          this.dateCheckbox.Location = new System.Drawing.Point(282, 93);
          this.dateCheckbox.Name = "dateCheckbox";
          this.dateCheckbox.Size = new System.Drawing.Size(101, 17);
          this.dateCheckbox.TabIndex = 39;
          this.dateCheckbox.Text = "Print Date/Time";
          this.dateCheckbox.UseVisualStyleBackColor = true;
          // 
          // headerOutputGrpBox
          // 
          this.headerOutputGrpBox.Controls.Add(this.resizeWindowCheckBox);
          this.headerOutputGrpBox.Controls.Add(this.includeHeaderCheckBox);
          this.headerOutputGrpBox.Controls.Add(this.dateCheckbox);
          this.headerOutputGrpBox.Controls.Add(this.generalNote);
          this.headerOutputGrpBox.Controls.Add(this.operatorCommentGrpBox);
          this.headerOutputGrpBox.Controls.Add(this.modelGrpBox);
          this.headerOutputGrpBox.Controls.Add(this.operatorIdGrpBox);
          this.headerOutputGrpBox.Controls.Add(this.deviceIdGrpBox);
          this.headerOutputGrpBox.Controls.Add(this.markerCheckbox);
          this.headerOutputGrpBox.Location = new System.Drawing.Point(27, 53);
          this.headerOutputGrpBox.Name = "headerOutputGrpBox";
          this.headerOutputGrpBox.Size = new System.Drawing.Size(545, 248);
          this.headerOutputGrpBox.TabIndex = 41;
          this.headerOutputGrpBox.TabStop = false;
          this.headerOutputGrpBox.Text = "Header Output(Instruction: Select the appropriate checkBox to enable Header Outpu" +
    "t)";
          // 
          // resizeWindowCheckBox
          // 
          this.resizeWindowCheckBox.AutoSize = true;
          this.resizeWindowCheckBox.Location = new System.Drawing.Point(390, 116);
          this.resizeWindowCheckBox.Name = "resizeWindowCheckBox";
          this.resizeWindowCheckBox.Size = new System.Drawing.Size(100, 17);
          this.resizeWindowCheckBox.TabIndex = 42;
          this.resizeWindowCheckBox.Text = "Auto Resize Window";
          this.resizeWindowCheckBox.UseVisualStyleBackColor = true;
          // 
          // includeHeaderCheckBox
          // 
          this.includeHeaderCheckBox.AutoSize = true;
          this.includeHeaderCheckBox.Location = new System.Drawing.Point(29, 15);
          this.includeHeaderCheckBox.Name = "includeHeaderCheckBox";
          this.includeHeaderCheckBox.Size = new System.Drawing.Size(99, 17);
          this.includeHeaderCheckBox.TabIndex = 40;
          this.includeHeaderCheckBox.Text = "Include Header";
          this.includeHeaderCheckBox.UseVisualStyleBackColor = true;
          // 
          // markerCheckbox
          // 
          this.markerCheckbox.AutoSize = true;
          this.markerCheckbox.Location = new System.Drawing.Point(282, 116);
          this.markerCheckbox.Name = "markerCheckbox";
          this.markerCheckbox.Size = new System.Drawing.Size(88, 17);
          this.markerCheckbox.TabIndex = 41;
          this.markerCheckbox.Text = "Print Markers";
          this.markerCheckbox.UseVisualStyleBackColor = true;
          // 
          // outputFormatGrpBox
          // 
          this.outputFormatGrpBox.Controls.Add(this.fourTraceTabularSel);
          this.outputFormatGrpBox.Controls.Add(this.fourTraceGraphicalSel);
          this.outputFormatGrpBox.Controls.Add(this.bmpWithPageSetupSel);
          this.outputFormatGrpBox.Location = new System.Drawing.Point(28, 3);
          this.outputFormatGrpBox.Name = "outputFormatGrpBox";
          this.outputFormatGrpBox.Size = new System.Drawing.Size(544, 44);
          this.outputFormatGrpBox.TabIndex = 42;
          this.outputFormatGrpBox.TabStop = false;
          this.outputFormatGrpBox.Text = "Output Format";
          // 
          // fourTraceTabularSel
          // 
          this.fourTraceTabularSel.AutoSize = true;
          this.fourTraceTabularSel.Location = new System.Drawing.Point(389, 19);
          this.fourTraceTabularSel.Name = "fourTraceTabularSel";
          this.fourTraceTabularSel.Size = new System.Drawing.Size(101, 17);
          this.fourTraceTabularSel.TabIndex = 2;
          this.fourTraceTabularSel.Text = "4 Trace Tabular";
          this.fourTraceTabularSel.UseVisualStyleBackColor = true;
          // 
          // fourTraceGraphicalSel
          // 
          this.fourTraceGraphicalSel.AutoSize = true;
          this.fourTraceGraphicalSel.Location = new System.Drawing.Point(216, 19);
          this.fourTraceGraphicalSel.Name = "fourTraceGraphicalSel";
          this.fourTraceGraphicalSel.Size = new System.Drawing.Size(110, 17);
          this.fourTraceGraphicalSel.TabIndex = 1;
          this.fourTraceGraphicalSel.Text = "4 Trace Graphical";
          this.fourTraceGraphicalSel.UseVisualStyleBackColor = true;
          // 
          // bmpWithPageSetupSel
          // 
          this.bmpWithPageSetupSel.AutoSize = true;
          this.bmpWithPageSetupSel.Checked = true;
          this.bmpWithPageSetupSel.Location = new System.Drawing.Point(27, 19);
          this.bmpWithPageSetupSel.Name = "bmpWithPageSetupSel";
          this.bmpWithPageSetupSel.Size = new System.Drawing.Size(135, 17);
          this.bmpWithPageSetupSel.TabIndex = 0;
          this.bmpWithPageSetupSel.TabStop = true;
          this.bmpWithPageSetupSel.Text = "Bitmap with PageSetup";
          this.bmpWithPageSetupSel.UseVisualStyleBackColor = true;
          // 
          // logoSetupGrpBox
          // 
          this.logoSetupGrpBox.Controls.Add(this.logoTypeGrpBox);
          this.logoSetupGrpBox.Controls.Add(this.locationOfLogoGrpBox);
          this.logoSetupGrpBox.Controls.Add(this.includeLogoCheckBox);          
          this.logoSetupGrpBox.Location = new System.Drawing.Point(28, 307);
          this.logoSetupGrpBox.Name = "logoSetupGrpBox";
          this.logoSetupGrpBox.Size = new System.Drawing.Size(544, 86);
          this.logoSetupGrpBox.TabIndex = 43;
          this.logoSetupGrpBox.TabStop = false;
          this.logoSetupGrpBox.Text = "Logo Setup";
          // 
          // logoTypeGrpBox
          // 
          this.logoTypeGrpBox.Controls.Add(this.userLogoSel);
          this.logoTypeGrpBox.Controls.Add(this.standardLogoSel);
          this.logoTypeGrpBox.Location = new System.Drawing.Point(19, 37);
          this.logoTypeGrpBox.Name = "logoTypeGrpBox";
          this.logoTypeGrpBox.Size = new System.Drawing.Size(130, 40);
          this.logoTypeGrpBox.TabIndex = 24;
          this.logoTypeGrpBox.TabStop = false;
          this.logoTypeGrpBox.Text = "Select Logo Type";
          // 
          // userLogoSel
          // 
          this.userLogoSel.AutoSize = true;
          this.userLogoSel.Location = new System.Drawing.Point(80, 17);
          this.userLogoSel.Name = "userLogoSel";
          this.userLogoSel.Size = new System.Drawing.Size(47, 17);
          this.userLogoSel.TabIndex = 1;
          this.userLogoSel.Text = "User";
          this.userLogoSel.UseVisualStyleBackColor = true;
          this.userLogoSel.CheckedChanged += new System.EventHandler(this.logoSel_CheckedChanged);
          // 
          // standardLogoSel
          // 
          this.standardLogoSel.AutoSize = true;
          this.standardLogoSel.Checked = true;
          this.standardLogoSel.Location = new System.Drawing.Point(6, 17);
          this.standardLogoSel.Name = "standardLogoSel";
          this.standardLogoSel.Size = new System.Drawing.Size(57, 17);
          this.standardLogoSel.TabIndex = 0;
          this.standardLogoSel.TabStop = true;
          this.standardLogoSel.Text = "Rendalor";
          this.standardLogoSel.UseVisualStyleBackColor = true;
          this.standardLogoSel.CheckedChanged += new System.EventHandler(this.logoSel_CheckedChanged);
          // 
          // locationOfLogoGrpBox
          // 
          this.locationOfLogoGrpBox.Controls.Add(this.tableLayoutPanel6);
          this.locationOfLogoGrpBox.Location = new System.Drawing.Point(152, 30);
          this.locationOfLogoGrpBox.Name = "locationOfLogoGrpBox";
          this.locationOfLogoGrpBox.Size = new System.Drawing.Size(374, 50);
          this.locationOfLogoGrpBox.TabIndex = 23;
          this.locationOfLogoGrpBox.TabStop = false;
          this.locationOfLogoGrpBox.Text = "Location of User Logo File(.bmp extension)";
          // 
          // tableLayoutPanel6
          // 
          this.tableLayoutPanel6.ColumnCount = 2;
          this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.34782F));
          this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.65217F));
          this.tableLayoutPanel6.Controls.Add(this.logoBrowseBtn, 1, 0);
          this.tableLayoutPanel6.Controls.Add(this.logoPath, 0, 0);
          this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 14);
          this.tableLayoutPanel6.Name = "tableLayoutPanel6";
          this.tableLayoutPanel6.RowCount = 1;
          this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
          this.tableLayoutPanel6.Size = new System.Drawing.Size(368, 33);
          this.tableLayoutPanel6.TabIndex = 48;          
          // 
          // logoBrowseBtn
          // 
          this.logoBrowseBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.logoBrowseBtn.Location = new System.Drawing.Point(295, 6);
          this.logoBrowseBtn.Name = "logoBrowseBtn";
          this.logoBrowseBtn.Size = new System.Drawing.Size(70, 24);
          this.logoBrowseBtn.TabIndex = 6;
          this.logoBrowseBtn.Text = "Browse";
          this.logoBrowseBtn.UseVisualStyleBackColor = true;
          this.logoBrowseBtn.Click += new System.EventHandler(this.logoBrowseBtn_Click);
          // 
          // logoPath
          // 
          this.logoPath.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.logoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.logoPath.Location = new System.Drawing.Point(3, 8);
          this.logoPath.Name = "logoPath";
          this.logoPath.ReadOnly = true;
          this.logoPath.Size = new System.Drawing.Size(286, 22);
          this.logoPath.TabIndex = 5;
          // 
          // includeLogoCheckBox
          // 
          this.includeLogoCheckBox.AutoSize = true;
          this.includeLogoCheckBox.Location = new System.Drawing.Point(27, 15);
          this.includeLogoCheckBox.Name = "includeLogoCheckBox";
          this.includeLogoCheckBox.Size = new System.Drawing.Size(88, 17);
          this.includeLogoCheckBox.TabIndex = 0;
          this.includeLogoCheckBox.Text = "Include Logo";
          this.includeLogoCheckBox.UseVisualStyleBackColor = true;
          // 
          // DataOutputHeaderDlg
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.ClientSize = new System.Drawing.Size(598, 458);
          this.DialogName = "DataOutputHeaderDlg";
          this.Name = "DataOutputHeaderDlg";
          this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
          this.Text = "Print Setup";
          this.scrollablePanel.ResumeLayout(false);
          this.toolStripContainer.ContentPanel.ResumeLayout(false);
          this.toolStripContainer.ResumeLayout(false);
          this.toolStripContainer.PerformLayout();
          this.modelGrpBox.ResumeLayout(false);
          this.modelGrpBox.PerformLayout();
          this.deviceIdGrpBox.ResumeLayout(false);
          this.deviceIdGrpBox.PerformLayout();
          this.operatorIdGrpBox.ResumeLayout(false);
          this.operatorIdGrpBox.PerformLayout();
          this.operatorCommentGrpBox.ResumeLayout(false);
          this.operatorCommentGrpBox.PerformLayout();
          this.headerOutputGrpBox.ResumeLayout(false);
          this.headerOutputGrpBox.PerformLayout();
          this.outputFormatGrpBox.ResumeLayout(false);
          this.outputFormatGrpBox.PerformLayout();
          this.logoSetupGrpBox.ResumeLayout(false);
          this.logoSetupGrpBox.PerformLayout();
          this.logoTypeGrpBox.ResumeLayout(false);
          this.logoTypeGrpBox.PerformLayout();
          this.locationOfLogoGrpBox.ResumeLayout(false);
          this.tableLayoutPanel6.ResumeLayout(false);
          this.tableLayoutPanel6.PerformLayout();
          this.ResumeLayout(false);

        }

        #endregion

        protected Label generalNote;
        private Button applyBtn;
        private Button cancelBtn;
        private GroupBox modelGrpBox;
        private TextBox modelTextBox;
        private GroupBox operatorCommentGrpBox;
        private TextBox operatorCommentTextbox;
        private GroupBox operatorIdGrpBox;
        private TextBox operatorIdTextBox;
        private GroupBox deviceIdGrpBox;
        private TextBox deviceIdTextBox;
        private CheckBox modelCheckBox;
        private CheckBox operatorCommentCheckBox;
        private CheckBox operatorIdCheckBox;
        private CheckBox deviceIdCheckBox;
        private CheckBox dateCheckbox;
        private GroupBox headerOutputGrpBox;
        private GroupBox outputFormatGrpBox;
        private RadioButton fourTraceTabularSel;
        private RadioButton fourTraceGraphicalSel;
        private RadioButton bmpWithPageSetupSel;
        private GroupBox logoSetupGrpBox;
        private CheckBox includeLogoCheckBox;
        private CheckBox includeHeaderCheckBox;
        private GroupBox locationOfLogoGrpBox;
        private TableLayoutPanel tableLayoutPanel6;
        private Button logoBrowseBtn;
        private TextBox logoPath;
        private GroupBox logoTypeGrpBox;
        private RadioButton userLogoSel;
        private RadioButton standardLogoSel;   
   
      }
    }
  }
}
