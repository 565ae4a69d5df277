/*
 * Lets the user rename the active trace of the current application. Each time the form becomes
 * visible and Channels is set, it takes the current application from the active channel. It then
 * copies the active trace's name into the text box, keeps it as the initial text, and resets the
 * validation flag. OK or the Return key writes the text back as the trace name, marks the edit
 * accepted and closes; Cancel restores the initial text and closes without writing. Callers read
 * GetLastValidateState afterwards to learn whether the name was accepted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTier;
using SolriFen.TablesDialogsComponents.Dialog_Items;

using System.Timers;
using SolriFen.Events;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class EditAltTraceDlg : BaseDialogControl
	{
		#region "Constructors"

		public EditAltTraceDlg()
		{
			InitializeComponent();
			ControlBox = false;
		}

		#endregion

		#region "Member variables"
	
		/// <summary>
		/// Status color and text are kept in fields so UpdateStatusStrip can read them after being
		/// marshalled to the UI thread.
		/// </summary>
		private  Color statusStripColor = Color.Green;
		private string statusStripMsg = "";
		/// <summary>
		/// Set true only by a successful OK, and reset to false each time the form is shown.
		/// </summary>
		private bool lastValidate = false;
		private string initialText = "";
		private ITrace activeTrace = null;

		/// <summary>
		/// This class's own container, separate from the base class's private one. Each Dispose
		/// override frees its own container and then chains upward.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button cancelBtn;
		private Button okBtn;
		private RichTextBox instructionLO;
		private Label passwordLO;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabel;
		private TextBox namePE;

		#endregion

		#region "Properties"

		internal bool GetLastValidateState()
		{
			return lastValidate;
		}

		private bool LastValidate
		{
			get { return lastValidate; }
			set { lastValidate = value; }
		}

		#endregion

		#region "Event Members"

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			
			// Without Channels there is no active channel to read, so visibility changes are
			// ignored.
			if ( Channels != null )
			{
				SubscribeEvents(Visible);
			}
		}

		#endregion

		protected void updateBaseLocalVariables()
		{
			lastValidate = false;
			// The trace is read fresh on every showing, so the dialog edits whichever trace is
			// active at that moment.
			activeTrace = CurrentApp.TraceCollection.ActiveTrace;
			initialText = activeTrace.TraceName;
			namePE.Text = activeTrace.TraceName;
			UpdateStatusLabel(Color.Green, " ");
		}

		protected void SubscribeEvents(bool subscribe)
		{
			// Runs on both showing and hiding, so CurrentApp follows the active channel's
			// application.
			CurrentApp = Channels.ActiveChannel.CurrentApplication;

			if (subscribe)
			{
				UpdateStatusLabel(Color.Green, " ");
				updateBaseLocalVariables();
			}
			else
			{

			}
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			try
			{
				UpdateStatusLabel(Color.Green, "Closing...Please Wait.");	
				ClearPasswordRoutine();
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Exception caught in cancelBtn_Click of DiagnosticPasswordDlg.", ex);
			}
			finally
			{
				// Close is in the finally block, so the dialog closes even if restoring the text
				// throws.
				Close();
			}
		}
		#region "Helper functions"

		/*===== UpdateStatusStrip =================================================================
		Purpose:
		 Show the current status message in its color on the status strip.
		Parameters:
		Returns:
		==========================================================================================*/
		private void UpdateStatusStrip()
		{
			toolStripStatusLabel.ForeColor = statusStripColor;
			toolStripStatusLabel.Text = statusStripMsg;
			Invalidate();
		}

		/*===== UpdateStatusLabel =================================================================
		 Store the status message and color, and update the status strip on the UI thread.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void UpdateStatusLabel(Color color, string displayText)
		{
			statusStripColor = color;
			statusStripMsg = displayText;

			// Invoke waits for the UI thread, so the strip shows the new text before this method
			// returns.
			if (InvokeRequired)
				Invoke(new MethodInvoker(UpdateStatusStrip));
			else
				UpdateStatusStrip();
						
		}

		/*===== ClearPasswordRoutine =================================================================
		 Restore the name entry on the UI thread.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void ClearPasswordRoutine()
		{

			if (InvokeRequired)
				Invoke(new MethodInvoker(ClearPasswordText));
			else
				ClearPasswordText();
			
		}

		/*===== ClearPasswordText =================================================================
		 Restore the name entry to its initial text.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void ClearPasswordText()
		{
			// Replaces any typed text with the name captured when the form was shown.
			namePE.Clear();
			namePE.Text = initialText;
		}

		#endregion
		#region "Helper methods"

		/*===== DisableSelf =================================================================
		 Disable self.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void DisableSelf()
		{
			
			this.Enabled = false;
			Invalidate();
		}

		/*===== EnableSelf =================================================================
		 Enable  self.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void EnableSelf()
		{
			
			this.Enabled = true;
			Invalidate();
		}

		/*===== DisableEnableSelf =================================================================
		 Enable or disable self.
		 Parameters:
		 Returns:...
		==========================================================================================*/
		private void DisableEnableSelf(bool flag)
		{
			// True enables the form and false disables it; either change is marshalled to the UI
			// thread when called from another thread.
			if (flag)
			{
				if (InvokeRequired)
					Invoke(new MethodInvoker(EnableSelf));
				else
					EnableSelf();
			}
			else
			{
				if (InvokeRequired)
					Invoke(new MethodInvoker(DisableSelf));
				else
					DisableSelf();
			}
		}

		#endregion

		private void doneBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// If renaming throws, lastValidate stays false and the dialog stays open, with the
				// error logged.
				activeTrace.TraceName = namePE.Text;
				lastValidate = true;
				Close();
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Exception caught in doneBtn_Click of DiagnosticPasswordDlg.", ex);
			}
			finally
			{
			}
		}

		private void namePE_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Clears the status message as soon as the user types. Once the message is empty it no
			// longer equals a single space, so each later key press repeats the update.
			if (statusStripMsg.CompareTo(" ") != 0)
				UpdateStatusLabel(Color.Green, "");
		}

		private void namePE_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:    //Code is 13 for pressing return
					// Return behaves like OK. Passing null sender and args is fine because
					// doneBtn_Click reads neither.
					doneBtn_Click(null, null);
					break;
				default:
					break;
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Runs after the base constructor, so it adds its controls into the base's
		/// scrollablePanel, resizes the base containers, and turns the four tool strip panels back
		/// on. The name box MaxLength of 12 matches the limit stated in the instruction text.
		/// </summary>
		private void InitializeComponent()
		{
			this.okBtn = new Button();
			this.cancelBtn = new Button();
			this.instructionLO = new RichTextBox();
			this.passwordLO = new Label();
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLabel = new ToolStripStatusLabel();
			this.namePE = new TextBox();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.namePE);
			this.scrollablePanel.Controls.Add(this.statusStrip);
			this.scrollablePanel.Controls.Add(this.passwordLO);
			this.scrollablePanel.Controls.Add(this.instructionLO);
			this.scrollablePanel.Controls.Add(this.cancelBtn);
			this.scrollablePanel.Controls.Add(this.okBtn);
			this.scrollablePanel.Size = new Size(407, 217);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			this.toolStripContainer.ContentPanel.Size = new Size(407, 217);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new Size(407, 242);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// okBtn
			// 
			this.okBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
			this.okBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
			this.okBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.okBtn.Location = new Point(137, 144);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new Size(73, 34);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new EventHandler(this.doneBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cancelBtn.Location = new Point(240, 144);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new Size(73, 34);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
			// 
			// instructionLO
			// 
			this.instructionLO.BorderStyle = BorderStyle.None;
			this.instructionLO.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.instructionLO.Location = new Point(30, 31);
			this.instructionLO.Name = "instructionLO";
			this.instructionLO.ReadOnly = true;
			this.instructionLO.Size = new Size(344, 46);
			this.instructionLO.TabIndex = 1;
			this.instructionLO.Text = "Enter Alternate Trace Name. Maximum of 12 characters allowed.  Select OK when done.";
			// 
			// passwordLO
			// 
			this.passwordLO.AutoSize = true;
			this.passwordLO.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.passwordLO.Location = new Point(27, 94);
			this.passwordLO.Name = "passwordLO";
			this.passwordLO.Size = new Size(57, 16);
			this.passwordLO.TabIndex = 0;
			this.passwordLO.Text = "Name: ";
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
			this.statusStrip.Location = new Point(0, 191);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new Size(403, 22);
			this.statusStrip.TabIndex = 10;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new Size(0, 17);
			// 
			// namePE
			// 
			this.namePE.Location = new Point(105, 90);
			this.namePE.MaxLength = 12;
			this.namePE.Name = "namePE";
			this.namePE.Size = new Size(222, 20);
			this.namePE.TabIndex = 11;
			this.namePE.KeyUp += new KeyEventHandler(this.namePE_KeyUp);
			this.namePE.KeyPress += new KeyPressEventHandler(this.namePE_KeyPress);
			// 
			// EditAltTraceDlg
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(407, 242);
			this.DialogName = "EditAltTraceDlg";
			this.Name = "EditAltTraceDlg";
			this.ShowIcon = false;
			this.Text = "Edit Alternate Trace Name";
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
