/*
 * Fills an about dialog with the model name, option codes, firmware version and serial numbers,
 * reading them from SystemControl configuration when the form loads. AboutDlg_Load writes the
 * firmware version, runs SetModel to turn the model type and ValleNor setting into a display name,
 * then builds the serial-number text for each ValleNor value. SetOptions reads the model label
 * that SetModel writes, so it must run after SetModel. The second SetSoftwareVersion overload lets
 * a caller pass the software version and simulation flag, then repeats the model and option steps.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.Windows.Forms;
    using System;
using AC_MiddleTierPublic;

    /// <summary>
    /// Summary description for AboutDlg.
    /// </summary>
    public class AboutDlg : BaseDialogControl
    {
        #region Private Properties
        /// <summary>
        /// Labels ending in Str or Lbl, plus modelStr and cnLbl, hold fixed captions. Their partner
        /// labels hold the values written at load time or by SetSoftwareVersion.
        /// </summary>
        private RichTextBox richTextBox1;
        private Button okBtn;
        private Label cnLbl;
        private Label softwareVersion;
        private Label softwareVersionStr;
        private Label copyRightLabel;
        private Label dspVersion;
        private Label dspVersionStr;
        private Label isSimulationBool;
        private Label isSimulationStr;
        private Label modelString;
        private Label modelStr;
        private Label serialNumVal;
        private Label serialNumLbl;
        private Label maxNumPointsLbl;
        private Label maxNumPointsVal;
        private Label optionVal;
        private Label optionLabel;

        // Required designer variable.

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Constructor
        public AboutDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets only the software version text. Model, options and serial number are left to the
        /// load handler.
        /// </summary>
        public void SetSoftwareVersion(String version)
        {
            softwareVersion.Text = version;
        }

        /// <summary>
        /// Writes the versions and the simulation flag as text, then sets the model before the
        /// options, because SetOptions builds on the model label. If this runs before the form
        /// loads, AboutDlg_Load later replaces the firmware text with the configuration value.
        /// </summary>
        public void SetSoftwareVersion(string pcVersion, string dspVersion, bool isSimulation, MTEnum.Model model)
        {
            softwareVersion.Text = pcVersion;

            this.dspVersion.Text = dspVersion;
            this.isSimulationBool.Text = isSimulation.ToString();
            SetModel();
            SetOptions();
        }
        #endregion

        #region Private Events/Handlers
        /// <summary>
        /// Runs when the form first loads. Normal44 shows two serials, or three when external ports
        /// are on. M1Model and K2Model join the external and internal serials with a slash. Any
        /// other ValleNor keeps the designer's serial text.
        /// </summary>
        private void AboutDlg_Load(object sender, EventArgs e)
        {
            //AC_V3.2 New Requirement: Display DSP version
            dspVersion.Text = SystemControl.Configuration.DSPVersionNumber;

            SetModel();

            if (SystemControl.ValleNor == MTEnum.ValleNor.Normal44)
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    // With serials A, B and C this gives "A/M1: B/M2: C".
                    serialNumVal.Text = string.Format(SystemControl.Configuration.SerialNumMolly + "/M1: " + SystemControl.Configuration.SerialNum, new object[0]) + "/M2: " + SystemControl.Configuration.SerialNumK2;
                }
                else
                {
                    serialNumVal.Text = string.Format(SystemControl.Configuration.SerialNumMolly + "/M1: " + SystemControl.Configuration.SerialNum, new object[0]);
                }

            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.M1Model)
            {
                serialNumVal.Text = string.Format(SystemControl.Configuration.ExternalSerialNum + "/" + SystemControl.Configuration.SerialNum, new object[0]);
            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.K2Model)
            {
                // Options are rebuilt here only for K2Model, and only after SetModel has filled
                // the model label. Other variants keep the current option text.
                SetOptions();
                serialNumVal.Text = string.Format(SystemControl.Configuration.ExternalSerialNum + "/" + SystemControl.Configuration.SerialNum, new object[0]);
            }

            //AC_V3.0 - New Requirement added to show max. num. points allowed based on the presence of Timedomain Option
            maxNumPointsVal.Text = SystemControl.Configuration.MaxNumPointAvailable.ToString();
            //this update is intended to get rid of a VS2003 bug, which attempts to call our button click events during the ShowDialog() call in ShowModalDialog().
            //This bug sometimes occurs, while working with Direct X systems, where after the ShowDialog() call has returned, and the View.Internal.Invoke() call has
            //returned, VS domain thinks that our button click is fired and attempts to call it.
            okBtn.Select();
        }

        /// <summary>
        /// Uses the configured model type, not any argument. It writes the resolved name into
        /// modelString, which SetOptions later reads.
        /// </summary>
        private void SetModel()
        {
            string modelName = SystemControl.Configuration.ModelType.ToString();
            MTEnum.Model model = SystemControl.Configuration.ModelType;

            switch (model)
            {
                case MTEnum.Model.MS4632B:
                case MTEnum.Model.MS4630B:
                case MTEnum.Model.MS4628B:
                case MTEnum.Model.MS4626B:
                case MTEnum.Model.MS4624B:
                case MTEnum.Model.MS4622B:
                case MTEnum.Model.MS4620B:
                case MTEnum.Model.MS4618B:
                    // For this whole group of model types, the FTDI backplane flag alone chooses
                    // between the two names.
                    if (SystemControl.Configuration.FTDIBackPlaneAvailable)
                        modelName = "MS46322A";
                    else
                        modelName = "MS46122A";
                    break;
                case MTEnum.Model.MS4617B:
                    {
                        modelName = "MS46121A";
                    }
                    break;
                // EUQIntegrationModel and any model not listed above resolve by ValleNor. An
                // unmatched ValleNor shows the raw enum name.
                case MTEnum.Model.EUQIntegrationModel:
                default:
                    if (SystemControl.ValleNor == MTEnum.ValleNor.Normal44)
                    {
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                            modelName = "MS46524A";
                        else
                            modelName = "MS46522A";
                    }
                    else if (SystemControl.ValleNor == MTEnum.ValleNor.M1Model)
                    {
                        if (SystemControl.Configuration.FTDIBackPlaneAvailable)
                            modelName = "MS46322A";
                        else
                            modelName = "MS46122A";
                    }
                    else if (SystemControl.ValleNor == MTEnum.ValleNor.K2Model)
                    {
                        modelName = "MS46121A";
                    }
                    else
                    {
                        // Falls back to the enum name itself, so an unmapped combination still
                        // shows a readable label.
                        modelName = model.ToString();
                    }
                    break;

            }
            modelString.Text = modelName;

            // Replaces the designer's title with a fixed title on every call.
            this.Text = string.Format("About Shockline", new object[0]);
        }

        /// <summary>
        /// Builds the option string from the model name and the frequency option, and appends
        /// the time domain and handler options if they are available.
        /// </summary>
        private void SetOptions()
        {
            // Stays empty unless the branch below seeds it with the model label plus a suffix.
            string options = string.Empty;
            string baseOption = "-010";
            // Example: for M1Model with MINUS20_TO_40GHZ, where SetModel wrote "MS46122A", options
            // becomes "MS46122A-006".
            if (SystemControl.Configuration.ModelType == MTEnum.Model.EUQIntegrationModel || SystemControl.ValleNor == MTEnum.ValleNor.M1Model || SystemControl.ValleNor == MTEnum.ValleNor.K2Model)
            {
                switch (SystemControl.SystemFreqOption)
                {
                    case MTEnum.FreqEnum.MINUS20_TO_12P4GHZ:
                        baseOption = "-010";
                        break;
                    case MTEnum.FreqEnum.MINUS20_TO_20GHZ:
                        baseOption = "-004";
                        break;
                    case MTEnum.FreqEnum.MINUS20_TO_40GHZ:
                        baseOption = "-006";
                        break;
                    case MTEnum.FreqEnum.MINUS20_TO_67GHz:
                        baseOption = "-007";
                        break;
                    case MTEnum.FreqEnum.MINUS20_TO_70GHZ:
                        baseOption = "-014";
                        break;
                    case MTEnum.FreqEnum.MINUS60_TO_110GHZ:
                        baseOption = "-020";
                        break;
                    case MTEnum.FreqEnum.MINUS60_TO_145GHZ:
                        baseOption = "-030";
                        break;
                    case MTEnum.FreqEnum.MINUS60_TO_220GHZ:
                        baseOption = "-040";
                        break;
                    // Frequency values not listed fall back by ValleNor. The last else also
                    // catches EUQIntegrationModel with a ValleNor other than M1Model or K2Model.
                    default:
                        if (SystemControl.ValleNor == MTEnum.ValleNor.M1Model)
                        {
                            baseOption = "-040";
                        }
                        else if (SystemControl.ValleNor == MTEnum.ValleNor.K2Model)
                        {
                            baseOption = "-006";
                        }
                        else //ValleNor.Normal44
                        {
                            baseOption = "-010";
                        }
                        break;
                }

                options = modelString.Text + baseOption;
            }

            // Add TDR option
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
            {
                // The int 2 is turned into text by concatenation, so the two lines together append
                // ",002".
                options += ",00";
                options += 2;
            }

    
            //AC_V4.7 - Handler Option
            if (SystemControl.IOHandler.HandlerAvailable)
                options += ",005";

            // When the model branch was skipped, the text starts with a comma. For example, with
            // both time domain and handler available it reads ",002,005".
            optionVal.Text = options;
        }
        #endregion

        private void richTextBox1_Enter(object sender, EventArgs e)
        {
            // Disabling the box while it takes focus makes WinForms move focus to another control.
            // Enabling it again right away leaves the text shown but not focused.
            richTextBox1.Enabled = false; richTextBox1.Enabled = true;
        }

        #region Disposer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container. The base class is called
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Builds the labels and adds them to scrollablePanel, which is inherited from the base
        /// dialog. The rich text body comes from the form's resources. The simulation and
        /// max-points labels start hidden, so values written to them stay invisible unless Visible
        /// is changed. Layout is suspended on the panel, container and form, and resumed in reverse
        /// order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cnLbl = new System.Windows.Forms.Label();
            this.copyRightLabel = new System.Windows.Forms.Label();
            this.softwareVersionStr = new System.Windows.Forms.Label();
            this.softwareVersion = new System.Windows.Forms.Label();
            this.dspVersionStr = new System.Windows.Forms.Label();
            this.dspVersion = new System.Windows.Forms.Label();
            this.isSimulationStr = new System.Windows.Forms.Label();
            this.isSimulationBool = new System.Windows.Forms.Label();
            this.modelStr = new System.Windows.Forms.Label();
            this.modelString = new System.Windows.Forms.Label();
            this.serialNumVal = new System.Windows.Forms.Label();
            this.serialNumLbl = new System.Windows.Forms.Label();
            this.maxNumPointsLbl = new System.Windows.Forms.Label();
            this.maxNumPointsVal = new System.Windows.Forms.Label();
            this.optionLabel = new System.Windows.Forms.Label();
            this.optionVal = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Verdana", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(14, 170);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(410, 65);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Enter += new System.EventHandler(this.richTextBox1_Enter);
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(193, 268);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(64, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cnLbl
            // 
            this.cnLbl.AutoSize = true;
            this.cnLbl.BackColor = System.Drawing.Color.Transparent;
            this.cnLbl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnLbl.ForeColor = System.Drawing.Color.Black;
            this.cnLbl.Location = new System.Drawing.Point(14, 10);
            this.cnLbl.Name = "cnLbl";
            this.cnLbl.Size = new System.Drawing.Size(180, 16);
            this.cnLbl.TabIndex = 2;
            this.cnLbl.Text = "Rendalor Shockline™ VNA";
            // 
            // copyRightLabel
            // 
            this.copyRightLabel.AutoSize = true;
            this.copyRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyRightLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyRightLabel.Location = new System.Drawing.Point(14, 242);
            this.copyRightLabel.Name = "copyRightLabel";
            this.copyRightLabel.Size = new System.Drawing.Size(235, 12);
            this.copyRightLabel.TabIndex = 3;
            this.copyRightLabel.Text = "@2015 Rendalor Company.  All rights reserved";
            // 
            // softwareVersionStr
            // 
            this.softwareVersionStr.AutoSize = true;
            this.softwareVersionStr.BackColor = System.Drawing.Color.Transparent;
            this.softwareVersionStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.softwareVersionStr.ForeColor = System.Drawing.Color.Black;
            this.softwareVersionStr.Location = new System.Drawing.Point(14, 80);
            this.softwareVersionStr.Name = "softwareVersionStr";
            this.softwareVersionStr.Size = new System.Drawing.Size(127, 16);
            this.softwareVersionStr.TabIndex = 4;
            this.softwareVersionStr.Text = "Software Version:";
            // 
            // softwareVersion
            // 
            this.softwareVersion.AutoSize = true;
            this.softwareVersion.BackColor = System.Drawing.Color.Transparent;
            this.softwareVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.softwareVersion.ForeColor = System.Drawing.Color.Black;
            this.softwareVersion.Location = new System.Drawing.Point(139, 80);
            this.softwareVersion.Name = "softwareVersion";
            this.softwareVersion.Size = new System.Drawing.Size(55, 16);
            this.softwareVersion.TabIndex = 5;
            this.softwareVersion.Text = "version";
            // 
            // dspVersionStr
            // 
            this.dspVersionStr.AutoSize = true;
            this.dspVersionStr.BackColor = System.Drawing.Color.Transparent;
            this.dspVersionStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspVersionStr.ForeColor = System.Drawing.Color.Black;
            this.dspVersionStr.Location = new System.Drawing.Point(14, 96);
            this.dspVersionStr.Name = "dspVersionStr";
            this.dspVersionStr.Size = new System.Drawing.Size(126, 16);
            this.dspVersionStr.TabIndex = 6;
            this.dspVersionStr.Text = "Firmware Version:";
            // 
            // dspVersion
            // 
            this.dspVersion.AutoSize = true;
            this.dspVersion.BackColor = System.Drawing.Color.Transparent;
            this.dspVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspVersion.ForeColor = System.Drawing.Color.Black;
            this.dspVersion.Location = new System.Drawing.Point(139, 96);
            this.dspVersion.Name = "dspVersion";
            this.dspVersion.Size = new System.Drawing.Size(44, 16);
            this.dspVersion.TabIndex = 7;
            this.dspVersion.Text = "XXXX";
            // 
            // isSimulationStr
            // 
            this.isSimulationStr.AutoSize = true;
            this.isSimulationStr.BackColor = System.Drawing.Color.Transparent;
            this.isSimulationStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSimulationStr.ForeColor = System.Drawing.Color.Black;
            this.isSimulationStr.Location = new System.Drawing.Point(33, 53);
            this.isSimulationStr.Name = "isSimulationStr";
            this.isSimulationStr.Size = new System.Drawing.Size(121, 16);
            this.isSimulationStr.TabIndex = 8;
            this.isSimulationStr.Text = "Simulation Mode:";
            this.isSimulationStr.Visible = false;
            // 
            // isSimulationBool
            // 
            this.isSimulationBool.AutoSize = true;
            this.isSimulationBool.BackColor = System.Drawing.Color.Transparent;
            this.isSimulationBool.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isSimulationBool.ForeColor = System.Drawing.Color.Black;
            this.isSimulationBool.Location = new System.Drawing.Point(151, 53);
            this.isSimulationBool.Name = "isSimulationBool";
            this.isSimulationBool.Size = new System.Drawing.Size(42, 16);
            this.isSimulationBool.TabIndex = 9;
            this.isSimulationBool.Text = "False";
            this.isSimulationBool.Visible = false;
            // 
            // modelStr
            // 
            this.modelStr.AutoSize = true;
            this.modelStr.BackColor = System.Drawing.Color.Transparent;
            this.modelStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelStr.ForeColor = System.Drawing.Color.Black;
            this.modelStr.Location = new System.Drawing.Point(14, 37);
            this.modelStr.Name = "modelStr";
            this.modelStr.Size = new System.Drawing.Size(52, 16);
            this.modelStr.TabIndex = 10;
            this.modelStr.Text = "Model:";
            // 
            // modelString
            // 
            this.modelString.AutoSize = true;
            this.modelString.BackColor = System.Drawing.Color.Transparent;
            this.modelString.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelString.ForeColor = System.Drawing.Color.Black;
            this.modelString.Location = new System.Drawing.Point(72, 37);
            this.modelString.Name = "modelString";
            this.modelString.Size = new System.Drawing.Size(55, 16);
            this.modelString.TabIndex = 11;
            this.modelString.Text = "version";
            // 
            // serialNumVal
            // 
            this.serialNumVal.AutoSize = true;
            this.serialNumVal.BackColor = System.Drawing.Color.Transparent;
            this.serialNumVal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumVal.ForeColor = System.Drawing.Color.Black;
            this.serialNumVal.Location = new System.Drawing.Point(153, 112);
            this.serialNumVal.Name = "serialNumVal";
            this.serialNumVal.Size = new System.Drawing.Size(48, 16);
            this.serialNumVal.TabIndex = 13;
            this.serialNumVal.Text = "12345";
            // 
            // serialNumLbl
            // 
            this.serialNumLbl.AutoSize = true;
            this.serialNumLbl.BackColor = System.Drawing.Color.Transparent;
            this.serialNumLbl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumLbl.ForeColor = System.Drawing.Color.Black;
            this.serialNumLbl.Location = new System.Drawing.Point(14, 112);
            this.serialNumLbl.Name = "serialNumLbl";
            this.serialNumLbl.Size = new System.Drawing.Size(140, 16);
            this.serialNumLbl.TabIndex = 12;
            this.serialNumLbl.Text = "Serial Number (E/I):";
            // 
            // maxNumPointsLbl
            // 
            this.maxNumPointsLbl.AutoSize = true;
            this.maxNumPointsLbl.BackColor = System.Drawing.Color.Transparent;
            this.maxNumPointsLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxNumPointsLbl.ForeColor = System.Drawing.Color.Black;
            this.maxNumPointsLbl.Location = new System.Drawing.Point(0, 284);
            this.maxNumPointsLbl.Name = "maxNumPointsLbl";
            this.maxNumPointsLbl.Size = new System.Drawing.Size(173, 16);
            this.maxNumPointsLbl.TabIndex = 14;
            this.maxNumPointsLbl.Text = "Max. Num Points Allowed:";
            this.maxNumPointsLbl.Visible = false;
            // 
            // maxNumPointsVal
            // 
            this.maxNumPointsVal.AutoSize = true;
            this.maxNumPointsVal.BackColor = System.Drawing.Color.Transparent;
            this.maxNumPointsVal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxNumPointsVal.ForeColor = System.Drawing.Color.Black;
            this.maxNumPointsVal.Location = new System.Drawing.Point(165, 284);
            this.maxNumPointsVal.Name = "maxNumPointsVal";
            this.maxNumPointsVal.Size = new System.Drawing.Size(36, 16);
            this.maxNumPointsVal.TabIndex = 15;
            this.maxNumPointsVal.Text = "25 K";
            this.maxNumPointsVal.Visible = false;
            // 
            // optionLabel
            // 
            this.optionLabel.AutoSize = true;
            this.optionLabel.BackColor = System.Drawing.Color.Transparent;
            this.optionLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optionLabel.ForeColor = System.Drawing.Color.Black;
            this.optionLabel.Location = new System.Drawing.Point(14, 53);
            this.optionLabel.Name = "optionLabel";
            this.optionLabel.Size = new System.Drawing.Size(64, 16);
            this.optionLabel.TabIndex = 16;
            this.optionLabel.Text = "Options:";
            // 
            // optionVal
            // 
            this.optionVal.AutoSize = true;
            this.optionVal.BackColor = System.Drawing.Color.Transparent;
            this.optionVal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optionVal.ForeColor = System.Drawing.Color.Black;
            this.optionVal.Location = new System.Drawing.Point(72, 53);
            this.optionVal.Name = "optionVal";
            this.optionVal.Size = new System.Drawing.Size(52, 16);
            this.optionVal.TabIndex = 17;
            this.optionVal.Text = "2, 4, 6";
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.Color.White;
            this.scrollablePanel.Controls.Add(this.optionVal);
            this.scrollablePanel.Controls.Add(this.optionLabel);
            this.scrollablePanel.Controls.Add(this.maxNumPointsVal);
            this.scrollablePanel.Controls.Add(this.maxNumPointsLbl);
            this.scrollablePanel.Controls.Add(this.serialNumVal);
            this.scrollablePanel.Controls.Add(this.serialNumLbl);
            this.scrollablePanel.Controls.Add(this.modelString);
            this.scrollablePanel.Controls.Add(this.modelStr);
            this.scrollablePanel.Controls.Add(this.isSimulationBool);
            this.scrollablePanel.Controls.Add(this.isSimulationStr);
            this.scrollablePanel.Controls.Add(this.dspVersion);
            this.scrollablePanel.Controls.Add(this.dspVersionStr);
            this.scrollablePanel.Controls.Add(this.richTextBox1);
            this.scrollablePanel.Controls.Add(this.softwareVersion);
            this.scrollablePanel.Controls.Add(this.softwareVersionStr);
            this.scrollablePanel.Controls.Add(this.copyRightLabel);
            this.scrollablePanel.Controls.Add(this.cnLbl);
            this.scrollablePanel.Controls.Add(this.okBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 282);
            this.scrollablePanel.VisibleAutoScrollVertical = false;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 282);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(451, 307);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // AboutDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 307);
            this.Name = "AboutDlg";
            this.ShowIcon = false;
            this.Text = "About Shockline-MS46522A";
            this.Load += new System.EventHandler(this.AboutDlg_Load);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
