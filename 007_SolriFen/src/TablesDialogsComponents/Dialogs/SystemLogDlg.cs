/*
 * Shows the instrument's model, options, software version, operating hours and calibration time
 * stamps, and lets the user print or save them as a text report. Each time the dialog becomes
 * visible, OnVisibleChanged calls SubscribeEvents, which calls updateLocalVariables to read the
 * values from SystemControl into the designer labels. saveSystemLog then builds the text report
 * from those label texts, not from SystemControl, so a report holds whatever the last refresh
 * displayed. Printing first saves the report to a temporary file, then reads it back line by line
 * through the fileToPrint and printFont fields that the PrintPage handler uses.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using MTEnumPublic = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using SolriFen.Utilities;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SystemLogDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
    {
        public SystemLogDlg()
        {
            // Only builds the controls with their placeholder texts; real values arrive when the
            // dialog is first shown.
            InitializeComponent();
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            // A true argument refreshes every displayed value; a false argument does nothing.
            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }

        /// <summary>
        /// Each of these properties walks the SystemControl chain again on every access, so values
        /// are read fresh each time and nothing is cached.
        /// </summary>
        private ISystemConfiguration SystemConfig { get { return SystemControl.Configuration; } }
        private ISourceCal SourceCal { get { return SystemControl.Diagnostics.HardwareCal.SourceCal; } }
        private IAlcCalPortCollection AlcCalPorts { get { return SystemControl.Diagnostics.HardwareCal.AlcCal.AlcCalPorts; } }
        private IAlcCalPortCollection ModularBBAlcCalPorts { get { return SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcCalPorts; } }
        private ILoCalCollection LOCals { get { return SystemControl.Diagnostics.HardwareCal.LoCals; } }
        private ILoCal ModularBBLOCal { get { return SystemControl.Diagnostics.HardwareCal.ModularBBLoCal; } }
        private ISQMPowerCalCollection SqmPowerCals { get { return SystemControl.Diagnostics.HardwareCal.SQMPowerCals; } }
        private ISystemReferenceCal TenMHzCal { get { return SystemControl.Diagnostics.HardwareCal.TenMHzCal; } }
        private ISystemReferenceCal HundredMHzCal { get { return SystemControl.Diagnostics.HardwareCal.HundredMHzCal; } }
        private IAnalogInCal AnalogInCal { get { return SystemControl.Diagnostics.HardwareCal.AnalogInCal; } }
        private IIFCalInterface IFCal { get { return SystemControl.Diagnostics.HardwareCal.IFCal; } }
        private IFactoryRcvrCalModule FactoryRcvrCal { get { return SystemControl.FactoryCal.RcvrCalModule; } }
        private IFactoryRFCal FactoryRFCal { get { return SystemControl.FactoryCal.RFCal; } }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            //because OnVisibleChanged may happen before class is instantiated
            if (Channels != null)
            {
                // Passing Visible means the labels are reloaded each time the dialog is shown, and
                // nothing happens when it is hidden.
                SubscribeEvents(this.Visible);
            }
        }

        private void updateLocalVariables()
        {
            //top
            model.Text = SystemConfig.ModelType.ToString();
            // TrimEnd removes all trailing commas, not just one, for example "2,5,15,," becomes
            // "2,5,15"; a string with no trailing comma is used as it is.
            installedOption.Text = SystemConfig.OptionsAvailable.OptionsPresent.EndsWith(",") ?
                SystemConfig.OptionsAvailable.OptionsPresent.TrimEnd(',') : SystemConfig.OptionsAvailable.OptionsPresent;
            softwareVersion.Text = SystemConfig.VersionNumber;
            serialNumber.Text = SystemConfig.SerialNum;
            // Records the moment of this refresh, so it shows when the dialog was last shown, not
            // when the report is saved or printed.
            logRequestedOnTimeStamp.Text = System.DateTime.Now.ToString();

            // Only these two models read the SQM power cal, from the Zero source entry; every
            // other model shows "Not Applicable" and the report leaves the line out.
            if (SystemConfig.ModelType == MTEnumPublic.Model.MS2667A_2 ||
                SystemConfig.ModelType == MTEnumPublic.Model.MS2667A_3)
              logTimeStamp(sqmPowerCalTimeStamp, SqmPowerCals[MTEnumPublic.IntSrcEnum.Zero].CalInfo);
            else
              sqmPowerCalTimeStamp.Text = "Not Applicable";

            //hardware cal
            logTimeStamp(sourceCalTimeStamp, SourceCal.CalInfo);
            // Both LO band time stamps come from the Zero source entry of the LO cal collection.
            logTimeStamp(lolCalLowBandTimeStamp, LOCals[MTEnum.IntSrcEnum.Zero].LowBandCalInfo);
            logTimeStamp(loCalHighBandTimeStamp, LOCals[MTEnum.IntSrcEnum.Zero].HighBandCalInfo);
            logTimeStamp(alcCalPort1LowBandTimeStamp, AlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber1].LowBandCalInfo);
            logTimeStamp(alcCalPort1HighBandTimeStamp, AlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber1].HighBandCalInfo);
            logTimeStamp(alcCalPort2LowBandTimeStamp, AlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber2].LowBandCalInfo);
            logTimeStamp(alcCalPort2HighBandTimeStamp, AlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber2].HighBandCalInfo);
            logTimeStamp(alcOffsetCalTimeStamp, SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo);
            logTimeStamp(tenMHzCalTimeStamp, TenMHzCal.CalInfo);
            logTimeStamp(hundredMHzCalTimeStamp, HundredMHzCal.CalInfo);
            logTimeStamp(analogInCalTimeStamp, AnalogInCal.CalInfo);
            logTimeStamp(ifCalTimeStamp, IFCal.CalInfo);

            //factory cal
            logTimeStamp(factoryRFCalTimeStamp, FactoryRFCal.CalInfo);
            logTimeStamp(factoryRcvrCalTimeStamp, FactoryRcvrCal.CalInfo);

            // The modular BB group is always made visible and filled, whatever the model type.
            modularBBGrpBox.Visible = true;
            logTimeStamp(modularBBLOCalTimeStamp, ModularBBLOCal.CalInfo);
            logTimeStamp(modularBBalcCalPort1LowBandTimeStamp, ModularBBAlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber1].LowBandCalInfo);
            logTimeStamp(modularBBalcCalPort1HighBandTimeStamp, ModularBBAlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber1].HighBandCalInfo);
            logTimeStamp(modularBBalcCalPort2LowBandTimeStamp, ModularBBAlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber2].LowBandCalInfo);
            logTimeStamp(modularBBalcCalPort2HighBandTimeStamp, ModularBBAlcCalPorts[MTEnumPublic.PortNumberEnum.PortNumber2].HighBandCalInfo);

            //bottom
            initialTurnOnTimeStamp.Text = SystemControl.InitialTurnonTime.ToString();
            lastTurnOnTimeStamp.Text = SystemControl.LastTurnonTime.ToString();
            // ElapsedSeconds is converted to a float before dividing, so the result keeps its
            // fraction; for example 9000 seconds gives "2.50  Hours".
            totalOperationalTime.Text = string.Format("{0,0:F2}  Hours", (float)SystemControl.ElapsedSeconds / 3600);
        }

        //Shows the calibration time stamp, or that no calibration exists
        private void logTimeStamp(Label item, IHardwareCalStatus calInfo)
        {
            // A null label returns before calInfo is read, so that call has no effect on the
            // display.
            if (item == null)
            {
                return;
            }
            // A calibration that was never run shows "Not Available" instead of a time stamp.
            if (calInfo.CalExist)
            {
                item.Text = calInfo.TimeStamp.ToString();
            }
            else
            {
                item.Text = "Not Available";
            }
        }

        private void optionPictureBox_Click(object sender, EventArgs e)
        {
            SysOptionDlg dlg = new SysOptionDlg();
            // The options dialog is modal; this dialog waits until it closes.
            dlg.ShowDialog();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDialog pdi = new PrintDialog();
                PrintDocument pdo = new PrintDocument();
                pdi.Document = pdo;
                // The handler reads fileToPrint and printFont, so both must be set before Print is
                // called below.
                pdo.PrintPage += new PrintPageEventHandler(this.ThePrintDocument_PrintPage);

                if (pdi.ShowDialog(this) == DialogResult.OK)
                {
                    // The report is written to a fixed file name under the dependencies folder, so
                    // each print replaces the previous temporary copy.
                    string completeTempPath = SystemControl.SystemPath.DependenciesFolderPath + @"\Temp\";
                    string tempFile = completeTempPath + @"systemLog.txt";
                    if (!Directory.Exists(completeTempPath))
                    {
                        Directory.CreateDirectory(completeTempPath);//this create a directory with the Argument
                    }
                    // saveSystemLog catches its own errors, so if writing fails a save error is
                    // shown and the code goes on to open whatever file is at that path.
                    saveSystemLog(tempFile);
                    fileToPrint = new StreamReader(tempFile);
                    printFont = new Font("Arial", 10);
                    // Print raises PrintPage once per page before it returns, which is why the
                    // reader can be closed right after.
                    pdo.Print();
                    fileToPrint.Close();
                }
            }
            catch (Exception ee)
            {
                // Any exception in this block, including file errors, shows the same printer
                // message and logs the exception text.
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ee.Message);
            }
        }
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                float linesPerPage = 0, yPos = 0;
                int count = 0;
                float leftMargin = e.MarginBounds.Left;
                float topMargin = e.MarginBounds.Top;
                string line = null;
                // Gives a fractional count, and the loop below runs while count is less than it;
                // for example a 100 unit margin height and a 16 unit font height give 6.25, so
                // counts 0 to 6 print seven lines.
                linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);

                // Print each line of the file. 
                for (count = 0; count < linesPerPage; count++)
                {
                    // The reader keeps its position between PrintPage calls, so each page
                    // continues where the previous one stopped.
                    line = fileToPrint.ReadLine();
                    if (line == null)
                    {
                        // End of file ends this page; line stays null, so no further page is
                        // requested.
                        break;
                    }
                    // Lines are stacked from the top margin at one font height apart, for example
                    // the third line (count 2) with a 16 unit font sits 32 units below the margin.
                    yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                    using (StringFormat sf = new StringFormat())
                    {
                        e.Graphics.DrawString(line, printFont, Brushes.Black, leftMargin,
                            yPos, sf);
                    }
                }

                // If more lines exist, print another page. 
                if (line != null) { e.HasMorePages = true; }
            }
            catch (Exception e1)
            {
                // HasMorePages is not set on this path, so printing stops after the failed page.
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(e1.Message);
            }
        }

        private string DataPath { get { return SystemControl.SystemPath.DefaultData + @"\Data"; } }

        private void saveAsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            try
            {
                // The on-screen keyboard is shown for typing the file name and is always closed in
                // the finally block, even after an error.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                sfd.InitialDirectory = DataPath;
                sfd.FileName = "SystemLog.txt";
                sfd.Filter = "Text Documents|*.txt";
                sfd.FilterIndex = 1;
                sfd.OverwritePrompt = true;
                // Any result other than Cancel writes the file; saveSystemLog reports its own
                // write errors.
                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    saveSystemLog(sfd.FileName);
                }
            }
            catch (IOException ioe)
            {
                // Only IO errors reach the user here; other exceptions are only written to the
                // event log.
                MessageBox.Show(this, ioe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("SaveSystemLogError" + exc);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }
        //Saves the System log to a file
        private void saveSystemLog(string filename)
        {           
            try
            {
                // CreateText replaces any existing file with the same name.
                StreamWriter sw = File.CreateText(filename);
                writeHeader(sw);
                writeTimeStampItem(sw, "***", dateTimeLabel.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, initialTurnOnLabel.Text, initialTurnOnTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, lastTurnOnLabel.Text, lastTurnOnTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, logRequestedOnLabel.Text, logRequestedOnTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, sourceCalLabel.Text, sourceCalTimeStamp.Text);
                // Uses the same model check as updateLocalVariables, so the SQM line appears in
                // the report only when it was actually read.
                if (SystemConfig.ModelType == MTEnumPublic.Model.MS2667A_2 ||
                    SystemConfig.ModelType == MTEnumPublic.Model.MS2667A_3)
                {
                  
                  sw.WriteLine("");
                  writeTimeStampItem(sw, sqmPowerCalLabel.Text, sqmPowerCalTimeStamp.Text);
                }

                sw.WriteLine("");
                // Group headings are written alone on a line, followed by their band or port rows.
                sw.WriteLine(loLevelCalLabel.Text);
                writeTimeStampItem(sw, loCalLowBandLabel.Text, lolCalLowBandTimeStamp.Text);
                writeTimeStampItem(sw, loCalHighBandLabel.Text, loCalHighBandTimeStamp.Text);
                sw.WriteLine("");

                writeTimeStampItem(sw, tenMHzCalLabel.Text, tenMHzCalTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, analogInCalLabel.Text, analogInCalTimeStamp.Text);
                sw.WriteLine("");
                sw.WriteLine(alcCalLabel.Text);
                writeTimeStampItem(sw, alcCalPort1LowBandLabel.Text, alcCalPort1LowBandTimeStamp.Text);
                writeTimeStampItem(sw, alcCalPort1HighBandLabel.Text, alcCalPort1HighBandTimeStamp.Text);
                writeTimeStampItem(sw, alcCalPort2LowBandLabel.Text, alcCalPort2LowBandTimeStamp.Text);
                writeTimeStampItem(sw, alcCalPort2HighBandLabel.Text, alcCalPort2HighBandTimeStamp.Text);

                writeTimeStampItem(sw, alcOffsetCalLabel.Text, alcOffsetCalTimeStamp.Text);
                sw.WriteLine("");
                sw.WriteLine(factoryRcvrCalLabel.Text);
                writeTimeStampItem(sw, factoryRcvrCalLabel.Text, factoryRcvrCalTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, factoryRFCalLabel.Text, factoryRFCalTimeStamp.Text);
                sw.WriteLine("");
                writeTimeStampItem(sw, ifCalLabel.Text, ifCalTimeStamp.Text);
               
                sw.WriteLine("");
                // The modular BB section is always written, whatever the model, matching the group
                // that updateLocalVariables always shows.
                sw.WriteLine("---------------Modular BB-------------------");
                writeTimeStampItem(sw, "Modular-BB LO Cal", modularBBLOCalTimeStamp.Text);
                sw.WriteLine("");
                sw.WriteLine("Modular-BB ALC Cal");
                writeTimeStampItem(sw, modularBBalcCalPort1LowBandLabel.Text, modularBBalcCalPort1LowBandTimeStamp.Text);
                writeTimeStampItem(sw, modularBBalcCalPort1HighBandLabel.Text, modularBBalcCalPort1HighBandTimeStamp.Text);
                writeTimeStampItem(sw, modularBBalcCalPort2LowBandLabel.Text, modularBBalcCalPort2LowBandTimeStamp.Text);
                writeTimeStampItem(sw, modularBBalcCalPort2HighBandLabel.Text, modularBBalcCalPort2HighBandTimeStamp.Text);
                // The writer is closed only on success; on an exception the catch below shows an
                // error and logs it.
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog("Error in saving system log: " + e.Message);

            }
        }

        //Writes the header of the file 
        private void writeHeader(StreamWriter sw)
        {
            // Fixed pad widths line the header up as columns; for example "Model:" has six
            // characters and is padded to nine, then the model text is padded to fifty before the
            // serial number label.
            sw.WriteLine(modelLabel.Text.PadRight(9) + model.Text.PadRight(50) + serialNumberLabel.Text.PadRight(17) + serialNumber.Text);
            sw.WriteLine(installOptionLabel.Text.PadRight(21) + installedOption.Text);
            sw.WriteLine(softwareVersionLabel.Text.PadRight(20) + softwareVersion.Text);
            sw.WriteLine(totalOperationalTimeLabel.Text.PadRight(26) + "\t" + totalOperationalTime.Text);
            sw.WriteLine("_____________________________________________________________________________________");
            sw.WriteLine("");
        }

        //Writes the time and what it is for into the file
        private void writeTimeStampItem(StreamWriter sw, string item, string time)
        {
            // Both fields are padded to fifty characters so time stamps start in the same column;
            // for example "Source Calibration" is followed by 32 spaces, and an item longer than
            // fifty characters is written in full, pushing its time to the right.
            sw.WriteLine(item.PadRight(50) + time.PadRight(50));
        }

  }
}
