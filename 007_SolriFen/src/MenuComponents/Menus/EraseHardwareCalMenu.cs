/*
 * Offers two items, ALC Cal and LO Cal, each naming a sub-menu through SubMenuName. A click looks
 * up the matching menu in MenuCollections by name, casts it to its concrete type and calls its
 * SetEraseCalMenuTitle. Any exception from the lookup, the cast or the call is logged and not
 * propagated. Refreshing adds nothing beyond the base behaviour.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class EraseHardwareCalMenu : BaseMenuControl
    {

        private System.Windows.Forms.ToolStripSeparator ACCalFuncSeparator;
        private SubRMenuItem LOCalFunc;
        private System.Windows.Forms.ToolStripSeparator LoCalFuncSeparator;
        public SubRMenuItem ALCCalFunc;                         

        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Constructor to initialize the EraseHardwareCalMenu..
        /// </summary>
        public EraseHardwareCalMenu()
        {
            InitializeComponent();
        }
        
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Subscribing triggers a refresh; unsubscribing only reaches the base.
                updateLocalVariables();
            }
        }

        
        protected override void updateLocalVariables()
        {
             // The override adds nothing to the base refresh.
             base.updateLocalVariables();
        }               
       
        #region Click Handler for SubClicks

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemTag = item.Name;
            try
            {
                // The keys are item Name strings. The MenuCollections key and the cast type must
                // match the menu registered under that name, or the lookup or the cast throws into
                // the catch below.
                switch (itemTag)
                {
                    case ("ALCCalFunc"):
                        ((AlcCalibrationMBBMenu)MenuCollections["AlcCalibrationMBBMenu"]).SetEraseCalMenuTitle();
                               break;
                    case ("LOCalFunc"):
                         ((LOLevelCalMenu)MenuCollections["LOLevelCalMenu"]).SetEraseCalMenuTitle();
                               break;
                    
                }
    
            }
            catch (Exception e)
            {
                // Failures are written to the event log and swallowed, so a click never passes an
                // exception to its caller.
                WriteErrorToEventLog("Exception caught in HandleSubClick of EraseHardwareCalMenu.cs.", e);
                
            }

        }

        #endregion

        #region Misc.
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the check prevents a null
            // dereference before the base disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ALCCalFunc = new SubRMenuItem();
            this.ACCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LOCalFunc = new SubRMenuItem();
            this.LoCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "LO Level Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ALCCalFunc,
            this.ACCalFuncSeparator,
            this.LOCalFunc,
            this.LoCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // ALCCalFunc
            // 
            this.ALCCalFunc.ActiveItem = false;
            this.ALCCalFunc.AutoSize = false;
            this.ALCCalFunc.DoubleClickEnabled = true;
            this.ALCCalFunc.HasAssociatedTable = false;
            this.ALCCalFunc.Name = "ALCCalFunc";
            this.ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ALCCalFunc.ParamLabel = "ALC Cal";
            this.ALCCalFunc.RadioGroupName = null;
            this.ALCCalFunc.RadioSelected = false;
            this.ALCCalFunc.Rollover = false;
            this.ALCCalFunc.ShowChecked = false;
            this.ALCCalFunc.ShowHasSubMenu = true;
            this.ALCCalFunc.ShowRadio = true;
            this.ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.ALCCalFunc.SubMenuName = "AlcCalibrationMBBMenu";
            this.ALCCalFunc.TableName = null;
            this.ALCCalFunc.Text = "ALC Cal";
            this.ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ACCalFuncSeparator
            // 
            this.ACCalFuncSeparator.Name = "ACCalFuncSeparator";
            this.ACCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LOCalFunc
            // 
            this.LOCalFunc.ActiveItem = false;
            this.LOCalFunc.AutoSize = false;
            this.LOCalFunc.DoubleClickEnabled = true;
            this.LOCalFunc.HasAssociatedTable = false;
            this.LOCalFunc.Name = "LOCalFunc";
            this.LOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LOCalFunc.ParamLabel = "LO Cal";
            this.LOCalFunc.RadioGroupName = null;
            this.LOCalFunc.RadioSelected = false;
            this.LOCalFunc.Rollover = false;
            this.LOCalFunc.ShowChecked = false;
            this.LOCalFunc.ShowHasSubMenu = true;
            this.LOCalFunc.ShowRadio = true;
            this.LOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.LOCalFunc.SubMenuName = "LOLevelCalMenu";
            this.LOCalFunc.TableName = null;
            this.LOCalFunc.Text = "LO Cal";
            this.LOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LoCalFuncSeparator
            // 
            this.LoCalFuncSeparator.Name = "LoCalFuncSeparator";
            this.LoCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // EraseHardwareCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EraseHardwareCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "LO Level Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


        
    }
}
