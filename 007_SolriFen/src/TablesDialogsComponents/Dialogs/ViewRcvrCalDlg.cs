/*
 * Shows the receiver calibration data for one port and one receiver (test or reference), chosen
 * with radio buttons, as text that can be printed or saved. Each time the dialog becomes visible
 * and Channels is set, it takes the active channel's current application, shows or hides the port
 * 3 and 4 buttons, and rebuilds the text. Any radio change also rebuilds it: the checked button
 * fixes the port and receiver type, these pick one IRcvrCal from the application's RcvrCalModule,
 * and its frequency, coefficient and effective power lists are written as one row per frequency.
 * Printing walks the text box page by page through the shared checkPrint offset, and saving writes
 * the box's lines to a file.
 */
#region Namespace

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using System.IO;

using SolriFen.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Drawing.Printing;

#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ViewRcvrCalDlg : BaseDialogControl
    {
        /// <summary>
        /// Character offset in dataBox where the next printed page starts; BeginPrint resets it to
        /// 0 and each PrintPage moves it forward.
        /// </summary>
        private int checkPrint=0;

        // Private objects that were part of the form that we need to add to the form control
        private System.Windows.Forms.GroupBox selectRcvrCalGrpBox;
        private System.Windows.Forms.RadioButton port2RefRadio;
        private System.Windows.Forms.RadioButton port2TestRadio;
        private System.Windows.Forms.RadioButton port1RefRadio;
        private System.Windows.Forms.RadioButton port1TestRadio;
        private System.Windows.Forms.Button closeDlgBtn;
        private System.Windows.Forms.Button saveTextAs;
        private System.Windows.Forms.Button printBtn;
        private SolriFen.Utilities.CustomRichTextBox dataBox;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.Label testRcvrLO;
        
        private System.Windows.Forms.RadioButton port4TestRadio;
        private System.Windows.Forms.RadioButton port3TestRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton port4RefRadio;
        private System.Windows.Forms.RadioButton port3RefRadio;
        
        // Instance variables
        private MTEnum.PortNumberEnum rcvrPort = MTEnum.PortNumberEnum.PORT_1;
        /// <summary>
        /// Port and receiver type start as port 1 test, which matches the button checked by the
        /// designer code; UpdateDisplayData sets both before it reads them.
        /// </summary>
        private MTEnum.MeasChannelEnum rcvrType = MTEnum.MeasChannelEnum.TEST;
        /// <summary>
        /// Stays null until UpdateDisplayData first runs, so nothing may read it before the dialog
        /// has been shown.
        /// </summary>
        private IRcvrCal activeCalSelection = null;

        private System.ComponentModel.IContainer components = null;

        // Constructor
        public ViewRcvrCalDlg()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #region Overide Function From Base Class
        /// <summary>
        /// Runs on both show and hide; the null check skips setup while no channels are attached,
        /// and on hide SubscribeEvents(false) does nothing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// The port 3 and 4 buttons are shown only with the external ports test set on. Hiding a
        /// button does not uncheck it, so a port 3 or 4 selection made earlier stays the one
        /// displayed.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            if(SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                port3RefRadio.Visible = true;
                port4RefRadio.Visible = true;
                port3TestRadio.Visible = true;
                port4TestRadio.Visible = true;					
            }
            else
            {
                port3RefRadio.Visible = false;
                port4RefRadio.Visible = false;
                port3TestRadio.Visible = false;
                port4TestRadio.Visible = false;
            }
            UpdateDisplayData();
        }

        /// <summary>
        /// CurrentApp must be assigned before updateBaseLocalVariables, because UpdateDisplayData
        /// reads CurrentApp.RcvrCalModule.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // Assign Current Channel
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateBaseLocalVariables();
            }
            else
            {
            }
        }


        #endregion


        /// <summary>
        /// Returns the current selcted Rcvr Cal Port to view
        /// </summary>
        private MTEnum.PortNumberEnum RcvrPort
        {
            get { return rcvrPort; }
            set
            {
                rcvrPort = value;
            }
        }

        /// <summary>
        /// Returns the current selcted Rcvr Cal Type to view
        /// </summary>
        private MTEnum.MeasChannelEnum RcvrType
        {
            get { return rcvrType; }
            set
            {
                rcvrType = value;
            }
        }

        /// <summary>
        /// Active selected Rcvr Cal to view
        /// </summary>
        private IRcvrCal ActiveCalSelection
        {
            get { return activeCalSelection; }
            set
            {
                activeCalSelection = value;
            }
        }
        
        #region DrawProperty
        /// <summary>
        /// The document is attached on every click so the printer chosen in the dialog applies to
        /// it; Print then raises BeginPrint once and PrintPage once per page.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDocument.Print();
    
        }

        // Get the file save path string
        private string DataPath
        {
            // To retrieve the data path information
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }
        #endregion

        private void saveTextAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            string path = null;

            try
            {
                // The on-screen keyboard lets the user type a file name; the finally block closes
                // it on every path, including errors.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                // Set the initial directory based on the configuration file
                if (!Directory.Exists(DataPath))
                {
                    // The data folder is created when missing so the save dialog can open in it.
                    Directory.CreateDirectory(DataPath);
                }

                sf.InitialDirectory = DataPath;

                sf.FileName = "RcvrCal.txt";
                sf.Filter = "(Setup Files)(*.txt)|*.txt";
                sf.FilterIndex = 1;
                // Puts the process's current directory back after the dialog closes.
                sf.RestoreDirectory = true;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // Set the file path
                    path = sf.FileName;

                    // Save into a text file
                    try
                    {
                        StreamWriter message = File.CreateText(path);

                        // Writes the box one line at a time, so the file's line endings come from
                        // StreamWriter and not from how the box stores its breaks.
                        for (int i = 0; i < dataBox.Lines.Length; i++)
                        {
                            message.WriteLine(dataBox.Lines[i]); 
                        }

                        message.Close();
                    }
                    catch (Exception err)
                    {
                        // Write errors are handled here and logged; the outer catches handle
                        // failures that happen before the write, such as creating the folder.
                        MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Log the error message, since the user would otherwise think everything is OK
                        WriteErrorToEventLog( err.Message );
                    }
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in selection s2p file.", ex);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }
        

        private void closeDlgBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by seven of the buttons. Selecting port 1 test still rebuilds the text, because
        /// the button it unchecks raises CheckedChanged too.
        /// </summary>
        private void rcvrSelection_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDisplayData();
        }
        /// <summary>
        /// Giving Frequency value and convert to appropriate unit needed
        /// </summary>
        /// <param name="val">The given value</param>
        /// <param name="tmType">Id for what unit type</param>
        /// <param name="code">out Id to matching unit conversion</param>
        /// <returns>Value after conversion</returns>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            string freqString;
            // Scales the value into the current display unit and returns the matching prefix
            // through code, which the caller turns into the unit text.
            double newVal = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);

            // With blank frequency display on, the value is shown as XXXXXX, but the prefix code
            // is still returned and appended by the caller.
            if (!SystemControl.IsBlankFrequency)
            {
                freqString = newVal.ToString();
                // Values without a decimal point in their default text, such as 2000, stay as they
                // are. Other values are re-formatted with the prefix's decimal count, using group
                // separators; for example 2.5 with 3 decimals gives "2.500", then "2.5".
                if (freqString.Contains("."))
                {
                    NumberFormatInfo fi = new NumberFormatInfo();
                    fi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                    freqString = newVal.ToString("N", fi);
                    // Trim the Trailing Zero first, just in case added
                    freqString = freqString.TrimEnd(new char[] { '0' });

                    // Removes a point left bare by the zero trim: 1.9999 with 2 decimals gives
                    // "2.00", then "2.", then "2".
                    if (freqString.EndsWith(".")) freqString = freqString.Trim(new char[] { '.' });
                }
            }
            else
                freqString = "XXXXXX";

            return freqString;
        }

        /// <summary>
        /// Update on Display Data
        /// </summary>
        private void UpdateDisplayData()
        {
            // The box is cleared first, so each rebuild replaces the text rather than adding to
            // it.
            dataBox.Clear();
            string lineString = "------------------------------------";
            string titleStr = "";

            #region DetermineRcvrCal
            // Only the first checked button in this order counts. If none is checked, the port and
            // type keep their earlier values and the title is empty.
            if (port1TestRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_1;
                rcvrType = MTEnum.MeasChannelEnum.TEST;
                titleStr = lineString + "Port 1 Test" + lineString;
            }
            else if (port1RefRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_1;
                rcvrType = MTEnum.MeasChannelEnum.REF;
                titleStr = lineString + "Port 1 Reference" + lineString;
            }
            else if (port2TestRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_2;
                rcvrType = MTEnum.MeasChannelEnum.TEST;
                titleStr = lineString + "Port 2 Test" + lineString;
            }
            else if (port2RefRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_2;
                rcvrType = MTEnum.MeasChannelEnum.REF;
                titleStr = lineString + "Port 2 Reference" + lineString;
            }
            else if (port3TestRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_3;
                rcvrType = MTEnum.MeasChannelEnum.TEST;
                titleStr = lineString + "Port 3 Test" + lineString;
            }
            else if (port3RefRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_3;
                rcvrType = MTEnum.MeasChannelEnum.REF;
                titleStr = lineString + "Port 3 Reference" + lineString;
            }
            else if (port4TestRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_4;
                rcvrType = MTEnum.MeasChannelEnum.TEST;
                titleStr = lineString + "Port 4 Test" + lineString;
            }
            else if (port4RefRadio.Checked)
            {
                rcvrPort = MTEnum.PortNumberEnum.PORT_4;
                rcvrType = MTEnum.MeasChannelEnum.REF;
                titleStr = lineString + "Port 4 Reference" + lineString;
            }


            // The per-port coefficient entry is indexed by the port enum, and its test or
            // reference calibration is chosen by the receiver type.
            if (rcvrType == MTEnum.MeasChannelEnum.TEST)
            {
                ActiveCalSelection = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[rcvrPort].TestRcvrCal;
            }
            else
            {
                ActiveCalSelection = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[rcvrPort].RefRcvrCal;
            }
            #endregion
            StringBuilder sb = new StringBuilder("");

            sb.AppendLine(titleStr);
            
            // When no calibration exists, only the title and this one message are shown.
            if (!ActiveCalSelection.IsCalExist)
            {
                sb.AppendLine("Cal does not exist for this selection.");
            }
            else
            {
                // Adding Time Stamp in view receiver cal dialog
                sb.AppendLine("Cal Performed on: " + ActiveCalSelection.Status.TimeStamp.ToString());
                sb.AppendLine("Cal Driver Port: " + ActiveCalSelection.CalDrivingPort.ToString());
                sb.AppendLine();
                sb.AppendLine("Frequency \t\t Coefficient\t Cal Eff.Pwr");
                sb.AppendLine("------------------------------------------------------------------------------------------------");
                // The frequency, coefficient and effective power lists are read in parallel by the
                // same index, up to CalNumFreq.
                for (int i = 0; i < ActiveCalSelection.CalNumFreq; i++)
                {                    
                    Terminator.TerminatorPrefix prefixCode = Terminator.TerminatorPrefix.NONE;
                    string strFreq = GetFreqString(ActiveCalSelection.CalFreqList[i], Terminator.TerminatorType.FREQ, out prefixCode);
                    // The prefix and unit strings are looked up by the integer value of their
                    // enums.
                    strFreq = strFreq+" " + Terminator.TerminatorPrefixString[(int)prefixCode] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.FREQ];
                    // Pads to 20 minus the current length, not to 20: "1.5 GHz" (7 characters)
                    // becomes 13 characters, and text of 10 to 20 characters gets no padding.
                    strFreq = strFreq.PadRight(20 - strFreq.Length);

                    // Four decimals with group separators, in the current culture.
                    string strCalCoeff = ActiveCalSelection.CalCoeffList[i].ToString("N4");
                    strCalCoeff = strCalCoeff.PadRight(20 - strCalCoeff.Length);

                    // The power is formatted as a dB value with its units, with trailing zeros
                    // trimmed.
                    string strCalEffPower=
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(ActiveCalSelection.CalEffPwrUsed[i],
                                                                              Terminator.TerminatorType.DB);
                    strCalEffPower = strCalEffPower.PadRight(15 - strCalEffPower.Length);
                    sb.AppendLine(strFreq + "\t\t" + strCalCoeff + "\t" + strCalEffPower);
                }
            }
            // The whole report is built first and added to the box in one call.
            dataBox.AppendText(sb.ToString());
        }

        /// <summary>
        /// Resetting here makes every print job start at the first character, even after an earlier
        /// job.
        /// </summary>
        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            checkPrint = 0;
        }

        private void printDocument_PrintPage(object sender,PrintPageEventArgs e)
        {
                // dataBox.Print renders text from checkPrint up to TextLength onto this page and
                // returns the offset where the page ended. More pages are asked for until that
                // offset reaches the end of the text.
                checkPrint = dataBox.Print(checkPrint, dataBox.TextLength, e);

                if (checkPrint < dataBox.TextLength)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
        }
            
        #region Dispose

        // Make sure that all of the resources, such as event subscriptions, get diposed.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing and when it exists; the base
            // class releases everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// All eight port buttons sit in one group box, so test and reference together form a
        /// single exclusive choice. port1TestRadio starts checked and has no CheckedChanged handler
        /// of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectRcvrCalGrpBox = new System.Windows.Forms.GroupBox();
            this.port4RefRadio = new System.Windows.Forms.RadioButton();
            this.port3RefRadio = new System.Windows.Forms.RadioButton();
            this.port4TestRadio = new System.Windows.Forms.RadioButton();
            this.port3TestRadio = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.testRcvrLO = new System.Windows.Forms.Label();
            this.port2RefRadio = new System.Windows.Forms.RadioButton();
            this.port2TestRadio = new System.Windows.Forms.RadioButton();
            this.port1RefRadio = new System.Windows.Forms.RadioButton();
            this.port1TestRadio = new System.Windows.Forms.RadioButton();
            this.printBtn = new System.Windows.Forms.Button();
            this.saveTextAs = new System.Windows.Forms.Button();
            this.closeDlgBtn = new System.Windows.Forms.Button();
            this.dataBox = new SolriFen.Utilities.CustomRichTextBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectRcvrCalGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dataBox);
            this.scrollablePanel.Controls.Add(this.closeDlgBtn);
            this.scrollablePanel.Controls.Add(this.saveTextAs);
            this.scrollablePanel.Controls.Add(this.printBtn);
            this.scrollablePanel.Controls.Add(this.selectRcvrCalGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(467, 308);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(467, 308);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(467, 333);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectRcvrCalGrpBox
            // 
            this.selectRcvrCalGrpBox.Controls.Add(this.port4RefRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port3RefRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port4TestRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port3TestRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.label1);
            this.selectRcvrCalGrpBox.Controls.Add(this.testRcvrLO);
            this.selectRcvrCalGrpBox.Controls.Add(this.port2RefRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port2TestRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port1RefRadio);
            this.selectRcvrCalGrpBox.Controls.Add(this.port1TestRadio);
            this.selectRcvrCalGrpBox.Location = new System.Drawing.Point(44, 10);
            this.selectRcvrCalGrpBox.Name = "selectRcvrCalGrpBox";
            this.selectRcvrCalGrpBox.Size = new System.Drawing.Size(370, 80);
            this.selectRcvrCalGrpBox.TabIndex = 1;
            this.selectRcvrCalGrpBox.TabStop = false;
            this.selectRcvrCalGrpBox.Text = "Select Receiver Cal";
            // 
            // port4RefRadio
            // 
            this.port4RefRadio.AutoSize = true;
            this.port4RefRadio.Location = new System.Drawing.Point(308, 51);
            this.port4RefRadio.Name = "port4RefRadio";
            this.port4RefRadio.Size = new System.Drawing.Size(56, 17);
            this.port4RefRadio.TabIndex = 10;
            this.port4RefRadio.Text = "Port 4 ";
            this.port4RefRadio.UseVisualStyleBackColor = true;
            this.port4RefRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port3RefRadio
            // 
            this.port3RefRadio.AutoSize = true;
            this.port3RefRadio.Location = new System.Drawing.Point(236, 51);
            this.port3RefRadio.Name = "port3RefRadio";
            this.port3RefRadio.Size = new System.Drawing.Size(56, 17);
            this.port3RefRadio.TabIndex = 9;
            this.port3RefRadio.Text = "Port 3 ";
            this.port3RefRadio.UseVisualStyleBackColor = true;
            this.port3RefRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port4TestRadio
            // 
            this.port4TestRadio.AutoSize = true;
            this.port4TestRadio.Location = new System.Drawing.Point(308, 26);
            this.port4TestRadio.Name = "port4TestRadio";
            this.port4TestRadio.Size = new System.Drawing.Size(56, 17);
            this.port4TestRadio.TabIndex = 8;
            this.port4TestRadio.Text = "Port 4 ";
            this.port4TestRadio.UseVisualStyleBackColor = true;
            this.port4TestRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port3TestRadio
            // 
            this.port3TestRadio.AutoSize = true;
            this.port3TestRadio.Location = new System.Drawing.Point(236, 26);
            this.port3TestRadio.Name = "port3TestRadio";
            this.port3TestRadio.Size = new System.Drawing.Size(56, 17);
            this.port3TestRadio.TabIndex = 7;
            this.port3TestRadio.Text = "Port 3 ";
            this.port3TestRadio.UseVisualStyleBackColor = true;
            this.port3TestRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(6, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Reference :";
            // 
            // testRcvrLO
            // 
            this.testRcvrLO.AutoSize = true;
            this.testRcvrLO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.testRcvrLO.Location = new System.Drawing.Point(6, 26);
            this.testRcvrLO.Name = "testRcvrLO";
            this.testRcvrLO.Size = new System.Drawing.Size(34, 13);
            this.testRcvrLO.TabIndex = 5;
            this.testRcvrLO.Text = "Test :";
            // 
            // port2RefRadio
            // 
            this.port2RefRadio.AutoSize = true;
            this.port2RefRadio.Location = new System.Drawing.Point(160, 49);
            this.port2RefRadio.Name = "port2RefRadio";
            this.port2RefRadio.Size = new System.Drawing.Size(56, 17);
            this.port2RefRadio.TabIndex = 4;
            this.port2RefRadio.Text = "Port 2 ";
            this.port2RefRadio.UseVisualStyleBackColor = true;
            this.port2RefRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port2TestRadio
            // 
            this.port2TestRadio.AutoSize = true;
            this.port2TestRadio.Location = new System.Drawing.Point(160, 26);
            this.port2TestRadio.Name = "port2TestRadio";
            this.port2TestRadio.Size = new System.Drawing.Size(56, 17);
            this.port2TestRadio.TabIndex = 3;
            this.port2TestRadio.Text = "Port 2 ";
            this.port2TestRadio.UseVisualStyleBackColor = true;
            this.port2TestRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port1RefRadio
            // 
            this.port1RefRadio.AutoSize = true;
            this.port1RefRadio.Location = new System.Drawing.Point(86, 51);
            this.port1RefRadio.Name = "port1RefRadio";
            this.port1RefRadio.Size = new System.Drawing.Size(53, 17);
            this.port1RefRadio.TabIndex = 2;
            this.port1RefRadio.Text = "Port 1";
            this.port1RefRadio.UseVisualStyleBackColor = true;
            this.port1RefRadio.CheckedChanged += new System.EventHandler(this.rcvrSelection_CheckedChanged);
            // 
            // port1TestRadio
            // 
            this.port1TestRadio.AutoSize = true;
            this.port1TestRadio.Checked = true;
            this.port1TestRadio.Location = new System.Drawing.Point(86, 26);
            this.port1TestRadio.Name = "port1TestRadio";
            this.port1TestRadio.Size = new System.Drawing.Size(56, 17);
            this.port1TestRadio.TabIndex = 1;
            this.port1TestRadio.TabStop = true;
            this.port1TestRadio.Text = "Port 1 ";
            this.port1TestRadio.UseVisualStyleBackColor = true;
            // 
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(67, 270);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(75, 23);
            this.printBtn.TabIndex = 3;
            this.printBtn.Text = "Print";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // saveTextAs
            // 
            this.saveTextAs.Location = new System.Drawing.Point(192, 270);
            this.saveTextAs.Name = "saveTextAs";
            this.saveTextAs.Size = new System.Drawing.Size(80, 23);
            this.saveTextAs.TabIndex = 4;
            this.saveTextAs.Text = "Save Text As";
            this.saveTextAs.UseVisualStyleBackColor = true;
            this.saveTextAs.Click += new System.EventHandler(this.saveTextAs_Click);
            // 
            // closeDlgBtn
            // 
            this.closeDlgBtn.Location = new System.Drawing.Point(312, 270);
            this.closeDlgBtn.Name = "closeDlgBtn";
            this.closeDlgBtn.Size = new System.Drawing.Size(80, 23);
            this.closeDlgBtn.TabIndex = 5;
            this.closeDlgBtn.Text = "Close";
            this.closeDlgBtn.UseVisualStyleBackColor = true;
            this.closeDlgBtn.Click += new System.EventHandler(this.closeDlgBtn_Click);
            // 
            // dataBox
            // 
            this.dataBox.HiglightColor = SolriFen.Utilities.RtfColor.White;
            this.dataBox.Location = new System.Drawing.Point(44, 96);
            this.dataBox.Name = "dataBox";
            this.dataBox.ReadOnly = true;
            this.dataBox.Size = new System.Drawing.Size(370, 156);
            this.dataBox.TabIndex = 2;
            this.dataBox.Text = "";
            this.dataBox.TextColor = SolriFen.Utilities.RtfColor.Black;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            // 
            // ViewRcvrCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 333);
            this.DialogName = "ViewRcvrCalDlg";
            this.Name = "ViewRcvrCalDlg";
            this.Text = "View Receiver Cal";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectRcvrCalGrpBox.ResumeLayout(false);
            this.selectRcvrCalGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
