/*
 * Lets the user pick the pulse synchronization source from four radio items and mirrors the choice
 * in the pulse setup. A click maps the item's Name to a PulseSyncType, writes PulseSetup.SyncType,
 * commits and returns to the previous menu. updateLocalVariables and the SyncChangeEvent handler
 * both pass the current type through SetParam, so changes made elsewhere also move the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
	public class PulseSyncSelMenu : BaseMenuControl
	{
		private SolriFen.MenuComponents.SubRMenuItem internalSel;
		private System.Windows.Forms.ToolStripSeparator internalSelSeparator;
		private SolriFen.MenuComponents.SubRMenuItem externalFalling;
		private System.Windows.Forms.ToolStripSeparator externalFallingSeparator;
		private SolriFen.MenuComponents.SubRMenuItem externalRising;
		private System.Windows.Forms.ToolStripSeparator externalRisingSeparator;
		private SolriFen.MenuComponents.SubRMenuItem continuousSel;
		private System.Windows.Forms.ToolStripSeparator continuousSelSeparator;

		public PulseSyncSelMenu()
		{
			// The labels below overwrite the single-line designer values, so they must come after
			// InitializeComponent. Environment.NewLine splits each of these labels onto two lines.
			InitializeComponent();
            
            //customize parameter label
            externalFalling.ParamLabel = "External" + Environment.NewLine + "Falling";
            externalRising.ParamLabel = "External" + Environment.NewLine + "Rising";
           
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.internalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.internalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalFalling = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalFallingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalRising = new SolriFen.MenuComponents.SubRMenuItem();
            this.continuousSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalRisingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.continuousSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Synch";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.internalSel;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.internalSel,
            this.internalSelSeparator,
            this.externalFalling,
            this.externalFallingSeparator,
            this.externalRising,
            this.externalRisingSeparator,
            this.continuousSel,
            this.continuousSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // internalSel
            // 
            this.internalSel.ActiveItem = true;
            this.internalSel.AutoSize = false;
            this.internalSel.HasAssociatedTable = false;
            this.internalSel.IsRadio = true;
            this.internalSel.Name = "internalSel";
            this.internalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.internalSel.ParamLabel = "Internal";
            this.internalSel.RadioGroupName = "syncGrp";
            this.internalSel.RadioSelected = true;
            this.internalSel.Rollover = true;
            this.internalSel.ShowChecked = false;
            this.internalSel.ShowHasSubMenu = false;
            this.internalSel.ShowRadio = true;
            this.internalSel.Size = new System.Drawing.Size(198, 58);
            this.internalSel.SubMenuName = null;
            this.internalSel.TableName = null;
            this.internalSel.Text = "Internal";
            this.internalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // internalSelSeparator
            // 
            this.internalSelSeparator.Name = "internalSelSeparator";
            this.internalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // externalFalling
            // 
            this.externalFalling.ActiveItem = false;
            this.externalFalling.AutoSize = false;
            this.externalFalling.HasAssociatedTable = false;
            this.externalFalling.IsRadio = true;
            this.externalFalling.Name = "externalFalling";
            this.externalFalling.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalFalling.ParamLabel = "External Falling";
            this.externalFalling.RadioGroupName = "syncGrp";
            this.externalFalling.RadioSelected = false;
            this.externalFalling.Rollover = false;
            this.externalFalling.ShowChecked = false;
            this.externalFalling.ShowHasSubMenu = false;
            this.externalFalling.ShowRadio = true;
            this.externalFalling.Size = new System.Drawing.Size(198, 58);
            this.externalFalling.SubMenuName = null;
            this.externalFalling.TableName = null;
            this.externalFalling.Text = "External Falling";
            this.externalFalling.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalFallingSeparator
            // 
            this.externalFallingSeparator.Name = "externalFallingSeparator";
            this.externalFallingSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // externalRising
            // 
            this.externalRising.ActiveItem = false;
            this.externalRising.AutoSize = false;
            this.externalRising.HasAssociatedTable = false;
            this.externalRising.IsRadio = true;
            this.externalRising.Name = "externalRising";
            this.externalRising.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalRising.ParamLabel = "External Rising";
            this.externalRising.RadioGroupName = "syncGrp";
            this.externalRising.RadioSelected = false;
            this.externalRising.Rollover = false;
            this.externalRising.ShowChecked = false;
            this.externalRising.ShowHasSubMenu = false;
            this.externalRising.ShowRadio = true;
            this.externalRising.Size = new System.Drawing.Size(198, 58);
            this.externalRising.SubMenuName = null;
            this.externalRising.TableName = null;
            this.externalRising.Text = "External Rising";
            this.externalRising.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // continuousSel
            // 
            this.continuousSel.ActiveItem = false;
            this.continuousSel.AutoSize = false;
            this.continuousSel.HasAssociatedTable = false;
            this.continuousSel.IsRadio = true;
            this.continuousSel.Name = "continuousSel";
            this.continuousSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.continuousSel.ParamLabel = "Continuous";
            this.continuousSel.RadioGroupName = "syncGrp";
            this.continuousSel.RadioSelected = false;
            this.continuousSel.Rollover = false;
            this.continuousSel.ShowChecked = false;
            this.continuousSel.ShowHasSubMenu = false;
            this.continuousSel.ShowRadio = true;
            this.continuousSel.Size = new System.Drawing.Size(198, 58);
            this.continuousSel.SubMenuName = null;
            this.continuousSel.TableName = null;
            this.continuousSel.Text = "Continuous";
            this.continuousSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalRisingSeparator
            // 
            this.externalRisingSeparator.Name = "externalRisingSeparator";
            this.externalRisingSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // continuousSelSeparator
            // 
            this.continuousSelSeparator.Name = "continuousSelSeparator";
            this.continuousSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PulseSyncSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PulseSyncSelMenu";
            this.Name = "PulseSyncSelMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Synch";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		#region Local Variables and Public Properties

		/// <summary>
		/// Looked up through CurrentApp on each access instead of being cached.
		/// </summary>
		private IPulse PulseSetup { get { return CurrentApp.PulseSetup; } }

		#endregion

		#region Methods and Events

		/// <summary>
		/// Sets ActiveItem on the item for the given type; a value outside the four cases changes
		/// nothing.
		/// </summary>
		private void SetParam(MTEnum.PulseSyncType val)
		{
			switch (val)
            {
                case MTEnum.PulseSyncType.Internal:
                    internalSel.ActiveItem = true;
                    break;
                case MTEnum.PulseSyncType.EXT_Falling:
                    externalFalling.ActiveItem = true;
                    break;
                case MTEnum.PulseSyncType.EXT_Rising:
                    externalRising.ActiveItem = true;
                    break;
                case MTEnum.PulseSyncType.Continuous:
                    continuousSel.ActiveItem = true;
                    break;
            }
		}

		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
                // Starts as Internal, so an item name that no case below matches is written as
                // Internal.
                MTEnum.PulseSyncType syncSel = MTEnum.PulseSyncType.Internal;

				string name = item.Name;
				switch (name)
				{
                    case "internalSel":
                        syncSel = MTEnum.PulseSyncType.Internal;
                        break;
                    case "externalFalling":
                        syncSel = MTEnum.PulseSyncType.EXT_Falling;
                        break;
                    case "externalRising":
                        syncSel = MTEnum.PulseSyncType.EXT_Rising;
                        break;
                    case "continuousSel":
                        syncSel = MTEnum.PulseSyncType.Continuous; 
                        break;
				}

				// Every click reaches this write, because this override never hands items to
				// base.HandleSubClick.
				PulseSetup.SyncType = syncSel;
                
                
            }
			catch (Exception ex)
			{
				// Failures are only printed to the console; the finally still commits and leaves
				// the menu.
				Console.WriteLine(ex.Message);
			}
			finally
			{
			    SendCommit = true;
                ReturnToPrevMenu();
			}
		}

		protected override void updateLocalVariables()
		{
			SetParam(PulseSetup.SyncType);
			base.updateLocalVariables();
		}

		/// <summary>
		/// Subscribe or unsubscribe from Middle Tier Events
		/// </summary>
		/// <param name="subscribe">if true, then subscribe to MiddleTier Events.  
		/// If false unsubscribe.</param>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				// Sync the radio state first, then listen for later SyncType changes.
				updateLocalVariables();
                PulseSetup.SyncChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PulseSyncType>>(PulseSetup_SyncChangeEvent);
			}
			else
			{
                // Removal with a fresh delegate matches the one added above, because delegates
                // compare by target and method.
                PulseSetup.SyncChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PulseSyncType>>(PulseSetup_SyncChangeEvent);
			}
		}
        private void PulseSetup_SyncChangeEvent(object sender, ThreeParamEventArgs<MTEnum.PulseSyncType> e)
        {
            // ParamValue carries the new sync type passed to SetParam.
            SetParam(e.ParamValue);
        }

		#endregion
	}
}
