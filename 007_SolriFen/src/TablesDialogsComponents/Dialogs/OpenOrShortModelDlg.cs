/*
 * Edits the singleton reflect standard of the active channel's RF calibrator. That standard is
 * either an open, modelled by four capacitance polynomial coefficients, or a short, modelled by
 * four inductance coefficients, and each has an offset length. When the dialog becomes visible
 * with Channels set, it fetches the calibrator and updateForm fills both groups of text boxes with
 * scaled values. The reflect-type radio buttons swap which group box is visible. OK writes back
 * only the selected model, dividing by the same scale factors, and then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class OpenOrShortModelDlg: BaseDialogControl
	{
		#region Local Variables

		/// <summary>
		/// Backing value for UseOpen; true means the open reflect is selected.
		/// </summary>
		private bool useOpen = false;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private GroupBox grpBox;
		private GroupBox ReflectTypeGrpBox;
		private RadioButton openSelection;
		private RadioButton shortSelection;
		private GroupBox openGroupBox;
		private Label openNote;
		private PictureBox openPsToMMPictureBox;
		private NumericTextBox openOffsetLengthPE;
		private NumericTextBox openCapacitance3PE;
		private NumericTextBox openCapacitance2PE;
		private NumericTextBox openCapacitance1PE;
		private NumericTextBox openCapacitance0PE;
		private RadioButton loadOpenFileRadioButton;
		private RadioButton defineOpenRadioButton;
		private Button openLoadS1PButton;
		private Label openOffsetLengthLabel;
		private Label openCapacitance3Label;
		private Label openCapacitance2Label;
		private Label openCapacitance1Label;
		private Label openCapacitance0Label;
		private Panel reflectPanel;
		private GroupBox shortGroupBox;
		private Label shortNote;
		private PictureBox shortPsToMMPictureBox;
		private NumericTextBox shortOffsetLengthPE;
		private NumericTextBox shortInductance3PE;
		private NumericTextBox shortInductance2PE;
		private NumericTextBox shortInductance1PE;
		private NumericTextBox shortInductance0PE;
		private RadioButton loadShortFileRadioButton;
		private RadioButton defineShortRadioButton;
		private Button shortLoadS1PButton;
		private Label shortOffsetLengthLabel;
		private Label shortInductance3Label;
		private Label shortInductance2Label;
		private Label shortInductance1Label;
		private Label shortInductance0Label;
		private IRFCalibrator calibrator = null;
		private System.ComponentModel.IContainer components = null;
		
		#endregion //Local Variables

		#region Local Properties

		/// <summary>
		/// Setting this checks one radio button, which unchecks its sibling in ReflectTypeGrpBox
		/// and so raises reflectType_CheckedChanged to swap the visible group box.
		/// </summary>
		private bool UseOpen
		{
			get { return useOpen; }
			set 
			{
				useOpen = value;

				if (useOpen)
				{
					openSelection.Checked = true;
				}
				else
				{
					shortSelection.Checked = true;
				}
			}
		}

		/// <summary>
		/// Each time the dialog is shown, the calibrator is fetched again and the boxes are
		/// reloaded, so values not committed with OK are replaced. Hiding calls
		/// SubscribeEvents(false), which does nothing.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Channels != null)
			{
				SubscribeEvents(Visible);
			}
		}

		private IRFCalibrator MTCalibrator
		{
			get { return this.calibrator; }
			set { this.calibrator = value; }
		}

		/// <summary>
		/// Reached through MTCalibrator, so it fails until SubscribeEvents has assigned the
		/// calibrator.
		/// </summary>
		private ILRXSingletonSetup SingletonSetup
		{
			get { return this.MTCalibrator.LRXParams.LRXSubSetCollections.SingletonSetup; }
		}

		private IShortModel ShortModel
		{
			get { return this.SingletonSetup.ShortModel; }
		}

		private IOpenModel OpenModel
		{
			get { return this.SingletonSetup.OpenModel; }
		}

		#endregion //Local Properties
		
		#region Constructor

		public OpenOrShortModelDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion //Constructor

		#region Event Handler Methods

		protected void updateBaseLocalVariables()
		{
			updateForm();
		}

		#endregion //Event Handler Methods	
		
		#region Local Functions

		/// <summary>
		/// The calibrator must be assigned before updateBaseLocalVariables, because updateForm
		/// reads every model through it.
		/// </summary>
		protected void SubscribeEvents(bool subscribe)
		{
			if (subscribe)
			{
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
				MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
				updateBaseLocalVariables();
			}
			else
			{
				//No clean up is needed at this time
			}
		}
       
		/// <summary>
		/// Both models are loaded whichever reflect type is stored, so switching the radio button
		/// shows the stored values of the other model.
		/// </summary>
		protected virtual void updateForm()
		{
			if (SingletonSetup.ReflectType == MTEnum.LRXSingletonReflectType.OpenReflect)
			{
				UseOpen = true;

				openGroupBox.Visible = true;
				shortGroupBox.Visible = false;
			}
			else
			{
				UseOpen = false;

				openGroupBox.Visible = false;
				shortGroupBox.Visible = true;
			}

			#region Short

			double l0 = ShortModel.Inductance0;
			double l1 = ShortModel.Inductance1;
			double l2 = ShortModel.Inductance2;
			double l3 = ShortModel.Inductance3;
			double l = ShortModel.Length;

			// Each factor matches the exponent in its label, so a stored L1 of 3e-24 displays as
			// 3. Floating-point scaling can show long decimals such as 2.9999999999999996.
			shortInductance0PE.Text = Convert.ToString(l0 * 1e+12);
			shortInductance1PE.Text = Convert.ToString(l1 * 1e+24);
			shortInductance2PE.Text = Convert.ToString(l2 * 1e+33);
			shortInductance3PE.Text = Convert.ToString(l3 * 1e+42);

			// An offset length of 0.005 displays as 5 in the box labelled mm.
			shortOffsetLengthPE.Text = Convert.ToString(l * 1000d);

			#endregion //Short

			#region Open

			double c0 = OpenModel.Capacitance0;
			double c1 = OpenModel.Capacitance1;
			double c2 = OpenModel.Capacitance2;
			double c3 = OpenModel.Capacitance3;
			double lO = OpenModel.Length;

			// The open factors follow the labels C0 (e-15) to C3 (e-45); for example, a stored C0
			// of 4e-15 displays as 4.
			openCapacitance0PE.Text = Convert.ToString(c0 * 1e+15);
			openCapacitance1PE.Text = Convert.ToString(c1 * 1e+27);
			openCapacitance2PE.Text = Convert.ToString(c2 * 1e+36);
			openCapacitance3PE.Text = Convert.ToString(c3 * 1e+45);

			openOffsetLengthPE.Text = Convert.ToString(lO * 1000d);

			#endregion //Open
		}

		/// <summary>
		/// Only the model chosen by shortSelection is written; the other group's boxes are ignored.
		/// On an exception, the catch logs it and returns, but finally still runs, so SendCommit is
		/// set after a failure too. An exception can occur after some properties are already
		/// assigned.
		/// </summary>
		protected virtual void updateMTVariables()
		{
			try
			{
				if (shortSelection.Checked)
				{
					SingletonSetup.ReflectType = MTEnum.LRXSingletonReflectType.ShortReflect;
					// Saving the short through this dialog always clears IsLoadS1P; the open path
					// does not touch that flag.
					ShortModel.IsLoadS1P = false;

					// The reverse of updateForm: entering 2 in the L0 box stores 2e-12.
					ShortModel.Inductance0 = shortInductance0PE.Value / 1e+12;
					ShortModel.Inductance1 = shortInductance1PE.Value / 1e+24;
					ShortModel.Inductance2 = shortInductance2PE.Value / 1e+33;
					ShortModel.Inductance3 = shortInductance3PE.Value / 1e+42;

					// Entering 5 mm stores 0.005.
					ShortModel.Length = shortOffsetLengthPE.Value / 1000d;
				}
				else
				{
					SingletonSetup.ReflectType = MTEnum.LRXSingletonReflectType.OpenReflect;
					OpenModel.Capacitance0 = openCapacitance0PE.Value / 1e+15;
					OpenModel.Capacitance1 = openCapacitance1PE.Value / 1e+27;
					OpenModel.Capacitance2 = openCapacitance2PE.Value / 1e+36;
					OpenModel.Capacitance3 = openCapacitance3PE.Value / 1e+45;
					OpenModel.Length = openOffsetLengthPE.Value / 1000d;
				}
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Error in updating MTVariables of OpenOrShortModelDlg: " + ex.Message);
				return;
			}
			finally
			{
				//Show that you updated the Middletier variables and you are done sending.
				SendCommit = true;
			}
		}

		#endregion //Local Functions

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenOrShortModelDlg));
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.reflectPanel = new System.Windows.Forms.Panel();
            this.openGroupBox = new System.Windows.Forms.GroupBox();
            this.openNote = new System.Windows.Forms.Label();
            this.openPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.openOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.openCapacitance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOpenFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.openLoadS1PButton = new System.Windows.Forms.Button();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openCapacitance3Label = new System.Windows.Forms.Label();
            this.openCapacitance2Label = new System.Windows.Forms.Label();
            this.openCapacitance1Label = new System.Windows.Forms.Label();
            this.openCapacitance0Label = new System.Windows.Forms.Label();
            this.shortGroupBox = new System.Windows.Forms.GroupBox();
            this.shortNote = new System.Windows.Forms.Label();
            this.shortPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.shortOffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.shortInductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadShortFileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineShortRadioButton = new System.Windows.Forms.RadioButton();
            this.shortLoadS1PButton = new System.Windows.Forms.Button();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.shortInductance3Label = new System.Windows.Forms.Label();
            this.shortInductance2Label = new System.Windows.Forms.Label();
            this.shortInductance1Label = new System.Windows.Forms.Label();
            this.shortInductance0Label = new System.Windows.Forms.Label();
            this.ReflectTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.openSelection = new System.Windows.Forms.RadioButton();
            this.shortSelection = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.grpBox.SuspendLayout();
            this.reflectPanel.SuspendLayout();
            this.openGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openPsToMMPictureBox)).BeginInit();
            this.shortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortPsToMMPictureBox)).BeginInit();
            this.ReflectTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.grpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(701, 300);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(701, 300);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(701, 325);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(262, 260);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(405, 260);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.reflectPanel);
            this.grpBox.Controls.Add(this.ReflectTypeGrpBox);
            this.grpBox.Controls.Add(this.cancelButton);
            this.grpBox.Controls.Add(this.OKButton);
            this.grpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox.Location = new System.Drawing.Point(0, 0);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(697, 296);
            this.grpBox.TabIndex = 38;
            this.grpBox.TabStop = false;
            this.grpBox.Text = "Singleton Reflect Setup";
            // 
            // reflectPanel
            // 
            this.reflectPanel.Controls.Add(this.openGroupBox);
            this.reflectPanel.Controls.Add(this.shortGroupBox);
            this.reflectPanel.Location = new System.Drawing.Point(24, 84);
            this.reflectPanel.Name = "reflectPanel";
            this.reflectPanel.Size = new System.Drawing.Size(602, 146);
            this.reflectPanel.TabIndex = 43;
            // 
            // openGroupBox
            // 
            this.openGroupBox.Controls.Add(this.openNote);
            this.openGroupBox.Controls.Add(this.openPsToMMPictureBox);
            this.openGroupBox.Controls.Add(this.openOffsetLengthPE);
            this.openGroupBox.Controls.Add(this.openCapacitance3PE);
            this.openGroupBox.Controls.Add(this.openCapacitance2PE);
            this.openGroupBox.Controls.Add(this.openCapacitance1PE);
            this.openGroupBox.Controls.Add(this.openCapacitance0PE);
            this.openGroupBox.Controls.Add(this.loadOpenFileRadioButton);
            this.openGroupBox.Controls.Add(this.defineOpenRadioButton);
            this.openGroupBox.Controls.Add(this.openLoadS1PButton);
            this.openGroupBox.Controls.Add(this.openOffsetLengthLabel);
            this.openGroupBox.Controls.Add(this.openCapacitance3Label);
            this.openGroupBox.Controls.Add(this.openCapacitance2Label);
            this.openGroupBox.Controls.Add(this.openCapacitance1Label);
            this.openGroupBox.Controls.Add(this.openCapacitance0Label);
            this.openGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openGroupBox.Location = new System.Drawing.Point(0, 0);
            this.openGroupBox.Name = "openGroupBox";
            this.openGroupBox.Size = new System.Drawing.Size(602, 146);
            this.openGroupBox.TabIndex = 40;
            this.openGroupBox.TabStop = false;
            this.openGroupBox.Text = "Open";
            // 
            // openNote
            // 
            this.openNote.AutoSize = true;
            this.openNote.ForeColor = System.Drawing.Color.Blue;
            this.openNote.Location = new System.Drawing.Point(17, 124);
            this.openNote.Name = "openNote";
            this.openNote.Size = new System.Drawing.Size(224, 13);
            this.openNote.TabIndex = 39;
            this.openNote.Text = "Where C(F) = C0 + C1 * f + C2 * f^2 + C3 * f^3";
            // 
            // openPsToMMPictureBox
            // 
            this.openPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("openPsToMMPictureBox.Image")));
            this.openPsToMMPictureBox.Location = new System.Drawing.Point(569, 25);
            this.openPsToMMPictureBox.Name = "openPsToMMPictureBox";
            this.openPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.openPsToMMPictureBox.TabIndex = 37;
            this.openPsToMMPictureBox.TabStop = false;
            this.openPsToMMPictureBox.Click += new System.EventHandler(this.openPsToMMPictureBox_Click);
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.AllowSpace = false;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(483, 45);
            this.openOffsetLengthPE.Maximum = 10000000000;
            this.openOffsetLengthPE.MaxLength = 9;
            this.openOffsetLengthPE.Minimum = (-10000000000);
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.openOffsetLengthPE.TabIndex = 7;
            this.openOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // openCapacitance3PE
            // 
            this.openCapacitance3PE.AllowSpace = false;
            this.openCapacitance3PE.Location = new System.Drawing.Point(381, 45);
            this.openCapacitance3PE.Maximum = 10000000000;
            this.openCapacitance3PE.MaxLength = 9;
            this.openCapacitance3PE.Minimum = (-10000000000);
            this.openCapacitance3PE.Name = "openCapacitance3PE";
            this.openCapacitance3PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance3PE.TabIndex = 6;
            this.openCapacitance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance3PE.ZeroNotAllowed = false;
            // 
            // openCapacitance2PE
            // 
            this.openCapacitance2PE.AllowSpace = false;
            this.openCapacitance2PE.Location = new System.Drawing.Point(304, 45);
            this.openCapacitance2PE.Maximum = 10000000000;
            this.openCapacitance2PE.MaxLength = 9;
            this.openCapacitance2PE.Minimum = (-10000000000);
            this.openCapacitance2PE.Name = "openCapacitance2PE";
            this.openCapacitance2PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance2PE.TabIndex = 5;
            this.openCapacitance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance2PE.ZeroNotAllowed = false;
            // 
            // openCapacitance1PE
            // 
            this.openCapacitance1PE.AllowSpace = false;
            this.openCapacitance1PE.Location = new System.Drawing.Point(227, 45);
            this.openCapacitance1PE.Maximum = 10000000000;
            this.openCapacitance1PE.MaxLength = 9;
            this.openCapacitance1PE.Minimum = (-10000000000);
            this.openCapacitance1PE.Name = "openCapacitance1PE";
            this.openCapacitance1PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance1PE.TabIndex = 4;
            this.openCapacitance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance1PE.ZeroNotAllowed = false;
            // 
            // openCapacitance0PE
            // 
            this.openCapacitance0PE.AllowSpace = false;
            this.openCapacitance0PE.Location = new System.Drawing.Point(148, 45);
            this.openCapacitance0PE.Maximum = 10000000000;
            this.openCapacitance0PE.MaxLength = 9;
            this.openCapacitance0PE.Minimum = (-10000000000);
            this.openCapacitance0PE.Name = "openCapacitance0PE";
            this.openCapacitance0PE.Size = new System.Drawing.Size(60, 20);
            this.openCapacitance0PE.TabIndex = 3;
            this.openCapacitance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.openCapacitance0PE.ZeroNotAllowed = false;
            // 
            // loadOpenFileRadioButton
            // 
            this.loadOpenFileRadioButton.AutoSize = true;
            this.loadOpenFileRadioButton.Enabled = false;
            this.loadOpenFileRadioButton.Location = new System.Drawing.Point(20, 86);
            this.loadOpenFileRadioButton.Name = "loadOpenFileRadioButton";
            this.loadOpenFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOpenFileRadioButton.TabIndex = 2;
            this.loadOpenFileRadioButton.Text = "Load S1P from file";
            this.loadOpenFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // defineOpenRadioButton
            // 
            this.defineOpenRadioButton.AutoSize = true;
            this.defineOpenRadioButton.Checked = true;
            this.defineOpenRadioButton.Location = new System.Drawing.Point(20, 28);
            this.defineOpenRadioButton.Name = "defineOpenRadioButton";
            this.defineOpenRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOpenRadioButton.TabIndex = 1;
            this.defineOpenRadioButton.TabStop = true;
            this.defineOpenRadioButton.Text = "Define circuit model";
            this.defineOpenRadioButton.UseVisualStyleBackColor = true;
            // 
            // openLoadS1PButton
            // 
            this.openLoadS1PButton.Location = new System.Drawing.Point(153, 82);
            this.openLoadS1PButton.Name = "openLoadS1PButton";
            this.openLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.openLoadS1PButton.TabIndex = 8;
            this.openLoadS1PButton.Text = "Load S1P file";
            this.openLoadS1PButton.UseVisualStyleBackColor = true;
            this.openLoadS1PButton.Visible = false;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(480, 29);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.openOffsetLengthLabel.TabIndex = 0;
            this.openOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // openCapacitance3Label
            // 
            this.openCapacitance3Label.AutoSize = true;
            this.openCapacitance3Label.Location = new System.Drawing.Point(378, 29);
            this.openCapacitance3Label.Name = "openCapacitance3Label";
            this.openCapacitance3Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance3Label.TabIndex = 0;
            this.openCapacitance3Label.Text = "C3 (e-45)";
            // 
            // openCapacitance2Label
            // 
            this.openCapacitance2Label.AutoSize = true;
            this.openCapacitance2Label.Location = new System.Drawing.Point(301, 29);
            this.openCapacitance2Label.Name = "openCapacitance2Label";
            this.openCapacitance2Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance2Label.TabIndex = 0;
            this.openCapacitance2Label.Text = "C2 (e-36)";
            // 
            // openCapacitance1Label
            // 
            this.openCapacitance1Label.AutoSize = true;
            this.openCapacitance1Label.Location = new System.Drawing.Point(224, 28);
            this.openCapacitance1Label.Name = "openCapacitance1Label";
            this.openCapacitance1Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance1Label.TabIndex = 0;
            this.openCapacitance1Label.Text = "C1 (e-27)";
            // 
            // openCapacitance0Label
            // 
            this.openCapacitance0Label.AutoSize = true;
            this.openCapacitance0Label.Location = new System.Drawing.Point(144, 28);
            this.openCapacitance0Label.Name = "openCapacitance0Label";
            this.openCapacitance0Label.Size = new System.Drawing.Size(50, 13);
            this.openCapacitance0Label.TabIndex = 0;
            this.openCapacitance0Label.Text = "C0 (e-15)";
            // 
            // shortGroupBox
            // 
            this.shortGroupBox.Controls.Add(this.shortNote);
            this.shortGroupBox.Controls.Add(this.shortPsToMMPictureBox);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthPE);
            this.shortGroupBox.Controls.Add(this.shortInductance3PE);
            this.shortGroupBox.Controls.Add(this.shortInductance2PE);
            this.shortGroupBox.Controls.Add(this.shortInductance1PE);
            this.shortGroupBox.Controls.Add(this.shortInductance0PE);
            this.shortGroupBox.Controls.Add(this.loadShortFileRadioButton);
            this.shortGroupBox.Controls.Add(this.defineShortRadioButton);
            this.shortGroupBox.Controls.Add(this.shortLoadS1PButton);
            this.shortGroupBox.Controls.Add(this.shortOffsetLengthLabel);
            this.shortGroupBox.Controls.Add(this.shortInductance3Label);
            this.shortGroupBox.Controls.Add(this.shortInductance2Label);
            this.shortGroupBox.Controls.Add(this.shortInductance1Label);
            this.shortGroupBox.Controls.Add(this.shortInductance0Label);
            this.shortGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortGroupBox.Location = new System.Drawing.Point(0, 0);
            this.shortGroupBox.Name = "shortGroupBox";
            this.shortGroupBox.Size = new System.Drawing.Size(602, 146);
            this.shortGroupBox.TabIndex = 42;
            this.shortGroupBox.TabStop = false;
            this.shortGroupBox.Text = "Short";
            // 
            // shortNote
            // 
            this.shortNote.AutoSize = true;
            this.shortNote.ForeColor = System.Drawing.Color.Blue;
            this.shortNote.Location = new System.Drawing.Point(14, 124);
            this.shortNote.Name = "shortNote";
            this.shortNote.Size = new System.Drawing.Size(227, 13);
            this.shortNote.TabIndex = 41;
            this.shortNote.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  ";
            // 
            // shortPsToMMPictureBox
            // 
            this.shortPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("shortPsToMMPictureBox.Image")));
            this.shortPsToMMPictureBox.Location = new System.Drawing.Point(567, 25);
            this.shortPsToMMPictureBox.Name = "shortPsToMMPictureBox";
            this.shortPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.shortPsToMMPictureBox.TabIndex = 37;
            this.shortPsToMMPictureBox.TabStop = false;
            this.shortPsToMMPictureBox.Click += new System.EventHandler(this.shortPsToMMPictureBox_Click);
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(482, 45);
            this.shortOffsetLengthPE.Maximum = 10000000000;
            this.shortOffsetLengthPE.MaxLength = 9;
            this.shortOffsetLengthPE.Minimum = (-10000000000);
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.shortOffsetLengthPE.TabIndex = 7;
            this.shortOffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            // 
            // shortInductance3PE
            // 
            this.shortInductance3PE.AllowSpace = false;
            this.shortInductance3PE.Location = new System.Drawing.Point(379, 45);
            this.shortInductance3PE.Maximum = 10000000000;
            this.shortInductance3PE.MaxLength = 9;
            this.shortInductance3PE.Minimum = (-10000000000);
            this.shortInductance3PE.Name = "shortInductance3PE";
            this.shortInductance3PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance3PE.TabIndex = 6;
            this.shortInductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance3PE.ZeroNotAllowed = false;
            // 
            // shortInductance2PE
            // 
            this.shortInductance2PE.AllowSpace = false;
            this.shortInductance2PE.Location = new System.Drawing.Point(303, 45);
            this.shortInductance2PE.Maximum = 10000000000;
            this.shortInductance2PE.MaxLength = 9;
            this.shortInductance2PE.Minimum = (-10000000000);
            this.shortInductance2PE.Name = "shortInductance2PE";
            this.shortInductance2PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance2PE.TabIndex = 5;
            this.shortInductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance2PE.ZeroNotAllowed = false;
            // 
            // shortInductance1PE
            // 
            this.shortInductance1PE.AllowSpace = false;
            this.shortInductance1PE.Location = new System.Drawing.Point(226, 45);
            this.shortInductance1PE.Maximum = 10000000000;
            this.shortInductance1PE.MaxLength = 9;
            this.shortInductance1PE.Minimum = (-10000000000);
            this.shortInductance1PE.Name = "shortInductance1PE";
            this.shortInductance1PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance1PE.TabIndex = 4;
            this.shortInductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance1PE.ZeroNotAllowed = false;
            // 
            // shortInductance0PE
            // 
            this.shortInductance0PE.AllowSpace = false;
            this.shortInductance0PE.Location = new System.Drawing.Point(147, 45);
            this.shortInductance0PE.Maximum = 10000000000;
            this.shortInductance0PE.MaxLength = 9;
            this.shortInductance0PE.Minimum = (-10000000000);
            this.shortInductance0PE.Name = "shortInductance0PE";
            this.shortInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.shortInductance0PE.TabIndex = 3;
            this.shortInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shortInductance0PE.ZeroNotAllowed = false;
            // 
            // loadShortFileRadioButton
            // 
            this.loadShortFileRadioButton.AutoSize = true;
            this.loadShortFileRadioButton.Enabled = false;
            this.loadShortFileRadioButton.Location = new System.Drawing.Point(20, 88);
            this.loadShortFileRadioButton.Name = "loadShortFileRadioButton";
            this.loadShortFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadShortFileRadioButton.TabIndex = 2;
            this.loadShortFileRadioButton.Text = "Load S1P from file";
            this.loadShortFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // defineShortRadioButton
            // 
            this.defineShortRadioButton.AutoSize = true;
            this.defineShortRadioButton.Checked = true;
            this.defineShortRadioButton.Location = new System.Drawing.Point(20, 29);
            this.defineShortRadioButton.Name = "defineShortRadioButton";
            this.defineShortRadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineShortRadioButton.TabIndex = 1;
            this.defineShortRadioButton.TabStop = true;
            this.defineShortRadioButton.Text = "Define circuit model";
            this.defineShortRadioButton.UseVisualStyleBackColor = true;
            // 
            // shortLoadS1PButton
            // 
            this.shortLoadS1PButton.Location = new System.Drawing.Point(152, 81);
            this.shortLoadS1PButton.Name = "shortLoadS1PButton";
            this.shortLoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.shortLoadS1PButton.TabIndex = 8;
            this.shortLoadS1PButton.Text = "Load S1P file";
            this.shortLoadS1PButton.UseVisualStyleBackColor = true;
            this.shortLoadS1PButton.Visible = false;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(479, 29);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.shortOffsetLengthLabel.TabIndex = 0;
            this.shortOffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // shortInductance3Label
            // 
            this.shortInductance3Label.AutoSize = true;
            this.shortInductance3Label.Location = new System.Drawing.Point(376, 29);
            this.shortInductance3Label.Name = "shortInductance3Label";
            this.shortInductance3Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance3Label.TabIndex = 0;
            this.shortInductance3Label.Text = "L3 (e-42)";
            // 
            // shortInductance2Label
            // 
            this.shortInductance2Label.AutoSize = true;
            this.shortInductance2Label.Location = new System.Drawing.Point(300, 29);
            this.shortInductance2Label.Name = "shortInductance2Label";
            this.shortInductance2Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance2Label.TabIndex = 0;
            this.shortInductance2Label.Text = "L2 (e-33)";
            // 
            // shortInductance1Label
            // 
            this.shortInductance1Label.AutoSize = true;
            this.shortInductance1Label.Location = new System.Drawing.Point(223, 29);
            this.shortInductance1Label.Name = "shortInductance1Label";
            this.shortInductance1Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance1Label.TabIndex = 0;
            this.shortInductance1Label.Text = "L1 (e-24)";
            // 
            // shortInductance0Label
            // 
            this.shortInductance0Label.AutoSize = true;
            this.shortInductance0Label.Location = new System.Drawing.Point(144, 29);
            this.shortInductance0Label.Name = "shortInductance0Label";
            this.shortInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.shortInductance0Label.TabIndex = 0;
            this.shortInductance0Label.Text = "L0 (e-12)";
            // 
            // ReflectTypeGrpBox
            // 
            this.ReflectTypeGrpBox.Controls.Add(this.openSelection);
            this.ReflectTypeGrpBox.Controls.Add(this.shortSelection);
            this.ReflectTypeGrpBox.Location = new System.Drawing.Point(24, 20);
            this.ReflectTypeGrpBox.Name = "ReflectTypeGrpBox";
            this.ReflectTypeGrpBox.Size = new System.Drawing.Size(602, 47);
            this.ReflectTypeGrpBox.TabIndex = 38;
            this.ReflectTypeGrpBox.TabStop = false;
            this.ReflectTypeGrpBox.Text = "Reflect Type";
            // 
            // openSelection
            // 
            this.openSelection.AutoSize = true;
            this.openSelection.Location = new System.Drawing.Point(142, 19);
            this.openSelection.Name = "openSelection";
            this.openSelection.Size = new System.Drawing.Size(51, 17);
            this.openSelection.TabIndex = 1;
            this.openSelection.Text = "Open";
            this.openSelection.UseVisualStyleBackColor = true;
            this.openSelection.CheckedChanged += new System.EventHandler(this.reflectType_CheckedChanged);
            // 
            // shortSelection
            // 
            this.shortSelection.AutoSize = true;
            this.shortSelection.Checked = true;
            this.shortSelection.Location = new System.Drawing.Point(31, 19);
            this.shortSelection.Name = "shortSelection";
            this.shortSelection.Size = new System.Drawing.Size(50, 17);
            this.shortSelection.TabIndex = 0;
            this.shortSelection.TabStop = true;
            this.shortSelection.Text = "Short";
            this.shortSelection.UseVisualStyleBackColor = true;
            this.shortSelection.CheckedChanged += new System.EventHandler(this.reflectType_CheckedChanged);
            // 
            // OpenOrShortModelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(701, 325);
            this.Name = "OpenOrShortModelDlg";
            this.Text = "Singleton Reflect";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.grpBox.ResumeLayout(false);
            this.reflectPanel.ResumeLayout(false);
            this.openGroupBox.ResumeLayout(false);
            this.openGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openPsToMMPictureBox)).EndInit();
            this.shortGroupBox.ResumeLayout(false);
            this.shortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortPsToMMPictureBox)).EndInit();
            this.ReflectTypeGrpBox.ResumeLayout(false);
            this.ReflectTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Values are written before Close, so the calibrator is updated by the time the dialog
		/// closes.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			updateMTVariables();
			Close();
		}

		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			base.numericEntries_Leave_Generic(sender, e);
		}

		/// <summary>
		/// Sets subDialogName so changeDialog_Click opens the ps-to-mm converter, then copies that
		/// dialog's LengthInMM into the open offset box.
		/// </summary>
		private void openPsToMMPictureBox_Click(object sender, EventArgs e)
		{
			subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);
			openOffsetLengthPE.Text = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
		}

		/// <summary>
		/// Same converter as the open side, but the result goes into the short offset box.
		/// </summary>
		private void shortPsToMMPictureBox_Click(object sender, EventArgs e)
		{
			subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);
			shortOffsetLengthPE.Text = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
		}

		/// <summary>
		/// Both radio buttons share this handler, and it fires for the button being unchecked as
		/// well as the one being checked. Deciding only from shortSelection gives the same result
		/// on both calls.
		/// </summary>
		private void reflectType_CheckedChanged(object sender, EventArgs e)
		{
			if (shortSelection.Checked)
			{
				shortGroupBox.Visible = true;
				openGroupBox.Visible = false;
			}
			else
			{
				openGroupBox.Visible = true;
				shortGroupBox.Visible = false;
			}
		}
	}
}
