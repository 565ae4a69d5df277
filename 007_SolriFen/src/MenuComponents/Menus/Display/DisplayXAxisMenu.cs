/*
 * Presents a three-item radio menu (IF, RF, LO) that chooses what the active channel's display
 * x-axis shows, and keeps that menu in step with the channel's XAxisDisplaySelection. A click in
 * HandleSubClick writes the choice to ActiveChannel. The channel's XAxisDisplayChangedEvent and
 * updateLocalVariables read the choice back through the XAxisSel property, whose setter marks the
 * matching item active only when the value changes. In multiple-source mixer mode,
 * updateLocalVariables shows all three items and enables each one only if the mixer setup accepts
 * that axis. SubscribeEvents(true) attaches the change handler and refreshes at once;
 * SubscribeEvents(false) detaches it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.Display
{
    /// <summary>
    /// Each item's Name string doubles as the key that HandleSubClick switches on, so renaming an
    /// item here needs the same change in that switch.
    /// </summary>
    public class DisplayXAxisMenu : BaseMenuControl 
    {
        /// <summary>
        /// The three radio items share the group name xAxisGrp, and each has its own separator so
        /// the item and its separator can be shown or hidden together.
        /// </summary>
        private SubRMenuItem ifSel;
        private System.Windows.Forms.ToolStripSeparator ifSelSeparator;
        private SubRMenuItem rfSel;
        private System.Windows.Forms.ToolStripSeparator rfSelSeparator;
        private SubRMenuItem loSel;
        private System.Windows.Forms.ToolStripSeparator loSelSeparator;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose ( bool disposing )
        {
          // components stays null unless something assigns it, so the check prevents a null
          // dereference; base.Dispose runs on both paths.
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose ( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent ( )
        {
          this.ifSel = new SubRMenuItem();
          this.ifSelSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.rfSel = new SubRMenuItem();
          this.rfSelSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.loSel = new SubRMenuItem();
          this.loSelSeparator = new System.Windows.Forms.ToolStripSeparator();
          // Layout is suspended on the strip, the panel and the control while the items are
          // configured, then resumed at the end so the control is not laid out again after every
          // property change.
          this.rMenuStrip.SuspendLayout();
          this.scrollablePanel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // menuTitleStrip
          // 
          this.menuTitleStrip.MenuTitle = "X-Axis Display";
          this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
          // 
          // rMenuStrip
          // 
          this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ifSel,
            this.ifSelSeparator,
            this.rfSel,
            this.rfSelSeparator,
            this.loSel,
            this.loSelSeparator});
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
          // ifSel
          // 
          this.ifSel.ActiveItem = false;
          this.ifSel.AutoSize = false;
          this.ifSel.HasAssociatedTable = false;
          this.ifSel.IsRadio = true;
          // This Name must match the "ifSel" case label in HandleSubClick, or clicks on this item
          // select nothing.
          this.ifSel.Name = "ifSel";
          this.ifSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.ifSel.ParamLabel = "IF";
          this.ifSel.RadioGroupName = "xAxisGrp";
          // IF starts selected, which matches the initial IF value of xAxisSel, so the menu and
          // the field agree before the first refresh.
          this.ifSel.RadioSelected = true;
          this.ifSel.Rollover = false;
          this.ifSel.ShowChecked = false;
          this.ifSel.ShowHasSubMenu = false;
          this.ifSel.ShowRadio = true;
          this.ifSel.Size = new System.Drawing.Size(198, 58);
          this.ifSel.SubMenuName = null;
          this.ifSel.TableName = null;
          this.ifSel.Text = "IF";
          this.ifSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // ifSelSeparator
          // 
          this.ifSelSeparator.Name = "ifSelSeparator";
          this.ifSelSeparator.Size = new System.Drawing.Size(180, 6);
          // 
          // rfSel
          // 
          this.rfSel.ActiveItem = false;
          this.rfSel.AutoSize = false;
          this.rfSel.HasAssociatedTable = false;
          this.rfSel.IsRadio = true;
          this.rfSel.Name = "rfSel";
          this.rfSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.rfSel.ParamLabel = "RF";
          this.rfSel.RadioGroupName = "xAxisGrp";
          this.rfSel.RadioSelected = false;
          this.rfSel.Rollover = false;
          this.rfSel.ShowChecked = false;
          this.rfSel.ShowHasSubMenu = false;
          this.rfSel.ShowRadio = true;
          this.rfSel.Size = new System.Drawing.Size(198, 58);
          this.rfSel.SubMenuName = null;
          this.rfSel.TableName = null;
          this.rfSel.Text = "RF";
          this.rfSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // rfSelSeparator
          // 
          this.rfSelSeparator.Name = "rfSelSeparator";
          this.rfSelSeparator.Size = new System.Drawing.Size(180, 6);
          // 
          // loSel
          // 
          this.loSel.ActiveItem = false;
          this.loSel.AutoSize = false;
          this.loSel.HasAssociatedTable = false;
          this.loSel.IsRadio = true;
          this.loSel.Name = "loSel";
          this.loSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.loSel.ParamLabel = "LO";
          this.loSel.RadioGroupName = "xAxisGrp";
          this.loSel.RadioSelected = false;
          this.loSel.Rollover = false;
          this.loSel.ShowChecked = false;
          this.loSel.ShowHasSubMenu = false;
          this.loSel.ShowRadio = true;
          this.loSel.Size = new System.Drawing.Size(198, 58);
          this.loSel.SubMenuName = null;
          this.loSel.TableName = null;
          this.loSel.Text = "LO";
          this.loSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // loSelSeparator
          // 
          this.loSelSeparator.Name = "loSelSeparator";
          this.loSelSeparator.Size = new System.Drawing.Size(180, 6);
          // 
          // DisplayXAxisMenu
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.MenuName = "DisplayXAxisMenu";
          this.Name = "DisplayXAxisMenu";
          this.Size = new System.Drawing.Size(184, 634);
          this.Title = "X-Axis Display";
          this.rMenuStrip.ResumeLayout(false);
          this.scrollablePanel1.ResumeLayout(false);
          this.scrollablePanel1.PerformLayout();
          this.ResumeLayout(false);

        }
        #endregion

        // Required designer variable...
        private System.ComponentModel.IContainer components = null;

        //xAxisSel and property XAxisSel are updated when the active channel gets changed  
        MTEnum.XAxisDisplayEnum xAxisSel = MTEnum.XAxisDisplayEnum.IF;
        //full xAxisSel property, it will update the active item
        private MTEnum.XAxisDisplayEnum XAxisSel
        {
            get { return xAxisSel; }
            set
            {
                // Comparing first means a repeated event or refresh with the same value does
                // nothing; for example, if xAxisSel is IF and IF arrives again, SetXAxisSel is not
                // called.
                if (xAxisSel != value)
                {
                    xAxisSel = value;
                    // This setter is the only caller of SetXAxisSel, so the cached field and the
                    // highlighted item change together.
                    SetXAxisSel(xAxisSel);
                }
            }
        }
       
        //set the item which is currently actived
        private void SetXAxisSel(MTEnum.XAxisDisplayEnum type)
        {
            // RF_IPOwner has no item of its own and is shown on the RF item; any value not listed
            // here leaves every item unchanged.
            switch (type)
            {
                case MTEnum.XAxisDisplayEnum.RF:
                case MTEnum.XAxisDisplayEnum.RF_IPOwner:
                    rfSel.ActiveItem = true;
                    break;
                case MTEnum.XAxisDisplayEnum.IF:
                    ifSel.ActiveItem = true;
                    break;
                case MTEnum.XAxisDisplayEnum.LO:
                    loSel.ActiveItem = true;
                    break;
            }
        }


        /// <summary>
        /// Constructor to initialize the DisplayXAxisMenu..
        /// </summary>
        public DisplayXAxisMenu()
        {
            InitializeComponent();
        }
     


        #region Click Event Handler for SubClicks

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio items are acted on. The switch keys on the item Name set in
            // InitializeComponent, not on its displayed text.
            if (item.IsRadio)
            {
                // x starts as the current selection, so a radio item with an unrecognized name
                // writes back the unchanged value.
                MTEnum.XAxisDisplayEnum x = xAxisSel;
                string itemTag = item.Name;
                try
                {
                    switch (itemTag)
                    {
                        case ("ifSel"):

                            x = MTEnum.XAxisDisplayEnum.IF;
                            ifSel.ActiveItem = true;
                            break;

                        case ("rfSel"):
                            x = MTEnum.XAxisDisplayEnum.RF;
                            rfSel.ActiveItem = true;
                            break;

                        case ("loSel"):
                            x = MTEnum.XAxisDisplayEnum.LO;
                            loSel.ActiveItem = true;
                            break;

                    }

                    // The channel setter is where an unavailable axis is rejected with a
                    // VNAArgumentException; by then the clicked item has already been marked
                    // active, and xAxisSel changes only when the channel event or the next refresh
                    // arrives.
                    ActiveChannel.XAxisDisplaySelection = x;

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException exception)
                {
                    // Only the not-available code is printed; a VNAArgumentException with any
                    // other code is caught without output and is not rethrown.
                    if (exception.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.XAxisDisplayNotAvailible)
                        Console.WriteLine(exception.Message);
                }
                catch (Exception exception)
                {
                    // Any other exception is written to the console and rethrown to the caller of
                    // HandleSubClick.
                    Console.Write(exception.Message);
                    throw exception;
                }
                finally
                {
                    // SendCommit is set whether the write succeeded, was rejected or threw.
                    SendCommit = true;
                }
            }
        }

        #endregion

        #region Handle Local and Middle Tier Setting Changes

        protected override void updateLocalVariables()
        {
            // Reading through the property marks the matching item active only if the channel's
            // value differs from the cached one.
            XAxisSel = ActiveChannel.XAxisDisplaySelection;
            // MultipleSource is checked for null first, so the && chain stops before
            // IsMultipleSourceOn is read. Outside mixer mode, the items' visibility and Enabled
            // state are left as they were.
            if (ActiveChannel.CurrentApplication.MultipleSource != null && ActiveChannel.CurrentApplication.MultipleSource.IsMultipleSourceOn
                && ActiveChannel.CurrentApplication.MultipleSource.InMixer)
            {
                ifSel.Visible = true;
                ifSelSeparator.Visible = true;
                loSel.Visible = true;
                loSelSeparator.Visible = true;
                rfSel.Visible = true;
                rfSelSeparator.Visible = true;

                // Each item is enabled only if MixerSetup accepts that axis; for example, if LO is
                // not valid, loSel stays visible but disabled.
                if (CurrentApp.MixerSetup.IsDisplayXAxisValid(MTEnum.XAxisDisplayEnum.IF))
                    ifSel.Enabled = true;
                else
                    ifSel.Enabled = false;

                if (CurrentApp.MixerSetup.IsDisplayXAxisValid(MTEnum.XAxisDisplayEnum.LO))
                    loSel.Enabled = true;
                else
                    loSel.Enabled = false;
                if (CurrentApp.MixerSetup.IsDisplayXAxisValid(MTEnum.XAxisDisplayEnum.RF))
                    rfSel.Enabled = true;
                else
                    rfSel.Enabled = false;

            }
            // The base refresh runs after this menu's items have been updated.
            base.updateLocalVariables();
        }

        #endregion

        #region Subscribe Events

        /// <summary>
        /// To subscribe the events when X-Axis Display menu should be open
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first in both directions.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // After subscribing, the menu refreshes immediately, so the items reflect the
                // channel's current state instead of waiting for the next change event.
                ActiveChannel.XAxisDisplayChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.XAxisDisplayEnum>>(ActiveChannel_XAxisDisplayChangedEvent);
                updateLocalVariables();
            }
            else
            {
                // Removing a newly created delegate still detaches the handler, because delegates
                // compare equal when their target and method match.
                ActiveChannel.XAxisDisplayChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.XAxisDisplayEnum>>(ActiveChannel_XAxisDisplayChangedEvent);
            }
        }

        //catch ActiveChannel XAxisDisplayChangedEvent
        private void ActiveChannel_XAxisDisplayChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.XAxisDisplayEnum> e)
        {
            // ParamValue carries the new selection, and the property setter decides whether the
            // active item needs to change.
            XAxisSel = e.ParamValue;
        }
        #endregion
    }
}
