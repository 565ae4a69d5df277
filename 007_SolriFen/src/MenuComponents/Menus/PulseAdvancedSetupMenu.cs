/*
 * Builds a menu for pulse capture duration with three items: a read-only calculated value, an
 * override toggle and an editable desired value. On subscribe, if the menu applies to the MCALPE
 * measurement, it refreshes the items from CurrentApp.PulseSetup and hooks two PulseSetup events
 * so that later changes refresh them again. If the menu does not apply, it unsubscribes and
 * switches to the app menu instead. User edits write back to PulseSetup and set SendCommit. The
 * subscribeEvent flag records whether the handlers are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
	public class PulseAdvancedSetupMenu : BaseMenuControl
	{
		private NumericRMenuItem captureDurationCalculatedPE;
		private ToolStripSeparator calculatedCaptureDurationPESeparator;
		private ToggleRMenuItem captureDurationOverrideTO;
		private ToolStripSeparator captureDurationOverrideTOSeparator;
		private NumericRMenuItem captureDurationDesiredPE;
		private ToolStripSeparator captureDurationDesiredPESeparator;
		/// <summary>
		/// True only while both PulseSetup handlers are attached, so UnsubscribeIfNeedTo never
		/// removes handlers that were not added.
		/// </summary>
		private bool subscribeEvent = false;
		#region IContainer related
		/// <summary>
		/// Local copy of the override state; it is set through OverrideCaptureDuration so that the
		/// toggle display follows it.
		/// </summary>
		private bool overrideCaptureDuration = false;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		public PulseAdvancedSetupMenu()
		{
			InitializeComponent();
		}
		#endregion

		#region Parent Class overrides

		/// <summary>
		/// Reads CurrentApp on every access, so the menu follows whichever pulse setup the app
		/// currently holds.
		/// </summary>
		private IPulse PulseSetup
		{
			get
			{
				return CurrentApp.PulseSetup;
			}
		}

		/// <summary>
		/// Refreshes the three items from PulseSetup, then the text box.
		/// </summary>
		protected override void updateLocalVariables()
		{
			UpdateCaptureDurationFields();
			UpdateTextBox();
		}

		private bool IsMenuApplicable()
		{
			return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.MCALPE);
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			//subscribe
			if (subscribe)
			{
				// When the menu does not apply, no handlers are attached and subscribeEvent stays
				// false.
				if (IsMenuApplicable())
				{
					//need to update menu variables when subscription change. Sometime event firing missed due to
					//menu not updated, then user switch to the menu again.
					updateLocalVariables();
					//listen to update variable when these event happened
					PulseSetup.PulseModeChangeEvent += new EventHandler<
						ThreeParamEventArgs<MTEnum.PulseMode>
						>(PulseSetup_UpdateCaptureDurationChangeEvents);
					PulseSetup.CaptureDurationRelatedChangeEvents += new EventHandler<OneParamEventArg<double>>(PulseSetup_UpdateCaptureDurationChangeEvents);

					subscribeEvent = true;
				}
				else
				{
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
			// the subscribeEvent is used to determine whether this menu is applicable, 
			// and unsubscription done already due to non-applicability.
			if (subscribeEvent)
			{
				// A new delegate instance still removes the handler added earlier, because
				// delegate equality compares the target and the method.
				PulseSetup.PulseModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PulseMode>>(PulseSetup_UpdateCaptureDurationChangeEvents);
				PulseSetup.CaptureDurationRelatedChangeEvents -= new EventHandler<OneParamEventArg<double>>(PulseSetup_UpdateCaptureDurationChangeEvents);

				subscribeEvent = false;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// One handler serves both events; its EventArgs parameter fits both generic signatures,
		/// and it ignores the arguments and re-reads everything from PulseSetup.
		/// </summary>
		private void PulseSetup_UpdateCaptureDurationChangeEvents(object sender, EventArgs e)
		{
			UpdateCaptureDurationFields();
			UpdateTextBox();
		}

		#endregion

		#region private methods
		/// <summary>
		/// The setter maps true to Selection2 ("YES") and false to Selection1 ("NO"), matching the
		/// toggle labels.
		/// </summary>
		private bool OverrideCaptureDuration
		{
			get
			{
				return overrideCaptureDuration;
			}
			set
			{
				overrideCaptureDuration = value;
				if (overrideCaptureDuration)
				{
					captureDurationOverrideTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
				}
				else
				{
					captureDurationOverrideTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
				}
			}
		}

		#endregion
		#region Click and change handler
		/// <summary>
		/// Reads the toggle value after the click; any exception is only written to the console,
		/// and the finally block flags a commit regardless.
		/// </summary>
		private void captureDurationOverrideTO_Click(object sender, EventArgs e)
		{
			try
			{
				GUIEnum.ToggleSel val = ((ToggleRMenuItem)sender).ToggleValue;
				if (val == GUIEnum.ToggleSel.Selection1)
					PulseSetup.OverrideCaptureDuration = false;
				else
					PulseSetup.OverrideCaptureDuration = true;
			}
			catch (Exception exception)
			{
				System.Console.WriteLine(exception.Message);
			}
			finally
			{
				SendCommit = true; //commit will be sent when the guimainwindow caller change to true. We need always send the command even the value is the same.
			}
		}

		/// <summary>
		/// Writes the entry to PulseSetup, then reads it back into the item so that it shows the
		/// stored value. On VNAArgumentException the read-back is skipped. The finally block flags
		/// a commit even after the early return.
		/// </summary>
		private void captureDurationDesiredPE_NumericValueChanged(object sender, EventArgs e)
		{
			try
			{
				NumericItemEvent st = (NumericItemEvent)(Object)e;
				PulseSetup.DesiredCaptureDuration = Convert.ToDouble(st.NumericVal);
				captureDurationDesiredPE.DNumericVal = PulseSetup.DesiredCaptureDuration;
				return;
			}
			catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
			{
			}
			finally
			{
				SendCommit = true; //commit will be sent when the guimainwindow caller change to true. We need always send the command even the value is the same.
			}
		}

		/// <summary>
		/// The calculated value comes from GetCaptureDuration, and assigning the property also
		/// updates the toggle.
		/// </summary>
		private void UpdateCaptureDurationFields()
		{
			captureDurationCalculatedPE.DNumericVal = PulseSetup.GetCaptureDuration();
			OverrideCaptureDuration = PulseSetup.OverrideCaptureDuration;
			captureDurationDesiredPE.DNumericVal = PulseSetup.DesiredCaptureDuration;
		}
		#endregion

		#region IContainer
		/// <summary>
		/// Disposes the designer container only when disposing is true, then defers to the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Window Form
		/// <summary>
		/// Adds the items in display order (calculated, override, desired), each followed by a
		/// separator, while layout is suspended.
		/// </summary>
		private void InitializeComponent()
		{
			this.captureDurationOverrideTO = new SolriFen.MenuComponents.ToggleRMenuItem();
			this.captureDurationOverrideTOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.captureDurationCalculatedPE = new SolriFen.MenuComponents.NumericRMenuItem();
			this.calculatedCaptureDurationPESeparator = new System.Windows.Forms.ToolStripSeparator();
			this.captureDurationDesiredPE = new SolriFen.MenuComponents.NumericRMenuItem();
			this.captureDurationDesiredPESeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Advanced Setup";
			this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureDurationCalculatedPE,
            this.calculatedCaptureDurationPESeparator,
            this.captureDurationOverrideTO,
            this.captureDurationOverrideTOSeparator,
            this.captureDurationDesiredPE,
            this.captureDurationDesiredPESeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
			// 
			// captureDurationOverrideTO
			// 
			this.captureDurationOverrideTO.ActiveItem = false;
			this.captureDurationOverrideTO.AutoSize = false;
			this.captureDurationOverrideTO.HasAssociatedTable = false;
			this.captureDurationOverrideTO.Name = "captureDurationOverrideTO";
			this.captureDurationOverrideTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.captureDurationOverrideTO.ParamLabel = "Override Capt. Dur.?";
			this.captureDurationOverrideTO.RadioGroupName = null;
			this.captureDurationOverrideTO.RadioSelected = false;
			this.captureDurationOverrideTO.Rollover = false;
			this.captureDurationOverrideTO.ShowChecked = false;
			this.captureDurationOverrideTO.ShowHasSubMenu = false;
			this.captureDurationOverrideTO.ShowRadio = true;
			this.captureDurationOverrideTO.Size = new System.Drawing.Size(198, 58);
			this.captureDurationOverrideTO.SubMenuName = null;
			this.captureDurationOverrideTO.TableName = null;
			this.captureDurationOverrideTO.Text = "Override Capt. Dur.?";
			this.captureDurationOverrideTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.captureDurationOverrideTO.ToggleSel1 = "NO";
			this.captureDurationOverrideTO.ToggleSel2 = "YES";
			this.captureDurationOverrideTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
			this.captureDurationOverrideTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
			this.captureDurationOverrideTO.Click += new System.EventHandler(this.captureDurationOverrideTO_Click);
			// 
			// captureDurationOverrideTOSeparator
			// 
			this.captureDurationOverrideTOSeparator.Name = "captureDurationOverrideTOSeparator";
			this.captureDurationOverrideTOSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// captureDurationCalculatedPE
			// 
			this.captureDurationCalculatedPE.ActiveItem = false;
			this.captureDurationCalculatedPE.AutoSize = false;
			this.captureDurationCalculatedPE.DecimalPlaces = 0;
			this.captureDurationCalculatedPE.DecimalPlacesStr = "N0";
			this.captureDurationCalculatedPE.DielectricVal = 1.000649;
			this.captureDurationCalculatedPE.DNumericVal = 0;
			this.captureDurationCalculatedPE.Enabled = false;
			this.captureDurationCalculatedPE.HasAssociatedTable = false;
			this.captureDurationCalculatedPE.LabelTrailingString = "";
			this.captureDurationCalculatedPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.captureDurationCalculatedPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
			this.captureDurationCalculatedPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.captureDurationCalculatedPE.Name = "captureDurationCalculatedPE";
			this.captureDurationCalculatedPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.captureDurationCalculatedPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.captureDurationCalculatedPE.ParamLabel = "Calculated Capt.Dur.";
			this.captureDurationCalculatedPE.ParamLabelVal = null;
			this.captureDurationCalculatedPE.PreceedingString = "";
			this.captureDurationCalculatedPE.RadioGroupName = null;
			this.captureDurationCalculatedPE.RadioSelected = false;
			this.captureDurationCalculatedPE.Rollover = false;
			this.captureDurationCalculatedPE.ShowChecked = false;
			this.captureDurationCalculatedPE.ShowHasSubMenu = false;
			this.captureDurationCalculatedPE.ShowRadio = true;
			this.captureDurationCalculatedPE.Size = new System.Drawing.Size(198, 58);
			this.captureDurationCalculatedPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.captureDurationCalculatedPE.SubMenuName = null;
			this.captureDurationCalculatedPE.TableName = null;
			this.captureDurationCalculatedPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
			this.captureDurationCalculatedPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
			this.captureDurationCalculatedPE.Text = "Calculated Capt.Dur.";
			this.captureDurationCalculatedPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.captureDurationCalculatedPE.TrailingString = "";
			// 
			// calculatedCaptureDurationPESeparator
			// 
			this.calculatedCaptureDurationPESeparator.Name = "calculatedCaptureDurationPESeparator";
			this.calculatedCaptureDurationPESeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// captureDurationDesiredPE
			// 
			this.captureDurationDesiredPE.ActiveItem = false;
			this.captureDurationDesiredPE.AutoSize = false;
			this.captureDurationDesiredPE.DecimalPlaces = 0;
			this.captureDurationDesiredPE.DecimalPlacesStr = "N0";
			this.captureDurationDesiredPE.DielectricVal = 1.000649;
			this.captureDurationDesiredPE.DNumericVal = 0;
			this.captureDurationDesiredPE.HasAssociatedTable = false;
			this.captureDurationDesiredPE.LabelTrailingString = "";
			this.captureDurationDesiredPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.captureDurationDesiredPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
			this.captureDurationDesiredPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.captureDurationDesiredPE.Name = "captureDurationDesiredPE";
			this.captureDurationDesiredPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.captureDurationDesiredPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.captureDurationDesiredPE.ParamLabel = "Desired Capt. Dur.";
			this.captureDurationDesiredPE.ParamLabelVal = null;
			this.captureDurationDesiredPE.PreceedingString = "";
			this.captureDurationDesiredPE.RadioGroupName = null;
			this.captureDurationDesiredPE.RadioSelected = false;
			this.captureDurationDesiredPE.Rollover = false;
			this.captureDurationDesiredPE.ShowChecked = false;
			this.captureDurationDesiredPE.ShowHasSubMenu = false;
			this.captureDurationDesiredPE.ShowRadio = true;
			this.captureDurationDesiredPE.Size = new System.Drawing.Size(198, 58);
			this.captureDurationDesiredPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.captureDurationDesiredPE.SubMenuName = null;
			this.captureDurationDesiredPE.TableName = null;
			this.captureDurationDesiredPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
			this.captureDurationDesiredPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
			this.captureDurationDesiredPE.Text = "Desired Capt. Dur.";
			this.captureDurationDesiredPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.captureDurationDesiredPE.TrailingString = "";
			this.captureDurationDesiredPE.NumericValueChanged += new System.EventHandler(this.captureDurationDesiredPE_NumericValueChanged);
			// 
			// captureDurationDesiredPESeparator
			// 
			this.captureDurationDesiredPESeparator.Name = "captureDurationDesiredPESeparator";
			this.captureDurationDesiredPESeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// PulseAdvancedSetupMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "PulseAdvancedSetupMenu";
			this.Name = "PulseAdvancedSetupMenu";
			this.Size = new System.Drawing.Size(184, 634);
			this.Title = "Advanced Setup";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
