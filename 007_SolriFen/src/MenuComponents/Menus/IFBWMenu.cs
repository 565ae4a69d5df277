/*
 * Presents intermediate-frequency bandwidth choices as a scrollable column of radio-style menu
 * items, grouped into megahertz, kilohertz and hertz bands, and keeps them in step with the IFBW
 * setting held by CurrentApp. A click is resolved by the item's Name into an IFBWEnum value, or a
 * numeric value for the two sub-hertz items, and written back to CurrentApp, after which
 * SendCommit is set. Changes flowing the other way arrive through IFBWEvent or
 * updateLocalVariables. Both store the value in the ifbw field and call SetIFBW to mark the
 * matching item. SubscribeEvents must run with true before the menu follows outside changes, and
 * that call also pulls in the current value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Derives from BaseMenuControl, which supplies CurrentApp, SendCommit, the title, return and
    /// item strips, the scrolling panel and the virtual hooks overridden here.
    /// </summary>
    public class IFBWMenu : BaseMenuControl
    {
        /// <summary>
        /// Cached bandwidth last reported by CurrentApp. It is written only by updateLocalVariables
        /// and CurrentApp_IFBWEvent, so a click does not change it. MenuItem_Click reads it as the
        /// fallback value.
        /// </summary>
        private MTEnum.IFBWEnum ifbw;

        /// <summary>
        /// Builds the items, separators and their Click wiring with every item unselected; nothing
        /// is marked until SubscribeEvents(true) loads the current value.
        /// </summary>
        public IFBWMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks the one item that matches the given value. A value with no case leaves every item
        /// as it was, and this method never clears other items itself.
        /// </summary>
        private void SetIFBW(MTEnum.IFBWEnum ifbw)
        {
            switch (ifbw)
            {
                case MTEnum.IFBWEnum.H100:
                    oneHundredHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K100:
                    oneHundredKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H10:
                    tenHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K10:
                    tenKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H1:
                    oneHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K1:
                    oneKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.M1:
                    oneMegaHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K200:
                    // Items guarded by a null check are ones InitializeComponent does not create,
                    // so their fields stay null. For such a value, for example K200, the guard
                    // skips the assignment and nothing on screen changes.
                    if (twoHundredKiloHertzSel != null) twoHundredKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H200:
                    if (twoHundredHertzSel != null) twoHundredHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K20:
                    if (twentyKiloHertzSel != null) twentyKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H20:
                    if (twentyHertzSel != null) twentyHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K2:
                    if (twoKiloHertzSel != null) twoKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H2:
                    if (twoHertzSel != null) twoHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H300:
                    // Unguarded cases name items that InitializeComponent builds, so these fields
                    // are set by the time SetIFBW runs from updateLocalVariables or the event
                    // handler.
                    threeHundredHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K300:
                    threeHundredKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H30:
                    thirtyHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K30:
                    thirtyKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H3:
                    threeHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K3:
                    threeKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H500:
                    if (fiveHundredHertzSel != null) fiveHundredHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K500:
                    if (fiveHundredKiloHertzSel != null) fiveHundredKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H50:
                    if (fiftyHertzSel != null) fiftyHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K50:
                    if (fiftyKiloHertzSel != null) fiftyKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H5:
                    if (fiveHertzSel != null) fiveHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K5:
                    if (fiveKiloHertzSel != null) fiveKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H700:
                    if (sevenHundredHertzSel != null) sevenHundredHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K700:
                    if (sevenHundredKiloHertzSel != null) sevenHundredKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H70:
                    if (seventyHertzSel != null) seventyHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K70:
                    if (seventyKiloHertzSel != null) seventyKiloHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.H7:
                    if (sevenHertzSel != null) sevenHertzSel.RadioSelected = true;
                    break;
                case MTEnum.IFBWEnum.K7:
                    if (sevenKiloHertzSel != null) sevenKiloHertzSel.RadioSelected = true;
                    break;
            }// SWITCH
        }// SetIFBW

        /// <summary>
        /// Shared Click handler for every built item. The item's Name picks the value, the item is
        /// marked at once, and the value is pushed to CurrentApp.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts from the cached value, so a Name that matches no case writes the current
                // bandwidth back unchanged instead of some default.
                MTEnum.IFBWEnum selIFBW = ifbw;
                // Matching is by the Name string set in InitializeComponent, so changing an item's
                // Name without changing its case makes clicks on it fall through to the cached
                // value. A sender that is not a BaseRMenuItem throws InvalidCastException, which
                // is caught below.
                switch (((BaseRMenuItem)sender).Name)
                {
                    case "oneMegaHertzSel":
                        oneMegaHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.M1;
                        break;
                    case "sevenHundredKiloHertzSel":
                        sevenHundredKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K700;
                        break;
                    case "fiveHundredKiloHertzSel":
                        fiveHundredKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K500;
                        break;
                    case "threeHundredKiloHertzSel":
                        threeHundredKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K300;
                        break;
                    case "twoHundredKiloHertzSel":
                        twoHundredKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K200;
                        break;
                    case "twoHundredHertzSel":
                        twoHundredHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H200;
                        break;
                    case "twentyKiloHertzSel":
                        twentyKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K20;
                        break;
                    case "twentyHertzSel":
                        twentyHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H20;
                        break;
                    case "twoKiloHertzSel":
                        twoKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K2;
                        break;
                    case "twoHertzSel":
                        twoHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H2;
                        break;
                    case "oneHundredKiloHertzSel":
                        oneHundredKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K100;
                        break;
                    case "seventyKiloHertzSel":
                        seventyKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K70;
                        break;
                    case "fiftyKiloHertzSel":
                        fiftyKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K50;
                        break;
                    case "thirtyKiloHertzSel":
                        thirtyKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K30;
                        break;
                    case "tenKiloHertzSel":
                        tenKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K10;
                        break;
                    case "sevenKiloHertzSel":
                        sevenKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K7;
                        break;
                    case "fiveKiloHertzSel":
                        fiveKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K5;
                        break;
                    case "threeKiloHertzSel":
                        threeKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K3;
                        break;
                    case "oneKiloHertzSel":
                        oneKiloHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.K1;
                        break;
                    case "sevenHundredHertzSel":
                        sevenHundredHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H700;
                        break;
                    case "fiveHundredHertzSel":
                        fiveHundredHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H500;
                        break;
                    case "threeHundredHertzSel":
                        threeHundredHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H300;
                        break;
                    case "oneHundredHertzSel":
                        oneHundredHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H100;
                        break;
                    case "seventyHertzSel":
                        seventyHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H70;
                        break;
                    case "fiftyHertzSel":
                        fiftyHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H50;
                        break;
                    case "thirtyHertzSel":
                        thirtyHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H30;
                        break;
                    case "tenHertzSel":
                        tenHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H10;
                        break;
                    case "sevenHertzSel":
                        sevenHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H7;
                        break;
                    case "fiveHertzSel":
                        fiveHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H5;
                        break;
                    case "threeHertzSel":
                        threeHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H3;
                        break;
                    case "oneHertzSel":
                        oneHertzSel.RadioSelected = true;
                        selIFBW = MTEnum.IFBWEnum.H1;
                        break;
                    // No step names a bandwidth below 1 Hz, so these are sent in hertz for the
                    // middle tier to apply or refuse; the finally still requests the commit.
                    case "pointThreeHertzSel":
                        pointThreeHertzSel.RadioSelected = true;
                        CurrentApp.IFBWVal = 0.3;
                        // Returning here skips the enum assignment below, which would otherwise
                        // replace the numeric value just sent with selIFBW, still holding the
                        // cached enum.
                        return;
                    case "pointOneHertzSel":
                        pointOneHertzSel.RadioSelected = true;
                        CurrentApp.IFBWVal = 0.1;
                        return;
                }// SWITCH
                // Reached only after an enum case or an unmatched Name. For example, clicking the
                // 3 KHz item sets K3 here.
                CurrentApp.IFBW = selIFBW;
            }
            catch (Exception ex)
            {
                // Errors are written to the console and not rethrown, so an item marked before the
                // failure stays marked even if the assignment to CurrentApp threw.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Also runs after a caught exception, so a click whose assignment failed still
                // raises SendCommit.
                SendCommit = true;
            }
        }// MenuItem_Click

        /// <summary>
        /// Refreshes the cache from CurrentApp.IFBW and marks the matching item before the base
        /// class refreshes its own state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            ifbw = CurrentApp.IFBW;
            SetIFBW(ifbw);
            base.updateLocalVariables();
        }// updateLocalVariables

        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are handled first, whatever the flag.
            base.SubscribeEvents(subscribe); //defined in BaseMenuControl
            if (subscribe)
            {
                // The handler is attached before updateLocalVariables runs, so a change raised
                // after the read is not missed. The read itself covers the value already set
                // before subscribing.
                CurrentApp.IFBWEvent += new EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>>(CurrentApp_IFBWEvent);
                // Update all local varialbes with current values
                updateLocalVariables();
            }
            else
            {
                // A new delegate for the same instance method compares equal to the one attached
                // earlier, so -= removes that handler.
                CurrentApp.IFBWEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>>(CurrentApp_IFBWEvent);
            }
        }// SubscribeEvents

        /// <summary>
        /// Keeps the cache and the marked item in line with a bandwidth change reported by
        /// CurrentApp. Only ParamValue is read from the event arguments.
        /// </summary>
        private void CurrentApp_IFBWEvent(object sender, ThreeParamEventArgs<MTEnum.IFBWEnum> e)
        {
            ifbw = e.ParamValue;
            SetIFBW(ifbw);
        }// CurrentApp_IFBWEvent

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so this branch is skipped and only the base
            // disposal does any work.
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
            this.oneMegaHertzSel = new SubRMenuItem();
            this.oneMegaHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.threeHundredKiloHertzSel = new SubRMenuItem();
            this.threeHundredKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.megaHertzGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.oneHundredKiloHertzSel = new SubRMenuItem();
            this.oneHundredKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thirtyKiloHertzSel = new SubRMenuItem();
            this.thirtyKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tenKiloHertzSel = new SubRMenuItem();
            this.tenKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.threeKiloHertzSel = new SubRMenuItem();
            this.threeKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.oneKiloHertzSel = new SubRMenuItem();
            this.oneKiloHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kiloHertzGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.threeHundredHertzSel = new SubRMenuItem();
            this.threeHundredHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thirtyHertzSel = new SubRMenuItem();
            this.thirtyHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tenHertzSel = new SubRMenuItem();
            this.tenHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.threeHertzSel = new SubRMenuItem();
            this.threeHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.oneHertzSel = new SubRMenuItem();
            this.oneHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hertzGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.oneHundredHertzSel = new SubRMenuItem();
            this.oneHundredHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pointOneHertzSel = new SubRMenuItem();
            this.pointOneHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pointThreeHertzSel = new SubRMenuItem();
            this.pointThreeHertzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "IFBW";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 48);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneMegaHertzSel,
            this.oneMegaHertzSelSeparator,
            this.megaHertzGroupSeparator,
            this.threeHundredKiloHertzSel,
            this.threeHundredKiloHertzSelSeparator,
            this.oneHundredKiloHertzSel,
            this.oneHundredKiloHertzSelSeparator,
            this.thirtyKiloHertzSel,
            this.thirtyKiloHertzSelSeparator,
            this.tenKiloHertzSel,
            this.tenKiloHertzSelSeparator,
            this.threeKiloHertzSel,
            this.threeKiloHertzSelSeparator,
            this.oneKiloHertzSel,
            this.oneKiloHertzSelSeparator,
            this.kiloHertzGroupSeparator,
            this.threeHundredHertzSel,
            this.threeHundredHertzSelSeparator,
            this.oneHundredHertzSel,
            this.oneHundredHertzSelSeparator,
            this.thirtyHertzSel,
            this.thirtyHertzSelSeparator,
            this.tenHertzSel,
            this.tenHertzSelSeparator,
            this.threeHertzSel,
            this.threeHertzSelSeparator,
            this.oneHertzSel,
            this.oneHertzSelSeparator,
            this.hertzGroupSeparator,
            this.pointThreeHertzSel,
            this.pointThreeHertzSelSeparator,
            this.pointOneHertzSel,
            this.pointOneHertzSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1130);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 41);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 586);
            // 
            // oneMegaHertzSel
            // 
            this.oneMegaHertzSel.ActiveItem = false;
            this.oneMegaHertzSel.AutoSize = false;
            this.oneMegaHertzSel.IsRadio = true;
            this.oneMegaHertzSel.Name = "oneMegaHertzSel";
            this.oneMegaHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneMegaHertzSel.ParamLabel = "1 MHz";
            this.oneMegaHertzSel.RadioGroupName = "IFBWSelection";
            this.oneMegaHertzSel.RadioSelected = false;
            this.oneMegaHertzSel.ShowHasSubMenu = false;
            this.oneMegaHertzSel.Size = new System.Drawing.Size(180, 65);
            this.oneMegaHertzSel.SubMenuName = null;
            this.oneMegaHertzSel.Text = "1 MHz";
            this.oneMegaHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneMegaHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oneMegaHertzSelSeparator
            // 
            this.oneMegaHertzSelSeparator.Name = "oneMegaHertzSelSeparator";
            this.oneMegaHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // threeHundredKiloHertzSel
            // 
            this.threeHundredKiloHertzSel.ActiveItem = false;
            this.threeHundredKiloHertzSel.AutoSize = false;
            this.threeHundredKiloHertzSel.IsRadio = true;
            this.threeHundredKiloHertzSel.Name = "threeHundredKiloHertzSel";
            this.threeHundredKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.threeHundredKiloHertzSel.ParamLabel = "300 KHz";
            this.threeHundredKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.threeHundredKiloHertzSel.RadioSelected = false;
            this.threeHundredKiloHertzSel.ShowHasSubMenu = false;
            this.threeHundredKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.threeHundredKiloHertzSel.SubMenuName = null;
            this.threeHundredKiloHertzSel.Text = "300 KHz";
            this.threeHundredKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.threeHundredKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // threeHundredKiloHertzSelSeparator
            // 
            this.threeHundredKiloHertzSelSeparator.Name = "threeHundredKiloHertzSelSeparator";
            this.threeHundredKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // megaHertzGroupSeparator
            // 
            this.megaHertzGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.megaHertzGroupSeparator.Name = "megaHertzGroupSeparator";
            this.megaHertzGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // oneHundredKiloHertzSel
            // 
            this.oneHundredKiloHertzSel.ActiveItem = false;
            this.oneHundredKiloHertzSel.AutoSize = false;
            this.oneHundredKiloHertzSel.IsRadio = true;
            this.oneHundredKiloHertzSel.Name = "oneHundredKiloHertzSel";
            this.oneHundredKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneHundredKiloHertzSel.ParamLabel = "100 KHz";
            this.oneHundredKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.oneHundredKiloHertzSel.RadioSelected = false;
            this.oneHundredKiloHertzSel.ShowHasSubMenu = false;
            this.oneHundredKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.oneHundredKiloHertzSel.SubMenuName = null;
            this.oneHundredKiloHertzSel.Text = "100 KHz";
            this.oneHundredKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneHundredKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oneHundredKiloHertzSelSeparator
            // 
            this.oneHundredKiloHertzSelSeparator.Name = "oneHundredKiloHertzSelSeparator";
            this.oneHundredKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thirtyKiloHertzSel
            // 
            this.thirtyKiloHertzSel.ActiveItem = false;
            this.thirtyKiloHertzSel.AutoSize = false;
            this.thirtyKiloHertzSel.IsRadio = true;
            this.thirtyKiloHertzSel.Name = "thirtyKiloHertzSel";
            this.thirtyKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thirtyKiloHertzSel.ParamLabel = "30 KHz";
            this.thirtyKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.thirtyKiloHertzSel.RadioSelected = false;
            this.thirtyKiloHertzSel.ShowHasSubMenu = false;
            this.thirtyKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.thirtyKiloHertzSel.SubMenuName = null;
            this.thirtyKiloHertzSel.Text = "30 KHz";
            this.thirtyKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thirtyKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // thirtyKiloHertzSelSeparator
            // 
            this.thirtyKiloHertzSelSeparator.Name = "thirtyKiloHertzSelSeparator";
            this.thirtyKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // tenKiloHertzSel
            // 
            this.tenKiloHertzSel.ActiveItem = false;
            this.tenKiloHertzSel.AutoSize = false;
            this.tenKiloHertzSel.IsRadio = true;
            this.tenKiloHertzSel.Name = "tenKiloHertzSel";
            this.tenKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tenKiloHertzSel.ParamLabel = "10 KHz";
            this.tenKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.tenKiloHertzSel.RadioSelected = false;
            this.tenKiloHertzSel.ShowHasSubMenu = false;
            this.tenKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.tenKiloHertzSel.SubMenuName = null;
            this.tenKiloHertzSel.Text = "10 KHz";
            this.tenKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tenKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // tenKiloHertzSelSeparator
            // 
            this.tenKiloHertzSelSeparator.Name = "tenKiloHertzSelSeparator";
            this.tenKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // threeKiloHertzSel
            // 
            this.threeKiloHertzSel.ActiveItem = false;
            this.threeKiloHertzSel.AutoSize = false;
            this.threeKiloHertzSel.IsRadio = true;
            this.threeKiloHertzSel.Name = "threeKiloHertzSel";
            this.threeKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.threeKiloHertzSel.ParamLabel = "3 KHz";
            this.threeKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.threeKiloHertzSel.RadioSelected = false;
            this.threeKiloHertzSel.ShowHasSubMenu = false;
            this.threeKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.threeKiloHertzSel.SubMenuName = null;
            this.threeKiloHertzSel.Text = "3 KHz";
            this.threeKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.threeKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // threeKiloHertzSelSeparator
            // 
            this.threeKiloHertzSelSeparator.Name = "threeKiloHertzSelSeparator";
            this.threeKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // oneKiloHertzSel
            // 
            this.oneKiloHertzSel.ActiveItem = false;
            this.oneKiloHertzSel.AutoSize = false;
            this.oneKiloHertzSel.IsRadio = true;
            this.oneKiloHertzSel.Name = "oneKiloHertzSel";
            this.oneKiloHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneKiloHertzSel.ParamLabel = "1 KHz";
            this.oneKiloHertzSel.RadioGroupName = "IFBWSelection";
            this.oneKiloHertzSel.RadioSelected = false;
            this.oneKiloHertzSel.ShowHasSubMenu = false;
            this.oneKiloHertzSel.Size = new System.Drawing.Size(180, 65);
            this.oneKiloHertzSel.SubMenuName = null;
            this.oneKiloHertzSel.Text = "1 KHz";
            this.oneKiloHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneKiloHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oneKiloHertzSelSeparator
            // 
            this.oneKiloHertzSelSeparator.Name = "oneKiloHertzSelSeparator";
            this.oneKiloHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // kiloHertzGroupSeparator
            // 
            this.kiloHertzGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.kiloHertzGroupSeparator.Name = "kiloHertzGroupSeparator";
            this.kiloHertzGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // threeHundredHertzSel
            // 
            this.threeHundredHertzSel.ActiveItem = false;
            this.threeHundredHertzSel.AutoSize = false;
            this.threeHundredHertzSel.IsRadio = true;
            this.threeHundredHertzSel.Name = "threeHundredHertzSel";
            this.threeHundredHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.threeHundredHertzSel.ParamLabel = "300 Hz";
            this.threeHundredHertzSel.RadioGroupName = "IFBWSelection";
            this.threeHundredHertzSel.RadioSelected = false;
            this.threeHundredHertzSel.ShowHasSubMenu = false;
            this.threeHundredHertzSel.Size = new System.Drawing.Size(180, 65);
            this.threeHundredHertzSel.SubMenuName = null;
            this.threeHundredHertzSel.Text = "300 Hz";
            this.threeHundredHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.threeHundredHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // threeHundredHertzSelSeparator
            // 
            this.threeHundredHertzSelSeparator.Name = "threeHundredHertzSelSeparator";
            this.threeHundredHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thirtyHertzSel
            // 
            this.thirtyHertzSel.ActiveItem = false;
            this.thirtyHertzSel.AutoSize = false;
            this.thirtyHertzSel.IsRadio = true;
            this.thirtyHertzSel.Name = "thirtyHertzSel";
            this.thirtyHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thirtyHertzSel.ParamLabel = "30 Hz";
            this.thirtyHertzSel.RadioGroupName = "IFBWSelection";
            this.thirtyHertzSel.RadioSelected = false;
            this.thirtyHertzSel.ShowHasSubMenu = false;
            this.thirtyHertzSel.Size = new System.Drawing.Size(180, 65);
            this.thirtyHertzSel.SubMenuName = null;
            this.thirtyHertzSel.Text = "30 Hz";
            this.thirtyHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thirtyHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // thirtyHertzSelSeparator
            // 
            this.thirtyHertzSelSeparator.Name = "thirtyHertzSelSeparator";
            this.thirtyHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // tenHertzSel
            // 
            this.tenHertzSel.ActiveItem = false;
            this.tenHertzSel.AutoSize = false;
            this.tenHertzSel.IsRadio = true;
            this.tenHertzSel.Name = "tenHertzSel";
            this.tenHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tenHertzSel.ParamLabel = "10 Hz";
            this.tenHertzSel.RadioGroupName = "IFBWSelection";
            this.tenHertzSel.RadioSelected = false;
            this.tenHertzSel.ShowHasSubMenu = false;
            this.tenHertzSel.Size = new System.Drawing.Size(180, 65);
            this.tenHertzSel.SubMenuName = null;
            this.tenHertzSel.Text = "10 Hz";
            this.tenHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tenHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // tenHertzSelSeparator
            // 
            this.tenHertzSelSeparator.Name = "tenHertzSelSeparator";
            this.tenHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // threeHertzSel
            // 
            this.threeHertzSel.ActiveItem = false;
            this.threeHertzSel.AutoSize = false;
            this.threeHertzSel.IsRadio = true;
            this.threeHertzSel.Name = "threeHertzSel";
            this.threeHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.threeHertzSel.ParamLabel = "3 Hz";
            this.threeHertzSel.RadioGroupName = "IFBWSelection";
            this.threeHertzSel.RadioSelected = false;
            this.threeHertzSel.ShowHasSubMenu = false;
            this.threeHertzSel.Size = new System.Drawing.Size(180, 65);
            this.threeHertzSel.SubMenuName = null;
            this.threeHertzSel.Text = "3 Hz";
            this.threeHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.threeHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // threeHertzSelSeparator
            // 
            this.threeHertzSelSeparator.Name = "threeHertzSelSeparator";
            this.threeHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // oneHertzSel
            // 
            this.oneHertzSel.ActiveItem = false;
            this.oneHertzSel.AutoSize = false;
            this.oneHertzSel.IsRadio = true;
            this.oneHertzSel.Name = "oneHertzSel";
            this.oneHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneHertzSel.ParamLabel = "1 Hz";
            this.oneHertzSel.RadioGroupName = "IFBWSelection";
            this.oneHertzSel.RadioSelected = false;
            this.oneHertzSel.ShowHasSubMenu = false;
            this.oneHertzSel.Size = new System.Drawing.Size(180, 65);
            this.oneHertzSel.SubMenuName = null;
            this.oneHertzSel.Text = "1 Hz";
            this.oneHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oneHertzSelSeparator
            // 
            this.oneHertzSelSeparator.Name = "oneHertzSelSeparator";
            this.oneHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // hertzGroupSeparator
            // 
            this.hertzGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.hertzGroupSeparator.Name = "hertzGroupSeparator";
            this.hertzGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // oneHundredHertzSel
            // 
            this.oneHundredHertzSel.ActiveItem = false;
            this.oneHundredHertzSel.AutoSize = false;
            this.oneHundredHertzSel.IsRadio = true;
            this.oneHundredHertzSel.Name = "oneHundredHertzSel";
            this.oneHundredHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneHundredHertzSel.ParamLabel = "100 Hz";
            this.oneHundredHertzSel.RadioGroupName = "IFBWSelection";
            this.oneHundredHertzSel.RadioSelected = false;
            this.oneHundredHertzSel.ShowHasSubMenu = false;
            this.oneHundredHertzSel.Size = new System.Drawing.Size(180, 65);
            this.oneHundredHertzSel.SubMenuName = null;
            this.oneHundredHertzSel.Text = "100 Hz";
            this.oneHundredHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneHundredHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // oneHundredHertzSelSeparator
            // 
            this.oneHundredHertzSelSeparator.Name = "oneHundredHerzSelSeparator";
            this.oneHundredHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // pointOneHertzSel
            // 
            this.pointOneHertzSel.ActiveItem = false;
            this.pointOneHertzSel.AutoSize = false;
            this.pointOneHertzSel.IsRadio = true;
            this.pointOneHertzSel.Name = "pointOneHertzSel";
            this.pointOneHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pointOneHertzSel.ParamLabel = "0.1 Hz";
            this.pointOneHertzSel.RadioGroupName = "IFBWSelection";
            this.pointOneHertzSel.RadioSelected = false;
            this.pointOneHertzSel.ShowHasSubMenu = false;
            this.pointOneHertzSel.Size = new System.Drawing.Size(180, 65);
            this.pointOneHertzSel.SubMenuName = null;
            this.pointOneHertzSel.Text = "0.1 Hz";
            this.pointOneHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pointOneHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // pointOneHertzSelSeparator
            // 
            this.pointOneHertzSelSeparator.Name = "pointOneHertzSelSeparator";
            this.pointOneHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // pointThreeHertzSel
            // 
            this.pointThreeHertzSel.ActiveItem = false;
            this.pointThreeHertzSel.AutoSize = false;
            this.pointThreeHertzSel.Name = "pointThreeHertzSel";
            this.pointThreeHertzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pointThreeHertzSel.ParamLabel = "0.3 Hz";
            this.pointThreeHertzSel.RadioGroupName = null;
            this.pointThreeHertzSel.RadioSelected = false;
            this.pointThreeHertzSel.ShowHasSubMenu = false;
            this.pointThreeHertzSel.Size = new System.Drawing.Size(180, 65);
            this.pointThreeHertzSel.SubMenuName = null;
            this.pointThreeHertzSel.Text = "0.3 Hz";
            this.pointThreeHertzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pointThreeHertzSel.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // pointThreeHertzSelSeparator
            // 
            this.pointThreeHertzSelSeparator.Name = "pointThreeHertzSelSeparator";
            this.pointThreeHertzSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // IFBWMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IFBWMenu";
            this.Name = "IFBWMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "IFBW";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Items are declared for more bandwidths than InitializeComponent builds. The built ones
        /// are added to rMenuStrip in order from 1 MHz down to 0.1 Hz, each followed by its own
        /// separator.
        /// </summary>
        private SubRMenuItem oneMegaHertzSel;
        private System.Windows.Forms.ToolStripSeparator oneMegaHertzSelSeparator;
        private SubRMenuItem sevenHundredKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator sevenHundredKiloHertzSelSeparator;
        private SubRMenuItem fiveHundredKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiveHundredKiloHertzSelSeparator;
        private SubRMenuItem threeHundredKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator threeHundredKiloHertzSelSeparator;
        private SubRMenuItem twoHundredKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator twoHundredKiloHertzSelSeparator;
        private SubRMenuItem twoHundredHertzSel;
        private System.Windows.Forms.ToolStripSeparator twoHundredHertzSelSeparator;
        private SubRMenuItem twentyKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator twentyKiloHertzSelSeparator;
        private SubRMenuItem twentyHertzSel;
        private System.Windows.Forms.ToolStripSeparator twentyHertzSelSeparator;
        private SubRMenuItem twoKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator twoKiloHertzSelSeparator;
        private SubRMenuItem twoHertzSel;
        private System.Windows.Forms.ToolStripSeparator twoHertzSelSeparator;
        private SubRMenuItem oneHundredKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator oneHundredKiloHertzSelSeparator;
        private SubRMenuItem seventyKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator seventyKiloHertzSelSeparator;
        private SubRMenuItem fiftyKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiftyKiloHertzSelSeparator;
        private SubRMenuItem thirtyKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator thirtyKiloHertzSelSeparator;
        private SubRMenuItem tenKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator tenKiloHertzSelSeparator;
        private SubRMenuItem sevenKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator sevenKiloHertzSelSeparator;
        private SubRMenuItem fiveKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiveKiloHertzSelSeparator;
        private SubRMenuItem threeKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator threeKiloHertzSelSeparator;
        private SubRMenuItem oneKiloHertzSel;
        private System.Windows.Forms.ToolStripSeparator oneKiloHertzSelSeparator;
        private SubRMenuItem sevenHundredHertzSel;
        private System.Windows.Forms.ToolStripSeparator sevenHundredHertzSelSeparator;
        private SubRMenuItem fiveHundredHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiveHundredHertzSelSeparator;
        private SubRMenuItem threeHundredHertzSel;
        private System.Windows.Forms.ToolStripSeparator threeHundredHertzSelSeparator;
        private SubRMenuItem oneHundredHertzSel;
        private System.Windows.Forms.ToolStripSeparator oneHundredHertzSelSeparator;
        private SubRMenuItem seventyHertzSel;
        private System.Windows.Forms.ToolStripSeparator seventyHertzSelSeparator;
        private SubRMenuItem fiftyHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiftyHertzSelSeparator;
        private SubRMenuItem thirtyHertzSel;
        private System.Windows.Forms.ToolStripSeparator thirtyHertzSelSeparator;
        private SubRMenuItem tenHertzSel;
        private System.Windows.Forms.ToolStripSeparator tenHertzSelSeparator;
        private SubRMenuItem sevenHertzSel;
        private System.Windows.Forms.ToolStripSeparator sevenHertzSelSeparator;
        private SubRMenuItem fiveHertzSel;
        private System.Windows.Forms.ToolStripSeparator fiveHertzSelSeparator;
        private SubRMenuItem threeHertzSel;
        private System.Windows.Forms.ToolStripSeparator threeHertzSelSeparator;
        private SubRMenuItem oneHertzSel;
        private System.Windows.Forms.ToolStripSeparator oneHertzSelSeparator;
        /// <summary>
        /// The two sub-hertz items carry no enum value. MenuItem_Click sends them through
        /// CurrentApp.IFBWVal, and SetIFBW has no case that marks them.
        /// </summary>
        private SubRMenuItem pointOneHertzSel;
        private System.Windows.Forms.ToolStripSeparator pointOneHertzSelSeparator;
        private SubRMenuItem pointThreeHertzSel;
        private System.Windows.Forms.ToolStripSeparator pointThreeHertzSelSeparator;
        /// <summary>
        /// Coloured lines between the megahertz, kilohertz and hertz bands of the list. The
        /// megahertz line is drawn in MediumPurple and the other two in WindowFrame.
        /// </summary>
        private GroupSeparator megaHertzGroupSeparator;
        private GroupSeparator kiloHertzGroupSeparator;
        private GroupSeparator hertzGroupSeparator;

        /// <summary>
        /// Designer container, left null here. Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;
    }
}
