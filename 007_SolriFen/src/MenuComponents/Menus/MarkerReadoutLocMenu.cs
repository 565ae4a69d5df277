/*
 * Mirrors and sets the readout position kept on the active trace's marker collection. The chosen
 * spot travels as text: a click stores the item's Text, and the DisplayMrkLocation setter maps
 * that text back to a radio item and enables the offsets only for Custom. While the page is shown
 * it follows active-trace changes, either refreshing its items or passing control to the eye page.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Front-panel menu that picks where the active trace's marker readout appears: a corner, a
    /// custom X/Y spot in percent, or hidden. The eye-diagram statistics have their own copy,
    /// EyeMarkerReadoutLocMenu; the two hand over to each other when the eye diagram is switched.
    /// </summary>
    public class MarkerReadoutLocMenu : BaseMenuControl
    {
        // The marker collection keeps the position as the text of the item that chose it.
        private string displayMrkLocation = "Upper Left";

        public MarkerReadoutLocMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter first selects the matching radio item and then sets offset enabling, so any
        /// assignment, from a click or a refresh, keeps both in step. Unknown text ends with
        /// Display Off selected and the offsets disabled.
        /// </summary>
        string DisplayMrkLocation
        {
            get { return displayMrkLocation; }
            set
            {
                displayMrkLocation = value;
                SetMrkLocation(displayMrkLocation);
                EnableDisableOffsetMenuItems(displayMrkLocation);
            }
        }

        /// <summary>
        /// Write-only and used for display: a stored X of 0.25 shows as 25 in XOffsetPE.
        /// </summary>
        private PointF MarkerLocationCoordinate
        {
            set
            {
                // The model keeps offsets as fractions and the menu items show percent.
                XOffsetPE.NumericVal = Convert.ToDecimal(value.X) * 100;
                YOffsetPE.NumericVal = Convert.ToDecimal(value.Y) * 100;
            }
        }

        //set the marker location to the appropriate menu item
        private void SetMrkLocation(string mrkLocation)
        {
            // The cases must match the items' Text values exactly, because HandleSubClick stores
            // item.Text. "Display Off" and any unrecognized string fall to the default.
            switch (mrkLocation)
            {
                case "Upper Left":
                    UpperLeftMenuItem.ActiveItem = true;
                    break;
                case "Upper Right":
                    UpperRightMenuItem.ActiveItem = true;
                    break;
                case "Lower Left":
                    LowerLeftMenuItem.ActiveItem = true;
                    break;
                case "Lower Right":
                    LowerRightMenuItem.ActiveItem = true;
                    break;
                case "Custom":
                    CustomMenuItem.ActiveItem = true;
                    break;
                default:
                    DisplayOffSubMenu.ActiveItem = true;
                    break;
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // The model is written first; if that throws, the local setter is skipped, only
                // the message goes to the console, and a commit is still requested.
                ActiveTrace.MarkerCollection.DisplayReadoutPosition = item.Text;
                DisplayMrkLocation = item.Text;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        //update locals
        protected override void updateLocalVariables()
        {
            // Position is read before the coordinates. Its setter also enables or disables the
            // offset items, and the coordinates then fill those items.
            DisplayMrkLocation = ActiveTrace.MarkerCollection.DisplayReadoutPosition;
            MarkerLocationCoordinate = new PointF(ActiveTrace.MarkerCollection.MarkerLocationX,
                                                        ActiveTrace.MarkerCollection.MarkerLocationY);
            base.updateLocalVariables();
        }

        //subscribe to events
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Removal below works with a new delegate because delegates with the same target
                // and method compare equal.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                updateLocalVariables();
            }
            else
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
            }
        }

        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            // The args are cast to carry the newly active trace, and ParamValue indexes the trace
            // collection with it.
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum> eArgs = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum>)e;
            // The check is against the newly active trace rather than the one previously shown.
            if (CurrentApp.TraceCollection[eArgs.ParamValue].EyeDiagramOn)
            {
                // A trace with the eye diagram on places the eye statistics instead.
                sMenuCntrller.ChangeActiveMenu("EyeMarkerReadoutLocMenu");
            }
            else
            {
                updateLocalVariables();
            }
        }

        private void MarkerLocationCoord_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent e_ = (NumericItemEvent)e;
            // X and Y share this handler and are told apart by item Name; a typed 12.5 is stored
            // as 0.125.
            if (((NumericRMenuItem)sender).Name == XOffsetPE.Name)
                ActiveTrace.MarkerCollection.MarkerLocationX = (float)e_.NumericVal / 100.0f;
            else if (((NumericRMenuItem)sender).Name == YOffsetPE.Name)
                ActiveTrace.MarkerCollection.MarkerLocationY = (float)e_.NumericVal / 100.0f;
            // Reached on every change, even when neither name matched, since there is no try block
            // here.
            SendCommit = true;
        }

        private void EnableDisableOffsetMenuItems(string displayMrkLocation)
        {
            // The X and Y offsets are editable only for a custom spot.
            bool enableVals = displayMrkLocation == "Custom";
            XOffsetPE.Enabled = enableVals;
            YOffsetPE.Enabled = enableVals;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UpperRightMenuItem = new SubRMenuItem();
            this.UpperLeftMenuItem = new SubRMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.LowerLeftMenuItem = new SubRMenuItem();
            this.LowerRightMenuItem = new SubRMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.DisplayOffSubMenu = new SubRMenuItem();
            this.CustomMenuItem = new SubRMenuItem();
            this.XOffsetPE = new NumericRMenuItem();
            this.YOffsetPE = new NumericRMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Display Position";
            this.menuTitleStrip.Size = new System.Drawing.Size(166, 41);
            this.menuTitleStrip.Text = "";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.UpperLeftMenuItem;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpperLeftMenuItem,
            this.toolStripSeparator1,
            this.UpperRightMenuItem,
            this.toolStripSeparator2,
            this.LowerLeftMenuItem,
            this.toolStripSeparator3,
            this.LowerRightMenuItem,
            this.toolStripSeparator4,
            this.CustomMenuItem,
            this.toolStripSeparator5,
            this.XOffsetPE,
            this.toolStripSeparator6,
            this.YOffsetPE,
            this.toolStripSeparator7,
            this.DisplayOffSubMenu});
            this.rMenuStrip.Size = new System.Drawing.Size(166, 532);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(166, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(166, 542);
            // 
            // UpperRightMenuItem
            // 
            this.UpperRightMenuItem.ActiveItem = false;
            this.UpperRightMenuItem.AutoSize = false;
            this.UpperRightMenuItem.HasAssociatedTable = false;
            this.UpperRightMenuItem.IsRadio = true;
            this.UpperRightMenuItem.Name = "UpperRightMenuItem";
            this.UpperRightMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.UpperRightMenuItem.ParamLabel = "Upper Right";
            this.UpperRightMenuItem.RadioGroupName = "MarkerReadoutLocType";
            this.UpperRightMenuItem.RadioSelected = false;
            this.UpperRightMenuItem.Rollover = false;
            this.UpperRightMenuItem.ShowChecked = false;
            this.UpperRightMenuItem.ShowHasSubMenu = false;
            this.UpperRightMenuItem.ShowRadio = true;
            this.UpperRightMenuItem.Size = new System.Drawing.Size(198, 58);
            this.UpperRightMenuItem.SubMenuName = null;
            this.UpperRightMenuItem.TableName = null;
            this.UpperRightMenuItem.Text = "Upper Right";
            this.UpperRightMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // UpperLeftMenuItem
            // 
            this.UpperLeftMenuItem.ActiveItem = true;
            this.UpperLeftMenuItem.AutoSize = false;
            this.UpperLeftMenuItem.HasAssociatedTable = false;
            this.UpperLeftMenuItem.IsRadio = true;
            this.UpperLeftMenuItem.Name = "UpperLeftMenuItem";
            this.UpperLeftMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.UpperLeftMenuItem.ParamLabel = "Upper Left";
            this.UpperLeftMenuItem.RadioGroupName = "MarkerReadoutLocType";
            this.UpperLeftMenuItem.RadioSelected = true;
            this.UpperLeftMenuItem.Rollover = true;
            this.UpperLeftMenuItem.ShowChecked = false;
            this.UpperLeftMenuItem.ShowHasSubMenu = false;
            this.UpperLeftMenuItem.ShowRadio = true;
            this.UpperLeftMenuItem.Size = new System.Drawing.Size(198, 58);
            this.UpperLeftMenuItem.SubMenuName = null;
            this.UpperLeftMenuItem.TableName = null;
            this.UpperLeftMenuItem.Text = "Upper Left";
            this.UpperLeftMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(164, 6);
            // 
            // LowerLeftMenuItem
            // 
            this.LowerLeftMenuItem.ActiveItem = false;
            this.LowerLeftMenuItem.AutoSize = false;
            this.LowerLeftMenuItem.HasAssociatedTable = false;
            this.LowerLeftMenuItem.IsRadio = true;
            this.LowerLeftMenuItem.Name = "LowerLeftMenuItem";
            this.LowerLeftMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LowerLeftMenuItem.ParamLabel = "Lower Left";
            this.LowerLeftMenuItem.RadioGroupName = "MarkerReadoutLocType";
            this.LowerLeftMenuItem.RadioSelected = false;
            this.LowerLeftMenuItem.Rollover = false;
            this.LowerLeftMenuItem.ShowChecked = false;
            this.LowerLeftMenuItem.ShowHasSubMenu = false;
            this.LowerLeftMenuItem.ShowRadio = true;
            this.LowerLeftMenuItem.Size = new System.Drawing.Size(198, 58);
            this.LowerLeftMenuItem.SubMenuName = null;
            this.LowerLeftMenuItem.TableName = null;
            this.LowerLeftMenuItem.Text = "Lower Left";
            this.LowerLeftMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LowerRightMenuItem
            // 
            this.LowerRightMenuItem.ActiveItem = false;
            this.LowerRightMenuItem.AutoSize = false;
            this.LowerRightMenuItem.HasAssociatedTable = false;
            this.LowerRightMenuItem.IsRadio = true;
            this.LowerRightMenuItem.Name = "LowerRightMenuItem";
            this.LowerRightMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LowerRightMenuItem.ParamLabel = "Lower Right";
            this.LowerRightMenuItem.RadioGroupName = "MarkerReadoutLocType";
            this.LowerRightMenuItem.RadioSelected = false;
            this.LowerRightMenuItem.Rollover = false;
            this.LowerRightMenuItem.ShowChecked = false;
            this.LowerRightMenuItem.ShowHasSubMenu = false;
            this.LowerRightMenuItem.ShowRadio = true;
            this.LowerRightMenuItem.Size = new System.Drawing.Size(198, 58);
            this.LowerRightMenuItem.SubMenuName = null;
            this.LowerRightMenuItem.TableName = null;
            this.LowerRightMenuItem.Text = "Lower Right";
            this.LowerRightMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(164, 6);
            // 
            // DisplayOffSubMenu
            // 
            this.DisplayOffSubMenu.ActiveItem = false;
            this.DisplayOffSubMenu.AutoSize = false;
            this.DisplayOffSubMenu.HasAssociatedTable = false;
            this.DisplayOffSubMenu.IsRadio = true;
            this.DisplayOffSubMenu.Name = "DisplayOffSubMenu";
            this.DisplayOffSubMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DisplayOffSubMenu.ParamLabel = "Display Off";
            this.DisplayOffSubMenu.RadioGroupName = "MarkerReadoutLocType";
            this.DisplayOffSubMenu.RadioSelected = false;
            this.DisplayOffSubMenu.Rollover = false;
            this.DisplayOffSubMenu.ShowChecked = false;
            this.DisplayOffSubMenu.ShowHasSubMenu = false;
            this.DisplayOffSubMenu.ShowRadio = true;
            this.DisplayOffSubMenu.Size = new System.Drawing.Size(198, 58);
            this.DisplayOffSubMenu.SubMenuName = null;
            this.DisplayOffSubMenu.TableName = null;
            this.DisplayOffSubMenu.Text = "Display Off";
            this.DisplayOffSubMenu.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // CustomMenuItem
            // 
            this.CustomMenuItem.ActiveItem = false;
            this.CustomMenuItem.AutoSize = false;
            this.CustomMenuItem.HasAssociatedTable = false;
            this.CustomMenuItem.IsRadio = true;
            this.CustomMenuItem.Name = "CustomMenuItem";
            this.CustomMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CustomMenuItem.ParamLabel = "Custom";
            this.CustomMenuItem.RadioGroupName = "MarkerReadoutLocType";
            this.CustomMenuItem.RadioSelected = false;
            this.CustomMenuItem.Rollover = false;
            this.CustomMenuItem.ShowChecked = false;
            this.CustomMenuItem.ShowHasSubMenu = false;
            this.CustomMenuItem.ShowRadio = true;
            this.CustomMenuItem.Size = new System.Drawing.Size(198, 58);
            this.CustomMenuItem.SubMenuName = null;
            this.CustomMenuItem.TableName = null;
            this.CustomMenuItem.Text = "Custom";
            this.CustomMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // XOffsetPE
            // 
            this.XOffsetPE.ActiveItem = false;
            this.XOffsetPE.AutoSize = false;
            this.XOffsetPE.DecimalPlaces = 2;
            this.XOffsetPE.DecimalPlacesStr = "N2";
            this.XOffsetPE.DielectricVal = 1.000649D;
            this.XOffsetPE.DNumericVal = 0D;
            this.XOffsetPE.HasAssociatedTable = false;
            this.XOffsetPE.LabelTrailingString = "";
            this.XOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.XOffsetPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.XOffsetPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.XOffsetPE.Name = "XOffsetPE";
            this.XOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.XOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.XOffsetPE.ParamLabel = "X Offset";
            this.XOffsetPE.ParamLabelVal = null;
            this.XOffsetPE.PreceedingString = "";
            this.XOffsetPE.RadioGroupName = null;
            this.XOffsetPE.RadioSelected = false;
            this.XOffsetPE.Rollover = false;
            this.XOffsetPE.ShowChecked = false;
            this.XOffsetPE.ShowHasSubMenu = false;
            this.XOffsetPE.ShowRadio = true;
            this.XOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.XOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XOffsetPE.SubMenuName = null;
            this.XOffsetPE.TableName = null;
            this.XOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.XOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.XOffsetPE.Text = "X Offset";
            this.XOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.XOffsetPE.TrailingString = "";
            this.XOffsetPE.NumericValueChanged += new System.EventHandler(this.MarkerLocationCoord_NumericValueChanged);
            // 
            // YOffsetPE
            // 
            this.YOffsetPE.ActiveItem = false;
            this.YOffsetPE.AutoSize = false;
            this.YOffsetPE.DecimalPlaces = 2;
            this.YOffsetPE.DecimalPlacesStr = "N2";
            this.YOffsetPE.DielectricVal = 1.000649D;
            this.YOffsetPE.DNumericVal = 0D;
            this.YOffsetPE.HasAssociatedTable = false;
            this.YOffsetPE.LabelTrailingString = "";
            this.YOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.YOffsetPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.YOffsetPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.YOffsetPE.Name = "YOffsetPE";
            this.YOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.YOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.YOffsetPE.ParamLabel = "Y Offset";
            this.YOffsetPE.ParamLabelVal = null;
            this.YOffsetPE.PreceedingString = "";
            this.YOffsetPE.RadioGroupName = null;
            this.YOffsetPE.RadioSelected = false;
            this.YOffsetPE.Rollover = false;
            this.YOffsetPE.ShowChecked = false;
            this.YOffsetPE.ShowHasSubMenu = false;
            this.YOffsetPE.ShowRadio = true;
            this.YOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.YOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YOffsetPE.SubMenuName = null;
            this.YOffsetPE.TableName = null;
            this.YOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.YOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.YOffsetPE.Text = "Y Offset";
            this.YOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.YOffsetPE.TrailingString = "";
            this.YOffsetPE.NumericValueChanged += new System.EventHandler(this.MarkerLocationCoord_NumericValueChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(164, 6);
            // 
            // MarkerReadoutLocMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MarkerReadoutLocMenu";
            this.Size = new System.Drawing.Size(168, 618);
            this.Title = "Display Position";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem UpperRightMenuItem;
        private SubRMenuItem UpperLeftMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private SubRMenuItem LowerLeftMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private SubRMenuItem LowerRightMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private SubRMenuItem DisplayOffSubMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private SubRMenuItem CustomMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private NumericRMenuItem XOffsetPE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private NumericRMenuItem YOffsetPE;
    }
}
