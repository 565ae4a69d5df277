/*
 * Fills the external module control dialog from the instrument's band and source setup, and writes
 * the edited values back when OK is pressed. updateForm decides which module-type radio buttons
 * are enabled, based on installed options, model type, IMD view state and whether both external
 * sources are active. It then loads each band's settings into the per-band editors and rebuilds
 * the band tab pages in groups of ten. okButton_Click copies the editors back within the same
 * band-count limits, then validates and commits. SetVerticalScrollToTop, run on OK and Cancel,
 * saves the selected tab indexes that the tab rebuilders restore on the next update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.DialogItems;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ExternalModuleCtrlDlg : BaseDialogControl  // need this for inherited object to be available down in designer   Usually none of these in designer
    {
        #region Event Handlers

        /// <summary>
        /// Later steps override earlier ones, so the order matters. For example,
        /// modularMMModuleType is enabled here, can be disabled when modular options are missing,
        /// and is disabled again while the IMD view is on.
        /// </summary>
        private void updateForm() 
        { 
            // Both start enabled on every call; the option, IMD and external-source checks below
            // may disable them again.
            modularMMModuleType.Enabled = true;
            broadbandModuleType.Enabled = true;

            //Switched Config - update the Model type to Condor to allow user to select modular source

            UpdateTextLabelForCondorSwitched(); 

            // Loads the stored module type and leveling usage first. The IMD step below may
            // replace the type with Off.
            ModuleType = DefineBands.ExtModuleCtrlType;
            VNALevelingUsage = MsControl.DefineBands.ExtModRFVNALevelingUsage;

            // Every modular type needs both the modular option and the receiver offset option.
            // Without both, the else branch disables all eight modular buttons.
            if ((SystemControl.Configuration.OptionsAvailable.AnyModularOptionsAvail) && (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007))
            {
                // With any of the 080/084/086 options, the modular BB buttons are enabled only on
                // the Condor model. Option 086 is the exception: it enables plain modular BB on
                // any model. Example: a non-Condor model with 086 gets modularBB enabled but both
                // Ext buttons disabled.
                if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 || SystemControl.Configuration.OptionsAvailable.ModularBB_084 || SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                {
                    bool onThisModel = true;
                    if (SystemControl.Configuration.ModelType != MTEnum.Model.Condor)
                        onThisModel = false;
                    modularBBModuleType.Enabled = onThisModel;
                    
                    if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)                    
                        modularBBModuleType.Enabled = true;
                    
                    modularBBExtModuleType.Enabled = onThisModel;
                    modularBBExt220ModuleType.Enabled = onThisModel;
                }
                else
                {
                    // None of the three BB options is present, so the three BB buttons stay off
                    // even though the outer option check passed.
                    modularBBModuleType.Enabled = false;
                    modularBBExtModuleType.Enabled = false;
                    modularBBExt220ModuleType.Enabled = false;
                }

                // These types are enabled whatever the BB options are, once the outer check
                // passes. With option 086, the next block then turns off all four Ext variants,
                // including the two banded ones enabled just above.
                modularMMModuleType.Enabled = true;
                modularEBandModuleType.Enabled = true;
                modularWBandModuleType.Enabled = true;
                modularBBExtBandedModuleType.Enabled = true;
                modularBBExt220BandedModuleType.Enabled = true;
                if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                {
                    modularBBExtModuleType.Enabled = false;
                    modularBBExtBandedModuleType.Enabled = false;
                    modularBBExt220ModuleType.Enabled = false;
                    modularBBExt220BandedModuleType.Enabled = false;
                }
            }
            else
            {
                modularBBModuleType.Enabled = false;
                modularMMModuleType.Enabled = false;
                modularEBandModuleType.Enabled = false;
                modularWBandModuleType.Enabled = false;
                modularBBExtModuleType.Enabled = false;
                modularBBExtBandedModuleType.Enabled = false;
                modularBBExt220ModuleType.Enabled = false;
                modularBBExt220BandedModuleType.Enabled = false;
            }
            // While the IMD view is on, broadband and MM cannot be chosen. If either was checked,
            // the module type falls back to Off rather than staying on a button the user can no
            // longer change.
            if (CurrentApp.IMDViewSetup != null && CurrentApp.IMDViewSetup.IsOn)
            {
                broadbandModuleType.Enabled = false;
                modularMMModuleType.Enabled = false;
                if (modularMMModuleType.Checked || broadbandModuleType.Checked)
                    ModuleType = MTEnum.ExtModuleCtrlType.Off;
            }
            // Broadband needs both external sources Ext1 and Ext2 active. It stays disabled while
            // the IMD view is on, as set above. The note label explains why it
            // is disabled.
            if (Channels.ActiveChannel.ExternalSrcControl[MTEnum.ExtSrcEnum.Ext1].IsActive && Channels.ActiveChannel.ExternalSrcControl[MTEnum.ExtSrcEnum.Ext2].IsActive)
            {
                // The IMD condition is repeated here because this branch would otherwise re-enable
                // broadband after the IMD step disabled it.
                broadbandModuleType.Enabled = !(CurrentApp.IMDViewSetup != null && CurrentApp.IMDViewSetup.IsOn);
                bbDisabledNote.Visible = false;
            }
            else
            {
                // With either external source inactive, broadband is disabled and the note label
                // is shown in its place.
                broadbandModuleType.Enabled = false;
                bbDisabledNote.Visible = true;
            }

            // DefineBands.NumBands limits the module editors, and the source's band count limits
            // the broadband checkboxes. Example: 12 defined bands and 8 source bands in continuous
            // mode both become 1, so only key 0 is shown.
            int numBands = DefineBands.NumBands;
            int numBandsSource = CurrentApp.MultipleSource.NumBands;
            //Source is set to  Continuous mode, there is only one 'auxbit' object for all bands
            if (CurrentApp.MultipleSource.ControlFormat == MTEnum.ControlFormatState.Continuous)
            {
                numBands = 1;
                numBandsSource = 1;
            }
            // Keys are band indexes starting at 0, so key k is shown only when k is less than
            // numBandsSource. The tab label uses numBands, not the source count.
            foreach (KeyValuePair<int, CheckBox> pair in bbSelections)
            {
                if (pair.Key < numBandsSource)
                {
                    pair.Value.Visible = true;
                    pair.Value.Checked = CurrentApp.MultipleSource[pair.Key].ExtModuleCtrlBitEn;
                    bbTabPage1.Text = "Band 1-Band " + numBands.ToString();
                    bbTabPage1.ToolTipText = "Band 1-Band " + numBands.ToString();
                }
                else
                    pair.Value.Visible = false;
            }
            // Loads the modular BB editor for each defined band and hides the rest. The stored
            // DelayVal is multiplied by 1000 for the editor, so 0.002 shows as 2. OK writes back
            // the editor's DelayInSec.
            foreach (KeyValuePair<int, BandSetup> pair in modBBSelections)
            {
                if (pair.Key < numBands)
                {
                    IModularBBExtModuleCtrl auxModule = DefineBands[pair.Key].ModularBBExtModuleCtrl;
                    pair.Value.IsDisplay = true;
                    pair.Value.RcvrOn = auxModule.ReceiverOn;
                    pair.Value.SrcOn = auxModule.SourceOn;
                    pair.Value.SourceLeveling = auxModule.SourceLevelingType;
                    pair.Value.DelayOn = auxModule.DelayOn;
                    pair.Value.DelayVal = Convert.ToDecimal(auxModule.DelayVal * 1000);
                    pair.Value.EnableBand = auxModule.ExtModularCtrlBitEn;
                }
                else
                    pair.Value.IsDisplay = false;
            }
            // Loads the MM editors the same way as the BB ones, plus common offset and VCO
            // overrange. The overrange value is scaled by 1e-6 for display, so 5,000,000 shows as
            // 5. OK writes back VCOOverrangeInHz.
            foreach (KeyValuePair<int, VDIBandSetup> pair in modMMSelections)
            {
                if (pair.Key < numBands)
                {
                    IModularMMExtModuleCtrl auxModule = DefineBands[pair.Key].ModularMMExtModuleCtrl;
                    pair.Value.IsDisplay = true;
                    pair.Value.RcvrOn = auxModule.ReceiverOn;
                    pair.Value.SrcOn = auxModule.SourceOn;
                    pair.Value.SourceLeveling = auxModule.SourceLevelingType;
                    pair.Value.DelayOn = auxModule.DelayOn;
                    pair.Value.DelayVal = Convert.ToDecimal(auxModule.DelayVal * 1000);
                    pair.Value.EnableBand = auxModule.ExtModularCtrlBitEn;
                    pair.Value.CommonOffsetMode = auxModule.CommonOffsetOn;
                    pair.Value.VCOOverangePE = Convert.ToDecimal(auxModule.VCOOverrange * 1e-6);
                }
                else
                    pair.Value.IsDisplay = false;
            }
            // A debug band counts as enabled unless all three of its bits are High. Disabled
            // bands, and bands past the count, are reset rather than hidden.
            foreach (KeyValuePair<int, DebugBandSetup> pair in modMMDebugSelections)
            {
                if (pair.Key < numBands)
                {
                    IModularMMExtModuleCtrl auxModule = DefineBands[pair.Key].ModularMMExtModuleCtrl;
                    // Example: Fsx Low with Fsy and IFAlc High gives true, so the three current
                    // bit states are loaded into the editor.
                    if (CheckIfBandEnabled(auxModule.DigitalOutputBits))
                    {
                        pair.Value.EnableBand = true;
                        pair.Value.Fsx = auxModule.DigitalOutputBits.L_Fsx;
                        pair.Value.Fsy = auxModule.DigitalOutputBits.L_Fsy;
                        pair.Value.Alc = auxModule.DigitalOutputBits.L_IFAlc;
                    }
                    else
                        pair.Value.ResetBandConfiguration();
                }
                else
                {
                    pair.Value.ResetBandConfiguration();
                }
            }
            // The tabs are rebuilt after the editors are loaded, using the same band count.
            updateModBBTabPages(numBands);
            updateModMMTabPages(numBands);

            // Option 086 disables both Ext buttons once more after every earlier step. The label
            // swap works in both directions, so "125" becomes "110" with 086 and changes back
            // without it, whatever the previous call left.
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                modularBBExtModuleType.Enabled = false;
                modularBBExt220ModuleType.Enabled = false;
                modularBBModuleType.Text = modularBBModuleType.Text.Replace("125", "110");
            }
            else
            {
                modularBBModuleType.Text = modularBBModuleType.Text.Replace("110", "125");
                
            }
            // Checkbox visibility depends on the ModuleType loaded above. The saved HB3 state is
            // then copied from the modular setup into the checkbox.
            SetVisibleHighStabilityHB3State();
            HighStabilityHB3State = CurrentApp.ModularSetup.HighStabilityHB3State;
            // Requests a repaint so the enable and visibility changes show at once.
            this.Invalidate(); 
        }
        /// <summary>
        /// The selection state of the High Stability check box
        /// </summary>
        public bool HighStabilityHB3State
        {
            get
            {
                return this.highStabilityChkbox.Checked;
            }
            set
            {
                highStabilityChkbox.Checked = value;
            }
        }

        /// <summary>
        /// Show the item on the external module dialog for theHigh Stability HB3 setup state
        /// </summary>
        private void SetVisibleHighStabilityHB3State()
        {
			// Only the two 220 attenuator types, banded or not, show the high-stability checkbox
			// and its label.
			bool vis = (ModuleType == MTEnum.ExtModuleCtrlType.ModularBBExt220Atten || ModuleType == MTEnum.ExtModuleCtrlType.ModularBBExt220AttenBanded);
			
			highStabilityChkbox.Visible = vis;
			highStabilityLabel.Visible = vis;
		}
        /// <summary>
        /// Returns false only when Fsx, Fsy and IFAlc are all High, which is the state
        /// okButton_Click writes for a disabled debug band. Any other combination counts as
        /// enabled.
        /// </summary>
        private bool CheckIfBandEnabled(IDigitalOutputBits digOutBits)
        {
            if (digOutBits.L_Fsx == MTEnum.DigitalOutputBitStateEnum.High
                && digOutBits.L_Fsy == MTEnum.DigitalOutputBitStateEnum.High
                && digOutBits.L_IFAlc == MTEnum.DigitalOutputBitStateEnum.High)
                return false;
            return true;
        }
        /// <summary>
        /// Splits count bands into pages of ten, with at most five pages. Any count above 40 takes
        /// the five-page branch, whose last label reads "Band 41-Band " plus the count. Example: 23
        /// gives three pages labelled "Band 1-Band 10", "Band 11-Band 20" and "Band 21-Band 23".
        /// </summary>
        private void updateModBBTabPages(int count)
        {
            TabControl.TabPageCollection the_Tabs;
            // the_Tabs is the control's own page collection, not a copy. After the Clear below,
            // every ContainsKey check therefore looks at an empty collection, and each needed page
            // is added in order.
            the_Tabs = modularBBTabControl.TabPages;
            int numUsedTabs = 0;

            modularBBTabControl.TabPages.Clear();

            if (count <= 10)
            {
                // ContainsKey matches the page Name, not its Text, so relabelling a page does not
                // affect this check.
                if (the_Tabs.ContainsKey("modBBPg1") == false)
                {
                    the_Tabs.Add(modBBPg1);
                }
                modBBPg1.Text = "Band 1-Band " + count.ToString();
                modBBPg1.ToolTipText = "Band 1-Band " + count.ToString();
                numUsedTabs = 1;
            }
            else if (count <= 20)
            {
                string text;
                if (the_Tabs.ContainsKey("modBBPg1") == false)
                {
                    the_Tabs.Add(modBBPg1);
                }
                if (the_Tabs.ContainsKey("modBBPg2") == false)
                    the_Tabs.Add(modBBPg2);
                modBBPg1.ToolTipText = text = "Band 1-Band 10";
                modBBPg1.Text =  text;
                modBBPg2.ToolTipText = text = "Band 11-Band " + count.ToString();
                modBBPg2.Text = text;
                numUsedTabs = 2;
            }
            else if (count <= 30)
            {
                string text;
                if (the_Tabs.ContainsKey("modBBPg1") == false)
                    the_Tabs.Add(modBBPg1);
                if (the_Tabs.ContainsKey("modBBPg2") == false)
                    the_Tabs.Add(modBBPg2);
                if (the_Tabs.ContainsKey("modBBPg3") == false)
                    the_Tabs.Add(modBBPg3);
                modBBPg1.ToolTipText = text = "Band 1-Band 10";
                modBBPg1.Text = text;
                modBBPg2.ToolTipText = text = "Band 11-Band 20";
                modBBPg2.Text = text;
                modBBPg3.ToolTipText = text = "Band 21-Band " + count.ToString();
                modBBPg3.Text = text;
                numUsedTabs = 3;
            }
            else if (count <= 40)
            {
                string text;
                if (the_Tabs.ContainsKey("modBBPg1") == false)
                    the_Tabs.Add(modBBPg1);
                if (the_Tabs.ContainsKey("modBBPg2") == false)
                    the_Tabs.Add(modBBPg2);
                if (the_Tabs.ContainsKey("modBBPg3") == false)
                    the_Tabs.Add(modBBPg3);
                if (the_Tabs.ContainsKey("modBBPg4") == false)
                    the_Tabs.Add(modBBPg4);
                modBBPg1.ToolTipText = text = "Band 1-Band 10";
                modBBPg1.Text = text;
                modBBPg2.ToolTipText = text = "Band 11-Band 20";
                modBBPg2.Text = text;
                modBBPg3.ToolTipText = text = "Band 21-Band 30";
                modBBPg3.Text = text;
                modBBPg4.ToolTipText = text = "Band 31-Band " + count.ToString();
                modBBPg4.Text = text;
                numUsedTabs = 4;
            }
            else
            {
                string text;
                if (the_Tabs.ContainsKey("modBBPg1") == false)
                    the_Tabs.Add(modBBPg1);
                if (the_Tabs.ContainsKey("modBBPg2") == false)
                    the_Tabs.Add(modBBPg2);
                if (the_Tabs.ContainsKey("modBBPg3") == false)
                    the_Tabs.Add(modBBPg3);
                if (the_Tabs.ContainsKey("modBBPg4") == false)
                    the_Tabs.Add(modBBPg4);
                if (the_Tabs.ContainsKey("modBBPg5") == false)
                    the_Tabs.Add(modBBPg5);
                modBBPg1.ToolTipText = text = "Band 1-Band 10";
                modBBPg1.Text = text;
                modBBPg2.ToolTipText = text = "Band 11-Band 20";
                modBBPg2.Text = text;
                modBBPg3.ToolTipText = text = "Band 21-Band 30";
                modBBPg3.Text = text;
                modBBPg4.ToolTipText = text = "Band 31-Band 40";
                modBBPg4.Text = text;
                modBBPg5.ToolTipText = text = "Band 41-Band " + count.ToString();
                modBBPg5.Text = text;
                numUsedTabs = 5;
            }
            // Set on all five pages, including those not shown, so a page added later already
            // scrolls.
            modBBPg1.AutoScroll = true;
            modBBPg2.AutoScroll = true;
            modBBPg3.AutoScroll = true;
            modBBPg4.AutoScroll = true;
            modBBPg5.AutoScroll = true;

            // If the page count does not match numUsedTabs, the control is cleared and refilled in
            // page order from 1 up.
            if (modularBBTabControl.TabCount != numUsedTabs)
            {
                modularBBTabControl.TabPages.Clear();
                switch (numUsedTabs)
                {
                    case 1:
                        modularBBTabControl.TabPages.Add(modBBPg1);
                        break;
                    case 2:
                        modularBBTabControl.TabPages.Add(modBBPg1);
                        modularBBTabControl.TabPages.Add(modBBPg2);
                        break;
                    case 3:
                        modularBBTabControl.TabPages.Add(modBBPg1);
                        modularBBTabControl.TabPages.Add(modBBPg2);
                        modularBBTabControl.TabPages.Add(modBBPg3);
                        break;
                    case 4:
                        modularBBTabControl.TabPages.Add(modBBPg1);
                        modularBBTabControl.TabPages.Add(modBBPg2);
                        modularBBTabControl.TabPages.Add(modBBPg3);
                        modularBBTabControl.TabPages.Add(modBBPg4);
                        break;
                    case 5:
                        modularBBTabControl.TabPages.Add(modBBPg1);
                        modularBBTabControl.TabPages.Add(modBBPg2);
                        modularBBTabControl.TabPages.Add(modBBPg3);
                        modularBBTabControl.TabPages.Add(modBBPg4);
                        modularBBTabControl.TabPages.Add(modBBPg5);
                        break;
                }
            }
            // Restores the tab last saved by SetVerticalScrollToTop. When the band count has
            // shrunk, selection falls back to the first page. Example: a saved index of 3 with
            // only 2 pages now selects 0.
            if (lastModBBSelectedIndex < numUsedTabs)
            {
                modularBBTabControl.SelectedIndex = lastModBBSelectedIndex;
            }
            else
            {
                modularBBTabControl.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Works like updateModBBTabPages for the VDI editors, except that a debug page can be
        /// added after the band pages.
        /// </summary>
        private void updateModMMTabPages(int count)
        {
            TabControl.TabPageCollection the_Tabs;
            the_Tabs = modularVDITabControl.TabPages;
            int numUsedTabs = 0;

            modularVDITabControl.TabPages.Clear();

            if (count <= 10)
            {
                if (the_Tabs.ContainsKey("modVDIPg1") == false)
                {
                    the_Tabs.Add(modVDIPg1);
                }
                modVDIPg1.Text = "Band 1-Band " + count.ToString();
                modVDIPg1.ToolTipText = "Band 1-Band " + count.ToString();
                numUsedTabs = 1;
            }
            else if (count <= 20)
            {
                string text;
                if (the_Tabs.ContainsKey("modVDIPg1") == false)
                {
                    the_Tabs.Add(modVDIPg1);
                }
                if (the_Tabs.ContainsKey("modVDIPg2") == false)
                    the_Tabs.Add(modVDIPg2);
                modVDIPg1.ToolTipText = text = "Band 1-Band 10";
                modVDIPg1.Text = text;
                modVDIPg2.ToolTipText = text = "Band 11-Band " + count.ToString();
                modVDIPg2.Text = text;
                numUsedTabs = 2;
            }
            else if (count <= 30)
            {
                string text;
                if (the_Tabs.ContainsKey("modVDIPg1") == false)
                    the_Tabs.Add(modVDIPg1);
                if (the_Tabs.ContainsKey("modVDIPg2") == false)
                    the_Tabs.Add(modVDIPg2);
                if (the_Tabs.ContainsKey("modVDIPg3") == false)
                    the_Tabs.Add(modVDIPg3);
                modVDIPg1.ToolTipText = text = "Band 1-Band 10";
                modVDIPg1.Text = text;
                modVDIPg2.ToolTipText = text = "Band 11-Band 20";
                modVDIPg2.Text = text;
                modVDIPg3.ToolTipText = text = "Band 21-Band " + count.ToString();
                modVDIPg3.Text = text;
                numUsedTabs = 3;
            }
            else if (count <= 40)
            {
                string text;
                if (the_Tabs.ContainsKey("modVDIPg1") == false)
                    the_Tabs.Add(modVDIPg1);
                if (the_Tabs.ContainsKey("modVDIPg2") == false)
                    the_Tabs.Add(modVDIPg2);
                if (the_Tabs.ContainsKey("modVDIPg3") == false)
                    the_Tabs.Add(modVDIPg3);
                if (the_Tabs.ContainsKey("modVDIPg4") == false)
                    the_Tabs.Add(modVDIPg4);
                modVDIPg1.ToolTipText = text = "Band 1-Band 10";
                modVDIPg1.Text = text;
                modVDIPg2.ToolTipText = text = "Band 11-Band 20";
                modVDIPg2.Text = text;
                modVDIPg3.ToolTipText = text = "Band 21-Band 30";
                modVDIPg3.Text = text;
                modVDIPg4.ToolTipText = text = "Band 31-Band " + count.ToString();
                modVDIPg4.Text = text;
                numUsedTabs = 4;
            }
            else
            {
                string text;
                if (the_Tabs.ContainsKey("modVDIPg1") == false)
                    the_Tabs.Add(modVDIPg1);
                if (the_Tabs.ContainsKey("modVDIPg2") == false)
                    the_Tabs.Add(modVDIPg2);
                if (the_Tabs.ContainsKey("modVDIPg3") == false)
                    the_Tabs.Add(modVDIPg3);
                if (the_Tabs.ContainsKey("modVDIPg4") == false)
                    the_Tabs.Add(modVDIPg4);
                if (the_Tabs.ContainsKey("modVDIPg5") == false)
                    the_Tabs.Add(modVDIPg5);
                modVDIPg1.ToolTipText = text = "Band 1-Band 10";
                modVDIPg1.Text = text;
                modVDIPg2.ToolTipText = text = "Band 11-Band 20";
                modVDIPg2.Text = text;
                modVDIPg3.ToolTipText = text = "Band 21-Band 30";
                modVDIPg3.Text = text;
                modVDIPg4.ToolTipText = text = "Band 31-Band 40";
                modVDIPg4.Text = text;
                modVDIPg5.ToolTipText = text = "Band 41-Band " + count.ToString();
                modVDIPg5.Text = text;
                numUsedTabs = 5;
            }
            modVDIPg1.AutoScroll = true;
            modVDIPg2.AutoScroll = true;
            modVDIPg3.AutoScroll = true;
            modVDIPg4.AutoScroll = true;
            modVDIPg5.AutoScroll = true;

            if (modularVDITabControl.TabCount != numUsedTabs)
            {
                modularVDITabControl.TabPages.Clear();
                switch (numUsedTabs)
                {
                    case 1:
                        modularVDITabControl.TabPages.Add(modVDIPg1);
                        break;
                    case 2:
                        modularVDITabControl.TabPages.Add(modVDIPg1);
                        modularVDITabControl.TabPages.Add(modVDIPg2);
                        break;
                    case 3:
                        modularVDITabControl.TabPages.Add(modVDIPg1);
                        modularVDITabControl.TabPages.Add(modVDIPg2);
                        modularVDITabControl.TabPages.Add(modVDIPg3);
                        break;
                    case 4:
                        modularVDITabControl.TabPages.Add(modVDIPg1);
                        modularVDITabControl.TabPages.Add(modVDIPg2);
                        modularVDITabControl.TabPages.Add(modVDIPg3);
                        modularVDITabControl.TabPages.Add(modVDIPg4);
                        break;
                    case 5:
                        modularVDITabControl.TabPages.Add(modVDIPg1);
                        modularVDITabControl.TabPages.Add(modVDIPg2);
                        modularVDITabControl.TabPages.Add(modVDIPg3);
                        modularVDITabControl.TabPages.Add(modVDIPg4);
                        modularVDITabControl.TabPages.Add(modVDIPg5);
                        break;
                }
            }

            // The debug page goes after the band pages when the DebugUI setting is true. Because
            // the index check below compares against numUsedTabs, a saved index pointing at the
            // debug page, for example 2 with two band pages, falls back to 0.
            if (SolriFen.Properties.Settings.Default.DebugUI == true)
            {
                debugDigOutBitsPage.AutoScroll = true;
                modularVDITabControl.TabPages.Add(debugDigOutBitsPage);
            }
            
            if (lastModVDISelectedIndex < numUsedTabs)
            {
                modularVDITabControl.SelectedIndex = lastModVDISelectedIndex;
            }
            else
            {
                modularVDITabControl.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// When called off the UI thread, updateForm runs on the control's thread through Invoke,
        /// which waits for it to finish. Otherwise it runs directly.
        /// </summary>
        private void updateLocalVariables()
        {
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(updateForm));
            else
                updateForm();

        }
        /// <summary>
        /// Order of work: module type, leveling usage, per-band editors, table validation and
        /// update, scroll and tab-index save, HB3 state, then close. The module type is written
        /// only when it differs from the stored one.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (this.ModuleType != DefineBands.ExtModuleCtrlType)
                {
                    DefineBands.ExtModuleCtrlType = this.ModuleType;
                }

                MsControl.DefineBands.ExtModRFVNALevelingUsage = this.VNALevelingUsage;

                // As in updateForm, continuous mode has only one 'auxbit' object for all bands.
                int numBands = defineBands.NumBands;
                int numBandsSource = CurrentApp.MultipleSource.NumBands;
                if (CurrentApp.MultipleSource.ControlFormat == MTEnum.ControlFormatState.Continuous)
                {
                    numBands = 1;
                    numBandsSource = 1;
                }
                // Stops at the first key that is not below the count, so no editor from that key
                // onward is written.
                foreach (KeyValuePair<int, CheckBox> pair in bbSelections)
                {
                    if (pair.Key < numBandsSource)
                    {
                        CurrentApp.MultipleSource[pair.Key].ExtModuleCtrlBitEn = pair.Value.Checked;
                    }
                    else
                        break;
                }
                // Each band's BB module object is fetched by key and gets every field the editor
                // shows. DelayInSec is the counterpart of the ×1000 display scaling in updateForm.
                IModularBBExtModuleCtrl auxModule;
                foreach (KeyValuePair<int, BandSetup> pair in modBBSelections)
                {
                    if (pair.Key < numBands)
                    {
                        auxModule = DefineBands[pair.Key].ModularBBExtModuleCtrl;
                        auxModule.ReceiverOn = pair.Value.RcvrOn;
                        auxModule.SourceOn = pair.Value.SrcOn;
                        auxModule.SourceLevelingType = pair.Value.SourceLeveling;
                        auxModule.DelayOn = pair.Value.DelayOn;
                        auxModule.DelayVal = pair.Value.DelayInSec ;
                        auxModule.ExtModularCtrlBitEn = pair.Value.EnableBand;
                    }
                    else
                        break;
                }
                // Writes the MM editors back like the BB ones, plus common offset and the
                // overrange in Hz.
                IModularMMExtModuleCtrl auxMMModule;
                foreach (KeyValuePair<int, VDIBandSetup> pair in modMMSelections)
                {
                    if (pair.Key < numBands)
                    {
                        auxMMModule = DefineBands[pair.Key].ModularMMExtModuleCtrl;
                        auxMMModule.ReceiverOn = pair.Value.RcvrOn;
                        auxMMModule.SourceOn = pair.Value.SrcOn;
                        auxMMModule.SourceLevelingType = pair.Value.SourceLeveling;
                        auxMMModule.DelayOn = pair.Value.DelayOn;
                        auxMMModule.DelayVal = pair.Value.DelayInSec;
                        auxMMModule.ExtModularCtrlBitEn = pair.Value.EnableBand;
                        auxMMModule.CommonOffsetOn = pair.Value.CommonOffsetMode;
                        auxMMModule.VCOOverrange = pair.Value.VCOOverrangeInHz;
                    }
                    else
                        break;
                }
                // An enabled debug band writes its three edited bits and drives L_Mm and L_Modular
                // Low. A disabled band writes all five bits High, which CheckIfBandEnabled reads
                // as disabled on the next updateForm.
                foreach (KeyValuePair<int, DebugBandSetup> pair in modMMDebugSelections)
                {
                    if (pair.Key < numBands)
                    {
                        auxMMModule = DefineBands[pair.Key].ModularMMExtModuleCtrl;
                        if (pair.Value.EnableBand)
                        {
                            auxMMModule.DigitalOutputBits.L_Fsx = pair.Value.Fsx;
                            auxMMModule.DigitalOutputBits.L_Fsy = pair.Value.Fsy;
                            auxMMModule.DigitalOutputBits.L_IFAlc = pair.Value.Alc;
                            auxMMModule.DigitalOutputBits.L_Mm = MTEnum.DigitalOutputBitStateEnum.Low ;
                            auxMMModule.DigitalOutputBits.L_Modular = MTEnum.DigitalOutputBitStateEnum.Low;
                        }
                        else
                        {
                            auxMMModule.DigitalOutputBits.L_Fsx = MTEnum.DigitalOutputBitStateEnum.High;
                            auxMMModule.DigitalOutputBits.L_Fsy = MTEnum.DigitalOutputBitStateEnum.High;
                            auxMMModule.DigitalOutputBits.L_IFAlc = MTEnum.DigitalOutputBitStateEnum.High;
                            auxMMModule.DigitalOutputBits.L_Mm = MTEnum.DigitalOutputBitStateEnum.High;
                            auxMMModule.DigitalOutputBits.L_Modular = MTEnum.DigitalOutputBitStateEnum.High;
                        }
                    }
                    else
                        break;
                }
                // Runs only after every band value above is set, so validation sees the whole new
                // configuration.
                MultipleSrcTable.ValidateAllBands();
                MultipleSrcTable.updateMTVariable();
                // Besides resetting scroll, this saves both selected tab indexes for the next tab
                // rebuild.
                SetVerticalScrollToTop();

                Cursor.Current = Cursors.Default;
                // The HB3 state is saved only on this success path. An exception thrown earlier
                // skips it and skips CloseForm too.
                CurrentApp.ModularSetup.HighStabilityHB3State = this.HighStabilityHB3State;
                CloseForm();
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Genrange", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Scrolls all ten band pages to the top and saves each tab control's selected index.
        /// updateModBBTabPages and updateModMMTabPages restore those indexes when the tabs are next
        /// rebuilt.
        /// </summary>
        private void SetVerticalScrollToTop()
        {
            modBBPg1.VerticalScroll.Value = 0;
            modBBPg2.VerticalScroll.Value = 0;
            modBBPg3.VerticalScroll.Value = 0;
            modBBPg4.VerticalScroll.Value = 0;
            modBBPg5.VerticalScroll.Value = 0;
            modVDIPg1.VerticalScroll.Value = 0;
            modVDIPg2.VerticalScroll.Value = 0;
            modVDIPg3.VerticalScroll.Value = 0;
            modVDIPg4.VerticalScroll.Value = 0;
            modVDIPg5.VerticalScroll.Value = 0;
            lastModBBSelectedIndex = modularBBTabControl.SelectedIndex;
            lastModVDISelectedIndex = modularVDITabControl.SelectedIndex;
        }
        /// <summary>
        /// Forwards to the base handler only, so behaviour on leaving a numeric entry is the base
        /// class's.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
                base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// While the flag is set, any CheckedChanged raised during this handler returns at once.
        /// </summary>
        private void ModuleType_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.insideModuleTypeCheckedChanged)
            {
                this.insideModuleTypeCheckedChanged = true;

                // The sender is cast to RadioButton and matched by control Name. Renaming a button
                // in the designer would stop its case from matching.
                RadioButton rbSender = (RadioButton)sender;
                switch (rbSender.Name)
                {
                    case ("offModuleType"):
                        // Each case acts only when its button became checked. Switching from Off
                        // to modularBB raises two events; the one for the now-unchecked Off button
                        // changes nothing.
                        if (this.offModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.Off;
                        }
                        break;
                    case ("modularBBModuleType"):
                        if (this.modularBBModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularBB;
                        }
                        break;
                    case ("modularBBExtModuleType"):
                        if (this.modularBBExtModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularBBExtAtten;
                        }
                        break;
                    case ("modularBBExt220ModuleType"):
                        if (this.modularBBExt220ModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularBBExt220Atten;
                        }
                        break;
                    case ("modularBBExtBandedModuleType"):
                        if (this.modularBBExtBandedModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularBBExtAttenBanded;
                        }
                        break;
                    case ("modularBBExt220BandedModuleType"):
                        if (this.modularBBExt220BandedModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularBBExt220AttenBanded;
                        }
                        break;
                    case ("broadbandModuleType"):
                        if (this.broadbandModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.Broadband;
                        }
                        break;
                    case ("modularWBandModuleType"):
                        if (this.modularWBandModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.Modular2UsWBandExtAtten;
                        }
                        break;
                    case ("modularEBandModuleType"):
                        if (this.modularEBandModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.Modular2UsEBand;
                        }
                        break;
                    case ("modularMMModuleType"):
                        if (this.modularMMModuleType.Checked)
                        {
                            this.ModuleType = MTEnum.ExtModuleCtrlType.ModularMMUnite;
                        }
                        break;
                }
                // The flag is cleared before the visibility update, so later radio events are
                // handled again.
                this.insideModuleTypeCheckedChanged = false;
				
				// Runs after each handled event, so the HB3 checkbox shows or hides as soon as the
				// module type changes.
				SetVisibleHighStabilityHB3State();
			}
        }

        /// <summary>
        /// Nothing is written back here; the editors keep their values until the next updateForm
        /// reloads them. Only the scroll reset and tab-index save run, and any error is logged.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            
            
            try
            {
                SetVerticalScrollToTop();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            
        }

        #endregion


    }
}
