/*
 * Shows a four-choice radio menu for the GPIB trigger type and keeps it in step with
 * SystemControl.Trigger.GPIBTriggerType in the middle tier. A click writes the chosen type to the
 * middle tier. When the middle tier raises its change event, the handler passes the new value to
 * the private GPIBTriggerType property, whose setter marks the matching radio item. Subscribing
 * first pulls the current value, so the selection is right before any event arrives. The Name
 * strings that HandleSubClick compares must match the Name values set in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    public class TriggerGPIBSetupMenu : BaseMenuControl
    {
        public TriggerGPIBSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The field is assigned directly here, which skips the property setter, so this value does
        /// not change any radio item. The designer's initial selection (All Channels) stays until
        /// the property is set.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TriggerType gpibTriggerType = AC_MiddleTierPublic.MTEnum.TriggerType.SingleChannel;
        private AC_MiddleTierPublic.MTEnum.TriggerType GPIBTriggerType
        {
            get { return gpibTriggerType; }
            set
            {
                gpibTriggerType = value;
                // A TriggerType value not named in these cases is still cached but leaves the
                // radio items as they were. All four items share RadioGroupName
                // "TriggerSetupSelection".
                switch (gpibTriggerType)
                {
                    case AC_MiddleTierPublic.MTEnum.TriggerType.AllChannel:
                        triggerAllChannelsSel.RadioSelected = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerType.SingleChannel:
                        triggerOneChannelSel.RadioSelected = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerType.TriggerPoint:
                        triggerOnePointSel.RadioSelected = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TriggerType.SingleSweepDevice:
                        triggerOnePortSel.RadioSelected = true;
                        break;
                }
            }
        }

        #region event handling / overrides

        /// <summary>
        /// updating local cached variables with values from the Middle Tier
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            // Goes through the property rather than the field so the radio selection follows the
            // middle-tier value.
            GPIBTriggerType = SystemControl.Trigger.GPIBTriggerType;
        }

        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Syncs before hooking the event, so the menu reflects the current type even if no
                // change event ever fires.
                updateLocalVariables();
                SystemControl.Trigger.GPIBTriggerTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.TriggerType>>(Trigger_GPIBTriggerTypeChangeEvent);
            }
            else
            {
                // A new delegate instance still unsubscribes, because removal matches delegates by
                // target and method, not by instance.
                SystemControl.Trigger.GPIBTriggerTypeChangeEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.TriggerType>>(Trigger_GPIBTriggerTypeChangeEvent);
            }
        }

        void Trigger_GPIBTriggerTypeChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.TriggerType> e)
        {
            GPIBTriggerType = e.Arg1;
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);

            try
            {
                // Item names must match the designer's Name values exactly. An unmatched name
                // changes nothing but still reaches the finally block.
                switch (item.Name)
                {
                    case "triggerAllChannelsSel":
                        SystemControl.Trigger.GPIBTriggerType = AC_MiddleTierPublic.MTEnum.TriggerType.AllChannel;
                        break;
                    case "triggerOneChannelSel":
                        SystemControl.Trigger.GPIBTriggerType = AC_MiddleTierPublic.MTEnum.TriggerType.SingleChannel;
                        break;
                    case "triggerOnePointSel":
                        SystemControl.Trigger.GPIBTriggerType = AC_MiddleTierPublic.MTEnum.TriggerType.TriggerPoint;
                        break;
                    case "triggerOnePortSel":
                        SystemControl.Trigger.GPIBTriggerType = AC_MiddleTierPublic.MTEnum.TriggerType.SingleSweepDevice;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure from the middle-tier setter is logged and swallowed, so the radio
                // selection can differ from the middle tier until the next change event.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs on every click, whether the name matched, failed or did nothing.
                SendCommit = true;
            }
        }
        #endregion event handling / overrides




        /// <summary>
        /// Each separator follows its item in rMenuStrip, in the order All Chan., One Chan., One
        /// Sweep, One Point.
        /// </summary>
        private ToolStripSeparator triggerAllChannelsSelSeparator;
        private ToolStripSeparator triggerOneChannelSelSeparator;
        private ToolStripSeparator triggerOnePortSelSeparator;
        private ToolStripSeparator triggerOnePointSelSeparator;
        private SubRMenuItem triggerAllChannelsSel;
        private SubRMenuItem triggerOneChannelSel;
        private SubRMenuItem triggerOnePortSel;
        private SubRMenuItem triggerOnePointSel;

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
            // The components container holds designer-created components, and it may be null.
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
            this.triggerAllChannelsSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerAllChannelsSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOneChannelSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOneChannelSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePortSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOnePortSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePointSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOnePointSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "GPIB Trigger ";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 45);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerAllChannelsSel,
            this.triggerAllChannelsSelSeparator,
            this.triggerOneChannelSel,
            this.triggerOneChannelSelSeparator,
            this.triggerOnePortSel,
            this.triggerOnePortSelSeparator,
            this.triggerOnePointSel,
            this.triggerOnePointSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 298);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 37);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 593);
            // 
            // triggerAllChannelsSel
            // 
            this.triggerAllChannelsSel.ActiveItem = false;
            this.triggerAllChannelsSel.AutoSize = false;
            this.triggerAllChannelsSel.HasAssociatedTable = false;
            this.triggerAllChannelsSel.IsRadio = true;
            this.triggerAllChannelsSel.Name = "triggerAllChannelsSel";
            this.triggerAllChannelsSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerAllChannelsSel.ParamLabel = "Trig. All Chan.";
            this.triggerAllChannelsSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerAllChannelsSel.RadioSelected = true;
            this.triggerAllChannelsSel.ShowHasSubMenu = false;
            this.triggerAllChannelsSel.Size = new System.Drawing.Size(180, 65);
            this.triggerAllChannelsSel.SubMenuName = null;
            this.triggerAllChannelsSel.TableName = null;
            this.triggerAllChannelsSel.Text = "Trig. All Chan.";
            this.triggerAllChannelsSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerAllChannelsSelSeparator
            // 
            this.triggerAllChannelsSelSeparator.Name = "triggerAllChannelsSelSeparator";
            this.triggerAllChannelsSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOneChannelSel
            // 
            this.triggerOneChannelSel.ActiveItem = false;
            this.triggerOneChannelSel.AutoSize = false;
            this.triggerOneChannelSel.HasAssociatedTable = false;
            this.triggerOneChannelSel.IsRadio = true;
            this.triggerOneChannelSel.Name = "triggerOneChannelSel";
            this.triggerOneChannelSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOneChannelSel.ParamLabel = "Trig. One Chan.";
            this.triggerOneChannelSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOneChannelSel.RadioSelected = false;
            this.triggerOneChannelSel.ShowHasSubMenu = false;
            this.triggerOneChannelSel.Size = new System.Drawing.Size(180, 65);
            this.triggerOneChannelSel.SubMenuName = null;
            this.triggerOneChannelSel.TableName = null;
            this.triggerOneChannelSel.Text = "Trig. One Chan.";
            this.triggerOneChannelSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOneChannelSelSeparator
            // 
            this.triggerOneChannelSelSeparator.Name = "triggerOneChannelSelSeparator";
            this.triggerOneChannelSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePortSel
            // 
            this.triggerOnePortSel.ActiveItem = false;
            this.triggerOnePortSel.AutoSize = false;
            this.triggerOnePortSel.HasAssociatedTable = false;
            this.triggerOnePortSel.IsRadio = true;
            this.triggerOnePortSel.Name = "triggerOnePortSel";
            this.triggerOnePortSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePortSel.ParamLabel = "Trig. One Sweep";
            this.triggerOnePortSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePortSel.RadioSelected = false;
            this.triggerOnePortSel.ShowHasSubMenu = false;
            this.triggerOnePortSel.Size = new System.Drawing.Size(180, 65);
            this.triggerOnePortSel.SubMenuName = null;
            this.triggerOnePortSel.TableName = null;
            this.triggerOnePortSel.Text = "Trig. One Sweep";
            this.triggerOnePortSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePortSelSeparator
            // 
            this.triggerOnePortSelSeparator.Name = "triggerOnePortSelSeparator";
            this.triggerOnePortSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePointSel
            // 
            this.triggerOnePointSel.ActiveItem = false;
            this.triggerOnePointSel.AutoSize = false;
            this.triggerOnePointSel.HasAssociatedTable = false;
            this.triggerOnePointSel.IsRadio = true;
            this.triggerOnePointSel.Name = "triggerOnePointSel";
            this.triggerOnePointSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePointSel.ParamLabel = "Trig. One Point";
            this.triggerOnePointSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePointSel.RadioSelected = false;
            this.triggerOnePointSel.ShowHasSubMenu = false;
            this.triggerOnePointSel.Size = new System.Drawing.Size(180, 65);
            this.triggerOnePointSel.SubMenuName = null;
            this.triggerOnePointSel.TableName = null;
            this.triggerOnePointSel.Text = "Trig. One Point";
            this.triggerOnePointSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePointSelSeparator
            // 
            this.triggerOnePointSelSeparator.Name = "triggerOnePointSelSeparator";
            this.triggerOnePointSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // TriggerGPIBSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "GPIBTriggerSetupMenu";
            this.Name = "GPIBTriggerSetupMenu";
            this.Size = new System.Drawing.Size(196, 678);
            this.Title = "GPIB Trigger ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
