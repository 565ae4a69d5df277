/*
 * Builds the factory calibration menu with RF cal, receiver cal and IF normalization groups, and
 * routes each item's click to a named setup dialog or to the hardware IF calibration object. The
 * constructor hides the IF normalization group and hides and disables the receiver cal entry, so
 * only RF cal items show by default. When events are subscribed, the normalization toggle is
 * synced from the hardware setting; clicking the toggle writes the setting back. Both IF handlers
 * log any exception and then set SendCommit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	public class FactoryCalMenuKrakatoa : BaseMenuControl
	{
		#region IF Normalization
		/// <summary>
		/// Backing value for AutoIFNormalization; false matches the toggle's designer default of
		/// Selection1.
		/// </summary>
		bool autoIFNormalization = false;
		private SubRMenuItem rfCalSub;
		private System.Windows.Forms.ToolStripSeparator rfCalSubSeparator;
		private SubRMenuItem rcvrCalSub;
		private System.Windows.Forms.ToolStripSeparator rcvrCalSubSeparator;
		private MenuLabel RFCalLO;
		private System.Windows.Forms.ToolStripSeparator RFCalLOSeparator;
		private SubRMenuItem rfCalCalibrateSub;
		private System.Windows.Forms.ToolStripSeparator calibrateSubSeparator;
		private GroupSeparator rfRcvrGrpSeparator;
		private MenuLabel rcvrCalLO;
		private System.Windows.Forms.ToolStripSeparator rvcvrCalLOSeparator;
		private GroupSeparator rcvrCalGrpSeparator;
		private MenuLabel ifNormalizationLO;
		private System.Windows.Forms.ToolStripSeparator ifNormalizationLOSeparator;
		private ToggleRMenuItem ifNormalizationTypeTO;
		private SubRMenuItem triggerIFFunc;
		private System.Windows.Forms.ToolStripSeparator triggerIFFuncSeparator;
		private System.Windows.Forms.ToolStripSeparator ifNormalizationTypeTOSeparator;
		/// <summary>
		/// Only updates the toggle's display: true shows Selection2 ("AUTO"), false shows
		/// Selection1 ("MANUAL"). It never writes the hardware setting, which
		/// ifNormalizationTypeTO_Click does.
		/// </summary>
		bool AutoIFNormalization
		{
			get {return autoIFNormalization;}
			set 
			{
				autoIFNormalization = value;
				if(autoIFNormalization)
					ifNormalizationTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
				else
					ifNormalizationTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
			}
		}

		/// <summary>
		/// Shows or hides the whole IF normalization group, meaning its header, toggle, trigger
		/// item and their separators, as one unit.
		/// </summary>
		private void SetIFNormalizationVisible(bool visible)
		{
			ifNormalizationLO.Visible = visible;
			ifNormalizationLOSeparator.Visible = visible;
			ifNormalizationTypeTO.Visible = visible;
			ifNormalizationTypeTOSeparator.Visible = visible;
			triggerIFFunc.Visible = visible;
			triggerIFFuncSeparator.Visible = visible;
						
		}
		#endregion

		#region Construction and Cleanup
		public FactoryCalMenuKrakatoa()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Replaces the designer's one-line label with a two-line one, split by
			// Environment.NewLine.
			triggerIFFunc.ParamLabel = "Trigger" + System.Environment.NewLine + "IF Normalization";
			SetIFNormalizationVisible(false);
			rcvrCalSub.Enabled = false;
			rcvrCalSub.Visible = false;
			rcvrCalGrpSeparator.Visible = false;
			rcvrCalLO.Visible = false;
			rcvrCalSubSeparator.Visible = false;
		}
		#endregion

		#region Overrides
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);
			if(subscribe)
			{
				// Reads the current hardware value each time events are subscribed, so the toggle
				// matches it. Unsubscribing does nothing extra.
				AutoIFNormalization = SystemControl.Diagnostics.HardwareCal.IFCal.AutoIfNormalization;
			}
			else
			{
			}
		}
		#endregion
		#region Event Handlers
		private void rfCalSub_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.None;
			dlgResult = TableDialogController.DisplayDlgAndGetResult("FactoryRFCalSetup");
		}

		private void rfCalCalibrateSub_Click(object sender, System.EventArgs e)
		{
			// The flag stays true only for the duration of the dialog call and is cleared right
			// after it.
			SystemControl.DoNotSendGCSystemMsg = true;

			System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.None;
			dlgResult = TableDialogController.DisplayDlgAndGetResult("FactoryRFCalCalibrateDlg");	
			SystemControl.DoNotSendGCSystemMsg = false;
		}

		private void rcvrCalSub_Click(object sender, System.EventArgs e)
		{
			SystemControl.DoNotSendGCSystemMsg = true;
			System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.None;
			dlgResult = TableDialogController.DisplayDlgAndGetResult("FactoryRcvrCalCalibrateDlg");					
			SystemControl.DoNotSendGCSystemMsg = false;

		}

		private void triggerIFFunc_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception is logged, not rethrown, so the click never propagates an error.
				SystemControl.Diagnostics.HardwareCal.IFCal.PerformIfNormalization();
			}
			catch(Exception exc)
			{
				WriteErrorToEventLog(exc.Message);
			}
			finally
			{
				// Set in finally, so it happens whether or not normalization failed.
				SendCommit = true;
			}
		}

		private void ifNormalizationTypeTO_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The cast assumes the sender is a ToggleRMenuItem. Selection1 ("MANUAL") maps to
				// false, and any other value maps to true.
				GUIEnum.ToggleSel toggleSetting = ((ToggleRMenuItem)sender).ToggleValue;
				if(toggleSetting == GUIEnum.ToggleSel.Selection1)
					SystemControl.Diagnostics.HardwareCal.IFCal.AutoIfNormalization = false;
				else
					SystemControl.Diagnostics.HardwareCal.IFCal.AutoIfNormalization = true;
			}
			catch (Exception exc)
			{
				WriteErrorToEventLog(exc.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The container is released only on an explicit Dispose, not from a finalizer. The base
		/// control always cleans up after that.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The AddRange order sets the on-screen order: RF cal, then receiver cal, then IF
		/// normalization, with the toggle shown above the trigger.
		/// </summary>
		private void InitializeComponent()
		{
			this.rfCalSub = new SubRMenuItem();
			this.rfCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rcvrCalSub = new SubRMenuItem();
			this.rcvrCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.RFCalLO = new MenuLabel();
			this.RFCalLOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rfCalCalibrateSub = new SubRMenuItem();
			this.calibrateSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rfRcvrGrpSeparator = new GroupSeparator();
			this.rcvrCalLO = new MenuLabel();
			this.rvcvrCalLOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rcvrCalGrpSeparator = new GroupSeparator();
			this.ifNormalizationLO = new MenuLabel();
			this.ifNormalizationLOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerIFFunc = new SubRMenuItem();
			this.triggerIFFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.ifNormalizationTypeTO = new ToggleRMenuItem();
			this.ifNormalizationTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Factory Cal";
			this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						this.RFCalLO,
																						this.RFCalLOSeparator,
																						this.rfCalSub,
																						this.rfCalSubSeparator,
																						this.rfCalCalibrateSub,
																						this.calibrateSubSeparator,
																						this.rfRcvrGrpSeparator,
																						this.rcvrCalLO,
																						this.rvcvrCalLOSeparator,
																						this.rcvrCalSub,
																						this.rcvrCalSubSeparator,
																						this.rcvrCalGrpSeparator,
																						this.ifNormalizationLO,
																						this.ifNormalizationLOSeparator,
																						this.ifNormalizationTypeTO,
																						this.ifNormalizationTypeTOSeparator,
																						this.triggerIFFunc,
																						this.triggerIFFuncSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(182, 433);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
			// 
			// rfCalSub
			// 
			this.rfCalSub.ActiveItem = false;
			this.rfCalSub.AutoSize = false;
			this.rfCalSub.HasAssociatedTable = false;
			this.rfCalSub.Name = "rfCalSub";
			this.rfCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.rfCalSub.ParamLabel = "Modify Setup";
			this.rfCalSub.RadioGroupName = null;
			this.rfCalSub.RadioSelected = false;
			this.rfCalSub.Rollover = false;
			this.rfCalSub.ShowChecked = false;
			this.rfCalSub.ShowHasSubMenu = false;
			this.rfCalSub.ShowRadio = true;
			this.rfCalSub.Size = new System.Drawing.Size(198, 58);
			this.rfCalSub.SubMenuName = null;
			this.rfCalSub.TableName = null;
			this.rfCalSub.Text = "Modify Setup";
			this.rfCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.rfCalSub.Click += new System.EventHandler(this.rfCalSub_Click);
			// 
			// rfCalSubSeparator
			// 
			this.rfCalSubSeparator.Name = "rfCalSubSeparator";
			this.rfCalSubSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// rcvrCalSub
			// 
			this.rcvrCalSub.ActiveItem = false;
			this.rcvrCalSub.AutoSize = false;
			this.rcvrCalSub.HasAssociatedTable = false;
			this.rcvrCalSub.Name = "rcvrCalSub";
			this.rcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.rcvrCalSub.ParamLabel = "Perform Rcvr Cal";
			this.rcvrCalSub.RadioGroupName = null;
			this.rcvrCalSub.RadioSelected = false;
			this.rcvrCalSub.Rollover = false;
			this.rcvrCalSub.ShowChecked = false;
			this.rcvrCalSub.ShowHasSubMenu = false;
			this.rcvrCalSub.ShowRadio = true;
			this.rcvrCalSub.Size = new System.Drawing.Size(198, 58);
			this.rcvrCalSub.SubMenuName = null;
			this.rcvrCalSub.TableName = null;
			this.rcvrCalSub.Text = "Perform Rcvr Cal";
			this.rcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.rcvrCalSub.Click += new System.EventHandler(this.rcvrCalSub_Click);
			// 
			// rcvrCalSubSeparator
			// 
			this.rcvrCalSubSeparator.Name = "rcvrCalSubSeparator";
			this.rcvrCalSubSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// RFCalLO
			// 
			this.RFCalLO.AutoSize = false;
			this.RFCalLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RFCalLO.ForeColor = System.Drawing.Color.Blue;
			this.RFCalLO.Name = "RFCalLO";
			this.RFCalLO.ParamLabel = "----RF Cal----";
			this.RFCalLO.Size = new System.Drawing.Size(196, 19);
			this.RFCalLO.Text = "----RF Cal----";
			// 
			// RFCalLOSeparator
			// 
			this.RFCalLOSeparator.Name = "RFCalLOSeparator";
			this.RFCalLOSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// rfCalCalibrateSub
			// 
			this.rfCalCalibrateSub.ActiveItem = false;
			this.rfCalCalibrateSub.AutoSize = false;
			this.rfCalCalibrateSub.HasAssociatedTable = false;
			this.rfCalCalibrateSub.Name = "rfCalCalibrateSub";
			this.rfCalCalibrateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.rfCalCalibrateSub.ParamLabel = "Calibrate";
			this.rfCalCalibrateSub.RadioGroupName = null;
			this.rfCalCalibrateSub.RadioSelected = false;
			this.rfCalCalibrateSub.Rollover = false;
			this.rfCalCalibrateSub.ShowChecked = false;
			this.rfCalCalibrateSub.ShowHasSubMenu = false;
			this.rfCalCalibrateSub.ShowRadio = true;
			this.rfCalCalibrateSub.Size = new System.Drawing.Size(198, 58);
			this.rfCalCalibrateSub.SubMenuName = null;
			this.rfCalCalibrateSub.TableName = null;
			this.rfCalCalibrateSub.Text = "Calibrate";
			this.rfCalCalibrateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.rfCalCalibrateSub.Click += new System.EventHandler(this.rfCalCalibrateSub_Click);
			// 
			// calibrateSubSeparator
			// 
			this.calibrateSubSeparator.Name = "calibrateSubSeparator";
			this.calibrateSubSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// rfRcvrGrpSeparator
			// 
			this.rfRcvrGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.rfRcvrGrpSeparator.Name = "rfRcvrGrpSeparator";
			this.rfRcvrGrpSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// rcvrCalLO
			// 
			this.rcvrCalLO.AutoSize = false;
			this.rcvrCalLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rcvrCalLO.ForeColor = System.Drawing.Color.Blue;
			this.rcvrCalLO.Name = "rcvrCalLO";
			this.rcvrCalLO.ParamLabel = "----Rcvr Cal----";
			this.rcvrCalLO.Size = new System.Drawing.Size(196, 19);
			this.rcvrCalLO.Text = "----Rcvr Cal----";
			// 
			// rvcvrCalLOSeparator
			// 
			this.rvcvrCalLOSeparator.Name = "rvcvrCalLOSeparator";
			this.rvcvrCalLOSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// rcvrCalGrpSeparator
			// 
			this.rcvrCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.rcvrCalGrpSeparator.Name = "rcvrCalGrpSeparator";
			this.rcvrCalGrpSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// ifNormalizationLO
			// 
			this.ifNormalizationLO.AutoSize = false;
			this.ifNormalizationLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ifNormalizationLO.ForeColor = System.Drawing.Color.Blue;
			this.ifNormalizationLO.Name = "ifNormalizationLO";
			this.ifNormalizationLO.ParamLabel = "--IF Normalization--";
			this.ifNormalizationLO.Size = new System.Drawing.Size(196, 19);
			this.ifNormalizationLO.Text = "--IF Normalization--";
			// 
			// ifNormalizationLOSeparator
			// 
			this.ifNormalizationLOSeparator.Name = "ifNormalizationLOSeparator";
			this.ifNormalizationLOSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// triggerIFFunc
			// 
			this.triggerIFFunc.ActiveItem = false;
			this.triggerIFFunc.AutoSize = false;
			this.triggerIFFunc.HasAssociatedTable = false;
			this.triggerIFFunc.Name = "triggerIFFunc";
			this.triggerIFFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerIFFunc.ParamLabel = "Trigger IF Normalization";
			this.triggerIFFunc.RadioGroupName = null;
			this.triggerIFFunc.RadioSelected = false;
			this.triggerIFFunc.Rollover = false;
			this.triggerIFFunc.ShowChecked = false;
			this.triggerIFFunc.ShowHasSubMenu = false;
			this.triggerIFFunc.ShowRadio = true;
			this.triggerIFFunc.Size = new System.Drawing.Size(198, 58);
			this.triggerIFFunc.SubMenuName = null;
			this.triggerIFFunc.TableName = null;
			this.triggerIFFunc.Text = "Trigger IF Normalization";
			this.triggerIFFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.triggerIFFunc.Click += new System.EventHandler(this.triggerIFFunc_Click);
			// 
			// triggerIFFuncSeparator
			// 
			this.triggerIFFuncSeparator.Name = "triggerIFFuncSeparator";
			this.triggerIFFuncSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// ifNormalizationTypeTO
			// 
			this.ifNormalizationTypeTO.ActiveItem = false;
			this.ifNormalizationTypeTO.AutoSize = false;
			this.ifNormalizationTypeTO.HasAssociatedTable = false;
			this.ifNormalizationTypeTO.Name = "ifNormalizationTypeTO";
			this.ifNormalizationTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.ifNormalizationTypeTO.ParamLabel = "Normalization Type";
			this.ifNormalizationTypeTO.RadioGroupName = null;
			this.ifNormalizationTypeTO.RadioSelected = false;
			this.ifNormalizationTypeTO.Rollover = false;
			this.ifNormalizationTypeTO.ShowChecked = false;
			this.ifNormalizationTypeTO.ShowHasSubMenu = false;
			this.ifNormalizationTypeTO.ShowRadio = true;
			this.ifNormalizationTypeTO.Size = new System.Drawing.Size(198, 58);
			this.ifNormalizationTypeTO.SubMenuName = null;
			this.ifNormalizationTypeTO.TableName = null;
			this.ifNormalizationTypeTO.Text = "Normalization Type";
			this.ifNormalizationTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.ifNormalizationTypeTO.ToggleSel1 = "MANUAL";
			this.ifNormalizationTypeTO.ToggleSel2 = "AUTO";
			this.ifNormalizationTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
			this.ifNormalizationTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
			this.ifNormalizationTypeTO.Click += new System.EventHandler(this.ifNormalizationTypeTO_Click);
			// 
			// ifNormalizationTypeTOSeparator
			// 
			this.ifNormalizationTypeTOSeparator.Name = "ifNormalizationTypeTOSeparator";
			this.ifNormalizationTypeTOSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// FactoryCalMenuKrakatoa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "FactoryCalMenuKrakatoa";
			this.Name = "FactoryCalMenuKrakatoa";
			this.Size = new System.Drawing.Size(184, 634);
			this.Title = "Factory Cal";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}

	}
}
