/*
 * Shows a touch menu of radio items for choosing the sweep type, writes the chosen type to
 * CurrentApp.SweepType and keeps the highlighted item in step with that setting. The constructor
 * builds the items with InitializeComponent, relabels them, and hides or disables the power items
 * according to the ValleNor value it is given. A click goes through HandleSubClick, which maps the
 * item's Name to a SweepTypeEnum and assigns it to CurrentApp. SubscribeEvents attaches to
 * SweepTypeChangeEvent and calls updateLocalVariables, so later changes from any source reach
 * SetSweepType through the handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	public class SweepTypesMenuKrakatoa : BaseMenuControl
	{
		/// <summary>
		/// Set once in the constructor and read only there, to decide which power sweep items are
		/// shown.
		/// </summary>
		ValleNor m_ValleNor;
		/// <summary>
		/// Last type read from CurrentApp or received from the change event; it is only passed on
		/// to SetSweepType.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
		private SubRMenuItem linearFreqSweepSel;
		private ToolStripSeparator linearFreqSweepSelSeparator;
		private SubRMenuItem linearFreqBasedSegmentedSweepSel;
		private ToolStripSeparator linearFreqBasedSegmentedSweepSeparator;
		private SubRMenuItem linearPowerSweepSel;
		private ToolStripSeparator linearPowerSweepSelSeparator;
		private SubRMenuItem logFreqSweepSel;
		private ToolStripSeparator logFreqSweepSelSeparator;
		private GroupSeparator freqSweepTypeGroupSeparator;
		private SubRMenuItem linearIndexBasedSegmentedSweepSel;
		private ToolStripSeparator linearIndexBasedSegmentedSweepSelSeparator;
		private SubRMenuItem sfPowerSweepSel;
		private ToolStripSeparator sfPowerSweepSelSeparator;
		private System.ComponentModel.IContainer components = null;

		public SweepTypesMenuKrakatoa(ValleNor valleNor)
		{
			m_ValleNor = valleNor;
			// Must come first, because the item fields stay null until InitializeComponent creates
			// them; the labels below then replace the designer labels, and Environment.NewLine
			// splits each label over two lines.
			InitializeComponent();
			linearFreqSweepSel.ParamLabel = "Frequency Sweep"; 
            linearFreqBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + System.Environment.NewLine + "(Freq-based)";
            linearIndexBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + System.Environment.NewLine + "(Index-based)";
            logFreqSweepSel.ParamLabel = "Frequency Sweep" + System.Environment.NewLine + "(Log)";
            linearPowerSweepSel.ParamLabel = "Power Sweep"+System.Environment.NewLine+"(CW Freq)";
            sfPowerSweepSel.ParamLabel = "Power Sweep" + System.Environment.NewLine + "(Swept Freq)";

			// For Chiayi and Danshui the CW-frequency power item and its separator are hidden, and
			// the swept-frequency power item is disabled.
			if (m_ValleNor == ValleNor.Chiayi || m_ValleNor == ValleNor.Danshui)
			{
				linearPowerSweepSel.Visible = false;
				linearPowerSweepSelSeparator.Visible = false;
				sfPowerSweepSel.Enabled = false;
			}

			// The swept-frequency power item is hidden for every ValleNor value, so for Chiayi and
			// Danshui it ends up both disabled and hidden.
			sfPowerSweepSel.Visible = false;
			sfPowerSweepSelSeparator.Visible = false;
		}

		/// <summary>
		/// Sets ActiveItem on the one item matching the type; enum values not listed here change
		/// nothing.
		/// </summary>
		private void SetSweepType(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
		{
			switch (type)
			{
				case SweepTypeEnum.STEPPED_FREQUENCY:
					linearFreqSweepSel.ActiveItem = true;
					break;

                case SweepTypeEnum.SEGMENTED_FREQUENCY:
                    linearFreqBasedSegmentedSweepSel.ActiveItem = true;
                    break;

                case SweepTypeEnum.INDEX_BASED_SEGMENTED:
                    linearIndexBasedSegmentedSweepSel.ActiveItem = true;
                    break;
				
				case SweepTypeEnum.LOG_FREQUENCY:
					logFreqSweepSel.ActiveItem = true;
					break;

				case SweepTypeEnum.LINEAR_POWER:
					linearPowerSweepSel.ActiveItem = true;
					break;

				case SweepTypeEnum.SCS_LINEARPOWER:
					sfPowerSweepSel.ActiveItem = true;
					break;
			}
		}

		/// <summary>
		/// Dispatches on item.Name, so the case strings must match the Name values set in
		/// InitializeComponent. An unmatched name still writes the default STEPPED_FREQUENCY to
		/// CurrentApp.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				SweepTypeEnum swType = SweepTypeEnum.STEPPED_FREQUENCY;
				switch (item.Name)
				{
					case ("linearFreqSweepSel"):
						linearFreqSweepSel.ActiveItem = true;
						swType = SweepTypeEnum.STEPPED_FREQUENCY;
						break;

                    case ("linearFreqBasedSegmentedSweepSel"):
                        linearFreqBasedSegmentedSweepSel.ActiveItem = true;
                        swType = SweepTypeEnum.SEGMENTED_FREQUENCY;
                        break;

                    case ("linearIndexBasedSegmentedSweepSel"):
                        linearIndexBasedSegmentedSweepSel.ActiveItem = true;
                        swType = SweepTypeEnum.INDEX_BASED_SEGMENTED;
                        break;

					case ("logFreqSweepSel"):
						logFreqSweepSel.ActiveItem = true;
						swType = SweepTypeEnum.LOG_FREQUENCY;
						break;

					case ("linearPowerSweepSel"):
						linearPowerSweepSel.ActiveItem = true;
						swType = SweepTypeEnum.LINEAR_POWER;
						break;

					case ("sfPowerSweepSel"):
						sfPowerSweepSel.ActiveItem = true;
						swType = SweepTypeEnum.SCS_LINEARPOWER;

						// Opens the EnterMFGCModeDialog before the sweep type is applied, unless
						// that dialog's DoNotShow flag is set.
						if (((SolriFen.TablesDialogsComponents.Dialogs.EnterMFGCModeDlg)TableDialogController.DialogControl.DialogCollection["EnterMFGCModeDialog"]).DoNotShow == false)
						{
							TableDialogController.ChangeDialog("EnterMFGCModeDialog");
						}
						break;

				}
				// The clicked item is already marked active before this assignment runs, so a
				// rejected assignment leaves that item highlighted.
				CurrentApp.SweepType = swType;
			}
			catch (AC_MiddleTierPublic.VNAException.VNAArgumentException av)
			{
				// A VNAArgumentException from the setter is shown to the user in a box titled "Not
				// Allowed".
				MessageBox.Show(this, av.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception e)
			{
				// Any other exception is only written to the console.
				System.Console.WriteLine(e.Message);
			}
			finally
			{
				// Runs on every path, including rejected or failed assignments.
				SendCommit = true;
			}
		}

		/// <summary>
		/// Sets the enabled state of the segmented and log items from the active channel's
		/// application type, then marks the item for CurrentApp's current sweep type, before the
		/// base update runs.
		/// </summary>
		protected override void updateLocalVariables()
		{
			AC_MiddleTierPublic.MTEnum.ApplicationEnum tmp = this.ActiveChannel.ApplicationType;

			// Segmented and log sweeps are allowed only in the S-parameter application
			// (TransmissionReflection, as the frequency menus name it). Linear frequency and
			// power items are not touched here.
			if (tmp != AC_MiddleTierPublic.MTEnum.ApplicationEnum.TransmissionReflection)
			{
				linearFreqBasedSegmentedSweepSel.Enabled = false;
				linearIndexBasedSegmentedSweepSel.Enabled = false;
				logFreqSweepSel.Enabled = false;
			}
			else
			{
				linearFreqBasedSegmentedSweepSel.Enabled = true;
				linearIndexBasedSegmentedSweepSel.Enabled = true;
				logFreqSweepSel.Enabled = true;
			}

			sweepType = CurrentApp.SweepType;
			SetSweepType(sweepType);
			
			base.updateLocalVariables();
		}

		// This method can be called anytime we should be starting or stopping
		// a particular event subscription.
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				// Subscribe to the particular event here
				CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
				// Refreshes the menu right after subscribing, so it shows any change that happened
				// while it was not listening.
				this.updateLocalVariables();
			}
			else
			{
				// Unsubscribe to the particular event here
				CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
			}
		}

		/// <summary>
		 /// WhenCurrentAppSweepTypeChange is invoked this function will update this menu.
		 /// </summary>
		private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
		{	
				// Only the highlighted item follows the new value; enabled states are recomputed
				// only in updateLocalVariables.
				sweepType = e.ParamValue;
				SetSweepType(sweepType);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit dispose, not from a finalizer;
			// the base class is disposed on both paths.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.linearFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearFreqBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqBasedSegmentedSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqSweepTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.linearIndexBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearIndexBasedSegmentedSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sfPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.sfPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sweep Types";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linearFreqSweepSel,
            this.linearFreqSweepSelSeparator,
            this.logFreqSweepSel,
            this.logFreqSweepSelSeparator,
            this.linearFreqBasedSegmentedSweepSel,
            this.linearFreqBasedSegmentedSweepSeparator,
            this.linearIndexBasedSegmentedSweepSel,
            this.linearIndexBasedSegmentedSweepSelSeparator,
            this.freqSweepTypeGroupSeparator,
            this.linearPowerSweepSel,
            this.linearPowerSweepSelSeparator,
            this.sfPowerSweepSel,
            this.sfPowerSweepSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 410);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
            // 
            // linearFreqSweepSel
            // 
            this.linearFreqSweepSel.ActiveItem = false;
            this.linearFreqSweepSel.AutoSize = false;
            this.linearFreqSweepSel.HasAssociatedTable = false;
            this.linearFreqSweepSel.IsRadio = true;
            this.linearFreqSweepSel.Name = "linearFreqSweepSel";
            this.linearFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqSweepSel.ParamLabel = "Linear Frequency Sweep";
            this.linearFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqSweepSel.RadioSelected = false;
            this.linearFreqSweepSel.Rollover = false;
            this.linearFreqSweepSel.ShowChecked = false;
            this.linearFreqSweepSel.ShowHasSubMenu = false;
            this.linearFreqSweepSel.ShowRadio = true;
            this.linearFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqSweepSel.SubMenuName = null;
            this.linearFreqSweepSel.TableName = null;
            this.linearFreqSweepSel.Text = "Linear Frequency Sweep";
            this.linearFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqSweepSelSeparator
            // 
            this.linearFreqSweepSelSeparator.Name = "linearFreqSweepSelSeparator";
            this.linearFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearFreqBasedSegmentedSweepSel
            // 
            this.linearFreqBasedSegmentedSweepSel.ActiveItem = false;
            this.linearFreqBasedSegmentedSweepSel.AutoSize = false;
            this.linearFreqBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearFreqBasedSegmentedSweepSel.IsRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Name = "linearFreqBasedSegmentedSweepSel";
            this.linearFreqBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqBasedSegmentedSweepSel.ParamLabel = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqBasedSegmentedSweepSel.RadioSelected = false;
            this.linearFreqBasedSegmentedSweepSel.Rollover = false;
            this.linearFreqBasedSegmentedSweepSel.ShowChecked = false;
            this.linearFreqBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearFreqBasedSegmentedSweepSel.ShowRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqBasedSegmentedSweepSel.SubMenuName = null;
            this.linearFreqBasedSegmentedSweepSel.TableName = null;
            this.linearFreqBasedSegmentedSweepSel.Text = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqBasedSegmentedSweepSeparator
            // 
            this.linearFreqBasedSegmentedSweepSeparator.Name = "linearFreqBasedSegmentedSweepSeparator";
            this.linearFreqBasedSegmentedSweepSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearPowerSweepSel
            // 
            this.linearPowerSweepSel.ActiveItem = false;
            this.linearPowerSweepSel.AutoSize = false;
            this.linearPowerSweepSel.HasAssociatedTable = false;
            this.linearPowerSweepSel.IsRadio = true;
            this.linearPowerSweepSel.Name = "linearPowerSweepSel";
            this.linearPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearPowerSweepSel.ParamLabel = "Power Sweep";
            this.linearPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearPowerSweepSel.RadioSelected = false;
            this.linearPowerSweepSel.Rollover = false;
            this.linearPowerSweepSel.ShowChecked = false;
            this.linearPowerSweepSel.ShowHasSubMenu = false;
            this.linearPowerSweepSel.ShowRadio = true;
            this.linearPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearPowerSweepSel.SubMenuName = null;
            this.linearPowerSweepSel.TableName = null;
            this.linearPowerSweepSel.Text = "Power Sweep";
            this.linearPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearPowerSweepSelSeparator
            // 
            this.linearPowerSweepSelSeparator.Name = "linearPowerSweepSelSeparator";
            this.linearPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // logFreqSweepSel
            // 
            this.logFreqSweepSel.ActiveItem = false;
            this.logFreqSweepSel.AutoSize = false;
            this.logFreqSweepSel.HasAssociatedTable = false;
            this.logFreqSweepSel.IsRadio = true;
            this.logFreqSweepSel.Name = "logFreqSweepSel";
            this.logFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logFreqSweepSel.ParamLabel = "Log Frequency Sweep";
            this.logFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.logFreqSweepSel.RadioSelected = false;
            this.logFreqSweepSel.Rollover = false;
            this.logFreqSweepSel.ShowChecked = false;
            this.logFreqSweepSel.ShowHasSubMenu = false;
            this.logFreqSweepSel.ShowRadio = true;
            this.logFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.logFreqSweepSel.SubMenuName = null;
            this.logFreqSweepSel.TableName = null;
            this.logFreqSweepSel.Text = "Log Frequency Sweep";
            this.logFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logFreqSweepSelSeparator
            // 
            this.logFreqSweepSelSeparator.Name = "logFreqSweepSelSeparator";
            this.logFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // freqSweepTypeGroupSeparator
            // 
            this.freqSweepTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.freqSweepTypeGroupSeparator.Name = "freqSweepTypeGroupSeparator";
            this.freqSweepTypeGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearIndexBasedSegmentedSweepSel
            // 
            this.linearIndexBasedSegmentedSweepSel.ActiveItem = false;
            this.linearIndexBasedSegmentedSweepSel.AutoSize = false;
            this.linearIndexBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearIndexBasedSegmentedSweepSel.IsRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Name = "linearIndexBasedSegmentedSweepSel";
            this.linearIndexBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearIndexBasedSegmentedSweepSel.ParamLabel = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearIndexBasedSegmentedSweepSel.RadioSelected = false;
            this.linearIndexBasedSegmentedSweepSel.Rollover = false;
            this.linearIndexBasedSegmentedSweepSel.ShowChecked = false;
            this.linearIndexBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearIndexBasedSegmentedSweepSel.ShowRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearIndexBasedSegmentedSweepSel.SubMenuName = null;
            this.linearIndexBasedSegmentedSweepSel.TableName = null;
            this.linearIndexBasedSegmentedSweepSel.Text = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearIndexBasedSegmentedSweepSelSeparator
            // 
            this.linearIndexBasedSegmentedSweepSelSeparator.Name = "linearIndexBasedSegmentedSweepSelSeparator";
            this.linearIndexBasedSegmentedSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // sfPowerSweepSel
            // 
            this.sfPowerSweepSel.ActiveItem = false;
            this.sfPowerSweepSel.AutoSize = false;
            this.sfPowerSweepSel.HasAssociatedTable = false;
            this.sfPowerSweepSel.IsRadio = true;
            this.sfPowerSweepSel.Name = "sfPowerSweepSel";
            this.sfPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sfPowerSweepSel.ParamLabel = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.sfPowerSweepSel.RadioSelected = false;
            this.sfPowerSweepSel.Rollover = false;
            this.sfPowerSweepSel.ShowChecked = false;
            this.sfPowerSweepSel.ShowHasSubMenu = false;
            this.sfPowerSweepSel.ShowRadio = true;
            this.sfPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.sfPowerSweepSel.SubMenuName = null;
            this.sfPowerSweepSel.TableName = null;
            this.sfPowerSweepSel.Text = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sfPowerSweepSelSeparator
            // 
            this.sfPowerSweepSelSeparator.Name = "sfPowerSweepSelSeparator";
            this.sfPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SweepTypesMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SweepTypesMenuKrakatoa";
            this.Name = "SweepTypesMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 686);
            this.Title = "Sweep Types";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
