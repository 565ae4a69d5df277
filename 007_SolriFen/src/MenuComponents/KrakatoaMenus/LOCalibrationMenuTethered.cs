/*
 * Menu for tethered LO calibration with four port items and a power meter address entry. A click
 * on a port item, while IsTwoPortPM is false, fills in one shared OneBandLOLevelCalDlgKrakatoa
 * instance taken from the dialog collection with the port, frequency range, power meter address
 * and upper band. It then switches to that dialog. The address lives in powerMeterAddress: the
 * numeric item's change event writes it through the PowerMeterAddress setter, which writes it back
 * to the item and refreshes the text box. SubscribeEvents reapplies the frequency range, sets the
 * calibration step to LO level, and shows ports 3 and 4 only when the external ports test set is
 * on.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using SolriFen.Events;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using SolriFen.MenuComponents.Menus;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using AC_MiddleTierPublic.Utilities;

#endregion Using directives

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for LOCalibrationMenuTethered.
	/// </summary>
	public class LOCalibrationMenuTethered : BaseALCCal
	{
		private SubRMenuItem port1LOCalFunc;
		private ToolStripSeparator port1LOCalFuncSeparator;
		private SubRMenuItem port2LOCalFunc;
		private ToolStripSeparator port2LOCalFuncSeparator;
		/// <summary>
		/// The two group separators open the ports group and the power meter group in the item
		/// order set in InitializeComponent.
		/// </summary>
		private GroupSeparator LOPortsGroupSeparator;
        private GroupSeparator PowerMeterAddresGroupSeparator;
        private ToolStripSeparator PowerMeterAddressSelSeparator;
        private NumericRMenuItem PowerMeterAddressSel;
        private SubRMenuItem port3LOCalFunc;
        private SubRMenuItem port4LOCalFunc;
        private ToolStripSeparator port3LOCalFuncSeparator;
        private ToolStripSeparator port4LOCalFuncSeparator;

		
        #region Properties

		/// <summary>
		/// Defaults to true, and in that state no port item sets a dialog name, so ChangeDialog
		/// receives an empty string.
		/// </summary>
		public bool IsTwoPortPM
		{
			get{return isTwoPortPM;}
			set{isTwoPortPM = value;}
		}
		/// <summary>
		/// Passes straight through to the base, so assigning it runs the base setter with whatever
		/// value is given.
		/// </summary>
		protected override MTEnum.HardwareCalBand FreqRange
		{
			get{return base.FreqRange;}
			set{base.FreqRange = value;}
		}
        /// <summary>
        /// Setter keeps the field, the numeric item's value and the text box in step. The item is
        /// set up with limits 1 to 31 and step 1, and the setter itself does no range check.
        /// </summary>
        private int PowerMeterAddress
        {
            set
            {
                powerMeterAddress = value;
                this.PowerMeterAddressSel.DNumericVal = value;
                this.UpdateTextBox();
            }
            get
            {
                return powerMeterAddress;
            }
        }

        #endregion Properties

        #region Private Attributes

        private bool isTwoPortPM = true;
        /// <summary>
        /// 13 matches the designer's DNumericVal and the constructor's assignment, so all three
        /// must change together.
        /// </summary>
        private int powerMeterAddress = 13;
        private System.ComponentModel.IContainer components = null;

        #endregion Private Attributes

        #region Constructor

		public LOCalibrationMenuTethered()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

            // Sets only the item, not the property, so UpdateTextBox is not called here and the
            // field keeps its initializer value of 13.
            PowerMeterAddressSel.DNumericVal = 13;
		}

        #endregion Constructor

        #region Private Methods

        #region Event Handlers

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);

			if(subscribe)
			{
                // Self-assignment sends the current value back through the base setter, so
                // whatever that setter does is redone on each subscribe.
                FreqRange = FreqRange;
                // Each subscribe resets the step to LO level, whatever it held before.
                CalStep = MTEnum.ALCPartialType.LoLevel;
			}

            // Runs on unsubscribe as well as subscribe. Each port item and its separator are
            // hidden or shown together so no separator is left on its own.
            if (!(this.SystemControl.Configuration.IsExternalPortsTestSetOn))
            {
                port3LOCalFunc.Visible = false;
                port3LOCalFuncSeparator.Visible = false;
                port4LOCalFunc.Visible = false;
                port4LOCalFuncSeparator.Visible = false;
            }
            else
            {
                port3LOCalFunc.Visible = true;
                port3LOCalFuncSeparator.Visible = true;
                port4LOCalFunc.Visible = true;
                port4LOCalFuncSeparator.Visible = true;
            }

		}

		private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Stays empty for any clicked item outside the switch, and for a port item while
			// IsTwoPortPM is true.
			string dialogName = "";

            // Dispatch is by the item's Name string, so these labels must match the Name values
            // assigned in InitializeComponent.
            switch (e.ClickedItem.Name)
			{
				case "port1LOCalFunc":
                    // All four cases fetch the same dialog instance and differ only in CalPort.
                    // The band is always Upper, and every property is set before ChangeDialog so
                    // the dialog holds them when switched to.
                    if (!IsTwoPortPM)
                    {
                        dialogName = "OneBandLOLevelCalDlgKrakatoa";
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.Port1;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = FreqRange;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = PowerMeterAddress;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.Upper;
                    }
				break;
				case "port2LOCalFunc":
                    if (!IsTwoPortPM)
                    {
                        dialogName = "OneBandLOLevelCalDlgKrakatoa";
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.Port2;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = FreqRange;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = PowerMeterAddress;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.Upper;
                    }
				break;
                // Reachable only while port 3 is visible, which SubscribeEvents ties to the
                // external ports test set.
                case "port3LOCalFunc":
                    if (!IsTwoPortPM)
                    {
                        dialogName = "OneBandLOLevelCalDlgKrakatoa";
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.Port3;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = FreqRange;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = PowerMeterAddress;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.Upper;
                    }
                    break;
                case "port4LOCalFunc":
                    if (!IsTwoPortPM)
                    {
                        dialogName = "OneBandLOLevelCalDlgKrakatoa";
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.Port4;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = FreqRange;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = PowerMeterAddress;
                        ((OneBandLOLevelCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.Upper;
                    }
                    break;
			}

			// Runs after the switch whatever was clicked, including the address item, which
			// reaches it with an empty name.
			TableDialogController.ChangeDialog(dialogName);
        }

        private void NumericFrequencyValueChanged(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to PowerMeterAddressSel's
            // NumericValueChanged.
            NumericItemEvent necv = (NumericItemEvent)e;

            // Casting truncates the double, e.g. 13.0 becomes 13. Going through the property
            // writes the value back to the item and refreshes the text box.
            this.PowerMeterAddress = (int)necv.DNumericVal;
        }

        #endregion Event Handlers

        #endregion Private Methods

        #region Windows Generated Code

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
			
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.port1LOCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port1LOCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2LOCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port2LOCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LOPortsGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.PowerMeterAddressSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PowerMeterAddresGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.PowerMeterAddressSel = new SolriFen.MenuComponents.NumericRMenuItem();
            this.port3LOCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port4LOCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port3LOCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4LOCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "LO Cal(Tethered)";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LOPortsGroupSeparator,
            this.port1LOCalFunc,
            this.port1LOCalFuncSeparator,
            this.port2LOCalFunc,
            this.port2LOCalFuncSeparator,
            this.port3LOCalFunc,
            this.port3LOCalFuncSeparator,
            this.port4LOCalFunc,
            this.port4LOCalFuncSeparator,
            this.PowerMeterAddresGroupSeparator,
            this.PowerMeterAddressSel,
            this.PowerMeterAddressSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 349);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // port1LOCalFunc
            // 
            this.port1LOCalFunc.ActiveItem = false;
            this.port1LOCalFunc.AutoSize = false;
            this.port1LOCalFunc.HasAssociatedTable = false;
            this.port1LOCalFunc.Name = "port1LOCalFunc";
            this.port1LOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1LOCalFunc.ParamLabel = "Port 1 LO Cal";
            this.port1LOCalFunc.RadioGroupName = "";
            this.port1LOCalFunc.RadioSelected = false;
            this.port1LOCalFunc.Rollover = false;
            this.port1LOCalFunc.ShowChecked = false;
            this.port1LOCalFunc.ShowHasSubMenu = false;
            this.port1LOCalFunc.ShowRadio = true;
            this.port1LOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port1LOCalFunc.SubMenuName = null;
            this.port1LOCalFunc.TableName = null;
            this.port1LOCalFunc.Text = "Port 1 LO Cal";
            this.port1LOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1LOCalFuncSeparator
            // 
            this.port1LOCalFuncSeparator.Name = "port1LOCalFuncSeparator";
            this.port1LOCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port2LOCalFunc
            // 
            this.port2LOCalFunc.ActiveItem = false;
            this.port2LOCalFunc.AutoSize = false;
            this.port2LOCalFunc.HasAssociatedTable = false;
            this.port2LOCalFunc.Name = "port2LOCalFunc";
            this.port2LOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2LOCalFunc.ParamLabel = "Port 2 LO Cal";
            this.port2LOCalFunc.RadioGroupName = "";
            this.port2LOCalFunc.RadioSelected = false;
            this.port2LOCalFunc.Rollover = false;
            this.port2LOCalFunc.ShowChecked = false;
            this.port2LOCalFunc.ShowHasSubMenu = false;
            this.port2LOCalFunc.ShowRadio = true;
            this.port2LOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port2LOCalFunc.SubMenuName = null;
            this.port2LOCalFunc.TableName = null;
            this.port2LOCalFunc.Text = "Port 2 LO Cal";
            this.port2LOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2LOCalFuncSeparator
            // 
            this.port2LOCalFuncSeparator.Name = "port2LOCalFuncSeparator";
            this.port2LOCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LOPortsGroupSeparator
            // 
            this.LOPortsGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.LOPortsGroupSeparator.Name = "LOPortsGroupSeparator";
            this.LOPortsGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddressSelSeparator
            // 
            this.PowerMeterAddressSelSeparator.Name = "PowerMeterAddressSelSeparator";
            this.PowerMeterAddressSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddresGroupSeparator
            // 
            this.PowerMeterAddresGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.PowerMeterAddresGroupSeparator.Name = "PowerMeterAddresGroupSeparator";
            this.PowerMeterAddresGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddressSel
            // 
            this.PowerMeterAddressSel.ActiveItem = false;
            this.PowerMeterAddressSel.AutoSize = false;
            this.PowerMeterAddressSel.DecimalPlaces = 0;
            this.PowerMeterAddressSel.DecimalPlacesStr = "N0";
            this.PowerMeterAddressSel.DielectricVal = 1.000649D;
            this.PowerMeterAddressSel.DNumericVal = 13D;
            this.PowerMeterAddressSel.HasAssociatedTable = false;
            this.PowerMeterAddressSel.LabelTrailingString = "";
            this.PowerMeterAddressSel.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.MaximumVal = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.PowerMeterAddressSel.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.Name = "PowerMeterAddressSel";
            this.PowerMeterAddressSel.NumericVal = new decimal(new int[] {
            13000,
            0,
            0,
            196608});
            this.PowerMeterAddressSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PowerMeterAddressSel.ParamLabel = "Power Meter Address";
            this.PowerMeterAddressSel.ParamLabelVal = "";
            this.PowerMeterAddressSel.PreceedingString = "";
            this.PowerMeterAddressSel.RadioGroupName = null;
            this.PowerMeterAddressSel.RadioSelected = false;
            this.PowerMeterAddressSel.Rollover = false;
            this.PowerMeterAddressSel.ShowChecked = false;
            this.PowerMeterAddressSel.ShowHasSubMenu = false;
            this.PowerMeterAddressSel.ShowRadio = true;
            this.PowerMeterAddressSel.Size = new System.Drawing.Size(198, 58);
            this.PowerMeterAddressSel.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.SubMenuName = null;
            this.PowerMeterAddressSel.TableName = null;
            this.PowerMeterAddressSel.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            this.PowerMeterAddressSel.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Significand;
            this.PowerMeterAddressSel.Text = "Power Meter Address";
            this.PowerMeterAddressSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.PowerMeterAddressSel.TrailingString = "";
            this.PowerMeterAddressSel.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // port3LOCalFunc
            // 
            this.port3LOCalFunc.ActiveItem = false;
            this.port3LOCalFunc.AutoSize = false;
            this.port3LOCalFunc.HasAssociatedTable = false;
            this.port3LOCalFunc.Name = "port3LOCalFunc";
            this.port3LOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3LOCalFunc.ParamLabel = "Port 3 LO Cal";
            this.port3LOCalFunc.RadioGroupName = null;
            this.port3LOCalFunc.RadioSelected = false;
            this.port3LOCalFunc.Rollover = false;
            this.port3LOCalFunc.ShowChecked = false;
            this.port3LOCalFunc.ShowHasSubMenu = false;
            this.port3LOCalFunc.ShowRadio = true;
            this.port3LOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port3LOCalFunc.SubMenuName = null;
            this.port3LOCalFunc.TableName = null;
            this.port3LOCalFunc.Text = "Port 3 LO Cal";
            this.port3LOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4LOCalFunc
            // 
            this.port4LOCalFunc.ActiveItem = false;
            this.port4LOCalFunc.AutoSize = false;
            this.port4LOCalFunc.HasAssociatedTable = false;
            this.port4LOCalFunc.Name = "port4LOCalFunc";
            this.port4LOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4LOCalFunc.ParamLabel = "Port 4 LO Cal";
            this.port4LOCalFunc.RadioGroupName = null;
            this.port4LOCalFunc.RadioSelected = false;
            this.port4LOCalFunc.Rollover = false;
            this.port4LOCalFunc.ShowChecked = false;
            this.port4LOCalFunc.ShowHasSubMenu = false;
            this.port4LOCalFunc.ShowRadio = true;
            this.port4LOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port4LOCalFunc.SubMenuName = null;
            this.port4LOCalFunc.TableName = null;
            this.port4LOCalFunc.Text = "Port 4 LO Cal";
            this.port4LOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3LOCalFuncSeparator
            // 
            this.port3LOCalFuncSeparator.Name = "port3LOCalFuncSeparator";
            this.port3LOCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port4LOCalFuncSeparator
            // 
            this.port4LOCalFuncSeparator.Name = "port4LOCalFuncSeparator";
            this.port4LOCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LOCalibrationMenuTethered
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LOCalibrationMenuTethered";
            this.Name = "LOCalibrationMenuTethered";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "LO Cal(Tethered)";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
