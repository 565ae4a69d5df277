/*
 * Shows the pulse modes as a radio group of five menu items and keeps them in step with
 * CurrentApp.PulseSetup. A click maps the item's Name to an MTEnum.PulseMode and writes it to
 * PulseSetup.PulseMode. Whether that succeeds or fails, the menu then sets SendCommit and returns
 * to the previous menu. When the setup rejects the mode with VNAArgumentException, an error dialog
 * built from the last validation result is shown. While subscribed, PulseModeChangeEvent and
 * updateLocalVariables both go through SetParam to mark the active item, and subscribeEvent
 * records whether the handler is attached so it is removed at most once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using SolriFen.Properties;
using ACMTPublic = AC_MiddleTierPublic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public class PulseMeasurementMenu : BaseMenuControl
    {
        private SubRMenuItem profilingSel;
        private System.Windows.Forms.ToolStripSeparator profilingSelSeparator;
        private SubRMenuItem pointInPulseSel;
        private System.Windows.Forms.ToolStripSeparator pointInPulseSelSeparator;
        private SubRMenuItem pulseToPulseSel;
        private System.Windows.Forms.ToolStripSeparator pulsetoPulseSelSeparator;
        private SubRMenuItem continuousPointInPulseSel;
        private System.Windows.Forms.ToolStripSeparator continuousPointInPulseSelSeparator;
        private SubRMenuItem continuousProfilingSel;
        private System.Windows.Forms.ToolStripSeparator continuousProfilingSelSeparator;

        /// <summary>
        /// True only while PulseSetup_PulseModeChangeEvent is attached; SubscribeEvents sets it and
        /// UnsubscribeIfNeedTo clears it.
        /// </summary>
        private bool subscribeEvent = false;
        private System.ComponentModel.IContainer components = null;
        #region Constructors
        public PulseMeasurementMenu()
        {
            InitializeComponent();
            // have to set the carriage return in these things this way, you can't put the \n in the designer. 
            continuousProfilingSel.ParamLabel = "Continuous" + System.Environment.NewLine + "Profiling";
            continuousPointInPulseSel.ParamLabel = "Continuous" + System.Environment.NewLine + "Point-in-Pulse";
        }

        #endregion
        /// <summary>
        /// Read from CurrentApp on every access, so it follows whatever pulse setup the application
        /// holds at that moment.
        /// </summary>
        private ACMTPublic.IPulse PulseSetup 
        {
            get { return CurrentApp.PulseSetup;}
        }

        /// <summary>
        /// Marks the item matching val as active; a mode with no case here leaves every item
        /// unchanged.
        /// </summary>
        private void SetParam(MTEnum.PulseMode val)
        {
            switch (val)
            {
                case MTEnum.PulseMode.PulseToPulse:
                    pulseToPulseSel.ActiveItem = true;
                    break;
                case MTEnum.PulseMode.PointInPulse:
                    pointInPulseSel.ActiveItem = true;
                    break;
                case MTEnum.PulseMode.Profiling:
                    profilingSel.ActiveItem = true;
                    break;
                case MTEnum.PulseMode.ContinuousPointInPulse:
                    continuousPointInPulseSel.ActiveItem = true;
                    break;
                case MTEnum.PulseMode.ContinuousProfiling:
                    continuousProfilingSel.ActiveItem = true;
                    break;
            }
        }

		/// <summary>
		/// Returns true as soon as one receiver's MeasurementWidth is under 5e-9. For example,
		/// widths 10e-9 then 3e-9 give true at the second entry, and an empty PulseMeasurements
		/// gives false.
		/// </summary>
		private bool AnyWidthLessThanExpectedForP2P()
        {
            bool anyWidth = false;
            foreach(System.Collections.Generic.KeyValuePair<MTEnum.PulseReceiverType, ACMTPublic.IPulseMeasurementParameters> kvp in PulseSetup.PulseMeasurements)
            {
				if (kvp.Value.MeasurementWidth < 5e-9)
                {
                    anyWidth = true;
                    break;
                }
            }
            return anyWidth;
        }

		#region HandleSubClick - intercepted by individual menu
		protected override void HandleSubClick(BaseRMenuItem item)
		{
            // An item name that matches no case leaves newVal at Profiling, and that value is
            // still written to PulseSetup.
            MTEnum.PulseMode newVal = MTEnum.PulseMode.Profiling;
			try
			{
                string name = item.Name;
				switch (name)
				{
					case "profilingSel":
                        newVal = MTEnum.PulseMode.Profiling;
						break;
					case "pointInPulseSel":
						newVal = MTEnum.PulseMode.PointInPulse;
						break;
					case "pulseToPulseSel":
                        newVal = MTEnum.PulseMode.PulseToPulse;
						break;
					case "continuousPointInPulseSel":
						newVal = MTEnum.PulseMode.ContinuousPointInPulse;
						break;
					case "continuousProfilingSel":
						newVal = MTEnum.PulseMode.ContinuousProfiling;
						break;
				}
				this.PulseSetup.PulseMode = newVal;
			}
            catch (VNAArgumentException)
            {
                // No dialog is shown when the overall status is WidthResolution. Any other status
                // builds a message that replaces the setup result's leading phrase, and adds the 5
                // ns note only when pulse-to-pulse was requested and some width is below it.
                if (PulseSetup.LastConfigureAndValidateStatus.OveralStat != MTEnum.PulseValidStatus.WidthResolution)
				{
					string errStr =
						"Mode change will cause an invalid setup. Reverting back.... " + System.Environment.NewLine;
					errStr += "Please modify other settings in pulse config dialog or system frequency." + System.Environment.NewLine + System.Environment.NewLine;
					errStr += PulseSetup.LastConfigureAndValidateSetupResult.Replace("There is an invalid setup.",
																							"Change will cause the following to be invalid:");
					if (newVal == MTEnum.PulseMode.PulseToPulse && AnyWidthLessThanExpectedForP2P())
					{
						errStr += "Note for P2P minimum width is 5 ns.";
					}
					DialogResult res = System.Windows.Forms.MessageBox.Show(this, errStr, "Invalid Setup",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
            }
            catch (Exception exc)
            {                
                // Any other failure is only written to the console; the finally block still
                // commits and leaves the menu.
                Console.WriteLine(exc.Message);
            }
            finally
            {
				// Runs on success and after either catch, so the menu closes after every click,
				// valid or not.
				SendCommit = true;
				ReturnToPrevMenu();
			}
		}
		#endregion

		#region Menu Updating
		protected override void updateLocalVariables()
		{
			// Pulls the current mode from PulseSetup before the base refresh runs.
			this.SetParam(this.PulseSetup.PulseMode);

			base.updateLocalVariables();
		}

		private bool IsMenuApplicable()
		{
			return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.Pulse);
		}
		#endregion

		#region Event Subscriptions
		protected override void SubscribeEvents(bool subscribe)
		{
            base.SubscribeEvents(subscribe);

            if (subscribe)
			{
				// Refreshes before attaching the handler, so the items already show the current
				// mode when change events start arriving.
				if (IsMenuApplicable())
				{
					this.updateLocalVariables();
					this.PulseSetup.PulseModeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.PulseMode>>(PulseSetup_PulseModeChangeEvent);
					subscribeEvent = true;
				}
				else 
				{
					// When the pulse application is not the active one, the menu hands over to the
					// application menu instead of subscribing.
					UnsubscribeEventAndChangeToAppMenu();
				}
			}
			else
			{
				UnsubscribeIfNeedTo();
			}
		}

		protected override void UnsubscribeIfNeedTo()
		{
			if (subscribeEvent)
			{
				// Removing a newly created delegate works because delegates compare equal by
				// target and method.
				this.PulseSetup.PulseModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PulseMode>>(PulseSetup_PulseModeChangeEvent);
				subscribeEvent = false;
			}
		}

		private void PulseSetup_PulseModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseMode> e)
		{
			SetParam(e.ParamValue);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The Name values set here are the strings HandleSubClick switches on, so renaming an item
		/// breaks its mapping to a PulseMode. All five items share RadioGroupName pulseModeGrp.
		/// </summary>
		private void InitializeComponent()
		{
			this.profilingSel = new SubRMenuItem();
			this.profilingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.pointInPulseSel = new SubRMenuItem();
			this.pointInPulseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.pulseToPulseSel = new SubRMenuItem();
			this.pulsetoPulseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.continuousPointInPulseSel = new SubRMenuItem();
			this.continuousPointInPulseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.continuousProfilingSel = new SubRMenuItem();
			this.continuousProfilingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Pulse Mode";
			this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.profilingSel,
				this.profilingSelSeparator,
				this.pointInPulseSel,
				this.pointInPulseSelSeparator,
				this.pulseToPulseSel,
				this.pulsetoPulseSelSeparator,
				this.continuousPointInPulseSel,
				this.continuousPointInPulseSelSeparator,
				this.continuousProfilingSel,
				this.continuousProfilingSelSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(182, 337);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
			// 
			// profilingSel
			// 
			this.profilingSel.ActiveItem = false;
			this.profilingSel.AutoSize = false;
			this.profilingSel.HasAssociatedTable = false;
			this.profilingSel.IsRadio = true;
			this.profilingSel.Name = "profilingSel";
			this.profilingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.profilingSel.ParamLabel = "Profiling";
			this.profilingSel.RadioGroupName = "pulseModeGrp";
			this.profilingSel.RadioSelected = true;
			this.profilingSel.Rollover = false;
			this.profilingSel.ShowChecked = false;
			this.profilingSel.ShowHasSubMenu = false;
			this.profilingSel.ShowRadio = true;
			this.profilingSel.Size = new System.Drawing.Size(198, 58);
			this.profilingSel.SubMenuName = null;
			this.profilingSel.TableName = null;
			this.profilingSel.Text = "Profiling";
			this.profilingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// profilingSelSeparator
			// 
			this.profilingSelSeparator.Name = "profilingSelSeparator";
			this.profilingSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// pointInPulseSel
			// 
			this.pointInPulseSel.ActiveItem = false;
			this.pointInPulseSel.AutoSize = false;
			this.pointInPulseSel.HasAssociatedTable = false;
			this.pointInPulseSel.IsRadio = true;
			this.pointInPulseSel.Name = "pointInPulseSel";
			this.pointInPulseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.pointInPulseSel.ParamLabel = "Point-in-Pulse";
			this.pointInPulseSel.RadioGroupName = "pulseModeGrp";
			this.pointInPulseSel.RadioSelected = false;
			this.pointInPulseSel.Rollover = false;
			this.pointInPulseSel.ShowChecked = false;
			this.pointInPulseSel.ShowHasSubMenu = false;
			this.pointInPulseSel.ShowRadio = true;
			this.pointInPulseSel.Size = new System.Drawing.Size(198, 58);
			this.pointInPulseSel.SubMenuName = null;
			this.pointInPulseSel.TableName = null;
			this.pointInPulseSel.Text = "Point-in-Pulse";
			this.pointInPulseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// pointInPulseSelSeparator
			// 
			this.pointInPulseSelSeparator.Name = "pointInPulseSelSeparator";
			this.pointInPulseSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// pulseToPulseSel
			// 
			this.pulseToPulseSel.ActiveItem = false;
			this.pulseToPulseSel.AutoSize = false;
			this.pulseToPulseSel.HasAssociatedTable = false;
			this.pulseToPulseSel.IsRadio = true;
			this.pulseToPulseSel.Name = "pulseToPulseSel";
			this.pulseToPulseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.pulseToPulseSel.ParamLabel = "Pulse-to-Pulse";
			this.pulseToPulseSel.RadioGroupName = "pulseModeGrp";
			this.pulseToPulseSel.RadioSelected = false;
			this.pulseToPulseSel.Rollover = false;
			this.pulseToPulseSel.ShowChecked = false;
			this.pulseToPulseSel.ShowHasSubMenu = false;
			this.pulseToPulseSel.ShowRadio = true;
			this.pulseToPulseSel.Size = new System.Drawing.Size(198, 58);
			this.pulseToPulseSel.SubMenuName = null;
			this.pulseToPulseSel.TableName = null;
			this.pulseToPulseSel.Text = "Pulse-to-Pulse";
			this.pulseToPulseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// pulsetoPulseSelSeparator
			// 
			this.pulsetoPulseSelSeparator.Name = "pulsetoPulseSelSeparator";
			this.pulsetoPulseSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// continuousPointInPulseSel
			// 
			this.continuousPointInPulseSel.ActiveItem = false;
			this.continuousPointInPulseSel.AutoSize = false;
			this.continuousPointInPulseSel.HasAssociatedTable = false;
			this.continuousPointInPulseSel.IsRadio = true;
			this.continuousPointInPulseSel.Name = "continuousPointInPulseSel";
			this.continuousPointInPulseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.continuousPointInPulseSel.ParamLabel = "Continuous Pulse-to-Pulse";
			this.continuousPointInPulseSel.RadioGroupName = "pulseModeGrp";
			this.continuousPointInPulseSel.RadioSelected = false;
			this.continuousPointInPulseSel.Rollover = false;
			this.continuousPointInPulseSel.ShowChecked = false;
			this.continuousPointInPulseSel.ShowHasSubMenu = false;
			this.continuousPointInPulseSel.ShowRadio = true;
			this.continuousPointInPulseSel.Size = new System.Drawing.Size(198, 58);
			this.continuousPointInPulseSel.SubMenuName = null;
			this.continuousPointInPulseSel.TableName = null;
			this.continuousPointInPulseSel.Text = "Continuous Pulse-to-Pulse";
			this.continuousPointInPulseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// continuousPointInPulseSelSeparator
			// 
			this.continuousPointInPulseSelSeparator.Name = "continuousPointInPulseSelSeparator";
			this.continuousPointInPulseSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// continuousProfilingSel
			// 
			this.continuousProfilingSel.ActiveItem = false;
			this.continuousProfilingSel.AutoSize = false;
			this.continuousProfilingSel.HasAssociatedTable = false;
			this.continuousProfilingSel.IsRadio = true;
			this.continuousProfilingSel.Name = "continuousProfilingSel";
			this.continuousProfilingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.continuousProfilingSel.ParamLabel = "Continuos Profiling";
			this.continuousProfilingSel.RadioGroupName = "pulseModeGrp";
			this.continuousProfilingSel.RadioSelected = false;
			this.continuousProfilingSel.Rollover = false;
			this.continuousProfilingSel.ShowChecked = false;
			this.continuousProfilingSel.ShowHasSubMenu = false;
			this.continuousProfilingSel.ShowRadio = true;
			this.continuousProfilingSel.Size = new System.Drawing.Size(198, 58);
			this.continuousProfilingSel.SubMenuName = null;
			this.continuousProfilingSel.TableName = null;
			this.continuousProfilingSel.Text = "Continuos Profiling";
			this.continuousProfilingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// continuousProfilingSelSeparator
			// 
			this.continuousProfilingSelSeparator.Name = "continuousProfilingSelSeparator";
			this.continuousProfilingSelSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// PulseMeasurementMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "PulseMeasurementMenu";
			this.Name = "PulseMeasurementMenu";
			this.Size = new System.Drawing.Size(184, 634);
			this.Title = "Pulse Mode";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
