/*
 * A side-panel menu of image radio items, one per trace layout, ordered by channel count with a
 * group separator after each group. A click goes through HandleSubClick, which maps the clicked
 * item's Name to a ChannelSubChannelLayoutEnum value, marks that item active and writes the value
 * to CurrentApp.SubChannelLayout. Changes reported by CurrentApp arrive through
 * CurrentApp_SubChannelLayoutEvent and go through SetLayout, which marks the matching item and
 * records the value in subchannelLayout. SubscribeEvents attaches or detaches that handler, and on
 * attach it pulls the current layout through updateLocalVariables. InitializeComponent builds the
 * items, and their Name strings must match the case labels in HandleSubClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Properties;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using SolriFen;
using static AC_MiddleTierPublic.MTEnum;
using System.Diagnostics;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu control whose items all share the radio group "TraceLayoutSelection"; menu type, title
    /// and item wiring come from the BaseMenuControl members set here.
    /// </summary>
    public class TraceLayoutMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// Thin separator placed directly after each layout item in the strip, one per item.
        /// </summary>
        private ToolStripSeparator R1C1Separator;
        private ToolStripSeparator R2C1Separator;
        private ToolStripSeparator R1C3Separator;
        private ToolStripSeparator R3C1Separator;
        private ToolStripSeparator R2C2C1Separator;
        private ToolStripSeparator R2C1C2Separator;
        private ToolStripSeparator C2R1R2Separator;
        private ToolStripSeparator R1C2Separator;
        private ToolStripSeparator C2R2R1Separator;
        private ToolStripSeparator R1C4Separator;
        private ToolStripSeparator R4C1Separator;
        private ToolStripSeparator R2C2Separator;
        private ToolStripSeparator R2C3Separator;
        private ToolStripSeparator R3C2Separator;
        private ToolStripSeparator R2C4Separator;
        private ToolStripSeparator R4C2Separator;
        private ToolStripSeparator R3C3Separator;
        private ToolStripSeparator R5C2Separator;
        private ToolStripSeparator R2C5Separator;
        private ToolStripSeparator R4C3Separator;
        private ToolStripSeparator R3C4Separator;
        private ToolStripSeparator R4C4Separator;
        /// <summary>
        /// Heavier separators that close each channel-count group in the strip; the constructor
        /// hides the six-channel group's separator and every separator after it.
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
        /// One selectable item per layout; each Name is the string that HandleSubClick switches on.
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

        /// <summary>
        /// Last layout applied to this menu, starting at R1C1; CurrentApp_SubChannelLayoutEvent
        /// compares against it to skip repeats, and HandleSubClick does not update it.
        /// </summary>
        private ChannelSubChannelLayoutEnum subchannelLayout = ChannelSubChannelLayoutEnum.R1C1;

        private System.ComponentModel.IContainer components = null;
        //=======================================================================
        /// <summary>
        /// TraceLayoutMenu Constructor
        /// </summary>
        /// <returns></returns>
        //=======================================================================
        public TraceLayoutMenuKrakatoa()
        {
            
            // Must run first, because it creates the separators that the following lines hide;
            // before this call those fields are null.
            InitializeComponent();

            TypeOfMenu = GUIEnum.MenuType.LayoutType;

            //six channel group separator should not be visible for either Helix or Palm
            sixChannelGroupSeparator.Visible = false;
            // Only the separator lines are hidden here; the R2C4 through R4C4 items they follow
            // stay in the strip, so those entries simply run together without a group break.
            eightChannelGroupSeparator.Visible = false;
            nineChannelGroupSeparator.Visible = false;
            tenChannelGroupSeparator.Visible = false;
            twelveChannelGroupSeparator.Visible = false;
            sixteenChannelGroupSeparator.Visible = false;
        } //end TraceLayoutMenu constructor

        
        //=======================================================================
        /// <summary>
        /// Private that sets the layout on the main window.
        /// </summary>
        /// <param name="val"></param>
        //=======================================================================
        private void SetLayout(ChannelSubChannelLayoutEnum val)
        {
            // With no DisplayController the whole method is a no-op: no item is marked and
            // subchannelLayout keeps its old value.
            if (DisplayController != null)
            {
                // Only the matching item has ActiveItem set to true; this method clears no other
                // item. A value with no case marks nothing but is still stored below.
                switch (val)
                {
                    case ChannelSubChannelLayoutEnum.R1C1:
                        R1C1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R1C2:
                        R1C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C1:
                        R2C1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R1C3:
                        R1C3Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R3C1:
                        R3C1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C2C1:
                        R2C2C1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C1C2:
                        R2C1C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.C2R2R1:
                        C2R2R1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.C2R1R2:
                        C2R1R2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R1C4:
                        R1C4Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R4C1:
                        R4C1Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C2:
                        R2C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C3:
                        R2C3Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R3C2:
                        R3C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C4:
                        R2C4Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R4C2:
                        R4C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R3C3:
                        R3C3Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R5C2:
                        R5C2Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R2C5:
                        R2C5Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R3C4:
                        R3C4Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R4C3:
                        R4C3Selection.ActiveItem = true;
                        break;
                    case ChannelSubChannelLayoutEnum.R4C4:
                        R4C4Selection.ActiveItem = true;
                        break;
                }// end switch (val)
                // Stored only inside the DisplayController check, so the field reflects what was
                // actually applied to the items.
                subchannelLayout = val;
            }//end if (displayController...
        }//end private void SetLayout

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Default used when the item's Name matches no case; for example a clicked item
                // named anything other than the listed strings still writes R1C1 to CurrentApp
                // below.
                ChannelSubChannelLayoutEnum NewLayout = ChannelSubChannelLayoutEnum.R1C1;
                
                // Matching is by the Name string assigned in InitializeComponent, so renaming an
                // item there without changing the case label here sends the default layout
                // instead. Example: Name "R3C3Selection" sets NewLayout to R3C3 and marks
                // R3C3Selection active.
                switch (item.Name)
                {
                    case "R1C1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R1C1;
                        R1C1Selection.ActiveItem = true;
                        break;
                    case "R1C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R1C2;
                        R1C2Selection.ActiveItem = true;
                        break;
                    case "R2C1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C1;
                        R2C1Selection.ActiveItem = true;
                        break;
                    case "R1C3Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R1C3;
                        R1C3Selection.ActiveItem = true;
                        break;
                    case "R3C1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R3C1;
                        R3C1Selection.ActiveItem = true;
                        break;
                    case "R2C2C1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C2C1;
                        R2C2C1Selection.ActiveItem = true;
                        break;
                    case "R2C1C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C1C2;
                        R2C1C2Selection.ActiveItem = true;
                        break;
                    case "C2R2R1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.C2R2R1;
                        C2R2R1Selection.ActiveItem = true;
                        break;
                    case "C2R1R2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.C2R1R2;
                        C2R1R2Selection.ActiveItem = true;
                        break;
                    case "R1C4Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R1C4;
                        R1C4Selection.ActiveItem = true;
                        break;
                    case "R4C1Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R4C1;
                        R4C1Selection.ActiveItem = true;
                        break;
                    case "R2C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C2;
                        R2C2Selection.ActiveItem = true;
                        break;
                    case "R2C3Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C3;
                        R2C3Selection.ActiveItem = true;
                        break;
                    case "R3C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R3C2;
                        R3C2Selection.ActiveItem = true;
                        break;
                    case "R2C4Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C4;
                        R2C4Selection.ActiveItem = true;
                        break;
                    case "R4C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R4C2;
                        R4C2Selection.ActiveItem = true;
                        break;
                    case "R3C3Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R3C3;
                        R3C3Selection.ActiveItem = true;
                        break;
                    case "R2C5Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R2C5;
                        R2C5Selection.ActiveItem = true;
                        break;
                    case "R5C2Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R5C2;
                        R5C2Selection.ActiveItem = true;
                        break;
                    case "R3C4Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R3C4;
                        R3C4Selection.ActiveItem = true;
                        break;
                    case "R4C3Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R4C3;
                        R4C3Selection.ActiveItem = true;
                        break;
                    case "R4C4Selection":
                        NewLayout = ChannelSubChannelLayoutEnum.R4C4;
                        R4C4Selection.ActiveItem = true;
                        break;
                }// end switch (item.Name)
                // This assignment applies the choice through CurrentApp and is the step that can
                // throw. Because subchannelLayout is not changed here, a later
                // SubChannelLayoutEvent carrying this same value still differs from the field and
                // reaches SetLayout.
                CurrentApp.SubChannelLayout = NewLayout;
            }//end try
            catch (VNAArgumentOutOfRangeException exc)
            {
                //Most likely this exception error is caused by a greyed out layout selection
                //No action is required.
                if (exc.ErrorCode == ExceptionEnum.InvalidTraceParameters)
                    Console.WriteLine(exc.Message);
            }//end catch for channel argument out of range
            catch (Exception exc)
            {
                // Any exception other than VNAArgumentOutOfRangeException leaves the method after
                // the finally block runs; an out-of-range exception with an ErrorCode other than
                // InvalidTraceParameters is swallowed without output.
                throw exc;
            }//end catch for general exceptions
            finally
            {
                // Runs on success, on the swallowed out-of-range case and on the rethrow path
                // alike, so SendCommit is set after every click.
                SendCommit = true;
            }
           
            
        }

        /// <summary>
        /// Pulls the current layout from CurrentApp only when both DisplayController and its
        /// ActiveDisplay exist; the base refresh runs in every case.
        /// </summary>
        protected override void updateLocalVariables()
        {
            if (DisplayController != null)
            {
                if (DisplayController.ActiveDisplay != null)
                {
                    // Goes through SetLayout, so the item is marked and subchannelLayout is
                    // updated without writing anything back to CurrentApp.
                    SetLayout(CurrentApp.SubChannelLayout);
                }
                 
                 
            }//end if (displayController...
            
            base.updateLocalVariables();
        }
        /// <summary>
        /// Base subscriptions are handled before this menu's own event.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            if (subscribe)
            {
                CurrentApp.SubChannelLayoutEvent += new EventHandler<ThreeParamEventArgs<ChannelSubChannelLayoutEnum>>(CurrentApp_SubChannelLayoutEvent);
                // Refreshing right after attaching makes the menu show the layout already in
                // effect, not only layouts reported by later events.
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate instance works because delegates with the same
                // target and method compare equal.
                CurrentApp.SubChannelLayoutEvent -= new EventHandler<ThreeParamEventArgs<ChannelSubChannelLayoutEnum>>(CurrentApp_SubChannelLayoutEvent);
            }
        }
        //=======================================================================
        /// <summary>
        /// Event Handler for when the Tracelayout changes on the Middle Tier
        /// This event handler is used to sync up the subchlannel layout of the 
        /// GUI to what the base VNA Middle Tier has.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //=======================================================================
        void CurrentApp_SubChannelLayoutEvent(object sender, ThreeParamEventArgs<ChannelSubChannelLayoutEnum> e)
        {
            // Skips events that repeat the stored layout. Example: with the field at R2C2, an
            // event with R2C2 does nothing, while an event with R3C3 marks R3C3Selection.
            if (subchannelLayout != e.ParamValue)
            {
                // Set before SetLayout, so the field takes the new value even when SetLayout
                // returns early for a null DisplayController.
                subchannelLayout = e.ParamValue;
                SetLayout(subchannelLayout);
            }
        }//end void CurrentApp_SubChannelLayoutEvent
        
        #region Component Designer generated code
        /// <summary>
        /// Releases the designer container when disposing, then lets the base control release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Creates all items and separators and adds them to rMenuStrip in display order: each
        /// layout item followed by its thin separator, with a group separator after R1C1, after
        /// R2C1, after C2R1R2, after R2C2, after R3C2, after R4C2, after R3C3, after R2C5, after
        /// R3C4 and after R4C4. Each item is 58 high and each separator 6, so 22 items and 32
        /// separators take 1468, inside the 1536-high strip, which is far taller than the 524-high
        /// scrolling panel. The Suspend and Resume layout calls bracket every property change.
        /// </summary>
        private void InitializeComponent()
        {
            
            this.R1C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.OneChannelGroupSeparator = new GroupSeparator();
            this.R1C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.TwoChannelsGroupSeparator = new GroupSeparator();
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

            this.threeChannelGroupSeparator = new GroupSeparator();
            this.fourChannelGroupSeparator = new GroupSeparator();
            this.sixChannelGroupSeparator = new GroupSeparator();
            this.eightChannelGroupSeparator = new GroupSeparator();
            this.nineChannelGroupSeparator = new GroupSeparator();
            this.tenChannelGroupSeparator = new GroupSeparator();
            this.twelveChannelGroupSeparator = new GroupSeparator();
            this.sixteenChannelGroupSeparator = new GroupSeparator();


            this.R1C1Selection = new ImageRMenuItem();
            this.R1C2Selection = new ImageRMenuItem();
            this.R2C1Selection = new ImageRMenuItem();
            this.R1C3Selection = new ImageRMenuItem();
            this.R3C1Selection = new ImageRMenuItem();
            this.R2C2C1Selection = new ImageRMenuItem();
            this.R2C1C2Selection = new ImageRMenuItem();
            this.C2R2R1Selection = new ImageRMenuItem();
            this.C2R1R2Selection = new ImageRMenuItem();
            this.R1C4Selection = new ImageRMenuItem();
            this.R4C1Selection = new ImageRMenuItem();
            this.R2C2Selection = new ImageRMenuItem();
            this.R4C4Selection = new ImageRMenuItem();
            this.R2C3Selection = new ImageRMenuItem();
            this.R3C2Selection = new ImageRMenuItem();
            this.R2C4Selection = new ImageRMenuItem();
            this.R4C2Selection = new ImageRMenuItem();
            this.R3C3Selection = new ImageRMenuItem();
            this.R5C2Selection = new ImageRMenuItem();
            this.R2C5Selection = new ImageRMenuItem();
            this.R4C3Selection = new ImageRMenuItem();
            this.R3C4Selection = new ImageRMenuItem();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip1
            // 
            this.menuTitleStrip.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuTitleStrip.MenuTitle = "Trace Layout";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            this.menuTitleStrip.Text = "Chan. Layout";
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
            // menuStripReturn1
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
            this.OneChannelGroupSeparator.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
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
            this.R1C1Selection.Image = Properties.Resources.R1C1;
            this.R1C1Selection.IsRadio = true;
            this.R1C1Selection.Name = "R1C1Selection";
            this.R1C1Selection.Overflow = ToolStripItemOverflow.Never;
            this.R1C1Selection.ParamLabel = "R1C1";
            this.R1C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C1Selection.RadioSelected = false;
            this.R1C1Selection.ShowChecked = false;
            this.R1C1Selection.ShowHasSubMenu = false;
            this.R1C1Selection.Size = new Size(198, 58);
            this.R1C1Selection.SubMenuName = null;
            this.R1C1Selection.TableName = null;
            this.R1C1Selection.Text = "R1C1";
            this.R1C1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R1C2Selection
            // 
            this.R1C2Selection.ActiveItem = false;
            this.R1C2Selection.AutoSize = false;
            this.R1C2Selection.HasAssociatedTable = false;
            this.R1C2Selection.Image = Properties.Resources.R1C2;
            this.R1C2Selection.IsRadio = true;
            this.R1C2Selection.Name = "R1C2Selection";
            this.R1C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R1C2Selection.ParamLabel = "R1C2";
            this.R1C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C2Selection.RadioSelected = false;
            this.R1C2Selection.ShowChecked = false;
            this.R1C2Selection.ShowHasSubMenu = false;
            this.R1C2Selection.Size = new Size(198, 58);
            this.R1C2Selection.SubMenuName = null;
            this.R1C2Selection.TableName = null;
            this.R1C2Selection.Text = "R1C2";
            this.R1C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C1Selection
            // 
            this.R2C1Selection.ActiveItem = false;
            this.R2C1Selection.AutoSize = false;
            this.R2C1Selection.HasAssociatedTable = false;
            this.R2C1Selection.Image = Properties.Resources.R2C1;
            this.R2C1Selection.IsRadio = true;
            this.R2C1Selection.Name = "R2C1Selection";
            this.R2C1Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C1Selection.ParamLabel = "R2C1";
            this.R2C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C1Selection.RadioSelected = false;
            this.R2C1Selection.ShowChecked = false;
            this.R2C1Selection.ShowHasSubMenu = false;
            this.R2C1Selection.Size = new Size(198, 58);
            this.R2C1Selection.SubMenuName = null;
            this.R2C1Selection.TableName = null;
            this.R2C1Selection.Text = "R2C1";
            this.R2C1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R1C3Selection
            // 
            this.R1C3Selection.ActiveItem = false;
            this.R1C3Selection.AutoSize = false;
            this.R1C3Selection.HasAssociatedTable = false;
            this.R1C3Selection.Image = Properties.Resources.R1C3;
            this.R1C3Selection.IsRadio = true;
            this.R1C3Selection.Name = "R1C3Selection";
            this.R1C3Selection.Overflow = ToolStripItemOverflow.Never;
            this.R1C3Selection.ParamLabel = "R1C3";
            this.R1C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C3Selection.RadioSelected = false;
            this.R1C3Selection.ShowChecked = false;
            this.R1C3Selection.ShowHasSubMenu = false;
            this.R1C3Selection.Size = new Size(198, 58);
            this.R1C3Selection.SubMenuName = null;
            this.R1C3Selection.TableName = null;
            this.R1C3Selection.Text = "R1C3";
            this.R1C3Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R3C1Selection
            // 
            this.R3C1Selection.ActiveItem = false;
            this.R3C1Selection.AutoSize = false;
            this.R3C1Selection.HasAssociatedTable = false;
            this.R3C1Selection.Image = Properties.Resources.R3C1;
            this.R3C1Selection.IsRadio = true;
            this.R3C1Selection.Name = "R3C1Selection";
            this.R3C1Selection.Overflow = ToolStripItemOverflow.Never;
            this.R3C1Selection.ParamLabel = "R3C1";
            this.R3C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C1Selection.RadioSelected = false;
            this.R3C1Selection.ShowChecked = false;
            this.R3C1Selection.ShowHasSubMenu = false;
            this.R3C1Selection.Size = new Size(198, 58);
            this.R3C1Selection.SubMenuName = null;
            this.R3C1Selection.TableName = null;
            this.R3C1Selection.Text = "R3C1";
            this.R3C1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C2C1Selection
            // 
            this.R2C2C1Selection.ActiveItem = false;
            this.R2C2C1Selection.AutoSize = false;
            this.R2C2C1Selection.HasAssociatedTable = false;
            this.R2C2C1Selection.Image = Properties.Resources.R2C2C1;
            this.R2C2C1Selection.IsRadio = true;
            this.R2C2C1Selection.Name = "R2C2C1Selection";
            this.R2C2C1Selection.NeedRedraw = true;
            this.R2C2C1Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C2C1Selection.ParamLabel = "R2C2C1";
            this.R2C2C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C2C1Selection.RadioSelected = false;
            this.R2C2C1Selection.ShowChecked = false;
            this.R2C2C1Selection.ShowHasSubMenu = false;
            this.R2C2C1Selection.Size = new Size(198, 58);
            this.R2C2C1Selection.SubMenuName = null;
            this.R2C2C1Selection.TableName = null;
            this.R2C2C1Selection.Text = "R2C2C1";
            this.R2C2C1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C1C2Selection
            // 
            this.R2C1C2Selection.ActiveItem = false;
            this.R2C1C2Selection.AutoSize = false;
            this.R2C1C2Selection.HasAssociatedTable = false;
            this.R2C1C2Selection.Image = Properties.Resources.R2C1C2;
            this.R2C1C2Selection.IsRadio = true;
            this.R2C1C2Selection.Name = "R2C1C2Selection";
            this.R2C1C2Selection.NeedRedraw = true;
            this.R2C1C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C1C2Selection.ParamLabel = "R2C1C2";
            this.R2C1C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C1C2Selection.RadioSelected = false;
            this.R2C1C2Selection.ShowChecked = false;
            this.R2C1C2Selection.ShowHasSubMenu = false;
            this.R2C1C2Selection.Size = new Size(198, 58);
            this.R2C1C2Selection.SubMenuName = null;
            this.R2C1C2Selection.TableName = null;
            this.R2C1C2Selection.Text = "R2C1C2";
            this.R2C1C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // C2R2R1Selection
            // 
            this.C2R2R1Selection.ActiveItem = false;
            this.C2R2R1Selection.AutoSize = false;
            this.C2R2R1Selection.HasAssociatedTable = false;
            this.C2R2R1Selection.Image = Properties.Resources.C2R2R1;
            this.C2R2R1Selection.IsRadio = true;
            this.C2R2R1Selection.Name = "C2R2R1Selection";
            this.C2R2R1Selection.NeedRedraw = true;
            this.C2R2R1Selection.Overflow = ToolStripItemOverflow.Never;
            this.C2R2R1Selection.ParamLabel = "C2R2R1";
            this.C2R2R1Selection.RadioGroupName = "TraceLayoutSelection";
            this.C2R2R1Selection.RadioSelected = false;
            this.C2R2R1Selection.ShowChecked = false;
            this.C2R2R1Selection.ShowHasSubMenu = false;
            this.C2R2R1Selection.Size = new Size(198, 58);
            this.C2R2R1Selection.SubMenuName = null;
            this.C2R2R1Selection.TableName = null;
            this.C2R2R1Selection.Text = "C2R2R1";
            this.C2R2R1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // C2R1R2Selection
            // 
            this.C2R1R2Selection.ActiveItem = false;
            this.C2R1R2Selection.AutoSize = false;
            this.C2R1R2Selection.HasAssociatedTable = false;
            this.C2R1R2Selection.Image = Properties.Resources.C2R1R2;
            this.C2R1R2Selection.IsRadio = true;
            this.C2R1R2Selection.Name = "C2R1R2Selection";
            this.C2R1R2Selection.NeedRedraw = true;
            this.C2R1R2Selection.Overflow = ToolStripItemOverflow.Never;
            this.C2R1R2Selection.ParamLabel = "C2R1R2";
            this.C2R1R2Selection.RadioGroupName = "TraceLayoutSelection";
            this.C2R1R2Selection.RadioSelected = false;
            this.C2R1R2Selection.ShowChecked = false;
            this.C2R1R2Selection.ShowHasSubMenu = false;
            this.C2R1R2Selection.Size = new Size(198, 58);
            this.C2R1R2Selection.SubMenuName = null;
            this.C2R1R2Selection.TableName = null;
            this.C2R1R2Selection.Text = "C2R1R2";
            this.C2R1R2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R1C4Selection
            // 
            this.R1C4Selection.ActiveItem = false;
            this.R1C4Selection.AutoSize = false;
            this.R1C4Selection.HasAssociatedTable = false;
            this.R1C4Selection.Image = Properties.Resources.R1C4;
            this.R1C4Selection.IsRadio = true;
            this.R1C4Selection.Name = "R1C4Selection";
            this.R1C4Selection.NeedRedraw = true;
            this.R1C4Selection.Overflow = ToolStripItemOverflow.Never;
            this.R1C4Selection.ParamLabel = "R1C4";
            this.R1C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R1C4Selection.RadioSelected = false;
            this.R1C4Selection.ShowChecked = false;
            this.R1C4Selection.ShowHasSubMenu = false;
            this.R1C4Selection.Size = new Size(198, 58);
            this.R1C4Selection.SubMenuName = null;
            this.R1C4Selection.TableName = null;
            this.R1C4Selection.Text = "R1C4";
            this.R1C4Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R4C1Selection
            // 
            this.R4C1Selection.ActiveItem = false;
            this.R4C1Selection.AutoSize = false;
            this.R4C1Selection.HasAssociatedTable = false;
            this.R4C1Selection.Image = Properties.Resources.R4C1;
            this.R4C1Selection.IsRadio = true;
            this.R4C1Selection.Name = "R4C1Selection";
            this.R4C1Selection.NeedRedraw = true;
            this.R4C1Selection.Overflow = ToolStripItemOverflow.Never;
            this.R4C1Selection.ParamLabel = "R4C1";
            this.R4C1Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C1Selection.RadioSelected = false;
            this.R4C1Selection.ShowChecked = false;
            this.R4C1Selection.ShowHasSubMenu = false;
            this.R4C1Selection.Size = new Size(198, 58);
            this.R4C1Selection.SubMenuName = null;
            this.R4C1Selection.TableName = null;
            this.R4C1Selection.Text = "R4C1";
            this.R4C1Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C2Selection
            // 
            this.R2C2Selection.ActiveItem = false;
            this.R2C2Selection.AutoSize = false;
            this.R2C2Selection.HasAssociatedTable = false;
            this.R2C2Selection.Image = Properties.Resources.R2C2;
            this.R2C2Selection.IsRadio = true;
            this.R2C2Selection.Name = "R2C2Selection";
            this.R2C2Selection.NeedRedraw = true;
            this.R2C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C2Selection.ParamLabel = "R2C2";
            this.R2C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C2Selection.RadioSelected = false;
            this.R2C2Selection.ShowChecked = false;
            this.R2C2Selection.ShowHasSubMenu = false;
            this.R2C2Selection.Size = new Size(198, 58);
            this.R2C2Selection.SubMenuName = null;
            this.R2C2Selection.TableName = null;
            this.R2C2Selection.Text = "R2C2";
            this.R2C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R4C4Selection
            // 
            this.R4C4Selection.ActiveItem = false;
            this.R4C4Selection.AutoSize = false;
            this.R4C4Selection.HasAssociatedTable = false;
            this.R4C4Selection.Image = Properties.Resources.R4C4;
            this.R4C4Selection.IsRadio = true;
            this.R4C4Selection.Name = "R4C4Selection";
            this.R4C4Selection.NeedRedraw = true;
            this.R4C4Selection.Overflow = ToolStripItemOverflow.Never;
            this.R4C4Selection.ParamLabel = "R4C4";
            this.R4C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C4Selection.RadioSelected = false;
            this.R4C4Selection.ShowChecked = false;
            this.R4C4Selection.ShowHasSubMenu = false;
            this.R4C4Selection.Size = new Size(198, 58);
            this.R4C4Selection.SubMenuName = null;
            this.R4C4Selection.TableName = null;
            this.R4C4Selection.Text = "R4C4";
            this.R4C4Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C3Selection
            // 
            this.R2C3Selection.ActiveItem = false;
            this.R2C3Selection.AutoSize = false;
            this.R2C3Selection.HasAssociatedTable = false;
            this.R2C3Selection.Image = Properties.Resources.R2C3;
            this.R2C3Selection.IsRadio = true;
            this.R2C3Selection.Name = "R2C3Selection";
            this.R2C3Selection.NeedRedraw = true;
            this.R2C3Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C3Selection.ParamLabel = "R2C3";
            this.R2C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C3Selection.RadioSelected = false;
            this.R2C3Selection.ShowChecked = false;
            this.R2C3Selection.ShowHasSubMenu = false;
            this.R2C3Selection.Size = new Size(198, 58);
            this.R2C3Selection.SubMenuName = null;
            this.R2C3Selection.TableName = null;
            this.R2C3Selection.Text = "R2C3";
            this.R2C3Selection.TextDirection = ToolStripTextDirection.Horizontal;

            // 
            // R3C2Selection
            // 
            this.R3C2Selection.ActiveItem = false;
            this.R3C2Selection.AutoSize = false;
            this.R3C2Selection.HasAssociatedTable = false;
            this.R3C2Selection.Image = Properties.Resources.R3C2;
            this.R3C2Selection.IsRadio = true;
            this.R3C2Selection.Name = "R3C2Selection";
            this.R3C2Selection.NeedRedraw = true;
            this.R3C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R3C2Selection.ParamLabel = "R3C2";
            this.R3C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C2Selection.RadioSelected = false;
            this.R3C2Selection.ShowChecked = false;
            this.R3C2Selection.ShowHasSubMenu = false;
            this.R3C2Selection.Size = new Size(198, 58);
            this.R3C2Selection.SubMenuName = null;
            this.R3C2Selection.TableName = null;
            this.R3C2Selection.Text = "R3C2";
            this.R3C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C4Selection
            // 
            this.R2C4Selection.ActiveItem = false;
            this.R2C4Selection.AutoSize = false;
            this.R2C4Selection.HasAssociatedTable = false;
            this.R2C4Selection.Image = Properties.Resources.R2C4;
            this.R2C4Selection.IsRadio = true;
            this.R2C4Selection.Name = "R2C4Selection";
            this.R2C4Selection.NeedRedraw = true;
            this.R2C4Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C4Selection.ParamLabel = "R2C4";
            this.R2C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C4Selection.RadioSelected = false;
            this.R2C4Selection.ShowChecked = false;
            this.R2C4Selection.ShowHasSubMenu = false;
            this.R2C4Selection.Size = new Size(198, 58);
            this.R2C4Selection.SubMenuName = null;
            this.R2C4Selection.TableName = null;
            this.R2C4Selection.Text = "R2C4";
            this.R2C4Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R4C2Selection
            // 
            this.R4C2Selection.ActiveItem = false;
            this.R4C2Selection.AutoSize = false;
            this.R4C2Selection.HasAssociatedTable = false;
            this.R4C2Selection.Image = Properties.Resources.R4C2;
            this.R4C2Selection.IsRadio = true;
            this.R4C2Selection.Name = "R4C2Selection";
            this.R4C2Selection.NeedRedraw = true;
            this.R4C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R4C2Selection.ParamLabel = "R4C2";
            this.R4C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C2Selection.RadioSelected = false;
            this.R4C2Selection.ShowChecked = false;
            this.R4C2Selection.ShowHasSubMenu = false;
            this.R4C2Selection.Size = new Size(198, 58);
            this.R4C2Selection.SubMenuName = null;
            this.R4C2Selection.TableName = null;
            this.R4C2Selection.Text = "R4C2";
            this.R4C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R3C3Selection
            // 
            this.R3C3Selection.ActiveItem = false;
            this.R3C3Selection.AutoSize = false;
            this.R3C3Selection.HasAssociatedTable = false;
            this.R3C3Selection.Image = Properties.Resources.R3C3;
            this.R3C3Selection.IsRadio = true;
            this.R3C3Selection.Name = "R3C3Selection";
            this.R3C3Selection.NeedRedraw = true;
            this.R3C3Selection.Overflow = ToolStripItemOverflow.Never;
            this.R3C3Selection.ParamLabel = "R3C3";
            this.R3C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C3Selection.RadioSelected = false;
            this.R3C3Selection.ShowChecked = false;
            this.R3C3Selection.ShowHasSubMenu = false;
            this.R3C3Selection.Size = new Size(198, 58);
            this.R3C3Selection.SubMenuName = null;
            this.R3C3Selection.TableName = null;
            this.R3C3Selection.Text = "R3C3";
            this.R3C3Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R5C2Selection
            // 
            this.R5C2Selection.ActiveItem = false;
            this.R5C2Selection.AutoSize = false;
            this.R5C2Selection.HasAssociatedTable = false;
            this.R5C2Selection.Image = Properties.Resources.R5C2;
            this.R5C2Selection.IsRadio = true;
            this.R5C2Selection.Name = "R5C2Selection";
            this.R5C2Selection.NeedRedraw = true;
            this.R5C2Selection.Overflow = ToolStripItemOverflow.Never;
            this.R5C2Selection.ParamLabel = "R5C2";
            this.R5C2Selection.RadioGroupName = "TraceLayoutSelection";
            this.R5C2Selection.RadioSelected = false;
            this.R5C2Selection.ShowChecked = false;
            this.R5C2Selection.ShowHasSubMenu = false;
            this.R5C2Selection.Size = new Size(198, 58);
            this.R5C2Selection.SubMenuName = null;
            this.R5C2Selection.TableName = null;
            this.R5C2Selection.Text = "R5C2";
            this.R5C2Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R2C5Selection
            // 
            this.R2C5Selection.ActiveItem = false;
            this.R2C5Selection.AutoSize = false;
            this.R2C5Selection.HasAssociatedTable = false;
            this.R2C5Selection.Image = Properties.Resources.R2C5;
            this.R2C5Selection.IsRadio = true;
            this.R2C5Selection.Name = "R2C5Selection";
            this.R2C5Selection.NeedRedraw = true;
            this.R2C5Selection.Overflow = ToolStripItemOverflow.Never;
            this.R2C5Selection.ParamLabel = "R2C5";
            this.R2C5Selection.RadioGroupName = "TraceLayoutSelection";
            this.R2C5Selection.RadioSelected = false;
            this.R2C5Selection.ShowChecked = false;
            this.R2C5Selection.ShowHasSubMenu = false;
            this.R2C5Selection.Size = new Size(198, 58);
            this.R2C5Selection.SubMenuName = null;
            this.R2C5Selection.TableName = null;
            this.R2C5Selection.Text = "R2C5";
            this.R2C5Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R4C3Selection
            // 
            this.R4C3Selection.ActiveItem = false;
            this.R4C3Selection.AutoSize = false;
            this.R4C3Selection.HasAssociatedTable = false;
            this.R4C3Selection.Image = Properties.Resources.R4C3;
            this.R4C3Selection.IsRadio = true;
            this.R4C3Selection.Name = "R4C3Selection";
            this.R4C3Selection.NeedRedraw = true;
            this.R4C3Selection.Overflow = ToolStripItemOverflow.Never;
            this.R4C3Selection.ParamLabel = "R4C3";
            this.R4C3Selection.RadioGroupName = "TraceLayoutSelection";
            this.R4C3Selection.RadioSelected = false;
            this.R4C3Selection.ShowChecked = false;
            this.R4C3Selection.ShowHasSubMenu = false;
            this.R4C3Selection.Size = new Size(198, 58);
            this.R4C3Selection.SubMenuName = null;
            this.R4C3Selection.TableName = null;
            this.R4C3Selection.Text = "R4C3";
            this.R4C3Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // R3C4Selection
            // 
            this.R3C4Selection.ActiveItem = false;
            this.R3C4Selection.AutoSize = false;
            this.R3C4Selection.HasAssociatedTable = false;
            this.R3C4Selection.Image = Properties.Resources.R3C4;
            this.R3C4Selection.IsRadio = true;
            this.R3C4Selection.Name = "R3C4Selection";
            this.R3C4Selection.NeedRedraw = true;
            this.R3C4Selection.Overflow = ToolStripItemOverflow.Never;
            this.R3C4Selection.ParamLabel = "R3C4";
            this.R3C4Selection.RadioGroupName = "TraceLayoutSelection";
            this.R3C4Selection.RadioSelected = false;
            this.R3C4Selection.ShowChecked = false;
            this.R3C4Selection.ShowHasSubMenu = false;
            this.R3C4Selection.Size = new Size(198, 58);
            this.R3C4Selection.SubMenuName = null;
            this.R3C4Selection.TableName = null;
            this.R3C4Selection.Text = "R3C4";
            this.R3C4Selection.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // TraceLayoutMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            MenuName = "TraceLayoutMenuKrakatoa";
            this.Name = "TraceLayoutMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 600);
            
            Title = "Trace Layout";
            TypeOfMenu = GUIEnum.MenuType.LayoutType;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion 
	}
}
