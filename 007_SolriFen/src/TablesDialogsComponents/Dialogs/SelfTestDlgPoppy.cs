/*
 * Runs the instrument's full self test from a dialog and shows each test's outcome as colored rows
 * in a tile-view list. Pressing Start waits for other system actions to finish, then asks the
 * self-test service to run all tests. The service's events, marshalled to the UI thread, fill
 * shared fields with the latest test's data, and the Update methods turn those fields into list
 * rows, wrapping long names. Event handlers are attached only while the dialog is visible. When
 * the final result arrives the list is written to a temp file, and the same rows can be printed
 * two columns per page or saved to a chosen file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using SolriFen;
using System.Reflection;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SelfTestDlgPoppy : BaseDialogControl
    {
        /// <summary>
        /// Resolved from SystemControl on each access, so subscribing and unsubscribing act on
        /// whatever self-test object it returns at that moment.
        /// </summary>
        public ISelfTest SelfTest
        {
            get { return SystemControl.Diagnostics.SelfTest; }
        }
        /// <summary>
        /// The test and spec fields hold the most recent event's data. Event handlers fill them,
        /// and the Update and add methods, run on the UI thread, read them to build rows.
        /// </summary>
        private CalStatus testResult = CalStatus.CAL_STATUS_PASS;
        private string testName = "";
        private string testResultStr;
        private double testValue = 0.0;
        private double testValue2 = 0.0;
        private double testValue3 = 0.0;
        private double testValue4 = 0.0;
        private double upperSpec = 0.0;
        private double lowerSpec = 0.0;
        private Color resultColor;
        /// <summary>
        /// Rows per printed column. A page holds two columns, so 114 rows.
        /// </summary>
        private int maxItemPerCol = 57;
        /// <summary>
        /// Paging state kept between PrintPage calls; printButton_Click resets it before each print
        /// job.
        /// </summary>
        private int pageStartItem;
        private int pageStopItem;
        private int pageColCount;
        private SelfTestNameEnum testNameEnum;
        private Font m_ftBig;
        private Font m_ftSmall;
        private System.Windows.Forms.ListView selftestMessageListView;
        private System.Windows.Forms.Label selfTestMessageLabel;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public SelfTestDlgPoppy()
        {
            InitializeComponent();

            //Need to put this in for the listview based UI.
            m_ftBig = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_ftSmall = new Font("Tahoma", 8.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // The big font is the list's default; per-test rows override it with m_ftSmall.
            selftestMessageListView.Font = m_ftBig;
        }

        /// <summary>
        /// Attaches the three self-test handlers when subscribe is true and detaches them
        /// otherwise. Removal with a new delegate works because delegates for the same method and
        /// instance compare equal.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                //Subscribe to the Self Test events
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // allowAbort(false) enables all four buttons, then Print and Save As are disabled
                // again. This leaves only Start and Close usable until a run produces results.
                allowAbort(false);
                printButton.Enabled = false;
                saveAsButton.Enabled = false;
                selftestMessageListView.Items.Clear();

                SelfTest.IndividualTestStatusEvent += new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent += new EventHandler<OneParamEventArg<CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
            else
            {
                SelfTest.IndividualTestStatusEvent -= new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent -= new EventHandler<OneParamEventArg<CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
        }

        void SelfTest_CalAbortCompleteEvent(object sender, OneParamEventArg<CalStatus> e)
        {

            // Handlers may be raised off the UI thread. Invoke runs the update on the UI thread
            // and blocks until it finishes, so the raising thread cannot overwrite the shared
            // fields while a row is being built.
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateAbortStatus));
            else
                UpdateAbortStatus();
        }

        void SelfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            // Stored before marshalling because UpdateFinalTestStatus reads the field, not the
            // event argument.
            testResult = e.Arg1;
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();
        }

        /// <summary>
        /// Copies the event's data into the shared fields, then renders one test entry. A test enum
        /// whose integer is outside the name table throws here; the error is only written to the
        /// event log and no row appears.
        /// </summary>
        void SelfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {

                testNameEnum = e.TestName;
                testName = DiagnosticConstants.SelfTestStringONEPort[(int)testNameEnum];
                testResult = e.TestResult;
                testValue = e.TstValue;
                testValue2 = e.TstValue2;
                testValue3 = e.TstValue3;
                testValue4 = e.TstValue4;
                upperSpec = e.MaximumValueTestedAgainst;
                lowerSpec = e.MinimumValueTestedAgainst;

                //Print test info onto list view
                if (InvokeRequired)
                    Invoke(new MethodInvoker(UpdateSelfTestMessage));
                else
                    UpdateSelfTestMessage();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Adds the overall pass/fail line in the big font and re-enables the buttons. It then
        /// writes the whole list, this line included, to SelfTestResult.txt in the temp folder.
        /// </summary>
        private void UpdateFinalTestStatus()
        {
            ListViewItem itemFinalStatus = new ListViewItem();

            if (testResult == CalStatus.CAL_STATUS_PASS)
            {
                itemFinalStatus.ForeColor = Color.Green;
                itemFinalStatus.Text = "Self Test Passed";
            }
            else
            {
                itemFinalStatus.ForeColor = Color.Red;
                itemFinalStatus.Text = "Self Test Failed";
            }

            itemFinalStatus.Font = m_ftBig;

            selftestMessageListView.Items.Add(itemFinalStatus);
            itemFinalStatus.EnsureVisible();

            allowAbort(false);

            //Save self test result into a temp file
            saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
        }

        /// <summary>
        /// Unlike the final result, an abort adds its red line but does not write the temp result
        /// file.
        /// </summary>
        private void UpdateAbortStatus()
        {
            ListViewItem itemAbortMessage = new ListViewItem();
            itemAbortMessage.Text = "Self Test Aborted";
            itemAbortMessage.Font = m_ftBig;
            itemAbortMessage.ForeColor = Color.Red;

            selftestMessageListView.Items.Add(itemAbortMessage);
            itemAbortMessage.EnsureVisible();
            
            allowAbort(false);
        }

        /// <summary>
        /// True means a test is running and disables all four buttons; false enables them all.
        /// </summary>
        private void allowAbort(bool IsAllow)
        {
            startButton.Enabled = !IsAllow;
            closeButton.Enabled = !IsAllow;
            printButton.Enabled = !IsAllow;
            saveAsButton.Enabled = !IsAllow;
        }

        /// <summary>
        /// Power calibration entries use testValue as a code. 0.0 appends ": Yes =&gt; " with the
        /// lower and upper spec in their display units, 1.0 appends ": No", and any other value
        /// leaves the name as it is. The name wraps at 100 characters instead of 64, and no blank
        /// line follows this entry.
        /// </summary>
        private void UpdatePowerCalStatus()
        {
            if (testResult == CalStatus.CAL_STATUS_FAIL)
            {
                testResultStr = "Test Failed.";
                if (0.0 == testValue)
                    testName = String.Concat(testName, ": Yes => ",
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, Terminator.TerminatorType.NO),
                        " - ", UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, Terminator.TerminatorType.NO));
                else if (1.0 == testValue)
                    testName = String.Concat(testName, ": No");
                
                resultColor = Color.Red;
            }
            else //PASS RESULT
            {
                testResultStr = "Test Passed.";
                resultColor = Color.Green;
                if (0.0 == testValue)
                    testName = String.Concat(testName, ": Yes => ",
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, Terminator.TerminatorType.NO),
                        " - ", UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, Terminator.TerminatorType.NO));
                else if (1.0 == testValue)
                    testName = String.Concat(testName, ": No");
            }

            addTestDescrpWLengthLimit(testName, 100);

            addTestResultOnly();
        }

        /// <summary>
        /// Builds one test entry: name lines in blue, then result lines whose layout comes from the
        /// printout-type table indexed by the test enum, then a blank spacer row. POWER_CAL takes
        /// its own path.
        /// </summary>
        private void UpdateSelfTestMessage()
        {
            if (SelfTestNameEnum.POWER_CAL == testNameEnum)
                UpdatePowerCalStatus();
            else
            {
                if (testResult == CalStatus.CAL_STATUS_FAIL)
                {
                    testResultStr = "Test Failed.";
                    resultColor = Color.Red;
                }
                else
                {
                    testResultStr = "Test Passed.";
                    resultColor = Color.Green;
                }
                if (testNameEnum == SelfTestNameEnum.DIR_BRIDGE_TYPE)
                {   //1 is revision I, anything else is revision II
                    testResultStr += " Result: revision " + (testValue == 1 ? "I" : "II");
                }

                //Handle sweep to sweep printout type,add sweep range description after the title
                if (DiagnosticConstants.SelfTestPrintoutTypeONEPort[(int)testNameEnum] == PrintoutType.SWEEP_TO_SWEEP)
                {
                    addSweepRange(ref testName);
                }

                addTestDescrpWLengthLimit(testName, 64);

                switch (DiagnosticConstants.SelfTestPrintoutTypeONEPort[(int)testNameEnum])
                {
                    case PrintoutType.ONLY_RESULT:
                        addTestResultOnly();
                        break;
                    case PrintoutType.RESULT_VALUE:
                        addTestResultValue();
                        break;
                    case PrintoutType.RESULT_VALUE_SPEC:
                        addTestResultValueSpec();
                        break;
                    // A passing sweep test shows just the result; a failing one adds where and on
                    // which PLL the lock failed.
                    case PrintoutType.SWEEP_TO_SWEEP:
                        if (testResult == CalStatus.CAL_STATUS_PASS)
                        {
                            addTestResultOnly();
                        }
                        else
                        {
                            addLockFailureResultAndInfo();
                        }
                        break;
                    // Printout types not listed fall back to the result-only row.
                    default:
                        addTestResultOnly();
                        break;
                }

                //Add a blank line
                System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem();
                item1.Font = m_ftSmall;
                item1.Text = "";
                selftestMessageListView.Items.Add(item1);
            }
        }

        /// <summary>
        /// Adds name as one or more blue rows, each at most maxLength characters, breaking at the
        /// last space within the limit. Because trimString leaves that space at the start of the
        /// remainder, continuation rows begin with a space. An empty name still adds one empty row.
        /// </summary>
        private void addTestDescrpWLengthLimit(string name, int maxLength)
        {
            string remStr = "";
            string curStr = "";

            string originalDes = name;

            bool addItemNextLine = false;

            //Trim original description to print
            do
            {
                if (originalDes.Length > maxLength)
                {
                    addItemNextLine = true;
                    curStr = trimString(originalDes, maxLength, out remStr);
                    addTestNameItem(curStr); //Add cur part to listview

                    originalDes = remStr; //remaining part
                }
                else
                {
                    addItemNextLine = false;
                    curStr = originalDes;
                    addTestNameItem(curStr); //Add cur part to listview
                }
            }
            while (addItemNextLine);
        }

        private void addTestNameItem(string name)
        {
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.Text = name;
            item.Font = m_ftSmall;
            item.ForeColor = Color.Blue;
            selftestMessageListView.Items.Add(item);
        }

        /// <summary>
        /// Get a substring through last space before max length
        /// </summary>
        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            // Example with maxLength 8 and "Alpha Beta Gamma": the first 8 characters are "Alpha
            // Be" and the last space is at index 5, so it returns "Alpha" with the remainder "
            // Beta Gamma". If the first maxLength characters have no space after index 0, the cut
            // falls exactly at maxLength. Remove throws if OriginStr is shorter than maxLength,
            // and the caller only passes longer strings.
            string curString;
            string subStr = OriginStr.Remove(maxLength);
            int idx = subStr.LastIndexOf(" ");
            if (idx > 0)
            {
                curString = OriginStr.Remove(idx);
            }
            else
            {
                curString = subStr;
                idx = maxLength;
            }

            char[] sub = new char[OriginStr.Length - idx];
            OriginStr.CopyTo(idx, sub, 0, OriginStr.Length - idx);
            ResidStr = new string(sub);

            return curString;
        }


        private void addTestResultOnly()
        {
            ListViewItem item = new ListViewItem();
            item.Text = testResultStr;
            item.Font = m_ftSmall;
            item.ForeColor = resultColor;
            selftestMessageListView.Items.Add(item);
        }

        /// <summary>
        /// Appends the raw testValue with default number formatting and no units.
        /// </summary>
        private void addTestResultValue()
        {
            ListViewItem item = new ListViewItem();
            item.Text = testResultStr + "    Result: " + testValue;
            item.Font = m_ftSmall;
            item.ForeColor = resultColor;
            selftestMessageListView.Items.Add(item);
        }

        /// <summary>
        /// Adds two rows: the result value, then the spec limits, all formatted in the display
        /// units that the terminator table gives for this test. The spec row sets no color of its
        /// own.
        /// </summary>
        private void addTestResultValueSpec()
        {
            Terminator.TerminatorType testResultDispUnit = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];

            ListViewItem itemResult = new ListViewItem();
            itemResult.Text = testResultStr + "    Result: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, testResultDispUnit);
            itemResult.ForeColor = resultColor;
            itemResult.Font = m_ftSmall;
            //Add the next line
            ListViewItem itemSpec = new ListViewItem();
            itemSpec.Text = "Lower Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, testResultDispUnit) + "    Upper Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, testResultDispUnit);
            itemSpec.Font = m_ftSmall;

            selftestMessageListView.Items.Add(itemResult);
            selftestMessageListView.Items.Add(itemSpec);
        }

        /// <summary>
        /// Extends testResultStr itself with the failure point, the sweep direction from testValue3
        /// and the PLL number from testValue2. The single row then reads like "Test Failed.
        /// Failed at: &lt;value&gt; forward sweep    PLL # is: 3".
        /// </summary>
        private void addLockFailureResultAndInfo()
        {
            Terminator.TerminatorType testResultDispUnit = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            ListViewItem itemResult = new ListViewItem();
            testResultStr += "    Failed at: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, testResultDispUnit) + ReadSweepDirection(testValue3);
            testResultStr += "    PLL # is: " + testValue2;
            itemResult.Text = testResultStr;
            itemResult.Font = m_ftSmall;
            itemResult.ForeColor = resultColor;
            selftestMessageListView.Items.Add(itemResult);
        }

        /// <summary>
        /// Appends ": lower - upper" to the name, here read as the sweep range, in the test's
        /// display units.
        /// </summary>
        private void addSweepRange(ref string str)
        {
            Terminator.TerminatorType testResultDispUnit = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            str += ": " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, testResultDispUnit) + " - " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, testResultDispUnit);
        }

        /// <summary>
        /// Exactly 0 means forward; any other value means reverse.
        /// </summary>
        private string ReadSweepDirection(double dir)
        {
            if (dir == 0)
                return " forward sweep";
            else
                return " reverse sweep";
        }

        /// <summary>
        /// Showing the dialog attaches the self-test handlers and hiding it detaches them. No
        /// subscription change happens while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (null != Channels)
            {
                    SubscribeEvents(Visible);
            }
        }
 
        /// <summary>
        /// Clears the list and disables the buttons, then pumps messages in a 1 ms polling loop
        /// until no other system action is running. Only then does it start all tests, whose
        /// results arrive through the events. A failure to start is logged and re-enables the
        /// buttons.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                selftestMessageListView.Items.Clear();
                allowAbort(true);
                //Means some other action is still on, wait to see if it finish first
                while (SystemControl.AnyActionOn())
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
                SelfTest.SelfTestWorker(SelfTestType.ALL, SelfTestRequestor.MainGui);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
                allowAbort(false);
            }
            finally
            {
                // Set whether or not the start succeeded.
                SendCommit = true;
            }
        }
        /// <summary>
        /// Shows the print dialog. On OK it sets the first page to rows 0 to 113, clamped to the
        /// list size, before Print raises PrintPage. Any exception shows the printer-not-found
        /// message and is logged.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            PrintDialog myDialog = new PrintDialog();
            System.Drawing.Printing.PrintDocument ThePrintDocument;

            try
            {
                ThePrintDocument = new System.Drawing.Printing.PrintDocument();
                ThePrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ThePrintDocument_PrintPage);

                myDialog.Document = ThePrintDocument;
                DialogResult result = myDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    pageStartItem = 0;
                    pageStopItem = pageStartItem + (maxItemPerCol * 2);
                    pageColCount = 0;

                    if (pageStopItem > selftestMessageListView.Items.Count)
                        pageStopItem = selftestMessageListView.Items.Count;

                    ThePrintDocument.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// This function will paint the user interface for printing on paper
        /// </summary>
        private void ThePrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws rows pageStartItem to pageStopItem-1, each at y = tile height × (i mod 57),
            // using its own font and a brush matching blue, red or green, otherwise black. An even
            // pageColCount puts a row in the left column at x 15; an odd one puts it in the right
            // column at tile width + 30, which is 480 with the 450-pixel tile. After each 57th row
            // the column count rises, and reaching an even count requests another page.
            string line;
            Font ft;
            Color col;
            Brush br = Brushes.Black;
            int itemHeightSize = selftestMessageListView.TileSize.Height;
            int itemWidthSize = selftestMessageListView.TileSize.Width;

            try
            {
                for (int i = pageStartItem; i < pageStopItem; i++)
                {
                    line = selftestMessageListView.Items[i].Text;
                    ft = selftestMessageListView.Items[i].Font;
                    col = selftestMessageListView.Items[i].ForeColor;

                    if (col == Color.Blue)
                        br = Brushes.Blue;
                    else if (col == Color.Red)
                        br = Brushes.Red;
                    else if (col == Color.Green)
                        br = Brushes.Green;
                    else
                        br = Brushes.Black;
                    //Column 1
                    if (pageColCount % 2 == 0)
                        e.Graphics.DrawString(line, ft, br, 15, (itemHeightSize * (i % maxItemPerCol)));
                    else //Column 2
                        e.Graphics.DrawString(line, ft, br, (itemWidthSize + 30), (itemHeightSize * (i % maxItemPerCol)));
                    

                    if (i % maxItemPerCol == (maxItemPerCol - 1))
                    {
                        pageColCount += 1;

                        if (pageColCount != 0 && pageColCount % 2 == 0)
                        {
                            e.HasMorePages = true;
                        }
                    }
                }

                // With 150 rows, page one draws rows 0 to 113; pageColCount becomes 2 at row 113
                // and another page is requested. The range becomes 114 to 149, which starts at the
                // top of the left column because 114 mod 57 is 0, and no further page is
                // requested.
                pageStartItem = maxItemPerCol * pageColCount;
                pageStopItem = maxItemPerCol * (pageColCount + 2);
                if (pageStopItem > selftestMessageListView.Items.Count)
                {
                    pageStopItem = selftestMessageListView.Items.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
        }

        
        /// <summary>
        /// Default folder for Save As, created on demand.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// The on-screen keyboard is shown for the file name and closed in finally, also when the
        /// dialog is cancelled. saveSelfTestResult reports its own errors, so these catches only
        /// see failures from directory creation or the dialog.
        /// </summary>
        private void saveAsButton_Click(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                
                // configure dialog box instance
                if (!System.IO.Directory.Exists(DataPath))
                    System.IO.Directory.CreateDirectory(DataPath);

                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "SelfTestResult.txt";
                saveFileDialog1.Filter = "Text Documents|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                    return;
               
                saveSelfTestResult(saveFileDialog1.FileName);
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("SaveSelfTestError: " + ex);
            }
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Writes each list row's text as one line, blank spacer rows included, so the file mirrors
        /// the list order but loses colors and fonts. Used both for Save As and for the automatic
        /// temp copy after each run.
        /// </summary>
        private void saveSelfTestResult(string filename)
        {
            try
            {
                System.IO.StreamWriter sw = System.IO.File.CreateText(filename);
                for (int i = 0; i < selftestMessageListView.Items.Count; i++ )
                {
                    sw.WriteLine(selftestMessageListView.Items[i].Text);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
        }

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
            this.selftestMessageListView = new System.Windows.Forms.ListView();
            this.selfTestMessageLabel = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.saveAsButton);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.selfTestMessageLabel);
            this.scrollablePanel.Controls.Add(this.selftestMessageListView);
            this.scrollablePanel.Size = new System.Drawing.Size(559, 354);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(559, 354);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(559, 379);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selftestMessageListView
            // 
            this.selftestMessageListView.Location = new System.Drawing.Point(31, 48);
            this.selftestMessageListView.Name = "selftestMessageListView";
            this.selftestMessageListView.Size = new System.Drawing.Size(484, 284);
            this.selftestMessageListView.TabIndex = 11;
            this.selftestMessageListView.TileSize = new System.Drawing.Size(450, 18);
            this.selftestMessageListView.UseCompatibleStateImageBehavior = false;
            this.selftestMessageListView.View = System.Windows.Forms.View.Tile;
            // 
            // selfTestMessageLabel
            // 
            this.selfTestMessageLabel.AutoSize = true;
            this.selfTestMessageLabel.Location = new System.Drawing.Point(28, 28);
            this.selfTestMessageLabel.Name = "selfTestMessageLabel";
            this.selfTestMessageLabel.Size = new System.Drawing.Size(95, 13);
            this.selfTestMessageLabel.TabIndex = 6;
            this.selfTestMessageLabel.Text = "Self Test Message";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(31, 343);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(78, 22);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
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
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(437, 343);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // SelfTestDlgPoppy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 379);
            this.ControlBox = false;
            this.Name = "SelfTestDlg";
            this.Text = "Self Test";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
