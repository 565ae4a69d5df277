/*
 * Shows the compression results of the active trace's MFGC object as a text table in a read-only
 * rich text box, and lets the user print it or save it as a text file. When the dialog becomes
 * visible while Channels is set, it takes the active channel's current application and rebuilds
 * the text. The MFGC property reads through that application, so SubscribeEvents must run before
 * updateDisplayAera. Printing walks the box page by page using checkPrint as a shared character
 * position. Saving writes the box's current lines rather than rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using SolriFen.Utilities;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ViewGCResultDlg : BaseDialogControl
    {
        /// <summary>
        /// Index of the next character to print; reset at BeginPrint and advanced by each PrintPage
        /// call.
        /// </summary>
        private int checkPrint;
        private CustomRichTextBox dataBox;
        private PrintDialog printDialog;
        private PrintDocument printDocument;
        private System.ComponentModel.IContainer components = null;
        private Button closeDlgBtn;
        private Button saveTextAs;
        private Button printBtn;
        
        

        public ViewGCResultDlg()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Folder offered by the save dialog, created there if it does not exist.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Read fresh on each use, so it follows whichever trace is active in CurrentApp at that
        /// moment.
        /// </summary>
        private IMFGC MFGC
        {
            get
            {
                return CurrentApp.TraceCollection.ActiveTrace.MFGC;                
            }
        }

        #endregion

        #region VisibleChanged function
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Showing the dialog refreshes the table; hiding it passes false, which takes no
            // action.
            if (Channels != null) SubscribeEvents(Visible);
        }

        // sub/unsub channel events
        protected void SubscribeEvents(bool subscribe)
        {           
            if (subscribe)
	        {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateDisplayAera();
	        }
            else
	        {
                
	        }
        }

        #endregion

        #region Form interpreting and display functions
        /// <summary>
        /// Builds a header, then one row per frequency string, and replaces the whole box text. If
        /// GenerateResultStrings returns true, rows have upper and lower result columns; otherwise
        /// they have a single result column. Each result list must hold at least as many entries as
        /// freqStrings, or the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private void updateDisplayAera()
        {            
            string[] freqStrings = MFGC.GenerateFreqStrings();
            List<string> upperStrings = new List<string>();
            List<string> lowerStrings = new List<string>();
            StringBuilder txtBuilder = new StringBuilder("");
            string titleLine1 = "Frequency";
            string titleLine2 = "Result";
            string titleLine3 = "Result (Lower)";
            
            // The header starts with channel number and trace number joined by an underscore, for
            // example "1_2: " followed by the response string.
            txtBuilder.AppendLine(CurrentApp.ChannelNumber.ToString() + "_" + CurrentApp.TraceCollection.ActiveTrace.TraceNum.ToString() + ": " + MFGC.GetResponseString());
            txtBuilder.AppendLine("Date/ Time: " + DateTime.Now.ToString());
            txtBuilder.AppendLine("-----------------------------------------------------------------------------------------------------------------------");
            txtBuilder.AppendLine();

            // The call fills both lists through ref. Its return value alone selects the two-column
            // layout.
            if (MFGC.GenerateResultStrings(ref upperStrings, ref lowerStrings))
            {
                titleLine2 = "Result (Upper)";
                txtBuilder.AppendLine(padRt(titleLine1) + padRt(titleLine2) + titleLine3);
                txtBuilder.AppendLine("-----------------------------------------------------------------------------------------------------------------------");
                for (int i = 0; i < freqStrings.Length; i++)
                {
                    txtBuilder.AppendLine(padRt(freqStrings[i]) + padRt(upperStrings[i]) + lowerStrings[i]);
                }
            }
            else
            {
                // Only upperStrings is read in this branch; lowerStrings is ignored.
                titleLine2 = "Result";
                txtBuilder.AppendLine(padRt(titleLine1) + titleLine2);
                txtBuilder.AppendLine("--------------------------------------------------------------------------------");
                for (int i = 0; i < freqStrings.Length; i++)
                {
                    txtBuilder.AppendLine(padRt(freqStrings[i]) + padRt(upperStrings[i]));
                }
            }

            dataBox.Clear();
            dataBox.AppendText(txtBuilder.ToString());
        }

        /// <summary>
        /// Pads to 20 characters and then adds two tabs to line up the columns. "2 GHz" becomes "2
        /// GHz" plus 15 spaces plus two tabs. A string longer than 20 characters is left unpadded
        /// but still gets the tabs.
        /// </summary>
        private string padRt(string data)
        {
            return data.PadRight(20) + "\t\t";
        }

        #endregion

        #region Dialog Events handler function

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second print job would start where the previous one ended.
            checkPrint = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The returned value is used as the start of the next page. For example, with
            // TextLength 5000, a first page returning 2100 sets HasMorePages true, and the next
            // page begins at character 2100.
            checkPrint = dataBox.Print(checkPrint, dataBox.TextLength, e);
            if (checkPrint < dataBox.TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDocument.Print();
        }

        /// <summary>
        /// Failures while writing the file are caught by the inner handler. Failures from directory
        /// creation, the keyboard or the dialog reach the outer handlers. An IOException is shown
        /// to the user; anything else is only logged.
        /// </summary>
        private void saveTextAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveCalDlg = new SaveFileDialog();
            string path = null;
            try
            {
                //keep the keyboard and input panel alive across the
                //modeless dialog box across Focus Change!!!!
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                saveCalDlg.InitialDirectory = DataPath;
                saveCalDlg.FileName = "MFGCData.txt";
                saveCalDlg.Filter = "(Setup Files)(*.txt)|*.txt";
                saveCalDlg.FilterIndex = 1;
                saveCalDlg.RestoreDirectory = true;
                if (saveCalDlg.ShowDialog() == DialogResult.OK)
                {
                    path = saveCalDlg.FileName;
                    try
                    {
                        // File.CreateText overwrites an existing file at the chosen path.
                        StreamWriter txtSetupStreanWriter = System.IO.File.CreateText(path);
                        for (int i = 0; i < dataBox.Lines.Length; i++)
                        {
                            txtSetupStreanWriter.WriteLine(dataBox.Lines[i]);
                        }
                        
                        txtSetupStreanWriter.Close();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        WriteErrorToEventLog("SaveGCResultError" + exc.Message);
                    }
                }
            }
            catch (IOException exp)
            {
                MessageBox.Show(this,exp.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                // Runs on every path, closing the keyboard opened at the start of the handler.
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        #endregion

        #region Component Designer generated code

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
            this.dataBox = new SolriFen.Utilities.CustomRichTextBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.closeDlgBtn = new System.Windows.Forms.Button();
            this.saveTextAs = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeDlgBtn);
            this.scrollablePanel.Controls.Add(this.saveTextAs);
            this.scrollablePanel.Controls.Add(this.printBtn);
            this.scrollablePanel.Controls.Add(this.dataBox);
            this.scrollablePanel.Size = new System.Drawing.Size(461, 259);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(461, 259);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(461, 284);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dataBox
            // 
            this.dataBox.HiglightColor = SolriFen.Utilities.RtfColor.White;
            this.dataBox.Location = new System.Drawing.Point(34, 26);
            this.dataBox.Name = "dataBox";
            this.dataBox.ReadOnly = true;
            this.dataBox.Size = new System.Drawing.Size(390, 183);
            this.dataBox.TabIndex = 1;
            this.dataBox.TabStop = false;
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
            // closeDlgBtn
            // 
            this.closeDlgBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeDlgBtn.Location = new System.Drawing.Point(344, 234);
            this.closeDlgBtn.Name = "closeDlgBtn";
            this.closeDlgBtn.Size = new System.Drawing.Size(80, 23);
            this.closeDlgBtn.TabIndex = 4;
            this.closeDlgBtn.Text = "Close";
            this.closeDlgBtn.UseVisualStyleBackColor = true;
            // 
            // saveTextAs
            // 
            this.saveTextAs.Location = new System.Drawing.Point(130, 234);
            this.saveTextAs.Name = "saveTextAs";
            this.saveTextAs.Size = new System.Drawing.Size(80, 23);
            this.saveTextAs.TabIndex = 3;
            this.saveTextAs.Text = "Save Text As";
            this.saveTextAs.UseVisualStyleBackColor = true;
            this.saveTextAs.Click += new System.EventHandler(this.saveTextAs_Click);
            // 
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(33, 234);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(75, 23);
            this.printBtn.TabIndex = 2;
            this.printBtn.Text = "Print";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // ViewGCResultDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(461, 284);
            this.Name = "ViewGCResultDlg";
            this.Text = "View Compression Result";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
