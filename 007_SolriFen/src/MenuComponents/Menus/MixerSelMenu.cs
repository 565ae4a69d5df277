/*
 * Builds the Mixer menu, whose three items open the active-channel mixer setup dialog, the
 * multi-channel mixer wizard or the NxN dialog through TableDialogController. Whenever events are
 * subscribed, updateLocalVariables re-runs the option checks that enable the two mixer items. It
 * also decides whether the whole menu strip is usable, disabling it in troubleshooting mode or
 * while an RF calibration of mixer type is in progress. Both mixer handlers first pass through
 * CheckForSrc2OutRedirection, which may switch off the channel's RF combiner. When the
 * active-channel dialog leaves PowerCalAssistant set, the handler runs a power cal dialog, reports
 * the outcome and moves to the RF cal perform menu with its back chain rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    public class MixerSelMenu : BaseMenuControl
    {
        private SubRMenuItem mixerSetupActiveChannel;
        private System.Windows.Forms.ToolStripSeparator mixerSetupActiveChannelSeparator;
        private SubRMenuItem mixerSetupMultiChannel;
        private System.Windows.Forms.ToolStripSeparator mixerSetupMultiChannelSeparator;
        private SubRMenuItem nbynSel;
        private System.Windows.Forms.ToolStripSeparator nbynSelSeparator;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backing store for InTroubleshootingMode; updateLocalVariables reads it directly to
        /// settle the strip's final enabled state.
        /// </summary>
        private bool inTroubleshootingMode = false;

        public MixerSelMenu()
        {
            InitializeComponent();
            // The designer's single-line labels are overwritten after InitializeComponent so the
            // two mixer items show two-line labels.
            mixerSetupMultiChannel.ParamLabel = "Mixer Setup" + Environment.NewLine + "(Multi-Channels)";
            mixerSetupActiveChannel.ParamLabel = "Mixer Setup" + Environment.NewLine + "(Active Channel)";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disables the menu strip while in troubleshooting mode
        /// </summary>
        private bool InTroubleshootingMode
        {
            get
            {
                return inTroubleshootingMode;
            }
            set
            {
                // Assigning the property has a visible side effect: it stores the flag and also
                // enables or disables rMenuStrip to match.
                inTroubleshootingMode = value;
                if (inTroubleshootingMode)
                {
                    rMenuStrip.Enabled = false;
                }
                else
                {
                    rMenuStrip.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Enables the mixer setup items according to the installed options
        /// </summary>
        private void EnableDisableItem()
        {
            // Without the ReceiverOffset_007 option both mixer items are disabled; with it, a 100K
            // setup allows only the active-channel item and any other setup allows both.
            if (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                if (SystemControl.Configuration.Is100KSetup)
                {
                    mixerSetupMultiChannel.Enabled = false;
                    mixerSetupActiveChannel.Enabled = true;
                }
                else
                {
                    mixerSetupMultiChannel.Enabled = true;
                    mixerSetupActiveChannel.Enabled = true;
                }
            }
            else
            {
                mixerSetupActiveChannel.Enabled = false;
                mixerSetupMultiChannel.Enabled = false;
            }
        }

        protected override void updateLocalVariables()
        {
            EnableDisableItem();
            InTroubleshootingMode = InTroubleShooting;
            // The setter above has already applied the troubleshooting flag, but this check
            // overrides it: during an RF cal of mixer type the strip stays disabled even outside
            // troubleshooting.
            if (ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState && ActiveChannel.TransmisionReflection.RFCalibrator.IsMixerCalType())
            {
                rMenuStrip.Enabled = false;
            }
            else
            {
                rMenuStrip.Enabled = !inTroubleshootingMode;
            }
            // The base refresh runs only after this menu's enable states are settled.
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Subscribing refreshes the enable states at once, so the menu matches the current
            // options and cal state; unsubscribing only detaches events.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        private void nbynSel_Click(object sender, EventArgs e)
        {
            MGTopicString = "MG01_NxN_Application";
            TableDialogController.ChangeDialog("NbyNDlg");
        }

        /// <summary>
        /// Returns true when the current sweep type sweeps frequency
        /// </summary>
        private bool IsFreqSweep()
        {
            bool isFreqSweep = false;
            // Linear, log, segment and multi-segment sweeps count as frequency sweeps; a power
            // sweep or any other value gives false.
            switch (CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LinearSweep:
                case MTEnum.SweepTypeEnum.LogSweep:
                case MTEnum.SweepTypeEnum.SegmentSweep:
                case MTEnum.SweepTypeEnum.MultiSegmentSweep:
                    isFreqSweep = true;
                    break;
                case MTEnum.SweepTypeEnum.PowerSweep:
                default:
                    isFreqSweep = false;
                    break;
            }
            return isFreqSweep;
        }

        /// <summary>
        /// Prepares the setup and opens the matching power cal dialog
        /// </summary>
        private void InitiatePowerCal(IMixerPowerCalAssistant calAssistant)
        {
            string dialogName = "FlatPwrCalDialog";
            // A frequency sweep opens FlatPwrCalDialog; any other sweep type, for example a power
            // sweep, opens LinearPwrCalDialog.
            if (!IsFreqSweep())
            {
                dialogName = "LinearPwrCalDialog";
            }
            // The assistant prepares the setup before the dialog opens; the caller must call
            // RestoreSetup afterwards.
            calAssistant.InitializeSetupBeforePowerCal();
            TableDialogController.ChangeDialog(dialogName);
        }

        private void mixerSetupActiveChannel_Click(object sender, EventArgs e)
        {
            // If the user declines turning off SRC2 Out Redirection, no dialog opens.
            if (CheckForSrc2OutRedirection())
            {
                MGTopicString = "MG01_Mixer_Setup_Measurement";
                TableDialogController.ChangeDialog("MixerSetupDlg");
                // The dialog is looked up in DialogCollection after ChangeDialog returns; the
                // power cal flow follows only when its PowerCalAssistant flag is true.
                if (((MixerSetupDlg)TableDialogController.DialogControl.DialogCollection["MixerSetupDlg"]).PowerCalAssistant)
                {
                    // The assistant comes from the active channel's mixer setup, reached by
                    // casting TransmisionReflection to IApplication.
                    IMixerPowerCalAssistant calAssistant = ((IApplication)ActiveChannel.TransmisionReflection).MixerSetup.PowerCalAssistant;
                    InitiatePowerCal(calAssistant);
                    // Called right after InitiatePowerCal, so the setup prepared for the power cal
                    // is restored whether or not the cal succeeded.
                    calAssistant.RestoreSetup();
                    string calHelpText = "Receiver cal/normalization:  The simplest cal for conversion loss/gain.  Good for well-matched DUTs or those with complex RF interfaces." + Environment.NewLine + Environment.NewLine + "Enhanced match:  Partially corrects for DUT/system mismatch.  Good for poorly matched DUTs with simple RF interfaces.";
                    // Both outcomes point the user to the same RF cal step; only the title and
                    // first sentence differ.
                    if (calAssistant.CalCompletedSuccessfully)
                    {
                        MessageBox.Show(this, "Power Cal completed.  Please proceed with the appropriate RF Calibration - Rcvr Cal/Normalization or Enhanced Match Cal . " + Environment.NewLine + Environment.NewLine + calHelpText, "Power Cal Completed.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "Power Cal did not complete successfully.  Please proceed with the appropriate RF Calibration - Rcvr Cal/Normalization or Enhanced Match Cal . " + Environment.NewLine + Environment.NewLine + calHelpText, "Power Cal Not Completed.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    UnsubscribeIfNeedTo();
                    // After the jump, each menu's PrevMenuName is set so the chain runs
                    // RFCalPerformCalMenu, RFCalCalibrateMenu, RFCalTRMenu, MainMenu.
                    string menuName = "RFCalPerformCalMenu";
                    changeMenu(menuName, true);
                    NextMenuName = "";
                    MenuCollections[menuName].PrevMenuName = "RFCalCalibrateMenu";
                    MenuCollections["RFCalCalibrateMenu"].PrevMenuName = "RFCalTRMenu";
                    MenuCollections["RFCalTRMenu"].PrevMenuName = "MainMenu";
                }
            }
        }

        private void mixerSetupMultiChannel_Click(object sender, EventArgs e)
        {
            if (CheckForSrc2OutRedirection())
            {
                MGTopicString = "MG01_Mixer_Setup_Measurement";
                // The multi-channel path only opens the wizard; no power cal follows here.
                TableDialogController.ChangeDialog("MixerWizardDlg");
            }
        }

        /// <summary>
        /// Asks the user to turn off SRC2 Out Redirection before mixer setup.
        /// Returns false when the user declines.
        /// </summary>
        private bool CheckForSrc2OutRedirection()
        {
            // The prompt appears only when the RFCombiner_032 option exists and the combiner
            // switch is on; in every other case mixer setup proceeds.
            if (SystemControl.Configuration.OptionsAvailable.RFCombiner_032 && ActiveChannel.RFCombinerSwitchOn)
            {
                DialogResult result = DialogResult.None;
                result = MessageBox.Show("To proceed with mixer setup, SRC2 Out Redirection will be turned off. Continue?", "SRC2 Out Redirection ON", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    // Yes turns the switch off before returning true; No leaves it on and cancels
                    // the caller's action.
                    ActiveChannel.RFCombinerSwitchOn = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mixerSetupActiveChannel = new SubRMenuItem();
            this.mixerSetupActiveChannelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mixerSetupMultiChannel = new SubRMenuItem();
            this.mixerSetupMultiChannelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nbynSel = new SubRMenuItem();
            this.nbynSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Mixer";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mixerSetupActiveChannel,
            this.mixerSetupActiveChannelSeparator,
            this.mixerSetupMultiChannel,
            this.mixerSetupMultiChannelSeparator,
            this.nbynSel,
            this.nbynSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // mixerSetupActiveChannel
            // 
            this.mixerSetupActiveChannel.ActiveItem = false;
            this.mixerSetupActiveChannel.AutoSize = false;
            this.mixerSetupActiveChannel.HasAssociatedTable = false;
            this.mixerSetupActiveChannel.Name = "mixerSetupActiveChannel";
            this.mixerSetupActiveChannel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mixerSetupActiveChannel.ParamLabel = "Mixer Setup Active Channel";
            this.mixerSetupActiveChannel.RadioGroupName = null;
            this.mixerSetupActiveChannel.RadioSelected = false;
            this.mixerSetupActiveChannel.Rollover = false;
            this.mixerSetupActiveChannel.ShowChecked = false;
            this.mixerSetupActiveChannel.ShowHasSubMenu = false;
            this.mixerSetupActiveChannel.ShowRadio = true;
            this.mixerSetupActiveChannel.Size = new System.Drawing.Size(198, 58);
            this.mixerSetupActiveChannel.SubMenuName = null;
            this.mixerSetupActiveChannel.TableName = null;
            this.mixerSetupActiveChannel.Text = "Mixer Setup Active Channel";
            this.mixerSetupActiveChannel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mixerSetupActiveChannel.Click += new System.EventHandler(this.mixerSetupActiveChannel_Click);
            // 
            // mixerSetupActiveChannelSeparator
            // 
            this.mixerSetupActiveChannelSeparator.Name = "mixerSetupActiveChannelSeparator";
            this.mixerSetupActiveChannelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mixerSetupMultiChannel
            // 
            this.mixerSetupMultiChannel.ActiveItem = false;
            this.mixerSetupMultiChannel.AutoSize = false;
            this.mixerSetupMultiChannel.HasAssociatedTable = false;
            this.mixerSetupMultiChannel.Name = "mixerSetupMultiChannel";
            this.mixerSetupMultiChannel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mixerSetupMultiChannel.ParamLabel = "Mixer Setup Multi Channels";
            this.mixerSetupMultiChannel.RadioGroupName = null;
            this.mixerSetupMultiChannel.RadioSelected = false;
            this.mixerSetupMultiChannel.Rollover = false;
            this.mixerSetupMultiChannel.ShowChecked = false;
            this.mixerSetupMultiChannel.ShowHasSubMenu = false;
            this.mixerSetupMultiChannel.ShowRadio = true;
            this.mixerSetupMultiChannel.Size = new System.Drawing.Size(198, 58);
            this.mixerSetupMultiChannel.SubMenuName = null;
            this.mixerSetupMultiChannel.TableName = null;
            this.mixerSetupMultiChannel.Text = "Mixer Setup Multi Channels";
            this.mixerSetupMultiChannel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mixerSetupMultiChannel.Click += new System.EventHandler(this.mixerSetupMultiChannel_Click);
            // 
            // mixerSetupMultiChannelSeparator
            // 
            this.mixerSetupMultiChannelSeparator.Name = "mixerSetupMultiChannelSeparator";
            this.mixerSetupMultiChannelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // nbynSel
            // 
            this.nbynSel.ActiveItem = false;
            this.nbynSel.AutoSize = false;
            this.nbynSel.HasAssociatedTable = false;
            this.nbynSel.Name = "nbynSel";
            this.nbynSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nbynSel.ParamLabel = "NXN";
            this.nbynSel.RadioGroupName = null;
            this.nbynSel.RadioSelected = false;
            this.nbynSel.Rollover = false;
            this.nbynSel.ShowChecked = false;
            this.nbynSel.ShowHasSubMenu = false;
            this.nbynSel.ShowRadio = true;
            this.nbynSel.Size = new System.Drawing.Size(198, 58);
            this.nbynSel.SubMenuName = null;
            this.nbynSel.TableName = null;
            this.nbynSel.Text = "NXN";
            this.nbynSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.nbynSel.Click += new System.EventHandler(this.nbynSel_Click);
            // 
            // nbynSelSeparator
            // 
            this.nbynSelSeparator.Name = "nbynSelSeparator";
            this.nbynSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MixerSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MixerSelMenu";
            this.Name = "MixerSelMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Mixer";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
