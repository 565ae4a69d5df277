/*
 * A dialog that shows a digitizer check status text, taken from the troubleshooting object passed
 * to its constructor, in a read-only rich text box, and lets the user print it or save it as a
 * text file. Each time the dialog becomes visible, OnVisibleChanged runs SubscribeEvents, then
 * updateBaseLocalVariables, then UpdateDisplayData, which refills the box from ifDig. Printing
 * goes through printDialog and printDocument, with checkPrint carrying the character offset from
 * one page to the next. Saving writes the box line by line and remembers the chosen folder in a
 * static field that every instance shares.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SolriFen.Utilities;

using AC_MiddleTierPublic.Utilities;
using SolriFen.Globals;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class ViewIFDigitizerCheckStatusDlg : BaseDialogControl
	{
		private Button closeDlgBtn;
		private Button saveTextAs;
		private Button printBtn;
		private CustomRichTextBox dataBox;
		private PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		/// <summary>
		/// Character offset in dataBox where the next printed page starts. BeginPrint sets it to
		/// zero and each PrintPage moves it forward.
		/// </summary>
		private int checkPrint;

		#region IDispose Implementation Members

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the 
		// runtime from inside the finalizer and you should not reference 
		// other objects. Only unmanaged resources can be disposed.
		protected override void Dispose(bool disposing)
		{
			// If disposing equals true, dispose all managed 
			// and unmanaged resources.
			if (disposing)
			{
				//  child control  need to be released here.
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.printBtn = new System.Windows.Forms.Button();
            this.saveTextAs = new System.Windows.Forms.Button();
            this.closeDlgBtn = new System.Windows.Forms.Button();
            this.dataBox = new SolriFen.Utilities.CustomRichTextBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dataBox);
            this.scrollablePanel.Controls.Add(this.closeDlgBtn);
            this.scrollablePanel.Controls.Add(this.saveTextAs);
            this.scrollablePanel.Controls.Add(this.printBtn);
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
            this.dataBox.Location = new System.Drawing.Point(21, 14);
            this.dataBox.Name = "dataBox";
            this.dataBox.ReadOnly = true;
            this.dataBox.Size = new System.Drawing.Size(421, 239);
            this.dataBox.TabIndex = 2;
            this.dataBox.Text = "        ";
            this.dataBox.TextColor = SolriFen.Utilities.RtfColor.Black;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // ViewIFDigitizerCheckStatusDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 333);
            this.DialogName = "ViewIfDigitizerCheckStatusDlg";
            this.Name = "ViewIFDigitizerCheckStatusDlg";
            this.Text = "IF Digitizer Status Check Results";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the status text. Only the one-argument constructor sets it.
        /// </summary>
        private IIFDigitizerTroubleshooting ifDig = null;

        public ViewIFDigitizerCheckStatusDlg()
		{
			InitializeComponent();
        }

        public ViewIFDigitizerCheckStatusDlg(IIFDigitizerTroubleshooting ts)
        {
            ifDig = ts;

            InitializeComponent(); 
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // A true Visible value reloads the text on every show. Hiding does nothing because the
            // false branch is empty.
            SubscribeEvents(this.Visible);
        }

        protected void updateBaseLocalVariables()
        {
            UpdateDisplayData();
        }

        protected void SubscribeEvents(bool subscribe) {
            if (subscribe)
            {
                updateBaseLocalVariables();
            }
            else
            {
            }
        }

        private void printBtn_Click(object sender, EventArgs e)
        {

            // Binds the document on each click so the printer settings chosen in the dialog apply
            // to it. Print then raises BeginPrint once and PrintPage once per page.
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDocument.Print();
        }

        /// <summary>
        /// Static, so the last folder used is kept across all instances of this dialog for the life
        /// of the process.
        /// </summary>
        static string lastDirectory = null;

        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }

        private void saveTextAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();

            string path = null;
            try
            {
                // The keyboard stays up for the whole save, and the finally block closes it on
                // every exit path, including exceptions.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                // Falls back to DataPath on first use, or when the remembered folder no longer
                // exists.
                if ((lastDirectory == null) || (!Directory.Exists(lastDirectory)))
                {
                    lastDirectory = DataPath;
                }

                SaveFileDialog1.InitialDirectory = lastDirectory;

                SaveFileDialog1.FileName = "IFDigitizerStatus.txt";
                SaveFileDialog1.Filter = "(Setup Files)(*.txt)|*.txt";
                SaveFileDialog1.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so the remembered folder lives only in lastDirectory.
                SaveFileDialog1.RestoreDirectory = true;

                if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    path = SaveFileDialog1.FileName;

                    try
                    {
                        // CreateText overwrites an existing file. Each line of the box is written
                        // with WriteLine, so the saved file ends with a newline.
                        StreamWriter writer = File.CreateText(path);

                        for (int i = 0; i < dataBox.Lines.Length; i++)
                        {
                            writer.WriteLine(dataBox.Lines[i]);
                        }

                        writer.Close();
                    }
                    catch (Exception fileEx)
                    {
                        // A write failure is reported and logged here and does not reach the outer
                        // handlers.
                        MessageBox.Show("System fails when saving to file", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WriteErrorToEventLog(fileEx.Message);
                    }

                    // Runs even when the write failed, so the folder of the attempted file is
                    // still remembered.
                    Globals.HelperClass.SetLastDirectoryPath(SaveFileDialog1.FileName, ref lastDirectory);
                }
            }
            catch (IOException ioEx)
            {
                // IOExceptions from creating the folder or showing the dialog show their own
                // message. Other exceptions are only logged.
                MessageBox.Show(this, ioEx.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception generalEx)
            {
                WriteErrorToEventLog("Error in saving ifDigitizer status file.", generalEx);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return;
        }

        private void closeDlgBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private string GetFreqString(double val, 
            Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            string str;

            double freq = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);

            if (!SystemControl.IsBlankFrequency)
            {

                str = freq.ToString();

                if (str.Contains("."))
                {
                    System.Globalization.NumberFormatInfo nfo = new System.Globalization.NumberFormatInfo();

                    //set decimal numbers displayed								
                    nfo.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);

                    //convert to string
                    str = freq.ToString("N", nfo);

                    //remove tailing 0's
                    str = str.TrimEnd(new char[] { '0' });

                    //remove any trailing "."
                    if (str.EndsWith("."))
                        str = str.Trim(new char[] { '.' });

                }
             }
            else
                //blank display
                str = "XXXXXX";



            return str;
        }

        private void UpdateDisplayData()
        {
            // Clearing first means a reshow replaces the old text instead of adding to it.
            dataBox.Clear();


            dataBox.AppendText(ifDig.IFDigitizerCheckStatus);

            return;
        }

        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            checkPrint = 0;
        }

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // The returned value becomes the next start offset. For example, with 5000 characters
            // and about 2000 fitting per page, it returns 2000, then 4000, then 5000, so there are
            // three pages and HasMorePages turns false on the last.
            checkPrint = dataBox.Print(checkPrint, dataBox.TextLength, e);

            if (checkPrint < dataBox.TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

        }

    }
}
