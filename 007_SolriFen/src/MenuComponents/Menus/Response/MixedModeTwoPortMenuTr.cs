/*
 * Presents a Mixed-Mode menu with four radio items (SDD, SCC, SDC, SCD) and a port-pair toggle,
 * and keeps them in step with the active trace. Clicking a radio item maps the item's Name to a
 * mixed-mode response type and writes it to the trace. Clicking the toggle assigns a port pair to
 * the trace's one-differential setup. While events are subscribed and the trace's response is
 * mixed mode, the menu listens for response-type changes and highlights the matching item;
 * otherwise it switches to the response menu. Each user change sets SendCommit, even when writing
 * to the trace throws.
 */
using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus.Response
{
    public class MixedModeTwoPortMenuTr : BaseMenuControl
    {
        #region Components
        private SubRMenuItem sddSel;
        private ToolStripSeparator sddSelSeparator;
        private SubRMenuItem sccSel;
        private ToolStripSeparator sccSelSeparator;
        private SubRMenuItem sdcSel;
        private ToolStripSeparator sdcSelSeparator;
        private SubRMenuItem scdSel;
        private ToolStripSeparator scdSelSeparator;
        private GroupSeparator portPairGrpSeparator;
        private ToggleRMenuItem portPairTO;
        private ToolStripSeparator portPairSeparator;
        #endregion

        #region Access Properites
        /// <summary>
        /// Two_One maps to toggle Selection2 and every other pair maps to Selection1, matching the
        /// "(2:1)" and "(1:2)" labels set on the toggle.
        /// </summary>
        private MTEnum.MixedModePortPairEnum Pair
        {
            get
            {
                return pair;
            }
            set
            {
                pair = value;
                if (pair == MTEnum.MixedModePortPairEnum.Two_One)
                {
                    portPairTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    portPairTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        /// <summary>
        /// Setting Response stores the value and then highlights its radio item through
        /// SetResponse.
        /// </summary>
        private MTEnum.MixedModeEnum Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
                SetResponse(value);
            }
        }
        #endregion
        private MTEnum.MixedModeEnum response = MTEnum.MixedModeEnum.SDD;
        private MTEnum.MixedModePortPairEnum pair = MTEnum.MixedModePortPairEnum.One_Two;
        /// <summary>
        /// Records whether the response-type handler is attached, so UnsubscribeIfNeeded removes it
        /// only after it was added, and repeated unsubscribes do nothing.
        /// </summary>
        bool subscribeEvent = false;
        private System.ComponentModel.IContainer components = null;


        #region Constructors
        public MixedModeTwoPortMenuTr():base ()
        {
            // The item Names set here, such as "sddSel", are the strings HandleSubClick switches
            // on, so renaming an item changes which response it writes.
            InitializeComponent();
            
        }
       
        #endregion
        #region Private Methods
        /// <summary>
        /// Marks only the item for resp as active; a value outside the four cases leaves every item
        /// unchanged.
        /// </summary>
        private void SetResponse(MTEnum.MixedModeEnum resp)
        {
            switch (resp)
            {
                case MTEnum.MixedModeEnum.SDD:
                    sddSel.ActiveItem = true;
                    break;
                case MTEnum.MixedModeEnum.SCD:
                    scdSel.ActiveItem = true;
                    break;
                case MTEnum.MixedModeEnum.SDC:
                    sdcSel.ActiveItem = true;
                    break;
                case MTEnum.MixedModeEnum.SCC:
                    sccSel.ActiveItem = true;
                    break;
            }
        }
        #endregion
        #region Overridden Methods
        /// <summary>
        /// Only radio items are handled. A Name outside the four cases keeps the SDD default, so an
        /// unrecognised radio item writes SDD to the trace.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item.IsRadio)
            {
                try
                {
                    MTEnum.MixedModeEnum resp = MTEnum.MixedModeEnum.SDD;
                    string tag = item.Name;
                    switch (tag)
                    {
                        case "sddSel":
                            resp = MTEnum.MixedModeEnum.SDD;
                            break;
                        case "sccSel":
                            resp = MTEnum.MixedModeEnum.SCC;
                            break;
                        case "sdcSel":
                            resp = MTEnum.MixedModeEnum.SDC;
                            break;
                        case "scdSel":
                            resp = MTEnum.MixedModeEnum.SCD;
                            break;
                    }
                    ActiveTrace.MixedMode.ResponseType = resp;

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Runs whether or not the assignment threw, so a commit is requested after
                    // every radio click.
                    SendCommit = true;
                }
            }
        }
        protected override void updateLocalVariables()
        {
            // The response is read from the trace's one-differential setup and applied before the
            // base refresh runs.
            this.Response = ActiveTrace.MixedModePortSettings.OneDifferentialSetup.ResponseType;
            base.updateLocalVariables();
        }
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                ActiveTrace.MixedModePortSettings.OneDifferentialSetup.ResponseTypeChangedEvent -= OneDifferentialSetup_ResponseTypeChangedEvent;
                subscribeEvent = false;
            }
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, and then this menu adds or removes its own
            // handler.
            base.SubscribeEvents(subscribe);


            if (subscribe)
            {
                // Only a mixed-mode trace gets the handler and a refresh. The flag is set after
                // the += so that the flag and the handler stay in step.
                if (ActiveTrace.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
                {
                    ActiveTrace.MixedModePortSettings.OneDifferentialSetup.ResponseTypeChangedEvent += OneDifferentialSetup_ResponseTypeChangedEvent;
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // For any other response, the handler is dropped and control passes to
                    // "ResponseMenuTr". Its back link points at "MainMenu", and it has no next
                    // menu.
                    UnsubscribeIfNeeded();
                    string menuName = "ResponseMenuTr";
                    changeMenu(menuName, true);
                    NextMenuName = "";
                    MenuCollections[menuName].PrevMenuName = "MainMenu";
                    MenuCollections[menuName].NextMenuName = "";
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }

        }
      
        #endregion
        #region Event Handlers
        private void OneDifferentialSetup_ResponseTypeChangedEvent(object sender, OneParamEventArg<MTEnum.MixedModeEnum> e)
        {
            // Goes through the Response setter, so a change made on the trace also moves the
            // highlighted item.
            this.Response = e.Arg1;
        }
        private void portPairTO_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a ToggleRMenuItem, the cast throws. The exception is
                // printed and SendCommit is still set.
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;
                // Selection2 assigns Two_One. Any other value, including Selection1, assigns
                // One_Two.
                if (tsel == GUIEnum.ToggleSel.Selection2)
                {
                    ActiveTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Two_One);
                }
                else
                {
                    ActiveTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.One_Two);
                }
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
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released and it is not
            // null. Base disposal runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sddSel = new SubRMenuItem();
            this.sddSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sccSel = new SubRMenuItem();
            this.sccSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sdcSel = new SubRMenuItem();
            this.sdcSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.scdSel = new SubRMenuItem();
            this.scdSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portPairGrpSeparator = new GroupSeparator();
            this.portPairTO = new ToggleRMenuItem();
            this.portPairSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Mixed-Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sddSel,
            this.sddSelSeparator,
            this.sccSel,
            this.sccSelSeparator,
            this.sdcSel,
            this.sdcSelSeparator,
            this.scdSel,
            this.scdSelSeparator,
            this.portPairGrpSeparator,
            this.portPairTO,
            this.portPairSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // sddSel
            // 
            this.sddSel.ActiveItem = false;
            this.sddSel.AutoSize = false;
            this.sddSel.HasAssociatedTable = false;
            this.sddSel.IsRadio = true;
            this.sddSel.Name = "sddSel";
            this.sddSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sddSel.ParamLabel = "SDD";
            this.sddSel.RadioGroupName = "sparamSel";
            this.sddSel.RadioSelected = true;
            this.sddSel.Rollover = false;
            this.sddSel.ShowChecked = false;
            this.sddSel.ShowHasSubMenu = false;
            this.sddSel.ShowRadio = true;
            this.sddSel.Size = new System.Drawing.Size(198, 58);
            this.sddSel.SubMenuName = null;
            this.sddSel.TableName = null;
            this.sddSel.Text = "SDD";
            this.sddSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sddSelSeparator
            // 
            this.sddSelSeparator.Name = "sddSelSeparator";
            this.sddSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sccSel
            // 
            this.sccSel.ActiveItem = false;
            this.sccSel.AutoSize = false;
            this.sccSel.HasAssociatedTable = false;
            this.sccSel.IsRadio = true;
            this.sccSel.Name = "sccSel";
            this.sccSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sccSel.ParamLabel = "SCC";
            this.sccSel.RadioGroupName = "sparamSel";
            this.sccSel.RadioSelected = false;
            this.sccSel.Rollover = false;
            this.sccSel.ShowChecked = false;
            this.sccSel.ShowHasSubMenu = false;
            this.sccSel.ShowRadio = true;
            this.sccSel.Size = new System.Drawing.Size(198, 58);
            this.sccSel.SubMenuName = null;
            this.sccSel.TableName = null;
            this.sccSel.Text = "SCC";
            this.sccSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sccSelSeparator
            // 
            this.sccSelSeparator.Name = "sccSelSeparator";
            this.sccSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // sdcSel
            // 
            this.sdcSel.ActiveItem = false;
            this.sdcSel.AutoSize = false;
            this.sdcSel.HasAssociatedTable = false;
            this.sdcSel.IsRadio = true;
            this.sdcSel.Name = "sdcSel";
            this.sdcSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sdcSel.ParamLabel = "SDC";
            this.sdcSel.RadioGroupName = "sparamSel";
            this.sdcSel.RadioSelected = false;
            this.sdcSel.Rollover = false;
            this.sdcSel.ShowChecked = false;
            this.sdcSel.ShowHasSubMenu = false;
            this.sdcSel.ShowRadio = true;
            this.sdcSel.Size = new System.Drawing.Size(198, 58);
            this.sdcSel.SubMenuName = null;
            this.sdcSel.TableName = null;
            this.sdcSel.Text = "SDC";
            this.sdcSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sdcSelSeparator
            // 
            this.sdcSelSeparator.Name = "sdcSelSeparator";
            this.sdcSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // scdSel
            // 
            this.scdSel.ActiveItem = false;
            this.scdSel.AutoSize = false;
            this.scdSel.HasAssociatedTable = false;
            this.scdSel.IsRadio = true;
            this.scdSel.Name = "scdSel";
            this.scdSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.scdSel.ParamLabel = "SCD";
            this.scdSel.RadioGroupName = "sparamSel";
            this.scdSel.RadioSelected = false;
            this.scdSel.Rollover = false;
            this.scdSel.ShowChecked = false;
            this.scdSel.ShowHasSubMenu = false;
            this.scdSel.ShowRadio = true;
            this.scdSel.Size = new System.Drawing.Size(198, 58);
            this.scdSel.SubMenuName = null;
            this.scdSel.TableName = null;
            this.scdSel.Text = "SCD";
            this.scdSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // scdSelSeparator
            // 
            this.scdSelSeparator.Name = "scdSelSeparator";
            this.scdSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portPairGrpSeparator
            // 
            this.portPairGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portPairGrpSeparator.Name = "portPairGrpSeparator";
            this.portPairGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portPairTO
            // 
            this.portPairTO.ActiveItem = false;
            this.portPairTO.AutoSize = false;
            this.portPairTO.HasAssociatedTable = false;
            this.portPairTO.Name = "portPairTO";
            this.portPairTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portPairTO.ParamLabel = "Port Pair";
            this.portPairTO.RadioGroupName = null;
            this.portPairTO.RadioSelected = false;
            this.portPairTO.Rollover = false;
            this.portPairTO.ShowChecked = false;
            this.portPairTO.ShowHasSubMenu = false;
            this.portPairTO.ShowRadio = true;
            this.portPairTO.Size = new System.Drawing.Size(198, 58);
            this.portPairTO.SubMenuName = null;
            this.portPairTO.TableName = null;
            this.portPairTO.Text = "Port Pair";
            this.portPairTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portPairTO.ToggleSel1 = "(1:2)";
            this.portPairTO.ToggleSel2 = "(2:1)";
            this.portPairTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.portPairTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.portPairTO.Click += new System.EventHandler(this.portPairTO_Click);
            // 
            // portPairSeparator
            // 
            this.portPairSeparator.Name = "portPairSeparator";
            this.portPairSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MixedModeTwoPortMenuTr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MixedModeTwoPortMenuTr";
            this.Name = "MixedModeTwoPortMenuTr";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Mixed-Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
