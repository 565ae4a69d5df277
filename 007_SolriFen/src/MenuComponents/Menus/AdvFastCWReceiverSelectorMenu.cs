/*
 * Presents a radio-style menu of eight pulse receivers, A1–A4 and B1–B4, for the advanced fast CW
 * setup, and keeps it in step with that setup's active receiver. When events are subscribed, it
 * checks that the application is FASTCW. It then reads the active receiver from the setup to mark
 * the matching item and listens for ActiveRcvrChangeEvent. A click maps the item's Name to a
 * receiver and writes it to the setup, and the change handler then marks the item and returns to
 * the previous menu. The A3, A4, B3 and B4 rows are shown only while the external ports test set
 * is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class AdvFastCWReceiverSelectorMenu : BaseMenuControl
    {
        /// <summary>
        /// Receiver last read from the setup by updateLocalVariables; HandleSubClick works on its
        /// own local of the same name and does not touch this field.
        /// </summary>
        private MTEnum.PulseReceiverType param;

        private ToolStripSeparator a1SelSeparator;
        /// <summary>
        /// Each receiver item's Name must match a case string in HandleSubClick, because clicks are
        /// mapped to receivers by name and not by reference.
        /// </summary>
        private SubRMenuItem a1Sel;

        private SubRMenuItem a2Sel;
        private SubRMenuItem b1Sel;
        private ToolStripSeparator b1SelSeparator;
        private SubRMenuItem b2Sel;
        private ToolStripSeparator b2SelSeparator;
        private ToolStripSeparator a2SelSeparator;
        private SubRMenuItem a3Sel;
        private ToolStripSeparator a3SelSeparator;
        private SubRMenuItem a4Sel;
        private ToolStripSeparator a4SelSeparator;
        private SubRMenuItem b3Sel;
        private ToolStripSeparator b3SelSeparator;
        private SubRMenuItem b4Sel;
        private ToolStripSeparator b4SelSeparator;

        /// <summary>
        /// True only between adding the ActiveRcvrChangeEvent handler and removing it, so removal
        /// is paired with the earlier add and happens at most once.
        /// </summary>
        private bool subscribeEvent = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AdvFastCWReceiverSelectorMenu()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides all eight receiver items and all eight separators.
        /// </summary>
        private void DisableAllSelection()
        {
            a1Sel.Visible = false;
            a1SelSeparator.Visible = false;
            a1Sel.Enabled = false;
            a2Sel.Visible = false;
            a2Sel.Enabled = false;
            a2SelSeparator.Visible = false;
            a3Sel.Visible = false;
            a2Sel.Enabled = false;
            a3SelSeparator.Visible = false;
            a4Sel.Visible = false;
            a4Sel.Enabled = false;
            a4SelSeparator.Visible = false;

            b1Sel.Visible = false;
            b1Sel.Enabled = false;
            b1SelSeparator.Visible = false;
            b2Sel.Visible = false;
            b2Sel.Enabled = false;
            b2SelSeparator.Visible = false;
            b3Sel.Visible = false;
            b3Sel.Enabled = false;
            b3SelSeparator.Visible = false;
            b4Sel.Visible = false;
            b4Sel.Enabled = false;
            b4SelSeparator.Visible = false;

        }

        /// <summary>
        /// Resolved through CurrentApp on every access rather than held in a field, so it follows
        /// whatever setup CurrentApp exposes at that moment.
        /// </summary>
        private IAdvancedFastCWSetup Setup
        {
            get
            {
                return (CurrentApp.AdvancedFastCWSetup);
            }
        }

        /// <summary>
        /// Marks the item that matches val as active, and a value outside the eight cases marks
        /// nothing. This method never sets any item's ActiveItem to false.
        /// </summary>
        private void SetParam(MTEnum.PulseReceiverType val)
        {
            switch (val)
            {
                case MTEnum.PulseReceiverType.A1:
                    a1Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.A2:
                    a2Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.A3:
                    a3Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.A4:
                    a4Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.B1:
                    b1Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.B2:
                    b2Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.B3:
                    b3Sel.ActiveItem = true;
                    break;
                case MTEnum.PulseReceiverType.B4:
                    b4Sel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Maps the clicked item's Name to a receiver and stores it as the setup's
        /// ActiveRcvrSelection. An unmatched name falls through with the A1 start value, so it
        /// writes A1. This method does not leave the menu; that happens in
        /// Setup_ActiveRcvrChangeEvent.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.PulseReceiverType param = MTEnum.PulseReceiverType.A1;
                switch (item.Name)
                {
                    case "a1Sel":
                        param = MTEnum.PulseReceiverType.A1;
                        break;
                    case "a2Sel":
                        param = MTEnum.PulseReceiverType.A2;
                        break;
                    case "a3Sel":
                        param = MTEnum.PulseReceiverType.A3;
                        break;
                    case "a4Sel":
                        param = MTEnum.PulseReceiverType.A4;
                        break;
                    case "b1Sel":
                        param = MTEnum.PulseReceiverType.B1;
                        break;
                    case "b2Sel":
                        param = MTEnum.PulseReceiverType.B2;
                        break;
                    case "b3Sel":
                        param = MTEnum.PulseReceiverType.B3;
                        break;
                    case "b4Sel":
                        param = MTEnum.PulseReceiverType.B4;
                        break;
                }
                Setup.ActiveRcvrSelection = param;
            }
            catch (System.Exception ex)
            {
                // A failing setter is logged and swallowed, so the click still ends in the finally
                // block.
                WriteErrorToEventLog("Exception caught in HandleSubClick of AdvFastCWReceiverSelectorMenu.", ex);
            }
            finally
            {
                // Runs even after an exception, so every click requests a commit.
                base.SendCommit = true;

            }
        }

        /// <summary>
        /// The B2 start value is overwritten before it is returned, so the result is always the
        /// setup's ActiveRcvrSelection.
        /// </summary>
        private MTEnum.PulseReceiverType GetActivePulseRcvrType()
        {
            MTEnum.PulseReceiverType ret = MTEnum.PulseReceiverType.B2;

            ret = this.Setup.ActiveRcvrSelection;

            return ret;
        }

        protected override void updateLocalVariables()
        {
            // The active receiver is cached and its item marked before the base refresh runs.
            param = GetActivePulseRcvrType();
            SetParam(param);
            base.updateLocalVariables();
            // Only the third and fourth receivers of each bank depend on the test set. A1, A2, B1
            // and B2 keep whatever visibility they already have.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                a3Sel.Visible = true;
                a3SelSeparator.Visible = true;
                a4Sel.Visible = true;
                a4SelSeparator.Visible = true;
                b3Sel.Visible = true;
                b3SelSeparator.Visible = true;
                b4Sel.Visible = true;
                b4SelSeparator.Visible = true;
            }
            else
            {
                a3Sel.Visible = false;
                a3SelSeparator.Visible = false;
                a4Sel.Visible = false;
                a4SelSeparator.Visible = false;
                b3Sel.Visible = false;
                b3SelSeparator.Visible = false;
                b4Sel.Visible = false;
                b4SelSeparator.Visible = false;
            }
        }

        private bool IsMenuApplicable()
        {
            return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.FASTCW);
        }

        /// <summary>
        /// In a FASTCW application, the items are refreshed before the change event is hooked, so
        /// the shown selection matches the setup before any change can arrive. Otherwise the menu
        /// leaves at once: a PULSE channel is sent on through the two pulse menu names, and any
        /// other measurement uses the parameterless overload.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsMenuApplicable())
                {
                    updateLocalVariables();
                    Setup.ActiveRcvrChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PulseReceiverType>>(Setup_ActiveRcvrChangeEvent);
                    subscribeEvent = true;
                }
                else
                {
                    if (this.ActiveChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.PULSE)
                    {
                        UnsubscribeEventAndChangeToAppMenu("PulseReceiverSelMenu",
                                                            "PulseSummaryMenu");
                    }
                    else
                    {
                        UnsubscribeEventAndChangeToAppMenu();
                    }
                }
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }

        /// <summary>
        /// A new delegate instance can remove the handler because delegates compare equal by target
        /// and method. The flag keeps this from running when nothing was added.
        /// </summary>
        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                Setup.ActiveRcvrChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PulseReceiverType>>(Setup_ActiveRcvrChangeEvent);
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// Marks the item for the receiver carried in e.ParamValue, then returns to the previous
        /// menu. This is how a click leaves the menu, if the setup raises this event after
        /// HandleSubClick writes the selection.
        /// </summary>
        private void Setup_ActiveRcvrChangeEvent(object sender, ThreeParamEventArgs<MTEnum.PulseReceiverType> e)
        {
            SetParam(e.ParamValue);
            ReturnToPrevMenu();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container, but the base class gets
            // its call in both cases.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the sixteen strip entries in display order, each item followed by its separator,
        /// from A1 down to B4. A1 starts active and radio-selected until updateLocalVariables marks
        /// the real receiver.
        /// </summary>
        private void InitializeComponent()
        {
            this.a1SelSeparator = new ToolStripSeparator();
            this.a1Sel = new SubRMenuItem();
            this.a2Sel = new SubRMenuItem();
            this.b1Sel = new SubRMenuItem();
            this.b2Sel = new SubRMenuItem();
            this.b1SelSeparator = new ToolStripSeparator();
            this.b2SelSeparator = new ToolStripSeparator();
            this.a3Sel = new SubRMenuItem();
            this.a4Sel = new SubRMenuItem();
            this.b3Sel = new SubRMenuItem();
            this.b4Sel = new SubRMenuItem();
            this.a3SelSeparator = new ToolStripSeparator();
            this.a4SelSeparator = new ToolStripSeparator();
            this.b3SelSeparator = new ToolStripSeparator();
            this.b4SelSeparator = new ToolStripSeparator();
            this.a2SelSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            //menuTitleStrip
            //
            this.menuTitleStrip.MenuTitle = "Receiver";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            //
            //rMenuStrip
            //
            this.rMenuStrip.ActiveItem = this.a1Sel;
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
        this.a1Sel,
        this.a1SelSeparator,
        this.a2Sel,
        this.a2SelSeparator,
        this.a3Sel,
        this.a3SelSeparator,
        this.a4Sel,
        this.a4SelSeparator,
        this.b1Sel,
        this.b1SelSeparator,
        this.b2Sel,
        this.b2SelSeparator,
        this.b3Sel,
        this.b3SelSeparator,
        this.b4Sel,
        this.b4SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 538);
            //
            //menuReturnStrip1
            //
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            //
            //a1SelSeparator
            //
            this.a1SelSeparator.Name = "a1SelSeparator";
            this.a1SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //a1Sel
            //
            this.a1Sel.ActiveItem = true;
            this.a1Sel.AutoSize = false;
            this.a1Sel.HasAssociatedTable = false;
            this.a1Sel.IsRadio = true;
            this.a1Sel.Name = "a1Sel";
            this.a1Sel.Overflow = ToolStripItemOverflow.Never;
            this.a1Sel.ParamLabel = "A1";
            this.a1Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.a1Sel.RadioSelected = true;
            this.a1Sel.Rollover = true;
            this.a1Sel.ShowChecked = false;
            this.a1Sel.ShowHasSubMenu = false;
            this.a1Sel.ShowRadio = true;
            this.a1Sel.Size = new System.Drawing.Size(198, 58);
            this.a1Sel.SubMenuName = null;
            this.a1Sel.TableName = null;
            this.a1Sel.Text = "A1";
            this.a1Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //a2Sel
            //
            this.a2Sel.ActiveItem = false;
            this.a2Sel.AutoSize = false;
            this.a2Sel.HasAssociatedTable = false;
            this.a2Sel.IsRadio = true;
            this.a2Sel.Name = "a2Sel";
            this.a2Sel.Overflow = ToolStripItemOverflow.Never;
            this.a2Sel.ParamLabel = "A2";
            this.a2Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.a2Sel.RadioSelected = false;
            this.a2Sel.Rollover = false;
            this.a2Sel.ShowChecked = false;
            this.a2Sel.ShowHasSubMenu = false;
            this.a2Sel.ShowRadio = true;
            this.a2Sel.Size = new System.Drawing.Size(198, 58);
            this.a2Sel.SubMenuName = null;
            this.a2Sel.TableName = null;
            this.a2Sel.Text = "A2";
            this.a2Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //b1Sel
            //
            this.b1Sel.ActiveItem = false;
            this.b1Sel.AutoSize = false;
            this.b1Sel.HasAssociatedTable = false;
            this.b1Sel.IsRadio = true;
            this.b1Sel.Name = "b1Sel";
            this.b1Sel.Overflow = ToolStripItemOverflow.Never;
            this.b1Sel.ParamLabel = "B1";
            this.b1Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.b1Sel.RadioSelected = false;
            this.b1Sel.Rollover = false;
            this.b1Sel.ShowChecked = false;
            this.b1Sel.ShowHasSubMenu = false;
            this.b1Sel.ShowRadio = true;
            this.b1Sel.Size = new System.Drawing.Size(198, 58);
            this.b1Sel.SubMenuName = null;
            this.b1Sel.TableName = null;
            this.b1Sel.Text = "B1";
            this.b1Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //b2Sel
            //
            this.b2Sel.ActiveItem = false;
            this.b2Sel.AutoSize = false;
            this.b2Sel.HasAssociatedTable = false;
            this.b2Sel.IsRadio = true;
            this.b2Sel.Name = "b2Sel";
            this.b2Sel.Overflow = ToolStripItemOverflow.Never;
            this.b2Sel.ParamLabel = "B2";
            this.b2Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.b2Sel.RadioSelected = false;
            this.b2Sel.Rollover = false;
            this.b2Sel.ShowChecked = false;
            this.b2Sel.ShowHasSubMenu = false;
            this.b2Sel.ShowRadio = true;
            this.b2Sel.Size = new System.Drawing.Size(198, 58);
            this.b2Sel.SubMenuName = null;
            this.b2Sel.TableName = null;
            this.b2Sel.Text = "B2";
            this.b2Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //b1SelSeparator
            //
            this.b1SelSeparator.Name = "b1SelSeparator";
            this.b1SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //b2SelSeparator
            //
            this.b2SelSeparator.Name = "b2SelSeparator";
            this.b2SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //a3Sel
            //
            this.a3Sel.ActiveItem = false;
            this.a3Sel.AutoSize = false;
            this.a3Sel.HasAssociatedTable = false;
            this.a3Sel.IsRadio = true;
            this.a3Sel.Name = "a3Sel";
            this.a3Sel.Overflow = ToolStripItemOverflow.Never;
            this.a3Sel.ParamLabel = "A3";
            this.a3Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.a3Sel.RadioSelected = false;
            this.a3Sel.Rollover = false;
            this.a3Sel.ShowChecked = false;
            this.a3Sel.ShowHasSubMenu = false;
            this.a3Sel.ShowRadio = true;
            this.a3Sel.Size = new System.Drawing.Size(198, 58);
            this.a3Sel.SubMenuName = null;
            this.a3Sel.TableName = null;
            this.a3Sel.Text = "A3";
            this.a3Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //a4Sel
            //
            this.a4Sel.ActiveItem = false;
            this.a4Sel.AutoSize = false;
            this.a4Sel.HasAssociatedTable = false;
            this.a4Sel.IsRadio = true;
            this.a4Sel.Name = "a4Sel";
            this.a4Sel.Overflow = ToolStripItemOverflow.Never;
            this.a4Sel.ParamLabel = "A4";
            this.a4Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.a4Sel.RadioSelected = false;
            this.a4Sel.Rollover = false;
            this.a4Sel.ShowChecked = false;
            this.a4Sel.ShowHasSubMenu = false;
            this.a4Sel.ShowRadio = true;
            this.a4Sel.Size = new System.Drawing.Size(198, 58);
            this.a4Sel.SubMenuName = null;
            this.a4Sel.TableName = null;
            this.a4Sel.Text = "A4";
            this.a4Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //b3Sel
            //
            this.b3Sel.ActiveItem = false;
            this.b3Sel.AutoSize = false;
            this.b3Sel.HasAssociatedTable = false;
            this.b3Sel.IsRadio = true;
            this.b3Sel.Name = "b3Sel";
            this.b3Sel.Overflow = ToolStripItemOverflow.Never;
            this.b3Sel.ParamLabel = "B3";
            this.b3Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.b3Sel.RadioSelected = false;
            this.b3Sel.Rollover = false;
            this.b3Sel.ShowChecked = false;
            this.b3Sel.ShowHasSubMenu = false;
            this.b3Sel.ShowRadio = true;
            this.b3Sel.Size = new System.Drawing.Size(198, 58);
            this.b3Sel.SubMenuName = null;
            this.b3Sel.TableName = null;
            this.b3Sel.Text = "B3";
            this.b3Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //b4Sel
            //
            this.b4Sel.ActiveItem = false;
            this.b4Sel.AutoSize = false;
            this.b4Sel.HasAssociatedTable = false;
            this.b4Sel.IsRadio = true;
            this.b4Sel.Name = "b4Sel";
            this.b4Sel.Overflow = ToolStripItemOverflow.Never;
            this.b4Sel.ParamLabel = "B4";
            this.b4Sel.RadioGroupName = "ReceiverSelectorGrp";
            this.b4Sel.RadioSelected = false;
            this.b4Sel.Rollover = false;
            this.b4Sel.ShowChecked = false;
            this.b4Sel.ShowHasSubMenu = false;
            this.b4Sel.ShowRadio = true;
            this.b4Sel.Size = new System.Drawing.Size(198, 58);
            this.b4Sel.SubMenuName = null;
            this.b4Sel.TableName = null;
            this.b4Sel.Text = "B4";
            this.b4Sel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //a3SelSeparator
            //
            this.a3SelSeparator.Name = "a3SelSeparator";
            this.a3SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //a4SelSeparator
            //
            this.a4SelSeparator.Name = "a4SelSeparator";
            this.a4SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //b3SelSeparator
            //
            this.b3SelSeparator.Name = "b3SelSeparator";
            this.b3SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //b4SelSeparator
            //
            this.b4SelSeparator.Name = "b4SelSeparator";
            this.b4SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //a2SelSeparator
            //
            this.a2SelSeparator.Name = "a2SelSeparator";
            this.a2SelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //AdvFastCWReceiverSelectorMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MenuName = "AdvFastCWReceiverSelectorMenu";
            this.Name = "AdvFastCWReceiverSelectorMenu";
            this.PrevMenuName = "AdvancedFastCWAdditionalSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Receiver";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
