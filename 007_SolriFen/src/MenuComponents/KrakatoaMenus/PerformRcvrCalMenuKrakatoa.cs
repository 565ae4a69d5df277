/*
 * Menu of radio groups whose state lives in the receiver cal module, not in the menu.
 * updateLocalVariables copies module state into the radios; a click writes to the module, and the
 * module's change events call updateLocalVariables again. Subscribing refreshes the menu and
 * unsubscribing drops the handlers, so calls must pair up. Perform Cal is disabled from the click
 * until CompleteNeededMeasurementEvent, or until the call throws.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Performs a receiver calibration of the active channel: picks the receiver (test or
    /// reference), its port and the source (driving) port, as the receiver cal module keeps them,
    /// then measures. The receiver setup menu shows and applies the resulting calibrations.
    /// </summary>
    public class PerformRcvrCalMenuKrakatoa : BaseMenuControl
    {
        private SubRMenuItem testRcvrSel;
        private ToolStripSeparator testRcvrSelSeparator;
        private SubRMenuItem refRcvrSel;
        private ToolStripSeparator refRcvrSelSeparator;
        private SubRMenuItem rcvrPort1Sel;
        private ToolStripSeparator rcvrPort1SelSeparator;
        private SubRMenuItem rcvrPort2Sel;
        private ToolStripSeparator rcvrPort2SelSeparator;
        private SubRMenuItem rcvrPort3Sel;
        private ToolStripSeparator rcvrPort3SelSeparator;
        private SubRMenuItem rcvrPort4Sel;
        private ToolStripSeparator rcvrPort4SelSeparator;
        private SubRMenuItem srcPort1Sel;
        private ToolStripSeparator srcPort1SelSeparator;
        private SubRMenuItem srcPort2Sel;
        private ToolStripSeparator srcPort2SelSeparator;
        private SubRMenuItem srcPort3Sel;
        private ToolStripSeparator srcPort3SelSeparator;
        private SubRMenuItem srcPort4Sel;
        private ToolStripSeparator srcPort4SelSeparator;
        private SubRMenuItem performCalFunc;
        private ToolStripSeparator performCalFuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public PerformRcvrCalMenuKrakatoa()
        {
            InitializeComponent();
        }

        private IRcvrCalModule RcvrCal
        {
            // Read on every use, so the menu always works against the application's current
            // module.
            get { return CurrentApp.RcvrCalModule; }
        }

        private static MTEnum.PortNumberEnum PortOf(string itemName)
        {
            // The port digit is the fourth character from the end. For "rcvrPort3Sel" (length 12),
            // index 8 is '3'; for "srcPort2Sel" (length 11), index 7 is '2'. '1' and any other
            // character give Port1.
            switch (itemName[itemName.Length - 4])
            {
                case '2': return MTEnum.PortNumberEnum.Port2;
                case '3': return MTEnum.PortNumberEnum.Port3;
                case '4': return MTEnum.PortNumberEnum.Port4;
                default: return MTEnum.PortNumberEnum.Port1;
            }
        }

        private void SelectPort(string prefix, MTEnum.PortNumberEnum port)
        {
            // Reverse of PortOf: Port2 to 4 map to their digit and every other value to 1.
            // "srcPort" with Port3 looks up the item named "srcPort3Sel" by key in
            // rMenuStrip.Items.
            int n = port == MTEnum.PortNumberEnum.Port2 ? 2 : port == MTEnum.PortNumberEnum.Port3 ? 3 : port == MTEnum.PortNumberEnum.Port4 ? 4 : 1;
            ((SubRMenuItem)rMenuStrip.Items[prefix + n + "Sel"]).RadioSelected = true;
        }

        protected override void updateLocalVariables()
        {
            // Ports 3 and 4 are offered only where the instrument (or its external test set) has them.
            int ports = SystemControl.Configuration.IsExternalPortsTestSetOn ? SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal : SystemControl.Configuration.MaxInternalPortIntVal;
            rcvrPort3Sel.Visible = rcvrPort3SelSeparator.Visible = srcPort3Sel.Visible = srcPort3SelSeparator.Visible = ports > 2;
            rcvrPort4Sel.Visible = rcvrPort4SelSeparator.Visible = srcPort4Sel.Visible = srcPort4SelSeparator.Visible = ports > 3;

            // Any receiver type other than Reference shows as Test.
            if (RcvrCal.ReceiverTypeSelected == MTEnum.MeasChannelEnum.Reference)
                refRcvrSel.RadioSelected = true;
            else
                testRcvrSel.RadioSelected = true;
            SelectPort("rcvrPort", RcvrCal.ReceiverPortSelected);
            SelectPort("srcPort", RcvrCal.DrivingPortSelected);
            // Perform Cal is clickable only while the module is not in its receiver cal state.
            performCalFunc.Enabled = !RcvrCal.InRcvrCalState;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscription runs first, before this menu's own handlers are attached.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                RcvrCal.ReceiverTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>>(RcvrCal_ReceiverTypeChangedEvent);
                RcvrCal.ReceiverPortChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(RcvrCal_PortChangedEvent);
                // Both port events share one handler because any change triggers a full reread of
                // module state.
                RcvrCal.DrivingPortChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(RcvrCal_PortChangedEvent);
                RcvrCal.CompleteNeededMeasurementEvent += new EventHandler(RcvrCal_CompleteNeededMeasurementEvent);
                // Refreshes right after subscribing, so a menu shown again reflects module changes
                // made while it was away.
                updateLocalVariables();
            }
            else
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method.
                RcvrCal.ReceiverTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>>(RcvrCal_ReceiverTypeChangedEvent);
                RcvrCal.ReceiverPortChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(RcvrCal_PortChangedEvent);
                RcvrCal.DrivingPortChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>>(RcvrCal_PortChangedEvent);
                RcvrCal.CompleteNeededMeasurementEvent -= new EventHandler(RcvrCal_CompleteNeededMeasurementEvent);
            }
        }

        void RcvrCal_ReceiverTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.MeasChannelEnum> e)
        {
            updateLocalVariables();
        }

        void RcvrCal_PortChangedEvent(object sender, ThreeParamEventArgs<MTEnum.PortNumberEnum> e)
        {
            updateLocalVariables();
        }

        void RcvrCal_CompleteNeededMeasurementEvent(object sender, EventArgs e)
        {
            // The measurement is done: the cal can be performed again.
            performCalFunc.Enabled = true;
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Exact names are tested before the prefixes; StartsWith("rcvrPort") and
                // StartsWith("srcPort") cover the four port items of each group.
                if (item.Name == "testRcvrSel")
                    RcvrCal.ReceiverTypeSelected = MTEnum.MeasChannelEnum.Test;
                else if (item.Name == "refRcvrSel")
                    RcvrCal.ReceiverTypeSelected = MTEnum.MeasChannelEnum.Reference;
                else if (item.Name.StartsWith("rcvrPort"))
                    RcvrCal.ReceiverPortSelected = PortOf(item.Name);
                else if (item.Name.StartsWith("srcPort"))
                    RcvrCal.DrivingPortSelected = PortOf(item.Name);
                else if (item.Name == "performCalFunc")
                {
                    // Disabled before the call so a second click cannot start another cal while
                    // this one runs.
                    performCalFunc.Enabled = false;
                    // Passes the module its own current selections, which the radios above have
                    // already set.
                    RcvrCal.PerformRcvrCal(RcvrCal.ReceiverTypeSelected, RcvrCal.ReceiverPortSelected, RcvrCal.DrivingPortSelected);
                }
            }
            catch (Exception ex)
            {
                // A failed start re-enables Perform Cal, so the user can retry.
                performCalFunc.Enabled = true;
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // Set in finally, so it happens after every click, including ones that only logged
                // an exception.
                SendCommit = true;
            }
        }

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
        /// Designer defaults (Test Receiver, Receiver Port 1, Source Port 1 selected) are
        /// overwritten by updateLocalVariables once the menu subscribes. Radios exclude one another
        /// through the group names rcvrTypeGroup, rcvrPortGroup and srcPortGroup.
        /// </summary>
        private void InitializeComponent()
        {
            this.testRcvrSel = new SubRMenuItem();
            this.testRcvrSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refRcvrSel = new SubRMenuItem();
            this.refRcvrSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrPort1Sel = new SubRMenuItem();
            this.rcvrPort1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrPort2Sel = new SubRMenuItem();
            this.rcvrPort2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrPort3Sel = new SubRMenuItem();
            this.rcvrPort3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrPort4Sel = new SubRMenuItem();
            this.rcvrPort4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcPort1Sel = new SubRMenuItem();
            this.srcPort1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcPort2Sel = new SubRMenuItem();
            this.srcPort2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcPort3Sel = new SubRMenuItem();
            this.srcPort3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.srcPort4Sel = new SubRMenuItem();
            this.srcPort4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performCalFunc = new SubRMenuItem();
            this.performCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Receiver Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testRcvrSel,
            this.testRcvrSelSeparator,
            this.refRcvrSel,
            this.refRcvrSelSeparator,
            this.rcvrPort1Sel,
            this.rcvrPort1SelSeparator,
            this.rcvrPort2Sel,
            this.rcvrPort2SelSeparator,
            this.rcvrPort3Sel,
            this.rcvrPort3SelSeparator,
            this.rcvrPort4Sel,
            this.rcvrPort4SelSeparator,
            this.srcPort1Sel,
            this.srcPort1SelSeparator,
            this.srcPort2Sel,
            this.srcPort2SelSeparator,
            this.srcPort3Sel,
            this.srcPort3SelSeparator,
            this.srcPort4Sel,
            this.srcPort4SelSeparator,
            this.performCalFunc,
            this.performCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 752);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // testRcvrSel
            // 
            this.testRcvrSel.AutoSize = false;
            this.testRcvrSel.Name = "testRcvrSel";
            this.testRcvrSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testRcvrSel.ParamLabel = "Test Receiver";
            this.testRcvrSel.Size = new System.Drawing.Size(198, 58);
            this.testRcvrSel.Text = "Test Receiver";
            this.testRcvrSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.testRcvrSel.IsRadio = true;
            this.testRcvrSel.ShowRadio = true;
            this.testRcvrSel.RadioGroupName = "rcvrTypeGroup";
            this.testRcvrSel.RadioSelected = true;
            // 
            // testRcvrSelSeparator
            // 
            this.testRcvrSelSeparator.Name = "testRcvrSelSeparator";
            this.testRcvrSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // refRcvrSel
            // 
            this.refRcvrSel.AutoSize = false;
            this.refRcvrSel.Name = "refRcvrSel";
            this.refRcvrSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refRcvrSel.ParamLabel = "Reference Receiver";
            this.refRcvrSel.Size = new System.Drawing.Size(198, 58);
            this.refRcvrSel.Text = "Reference Receiver";
            this.refRcvrSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refRcvrSel.IsRadio = true;
            this.refRcvrSel.ShowRadio = true;
            this.refRcvrSel.RadioGroupName = "rcvrTypeGroup";
            this.refRcvrSel.RadioSelected = false;
            // 
            // refRcvrSelSeparator
            // 
            this.refRcvrSelSeparator.Name = "refRcvrSelSeparator";
            this.refRcvrSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrPort1Sel
            // 
            this.rcvrPort1Sel.AutoSize = false;
            this.rcvrPort1Sel.Name = "rcvrPort1Sel";
            this.rcvrPort1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrPort1Sel.ParamLabel = "Receiver Port 1";
            this.rcvrPort1Sel.Size = new System.Drawing.Size(198, 58);
            this.rcvrPort1Sel.Text = "Receiver Port 1";
            this.rcvrPort1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rcvrPort1Sel.IsRadio = true;
            this.rcvrPort1Sel.ShowRadio = true;
            this.rcvrPort1Sel.RadioGroupName = "rcvrPortGroup";
            this.rcvrPort1Sel.RadioSelected = true;
            // 
            // rcvrPort1SelSeparator
            // 
            this.rcvrPort1SelSeparator.Name = "rcvrPort1SelSeparator";
            this.rcvrPort1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrPort2Sel
            // 
            this.rcvrPort2Sel.AutoSize = false;
            this.rcvrPort2Sel.Name = "rcvrPort2Sel";
            this.rcvrPort2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrPort2Sel.ParamLabel = "Receiver Port 2";
            this.rcvrPort2Sel.Size = new System.Drawing.Size(198, 58);
            this.rcvrPort2Sel.Text = "Receiver Port 2";
            this.rcvrPort2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rcvrPort2Sel.IsRadio = true;
            this.rcvrPort2Sel.ShowRadio = true;
            this.rcvrPort2Sel.RadioGroupName = "rcvrPortGroup";
            this.rcvrPort2Sel.RadioSelected = false;
            // 
            // rcvrPort2SelSeparator
            // 
            this.rcvrPort2SelSeparator.Name = "rcvrPort2SelSeparator";
            this.rcvrPort2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrPort3Sel
            // 
            this.rcvrPort3Sel.AutoSize = false;
            this.rcvrPort3Sel.Name = "rcvrPort3Sel";
            this.rcvrPort3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrPort3Sel.ParamLabel = "Receiver Port 3";
            this.rcvrPort3Sel.Size = new System.Drawing.Size(198, 58);
            this.rcvrPort3Sel.Text = "Receiver Port 3";
            this.rcvrPort3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rcvrPort3Sel.IsRadio = true;
            this.rcvrPort3Sel.ShowRadio = true;
            this.rcvrPort3Sel.RadioGroupName = "rcvrPortGroup";
            this.rcvrPort3Sel.RadioSelected = false;
            // 
            // rcvrPort3SelSeparator
            // 
            this.rcvrPort3SelSeparator.Name = "rcvrPort3SelSeparator";
            this.rcvrPort3SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rcvrPort4Sel
            // 
            this.rcvrPort4Sel.AutoSize = false;
            this.rcvrPort4Sel.Name = "rcvrPort4Sel";
            this.rcvrPort4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrPort4Sel.ParamLabel = "Receiver Port 4";
            this.rcvrPort4Sel.Size = new System.Drawing.Size(198, 58);
            this.rcvrPort4Sel.Text = "Receiver Port 4";
            this.rcvrPort4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rcvrPort4Sel.IsRadio = true;
            this.rcvrPort4Sel.ShowRadio = true;
            this.rcvrPort4Sel.RadioGroupName = "rcvrPortGroup";
            this.rcvrPort4Sel.RadioSelected = false;
            // 
            // rcvrPort4SelSeparator
            // 
            this.rcvrPort4SelSeparator.Name = "rcvrPort4SelSeparator";
            this.rcvrPort4SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // srcPort1Sel
            // 
            this.srcPort1Sel.AutoSize = false;
            this.srcPort1Sel.Name = "srcPort1Sel";
            this.srcPort1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcPort1Sel.ParamLabel = "Source Port 1";
            this.srcPort1Sel.Size = new System.Drawing.Size(198, 58);
            this.srcPort1Sel.Text = "Source Port 1";
            this.srcPort1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.srcPort1Sel.IsRadio = true;
            this.srcPort1Sel.ShowRadio = true;
            this.srcPort1Sel.RadioGroupName = "srcPortGroup";
            this.srcPort1Sel.RadioSelected = true;
            // 
            // srcPort1SelSeparator
            // 
            this.srcPort1SelSeparator.Name = "srcPort1SelSeparator";
            this.srcPort1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // srcPort2Sel
            // 
            this.srcPort2Sel.AutoSize = false;
            this.srcPort2Sel.Name = "srcPort2Sel";
            this.srcPort2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcPort2Sel.ParamLabel = "Source Port 2";
            this.srcPort2Sel.Size = new System.Drawing.Size(198, 58);
            this.srcPort2Sel.Text = "Source Port 2";
            this.srcPort2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.srcPort2Sel.IsRadio = true;
            this.srcPort2Sel.ShowRadio = true;
            this.srcPort2Sel.RadioGroupName = "srcPortGroup";
            this.srcPort2Sel.RadioSelected = false;
            // 
            // srcPort2SelSeparator
            // 
            this.srcPort2SelSeparator.Name = "srcPort2SelSeparator";
            this.srcPort2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // srcPort3Sel
            // 
            this.srcPort3Sel.AutoSize = false;
            this.srcPort3Sel.Name = "srcPort3Sel";
            this.srcPort3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcPort3Sel.ParamLabel = "Source Port 3";
            this.srcPort3Sel.Size = new System.Drawing.Size(198, 58);
            this.srcPort3Sel.Text = "Source Port 3";
            this.srcPort3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.srcPort3Sel.IsRadio = true;
            this.srcPort3Sel.ShowRadio = true;
            this.srcPort3Sel.RadioGroupName = "srcPortGroup";
            this.srcPort3Sel.RadioSelected = false;
            // 
            // srcPort3SelSeparator
            // 
            this.srcPort3SelSeparator.Name = "srcPort3SelSeparator";
            this.srcPort3SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // srcPort4Sel
            // 
            this.srcPort4Sel.AutoSize = false;
            this.srcPort4Sel.Name = "srcPort4Sel";
            this.srcPort4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.srcPort4Sel.ParamLabel = "Source Port 4";
            this.srcPort4Sel.Size = new System.Drawing.Size(198, 58);
            this.srcPort4Sel.Text = "Source Port 4";
            this.srcPort4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.srcPort4Sel.IsRadio = true;
            this.srcPort4Sel.ShowRadio = true;
            this.srcPort4Sel.RadioGroupName = "srcPortGroup";
            this.srcPort4Sel.RadioSelected = false;
            // 
            // srcPort4SelSeparator
            // 
            this.srcPort4SelSeparator.Name = "srcPort4SelSeparator";
            this.srcPort4SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // performCalFunc
            // 
            this.performCalFunc.AutoSize = false;
            this.performCalFunc.Name = "performCalFunc";
            this.performCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performCalFunc.ParamLabel = "Perform Cal";
            this.performCalFunc.Size = new System.Drawing.Size(198, 58);
            this.performCalFunc.Text = "Perform Cal";
            this.performCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performCalFuncSeparator
            // 
            this.performCalFuncSeparator.Name = "performCalFuncSeparator";
            this.performCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PerformRcvrCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PerformRcvrCalMenu";
            this.Name = "PerformRcvrCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Receiver Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
