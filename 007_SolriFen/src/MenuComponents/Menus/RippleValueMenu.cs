/*
 * Lets the user choose the active trace's ripple value mode (off, absolute value or margin) from a
 * radio group, and keeps that group and the trace's ripple limit controller in step. A click first
 * writes the new mode to the active trace, then marks the item and switches the controller on or
 * off. If the trace rejects the mode, the last known mode is reapplied. The cached mode changes
 * only when it is read from the trace, through the refresh in updateLocalVariables or the
 * RippleValueEvent subscription made in SubscribeEvents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAExceptions =AC_MiddleTierPublic.VNAException;
using BrireZo;

namespace SolriFen.MenuComponents.Menus
{
    public class RippleValueMenu : BaseMenuControl
    {
        #region PublicProperties

        /// <summary>
        /// Resolved on every access, so it follows whichever trace is active at that moment rather
        /// than the one active when the menu was created.
        /// </summary>
        public IRippleLimitController RippleLimitController
        {
            get
            {
                return CurrentApp.TraceCollection.ActiveTrace.RippleLimitController;
            }
        }

        #endregion


        #region PublicMethods
        public RippleValueMenu()
        {
            InitializeComponent();
        }

        internal void ListenToPresetEvent()
         {

            SystemControl.PresetStateChangeEvent +=
                new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

         
        private void SystemControl_PresetStateChangeEvent(object sender,
                                       OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
        }

        #endregion

        #region PrivateProperties

        /// <summary>
        /// The setter caches the mode and also pushes it to the radio items and the controller.
        /// Assigning here is how trace-driven values reach the UI.
        /// </summary>
        private MTEnum.RippleValueEnum RippleValue
        {
            get { return rippleValue; }
            set
            {
                rippleValue = value;
                SetRippleValue(rippleValue);
            }
        }

        #endregion

        #region PrivaetMethods

        /// <summary>
        /// Maps a graph type onto the same three radio items; any other value leaves the selection
        /// as it is.
        /// </summary>
        private void SetGraphType(MTEnum.GraphTypeEnum type)
        {
            switch (type)
            {
                case MTEnum.GraphTypeEnum.ABSOLUTE_RIPPLE:
                    absolutValueSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.OFF:
                    offSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.MARGIN:
                    marginSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Both non-off modes turn the controller on and only OFF turns it off; a value outside the
        /// three cases changes nothing.
        /// </summary>
        private void SetRippleValue(MTEnum.RippleValueEnum type)
        {
            switch (type)
            {
                case MTEnum.RippleValueEnum.OFF:
                    offSel.ActiveItem = true;
                    RippleLimitController.RippleValueOff();
                    break;
                case MTEnum.RippleValueEnum.ABSOLUT_VALUE:
                    absolutValueSel.ActiveItem = true;
                    RippleLimitController.RippleValueOn();
                    break;
                case MTEnum.RippleValueEnum.MARGIN:
                    marginSel.ActiveItem = true;
                    RippleLimitController.RippleValueOn();
                    break;
            }
        }


        #region BaseMenuCode

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                try
                {
                    // Starts from the cached mode, so an item name that matches none of the cases
                    // sends the current mode again.
                    MTEnum.RippleValueEnum newMode = rippleValue;
                    switch (item.Name)
                    {
                        case "offSel":
                            offSel.ActiveItem = true;
                            newMode = MTEnum.RippleValueEnum.OFF;
                            break;
                        case "absolutValueSel":
                            absolutValueSel.ActiveItem = true;
                            newMode = MTEnum.RippleValueEnum.ABSOLUT_VALUE;
                            break;
                        case "marginSel":
                            marginSel.ActiveItem = true;
                            newMode = MTEnum.RippleValueEnum.MARGIN;
                            break;
                    }
                    // The trace is written before SetRippleValue. If this setter throws, the
                    // controller call below is skipped and a catch restores the selection, which
                    // is needed because the clicked item was already marked active above.
                    ActiveTrace.RippleValue = newMode;
                    SetRippleValue(newMode);

                }
                catch (VNAExceptions.VNAArgumentException vnae)
                {
                    // Reapplies the cached mode, which the click itself never changes, so the
                    // radio group and controller match the trace again.
                    SetRippleValue(rippleValue);
                    MessageBox.Show(this, vnae.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exc)
                {
                    SetRippleValue(rippleValue);
                    Console.WriteLine(exc.Message);

                }
            }
            finally
            {
                // Runs whether the change succeeded or was rolled back.
                SendCommit = true;
            }
        }

        #endregion

        protected override void updateLocalVariables()
        {
            // Goes through the property rather than the field, so the radio group and controller
            // are refreshed too.
            RippleValue = ActiveTrace.RippleValue;
            base.updateLocalVariables();
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.RippleValueEvent += ActiveTrace_RippleValueEvent;
                // Reads the current value right after subscribing, so the menu is correct even
                // before any event arrives.
                this.updateLocalVariables();
            }
            else
            {
                ActiveTrace.RippleValueEvent -= ActiveTrace_RippleValueEvent;
            }
        }

        /// <summary>
        /// Handler for the trace's RippleValueEvent; assigning the property updates the cache, the
        /// radio group and the controller in one step.
        /// </summary>
        void ActiveTrace_RippleValueEvent(object sender, ThreeParamEventArgs<MTEnum.RippleValueEnum> e)
        {
            RippleValue = e.ParamValue;
        }

        #region Designer Generated Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.offSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.offSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.absolutValueSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.absolutValueSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.marginSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.marginSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ripple Value";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offSel,
            this.offSelSeparator,
            this.absolutValueSel,
            this.absolutValueSelSeparator,
            this.marginSel,
            this.marginSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1299);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 724);
            // 
            // offSel
            // 
            this.offSel.ActiveItem = false;
            this.offSel.AutoSize = false;
            this.offSel.HasAssociatedTable = false;
            this.offSel.IsRadio = true;
            this.offSel.Name = "offSel";
            this.offSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.offSel.ParamLabel = "Off";
            this.offSel.RadioGroupName = "RippleValueSelection";
            this.offSel.RadioSelected = false;
            this.offSel.Rollover = false;
            this.offSel.ShowChecked = false;
            this.offSel.ShowHasSubMenu = false;
            this.offSel.ShowRadio = true;
            this.offSel.Size = new System.Drawing.Size(198, 58);
            this.offSel.SubMenuName = null;
            this.offSel.TableName = null;
            this.offSel.Text = "Off";
            this.offSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.offSel.ToolTipText = "Set active trace ripple value to off";
            // 
            // offSelSeparator
            // 
            this.offSelSeparator.Name = "offSelSeparator";
            this.offSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // absolutValueSel
            // 
            this.absolutValueSel.ActiveItem = false;
            this.absolutValueSel.AutoSize = false;
            this.absolutValueSel.HasAssociatedTable = false;
            this.absolutValueSel.IsRadio = true;
            this.absolutValueSel.Name = "absolutValueSel";
            this.absolutValueSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.absolutValueSel.ParamLabel = "Absolute Value";
            this.absolutValueSel.RadioGroupName = "RippleValueSelection";
            this.absolutValueSel.RadioSelected = false;
            this.absolutValueSel.Rollover = false;
            this.absolutValueSel.ShowChecked = false;
            this.absolutValueSel.ShowHasSubMenu = false;
            this.absolutValueSel.ShowRadio = true;
            this.absolutValueSel.Size = new System.Drawing.Size(198, 58);
            this.absolutValueSel.SubMenuName = null;
            this.absolutValueSel.TableName = null;
            this.absolutValueSel.Text = "Absolute Value";
            this.absolutValueSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // absolutValueSelSeparator
            // 
            this.absolutValueSelSeparator.Name = "absolutValueSelSeparator";
            this.absolutValueSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // marginSel
            // 
            this.marginSel.ActiveItem = false;
            this.marginSel.AutoSize = false;
            this.marginSel.HasAssociatedTable = false;
            this.marginSel.IsRadio = true;
            this.marginSel.Name = "marginSel";
            this.marginSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.marginSel.ParamLabel = "Margin";
            this.marginSel.RadioGroupName = "RippleValueSelection";
            this.marginSel.RadioSelected = false;
            this.marginSel.Rollover = false;
            this.marginSel.ShowChecked = false;
            this.marginSel.ShowHasSubMenu = false;
            this.marginSel.ShowRadio = true;
            this.marginSel.Size = new System.Drawing.Size(198, 58);
            this.marginSel.SubMenuName = null;
            this.marginSel.TableName = null;
            this.marginSel.Text = "Margin";
            this.marginSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // marginSelSeparator
            // 
            this.marginSelSeparator.Name = "marginSelSeparator";
            this.marginSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RippleValueMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RippleValueMenu";
            this.Name = "RippleValueMenu";
            this.Size = new System.Drawing.Size(200, 800);
            this.Title = "Ripple Value";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The last mode read from the active trace; used as the fallback when a click fails.
        /// </summary>
        private MTEnum.RippleValueEnum rippleValue;
        private System.ComponentModel.IContainer components = null;
        private SubRMenuItem offSel;
        private ToolStripSeparator offSelSeparator;
        private SubRMenuItem absolutValueSel;
        private ToolStripSeparator absolutValueSelSeparator;
        private SubRMenuItem marginSel;
        private ToolStripSeparator marginSelSeparator;
        
        #endregion
        #endregion
    }
}
