/*
 * Lets the user choose which S-parameter the active trace's compression (MFGC) measurement uses,
 * and keeps the menu in step with that setting. Clicking an item maps its Name to a ResponseEnum,
 * writes it to the active trace's MFGC, commits, and returns to the previous menu. In the other
 * direction, updateLocalVariables and the MFGC change events read the current parameter back to
 * mark the active item and refresh the mixed-mode label. Subscribing calls updateLocalVariables
 * once, so the menu is synced before any event arrives. responseEnum holds the last parameter seen
 * from either direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Menu which displays choices the user has for the input parameter of compression measurement
	/// </summary>
	public class CompressionParamMenu : BaseMenuControl
	{
		#region Protected Member Variables

		/// <summary>
		/// Each radio item has its own separator, and every radio item shares the RadioGroupName
		/// "SparameterSelection".
		/// </summary>
		SubRMenuItem s11Sel;
		ToolStripSeparator s11SelSeparator;
		SubRMenuItem s12Sel;
		ToolStripSeparator s12SelSeparator;
		SubRMenuItem s21Sel;
		ToolStripSeparator s21SelSeparator;
		GroupSeparator twoPortResponseGroupSeparator;
		SubRMenuItem s22Sel;
		ToolStripSeparator s22SelSeparator;
		SelectionRMenuItem balancedDifferentialSel;
		ToolStripSeparator balancedDifferentialSelSeparator;
		GroupSeparator balancedDifferentialGroupSeparator;
		SelectionRMenuItem moreSparamSub;
		ToolStripSeparator moreSparamSubSeparator;
		SelectionRMenuItem balancedDifferentialSelTwoPort;

		#endregion

		/// <summary>
		/// Last parameter written or received; MFGC_MeasurementParamChangeEvent compares against it
		/// to skip a redundant SetResponse.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.ResponseEnum responseEnum;
		/// <summary>
		/// Parameter the "More Single-Mode" item commits when clicked; SetResponse replaces it with
		/// any value outside the four single items and SCC.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.ResponseEnum moreSparamType = AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC13;

		#region Private Member Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors and Destructors...
		/// <summary>
		/// Constructor. Initializes the menu items and their visibility
		/// </summary>
		public CompressionParamMenu() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Vesuvius and X-Trans only supports SC21, with S11, S12, S22 and mixed-mode responses not available.
			if (IsVesuvius)
			{
				// Only S21 remains visible in this branch.
				s11Sel.Visible = false;
				// Separators and group separators are hidden along with their items, so no stray
				// divider lines remain.
				s11SelSeparator.Visible = false;
				balancedDifferentialSel.Visible = false;
				balancedDifferentialSelSeparator.Visible = false;
				s22Sel.Visible = false;
				s22SelSeparator.Visible = false;
				s12Sel.Visible = false;
				s12SelSeparator.Visible = false;
				moreSparamSub.Visible = false;
				moreSparamSubSeparator.Visible = false;
				balancedDifferentialSelTwoPort.Visible = false;
				balancedDifferentialGroupSeparator.Visible = false;
				twoPortResponseGroupSeparator.Visible = false;
			}
			else
			{
				// Only these items are changed here; the others keep their designer visibility.
				balancedDifferentialSel.Visible = true;
				balancedDifferentialSelSeparator.Visible = true;
				s22Sel.Visible = true;
				s22SelSeparator.Visible = true;
				balancedDifferentialSel.Enabled = true;
				balancedDifferentialSel.Visible = true;

				// Replaces the designer's "S44" label; the MoreSparamType setter overwrites it
				// again whenever SetResponse reaches its default branch.
				moreSparamSub.Selection = "S13";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.s11Sel = new SubRMenuItem();
			this.s11SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.s12Sel = new SubRMenuItem();
			this.s12SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.s21Sel = new SubRMenuItem();
			this.s21SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.twoPortResponseGroupSeparator = new GroupSeparator();
			this.s22Sel = new SubRMenuItem();
			this.s22SelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.balancedDifferentialSel = new SelectionRMenuItem();
			this.balancedDifferentialSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.balancedDifferentialGroupSeparator = new GroupSeparator();
			this.moreSparamSub = new SelectionRMenuItem();
			this.moreSparamSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.balancedDifferentialSelTwoPort = new SelectionRMenuItem();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Comp. Param";
			this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.s11Sel,
			this.s11SelSeparator,
			this.s12Sel,
			this.s12SelSeparator,
			this.s21Sel,
			this.s21SelSeparator,
			this.s22Sel,
			this.s22SelSeparator,
			this.twoPortResponseGroupSeparator,
			this.moreSparamSub,
			this.moreSparamSubSeparator,
			this.balancedDifferentialSelTwoPort,
			this.balancedDifferentialSel,
			this.balancedDifferentialSelSeparator,
			this.balancedDifferentialGroupSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(198, 477);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
			// 
			// s11Sel
			// 
			this.s11Sel.ActiveItem = false;
			this.s11Sel.AutoSize = false;
			this.s11Sel.HasAssociatedTable = false;
			this.s11Sel.IsRadio = true;
			this.s11Sel.Name = "s11Sel";
			this.s11Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.s11Sel.ParamLabel = "S11";
			this.s11Sel.RadioGroupName = "SparameterSelection";
			this.s11Sel.RadioSelected = false;
			this.s11Sel.Rollover = false;
			this.s11Sel.ShowChecked = false;
			this.s11Sel.ShowHasSubMenu = false;
			this.s11Sel.ShowRadio = true;
			this.s11Sel.Size = new System.Drawing.Size(198, 58);
			this.s11Sel.SubMenuName = null;
			this.s11Sel.TableName = null;
			this.s11Sel.Text = "S11";
			this.s11Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// s11SelSeparator
			// 
			this.s11SelSeparator.Name = "s11SelSeparator";
			this.s11SelSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// s12Sel
			// 
			this.s12Sel.ActiveItem = false;
			this.s12Sel.AutoSize = false;
			this.s12Sel.HasAssociatedTable = false;
			this.s12Sel.IsRadio = true;
			this.s12Sel.Name = "s12Sel";
			this.s12Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.s12Sel.ParamLabel = "S12";
			this.s12Sel.RadioGroupName = "SparameterSelection";
			this.s12Sel.RadioSelected = false;
			this.s12Sel.Rollover = false;
			this.s12Sel.ShowChecked = false;
			this.s12Sel.ShowHasSubMenu = false;
			this.s12Sel.ShowRadio = true;
			this.s12Sel.Size = new System.Drawing.Size(198, 58);
			this.s12Sel.SubMenuName = null;
			this.s12Sel.TableName = null;
			this.s12Sel.Text = "S12";
			this.s12Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// s12SelSeparator
			// 
			this.s12SelSeparator.Name = "s12SelSeparator";
			this.s12SelSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// s21Sel
			// 
			this.s21Sel.ActiveItem = false;
			this.s21Sel.AutoSize = false;
			this.s21Sel.HasAssociatedTable = false;
			this.s21Sel.IsRadio = true;
			this.s21Sel.Name = "s21Sel";
			this.s21Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.s21Sel.ParamLabel = "S21";
			this.s21Sel.RadioGroupName = "SparameterSelection";
			this.s21Sel.RadioSelected = false;
			this.s21Sel.Rollover = false;
			this.s21Sel.ShowChecked = false;
			this.s21Sel.ShowHasSubMenu = false;
			this.s21Sel.ShowRadio = true;
			this.s21Sel.Size = new System.Drawing.Size(198, 58);
			this.s21Sel.SubMenuName = null;
			this.s21Sel.TableName = null;
			this.s21Sel.Text = "S21";
			this.s21Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// s21SelSeparator
			// 
			this.s21SelSeparator.Name = "s21SelSeparator";
			this.s21SelSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// twoPortResponseGroupSeparator
			// 
			this.twoPortResponseGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.twoPortResponseGroupSeparator.Name = "twoPortResponseGroupSeparator";
			this.twoPortResponseGroupSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// s22Sel
			// 
			this.s22Sel.ActiveItem = false;
			this.s22Sel.AutoSize = false;
			this.s22Sel.HasAssociatedTable = false;
			this.s22Sel.IsRadio = true;
			this.s22Sel.Name = "s22Sel";
			this.s22Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.s22Sel.ParamLabel = "S22";
			this.s22Sel.RadioGroupName = "SparameterSelection";
			this.s22Sel.RadioSelected = false;
			this.s22Sel.Rollover = false;
			this.s22Sel.ShowChecked = false;
			this.s22Sel.ShowHasSubMenu = false;
			this.s22Sel.ShowRadio = true;
			this.s22Sel.Size = new System.Drawing.Size(198, 58);
			this.s22Sel.SubMenuName = null;
			this.s22Sel.TableName = null;
			this.s22Sel.Text = "S22";
			this.s22Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// s22SelSeparator
			// 
			this.s22SelSeparator.Name = "s22SelSeparator";
			this.s22SelSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// balancedDifferentialSel
			// 
			this.balancedDifferentialSel.ActiveItem = false;
			this.balancedDifferentialSel.AutoSize = false;
			this.balancedDifferentialSel.HasAssociatedTable = false;
			this.balancedDifferentialSel.IsRadio = true;
			this.balancedDifferentialSel.Name = "balancedDifferentialSel";
			this.balancedDifferentialSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.balancedDifferentialSel.ParamLabel = "Mixed-Mode";
			this.balancedDifferentialSel.RadioGroupName = "SparameterSelection";
			this.balancedDifferentialSel.RadioSelected = false;
			this.balancedDifferentialSel.Rollover = false;
			this.balancedDifferentialSel.Selection = "SD1D1";
			this.balancedDifferentialSel.ShowChecked = false;
			this.balancedDifferentialSel.ShowHasSubMenu = true;
			this.balancedDifferentialSel.ShowRadio = true;
			this.balancedDifferentialSel.Size = new System.Drawing.Size(198, 58);
			this.balancedDifferentialSel.SubMenuName = "BalancedDifferentialMenu";
			this.balancedDifferentialSel.TableName = null;
			this.balancedDifferentialSel.Text = "Mixed-Mode";
			this.balancedDifferentialSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// balancedDifferentialSelSeparator
			// 
			this.balancedDifferentialSelSeparator.Name = "balancedDifferentialSelSeparator";
			this.balancedDifferentialSelSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// balancedDifferentialGroupSeparator
			// 
			this.balancedDifferentialGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.balancedDifferentialGroupSeparator.Name = "balancedDifferentialGroupSeparator";
			this.balancedDifferentialGroupSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// moreSparamSub
			// 
			this.moreSparamSub.ActiveItem = false;
			this.moreSparamSub.AutoSize = false;
			this.moreSparamSub.HasAssociatedTable = false;
			this.moreSparamSub.IsRadio = true;
			this.moreSparamSub.Name = "moreSparamSub";
			this.moreSparamSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.moreSparamSub.ParamLabel = "More Single-Mode";
			this.moreSparamSub.RadioGroupName = "SparameterSelection";
			this.moreSparamSub.RadioSelected = false;
			this.moreSparamSub.Rollover = false;
			this.moreSparamSub.Selection = "S44";
			this.moreSparamSub.ShowChecked = false;
			this.moreSparamSub.ShowHasSubMenu = true;
			this.moreSparamSub.ShowRadio = true;
			this.moreSparamSub.Size = new System.Drawing.Size(198, 58);
			this.moreSparamSub.SubMenuName = "CompressionParam4PortMenu";
			this.moreSparamSub.TableName = null;
			this.moreSparamSub.Text = "More Single-Mode";
			this.moreSparamSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// moreSparamSubSeparator
			// 
			this.moreSparamSubSeparator.Name = "moreSparamSubSeparator";
			this.moreSparamSubSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// balancedDifferentialSelTwoPort
			// 
			this.balancedDifferentialSelTwoPort.ActiveItem = false;
			this.balancedDifferentialSelTwoPort.AutoSize = false;
			this.balancedDifferentialSelTwoPort.HasAssociatedTable = false;
			this.balancedDifferentialSelTwoPort.IsRadio = true;
			this.balancedDifferentialSelTwoPort.Name = "balancedDifferentialSelTwoPort";
			this.balancedDifferentialSelTwoPort.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.balancedDifferentialSelTwoPort.ParamLabel = "Mixed-Mode";
			this.balancedDifferentialSelTwoPort.RadioGroupName = "SparameterSelection";
			this.balancedDifferentialSelTwoPort.RadioSelected = false;
			this.balancedDifferentialSelTwoPort.Rollover = false;
			this.balancedDifferentialSelTwoPort.Selection = "SCC";
			this.balancedDifferentialSelTwoPort.ShowChecked = false;
			this.balancedDifferentialSelTwoPort.ShowHasSubMenu = true;
			this.balancedDifferentialSelTwoPort.ShowRadio = true;
			this.balancedDifferentialSelTwoPort.Size = new System.Drawing.Size(198, 58);
			this.balancedDifferentialSelTwoPort.SubMenuName = "MFGCMixedModeTwoPortDlg";
			this.balancedDifferentialSelTwoPort.TableName = null;
			this.balancedDifferentialSelTwoPort.Text = "Mixed-Mode";
			this.balancedDifferentialSelTwoPort.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// CompressionParamMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.KeyCode = GUIEnum.FrontPanelKeys.Response;
			this.MenuName = "CompressionParamMenu";
			this.Name = "CompressionParamMenu";
			this.Size = new System.Drawing.Size(200, 678);
			this.Title = "Comp. Param";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Sets the menu's active items based on the given parameter
		/// </summary>
		private void SetResponse(AC_MiddleTierPublic.MTEnum.ResponseEnum resp)
		{
			// Only sets one item active and never clears another here. For example, SGC21 marks
			// s21Sel, and an unlisted value such as SGC13 marks moreSparamSub and relabels it.
			switch(resp)
			{
				case AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC11:
					s11Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC12:
					s12Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC21:
					s21Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC22:
					s22Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.ResponseEnum.SCC:
					// Chooses the same mixed-mode item that SetEnableDisableSelection leaves
					// visible for this test-set state.
					if (SystemControl.Configuration.IsExternalPortsTestSetOn)
					{
						balancedDifferentialSel.ActiveItem = true;
					}
					else
					{
						balancedDifferentialSelTwoPort.ActiveItem = true;
					}
					UpdateBalanceDiffSel();
					break;
				default:	//more Sparams
					moreSparamSub.ActiveItem = true;
					// Goes through the property so the stored type and the item's label change
					// together.
					MoreSparamType = resp;
					break;
			}
		}

		/// <summary>
		/// Reads ActiveTrace on every access and caches nothing, so each use sees the trace that is
		/// active at that moment.
		/// </summary>
		private AC_MiddleTierPublic.PostProcessing.IMFGC MFGCParams
		{
			get 
			{
				return ActiveTrace.MFGC; 		
			}
		}

		/// <summary>
		/// Sets the balanced differential selection to the port labels of the current active trace's MFGC
		/// </summary>
		private void UpdateBalanceDiffSel()
		{
			AC_MiddleTierPublic.PostProcessing.IMFGC mfgcParams = MFGCParams;

			// update the corresponding mixed-mode dialog select item
			if (SystemControl.Configuration.IsExternalPortsTestSetOn)
			{
				// The label is ResponseLabel followed directly by PortLabel, with no separator.
				balancedDifferentialSel.Selection = mfgcParams.MixedModePortSettings.ResponseLabel + mfgcParams.MixedModePortSettings.PortLabel;
			}
			else
			{
				balancedDifferentialSelTwoPort.Selection = mfgcParams.MixedModePortSettings.ResponseLabel + mfgcParams.MixedModePortSettings.PortLabel;
			}
		}

		/// <summary>
		/// Handling click event
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				// The case strings must match the Name values set in InitializeComponent. An
				// unmatched name leaves responseEnum unchanged, and that old value is written back
				// below.
				switch(item.Name)
				{
					case "s11Sel":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC11;
						break;
					case "s12Sel":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC12;
						break;
					case "s21Sel":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC21;
						break;
					case "s22Sel":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SGC22;
						break;
					case "moreSparamSub":
						// Uses whatever single-mode parameter was last set through MoreSparamType,
						// initially SGC13.
						responseEnum = moreSparamType;
						break;
					case "balancedDifferentialSelTwoPort":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SCC;
						DialogResult result = DialogResult.None;
						// SCC is committed below whatever the dialog returns.
						result = TableDialogController.DisplayDlgAndGetResult(@"MFGCMixedModeTwoPortDlg");
						break;
					case "balancedDifferentialSel":
						responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.SCC;
						DialogResult result2 = DialogResult.None;
						result2 = TableDialogController.DisplayDlgAndGetResult(@"MFGCMixedModeFourPortDlg");
						break;
				}

				// Runs once after the switch, so a failure here or in a dialog goes to the catch
				// and nothing is written.
				MFGCParams.MeasurementParam = responseEnum;
			}
			catch(Exception exception)
			{
				WriteErrorToEventLog("Exception caught in HandleSubClick of CompressionParamMenu.", 
					exception);
			}
			finally
			{
				// Runs even after an exception, so the menu always commits and closes.
				SendCommit = true;
				ReturnToPrevMenu();
			}
		}

		/// <summary>
		/// Returns the title for the more sparams submenu item corresponding to the given param's response
		/// </summary>
		private string GetAppropriateMoreSparamString(AC_MiddleTierPublic.MTEnum.ResponseEnum val)
		{
			return SolriFen.Globals.HelperClass.GetAppropriateSparamString(val);
		}

		/// <summary>
		/// The setter keeps the field and the item's Selection text in step.
		/// </summary>
		AC_MiddleTierPublic.MTEnum.ResponseEnum MoreSparamType
		{
			get
			{
				return moreSparamType;
			}
			set
			{

				moreSparamType = value;
				moreSparamSub.Selection = GetAppropriateMoreSparamString(value);
			}
		}

		/// <summary>
		/// Sets Enable and Disble seletion based on Test Set Type: Hardware and Software
		/// </summary>
		private void SetEnableDisableSelection()
		{
			// Runs on every updateLocalVariables and sets these items' visibility from the
			// test-set flag alone, without checking IsVesuvius.
			if (SystemControl.Configuration.IsExternalPortsTestSetOn)
			{
				balancedDifferentialSel.Visible = true;
				balancedDifferentialSelTwoPort.Visible = false;

				moreSparamSub.Visible = true;
				moreSparamSubSeparator.Visible = true;
			}
			else
			{
				balancedDifferentialSelTwoPort.Visible = true;
				balancedDifferentialSel.Visible = false;

				moreSparamSub.Visible = false;
				moreSparamSubSeparator.Visible = false;
			}

		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Updates the menu's visible items as well as the active param in the menu
		/// </summary>
		protected override void updateLocalVariables()
		{
			// Visibility is set first, then the parameter is read, marked and labelled, and the
			// base update runs last.
			SetEnableDisableSelection();

			responseEnum = MFGCParams.MeasurementParam;
			SetResponse(responseEnum);
			UpdateBalanceDiffSel();

			base.updateLocalVariables();
		}


		/// <summary>
		/// Sets whether or not the class is subscribed to an instrument event
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			// The base is called first in both directions. Removal with new delegate instances
			// works because C# delegates compare equal by target and method.
			base.SubscribeEvents(subscribe);

			if (subscribe)
			{
				MFGCParams.MeasurementParamChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum>>(MFGC_MeasurementParamChangeEvent);
				// The cast is needed to reach ResponseTypeChangedEvent, which is declared on
				// IMFGCMixedModePortSetting.
				MFGCParams.MixedModePortSettings.MixedModeTypeChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeType>>(MixedModePortSettings_MixedModeTypeChangedEvent);
				((AC_MiddleTierPublic.IMFGCMixedModePortSetting)MFGCParams.MixedModePortSettings).ResponseTypeChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeEnum>>(MixedModePortSettings_ResponseTypeChangedEvent);

				MFGCParams.UpdateMixedModePortEvent += new EventHandler(MFGCParams_UpdateMixedModePortEvent);

				// Syncs the menu to the current state right after the handlers are attached.
				updateLocalVariables();
			}
			else
			{
				MFGCParams.MeasurementParamChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum>>(MFGC_MeasurementParamChangeEvent);
				MFGCParams.MixedModePortSettings.MixedModeTypeChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeType>>(MixedModePortSettings_MixedModeTypeChangedEvent);
				((AC_MiddleTierPublic.IMFGCMixedModePortSetting)MFGCParams.MixedModePortSettings).ResponseTypeChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeEnum>>(MixedModePortSettings_ResponseTypeChangedEvent);

				MFGCParams.UpdateMixedModePortEvent -= new EventHandler(MFGCParams_UpdateMixedModePortEvent);
			}
		}
		#endregion

		/// <summary>
		/// called when a mixed mode is changed
		/// </summary>
		private void MFGCParams_UpdateMixedModePortEvent(object sender, System.EventArgs e)
		{
			// Unlike the two handlers below, this one runs UpdateBalanceDiffSel on the raising
			// thread without marshalling.
			UpdateBalanceDiffSel();
		}
		
		
		/// <summary>
		/// Event for Mixed Mode input parameter change
		/// </summary>
		private void MixedModePortSettings_ResponseTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeEnum> e)
		{
			// Raised events may arrive off the UI thread; Invoke runs the update on the control's
			// thread and blocks until it finishes.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate()
				{
                    this.HandleUpdateMixedModeResponse();
				}));
			}
			else
			{
                this.HandleUpdateMixedModeResponse();
			}		
		}

      
		/// <summary>
		/// Event for Mixed Mode Type property of Mixed Mode Port Setting
		/// </summary>
		private void MixedModePortSettings_MixedModeTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeType> e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate()
				{
					this.HandleUpdateMixedModeResponse();
				}));
			}
			else
			{
				this.HandleUpdateMixedModeResponse();
			}
		}
		
		/// <summary>
		/// Updates Mixed Mode Response
		/// </summary>
		private void HandleUpdateMixedModeResponse()
		{
				UpdateBalanceDiffSel();
		}
		
		
		/// <summary>
		/// Sets the active item in the menu to the given param
		/// </summary>
		private void MFGC_MeasurementParamChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum> e)
		{
			// Re-marks the items only when the parameter actually changed.
			if(responseEnum != e.ParamValue)
			{
				responseEnum = e.ParamValue;
				SetResponse(responseEnum);
			}
		  // SCC refreshes the mixed-mode label even when unchanged, because the port labels can
		  // change while the parameter stays SCC.
		  if (e.ParamValue == AC_MiddleTierPublic.MTEnum.ResponseEnum.SCC)
			{
				UpdateBalanceDiffSel();
			}
		}
		
	}
}
