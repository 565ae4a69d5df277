/*
 * Shows a self-test dialog for two modules. Start writes the chosen hardware modules into
 * SelfTest.HardwareModuleTable and starts an internal self test, and the dialog reacts to the
 * self-test events it subscribes to while visible. Each per-test event looks up that test's result
 * for both modules in SelfTestK and SelfTestK2, copies it into shared fields, and renders name,
 * result and spec rows into the Module 1 and Module 2 lists on the UI thread. The final-result
 * event sets the status label and writes both lists to SelfTestResult.txt under the temp path.
 * Print copies both lists into a hidden list and lays its rows out two columns per page, and Save
 * As writes the same text as the results file to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Runs on the UI thread except for the three SelfTest handlers, which may be raised on another
    /// thread and hand their work to Invoke when InvokeRequired is true.
    /// </summary>
    public class SelfTestDlg4P : BaseDialogControl
    {
        /// <summary>
        /// Text and colour of the result row for the test being rendered; set at the top of
        /// UpdateSelfTestMessage and read by the addTestResult helpers it calls next.
        /// </summary>
        private string testResultStr;
        private Color resultColor;

        // Print
        private int pageStartItem = 0;
        /// <summary>
        /// Pagination state kept across PrintPage calls: the half-open item range from
        /// pageStartItem to pageStopItem drawn on the current page, and the number of full columns
        /// drawn so far, whose parity picks the left or right column.
        /// </summary>
        private int pageStopItem = 0;
        private int pageColCount = 0;

        /// <summary>
        /// Snapshot of one test, written by the event handler and UpdateIndividualResult and read
        /// by UpdateSelfTestMessage; testNameEnum is cast to int to index the DiagnosticConstants
        /// name, printout type and terminator tables.
        /// </summary>
        private MTEnum.SelfTestNameEnumKrakatoa testNameEnum;
        /// <summary>
        /// Also overwritten by the final-result event just before UpdateFinalTestStatus reads it.
        /// </summary>
        private MTEnum.CalStatus testResult = MTEnum.CalStatus.Pass;
        private string testName = "";
        private double testValue = 0;
        private double testValue2 = 0;
        private double testValue3 = 0;
        private double testValue4 = 0;
        private double upperSpec = 0;
        private double lowerSpec = 0;
        /// <summary>
        /// Rows per printed column; with two columns a page holds 114 rows.
        /// </summary>
        private int maxItemPerCol = 57;
        //---------------------------

        public ISelfTest SelfTest
        {
            // Fetched through SystemControl.Diagnostics on every access rather than cached, as are
            // the two dictionaries below.
            get { return SystemControl.Diagnostics.SelfTest; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestK
        {
            // A test name missing from this dictionary makes the indexer throw, which the per-test
            // handler catches and logs.
            get { return SelfTest.SelfTestsResultsK.SelfTestsK; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestK2
        {
            get { return SelfTest.SelfTestsResultsK.SelfTestsK2; }
        }

        //--------------------------------------------
        private Font m_ftBig;
        /// <summary>
        /// m_ftSmall is used for every result row and blank row, m_ftHeader only for printed
        /// headers and the printed final status, and m_ftBig for the list controls and the status
        /// label.
        /// </summary>
        private Font m_ftSmall;
        private Font m_ftHeader;
        /// <summary>
        /// Hidden list used only as a print buffer: filled just before printing, its TileSize sets
        /// row height and column width, and it is cleared afterwards.
        /// </summary>
        private ListView selftestMessageListView;
        private Label selfTestMessageLabel;
        private CheckBox analogIFCheckBox;
        private CheckBox sourceCheckBox;
        private Button startButton;
        private CheckBox rfDeckCheckBox;
        private CheckBox dsp_PCCheckBox;
        private Button saveAsButton;
        private Button printButton;
        private Button selectAllButton;
        private Button abortButton;
        private Button closeButton;
        private Button clearAllButton;
        private SaveFileDialog saveFileDialog1;
        private TabControl selftestMessageTab;
        private TabPage tpMaster;
        private TabPage tpSlave;
        private ListView lvselftestMsgMaster;
        private ListView lvselftestMsgSlave;
        private Label lbFinalTestStatus;

        private IContainer components = null;

        //--------------------------------------------
        public SelfTestDlg4P()
        {
            // The fonts are assigned after InitializeComponent because the controls they go to
            // must already exist.
            InitializeComponent();

            m_ftBig = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_ftSmall = new Font("Tahoma", 8.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_ftHeader = new Font("Tahoma", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            this.selftestMessageListView.Font = this.m_ftBig;

            this.lvselftestMsgMaster.Font = this.m_ftBig;
            this.lvselftestMsgSlave.Font = this.m_ftBig;

            this.lbFinalTestStatus.Font = this.m_ftBig;


        }

        //----------------------------------------------------------------------
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // Called from OnVisibleChanged with the new Visible value, so showing the dialog
            // clears old results and subscribes, and hiding it unsubscribes.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // allowAbort(false) enables Start, Close, Print and Save As; Print and Save As are
                // switched off again below so nothing can be printed or saved before a run
                // finishes.
                allowAbort(false);

                printButton.Enabled = false;
                saveAsButton.Enabled = false;
                selftestMessageListView.Items.Clear();
                this.lvselftestMsgMaster.Items.Clear();
                this.lvselftestMsgSlave.Items.Clear();
                lbFinalTestStatus.Text = String.Empty;

                SelfTest.IndividualTestStatusEvent += new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
            else
            {
                // Removing a newly built delegate for the same method works because delegates
                // compare equal by target and method.
                SelfTest.IndividualTestStatusEvent -= new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
        }

        //----------------------------------------------------------------------
        private void SelfTest_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Invoke is synchronous, so the handler returns only after the label and buttons have
            // been updated.
            if (this.InvokeRequired)
                Invoke(new MethodInvoker(UpdateAbortStatus));
            else
                UpdateAbortStatus();
        }

        private void SelfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Stored in the shared field before marshalling, because the MethodInvoker passes no
            // arguments.
            testResult = e.Arg1;

            if (this.InvokeRequired)
                Invoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();
        }

        //----------------------------------------------------------------------
        private void UpdateIndividualResult(ListView lvTestResults, SelfTestEventArgs e)
        {
            // The result goes into fields because UpdateSelfTestMessage reads them instead of
            // taking parameters. Invoke blocks until rendering ends, so the second call for the
            // slave list cannot overwrite these fields before the master rows are built.
            testResult = e.TestResult;
            testValue = e.TstValue;
            testValue2 = e.TstValue2;
            testValue3 = e.TstValue3;
            testValue4 = e.TstValue4;
            upperSpec = e.MaximumValueTestedAgainst;
            lowerSpec = e.MinimumValueTestedAgainst;

            if (this.InvokeRequired)
                Invoke(new MethodInvoker(delegate { UpdateSelfTestMessage(lvTestResults); }));
            else
                UpdateSelfTestMessage(lvTestResults);
        }

        //Master-Slave: K - master chassis , K2 - slave chassis.
        private void SelfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {
                // The lock keeps overlapping events from interleaving their writes to the shared
                // fields. The event arguments supply only the test name, and both lists take their
                // results from the dictionaries under that same name.
                lock (this)
                {
                    testNameEnum = e.TestNameKrakatoa;
                    testName = DiagnosticConstants.SelfTestStringKrakatoa[(int)testNameEnum];

                    UpdateIndividualResult(this.lvselftestMsgMaster, SelfTestK[testNameEnum]);
                    UpdateIndividualResult(this.lvselftestMsgSlave, SelfTestK2[testNameEnum]);
                }
                

            }
            catch (Exception ex)
            {
                // Any failure, such as a test name absent from either dictionary, is only logged;
                // rows already added to the master list stay.
                WriteErrorToEventLog(ex.Message);
            }
        }

        //----------------------------------------------------------------------
        private void UpdateFinalTestStatus()
        {
            if (testResult == MTEnum.CalStatus.Pass)
            {
                lbFinalTestStatus.ForeColor = Color.Green;
                lbFinalTestStatus.Text = "Self Test Passed";
            }
            else
            {
                lbFinalTestStatus.ForeColor = Color.Red;
                lbFinalTestStatus.Text = "Self Test Failed";
            }

            // Ends the running state, re-enabling Start, Close, Print and Save As and disabling
            // Abort.
            allowAbort(false);

            // The label is set first, so the file written here ends with the passed or failed
            // line; a copy exists in the temp folder without using Save As.
            saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
        }

        /// <summary>
        /// Only updates the label and buttons; rows for tests that already reported stay in both
        /// lists, and nothing is saved automatically.
        /// </summary>
        private void UpdateAbortStatus()
        {
            lbFinalTestStatus.Text = "Self Test Aborted";
            lbFinalTestStatus.ForeColor = Color.Red;

            allowAbort(false);
        }

        //----------------------------------------------------------------------
        private void UpdateSelfTestMessage(ListView lvTestResults)
        {
            // Only Fail shows as failed here, while the final status counts anything other than
            // Pass as failed.
            if (testResult == MTEnum.CalStatus.Fail)
            {
                testResultStr = "Test Failed.";
                resultColor = Color.Red;
            }
            else
            {
                testResultStr = "Test Passed.";
                resultColor = Color.Green;
            }

            // Check for description length limit
            addTestDescrpWLengthLimit(lvTestResults, testName, 44);

            // The printout type table, indexed by test number, decides which result rows follow
            // the name; any value not listed falls through to the value-and-spec layout.
            switch (DiagnosticConstants.SelfTestPrintoutTypeKrakatoa[(int)testNameEnum])
            {
                case MTEnum.PrintoutType.PrintResultOnly:
                     addTestResultOnly(lvTestResults);
                     break;
                case MTEnum.PrintoutType.PrintResultWValue:
                     addTestResultValue(lvTestResults);
                     break;
                case MTEnum.PrintoutType.PrintResultWValueAndSpec:
                default:
                    addTestResultValueSpec(lvTestResults);
                    break;
            }

            // add empty line separator
            ListViewItem item6 = new ListViewItem();
            item6.Font = m_ftSmall;
            item6.Text = "";
            if (lvTestResults != null)
                lvTestResults.Items.Add(item6);
        }

        /// <summary>
        /// While the remainder is longer than maxLength, trimString cuts a section off its front
        /// and that section becomes a row; the last remainder, short enough, is added as is. A name
        /// of exactly maxLength characters gives one row, and an empty name gives one empty blue
        /// row.
        /// </summary>
        private void addTestDescrpWLengthLimit(ListView lvTestResults, string name, int maxLength)
        {
            string testName, testNameSect, testNameResid;
            bool isMeetLengthLimit = false;

            testName = name;

            do
            {
                if (testName.Length > maxLength)
                {
                    isMeetLengthLimit = true;
                    testNameSect = trimString(testName, maxLength, out testNameResid);

                    addTestNameItem(lvTestResults, testNameSect);

                    testName = testNameResid;
                }
                else
                {
                    isMeetLengthLimit = false;
                    testNameSect = testName;
                    addTestNameItem(lvTestResults, testNameSect);
                }
            } while (isMeetLengthLimit);
        }

        private void addTestNameItem(ListView lvTestResults, string name)
        {
            ListViewItem item4 = new ListViewItem();

            item4.Text = name;
            item4.Font = m_ftSmall;
            item4.ForeColor = Color.Blue;

            if (lvTestResults != null)
                lvTestResults.Items.Add(item4);
        }

        /// <summary>
        /// Cuts OriginStr, which must be longer than maxLength, at the last space within its first
        /// maxLength characters and returns the part before that space; ResidStr gets the rest,
        /// starting with the space. With maxLength 10, "abcd efgh ijkl" has its last space in "abcd
        /// efgh " at index 9, so it returns "abcd efgh" and ResidStr is " ijkl".
        /// </summary>
        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            string _OriginStr;
            string OriginStr1 = OriginStr.Remove(maxLength);

            int _maxLength = OriginStr1.LastIndexOf(" ");
            // A space at index 0 counts as no space: cutting there would return an empty section
            // and leave the residue unchanged, so the caller would loop forever. Without a usable
            // space the string is cut hard at maxLength.
            if (_maxLength > 0)
            {
                _OriginStr = OriginStr.Remove(_maxLength);
            }
            else
            {
                _OriginStr = OriginStr1;
                _maxLength = maxLength;
            }

            // The residue starts at the cut position and runs to the end, so no character is lost
            // between the two parts.
            char[] _ResidStr = new char[OriginStr.Length - _maxLength];
            OriginStr.CopyTo(_maxLength, _ResidStr, 0, OriginStr.Length - _maxLength);
            ResidStr = new string(_ResidStr);

            return _OriginStr;
        }

        //----------------------------------------------------------------------
        private void addTestResultOnly(ListView lvTestResults)
        {
            ListViewItem item4 = new ListViewItem();
            item4.Text = testResultStr;
            item4.Font = m_ftSmall;
            item4.ForeColor = resultColor;

            if (lvTestResults != null)
                lvTestResults.Items.Add(item4);
        }

        private void addTestResultValue(ListView lvTestResults)
        {
            ListViewItem item4 = new ListViewItem();
            // testValue is appended with default double formatting and no unit.
            item4.Text = testResultStr + "    Result: " + testValue;
            item4.Font = m_ftSmall;
            item4.ForeColor = resultColor;

            if (lvTestResults != null)
                lvTestResults.Items.Add(item4);
        }

        private void addTestResultValueSpec(ListView lvTestResults)
        {
            // The terminator sets the unit formatting of the value and both specs; for Centigrade
            // testValue2 is shown too, rounded to three decimals, so 25.12345 appears as ",
            // 25.123" followed by Terminator.Degree.
            Terminator.TerminatorType terminatorType = DiagnosticConstants.SelfTestTerminatorKrakatoa[(int)testNameEnum];

            string degreeStr = "";
            if (terminatorType == Terminator.TerminatorType.Centigrade)
                degreeStr = ", " + Math.Round(Convert.ToDecimal(testValue2), 3) + Terminator.Degree;

            ListViewItem item4 = new ListViewItem();
            item4.Text = testResultStr + "    Result: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, terminatorType) + degreeStr;
            item4.ForeColor = resultColor;
            item4.Font = m_ftSmall;

            // The spec row gets no colour of its own, so it prints black.
            ListViewItem item5 = new ListViewItem();
            item5.Text = "Lower Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, terminatorType) + "    Upper Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, terminatorType);
            item5.Font = m_ftSmall;

            if (lvTestResults != null)
            {
                lvTestResults.Items.Add(item4);
                lvTestResults.Items.Add(item5);
            }
        }

        //----------------------------------------------------------------------
        private void allowAbort(bool IsAllow)
        {
            // True means a run is in progress and only Abort is enabled; false enables the other
            // four buttons and disables Abort.
            startButton.Enabled = !IsAllow;
            closeButton.Enabled = !IsAllow;
            abortButton.Enabled = IsAllow;
            printButton.Enabled = !IsAllow;
            saveAsButton.Enabled = !IsAllow;
        }

        //----------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // When Channels is null the events are neither subscribed nor unsubscribed.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        //----------------------------------------------------------------------
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            // The module check boxes and these two buttons are hidden in the designer and the
            // boxes start checked, so a normal run selects all four modules.
            this.sourceCheckBox.Checked = true;
            this.analogIFCheckBox.Checked = true;
            this.dsp_PCCheckBox.Checked = true;
            this.rfDeckCheckBox.Checked = true;
        }

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            this.sourceCheckBox.Checked = false;
            this.analogIFCheckBox.Checked = false;
            this.dsp_PCCheckBox.Checked = false;
            this.rfDeckCheckBox.Checked = false;
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                lbFinalTestStatus.Text = String.Empty;
                lvselftestMsgMaster.Items.Clear();
                lvselftestMsgSlave.Items.Clear();
                //----------------------------
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.Source] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.AnalogIF] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.DSP_PC] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.RF] = false;
            
                if (this.sourceCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.Source] = true;
                }

                if (this.analogIFCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.AnalogIF] = true;
                }

                if (this.dsp_PCCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.DSP_PC] = true;
                }

                if (this.rfDeckCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.RF] = true;
                }

                SelfTest.SelfTestWorker(MTEnum.SelfTestType.Internal, SelfTestRequestor.fromFrontPanel);
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog(exception.Message);
            }
            finally
            {
                // Runs whether or not starting threw, so the dialog always enters the running
                // state after Start.
                SendCommit = true;
                allowAbort(true);
            }
        }

        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Completion comes back through CalAbortCompleteEvent, which updates the label and
                // buttons.
                SelfTest.AbortCal();
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog(exception.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Start is enabled only while at least one module is checked.
            if (!this.sourceCheckBox.Checked && !this.analogIFCheckBox.Checked &&
                !this.rfDeckCheckBox.Checked && !this.dsp_PCCheckBox.Checked)
            {
                startButton.Enabled = false;
            }
            else
            {
                startButton.Enabled = true;
            }
        }

        // Print
        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A new PrintDocument is built for each click.
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrintPage += new PrintPageEventHandler(this.ThePrintDocument_PrintPage);

                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = printDocument;

                if (printDialog.ShowDialog((IWin32Window)this) == DialogResult.OK)
                {
                    // The staging list is rebuilt from both result lists only after the user
                    // confirms, and cleared once Print returns; Print raises PrintPage
                    // synchronously, once per page.
                    selftestMessageListView.Items.Clear();
                    AddPrintContent(selftestMessageListView);

                    pageStartItem = 0;
                    // The first page covers items 0 to 113, or fewer if the list is shorter.
                    pageStopItem = pageStartItem + maxItemPerCol * 2;
                    pageColCount = 0;

                    if (pageStopItem > selftestMessageListView.Items.Count)
                    {
                        pageStopItem = selftestMessageListView.Items.Count;
                    }
                    printDocument.Print();

                    selftestMessageListView.Items.Clear();
                }
            }
            catch (Exception exception)
            {
                // Every exception here, including one raised while building the content, shows
                // this printer message.
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                WriteErrorToEventLog(exception.Message);
            }
        }

        //----------------------------------
        private void AddPrintHeader(ListView lvPrint, string text)
        {
            ListViewItem lvItem = new ListViewItem();
            lvItem.Font = m_ftHeader;
            lvItem.Text = text;

            lvPrint.Items.Add(lvItem);
        }

        private void AddPrintEmptyLine(ListView lvPrint, int lines)
        {
            for (int i = 0; i < lines; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Font = m_ftSmall;
                lvItem.Text = "";

                lvPrint.Items.Add(lvItem);
            }
        }

        private void AddFinalStatus(ListView lvPrint)
        {
            ListViewItem lvItem = new ListViewItem();
            lvItem.Font = m_ftHeader;
            lvItem.Text = lbFinalTestStatus.Text;
            lvItem.ForeColor = lbFinalTestStatus.ForeColor;

            lvPrint.Items.Add(lvItem);
        }

        /// <summary>
        /// Printed layout: header, blank row, Module 1 rows, blank row, header, blank row, Module 2
        /// rows, then the final status in the label's colour. Items are cloned because a
        /// ListViewItem can belong to only one ListView at a time.
        /// </summary>
        private void AddPrintContent(ListView lvPrint)
        {
            AddPrintHeader(lvPrint, "Module 1 SelfTest Result");
            AddPrintEmptyLine(lvPrint, 1);


            ListViewItem[] items = new ListViewItem[lvselftestMsgMaster.Items.Count];

            for (int i = 0; i < items.Length; i++)
                items[i] = (ListViewItem)lvselftestMsgMaster.Items[i].Clone();

            lvPrint.Items.AddRange(items);

            AddPrintEmptyLine(lvPrint, 1);
            AddPrintHeader(lvPrint, "Module 2 SelfTest Result");
            AddPrintEmptyLine(lvPrint, 1);

            items = new ListViewItem[lvselftestMsgSlave.Items.Count];

            for (int i = 0; i < items.Length; i++)
                items[i] = (ListViewItem)lvselftestMsgSlave.Items[i].Clone();

            lvPrint.Items.AddRange(items);

            AddFinalStatus(lvPrint);
        }

        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            string lineStr;
            Font lineFont;
            Color foreColor;
            Brush lineBrush;

            // Row height and column width come from the staging list's tile size, 325 by 18 in the
            // designer.
            int itemHeight = selftestMessageListView.TileSize.Height;
            int itemWidth = selftestMessageListView.TileSize.Width;
             
            try
            {
                for (int i = pageStartItem; i < pageStopItem; i++)
                {
                    lineStr = selftestMessageListView.Items[i].Text;
                    lineFont = selftestMessageListView.Items[i].Font;

                    foreColor = selftestMessageListView.Items[i].ForeColor;
                    // Only blue, red and green map to brushes; any other colour, such as that of
                    // an uncoloured row, prints black.
                    if (foreColor == Color.Blue)
                    {
                        lineBrush = Brushes.Blue;
                    }
                    else if (foreColor == Color.Red)
                    {
                        lineBrush = Brushes.Red;
                    }
                    else if (foreColor == Color.Green)
                    {
                        lineBrush = Brushes.Green;
                    }
                    else
                    {
                        lineBrush = Brushes.Black;
                    }

                    // extra space
                    if (pageColCount % 2 == 0)
                    {
                        // Even column counts draw at x 15 and odd ones at itemWidth plus 30; the
                        // row within a column is i modulo 57, so y restarts at the top of each
                        // column.
                        e.Graphics.DrawString(lineStr, lineFont, lineBrush, 15, itemHeight * (i % maxItemPerCol));
                    }
                    else
                    {
                        e.Graphics.DrawString(lineStr, lineFont, lineBrush, itemWidth + 30, itemHeight * (i % maxItemPerCol));
                    }

                    // After the 57th row of a column the column count advances, and after the
                    // second column of a page another page is requested. HasMorePages starts false
                    // on each page, so a partly filled page ends the job. With 130 items, page one
                    // draws 0 to 113 and requests more; page two draws 114 to 129 in the left
                    // column and stops.
                    if (i % maxItemPerCol == (maxItemPerCol - 1))
                    {
                        pageColCount++;

                        if (pageColCount != 0 && pageColCount % 2 == 0)
                        {
                            e.HasMorePages = true;
                        }
                    }
                }

                // The next page starts after the columns drawn so far and spans two more, clamped
                // to the list length.
                pageStartItem = maxItemPerCol * pageColCount;
                pageStopItem = maxItemPerCol * (pageColCount + 2);

                if (pageStopItem > selftestMessageListView.Items.Count)
                {
                    pageStopItem = selftestMessageListView.Items.Count;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                WriteErrorToEventLog(exception.Message);
            }
        }
        //----------------------------
        private string DataPath
        {
            // Data folder under the default data path; Save As creates it if absent.
            get { return Path.Combine(SystemControl.SystemPath.DefaultData, "Data"); }
        }

        private void saveAsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen keyboard is shown for typing the file name and is closed in
                // finally in every case.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "SelfTestResult.txt";
                saveFileDialog1.Filter = "Text Documents|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;

                // Any result other than Cancel saves to the chosen name.
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    saveSelfTestResult(saveFileDialog1.FileName);
                }
            }
            catch (IOException exception)
            {
                // I/O errors, such as one from creating the folder, are shown to the user; other
                // errors are only logged. saveSelfTestResult catches and reports its own errors.
                MessageBox.Show(this, exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog("SaveSelfTestError: " + exception);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Writes the header, a rule line, each row's text on its own line and a closing rule;
        /// colours and fonts are dropped. A null writer writes nothing.
        /// </summary>
        private void WriteFileContent(StreamWriter sw, string sHeader, ListView lv)
        {
            if (sw == null)
                return;

            sw.WriteLine(sHeader);
            sw.WriteLine("-------------------------------");
            for (int lvc = 0; lvc < lv.Items.Count; lvc++)
                sw.WriteLine(lv.Items[lvc].Text);

            sw.WriteLine();
            sw.WriteLine("==============================");
            sw.WriteLine();
        }

        private void saveSelfTestResult(string filename)
        {
            StreamWriter sw = null;
            //------------ Save to File -------------------------------
            try
            {
                // File.CreateText replaces an existing file of the same name.
                sw = File.CreateText(filename);

                WriteFileContent(sw, "Module 1 SelfTest Result", this.lvselftestMsgMaster);
                WriteFileContent(sw, "Module 2 SelfTest Result", this.lvselftestMsgSlave);
                
                // The final status line comes last, after both modules' sections.
                sw.WriteLine(lbFinalTestStatus.Text);

                sw.Flush();
            }
            catch (Exception exception)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                WriteErrorToEventLog(exception.Message);
            }
            finally
            {
                // Closing in finally releases the file even when writing fails.
                if (sw != null)
                    sw.Close();
            }
            //------------
        }

        /// <summary>
        /// Disposes the component container when it is non-null, then the base dialog.
        /// </summary>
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
        /// Designer layout: the staging list, the four module check boxes, which start checked, and
        /// Select All and Clear All are created hidden; the two tab pages hold the Module 1 and
        /// Module 2 lists in tile view with the same tile size as the staging list, and Close
        /// returns DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.selftestMessageListView = new System.Windows.Forms.ListView();
            this.selfTestMessageLabel = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.sourceCheckBox = new System.Windows.Forms.CheckBox();
            this.analogIFCheckBox = new System.Windows.Forms.CheckBox();
            this.printButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.dsp_PCCheckBox = new System.Windows.Forms.CheckBox();
            this.rfDeckCheckBox = new System.Windows.Forms.CheckBox();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.abortButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.selftestMessageTab = new System.Windows.Forms.TabControl();
            this.tpMaster = new System.Windows.Forms.TabPage();
            this.lvselftestMsgMaster = new System.Windows.Forms.ListView();
            this.tpSlave = new System.Windows.Forms.TabPage();
            this.lvselftestMsgSlave = new System.Windows.Forms.ListView();
            this.lbFinalTestStatus = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selftestMessageTab.SuspendLayout();
            this.tpMaster.SuspendLayout();
            this.tpSlave.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.lbFinalTestStatus);
            this.scrollablePanel.Controls.Add(this.selftestMessageTab);
            this.scrollablePanel.Controls.Add(this.clearAllButton);
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.selectAllButton);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.rfDeckCheckBox);
            this.scrollablePanel.Controls.Add(this.dsp_PCCheckBox);
            this.scrollablePanel.Controls.Add(this.saveAsButton);
            this.scrollablePanel.Controls.Add(this.analogIFCheckBox);
            this.scrollablePanel.Controls.Add(this.sourceCheckBox);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.selfTestMessageLabel);
            this.scrollablePanel.Controls.Add(this.selftestMessageListView);
            this.scrollablePanel.Size = new System.Drawing.Size(559, 406);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(559, 406);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(559, 431);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selftestMessageListView
            // 
            this.selftestMessageListView.Location = new System.Drawing.Point(161, 48);
            this.selftestMessageListView.Name = "selftestMessageListView";
            this.selftestMessageListView.Size = new System.Drawing.Size(354, 284);
            this.selftestMessageListView.TabIndex = 11;
            this.selftestMessageListView.TileSize = new System.Drawing.Size(325, 18);
            this.selftestMessageListView.UseCompatibleStateImageBehavior = false;
            this.selftestMessageListView.View = System.Windows.Forms.View.Tile;
            this.selftestMessageListView.Visible = false;
            // 
            // selfTestMessageLabel
            // 
            this.selfTestMessageLabel.AutoSize = true;
            this.selfTestMessageLabel.Location = new System.Drawing.Point(158, 28);
            this.selfTestMessageLabel.Name = "selfTestMessageLabel";
            this.selfTestMessageLabel.Size = new System.Drawing.Size(95, 13);
            this.selfTestMessageLabel.TabIndex = 6;
            this.selfTestMessageLabel.Text = "Self Test Message";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(31, 370);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(78, 22);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // sourceCheckBox
            // 
            this.sourceCheckBox.AutoSize = true;
            this.sourceCheckBox.Checked = true;
            this.sourceCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sourceCheckBox.Location = new System.Drawing.Point(31, 48);
            this.sourceCheckBox.Name = "sourceCheckBox";
            this.sourceCheckBox.Size = new System.Drawing.Size(60, 17);
            this.sourceCheckBox.TabIndex = 1;
            this.sourceCheckBox.Text = "Source";
            this.sourceCheckBox.UseVisualStyleBackColor = true;
            this.sourceCheckBox.Visible = false;
            this.sourceCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // analogIFCheckBox
            // 
            this.analogIFCheckBox.AutoSize = true;
            this.analogIFCheckBox.Checked = true;
            this.analogIFCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.analogIFCheckBox.Location = new System.Drawing.Point(31, 81);
            this.analogIFCheckBox.Name = "analogIFCheckBox";
            this.analogIFCheckBox.Size = new System.Drawing.Size(71, 17);
            this.analogIFCheckBox.TabIndex = 3;
            this.analogIFCheckBox.Text = "Analog IF";
            this.analogIFCheckBox.UseVisualStyleBackColor = true;
            this.analogIFCheckBox.Visible = false;
            this.analogIFCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(353, 19);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(78, 22);
            this.printButton.TabIndex = 9;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Location = new System.Drawing.Point(437, 19);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(78, 22);
            this.saveAsButton.TabIndex = 10;
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // dsp_PCCheckBox
            // 
            this.dsp_PCCheckBox.AutoSize = true;
            this.dsp_PCCheckBox.Checked = true;
            this.dsp_PCCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dsp_PCCheckBox.Location = new System.Drawing.Point(31, 146);
            this.dsp_PCCheckBox.Name = "dsp_PCCheckBox";
            this.dsp_PCCheckBox.Size = new System.Drawing.Size(70, 17);
            this.dsp_PCCheckBox.TabIndex = 4;
            this.dsp_PCCheckBox.Text = "DSP/ PC";
            this.dsp_PCCheckBox.UseVisualStyleBackColor = true;
            this.dsp_PCCheckBox.Visible = false;
            this.dsp_PCCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // rfDeckCheckBox
            // 
            this.rfDeckCheckBox.AutoSize = true;
            this.rfDeckCheckBox.Checked = true;
            this.rfDeckCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rfDeckCheckBox.Location = new System.Drawing.Point(31, 114);
            this.rfDeckCheckBox.Name = "rfDeckCheckBox";
            this.rfDeckCheckBox.Size = new System.Drawing.Size(87, 17);
            this.rfDeckCheckBox.TabIndex = 31;
            this.rfDeckCheckBox.Text = "RF Deck Ctrl";
            this.rfDeckCheckBox.UseVisualStyleBackColor = true;
            this.rfDeckCheckBox.Visible = false;
            this.rfDeckCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new System.Drawing.Point(31, 180);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(78, 22);
            this.selectAllButton.TabIndex = 5;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Visible = false;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(115, 370);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(78, 22);
            this.abortButton.TabIndex = 8;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(437, 370);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(31, 208);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(78, 22);
            this.clearAllButton.TabIndex = 6;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Visible = false;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // selftestMessageTab
            // 
            this.selftestMessageTab.Controls.Add(this.tpMaster);
            this.selftestMessageTab.Controls.Add(this.tpSlave);
            this.selftestMessageTab.Location = new System.Drawing.Point(161, 48);
            this.selftestMessageTab.Name = "selftestMessageTab";
            this.selftestMessageTab.SelectedIndex = 0;
            this.selftestMessageTab.Size = new System.Drawing.Size(365, 284);
            this.selftestMessageTab.TabIndex = 32;
            // 
            // tpMaster
            // 
            this.tpMaster.Controls.Add(this.lvselftestMsgMaster);
            this.tpMaster.Location = new System.Drawing.Point(4, 22);
            this.tpMaster.Name = "tpMaster";
            this.tpMaster.Padding = new System.Windows.Forms.Padding(3);
            this.tpMaster.Size = new System.Drawing.Size(357, 258);
            this.tpMaster.TabIndex = 0;
            this.tpMaster.Text = "Module 1";
            this.tpMaster.UseVisualStyleBackColor = true;
            // 
            // lvselftestMsgMaster
            // 
            this.lvselftestMsgMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvselftestMsgMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvselftestMsgMaster.Location = new System.Drawing.Point(3, 3);
            this.lvselftestMsgMaster.Name = "lvselftestMsgMaster";
            this.lvselftestMsgMaster.Size = new System.Drawing.Size(351, 252);
            this.lvselftestMsgMaster.TabIndex = 0;
            this.lvselftestMsgMaster.TileSize = new System.Drawing.Size(325, 18);
            this.lvselftestMsgMaster.UseCompatibleStateImageBehavior = false;
            this.lvselftestMsgMaster.View = System.Windows.Forms.View.Tile;
            // 
            // tpSlave
            // 
            this.tpSlave.Controls.Add(this.lvselftestMsgSlave);
            this.tpSlave.Location = new System.Drawing.Point(4, 22);
            this.tpSlave.Name = "tpSlave";
            this.tpSlave.Padding = new System.Windows.Forms.Padding(3);
            this.tpSlave.Size = new System.Drawing.Size(357, 258);
            this.tpSlave.TabIndex = 1;
            this.tpSlave.Text = "Module 2";
            this.tpSlave.UseVisualStyleBackColor = true;
            // 
            // lvselftestMsgSlave
            // 
            this.lvselftestMsgSlave.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvselftestMsgSlave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvselftestMsgSlave.Location = new System.Drawing.Point(3, 3);
            this.lvselftestMsgSlave.Name = "lvselftestMsgSlave";
            this.lvselftestMsgSlave.Size = new System.Drawing.Size(351, 252);
            this.lvselftestMsgSlave.TabIndex = 0;
            this.lvselftestMsgSlave.TileSize = new System.Drawing.Size(325, 18);
            this.lvselftestMsgSlave.UseCompatibleStateImageBehavior = false;
            this.lvselftestMsgSlave.View = System.Windows.Forms.View.Tile;
            // 
            // lbFinalTestStatus
            // 
            this.lbFinalTestStatus.AutoSize = true;
            this.lbFinalTestStatus.Location = new System.Drawing.Point(165, 335);
            this.lbFinalTestStatus.Name = "lbFinalTestStatus";
            this.lbFinalTestStatus.Size = new System.Drawing.Size(35, 13);
            this.lbFinalTestStatus.TabIndex = 33;
            this.lbFinalTestStatus.Text = "label1";
            // 
            // SelfTestDlg4P
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 431);
            this.ControlBox = false;
            this.Name = "SelfTestDlg4P";
            this.Text = "Self Test";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selftestMessageTab.ResumeLayout(false);
            this.tpMaster.ResumeLayout(false);
            this.tpSlave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
