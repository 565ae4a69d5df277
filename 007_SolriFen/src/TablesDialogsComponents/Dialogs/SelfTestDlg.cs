/*
 * Runs a hardware self test from a dialog and shows its progress as coloured lines in a tile-view
 * ListView. That list is also the record used for printing and saving. Showing the dialog
 * subscribes to the self-test object's three events, and hiding it unsubscribes them. Each handler
 * copies its event data into fields and marshals to the UI thread, where the update methods read
 * those fields and append lines. Start fills the module table from the check boxes and launches
 * the worker; the final result then writes the list's text to a temp file, and Print lays the same
 * lines out two columns per page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic; 
using SolriFen.Utilities;
using AC_MiddleTierPublic.Utilities;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SelfTestDlg : BaseDialogControl
    {
        #region Varibles

        /// <summary>
        /// Status of the most recent individual test or of the final result. Both event handlers
        /// overwrite it, and the UI update method that follows reads it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalStatus testResult = MTEnum.CalStatus.PASS_CAL;
        /// <summary>
        /// Fields 22 to 31 pass one event's data from its handler to UpdateSelfTestMessage and its
        /// helpers. Control.Invoke blocks until the update has run, so the handler returns only
        /// after these values have been read.
        /// </summary>
        private string testName = "";
        private string testResultStr;        
        private Color resultColor;

        private double testValue = 0;
        private double testValue2 = 0;
        private double testValue3 = 0;
        private double testValue4 = 0;
        private double upperSpec = 0;
        private double lowerSpec = 0;

        /// <summary>
        /// Paging state for ThePrintDocument_PrintPage. printButton_Click resets it before each
        /// print job, and each page advances it: the first item and the end bound of the current
        /// page, and the number of 57-line columns already filled.
        /// </summary>
        private int pageStartItem;
        private int pageStopItem;
        private int pageColCount;

        /// <summary>
        /// Lines per printed column. It is also the row modulus in ThePrintDocument_PrintPage, so
        /// every page start is a multiple of this value.
        /// </summary>
        private int maxItemPerCol = 57; //counted by experiment
        private AC_MiddleTierPublic.MTEnum.SelfTestNameEnumKrakatoa testNameEnum;    

        private Font m_ftBig;
        private Font m_ftSmall;

        #endregion

        #region Constructor

        public SelfTestDlg() 
        {
            InitializeComponent();         
            // Bold Tahoma at 12 pt for the list's default font and for the final and abort lines,
            // and 8.75 pt for per-test detail lines.
            m_ftBig = new Font("Tahoma", 1.2f * 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            m_ftSmall = new Font("Tahoma", 0.875f * 10, FontStyle.Bold, GraphicsUnit.Point, 0);         
            selftestMessageListView.Font = m_ftBig;
        }        

        #endregion

        #region Property

        /// <summary>
        /// Fetched from SystemControl on every access, so subscribe, unsubscribe, start and abort
        /// each go through SystemControl.Diagnostics.SelfTest at the time of the call.
        /// </summary>
        public ISelfTest SelfTest
        {
            get
            {
                return SystemControl.Diagnostics.SelfTest;
            }
        }      

        #endregion

        #region Event Handling

        /// <summary>
        /// Called with true when the dialog becomes visible and false when it is hidden. Removing a
        /// freshly created delegate works because delegates compare equal by target and method.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            
            if(subscribe) {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // allowAbort(false) enables Print and Save As, so they are switched off again on
                // the next two lines until a run adds lines worth keeping.
                allowAbort(false);                
                printButton.Enabled = false;
                saveAsButton.Enabled = false;
                selftestMessageListView.Items.Clear();
                SelfTest.IndividualTestStatusEvent += new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);                
                SelfTest.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
            else {
                SelfTest.IndividualTestStatusEvent -= new EventHandler<SelfTestEventArgs>(SelfTest_IndividualTestStatusEvent);
                SelfTest.FinalSelfTestResultEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.CalStatus>>(SelfTest_FinalSelfTestResultEvent);
                SelfTest.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(SelfTest_CalAbortCompleteEvent);
            }
        }      

        void SelfTest_CalAbortCompleteEvent(object sender, OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
          
           // Self-test events may be raised off the UI thread. Invoke runs the list update on the
           // control's thread and waits for it to finish.
           if (InvokeRequired)
               Invoke(new MethodInvoker(UpdateAbortStatus));
           else 
               UpdateAbortStatus();
        }     
     

        void SelfTest_FinalSelfTestResultEvent(object sender, OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> e)
        {
           
            // Stored before marshalling because UpdateFinalTestStatus takes no arguments and reads
            // the field.
            testResult = e.Arg1;

            if (InvokeRequired)
                Invoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();           
        }

       
      
        void SelfTest_IndividualTestStatusEvent(object sender, SelfTestEventArgs e)
        {
          
            try
            {              

                testNameEnum = e.TestNameKrakatoa;
                // The enum's integer value indexes parallel tables in DiagnosticConstants;
                // UpdateSelfTestMessage later uses the same index for the printout type and
                // terminator. An index outside a table throws, and the exception is logged with no
                // line added. An exception thrown inside the marshalled update is rethrown by
                // Invoke and lands in the same catch.
                testName = DiagnosticConstants.SelfTestStringKrakatoa[(int)testNameEnum]; 
                testResult = e.TestResult;
                testValue = e.TstValue;
                testValue2 = e.TstValue2;
                testValue3 = e.TstValue3;
                testValue4 = e.TstValue4;
                upperSpec = e.MaximumValueTestedAgainst;
                lowerSpec = e.MinimumValueTestedAgainst;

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
        /// Only PASS_CAL counts as a pass here; every other status is reported as failed. The
        /// method then returns the buttons to the idle state and overwrites SelfTestResult.txt in
        /// the temp path with the list's current text.
        /// </summary>
        private void UpdateFinalTestStatus()
        {
            
            ListViewItem item = new ListViewItem();
            if (testResult == MTEnum.CalStatus.PASS_CAL)
            {
                item.ForeColor = Color.Green;
                item.Text = "Self Test Passed";
            }
            else
            {
                item.ForeColor = Color.Red;
                item.Text = "Self Test Failed";
            }

            item.Font = m_ftBig;
            selftestMessageListView.Items.Add(item);
            item.EnsureVisible();

            allowAbort(false);

            // write result into temp file
            saveSelfTestResult(SystemControl.SystemPath.TempPath + "\\SelfTestResult.txt");
        }


      
        /// <summary>
        /// Reached after AbortCal completes. It re-enables the idle buttons but, unlike the final
        /// result, writes no file.
        /// </summary>
        private void UpdateAbortStatus()
        {
            
            ListViewItem item = new ListViewItem();            
            item.Text = "Self Test Aborted";            
            item.Font = m_ftBig;
            item.ForeColor = Color.Red;            
            selftestMessageListView.Items.Add(item);

            item.EnsureVisible();            
            allowAbort(false);
        }


      
        /// <summary>
        /// Appends one test's block: the wrapped name in blue, one or two result lines, then an
        /// empty spacer line. Only FAIL_CAL is shown as failed; any other status is shown as
        /// passed.
        /// </summary>
        private void UpdateSelfTestMessage()
        {
           
            if (testResult == MTEnum.CalStatus.FAIL_CAL)
            {
                testResultStr = "Test Failed.";
                resultColor = Color.Red;
            }
            else
            {
                testResultStr = "Test Passed.";
                resultColor = Color.Green;
            }

            addTestDescrpWLengthLimit(testName, 44);

            // Item1 shows only pass/fail, Item2 adds the raw test value, and Item3 or any unlisted
            // type shows the value with its units and both spec limits.
            switch (DiagnosticConstants.SelfTestPrintoutTypeKrakatoa[(int)testNameEnum])
            {

                // Test Result Only
                case MTEnum.PrintoutType.Item1:
                    addTestResultOnly();
                    break;

                case MTEnum.PrintoutType.Item2:
                    addTestResultValue();
                    break;

                // Test Result, Test Value, Test Spec
                case MTEnum.PrintoutType.Item3:
             default:
                    addTestResultValueSpec();
                    break;
            }          

            //add an empty line after each test
            ListViewItem item0 = new ListViewItem();
            item0.Font = m_ftSmall;
            item0.Text = "";
            selftestMessageListView.Items.Add(item0);
        }

    

        /// <summary>
        /// Splits a name into list lines of at most maxLength characters, breaking at the last
        /// space. An empty name still adds one empty line. Each pass shortens the remainder, so the
        /// loop ends.
        /// </summary>
        private void addTestDescrpWLengthLimit(string name, int maxLength)
        {         
            string temp, output, resid;
            bool flag = false;
            temp = name;

            do
            {
                if (temp.Length > maxLength)
                {
                    flag = true;
                    output = trimString(temp, maxLength, out resid); 
                    addTestNameItem(output);                    
                    temp = resid;
                }
                else
                {
                    flag = false;
                    output = temp;
                    addTestNameItem(output);
                } 
                
            } while (flag);
            
        }

       

        private void addTestNameItem(string name)
        {
           
            ListViewItem item = new ListViewItem();
            
            item.Text = name;
            item.Font = m_ftSmall;
            item.ForeColor = Color.Blue;
            selftestMessageListView.Items.Add(item);
            
        }

       

        /// <summary>
        /// Called only when OriginStr is longer than maxLength, so Remove(maxLength) is in range.
        /// Example with maxLength 44: a 50-character name whose last space within the first 44
        /// characters is at index 40 gives a 40-character line. The remainder is 10 characters
        /// starting with that space.
        /// </summary>
        private string trimString(string OriginStr, int maxLength, out string ResidStr)
        {
            
            string output;
            string temp = OriginStr.Remove(maxLength);           
            
            int len = temp.LastIndexOf(" ");            

            // With no space after index 0, the cut falls at maxLength itself and the remainder
            // begins with the 45th character.
            if (len > 0)
            {
                output = OriginStr.Remove(len);
            }
            else
            {
                output = temp;
                len = maxLength;
            }

            // Copies everything from the cut point to the end as the remainder. After a word
            // break, this remainder includes the space.
            char[] writeChars = new char[OriginStr.Length - len];
            OriginStr.CopyTo(len, writeChars, 0, OriginStr.Length - len);
            ResidStr = new string(writeChars);

            return output;
        }

        

         private void addTestResultOnly()
        {           
            
            ListViewItem item1 = new ListViewItem();            
            item1.Text = testResultStr;
            item1.Font = m_ftSmall;
            item1.ForeColor = resultColor;
            selftestMessageListView.Items.Add(item1);
        }

       

        private void addTestResultValue()
        { 
         
            ListViewItem item1 = new ListViewItem();            
            item1.Text = testResultStr + "    Result: " + testValue;            
            item1.Font = m_ftSmall;
            item1.ForeColor = resultColor;
            selftestMessageListView.Items.Add(item1);
        }

       

        private void addTestResultValueSpec()
        {
           
            // The same per-test index selects the unit terminator, which is passed to the
            // display-unit conversion for the value and both limits.
            Terminator.TerminatorType selfTestTerminator = DiagnosticConstants.SelfTestTerminatorKrakatoa[(int)testNameEnum];
            
          
            //add additional message for return loss test result
            string addMesg = "";
            // For degree results, testValue2 is appended rounded to three decimals through
            // decimal, e.g. 12.34567 becomes ", 12.346" followed by the degree terminator.
            if (selfTestTerminator == Terminator.TerminatorType.Degree)
                addMesg = ", " + Math.Round(Convert.ToDecimal(testValue2), 3) + Terminator.Degree;
            
            // first listview item
            ListViewItem item1 = new ListViewItem();            
            item1.Text = testResultStr + "    Result: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(testValue, selfTestTerminator) + addMesg;                  

            item1.ForeColor = resultColor;
            item1.Font = m_ftSmall;

            // second listview item                        
            ListViewItem item2 = new ListViewItem();           
            // The spec line keeps its default colour, so it prints in black.
            item2.Text = "Lower Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(lowerSpec, selfTestTerminator) + "    Upper Spec: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(upperSpec, selfTestTerminator);                              
            item2.Font = m_ftSmall;

            // add listview item
            selftestMessageListView.Items.Add(item1);
            selftestMessageListView.Items.Add(item2);
           
        }

         

        /// <summary>
        /// true gives the running state, with only Abort enabled. false gives the idle state, with
        /// Abort disabled and Start, Close, Print and Save As enabled whatever the check boxes say.
        /// </summary>
        private void allowAbort(bool IsAllow)
        {
            startButton.Enabled = !IsAllow;
            closeButton.Enabled = !IsAllow;
            abortButton.Enabled = IsAllow;
            printButton.Enabled = !IsAllow;
            saveAsButton.Enabled = !IsAllow;
        }


        #endregion    
        

        #region Dialog Event Subscription

        /// <summary>
        /// The Channels check guards SubscribeEvents, which reads Channels.ActiveChannel when
        /// subscribing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        #endregion


        #region Button Handling
          

        /// <summary>
        /// These buttons and the four check boxes are hidden in the designer, and the boxes start
        /// checked. By default, every module is therefore selected.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            sourceCheckBox.Checked = true;
            analogIFCheckBox.Checked = true;
            dsp_PCCheckBox.Checked = true;
            rfDeckCheckBox.Checked = true;
        }

       

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            sourceCheckBox.Checked = false;
            analogIFCheckBox.Checked = false;
            dsp_PCCheckBox.Checked = false;
            rfDeckCheckBox.Checked = false;
        }



        private void startButton_Click(object sender, EventArgs e)
        {
                

            try
            {               

                // clear display window first
                selftestMessageListView.Items.Clear();              

                // All four flags are cleared first, so any module left over from an earlier run
                // stays off unless its box is checked now.
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.Source] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.AnalogIF] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.DSPandPC] = false;
                SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.RFDeck] = false;

               
                if (sourceCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.Source] = true;                    
                }

                if (analogIFCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.AnalogIF] = true;                    
                }

                if (dsp_PCCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.DSPandPC] = true;                   
                }                

                if (rfDeckCheckBox.Checked)
                {
                    SelfTest.HardwareModuleTable[MTEnum.HardwareModuleTypeEnum.RFDeck] = true;                    
                }

                 // A KrakatoaConstants flag picks between running the tests one by one and all at
                 // once; both runs are requested for the analyzer.
                 if (KrakatoaConstants.RunSelfTestOneByOne)
                      SelfTest.SelfTestWorker(MTEnum.SelfTestType.OneByOne, SelfTestRequestor.Analyzer);
                  else
                      SelfTest.SelfTestWorker(MTEnum.SelfTestType.AllAtOnce, SelfTestRequestor.Analyzer);
                
                
               
            }
            catch (Exception s)
            {
                WriteErrorToEventLog(s.Message);               
            }
            finally
            {
                // allow "Preset" button to be active
                SendCommit = true;
                // Runs even if an exception was logged, putting the dialog into the running state.
                // From there, only UpdateFinalTestStatus or UpdateAbortStatus calls
                // allowAbort(false) again.
                allowAbort(true);
            }

        }

         

        private void abortButton_Click(object sender, EventArgs e)
        {        
        
            try
            {
                // Only requests the abort. The list line and button reset come later through
                // CalAbortCompleteEvent.
                SelfTest.AbortCal();
            }
            catch (Exception s)
            {
                WriteErrorToEventLog(s.Message);
            }
            finally
            {
                // allow "Preset" button to be active                
                SendCommit = true;
            }
        }


       

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
          
            // Start is enabled while at least one module box is checked.
            if(!sourceCheckBox.Checked && !analogIFCheckBox.Checked && !rfDeckCheckBox.Checked && !dsp_PCCheckBox.Checked)
            {
                startButton.Enabled = false;
            }
            else
            {
                startButton.Enabled = true;
            }
        }

       

        
        private void printButton_Click(object sender, EventArgs e)
        {
            

            try
            {
                PrintDocument ThePrintDocument = new PrintDocument();
                ThePrintDocument.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);
                PrintDialog ThePrintDialog = new PrintDialog();
                ThePrintDialog.Document = ThePrintDocument;
                // Paging is reset only when the user confirms. Every page prints up to two columns
                // of 57 lines, so the first page ends at item 114 or at the item count, whichever
                // is smaller.
                if (ThePrintDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pageStartItem = 0;
                    pageStopItem = pageStartItem + maxItemPerCol * 2;
                    pageColCount = 0;

                    // if there are fewer items than one page holds, adjust pageStopItem
                    if (pageStopItem > selftestMessageListView.Items.Count)
                        pageStopItem = selftestMessageListView.Items.Count;

                    ThePrintDocument.Print();
                }
            }
            catch (System.Exception xe)
            {
                // Any exception here, including one from Print, shows the same printer message.
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(xe.Message);
            }

        }

       

        /// <summary>
        /// Called once per page and reading the paging fields printButton_Click set. Example with
        /// 150 items: page one draws items 0 to 113. Column one is at x 15, column two at
        /// TileSize.Width + 30 (355). After item 113 two columns are full, so HasMorePages is set.
        /// Page two then draws items 114 to 149 in the left column, at rows 0 to 35.
        /// </summary>
        void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            
            // get prints string
            string text;
            Font font;
            Color color;
            Brush thisBrush;

            // Line spacing and column width come from the list's TileSize (325 by 18), so a full
            // column spans 57 × 18 = 1026 units down the page.
            int lineHeight = selftestMessageListView.TileSize.Height;
            int colWidth = selftestMessageListView.TileSize.Width;

            
            try
            {
                for (int i = pageStartItem; i < pageStopItem; i++)
                {

                    text = selftestMessageListView.Items[i].Text;
                    font = selftestMessageListView.Items[i].Font;
                    color = selftestMessageListView.Items[i].ForeColor;
                    // Only the three colours the dialog assigns get matching brushes; any other
                    // colour prints in black.
                    if (color == Color.Blue)
                    {
                        thisBrush = Brushes.Blue;
                    }
                    else if (color == Color.Red)
                    {
                        thisBrush = Brushes.Red;
                    }

                    else if (color == Color.Green)
                    {
                        thisBrush = Brushes.Green;
                    }
                    else
                    {
                        thisBrush = Brushes.Black;
                    }

                    //print line to page
                    if (pageColCount % 2 == 0)
                    {
                        // Because each page starts at a multiple of 57, i % maxItemPerCol is the
                        // row within the current column.
                        e.Graphics.DrawString(text, font, thisBrush, 15, lineHeight * (i % maxItemPerCol));
                    }
                    else
                    {
                        e.Graphics.DrawString(text, font, thisBrush, colWidth + 30, lineHeight * (i % maxItemPerCol));
                    }

                    // increment column counter
                    if (i % maxItemPerCol == maxItemPerCol - 1)
                    {
                        pageColCount++;

                        // pageColCount becomes even only after the second column on this page
                        // fills, which is the point where another page is needed. A new page's
                        // event args start with HasMorePages false, so the last page stops by
                        // itself.
                        if (pageColCount != 0 && pageColCount % 2 == 0)
                        {
                            e.HasMorePages = true;
                        }
                    }


                }

                // The next page starts after the columns already filled and covers at most two
                // more, limited by the item count.
                pageStartItem = maxItemPerCol * pageColCount;
                pageStopItem = maxItemPerCol * (pageColCount + 2);

                if (pageStopItem > selftestMessageListView.Items.Count)
                {
                    pageStopItem = selftestMessageListView.Items.Count;
                }
            }
            catch (System.Exception xe)
            {
                MessageBox.Show("System fails when printing", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(xe.Message);
            }

    
        }

        

        /// <summary>
        /// Default folder for Save As; saveAsButton_Click creates it when missing.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

       

        private void saveAsButton_Click(object sender, EventArgs e)
        {           


            try
            {
                // The on-screen keyboard stays open while the file dialog is shown and is closed
                // in the finally block on every path.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }                

                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "SelfTestResult.txt";
                saveFileDialog1.Filter = "Text Documents|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    saveSelfTestResult(saveFileDialog1.FileName);
                }

            }
            catch (System.IO.IOException xe)
            {                
                // I/O errors that reach here, such as from creating the folder, are shown to the
                // user. Write errors are handled inside saveSelfTestResult and do not reach this
                // catch.
                MessageBox.Show(this, xe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            catch (Exception xe)
            {
                WriteErrorToEventLog("SaveSelfTestError: " + xe);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();

            }

        }



     

        /// <summary>
        /// Writes one line per list item, including wrapped name pieces and empty spacer lines;
        /// colours and fonts are not kept. File.CreateText replaces any existing file with the same
        /// name.
        /// </summary>
        private void saveSelfTestResult(string filename)
        {
            try
            {
                System.IO.StreamWriter sr = System.IO.File.CreateText(filename);
                      
                for (int i = 0; i < selftestMessageListView.Items.Count; i++)
                {
                    sr.WriteLine(selftestMessageListView.Items[i].Text);
                }
                sr.Close();
            }
            catch (System.Exception xe)
            {
                MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(xe.Message);               
            }
           
        }

       

        

        #endregion

        #region Designer Generated Code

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

       

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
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
            this.selftestMessageListView.Location = new System.Drawing.Point(161, 48);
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
            this.selfTestMessageLabel.Location = new System.Drawing.Point(158, 28);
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
            this.abortButton.Location = new System.Drawing.Point(115, 343);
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
            this.closeButton.Location = new System.Drawing.Point(437, 343);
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

        /// <summary>
        /// Shown in Tile view with a tile size of 325 by 18; the print layout takes its column
        /// width and line height from this tile size.
        /// </summary>
        private System.Windows.Forms.ListView selftestMessageListView;
        private System.Windows.Forms.Label selfTestMessageLabel;
        private System.Windows.Forms.CheckBox analogIFCheckBox;
        private System.Windows.Forms.CheckBox sourceCheckBox;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.CheckBox rfDeckCheckBox;
        private System.Windows.Forms.CheckBox dsp_PCCheckBox;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        #endregion
    }
}
