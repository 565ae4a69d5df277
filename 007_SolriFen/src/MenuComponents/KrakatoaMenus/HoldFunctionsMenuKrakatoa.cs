/*
 * Drives a menu of hold and sweep choices for the active channel and, when more than one display
 * channel exists, for all channels at once. A click reaches HandleSubClick, which marks the chosen
 * radio item, calls the hold operation on ActiveChannel.Hold or SystemControl.HoldSetup, and then
 * sets SendCommit. Changes made elsewhere come back through the events hooked in SubscribeEvents.
 * Their handlers write HoldFunctions or ChannelsAllSweep, and both setters call SetHoldFunctions
 * to choose the radio item. updateLocalVariables reads the current state and shows the all-channel
 * items only when more than one display channel exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for HoldFunctionsMenu.
	/// </summary>
	public class HoldFunctionsMenuKrakatoa : BaseMenuControl
	{
		/// <summary>
		/// Puts each label's second phrase on a new line and hides every all-channel item and group
		/// separator. updateLocalVariables later shows some of them again, but restartSweepFunc,
		/// restartAllChanFunc and holdSelectionGrpSeparator are never made visible again in this
		/// class.
		/// </summary>
		public HoldFunctionsMenuKrakatoa(MTEnum.ValleNor valleNor)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            m_ValleNor = valleNor;

            singleSweepHoldSel.ParamLabel = "Single Sweep" + Environment.NewLine + "&& Hold";
            holdAllChanFunc.ParamLabel = "Hold" + Environment.NewLine + "All Channels";
            continuousAllChanFunc.ParamLabel = "Sweep" + Environment.NewLine + "All Channels";
            singleSweepHoldAllChanFunc.ParamLabel = "Single Sweep && Hold" + Environment.NewLine + "All Channels";
            restartAllChanFunc.ParamLabel = "Restart" + Environment.NewLine + "All Channels";
            holdAllChanFunc.Visible = false;
            holdAllChanFuncSeparator.Visible = false;
            continuousAllChanFunc.Visible = false;
            continuousAllChanFuncSeparator.Visible = false;
            singleSweepHoldAllChanFunc.Visible = false;
            singleSweepHoldAllChanFuncSeparator.Visible = false;
            restartAllChanFunc.Visible = false;
            restartAllChanFuncSeparator.Visible = false;

            continueSel.ParamLabel = "Sweep";
            holdSelectionGrpSeparator.Visible = false;
            singleChannelGrpSeparator.Visible = false;
            allChannelGrpSeparator.Visible = false;
            restartSweepFunc.Visible = false;
            restartSweepFuncSeparator.Visible = false;
            // Overrides the designer, which leaves holdConditionsSubSeparator hidden.
            holdConditionsSub.Visible = true;
            holdConditionsSubSeparator.Visible = true;
		}
	
		/// <summary>
		/// Caches the function and moves the radio selection to match it; there is no equality
		/// check, so every assignment reapplies the selection.
		/// </summary>
		private MTEnum.HoldFunctionEnum HoldFunctions{
			get{
				return holdFunctions;
			}
			set{
				holdFunctions = value;
				SetHoldFunctions(value);
			}
		}

	    /// <summary>
	    /// Reapplies the cached hold function, so the selection can jump between a single-channel
	    /// item and its all-channel counterpart without the function itself changing.
	    /// </summary>
	    private bool ChannelsAllSweep
	    {
	        get { return channelsAllSweep; }
	        set{
	            channelsAllSweep = value;
                SetHoldFunctions(HoldFunctions);
	        }
	    }

		/// <summary>
		/// An all-channel item is chosen only when ChannelsAllSweep is true and there are at least
		/// two display channels. For example, CONTINUOUS with ChannelsAllSweep true but one display
		/// channel selects continueSel. Enum values other than these three leave the current
		/// selection unchanged.
		/// </summary>
		private void SetHoldFunctions( MTEnum.HoldFunctionEnum func)
		{
			MTEnum.HoldFunctionEnum oldHoldFunc = SystemControl.HoldSetup.Function;

			switch( func)
			{
				case MTEnum.HoldFunctionEnum.HOLD:
				    if (ChannelsAllSweep && SystemControl.ChannelCollection.NumOfDisplayChannels > 1)
				        holdAllChanFunc.ActiveItem = true;
				    else
				        holdSel.ActiveItem = true;
					break;
				case MTEnum.HoldFunctionEnum.CONTINUOUS:
				    if (ChannelsAllSweep && SystemControl.ChannelCollection.NumOfDisplayChannels > 1)
				        continuousAllChanFunc.ActiveItem = true;
				    else            
				        continueSel.ActiveItem = true;
				    break;
				case MTEnum.HoldFunctionEnum.SINGLE_SWEEP:
				    if (ChannelsAllSweep && SystemControl.ChannelCollection.NumOfDisplayChannels > 1)
				        singleSweepHoldAllChanFunc.ActiveItem = true;
				    else
				        singleSweepHoldSel.ActiveItem = true;
				    break;
			}
		}

        /// <summary>
        /// Dispatches on item.Name, so each case string must match the Name set in
        /// InitializeComponent. Renaming an item there silently turns its click into a no-op.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
		{
			string itemName = item.Name;

			try 
			{
				switch ( itemName) 
				{
					case "holdSel":
                        holdSel.ActiveItem = true;
                        ActiveChannel.Hold.HoldChannel();
						break;
					case "continueSel":
                        continueSel.ActiveItem = true;
                        ActiveChannel.Hold.RestartSweep();
						break;
					case "singleSweepHoldSel":
                        singleSweepHoldSel.ActiveItem = true;
						ActiveChannel.Hold.SingleSweepHoldChannel();
						break;
					// Neither restart item belongs to the HoldSelection radio group, so these
					// cases leave the active item unchanged.
					case "restartSweepFunc":
						ActiveChannel.Hold.RestartSweep();
						break;
					case "holdAllChanFunc":
                        holdAllChanFunc.ActiveItem = true;
						SystemControl.HoldSetup.HoldAllChannels();
						break;
					case "continuousAllChanFunc":
                        continuousAllChanFunc.ActiveItem = true;
						SystemControl.HoldSetup.RestartAllChannels();
						break;
					case "singleSweepHoldAllChanFunc":
                        singleSweepHoldAllChanFunc.ActiveItem = true;
						SystemControl.HoldSetup.SingleSweepHoldAllChannels();
						break;
					case "restartAllChanFunc":
						SystemControl.HoldSetup.RestartAllChannels();
						break;
				}
			}
			catch ( Exception ex) 
			{	
				// The exception is only written to the console and swallowed; the finally block
				// still sets SendCommit after a failed call.
				Console.WriteLine(ex.Message);
			}
            finally
            {
                SendCommit = true;
            }
		}

		protected override void updateLocalVariables()
		{
            // Order matters here. Setting ChannelsAllSweep first reapplies the previously cached
            // function, and the next line then applies the channel's current function, so the last
            // selection reflects fresh values for both.
            ChannelsAllSweep = SystemControl.ChannelCollection.ChannelsAllSweep;
		    HoldFunctions = ActiveChannel.Hold.Function;
            base.updateLocalVariables();

			if( SystemControl.ChannelCollection.NumOfDisplayChannels > 1)
			{
				holdAllChanFunc.Visible = true;
				holdAllChanFuncSeparator.Visible = true;
				continuousAllChanFunc.Visible = true;
				continuousAllChanFuncSeparator.Visible = true;
				singleSweepHoldAllChanFunc.Visible = true;
				singleSweepHoldAllChanFuncSeparator.Visible = true;
				singleChannelGrpSeparator.Visible = true;
				// On the _8753ES model the all-channel group separator stays hidden even with
				// several display channels.
				if ( m_ValleNor != MTEnum.ValleNor._8753ES)
					allChannelGrpSeparator.Visible = true;
			}
			else
			{
				holdAllChanFunc.Visible = false;
				holdAllChanFuncSeparator.Visible = false;
				continuousAllChanFunc.Visible = false;
				continuousAllChanFuncSeparator.Visible = false;
				singleSweepHoldAllChanFunc.Visible = false;
				singleSweepHoldAllChanFuncSeparator.Visible = false;
				singleChannelGrpSeparator.Visible = false;
				allChannelGrpSeparator.Visible = false;
			}

		}

		/// <summary>
		/// On subscribe, the menu is refreshed right after the handlers are attached so it reflects
		/// the current state. Removing a freshly constructed EventHandler works because delegates
		/// compare equal when their target and method match.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
            base.SubscribeEvents(subscribe);

			if( subscribe)
			{
				ActiveChannel.Hold.HoldFunctionEvent += new EventHandler(Hold_HoldFunctionEvent);
			    SystemControl.ChannelCollection.ChannelsAllSweepChangeEvent +=
			        Hold_ChannelsAllSweepEvent;
                updateLocalVariables();
			}
			else
			{
				ActiveChannel.Hold.HoldFunctionEvent-=new EventHandler(Hold_HoldFunctionEvent);
				SystemControl.ChannelCollection.ChannelsAllSweepChangeEvent-=Hold_ChannelsAllSweepEvent;
			} 
		}

	    private void Hold_HoldFunctionEvent(Object sender, EventArgs e) 
		{
            // Throws InvalidCastException if the event is raised with any other EventArgs type;
            // the outer catch in HandleSubClick does not apply here.
            ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.HoldFunctionEnum> holdFunctionArgs =
		        (ThreeParamEventArgs <MTEnum.HoldFunctionEnum>) e;
		    HoldFunctions = holdFunctionArgs.ParamValue;
		}

	    private void Hold_ChannelsAllSweepEvent(object sender, OneParamEventArg<bool> e)
	    {
	        ChannelsAllSweep = e.Arg1;
	    }

		#region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.holdSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.continueSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.continueSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleSweepHoldSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.singleSweepHoldSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.holdSelectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.restartSweepFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.restartSweepFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleChannelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.holdAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.continuousAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.continuousAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleSweepHoldAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.singleSweepHoldAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.restartAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.restartAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allChannelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.holdConditionsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdConditionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Hold Functions";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.continueSel;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.holdSel,
            this.holdSelSeparator,
            this.continueSel,
            this.continueSelSeparator,
            this.singleSweepHoldSel,
            this.singleSweepHoldSelSeparator,
            this.holdSelectionGrpSeparator,
            this.restartSweepFunc,
            this.restartSweepFuncSeparator,
            this.singleChannelGrpSeparator,
            this.holdAllChanFunc,
            this.holdAllChanFuncSeparator,
            this.continuousAllChanFunc,
            this.continuousAllChanFuncSeparator,
            this.singleSweepHoldAllChanFunc,
            this.singleSweepHoldAllChanFuncSeparator,
            this.restartAllChanFunc,
            this.restartAllChanFuncSeparator,
            this.allChannelGrpSeparator,
            this.holdConditionsSub,
            this.holdConditionsSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 623);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // holdSel
            // 
            this.holdSel.ActiveItem = false;
            this.holdSel.AutoSize = false;
            this.holdSel.HasAssociatedTable = false;
            this.holdSel.IsRadio = true;
            this.holdSel.Name = "holdSel";
            this.holdSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdSel.ParamLabel = "Hold";
            this.holdSel.RadioGroupName = "HoldSelection";
            this.holdSel.RadioSelected = false;
            this.holdSel.Rollover = false;
            this.holdSel.ShowChecked = false;
            this.holdSel.ShowHasSubMenu = false;
            this.holdSel.ShowRadio = true;
            this.holdSel.Size = new System.Drawing.Size(198, 58);
            this.holdSel.SubMenuName = null;
            this.holdSel.TableName = null;
            this.holdSel.Text = "Hold";
            this.holdSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdSelSeparator
            // 
            this.holdSelSeparator.Name = "holdSelSeparator";
            this.holdSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // continueSel
            // 
            this.continueSel.ActiveItem = true;
            this.continueSel.AutoSize = false;
            this.continueSel.HasAssociatedTable = false;
            this.continueSel.IsRadio = true;
            this.continueSel.Name = "continueSel";
            this.continueSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.continueSel.ParamLabel = "Continue";
            this.continueSel.RadioGroupName = "HoldSelection";
            this.continueSel.RadioSelected = true;
            this.continueSel.Rollover = true;
            this.continueSel.ShowChecked = false;
            this.continueSel.ShowHasSubMenu = false;
            this.continueSel.ShowRadio = true;
            this.continueSel.Size = new System.Drawing.Size(198, 58);
            this.continueSel.SubMenuName = null;
            this.continueSel.TableName = null;
            this.continueSel.Text = "Continue";
            this.continueSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // continueSelSeparator
            // 
            this.continueSelSeparator.Name = "continueSelSeparator";
            this.continueSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleSweepHoldSel
            // 
            this.singleSweepHoldSel.ActiveItem = false;
            this.singleSweepHoldSel.AutoSize = false;
            this.singleSweepHoldSel.HasAssociatedTable = false;
            this.singleSweepHoldSel.IsRadio = true;
            this.singleSweepHoldSel.Name = "singleSweepHoldSel";
            this.singleSweepHoldSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singleSweepHoldSel.ParamLabel = "Single Sweep And Hold";
            this.singleSweepHoldSel.RadioGroupName = "HoldSelection";
            this.singleSweepHoldSel.RadioSelected = false;
            this.singleSweepHoldSel.Rollover = false;
            this.singleSweepHoldSel.ShowChecked = false;
            this.singleSweepHoldSel.ShowHasSubMenu = false;
            this.singleSweepHoldSel.ShowRadio = true;
            this.singleSweepHoldSel.Size = new System.Drawing.Size(198, 58);
            this.singleSweepHoldSel.SubMenuName = null;
            this.singleSweepHoldSel.TableName = null;
            this.singleSweepHoldSel.Text = "Single Sweep And Hold";
            this.singleSweepHoldSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singleSweepHoldSelSeparator
            // 
            this.singleSweepHoldSelSeparator.Name = "singleSweepHoldSelSeparator";
            this.singleSweepHoldSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdSelectionGrpSeparator
            // 
            this.holdSelectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.holdSelectionGrpSeparator.Name = "holdSelectionGrpSeparator";
            this.holdSelectionGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // restartSweepFunc
            // 
            this.restartSweepFunc.ActiveItem = false;
            this.restartSweepFunc.AutoSize = false;
            this.restartSweepFunc.HasAssociatedTable = false;
            this.restartSweepFunc.Name = "restartSweepFunc";
            this.restartSweepFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.restartSweepFunc.ParamLabel = "Restart Sweep";
            this.restartSweepFunc.RadioGroupName = null;
            this.restartSweepFunc.RadioSelected = false;
            this.restartSweepFunc.Rollover = false;
            this.restartSweepFunc.ShowChecked = false;
            this.restartSweepFunc.ShowHasSubMenu = false;
            this.restartSweepFunc.ShowRadio = true;
            this.restartSweepFunc.Size = new System.Drawing.Size(198, 58);
            this.restartSweepFunc.SubMenuName = null;
            this.restartSweepFunc.TableName = null;
            this.restartSweepFunc.Text = "Restart Sweep";
            this.restartSweepFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // restartSweepFuncSeparator
            // 
            this.restartSweepFuncSeparator.Name = "restartSweepFuncSeparator";
            this.restartSweepFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleChannelGrpSeparator
            // 
            this.singleChannelGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.singleChannelGrpSeparator.Name = "singleChannelGrpSeparator";
            this.singleChannelGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdAllChanFunc
            // 
            this.holdAllChanFunc.ActiveItem = false;
            this.holdAllChanFunc.AutoSize = false;
            this.holdAllChanFunc.HasAssociatedTable = false;
            this.holdAllChanFunc.IsRadio = true;
            this.holdAllChanFunc.Name = "holdAllChanFunc";
            this.holdAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdAllChanFunc.ParamLabel = "Hold All Channels";
            this.holdAllChanFunc.RadioGroupName = "HoldSelection";
            this.holdAllChanFunc.RadioSelected = false;
            this.holdAllChanFunc.Rollover = false;
            this.holdAllChanFunc.ShowChecked = false;
            this.holdAllChanFunc.ShowHasSubMenu = false;
            this.holdAllChanFunc.ShowRadio = true;
            this.holdAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.holdAllChanFunc.SubMenuName = null;
            this.holdAllChanFunc.TableName = null;
            this.holdAllChanFunc.Text = "Hold All Channels";
            this.holdAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdAllChanFuncSeparator
            // 
            this.holdAllChanFuncSeparator.Name = "holdAllChanFuncSeparator";
            this.holdAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // continuousAllChanFunc
            // 
            this.continuousAllChanFunc.ActiveItem = false;
            this.continuousAllChanFunc.AutoSize = false;
            this.continuousAllChanFunc.HasAssociatedTable = false;
            this.continuousAllChanFunc.IsRadio = true;
            this.continuousAllChanFunc.Name = "continuousAllChanFunc";
            this.continuousAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.continuousAllChanFunc.ParamLabel = "Continuous All Channels";
            this.continuousAllChanFunc.RadioGroupName = "HoldSelection";
            this.continuousAllChanFunc.RadioSelected = false;
            this.continuousAllChanFunc.Rollover = false;
            this.continuousAllChanFunc.ShowChecked = false;
            this.continuousAllChanFunc.ShowHasSubMenu = false;
            this.continuousAllChanFunc.ShowRadio = true;
            this.continuousAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.continuousAllChanFunc.SubMenuName = null;
            this.continuousAllChanFunc.TableName = null;
            this.continuousAllChanFunc.Text = "Continuous All Channels";
            this.continuousAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // continuousAllChanFuncSeparator
            // 
            this.continuousAllChanFuncSeparator.Name = "continuousAllChanFuncSeparator";
            this.continuousAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleSweepHoldAllChanFunc
            // 
            this.singleSweepHoldAllChanFunc.ActiveItem = false;
            this.singleSweepHoldAllChanFunc.AutoSize = false;
            this.singleSweepHoldAllChanFunc.HasAssociatedTable = false;
            this.singleSweepHoldAllChanFunc.IsRadio = true;
            this.singleSweepHoldAllChanFunc.Name = "singleSweepHoldAllChanFunc";
            this.singleSweepHoldAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singleSweepHoldAllChanFunc.ParamLabel = "Single Sweep, Hold All Channels";
            this.singleSweepHoldAllChanFunc.RadioGroupName = "HoldSelection";
            this.singleSweepHoldAllChanFunc.RadioSelected = false;
            this.singleSweepHoldAllChanFunc.Rollover = false;
            this.singleSweepHoldAllChanFunc.ShowChecked = false;
            this.singleSweepHoldAllChanFunc.ShowHasSubMenu = false;
            this.singleSweepHoldAllChanFunc.ShowRadio = true;
            this.singleSweepHoldAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.singleSweepHoldAllChanFunc.SubMenuName = null;
            this.singleSweepHoldAllChanFunc.TableName = null;
            this.singleSweepHoldAllChanFunc.Text = "Single Sweep, Hold All Channels";
            this.singleSweepHoldAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singleSweepHoldAllChanFuncSeparator
            // 
            this.singleSweepHoldAllChanFuncSeparator.Name = "singleSweepHoldAllChanFuncSeparator";
            this.singleSweepHoldAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // restartAllChanFunc
            // 
            this.restartAllChanFunc.ActiveItem = false;
            this.restartAllChanFunc.AutoSize = false;
            this.restartAllChanFunc.HasAssociatedTable = false;
            this.restartAllChanFunc.Name = "restartAllChanFunc";
            this.restartAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.restartAllChanFunc.ParamLabel = "Restart All Channels";
            this.restartAllChanFunc.RadioGroupName = null;
            this.restartAllChanFunc.RadioSelected = false;
            this.restartAllChanFunc.Rollover = false;
            this.restartAllChanFunc.ShowChecked = false;
            this.restartAllChanFunc.ShowHasSubMenu = false;
            this.restartAllChanFunc.ShowRadio = true;
            this.restartAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.restartAllChanFunc.SubMenuName = null;
            this.restartAllChanFunc.TableName = null;
            this.restartAllChanFunc.Text = "Restart All Channels";
            this.restartAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // restartAllChanFuncSeparator
            // 
            this.restartAllChanFuncSeparator.Name = "restartAllChanFuncSeparator";
            this.restartAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allChannelGrpSeparator
            // 
            this.allChannelGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.allChannelGrpSeparator.Name = "allChannelGrpSeparator";
            this.allChannelGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdConditionsSub
            // 
            this.holdConditionsSub.ActiveItem = false;
            this.holdConditionsSub.AutoSize = false;
            this.holdConditionsSub.HasAssociatedTable = false;
            this.holdConditionsSub.Name = "holdConditionsSub";
            this.holdConditionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdConditionsSub.ParamLabel = "Hold Conditions";
            this.holdConditionsSub.RadioGroupName = null;
            this.holdConditionsSub.RadioSelected = false;
            this.holdConditionsSub.Rollover = false;
            this.holdConditionsSub.ShowChecked = false;
            this.holdConditionsSub.ShowHasSubMenu = true;
            this.holdConditionsSub.ShowRadio = true;
            this.holdConditionsSub.Size = new System.Drawing.Size(198, 58);
            this.holdConditionsSub.SubMenuName = "HoldConditionsMenu";
            this.holdConditionsSub.TableName = null;
            this.holdConditionsSub.Text = "Hold Conditions";
            this.holdConditionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.holdConditionsSub.Visible = true;
            // 
            // holdConditionsSubSeparator
            // 
            this.holdConditionsSubSeparator.Name = "holdConditionsSubSeparator";
            this.holdConditionsSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.holdConditionsSubSeparator.Visible = false;
            // 
            // HoldFunctionsMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HoldFunctionsMenuKrakatoa";
            this.Name = "HoldFunctionsMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Hold Functions";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Read only in updateLocalVariables to decide whether allChannelGrpSeparator is shown.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor;
        private MTEnum.HoldFunctionEnum holdFunctions;
        private SubRMenuItem holdSel;
        private ToolStripSeparator holdSelSeparator;
        private SubRMenuItem continueSel;
        private ToolStripSeparator continueSelSeparator;
        private SubRMenuItem singleSweepHoldSel;
        private ToolStripSeparator singleSweepHoldSelSeparator;
        private GroupSeparator holdSelectionGrpSeparator;
        private SubRMenuItem restartSweepFunc;
        private ToolStripSeparator restartSweepFuncSeparator;
        private GroupSeparator singleChannelGrpSeparator;
        private SubRMenuItem holdAllChanFunc;
        private ToolStripSeparator holdAllChanFuncSeparator;
        private SubRMenuItem continuousAllChanFunc;
        private ToolStripSeparator continuousAllChanFuncSeparator;
        private SubRMenuItem singleSweepHoldAllChanFunc;
        private ToolStripSeparator singleSweepHoldAllChanFuncSeparator;
        private SubRMenuItem restartAllChanFunc;
        private ToolStripSeparator restartAllChanFuncSeparator;
        private GroupSeparator allChannelGrpSeparator;
        private SubRMenuItem holdConditionsSub;
        private ToolStripSeparator holdConditionsSubSeparator;
        /// <summary>
        /// Starts true, so until the first updateLocalVariables the display channel count alone
        /// decides between single-channel and all-channel items.
        /// </summary>
        private bool channelsAllSweep = true;
        private IContainer components = null;
	}
}
