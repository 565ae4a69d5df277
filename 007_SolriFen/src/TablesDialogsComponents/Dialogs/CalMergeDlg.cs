/*
 * Lets the user pick two channel setup and calibration files (*.chx) and asks the active channel's
 * RF calibrator to merge them. When the dialog becomes visible and Channels is set, it binds to
 * the active channel's calibrator. It then loads the two paths that the calibrator's merge object
 * already holds into the read-only text boxes. Browse buttons replace either path through one
 * shared open-file dialog. The merge button passes both paths to PerformCalMerge and turns the
 * returned enum into a coloured status line and a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using System.IO;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class CalMergeDlg : BaseDialogControl
	{

		string firstFilePathName = "";
		string secondFilePathName = "";
		/// <summary>
		/// Last result of PerformCalMerge, read by UpdateStatusLabel to choose the status text and
		/// message.
		/// </summary>
		MTEnum.CalFilesErrorEnum errMsg;

		AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
      private OpenFileDialog recallDialog;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button performCalMergeBtn;
		private System.Windows.Forms.Button browseYBtn;
		private System.Windows.Forms.Button browseXBtn;
		private System.Windows.Forms.TextBox secondFileText;
		private System.Windows.Forms.TextBox firstFileText;
		private System.Windows.Forms.Label secondFileLabel;
		private System.Windows.Forms.Label firstFileLabel;
		private System.Windows.Forms.RichTextBox instrTxtBox;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CalMergeDlg() : base()
		{
			InitializeComponent();
         // Created once and kept, so a directory set on it carries over between the two browse
         // buttons.
         recallDialog = new OpenFileDialog();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if(Channels != null)
			{
				// Passes the new visibility, so only showing the dialog rebinds the calibrator;
				// hiding it reaches the empty branch and changes nothing.
				SubscribeEvents(Visible);
			}
		}

		private AC_MiddleTierPublic.PostProcessing.ICalMerge CalMerge
		{
			get
			{
				// Reads through MTcalibrator, so it only works after SubscribeEvents(true) has
				// assigned the calibrator.
				return MTcalibrator.CalMerge;
			}
		}


		protected void updateBaseLocalVariables()
		{
			// The property setters also copy each path into its text box, so the dialog shows the
			// merge object's current files.
			FirstFilePathName = CalMerge.FirstFilePathName;
			SecondFilePathName = CalMerge.SecondFilePathName;
		}	

		protected void SubscribeEvents(bool subscribe)
		{	
			
			if(subscribe)
			{
            toolStripStatusLabel.Text = " ";
				// The calibrator must be assigned before updateBaseLocalVariables, because that
				// call reads CalMerge through it.
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
				MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
				updateBaseLocalVariables();
			}
			else
			{	
			}
		}


		private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
		{
			get
			{
				return calibrator;
			}
			set
			{
				calibrator = value;

			}
		}


		private string SecondFilePathName
		{
			set
			{
				// Keeps the field and the text box in step; a null from a cancelled browse leaves
				// the box empty.
				secondFilePathName = value;
				secondFileText.Text = secondFilePathName;
			}
			get
			{
				return secondFilePathName;
			}
		}

		private string FirstFilePathName
		{
			set
			{
				firstFilePathName = value;
				firstFileText.Text = firstFilePathName;
			}
			get
			{
				return firstFilePathName;
			}
		}

		private string DataPath
		{
			get
			{
				// Appends a Data subfolder, e.g. a DefaultData of D:\Sys gives D:\Sys\Data.
				return SystemControl.SystemPath.DefaultData + @"\Data";
			}
		}

		/// <summary>
		/// Returns the chosen file, or null when the user cancels or any step throws; exceptions
		/// are logged here and not rethrown.
		/// </summary>
		private string GetPathName()
		{
         string path = null;
         try
         {
            if(!Directory.Exists(DataPath))
            {
               Directory.CreateDirectory(DataPath);
            }
            // Only the first browse sets the start folder; RestoreDirectory stops the dialog from
            // moving the process's current directory.
            if(recallDialog.InitialDirectory == "")
            {
               recallDialog.InitialDirectory = @DataPath;
            }
            recallDialog.Title = "Select File";
            recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
            recallDialog.FilterIndex = 1;
            recallDialog.RestoreDirectory = true;
            if(recallDialog.ShowDialog() == DialogResult.OK)
            {
               path = recallDialog.FileName;
            }
				
         }
         catch(Exception e)
         {
            WriteErrorToEventLog("Error in recalling.", e);
         }
         return path;
		}

		private void browseFirstFileBtn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			// A cancelled browse returns null, which replaces any path picked before.
			FirstFilePathName = GetPathName();
		}

		private void browseSecondFileBtn_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel.Text = " ";
			SecondFilePathName = GetPathName();
		}


		private void cancelBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private MTEnum.CalFilesErrorEnum ErrMsg
		{
			set
			{
				errMsg = value;
			}
			get
			{
				return errMsg;
			}

		}

		/// <summary>
		/// Any result not listed in the switch leaves the label as set before, but the form is
		/// still re-enabled.
		/// </summary>
		private void UpdateStatusLabel()
		{
			switch(ErrMsg)
			{
				case MTEnum.CalFilesErrorEnum.Merged:
					toolStripStatusLabel.ForeColor = Color.Green;
					toolStripStatusLabel.Text = "Cal Merge Completed.";
					MessageBox.Show(this, "Cal Merge Completed.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
					break;
				case MTEnum.CalFilesErrorEnum.CheckIfFilesValidFail:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "File is Invalid.";
					MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					break;
				case MTEnum.CalFilesErrorEnum.ErrorTwoCalTypeDiff:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "Invalid cal type.";
					MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					break;
				case MTEnum.CalFilesErrorEnum.ErrorInRecRecalType:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "Invalid receiver type.";
					MessageBox.Show(this, "Wrong receiver Type, must have compatible receiver type for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					break;
				case MTEnum.CalFilesErrorEnum.FilesDoesNotExist:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "File does not exist.";
					MessageBox.Show(this, "Must have valid cal in file.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				case MTEnum.CalFilesErrorEnum.NoRecTypesAvailable:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "Invalid receiver type.";
					MessageBox.Show(this, "Receiver type not available.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					break;
				case MTEnum.CalFilesErrorEnum.RecRecalTypeNotValid:
					toolStripStatusLabel.ForeColor = Color.Red;
					toolStripStatusLabel.Text = "File is invalid.";
					MessageBox.Show(this, "File is invalid. Possibly incompatible ports in file and current available ports.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
			// Undoes the Enabled = false set by the merge click, so the user can browse or merge
			// again.
			Enabled = true;
			Invalidate();
		}

		private void performCalMergeBtn_Click(object sender, EventArgs e)
		{
			// A merge is refused while the calibrator reports it is in its RF cal state.
			if(MTcalibrator.InRFCalState)
			{
				MessageBox.Show(this, "Not allow when in RFCalState. Please try again later or abort current cal.", 
					"Not allowed at this time.");
			}
			else
			{	
				try
				{
					try
					{
						toolStripStatusLabel.ForeColor = Color.Blue;
						toolStripStatusLabel.Text = "Please Wait, Cal Merge in Progress...";
						// The form stays disabled during the synchronous PerformCalMerge call, so
						// no second merge or browse can start meanwhile.
						Enabled = false;
						ErrMsg = MTcalibrator.PerformCalMerge(FirstFilePathName, SecondFilePathName);
						// Runs UpdateStatusLabel on the control's own thread, posting it through
						// BeginInvoke when called from another thread.
						if(InvokeRequired)
							BeginInvoke(new MethodInvoker(UpdateStatusLabel));
						else
							UpdateStatusLabel();
					}
					catch(VNAException.VNAArgumentException ae)
					{
						// Argument errors from the middle tier are shown to the user; any other
						// exception only goes to the event log. Both paths re-enable the form.
						Enabled = true;
						toolStripStatusLabel.Text = "Cal Merge Failed.";
						MessageBox.Show(this, ae.Message);

					}
					catch(Exception ex)
					{
						Enabled = true;
						toolStripStatusLabel.Text = "Cal Merge Failed.";
						WriteErrorToEventLog(ex);
					}
				}
				finally
				{
					// Set after every merge attempt, whether it succeeded or failed, but not when
					// the RF cal state guard refused the merge.
					SendCommit = true;
				}
			}
		}


		protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
		{
			// Adds nothing to the base handler.
			base.numericEntries_Leave_Generic (sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalMergeDlg));
         this.browseXBtn = new System.Windows.Forms.Button();
         this.browseYBtn = new System.Windows.Forms.Button();
         this.performCalMergeBtn = new System.Windows.Forms.Button();
         this.cancelBtn = new System.Windows.Forms.Button();
         this.firstFileText = new System.Windows.Forms.TextBox();
         this.secondFileText = new System.Windows.Forms.TextBox();
         this.instrTxtBox = new System.Windows.Forms.RichTextBox();
         this.firstFileLabel = new System.Windows.Forms.Label();
         this.secondFileLabel = new System.Windows.Forms.Label();
         this.statusStrip = new System.Windows.Forms.StatusStrip();
         this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
         this.scrollablePanel.SuspendLayout();
         this.toolStripContainer.ContentPanel.SuspendLayout();
         this.toolStripContainer.SuspendLayout();
         this.statusStrip.SuspendLayout();
         this.SuspendLayout();
         // 
         // scrollablePanel
         // 
         this.scrollablePanel.Controls.Add(this.statusStrip);
         this.scrollablePanel.Controls.Add(this.secondFileLabel);
         this.scrollablePanel.Controls.Add(this.firstFileLabel);
         this.scrollablePanel.Controls.Add(this.secondFileText);
         this.scrollablePanel.Controls.Add(this.firstFileText);
         this.scrollablePanel.Controls.Add(this.cancelBtn);
         this.scrollablePanel.Controls.Add(this.performCalMergeBtn);
         this.scrollablePanel.Controls.Add(this.browseYBtn);
         this.scrollablePanel.Controls.Add(this.browseXBtn);
         this.scrollablePanel.Controls.Add(this.instrTxtBox);
         this.scrollablePanel.Size = new System.Drawing.Size(451, 296);
         // 
         // toolStripContainer
         // 
         this.toolStripContainer.BottomToolStripPanelVisible = true;
         this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 296);
         this.toolStripContainer.LeftToolStripPanelVisible = true;
         this.toolStripContainer.RightToolStripPanelVisible = true;
         this.toolStripContainer.Size = new System.Drawing.Size(451, 321);
         this.toolStripContainer.TopToolStripPanelVisible = true;
         // 
         // browseXBtn
         // 
         this.browseXBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.browseXBtn.Location = new System.Drawing.Point(325, 174);
         this.browseXBtn.Name = "browseXBtn";
         this.browseXBtn.Size = new System.Drawing.Size(87, 25);
         this.browseXBtn.TabIndex = 3;
         this.browseXBtn.Text = "Browse";
         this.browseXBtn.UseVisualStyleBackColor = true;
         this.browseXBtn.Click += new System.EventHandler(this.browseFirstFileBtn_Click);
         // 
         // browseYBtn
         // 
         this.browseYBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.browseYBtn.Location = new System.Drawing.Point(325, 205);
         this.browseYBtn.Name = "browseYBtn";
         this.browseYBtn.Size = new System.Drawing.Size(87, 25);
         this.browseYBtn.TabIndex = 5;
         this.browseYBtn.Text = "Browse";
         this.browseYBtn.UseVisualStyleBackColor = true;
         this.browseYBtn.Click += new System.EventHandler(this.browseSecondFileBtn_Click);
         // 
         // performCalMergeBtn
         // 
         this.performCalMergeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.performCalMergeBtn.Location = new System.Drawing.Point(175, 248);
         this.performCalMergeBtn.Name = "performCalMergeBtn";
         this.performCalMergeBtn.Size = new System.Drawing.Size(99, 34);
         this.performCalMergeBtn.TabIndex = 7;
         this.performCalMergeBtn.Text = "Perform Cal Merge";
         this.performCalMergeBtn.UseVisualStyleBackColor = true;
         this.performCalMergeBtn.Click += new System.EventHandler(this.performCalMergeBtn_Click);
         // 
         // cancelBtn
         // 
         this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cancelBtn.Location = new System.Drawing.Point(325, 245);
         this.cancelBtn.Name = "cancelBtn";
         this.cancelBtn.Size = new System.Drawing.Size(87, 34);
         this.cancelBtn.TabIndex = 8;
         this.cancelBtn.Text = "Close";
         this.cancelBtn.UseVisualStyleBackColor = true;
         this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
         // 
         // firstFileText
         // 
         this.firstFileText.Location = new System.Drawing.Point(147, 175);
         this.firstFileText.Name = "firstFileText";
         this.firstFileText.ReadOnly = true;
         this.firstFileText.Size = new System.Drawing.Size(172, 20);
         this.firstFileText.TabIndex = 2;
         this.firstFileText.Text = "Select file";
         // 
         // secondFileText
         // 
         this.secondFileText.Location = new System.Drawing.Point(147, 208);
         this.secondFileText.Name = "secondFileText";
         this.secondFileText.ReadOnly = true;
         this.secondFileText.Size = new System.Drawing.Size(172, 20);
         this.secondFileText.TabIndex = 4;
         this.secondFileText.Text = "Select file";
         // 
         // instrTxtBox
         // 
         this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.instrTxtBox.Location = new System.Drawing.Point(13, 13);
         this.instrTxtBox.Name = "instrTxtBox";
         this.instrTxtBox.ReadOnly = true;
         this.instrTxtBox.Size = new System.Drawing.Size(424, 155);
         this.instrTxtBox.TabIndex = 1;
         this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
         // 
         // firstFileLabel
         // 
         this.firstFileLabel.AutoSize = true;
         this.firstFileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.firstFileLabel.Location = new System.Drawing.Point(10, 180);
         this.firstFileLabel.Name = "firstFileLabel";
         this.firstFileLabel.Size = new System.Drawing.Size(57, 13);
         this.firstFileLabel.TabIndex = 0;
         this.firstFileLabel.Text = "First File:";
         // 
         // secondFileLabel
         // 
         this.secondFileLabel.AutoSize = true;
         this.secondFileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.secondFileLabel.Location = new System.Drawing.Point(10, 211);
         this.secondFileLabel.Name = "secondFileLabel";
         this.secondFileLabel.Size = new System.Drawing.Size(73, 13);
         this.secondFileLabel.TabIndex = 0;
         this.secondFileLabel.Text = "Second File:";
         // 
         // statusStrip
         // 
         this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
         this.statusStrip.Location = new System.Drawing.Point(0, 282);
         this.statusStrip.Name = "statusStrip";
         this.statusStrip.Size = new System.Drawing.Size(437, 22);
         this.statusStrip.TabIndex = 13;
         this.statusStrip.Text = "statusStrip1";
         // 
         // toolStripStatusLabel
         // 
         this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
         this.toolStripStatusLabel.Name = "toolStripStatusLabel";
         this.toolStripStatusLabel.Size = new System.Drawing.Size(170, 17);
         this.toolStripStatusLabel.Text = "Please Wait Cal Merge in Progress";
         // 
         // CalMergeDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(451, 321);
         this.DialogName = "ManualAdapterRemovalDlg";
         this.Name = "CalMergeDlg";
         this.ShowIcon = false;
         this.Text = "Cal Merge";
         this.scrollablePanel.ResumeLayout(false);
         this.scrollablePanel.PerformLayout();
         this.toolStripContainer.ContentPanel.ResumeLayout(false);
         this.toolStripContainer.ResumeLayout(false);
         this.toolStripContainer.PerformLayout();
         this.statusStrip.ResumeLayout(false);
         this.statusStrip.PerformLayout();
         this.ResumeLayout(false);

      }
		#endregion
	}
}
