/*
 * Presents the differential noise-figure calibration methods as three radio items and keeps them
 * in step with the 4-port DUT setting in the middle tier. A click maps the item's Name to a
 * DiffNoiseFigureCalMethod, writes it to the DUT, commits and returns to the previous menu. In the
 * other direction, updateLocalVariables and the DiffNFMethodChangedEvent handler both go through
 * SetParam to mark the matching item. The event is hooked only while the Noise Figure application
 * applies and the DUT configuration is Diff_4PortDUT; otherwise the menu is swapped out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    public class DiffNFMethodMenu : BaseMenuControl
    {
        /// <summary>
        /// Radio items of the NoiseCalMethod group. Their Name values are the strings
        /// HandleSubClick switches on, so renaming an item means changing the matching case too.
        /// </summary>
        private SubRMenuItem Correlated;
        private System.Windows.Forms.ToolStripSeparator CorrelatedSeparator;
        private SubRMenuItem Uncorrelated;
        private System.Windows.Forms.ToolStripSeparator UncorrelatedSeparator;
        private SubRMenuItem OutputCombiner;
        private System.Windows.Forms.ToolStripSeparator OutputCombinerSeparator;

        public DiffNFMethodMenu()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Correlated = new SubRMenuItem();
            this.CorrelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Uncorrelated = new SubRMenuItem();
            this.OutputCombiner = new SubRMenuItem();
            this.UncorrelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.OutputCombinerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Diff. NF Methods";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Uncorrelated,
            this.UncorrelatedSeparator,
            this.Correlated,
            this.CorrelatedSeparator,
            this.OutputCombiner,
            this.OutputCombinerSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // Correlated
            // 
            this.Correlated.ActiveItem = false;
            this.Correlated.AutoSize = false;
            this.Correlated.HasAssociatedTable = false;
            this.Correlated.IsRadio = true;
            this.Correlated.Name = "Correlated";
            this.Correlated.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Correlated.ParamLabel = "Correlated";
            this.Correlated.RadioGroupName = "NoiseCalMethod";
            this.Correlated.RadioSelected = true;
            this.Correlated.Rollover = false;
            this.Correlated.ShowChecked = false;
            this.Correlated.ShowHasSubMenu = false;
            this.Correlated.ShowRadio = true;
            this.Correlated.Size = new System.Drawing.Size(198, 58);
            this.Correlated.SubMenuName = null;
            this.Correlated.TableName = null;
            this.Correlated.Text = "Correlated";
            this.Correlated.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // CorrelatedSeparator
            // 
            this.CorrelatedSeparator.Name = "CorrelatedSeparator";
            this.CorrelatedSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // Uncorrelated
            // 
            this.Uncorrelated.ActiveItem = false;
            this.Uncorrelated.AutoSize = false;
            this.Uncorrelated.HasAssociatedTable = false;
            this.Uncorrelated.IsRadio = true;
            this.Uncorrelated.Name = "Uncorrelated";
            this.Uncorrelated.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Uncorrelated.ParamLabel = "Uncorrelated";
            this.Uncorrelated.RadioGroupName = "NoiseCalMethod";
            this.Uncorrelated.RadioSelected = false;
            this.Uncorrelated.Rollover = false;
            this.Uncorrelated.ShowChecked = false;
            this.Uncorrelated.ShowHasSubMenu = false;
            this.Uncorrelated.ShowRadio = true;
            this.Uncorrelated.Size = new System.Drawing.Size(198, 58);
            this.Uncorrelated.SubMenuName = null;
            this.Uncorrelated.TableName = null;
            this.Uncorrelated.Text = "Uncorrelated";
            this.Uncorrelated.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // OutputCombiner
            // 
            this.OutputCombiner.ActiveItem = false;
            this.OutputCombiner.AutoSize = false;
            this.OutputCombiner.HasAssociatedTable = false;
            this.OutputCombiner.IsRadio = true;
            this.OutputCombiner.Name = "OutputCombiner";
            this.OutputCombiner.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.OutputCombiner.ParamLabel = "Output Combiner";
            this.OutputCombiner.RadioGroupName = "NoiseCalMethod";
            this.OutputCombiner.RadioSelected = false;
            this.OutputCombiner.Rollover = false;
            this.OutputCombiner.ShowChecked = false;
            this.OutputCombiner.ShowHasSubMenu = false;
            this.OutputCombiner.ShowRadio = true;
            this.OutputCombiner.Size = new System.Drawing.Size(198, 58);
            this.OutputCombiner.SubMenuName = null;
            this.OutputCombiner.TableName = null;
            this.OutputCombiner.Text = "Output Combiner";
            this.OutputCombiner.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // UncorrelatedSeparator
            // 
            this.UncorrelatedSeparator.Name = "UncorrelatedSeparator";
            this.UncorrelatedSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // OutputCombinerSeparator
            // 
            this.OutputCombinerSeparator.Name = "OutputCombinerSeparator";
            this.OutputCombinerSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // DiffNFMethodMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DiffNFMethodMenu";
            this.Name = "DiffNFMethodMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Diff. NF Methods";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Read through TrApp on every access, so it reaches the DUT object the collection holds at
        /// that moment rather than a cached one.
        /// </summary>
        private INoiseFigure4PortDUT NF4PortDut { get { return TrApp.NoiseFigureCollection.NoiseFigure4PortDUT; } }

        /// <summary>
        /// Sets ActiveItem on the item for the given method. UnCorrelated and any value not listed
        /// both fall to the default branch and select Uncorrelated.
        /// </summary>
        private void SetParam(MTEnum.DiffNoiseFigureCalMethod val)
        {
            switch (val)
            {
                case MTEnum.DiffNoiseFigureCalMethod.Correlated:
                    Correlated.ActiveItem = true;
                    break;
                case MTEnum.DiffNoiseFigureCalMethod.OutputCombiner:
                    OutputCombiner.ActiveItem = true;
                    break;
                default:
                    Uncorrelated.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Only radio SubRMenuItems are handled here; any other item goes to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if ((item is SubRMenuItem) && item.IsRadio)
            {
                try
                {
                    MTEnum.DiffNoiseFigureCalMethod ncm;

                    string name = item.Name;

                    switch (name)
                    {
                        case "Correlated":
                            ncm = MTEnum.DiffNoiseFigureCalMethod.Correlated;
                            break;

                        case "Uncorrelated":
                            ncm = MTEnum.DiffNoiseFigureCalMethod.UnCorrelated;
                            break;

                        case "OutputCombiner":
                            ncm = MTEnum.DiffNoiseFigureCalMethod.OutputCombiner;
                            break;

                        // An unrecognized item name falls back to Correlated, so ncm always holds
                        // a value before the write below.
                        default:
                            ncm = MTEnum.DiffNoiseFigureCalMethod.Correlated;
                            break;
                    }

                    NF4PortDut.DiffNFMethod = ncm; 

                }
                catch (System.Exception exception)
                {
                    WriteErrorToEventLog("Error in HandleSubClick.", exception);
                    // The exception is logged and rethrown, but the finally block still runs
                    // first. As a result, the commit flag is set and the menu returns to the
                    // previous one even on failure.
                    throw;
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        protected override void updateLocalVariables()
        {
            SetParam(NF4PortDut.DiffNFMethod);
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NoiseFigure))
            {
                // Any other DUT configuration sends the user to NoiseFigureSetupMenu or
                // ApplicationMenu instead of showing this menu.
                if (TrApp.NoiseFigureCollection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.Diff_4PortDUT)
                {
                    if (subscribe)
                    {
                        // Refresh before hooking the event so the radio state matches the DUT even
                        // if no change event ever arrives.
                        updateLocalVariables();

                        TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethodChangedEvent += NoiseFigure4PortDUT_DiffNFMethodChangedEvent;
                    }
                    else
                    {
                        TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethodChangedEvent -= NoiseFigure4PortDUT_DiffNFMethodChangedEvent;
                    }
                }
                else
                    UnsubscribeEventAndChangeToAppMenu("NoiseFigureSetupMenu", "ApplicationMenu");
            }
            else
                UnsubscribeEventAndChangeToAppMenu();


        }

        void NoiseFigure4PortDUT_DiffNFMethodChangedEvent(object sender, OneParamEventArg<MTEnum.DiffNoiseFigureCalMethod> e)
        {
            SetParam(e.Arg1);
        }
    }
}
