/*
 * Runs an SQM power calibration on the Int_src1 entry of HardwareCal.SQMPowerCals and shows its
 * errors and warnings. Two events feed the dialog: power meter errors and display-info messages
 * carrying a double. Each handler stores what it received in a field, then marshals to the UI
 * thread to update a message box or the red warning label. startCal clears the warning, resets
 * CalCounter and calls Perform. It maps thrown exceptions to messages, log entries and allowAbort
 * calls, and sets SendCommit on every exit. SubscribeEvents must be called with true and later
 * with false in pairs, so that each handler is attached once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SQMPowerCalDlg : BaseHardwareCalDialogControl
    {
      
            #region Member Variables
            /// <summary>
            /// Set by the power meter error handler and read by displayPowerMeterErrorMessage on
            /// the UI thread. It holds only the latest error.
            /// </summary>
            private PowerMeterError powerMeterError;
            /// <summary>
            /// Backs WarningMsgVisible. It starts false, matching the designer setting that hides
            /// warningLabel.
            /// </summary>
            private bool warningMsgVisible = false;
            #endregion

            #region Constructor
            public SQMPowerCalDlg()
        {
            this.InitializeComponent();
          
        }
            #endregion
           
            #region Properties
            public Label label1;

            /// <summary>
            /// The internal source of the port the SQM cal menu chose.
            /// </summary>
            public IntSrcEnum Source { get; set; }
            private bool WarningMsgVisible
            {
                get { return warningMsgVisible; }
                set { warningMsgVisible = value; }

            }

            /// <summary>
            /// Holds the text pushed to warningLabel by updateWarningMessage. Its backing field
            /// warningMsg starts as an empty string.
            /// </summary>
            private string WarningMsg

            {
                get { return warningMsg; }
                set { warningMsg = value; }

            }
            #endregion
             #region Overrides
            /// <summary>
            /// The warning is cleared before the base reset runs, and abort is disabled after it.
            /// </summary>
            protected override void resetLocalVariables()
            {
                ClearWarningMessage();
                base.resetLocalVariables();
                this.allowAbort(false);
            }
            /// <summary>
            /// Both events are taken from the Int_src1 entry, the same entry startCal performs; the
            /// Source property is not consulted. Delegate equality lets the unsubscribe branch
            /// remove the handlers using new delegate instances.
            /// </summary>
            protected override void SubscribeEvents(bool subscribe)
            {
                base.SubscribeEvents(subscribe);
                if (subscribe)
                {
                    this.HardwareCal.SQMPowerCals[IntSrcEnum.Int_src1].PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(SQMPowerCalDlg_PowerMeterErrorEvent);
                    this.HardwareCal.SQMPowerCals[IntSrcEnum.Int_src1].SqmPowerCalDisplayInfoWithDoubleValueEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(SQMPowerCalDlg_SqmPowerCalDisplayInfoWithDoubleValueEvent);

                }
                else
                {
                    this.HardwareCal.SQMPowerCals[IntSrcEnum.Int_src1].PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(SQMPowerCalDlg_PowerMeterErrorEvent);
                    this.HardwareCal.SQMPowerCals[IntSrcEnum.Int_src1].SqmPowerCalDisplayInfoWithDoubleValueEvent -= new EventHandler<DisplayInfoOneParamEventArgs<double>>(SQMPowerCalDlg_SqmPowerCalDisplayInfoWithDoubleValueEvent);
                }
            }

            /// <summary>
            /// Only e.Msg is used, and the double value is ignored. For example, if e.Msg is "low
            /// power", the label shows "Warning: low power". The fields are set first because
            /// MethodInvoker passes no arguments, and Invoke waits until the label has been
            /// updated.
            /// </summary>
            void SQMPowerCalDlg_SqmPowerCalDisplayInfoWithDoubleValueEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
            {
                this.WarningMsg = "Warning: " + e.Msg ;
                this.WarningMsgVisible = true;

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.updateWarningMessage));
                }
                else
                {
                    this.updateWarningMessage();
                }
            }

            private void ClearWarningMessage()
            {

                // The label is left visible but shows a single space. After the first clear, the
                // label that the designer hid stays on screen with blank text. This method writes
                // to the label directly rather than through Invoke, so callers must already be on
                // the UI thread.
                this.WarningMsgVisible = true;
                this.WarningMsg = " ";
                this.updateWarningMessage();

            }

            private void updateWarningMessage()
            {
                // Both values come from the fields the caller set just before, so the label always
                // shows the last warning or clear.
                this.warningLabel.Visible = this.WarningMsgVisible;
                this.warningLabel.Text = this.WarningMsg;
            }

            void SQMPowerCalDlg_PowerMeterErrorEvent(object sender, TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
            {
                // The error is stored before the thread switch because
                // displayPowerMeterErrorMessage takes no arguments and reads the field instead.
                this.powerMeterError = e.Arg1;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.displayPowerMeterErrorMessage));
                }
                else
                {
                    this.displayPowerMeterErrorMessage();
                }
            }
            private void displayPowerMeterErrorMessage()
            {
                // NotFound and OutOfRange show a modal error box. Every branch, including unknown
                // values, ends with allowAbort(false).
                switch (this.powerMeterError)
                {
                    case PowerMeterError.NotFound:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.allowAbort(false);
                        break;
                    case PowerMeterError.OutOfRange:
                        MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.allowAbort(false);
                        break;
                    default:
                        this.allowAbort(false);
                        break;
                }
            }
            protected override void startCal()
            {
                try
                {
                    // The warning is cleared and CalCounter reset before each Perform, so a
                    // message from an earlier run does not remain on screen during this one.
                    ClearWarningMessage();
                    this.CalCounter = 0;
                    this.HardwareCal.SQMPowerCals[IntSrcEnum.Int_src1].Perform();
                }
                catch (VNASystemException ex)
                {
                    // UserAbortedCalibration is the only case that passes true to allowAbort.
                    switch (ex.ErrorCode)
                    {
                        case ExceptionEnum.UserAbortedCalibration:
                            allowAbort(true);
                            break;
                        case ExceptionEnum.PowerMeterNotDetected:
                            MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.allowAbort(false);
                            break;
                        default:
                            WriteErrorToEventLog(
                    "Error When Trigger SQM Power Cal:" + ex);
                            this.allowAbort(false);
                            break;
                    }
                }
                catch (VNAArgumentException ex)
                {
                    // Here a VNAArgumentException is only logged: no message box is shown and
                    // allowAbort is not called.
                    WriteErrorToEventLog(
                        "Error When Trigger SQM Power Cal" + ex);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged by its message only.
                    WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    // Runs on every exit path, so SendCommit is set whether Perform succeeded or
                    // threw.
                    base.SendCommit = true;
                }
            }
        #endregion
         /// <summary>
         /// Set to 0 at the start of every startCal.
         /// </summary>
         internal int CalCounter = 0;
         private String warningMsg = "";
         private System.ComponentModel.IContainer components = null;
         private System.Windows.Forms.RichTextBox instrTxtBox;
         protected System.Windows.Forms.Label warningLabel;
      
         #region Component Designer generated code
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
         /// The instructions text is loaded from the resources by ComponentResourceManager.
         /// warningLabel starts hidden with red text, and updateWarningMessage later controls its
         /// visibility. Each SetChildIndex(…, 0) call brings its control to the front, leaving
         /// warningLabel on top.
         /// </summary>
         private void InitializeComponent()
         {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQMPowerCalDlg));
             this.instrTxtBox = new System.Windows.Forms.RichTextBox();
             this.warningLabel = new System.Windows.Forms.Label();
             this.scrollablePanel.SuspendLayout();
             this.toolStripContainer.ContentPanel.SuspendLayout();
             this.toolStripContainer.SuspendLayout();
             this.SuspendLayout();
             // 
             // startCalButton
             // 
             this.startCalButton.Location = new System.Drawing.Point(171, 243);
             this.startCalButton.TabIndex = 1;
             // 
             // closeButton
             // 
             this.closeButton.Location = new System.Drawing.Point(440, 243);
             // 
             // abortCalButton
             // 
             this.abortCalButton.Location = new System.Drawing.Point(252, 243);
             this.abortCalButton.TabIndex = 2;
             // 
             // calStatusLabel
             // 
             this.calStatusLabel.Location = new System.Drawing.Point(69, 217);
             this.calStatusLabel.TabIndex = 0;
             // 
             // percentageLabel
             // 
             this.percentageLabel.Location = new System.Drawing.Point(475, 192);
             this.percentageLabel.TabIndex = 0;
             // 
             // calProgressBar
             // 
             this.calProgressBar.Location = new System.Drawing.Point(72, 182);
             this.calProgressBar.TabIndex = 0;
             // 
             // scrollablePanel
             // 
             this.scrollablePanel.Controls.Add(this.warningLabel);
             this.scrollablePanel.Controls.Add(this.instrTxtBox);
             this.scrollablePanel.Size = new System.Drawing.Size(542, 272);
             this.scrollablePanel.Controls.SetChildIndex(this.instrTxtBox, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
             this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
             // 
             // toolStripContainer
             // 
             this.toolStripContainer.BottomToolStripPanelVisible = true;
             // 
             // toolStripContainer.ContentPanel
             // 
             this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(542, 272);
             this.toolStripContainer.LeftToolStripPanelVisible = true;
             this.toolStripContainer.RightToolStripPanelVisible = true;
             this.toolStripContainer.Size = new System.Drawing.Size(542, 297);
             this.toolStripContainer.TopToolStripPanelVisible = true;
             // 
             // instrTxtBox
             // 
             this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
             this.instrTxtBox.Location = new System.Drawing.Point(49, 17);
             this.instrTxtBox.Name = "instrTxtBox";
             this.instrTxtBox.ReadOnly = true;
             this.instrTxtBox.Size = new System.Drawing.Size(453, 124);
             this.instrTxtBox.TabIndex = 1;
             this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
             // 
             // warningLabel
             // 
             this.warningLabel.AutoSize = true;
             this.warningLabel.ForeColor = System.Drawing.Color.Red;
             this.warningLabel.Location = new System.Drawing.Point(71, 166);
             this.warningLabel.Name = "warningLabel";
             this.warningLabel.Size = new System.Drawing.Size(50, 13);
             this.warningLabel.TabIndex = 0;
             this.warningLabel.Text = "Warning:";
             this.warningLabel.Visible = false;
             // 
             // SQMPowerCalDlg
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
             this.ClientSize = new System.Drawing.Size(542, 297);
             this.Name = "SQMPowerCalDlg";
             this.Text = "SQM Power Cal";
             this.scrollablePanel.ResumeLayout(false);
             this.scrollablePanel.PerformLayout();
             this.toolStripContainer.ContentPanel.ResumeLayout(false);
             this.toolStripContainer.ResumeLayout(false);
             this.toolStripContainer.PerformLayout();
             this.ResumeLayout(false);

         }
         #endregion

   }

    
}
