using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using SolriFen.TablesDialogsComponents.Controls;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Windows.Forms;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SelfTestDlgVesuvius : BaseDialogControl
    {
        #region Fields

        AC_MiddleTierPublic.MTEnum.CalStatus testResult = new AC_MiddleTierPublic.MTEnum.CalStatus();
        string testName = "";
        double testValue = 0;
        double testValue2 = 0;
        double testValue3 = 0;
        double testValue4 = 0;
        double upperSpec = 0;
        double lowerSpec = 0;
        string testResultStr;
        Color resultColor;
        int pageStartItem;              // the First item to print in each ThePrintPage event.
        int pageStopItem;               // the last item to print in each codeThePrintPage event.
        int pageColCount;

        const int maxItemPerCol = 57;
        AC_MiddleTierPublic.MTEnum.SelfTestNameEnum testNameEnum;
        #endregion

        #region Constructors

        public SelfTestDlgVesuvius()
        {
            InitializeComponent();
            abortButton.Visible = false;
        }

        #endregion

        #region Methods
        public AC_MiddleTierPublic.ISelfTest SelfTest
        {
            get { return SystemControl.Diagnostics.SelfTest; }
        }
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                allowAbort(false);
                
                printButton.Enabled = false;
                saveAsButton.Enabled = false;

                selftestMessageListView.Items.Clear();
               

                // Subscribe to the self test event of Vesuvius
                SelfTest.FinalSelfTestResultEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                
            }
            else
            {
                SelfTest.FinalSelfTestResultEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);


            }
        }

        private void SelfTest_CalAbortCompleteEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateAbortStatus));
            else
                UpdateAbortStatus();
        }

        private void SelfTest_FinalSelfTestResultEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
            testResult = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();
        }

        private void WriteEachIndividualTest(AC_MiddleTierPublic.SelfTestEventArgs e)
        {       
            testNameEnum = e.TestName;
            testName = AC_MiddleTierPublic.DiagnosticConstants.SelfTestString[(int)testNameEnum];
            testResult = e.TestResult;
            testValue = e.TstValue;
            testValue2 = e.TstValue2;
            testValue3 = e.TstValue3;
            testValue4 = e.TstValue4;
            upperSpec = e.MaximumValueTestedAgainst;
            lowerSpec = e.MinimumValueTestedAgainst;
            
       
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateSelfTestMessage));
            else
                UpdateSelfTestMessage();
  
        }

        private void SelfTest_IndividualTestStatusEvent(object sender, AC_MiddleTierPublic.SelfTestEventArgs e)
        {
            try
            {    
                testNameEnum = e.TestName;
                testName = AC_MiddleTierPublic.DiagnosticConstants.SelfTestString[(int)testNameEnum];
                testResult = e.TestResult;
                testValue = e.TstValue;
                testValue2 = e.TstValue2;
                testValue3 = e.TstValue3;
                testValue4 = e.TstValue4;
                upperSpec = e.MaximumValueTestedAgainst;
                lowerSpec = e.MinimumValueTestedAgainst;

                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(UpdateSelfTestMessage));
                else
                    UpdateSelfTestMessage();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void UpdateFinalTestStatus()
        {
            AC_MiddleTierPublic.MTEnum.CalStatus finalResult = testResult;
            foreach (KeyValuePair<MTEnum.SelfTestNameEnum, AC_MiddleTierPublic.SelfTestEventArgs> testsResult in SelfTest.SelfTestsResults.SelfTests)
            {
                WriteEachIndividualTest(testsResult.Value);
            }
            testResult = finalResult;
            // Print hte pass/fail message
            
            ListViewItem onelntmp = new ListViewItem();
            if (testResult == AC_MiddleTierPublic.MTEnum.CalStatus.PASSED)
            {
                onelntmp.ForeColor = Color.Green;
                onelntmp.Text = "Self Test Passed";
            }
            else
            {
                onelntmp.ForeColor = Color.Red;
                onelntmp.Text = "Self Test Failed";
            }
            onelntmp.Font = new Font("Tahoma", 12, FontStyle.Bold);
            selftestMessageListView.Items.Add(onelntmp);
            onelntmp.EnsureVisible();

            allowAbort(false);        
            // write the self test result to a file inside the "Temp" folder.
            saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
            startButton.Enabled = true;
            
        }

        private void UpdateAbortStatus()
        {
            ListViewItem onelntmp = new ListViewItem();
            onelntmp.Text = "Self Test Aborted";

            onelntmp.Font = new Font("Tahoma", 12, FontStyle.Bold);
            onelntmp.ForeColor = Color.Red;
            selftestMessageListView.Items.Add(onelntmp);
            onelntmp.EnsureVisible();

            allowAbort(false);

        }

        private void UpdateSelfTestMessage()
        {
            // write the final test result string, either passed or failed.

            if (testResult == MTEnum.CalStatus.FAILED)
            {
                testResultStr = "Test Failed.";
                resultColor = Color.Red;
            }
            else
            {
                testResultStr = "Test Passed.";
                resultColor = Color.Green;
            }

            // write the test name first
            addTestDescrpWLengthLimit(testName, 44);


            // print test result, value and spec based on the print type
            switch (DiagnosticConstants.SelfTestPrintoutType[(int)testNameEnum])
            {

                case MTEnum.PrintoutType.RESULT_ONLY:
                    addTestResultOnly();
                    break;

                case MTEnum.PrintoutType.RESULT_VALUE:
                    addTestResultValue();
                    break;


                case MTEnum.PrintoutType.RESULT_VALUE_SPEC:
                default:
                    addTestResultValueSpec();
                    break;
            }

            ListViewItem oneline = new ListViewItem();
            oneline.Text = "";
            selftestMessageListView.Items.Add(oneline);

        }

        private void addTestDescrpWLengthLimit(string name, int maxLength)
        {
            string fullName = name;
            string curName;
            string resdName;
            bool flag = false;

            do
            {
                if (fullName.Length > maxLength)
                {
                    flag = true;
                    curName = trimString(fullName, maxLength, out resdName);
                    addTestNameItem(curName);
                    fullName = resdName;
                }
                else
                {
                    flag = false;
                    curName = fullName;
                    addTestNameItem(curName);
                }

            } while (flag);
                    
        }

        private void addTestNameItem(string name)
        {
            ListViewItem namelt = new ListViewItem();
            namelt.Text = name;
            namelt.Font = new Font("Tahoma", (float)8.75, FontStyle.Bold);
            namelt.ForeColor = Color.Blue;
            selftestMessageListView.Items.Add(namelt);

        }

        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            string specStr;
            string stopName;
            int demarcsPos;

            stopName = OriginStr.Remove(maxLength);
            demarcsPos = stopName.LastIndexOf(" ");
            if (demarcsPos > 0)
            {
                specStr = OriginStr.Remove(demarcsPos);
            }
            else
            {
                specStr = stopName;
                demarcsPos = maxLength;
            }

            char[] resdName = new char[OriginStr.Length - demarcsPos];
            OriginStr.CopyTo(demarcsPos, resdName, 0, OriginStr.Length - demarcsPos);

            ResidStr = new string(resdName);
            return specStr;     // return the result substring
        }

        private void addTestResultOnly()
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = testResultStr;
            lvi.ForeColor = resultColor;
            selftestMessageListView.Items.Add(lvi);
        }

        private void addTestResultValue()
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = testResultStr + "    Result: " + testValue;
            lvi.ForeColor = resultColor;
            selftestMessageListView.Items.Add(lvi);

        }

        private void addTestResultValueSpec()
        {
            Terminator.TerminatorType tmpTemType = 0;
            tmpTemType = DiagnosticConstants.SelfTestTerminator[(int)testNameEnum];
            string tempStr = "";

            // special case in Vesuvius, the second value is appended rounded to 3 decimals.
            if (tmpTemType == Terminator.TerminatorType.U_DEGREE)
            {
                tempStr = ", " + Math.Round(Convert.ToDecimal(testValue2), 3) + Terminator.Degree;
            }

            ListViewItem lvi = new ListViewItem();
            lvi.Text = testResultStr + "    Result: " +
                       UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, tmpTemType) + tempStr;
                       
            lvi.ForeColor = resultColor;

            ListViewItem lvi1 = new ListViewItem();
            lvi1.Text = "Lower Spec: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, tmpTemType) + "    Upper Spec: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, tmpTemType);


            selftestMessageListView.Items.Add(lvi);
            selftestMessageListView.Items.Add(lvi1);

        }

        private void allowAbort(bool IsAllow)
        {
            startButton.Enabled = !IsAllow;         //initial, disable both abort and close button 
            closeButton.Enabled = !IsAllow;
            abortButton.Enabled = IsAllow;

            printButton.Enabled = !IsAllow;
            saveAsButton.Enabled = !IsAllow;

        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                // The front panel design is for a single channel, there's no available Prevessor yet (ie. SystemControl==null)
                // when this dialog is being constructed.  We leave the code here just i case in the future it is attempted to
                // be instantiated in code.
                SubscribeEvents(Visible);
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                selftestMessageListView.Items.Clear();
                SelfTest.Perform(MTEnum.SelfTestType.FULL);
                startButton.Enabled = false;
                allowAbort(true);

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                SelfTest.AbortCal();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
                startButton.Enabled = true;
            }
        }

        private void printButton_Click(object sender, EventArgs e)
        {

            try
            {
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);

                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = pd;

                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pageStartItem = 0;
                    pageStopItem = pageStartItem + maxItemPerCol * 2;
                    if (pageStopItem > selftestMessageListView.Items.Count)
                    {
                        pageStopItem = selftestMessageListView.Items.Count;
                    }
                    pageColCount = 0;

                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {

            string outStr;
            Font curFont;
            Color curColor;
            Brush curBrush;

            int rowDim = selftestMessageListView.TileSize.Height;
            int colDim = selftestMessageListView.TileSize.Width;

            int curItem;                    // the current print listItem index

            try
            {

                for (curItem = pageStartItem; curItem < pageStopItem; curItem++)
                {
                    outStr = selftestMessageListView.Items[curItem].Text;
                    curFont = selftestMessageListView.Items[curItem].Font;
                    curColor = selftestMessageListView.Items[curItem].ForeColor;

                    if (curColor == Color.Blue)
                    {
                        curBrush = Brushes.Blue;
                    }
                    else if (curColor == Color.Red)
                    {
                        curBrush = Brushes.Red;
                    }
                    else if (curColor == Color.Green)
                    {
                        curBrush = Brushes.Green;
                    }
                    else
                    {
                        curBrush = Brushes.Black;
                    }

                    if (pageColCount % 2 == 0)
                    {
                        e.Graphics.DrawString(outStr, curFont, curBrush, 15, rowDim * (curItem % maxItemPerCol));
                    }
                    else
                    {
                        e.Graphics.DrawString(outStr, curFont, curBrush, colDim + 30f, rowDim * (curItem % maxItemPerCol));
                    }


                    if (curItem % maxItemPerCol == (maxItemPerCol - 1))
                    {
                        pageColCount++;                         // next paper coloum 
                        if (pageColCount != 0 && pageColCount % 2 == 0)
                        {
                            e.HasMorePages = true;              //go the next paper pager
                        }
                    }
                }

                pageStartItem = maxItemPerCol * pageColCount;
                pageStopItem = maxItemPerCol * (pageColCount + 2);

                if (pageStopItem > selftestMessageListView.Items.Count)
                {
                    pageStopItem = selftestMessageListView.Items.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ex.Message);
            }
        }

        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        private void saveAsButton_Click(object sender, EventArgs e)
        {
            try
            {
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "SelfTestResult.txt";
                saveFileDialog1.Filter = "Text Documents|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;     // send an overwrite confirm message


                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)        // not Cancel
                {
                    saveSelfTestResult(saveFileDialog1.FileName);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
            // write the test names in the bottomplotListView

            try
            {
                StreamWriter sw = File.CreateText(filename);
                for (int i = 0; i < selftestMessageListView.Items.Count; i++)
                {
                    sw.WriteLine(selftestMessageListView.Items[i].Text);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ex.Message);
            }
        }
        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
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
        /// This method is required for Windows Forms designer support.
        /// Do not edit the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selftestMessageListView = new System.Windows.Forms.ListView();
            this.selfTestMessageLabel = new System.Windows.Forms.Label();
          
            this.startButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.abortButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.abortButton);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.saveAsButton);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.selfTestMessageLabel);
            this.scrollablePanel.Controls.Add(this.selftestMessageListView);
            this.scrollablePanel.Size = new System.Drawing.Size(431, 354);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(431, 354);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(431, 379);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selftestMessageListView
            // 
          
            this.selftestMessageListView.Location = new System.Drawing.Point(30, 35);
            this.selftestMessageListView.Name = "selftestMessageListView";
            this.selftestMessageListView.Size = new System.Drawing.Size(354, 284);
            this.selftestMessageListView.TabIndex = 11;
            this.selftestMessageListView.TileSize = new System.Drawing.Size(325, 18);
            this.selftestMessageListView.UseCompatibleStateImageBehavior = false;
            this.selftestMessageListView.View = System.Windows.Forms.View.Tile;
           
            // 
            // selfTestMessageLabel
            // 
            this.selfTestMessageLabel.AutoSize = true;
            this.selfTestMessageLabel.Location = new System.Drawing.Point(27, 15);
            this.selfTestMessageLabel.Name = "selfTestMessageLabel";
            this.selfTestMessageLabel.Size = new System.Drawing.Size(95, 13);
            this.selfTestMessageLabel.TabIndex = 6;
            this.selfTestMessageLabel.Text = "Self Test Message";
           
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(30, 330);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(78, 22);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(222, 6);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(78, 22);
            this.printButton.TabIndex = 9;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Location = new System.Drawing.Point(306, 6);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(78, 22);
            this.saveAsButton.TabIndex = 10;
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(138, 330);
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
            this.closeButton.Location = new System.Drawing.Point(306, 330);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            
            // 
            // SelfTestDlgVesuvius
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(431, 379);
            this.ControlBox = false;
            this.Name = "SelfTestDlgVesuvius";
            this.Text = "Self Test";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #region Control Declarations

        
        private ListView selftestMessageListView;

        private Label selfTestMessageLabel;
      
        private Button startButton;
        private Button saveAsButton;
        private Button printButton;
        private Button abortButton;

        private SaveFileDialog saveFileDialog1;
        private Button closeButton;
        #endregion

        #endregion
    }
}
