/*
 * Shows a radio menu for choosing the calibration line type (coaxial, non-dispersive, microstrip
 * or waveguide) and writes the choice to MTCalibrator. A click goes through HandleSubClick, which
 * maps the clicked item's Name to a LineType, then commits and returns to the previous menu. The
 * opposite direction runs through updateLocalVariables. Setting LineType or CalMethod, or
 * subscribing events, selects the radio item that matches the current LineType.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalLineTypeMenu : BaseRFCal
    {
        public RFCalLineTypeMenu()
            : base()
        {
            InitializeComponent();

            // Reason: Needed to Set MenuType = None for those menus which are sub-menus of RFCalFromListMenu.
            MenuType = GUIEnum.CalPerformMenuType.None;
        }

        /// <summary>
        /// Setting the calibration method also re-runs the radio refresh, so the display stays in
        /// step after a change to either base property.
        /// </summary>
        protected override MTEnum.CalMethod CalMethod
        {
            get
            {
                return base.CalMethod;
            }
            set
            {
                base.CalMethod = value;
                updateLocalVariables();
            }
        }

        /// <summary>
        /// The base setter runs first, so updateLineTypeSelection reads the new value through the
        /// getter.
        /// </summary>
        protected override MTEnum.LineType LineType
        {
            get
            {
                return base.LineType;
            }
            set
            {
                base.LineType = value;
                updateLocalVariables();
            }
        }

        /// <summary>
        /// A Name not in the switch leaves the line type unchanged, but the finally block still
        /// commits and goes back. An exception from the calibrator is only written to the console
        /// before that same commit and return.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;

            try
            {
                // Matches on the Name set in InitializeComponent, so renaming an item there
                // without updating these cases makes its click change nothing.
                switch (itemName)
                {
                    case "coaxialFunc":
                        MTCalibrator.LineType = MTEnum.LineType.Coaxial;
                        break;
                    case "nonDispersiveFunc":
                        MTCalibrator.LineType = MTEnum.LineType.NonDispersive;
                        break;
                    case "microstripFunc":
                        MTCalibrator.LineType = MTEnum.LineType.Microstrip;
                        break;
                    case "waveguideFunc":
                        MTCalibrator.LineType = MTEnum.LineType.Waveguide;
                        break;

                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            finally
            {
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }

        protected override void updateLocalVariables()
        {
            updateLineTypeSelection();
        }

        /// <summary>
        /// Sets RadioSelected on the item in the "lineType" group that matches LineType. Any value
        /// outside the four handled ones shows Coaxial, which is also the designer's initial
        /// selection.
        /// </summary>
        private void updateLineTypeSelection()
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                    coaxialFunc.RadioSelected = true;
                    break;
                case MTEnum.LineType.NonDispersive:
                    nonDispersiveFunc.RadioSelected = true;
                    break;
                case MTEnum.LineType.Microstrip:
                    microstripFunc.RadioSelected = true;
                    break;
                case MTEnum.LineType.Waveguide:
                    waveguideFunc.RadioSelected = true;
                    break;
                default:
                    coaxialFunc.RadioSelected = true;
                    break;
            }
        }

        /// <summary>
        /// Base subscription runs first, then the radio state is refreshed so the menu shows the
        /// current LineType each time events are subscribed.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }
        #region Dispose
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
        #endregion Dispose
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.coaxialFunc = new SubRMenuItem();
            this.coaxialFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.waveguideFunc = new SubRMenuItem();
            this.waveguideSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.microstripFunc = new SubRMenuItem();
            this.microstripFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nonDispersiveFunc = new SubRMenuItem();
            this.nonDispersiveFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Line Type";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.coaxialFunc,
            this.coaxialFuncSeparator,
            this.nonDispersiveFunc,
            this.nonDispersiveFuncSeparator,
            this.waveguideFunc,
            this.waveguideSeparator,
            this.microstripFunc,
            this.microstripFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // coaxialFunc
            // 
            this.coaxialFunc.ActiveItem = false;
            this.coaxialFunc.AutoSize = false;
            this.coaxialFunc.HasAssociatedTable = false;
            this.coaxialFunc.IsRadio = true;
            this.coaxialFunc.Name = "coaxialFunc";
            this.coaxialFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.coaxialFunc.ParamLabel = "Coaxial";
            this.coaxialFunc.RadioGroupName = "lineType";
            this.coaxialFunc.RadioSelected = true;
            this.coaxialFunc.ShowChecked = false;
            this.coaxialFunc.ShowHasSubMenu = false;
            this.coaxialFunc.Size = new System.Drawing.Size(198, 58);
            this.coaxialFunc.SubMenuName = null;
            this.coaxialFunc.TableName = null;
            this.coaxialFunc.Text = "Coaxial";
            this.coaxialFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // coaxialFuncSeparator
            // 
            this.coaxialFuncSeparator.Name = "coaxialFuncSeparator";
            this.coaxialFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // waveguideFunc
            // 
            this.waveguideFunc.ActiveItem = false;
            this.waveguideFunc.AutoSize = false;
            this.waveguideFunc.HasAssociatedTable = false;
            this.waveguideFunc.IsRadio = true;
            this.waveguideFunc.Name = "waveguideFunc";
            this.waveguideFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.waveguideFunc.ParamLabel = "Waveguide";
            this.waveguideFunc.RadioGroupName = "lineType";
            this.waveguideFunc.RadioSelected = false;
            this.waveguideFunc.ShowChecked = false;
            this.waveguideFunc.ShowHasSubMenu = false;
            this.waveguideFunc.Size = new System.Drawing.Size(198, 58);
            this.waveguideFunc.SubMenuName = null;
            this.waveguideFunc.TableName = null;
            this.waveguideFunc.Text = "Waveguide";
            this.waveguideFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // waveguideSeparator
            // 
            this.waveguideSeparator.Name = "waveguideSeparator";
            this.waveguideSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // microstripFunc
            // 
            this.microstripFunc.ActiveItem = false;
            this.microstripFunc.AutoSize = false;
            this.microstripFunc.HasAssociatedTable = false;
            this.microstripFunc.IsRadio = true;
            this.microstripFunc.Name = "microstripFunc";
            this.microstripFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.microstripFunc.ParamLabel = "Microstrip";
            this.microstripFunc.RadioGroupName = "lineType";
            this.microstripFunc.RadioSelected = false;
            this.microstripFunc.ShowChecked = false;
            this.microstripFunc.ShowHasSubMenu = false;
            this.microstripFunc.Size = new System.Drawing.Size(198, 58);
            this.microstripFunc.SubMenuName = null;
            this.microstripFunc.TableName = null;
            this.microstripFunc.Text = "Microstrip";
            this.microstripFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // microstripFuncSeparator
            // 
            this.microstripFuncSeparator.Name = "microstripFuncSeparator";
            this.microstripFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // nonDispersiveFunc
            // 
            this.nonDispersiveFunc.ActiveItem = false;
            this.nonDispersiveFunc.AutoSize = false;
            this.nonDispersiveFunc.HasAssociatedTable = false;
            this.nonDispersiveFunc.IsRadio = true;
            this.nonDispersiveFunc.Name = "nonDispersiveFunc";
            this.nonDispersiveFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nonDispersiveFunc.ParamLabel = "Non-Dispersive";
            this.nonDispersiveFunc.RadioGroupName = "lineType";
            this.nonDispersiveFunc.RadioSelected = false;
            this.nonDispersiveFunc.ShowChecked = false;
            this.nonDispersiveFunc.ShowHasSubMenu = false;
            this.nonDispersiveFunc.Size = new System.Drawing.Size(198, 58);
            this.nonDispersiveFunc.SubMenuName = null;
            this.nonDispersiveFunc.TableName = null;
            this.nonDispersiveFunc.Text = "Non-Dispersive";
            this.nonDispersiveFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // nonDispersiveFuncSeparator
            // 
            this.nonDispersiveFuncSeparator.Name = "nonDispersiveFuncSeparator";
            this.nonDispersiveFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalLineTypeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalLineTypeMenu";
            this.Name = "RFCalLineTypeMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Line Type";
            this.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// In rMenuStrip the display order is coaxial, non-dispersive, waveguide, microstrip, not
        /// the order in which these fields are declared.
        /// </summary>
        private SubRMenuItem coaxialFunc;
        private System.Windows.Forms.ToolStripSeparator coaxialFuncSeparator;
        private SubRMenuItem waveguideFunc;
        private System.Windows.Forms.ToolStripSeparator waveguideSeparator;
        private SubRMenuItem microstripFunc;
        private System.Windows.Forms.ToolStripSeparator microstripFuncSeparator;
        private SubRMenuItem nonDispersiveFunc;
        private System.Windows.Forms.ToolStripSeparator nonDispersiveFuncSeparator;
    }
}
