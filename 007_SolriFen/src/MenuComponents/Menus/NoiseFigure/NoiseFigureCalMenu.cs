/*
 * Drives the Noise Figure calibration screen, offering Done and Abort items whose enabled state
 * follows the calComplete flag. Subscribing resets that flag and hooks the receiver cal module's
 * CompleteNeededMeasurementEvent, whose handler ends the cal the same way Done does. Done and a
 * confirmed Abort both leave for NoiseFigureSetupMenu, and Abort first asks the user with an
 * OK/Cancel box. HandleSubClick lets the base class see every click before acting on the item
 * name, and it always sets SendCommit afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
	public class NoiseFigureCalMenu : BaseMenuControl
	{
        private SolriFen.MenuComponents.SubRMenuItem DoneSelect;
        private System.Windows.Forms.ToolStripSeparator DoneSeparator;
        private SolriFen.MenuComponents.SubRMenuItem AbortSelect;
        private System.Windows.Forms.ToolStripSeparator AbortSeparator;

        #region Constructor
        public NoiseFigureCalMenu()
		{
			InitializeComponent();
            calComplete = false;
            // Done starts hidden; updateLocalVariables changes only Enabled, not Visible.
            DoneSelect.Visible = false;
        }

		#endregion

		#region Local Variables and Public Properties

        /// <summary>
        /// Decides which of Done or Abort is enabled; cleared on each subscribe.
        /// </summary>
        private bool calComplete = false;

        /// <summary>
        /// Re-read from CurrentApp on every SubscribeEvents call, so unsubscribing detaches from
        /// the module that is current at that moment.
        /// </summary>
        private IRcvrCalModule receiverCalModule = null;
		#endregion

		#region Methods and Events

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.DoneSelect = new SolriFen.MenuComponents.SubRMenuItem();
            this.DoneSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AbortSelect = new SolriFen.MenuComponents.SubRMenuItem();
            this.AbortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DoneSelect,
            this.DoneSeparator,
            this.AbortSelect,
            this.AbortSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(210, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // DoneSelect
            // 
            this.DoneSelect.ActiveItem = false;
            this.DoneSelect.AutoSize = false;
            this.DoneSelect.HasAssociatedTable = false;
            this.DoneSelect.Name = "DoneSelect";
            this.DoneSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DoneSelect.ParamLabel = "Done";
            this.DoneSelect.RadioGroupName = "";
            this.DoneSelect.RadioSelected = false;
            this.DoneSelect.Rollover = false;
            this.DoneSelect.ShowChecked = false;
            this.DoneSelect.ShowHasSubMenu = false;
            this.DoneSelect.ShowRadio = false;
            this.DoneSelect.Size = new System.Drawing.Size(198, 58);
            this.DoneSelect.SubMenuName = null;
            this.DoneSelect.TableName = null;
            this.DoneSelect.Text = "Done";
            this.DoneSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DoneSeparator
            // 
            this.DoneSeparator.Name = "DoneSeparator";
            this.DoneSeparator.Size = new System.Drawing.Size(208, 6);
            // 
            // AbortSelect
            // 
            this.AbortSelect.ActiveItem = false;
            this.AbortSelect.AutoSize = false;
            this.AbortSelect.HasAssociatedTable = false;
            this.AbortSelect.Name = "AbortSelect";
            this.AbortSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AbortSelect.ParamLabel = "Abort";
            this.AbortSelect.RadioGroupName = null;
            this.AbortSelect.RadioSelected = false;
            this.AbortSelect.Rollover = false;
            this.AbortSelect.ShowChecked = false;
            this.AbortSelect.ShowHasSubMenu = false;
            this.AbortSelect.ShowRadio = true;
            this.AbortSelect.Size = new System.Drawing.Size(198, 58);
            this.AbortSelect.SubMenuName = null;
            this.AbortSelect.TableName = null;
            this.AbortSelect.Text = "Abort";
            this.AbortSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AbortSeparator
            // 
            this.AbortSeparator.Name = "AbortSeparator";
            this.AbortSeparator.Size = new System.Drawing.Size(208, 6);
            // 
            // NoiseFigureCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureCalMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);
            String subClick = item.Name;
            try
            {
                switch (subClick)
                {
                    case "DoneSelect":
                        ExitCal();
                        break;
                    case "AbortSelect":
                        AbortCal();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors reaching here are printed to the console and swallowed, and the finally
                // still sets SendCommit.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Subscribe or unsubscribe from Middle Tier Events
        /// </summary>
        /// <param name="subscribe">if true, then subscribe to MiddleTier Events.  
        /// If false unsubscribe.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Fetched before the branch so that subscribe and unsubscribe both use the same module
            // reference.
            receiverCalModule = CurrentApp.RcvrCalModule;

            if (subscribe)
            {
                if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NoiseFigure))
                {
                    calComplete = false;
                    receiverCalModule.CompleteNeededMeasurementEvent += new EventHandler(receiverCal_CompleteNeededMeasurementEvent);
                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            else
            {
				// Removing with a new delegate works because delegates compare equal by target and
				// method.
				receiverCalModule.CompleteNeededMeasurementEvent -= new EventHandler(receiverCal_CompleteNeededMeasurementEvent);
            }
            // Runs on both subscribe and unsubscribe whenever the Noise Figure application
            // applies, re-deriving the enabled state of Done and Abort.
            if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NoiseFigure))
                updateLocalVariables();
 
        }

        protected override void updateLocalVariables()
        {
            if (calComplete)
            {
                DoneSelect.Enabled = true;
                AbortSelect.Enabled = false;
            }
            else
            {
                DoneSelect.Enabled = false;
                AbortSelect.Enabled = true;
            }
            base.updateLocalVariables();
        }

        /// <summary>
        /// Raised by the receiver cal module; ends the calibration as if Done had been chosen.
        /// </summary>
        void receiverCal_CompleteNeededMeasurementEvent(object sender, EventArgs e)
        {
            ExitCal();
        }

        /// <summary>
        /// Derived menus can override this abort flow. Choosing Cancel, or closing the box, leaves
        /// the user on this menu.
        /// </summary>
        protected virtual void AbortCal()
        {
            try
            {
                DialogResult result = DialogResult.None;

                result =
                    MessageBox.Show(this, "Abort current Calibration?", "Abort Cal",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    changeMenu("NoiseFigureSetupMenu", false);
                }
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog("Exception in AbortCal in NoiseFigureCalMenu.", exception);
            }
        }

        /// <summary>
        /// Whatever the try block does, the finally switches to NoiseFigureSetupMenu. If the try
        /// block throws, the error is logged and the user is warned that the cal may be invalid
        /// before the switch.
        /// </summary>
        protected virtual void ExitCal()
        {
            try
            {
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog("Exception caught when trying to exit in NoiseFigureCalMenu.", exception);
                DialogResult result = DialogResult.None;

                result =
                    MessageBox.Show(this, "Exception occurred, Cal may be invalid.", "Exception occurred",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
            }
            finally
            {
                changeMenu("NoiseFigureSetupMenu", false);
            }
        }

		#endregion
	}
}
