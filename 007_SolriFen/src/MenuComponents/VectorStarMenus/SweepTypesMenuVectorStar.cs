/*
 * Shows a sweep-type menu whose radio items pick one of six sweep kinds and pass the choice to the
 * application. The constructor relabels the items and hides some of them when IsKrakatoa or
 * IsVesuvius is set. A click maps the item's Name to a sweep-type value and assigns it to
 * CurrentApp.SweepType; a rejected value is reported in a message box. When events are subscribed,
 * and whenever the sweep type changes, the menu reads the current type back and marks the matching
 * item. The application type of the active channel decides which items are enabled.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;
using VNAException = AC_MiddleTierPublic.VNAException;



namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class SweepTypesMenuVectorStar : BaseMenuControl
    {



        /// <summary>
        /// Holds the last sweep type read from CurrentApp or from the change event, and is passed
        /// to SetSweepType.
        /// </summary>
        private MTEnum.SweepTypeEnum sweepType;
        private SubRMenuItem linearFreqSweepSel;
        private ToolStripSeparator linearFreqSweepSelSeparator;
        private SubRMenuItem linearFreqBasedSegmentedSweepSel;
        private ToolStripSeparator linearFreqBasedSegmentedSweepSeparator;
        private SubRMenuItem linearPowerSweepSel;
        private ToolStripSeparator linearPowerSweepSelSeparator;
        private SubRMenuItem logFreqSweepSel;
        private ToolStripSeparator logFreqSweepSelSeparator;
        private GroupSeparator freqSweepTypeGroupSeparator;
        private SubRMenuItem linearIndexBasedSegmentedSweepSel;
        private ToolStripSeparator linearIndexBasedSegmentedSweepSelSeparator;
        private SubRMenuItem sfPowerSweepSel;
        private ToolStripSeparator sfPowerSweepSelSeparator;


        public SweepTypesMenuVectorStar()
        {
            InitializeComponent();

            // These labels replace the ones set in InitializeComponent, so they must come after
            // it, when the items exist.
            linearFreqSweepSel.ParamLabel = "Frequency Sweep";
            linearFreqBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Freq-based)";
            linearIndexBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Index-based)";
            logFreqSweepSel.ParamLabel = "Frequency Sweep" + Environment.NewLine + "(Log)";
            linearPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(CW Freq)";
            sfPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(Swept Freq)";

            // IsKrakatoa is checked first, so if both flags are true only the Krakatoa items are
            // hidden. Each hidden item's separator is hidden with it so no separator is left
            // showing on its own.
            if (IsKrakatoa)
            {
                // hide log frequency sweep
                logFreqSweepSel.Visible = false;
                logFreqSweepSelSeparator.Visible = false;

                // hide swept frequency power sweep
                sfPowerSweepSel.Visible = false;
                sfPowerSweepSelSeparator.Visible = false;
            }

            else if (IsVesuvius)
            {
                // hide log frequency sweep
                logFreqSweepSel.Visible = false;
                logFreqSweepSelSeparator.Visible = false;

                // hide index based segmented sweep
                linearIndexBasedSegmentedSweepSel.Visible = false;
                linearIndexBasedSegmentedSweepSelSeparator.Visible = false;

                // hide power sweep linear
                linearPowerSweepSel.Visible = false;
                linearPowerSweepSelSeparator.Visible = false;

                // hide swept frequency power sweep
                sfPowerSweepSel.Visible = false;
                sfPowerSweepSelSeparator.Visible = false;
            }
        }




        /// <summary>
        /// Marks the menu item of the given sweep type as active
        /// </summary>
        /// <param name="type"></param>
        private void SetSweepType(MTEnum.SweepTypeEnum type)
        {
            // Only sets ActiveItem to true on the matching item; a value with no case here changes
            // no item.
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LINEAR_FREQ_SWEEP:
                    linearFreqSweepSel.ActiveItem = true;
                    break;
                case MTEnum.SweepTypeEnum.LINEAR_FREQ_BASED_SEGMENTED_SWEEP:
                    linearFreqBasedSegmentedSweepSel.ActiveItem = true;
                    break;
                case MTEnum.SweepTypeEnum.LINEAR_INDEX_BASED_SEGMENTED_SWEEP:
                    linearIndexBasedSegmentedSweepSel.ActiveItem = true;
                    break;
                case MTEnum.SweepTypeEnum.LOG_FREQ_SWEEP:
                    logFreqSweepSel.ActiveItem = true;
                    break;
                case MTEnum.SweepTypeEnum.LINEAR_POWER_SWEEP:
                    linearPowerSweepSel.ActiveItem = true;
                    break;
                case MTEnum.SweepTypeEnum.SF_POWER_SWEEP:
                    sfPowerSweepSel.ActiveItem = true;
                    break;
            }
        }


        /// <summary>
        /// Handles click events
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // If item.Name matches no case, this default of linear frequency sweep is still
                // assigned to CurrentApp.
                MTEnum.SweepTypeEnum tempSweepType = MTEnum.SweepTypeEnum.LINEAR_FREQ_SWEEP;
                // These strings must match the Name values set in InitializeComponent; renaming an
                // item there means its clicks fall through to the default.
                switch (item.Name)
                {
                    case "linearFreqSweepSel":
                        linearFreqSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.LINEAR_FREQ_SWEEP;
                        break;
                    case "linearFreqBasedSegmentedSweepSel":
                        linearFreqBasedSegmentedSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.LINEAR_FREQ_BASED_SEGMENTED_SWEEP;
                        break;
                    case "linearIndexBasedSegmentedSweepSel":
                        linearIndexBasedSegmentedSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.LINEAR_INDEX_BASED_SEGMENTED_SWEEP;
                        break;
                    case "logFreqSweepSel":
                        logFreqSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.LOG_FREQ_SWEEP;
                        break;
                    case "linearPowerSweepSel":
                        linearPowerSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.LINEAR_POWER_SWEEP;
                        break;
                    case "sfPowerSweepSel":
                        sfPowerSweepSel.ActiveItem = true;

                        tempSweepType = MTEnum.SweepTypeEnum.SF_POWER_SWEEP;
                        // The dialog is looked up by its key and shown unless its DoNotShow flag
                        // is set. This runs before the sweep type is assigned below, so the dialog
                        // appears even if that assignment then throws.
                        if ( !((EnterMFGCModeDlg)TableDialogController.DialogControl.DialogCollection["EnterMFGCModeDialog"]).DoNotShow )
                        {
                            TableDialogController.ChangeDialog("EnterMFGCModeDialog");
                        }
                        break;
                }

                CurrentApp.SweepType = tempSweepType; // Allow middle tier to decide if we are allowed to change


            }
            catch (VNAException.VNAArgumentException e)
            {
                // A VNAArgumentException from the SweepType setter is shown to the user with this
                // control as the owner; any other exception is only written to the console.
                MessageBox.Show(this, e.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            finally
            {
                // Runs on success and after either catch, so SendCommit is set on every click.
                SendCommit = true;
            }
        }


        /// <summary>
        /// Updates item availability and the local sweep type variable
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Disable if amp mode
            MTEnum.ApplicationEnum appType = ActiveChannel.ApplicationType;
            // Every application type other than VECTOR disables the two segmented items and the
            // log item; the linear frequency and power items stay enabled. Enabling does not undo
            // the hiding done in the constructor.
            if ( appType != MTEnum.ApplicationEnum.VECTOR)
            {
                linearFreqBasedSegmentedSweepSel.Enabled = false;
                linearIndexBasedSegmentedSweepSel.Enabled = false;
                logFreqSweepSel.Enabled = false;
            }
            else
            {
                linearFreqBasedSegmentedSweepSel.Enabled = true;
                linearIndexBasedSegmentedSweepSel.Enabled = true;
                logFreqSweepSel.Enabled = true;
            }

            // The type is read from CurrentApp before the item is marked, and the base update runs
            // last.
            sweepType = CurrentApp.SweepType;
            SetSweepType( sweepType );

            base.updateLocalVariables();

        }


        /// <summary>
        /// Subscribes/unsubscribes GUI to events
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents( bool subscribe )
        {
            base.SubscribeEvents( subscribe );
            if ( subscribe )
            {
                // Refreshes right after subscribing so the menu shows the current state without
                // waiting for a change event. Removing a new delegate works because delegates
                // compare equal by target and method.
                CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
        }



        /// <summary>
        /// Marks the item for the new sweep type but leaves the enabled state as it was.
        /// </summary>
        void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            sweepType = e.ParamValue;
            SetSweepType(sweepType);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// The order of the AddRange list sets the display order: frequency sweeps and segmented
        /// sweeps, then the group separator, then the two power sweeps. Layout is suspended during
        /// setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.linearFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearFreqBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqBasedSegmentedSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqSweepTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.linearIndexBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearIndexBasedSegmentedSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sfPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.sfPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sweep Types";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linearFreqSweepSel,
            this.linearFreqSweepSelSeparator,
            this.logFreqSweepSel,
            this.logFreqSweepSelSeparator,
            this.linearFreqBasedSegmentedSweepSel,
            this.linearFreqBasedSegmentedSweepSeparator,
            this.linearIndexBasedSegmentedSweepSel,
            this.linearIndexBasedSegmentedSweepSelSeparator,
            this.freqSweepTypeGroupSeparator,
            this.linearPowerSweepSel,
            this.linearPowerSweepSelSeparator,
            this.sfPowerSweepSel,
            this.sfPowerSweepSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 410);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
            // 
            // linearFreqSweepSel
            // 
            this.linearFreqSweepSel.ActiveItem = false;
            this.linearFreqSweepSel.AutoSize = false;
            this.linearFreqSweepSel.HasAssociatedTable = false;
            this.linearFreqSweepSel.IsRadio = true;
            this.linearFreqSweepSel.Name = "linearFreqSweepSel";
            this.linearFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqSweepSel.ParamLabel = "Linear Frequency Sweep";
            this.linearFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqSweepSel.RadioSelected = false;
            this.linearFreqSweepSel.Rollover = false;
            this.linearFreqSweepSel.ShowChecked = false;
            this.linearFreqSweepSel.ShowHasSubMenu = false;
            this.linearFreqSweepSel.ShowRadio = true;
            this.linearFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqSweepSel.SubMenuName = null;
            this.linearFreqSweepSel.TableName = null;
            this.linearFreqSweepSel.Text = "Linear Frequency Sweep";
            this.linearFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqSweepSelSeparator
            // 
            this.linearFreqSweepSelSeparator.Name = "linearFreqSweepSelSeparator";
            this.linearFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearFreqBasedSegmentedSweepSel
            // 
            this.linearFreqBasedSegmentedSweepSel.ActiveItem = false;
            this.linearFreqBasedSegmentedSweepSel.AutoSize = false;
            this.linearFreqBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearFreqBasedSegmentedSweepSel.IsRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Name = "linearFreqBasedSegmentedSweepSel";
            this.linearFreqBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqBasedSegmentedSweepSel.ParamLabel = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqBasedSegmentedSweepSel.RadioSelected = false;
            this.linearFreqBasedSegmentedSweepSel.Rollover = false;
            this.linearFreqBasedSegmentedSweepSel.ShowChecked = false;
            this.linearFreqBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearFreqBasedSegmentedSweepSel.ShowRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqBasedSegmentedSweepSel.SubMenuName = null;
            this.linearFreqBasedSegmentedSweepSel.TableName = null;
            this.linearFreqBasedSegmentedSweepSel.Text = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqBasedSegmentedSweepSeparator
            // 
            this.linearFreqBasedSegmentedSweepSeparator.Name = "linearFreqBasedSegmentedSweepSeparator";
            this.linearFreqBasedSegmentedSweepSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearPowerSweepSel
            // 
            this.linearPowerSweepSel.ActiveItem = false;
            this.linearPowerSweepSel.AutoSize = false;
            this.linearPowerSweepSel.HasAssociatedTable = false;
            this.linearPowerSweepSel.IsRadio = true;
            this.linearPowerSweepSel.Name = "linearPowerSweepSel";
            this.linearPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearPowerSweepSel.ParamLabel = "Power Sweep";
            this.linearPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearPowerSweepSel.RadioSelected = false;
            this.linearPowerSweepSel.Rollover = false;
            this.linearPowerSweepSel.ShowChecked = false;
            this.linearPowerSweepSel.ShowHasSubMenu = false;
            this.linearPowerSweepSel.ShowRadio = true;
            this.linearPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearPowerSweepSel.SubMenuName = null;
            this.linearPowerSweepSel.TableName = null;
            this.linearPowerSweepSel.Text = "Power Sweep";
            this.linearPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearPowerSweepSelSeparator
            // 
            this.linearPowerSweepSelSeparator.Name = "linearPowerSweepSelSeparator";
            this.linearPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // logFreqSweepSel
            // 
            this.logFreqSweepSel.ActiveItem = false;
            this.logFreqSweepSel.AutoSize = false;
            this.logFreqSweepSel.HasAssociatedTable = false;
            this.logFreqSweepSel.IsRadio = true;
            this.logFreqSweepSel.Name = "logFreqSweepSel";
            this.logFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logFreqSweepSel.ParamLabel = "Log Frequency Sweep";
            this.logFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.logFreqSweepSel.RadioSelected = false;
            this.logFreqSweepSel.Rollover = false;
            this.logFreqSweepSel.ShowChecked = false;
            this.logFreqSweepSel.ShowHasSubMenu = false;
            this.logFreqSweepSel.ShowRadio = true;
            this.logFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.logFreqSweepSel.SubMenuName = null;
            this.logFreqSweepSel.TableName = null;
            this.logFreqSweepSel.Text = "Log Frequency Sweep";
            this.logFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logFreqSweepSelSeparator
            // 
            this.logFreqSweepSelSeparator.Name = "logFreqSweepSelSeparator";
            this.logFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // freqSweepTypeGroupSeparator
            // 
            this.freqSweepTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.freqSweepTypeGroupSeparator.Name = "freqSweepTypeGroupSeparator";
            this.freqSweepTypeGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearIndexBasedSegmentedSweepSel
            // 
            this.linearIndexBasedSegmentedSweepSel.ActiveItem = false;
            this.linearIndexBasedSegmentedSweepSel.AutoSize = false;
            this.linearIndexBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearIndexBasedSegmentedSweepSel.IsRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Name = "linearIndexBasedSegmentedSweepSel";
            this.linearIndexBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearIndexBasedSegmentedSweepSel.ParamLabel = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearIndexBasedSegmentedSweepSel.RadioSelected = false;
            this.linearIndexBasedSegmentedSweepSel.Rollover = false;
            this.linearIndexBasedSegmentedSweepSel.ShowChecked = false;
            this.linearIndexBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearIndexBasedSegmentedSweepSel.ShowRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearIndexBasedSegmentedSweepSel.SubMenuName = null;
            this.linearIndexBasedSegmentedSweepSel.TableName = null;
            this.linearIndexBasedSegmentedSweepSel.Text = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearIndexBasedSegmentedSweepSelSeparator
            // 
            this.linearIndexBasedSegmentedSweepSelSeparator.Name = "linearIndexBasedSegmentedSweepSelSeparator";
            this.linearIndexBasedSegmentedSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // sfPowerSweepSel
            // 
            this.sfPowerSweepSel.ActiveItem = false;
            this.sfPowerSweepSel.AutoSize = false;
            this.sfPowerSweepSel.HasAssociatedTable = false;
            this.sfPowerSweepSel.IsRadio = true;
            this.sfPowerSweepSel.Name = "sfPowerSweepSel";
            this.sfPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sfPowerSweepSel.ParamLabel = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.sfPowerSweepSel.RadioSelected = false;
            this.sfPowerSweepSel.Rollover = false;
            this.sfPowerSweepSel.ShowChecked = false;
            this.sfPowerSweepSel.ShowHasSubMenu = false;
            this.sfPowerSweepSel.ShowRadio = true;
            this.sfPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.sfPowerSweepSel.SubMenuName = null;
            this.sfPowerSweepSel.TableName = null;
            this.sfPowerSweepSel.Text = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sfPowerSweepSelSeparator
            // 
            this.sfPowerSweepSelSeparator.Name = "sfPowerSweepSelSeparator";
            this.sfPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SweepTypesMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SweepTypesMenuVectorStar";
            this.Name = "SweepTypesMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 686);
            this.Title = "Sweep Types";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
