/*
 * Shows and edits the matching-load values of two ports for one band and one calibration set of an
 * LRX calibration. updateControl must run first: it stores the calibrator, titles the band group,
 * and fills the X boxes from the Port1 models and the Y boxes from the Port2 models. R and C0 come
 * from a device match model, while Z0, l0 and L0 come from the calculated match model. It also
 * retitles the port groups from the calibration's port selection. updateMTLoadModel later writes
 * the edited Z0, l0, L0 and any dialog-entered polynomial terms back into the calculated match
 * models, converting display units to base units. The PolyLoad and dialog fields carry state
 * between these steps and are cleared after each write-back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;
namespace SolriFen.TablesDialogsComponents.Controls
{
    public class ALRMMatchInfoControl : UserControl
    {
        private GroupBox bandGrpBox;
        private GroupBox portXGrpBox;
        private Button editPolyTermsLoadX;
        /// <summary>
        /// Entry boxes for port X. The designer disables R and C0, so they only display values. Z0
        /// has a minimum of 0 and rejects zero, and every box takes at most 9 characters.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxCapacitancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxInductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxLineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadxResistancePE;
        private PictureBox pxCalculator;
        private Label loadxCapacitanceLabel;
        private Label loadxInductance0Label;
        private Label loadxResistanceLabel;
        private Label loadxImpedanceLabel;
        private Label loadxLineLengthLabel;
        /// <summary>
        /// Dialog last opened for port X's polynomial terms. The higher-order terms are written
        /// back only while this is non-null, and a write-back resets it to null.
        /// </summary>
        private PolynomialLoadTerms dlgPX = null;
        private GroupBox portYGrpBox;
        private Button editPolyTermsLoadY;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyCapacitancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyInductance0PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyLineLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyImpedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox loadyResistancePE;
        private PictureBox pyCalculator;
        private Label loadyCapacitanceLabel;
        private Label loadyInductance0Label;
        private Label loadyResistanceLabel;
        private Label loadyImpedanceLabel;
        private Label loadyLineLengthLabel;
        private PolynomialLoadTerms dlgPY = null;
        /// <summary>
        /// Wrappers built from the Port1 and Port2 calculated matches in updateControl and passed
        /// to the polynomial dialogs. They are null before updateControl and after a write-back, so
        /// the edit-terms handlers need updateControl to have run since then.
        /// </summary>
        private PolyLoad polyLoadPX=null;
        private PolyLoad polyLoadPY=null;
         /// <summary>
         /// Set only by updateControl and read through LrxRFCal, so every model read in this
         /// control depends on that call having happened.
         /// </summary>
         internal AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator;
         /// <summary>
         /// Pick the band and calibration set to show. Set both before updateControl, which uses
         /// them to index the collections and to title the band group.
         /// </summary>
         public AC_MiddleTierPublic.MTEnum.BandNum BandNum = AC_MiddleTierPublic.MTEnum.BandNum.Band1;
         public AC_MiddleTierPublic.MTEnum.CalNum CalNum = AC_MiddleTierPublic.MTEnum.CalNum.Cal1;
         /// <summary>
         /// Ports named in the two group titles; the CalPort setter assigns them.
         /// </summary>
         private AC_MiddleTierPublic.MTEnum.PortNumberEnum pX=AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
         private AC_MiddleTierPublic.MTEnum.PortNumberEnum pY=AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
         private AC_MiddleTierPublic.MTEnum.TransmissionPort calPorts = MTEnum.TransmissionPort.S13;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALRMMatchInfoControl));
            this.bandGrpBox = new System.Windows.Forms.GroupBox();
            this.portXGrpBox = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadX = new System.Windows.Forms.Button();
            this.pxCalculator = new System.Windows.Forms.PictureBox();
            this.loadxCapacitanceLabel = new System.Windows.Forms.Label();
            this.loadxInductance0Label = new System.Windows.Forms.Label();
            this.loadxResistanceLabel = new System.Windows.Forms.Label();
            this.loadxImpedanceLabel = new System.Windows.Forms.Label();
            this.loadxLineLengthLabel = new System.Windows.Forms.Label();
            this.portYGrpBox = new System.Windows.Forms.GroupBox();
            this.editPolyTermsLoadY = new System.Windows.Forms.Button();
            this.pyCalculator = new System.Windows.Forms.PictureBox();
            this.loadyCapacitanceLabel = new System.Windows.Forms.Label();
            this.loadyInductance0Label = new System.Windows.Forms.Label();
            this.loadyResistanceLabel = new System.Windows.Forms.Label();
            this.loadyImpedanceLabel = new System.Windows.Forms.Label();
            this.loadyLineLengthLabel = new System.Windows.Forms.Label();
            this.loadxCapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxLineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadxResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyCapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyLineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadyResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.bandGrpBox.SuspendLayout();
            this.portXGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculator)).BeginInit();
            this.portYGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculator)).BeginInit();
            this.SuspendLayout();
            // 
            // bandGrpBox
            // 
            this.bandGrpBox.Controls.Add(this.portXGrpBox);
            this.bandGrpBox.Controls.Add(this.portYGrpBox);
            this.bandGrpBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.bandGrpBox.Location = new System.Drawing.Point(0, 0);
            this.bandGrpBox.Name = "bandGrpBox";
            this.bandGrpBox.Size = new System.Drawing.Size(434, 205);
            this.bandGrpBox.TabIndex = 28;
            this.bandGrpBox.TabStop = false;
            this.bandGrpBox.Text = "Band 1";
            // 
            // portXGrpBox
            // 
            this.portXGrpBox.Controls.Add(this.editPolyTermsLoadX);
            this.portXGrpBox.Controls.Add(this.loadxCapacitancePE);
            this.portXGrpBox.Controls.Add(this.loadxInductance0PE);
            this.portXGrpBox.Controls.Add(this.loadxLineLengthPE);
            this.portXGrpBox.Controls.Add(this.loadxImpedancePE);
            this.portXGrpBox.Controls.Add(this.loadxResistancePE);
            this.portXGrpBox.Controls.Add(this.pxCalculator);
            this.portXGrpBox.Controls.Add(this.loadxCapacitanceLabel);
            this.portXGrpBox.Controls.Add(this.loadxInductance0Label);
            this.portXGrpBox.Controls.Add(this.loadxResistanceLabel);
            this.portXGrpBox.Controls.Add(this.loadxImpedanceLabel);
            this.portXGrpBox.Controls.Add(this.loadxLineLengthLabel);
            this.portXGrpBox.Location = new System.Drawing.Point(15, 15);
            this.portXGrpBox.Name = "portXGrpBox";
            this.portXGrpBox.Size = new System.Drawing.Size(387, 86);
            this.portXGrpBox.TabIndex = 25;
            this.portXGrpBox.TabStop = false;
            this.portXGrpBox.Text = "Port X Match";
            // 
            // editPolyTermsLoadX
            // 
            this.editPolyTermsLoadX.Location = new System.Drawing.Point(160, 56);
            this.editPolyTermsLoadX.Name = "editPolyTermsLoadX";
            this.editPolyTermsLoadX.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadX.TabIndex = 50;
            this.editPolyTermsLoadX.Text = "Edit Polynomial Terms(Lenth,Ind.,Cap.)";
            this.editPolyTermsLoadX.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadX.Visible = false;
            this.editPolyTermsLoadX.Click += new System.EventHandler(this.editPolyTermsLoadX_Click);
            // 
            // pxCalculator
            // 
            this.pxCalculator.Image = ((System.Drawing.Image)(resources.GetObject("pxCalculator.Image")));
            this.pxCalculator.Location = new System.Drawing.Point(198, 16);
            this.pxCalculator.Name = "pxCalculator";
            this.pxCalculator.Size = new System.Drawing.Size(13, 17);
            this.pxCalculator.TabIndex = 43;
            this.pxCalculator.TabStop = false;
            this.pxCalculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadxCapacitanceLabel
            // 
            this.loadxCapacitanceLabel.AutoSize = true;
            this.loadxCapacitanceLabel.Location = new System.Drawing.Point(308, 16);
            this.loadxCapacitanceLabel.Name = "loadxCapacitanceLabel";
            this.loadxCapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.loadxCapacitanceLabel.TabIndex = 42;
            this.loadxCapacitanceLabel.Text = "C0 (e-15)";
            // 
            // loadxInductance0Label
            // 
            this.loadxInductance0Label.AutoSize = true;
            this.loadxInductance0Label.Location = new System.Drawing.Point(232, 16);
            this.loadxInductance0Label.Name = "loadxInductance0Label";
            this.loadxInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.loadxInductance0Label.TabIndex = 41;
            this.loadxInductance0Label.Text = "L0 (e-12)";
            // 
            // loadxResistanceLabel
            // 
            this.loadxResistanceLabel.AutoSize = true;
            this.loadxResistanceLabel.Location = new System.Drawing.Point(6, 16);
            this.loadxResistanceLabel.Name = "loadxResistanceLabel";
            this.loadxResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.loadxResistanceLabel.TabIndex = 38;
            this.loadxResistanceLabel.Text = "R (Ohms)";
            // 
            // loadxImpedanceLabel
            // 
            this.loadxImpedanceLabel.AutoSize = true;
            this.loadxImpedanceLabel.Location = new System.Drawing.Point(88, 16);
            this.loadxImpedanceLabel.Name = "loadxImpedanceLabel";
            this.loadxImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.loadxImpedanceLabel.TabIndex = 39;
            this.loadxImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // loadxLineLengthLabel
            // 
            this.loadxLineLengthLabel.AutoSize = true;
            this.loadxLineLengthLabel.Location = new System.Drawing.Point(157, 16);
            this.loadxLineLengthLabel.Name = "loadxLineLengthLabel";
            this.loadxLineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.loadxLineLengthLabel.TabIndex = 40;
            this.loadxLineLengthLabel.Text = "l0 (mm)";
            // 
            // portYGrpBox
            // 
            this.portYGrpBox.Controls.Add(this.editPolyTermsLoadY);
            this.portYGrpBox.Controls.Add(this.loadyCapacitancePE);
            this.portYGrpBox.Controls.Add(this.loadyInductance0PE);
            this.portYGrpBox.Controls.Add(this.loadyLineLengthPE);
            this.portYGrpBox.Controls.Add(this.loadyImpedancePE);
            this.portYGrpBox.Controls.Add(this.loadyResistancePE);
            this.portYGrpBox.Controls.Add(this.pyCalculator);
            this.portYGrpBox.Controls.Add(this.loadyCapacitanceLabel);
            this.portYGrpBox.Controls.Add(this.loadyInductance0Label);
            this.portYGrpBox.Controls.Add(this.loadyResistanceLabel);
            this.portYGrpBox.Controls.Add(this.loadyImpedanceLabel);
            this.portYGrpBox.Controls.Add(this.loadyLineLengthLabel);
            this.portYGrpBox.Location = new System.Drawing.Point(15, 112);
            this.portYGrpBox.Name = "portYGrpBox";
            this.portYGrpBox.Size = new System.Drawing.Size(387, 87);
            this.portYGrpBox.TabIndex = 26;
            this.portYGrpBox.TabStop = false;
            this.portYGrpBox.Text = "Port Y Match";
            // 
            // editPolyTermsLoadY
            // 
            this.editPolyTermsLoadY.Location = new System.Drawing.Point(160, 57);
            this.editPolyTermsLoadY.Name = "editPolyTermsLoadY";
            this.editPolyTermsLoadY.Size = new System.Drawing.Size(211, 24);
            this.editPolyTermsLoadY.TabIndex = 51;
            this.editPolyTermsLoadY.Text = "Edit Polynomial Terms(Lenth,Ind.,Cap.)";
            this.editPolyTermsLoadY.UseVisualStyleBackColor = true;
            this.editPolyTermsLoadY.Visible = false;
            this.editPolyTermsLoadY.Click += new System.EventHandler(this.editPolyTermsLoadY_Click);
            // 
            // pyCalculator
            // 
            this.pyCalculator.Image = ((System.Drawing.Image)(resources.GetObject("pyCalculator.Image")));
            this.pyCalculator.Location = new System.Drawing.Point(198, 16);
            this.pyCalculator.Name = "pyCalculator";
            this.pyCalculator.Size = new System.Drawing.Size(13, 17);
            this.pyCalculator.TabIndex = 43;
            this.pyCalculator.TabStop = false;
            this.pyCalculator.Click += new System.EventHandler(this.convertPsToMMCalculator_Click);
            // 
            // loadyCapacitanceLabel
            // 
            this.loadyCapacitanceLabel.AutoSize = true;
            this.loadyCapacitanceLabel.Location = new System.Drawing.Point(308, 16);
            this.loadyCapacitanceLabel.Name = "loadyCapacitanceLabel";
            this.loadyCapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.loadyCapacitanceLabel.TabIndex = 42;
            this.loadyCapacitanceLabel.Text = "C0 (e-15)";
            // 
            // loadyInductance0Label
            // 
            this.loadyInductance0Label.AutoSize = true;
            this.loadyInductance0Label.Location = new System.Drawing.Point(232, 16);
            this.loadyInductance0Label.Name = "loadyInductance0Label";
            this.loadyInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.loadyInductance0Label.TabIndex = 41;
            this.loadyInductance0Label.Text = "L0 (e-12)";
            // 
            // loadyResistanceLabel
            // 
            this.loadyResistanceLabel.AutoSize = true;
            this.loadyResistanceLabel.Location = new System.Drawing.Point(6, 16);
            this.loadyResistanceLabel.Name = "loadyResistanceLabel";
            this.loadyResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.loadyResistanceLabel.TabIndex = 38;
            this.loadyResistanceLabel.Text = "R (Ohms)";
            // 
            // loadyImpedanceLabel
            // 
            this.loadyImpedanceLabel.AutoSize = true;
            this.loadyImpedanceLabel.Location = new System.Drawing.Point(88, 16);
            this.loadyImpedanceLabel.Name = "loadyImpedanceLabel";
            this.loadyImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.loadyImpedanceLabel.TabIndex = 39;
            this.loadyImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // loadyLineLengthLabel
            // 
            this.loadyLineLengthLabel.AutoSize = true;
            this.loadyLineLengthLabel.Location = new System.Drawing.Point(157, 16);
            this.loadyLineLengthLabel.Name = "loadyLineLengthLabel";
            this.loadyLineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.loadyLineLengthLabel.TabIndex = 40;
            this.loadyLineLengthLabel.Text = "l0 (mm)";
            // 
            // loadxCapacitancePE
            // 
            this.loadxCapacitancePE.AllowSpace = false;
            this.loadxCapacitancePE.Enabled = false;
            this.loadxCapacitancePE.Location = new System.Drawing.Point(311, 32);
            this.loadxCapacitancePE.Maximum = 10000000000D;
            this.loadxCapacitancePE.MaxLength = 9;
            this.loadxCapacitancePE.Minimum = -10000000000D;
            this.loadxCapacitancePE.Name = "loadxCapacitancePE";
            this.loadxCapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.loadxCapacitancePE.TabIndex = 48;
            this.loadxCapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxCapacitancePE.ZeroNotAllowed = false;
            // 
            // loadxInductance0PE
            // 
            this.loadxInductance0PE.AllowSpace = false;
            this.loadxInductance0PE.Location = new System.Drawing.Point(235, 32);
            this.loadxInductance0PE.Maximum = 10000000000D;
            this.loadxInductance0PE.MaxLength = 9;
            this.loadxInductance0PE.Minimum = -10000000000D;
            this.loadxInductance0PE.Name = "loadxInductance0PE";
            this.loadxInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.loadxInductance0PE.TabIndex = 47;
            this.loadxInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxInductance0PE.ZeroNotAllowed = false;
            // 
            // loadxLineLengthPE
            // 
            this.loadxLineLengthPE.AllowSpace = false;
            this.loadxLineLengthPE.Location = new System.Drawing.Point(160, 32);
            this.loadxLineLengthPE.Maximum = 10000000000D;
            this.loadxLineLengthPE.MaxLength = 9;
            this.loadxLineLengthPE.Minimum = -10000000000D;
            this.loadxLineLengthPE.Name = "loadxLineLengthPE";
            this.loadxLineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.loadxLineLengthPE.TabIndex = 46;
            this.loadxLineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxLineLengthPE.ZeroNotAllowed = false;
            // 
            // loadxImpedancePE
            // 
            this.loadxImpedancePE.AllowSpace = false;
            this.loadxImpedancePE.Location = new System.Drawing.Point(84, 32);
            this.loadxImpedancePE.Maximum = 10000000000D;
            this.loadxImpedancePE.MaxLength = 9;
            this.loadxImpedancePE.Minimum = 0D;
            this.loadxImpedancePE.Name = "loadxImpedancePE";
            this.loadxImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.loadxImpedancePE.TabIndex = 45;
            this.loadxImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxImpedancePE.ZeroNotAllowed = true;
            // 
            // loadxResistancePE
            // 
            this.loadxResistancePE.AllowSpace = false;
            this.loadxResistancePE.Enabled = false;
            this.loadxResistancePE.Location = new System.Drawing.Point(9, 32);
            this.loadxResistancePE.Maximum = 10000000000D;
            this.loadxResistancePE.MaxLength = 9;
            this.loadxResistancePE.Minimum = -10000000000D;
            this.loadxResistancePE.Name = "loadxResistancePE";
            this.loadxResistancePE.Size = new System.Drawing.Size(60, 20);
            this.loadxResistancePE.TabIndex = 44;
            this.loadxResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadxResistancePE.ZeroNotAllowed = false;
            // 
            // loadyCapacitancePE
            // 
            this.loadyCapacitancePE.AllowSpace = false;
            this.loadyCapacitancePE.Enabled = false;
            this.loadyCapacitancePE.Location = new System.Drawing.Point(311, 32);
            this.loadyCapacitancePE.Maximum = 10000000000D;
            this.loadyCapacitancePE.MaxLength = 9;
            this.loadyCapacitancePE.Minimum = -10000000000D;
            this.loadyCapacitancePE.Name = "loadyCapacitancePE";
            this.loadyCapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.loadyCapacitancePE.TabIndex = 48;
            this.loadyCapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyCapacitancePE.ZeroNotAllowed = false;
            // 
            // loadyInductance0PE
            // 
            this.loadyInductance0PE.AllowSpace = false;
            this.loadyInductance0PE.Location = new System.Drawing.Point(235, 32);
            this.loadyInductance0PE.Maximum = 10000000000D;
            this.loadyInductance0PE.MaxLength = 9;
            this.loadyInductance0PE.Minimum = -10000000000D;
            this.loadyInductance0PE.Name = "loadyInductance0PE";
            this.loadyInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.loadyInductance0PE.TabIndex = 47;
            this.loadyInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyInductance0PE.ZeroNotAllowed = false;
            // 
            // loadyLineLengthPE
            // 
            this.loadyLineLengthPE.AllowSpace = false;
            this.loadyLineLengthPE.Location = new System.Drawing.Point(160, 32);
            this.loadyLineLengthPE.Maximum = 10000000000D;
            this.loadyLineLengthPE.MaxLength = 9;
            this.loadyLineLengthPE.Minimum = -10000000000D;
            this.loadyLineLengthPE.Name = "loadyLineLengthPE";
            this.loadyLineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.loadyLineLengthPE.TabIndex = 46;
            this.loadyLineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyLineLengthPE.ZeroNotAllowed = false;
            // 
            // loadyImpedancePE
            // 
            this.loadyImpedancePE.AllowSpace = false;
            this.loadyImpedancePE.Location = new System.Drawing.Point(84, 32);
            this.loadyImpedancePE.Maximum = 10000000000D;
            this.loadyImpedancePE.MaxLength = 9;
            this.loadyImpedancePE.Minimum = 0D;
            this.loadyImpedancePE.Name = "loadyImpedancePE";
            this.loadyImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.loadyImpedancePE.TabIndex = 45;
            this.loadyImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyImpedancePE.ZeroNotAllowed = true;
            // 
            // loadyResistancePE
            // 
            this.loadyResistancePE.AllowSpace = false;
            this.loadyResistancePE.Enabled = false;
            this.loadyResistancePE.Location = new System.Drawing.Point(9, 32);
            this.loadyResistancePE.Maximum = 10000000000D;
            this.loadyResistancePE.MaxLength = 9;
            this.loadyResistancePE.Minimum = -10000000000D;
            this.loadyResistancePE.Name = "loadyResistancePE";
            this.loadyResistancePE.Size = new System.Drawing.Size(60, 20);
            this.loadyResistancePE.TabIndex = 44;
            this.loadyResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadyResistancePE.ZeroNotAllowed = false;
            // 
            // ALRMMatchInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bandGrpBox);
            this.Name = "ALRMMatchInfoControl";
            this.Size = new System.Drawing.Size(434, 208);
            this.bandGrpBox.ResumeLayout(false);
            this.portXGrpBox.ResumeLayout(false);
            this.portXGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pxCalculator)).EndInit();
            this.portYGrpBox.ResumeLayout(false);
            this.portYGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pyCalculator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PolyLoad PolyLoadX
        {
            get { return this.polyLoadPX; }
            set { this.polyLoadPX = value; }
        }
        private PolyLoad PolyLoadY
        {
            get { return this.polyLoadPY; }
            set { this.polyLoadPY = value; }
        }
        private PolynomialLoadTerms PolyLoadXDlg {
            get { return this.dlgPX; }
            set { this.dlgPX = value; }
        }
        private PolynomialLoadTerms PolyLoadYDlg
        {
            get { return this.dlgPY; }
            set { this.dlgPY = value; }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortX
        {
            get { return this.pX; }
            set { this.pX = value;
            // Assigning through this property also retitles the group box, e.g. Port3 gives "Port
            // 3 Match".
            this.portXGrpBox.Text = GetAppropriatePortLO(value);
            }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortY
        {
            get { return this.pY; }
            set { this.pY = value;
            this.portYGrpBox.Text = GetAppropriatePortLO(value);
            }
        }
        private string GetAppropriatePortLO(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            // Port values outside Port1 to Port4 fall back to the "Port 1 Match" title.
            string tempVal = "Port 1 Match";
            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    tempVal = "Port 1 Match";   
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    tempVal = "Port 2 Match";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    tempVal = "Port 3 Match";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    tempVal = "Port 4 Match";
                    break;
            }
            return tempVal;
        }

        private AC_MiddleTierPublic.MTEnum.TransmissionPort CalPort
        {
            get { return this.calPorts; }
            set { this.calPorts = value;
            // x and y start at the current ports so that transmission values SetPorts does not
            // list leave both ports as they were. The results then go through PortX and PortY so
            // both group titles update, e.g. S13 gives "Port 1 Match" and "Port 3 Match".
            AC_MiddleTierPublic.MTEnum.PortNumberEnum x=this.PortX,y=this.PortY;
            this.SetPorts(value,ref x,ref y);
            this.PortX=x;this.PortY=y;
            }
        }
        /// <summary>
        /// Splits a transmission pair into its lower port (x) and higher port (y). Any value other
        /// than the six listed leaves both ref arguments untouched.
        /// </summary>
        private void SetPorts(AC_MiddleTierPublic.MTEnum.TransmissionPort t,
            ref AC_MiddleTierPublic.MTEnum.PortNumberEnum x, 
            ref AC_MiddleTierPublic.MTEnum.PortNumberEnum y)
        {
            switch (t)
            {
                case MTEnum.TransmissionPort.S12:
                    x = MTEnum.PortNumberEnum.Port1;
                    y = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.TransmissionPort.S13:
                    x = MTEnum.PortNumberEnum.Port1;
                    y = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.S14:
                    x = MTEnum.PortNumberEnum.Port1;
                    y = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.S23:
                    x = MTEnum.PortNumberEnum.Port2;
                    y = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.S24:
                    x = MTEnum.PortNumberEnum.Port2;
                    y = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.S34:
                    x = MTEnum.PortNumberEnum.Port3;
                    y = MTEnum.PortNumberEnum.Port4;
                    break;
            }
        }

        /// <summary>
        /// Casts the calibrator's LRX parameters to ITRXCal and picks the subset for CalNum. This
        /// is evaluated on every access, so each use sees the calibrator's current collection.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet LrxRFCal
        {
            get
            {
                AC_MiddleTierPublic.MTEnum.CalNum calNum=this.CalNum;
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection lrxCollection=
                    ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)(this.MTcalibrator.LRXParams)).LRXSubSetCollections;
                
                return lrxCollection[calNum];
            
            }
        }

        private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel P1CalculatedMatch
        {
            get
            {
                // Calculated match model of Port1 for the current band. This is the object
                // updateMTLoadModel edits in place.
                return LrxRFCal.CalculatedMatches[BandNum].MatchModels[MTEnum.PortNumberEnum.Port1];
            }
        }
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel P2CalculatedMatch
        {
            get
            {
                return LrxRFCal.CalculatedMatches[BandNum].MatchModels[MTEnum.PortNumberEnum.Port2];
            }
        }
        public ALRMMatchInfoControl()
        {
            InitializeComponent();
            // Swaps the designer's "R (Ohms)" captions for ones using the omega symbol.
            this.loadxResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            this.loadyResistanceLabel.Text = "R (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        private void SetTitle()
        {
            // Mirrors BandNum into the group caption. Any value other than Band1 to Band5 throws,
            // and since updateControl calls this first, it then fails before reading any model.
            switch (this.BandNum)
            {
                case AC_MiddleTierPublic.MTEnum.BandNum.Band1:
                    this.bandGrpBox.Text="Band 1";
                    break;
                case AC_MiddleTierPublic.MTEnum.BandNum.Band2:
                    this.bandGrpBox.Text="Band 2";
                    break;
                case AC_MiddleTierPublic.MTEnum.BandNum.Band3:
                    this.bandGrpBox.Text="Band 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.BandNum.Band4:
                    this.bandGrpBox.Text="Band 4";
                    break;
                case AC_MiddleTierPublic.MTEnum.BandNum.Band5:
                    this.bandGrpBox.Text="Band 5";
                    break;
                default:
                    throw new System.ArgumentException("Invalid band passed to the method SetTitle");
            }
        }
        /// <summary>
        /// Formats with five decimals, then strips trailing zeros and a bare trailing point. For
        /// example, 12.5 becomes "12.50000", then "12.5"; 3 becomes "3.00000", then "3.", then "3";
        /// and 0 ends as "0". The "N" format adds group separators, so 1234.5 becomes "1,234.5".
        /// Values are rounded at the fifth decimal.
        /// </summary>
        private string GetAppropriateString(double val)
        {
           string tempVal;
           System.Globalization.NumberFormatInfo n =
                new System.Globalization.NumberFormatInfo();
           n.NumberDecimalDigits = 5;
           tempVal = val.ToString("N",n);
           tempVal = tempVal.TrimEnd(new char[] { '0' });
           if (tempVal.EndsWith("."))
               tempVal = tempVal.Trim(new char[] { '.' });
           return tempVal;
        }
        internal void updateControl(AC_MiddleTierPublic.PostProcessing.IRFCalibrator _calibrator)
        {
            // The calibrator must be stored before any LrxRFCal access below, which reads it.
            this.MTcalibrator = _calibrator;
            this.SetTitle();
        
            PolyLoadXDlg = null;
            PolyLoadY = null;
            double c =0.0d, ld = 0.0d;
            AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel lmTemp =null;
            this.PolyLoadX = null;
            this.PolyLoadY = null;

            // R and C0 come from the match model of the device found by
            // GetFirstDeviceBasedOnBandNum for this band plus one, not from the calculated match.
            lmTemp = this.LrxRFCal.LRXDevice[AC_MiddleTierPublic.Utilities.HelperClass.GetFirstDeviceBasedOnBandNum(this.BandNum) + 1]
                                                    .MatchModel.Matches[MTEnum.PortNumberEnum.Port1];

            this.loadxResistancePE.Text = lmTemp.Resistance.ToString();
            // Retitles both port groups from the subset's transmission-port selection.
            CalPort = LrxRFCal.PortSelection;

            c = lmTemp.Capacitance;
            // Capacitance is shown scaled by 1e15 to match the "C0 (e-15)" caption; e.g. 2.5e-14
            // is shown as "25".
            ld = c * 1E+15;
            this.loadxCapacitancePE.Text = this.GetAppropriateString(ld);

            // Z0, l0 and L0 come from the calculated match, which updateMTLoadModel later writes
            // back to.
            lmTemp = this.P1CalculatedMatch;

            this.loadxImpedancePE.Text = lmTemp.LineImped.ToString();
            c = lmTemp.Length;
            // Length is shown in millimetres (×1000). It goes through Convert.ToString, so it is
            // neither rounded nor trimmed the way C0 and L0 are.
            this.loadxLineLengthPE.Text = Convert.ToString(c * 1000);
            c = lmTemp.Inductance0;
            ld = c * 1E+12;
            this.loadxInductance0PE.Text = this.GetAppropriateString(ld);
            // The wrapper is built from the calculated model so the polynomial dialog starts from
            // its current terms.
            this.PolyLoadX = new PolyLoad(lmTemp);

            // Same steps for port Y, using the Port2 device and calculated models.
            lmTemp =
                this.LrxRFCal.LRXDevice[AC_MiddleTierPublic.Utilities.HelperClass.GetFirstDeviceBasedOnBandNum(this.BandNum) + 1].MatchModel.Matches[MTEnum.PortNumberEnum.Port2];

            this.loadyResistancePE.Text = lmTemp.Resistance.ToString();
            c = lmTemp.Capacitance;
            ld = c * 1E+15;
            this.loadyCapacitancePE.Text = this.GetAppropriateString(ld);

            lmTemp = this.P2CalculatedMatch;

            this.loadyImpedancePE.Text = lmTemp.LineImped.ToString();
            c = lmTemp.Length;
            this.loadyLineLengthPE.Text = Convert.ToString(c * 1000);
            c = lmTemp.Inductance0;
            ld = c * 1E+12;
            this.loadyInductance0PE.Text = this.GetAppropriateString(ld);
            this.PolyLoadY = new PolyLoad(lmTemp);
            
        }
        internal void updateMTLoadModel()
        {
            // Writes the displayed values back into the calculated match models, dividing by the
            // same factors updateControl multiplied by. R and C0 are not written back.
            try
            {
                double loadVal = 0.00d;
                AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel p1TempLoadModel = null;
                AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel p2TempLoadModel = null;
                p1TempLoadModel = P1CalculatedMatch;
                // Each property is assigned only when the new value differs, so model setters run
                // only for real changes.
                if (this.loadxImpedancePE.Value != p1TempLoadModel.LineImped)
                    p1TempLoadModel.LineImped = this.loadxImpedancePE.Value;
                loadVal = this.loadxLineLengthPE.Value / 1000.00d; //Convert to meters
                if (loadVal != p1TempLoadModel.Length)
                    p1TempLoadModel.Length = loadVal;
                // For example, an L0 box value of 3.2 is stored as 3.2e-12.
                loadVal = this.loadxInductance0PE.Value/ 1E+12; //Convert to H
                if (loadVal != p1TempLoadModel.Inductance0)
                    p1TempLoadModel.Inductance0 = loadVal;
                // Higher-order terms are copied only if the port's edit dialog was opened since
                // the last write-back; otherwise the model keeps its existing terms.
                if (this.PolyLoadXDlg != null)
                {
                    // Each dialog term is divided by its fixed power-of-ten factor before being
                    // compared with and stored in the model.
                    loadVal = (this.PolyLoadXDlg.Capacitance1) / 1E+27;
                    if (loadVal != p1TempLoadModel.Capacitance1)
                        p1TempLoadModel.Capacitance1 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Capacitance2) / 1E+36;
                    if (loadVal != p1TempLoadModel.Capacitance2)
                        p1TempLoadModel.Capacitance2 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Capacitance3) / 1E+45;
                    if (loadVal != p1TempLoadModel.Capacitance3)
                        p1TempLoadModel.Capacitance3 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Inductance1) / 1E+24;
                    if (loadVal != p1TempLoadModel.Inductance1)
                        p1TempLoadModel.Inductance1 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Inductance2) / 1E+33;
                    if (loadVal != p1TempLoadModel.Inductance2)
                        p1TempLoadModel.Inductance2 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Inductance3) / 1E+42;
                    if (loadVal != p1TempLoadModel.Inductance3)
                        p1TempLoadModel.Inductance3 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Length1) / 1E+12;
                    if (loadVal != p1TempLoadModel.Length1)
                        p1TempLoadModel.Length1 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Length2) / 1E+21;
                    if (loadVal != p1TempLoadModel.Length2)
                        p1TempLoadModel.Length2 = loadVal;
                    loadVal = (this.PolyLoadXDlg.Length3) / 1E+30;
                    if (p1TempLoadModel.Length3 != loadVal)
                        p1TempLoadModel.Length3 = loadVal;
                }
                // Port Y follows the same steps against the Port2 calculated match.
                p2TempLoadModel = P2CalculatedMatch;
                if (this.loadyImpedancePE.Value != p2TempLoadModel.LineImped)
                    p2TempLoadModel.LineImped = this.loadyImpedancePE.Value;
                loadVal = this.loadyLineLengthPE.Value / 1000.00d; //Convert to meters
                if (loadVal != p2TempLoadModel.Length)
                    p2TempLoadModel.Length = loadVal;
                loadVal = this.loadyInductance0PE.Value / 1E+12; //Convert to H
                if (loadVal != p2TempLoadModel.Inductance0)
                    p2TempLoadModel.Inductance0 = loadVal;
                if (this.PolyLoadYDlg != null)
                {
                    loadVal = (this.PolyLoadYDlg.Capacitance1) / 1E+27;
                    if (loadVal != p2TempLoadModel.Capacitance1)
                        p2TempLoadModel.Capacitance1 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Capacitance2) / 1E+36;
                    if (loadVal != p2TempLoadModel.Capacitance2)
                        p2TempLoadModel.Capacitance2 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Capacitance3) / 1E+45;
                    if (loadVal != p2TempLoadModel.Capacitance3)
                        p2TempLoadModel.Capacitance3 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Inductance1) / 1E+24;
                    if (loadVal != p2TempLoadModel.Inductance1)
                        p2TempLoadModel.Inductance1 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Inductance2) / 1E+33;
                    if (loadVal != p2TempLoadModel.Inductance2)
                        p2TempLoadModel.Inductance2 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Inductance3) / 1E+42;
                    if (loadVal != p2TempLoadModel.Inductance3)
                        p2TempLoadModel.Inductance3 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Length1) / 1E+12;
                    if (loadVal != p2TempLoadModel.Length1)
                        p2TempLoadModel.Length1 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Length2) / 1E+21;
                    if (loadVal != p2TempLoadModel.Length2)
                        p2TempLoadModel.Length2 = loadVal;
                    loadVal = (this.PolyLoadYDlg.Length3) / 1E+30;
                    if (p2TempLoadModel.Length3 != loadVal)
                        p2TempLoadModel.Length3 = loadVal;
                }
                // Clearing the wrappers and dialogs means a later write-back skips the polynomial
                // terms until updateControl runs and a dialog is opened again.
                this.PolyLoadX = null;
                this.PolyLoadXDlg = null;
                this.PolyLoadY = null;
                this.PolyLoadYDlg = null;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a new Exception whose message names the band and
                // includes the original message.
                throw new Exception("Exception caught when updating updateMTLoadModel of " +
                    (this.BandNum).ToString() + " in ALRMTwoBands:" + e.Message);
            }
        }

        private void convertPsToMMCalculator_Click(object sender, EventArgs e)
        {
            SolriFen.TablesDialogsComponents.Dialogs.ConvertpsTOmmDlg dlg = 
                new ConvertpsTOmmDlg();
            // Only OK copies the result; closing the dialog otherwise keeps the box's value.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string tempVal=dlg.LengthInMM.ToString();
            // One handler serves both calculator icons, and the sender's Name decides which length
            // box gets the result. Any other name changes nothing.
            string tempStr = ((PictureBox)sender).Name;
            switch (tempStr)
            {
                case "pxCalculator":
                    this.loadxLineLengthPE.Text = tempVal;
                    break;
                case "pyCalculator":
                    this.loadyLineLengthPE.Text = tempVal;
                    break;
            }
        }
      /// <summary>
      /// Commits the edits, then clears the same four fields that updateMTLoadModel already clears
      /// on success.
      /// </summary>
      private void doneButton_Click(object sender, EventArgs e)
        {
            this.updateMTLoadModel();
            this.PolyLoadXDlg = null;
            this.PolyLoadYDlg = null;
            this.PolyLoadX = null;
            this.PolyLoadY = null;
        }

      private void editPolyTermsLoadX_Click(object sender, EventArgs e)
      {
          DialogResult result=DialogResult.None;
          // The dialog is seeded with the wrapper and the current l0, C0 and L0 box values. It is
          // kept in PolyLoadXDlg so updateMTLoadModel can later read its higher-order terms.
          PolyLoadXDlg = new PolynomialLoadTerms(PolyLoadX,loadxLineLengthPE.Value,this.loadxCapacitancePE.Value,this.loadxInductance0PE.Value);

          result=PolyLoadXDlg.ShowDialog();
          // The dialog's zero-order values are copied back into the boxes however the dialog was
          // closed, since the result is not checked.
          this.loadxLineLengthPE.Text = Convert.ToString(this.PolyLoadXDlg.Length0);
          this.loadxCapacitancePE.Text = Convert.ToString(this.PolyLoadXDlg.Capacitance0);
          this.loadxInductance0PE.Text = Convert.ToString(this.PolyLoadXDlg.Inductance0);
          // Throws if PolyLoadX is null, i.e. when updateControl has not run since the last
          // write-back.
          this.PolyLoadX.updateFromPolyDlg(PolyLoadXDlg);
      }

      private void editPolyTermsLoadY_Click(object sender, EventArgs e)
      {
          DialogResult result = DialogResult.None;
          // Same sequence for port Y, using the Y boxes and PolyLoadY.
          PolyLoadYDlg = new PolynomialLoadTerms(PolyLoadY,loadyLineLengthPE.Value,this.loadyCapacitancePE.Value,this.loadyInductance0PE.Value);

          result = PolyLoadYDlg.ShowDialog();
          this.loadyLineLengthPE.Text = Convert.ToString(this.PolyLoadYDlg.Length0);
          this.loadyCapacitancePE.Text = Convert.ToString(this.PolyLoadYDlg.Capacitance0);
          this.loadyInductance0PE.Text = Convert.ToString(this.PolyLoadYDlg.Inductance0);
          
          // Like port X, this needs PolyLoadY to have been built by updateControl.
          this.PolyLoadY.updateFromPolyDlg(PolyLoadYDlg);
      }
    }
}
