namespace SolriFen.TablesDialogsComponents.DialogItems
{
    partial class PulseMeasurementSetup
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
            this.pulseMeasurementPanel = new System.Windows.Forms.Panel();
            this.numberOfPtsOrPulsesPanel = new System.Windows.Forms.Panel();
            this.numberOfPointsOrPulsesPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.numberOfPointsOrPulsesLO = new System.Windows.Forms.Label();
            this.rcvrPanel = new System.Windows.Forms.Panel();
            this.rcvrSelPanel = new System.Windows.Forms.Panel();
            this.rcvrLO = new System.Windows.Forms.Label();
            this.rcvrComboBox = new System.Windows.Forms.ComboBox();
            this.measurementWidthPanel = new System.Windows.Forms.Panel();
            this.measurementWidthPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.measurementWidthLO = new System.Windows.Forms.Label();
            this.rcvrDelayPanel = new System.Windows.Forms.Panel();
            this.delayOnlyPanel = new System.Windows.Forms.Panel();
            this.delayOnlyPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.delayOnlyLO = new System.Windows.Forms.Label();
            this.delayRangePanel = new System.Windows.Forms.Panel();
            this.startDelayPanel = new System.Windows.Forms.Panel();
            this.startDelayPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.startDelayLO = new System.Windows.Forms.Label();
            this.stopDelayPanel = new System.Windows.Forms.Panel();
            this.stopDelayPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.stopDelayLO = new System.Windows.Forms.Label();
            this.coupleRcvrCheckBox = new System.Windows.Forms.CheckBox();
            this.measurementModeGrpBox = new System.Windows.Forms.GroupBox();
            this.pulseToPulseSel = new System.Windows.Forms.RadioButton();
            this.pointInPulseSel = new System.Windows.Forms.RadioButton();
            this.profileSel = new System.Windows.Forms.RadioButton();
            this.pulseMeasurementPanel.SuspendLayout();
            this.numberOfPtsOrPulsesPanel.SuspendLayout();
            this.rcvrPanel.SuspendLayout();
            this.rcvrSelPanel.SuspendLayout();
            this.measurementWidthPanel.SuspendLayout();
            this.rcvrDelayPanel.SuspendLayout();
            this.delayOnlyPanel.SuspendLayout();
            this.delayRangePanel.SuspendLayout();
            this.startDelayPanel.SuspendLayout();
            this.stopDelayPanel.SuspendLayout();
            this.measurementModeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pulseMeasurementPanel
            // 
            this.pulseMeasurementPanel.Controls.Add(this.numberOfPtsOrPulsesPanel);
            this.pulseMeasurementPanel.Controls.Add(this.rcvrPanel);
            this.pulseMeasurementPanel.Controls.Add(this.measurementModeGrpBox);
            this.pulseMeasurementPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pulseMeasurementPanel.Location = new System.Drawing.Point(0, 0);
            this.pulseMeasurementPanel.Name = "pulseMeasurementPanel";
            this.pulseMeasurementPanel.Size = new System.Drawing.Size(559, 190);
            this.pulseMeasurementPanel.TabIndex = 0;
            // 
            // numberOfPtsOrPulsesPanel
            // 
            this.numberOfPtsOrPulsesPanel.Controls.Add(this.numberOfPointsOrPulsesPE);
            this.numberOfPtsOrPulsesPanel.Controls.Add(this.numberOfPointsOrPulsesLO);
            this.numberOfPtsOrPulsesPanel.Location = new System.Drawing.Point(23, 138);
            this.numberOfPtsOrPulsesPanel.Name = "numberOfPtsOrPulsesPanel";
            this.numberOfPtsOrPulsesPanel.Size = new System.Drawing.Size(153, 22);
            this.numberOfPtsOrPulsesPanel.TabIndex = 5;
            // 
            // numberOfPointsOrPulsesPE
            // 
            this.numberOfPointsOrPulsesPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.numberOfPointsOrPulsesPE.BorderColor = System.Drawing.Color.Blue;
            this.numberOfPointsOrPulsesPE.DecimalPlaces = 0;
            this.numberOfPointsOrPulsesPE.DecimalVal = new decimal(new int[] {
            111,
            0,
            0,
            0});
            this.numberOfPointsOrPulsesPE.FillRect = false;
            this.numberOfPointsOrPulsesPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfPointsOrPulsesPE.IsSelected = false;
            this.numberOfPointsOrPulsesPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numberOfPointsOrPulsesPE.Location = new System.Drawing.Point(69, 0);
            this.numberOfPointsOrPulsesPE.MaximumVal = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numberOfPointsOrPulsesPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfPointsOrPulsesPE.Name = "numberOfPointsOrPulsesPE";
            this.numberOfPointsOrPulsesPE.Size = new System.Drawing.Size(68, 20);
            this.numberOfPointsOrPulsesPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfPointsOrPulsesPE.TabIndex = 1;
            this.numberOfPointsOrPulsesPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NULL;
            this.numberOfPointsOrPulsesPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NULL;
            this.numberOfPointsOrPulsesPE.Text = "111   ";
            this.numberOfPointsOrPulsesPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberOfPointsOrPulsesPE.TextBoxLabel = " # of Points";
            this.numberOfPointsOrPulsesPE.ToolTipText = "";
            this.numberOfPointsOrPulsesPE.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            // 
            // numberOfPointsOrPulsesLO
            // 
            this.numberOfPointsOrPulsesLO.AutoSize = true;
            this.numberOfPointsOrPulsesLO.Location = new System.Drawing.Point(2, 5);
            this.numberOfPointsOrPulsesLO.Name = "numberOfPointsOrPulsesLO";
            this.numberOfPointsOrPulsesLO.Size = new System.Drawing.Size(61, 13);
            this.numberOfPointsOrPulsesLO.TabIndex = 0;
            this.numberOfPointsOrPulsesLO.Text = "# of Points:";
            // 
            // rcvrPanel
            // 
            this.rcvrPanel.Controls.Add(this.rcvrSelPanel);
            this.rcvrPanel.Controls.Add(this.measurementWidthPanel);
            this.rcvrPanel.Controls.Add(this.rcvrDelayPanel);
            this.rcvrPanel.Controls.Add(this.coupleRcvrCheckBox);
            this.rcvrPanel.Location = new System.Drawing.Point(254, 25);
            this.rcvrPanel.Name = "rcvrPanel";
            this.rcvrPanel.Size = new System.Drawing.Size(260, 130);
            this.rcvrPanel.TabIndex = 4;
            // 
            // rcvrSelPanel
            // 
            this.rcvrSelPanel.Controls.Add(this.rcvrLO);
            this.rcvrSelPanel.Controls.Add(this.rcvrComboBox);
            this.rcvrSelPanel.Location = new System.Drawing.Point(6, 1);
            this.rcvrSelPanel.Name = "rcvrSelPanel";
            this.rcvrSelPanel.Size = new System.Drawing.Size(119, 26);
            this.rcvrSelPanel.TabIndex = 6;
            // 
            // rcvrLO
            // 
            this.rcvrLO.AutoSize = true;
            this.rcvrLO.Location = new System.Drawing.Point(3, 2);
            this.rcvrLO.Name = "rcvrLO";
            this.rcvrLO.Size = new System.Drawing.Size(50, 13);
            this.rcvrLO.TabIndex = 17;
            this.rcvrLO.Text = "Receiver";
            // 
            // rcvrComboBox
            // 
            this.rcvrComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rcvrComboBox.FormattingEnabled = true;
            this.rcvrComboBox.ItemHeight = 13;
            this.rcvrComboBox.Items.AddRange(new object[] {
            "A1",
            "A2",
            "B1",
            "B2"});
            this.rcvrComboBox.Location = new System.Drawing.Point(55, 3);
            this.rcvrComboBox.MaxDropDownItems = 4;
            this.rcvrComboBox.Name = "rcvrComboBox";
            this.rcvrComboBox.Size = new System.Drawing.Size(56, 21);
            this.rcvrComboBox.TabIndex = 16;
            // 
            // measurementWidthPanel
            // 
            this.measurementWidthPanel.Controls.Add(this.measurementWidthPE);
            this.measurementWidthPanel.Controls.Add(this.measurementWidthLO);
            this.measurementWidthPanel.Location = new System.Drawing.Point(6, 28);
            this.measurementWidthPanel.Name = "measurementWidthPanel";
            this.measurementWidthPanel.Size = new System.Drawing.Size(251, 22);
            this.measurementWidthPanel.TabIndex = 21;
            // 
            // measurementWidthPE
            // 
            this.measurementWidthPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.measurementWidthPE.BorderColor = System.Drawing.Color.Blue;
            this.measurementWidthPE.DecimalPlaces = 0;
            this.measurementWidthPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.measurementWidthPE.FillRect = false;
            this.measurementWidthPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.measurementWidthPE.IsSelected = false;
            this.measurementWidthPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.measurementWidthPE.Location = new System.Drawing.Point(128, 2);
            this.measurementWidthPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.measurementWidthPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.measurementWidthPE.Name = "measurementWidthPE";
            this.measurementWidthPE.Size = new System.Drawing.Size(108, 20);
            this.measurementWidthPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.measurementWidthPE.TabIndex = 1;
            this.measurementWidthPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NULL;
            this.measurementWidthPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.measurementWidthPE.Text = "5  s";
            this.measurementWidthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.measurementWidthPE.TextBoxLabel = "Meas. Width";
            this.measurementWidthPE.ToolTipText = "";
            this.measurementWidthPE.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.measurementWidthPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // measurementWidthLO
            // 
            this.measurementWidthLO.AutoSize = true;
            this.measurementWidthLO.Location = new System.Drawing.Point(3, 4);
            this.measurementWidthLO.Name = "measurementWidthLO";
            this.measurementWidthLO.Size = new System.Drawing.Size(105, 13);
            this.measurementWidthLO.TabIndex = 0;
            this.measurementWidthLO.Text = "Measurement Width:";
            // 
            // rcvrDelayPanel
            // 
            this.rcvrDelayPanel.Controls.Add(this.delayOnlyPanel);
            this.rcvrDelayPanel.Controls.Add(this.delayRangePanel);
            this.rcvrDelayPanel.Location = new System.Drawing.Point(6, 56);
            this.rcvrDelayPanel.Name = "rcvrDelayPanel";
            this.rcvrDelayPanel.Size = new System.Drawing.Size(251, 65);
            this.rcvrDelayPanel.TabIndex = 19;
            // 
            // delayOnlyPanel
            // 
            this.delayOnlyPanel.Controls.Add(this.delayOnlyPE);
            this.delayOnlyPanel.Controls.Add(this.delayOnlyLO);
            this.delayOnlyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.delayOnlyPanel.Location = new System.Drawing.Point(0, 0);
            this.delayOnlyPanel.Name = "delayOnlyPanel";
            this.delayOnlyPanel.Size = new System.Drawing.Size(251, 65);
            this.delayOnlyPanel.TabIndex = 22;
            // 
            // delayOnlyPE
            // 
            this.delayOnlyPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.delayOnlyPE.BorderColor = System.Drawing.Color.Blue;
            this.delayOnlyPE.DecimalPlaces = 4;
            this.delayOnlyPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.delayOnlyPE.FillRect = false;
            this.delayOnlyPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delayOnlyPE.IsSelected = false;
            this.delayOnlyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.delayOnlyPE.Location = new System.Drawing.Point(128, 2);
            this.delayOnlyPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.delayOnlyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.delayOnlyPE.Name = "delayOnlyPE";
            this.delayOnlyPE.Size = new System.Drawing.Size(108, 20);
            this.delayOnlyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayOnlyPE.TabIndex = 1;
            this.delayOnlyPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NULL;
            this.delayOnlyPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.delayOnlyPE.Text = "5  s";
            this.delayOnlyPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.delayOnlyPE.TextBoxLabel = "Delay";
            this.delayOnlyPE.ToolTipText = "";
            this.delayOnlyPE.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.delayOnlyPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // delayOnlyLO
            // 
            this.delayOnlyLO.AutoSize = true;
            this.delayOnlyLO.Location = new System.Drawing.Point(71, 2);
            this.delayOnlyLO.Name = "delayOnlyLO";
            this.delayOnlyLO.Size = new System.Drawing.Size(37, 13);
            this.delayOnlyLO.TabIndex = 0;
            this.delayOnlyLO.Text = "Delay:";
            // 
            // delayRangePanel
            // 
            this.delayRangePanel.Controls.Add(this.startDelayPanel);
            this.delayRangePanel.Controls.Add(this.stopDelayPanel);
            this.delayRangePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.delayRangePanel.Location = new System.Drawing.Point(0, 0);
            this.delayRangePanel.Name = "delayRangePanel";
            this.delayRangePanel.Size = new System.Drawing.Size(251, 65);
            this.delayRangePanel.TabIndex = 6;
            // 
            // startDelayPanel
            // 
            this.startDelayPanel.Controls.Add(this.startDelayPE);
            this.startDelayPanel.Controls.Add(this.startDelayLO);
            this.startDelayPanel.Location = new System.Drawing.Point(0, 3);
            this.startDelayPanel.Name = "startDelayPanel";
            this.startDelayPanel.Size = new System.Drawing.Size(248, 22);
            this.startDelayPanel.TabIndex = 23;
            // 
            // startDelayPE
            // 
            this.startDelayPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.startDelayPE.BorderColor = System.Drawing.Color.Blue;
            this.startDelayPE.DecimalPlaces = 0;
            this.startDelayPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startDelayPE.FillRect = false;
            this.startDelayPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startDelayPE.IsSelected = false;
            this.startDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startDelayPE.Location = new System.Drawing.Point(128, 2);
            this.startDelayPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.startDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startDelayPE.Name = "startDelayPE";
            this.startDelayPE.Size = new System.Drawing.Size(108, 20);
            this.startDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startDelayPE.TabIndex = 1;
            this.startDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NULL;
            this.startDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.startDelayPE.Text = "5  s";
            this.startDelayPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.startDelayPE.TextBoxLabel = "Start";
            this.startDelayPE.ToolTipText = "";
            this.startDelayPE.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.startDelayPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // startDelayLO
            // 
            this.startDelayLO.AutoSize = true;
            this.startDelayLO.Location = new System.Drawing.Point(76, 5);
            this.startDelayLO.Name = "startDelayLO";
            this.startDelayLO.Size = new System.Drawing.Size(32, 13);
            this.startDelayLO.TabIndex = 0;
            this.startDelayLO.Text = "Start:";
            // 
            // stopDelayPanel
            // 
            this.stopDelayPanel.Controls.Add(this.stopDelayPE);
            this.stopDelayPanel.Controls.Add(this.stopDelayLO);
            this.stopDelayPanel.Location = new System.Drawing.Point(0, 31);
            this.stopDelayPanel.Name = "stopDelayPanel";
            this.stopDelayPanel.Size = new System.Drawing.Size(248, 22);
            this.stopDelayPanel.TabIndex = 24;
            // 
            // stopDelayPE
            // 
            this.stopDelayPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.stopDelayPE.BorderColor = System.Drawing.Color.Blue;
            this.stopDelayPE.DecimalPlaces = 0;
            this.stopDelayPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopDelayPE.FillRect = false;
            this.stopDelayPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopDelayPE.IsSelected = false;
            this.stopDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopDelayPE.Location = new System.Drawing.Point(128, 2);
            this.stopDelayPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.stopDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopDelayPE.Name = "stopDelayPE";
            this.stopDelayPE.Size = new System.Drawing.Size(108, 20);
            this.stopDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopDelayPE.TabIndex = 1;
            this.stopDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NULL;
            this.stopDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.stopDelayPE.Text = "5  s";
            this.stopDelayPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stopDelayPE.TextBoxLabel = "Stop";
            this.stopDelayPE.ToolTipText = "";
            this.stopDelayPE.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            this.stopDelayPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // stopDelayLO
            // 
            this.stopDelayLO.AutoSize = true;
            this.stopDelayLO.Location = new System.Drawing.Point(76, 2);
            this.stopDelayLO.Name = "stopDelayLO";
            this.stopDelayLO.Size = new System.Drawing.Size(32, 13);
            this.stopDelayLO.TabIndex = 0;
            this.stopDelayLO.Text = "Stop:";
            // 
            // coupleRcvrCheckBox
            // 
            this.coupleRcvrCheckBox.AutoSize = true;
            this.coupleRcvrCheckBox.Location = new System.Drawing.Point(134, 7);
            this.coupleRcvrCheckBox.Name = "coupleRcvrCheckBox";
            this.coupleRcvrCheckBox.Size = new System.Drawing.Size(123, 17);
            this.coupleRcvrCheckBox.TabIndex = 3;
            this.coupleRcvrCheckBox.Text = "Couple Rcvr Params";
            this.coupleRcvrCheckBox.UseVisualStyleBackColor = true;
            // 
            // measurementModeGrpBox
            // 
            this.measurementModeGrpBox.Controls.Add(this.pulseToPulseSel);
            this.measurementModeGrpBox.Controls.Add(this.pointInPulseSel);
            this.measurementModeGrpBox.Controls.Add(this.profileSel);
            this.measurementModeGrpBox.Location = new System.Drawing.Point(23, 25);
            this.measurementModeGrpBox.Name = "measurementModeGrpBox";
            this.measurementModeGrpBox.Size = new System.Drawing.Size(153, 97);
            this.measurementModeGrpBox.TabIndex = 1;
            this.measurementModeGrpBox.TabStop = false;
            this.measurementModeGrpBox.Text = "Measurement Mode";
            // 
            // pulseToPulseSel
            // 
            this.pulseToPulseSel.AutoSize = true;
            this.pulseToPulseSel.Location = new System.Drawing.Point(6, 65);
            this.pulseToPulseSel.Name = "pulseToPulseSel";
            this.pulseToPulseSel.Size = new System.Drawing.Size(119, 17);
            this.pulseToPulseSel.TabIndex = 2;
            this.pulseToPulseSel.TabStop = true;
            this.pulseToPulseSel.Text = "Pulse-to-Pulse (P2P)";
            this.pulseToPulseSel.UseVisualStyleBackColor = true;
            this.pulseToPulseSel.CheckedChanged += new System.EventHandler(this.measurementModeSel_CheckedChanged);
            // 
            // pointInPulseSel
            // 
            this.pointInPulseSel.AutoSize = true;
            this.pointInPulseSel.Location = new System.Drawing.Point(6, 42);
            this.pointInPulseSel.Name = "pointInPulseSel";
            this.pointInPulseSel.Size = new System.Drawing.Size(112, 17);
            this.pointInPulseSel.TabIndex = 1;
            this.pointInPulseSel.TabStop = true;
            this.pointInPulseSel.Text = "Point-in-Pulse (PIP)";
            this.pointInPulseSel.UseVisualStyleBackColor = true;
            this.pointInPulseSel.CheckedChanged += new System.EventHandler(this.measurementModeSel_CheckedChanged);
            // 
            // profileSel
            // 
            this.profileSel.AutoSize = true;
            this.profileSel.Location = new System.Drawing.Point(6, 19);
            this.profileSel.Name = "profileSel";
            this.profileSel.Size = new System.Drawing.Size(121, 17);
            this.profileSel.TabIndex = 0;
            this.profileSel.TabStop = true;
            this.profileSel.Text = "Pulse Profile (Profile)";
            this.profileSel.UseVisualStyleBackColor = true;
            this.profileSel.CheckedChanged += new System.EventHandler(this.measurementModeSel_CheckedChanged);
            // 
            // PulseMeasurementSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pulseMeasurementPanel);
            this.Name = "PulseMeasurementSetup";
            this.Size = new System.Drawing.Size(559, 190);
            this.pulseMeasurementPanel.ResumeLayout(false);
            this.numberOfPtsOrPulsesPanel.ResumeLayout(false);
            this.numberOfPtsOrPulsesPanel.PerformLayout();
            this.rcvrPanel.ResumeLayout(false);
            this.rcvrPanel.PerformLayout();
            this.rcvrSelPanel.ResumeLayout(false);
            this.rcvrSelPanel.PerformLayout();
            this.measurementWidthPanel.ResumeLayout(false);
            this.measurementWidthPanel.PerformLayout();
            this.rcvrDelayPanel.ResumeLayout(false);
            this.delayOnlyPanel.ResumeLayout(false);
            this.delayOnlyPanel.PerformLayout();
            this.delayRangePanel.ResumeLayout(false);
            this.startDelayPanel.ResumeLayout(false);
            this.startDelayPanel.PerformLayout();
            this.stopDelayPanel.ResumeLayout(false);
            this.stopDelayPanel.PerformLayout();
            this.measurementModeGrpBox.ResumeLayout(false);
            this.measurementModeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pulseMeasurementPanel;
        private System.Windows.Forms.GroupBox measurementModeGrpBox;
        private System.Windows.Forms.RadioButton pulseToPulseSel;
        private System.Windows.Forms.RadioButton pointInPulseSel;
        private System.Windows.Forms.RadioButton profileSel;
        private System.Windows.Forms.CheckBox coupleRcvrCheckBox;
        private System.Windows.Forms.Panel rcvrPanel;
        private System.Windows.Forms.Panel rcvrDelayPanel;
        private System.Windows.Forms.Label rcvrLO;
        protected System.Windows.Forms.ComboBox rcvrComboBox;
        private System.Windows.Forms.Panel numberOfPtsOrPulsesPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric numberOfPointsOrPulsesPE;
        private System.Windows.Forms.Label numberOfPointsOrPulsesLO;
        private System.Windows.Forms.Panel measurementWidthPanel;
        private System.Windows.Forms.Label measurementWidthLO;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric measurementWidthPE;
        private System.Windows.Forms.Panel delayRangePanel;
        private System.Windows.Forms.Panel stopDelayPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric stopDelayPE;
        private System.Windows.Forms.Label stopDelayLO;
        private System.Windows.Forms.Panel startDelayPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric startDelayPE;
        private System.Windows.Forms.Label startDelayLO;
        private System.Windows.Forms.Panel delayOnlyPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric delayOnlyPE;
        private System.Windows.Forms.Label delayOnlyLO;
        private System.Windows.Forms.Panel rcvrSelPanel;
    }
}
