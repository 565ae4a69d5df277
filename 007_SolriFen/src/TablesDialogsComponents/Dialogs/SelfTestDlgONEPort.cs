/*
 * Runs a one-port self test and shows its progress as colored lines in a tile-view list, which can
 * then be printed or saved as text. Event handlers are attached only while the dialog is visible.
 * Each handler copies its event data into shared fields and then moves to the UI thread, where the
 * Update methods read those fields to build list lines. The Start button disables the controls,
 * and the final-result or abort event turns them back on. The final result also writes the whole
 * list to a text file in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SelfTestDlgONEPort : BaseDialogControl
    {
        /// <summary>
        /// Number of list items printed in one column. Each page holds two columns, so one page
        /// covers 114 items.
        /// </summary>
        private const int maxItemPerCol = 57;
        /// <summary>
        /// Result text and color for the current test, read by the add* methods.
        /// addLockFailureResultAndInfo also appends failure details to testResultStr.
        /// </summary>
        private string testResultStr;
        private Color resultColor;
        /// <summary>
        /// Written by both the per-test event and the final-result event. Anything other than
        /// Failed is treated as a pass when lines are formatted.
        /// </summary>
        private MTEnum.CalStatus testResult = MTEnum.CalStatus.Passed;
        private string testName = "";
        private double testValue = 0.0;
        private double testValue2 = 0.0;
        private double testValue3 = 0.0;
        private double testValue4 = 0.0;
        private double upperSpec = 0.0;
        private double lowerSpec = 0.0;
        /// <summary>
        /// Print paging state: the half-open item range [pageStartItem, pageStopItem) for the next
        /// page, plus a count of columns finished across all pages. printButton_Click resets these
        /// before each print job.
        /// </summary>
        int pageStartItem;
        int pageStopItem;
        int pageColCount;
        /// <summary>
        /// Its integer value indexes the DiagnosticConstants name, printout-type and terminator
        /// tables.
        /// </summary>
        MTEnum.SelfTestNameEnum testNameEnum;
        private Font m_ftBig = null;
        private Font m_ftSmall = null;
        public SelfTestDlgONEPort()
        {
            InitializeComponent();
            // The big font is used for the final and abort lines, the small one for per-test
            // lines. The print routine reuses each item's font.
            m_ftBig = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            m_ftSmall = new Font("Tahoma", 8.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            selftestMessageListView.Font = m_ftBig;
        }
        public ISelfTest SelfTest
        {
            // Looked up through SystemControl on every access rather than cached.
            get { return SystemControl.Diagnostics.SelfTest; }
        }
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // Called from OnVisibleChanged with the new visibility, so showing the dialog attaches
            // the handlers and resets the list, and hiding it detaches them. Removing a freshly
            // built delegate works because delegates compare equal by target and method.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                // With false this enables all four buttons. Print and Save As are then turned off
                // again because the list is empty.
                allowAbort(false);

                printButton.Enabled = false;
                saveAsButton.Enabled = false;

                selftestMessageListView.Items.Clear();

                SelfTest.IndividualTestStatusEvent += new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
            else
            {
                SelfTest.IndividualTestStatusEvent -= new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
        }

        private void SelfTest_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The argument is ignored. Any abort simply appends the aborted line on the UI thread.
            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateAbortStatus));
            else
                UpdateAbortStatus();

        }
        private void SelfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Stored before moving to the UI thread so UpdateFinalTestStatus can read it. Invoke
            // blocks until the update has run.
            testResult = e.Arg1;

            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();
        }

        private void SelfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {
                testNameEnum = e.TestName;
                // The display name comes from a table indexed by the enum value. A value outside
                // the table throws and is only logged by the catch below.
                testName = (DiagnosticConstants.SelfTestStringONEPort[(int)testNameEnum]);
                testResult = e.TestResult;
                testValue = e.TstValue;
                testValue2 = e.TstValue2;
                testValue3 = e.TstValue3;
                testValue4 = e.TstValue4;
                upperSpec = e.MaximumValueTestedAgainst;
                lowerSpec = e.MinimumValueTestedAgainst;
                // Invoke is synchronous, so the shared fields set above are used before this
                // handler returns and the next event overwrites them.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(UpdateSelfTestMessage));
                else
                    UpdateSelfTestMessage();
            }
            catch (Exception ex)
            {
                // Errors are logged rather than passed back to the code that raised the event.
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void UpdateFinalTestStatus()
        {
            ListViewItem finalMessage = new ListViewItem();

            if (testResult == MTEnum.CalStatus.Passed)
            {
                finalMessage.ForeColor = Color.Green;
                finalMessage.Text = "Self Test Passed";
            }
            else
            {
                finalMessage.ForeColor = Color.Red;
                finalMessage.Text = "Self Test Failed";
            }
            finalMessage.Font = m_ftBig;
            selftestMessageListView.Items.Add(finalMessage);
            finalMessage.EnsureVisible();

            allowAbort(false);
            // The autosave runs after the final line is added, so the file includes it. It
            // overwrites the same temp file on every run.
            saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
        }
        void UpdateAbortStatus()
        {
            ListViewItem theMessage = new ListViewItem();
            theMessage.Text = "Self Test Aborted";
            theMessage.Font = m_ftBig;
            theMessage.ForeColor = Color.Red;

            selftestMessageListView.Items.Add(theMessage);
            theMessage.EnsureVisible();

            allowAbort(false);

        }
        void allowAbort(bool IsAllow)
        {
            // Passing true disables Start, Close, Print and Save As for the length of a run.
            // Passing false re-enables all four.
            startButton.Enabled = !IsAllow;
            closeButton.Enabled = !IsAllow;
            printButton.Enabled = !IsAllow;
            saveAsButton.Enabled = !IsAllow;
        }
        void UpdatePowerCalStatus()
        {
            // Formats the CAL_ATTN line. A testValue of exactly 0.0 appends ": Yes => lower -
            // upper" and 1.0 appends ": No". Any other value leaves the name unchanged, whether
            // the test passed or failed.
            if (testResult == MTEnum.CalStatus.Failed)
            {
                testResultStr = "Test Failed.";
                if (testValue == 0.0)
                {
                    // The limits are formatted with the default terminator type, not the per-test
                    // SelfTestTerminator entry used elsewhere.
                    testName += ": Yes => " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, default(Terminator.TerminatorType)) + " - " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, default(Terminator.TerminatorType));
                }
                else if (testValue == 1.0)
                {
                    testName += ": No";
                }
               
                resultColor = Color.Red;

            }
            else
            {
                testResultStr = "Test Passed.";
                resultColor = Color.Green;
                if (testValue == 0.0)
                {
                    testName += ": Yes => " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, default(Terminator.TerminatorType)) + " - " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, default(Terminator.TerminatorType));
                }
                else if (testValue == 1.0)
                {
                    testName += ": No";
                }
            }
            // The name wraps at 100 characters here, against 64 for other tests. No blank spacer
            // line follows this test.
            addTestDescrpWLengthLimit(testName, 100);
            addTestResultOnly();

        }
        void UpdateSelfTestMessage()
        {
            // Only CAL_ATTN takes the special path. Every other test builds its name, a result
            // line chosen by printout type, and a trailing blank line.
            if (testNameEnum == MTEnum.SelfTestNameEnum.CAL_ATTN)
            {
                UpdatePowerCalStatus();
            }
            else
            {
                if (testResult == MTEnum.CalStatus.Failed)
                {
                    testResultStr = "Test Failed.";
                    resultColor = Color.Red;
                }
                else
                {
                    testResultStr = "Test Passed.";
                    resultColor = Color.Green;
                }
                // The range is appended before wrapping, so long names plus range split across
                // several blue lines.
                if (DiagnosticConstants.SelfTestPrintoutTypeONEPort[(int)testNameEnum] == MTEnum.PrintoutType.ValueRangePassFail)
                {
                    addSweepRange(ref testName);
                }
                addTestDescrpWLengthLimit(testName, 64);
                switch (DiagnosticConstants.SelfTestPrintoutTypeONEPort[(int)testNameEnum])
                {
                    // FailOnly and any printout type not listed here show only the pass/fail text.
                    case MTEnum.PrintoutType.FailOnly:
                    default:
                        addTestResultOnly();
                        break;
                    // NoResultValue goes to addTestResultValue, which appends the unformatted
                    // testValue.
                    case MTEnum.PrintoutType.NoResultValue:
                        addTestResultValue();
                        break;
                    case MTEnum.PrintoutType.ValueSpecPassFail:
                        addTestResultValueSpec();
                        break;
                    case MTEnum.PrintoutType.ValueRangePassFail:
                        // A passing range test shows only the result. A failure adds the failing
                        // value, sweep direction and PLL number.
                        if (testResult == MTEnum.CalStatus.Passed)
                            addTestResultOnly();
                        else
                            addLockFailureResultAndInfo();
                        break;
                }
                // The empty small-font item acts as a spacer between tests in the list, in the
                // printout and in saved files.
                ListViewItem interval = new ListViewItem();
                interval.Font = m_ftSmall;
                interval.Text = "";
                selftestMessageListView.Items.Add(interval);
            }
        }

        // This functions executes while self-test is in progress to add current test process to the list box
        private void addTestDescrpWLengthLimit(string name, int maxLength)
        {
            string originStr, partialStr, residualStr;
            bool isCompleteNameAdded = false;
            originStr = name;
            // Each pass splits off at most maxLength characters, breaking at a space where
            // possible, and continues with the rest. The last piece, at most maxLength long, ends
            // the loop. Example: a 70-character name with its last in-range space at index 60 and
            // a limit of 64 gives a 60-character line, then a 10-character line that starts with
            // that space. An empty name adds one empty item.
            do
            {
                if (originStr.Length > maxLength)
                {
                    isCompleteNameAdded = true;
                    partialStr = trimString(originStr, maxLength, out residualStr);
                    addTestNameItem(partialStr);
                    originStr = residualStr;

                }
                else
                {
                    isCompleteNameAdded = false;
                    partialStr = originStr;
                    addTestNameItem(partialStr);
                }
            }
            while (isCompleteNameAdded);
        }
        // This function executes during self-test
        private void addTestNameItem(string name)
        {
            // Test names are always blue, which the print routine maps to the blue brush.
            ListViewItem newMessage = new ListViewItem();
            newMessage.Text = name;
            newMessage.Font = m_ftSmall;
            newMessage.ForeColor = Color.Blue;
            selftestMessageListView.Items.Add(newMessage);
        }
        // This function executes while self-test is in progress to separate long string
        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            string PartialStr;
            // TempStr holds the first maxLength characters. Remove throws unless maxLength is at
            // most the length; the only caller passes strings longer than maxLength.
            string TempStr = OriginStr.Remove(maxLength);
            int Idx = TempStr.LastIndexOf(" ");
            // A space at index 0 is treated like no space, so the string is hard-cut at maxLength.
            // Example: "abc def" with limit 5 gives "abc" and residue " def"; "abcdefgh" with
            // limit 5 gives "abcde" and "fgh".
            if (Idx > 0)
            {
                PartialStr = OriginStr.Remove(Idx);
            }
            else
            {
                PartialStr = TempStr;
                Idx = maxLength;
            }
            // The residue starts at Idx, so a split at a space keeps that space at the front of
            // the next line.
            char[] ResidChar = new char[OriginStr.Length - Idx];
            OriginStr.CopyTo(Idx, ResidChar, 0, OriginStr.Length - Idx);
            ResidStr = new string(ResidChar);
            return PartialStr;
        }
        // This function executes during self-test to add result string to the list box 
        // denotes test result which has no calibration result 
        private void addTestResultOnly()
        {
            ListViewItem newMessage = new ListViewItem();
            // Uses whatever text and color the latest update left in the shared fields.
            newMessage.Text = testResultStr;
            newMessage.Font = m_ftSmall;
            newMessage.ForeColor = resultColor;

            selftestMessageListView.Items.Add(newMessage);
        }
        // This function executes during self-test to add result string to the list box 
        // deals with the situation where there is some result to display, but does not need spec limit check.
        private void addTestResultValue()
        {
            ListViewItem newMessage = new ListViewItem();
            // testValue is joined with default double-to-string formatting, with no units or
            // terminator.
            newMessage.Text = testResultStr + "    Result: " + testValue;
            newMessage.Font = m_ftSmall;
            newMessage.ForeColor = resultColor;
            selftestMessageListView.Items.Add(newMessage);
        }
        // This functions executes while self-test is in progress to add test result to the list box 
        // deals with the test which has value and spec limit (upper and lower)
        private void addTestResultValueSpec()
        {
            // The per-test terminator type sets how the value and both limits are formatted with
            // units.
            Terminator.TerminatorType tempTerm = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            ListViewItem newMessage = new ListViewItem();
            newMessage.Text = testResultStr + "    Result: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, tempTerm);
            newMessage.ForeColor = resultColor;
            newMessage.Font = m_ftSmall;

            // The spec line gets no color of its own, so the print routine draws it with the black
            // brush.
            ListViewItem specMessage = new ListViewItem();
            specMessage.Text = "Lower Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, tempTerm) + "    Upper Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, tempTerm);
            specMessage.Font = m_ftSmall;

            selftestMessageListView.Items.Add(newMessage);
            selftestMessageListView.Items.Add(specMessage);
        }
        // This function executes during self-test to add lock failure details to the list box
        private void addLockFailureResultAndInfo()
        {
            Terminator.TerminatorType tempTerm = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            ListViewItem newMessage = new ListViewItem();
            // testValue is the failing value, formatted with units, and testValue3 selects the
            // sweep direction. This changes testResultStr itself, which the next update resets.
            testResultStr += "    Failed at: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, tempTerm) + ReadSweepDirection(testValue3);
            // testValue2 is appended as a raw number.
            testResultStr += "    PLL # is: " + testValue2;
            newMessage.Text = testResultStr;
            newMessage.Font = m_ftSmall;
            newMessage.ForeColor = resultColor;
            selftestMessageListView.Items.Add(newMessage);
        }
        private void addSweepRange(ref string str)
        {
            Terminator.TerminatorType tempTerm = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            ListViewItem newMessage = new ListViewItem();
            // Appends " : lower - upper" to the caller's string through ref, using the per-test
            // terminator type.
            str += ": " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, tempTerm) + " - " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, tempTerm);
        }
        // Read the sweep direction
        private string ReadSweepDirection(double dir)
        {
            // Only an exact 0.0 means forward; any other value reports reverse.
            if (dir == 0.0)
            {
                return " forward sweep";
            }
            else
            {
                return " reverse sweep";
            }
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Subscription is skipped until Channels is available, because subscribing reads the
            // active channel.
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }

        }
        private void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared and the buttons disabled before waiting. The final-result or
                // abort handler re-enables them; the catch below does so if starting fails.
                selftestMessageListView.Items.Clear();
                allowAbort(true);
                // Polls until no other system action is running. DoEvents keeps the UI repainting,
                // and the 1 ms sleep avoids a hot spin.
                while (SystemControl.AnyActionOn())
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                SelfTest.SelfTestWorker(MTEnum.SelfTestType.One, SelfTestRequestor.AgileCal);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
                allowAbort(false);
            }
            finally
            {
                // Runs whether or not the start succeeded.
                SendCommit = true;
            }
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);

                PrintDialog pdlg = new PrintDialog();
                pdlg.Document = pd;
                if (pdlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The first page covers items 0 to 113, two columns of 57, clamped to the item
                    // count. Later ranges are set at the end of each PrintPage call.
                    pageStartItem = 0;
                    pageStopItem = pageStartItem + maxItemPerCol * 2;
                    pageColCount = 0;
                    if (pageStopItem > selftestMessageListView.Items.Count)
                        pageStopItem = selftestMessageListView.Items.Count;
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);

            }

        }
        private void ThePrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string message;
            Font ft;
            Color cr;
            Brush bu;
            // Tile size, 450 by 18 from the layout, sets the row pitch and the offset of the right
            // column.
            int itemHeight = selftestMessageListView.TileSize.Height;
            int itemWidth = selftestMessageListView.TileSize.Width;

            try
            {
                // Item k goes to row k mod 57, at y = 18 times that row. It goes to the left
                // column (x 15) when the finished-column count is even, else the right column (x
                // 480).
                for (int k = pageStartItem; k < pageStopItem; k++)
                {
                    message = selftestMessageListView.Items[k].Text;
                    ft = selftestMessageListView.Items[k].Font;
                    cr = selftestMessageListView.Items[k].ForeColor;

                    if (cr == Color.Blue)
                        bu = Brushes.Blue;
                    else if (cr == Color.Red)
                        bu = Brushes.Red;
                    else if (cr == Color.Green)
                        bu = Brushes.Green;
                    else
                        bu = Brushes.Black;

                    if (pageColCount % 2 == 0)
                    {
                        e.Graphics.DrawString(message, ft, bu, 15, itemHeight * (k % maxItemPerCol));
                    }
                    else
                    {
                        e.Graphics.DrawString(message, ft, bu, itemWidth + 30, itemHeight * (k % maxItemPerCol));
                    }
                    // The item in the last row of a column closes that column. Every second closed
                    // column ends the page and asks for another.
                    if ((k % maxItemPerCol) == (maxItemPerCol - 1))
                    {
                        pageColCount++;
                        if (pageColCount != 0 && (pageColCount % 2) == 0)
                        {
                            e.HasMorePages = true;
                        }
                    }
                }
                // The next page starts where the finished columns end. Example: with 130 items,
                // page one draws 0 to 113 and closes two columns; page two draws 114 to 129 in the
                // left column, never closes a column, and printing stops.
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

        private string DataPath
        {
            // Save As proposes this folder and creates it if it is missing.
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }
        private void saveAsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen keyboard lets the user type a file name. The finally block closes
                // it on every path.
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

                // Any result other than Cancel writes the file, with the overwrite prompt already
                // confirmed.
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    saveSelfTestResult(saveFileDialog1.FileName);
                }
            }
            catch (IOException iox)
            {
                // IO errors are shown to the user; other errors are only logged.
                MessageBox.Show(this, iox.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("SaveSelfTestError: " + ex);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        private void saveSelfTestResult(string filename)
        {
            try
            {
                // CreateText replaces an existing file. Each item's text becomes one line, spacer
                // lines included; colors and fonts are lost.
                StreamWriter sw = File.CreateText(filename);
                for (int i = 0; i < selftestMessageListView.Items.Count; i++)
                {
                    sw.WriteLine(selftestMessageListView.Items[i].Text);
                }

                // close the stream
                sw.Close();
            }
            catch (Exception ex)
            {
                // Failures in both the autosave and Save As land here: a message box plus a log
                // entry.
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
            }
        }
       

    }
}
