/*
 * Provides the Channel menu, which moves the active channel forward or back, maximizes a channel
 * and sets how many channels are displayed. Subscribing hooks Channels.NumberOfChanDisplayEvent so
 * the numeric item follows channel-count changes made elsewhere, and refreshes the item and the
 * strip's enabled state from the system configuration. A count change disables the numeric text
 * box strip and the front panel and starts a one-shot timer; its tick re-enables both and clicks
 * the numeric item again. The next, previous and count handlers end by committing the active
 * channel's application or setting SendCommit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public class ChannelMenu : BaseMenuControl
    {
        /// <summary>
        /// Chooses the path taken by the public SubscribeEvents overload; Unassigned hooks up like
        /// Subscribe but also resets the panel's scroll position.
        /// </summary>
        public enum EVENTSUBSCRIPTIONSTATE { Subscribe, Unsubscribe, Unassigned }
        
        protected SubRMenuItem chanMaxFunc;
        protected ToolStripSeparator chanMaxFuncSeparator;
        protected SubRMenuItem chanNextFunc;
        protected ToolStripSeparator chanNextFuncSeparator;
        protected SubRMenuItem chanPreviousFunc;
        protected ToolStripSeparator chanPreviousFuncSeparator;
        protected ToolStripSeparator allocateChanSubSeparator;
        private GroupSeparator channelFuncSeparator;
        protected SubRMenuItem allocateChanSub;
        private NumericRMenuItem numChanPE;

        /// <summary>
        /// One-shot delay started by a count change; while it is enabled, further count changes are
        /// ignored, and its tick lifts the input lockout.
        /// </summary>
        private Timer chNumDelayTimer = null;
        protected GroupSeparator layoutGrpSeparator;
        protected System.Windows.Forms.GroupBox NoteFor100KGrpBox;
        private System.Windows.Forms.TextBox Note100K;
        private System.ComponentModel.IContainer components = null;

        public ChannelMenu()
        {
            InitializeComponent();


            chNumDelayTimer = new Timer();
            chNumDelayTimer.Interval = 5000;
            chNumDelayTimer.Tick += new EventHandler(chNumDelayTimer_Tick);
            // The timer starts out stopped; the 5000 ms interval is replaced on each count change.
            chNumDelayTimer.Stop();
        }
        

        /// <summary>
        /// With only one channel available the whole menu strip is disabled, and the note group box
        /// is shown only for the 100K setup; with more channels the strip is enabled and the note
        /// is always hidden.
        /// </summary>
        private void UpdateItemsBaseOnNumPointSetup()
        {
            if (SystemControl.Configuration.MaxChannelAvailable == 1)
            {
                rMenuStrip.Enabled = false;
                if (SystemControl.Configuration.Is100KSetup)
                {
                    NoteFor100KGrpBox.Visible = true;
                }
                else
                {
                    NoteFor100KGrpBox.Visible = false;
                }
            }
            else
            {
                rMenuStrip.Enabled = true;
                NoteFor100KGrpBox.Visible = false;
            }
        }
        protected override void updateLocalVariables()
        {
 			// Copies the current displayed-channel count into the numeric item before the strip
 			// state is refreshed.
 			numChanPE.NumericVal = Channels.NumOfDisplayChannels;
            UpdateItemsBaseOnNumPointSetup();

            // must call base before exit.
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first in both directions; on subscribe the local refresh
            // follows so the item shows the current count at once.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                Channels.NumberOfChanDisplayEvent += new EventHandler(Channels_NumberOfChanDisplayEvent);
                updateLocalVariables();
            }
            else
            {
                Channels.NumberOfChanDisplayEvent -= new EventHandler(Channels_NumberOfChanDisplayEvent);
            }
        }

        public void SubscribeEvents(EVENTSUBSCRIPTIONSTATE enumEventSubscriptionState)
        {
            if (enumEventSubscriptionState == EVENTSUBSCRIPTIONSTATE.Subscribe)
            {
                base.SubscribeEvents(true);
                Channels.NumberOfChanDisplayEvent += new EventHandler(Channels_NumberOfChanDisplayEvent);
                updateLocalVariables();
            }
            else if (enumEventSubscriptionState == EVENTSUBSCRIPTIONSTATE.Unsubscribe)
            {
                base.SubscribeEvents(false);
                Channels.NumberOfChanDisplayEvent -= new EventHandler(Channels_NumberOfChanDisplayEvent);
            }
            else if(enumEventSubscriptionState == EVENTSUBSCRIPTIONSTATE.Unassigned)
            {
                // Same hookup as Subscribe, but the count and strip state are refreshed directly
                // instead of through updateLocalVariables, so base.updateLocalVariables is not
                // called on this path.
                base.SubscribeEvents(true);
                Channels.NumberOfChanDisplayEvent += new EventHandler(Channels_NumberOfChanDisplayEvent);
                numChanPE.NumericVal = Channels.NumOfDisplayChannels;
                UpdateItemsBaseOnNumPointSetup();
                // In a layout-type menu with an active item, the panel scrolls so that item's top
                // is in view; otherwise it scrolls back to the top.
                if (this.rMenuStrip.ActiveItem != null && this.TypeOfMenu == GUIEnum.MenuType.LayoutType)
                {
                    this.scrollablePanel1.AutoScrollVPos = this.rMenuStrip.ActiveItem.Bounds.Top;
                }
                else
                    this.scrollablePanel1.AutoScrollVPos = 0;
            }
        }

        private void Channels_NumberOfChanDisplayEvent(object sender, EventArgs e)
        {
            // The argument must be a OneParamEventArg<int> carrying the new count; any other type
            // makes the cast throw.
            OneParamEventArg<int> eventArg = (OneParamEventArg<int>)e;
            numChanPE.NumericVal = eventArg.Arg1;
            UpdateTextBox();
        }

        private void chanNextFunc_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.NextChanActive();
                                            
                // After the active channel moves, the display is told which channel is now active.
                DisplayController.DisplayChannels.OnActiveChannelChanged(DisplayController.DisplayChannels.ChannelCollection.GetActiveChannel());
            }
            catch(VNAException.VNAArgumentException ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // The commit runs even when the move throws; only VNAArgumentException is caught
                // and logged, and other exceptions propagate after the commit.
                Channels.ActiveChannel.CurrentApplication.Commit();
            }
        }

        private void chanPreviousFunc_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.PrevChanActive();
            }
            catch (VNAException.VNAArgumentException ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                Channels.ActiveChannel.CurrentApplication.Commit();
            }
        }

        private void chanMaxFunc_Click(object sender, EventArgs e)
        {
            DisplayController.ChannelMax();
        }

        private void numChanPE_NumericValueChanged(object sender, EventArgs e)
        {

            try
            {
                NumericItemEvent eventArg = (NumericItemEvent)e;
                int newValue = Convert.ToInt16(eventArg.NumericVal);
                // An unchanged count returns at once, yet SendCommit is still set because the
                // finally block runs on return.
                if (Channels.NumOfDisplayChannels == newValue)
                    return;

                //to allow timer for UI to disappear before doing the real stuff
                if (chNumDelayTimer.Enabled == true)
                    return;

                ((MenuController)this.Parent).NumericTextBoxStrip.Enabled = false;
                
                SystemControl.DisableFrontPanel(true);

                // The delay grows with the requested count at one second per pair of channels,
                // rounded up: 5 channels gives Ceiling(2.5) = 3, so 3000 ms, and 16 channels gives
                // 8000 ms.
                chNumDelayTimer.Interval = (1000 * (int)(Math.Ceiling(((double)newValue / 2))));
                chNumDelayTimer.Start();

                // The count is applied only after the lockout and the timer are in place; the
                // detached trace forms then receive the same count.
                Channels.NumOfDisplayChannels = (int)Convert.ToInt16(eventArg.NumericVal);
                TraceMenu.DetachedFormsSetNumOfDisplayChannels(Channels.NumOfDisplayChannels);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void chNumDelayTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per change and clears Enabled, so the next
            // count change is accepted again.
            chNumDelayTimer.Stop();

            ((MenuController)this.Parent).NumericTextBoxStrip.Enabled = true;
            SystemControl.DisableFrontPanel(false);
            numChanPE.PerformClick();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelMenu));
            this.chanMaxFunc = new SubRMenuItem();
            this.chanMaxFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chanNextFunc = new SubRMenuItem();
            this.chanNextFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chanPreviousFunc = new SubRMenuItem();
            this.chanPreviousFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allocateChanSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.channelFuncSeparator = new GroupSeparator();
            this.allocateChanSub = new SubRMenuItem();
            this.numChanPE = new NumericRMenuItem();
            this.layoutGrpSeparator = new GroupSeparator();
            this.NoteFor100KGrpBox = new System.Windows.Forms.GroupBox();
            this.Note100K = new System.Windows.Forms.TextBox();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.NoteFor100KGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Channel";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chanMaxFunc,
            this.chanMaxFuncSeparator,
            this.chanNextFunc,
            this.chanNextFuncSeparator,
            this.chanPreviousFunc,
            this.chanPreviousFuncSeparator,
            this.channelFuncSeparator,
            this.numChanPE,
            this.layoutGrpSeparator,
            this.allocateChanSub,
            this.allocateChanSubSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.NoteFor100KGrpBox);
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.NoteFor100KGrpBox, 0);
            // 
            // chanMaxFunc
            // 
            this.chanMaxFunc.ActiveItem = true;
            resources.ApplyResources(this.chanMaxFunc, "chanMaxFunc");
            this.chanMaxFunc.HasAssociatedTable = false;
            this.chanMaxFunc.Name = "chanMaxFunc";
            this.chanMaxFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.chanMaxFunc.ParamLabel = "Chan. Max";
            this.chanMaxFunc.RadioGroupName = null;
            this.chanMaxFunc.RadioSelected = false;
            this.chanMaxFunc.Rollover = false;
            this.chanMaxFunc.ShowChecked = false;
            this.chanMaxFunc.ShowHasSubMenu = false;
            this.chanMaxFunc.SubMenuName = null;
            this.chanMaxFunc.TableName = null;
            this.chanMaxFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.chanMaxFunc.Click += new System.EventHandler(this.chanMaxFunc_Click);
            // 
            // chanMaxFuncSeparator
            // 
            this.chanMaxFuncSeparator.Name = "chanMaxFuncSeparator";
            resources.ApplyResources(this.chanMaxFuncSeparator, "chanMaxFuncSeparator");
            // 
            // chanNextFunc
            // 
            this.chanNextFunc.ActiveItem = false;
            resources.ApplyResources(this.chanNextFunc, "chanNextFunc");
            this.chanNextFunc.HasAssociatedTable = false;
            this.chanNextFunc.Name = "chanNextFunc";
            this.chanNextFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.chanNextFunc.ParamLabel = "Chan. Next";
            this.chanNextFunc.RadioGroupName = null;
            this.chanNextFunc.RadioSelected = false;
            this.chanNextFunc.Rollover = false;
            this.chanNextFunc.ShowChecked = false;
            this.chanNextFunc.ShowHasSubMenu = false;
            this.chanNextFunc.SubMenuName = null;
            this.chanNextFunc.TableName = null;
            this.chanNextFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.chanNextFunc.Click += new System.EventHandler(this.chanNextFunc_Click);
            // 
            // chanNextFuncSeparator
            // 
            this.chanNextFuncSeparator.Name = "chanNextFuncSeparator";
            resources.ApplyResources(this.chanNextFuncSeparator, "chanNextFuncSeparator");
            // 
            // chanPreviousFunc
            // 
            this.chanPreviousFunc.ActiveItem = false;
            resources.ApplyResources(this.chanPreviousFunc, "chanPreviousFunc");
            this.chanPreviousFunc.HasAssociatedTable = false;
            this.chanPreviousFunc.Name = "chanPreviousFunc";
            this.chanPreviousFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.chanPreviousFunc.ParamLabel = "Chan. Previous";
            this.chanPreviousFunc.RadioGroupName = null;
            this.chanPreviousFunc.RadioSelected = false;
            this.chanPreviousFunc.Rollover = false;
            this.chanPreviousFunc.ShowChecked = false;
            this.chanPreviousFunc.ShowHasSubMenu = false;
            this.chanPreviousFunc.SubMenuName = null;
            this.chanPreviousFunc.TableName = null;
            this.chanPreviousFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.chanPreviousFunc.Click += new System.EventHandler(this.chanPreviousFunc_Click);
            // 
            // chanPreviousFuncSeparator
            // 
            this.chanPreviousFuncSeparator.Name = "chanPreviousFuncSeparator";
            resources.ApplyResources(this.chanPreviousFuncSeparator, "chanPreviousFuncSeparator");
            // 
            // allocateChanSubSeparator
            // 
            this.allocateChanSubSeparator.Name = "allocateChanSubSeparator";
            resources.ApplyResources(this.allocateChanSubSeparator, "allocateChanSubSeparator");
            // 
            // channelFuncSeparator
            // 
            this.channelFuncSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.channelFuncSeparator.Name = "channelFuncSeparator";
            resources.ApplyResources(this.channelFuncSeparator, "channelFuncSeparator");
            // 
            // allocateChanSub
            // 
            this.allocateChanSub.ActiveItem = false;
            resources.ApplyResources(this.allocateChanSub, "allocateChanSub");
            this.allocateChanSub.HasAssociatedTable = false;
            this.allocateChanSub.Name = "allocateChanSub";
            this.allocateChanSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allocateChanSub.ParamLabel = "Chan. Layout";
            this.allocateChanSub.RadioGroupName = null;
            this.allocateChanSub.RadioSelected = false;
            this.allocateChanSub.Rollover = false;
            this.allocateChanSub.ShowChecked = false;
            this.allocateChanSub.ShowHasSubMenu = true;
            this.allocateChanSub.SubMenuName = "ChanLayoutMenu";
            this.allocateChanSub.TableName = null;
            this.allocateChanSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // numChanPE
            // 
            this.numChanPE.ActiveItem = false;
            resources.ApplyResources(this.numChanPE, "numChanPE");
            this.numChanPE.DecimalPlaces = 0;
            this.numChanPE.DecimalPlacesStr = "N0";
            this.numChanPE.DielectricVal = 1.000649;
            this.numChanPE.DNumericVal = 1D;
            this.numChanPE.HasAssociatedTable = false;
            this.numChanPE.LabelTrailingString = "";
            this.numChanPE.LargeIncrement = 1M;
            this.numChanPE.MaximumVal = 16M;
            this.numChanPE.MinimumVal = 1M;
            this.numChanPE.Name = "numChanPE";
            this.numChanPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.numChanPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numChanPE.ParamLabel = "# of Channels";
            this.numChanPE.ParamLabelVal = "";
            this.numChanPE.PreceedingString = "";
            this.numChanPE.RadioGroupName = null;
            this.numChanPE.RadioSelected = false;
            this.numChanPE.Rollover = false;
            this.numChanPE.ShowChecked = false;
            this.numChanPE.ShowHasSubMenu = false;
            this.numChanPE.SmallIncrement = 1M;
            this.numChanPE.SubMenuName = null;
            this.numChanPE.TableName = null;
            this.numChanPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.M;
            this.numChanPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.none;
            this.numChanPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numChanPE.TrailingString = "";
            this.numChanPE.NumericValueChanged += new System.EventHandler(this.numChanPE_NumericValueChanged);
            // 
            // layoutGrpSeparator
            // 
            this.layoutGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.layoutGrpSeparator.Name = "layoutGrpSeparator";
            resources.ApplyResources(this.layoutGrpSeparator, "layoutGrpSeparator");
            // 
            // NoteFor100KGrpBox
            // 
            this.NoteFor100KGrpBox.Controls.Add(this.Note100K);
            resources.ApplyResources(this.NoteFor100KGrpBox, "NoteFor100KGrpBox");
            this.NoteFor100KGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NoteFor100KGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.NoteFor100KGrpBox.Name = "NoteFor100KGrpBox";
            this.NoteFor100KGrpBox.TabStop = false;
            // 
            // Note100K
            // 
            resources.ApplyResources(this.Note100K, "Note100K");
            this.Note100K.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Note100K.ForeColor = System.Drawing.Color.Blue;
            this.Note100K.Name = "Note100K";
            this.Note100K.ReadOnly = true;
            this.Note100K.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Channel;
            this.MenuName = "ChannelMenu";
            this.Name = "ChannelMenu";
            this.Title = "Channel";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.NoteFor100KGrpBox.ResumeLayout(false);
            this.NoteFor100KGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
