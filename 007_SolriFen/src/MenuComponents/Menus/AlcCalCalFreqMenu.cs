/*
 * Lets the user pick the calibration band through three radio items that share one group, then
 * commits and closes. Each time events are subscribed, updateLocalVariables copies the band labels
 * from BaseALCCal, hides the high and low rows that have no label, and marks the radio that
 * matches the shared FreqRange. A tap maps the item's Name to a HardwareCalBand and writes it to
 * FreqRange. The finally block then always requests a commit and returns to the previous menu, so
 * a failed write still closes the menu.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Windows.Forms;

    using AC_MiddleTierPublic;

    /// <summary>
    /// Menu that picks the band of the level-control (ALC) calibration: full, high or low band,
    /// labelled by BaseALCCal for the model and its low-end extension option. A tap stores the
    /// band in the shared FreqRange, commits and returns to the calibration menu.
    /// </summary>
    public class AlcCalCalFreqMenu : BaseALCCal
    {
        private SubRMenuItem fullBandFunc;
        private ToolStripSeparator fullBandFuncSeparator;
        private SubRMenuItem highBandFunc;
        private ToolStripSeparator highBandFuncSeparator;
        private SubRMenuItem lowBandFunc;
        private ToolStripSeparator lowBandFuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public AlcCalCalFreqMenu()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The view is refreshed only when subscribing, so labels and the radio mark reflect
            // the base-class strings and FreqRange at that moment.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // The cases match the Name strings set in InitializeComponent, so a renamed item
                // falls through to the default case and selects FullBand.
                switch (item.Name)
                {
                    case "highBandFunc":
                        FreqRange = MTEnum.HardwareCalBand.HighBand;
                        break;
                    case "lowBandFunc":
                        FreqRange = MTEnum.HardwareCalBand.LowBand;
                        break;
                    // fullBandFunc and any other item name both land here.
                    default:
                        FreqRange = MTEnum.HardwareCalBand.FullBand;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // This runs even if the FreqRange setter throws, in which case the commit goes out
                // with the band left unchanged.
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }

        protected override void updateLocalVariables()
        {
            // The high and low bands exist only where BaseALCCal gave them a label (low-end
            // extension option).
            fullBandFunc.ParamLabel = fullBandFunc.Text = FullBandStr;
            highBandFunc.ParamLabel = highBandFunc.Text = HighBandStr;
            lowBandFunc.ParamLabel = lowBandFunc.Text = LowBandStr;
            // Each separator is shown or hidden together with its item, so a hidden band leaves no
            // empty divider behind.
            highBandFunc.Visible = highBandFuncSeparator.Visible = !string.IsNullOrEmpty(HighBandStr);
            lowBandFunc.Visible = lowBandFuncSeparator.Visible = !string.IsNullOrEmpty(LowBandStr);

            switch (FreqRange)
            {
                case MTEnum.HardwareCalBand.HighBand:
                    highBandFunc.RadioSelected = true;
                    break;
                case MTEnum.HardwareCalBand.LowBand:
                    lowBandFunc.RadioSelected = true;
                    break;
                // Any FreqRange other than HighBand or LowBand, including FullBand, marks the
                // full-band radio.
                default:
                    fullBandFunc.RadioSelected = true;
                    break;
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
        /// Adds the items in the order full, high, low, each followed by its own separator, all in
        /// radio group "calFreqGroup", with full band preselected until updateLocalVariables runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.fullBandFunc = new SubRMenuItem();
            this.fullBandFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.highBandFunc = new SubRMenuItem();
            this.highBandFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowBandFunc = new SubRMenuItem();
            this.lowBandFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Frequency";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullBandFunc,
            this.fullBandFuncSeparator,
            this.highBandFunc,
            this.highBandFuncSeparator,
            this.lowBandFunc,
            this.lowBandFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 208);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // fullBandFunc
            // 
            this.fullBandFunc.AutoSize = false;
            this.fullBandFunc.Name = "fullBandFunc";
            this.fullBandFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullBandFunc.ParamLabel = "Full Band";
            this.fullBandFunc.Size = new System.Drawing.Size(198, 58);
            this.fullBandFunc.Text = "Full Band";
            this.fullBandFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.fullBandFunc.IsRadio = true;
            this.fullBandFunc.ShowRadio = true;
            this.fullBandFunc.RadioGroupName = "calFreqGroup";
            this.fullBandFunc.RadioSelected = true;
            // 
            // fullBandFuncSeparator
            // 
            this.fullBandFuncSeparator.Name = "fullBandFuncSeparator";
            this.fullBandFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // highBandFunc
            // 
            this.highBandFunc.AutoSize = false;
            this.highBandFunc.Name = "highBandFunc";
            this.highBandFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.highBandFunc.ParamLabel = "High Band";
            this.highBandFunc.Size = new System.Drawing.Size(198, 58);
            this.highBandFunc.Text = "High Band";
            this.highBandFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.highBandFunc.IsRadio = true;
            this.highBandFunc.ShowRadio = true;
            this.highBandFunc.RadioGroupName = "calFreqGroup";
            this.highBandFunc.RadioSelected = false;
            // 
            // highBandFuncSeparator
            // 
            this.highBandFuncSeparator.Name = "highBandFuncSeparator";
            this.highBandFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // lowBandFunc
            // 
            this.lowBandFunc.AutoSize = false;
            this.lowBandFunc.Name = "lowBandFunc";
            this.lowBandFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowBandFunc.ParamLabel = "Low Band";
            this.lowBandFunc.Size = new System.Drawing.Size(198, 58);
            this.lowBandFunc.Text = "Low Band";
            this.lowBandFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowBandFunc.IsRadio = true;
            this.lowBandFunc.ShowRadio = true;
            this.lowBandFunc.RadioGroupName = "calFreqGroup";
            this.lowBandFunc.RadioSelected = false;
            // 
            // lowBandFuncSeparator
            // 
            this.lowBandFuncSeparator.Name = "lowBandFuncSeparator";
            this.lowBandFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AlcCalCalFreqMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalCalFreqMenu";
            this.Name = "AlcCalCalFreqMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Cal Frequency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
