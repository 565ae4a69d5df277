namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    /// <summary>
    /// A menu for the hardware cal apply setup: apply ALC cal and level status
    /// </summary>
    public class HardwareCalApplyMenu : BaseMenuControl
    {
        private ToggleRMenuItem applyAlcCalTO;
        private ToolStripSeparator applyAlcCalToSeparator;
        private ToggleRMenuItem levelStausTO;
        /// <summary>
        /// Both flags start true to match the designer's initial Selection1 on each toggle. They
        /// hold until updateLocalVariables reads the business layer.
        /// </summary>
        private bool applyAlc = true;
        private bool levelStatus = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the HardwareCalApplyMenu class.
        /// </summary>
        public HardwareCalApplyMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Local apply ALC cal state; updates the toggle button
        /// </summary>
        private bool ApplyAlc
        {
            get { return this.applyAlc; }
            set
            {
                this.applyAlc = value;
                // Selection1 (YES/ON) stands for true and Selection2 for false. The click handlers
                // use the same mapping, so change both together.
                if (value)
                    this.applyAlcCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    this.applyAlcCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Local level status state; updates the toggle button
        /// </summary>
        private bool LevelStatus
        {
            get { return this.levelStatus; }
            set
            {
                this.levelStatus = value;
                if (value)
                    this.levelStausTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    this.levelStausTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Update the values of local variables with values from UI set. 
        /// Fires due to property change event or event log entry being received for a property change.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // These assignments go through the properties rather than the fields, so the toggle
            // buttons are redrawn along with the local state.
            this.ApplyAlc = SystemControl.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal;
            this.LevelStatus = SystemControl.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribe all component events from business logic
        /// </summary>
        /// <param name="subscribe">if true, subscribe to events, else unsubscribe to events</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            //// Always call the base to ensure propertyChanged events are handled
            base.SubscribeEvents(subscribe);

            // Handlers are attached before the initial read. A change made after subscribing is
            // then either seen by the read or delivered as an event.
            if (subscribe)
            {
                //// Subscribe to business layer updates
                SystemControl.Diagnostics.HardwareCal.ApplySetup.ApplyAlcChangeEvent += this.ApplySetup_ApplyAlcChangeEvent;
                SystemControl.Diagnostics.HardwareCal.ApplySetup.LevelStatusChangeEvent += this.ApplySetup_LevelStatusChangeEvent;

                //// Select the initial state of all toggle buttons
                this.updateLocalVariables();
            }
            else
            {
                //// Remove event handlers to prevent memory leaks
                SystemControl.Diagnostics.HardwareCal.ApplySetup.ApplyAlcChangeEvent -= this.ApplySetup_ApplyAlcChangeEvent;
                // Each += above needs a matching -= here. Otherwise the business layer keeps this
                // menu reachable and keeps calling into it.
                SystemControl.Diagnostics.HardwareCal.ApplySetup.LevelStatusChangeEvent -= this.ApplySetup_LevelStatusChangeEvent;
            }
        }

        private void ApplySetup_LevelStatusChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            // This sets only the local state and the toggle. Nothing is written back to the
            // business layer, so a change event cannot start a write loop.
            LevelStatus = e.Arg1;
        }

       /// <summary>
        /// Set the local apply ALC cal state from the changed event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">Events arguments</param>
        private void ApplySetup_ApplyAlcChangeEvent(object sender, OneParamEventArg<bool> e)
        {
             ApplyAlc = e.Arg1;
        }

        /// <summary>
        /// Status event for apply alc cal change toggle buttons switching state
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">Event Arguments</param>
        private void applyAlcCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes this handler is only wired to a ToggleRMenuItem. Any other
                // sender throws InvalidCastException, which the catch below absorbs.
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1)
                    SystemControl.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal = true;
                else
                    SystemControl.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal = false;
            }
            catch (Exception ex)
            {
                // Failures are only written to the console. The toggle keeps showing its current
                // selection until the next change event.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Because this is in finally, SendCommit is set whether or not the write
                // succeeded.
                this.SendCommit = true;
            }
        }

        private void levelStausTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mapping as applyAlcCalTO_Click: Selection1 (ON) writes true and anything
                // else writes false.
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1)
                    SystemControl.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn = true;
                else
                    SystemControl.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn = false;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyAlcCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.applyAlcCalToSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.levelStausTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "HW Cal Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyAlcCalTO,
            this.applyAlcCalToSeparator,
            this.levelStausTO});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 130);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            //
            //scrollablePanel1
            //
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            //
            // applyAlcCalTO
            //
            this.applyAlcCalTO.ActiveItem = false;
            this.applyAlcCalTO.AutoSize = false;
            this.applyAlcCalTO.HasAssociatedTable = false;
            this.applyAlcCalTO.Name = "applyAlcCalTO";
            this.applyAlcCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyAlcCalTO.ParamLabel = "Apply Alc. Cal?";
            this.applyAlcCalTO.RadioGroupName = null;
            this.applyAlcCalTO.RadioSelected = false;
            this.applyAlcCalTO.Rollover = false;
            this.applyAlcCalTO.ShowChecked = false;
            this.applyAlcCalTO.ShowHasSubMenu = false;
            this.applyAlcCalTO.Size = new System.Drawing.Size(198, 58);
            this.applyAlcCalTO.SubMenuName = null;
            this.applyAlcCalTO.TableName = null;
            this.applyAlcCalTO.Text = "Apply Alc. Cal?";
            this.applyAlcCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyAlcCalTO.ToggleSel1 = "YES";
            this.applyAlcCalTO.ToggleSel2 = "NO";
            this.applyAlcCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.applyAlcCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.applyAlcCalTO.ToolTipText = "Select to apply alc. cal if it exist?";
            this.applyAlcCalTO.Click += new System.EventHandler(this.applyAlcCalTO_Click);
            // 
            // applyAlcCalToSeparator
            // 
            this.applyAlcCalToSeparator.Name = "applyAlcCalToSeparator";
            this.applyAlcCalToSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // levelStausTO
            // 
            this.levelStausTO.ActiveItem = false;
            this.levelStausTO.AutoSize = false;
            this.levelStausTO.HasAssociatedTable = false;
            this.levelStausTO.Name = "levelStausTO";
            this.levelStausTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.levelStausTO.ParamLabel = "Level Status";
            this.levelStausTO.RadioGroupName = null;
            this.levelStausTO.RadioSelected = false;
            this.levelStausTO.Rollover = false;
            this.levelStausTO.ShowChecked = false;
            this.levelStausTO.ShowHasSubMenu = false;
            this.levelStausTO.Size = new System.Drawing.Size(198, 58);
            this.levelStausTO.SubMenuName = null;
            this.levelStausTO.TableName = null;
            this.levelStausTO.Text = "Level Status";
            this.levelStausTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.levelStausTO.ToggleSel1 = "ON";
            this.levelStausTO.ToggleSel2 = "OFF";
            this.levelStausTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.levelStausTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.levelStausTO.Click += new System.EventHandler(this.levelStausTO_Click);
            // 
            // HardwareCalApplyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HardwareCalApplyMenu";
            this.Name = "HardwareCalApplyMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "HW Cal Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
