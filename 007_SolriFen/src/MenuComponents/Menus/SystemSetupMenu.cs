/*
 * Builds the setup menu as a column of toggle and sub-menu items with separators, and keeps two
 * toggles in step with system settings: touch-screen enable and inverted colors. When events are
 * subscribed, it first reads the current values from SystemControl, then listens for change events
 * so the toggles follow changes made elsewhere. Clicking a toggle writes the chosen value back to
 * SystemControl. SendCommit is set in a finally block, so it is set even if the write throws.
 * Other click handlers open a color dialog, confirm a color reset, or start the Windows date/time
 * control panel.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.ComponentModel;
    using AC_MiddleTierPublic;

    public class SystemSetupMenu:BaseMenuControl
    {
        #region system
        private ToggleRMenuItem touchScreenTO;
        private ToolStripSeparator touchScreenTOSeparator;
        private SubRMenuItem presetSetupSub;
        private ToolStripSeparator presetSetupSubSeparator;
        private SubRMenuItem powerOnSetupSub;
        private ToolStripSeparator powerOnSetupSubSeparator;
        private SubRMenuItem clockSetupSub;
        private ToolStripSeparator clockSetupSubSeparator;
        private ToggleRMenuItem invertColorTO;
        private ToolStripSeparator invertColorTOSeparator;
        private SubRMenuItem colorSetupSub;
        private ToolStripSeparator colorSetupSubSeparator;
        private SubRMenuItem maxDataPointSetupSub;
        private ToolStripSeparator maxDataPointSetupSubSeparator;
        private SubRMenuItem miscSetupSub;
        private ToolStripSeparator miscSetupSubSeparator;
        private SubRMenuItem resetColorSub;
        private ToolStripSeparator resetColorSeparator;
        private SubRMenuItem touchScreenTOBlank;

        /// <summary>
        /// Setting this stores the flag and moves the toggle: true gives Selection1 ("ON"), false
        /// gives Selection2 ("OFF"), matching ToggleSel1 and ToggleSel2 in InitializeComponent. It
        /// never writes to SystemControl, so a change event that sets it cannot echo back.
        /// </summary>
        private bool TouchScreen
        {
            get
            {
                return touchScreen;
            }
            set
            {
                touchScreen = value;
                if (value)
                    touchScreenTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    touchScreenTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }
        /// <summary>
        /// Starts true, which matches the designer's initial Selection1, until the first sync reads
        /// the real setting.
        /// </summary>
        private bool touchScreen = true;

        #endregion

        private System.ComponentModel.IContainer components = null;

        #region system
        public SystemSetupMenu()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the items. It replaces the
            // one-line designer labels with two-line labels.
            powerOnSetupSub.ParamLabel = "Power-On" + Environment.NewLine + "Setup";
            maxDataPointSetupSub.ParamLabel = "Max Points" + Environment.NewLine + "Setup";

            // The max-points item and its separator are hidden and disabled. The touch-screen
            // toggle and its blank placeholder are hidden too, but the TouchScreen flag is still
            // kept in sync.
            maxDataPointSetupSub.Enabled = false;
            maxDataPointSetupSub.Visible = false;
            maxDataPointSetupSubSeparator.Visible = false;

            touchScreenTO.Visible = false;
            touchScreenTO.Enabled = false;
            touchScreenTOBlank.Enabled = false;
            touchScreenTOBlank.Visible = false;
        }

        /// <summary>
        /// Refreshes the base state first, then pulls the inverted-color and touch-screen values
        /// into the toggles.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            updateIsInvertColor();
            TouchScreen = SystemControl.TouchScreenEnable;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshing before adding handlers makes the toggles show the current state, not
                // just changes that arrive later.
                updateLocalVariables();
                SystemControl.ColorConfig.IsInvertColorChangeEvent +=
                    new EventHandler<OneParamEventArg<bool>>(ColorConfig_IsInvertColorChangeEvent);
                SystemControl.TouchScreenEnableChangedEvent +=
                    new EventHandler<OneParamEventArg<bool>>(SystemControl_TouchScreenEnableChangedEvent);
            }
            else
            {
                // Removing with a new delegate instance still detaches the handler, because
                // delegate removal matches on target and method.
                SystemControl.ColorConfig.IsInvertColorChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(ColorConfig_IsInvertColorChangeEvent);
                SystemControl.TouchScreenEnableChangedEvent -=
                    new EventHandler<OneParamEventArg<bool>>(SystemControl_TouchScreenEnableChangedEvent);
            }
        }

        private void SystemControl_TouchScreenEnableChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            TouchScreen = e.Arg1;
        }

        private void ColorConfig_IsInvertColorChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateIsInvertColor();
        }

        private void updateIsInvertColor()
        {
            // The mapping is the reverse of the touch-screen toggle. Here Selection1 is labelled
            // "OFF", so inverted colors (true) select Selection2 ("ON").
            if(SystemControl.ColorConfig.IsInvertColor)
            {
                invertColorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                invertColorTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }
        private void colorSetupSub_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("ColorSetupDialog");
        }

        private void invertColorTO_Click(object sender, EventArgs e)
        {
            // The value is read from the sender's ToggleValue when the click is handled.
            // Selection1 means not inverted; any other value means inverted.
            ToggleRMenuItem s = (ToggleRMenuItem)sender;
            GUIEnum.ToggleSel selection = s.ToggleValue;
            try
            {
                if (selection == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.ColorConfig.IsInvertColor = false;
                }
                else
                {
                    SystemControl.ColorConfig.IsInvertColor = true;
                }
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs whether the assignment succeeded or was logged as an error.
                SendCommit = true;
            }
        }
        private void resetColorSub_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                // OK resets the colors to their defaults. Cancel changes nothing, but the finally
                // block still sets SendCommit.
                result = MessageBox.Show(this, "Reset all colors?", "Reset Colors",
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    SystemControl.ColorConfig.ResetColorToDefault();
                }
            }
            catch(Exception ex)
            {
                // Failures here go to the event log as info, not as errors.
                WriteInfoToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        private void clockSetupSub_Click(object sender, EventArgs e)
        {
            // Starts control.exe with the "date/time" argument as a separate process. The call
            // does not wait for it, and the menu reads no result back.
            Process.Start("C:\\WINDOWS\\system32\\control.exe", "date/time");
        }

        private void touchScreenTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem tm = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel selection = tm.ToggleValue;
                // Selection1 ("ON") enables the touch screen; any other selection disables it.
                // Exceptions are only written to the console.
                if (selection == GUIEnum.ToggleSel.Selection1)
                    SystemControl.TouchScreenEnable = true;
                else
                    SystemControl.TouchScreenEnable = false;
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
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; base.Dispose handles the
            // rest.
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
            #region system
            this.touchScreenTO = new ToggleRMenuItem();
            this.touchScreenTOSeparator = new ToolStripSeparator();
            this.presetSetupSub = new SubRMenuItem();
            this.presetSetupSubSeparator = new ToolStripSeparator();
            this.powerOnSetupSub = new SubRMenuItem();
            this.powerOnSetupSubSeparator = new ToolStripSeparator();
            this.clockSetupSub = new SubRMenuItem();
            this.clockSetupSubSeparator = new ToolStripSeparator();
            this.invertColorTO = new ToggleRMenuItem();
            this.invertColorTOSeparator = new ToolStripSeparator();
            this.colorSetupSub = new SubRMenuItem();
            this.colorSetupSubSeparator = new ToolStripSeparator();
            this.maxDataPointSetupSub = new SubRMenuItem();
            this.maxDataPointSetupSubSeparator = new ToolStripSeparator();
            this.miscSetupSub = new SubRMenuItem();
            this.miscSetupSubSeparator = new ToolStripSeparator();
            this.resetColorSub = new SubRMenuItem();
            this.resetColorSeparator = new ToolStripSeparator();
            this.touchScreenTOBlank = new SubRMenuItem();
            #endregion
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[]{
                #region system
                this.touchScreenTOBlank,
                this.touchScreenTO,
                this.touchScreenTOSeparator,
                this.presetSetupSub,
                this.presetSetupSubSeparator,
                this.powerOnSetupSub,
                this.powerOnSetupSubSeparator,
                this.clockSetupSub,
                this.clockSetupSubSeparator,
                this.invertColorTO,
                this.invertColorTOSeparator, 
                this.colorSetupSub,
                this.colorSetupSubSeparator,
                this.resetColorSub,
                this.resetColorSeparator,
                this.maxDataPointSetupSub,
                this.maxDataPointSetupSubSeparator,
                this.miscSetupSub,
                this.miscSetupSubSeparator,
                #endregion
                });
            this.rMenuStrip.Size = new System.Drawing.Size(181, 666);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            #region system
            // 
            // touchScreenTO
            // 
            this.touchScreenTO.ActiveItem = false;
            this.touchScreenTO.AutoSize = false;
            this.touchScreenTO.Enabled = false;
            this.touchScreenTO.HasAssociatedTable = false;
            this.touchScreenTO.Name = "touchScreenTO";
            this.touchScreenTO.Overflow = ToolStripItemOverflow.Never;
            this.touchScreenTO.ParamLabel = "Touch Screen";
            this.touchScreenTO.RadioGroupName = null;
            this.touchScreenTO.RadioSelected = false;
            this.touchScreenTO.Rollover = false;
            this.touchScreenTO.ShowChecked = false;
            this.touchScreenTO.ShowHasSubMenu = false;
            this.touchScreenTO.Size = new System.Drawing.Size(198, 58);
            this.touchScreenTO.SubMenuName = null;
            this.touchScreenTO.TableName = null;
            this.touchScreenTO.Text = "Touch Screen";
            this.touchScreenTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.touchScreenTO.ToggleSel1 = "ON";
            this.touchScreenTO.ToggleSel2 = "OFF";
            this.touchScreenTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.touchScreenTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.touchScreenTO.Visible = false;
            this.touchScreenTO.Click += new System.EventHandler(this.touchScreenTO_Click);
            // 
            // touchScreenTOSeparator
            // 
            this.touchScreenTOSeparator.Name = "touchScreenTOSeparator";
            this.touchScreenTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // presetSetupSub
            // 
            this.presetSetupSub.ActiveItem = false;
            this.presetSetupSub.AutoSize = false;
            this.presetSetupSub.HasAssociatedTable = false;
            this.presetSetupSub.Name = "presetSetupSub";
            this.presetSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.presetSetupSub.ParamLabel = "Preset Setup";
            this.presetSetupSub.RadioGroupName = null;
            this.presetSetupSub.RadioSelected = false;
            this.presetSetupSub.Rollover = false;
            this.presetSetupSub.ShowChecked = false;
            this.presetSetupSub.ShowHasSubMenu = true;
            this.presetSetupSub.Size = new System.Drawing.Size(198, 58);
            this.presetSetupSub.SubMenuName = "PresetSetupMenu";
            this.presetSetupSub.TableName = "";
            this.presetSetupSub.Text = "Preset Setup";
            this.presetSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // presetSetupSubSeparator
            // 
            this.presetSetupSubSeparator.Name = "presetSetupSubSeparator";
            this.presetSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerOnSetupSub
            // 
            this.powerOnSetupSub.ActiveItem = false;
            this.powerOnSetupSub.AutoSize = false;
            this.powerOnSetupSub.HasAssociatedTable = false;
            this.powerOnSetupSub.Name = "powerOnSetupSub";
            this.powerOnSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.powerOnSetupSub.ParamLabel = "Power-On Setup";
            this.powerOnSetupSub.RadioGroupName = null;
            this.powerOnSetupSub.RadioSelected = false;
            this.powerOnSetupSub.Rollover = false;
            this.powerOnSetupSub.ShowChecked = false;
            this.powerOnSetupSub.ShowHasSubMenu = true;
            this.powerOnSetupSub.Size = new System.Drawing.Size(198, 58);
            this.powerOnSetupSub.SubMenuName = "PowerOnSetupMenu";
            this.powerOnSetupSub.TableName = "";
            this.powerOnSetupSub.Text = "Power-On Setup";
            this.powerOnSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // powerOnSetupSubSeparator
            // 
            this.powerOnSetupSubSeparator.Name = "powerOnSetupSubSeparator";
            this.powerOnSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // clockSetupSub
            // 
            this.clockSetupSub.ActiveItem = false;
            this.clockSetupSub.AutoSize = false;
            this.clockSetupSub.HasAssociatedTable = false;
            this.clockSetupSub.Name = "clockSetupSub";
            this.clockSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.clockSetupSub.ParamLabel = "Clock Setup";
            this.clockSetupSub.RadioGroupName = null;
            this.clockSetupSub.RadioSelected = false;
            this.clockSetupSub.Rollover = false;
            this.clockSetupSub.ShowChecked = false;
            this.clockSetupSub.ShowHasSubMenu = false;
            this.clockSetupSub.Size = new System.Drawing.Size(198, 58);
            this.clockSetupSub.SubMenuName = "";
            this.clockSetupSub.TableName = "";
            this.clockSetupSub.Text = "Clock Setup";
            this.clockSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            this.clockSetupSub.Click += new System.EventHandler(this.clockSetupSub_Click);
            // 
            // clockSetupSubSeparator
            // 
            this.clockSetupSubSeparator.Name = "clockSetupSubSeparator";
            this.clockSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // invertColorTO
            // 
            this.invertColorTO.ActiveItem = false;
            this.invertColorTO.AutoSize = false;
            this.invertColorTO.HasAssociatedTable = false;
            this.invertColorTO.Name = "invertColorTO";
            this.invertColorTO.NeedRedraw = true;
            this.invertColorTO.Overflow = ToolStripItemOverflow.Never;
            this.invertColorTO.ParamLabel = "Invert Colors";
            this.invertColorTO.RadioGroupName = null;
            this.invertColorTO.RadioSelected = false;
            this.invertColorTO.Rollover = false;
            this.invertColorTO.ShowChecked = false;
            this.invertColorTO.ShowHasSubMenu = false;
            this.invertColorTO.Size = new System.Drawing.Size(198, 58);
            this.invertColorTO.SubMenuName = null;
            this.invertColorTO.TableName = null;
            this.invertColorTO.Text = "Invert Colors";
            this.invertColorTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.invertColorTO.ToggleSel1 = "OFF";
            this.invertColorTO.ToggleSel2 = "ON";
            this.invertColorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.invertColorTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.invertColorTO.Click += new System.EventHandler(this.invertColorTO_Click);
            // 
            // invertColorTOSeparator
            // 
            this.invertColorTOSeparator.Name = "invertColorTOSeparator";
            this.invertColorTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // colorSetupSub
            // 
            this.colorSetupSub.ActiveItem = false;
            this.colorSetupSub.AutoSize = false;
            this.colorSetupSub.HasAssociatedTable = false;
            this.colorSetupSub.Name = "colorSetupSub";
            this.colorSetupSub.NeedRedraw = true;
            this.colorSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.colorSetupSub.ParamLabel = "Colors Setup";
            this.colorSetupSub.RadioGroupName = null;
            this.colorSetupSub.RadioSelected = false;
            this.colorSetupSub.Rollover = false;
            this.colorSetupSub.ShowChecked = false;
            this.colorSetupSub.ShowHasSubMenu = false;
            this.colorSetupSub.Size = new System.Drawing.Size(198, 58);
            this.colorSetupSub.SubMenuName = "";
            this.colorSetupSub.TableName = "";
            this.colorSetupSub.Text = "Colors Setup";
            this.colorSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            this.colorSetupSub.Click += new System.EventHandler(this.colorSetupSub_Click);
            // 
            // colorSetupSubSeparator
            // 
            this.colorSetupSubSeparator.Name = "colorSetupSubSeparator";
            this.colorSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // maxDataPointSetupSub
            // 
            this.maxDataPointSetupSub.ActiveItem = false;
            this.maxDataPointSetupSub.AutoSize = false;
            this.maxDataPointSetupSub.HasAssociatedTable = false;
            this.maxDataPointSetupSub.Name = "maxDataPointSetupSub";
            this.maxDataPointSetupSub.NeedRedraw = true;
            this.maxDataPointSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.maxDataPointSetupSub.ParamLabel = "Max Data Point Setup";
            this.maxDataPointSetupSub.RadioGroupName = null;
            this.maxDataPointSetupSub.RadioSelected = false;
            this.maxDataPointSetupSub.Rollover = false;
            this.maxDataPointSetupSub.ShowChecked = false;
            this.maxDataPointSetupSub.ShowHasSubMenu = true;
            this.maxDataPointSetupSub.Size = new System.Drawing.Size(198, 58);
            this.maxDataPointSetupSub.SubMenuName = "MaxDataPointSetupMenu";
            this.maxDataPointSetupSub.TableName = null;
            this.maxDataPointSetupSub.Text = "Max Data Point Setup";
            this.maxDataPointSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // maxDataPointSetupSubSeparator
            // 
            this.maxDataPointSetupSubSeparator.Name = "maxDataPointSetupSubSeparator";
            this.maxDataPointSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // miscSetupSub
            // 
            this.miscSetupSub.ActiveItem = false;
            this.miscSetupSub.AutoSize = false;
            this.miscSetupSub.HasAssociatedTable = false;
            this.miscSetupSub.Name = "miscSetupSub";
            this.miscSetupSub.NeedRedraw = true;
            this.miscSetupSub.Overflow = ToolStripItemOverflow.Never;
            this.miscSetupSub.ParamLabel = "Misc. Setup";
            this.miscSetupSub.RadioGroupName = null;
            this.miscSetupSub.RadioSelected = false;
            this.miscSetupSub.Rollover = false;
            this.miscSetupSub.ShowChecked = false;
            this.miscSetupSub.ShowHasSubMenu = true;
            this.miscSetupSub.Size = new System.Drawing.Size(198, 58);
            this.miscSetupSub.SubMenuName = "MiscSetupMenu";
            this.miscSetupSub.TableName = null;
            this.miscSetupSub.Text = "Misc. Setup";
            this.miscSetupSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // miscSetupSubSeparator
            // 
            this.miscSetupSubSeparator.Name = "miscSetupSubSeparator";
            this.miscSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // resetColorSub
            // 
            this.resetColorSub.ActiveItem = false;
            this.resetColorSub.AutoSize = false;
            this.resetColorSub.HasAssociatedTable = false;
            this.resetColorSub.Name = "resetColorSub";
            this.resetColorSub.NeedRedraw = true;
            this.resetColorSub.Overflow = ToolStripItemOverflow.Never;
            this.resetColorSub.ParamLabel = "Reset Colors";
            this.resetColorSub.RadioGroupName = null;
            this.resetColorSub.RadioSelected = false;
            this.resetColorSub.Rollover = false;
            this.resetColorSub.ShowChecked = false;
            this.resetColorSub.ShowHasSubMenu = false;
            this.resetColorSub.Size = new System.Drawing.Size(198, 58);
            this.resetColorSub.SubMenuName = null;
            this.resetColorSub.TableName = null;
            this.resetColorSub.Text = "Reset Colors";
            this.resetColorSub.TextDirection = ToolStripTextDirection.Horizontal;
            this.resetColorSub.Click += new System.EventHandler(this.resetColorSub_Click);
            // 
            // resetColorSeparator
            // 
            this.resetColorSeparator.Name = "resetColorSeparator";
            this.resetColorSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // touchScreenTOBlank
            // 
            this.touchScreenTOBlank.ActiveItem = false;
            this.touchScreenTOBlank.AutoSize = false;
            this.touchScreenTOBlank.Enabled = false;
            this.touchScreenTOBlank.HasAssociatedTable = false;
            this.touchScreenTOBlank.Name = "touchScreenTOBlank";
            this.touchScreenTOBlank.Overflow = ToolStripItemOverflow.Never;
            this.touchScreenTOBlank.ParamLabel = "";
            this.touchScreenTOBlank.RadioGroupName = null;
            this.touchScreenTOBlank.RadioSelected = false;
            this.touchScreenTOBlank.Rollover = false;
            this.touchScreenTOBlank.ShowChecked = false;
            this.touchScreenTOBlank.ShowHasSubMenu = false;
            this.touchScreenTOBlank.Size = new System.Drawing.Size(198, 58);
            this.touchScreenTOBlank.SubMenuName = null;
            this.touchScreenTOBlank.TableName = null;
            this.touchScreenTOBlank.TextDirection = ToolStripTextDirection.Horizontal;
            #endregion
            // 
            // SystemSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SystemSetupMenu";
            this.Name = "SystemSetupMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
