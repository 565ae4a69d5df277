using SolriFen.TablesDialogsComponents.DialogItems;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
   partial class ExtModuleSelectionDlg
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         omlGrpBox = new System.Windows.Forms.GroupBox();
         omlWR15 = new ButtonRadio();
         omlWR12E = new ButtonRadio();
         omlWR12 = new ButtonRadio();
         omlWR10E = new ButtonRadio();
         omlWR10 = new ButtonRadio();
         omlWR8 = new ButtonRadio();
         omlWR6 = new ButtonRadio();
         omlWR5 = new ButtonRadio();
         omlWR3 = new ButtonRadio();
         vdiGrpBox = new System.Windows.Forms.GroupBox();
         vdiWR12 = new ButtonRadio();
         vdiWR15 = new ButtonRadio();
         vdiWR4Pt3 = new ButtonRadio();
         vdiWR1 = new ButtonRadio();
         vdiWR10 = new ButtonRadio();
         vdiWR8 = new ButtonRadio();
         vdiWR6Pt5 = new ButtonRadio();
         vdiWR5Pt1 = new ButtonRadio();
         vdiWR3Pt4 = new ButtonRadio();
         vdiWR2Pt2 = new ButtonRadio();
         vdiWR1Pt5 = new ButtonRadio();
         vdiTypeGrpBox = new System.Windows.Forms.GroupBox();
         vdiNeg24GSel = new System.Windows.Forms.RadioButton();
         vdiNeg20GSel = new System.Windows.Forms.RadioButton();
         cancelButton = new System.Windows.Forms.Button();
         okButton = new System.Windows.Forms.Button();
         extModTabCtrl = new System.Windows.Forms.TabControl();
         omlTab = new System.Windows.Forms.TabPage();
         vdiTab = new System.Windows.Forms.TabPage();
         dataPanel = new System.Windows.Forms.Panel();
         generalNote = new System.Windows.Forms.Label();
         scrollablePanel.SuspendLayout();
         toolStripContainer.ContentPanel.SuspendLayout();
         toolStripContainer.SuspendLayout();
         omlGrpBox.SuspendLayout();
         vdiGrpBox.SuspendLayout();
         vdiTypeGrpBox.SuspendLayout();
         extModTabCtrl.SuspendLayout();
         omlTab.SuspendLayout();
         vdiTab.SuspendLayout();
         dataPanel.SuspendLayout();
         SuspendLayout();
         // 
         // scrollablePanel
         // 
         scrollablePanel.Controls.Add(generalNote);
         scrollablePanel.Controls.Add(cancelButton);
         scrollablePanel.Controls.Add(okButton);
         scrollablePanel.Controls.Add(dataPanel);
         scrollablePanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
         scrollablePanel.Size = new System.Drawing.Size(663, 533);
         // 
         // toolStripContainer
         // 
         // 
         // toolStripContainer.ContentPanel
         // 
         toolStripContainer.ContentPanel.Size = new System.Drawing.Size(663, 533);
         toolStripContainer.BottomToolStripPanelVisible = true;
         toolStripContainer.LeftToolStripPanelVisible = true;
         toolStripContainer.RightToolStripPanelVisible = true;
         toolStripContainer.Size = new System.Drawing.Size(663, 558);
         toolStripContainer.TopToolStripPanelVisible = true;
         // 
         // omlGrpBox
         // 
         omlGrpBox.Controls.Add(omlWR15);
         omlGrpBox.Controls.Add(omlWR12E);
         omlGrpBox.Controls.Add(omlWR12);
         omlGrpBox.Controls.Add(omlWR10E);
         omlGrpBox.Controls.Add(omlWR10);
         omlGrpBox.Controls.Add(omlWR8);
         omlGrpBox.Controls.Add(omlWR6);
         omlGrpBox.Controls.Add(omlWR5);
         omlGrpBox.Controls.Add(omlWR3);
         omlGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
         omlGrpBox.Location = new System.Drawing.Point(3, 3);
         omlGrpBox.Name = "omlGrpBox";
         omlGrpBox.Size = new System.Drawing.Size(570, 384);
         omlGrpBox.TabIndex = 0;
         omlGrpBox.TabStop = false;
         omlGrpBox.Text = "OML Modules (Select the appropriate module to use)";
         // 
         // omlWR15
         // 
         omlWR15.AutoSize = true;
         omlWR15.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR15.BorderColor = System.Drawing.Color.Blue;
         omlWR15.FillRect = false;
         omlWR15.Location = new System.Drawing.Point(10, 32);
         omlWR15.Name = "omlWR15";
         omlWR15.Padding = new System.Windows.Forms.Padding(14);
         omlWR15.Size = new System.Drawing.Size(161, 48);
         omlWR15.TabIndex = 10;
         omlWR15.TabStop = true;
         omlWR15.Text = "WR-15/WM-3810  ";
         omlWR15.UseVisualStyleBackColor = true;
         omlWR15.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR12E
         // 
         omlWR12E.AutoSize = true;
         omlWR12E.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR12E.BorderColor = System.Drawing.Color.Blue;
         omlWR12E.FillRect = false;
         omlWR12E.Location = new System.Drawing.Point(380, 31);
         omlWR12E.Name = "omlWR12E";
         omlWR12E.Padding = new System.Windows.Forms.Padding(14);
         omlWR12E.Size = new System.Drawing.Size(178, 48);
         omlWR12E.TabIndex = 9;
         omlWR12E.TabStop = true;
         omlWR12E.Text = "WR-12(E)/WM-3175  ";
         omlWR12E.UseVisualStyleBackColor = true;
         omlWR12E.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR12
         // 
         omlWR12.AutoSize = true;
         omlWR12.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR12.BorderColor = System.Drawing.Color.Blue;
         omlWR12.FillRect = false;
         omlWR12.Location = new System.Drawing.Point(195, 32);
         omlWR12.Name = "omlWR12";
         omlWR12.Padding = new System.Windows.Forms.Padding(14);
         omlWR12.Size = new System.Drawing.Size(161, 48);
         omlWR12.TabIndex = 8;
         omlWR12.TabStop = true;
         omlWR12.Text = "WR-12/WM-3175  ";
         omlWR12.UseVisualStyleBackColor = true;
         omlWR12.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR10E
         // 
         omlWR10E.AutoSize = true;
         omlWR10E.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR10E.BorderColor = System.Drawing.Color.Blue;
         omlWR10E.FillRect = false;
         omlWR10E.Location = new System.Drawing.Point(195, 105);
         omlWR10E.Name = "omlWR10E";
         omlWR10E.Padding = new System.Windows.Forms.Padding(14);
         omlWR10E.Size = new System.Drawing.Size(178, 48);
         omlWR10E.TabIndex = 7;
         omlWR10E.TabStop = true;
         omlWR10E.Text = "WR-10(E)/WM-2540  ";
         omlWR10E.UseVisualStyleBackColor = true;
         omlWR10E.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR10
         // 
         omlWR10.AutoSize = true;
         omlWR10.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR10.BorderColor = System.Drawing.Color.Blue;
         omlWR10.FillRect = false;
         omlWR10.Location = new System.Drawing.Point(10, 105);
         omlWR10.Name = "omlWR10";
         omlWR10.Padding = new System.Windows.Forms.Padding(14);
         omlWR10.Size = new System.Drawing.Size(161, 48);
         omlWR10.TabIndex = 6;
         omlWR10.TabStop = true;
         omlWR10.Text = "WR-10/WM-2540  ";
         omlWR10.UseVisualStyleBackColor = true;
         omlWR10.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR8
         // 
         omlWR8.AutoSize = true;
         omlWR8.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR8.BorderColor = System.Drawing.Color.Blue;
         omlWR8.FillRect = false;
         omlWR8.Location = new System.Drawing.Point(380, 105);
         omlWR8.Name = "omlWR8";
         omlWR8.Padding = new System.Windows.Forms.Padding(14);
         omlWR8.Size = new System.Drawing.Size(150, 48);
         omlWR8.TabIndex = 5;
         omlWR8.TabStop = true;
         omlWR8.Text = "WR-8/WM-2032 ";
         omlWR8.UseVisualStyleBackColor = true;
         omlWR8.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR6
         // 
         omlWR6.AutoSize = true;
         omlWR6.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR6.BorderColor = System.Drawing.Color.Blue;
         omlWR6.FillRect = false;
         omlWR6.Location = new System.Drawing.Point(10, 178);
         omlWR6.Name = "omlWR6";
         omlWR6.Padding = new System.Windows.Forms.Padding(14);
         omlWR6.Size = new System.Drawing.Size(154, 48);
         omlWR6.TabIndex = 4;
         omlWR6.TabStop = true;
         omlWR6.Text = "WR-6/WM-1651  ";
         omlWR6.UseVisualStyleBackColor = true;
         omlWR6.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR5
         // 
         omlWR5.AutoSize = true;
         omlWR5.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR5.BorderColor = System.Drawing.Color.Blue;
         omlWR5.FillRect = false;
         omlWR5.Location = new System.Drawing.Point(195, 178);
         omlWR5.Name = "omlWR5";
         omlWR5.Padding = new System.Windows.Forms.Padding(14);
         omlWR5.Size = new System.Drawing.Size(150, 48);
         omlWR5.TabIndex = 3;
         omlWR5.TabStop = true;
         omlWR5.Text = "WR-5/WM-1295 ";
         omlWR5.UseVisualStyleBackColor = true;
         omlWR5.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // omlWR3
         // 
         omlWR3.AutoSize = true;
         omlWR3.BackGroundColor = System.Drawing.Color.CadetBlue;
         omlWR3.BorderColor = System.Drawing.Color.Blue;
         omlWR3.FillRect = false;
         omlWR3.Location = new System.Drawing.Point(380, 178);
         omlWR3.Name = "omlWR3";
         omlWR3.Padding = new System.Windows.Forms.Padding(14);
         omlWR3.Size = new System.Drawing.Size(147, 48);
         omlWR3.TabIndex = 2;
         omlWR3.TabStop = true;
         omlWR3.Text = "WR-3/WM-864  ";
         omlWR3.UseVisualStyleBackColor = true;
         omlWR3.CheckedChanged += new System.EventHandler(omlModule_CheckedChanged);
         // 
         // vdiGrpBox
         // 
         vdiGrpBox.Controls.Add(vdiWR12);
         vdiGrpBox.Controls.Add(vdiWR15);
         vdiGrpBox.Controls.Add(vdiWR4Pt3);
         vdiGrpBox.Controls.Add(vdiWR1);
         vdiGrpBox.Controls.Add(vdiWR10);
         vdiGrpBox.Controls.Add(vdiWR8);
         vdiGrpBox.Controls.Add(vdiWR6Pt5);
         vdiGrpBox.Controls.Add(vdiWR5Pt1);
         vdiGrpBox.Controls.Add(vdiWR3Pt4);
         vdiGrpBox.Controls.Add(vdiWR2Pt2);
         vdiGrpBox.Controls.Add(vdiWR1Pt5);
         vdiGrpBox.Controls.Add(vdiTypeGrpBox);
         vdiGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
         vdiGrpBox.Location = new System.Drawing.Point(3, 3);
         vdiGrpBox.Name = "vdiGrpBox";
         vdiGrpBox.Size = new System.Drawing.Size(570, 384);
         vdiGrpBox.TabIndex = 1;
         vdiGrpBox.TabStop = false;
         vdiGrpBox.Text = "VDI Modules (Select the appropriate module to use)";
         // 
         // vdiWR12
         // 
         vdiWR12.AutoSize = true;
         vdiWR12.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR12.BorderColor = System.Drawing.Color.Blue;
         vdiWR12.FillRect = false;
         vdiWR12.Location = new System.Drawing.Point(387, 86);
         vdiWR12.Name = "vdiWR12";
         vdiWR12.Padding = new System.Windows.Forms.Padding(14);
         vdiWR12.Size = new System.Drawing.Size(161, 48);
         vdiWR12.TabIndex = 22;
         vdiWR12.TabStop = true;
         vdiWR12.Text = "WR-12/WM-3175  ";
         vdiWR12.UseVisualStyleBackColor = true;
         vdiWR12.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR15
         // 
         vdiWR15.AutoSize = true;
         vdiWR15.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR15.BorderColor = System.Drawing.Color.Blue;
         vdiWR15.FillRect = false;
         vdiWR15.Location = new System.Drawing.Point(21, 86);
         vdiWR15.Name = "vdiWR15";
         vdiWR15.Padding = new System.Windows.Forms.Padding(14);
         vdiWR15.Size = new System.Drawing.Size(165, 48);
         vdiWR15.TabIndex = 21;
         vdiWR15.TabStop = true;
         vdiWR15.Text = "WR-15 /WM-3810  ";
         vdiWR15.UseVisualStyleBackColor = true;
         vdiWR15.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR4Pt3
         // 
         vdiWR4Pt3.AutoSize = true;
         vdiWR4Pt3.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR4Pt3.BorderColor = System.Drawing.Color.Blue;
         vdiWR4Pt3.FillRect = false;
         vdiWR4Pt3.Location = new System.Drawing.Point(21, 232);
         vdiWR4Pt3.Name = "vdiWR4Pt3";
         vdiWR4Pt3.Padding = new System.Windows.Forms.Padding(14);
         vdiWR4Pt3.Size = new System.Drawing.Size(165, 48);
         vdiWR4Pt3.TabIndex = 20;
         vdiWR4Pt3.TabStop = true;
         vdiWR4Pt3.Text = "WR-4.3/WM-1092  ";
         vdiWR4Pt3.UseVisualStyleBackColor = true;
         vdiWR4Pt3.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR1
         // 
         vdiWR1.AutoSize = true;
         vdiWR1.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR1.BorderColor = System.Drawing.Color.Blue;
         vdiWR1.FillRect = false;
         vdiWR1.Location = new System.Drawing.Point(206, 308);
         vdiWR1.Name = "vdiWR1";
         vdiWR1.Padding = new System.Windows.Forms.Padding(14);
         vdiWR1.Size = new System.Drawing.Size(154, 48);
         vdiWR1.TabIndex = 19;
         vdiWR1.TabStop = true;
         vdiWR1.Text = "WR-1.0/WM-250 ";
         vdiWR1.UseVisualStyleBackColor = true;
         vdiWR1.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR10
         // 
         vdiWR10.AutoSize = true;
         vdiWR10.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR10.BorderColor = System.Drawing.Color.Blue;
         vdiWR10.FillRect = false;
         vdiWR10.Location = new System.Drawing.Point(206, 85);
         vdiWR10.Name = "vdiWR10";
         vdiWR10.Padding = new System.Windows.Forms.Padding(14);
         vdiWR10.Size = new System.Drawing.Size(161, 48);
         vdiWR10.TabIndex = 17;
         vdiWR10.TabStop = true;
         vdiWR10.Text = "WR-10/WM-2540  ";
         vdiWR10.UseVisualStyleBackColor = true;
         vdiWR10.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR8
         // 
         vdiWR8.AutoSize = true;
         vdiWR8.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR8.BorderColor = System.Drawing.Color.Blue;
         vdiWR8.FillRect = false;
         vdiWR8.Location = new System.Drawing.Point(21, 159);
         vdiWR8.Name = "vdiWR8";
         vdiWR8.Padding = new System.Windows.Forms.Padding(14);
         vdiWR8.Size = new System.Drawing.Size(157, 48);
         vdiWR8.TabIndex = 16;
         vdiWR8.TabStop = true;
         vdiWR8.Text = "WR-08/WM-2032 ";
         vdiWR8.UseVisualStyleBackColor = true;
         vdiWR8.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR6Pt5
         // 
         vdiWR6Pt5.AutoSize = true;
         vdiWR6Pt5.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR6Pt5.BorderColor = System.Drawing.Color.Blue;
         vdiWR6Pt5.FillRect = false;
         vdiWR6Pt5.Location = new System.Drawing.Point(206, 159);
         vdiWR6Pt5.Name = "vdiWR6Pt5";
         vdiWR6Pt5.Padding = new System.Windows.Forms.Padding(14);
         vdiWR6Pt5.Size = new System.Drawing.Size(165, 48);
         vdiWR6Pt5.TabIndex = 15;
         vdiWR6Pt5.TabStop = true;
         vdiWR6Pt5.Text = "WR-6.5/WM-1651  ";
         vdiWR6Pt5.UseVisualStyleBackColor = true;
         vdiWR6Pt5.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR5Pt1
         // 
         vdiWR5Pt1.AutoSize = true;
         vdiWR5Pt1.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR5Pt1.BorderColor = System.Drawing.Color.Blue;
         vdiWR5Pt1.FillRect = false;
         vdiWR5Pt1.Location = new System.Drawing.Point(387, 159);
         vdiWR5Pt1.Name = "vdiWR5Pt1";
         vdiWR5Pt1.Padding = new System.Windows.Forms.Padding(14);
         vdiWR5Pt1.Size = new System.Drawing.Size(161, 48);
         vdiWR5Pt1.TabIndex = 14;
         vdiWR5Pt1.TabStop = true;
         vdiWR5Pt1.Text = "WR-5.1/WM-1295 ";
         vdiWR5Pt1.UseVisualStyleBackColor = true;
         vdiWR5Pt1.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR3Pt4
         // 
         vdiWR3Pt4.AutoSize = true;
         vdiWR3Pt4.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR3Pt4.BorderColor = System.Drawing.Color.Blue;
         vdiWR3Pt4.FillRect = false;
         vdiWR3Pt4.Location = new System.Drawing.Point(205, 232);
         vdiWR3Pt4.Name = "vdiWR3Pt4";
         vdiWR3Pt4.Padding = new System.Windows.Forms.Padding(14);
         vdiWR3Pt4.Size = new System.Drawing.Size(162, 48);
         vdiWR3Pt4.TabIndex = 13;
         vdiWR3Pt4.TabStop = true;
         vdiWR3Pt4.Text = "WR-3.4/WM-864   ";
         vdiWR3Pt4.UseVisualStyleBackColor = true;
         vdiWR3Pt4.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR2Pt2
         // 
         vdiWR2Pt2.AutoSize = true;
         vdiWR2Pt2.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR2Pt2.BorderColor = System.Drawing.Color.Blue;
         vdiWR2Pt2.FillRect = false;
         vdiWR2Pt2.Location = new System.Drawing.Point(387, 232);
         vdiWR2Pt2.Name = "vdiWR2Pt2";
         vdiWR2Pt2.Padding = new System.Windows.Forms.Padding(14);
         vdiWR2Pt2.Size = new System.Drawing.Size(150, 48);
         vdiWR2Pt2.TabIndex = 12;
         vdiWR2Pt2.TabStop = true;
         vdiWR2Pt2.Text = "WR-2.2/WM-570";
         vdiWR2Pt2.UseVisualStyleBackColor = true;
         vdiWR2Pt2.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiWR1Pt5
         // 
         vdiWR1Pt5.AutoSize = true;
         vdiWR1Pt5.BackGroundColor = System.Drawing.Color.CadetBlue;
         vdiWR1Pt5.BorderColor = System.Drawing.Color.Blue;
         vdiWR1Pt5.FillRect = false;
         vdiWR1Pt5.Location = new System.Drawing.Point(21, 308);
         vdiWR1Pt5.Name = "vdiWR1Pt5";
         vdiWR1Pt5.Padding = new System.Windows.Forms.Padding(14);
         vdiWR1Pt5.Size = new System.Drawing.Size(150, 48);
         vdiWR1Pt5.TabIndex = 11;
         vdiWR1Pt5.TabStop = true;
         vdiWR1Pt5.Text = "WR-1.5/WM-380";
         vdiWR1Pt5.UseVisualStyleBackColor = true;
         vdiWR1Pt5.CheckedChanged += new System.EventHandler(vdiModule_CheckedChanged);
         // 
         // vdiTypeGrpBox
         // 
         vdiTypeGrpBox.Controls.Add(vdiNeg24GSel);
         vdiTypeGrpBox.Controls.Add(vdiNeg20GSel);
         vdiTypeGrpBox.Location = new System.Drawing.Point(21, 23);
         vdiTypeGrpBox.Name = "vdiTypeGrpBox";
         vdiTypeGrpBox.Size = new System.Drawing.Size(200, 41);
         vdiTypeGrpBox.TabIndex = 0;
         vdiTypeGrpBox.TabStop = false;
         vdiTypeGrpBox.Text = "Module Type";
         // 
         // vdiNeg24GSel
         // 
         vdiNeg24GSel.AutoSize = true;
         vdiNeg24GSel.Location = new System.Drawing.Point(93, 15);
         vdiNeg24GSel.Name = "vdiNeg24GSel";
         vdiNeg24GSel.Size = new System.Drawing.Size(57, 20);
         vdiNeg24GSel.TabIndex = 1;
         vdiNeg24GSel.TabStop = true;
         vdiNeg24GSel.Text = "-24 G";
         vdiNeg24GSel.UseVisualStyleBackColor = true;
         vdiNeg24GSel.CheckedChanged += new System.EventHandler(vdiTypeSel_CheckedChanged);
         // 
         // vdiNeg20GSel
         // 
         vdiNeg20GSel.AutoSize = true;
         vdiNeg20GSel.Location = new System.Drawing.Point(7, 15);
         vdiNeg20GSel.Name = "vdiNeg20GSel";
         vdiNeg20GSel.Size = new System.Drawing.Size(57, 20);
         vdiNeg20GSel.TabIndex = 0;
         vdiNeg20GSel.TabStop = true;
         vdiNeg20GSel.Text = "-20 G";
         vdiNeg20GSel.UseVisualStyleBackColor = true;
         vdiNeg20GSel.CheckedChanged += new System.EventHandler(vdiTypeSel_CheckedChanged);
         // 
         // cancelButton
         // 
         cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         cancelButton.Location = new System.Drawing.Point(346, 485);
         cancelButton.Name = "cancelButton";
         cancelButton.Size = new System.Drawing.Size(75, 39);
         cancelButton.TabIndex = 11;
         cancelButton.Text = "Cancel";
         cancelButton.UseVisualStyleBackColor = true;
         cancelButton.Click += new System.EventHandler(cancelButton_Click);
         // 
         // okButton
         // 
         okButton.Location = new System.Drawing.Point(247, 485);
         okButton.Name = "okButton";
         okButton.Size = new System.Drawing.Size(75, 39);
         okButton.TabIndex = 10;
         okButton.Text = "Apply";
         okButton.UseVisualStyleBackColor = true;
         okButton.Click += new System.EventHandler(okButton_Click);
         // 
         // extModTabCtrl
         // 
         extModTabCtrl.Controls.Add(omlTab);
         extModTabCtrl.Controls.Add(vdiTab);
         extModTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
         extModTabCtrl.Location = new System.Drawing.Point(0, 0);
         extModTabCtrl.Name = "extModTabCtrl";
         extModTabCtrl.SelectedIndex = 0;
         extModTabCtrl.Size = new System.Drawing.Size(584, 419);
         extModTabCtrl.TabIndex = 12;
         // 
         // omlTab
         // 
         omlTab.Controls.Add(omlGrpBox);
         omlTab.Location = new System.Drawing.Point(4, 25);
         omlTab.Name = "omlTab";
         omlTab.Padding = new System.Windows.Forms.Padding(3);
         omlTab.Size = new System.Drawing.Size(576, 390);
         omlTab.TabIndex = 0;
         omlTab.Text = "OML Modules";
         omlTab.UseVisualStyleBackColor = true;
         // 
         // vdiTab
         // 
         vdiTab.Controls.Add(vdiGrpBox);
         vdiTab.Location = new System.Drawing.Point(4, 25);
         vdiTab.Name = "vdiTab";
         vdiTab.Padding = new System.Windows.Forms.Padding(3);
         vdiTab.Size = new System.Drawing.Size(576, 390);
         vdiTab.TabIndex = 1;
         vdiTab.Text = "VDI Modules";
         vdiTab.UseVisualStyleBackColor = true;
         // 
         // dataPanel
         // 
         dataPanel.Controls.Add(extModTabCtrl);
         dataPanel.Location = new System.Drawing.Point(45, 15);
         dataPanel.Name = "dataPanel";
         dataPanel.Size = new System.Drawing.Size(584, 419);
         dataPanel.TabIndex = 1;
         // 
         // generalNote
         // 
         generalNote.AutoSize = true;
         generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
         generalNote.ForeColor = System.Drawing.Color.Blue;
         generalNote.Location = new System.Drawing.Point(42, 439);
         generalNote.Name = "generalNote";
         generalNote.Size = new System.Drawing.Size(558, 32);
         generalNote.TabIndex = 34;
         generalNote.Text = "Note: To properly drive OML and VDI modules, the setting in the power menu may need to be \r\n            raised to -5 to +5 dBm depending on the module.";
         // 
         // ExtModuleSelectionDlg
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         ClientSize = new System.Drawing.Size(663, 558);
         DialogName = "ExternalModuleSelectionDlg";
         Name = "ExtModuleSelectionDlg";
         Text = "External Module Selection";
         scrollablePanel.ResumeLayout(false);
         scrollablePanel.PerformLayout();
         toolStripContainer.ContentPanel.ResumeLayout(false);
         toolStripContainer.ResumeLayout(false);
         toolStripContainer.PerformLayout();
         omlGrpBox.ResumeLayout(false);
         omlGrpBox.PerformLayout();
         vdiGrpBox.ResumeLayout(false);
         vdiGrpBox.PerformLayout();
         vdiTypeGrpBox.ResumeLayout(false);
         vdiTypeGrpBox.PerformLayout();
         extModTabCtrl.ResumeLayout(false);
         omlTab.ResumeLayout(false);
         vdiTab.ResumeLayout(false);
         dataPanel.ResumeLayout(false);
         ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox omlGrpBox;
      private System.Windows.Forms.GroupBox vdiGrpBox;
      private System.Windows.Forms.GroupBox vdiTypeGrpBox;
      private System.Windows.Forms.RadioButton vdiNeg20GSel;
      private System.Windows.Forms.RadioButton vdiNeg24GSel;
      private System.Windows.Forms.Button cancelButton;
      private System.Windows.Forms.Button okButton;
      private System.Windows.Forms.TabControl extModTabCtrl;
      private System.Windows.Forms.TabPage omlTab;
      private System.Windows.Forms.TabPage vdiTab;
      private ButtonRadio omlWR5;
      private ButtonRadio omlWR3;
      private ButtonRadio omlWR6;
      private ButtonRadio omlWR12;
      private ButtonRadio omlWR10E;
      private ButtonRadio omlWR10;
      private ButtonRadio omlWR8;
      private ButtonRadio omlWR15;
      private ButtonRadio omlWR12E;
      private ButtonRadio vdiWR15;
      private ButtonRadio vdiWR4Pt3;
      private ButtonRadio vdiWR1;
      private ButtonRadio vdiWR10;
      private ButtonRadio vdiWR8;
      private ButtonRadio vdiWR6Pt5;
      private ButtonRadio vdiWR5Pt1;
      private ButtonRadio vdiWR3Pt4;
      private ButtonRadio vdiWR2Pt2;
      private ButtonRadio vdiWR1Pt5;
      private System.Windows.Forms.Panel dataPanel;
      protected System.Windows.Forms.Label generalNote;
      private ButtonRadio vdiWR12;
   }
}
