/*
 * Shows a radio menu of four spectrum analysis detection modes, Peak, Minimum, Mean and RMS, bound
 * to the setup's ClassicalDetectionMode. On subscribe it checks for a SPECTRUM_ANAL application,
 * marks the current mode and listens for DetectionModeChangeStatusEvent, which re-marks the item
 * when the mode changes. A click maps the item's Name to a mode, writes it to the setup, requests
 * a commit and returns to the previous menu straight away.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SolriFen.Utilities;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class SpectrumAnalysisDetectionModeMenu : BaseMenuControl
    {
        private SubRMenuItem PeakSel;
        private ToolStripSeparator PeakSelSeparator;
        private SubRMenuItem MinimumSel;
        private ToolStripSeparator MinimumSelSeparator;
        private SubRMenuItem MeanSel;
        private ToolStripSeparator MeanSelSeparator;
        private SubRMenuItem RMSSel;
        private ToolStripSeparator RMSSelSeparator;

        /// <summary>
        /// Records whether the change handler is attached, so UnsubscribeIfNeedTo removes it only
        /// after an add and only once.
        /// </summary>
        private bool subscribeEvent = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public SpectrumAnalysisDetectionModeMenu()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }



        private AC_MiddleTierPublic.ISpectrumAnalysis SpectrumAnalysisSetup
        {
            get
            {
                return (CurrentApp.SpectrumAnalysisSetup);
            }
        }

        /// <summary>
        /// Peak shares the default branch, so any mode outside the three named cases marks Peak and
        /// some item is always marked.
        /// </summary>
        private void SetParam(MTEnum.SADetectionMode val)
        {
            switch (val)
            {
                case MTEnum.SADetectionMode.Mean:
                    MeanSel.ActiveItem = true;
                    break;
                case MTEnum.SADetectionMode.Minimum:
                    MinimumSel.ActiveItem = true;
                    break;
                case MTEnum.SADetectionMode.RMS:
                    RMSSel.ActiveItem = true;
                    break;
                case MTEnum.SADetectionMode.Peak:
                default:
                    PeakSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// param starts as Peak, so an item name that matches none of the four cases writes Peak to
        /// the setup.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            MTEnum.SADetectionMode param = MTEnum.SADetectionMode.Peak;

            try
            {
                string name = item.Name;
                switch (name)
                {
                    case "PeakSel":
                        param = MTEnum.SADetectionMode.Peak;
                        break;
                    case "MinimumSel":
                        param = MTEnum.SADetectionMode.Minimum;
                        break;
                    case "MeanSel":
                        param = MTEnum.SADetectionMode.Mean;
                        break;
                    case "RMSSel":
                        param = MTEnum.SADetectionMode.RMS;
                        break;
                }

                SpectrumAnalysisSetup.ClassicalDetectionMode = param;
            }
            catch (System.Exception ex)
            {
                // Only the exception's message is logged, not the exception itself.
                ELWrapper.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // The commit and the navigation both run even if the write threw, so every click
                // leaves this menu.
                base.SendCommit = true;
                ReturnToPrevMenu();
            }

        }

        protected override void updateLocalVariables()
        {
            SetParam(this.SpectrumAnalysisSetup.ClassicalDetectionMode);
            base.updateLocalVariables();
        }

        private bool IsMenuApplicable()
        {
            return IsMenuApplicable(AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.SPECTRUM_ANAL);
        }

        /// <summary>
        /// The items are refreshed before the handler is hooked, so the marked item matches the
        /// setup before notifications arrive. Outside a spectrum analysis application the menu
        /// leaves instead of subscribing.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsMenuApplicable())
                {
                    updateLocalVariables();
                    SpectrumAnalysisSetup.DetectionModeChangeStatusEvent += new EventHandler(SpectrumAnalysisSetup_DetectionModeChangeStatusEvent);
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
                
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }

        /// <summary>
        /// Reads the mode back from the setup because plain EventArgs carries no value. Unlike the
        /// click path, it re-marks the item and stays on this menu.
        /// </summary>
        private void SpectrumAnalysisSetup_DetectionModeChangeStatusEvent(object sender, EventArgs e)
        {
            SetParam(this.SpectrumAnalysisSetup.ClassicalDetectionMode);
        }

        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                SpectrumAnalysisSetup.DetectionModeChangeStatusEvent -= new EventHandler(SpectrumAnalysisSetup_DetectionModeChangeStatusEvent);
                subscribeEvent = false;
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Adds the four modes in display order, each followed by a separator. PeakSel starts
        /// radio-selected but no item starts active, so updateLocalVariables supplies the active
        /// mark.
        /// </summary>
        private void InitializeComponent()
        {
            this.PeakSel = new SubRMenuItem();
            this.PeakSelSeparator = new ToolStripSeparator();
            this.MinimumSel = new SubRMenuItem();
            this.MinimumSelSeparator = new ToolStripSeparator();
            this.MeanSel = new SubRMenuItem();
            this.MeanSelSeparator = new ToolStripSeparator();
            this.RMSSel = new SubRMenuItem();
            this.RMSSelSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            //
            //menuTitleStrip
            //
            this.menuTitleStrip.MenuTitle = "Detection Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            //
            //rMenuStrip
            //
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
        this.PeakSel,
        this.PeakSelSeparator,
        this.MinimumSel,
        this.MinimumSelSeparator,
        this.MeanSel,
        this.MeanSelSeparator,
        this.RMSSel,
        this.RMSSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 270);
            //
            //menuReturnStrip1
            //
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            //
            //PeakSel
            //
            this.PeakSel.ActiveItem = false;
            this.PeakSel.AutoSize = false;
            this.PeakSel.DoubleClickEnabled = true;
            this.PeakSel.HasAssociatedTable = false;
            this.PeakSel.IsRadio = true;
            this.PeakSel.Name = "PeakSel";
            this.PeakSel.Overflow = ToolStripItemOverflow.Never;
            this.PeakSel.ParamLabel = "Peak";
            this.PeakSel.RadioGroupName = "DetectionModeGrp";
            this.PeakSel.RadioSelected = true;
            this.PeakSel.Rollover = false;
            this.PeakSel.ShowChecked = false;
            this.PeakSel.ShowHasSubMenu = false;
            this.PeakSel.ShowRadio = true;
            this.PeakSel.Size = new System.Drawing.Size(198, 58);
            this.PeakSel.SubMenuName = null;
            this.PeakSel.TableName = null;
            this.PeakSel.Text = "Peak";
            this.PeakSel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //PeakSelSeparator
            //
            this.PeakSelSeparator.Name = "PeakSelSeparator";
            this.PeakSelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //MinimumSel
            //
            this.MinimumSel.ActiveItem = false;
            this.MinimumSel.AutoSize = false;
            this.MinimumSel.DoubleClickEnabled = true;
            this.MinimumSel.HasAssociatedTable = false;
            this.MinimumSel.IsRadio = true;
            this.MinimumSel.Name = "MinimumSel";
            this.MinimumSel.Overflow = ToolStripItemOverflow.Never;
            this.MinimumSel.ParamLabel = "Minimum";
            this.MinimumSel.RadioGroupName = "DetectionModeGrp";
            this.MinimumSel.RadioSelected = false;
            this.MinimumSel.Rollover = false;
            this.MinimumSel.ShowChecked = false;
            this.MinimumSel.ShowHasSubMenu = false;
            this.MinimumSel.ShowRadio = true;
            this.MinimumSel.Size = new System.Drawing.Size(198, 58);
            this.MinimumSel.SubMenuName = null;
            this.MinimumSel.TableName = null;
            this.MinimumSel.Text = "Minimum";
            this.MinimumSel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //MinimumSelSeparator
            //
            this.MinimumSelSeparator.Name = "MinimumSelSeparator";
            this.MinimumSelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //MeanSel
            //
            this.MeanSel.ActiveItem = false;
            this.MeanSel.AutoSize = false;
            this.MeanSel.DoubleClickEnabled = true;
            this.MeanSel.HasAssociatedTable = false;
            this.MeanSel.IsRadio = true;
            this.MeanSel.Name = "MeanSel";
            this.MeanSel.Overflow = ToolStripItemOverflow.Never;
            this.MeanSel.ParamLabel = "Mean";
            this.MeanSel.RadioGroupName = "DetectionModeGrp";
            this.MeanSel.RadioSelected = false;
            this.MeanSel.Rollover = false;
            this.MeanSel.ShowChecked = false;
            this.MeanSel.ShowHasSubMenu = false;
            this.MeanSel.ShowRadio = true;
            this.MeanSel.Size = new System.Drawing.Size(198, 58);
            this.MeanSel.SubMenuName = null;
            this.MeanSel.TableName = null;
            this.MeanSel.Text = "Mean";
            this.MeanSel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //MeanSelSeparator
            //
            this.MeanSelSeparator.Name = "MeanSelSeparator";
            this.MeanSelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //RMSSel
            //
            this.RMSSel.ActiveItem = false;
            this.RMSSel.AutoSize = false;
            this.RMSSel.DoubleClickEnabled = true;
            this.RMSSel.HasAssociatedTable = false;
            this.RMSSel.IsRadio = true;
            this.RMSSel.Name = "RMSSel";
            this.RMSSel.Overflow = ToolStripItemOverflow.Never;
            this.RMSSel.ParamLabel = "RMS";
            this.RMSSel.RadioGroupName = "DetectionModeGrp";
            this.RMSSel.RadioSelected = false;
            this.RMSSel.Rollover = false;
            this.RMSSel.ShowChecked = false;
            this.RMSSel.ShowHasSubMenu = false;
            this.RMSSel.ShowRadio = true;
            this.RMSSel.Size = new System.Drawing.Size(198, 58);
            this.RMSSel.SubMenuName = null;
            this.RMSSel.TableName = null;
            this.RMSSel.Text = "RMS";
            this.RMSSel.TextDirection = ToolStripTextDirection.Horizontal;
            //
            //RMSSelSeparator
            //
            this.RMSSelSeparator.Name = "RMSSelSeparator";
            this.RMSSelSeparator.Size = new System.Drawing.Size(180, 6);
            //
            //SpectrumAnalysisDetectionModeMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.MenuName = "SpectrumAnalysisDetectionModeMenu";
            this.Name = "SpectrumAnalysisDetectionModeMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Detection Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
