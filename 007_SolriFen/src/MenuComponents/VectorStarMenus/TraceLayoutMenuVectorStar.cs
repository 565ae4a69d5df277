/*
 * Presents the trace layout choices as a scrolling list of image radio items, grouped by how many
 * traces each layout holds, and keeps the list and the application's sub-channel layout in step
 * both ways. A click goes through HandleSubClick, which maps the item's Name to a layout value,
 * marks that item active and writes it to CurrentApp.SubChannelLayout. Changes coming from the
 * application arrive through SubChannelLayoutEvent or updateLocalVariables and end in SetLayout,
 * which marks the matching item. The subchannelLayout field holds the last layout the menu has
 * shown. SubscribeEvents(true) attaches the event handler and then syncs at once, so the menu is
 * correct as soon as it is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic;
using System.Drawing.Text;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Control to display the trace layout selection menu
    /// </summary>

    public class TraceLayoutMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Initializes a new instance of the TraceLayoutMenuVectorStar class
        /// </summary>
        public TraceLayoutMenuVectorStar()
            : base()
        {
            // The item and separator fields are created here, so this call has to come before the
            // visibility block below; otherwise those fields are still null.
            InitializeComponent();
            TypeOfMenu = GUIEnum.MenuType.LayoutType;
            
            // if currently in Vesuvius mode, hide the menu items.
            if (IsVesuvius)
            {
                // In Vesuvius mode, every layout from R2C3 onward is hidden, along with the
                // separator that follows it. The group separators for six through sixteen traces
                // are hidden too. That leaves the one-, two-, three- and four-trace groups, ending
                // at R2C2 and fourChannelGroupSeparator.
                R2C3Selection.Visible = false;
                R2C3Separator.Visible = false;
                R3C2Selection.Visible = false;
                R3C2Separator.Visible = false;
                R2C4Selection.Visible = false;
                R2C4Separator.Visible = false;
                R4C2Selection.Visible = false;
                R4C2Separator.Visible = false;
                R3C3Selection.Visible = false;
                R3C3Separator.Visible = false;
                R2C5Selection.Visible = false;
                R2C5Separator.Visible = false;
                R5C2Selection.Visible = false;
                R5C2Separator.Visible = false;
                R3C4Selection.Visible = false;
                R3C4Separator.Visible = false;
                R4C3Selection.Visible = false;
                R4C3Separator.Visible = false;
                R4C4Selection.Visible = false;
                R4C4Separator.Visible = false;
                sixChannelGroupSeparator.Visible = false;
                eightChannelGroupSeparator.Visible = false;
                nineChannelGroupSeparator.Visible = false;
                tenChannelGroupSeparator.Visible = false;
                twelveChannelGroupSeparator.Visible = false;
                sixteenChannelGroupSeparator.Visible = false;
            }
        }

        // the current layout of the Sub Channel
        MTEnum.ChannelSubChannelLayoutEnum subchannelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
        /// <summary>
        /// Marks the menu item that matches val as active and records val in subchannelLayout. When
        /// DisplayController is null, nothing is marked and the field keeps its old value. A val
        /// with no case below is still recorded, but no item is marked. In Vesuvius mode a value
        /// such as R3C3 marks an item that is hidden.
        /// </summary>
        private void SetLayout(MTEnum.ChannelSubChannelLayoutEnum val)
        {
            if (this.DisplayController != null)
            {
                switch (val)
                {
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C1:
                        R1C1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C2:
                        R1C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C1:
                        R2C1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C3:
                        R1C3Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C1:
                        R3C1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C2C1:
                        R2C2C1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C1C2:
                        R2C1C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.C2R2R1:
                        C2R2R1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.C2R1R2:
                        C2R1R2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C4:
                        R1C4Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C1:
                        R4C1Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C2:
                        R2C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C3:
                        R2C3Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C2:
                        R3C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C4:
                        R2C4Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C2:
                        R4C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C3:
                        R3C3Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C5:
                        R2C5Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R5C2:
                        R5C2Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C4:
                        R3C4Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C3:
                        R4C3Selection.ActiveItem = true;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C4:
                        R4C4Selection.ActiveItem = true;
                        break;

                }
                // This sits inside the DisplayController check, so the cached layout only moves
                // forward when a display controller exists.
                subchannelLayout = val;
            }
        }

        /// <summary>
        /// Handles event for clicks on down level menu items.  
        /// Override this function to handle specific menu items
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // SendCommit is set in the finally block whatever happens here, whether the call
            // succeeds, an error is swallowed, or an exception is rethrown.
            try
            {
                // This default is what gets sent if item.Name matches none of the cases. An
                // unrecognised item therefore selects R1C1 rather than leaving the layout alone.
                AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum subChannelCount = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.R1C1;
                // These strings must match the Name values set in InitializeComponent exactly. If
                // an item is renamed without updating its case, a click on it falls back to the
                // R1C1 default. This method does not write subchannelLayout itself. That field
                // changes only through SetLayout or the layout event handler.
                switch (item.Name)
                {
                    case "R1C1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
                        R1C1Selection.ActiveItem = true;
                        break;
                    case "R1C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R1C2;
                        R1C2Selection.ActiveItem = true;
                        break;
                    case "R2C1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C1;
                        R2C1Selection.ActiveItem = true;
                        break;
                    case "R1C3Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R1C3;
                        R1C3Selection.ActiveItem = true;
                        break;
                    case "R3C1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R3C1;
                        R3C1Selection.ActiveItem = true;
                        break;
                    case "R2C2C1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C2C1;
                        R2C2C1Selection.ActiveItem = true;
                        break;
                    case "R2C1C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C1C2;
                        R2C1C2Selection.ActiveItem = true;
                        break;
                    case "C2R2R1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.C2R2R1;
                        C2R2R1Selection.ActiveItem = true;
                        break;
                    case "C2R1R2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.C2R1R2;
                        C2R1R2Selection.ActiveItem = true;
                        break;
                    case "R1C4Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R1C4;
                        R1C4Selection.ActiveItem = true;
                        break;
                    case "R4C1Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R4C1;
                        R4C1Selection.ActiveItem = true;
                        break;
                    case "R2C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C2;
                        R2C2Selection.ActiveItem = true;
                        break;
                    case "R2C3Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C3;
                        R2C3Selection.ActiveItem = true;
                        break;
                    case "R3C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R3C2;
                        R3C2Selection.ActiveItem = true;
                        break;
                    case "R2C4Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C4;
                        R2C4Selection.ActiveItem = true;
                        break;
                    case "R4C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R4C2;
                        R4C2Selection.ActiveItem = true;
                        break;
                    case "R3C3Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R3C3;
                        R3C3Selection.ActiveItem = true;
                        break;
                    case "R2C5Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R2C5;
                        R2C5Selection.ActiveItem = true;
                        break;
                    case "R5C2Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R5C2;
                        R5C2Selection.ActiveItem = true;
                        break;
                    case "R3C4Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R3C4;
                        R3C4Selection.ActiveItem = true;
                        break;
                    case "R4C3Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R4C3;
                        R4C3Selection.ActiveItem = true;
                        break;
                    case "R4C4Selection":
                        subChannelCount = MTEnum.ChannelSubChannelLayoutEnum.R4C4;
                        R4C4Selection.ActiveItem = true;
                        break;
                }

                // set the current layout
                CurrentApp.SubChannelLayout = subChannelCount;
            }
            catch (VNAException.VNAArgumentOutOfRangeException ex)
            {
                // Only the span-too-small error code is written to the console. Out-of-range
                // errors with any other code are caught and dropped without output, and the menu
                // item has already been marked active by the switch above.
                if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.SpanTooSmallforSelectedTrace)
                    System.Console.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                // Every other exception type goes back to the caller. The finally block still runs
                // first.
                throw ex;
            }
            finally
            {
                // This is set on every path, including after a failed layout assignment.
                SendCommit = true;
            }

        }



        /// <summary>
        /// This will update the display and local variables
        /// for this menu
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Both DisplayController and its ActiveDisplay must be present before the item marking
            // is refreshed. The base update runs after this whether or not they are present.
            if (DisplayController != null)
            {
                if (DisplayController.ActiveDisplay != null)
                {
                    // The layout is read back from CurrentApp rather than the cached field, so the
                    // marking reflects the application's actual value even if an event was missed.
                    SetLayout(CurrentApp.SubChannelLayout);
                }
            }
            base.updateLocalVariables();
        }


        /// <summary>
        /// The base subscription runs first, then this menu's own layout event is attached or
        /// detached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.SubChannelLayoutEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum>>(CurrentApp_SubChannelLayoutEvent);
                // Syncing straight after attaching picks up any layout change that happened while
                // the menu was unsubscribed.
                updateLocalVariables();
            }
            else
            {
                // A new delegate instance still removes the earlier one, because delegate equality
                // compares the target object and the method.
                CurrentApp.SubChannelLayoutEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum>>(CurrentApp_SubChannelLayoutEvent);
            }
        }

        /// <summary>
        /// update local variables when the sub channel layout is changed.
        /// </summary>
        private void CurrentApp_SubChannelLayoutEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum> e)
        {
            // Redundant notifications are skipped when the incoming layout already equals the
            // cached one. The field is assigned here before SetLayout runs, so the cache is
            // updated even when DisplayController is null and SetLayout does nothing.
            if (subchannelLayout != e.ParamValue)
            {
                subchannelLayout = e.ParamValue;
                SetLayout(subchannelLayout);
            }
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
            // Only the designer container is released here, and only on an explicit dispose. The
            // menu items belong to rMenuStrip, which the base class handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base class releases its own resources on both the dispose and
            // finalize paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.R1C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.OneChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.R1C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.TwoChannelsGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.R1C3Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R3C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C2C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C1C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.C2R2R1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.C2R1R2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R1C4Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R4C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C3Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R3C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C4Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R4C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R3C3Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R5C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C5Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R4C3Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R3C4Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R4C4Separator = new System.Windows.Forms.ToolStripSeparator();
            this.threeChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.fourChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.sixChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.eightChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.nineChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.tenChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.twelveChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.sixteenChannelGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.R1C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C3Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R3C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C2C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C1C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.C2R2R1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.C2R1R2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C3Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R3C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R3C3Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R5C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C5Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C3Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R3C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.R1C1Selection,
            this.R1C1Separator,
            this.OneChannelGroupSeparator,
            this.R1C2Selection,
            this.R1C2Separator,
            this.R2C1Selection,
            this.R2C1Separator,
            this.TwoChannelsGroupSeparator,
            this.R1C3Selection,
            this.R1C3Separator,
            this.R3C1Selection,
            this.R3C1Separator,
            this.R2C2C1Selection,
            this.R2C2C1Separator,
            this.R2C1C2Selection,
            this.R2C1C2Separator,
            this.C2R2R1Selection,
            this.C2R2R1Separator,
            this.C2R1R2Selection,
            this.C2R1R2Separator,
            this.threeChannelGroupSeparator,
            this.R1C4Selection,
            this.R1C4Separator,
            this.R4C1Selection,
            this.R4C1Separator,
            this.R2C2Selection,
            this.R2C2Separator,
            this.fourChannelGroupSeparator,
            this.R2C3Selection,
            this.R2C3Separator,
            this.R3C2Selection,
            this.R3C2Separator,
            this.sixChannelGroupSeparator,
            this.R2C4Selection,
            this.R2C4Separator,
            this.R4C2Selection,
            this.R4C2Separator,
            this.eightChannelGroupSeparator,
            this.R3C3Selection,
            this.R3C3Separator,
            this.nineChannelGroupSeparator,
            this.R5C2Selection,
            this.R5C2Separator,
            this.R2C5Selection,
            this.R2C5Separator,
            this.tenChannelGroupSeparator,
            this.R4C3Selection,
            this.R4C3Separator,
            this.R3C4Selection,
            this.R3C4Separator,
            this.twelveChannelGroupSeparator,
            this.R4C4Selection,
            this.R4C4Separator,
            this.sixteenChannelGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 1536);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuTitleStrip.MenuTitle = "Trace Layout";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            this.menuTitleStrip.Text = "Chan. Layout";
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 524);
            // 
            // R1C1Separator
            // 
            this.R1C1Separator.Name = "R1C1Separator";
            this.R1C1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // OneChannelGroupSeparator
            // 
            this.OneChannelGroupSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.OneChannelGroupSeparator.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.OneChannelGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.OneChannelGroupSeparator.Name = "OneChannelGroupSeparator";
            this.OneChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // R1C2Separator
            // 
            this.R1C2Separator.Name = "R1C2Separator";
            this.R1C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C1Separator
            // 
            this.R2C1Separator.Name = "R2C1Separator";
            this.R2C1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // TwoChannelsGroupSeparator
            // 
            this.TwoChannelsGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.TwoChannelsGroupSeparator.Name = "TwoChannelsGroupSeparator";
            this.TwoChannelsGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // R1C3Separator
            // 
            this.R1C3Separator.Name = "R1C3Separator";
            this.R1C3Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R3C1Separator
            // 
            this.R3C1Separator.Name = "R3C1Separator";
            this.R3C1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C2C1Separator
            // 
            this.R2C2C1Separator.Name = "R2C2C1Separator";
            this.R2C2C1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C1C2Separator
            // 
            this.R2C1C2Separator.Name = "R2C1C2Separator";
            this.R2C1C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // C2R2R1Separator
            // 
            this.C2R2R1Separator.Name = "C2R2R1Separator";
            this.C2R2R1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // C2R1R2Separator
            // 
            this.C2R1R2Separator.Name = "C2R1R2Separator";
            this.C2R1R2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R1C4Separator
            // 
            this.R1C4Separator.Name = "R1C4Separator";
            this.R1C4Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R4C1Separator
            // 
            this.R4C1Separator.Name = "R4C1Separator";
            this.R4C1Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C2Separator
            // 
            this.R2C2Separator.Name = "R2C2Separator";
            this.R2C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C3Separator
            // 
            this.R2C3Separator.Name = "R2C3Separator";
            this.R2C3Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R3C2Separator
            // 
            this.R3C2Separator.Name = "R3C2Separator";
            this.R3C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C4Separator
            // 
            this.R2C4Separator.Name = "R2C4Separator";
            this.R2C4Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R4C2Separator
            // 
            this.R4C2Separator.Name = "R4C2Separator";
            this.R4C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R3C3Separator
            // 
            this.R3C3Separator.Name = "R3C3Separator";
            this.R3C3Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R5C2Separator
            // 
            this.R5C2Separator.Name = "R5C2Separator";
            this.R5C2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R2C5Separator
            // 
            this.R2C5Separator.Name = "R2C5Separator";
            this.R2C5Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R4C3Separator
            // 
            this.R4C3Separator.Name = "R4C3Separator";
            this.R4C3Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R3C4Separator
            // 
            this.R3C4Separator.Name = "R3C4Separator";
            this.R3C4Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // R4C4Separator
            // 
            this.R4C4Separator.Name = "R4C4Separator";
            this.R4C4Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // threeChannelGroupSeparator
            // 
            this.threeChannelGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.threeChannelGroupSeparator.Name = "threeChannelGroupSeparator";
            this.threeChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // fourChannelGroupSeparator
            // 
            this.fourChannelGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.fourChannelGroupSeparator.Name = "fourChannelGroupSeparator";
            this.fourChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sixChannelGroupSeparator
            // 
            this.sixChannelGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.sixChannelGroupSeparator.Name = "sixChannelGroupSeparator";
            this.sixChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // eightChannelGroupSeparator
            // 
            this.eightChannelGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.eightChannelGroupSeparator.Name = "eightChannelGroupSeparator";
            this.eightChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // nineChannelGroupSeparator
            // 
            this.nineChannelGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.nineChannelGroupSeparator.Name = "nineChannelGroupSeparator";
            this.nineChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // tenChannelGroupSeparator
            // 
            this.tenChannelGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.tenChannelGroupSeparator.Name = "tenChannelGroupSeparator";
            this.tenChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // twelveChannelGroupSeparator
            // 
            this.twelveChannelGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.twelveChannelGroupSeparator.Name = "twelveChannelGroupSeparator";
            this.twelveChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sixteenChannelGroupSeparator
            // 
            this.sixteenChannelGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.sixteenChannelGroupSeparator.Name = "sixteenChannelGroupSeparator";
            this.sixteenChannelGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // R1C1Selection
            // 
            this.R1C1Selection.ActiveItem = false;
            this.R1C1Selection.AutoSize = false;
            this.R1C1Selection.HasAssociatedTable = false;
            this.R1C1Selection.Image = global::SolriFen.Properties.Resources.R1C1;
            this.R1C1Selection.IsRadio = true;
            this.R1C1Selection.Name = "R1C1Selection";
            this.R1C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C1Selection.ParamLabel = "R1C1";
            this.R1C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C1Selection.RadioSelected = false;
            this.R1C1Selection.ShowChecked = false;
            this.R1C1Selection.ShowHasSubMenu = false;
            this.R1C1Selection.Size = new System.Drawing.Size(198, 58);
            this.R1C1Selection.SubMenuName = null;
            this.R1C1Selection.TableName = null;
            this.R1C1Selection.Text = "R1C1";
            this.R1C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C2Selection
            // 
            this.R1C2Selection.ActiveItem = false;
            this.R1C2Selection.AutoSize = false;
            this.R1C2Selection.HasAssociatedTable = false;
            this.R1C2Selection.Image = global::SolriFen.Properties.Resources.R1C2;
            this.R1C2Selection.IsRadio = true;
            this.R1C2Selection.Name = "R1C2Selection";
            this.R1C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C2Selection.ParamLabel = "R1C2";
            this.R1C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C2Selection.RadioSelected = false;
            this.R1C2Selection.ShowChecked = false;
            this.R1C2Selection.ShowHasSubMenu = false;
            this.R1C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R1C2Selection.SubMenuName = null;
            this.R1C2Selection.TableName = null;
            this.R1C2Selection.Text = "R1C2";
            this.R1C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C1Selection
            // 
            this.R2C1Selection.ActiveItem = false;
            this.R2C1Selection.AutoSize = false;
            this.R2C1Selection.HasAssociatedTable = false;
            this.R2C1Selection.Image = global::SolriFen.Properties.Resources.R2C1;
            this.R2C1Selection.IsRadio = true;
            this.R2C1Selection.Name = "R2C1Selection";
            this.R2C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C1Selection.ParamLabel = "R2C1";
            this.R2C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C1Selection.RadioSelected = false;
            this.R2C1Selection.ShowChecked = false;
            this.R2C1Selection.ShowHasSubMenu = false;
            this.R2C1Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C1Selection.SubMenuName = null;
            this.R2C1Selection.TableName = null;
            this.R2C1Selection.Text = "R2C1";
            this.R2C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C3Selection
            // 
            this.R1C3Selection.ActiveItem = false;
            this.R1C3Selection.AutoSize = false;
            this.R1C3Selection.HasAssociatedTable = false;
            this.R1C3Selection.Image = global::SolriFen.Properties.Resources.R1C3;
            this.R1C3Selection.IsRadio = true;
            this.R1C3Selection.Name = "R1C3Selection";
            this.R1C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C3Selection.ParamLabel = "R1C3";
            this.R1C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C3Selection.RadioSelected = false;
            this.R1C3Selection.ShowChecked = false;
            this.R1C3Selection.ShowHasSubMenu = false;
            this.R1C3Selection.Size = new System.Drawing.Size(198, 58);
            this.R1C3Selection.SubMenuName = null;
            this.R1C3Selection.TableName = null;
            this.R1C3Selection.Text = "R1C3";
            this.R1C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C1Selection
            // 
            this.R3C1Selection.ActiveItem = false;
            this.R3C1Selection.AutoSize = false;
            this.R3C1Selection.HasAssociatedTable = false;
            this.R3C1Selection.Image = global::SolriFen.Properties.Resources.R3C1;
            this.R3C1Selection.IsRadio = true;
            this.R3C1Selection.Name = "R3C1Selection";
            this.R3C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C1Selection.ParamLabel = "R3C1";
            this.R3C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C1Selection.RadioSelected = false;
            this.R3C1Selection.ShowChecked = false;
            this.R3C1Selection.ShowHasSubMenu = false;
            this.R3C1Selection.Size = new System.Drawing.Size(198, 58);
            this.R3C1Selection.SubMenuName = null;
            this.R3C1Selection.TableName = null;
            this.R3C1Selection.Text = "R3C1";
            this.R3C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C2C1Selection
            // 
            this.R2C2C1Selection.ActiveItem = false;
            this.R2C2C1Selection.AutoSize = false;
            this.R2C2C1Selection.HasAssociatedTable = false;
            this.R2C2C1Selection.Image = global::SolriFen.Properties.Resources.R2C2C1;
            this.R2C2C1Selection.IsRadio = true;
            this.R2C2C1Selection.Name = "R2C2C1Selection";
            this.R2C2C1Selection.NeedRedraw = true;
            this.R2C2C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C2C1Selection.ParamLabel = "R2C2C1";
            this.R2C2C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C2C1Selection.RadioSelected = false;
            this.R2C2C1Selection.ShowChecked = false;
            this.R2C2C1Selection.ShowHasSubMenu = false;
            this.R2C2C1Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C2C1Selection.SubMenuName = null;
            this.R2C2C1Selection.TableName = null;
            this.R2C2C1Selection.Text = "R2C2C1";
            this.R2C2C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C1C2Selection
            // 
            this.R2C1C2Selection.ActiveItem = false;
            this.R2C1C2Selection.AutoSize = false;
            this.R2C1C2Selection.HasAssociatedTable = false;
            this.R2C1C2Selection.Image = global::SolriFen.Properties.Resources.R2C1C2;
            this.R2C1C2Selection.IsRadio = true;
            this.R2C1C2Selection.Name = "R2C1C2Selection";
            this.R2C1C2Selection.NeedRedraw = true;
            this.R2C1C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C1C2Selection.ParamLabel = "R2C1C2";
            this.R2C1C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C1C2Selection.RadioSelected = false;
            this.R2C1C2Selection.ShowChecked = false;
            this.R2C1C2Selection.ShowHasSubMenu = false;
            this.R2C1C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C1C2Selection.SubMenuName = null;
            this.R2C1C2Selection.TableName = null;
            this.R2C1C2Selection.Text = "R2C1C2";
            this.R2C1C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // C2R2R1Selection
            // 
            this.C2R2R1Selection.ActiveItem = false;
            this.C2R2R1Selection.AutoSize = false;
            this.C2R2R1Selection.HasAssociatedTable = false;
            this.C2R2R1Selection.Image = global::SolriFen.Properties.Resources.C2R2R1;
            this.C2R2R1Selection.IsRadio = true;
            this.C2R2R1Selection.Name = "C2R2R1Selection";
            this.C2R2R1Selection.NeedRedraw = true;
            this.C2R2R1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.C2R2R1Selection.ParamLabel = "C2R2R1";
            this.C2R2R1Selection.RadioGroupName = "TraceLayoutSelection";
            this.C2R2R1Selection.RadioSelected = false;
            this.C2R2R1Selection.ShowChecked = false;
            this.C2R2R1Selection.ShowHasSubMenu = false;
            this.C2R2R1Selection.Size = new System.Drawing.Size(198, 58);
            this.C2R2R1Selection.SubMenuName = null;
            this.C2R2R1Selection.TableName = null;
            this.C2R2R1Selection.Text = "C2R2R1";
            this.C2R2R1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // C2R1R2Selection
            // 
            this.C2R1R2Selection.ActiveItem = false;
            this.C2R1R2Selection.AutoSize = false;
            this.C2R1R2Selection.HasAssociatedTable = false;
            this.C2R1R2Selection.Image = global::SolriFen.Properties.Resources.C2R1R2;
            this.C2R1R2Selection.IsRadio = true;
            this.C2R1R2Selection.Name = "C2R1R2Selection";
            this.C2R1R2Selection.NeedRedraw = true;
            this.C2R1R2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.C2R1R2Selection.ParamLabel = "C2R1R2";
            this.C2R1R2Selection.RadioGroupName = "TraceLayoutSelection";
            this.C2R1R2Selection.RadioSelected = false;
            this.C2R1R2Selection.ShowChecked = false;
            this.C2R1R2Selection.ShowHasSubMenu = false;
            this.C2R1R2Selection.Size = new System.Drawing.Size(198, 58);
            this.C2R1R2Selection.SubMenuName = null;
            this.C2R1R2Selection.TableName = null;
            this.C2R1R2Selection.Text = "C2R1R2";
            this.C2R1R2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C4Selection
            // 
            this.R1C4Selection.ActiveItem = false;
            this.R1C4Selection.AutoSize = false;
            this.R1C4Selection.HasAssociatedTable = false;
            this.R1C4Selection.Image = global::SolriFen.Properties.Resources.R1C4;
            this.R1C4Selection.IsRadio = true;
            this.R1C4Selection.Name = "R1C4Selection";
            this.R1C4Selection.NeedRedraw = true;
            this.R1C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C4Selection.ParamLabel = "R1C4";
            this.R1C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C4Selection.RadioSelected = false;
            this.R1C4Selection.ShowChecked = false;
            this.R1C4Selection.ShowHasSubMenu = false;
            this.R1C4Selection.Size = new System.Drawing.Size(198, 58);
            this.R1C4Selection.SubMenuName = null;
            this.R1C4Selection.TableName = null;
            this.R1C4Selection.Text = "R1C4";
            this.R1C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C1Selection
            // 
            this.R4C1Selection.ActiveItem = false;
            this.R4C1Selection.AutoSize = false;
            this.R4C1Selection.HasAssociatedTable = false;
            this.R4C1Selection.Image = global::SolriFen.Properties.Resources.R4C1;
            this.R4C1Selection.IsRadio = true;
            this.R4C1Selection.Name = "R4C1Selection";
            this.R4C1Selection.NeedRedraw = true;
            this.R4C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C1Selection.ParamLabel = "R4C1";
            this.R4C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C1Selection.RadioSelected = false;
            this.R4C1Selection.ShowChecked = false;
            this.R4C1Selection.ShowHasSubMenu = false;
            this.R4C1Selection.Size = new System.Drawing.Size(198, 58);
            this.R4C1Selection.SubMenuName = null;
            this.R4C1Selection.TableName = null;
            this.R4C1Selection.Text = "R4C1";
            this.R4C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C2Selection
            // 
            this.R2C2Selection.ActiveItem = false;
            this.R2C2Selection.AutoSize = false;
            this.R2C2Selection.HasAssociatedTable = false;
            this.R2C2Selection.Image = global::SolriFen.Properties.Resources.R2C2;
            this.R2C2Selection.IsRadio = true;
            this.R2C2Selection.Name = "R2C2Selection";
            this.R2C2Selection.NeedRedraw = true;
            this.R2C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C2Selection.ParamLabel = "R2C2";
            this.R2C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C2Selection.RadioSelected = false;
            this.R2C2Selection.ShowChecked = false;
            this.R2C2Selection.ShowHasSubMenu = false;
            this.R2C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C2Selection.SubMenuName = null;
            this.R2C2Selection.TableName = null;
            this.R2C2Selection.Text = "R2C2";
            this.R2C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C4Selection
            // 
            this.R4C4Selection.ActiveItem = false;
            this.R4C4Selection.AutoSize = false;
            this.R4C4Selection.HasAssociatedTable = false;
            this.R4C4Selection.Image = global::SolriFen.Properties.Resources.R4C4;
            this.R4C4Selection.IsRadio = true;
            this.R4C4Selection.Name = "R4C4Selection";
            this.R4C4Selection.NeedRedraw = true;
            this.R4C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C4Selection.ParamLabel = "R4C4";
            this.R4C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C4Selection.RadioSelected = false;
            this.R4C4Selection.ShowChecked = false;
            this.R4C4Selection.ShowHasSubMenu = false;
            this.R4C4Selection.Size = new System.Drawing.Size(198, 58);
            this.R4C4Selection.SubMenuName = null;
            this.R4C4Selection.TableName = null;
            this.R4C4Selection.Text = "R4C4";
            this.R4C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C3Selection
            // 
            this.R2C3Selection.ActiveItem = false;
            this.R2C3Selection.AutoSize = false;
            this.R2C3Selection.HasAssociatedTable = false;
            this.R2C3Selection.Image = global::SolriFen.Properties.Resources.R2C3;
            this.R2C3Selection.IsRadio = true;
            this.R2C3Selection.Name = "R2C3Selection";
            this.R2C3Selection.NeedRedraw = true;
            this.R2C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C3Selection.ParamLabel = "R2C3";
            this.R2C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C3Selection.RadioSelected = false;
            this.R2C3Selection.ShowChecked = false;
            this.R2C3Selection.ShowHasSubMenu = false;
            this.R2C3Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C3Selection.SubMenuName = null;
            this.R2C3Selection.TableName = null;
            this.R2C3Selection.Text = "R2C3";
            this.R2C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C2Selection
            // 
            this.R3C2Selection.ActiveItem = false;
            this.R3C2Selection.AutoSize = false;
            this.R3C2Selection.HasAssociatedTable = false;
            this.R3C2Selection.Image = global::SolriFen.Properties.Resources.R3C2;
            this.R3C2Selection.IsRadio = true;
            this.R3C2Selection.Name = "R3C2Selection";
            this.R3C2Selection.NeedRedraw = true;
            this.R3C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C2Selection.ParamLabel = "R3C2";
            this.R3C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C2Selection.RadioSelected = false;
            this.R3C2Selection.ShowChecked = false;
            this.R3C2Selection.ShowHasSubMenu = false;
            this.R3C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R3C2Selection.SubMenuName = null;
            this.R3C2Selection.TableName = null;
            this.R3C2Selection.Text = "R3C2";
            this.R3C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C4Selection
            // 
            this.R2C4Selection.ActiveItem = false;
            this.R2C4Selection.AutoSize = false;
            this.R2C4Selection.HasAssociatedTable = false;
            this.R2C4Selection.Image = global::SolriFen.Properties.Resources.R2C4;
            this.R2C4Selection.IsRadio = true;
            this.R2C4Selection.Name = "R2C4Selection";
            this.R2C4Selection.NeedRedraw = true;
            this.R2C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C4Selection.ParamLabel = "R2C4";
            this.R2C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C4Selection.RadioSelected = false;
            this.R2C4Selection.ShowChecked = false;
            this.R2C4Selection.ShowHasSubMenu = false;
            this.R2C4Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C4Selection.SubMenuName = null;
            this.R2C4Selection.TableName = null;
            this.R2C4Selection.Text = "R2C4";
            this.R2C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C2Selection
            // 
            this.R4C2Selection.ActiveItem = false;
            this.R4C2Selection.AutoSize = false;
            this.R4C2Selection.HasAssociatedTable = false;
            this.R4C2Selection.Image = global::SolriFen.Properties.Resources.R4C2;
            this.R4C2Selection.IsRadio = true;
            this.R4C2Selection.Name = "R4C2Selection";
            this.R4C2Selection.NeedRedraw = true;
            this.R4C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C2Selection.ParamLabel = "R4C2";
            this.R4C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C2Selection.RadioSelected = false;
            this.R4C2Selection.ShowChecked = false;
            this.R4C2Selection.ShowHasSubMenu = false;
            this.R4C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R4C2Selection.SubMenuName = null;
            this.R4C2Selection.TableName = null;
            this.R4C2Selection.Text = "R4C2";
            this.R4C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C3Selection
            // 
            this.R3C3Selection.ActiveItem = false;
            this.R3C3Selection.AutoSize = false;
            this.R3C3Selection.HasAssociatedTable = false;
            this.R3C3Selection.Image = global::SolriFen.Properties.Resources.R3C3;
            this.R3C3Selection.IsRadio = true;
            this.R3C3Selection.Name = "R3C3Selection";
            this.R3C3Selection.NeedRedraw = true;
            this.R3C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C3Selection.ParamLabel = "R3C3";
            this.R3C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C3Selection.RadioSelected = false;
            this.R3C3Selection.ShowChecked = false;
            this.R3C3Selection.ShowHasSubMenu = false;
            this.R3C3Selection.Size = new System.Drawing.Size(198, 58);
            this.R3C3Selection.SubMenuName = null;
            this.R3C3Selection.TableName = null;
            this.R3C3Selection.Text = "R3C3";
            this.R3C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R5C2Selection
            // 
            this.R5C2Selection.ActiveItem = false;
            this.R5C2Selection.AutoSize = false;
            this.R5C2Selection.HasAssociatedTable = false;
            this.R5C2Selection.Image = global::SolriFen.Properties.Resources.R5C2;
            this.R5C2Selection.IsRadio = true;
            this.R5C2Selection.Name = "R5C2Selection";
            this.R5C2Selection.NeedRedraw = true;
            this.R5C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R5C2Selection.ParamLabel = "R5C2";
            this.R5C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R5C2Selection.RadioSelected = false;
            this.R5C2Selection.ShowChecked = false;
            this.R5C2Selection.ShowHasSubMenu = false;
            this.R5C2Selection.Size = new System.Drawing.Size(198, 58);
            this.R5C2Selection.SubMenuName = null;
            this.R5C2Selection.TableName = null;
            this.R5C2Selection.Text = "R5C2";
            this.R5C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C5Selection
            // 
            this.R2C5Selection.ActiveItem = false;
            this.R2C5Selection.AutoSize = false;
            this.R2C5Selection.HasAssociatedTable = false;
            this.R2C5Selection.Image = global::SolriFen.Properties.Resources.R2C5;
            this.R2C5Selection.IsRadio = true;
            this.R2C5Selection.Name = "R2C5Selection";
            this.R2C5Selection.NeedRedraw = true;
            this.R2C5Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C5Selection.ParamLabel = "R2C5";
            this.R2C5Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C5Selection.RadioSelected = false;
            this.R2C5Selection.ShowChecked = false;
            this.R2C5Selection.ShowHasSubMenu = false;
            this.R2C5Selection.Size = new System.Drawing.Size(198, 58);
            this.R2C5Selection.SubMenuName = null;
            this.R2C5Selection.TableName = null;
            this.R2C5Selection.Text = "R2C5";
            this.R2C5Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C3Selection
            // 
            this.R4C3Selection.ActiveItem = false;
            this.R4C3Selection.AutoSize = false;
            this.R4C3Selection.HasAssociatedTable = false;
            this.R4C3Selection.Image = global::SolriFen.Properties.Resources.R4C3;
            this.R4C3Selection.IsRadio = true;
            this.R4C3Selection.Name = "R4C3Selection";
            this.R4C3Selection.NeedRedraw = true;
            this.R4C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C3Selection.ParamLabel = "R4C3";
            this.R4C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C3Selection.RadioSelected = false;
            this.R4C3Selection.ShowChecked = false;
            this.R4C3Selection.ShowHasSubMenu = false;
            this.R4C3Selection.Size = new System.Drawing.Size(198, 58);
            this.R4C3Selection.SubMenuName = null;
            this.R4C3Selection.TableName = null;
            this.R4C3Selection.Text = "R4C3";
            this.R4C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C4Selection
            // 
            this.R3C4Selection.ActiveItem = false;
            this.R3C4Selection.AutoSize = false;
            this.R3C4Selection.HasAssociatedTable = false;
            this.R3C4Selection.Image = global::SolriFen.Properties.Resources.R3C4;
            this.R3C4Selection.IsRadio = true;
            this.R3C4Selection.Name = "R3C4Selection";
            this.R3C4Selection.NeedRedraw = true;
            this.R3C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C4Selection.ParamLabel = "R3C4";
            this.R3C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C4Selection.RadioSelected = false;
            this.R3C4Selection.ShowChecked = false;
            this.R3C4Selection.ShowHasSubMenu = false;
            this.R3C4Selection.Size = new System.Drawing.Size(198, 58);
            this.R3C4Selection.SubMenuName = null;
            this.R3C4Selection.TableName = null;
            this.R3C4Selection.Text = "R3C4";
            this.R3C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // TraceLayoutMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceLayoutMenuVectorStar";
            this.Name = "TraceLayoutMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 600);
            this.Title = "Trace Layout";
            this.TypeOfMenu = SolriFen.GUIEnum.MenuType.LayoutType;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Each ToolStripSeparator comes right after the selection item it is named after in
        /// rMenuStrip. All are 180 by 6 pixels. In Vesuvius mode the constructor hides them
        /// together with their items.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator R1C1Separator;
        private System.Windows.Forms.ToolStripSeparator R2C1Separator;
        private System.Windows.Forms.ToolStripSeparator R1C3Separator;
        private System.Windows.Forms.ToolStripSeparator R3C1Separator;
        private System.Windows.Forms.ToolStripSeparator R2C2C1Separator;
        private System.Windows.Forms.ToolStripSeparator R2C1C2Separator;
        private System.Windows.Forms.ToolStripSeparator C2R1R2Separator;
        private System.Windows.Forms.ToolStripSeparator R1C2Separator;
        private System.Windows.Forms.ToolStripSeparator C2R2R1Separator;
        private System.Windows.Forms.ToolStripSeparator R1C4Separator;
        private System.Windows.Forms.ToolStripSeparator R4C1Separator;
        private System.Windows.Forms.ToolStripSeparator R2C2Separator;
        private System.Windows.Forms.ToolStripSeparator R2C3Separator;
        private System.Windows.Forms.ToolStripSeparator R3C2Separator;
        private System.Windows.Forms.ToolStripSeparator R2C4Separator;
        private System.Windows.Forms.ToolStripSeparator R4C2Separator;
        private System.Windows.Forms.ToolStripSeparator R3C3Separator;
        private System.Windows.Forms.ToolStripSeparator R5C2Separator;
        private System.Windows.Forms.ToolStripSeparator R2C5Separator;
        private System.Windows.Forms.ToolStripSeparator R4C3Separator;
        private System.Windows.Forms.ToolStripSeparator R3C4Separator;
        private System.Windows.Forms.ToolStripSeparator R4C4Separator;
        /// <summary>
        /// Each group separator closes one trace-count group in rMenuStrip. The count is rows times
        /// columns; for example, R2C3 and R3C2 both give 6 and come before
        /// sixChannelGroupSeparator. The three-trace group also holds the four mixed layouts
        /// R2C2C1, R2C1C2, C2R2R1 and C2R1R2. Line colours step from DarkBlue for groups one and
        /// two, to MediumPurple for three, four and six, to HotTrack for eight and above.
        /// </summary>
        private GroupSeparator OneChannelGroupSeparator;
        private GroupSeparator TwoChannelsGroupSeparator;
        private GroupSeparator threeChannelGroupSeparator;
        private GroupSeparator fourChannelGroupSeparator;
        private GroupSeparator sixChannelGroupSeparator;
        private GroupSeparator eightChannelGroupSeparator;
        private GroupSeparator nineChannelGroupSeparator;
        private GroupSeparator tenChannelGroupSeparator;
        private GroupSeparator twelveChannelGroupSeparator;
        private GroupSeparator sixteenChannelGroupSeparator;
        /// <summary>
        /// Every selection item is a radio item in the TraceLayoutSelection group, showing a layout
        /// image from the resources and a label equal to its layout name. Each item's Name string
        /// is the key that HandleSubClick matches, and SetLayout maps each enum value back to one
        /// of these fields.
        /// </summary>
        private ImageRMenuItem R1C1Selection;
        private ImageRMenuItem R1C2Selection;
        private ImageRMenuItem R2C1Selection;
        private ImageRMenuItem R1C3Selection;
        private ImageRMenuItem R3C1Selection;
        private ImageRMenuItem R2C2C1Selection;
        private ImageRMenuItem R2C1C2Selection;
        private ImageRMenuItem C2R2R1Selection;
        private ImageRMenuItem C2R1R2Selection;
        private ImageRMenuItem R1C4Selection;
        private ImageRMenuItem R4C1Selection;
        private ImageRMenuItem R2C2Selection;
        private ImageRMenuItem R2C3Selection;
        private ImageRMenuItem R4C4Selection;
        private ImageRMenuItem R3C2Selection;
        private ImageRMenuItem R2C4Selection;
        private ImageRMenuItem R4C2Selection;
        private ImageRMenuItem R3C3Selection;
        private ImageRMenuItem R5C2Selection;
        private ImageRMenuItem R2C5Selection;
        private ImageRMenuItem R4C3Selection;
        private ImageRMenuItem R3C4Selection;

    }
    
}
