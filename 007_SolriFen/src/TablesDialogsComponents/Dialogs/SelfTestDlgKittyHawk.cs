/*
 * Runs the full instrument self test in a Windows Forms dialog, shows each test's outcome as
 * colored rows in a tile-view list, and lets the user print the rows or save them as text. When
 * the dialog becomes visible it subscribes to three self-test events, and it unsubscribes when
 * hidden. Each handler copies the event's values into fields, then runs a formatting method on the
 * UI thread that reads those fields and appends list items. The final-result handler also saves
 * every row to the temp folder. Printing reads the list back and lays it out in two 57-row columns
 * per page.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    using SolriFen.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class SelfTestDlgKittyHawk : BaseDialogControl
    {
        /// <summary>
        /// Pass or fail text set by the Update methods and read by the add* methods;
        /// addLockFailureResultAndInfo appends to it in place, so it holds the longer text until
        /// the next test overwrites it.
        /// </summary>
        private string testResultStr;
        /// <summary>
        /// Color for the status row: green for pass, red for fail.
        /// </summary>
        private Color resultColor;
        /// <summary>
        /// Print pagination state, kept between PrintPage calls: the item range for the next page
        /// and how many 57-row columns have been filled so far.
        /// </summary>
        private int pageStartItem;
        private int pageStopItem;
        private int pageColCount;
        /// <summary>
        /// Indexes the DiagnosticConstants tables that give the test's display name, printout type
        /// and unit terminator.
        /// </summary>
        private MTEnum.SelfTestNameEnum testNameEnum;
        public ISelfTest SelfTest
        {
            get { return SystemControl.Diagnostics.SelfTest; }
        }
        
        /// <summary>
        /// Shared by the individual-test and final-result handlers; the last writer wins.
        /// </summary>
        private MTEnum.CalStatus testResult = MTEnum.CalStatus.CalPass;
        private string testName = "";
        /// <summary>
        /// Meaning depends on the test. For the power-cal tests, 0 or 1 picks the Yes/No text. For
        /// sweep failures, this is the failing point, testValue2 is the PLL number and testValue3
        /// is the sweep direction.
        /// </summary>
        private double testValue = 0;
        private double testValue2 = 0;
        private double testValue3 = 0;
        private double testValue4 = 0;
        /// <summary>
        /// Spec limits from the event, shown as a spec row, a sweep range or a power-cal range.
        /// </summary>
        private double upperSpec = 0;
        private double lowerSpec = 0;
        private Font m_ftBig;
        private Font m_ftSmall;
        /// <summary>
        /// Rows per printed column; a page holds two columns, so 114 rows.
        /// </summary>
        private int maxItemPerCol = 57;
        private ListView selftestMessageListView;
        private Label selfTestMessageLabel;
        private Button startButton;
        private Button saveAsButton;
        private Button printButton;
        private Button closeButton;
        private SaveFileDialog saveFileDialog1;
        private IContainer components = null;
        
        /// <summary>
        /// Fonts are assigned after InitializeComponent because the list view must exist first;
        /// m_ftBig is for final and abort rows, m_ftSmall for per-test rows.
        /// </summary>
        public SelfTestDlgKittyHawk()
            : base()
        {
            this.InitializeComponent();
            m_ftBig = new Font("Tahoma", 12.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_ftSmall = new Font("Tahoma", 8.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            selftestMessageListView.Font = m_ftBig;

        }
        
        /// <summary>
        /// Passing true resets the UI and attaches the three handlers; passing false detaches them.
        /// Removal with new delegate instances works because delegates compare equal by target and
        /// method. Calls must alternate, or a handler would be attached twice and each event would
        /// add its rows twice.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {

            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // Enables Start and Close, then disables Print and Save As because the list is
                // empty until a test runs.
                this.allowAbort(false);
                this.printButton.Enabled = false;
                this.saveAsButton.Enabled = false;
                this.selftestMessageListView.Items.Clear();

                SelfTest.IndividualTestStatusEvent +=
                    new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);

            }
            else
            {
                SelfTest.IndividualTestStatusEvent -=
                    new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent -=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                this.SelfTest.CalAbortCompleteEvent -=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }

        }

        /// <summary>
        /// Abort can be raised off the UI thread, so the row is added through Invoke when needed.
        /// </summary>
        void SelfTest_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)UpdateAbortStatus);
            else
                UpdateAbortStatus();
        }


        void SelfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Stored before marshalling so that UpdateFinalTestStatus reads this event's status.
            this.testResult = e.Arg1;
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)UpdateFinalTestStatus);
            else
                UpdateFinalTestStatus();
        }

        /// <summary>
        /// Copies all event values into the shared fields before formatting; Invoke waits until the
        /// delegate finishes, so the fields are not overwritten mid-render by this handler. If the
        /// name lookup throws, the error is logged and no rows appear for that test.
        /// </summary>
        void SelfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
            try
            {
                this.testNameEnum = e.TestName;
                this.testName = DiagnosticConstants.SelfTestStringKittyHawk[(int)testNameEnum];
                this.testResult = e.TestResult;
                this.testValue = e.TstValue;
                this.testValue2 = e.TstValue2;
                this.testValue3 = e.TstValue3;
                this.testValue4 = e.TstValue4;
                this.upperSpec = e.MaximumValueTestedAgainst;
                this.lowerSpec = e.MinimumValueTestedAgainst;
                if (this.InvokeRequired)
                    this.Invoke((MethodInvoker)UpdateSelfTestMessage);
                else
                    UpdateSelfTestMessage();
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Any status other than CalPass is shown as failed. Re-enables all four buttons, then
        /// writes every row to SelfTestResult.txt in the temp path, replacing any earlier file.
        /// </summary>
        private void UpdateFinalTestStatus()
        {
            ListViewItem itemDescrp = new ListViewItem();
            if (this.testResult == MTEnum.CalStatus.CalPass)
            {
                itemDescrp.ForeColor = Color.Green;
                itemDescrp.Text = "Self Test Passed";
            }
            else
            {
                itemDescrp.ForeColor = Color.Red;
                itemDescrp.Text = "Self Test Failed";
            }
            itemDescrp.Font = m_ftBig;
            this.selftestMessageListView.Items.Add(itemDescrp);
            itemDescrp.EnsureVisible();

            allowAbort(false);
            this.saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
        }

        /// <summary>
        /// Adds the big red abort row and re-enables the buttons; no file is saved on abort.
        /// </summary>
        private void UpdateAbortStatus()
        {
            ListViewItem itemDescrp = new ListViewItem();
            itemDescrp.Text = "Self Test Aborted";
            itemDescrp.Font = m_ftBig;
            itemDescrp.ForeColor = Color.Red;

            this.selftestMessageListView.Items.Add(itemDescrp);
            itemDescrp.EnsureVisible();

            allowAbort(false);
        }

        /// <summary>
        /// True while a test runs: disables all four buttons, so the dialog cannot be closed
        /// mid-test. False enables all of them.
        /// </summary>
        private void allowAbort(bool IsAllow)
        {
            this.startButton.Enabled = !IsAllow;
            this.closeButton.Enabled = !IsAllow;
            this.printButton.Enabled = !IsAllow;
            this.saveAsButton.Enabled = !IsAllow;
        }

        /// <summary>
        /// For the power-cal tests, testValue 0 appends ": Yes =&gt; lower - upper", 1 appends ":
        /// No", and any other value leaves the name unchanged; both branches format the name the
        /// same way and differ only in status text and color. The name wraps at 100 characters, not
        /// 64, and no spacer row follows.
        /// </summary>
        private void UpdatePowerCalStatus()
        {
            if (this.testResult == MTEnum.CalStatus.CalFail)
            {
                this.testResultStr = "Test Failed.";

                if (0 == this.testValue)
                    this.testName += ": Yes => " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(this.lowerSpec, Terminator.TerminatorType.None) +
                    " - " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(this.upperSpec, Terminator.TerminatorType.None);
                else if (1 == this.testValue)
                    this.testName += ": No";
                this.resultColor = Color.Red;
            }
            else
            {
                this.testResultStr = "Test Passed.";
                this.resultColor = Color.Green;

                if (0 == this.testValue)
                    this.testName += ": Yes => " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(this.lowerSpec, Terminator.TerminatorType.None) +
                    " - " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(this.upperSpec, Terminator.TerminatorType.None);
                else if (1 == this.testValue)
                    this.testName += ": No";
            }
            this.addTestDescrpWLengthLimit(this.testName, 100);
            this.addTestResultOnly();

        }

        /// <summary>
        /// Non-power-cal tests get the name (with the sweep range for sweep tests) wrapped at 64
        /// characters, then detail rows chosen by the test's printout type, then a blank small-font
        /// spacer row.
        /// </summary>
        private void UpdateSelfTestMessage()
        {
            if (this.testNameEnum == MTEnum.SelfTestNameEnum.RF_PowerCalErrCorrStat || this.testNameEnum == MTEnum.SelfTestNameEnum.RF_PowerCalCheckStatus)
                UpdatePowerCalStatus();
            else
            {
                if (this.testResult == MTEnum.CalStatus.CalFail)
                {
                    this.testResultStr = "Test Failed.";
                    this.resultColor = Color.Red; 
                }
                else
                {
                    this.testResultStr = "Test Passed.";
                    this.resultColor = Color.Green;
                }

                // The range must be appended before wrapping so that it wraps together with the
                // name.
                if (DiagnosticConstants.SelfTestPrintoutTypeKittyHawk[(int)this.testNameEnum] == MTEnum.PrintoutType.Sweep_Value)
                    this.addSweepRange(ref this.testName);
                this.addTestDescrpWLengthLimit(this.testName, 64);

                switch (DiagnosticConstants.SelfTestPrintoutTypeKittyHawk[(int)this.testNameEnum])
                {
                    case MTEnum.PrintoutType.Value:
                        this.addTestResultValue();
                        break;
                    case MTEnum.PrintoutType.Value_Spec:
                        this.addTestResultValueSpec();
                        break;
                    case MTEnum.PrintoutType.Sweep_Value:
                        // A passing sweep shows only the status; a failing one adds where it
                        // failed, the direction and the PLL number.
                        if (this.testResult == MTEnum.CalStatus.CalPass)
                            this.addTestResultOnly();
                        else
                            this.addLockFailureResultAndInfo();
                        
                        break;
                    case MTEnum.PrintoutType.OnlyStatus:
                    default:
                        this.addTestResultOnly();
                        break;
                }
                ListViewItem itemSpace = new ListViewItem();

                itemSpace.Font = m_ftSmall;
                itemSpace.Text = "";
                this.selftestMessageListView.Items.Add(itemSpace);
            }

        }

        /// <summary>
        /// Emits the name as blue rows of at most maxLength characters, looping while the rest is
        /// still too long. Continuation rows begin with the space they were split at, because
        /// trimString keeps that space in the rest.
        /// </summary>
        private void addTestDescrpWLengthLimit(string name, int maxLength)
        {
            string strSrc, strFir;
            string strSec;
            bool crossed = false;

            strSrc = name;
            do
            {
                if (strSrc.Length > maxLength)
                {
                    crossed = true;
                    strFir = this.trimString(strSrc, maxLength, out strSec);
                    this.addTestNameItem(strFir);
                    strSrc = strSec;
                }
                else
                {
                    crossed = false;
                    strFir = strSrc;
                    this.addTestNameItem(strFir);
                }

            } while (crossed);
        }

        private void addTestNameItem(string name)
        {
            ListViewItem itemDescrp = new ListViewItem();
            itemDescrp.Text = name;
            itemDescrp.Font = m_ftSmall;
            itemDescrp.ForeColor = Color.Blue;
            this.selftestMessageListView.Items.Add(itemDescrp);
        }

        /// <summary>
        /// Splits at the last space inside the first maxLength characters and returns the head;
        /// ResidStr gets everything from that space onward. Example with maxLength 8: "Alpha Beta
        /// Gamma" gives "Alpha" and " Beta Gamma"; the next call gives " Beta" and " Gamma".
        /// </summary>
        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            string strFir;
            string strTmp = OriginStr.Remove(maxLength);
            int intSpaceIndx = strTmp.LastIndexOf(" ");
            // A space at index 0 is not used as a break point. Otherwise the head would be empty,
            // the rest as long as the input, and the caller's loop would never shrink it. In that
            // case the string is hard-cut at maxLength instead.
            if (intSpaceIndx > 0)
            {
                strFir = OriginStr.Remove(intSpaceIndx);
            }
            else
            {
                strFir = strTmp;
                intSpaceIndx = maxLength;
            }
            // Copies from the split index to the end, so the rest includes the separating space,
            // or starts mid-word after a hard cut.
            char[] charSec = new char[OriginStr.Length - intSpaceIndx];
            OriginStr.CopyTo(intSpaceIndx, charSec, 0, OriginStr.Length - intSpaceIndx);
            ResidStr = new string(charSec);
            return strFir;
        }

        private void addTestResultOnly()
        {
            ListViewItem itemValue = new ListViewItem();
            itemValue.Text = testResultStr;
            itemValue.Font = m_ftSmall;
            itemValue.ForeColor = resultColor;
            this.selftestMessageListView.Items.Add(itemValue);
        }

        /// <summary>
        /// Prints the raw double with default formatting and no units.
        /// </summary>
        private void addTestResultValue()
        {
            ListViewItem itemValue = new ListViewItem();
            itemValue.Text = this.testResultStr + "    Result: " + this.testValue;
            itemValue.Font = m_ftSmall;
            itemValue.ForeColor = resultColor;
            this.selftestMessageListView.Items.Add(itemValue);
        }

        /// <summary>
        /// Value and spec limits are formatted with the per-test terminator, giving two rows; the
        /// spec row keeps the default fore color and prints black.
        /// </summary>
        private void addTestResultValueSpec()
        {

            Terminator.TerminatorType Terminatortype = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];

            ListViewItem itemValue = new ListViewItem();
            itemValue.Text = this.testResultStr + "    Result: " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(this.testValue, Terminatortype);
            itemValue.ForeColor = resultColor;
            itemValue.Font = m_ftSmall;


            ListViewItem itemSpec = new ListViewItem();
            itemSpec.Text = "Lower Spec: " + 
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, Terminatortype) +
                "    Upper Spec: " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, Terminatortype);
            itemSpec.Font = m_ftSmall;

            this.selftestMessageListView.Items.Add(itemValue);
            this.selftestMessageListView.Items.Add(itemSpec);
        }

        /// <summary>
        /// Builds one row such as "Test Failed.    Failed at: &lt;value&gt; forward sweep    PLL #
        /// is: 3" by appending to testResultStr.
        /// </summary>
        private void addLockFailureResultAndInfo()
        {
            Terminator.TerminatorType Terminatortype = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];

            ListViewItem itemValue = new ListViewItem();
            testResultStr = testResultStr + "    Failed at: " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, Terminatortype) + ReadSweepDirection(testValue3);
            testResultStr = testResultStr + "    PLL # is: " + this.testValue2;
            itemValue.Text = testResultStr;
            itemValue.Font = m_ftSmall;
            itemValue.ForeColor = resultColor;
            this.selftestMessageListView.Items.Add(itemValue);
        }

        /// <summary>
        /// Modifies the caller's name through ref, appending ": lower - upper" with the test's
        /// units.
        /// </summary>
        private void addSweepRange(ref string str)
        {
            Terminator.TerminatorType Terminatortype = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];

            ListViewItem itemValue = new ListViewItem();
            str = str + ": " +
            UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, Terminatortype) +
            " - " +
            UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, Terminatortype);
        }

        /// <summary>
        /// 0 means forward; any other value, including negatives, means reverse.
        /// </summary>
        private string ReadSweepDirection(double dir)
        {
            if (dir == 0)
                return " forward sweep";
            else
                return " reverse sweep";
        }

        /// <summary>
        /// Showing subscribes and hiding unsubscribes, so a hidden dialog gets no updates. Nothing
        /// is attached while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Clears the list and locks the buttons. They stay locked after a normal start until the
        /// final or abort event unlocks them, and are unlocked here only if starting throws.
        /// SendCommit is set whether or not the start succeeded.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.selftestMessageListView.Items.Clear();
                allowAbort(true);

                // Waits for any running system action, pumping messages with DoEvents so the UI
                // stays responsive, and sleeps 1 ms per pass.
                while (SystemControl.AnyActionOn())
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                this.SelfTest.SelfTestWorker(MTEnum.SelfTestType.Full, SelfTestRequestor.User);
                
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
                allowAbort(false);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// The pagination state is reset only after the user accepts the print dialog. The first
        /// page covers items 0 to 113, or fewer if the list is shorter.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument Document = new PrintDocument();
                Document.PrintPage += new PrintPageEventHandler(this.ThePrintDocument_PrintPage);
                PrintDialog dialog = new PrintDialog();
                dialog.Document = Document;
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    this.pageStartItem = 0;
                    this.pageStopItem = this.pageStartItem + this.maxItemPerCol * 2;
                    this.pageColCount = 0;


                    if (this.pageStopItem > this.selftestMessageListView.Items.Count) this.pageStopItem = this.selftestMessageListView.Items.Count;

                    Document.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure while setting up or printing is reported to the user as a missing
                // printer.
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Draws items pageStartItem to pageStopItem-1. Each item's row is i % 57, so a column
        /// always starts at a multiple of 57; an even column count puts it at x 15, an odd one at
        /// tile width + 30. Example with 130 items: page 1 draws 0–56 left and 57–113 right. At i =
        /// 113 the count reaches 2, which sets HasMorePages, and the range becomes 114–129. Page 2
        /// draws them in the left column from the top, sets no more pages, and printing ends.
        /// </summary>
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            string itemTxtstr;
            Font itemFont;
            Color itemColor;
            Brush itemColorBrush;

            int rowHt, colWth;

            // Row height and column width come from the list view's TileSize, 18 and 450 as set in
            // InitializeComponent.
            rowHt = this.selftestMessageListView.TileSize.Height;
            colWth = this.selftestMessageListView.TileSize.Width;

            try
            {
                for (int i = this.pageStartItem; i < this.pageStopItem; i++)
                {
                    itemTxtstr = this.selftestMessageListView.Items[i].Text;
                    itemFont = this.selftestMessageListView.Items[i].Font;
                    itemColor = this.selftestMessageListView.Items[i].ForeColor;
                    // Only the three colors the dialog uses map to brushes; any other fore color
                    // prints black.
                    if (itemColor == Color.Blue)
                    {
                        itemColorBrush = Brushes.Blue;
                    }
                    else if (itemColor == Color.Red)
                    {
                        itemColorBrush = Brushes.Red;
                    }
                    else if (itemColor == Color.Green)
                    {
                        itemColorBrush = Brushes.Green;
                    }
                    else 
                    {
                        itemColorBrush = Brushes.Black;
                    }

                    if (this.pageColCount % 2 == 0)
                    {
                        e.Graphics.DrawString(itemTxtstr, itemFont, itemColorBrush, 15, rowHt * (i % this.maxItemPerCol));
                    }
                    else
                    {
                        e.Graphics.DrawString(itemTxtstr, itemFont, itemColorBrush, colWth + 30, rowHt * (i % this.maxItemPerCol));
                    }

                    // The last row of a column advances the column count; every second column ends
                    // the page.
                    if (i % this.maxItemPerCol == this.maxItemPerCol - 1)
                    {
                        this.pageColCount++;
                        if (this.pageColCount != 0 && this.pageColCount % 2 == 0)
                        {
                            e.HasMorePages = true;

                        }
                    }
                }
                // The next page starts after the columns already filled and spans two more,
                // clamped to the item count.
                this.pageStartItem = this.maxItemPerCol * this.pageColCount;
                this.pageStopItem = this.maxItemPerCol * (this.pageColCount + 2);
                if (this.pageStopItem > this.selftestMessageListView.Items.Count)
                {
                    this.pageStopItem = this.selftestMessageListView.Items.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// A Data folder under the system's default data path; created on demand by Save As.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }
        
        /// <summary>
        /// Shows the on-screen keyboard for typing a file name and closes it in finally.
        /// saveSelfTestResult handles its own errors, so these catches see failures from the
        /// folder, dialog or keyboard steps: IO errors are shown to the user, others only logged.
        /// </summary>
        private void saveAsButton_Click(object sender, EventArgs e)
        {
            try
            {
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                if (!Directory.Exists(this.DataPath))
                {
                    Directory.CreateDirectory(this.DataPath);
                }
                this.saveFileDialog1.InitialDirectory = this.DataPath;
                this.saveFileDialog1.FileName = "SelfTestResult.txt";
                this.saveFileDialog1.Filter = "Text Documents|*.txt";
                this.saveFileDialog1.FilterIndex = 1;
                this.saveFileDialog1.OverwritePrompt = true;
                // Any result other than Cancel is taken as confirmation.
                if (this.saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    this.saveSelfTestResult(this.saveFileDialog1.FileName);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("SaveSelfTestError: " + ex.ToString());
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Writes each row's text as one line, dropping color and font; spacer rows become empty
        /// lines. File.CreateText replaces an existing file. On error the user sees a message and
        /// the exception is logged.
        /// </summary>
        private void saveSelfTestResult(string filename)
        {
            try
            {
                StreamWriter TextFileWriter = File.CreateText(filename);
                for (int i = 0; i < this.selftestMessageListView.Items.Count; i++)
                {
                    TextFileWriter.WriteLine(this.selftestMessageListView.Items[i].Text);
                }
                TextFileWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Releases designer components, then lets the base dialog dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the list view in Tile view with 450×18 tiles, which the print routine reuses as
        /// column width and row height. Wires the Start, Print and Save As click handlers. Close
        /// has no handler; it closes the dialog through its Cancel dialog result.
        /// </summary>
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
            // 
            // toolStripContainer.ContentPanel
            // 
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
            // SelfTestDlg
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
