/*
 * A channel-layout picker that shows one radio-style image item per row-by-column layout and maps
 * each one to a layout enum value and a channel count. A user click goes through HandleSubClick,
 * which highlights the item, records the new count and writes the layout to
 * Channels.ChannelLayout. If the count changed, the whole control is disabled and a one-shot timer
 * re-enables it after about one second per two channels. Layout changes raised by Channels come
 * back through Channels_ChannelLayoutEvent, which mirrors them into the highlight with SetLayout
 * and passes them on to TraceMenu. SubscribeEvents attaches that handler and then syncs at once
 * through updateLocalVariables, which also applies troubleshooting mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The enum-to-item mapping is written out twice, in SetLayout by enum value and in
    /// HandleSubClick by item Name, and the two switches must give the same channel count for each
    /// layout, or the change-detection in HandleSubClick compares inconsistent counts.
    /// </summary>
    public class ChanLayoutMenu : BaseMenuControl
    {
        /// <summary>
        /// Each layout item in rMenuStrip is followed by one of these plain separators, and each
        /// group of layouts sharing a channel count is closed by a GroupSeparator below (DarkBlue
        /// after the one- and two-channel groups, MediumPurple after the rest).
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
        private GroupSeparator threeChannelSeparator;
        private GroupSeparator fourChannelSeparator;
        private GroupSeparator sixChannelSeparator;
        private GroupSeparator eightChannelSeparator;
        private GroupSeparator nineChannelSeparator;
        private GroupSeparator tenChannelSeparator;
        private GroupSeparator twelveChannelSeparator;
        private GroupSeparator sixteenChannelSeparator;
        private GroupSeparator oneChannelSeparator;
        private GroupSeparator twoChannelSeparator;
        /// <summary>
        /// HandleSubClick matches these items by their Name string, so renaming an item in the
        /// designer without updating the matching case label silently disconnects that layout from
        /// the click handler.
        /// </summary>
        private ImageRMenuItem R1C1Selection;
        private ImageRMenuItem R1C2Selection;
        private ImageRMenuItem R2C1Selection;
        private ImageRMenuItem R1C3Selection;
        private ImageRMenuItem R3C1Selection;
        private ImageRMenuItem R2C2C1Selection;
        private ImageRMenuItem R2C1C2Selection;
        private ImageRMenuItem R4C4Selection;
        private ImageRMenuItem C2R2R1Selection;
        private ImageRMenuItem C2R1R2Selection;
        private ImageRMenuItem R1C4Selection;
        private ImageRMenuItem R4C1Selection;
        private ImageRMenuItem R2C2Selection;
        private ImageRMenuItem R2C3Selection;
        private ToolStripSeparator R4C4Separator;
        private ImageRMenuItem R3C2Selection;
        private ImageRMenuItem R2C4Selection;
        private ImageRMenuItem R4C2Selection;
        private ImageRMenuItem R3C3Selection;
        private ImageRMenuItem R5C2Selection;
        private ImageRMenuItem R2C5Selection;
        private ImageRMenuItem R4C3Selection;
        private ImageRMenuItem R3C4Selection;

        /// <summary>
        /// Turning troubleshooting mode on disables only rMenuStrip, so the layout items stop
        /// responding while the title and return strips stay usable; the value is pulled from
        /// InTroubleShooting on every updateLocalVariables call.
        /// </summary>
        private bool InTroubleshootingMode
        {            
            get { return inTroubleshootingMode; }
            set
            {
                inTroubleshootingMode = value;
                                                
                if (inTroubleshootingMode)
                    rMenuStrip.Enabled = false;
                else 
                    rMenuStrip.Enabled = true;
            }
        }

        /// <summary>
        /// Last layout this menu knows about; Channels_ChannelLayoutEvent compares incoming values
        /// against it to skip repeats, and it starts at R1C1 to match channelCount's initial 1.
        /// </summary>
        private MTEnum.ChannelSubChannelLayoutEnum channelLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
        private bool inTroubleshootingMode = false;

        /// <summary>
        /// One-shot re-enable timer, and also the busy flag: while it is enabled, HandleSubClick
        /// returns early on further count-changing clicks.
        /// </summary>
        private Timer chNumDelayTimer = null;
        /// <summary>
        /// Channel count of the current layout, used by HandleSubClick to tell whether a click
        /// changes the number of channels (for example R1C2 to R2C1 keeps 2, so no delay is
        /// started).
        /// </summary>
        private int channelCount = 1;
        /// <summary>
        /// Designer component container, disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ChanLayoutMenu()
        {
            InitializeComponent();

            // The 5000 ms interval set here is only a starting value, because HandleSubClick
            // overwrites Interval before every Start; Stop leaves the timer idle until the first
            // count change.
            chNumDelayTimer = new Timer();
            chNumDelayTimer.Interval = 5000;
            chNumDelayTimer.Tick += new EventHandler(chNumDelayTimer_Tick);
            chNumDelayTimer.Stop();
        }

        /// <summary>
        /// Mirrors a layout value into the menu without writing back to Channels: it marks the
        /// matching item active and sets channelCount. Nothing changes unless DisplayController is
        /// non-null, and an enum value with no case leaves the highlight and count untouched.
        /// </summary>
        private void SetLayout(MTEnum.ChannelSubChannelLayoutEnum val)
        {
            if (DisplayController != null)
            {
                switch (val)
                {
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C1:
                        R1C1Selection.ActiveItem = true;
                        channelCount = 1;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C2:
                        R1C2Selection.ActiveItem = true;
                        channelCount = 2;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C1:
                        R2C1Selection.ActiveItem = true;
                        channelCount = 2;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C3:
                        R1C3Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C1:
                        R3C1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C2C1:
                        R2C2C1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C1C2:
                        R2C1C2Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.C2R2R1:
                        C2R2R1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.C2R1R2:
                        C2R1R2Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R1C4:
                        R1C4Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C1:
                        R4C1Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C2:
                        R2C2Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C3:
                        R2C3Selection.ActiveItem = true;
                        channelCount = 6;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C2:
                        R3C2Selection.ActiveItem = true;
                        channelCount = 6;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C4:
                        R2C4Selection.ActiveItem = true;
                        channelCount = 8;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C2:
                        R4C2Selection.ActiveItem = true;
                        channelCount = 8;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C3:
                        R3C3Selection.ActiveItem = true;
                        channelCount = 9;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R2C5:
                        R2C5Selection.ActiveItem = true;
                        channelCount = 10;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R5C2:
                        R5C2Selection.ActiveItem = true;
                        channelCount = 10;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R3C4:
                        R3C4Selection.ActiveItem = true;
                        channelCount = 12;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C3:
                        R4C3Selection.ActiveItem = true;
                        channelCount = 12;
                        break;
                    case MTEnum.ChannelSubChannelLayoutEnum.R4C4:
                        R4C4Selection.ActiveItem = true;
                        channelCount = 16;
                        break;
                    default:
                        break;
                }

                // Stored even when the switch hit its default case, so channelLayout can hold a
                // value that no item represents.
                channelLayout = val;
            }
        }                      

        /// <summary>
        /// Converts a clicked item into a layout. It matches item.Name to pick the enum value,
        /// highlights the item and sets channelCount. If the count changed, it starts the disable
        /// delay, then assigns the layout to Channels.ChannelLayout. A name with no case leaves
        /// newLayout at its R1C1 initial value and channelCount unchanged.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.ChannelSubChannelLayoutEnum newLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;

                string name = item.Name;

                // Captured before the switch overwrites channelCount, so the comparison below sees
                // the count from before this click.
                int oldChannelCount = channelCount;

                switch (name)
                {
                    case "R1C1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
                        R1C1Selection.ActiveItem = true;
                        channelCount = 1;
                        break;
                    case "R1C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C2;
                        R1C2Selection.ActiveItem = true;
                        channelCount = 2;
                        break;
                    case "R2C1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C1;
                        R2C1Selection.ActiveItem = true;
                        channelCount = 2;
                        break;
                    case "R1C3Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C3;
                        R1C3Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "R3C1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R3C1;
                        R3C1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "R2C2C1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C2C1;
                        R2C2C1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "R2C1C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C1C2;
                        R2C1C2Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "C2R2R1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.C2R2R1;
                        C2R2R1Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "C2R1R2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.C2R1R2;
                        C2R1R2Selection.ActiveItem = true;
                        channelCount = 3;
                        break;
                    case "R1C4Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C4;
                        R1C4Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case "R4C1Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R4C1;
                        R4C1Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case "R2C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C2;
                        R2C2Selection.ActiveItem = true;
                        channelCount = 4;
                        break;
                    case "R2C3Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C3;
                        R2C3Selection.ActiveItem = true;
                        channelCount = 6;
                        break;
                    case "R3C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R3C2;
                        R3C2Selection.ActiveItem = true;
                        channelCount = 6;
                        break;
                    case "R2C4Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C4;
                        R2C4Selection.ActiveItem = true;
                        channelCount = 8;
                        break;
                    case "R4C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R4C2;
                        R4C2Selection.ActiveItem = true;
                        channelCount = 8;
                        break;
                    case "R3C3Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R3C3;
                        R3C3Selection.ActiveItem = true;
                        channelCount = 9;
                        break;
                    case "R2C5Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R2C5;
                        R2C5Selection.ActiveItem = true;
                        channelCount = 10;
                        break;
                    case "R5C2Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R5C2;
                        R5C2Selection.ActiveItem = true;
                        channelCount = 10;
                        break;
                    case "R3C4Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R3C4;
                        R3C4Selection.ActiveItem = true;
                        channelCount = 12;
                        break;
                    case "R4C3Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R4C3;
                        R4C3Selection.ActiveItem = true;
                        channelCount = 12;
                        break;
                    case "R4C4Selection":
                        newLayout = MTEnum.ChannelSubChannelLayoutEnum.R4C4;
                        R4C4Selection.ActiveItem = true;
                        channelCount = 16;
                        break;
                    default:
                        break;
                }

                // Let the user know it'll take some time
                if (oldChannelCount != channelCount)
                {
                    // return if we are already processing a channel control
                    if (chNumDelayTimer.Enabled)
                        return;

                    // Disabling the whole control blocks further clicks until chNumDelayTimer_Tick
                    // turns it back on, giving the channel change time to complete.
                    this.Enabled = false;
                    // The delay scales with the new count rounded up to pairs of channels: 16
                    // channels give ceil(8) = 8, so 8000 ms; 9 give ceil(4.5) = 5, so 5000 ms; 1
                    // gives ceil(0.5) = 1, so 1000 ms.
                    chNumDelayTimer.Interval = 1000 * (int)Math.Ceiling(channelCount / 2d);
                    chNumDelayTimer.Start();
                }

                // Reached when the count is unchanged or the timer was idle; the early return
                // above skips this assignment, although channelCount and the highlighted item have
                // already been updated by then.
                this.Channels.ChannelLayout = newLayout;

            }
            catch (VNAException.VNAArgumentOutOfRangeException ex)
            {
                // Only the illegal-channel-count code of this exception type is written to the
                // console; any other error code of the same type is caught and dropped without
                // output.
                if (ex.ErrorCode == VNAException.ExceptionEnum.APPLICATION_ILLEGAL_NUMBER_CHANNELS)
                    Console.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is written with Console.Write, with no newline, and the menu
                // state set in the switch is kept.
                Console.Write(ex.Message);
            }
            finally 
            {
                // In the finally block, so SendCommit is set after a successful assignment, after
                // a caught exception and after the early return alike.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Pulls the current layout from Channels into the menu when a DisplayController exists,
        /// then applies troubleshooting mode, and only then lets the base class run its own update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            if (DisplayController != null)
            {
                SetLayout(this.Channels.ChannelLayout);
            }

            InTroubleshootingMode = InTroubleShooting;

            base.updateLocalVariables();
        }
        /// <summary>
        /// The base subscription runs first in both directions; on subscribe, the immediate
        /// updateLocalVariables call brings the highlight and count into line with the current
        /// layout instead of waiting for the next event.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                Channels.ChannelLayoutEvent += new EventHandler(Channels_ChannelLayoutEvent);
                updateLocalVariables();
            }
            else
            {
                // Removing a newly created delegate works because delegate equality compares
                // target and method, so it matches the instance added above.
                Channels.ChannelLayoutEvent -= new EventHandler(Channels_ChannelLayoutEvent);
            }
        }

        /// <summary>
        /// Stopping first makes the timer fire once per Start; stopping also clears Enabled, which
        /// lets HandleSubClick accept the next count change.
        /// </summary>
        private void chNumDelayTimer_Tick(object sender, EventArgs e)
        {
            // Enable NumberOfChannels
            chNumDelayTimer.Stop();
            this.Enabled = true;
        }

        private void Channels_ChannelLayoutEvent(object sender, EventArgs e)
        {
            // The cast assumes every ChannelLayoutEvent carries a OneParamEventArg of the layout
            // enum; any other EventArgs type throws InvalidCastException here.
            OneParamEventArg<MTEnum.ChannelSubChannelLayoutEnum> arg = (OneParamEventArg<MTEnum.ChannelSubChannelLayoutEnum>)e;
            // Repeats of the known layout are ignored, so TraceMenu is not asked to relayout
            // detached forms for a value it already has.
            if (channelLayout != arg.Arg1)
            {
                // Assigned before SetLayout so the new value is kept even when SetLayout does
                // nothing because DisplayController is null.
                channelLayout = arg.Arg1;
                SetLayout(channelLayout);

                // Forwarded whether or not SetLayout updated the menu, so detached forms follow
                // the layout even without a DisplayController.
                TraceMenu.DetachedFormsSetNewLayout(channelLayout);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources held in components are released here; the timer created in
            // the constructor is not added to components.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChanLayoutMenu));
            this.R1C1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R1C2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.R2C1Separator = new System.Windows.Forms.ToolStripSeparator();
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
            this.threeChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.fourChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.sixChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.eightChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.nineChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.tenChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.twelveChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.sixteenChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.oneChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.twoChannelSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.R1C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C3Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R3C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C2C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C1C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.C2R2R1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.C2R1R2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R1C4Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C1Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R2C2Selection = new SolriFen.MenuComponents.ImageRMenuItem();
            this.R4C4Separator = new System.Windows.Forms.ToolStripSeparator();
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
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Chan. Layout";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.R1C1Selection,
            this.R1C1Separator,
            this.oneChannelSeparator,
            this.R1C2Selection,
            this.R1C2Separator,
            this.R2C1Selection,
            this.R2C1Separator,
            this.twoChannelSeparator,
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
            this.threeChannelSeparator,
            this.R1C4Selection,
            this.R1C4Separator,
            this.R4C1Selection,
            this.R4C1Separator,
            this.R2C2Selection,
            this.R2C2Separator,
            this.fourChannelSeparator,
            this.R2C3Selection,
            this.R2C3Separator,
            this.R3C2Selection,
            this.R3C2Separator,
            this.sixChannelSeparator,
            this.R2C4Selection,
            this.R2C4Separator,
            this.R4C2Selection,
            this.R4C2Separator,
            this.eightChannelSeparator,
            this.R3C3Selection,
            this.R3C3Separator,
            this.nineChannelSeparator,
            this.R5C2Selection,
            this.R5C2Separator,
            this.R2C5Selection,
            this.R2C5Separator,
            this.tenChannelSeparator,
            this.R4C3Selection,
            this.R4C3Separator,
            this.R3C4Selection,
            this.R3C4Separator,
            this.twelveChannelSeparator,
            this.R4C4Selection,
            this.R4C4Separator,
            this.sixteenChannelSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.BackButtonVisible = false;
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // R1C1Separator
            // 
            this.R1C1Separator.Name = "R1C1Separator";
            resources.ApplyResources(this.R1C1Separator, "R1C1Separator");
            // 
            // R1C2Separator
            // 
            this.R1C2Separator.Name = "R1C2Separator";
            resources.ApplyResources(this.R1C2Separator, "R1C2Separator");
            // 
            // R2C1Separator
            // 
            this.R2C1Separator.Name = "R2C1Separator";
            resources.ApplyResources(this.R2C1Separator, "R2C1Separator");
            // 
            // R1C3Separator
            // 
            this.R1C3Separator.Name = "R1C3Separator";
            resources.ApplyResources(this.R1C3Separator, "R1C3Separator");
            // 
            // R3C1Separator
            // 
            this.R3C1Separator.Name = "R3C1Separator";
            resources.ApplyResources(this.R3C1Separator, "R3C1Separator");
            // 
            // R2C2C1Separator
            // 
            this.R2C2C1Separator.Name = "R2C2C1Separator";
            resources.ApplyResources(this.R2C2C1Separator, "R2C2C1Separator");
            // 
            // R2C1C2Separator
            // 
            this.R2C1C2Separator.Name = "R2C1C2Separator";
            resources.ApplyResources(this.R2C1C2Separator, "R2C1C2Separator");
            // 
            // C2R2R1Separator
            // 
            this.C2R2R1Separator.Name = "C2R2R1Separator";
            resources.ApplyResources(this.C2R2R1Separator, "C2R2R1Separator");
            // 
            // C2R1R2Separator
            // 
            this.C2R1R2Separator.Name = "C2R1R2Separator";
            resources.ApplyResources(this.C2R1R2Separator, "C2R1R2Separator");
            // 
            // R1C4Separator
            // 
            this.R1C4Separator.Name = "R1C4Separator";
            resources.ApplyResources(this.R1C4Separator, "R1C4Separator");
            // 
            // R4C1Separator
            // 
            this.R4C1Separator.Name = "R4C1Separator";
            resources.ApplyResources(this.R4C1Separator, "R4C1Separator");
            // 
            // R2C2Separator
            // 
            this.R2C2Separator.Name = "R2C2Separator";
            resources.ApplyResources(this.R2C2Separator, "R2C2Separator");
            // 
            // R2C3Separator
            // 
            this.R2C3Separator.Name = "R2C3Separator";
            resources.ApplyResources(this.R2C3Separator, "R2C3Separator");
            // 
            // R3C2Separator
            // 
            this.R3C2Separator.Name = "R3C2Separator";
            resources.ApplyResources(this.R3C2Separator, "R3C2Separator");
            // 
            // R2C4Separator
            // 
            this.R2C4Separator.Name = "R2C4Separator";
            resources.ApplyResources(this.R2C4Separator, "R2C4Separator");
            // 
            // R4C2Separator
            // 
            this.R4C2Separator.Name = "R4C2Separator";
            resources.ApplyResources(this.R4C2Separator, "R4C2Separator");
            // 
            // R3C3Separator
            // 
            this.R3C3Separator.Name = "R3C3Separator";
            resources.ApplyResources(this.R3C3Separator, "R3C3Separator");
            // 
            // R5C2Separator
            // 
            this.R5C2Separator.Name = "R5C2Separator";
            resources.ApplyResources(this.R5C2Separator, "R5C2Separator");
            // 
            // R2C5Separator
            // 
            this.R2C5Separator.Name = "R2C5Separator";
            resources.ApplyResources(this.R2C5Separator, "R2C5Separator");
            // 
            // R4C3Separator
            // 
            this.R4C3Separator.Name = "R4C3Separator";
            resources.ApplyResources(this.R4C3Separator, "R4C3Separator");
            // 
            // R3C4Separator
            // 
            this.R3C4Separator.Name = "R3C4Separator";
            resources.ApplyResources(this.R3C4Separator, "R3C4Separator");
            // 
            // threeChannelSeparator
            // 
            this.threeChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.threeChannelSeparator.Name = "threeChannelSeparator";
            resources.ApplyResources(this.threeChannelSeparator, "threeChannelSeparator");
            // 
            // fourChannelSeparator
            // 
            this.fourChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.fourChannelSeparator.Name = "fourChannelSeparator";
            resources.ApplyResources(this.fourChannelSeparator, "fourChannelSeparator");
            // 
            // sixChannelSeparator
            // 
            this.sixChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.sixChannelSeparator.Name = "sixChannelSeparator";
            resources.ApplyResources(this.sixChannelSeparator, "sixChannelSeparator");
            // 
            // eightChannelSeparator
            // 
            this.eightChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.eightChannelSeparator.Name = "eightChannelSeparator";
            resources.ApplyResources(this.eightChannelSeparator, "eightChannelSeparator");
            // 
            // nineChannelSeparator
            // 
            this.nineChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.nineChannelSeparator.Name = "nineChannelSeparator";
            resources.ApplyResources(this.nineChannelSeparator, "nineChannelSeparator");
            // 
            // tenChannelSeparator
            // 
            this.tenChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.tenChannelSeparator.Name = "tenChannelSeparator";
            resources.ApplyResources(this.tenChannelSeparator, "tenChannelSeparator");
            // 
            // twelveChannelSeparator
            // 
            this.twelveChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.twelveChannelSeparator.Name = "twelveChannelSeparator";
            resources.ApplyResources(this.twelveChannelSeparator, "twelveChannelSeparator");
            // 
            // sixteenChannelSeparator
            // 
            this.sixteenChannelSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.sixteenChannelSeparator.Name = "sixteenChannelSeparator";
            resources.ApplyResources(this.sixteenChannelSeparator, "sixteenChannelSeparator");
            // 
            // oneChannelSeparator
            // 
            this.oneChannelSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.oneChannelSeparator.Name = "oneChannelSeparator";
            resources.ApplyResources(this.oneChannelSeparator, "oneChannelSeparator");
            // 
            // twoChannelSeparator
            // 
            this.twoChannelSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.twoChannelSeparator.Name = "twoChannelSeparator";
            resources.ApplyResources(this.twoChannelSeparator, "twoChannelSeparator");
            // 
            // R1C1Selection
            // 
            this.R1C1Selection.ActiveItem = false;
            resources.ApplyResources(this.R1C1Selection, "R1C1Selection");
            this.R1C1Selection.HasAssociatedTable = false;
            this.R1C1Selection.Image = global::SolriFen.Properties.Resources.R1C1;
            this.R1C1Selection.IsRadio = true;
            this.R1C1Selection.Name = "R1C1Selection";
            this.R1C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C1Selection.ParamLabel = "imageRMenuItem1";
            this.R1C1Selection.RadioGroupName = "ChannelLayout";
            this.R1C1Selection.RadioSelected = false;
            this.R1C1Selection.ShowChecked = false;
            this.R1C1Selection.ShowHasSubMenu = false;
            this.R1C1Selection.SubMenuName = null;
            this.R1C1Selection.TableName = null;
            this.R1C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C2Selection
            // 
            this.R1C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R1C2Selection, "R1C2Selection");
            this.R1C2Selection.HasAssociatedTable = false;
            this.R1C2Selection.Image = global::SolriFen.Properties.Resources.R1C2;
            this.R1C2Selection.IsRadio = true;
            this.R1C2Selection.Name = "R1C2Selection";
            this.R1C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C2Selection.ParamLabel = "imageRMenuItem1";
            this.R1C2Selection.RadioGroupName = "ChannelLayout";
            this.R1C2Selection.RadioSelected = false;
            this.R1C2Selection.ShowChecked = false;
            this.R1C2Selection.ShowHasSubMenu = false;
            this.R1C2Selection.SubMenuName = null;
            this.R1C2Selection.TableName = null;
            this.R1C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C1Selection
            // 
            this.R2C1Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C1Selection, "R2C1Selection");
            this.R2C1Selection.HasAssociatedTable = false;
            this.R2C1Selection.Image = global::SolriFen.Properties.Resources.R2C1;
            this.R2C1Selection.IsRadio = true;
            this.R2C1Selection.Name = "R2C1Selection";
            this.R2C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C1Selection.ParamLabel = "imageRMenuItem1";
            this.R2C1Selection.RadioGroupName = "ChannelLayout";
            this.R2C1Selection.RadioSelected = false;
            this.R2C1Selection.ShowChecked = false;
            this.R2C1Selection.ShowHasSubMenu = false;
            this.R2C1Selection.SubMenuName = null;
            this.R2C1Selection.TableName = null;
            this.R2C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C3Selection
            // 
            this.R1C3Selection.ActiveItem = false;
            resources.ApplyResources(this.R1C3Selection, "R1C3Selection");
            this.R1C3Selection.HasAssociatedTable = false;
            this.R1C3Selection.Image = global::SolriFen.Properties.Resources.R1C3;
            this.R1C3Selection.IsRadio = true;
            this.R1C3Selection.Name = "R1C3Selection";
            this.R1C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C3Selection.ParamLabel = "imageRMenuItem1";
            this.R1C3Selection.RadioGroupName = "ChannelLayout";
            this.R1C3Selection.RadioSelected = false;
            this.R1C3Selection.ShowChecked = false;
            this.R1C3Selection.ShowHasSubMenu = false;
            this.R1C3Selection.SubMenuName = null;
            this.R1C3Selection.TableName = null;
            this.R1C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C1Selection
            // 
            this.R3C1Selection.ActiveItem = false;
            resources.ApplyResources(this.R3C1Selection, "R3C1Selection");
            this.R3C1Selection.HasAssociatedTable = false;
            this.R3C1Selection.Image = global::SolriFen.Properties.Resources.R3C1;
            this.R3C1Selection.IsRadio = true;
            this.R3C1Selection.Name = "R3C1Selection";
            this.R3C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C1Selection.ParamLabel = "R3C1";
            this.R3C1Selection.RadioGroupName = "ChannelLayout";
            this.R3C1Selection.RadioSelected = false;
            this.R3C1Selection.ShowChecked = false;
            this.R3C1Selection.ShowHasSubMenu = false;
            this.R3C1Selection.SubMenuName = null;
            this.R3C1Selection.TableName = null;
            this.R3C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C2C1Selection
            // 
            this.R2C2C1Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C2C1Selection, "R2C2C1Selection");
            this.R2C2C1Selection.HasAssociatedTable = false;
            this.R2C2C1Selection.Image = global::SolriFen.Properties.Resources.R2C2C1;
            this.R2C2C1Selection.IsRadio = true;
            this.R2C2C1Selection.Name = "R2C2C1Selection";
            this.R2C2C1Selection.NeedRedraw = true;
            this.R2C2C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C2C1Selection.ParamLabel = "imageRMenuItem1";
            this.R2C2C1Selection.RadioGroupName = "ChannelLayout";
            this.R2C2C1Selection.RadioSelected = false;
            this.R2C2C1Selection.ShowChecked = false;
            this.R2C2C1Selection.ShowHasSubMenu = false;
            this.R2C2C1Selection.SubMenuName = null;
            this.R2C2C1Selection.TableName = null;
            this.R2C2C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C1C2Selection
            // 
            this.R2C1C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C1C2Selection, "R2C1C2Selection");
            this.R2C1C2Selection.HasAssociatedTable = false;
            this.R2C1C2Selection.Image = global::SolriFen.Properties.Resources.R2C1C2;
            this.R2C1C2Selection.IsRadio = true;
            this.R2C1C2Selection.Name = "R2C1C2Selection";
            this.R2C1C2Selection.NeedRedraw = true;
            this.R2C1C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C1C2Selection.ParamLabel = "imageRMenuItem1";
            this.R2C1C2Selection.RadioGroupName = "ChannelLayout";
            this.R2C1C2Selection.RadioSelected = false;
            this.R2C1C2Selection.ShowChecked = false;
            this.R2C1C2Selection.ShowHasSubMenu = false;
            this.R2C1C2Selection.SubMenuName = null;
            this.R2C1C2Selection.TableName = null;
            this.R2C1C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C4Selection
            // 
            this.R4C4Selection.ActiveItem = false;
            resources.ApplyResources(this.R4C4Selection, "R4C4Selection");
            this.R4C4Selection.HasAssociatedTable = false;
            this.R4C4Selection.Image = global::SolriFen.Properties.Resources.R4C4;
            this.R4C4Selection.IsRadio = true;
            this.R4C4Selection.Name = "R4C4Selection";
            this.R4C4Selection.NeedRedraw = true;
            this.R4C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C4Selection.ParamLabel = "R4C4";
            this.R4C4Selection.RadioGroupName = "ChannelLayout";
            this.R4C4Selection.RadioSelected = false;
            this.R4C4Selection.ShowChecked = false;
            this.R4C4Selection.ShowHasSubMenu = false;
            this.R4C4Selection.SubMenuName = null;
            this.R4C4Selection.TableName = null;
            this.R4C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // C2R2R1Selection
            // 
            this.C2R2R1Selection.ActiveItem = false;
            resources.ApplyResources(this.C2R2R1Selection, "C2R2R1Selection");
            this.C2R2R1Selection.HasAssociatedTable = false;
            this.C2R2R1Selection.Image = global::SolriFen.Properties.Resources.C2R2R1;
            this.C2R2R1Selection.IsRadio = true;
            this.C2R2R1Selection.Name = "C2R2R1Selection";
            this.C2R2R1Selection.NeedRedraw = true;
            this.C2R2R1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.C2R2R1Selection.ParamLabel = "C2R2R1";
            this.C2R2R1Selection.RadioGroupName = "ChannelLayout";
            this.C2R2R1Selection.RadioSelected = false;
            this.C2R2R1Selection.ShowChecked = false;
            this.C2R2R1Selection.ShowHasSubMenu = false;
            this.C2R2R1Selection.SubMenuName = null;
            this.C2R2R1Selection.TableName = null;
            this.C2R2R1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // C2R1R2Selection
            // 
            this.C2R1R2Selection.ActiveItem = false;
            resources.ApplyResources(this.C2R1R2Selection, "C2R1R2Selection");
            this.C2R1R2Selection.HasAssociatedTable = false;
            this.C2R1R2Selection.Image = global::SolriFen.Properties.Resources.C2R1R2;
            this.C2R1R2Selection.IsRadio = true;
            this.C2R1R2Selection.Name = "C2R1R2Selection";
            this.C2R1R2Selection.NeedRedraw = true;
            this.C2R1R2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.C2R1R2Selection.ParamLabel = "C2R1R2";
            this.C2R1R2Selection.RadioGroupName = "ChannelLayout";
            this.C2R1R2Selection.RadioSelected = false;
            this.C2R1R2Selection.ShowChecked = false;
            this.C2R1R2Selection.ShowHasSubMenu = false;
            this.C2R1R2Selection.SubMenuName = null;
            this.C2R1R2Selection.TableName = null;
            this.C2R1R2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R1C4Selection
            // 
            this.R1C4Selection.ActiveItem = false;
            resources.ApplyResources(this.R1C4Selection, "R1C4Selection");
            this.R1C4Selection.HasAssociatedTable = false;
            this.R1C4Selection.Image = global::SolriFen.Properties.Resources.R1C4;
            this.R1C4Selection.IsRadio = true;
            this.R1C4Selection.Name = "R1C4Selection";
            this.R1C4Selection.NeedRedraw = true;
            this.R1C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R1C4Selection.ParamLabel = "R1C4";
            this.R1C4Selection.RadioGroupName = "ChannelLayout";
            this.R1C4Selection.RadioSelected = false;
            this.R1C4Selection.ShowChecked = false;
            this.R1C4Selection.ShowHasSubMenu = false;
            this.R1C4Selection.SubMenuName = null;
            this.R1C4Selection.TableName = null;
            this.R1C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C1Selection
            // 
            this.R4C1Selection.ActiveItem = false;
            resources.ApplyResources(this.R4C1Selection, "R4C1Selection");
            this.R4C1Selection.HasAssociatedTable = false;
            this.R4C1Selection.Image = global::SolriFen.Properties.Resources.R4C1;
            this.R4C1Selection.IsRadio = true;
            this.R4C1Selection.Name = "R4C1Selection";
            this.R4C1Selection.NeedRedraw = true;
            this.R4C1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C1Selection.ParamLabel = "R4C1";
            this.R4C1Selection.RadioGroupName = "ChannelLayout";
            this.R4C1Selection.RadioSelected = false;
            this.R4C1Selection.ShowChecked = false;
            this.R4C1Selection.ShowHasSubMenu = false;
            this.R4C1Selection.SubMenuName = null;
            this.R4C1Selection.TableName = null;
            this.R4C1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C2Selection
            // 
            this.R2C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C2Selection, "R2C2Selection");
            this.R2C2Selection.HasAssociatedTable = false;
            this.R2C2Selection.Image = global::SolriFen.Properties.Resources.R2C2;
            this.R2C2Selection.IsRadio = true;
            this.R2C2Selection.Name = "R2C2Selection";
            this.R2C2Selection.NeedRedraw = true;
            this.R2C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C2Selection.ParamLabel = "R2C2";
            this.R2C2Selection.RadioGroupName = "ChannelLayout";
            this.R2C2Selection.RadioSelected = false;
            this.R2C2Selection.ShowChecked = false;
            this.R2C2Selection.ShowHasSubMenu = false;
            this.R2C2Selection.SubMenuName = null;
            this.R2C2Selection.TableName = null;
            this.R2C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C4Separator
            // 
            this.R4C4Separator.Name = "R4C4Separator";
            resources.ApplyResources(this.R4C4Separator, "R4C4Separator");
            // 
            // R2C3Selection
            // 
            this.R2C3Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C3Selection, "R2C3Selection");
            this.R2C3Selection.HasAssociatedTable = false;
            this.R2C3Selection.Image = global::SolriFen.Properties.Resources.R2C3;
            this.R2C3Selection.IsRadio = true;
            this.R2C3Selection.Name = "R2C3Selection";
            this.R2C3Selection.NeedRedraw = true;
            this.R2C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C3Selection.ParamLabel = "R2C3";
            this.R2C3Selection.RadioGroupName = "ChannelLayout";
            this.R2C3Selection.RadioSelected = false;
            this.R2C3Selection.ShowChecked = false;
            this.R2C3Selection.ShowHasSubMenu = false;
            this.R2C3Selection.SubMenuName = null;
            this.R2C3Selection.TableName = null;
            this.R2C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C2Selection
            // 
            this.R3C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R3C2Selection, "R3C2Selection");
            this.R3C2Selection.HasAssociatedTable = false;
            this.R3C2Selection.Image = global::SolriFen.Properties.Resources.R3C2;
            this.R3C2Selection.IsRadio = true;
            this.R3C2Selection.Name = "R3C2Selection";
            this.R3C2Selection.NeedRedraw = true;
            this.R3C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C2Selection.ParamLabel = "R3C2";
            this.R3C2Selection.RadioGroupName = "ChannelLayout";
            this.R3C2Selection.RadioSelected = false;
            this.R3C2Selection.ShowChecked = false;
            this.R3C2Selection.ShowHasSubMenu = false;
            this.R3C2Selection.SubMenuName = null;
            this.R3C2Selection.TableName = null;
            this.R3C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C4Selection
            // 
            this.R2C4Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C4Selection, "R2C4Selection");
            this.R2C4Selection.HasAssociatedTable = false;
            this.R2C4Selection.Image = global::SolriFen.Properties.Resources.R2C4;
            this.R2C4Selection.IsRadio = true;
            this.R2C4Selection.Name = "R2C4Selection";
            this.R2C4Selection.NeedRedraw = true;
            this.R2C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C4Selection.ParamLabel = "R2C4";
            this.R2C4Selection.RadioGroupName = "ChannelLayout";
            this.R2C4Selection.RadioSelected = false;
            this.R2C4Selection.ShowChecked = false;
            this.R2C4Selection.ShowHasSubMenu = false;
            this.R2C4Selection.SubMenuName = null;
            this.R2C4Selection.TableName = null;
            this.R2C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C2Selection
            // 
            this.R4C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R4C2Selection, "R4C2Selection");
            this.R4C2Selection.HasAssociatedTable = false;
            this.R4C2Selection.Image = global::SolriFen.Properties.Resources.R4C2;
            this.R4C2Selection.IsRadio = true;
            this.R4C2Selection.Name = "R4C2Selection";
            this.R4C2Selection.NeedRedraw = true;
            this.R4C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C2Selection.ParamLabel = "R4C2";
            this.R4C2Selection.RadioGroupName = "ChannelLayout";
            this.R4C2Selection.RadioSelected = false;
            this.R4C2Selection.ShowChecked = false;
            this.R4C2Selection.ShowHasSubMenu = false;
            this.R4C2Selection.SubMenuName = null;
            this.R4C2Selection.TableName = null;
            this.R4C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C3Selection
            // 
            this.R3C3Selection.ActiveItem = false;
            resources.ApplyResources(this.R3C3Selection, "R3C3Selection");
            this.R3C3Selection.HasAssociatedTable = false;
            this.R3C3Selection.Image = global::SolriFen.Properties.Resources.R3C3;
            this.R3C3Selection.IsRadio = true;
            this.R3C3Selection.Name = "R3C3Selection";
            this.R3C3Selection.NeedRedraw = true;
            this.R3C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C3Selection.ParamLabel = "R3C3";
            this.R3C3Selection.RadioGroupName = "ChannelLayout";
            this.R3C3Selection.RadioSelected = false;
            this.R3C3Selection.ShowChecked = false;
            this.R3C3Selection.ShowHasSubMenu = false;
            this.R3C3Selection.SubMenuName = null;
            this.R3C3Selection.TableName = null;
            this.R3C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R5C2Selection
            // 
            this.R5C2Selection.ActiveItem = false;
            resources.ApplyResources(this.R5C2Selection, "R5C2Selection");
            this.R5C2Selection.HasAssociatedTable = false;
            this.R5C2Selection.Image = global::SolriFen.Properties.Resources.R5C2;
            this.R5C2Selection.IsRadio = true;
            this.R5C2Selection.Name = "R5C2Selection";
            this.R5C2Selection.NeedRedraw = true;
            this.R5C2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R5C2Selection.ParamLabel = "R5C2";
            this.R5C2Selection.RadioGroupName = "ChannelLayout";
            this.R5C2Selection.RadioSelected = false;
            this.R5C2Selection.ShowChecked = false;
            this.R5C2Selection.ShowHasSubMenu = false;
            this.R5C2Selection.SubMenuName = null;
            this.R5C2Selection.TableName = null;
            this.R5C2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R2C5Selection
            // 
            this.R2C5Selection.ActiveItem = false;
            resources.ApplyResources(this.R2C5Selection, "R2C5Selection");
            this.R2C5Selection.HasAssociatedTable = false;
            this.R2C5Selection.Image = global::SolriFen.Properties.Resources.R2C5;
            this.R2C5Selection.IsRadio = true;
            this.R2C5Selection.Name = "R2C5Selection";
            this.R2C5Selection.NeedRedraw = true;
            this.R2C5Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R2C5Selection.ParamLabel = "R2C5";
            this.R2C5Selection.RadioGroupName = "ChannelLayout";
            this.R2C5Selection.RadioSelected = false;
            this.R2C5Selection.ShowChecked = false;
            this.R2C5Selection.ShowHasSubMenu = false;
            this.R2C5Selection.SubMenuName = null;
            this.R2C5Selection.TableName = null;
            this.R2C5Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R4C3Selection
            // 
            this.R4C3Selection.ActiveItem = false;
            resources.ApplyResources(this.R4C3Selection, "R4C3Selection");
            this.R4C3Selection.HasAssociatedTable = false;
            this.R4C3Selection.Image = global::SolriFen.Properties.Resources.R4C3;
            this.R4C3Selection.IsRadio = true;
            this.R4C3Selection.Name = "R4C3Selection";
            this.R4C3Selection.NeedRedraw = true;
            this.R4C3Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R4C3Selection.ParamLabel = "R4C3";
            this.R4C3Selection.RadioGroupName = "ChannelLayout";
            this.R4C3Selection.RadioSelected = false;
            this.R4C3Selection.ShowChecked = false;
            this.R4C3Selection.ShowHasSubMenu = false;
            this.R4C3Selection.SubMenuName = null;
            this.R4C3Selection.TableName = null;
            this.R4C3Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // R3C4Selection
            // 
            this.R3C4Selection.ActiveItem = false;
            resources.ApplyResources(this.R3C4Selection, "R3C4Selection");
            this.R3C4Selection.HasAssociatedTable = false;
            this.R3C4Selection.Image = global::SolriFen.Properties.Resources.R3C4;
            this.R3C4Selection.IsRadio = true;
            this.R3C4Selection.Name = "R3C4Selection";
            this.R3C4Selection.NeedRedraw = true;
            this.R3C4Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.R3C4Selection.ParamLabel = "R3C4";
            this.R3C4Selection.RadioGroupName = "ChannelLayout";
            this.R3C4Selection.RadioSelected = false;
            this.R3C4Selection.ShowChecked = false;
            this.R3C4Selection.ShowHasSubMenu = false;
            this.R3C4Selection.SubMenuName = null;
            this.R3C4Selection.TableName = null;
            this.R3C4Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "ChanLayoutMenu";
            this.Name = "ChanLayoutMenu";
            this.Title = "Chan. Layout";
            this.TypeOfMenu = SolriFen.GUIEnum.MenuType.LayoutType;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
