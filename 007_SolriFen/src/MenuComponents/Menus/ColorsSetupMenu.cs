/*
 * A settings menu with three items: one opens the color setup dialog, one toggles color inversion,
 * and one resets colors to defaults after a confirmation prompt. The toggle and the shared color
 * configuration stay in sync both ways: clicks write IsInvertColor, and its change event drives
 * the toggle back through updateIsInvertColor. SubscribeEvents hooks that event and immediately
 * syncs the toggle, so the displayed state matches the configuration from the start. The invert
 * and reset handlers set SendCommit in a finally block, so it is set even when the configuration
 * call throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Functionality for the ColorsSetup menu.
    /// </summary>
    public class ColorsSetupMenu : BaseMenuControl
    {
        private System.ComponentModel.IContainer components = null;

        private SubRMenuItem colorsScheme;
        private ToolStripSeparator colorsSchemeSeparator;

        private ToggleRMenuItem invertColorsTO;
        private ToolStripSeparator invertColorsSeparator;

        private SubRMenuItem resetColors;
        private ToolStripSeparator resetColorsSeparator;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base disposal runs whether or not
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorsScheme = new SubRMenuItem();
            this.colorsSchemeSeparator = new ToolStripSeparator();
            this.invertColorsTO = new ToggleRMenuItem();
            this.invertColorsSeparator = new ToolStripSeparator();
            this.resetColors = new SubRMenuItem();
            this.resetColorsSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);

            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorsScheme,
            this.colorsSchemeSeparator,
            this.invertColorsTO,
            this.invertColorsSeparator,
            this.resetColors,
            this.resetColorsSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 203);

            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);

            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);

            // 
            // colorsScheme
            // 
            this.colorsScheme.ActiveItem = false;
            this.colorsScheme.AutoSize = false;
            this.colorsScheme.HasAssociatedTable = false;
            this.colorsScheme.Name = "colorsScheme";
            this.colorsScheme.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.colorsScheme.ParamLabel = "Colors Scheme";
            this.colorsScheme.RadioGroupName = null;
            this.colorsScheme.RadioSelected = false;
            this.colorsScheme.Rollover = false;
            this.colorsScheme.ShowChecked = false;
            this.colorsScheme.ShowHasSubMenu = false;
            this.colorsScheme.ShowRadio = true;
            this.colorsScheme.Size = new System.Drawing.Size(198, 58);
            this.colorsScheme.SubMenuName = null;
            this.colorsScheme.TableName = null;
            this.colorsScheme.Text = "Colors Scheme";
            this.colorsScheme.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.colorsScheme.Click += new EventHandler(colorsSchemeSub_Click);

            this.colorsSchemeSeparator.Name = "colorsSchemeSeparator";
            this.colorsSchemeSeparator.Size = new System.Drawing.Size(180, 6);

            // 
            // invertColorsTO
            // 
            this.invertColorsTO.ActiveItem = false;
            this.invertColorsTO.AutoSize = false;
            this.invertColorsTO.HasAssociatedTable = false;
            this.invertColorsTO.Name = "invertColorsTO";
            this.invertColorsTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.invertColorsTO.ParamLabel = "Invert Colors";
            this.invertColorsTO.RadioGroupName = null;
            this.invertColorsTO.RadioSelected = false;
            this.invertColorsTO.Rollover = false;
            this.invertColorsTO.ShowChecked = false;
            this.invertColorsTO.ShowHasSubMenu = false;
            this.invertColorsTO.ShowRadio = true;
            this.invertColorsTO.Size = new System.Drawing.Size(198, 58);
            this.invertColorsTO.SubMenuName = null;
            this.invertColorsTO.TableName = null;
            this.invertColorsTO.Text = "Invert Colors";
            this.invertColorsTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.invertColorsTO.ToggleSel1 = "OFF";
            this.invertColorsTO.ToggleSel2 = "ON";
            this.invertColorsTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.invertColorsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.invertColorsTO.Click += new EventHandler(invertColorTO_Click);

            this.invertColorsSeparator.Name = "invertColorsSeparator";
            this.invertColorsSeparator.Size = new System.Drawing.Size(180, 6);

            // 
            // resetColors
            // 
            this.resetColors.ActiveItem = false;
            this.resetColors.AutoSize = false;
            this.resetColors.HasAssociatedTable = false;
            this.resetColors.Name = "resetColors";
            this.resetColors.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resetColors.ParamLabel = "Reset Colors";
            this.resetColors.RadioGroupName = null;
            this.resetColors.RadioSelected = false;
            this.resetColors.Rollover = false;
            this.resetColors.ShowChecked = false;
            this.resetColors.ShowHasSubMenu = false;
            this.resetColors.ShowRadio = true;
            this.resetColors.Size = new System.Drawing.Size(198, 58);
            this.resetColors.SubMenuName = null;
            this.resetColors.TableName = null;
            this.resetColors.Text = "Reset Colors";
            this.resetColors.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resetColors.Click += new EventHandler(resetColorSub_Click);

            this.resetColorsSeparator.Name = "resetColorsSeparator";
            this.resetColorsSeparator.Size = new System.Drawing.Size(180, 6);

            // 
            // ColorsSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ColorsSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);

            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }   
        #region constructor
        public ColorsSetupMenu()
        {
            // Builds the menu items and wires their Click handlers; event subscription to the
            // color configuration happens separately in SubscribeEvents.
            InitializeComponent();    
        }
        #region event handlers
        private void colorsSchemeSub_Click(object sender, EventArgs e)
        {
            // The dialog is chosen by its string name.
            TableDialogController.ChangeDialog("ColorSetupDialog");
        }

        void ColorConfig_IsInvertColorChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            updateIsInvertColor();
        }
        /// <summary>
        /// Maps the configuration onto the toggle: inverted gives Selection2 (labelled ON), not
        /// inverted gives Selection1 (labelled OFF).
        /// </summary>
        private void updateIsInvertColor()
        {
            if (SystemControl.ColorConfig.IsInvertColor)
            {
                invertColorsTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                invertColorsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void invertColorTO_Click(object sender, EventArgs e)
        {
            // The cast requires the sender to be a ToggleRMenuItem; the value read is whatever the
            // item holds when Click fires.
            GUIEnum.ToggleSel selected = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                // Selection1 (OFF) clears inversion; any other selection sets it.
                if (selected == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.ColorConfig.IsInvertColor = false;
                }
                else
                {
                    SystemControl.ColorConfig.IsInvertColor = true;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void resetColorSub_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult tempResult = DialogResult.None;
                // Only OK triggers the reset; Cancel or closing the box leaves colors unchanged,
                // though SendCommit is still set.
                tempResult = System.Windows.Forms.MessageBox.Show(this, "Reset all colors?", "Reset Colors", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (tempResult == DialogResult.OK)
                {
                    SystemControl.ColorConfig.ResetColorToDefault();
                }
            }
            catch(Exception ex)
            {
                // Failures here are logged as info, whereas the invert handler logs them as
                // errors.
                WriteInfoToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion event handlers  
        #endregion constructor
        #region helper methods
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // Refreshes the toggle from the current configuration value.
            updateIsInvertColor();
        }
        // support events by consumer
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // A fresh delegate is used for removal, which works because delegates to the same
            // target and method compare equal.
            if (subscribe)
            {
                // subscribe to the invert color changes
                SystemControl.ColorConfig.IsInvertColorChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(ColorConfig_IsInvertColorChangeEvent);
                // Syncs the toggle right after subscribing, since changes made while unsubscribed
                // raised no event here.
                updateLocalVariables();
            }
            else
            {
                // unsubscribe from the invert color changes
                SystemControl.ColorConfig.IsInvertColorChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(ColorConfig_IsInvertColorChangeEvent);
            }
        }
        #endregion
    }
}
