/*
 * Builds the amplitude-statistics setup menu for an eye diagram and keeps its ON/OFF toggles in
 * step with the active trace's statistic display flags. InitializeComponent lays out one toggle
 * block for the two-level (PAM2) statistics and three labelled blocks for the PAM4 eyes.
 * SetMenuItems then shows one group or the other by testing whether each item's Name contains
 * "pam4". Clicks flow outward: each Click handler reads the clicked toggle and writes the matching
 * display flag on the trace, and for PAM4 it picks the eye by the toggle's TableName. Changes flow
 * back through events: PAM2 flags drive the private Is* properties directly, while PAM4 flags are
 * copied into three local status objects whose own change events set the toggles. SubscribeEvents
 * wires these paths for the current signaling format and then refreshes values and visibility, and
 * a switch to a trace without the eye diagram on, or the eye diagram turning off, returns to
 * MarkerMenu.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static SolriFen.GUIEnum;
#endregion

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Derives from BaseMenuControl, which supplies rMenuStrip, menuTitleStrip, scrollablePanel1,
    /// ActiveTrace, CurrentApp, SendCommit, sMenuCntrller and the updateLocalVariables and
    /// SubscribeEvents hooks that this class overrides.
    /// </summary>
    public class MarkerEyeAmpSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Toggles for every format other than PAM4, each followed by its own separator and added
        /// to rMenuStrip in this order. None of their names contain "pam4", which is what lets
        /// SetMenuItems hide them in PAM4 mode. Each starts on Selection2 until
        /// updateLocalVariables refreshes it.
        /// </summary>
        private ToggleRMenuItem eyeLevel0TO;
        private ToolStripSeparator eyeLevel0TOSeparator;
        private ToggleRMenuItem eyeLevel1TO;
        private ToolStripSeparator eyeLevel1TOSeparator;
        private ToggleRMenuItem eyeMeanTO;
        private ToolStripSeparator eyeMeanTOSeparator;
        private ToggleRMenuItem eyeAmplitudeTO;
        private ToolStripSeparator eyeAmplitudeTOSeparator;
        private ToggleRMenuItem eyeHeightTO;
        private ToolStripSeparator eyeHeightTOSeparator;
        private ToggleRMenuItem eyeOpeningFactorTO;
        private ToolStripSeparator eyeOpeningFactorTOSeparator;
        private ToggleRMenuItem eyeSigNoiseTO;
        private ToolStripSeparator eyeSigNoiseTOSeparator;
        private ToggleRMenuItem eyeCrossPercentageTO;
        private ToolStripSeparator eyeCrossPercentageTOSeparator;

        /// <summary>
        /// Header label and toggles for the first PAM4 eye, which the code addresses as "Eye0"
        /// through TableName and list index 0. Field numbering starts at 1, so pam4Eye1* maps to
        /// Eye0, pam4Eye2* to Eye1 and pam4Eye3* to Eye2.
        /// </summary>
        private ToolStripLabel pam4Eye1Statistics;
        private ToolStripSeparator pam4Eye1StatisticsSeparator;
        /// <summary>
        /// In each PAM4 block the two level toggles carry that eye's zero-level and one-level flags
        /// as its lower and upper levels. Eye0 uses levels 0 and 1, Eye1 uses 1 and 2, and Eye2
        /// uses 2 and 3.
        /// </summary>
        private ToggleRMenuItem pam4Eye1Level0TO;
        private ToolStripSeparator pam4Eye1Level0TOSeparator;
        private ToggleRMenuItem pam4Eye1Level1TO;
        private ToolStripSeparator pam4Eye1Level1TOSeparator;
        private ToggleRMenuItem pam4Eye1MeanTO;
        private ToolStripSeparator pam4Eye1MeanTOSeparator;
        private ToggleRMenuItem pam4Eye1AmplitudeTO;
        private ToolStripSeparator pam4Eye1AmplitudeTOSeparator;
        private ToggleRMenuItem pam4Eye1HeightTO;
        private ToolStripSeparator pam4Eye1HeightTOSeparator;
        private ToggleRMenuItem pam4Eye1OpeningFactorTO;
        private ToolStripSeparator pam4Eye1OpeningFactorTOSeparator;
        private ToggleRMenuItem pam4Eye1SigNoiseTO;
        private ToolStripSeparator pam4Eye1SigNoiseTOSeparator;
        private ToggleRMenuItem pam4Eye1CrossPercentageTO;
        private ToolStripSeparator pam4Eye1CrossPercentageTOSeparator;

        /// <summary>
        /// Second PAM4 block, bound to "Eye1". Its Level1 toggle carries that eye's zero-level flag
        /// and its Level2 toggle carries the one-level flag.
        /// </summary>
        private ToolStripLabel pam4Eye2Statistics;
        private ToolStripSeparator pam4Eye2StatisticsSeparator;
        private ToggleRMenuItem pam4Eye2Level1TO;
        private ToolStripSeparator pam4Eye2Level1TOSeparator;
        private ToggleRMenuItem pam4Eye2Level2TO;
        private ToolStripSeparator pam4Eye2Level2TOSeparator;
        private ToggleRMenuItem pam4Eye2MeanTO;
        private ToolStripSeparator pam4Eye2MeanTOSeparator;
        private ToggleRMenuItem pam4Eye2AmplitudeTO;
        private ToolStripSeparator pam4Eye2AmplitudeTOSeparator;
        private ToggleRMenuItem pam4Eye2HeightTO;
        private ToolStripSeparator pam4Eye2HeightTOSeparator;
        private ToggleRMenuItem pam4Eye2OpeningFactorTO;
        private ToolStripSeparator pam4Eye2OpeningFactorTOSeparator;
        private ToggleRMenuItem pam4Eye2SigNoiseTO;
        private ToolStripSeparator pam4Eye2SigNoiseTOSeparator;
        private ToggleRMenuItem pam4Eye2CrossPercentageTO;
        private ToolStripSeparator pam4Eye2CrossPercentageTOSeparator;

        /// <summary>
        /// Third PAM4 block, bound to "Eye2". Level2 carries the zero-level flag and Level3 carries
        /// the one-level flag.
        /// </summary>
        private ToolStripLabel pam4Eye3Statistics;
        private ToolStripSeparator pam4Eye3StatisticsSeparator;
        private ToggleRMenuItem pam4Eye3Level2TO;
        private ToolStripSeparator pam4Eye3Level2TOSeparator;
        private ToggleRMenuItem pam4Eye3Level3TO;
        private ToolStripSeparator pam4Eye3Level3TOSeparator;
        private ToggleRMenuItem pam4Eye3MeanTO;
        private ToolStripSeparator pam4Eye3MeanTOSeparator;
        private ToggleRMenuItem pam4Eye3AmplitudeTO;
        private ToolStripSeparator pam4Eye3AmplitudeTOSeparator;
        private ToggleRMenuItem pam4Eye3HeightTO;
        private ToolStripSeparator pam4Eye3HeightTOSeparator;
        private ToggleRMenuItem pam4Eye3OpeningFactorTO;
        private ToolStripSeparator pam4Eye3OpeningFactorTOSeparator;
        private ToggleRMenuItem pam4Eye3SigNoiseTO;
        private ToolStripSeparator pam4Eye3SigNoiseTOSeparator;
        private ToggleRMenuItem pam4Eye3CrossPercentageTO;
        private ToolStripSeparator pam4Eye3CrossPercentageTOSeparator;

        /// <summary>
        /// Releases the component container only on an explicit Dispose (disposing true) and only
        /// when one exists, then hands the rest to the base. Calls from the finalizer path skip the
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //defines the individual menu items 
        private void InitializeComponent()
        {
            this.eyeLevel0TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeLevel0TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeLevel1TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeLevel1TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeMeanTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeMeanTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeAmplitudeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeAmplitudeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeHeightTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeHeightTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeOpeningFactorTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeOpeningFactorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeSigNoiseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeSigNoiseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eyeCrossPercentageTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.eyeCrossPercentageTOSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.pam4Eye1Statistics = new ToolStripLabel();
            this.pam4Eye1Statistics.Text = "----Eye1----";
            this.pam4Eye1StatisticsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1Level0TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1Level0TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1Level1TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1Level1TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1MeanTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1MeanTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1AmplitudeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1AmplitudeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1HeightTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1HeightTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1OpeningFactorTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1OpeningFactorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1SigNoiseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1SigNoiseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye1CrossPercentageTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye1CrossPercentageTOSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.pam4Eye2Statistics = new ToolStripLabel();
            this.pam4Eye2Statistics.Text = "----Eye2----";
            this.pam4Eye2StatisticsSeparator = new ToolStripSeparator();
            this.pam4Eye2Level1TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2Level1TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2Level2TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2Level2TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2MeanTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2MeanTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2AmplitudeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2AmplitudeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2HeightTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2HeightTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2OpeningFactorTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2OpeningFactorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2SigNoiseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2SigNoiseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye2CrossPercentageTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye2CrossPercentageTOSeparator = new ToolStripSeparator();

            this.pam4Eye3Statistics = new ToolStripLabel();
            this.pam4Eye3Statistics.Text = "----Eye3----";
            this.pam4Eye3StatisticsSeparator = new ToolStripSeparator();
            this.pam4Eye3Level2TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3Level2TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3Level3TO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3Level3TOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3MeanTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3MeanTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3AmplitudeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3AmplitudeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3HeightTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3HeightTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3OpeningFactorTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3OpeningFactorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3SigNoiseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3SigNoiseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pam4Eye3CrossPercentageTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.pam4Eye3CrossPercentageTOSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Amplitude Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eyeLevel0TO,
            this.eyeLevel0TOSeparator,
            this.eyeLevel1TO,
            this.eyeLevel1TOSeparator,
            this.eyeMeanTO,
            this.eyeMeanTOSeparator,
            this.eyeAmplitudeTO,
            this.eyeAmplitudeTOSeparator,
            this.eyeHeightTO,
            this.eyeHeightTOSeparator,
            this.eyeOpeningFactorTO,
            this.eyeOpeningFactorTOSeparator,
            this.eyeSigNoiseTO,
            this.eyeSigNoiseTOSeparator,
            this.eyeCrossPercentageTO,
            this.eyeCrossPercentageTOSeparator,

            this.pam4Eye1Statistics,
            this.pam4Eye1StatisticsSeparator,
            this.pam4Eye1Level0TO,
            this.pam4Eye1Level0TOSeparator,
            this.pam4Eye1Level1TO,
            this.pam4Eye1Level1TOSeparator,
            this.pam4Eye1MeanTO,
            this.pam4Eye1MeanTOSeparator,
            this.pam4Eye1AmplitudeTO,
            this.pam4Eye1AmplitudeTOSeparator,
            this.pam4Eye1HeightTO,
            this.pam4Eye1HeightTOSeparator,
            this.pam4Eye1OpeningFactorTO,
            this.pam4Eye1SigNoiseTO,
            this.pam4Eye1SigNoiseTOSeparator,
            this.pam4Eye1CrossPercentageTO,
            this.pam4Eye1CrossPercentageTOSeparator,

            this.pam4Eye2Statistics,
            this.pam4Eye2StatisticsSeparator,
            this.pam4Eye2Level1TO,
            this.pam4Eye2Level1TOSeparator,
            this.pam4Eye2Level2TO,
            this.pam4Eye2Level2TOSeparator,
            this.pam4Eye2MeanTO,
            this.pam4Eye2MeanTOSeparator,
            this.pam4Eye2AmplitudeTO,
            this.pam4Eye2AmplitudeTOSeparator,
            this.pam4Eye2HeightTO,
            this.pam4Eye2HeightTOSeparator,
            this.pam4Eye2OpeningFactorTO,
            this.pam4Eye2OpeningFactorTOSeparator,
            this.pam4Eye2SigNoiseTO,
            this.pam4Eye2SigNoiseTOSeparator,
            this.pam4Eye2CrossPercentageTO,
            this.pam4Eye2CrossPercentageTOSeparator,

            this.pam4Eye3Statistics,
            this.pam4Eye3StatisticsSeparator,
            this.pam4Eye3Level2TO,
            this.pam4Eye3Level2TOSeparator,
            this.pam4Eye3Level3TO,
            this.pam4Eye3Level3TOSeparator,
            this.pam4Eye3MeanTO,
            this.pam4Eye3MeanTOSeparator,
            this.pam4Eye3AmplitudeTO,
            this.pam4Eye3AmplitudeTOSeparator,
            this.pam4Eye3HeightTO,
            this.pam4Eye3HeightTOSeparator,
            this.pam4Eye3OpeningFactorTO,
            this.pam4Eye3OpeningFactorTOSeparator,
            this.pam4Eye3SigNoiseTO,
            this.pam4Eye3SigNoiseTOSeparator,
            this.pam4Eye3CrossPercentageTO});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 679);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // eyeLevel0TO
            // 
            this.eyeLevel0TO.ActiveItem = false;
            this.eyeLevel0TO.AutoSize = false;
            this.eyeLevel0TO.HasAssociatedTable = false;
            this.eyeLevel0TO.Name = "eyeLevel0TO";
            this.eyeLevel0TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeLevel0TO.ParamLabel = "'0' Level";
            this.eyeLevel0TO.RadioGroupName = null;
            this.eyeLevel0TO.RadioSelected = false;
            this.eyeLevel0TO.Rollover = false;
            this.eyeLevel0TO.ShowChecked = false;
            this.eyeLevel0TO.ShowHasSubMenu = false;
            this.eyeLevel0TO.ShowRadio = true;
            this.eyeLevel0TO.Size = new System.Drawing.Size(198, 58);
            this.eyeLevel0TO.SubMenuName = null;
            this.eyeLevel0TO.TableName = null;
            this.eyeLevel0TO.Text = "'0' Level";
            this.eyeLevel0TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeLevel0TO.ToggleSel1 = "OFF";
            this.eyeLevel0TO.ToggleSel2 = "ON";
            this.eyeLevel0TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeLevel0TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeLevel0TO.Click += new System.EventHandler(this.eyeLevel0TO_Click);
            // 
            // eyeLevel0TOSeparator
            // 
            this.eyeLevel0TOSeparator.Name = "eyeLevel0TOSeparator";
            this.eyeLevel0TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeLevel1TO
            // 
            this.eyeLevel1TO.ActiveItem = false;
            this.eyeLevel1TO.AutoSize = false;
            this.eyeLevel1TO.HasAssociatedTable = false;
            this.eyeLevel1TO.Name = "eyeLevel1TO";
            this.eyeLevel1TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeLevel1TO.ParamLabel = "'1' Level";
            this.eyeLevel1TO.RadioGroupName = null;
            this.eyeLevel1TO.RadioSelected = false;
            this.eyeLevel1TO.Rollover = false;
            this.eyeLevel1TO.ShowChecked = false;
            this.eyeLevel1TO.ShowHasSubMenu = false;
            this.eyeLevel1TO.ShowRadio = true;
            this.eyeLevel1TO.Size = new System.Drawing.Size(198, 58);
            this.eyeLevel1TO.SubMenuName = null;
            this.eyeLevel1TO.TableName = null;
            this.eyeLevel1TO.Text = "'1' Level";
            this.eyeLevel1TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeLevel1TO.ToggleSel1 = "OFF";
            this.eyeLevel1TO.ToggleSel2 = "ON";
            this.eyeLevel1TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeLevel1TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeLevel1TO.Click += new System.EventHandler(this.eyeLevel1TO_Click);
            // 
            // eyeLevel1TOSeparator
            // 
            this.eyeLevel1TOSeparator.Name = "eyeLevel1TOSeparator";
            this.eyeLevel1TOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeMeanTO
            // 
            this.eyeMeanTO.ActiveItem = false;
            this.eyeMeanTO.AutoSize = false;
            this.eyeMeanTO.HasAssociatedTable = false;
            this.eyeMeanTO.Name = "eyeMeanTO";
            this.eyeMeanTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeMeanTO.ParamLabel = "Level Mean";
            this.eyeMeanTO.RadioGroupName = null;
            this.eyeMeanTO.RadioSelected = false;
            this.eyeMeanTO.Rollover = false;
            this.eyeMeanTO.ShowChecked = false;
            this.eyeMeanTO.ShowHasSubMenu = false;
            this.eyeMeanTO.ShowRadio = true;
            this.eyeMeanTO.Size = new System.Drawing.Size(198, 58);
            this.eyeMeanTO.SubMenuName = null;
            this.eyeMeanTO.TableName = null;
            this.eyeMeanTO.Text = "Level Mean";
            this.eyeMeanTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeMeanTO.ToggleSel1 = "OFF";
            this.eyeMeanTO.ToggleSel2 = "ON";
            this.eyeMeanTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeMeanTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeMeanTO.Click += new System.EventHandler(this.eyeMeanTO_Click);
            // 
            // eyeMeanTOSeparator
            // 
            this.eyeMeanTOSeparator.Name = "eyeMeanTOSeparator";
            this.eyeMeanTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeAmplitudeTO
            // 
            this.eyeAmplitudeTO.ActiveItem = false;
            this.eyeAmplitudeTO.AutoSize = false;
            this.eyeAmplitudeTO.HasAssociatedTable = false;
            this.eyeAmplitudeTO.Name = "eyeAmplitudeTO";
            this.eyeAmplitudeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeAmplitudeTO.ParamLabel = "Amplitude";
            this.eyeAmplitudeTO.RadioGroupName = null;
            this.eyeAmplitudeTO.RadioSelected = false;
            this.eyeAmplitudeTO.Rollover = false;
            this.eyeAmplitudeTO.ShowChecked = false;
            this.eyeAmplitudeTO.ShowHasSubMenu = false;
            this.eyeAmplitudeTO.ShowRadio = true;
            this.eyeAmplitudeTO.Size = new System.Drawing.Size(198, 58);
            this.eyeAmplitudeTO.SubMenuName = null;
            this.eyeAmplitudeTO.TableName = null;
            this.eyeAmplitudeTO.Text = "Amplitude";
            this.eyeAmplitudeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeAmplitudeTO.ToggleSel1 = "OFF";
            this.eyeAmplitudeTO.ToggleSel2 = "ON";
            this.eyeAmplitudeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeAmplitudeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeAmplitudeTO.Click += new System.EventHandler(this.eyeAmplitudeTO_Click);
            // 
            // eyeAmplitudeTOSeparator
            // 
            this.eyeAmplitudeTOSeparator.Name = "eyeAmplitudeTOSeparator";
            this.eyeAmplitudeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeHeightTO
            // 
            this.eyeHeightTO.ActiveItem = false;
            this.eyeHeightTO.AutoSize = false;
            this.eyeHeightTO.HasAssociatedTable = false;
            this.eyeHeightTO.Name = "eyeHeightTO";
            this.eyeHeightTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeHeightTO.ParamLabel = "Height";
            this.eyeHeightTO.RadioGroupName = null;
            this.eyeHeightTO.RadioSelected = false;
            this.eyeHeightTO.Rollover = false;
            this.eyeHeightTO.ShowChecked = false;
            this.eyeHeightTO.ShowHasSubMenu = false;
            this.eyeHeightTO.ShowRadio = true;
            this.eyeHeightTO.Size = new System.Drawing.Size(198, 58);
            this.eyeHeightTO.SubMenuName = null;
            this.eyeHeightTO.TableName = null;
            this.eyeHeightTO.Text = "Height";
            this.eyeHeightTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeHeightTO.ToggleSel1 = "OFF";
            this.eyeHeightTO.ToggleSel2 = "ON";
            this.eyeHeightTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeHeightTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeHeightTO.Click += new System.EventHandler(this.eyeHeightTO_Click);
            // 
            // eyeHeightTOSeparator
            // 
            this.eyeHeightTOSeparator.Name = "eyeHeightTOSeparator";
            this.eyeHeightTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeOpeningFactorTO
            // 
            this.eyeOpeningFactorTO.ActiveItem = false;
            this.eyeOpeningFactorTO.AutoSize = false;
            this.eyeOpeningFactorTO.HasAssociatedTable = false;
            this.eyeOpeningFactorTO.Name = "eyeOpeningFactorTO";
            this.eyeOpeningFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeOpeningFactorTO.ParamLabel = "Opening Factor";
            this.eyeOpeningFactorTO.RadioGroupName = null;
            this.eyeOpeningFactorTO.RadioSelected = false;
            this.eyeOpeningFactorTO.Rollover = false;
            this.eyeOpeningFactorTO.ShowChecked = false;
            this.eyeOpeningFactorTO.ShowHasSubMenu = false;
            this.eyeOpeningFactorTO.ShowRadio = true;
            this.eyeOpeningFactorTO.Size = new System.Drawing.Size(198, 58);
            this.eyeOpeningFactorTO.SubMenuName = null;
            this.eyeOpeningFactorTO.TableName = null;
            this.eyeOpeningFactorTO.Text = "Opening Factor";
            this.eyeOpeningFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeOpeningFactorTO.ToggleSel1 = "OFF";
            this.eyeOpeningFactorTO.ToggleSel2 = "ON";
            this.eyeOpeningFactorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeOpeningFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeOpeningFactorTO.Click += new System.EventHandler(this.eyeOpeningFactorTO_Click);
            // 
            // eyeOpeningFactorTOSeparator
            // 
            this.eyeOpeningFactorTOSeparator.Name = "eyeOpeningFactorTOSeparator";
            this.eyeOpeningFactorTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeSigNoiseTO
            // 
            this.eyeSigNoiseTO.ActiveItem = false;
            this.eyeSigNoiseTO.AutoSize = false;
            this.eyeSigNoiseTO.HasAssociatedTable = false;
            this.eyeSigNoiseTO.Name = "eyeSigNoiseTO";
            this.eyeSigNoiseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeSigNoiseTO.ParamLabel = "Signal to Noise";
            this.eyeSigNoiseTO.RadioGroupName = null;
            this.eyeSigNoiseTO.RadioSelected = false;
            this.eyeSigNoiseTO.Rollover = false;
            this.eyeSigNoiseTO.ShowChecked = false;
            this.eyeSigNoiseTO.ShowHasSubMenu = false;
            this.eyeSigNoiseTO.ShowRadio = true;
            this.eyeSigNoiseTO.Size = new System.Drawing.Size(198, 58);
            this.eyeSigNoiseTO.SubMenuName = null;
            this.eyeSigNoiseTO.TableName = null;
            this.eyeSigNoiseTO.Text = "Signal to Noise";
            this.eyeSigNoiseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeSigNoiseTO.ToggleSel1 = "OFF";
            this.eyeSigNoiseTO.ToggleSel2 = "ON";
            this.eyeSigNoiseTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeSigNoiseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeSigNoiseTO.Click += new System.EventHandler(this.eyeSigNoiseTO_Click);
            // 
            // eyeSigNoiseTOSeparator
            // 
            this.eyeSigNoiseTOSeparator.Name = "eyeSigNoiseTOSeparator";
            this.eyeSigNoiseTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eyeCrossPercentageTO
            // 
            this.eyeCrossPercentageTO.ActiveItem = false;
            this.eyeCrossPercentageTO.AutoSize = false;
            this.eyeCrossPercentageTO.HasAssociatedTable = false;
            this.eyeCrossPercentageTO.Name = "eyeCrossPercentageTO";
            this.eyeCrossPercentageTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeCrossPercentageTO.ParamLabel = "Crossing  Percentage";
            this.eyeCrossPercentageTO.RadioGroupName = null;
            this.eyeCrossPercentageTO.RadioSelected = false;
            this.eyeCrossPercentageTO.Rollover = false;
            this.eyeCrossPercentageTO.ShowChecked = false;
            this.eyeCrossPercentageTO.ShowHasSubMenu = false;
            this.eyeCrossPercentageTO.ShowRadio = true;
            this.eyeCrossPercentageTO.Size = new System.Drawing.Size(198, 58);
            this.eyeCrossPercentageTO.SubMenuName = null;
            this.eyeCrossPercentageTO.TableName = null;
            this.eyeCrossPercentageTO.Text = "Crossing  Percentage";
            this.eyeCrossPercentageTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeCrossPercentageTO.ToggleSel1 = "OFF";
            this.eyeCrossPercentageTO.ToggleSel2 = "ON";
            this.eyeCrossPercentageTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.eyeCrossPercentageTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.eyeCrossPercentageTO.Click += new System.EventHandler(this.eyeCrossPercentageTO_Click);
            // 
            // eyeCrossPercentageTOSeparator
            // 
            this.eyeCrossPercentageTOSeparator.Name = "eyeCrossPercentageTOSeparator";
            this.eyeCrossPercentageTOSeparator.Size = new System.Drawing.Size(179, 6);
            //
            //pam4EyeLevel1
            //
            this.pam4Eye1Statistics.BackColor = System.Drawing.SystemColors.GrayText;
            this.pam4Eye1Statistics.ForeColor = System.Drawing.Color.Blue;
            this.pam4Eye1Statistics.Name = "pam4Eye1StatisticsLabel";
            this.pam4Eye1StatisticsSeparator.Name = "pam4Eye1StatisticsSeparator";
            this.pam4Eye1StatisticsSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1Level0TO.ActiveItem = false;
            this.pam4Eye1Level0TO.AutoSize = false;
            this.pam4Eye1Level0TO.HasAssociatedTable = false;
            this.pam4Eye1Level0TO.Name = "pam4EyeLevel0TO";
            this.pam4Eye1Level0TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1Level0TO.ParamLabel = "'0' Level";
            this.pam4Eye1Level0TO.RadioGroupName = null;
            this.pam4Eye1Level0TO.RadioSelected = false;
            this.pam4Eye1Level0TO.Rollover = false;
            this.pam4Eye1Level0TO.ShowChecked = false;
            this.pam4Eye1Level0TO.ShowHasSubMenu = false;
            this.pam4Eye1Level0TO.ShowRadio = true;
            this.pam4Eye1Level0TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1Level0TO.SubMenuName = null;
            this.pam4Eye1Level0TO.TableName = "Eye0";
            this.pam4Eye1Level0TO.Text = "'0' Level";
            this.pam4Eye1Level0TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1Level0TO.ToggleSel1 = "OFF";
            this.pam4Eye1Level0TO.ToggleSel2 = "ON";
            this.pam4Eye1Level0TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1Level0TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1Level0TO.Click += new System.EventHandler(this.pam4EyeZeroLevel_Click);
            // 
            // pam4EyeZeroLevelSeparator1
            // 
            this.pam4Eye1Level0TOSeparator.Name = "pam4eye1Level0TOSeparator";
            this.pam4Eye1Level0TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1Level1TO.ActiveItem = false;
            this.pam4Eye1Level1TO.AutoSize = false;
            this.pam4Eye1Level1TO.HasAssociatedTable = false;
            this.pam4Eye1Level1TO.Name = "pam4EyeLevel1TO";
            this.pam4Eye1Level1TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1Level1TO.ParamLabel = "'1' Level";
            this.pam4Eye1Level1TO.RadioGroupName = null;
            this.pam4Eye1Level1TO.RadioSelected = false;
            this.pam4Eye1Level1TO.Rollover = false;
            this.pam4Eye1Level1TO.ShowChecked = false;
            this.pam4Eye1Level1TO.ShowHasSubMenu = false;
            this.pam4Eye1Level1TO.ShowRadio = true;
            this.pam4Eye1Level1TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1Level1TO.SubMenuName = null;
            this.pam4Eye1Level1TO.TableName = "Eye0";
            this.pam4Eye1Level1TO.Text = "'1' Level";
            this.pam4Eye1Level1TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1Level1TO.ToggleSel1 = "OFF";
            this.pam4Eye1Level1TO.ToggleSel2 = "ON";
            this.pam4Eye1Level1TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1Level1TO.Click += new System.EventHandler(this.pam4EyeOneLevel_Click);
            // 
            // pam4EyeOneLevelSeparator2
            // 
            this.pam4Eye1Level1TOSeparator.Name = "pam4eye2Level0TOSeparator";
            this.pam4Eye1Level1TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1MeanTO.ActiveItem = false;
            this.pam4Eye1MeanTO.AutoSize = false;
            this.pam4Eye1MeanTO.HasAssociatedTable = false;
            this.pam4Eye1MeanTO.Name = "pam4Eye1MeanTO";
            this.pam4Eye1MeanTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1MeanTO.ParamLabel = "Level Mean";
            this.pam4Eye1MeanTO.RadioGroupName = null;
            this.pam4Eye1MeanTO.RadioSelected = false;
            this.pam4Eye1MeanTO.Rollover = false;
            this.pam4Eye1MeanTO.ShowChecked = false;
            this.pam4Eye1MeanTO.ShowHasSubMenu = false;
            this.pam4Eye1MeanTO.ShowRadio = true;
            this.pam4Eye1MeanTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1MeanTO.SubMenuName = null;
            this.pam4Eye1MeanTO.TableName = "Eye0";
            this.pam4Eye1MeanTO.Text = "Level Mean";
            this.pam4Eye1MeanTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1MeanTO.ToggleSel1 = "OFF";
            this.pam4Eye1MeanTO.ToggleSel2 = "ON";
            this.pam4Eye1MeanTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1MeanTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1MeanTO.Click += new System.EventHandler(this.pam4EyeMeanTO_Click);
            // 
            // pam4Eye1MeanTOSeparator
            // 
            this.pam4Eye1MeanTOSeparator.Name = "pam4Eye1MeanTOSeparator";
            this.pam4Eye1MeanTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1AmplitudeTO.ActiveItem = false;
            this.pam4Eye1AmplitudeTO.AutoSize = false;
            this.pam4Eye1AmplitudeTO.HasAssociatedTable = false;
            this.pam4Eye1AmplitudeTO.Name = "pam4Eye1AmplitudeTO";
            this.pam4Eye1AmplitudeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1AmplitudeTO.ParamLabel = "Amplitude";
            this.pam4Eye1AmplitudeTO.RadioGroupName = null;
            this.pam4Eye1AmplitudeTO.RadioSelected = false;
            this.pam4Eye1AmplitudeTO.Rollover = false;
            this.pam4Eye1AmplitudeTO.ShowChecked = false;
            this.pam4Eye1AmplitudeTO.ShowHasSubMenu = false;
            this.pam4Eye1AmplitudeTO.ShowRadio = true;
            this.pam4Eye1AmplitudeTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1AmplitudeTO.SubMenuName = null;
            this.pam4Eye1AmplitudeTO.TableName = "Eye0";
            this.pam4Eye1AmplitudeTO.Text = "Amplitude";
            this.pam4Eye1AmplitudeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1AmplitudeTO.ToggleSel1 = "OFF";
            this.pam4Eye1AmplitudeTO.ToggleSel2 = "ON";
            this.pam4Eye1AmplitudeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1AmplitudeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1AmplitudeTO.Click += new System.EventHandler(this.pam4EyeAmplitudeTO_Click);
            // 
            // pam4Eye1AmplitudeTOSeparator
            // 
            this.pam4Eye1AmplitudeTOSeparator.Name = "pam4Eye1AmplitudeTOSeparator";
            this.pam4Eye1AmplitudeTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1HeightTO.ActiveItem = false;
            this.pam4Eye1HeightTO.AutoSize = false;
            this.pam4Eye1HeightTO.HasAssociatedTable = false;
            this.pam4Eye1HeightTO.Name = "pam4Eye1HeightTO";
            this.pam4Eye1HeightTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1HeightTO.ParamLabel = "Height";
            this.pam4Eye1HeightTO.RadioGroupName = null;
            this.pam4Eye1HeightTO.RadioSelected = false;
            this.pam4Eye1HeightTO.Rollover = false;
            this.pam4Eye1HeightTO.ShowChecked = false;
            this.pam4Eye1HeightTO.ShowHasSubMenu = false;
            this.pam4Eye1HeightTO.ShowRadio = true;
            this.pam4Eye1HeightTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1HeightTO.SubMenuName = null;
            this.pam4Eye1HeightTO.TableName = "Eye0";
            this.pam4Eye1HeightTO.Text = "Height";
            this.pam4Eye1HeightTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1HeightTO.ToggleSel1 = "OFF";
            this.pam4Eye1HeightTO.ToggleSel2 = "ON";
            this.pam4Eye1HeightTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1HeightTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1HeightTO.Click += new System.EventHandler(this.pam4EyeHeightTO_Click);
            // 
            // pam4Eye1HeightTOSeparator
            // 
            this.pam4Eye1HeightTOSeparator.Name = "pam4Eye1HeightTOSeparator";
            this.pam4Eye1HeightTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1OpeningFactorTO.ActiveItem = false;
            this.pam4Eye1OpeningFactorTO.AutoSize = false;
            this.pam4Eye1OpeningFactorTO.HasAssociatedTable = false;
            this.pam4Eye1OpeningFactorTO.Name = "pam4Eye1OpeningFactorTO";
            this.pam4Eye1OpeningFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1OpeningFactorTO.ParamLabel = "Opening Factor";
            this.pam4Eye1OpeningFactorTO.RadioGroupName = null;
            this.pam4Eye1OpeningFactorTO.RadioSelected = false;
            this.pam4Eye1OpeningFactorTO.Rollover = false;
            this.pam4Eye1OpeningFactorTO.ShowChecked = false;
            this.pam4Eye1OpeningFactorTO.ShowHasSubMenu = false;
            this.pam4Eye1OpeningFactorTO.ShowRadio = true;
            this.pam4Eye1OpeningFactorTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1OpeningFactorTO.SubMenuName = null;
            this.pam4Eye1OpeningFactorTO.TableName = "Eye0";
            this.pam4Eye1OpeningFactorTO.Text = "Opening Factor";
            this.pam4Eye1OpeningFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1OpeningFactorTO.ToggleSel1 = "OFF";
            this.pam4Eye1OpeningFactorTO.ToggleSel2 = "ON";
            this.pam4Eye1OpeningFactorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1OpeningFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1OpeningFactorTO.Click += new System.EventHandler(this.pam4EyeOpeningFactorTO_Click);
            // 
            // pam4Eye1OpeningFactorTOSeparator
            // 
            this.pam4Eye1OpeningFactorTOSeparator.Name = "pam4Eye1OpeningFactorTOSeparator";
            this.pam4Eye1OpeningFactorTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1SigNoiseTO.ActiveItem = false;
            this.pam4Eye1SigNoiseTO.AutoSize = false;
            this.pam4Eye1SigNoiseTO.HasAssociatedTable = false;
            this.pam4Eye1SigNoiseTO.Name = "pam4Eye1SigNoiseTO";
            this.pam4Eye1SigNoiseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1SigNoiseTO.ParamLabel = "Signal to Noise";
            this.pam4Eye1SigNoiseTO.RadioGroupName = null;
            this.pam4Eye1SigNoiseTO.RadioSelected = false;
            this.pam4Eye1SigNoiseTO.Rollover = false;
            this.pam4Eye1SigNoiseTO.ShowChecked = false;
            this.pam4Eye1SigNoiseTO.ShowHasSubMenu = false;
            this.pam4Eye1SigNoiseTO.ShowRadio = true;
            this.pam4Eye1SigNoiseTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1SigNoiseTO.SubMenuName = null;
            this.pam4Eye1SigNoiseTO.TableName = "Eye0";
            this.pam4Eye1SigNoiseTO.Text = "Signal to Noise";
            this.pam4Eye1SigNoiseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1SigNoiseTO.ToggleSel1 = "OFF";
            this.pam4Eye1SigNoiseTO.ToggleSel2 = "ON";
            this.pam4Eye1SigNoiseTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1SigNoiseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1SigNoiseTO.Click += new System.EventHandler(this.pam4EyeSigNoiseTO_Click);
            // 
            // pam4eye1SigNoiseTOSeparator
            // 
            this.pam4Eye1SigNoiseTOSeparator.Name = "pam4Eye1SigNoiseTOSeparator";
            this.pam4Eye1SigNoiseTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye1CrossPercentageTO.ActiveItem = false;
            this.pam4Eye1CrossPercentageTO.AutoSize = false;
            this.pam4Eye1CrossPercentageTO.HasAssociatedTable = false;
            this.pam4Eye1CrossPercentageTO.Name = "pam4Eye1CrossPercentageTO";
            this.pam4Eye1CrossPercentageTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye1CrossPercentageTO.ParamLabel = "Crossing  Percentage";
            this.pam4Eye1CrossPercentageTO.RadioGroupName = null;
            this.pam4Eye1CrossPercentageTO.RadioSelected = false;
            this.pam4Eye1CrossPercentageTO.Rollover = false;
            this.pam4Eye1CrossPercentageTO.ShowChecked = false;
            this.pam4Eye1CrossPercentageTO.ShowHasSubMenu = false;
            this.pam4Eye1CrossPercentageTO.ShowRadio = true;
            this.pam4Eye1CrossPercentageTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye1CrossPercentageTO.SubMenuName = null;
            this.pam4Eye1CrossPercentageTO.TableName = "Eye0";
            this.pam4Eye1CrossPercentageTO.Text = "Crossing  Percentage";
            this.pam4Eye1CrossPercentageTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye1CrossPercentageTO.ToggleSel1 = "OFF";
            this.pam4Eye1CrossPercentageTO.ToggleSel2 = "ON";
            this.pam4Eye1CrossPercentageTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye1CrossPercentageTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye1CrossPercentageTO.Click += new System.EventHandler(this.pam4EyeCrossPercentageTO_Click);
            // 
            // pam4eye1CrossPercentageTOSeparator
            // 
            this.pam4Eye1CrossPercentageTOSeparator.Name = "pam4eye1CrossPercentageTOSeparator";
            this.pam4Eye1CrossPercentageTOSeparator.Size = new System.Drawing.Size(179, 6);

            //pam4EyeLevel2
            this.pam4Eye2Statistics.BackColor = System.Drawing.SystemColors.GrayText;
            this.pam4Eye2Statistics.ForeColor = System.Drawing.Color.Blue;
            this.pam4Eye2Statistics.Name = "pam4Eye2StatisticsLabel";
            this.pam4Eye2StatisticsSeparator.Name = "pam4Eye2StatisticsSeparator";
            this.pam4Eye2StatisticsSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2Level1TO.ActiveItem = false;
            this.pam4Eye2Level1TO.AutoSize = false;
            this.pam4Eye2Level1TO.HasAssociatedTable = false;
            this.pam4Eye2Level1TO.Name = "pam4Eye2Level1TO";
            this.pam4Eye2Level1TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2Level1TO.ParamLabel = "'1' Level";
            this.pam4Eye2Level1TO.RadioGroupName = null;
            this.pam4Eye2Level1TO.RadioSelected = false;
            this.pam4Eye2Level1TO.Rollover = false;
            this.pam4Eye2Level1TO.ShowChecked = false;
            this.pam4Eye2Level1TO.ShowHasSubMenu = false;
            this.pam4Eye2Level1TO.ShowRadio = true;
            this.pam4Eye2Level1TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2Level1TO.SubMenuName = null;
            this.pam4Eye2Level1TO.TableName = "Eye1";
            this.pam4Eye2Level1TO.Text = "'1' Level";
            this.pam4Eye2Level1TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2Level1TO.ToggleSel1 = "OFF";
            this.pam4Eye2Level1TO.ToggleSel2 = "ON";
            this.pam4Eye2Level1TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2Level1TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2Level1TO.Click += new System.EventHandler(this.pam4EyeZeroLevel_Click);
            // 
            // pam4EyeLow1TOSeparator
            // 
            this.pam4Eye2Level1TOSeparator.Name = "pam4eye2Level1TOSeparator";
            this.pam4Eye2Level1TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2Level2TO.ActiveItem = false;
            this.pam4Eye2Level2TO.AutoSize = false;
            this.pam4Eye2Level2TO.HasAssociatedTable = false;
            this.pam4Eye2Level2TO.Name = "pam4Eye2Level1TO";
            this.pam4Eye2Level2TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2Level2TO.ParamLabel = "'2' Level";
            this.pam4Eye2Level2TO.RadioGroupName = null;
            this.pam4Eye2Level2TO.RadioSelected = false;
            this.pam4Eye2Level2TO.Rollover = false;
            this.pam4Eye2Level2TO.ShowChecked = false;
            this.pam4Eye2Level2TO.ShowHasSubMenu = false;
            this.pam4Eye2Level2TO.ShowRadio = true;
            this.pam4Eye2Level2TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2Level2TO.SubMenuName = null;
            this.pam4Eye2Level2TO.TableName = "Eye1";
            this.pam4Eye2Level2TO.Text = "'2' Level";
            this.pam4Eye2Level2TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2Level2TO.ToggleSel1 = "OFF";
            this.pam4Eye2Level2TO.ToggleSel2 = "ON";
            this.pam4Eye2Level2TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2Level2TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2Level2TO.Click += new System.EventHandler(this.pam4EyeOneLevel_Click);
            // 
            // pam4Eye2Level2TOSeparator
            // 
            this.pam4Eye2Level2TOSeparator.Name = "pam4Eye2Level2TOSeparator";
            this.pam4Eye2Level2TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2MeanTO.ActiveItem = false;
            this.pam4Eye2MeanTO.AutoSize = false;
            this.pam4Eye2MeanTO.HasAssociatedTable = false;
            this.pam4Eye2MeanTO.Name = "pam4Eye2MeanTO";
            this.pam4Eye2MeanTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2MeanTO.ParamLabel = "Level Mean";
            this.pam4Eye2MeanTO.RadioGroupName = null;
            this.pam4Eye2MeanTO.RadioSelected = false;
            this.pam4Eye2MeanTO.Rollover = false;
            this.pam4Eye2MeanTO.ShowChecked = false;
            this.pam4Eye2MeanTO.ShowHasSubMenu = false;
            this.pam4Eye2MeanTO.ShowRadio = true;
            this.pam4Eye2MeanTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2MeanTO.SubMenuName = null;
            this.pam4Eye2MeanTO.TableName = "Eye1";
            this.pam4Eye2MeanTO.Text = "Level Mean";
            this.pam4Eye2MeanTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2MeanTO.ToggleSel1 = "OFF";
            this.pam4Eye2MeanTO.ToggleSel2 = "ON";
            this.pam4Eye2MeanTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2MeanTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2MeanTO.Click += new System.EventHandler(this.pam4EyeMeanTO_Click);
            // 
            // pam4Eye2MeanTOSeparator
            // 
            this.pam4Eye2MeanTOSeparator.Name = "pam4Eye2MeanTOSeparator";
            this.pam4Eye2MeanTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2AmplitudeTO.ActiveItem = false;
            this.pam4Eye2AmplitudeTO.AutoSize = false;
            this.pam4Eye2AmplitudeTO.HasAssociatedTable = false;
            this.pam4Eye2AmplitudeTO.Name = "pam4Eye2AmplitudeTO";
            this.pam4Eye2AmplitudeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2AmplitudeTO.ParamLabel = "Amplitude";
            this.pam4Eye2AmplitudeTO.RadioGroupName = null;
            this.pam4Eye2AmplitudeTO.RadioSelected = false;
            this.pam4Eye2AmplitudeTO.Rollover = false;
            this.pam4Eye2AmplitudeTO.ShowChecked = false;
            this.pam4Eye2AmplitudeTO.ShowHasSubMenu = false;
            this.pam4Eye2AmplitudeTO.ShowRadio = true;
            this.pam4Eye2AmplitudeTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2AmplitudeTO.SubMenuName = null;
            this.pam4Eye2AmplitudeTO.TableName = "Eye1";
            this.pam4Eye2AmplitudeTO.Text = "Amplitude";
            this.pam4Eye2AmplitudeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2AmplitudeTO.ToggleSel1 = "OFF";
            this.pam4Eye2AmplitudeTO.ToggleSel2 = "ON";
            this.pam4Eye2AmplitudeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2AmplitudeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2AmplitudeTO.Click += new System.EventHandler(this.pam4EyeAmplitudeTO_Click);
            // 
            // pam4Eye2AmplitudeTOSeparator
            // 
            this.pam4Eye2AmplitudeTOSeparator.Name = "pam4Eye2AmplitudeTOSeparator";
            this.pam4Eye2AmplitudeTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2HeightTO.ActiveItem = false;
            this.pam4Eye2HeightTO.AutoSize = false;
            this.pam4Eye2HeightTO.HasAssociatedTable = false;
            this.pam4Eye2HeightTO.Name = "pam4Eye2HeightTO";
            this.pam4Eye2HeightTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2HeightTO.ParamLabel = "Height";
            this.pam4Eye2HeightTO.RadioGroupName = null;
            this.pam4Eye2HeightTO.RadioSelected = false;
            this.pam4Eye2HeightTO.Rollover = false;
            this.pam4Eye2HeightTO.ShowChecked = false;
            this.pam4Eye2HeightTO.ShowHasSubMenu = false;
            this.pam4Eye2HeightTO.ShowRadio = true;
            this.pam4Eye2HeightTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2HeightTO.SubMenuName = null;
            this.pam4Eye2HeightTO.TableName = "Eye1";
            this.pam4Eye2HeightTO.Text = "Height";
            this.pam4Eye2HeightTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2HeightTO.ToggleSel1 = "OFF";
            this.pam4Eye2HeightTO.ToggleSel2 = "ON";
            this.pam4Eye2HeightTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2HeightTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2HeightTO.Click += new System.EventHandler(this.pam4EyeHeightTO_Click);
            // 
            // pam4Eye2HeightTOSeparator
            // 
            this.pam4Eye2HeightTOSeparator.Name = "pam4Eye2HeightTOSeparator";
            this.pam4Eye2HeightTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2OpeningFactorTO.ActiveItem = false;
            this.pam4Eye2OpeningFactorTO.AutoSize = false;
            this.pam4Eye2OpeningFactorTO.HasAssociatedTable = false;
            this.pam4Eye2OpeningFactorTO.Name = "pam4Eye2OpeningFactorTO";
            this.pam4Eye2OpeningFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2OpeningFactorTO.ParamLabel = "Opening Factor";
            this.pam4Eye2OpeningFactorTO.RadioGroupName = null;
            this.pam4Eye2OpeningFactorTO.RadioSelected = false;
            this.pam4Eye2OpeningFactorTO.Rollover = false;
            this.pam4Eye2OpeningFactorTO.ShowChecked = false;
            this.pam4Eye2OpeningFactorTO.ShowHasSubMenu = false;
            this.pam4Eye2OpeningFactorTO.ShowRadio = true;
            this.pam4Eye2OpeningFactorTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2OpeningFactorTO.SubMenuName = null;
            this.pam4Eye2OpeningFactorTO.TableName = "Eye1";
            this.pam4Eye2OpeningFactorTO.Text = "Opening Factor";
            this.pam4Eye2OpeningFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2OpeningFactorTO.ToggleSel1 = "OFF";
            this.pam4Eye2OpeningFactorTO.ToggleSel2 = "ON";
            this.pam4Eye2OpeningFactorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2OpeningFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2OpeningFactorTO.Click += new System.EventHandler(this.pam4EyeOpeningFactorTO_Click);
            // 
            // pam4Eye2OpeningFactorTOSeparator
            // 
            this.pam4Eye2OpeningFactorTOSeparator.Name = "pam4Eye2OpeningFactorTOSeparator";
            this.pam4Eye2OpeningFactorTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2SigNoiseTO.ActiveItem = false;
            this.pam4Eye2SigNoiseTO.AutoSize = false;
            this.pam4Eye2SigNoiseTO.HasAssociatedTable = false;
            this.pam4Eye2SigNoiseTO.Name = "pam4Eye2SigNoiseTO";
            this.pam4Eye2SigNoiseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2SigNoiseTO.ParamLabel = "Signal to Noise";
            this.pam4Eye2SigNoiseTO.RadioGroupName = null;
            this.pam4Eye2SigNoiseTO.RadioSelected = false;
            this.pam4Eye2SigNoiseTO.Rollover = false;
            this.pam4Eye2SigNoiseTO.ShowChecked = false;
            this.pam4Eye2SigNoiseTO.ShowHasSubMenu = false;
            this.pam4Eye2SigNoiseTO.ShowRadio = true;
            this.pam4Eye2SigNoiseTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2SigNoiseTO.SubMenuName = null;
            this.pam4Eye2SigNoiseTO.TableName = "Eye1";
            this.pam4Eye2SigNoiseTO.Text = "Signal to Noise";
            this.pam4Eye2SigNoiseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2SigNoiseTO.ToggleSel1 = "OFF";
            this.pam4Eye2SigNoiseTO.ToggleSel2 = "ON";
            this.pam4Eye2SigNoiseTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2SigNoiseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2SigNoiseTO.Click += new System.EventHandler(this.pam4EyeSigNoiseTO_Click);
            // 
            // pam4Eye2SigNoiseTOSeparator
            // 
            this.pam4Eye2SigNoiseTOSeparator.Name = "pam4Eye2SigNoiseTOSeparator";
            this.pam4Eye2SigNoiseTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye2CrossPercentageTO.ActiveItem = false;
            this.pam4Eye2CrossPercentageTO.AutoSize = false;
            this.pam4Eye2CrossPercentageTO.HasAssociatedTable = false;
            this.pam4Eye2CrossPercentageTO.Name = "pam4Eye2CrossPercentageTO";
            this.pam4Eye2CrossPercentageTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye2CrossPercentageTO.ParamLabel = "Crossing  Percentage";
            this.pam4Eye2CrossPercentageTO.RadioGroupName = null;
            this.pam4Eye2CrossPercentageTO.RadioSelected = false;
            this.pam4Eye2CrossPercentageTO.Rollover = false;
            this.pam4Eye2CrossPercentageTO.ShowChecked = false;
            this.pam4Eye2CrossPercentageTO.ShowHasSubMenu = false;
            this.pam4Eye2CrossPercentageTO.ShowRadio = true;
            this.pam4Eye2CrossPercentageTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye2CrossPercentageTO.SubMenuName = null;
            this.pam4Eye2CrossPercentageTO.TableName = "Eye1";
            this.pam4Eye2CrossPercentageTO.Text = "Crossing  Percentage";
            this.pam4Eye2CrossPercentageTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye2CrossPercentageTO.ToggleSel1 = "OFF";
            this.pam4Eye2CrossPercentageTO.ToggleSel2 = "ON";
            this.pam4Eye2CrossPercentageTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye2CrossPercentageTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye2CrossPercentageTO.Click += new System.EventHandler(this.pam4EyeCrossPercentageTO_Click);
            // 
            // pam4Eye2CrossPercentageTOSeparator
            // 
            this.pam4Eye2CrossPercentageTOSeparator.Name = "pam4eye2CrossPercentageTOSeparator";
            this.pam4Eye2CrossPercentageTOSeparator.Size = new System.Drawing.Size(179, 6);

            //pam4EyeLevel3
            this.pam4Eye3Statistics.BackColor = System.Drawing.SystemColors.GrayText;
            this.pam4Eye3Statistics.ForeColor = System.Drawing.Color.Blue;
            this.pam4Eye3Statistics.Name = "pam4Eye3StatisticsLabel";
            this.pam4Eye3StatisticsSeparator.Name = "pam4Eye3StatisticsSeparator";
            this.pam4Eye3StatisticsSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3Level2TO.ActiveItem = false;
            this.pam4Eye3Level2TO.AutoSize = false;
            this.pam4Eye3Level2TO.HasAssociatedTable = false;
            this.pam4Eye3Level2TO.Name = "pam4Eye3Level0TO";
            this.pam4Eye3Level2TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3Level2TO.ParamLabel = "'2' Level";
            this.pam4Eye3Level2TO.RadioGroupName = null;
            this.pam4Eye3Level2TO.RadioSelected = false;
            this.pam4Eye3Level2TO.Rollover = false;
            this.pam4Eye3Level2TO.ShowChecked = false;
            this.pam4Eye3Level2TO.ShowHasSubMenu = false;
            this.pam4Eye3Level2TO.ShowRadio = true;
            this.pam4Eye3Level2TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3Level2TO.SubMenuName = null;
            this.pam4Eye3Level2TO.TableName = "Eye2";
            this.pam4Eye3Level2TO.Text = "'2' Level";
            this.pam4Eye3Level2TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3Level2TO.ToggleSel1 = "OFF";
            this.pam4Eye3Level2TO.ToggleSel2 = "ON";
            this.pam4Eye3Level2TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3Level2TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3Level2TO.Click += new System.EventHandler(this.pam4EyeZeroLevel_Click);
            // 
            // pam4Eye3ZeroLevelSeparator
            // 
            this.pam4Eye3Level2TOSeparator.Name = "pam4eye3Level2TOSeparator";
            this.pam4Eye3Level2TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3Level3TO.ActiveItem = false;
            this.pam4Eye3Level3TO.AutoSize = false;
            this.pam4Eye3Level3TO.HasAssociatedTable = false;
            this.pam4Eye3Level3TO.Name = "pam4Eye3Level1TO";
            this.pam4Eye3Level3TO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3Level3TO.ParamLabel = "'3' Level";
            this.pam4Eye3Level3TO.RadioGroupName = null;
            this.pam4Eye3Level3TO.RadioSelected = false;
            this.pam4Eye3Level3TO.Rollover = false;
            this.pam4Eye3Level3TO.ShowChecked = false;
            this.pam4Eye3Level3TO.ShowHasSubMenu = false;
            this.pam4Eye3Level3TO.ShowRadio = true;
            this.pam4Eye3Level3TO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3Level3TO.SubMenuName = null;
            this.pam4Eye3Level3TO.TableName = "Eye2";
            this.pam4Eye3Level3TO.Text = "'3' Level";
            this.pam4Eye3Level3TO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3Level3TO.ToggleSel1 = "OFF";
            this.pam4Eye3Level3TO.ToggleSel2 = "ON";
            this.pam4Eye3Level3TO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3Level3TO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3Level3TO.Click += new System.EventHandler(this.pam4EyeOneLevel_Click);
            // 
            // pam4eye3Level3TOSeparator
            // 
            this.pam4Eye3Level3TOSeparator.Name = "pam4Eye3Level3TOSeparator";
            this.pam4Eye3Level3TOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3MeanTO.ActiveItem = false;
            this.pam4Eye3MeanTO.AutoSize = false;
            this.pam4Eye3MeanTO.HasAssociatedTable = false;
            this.pam4Eye3MeanTO.Name = "pam4Eye2MeanTO";
            this.pam4Eye3MeanTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3MeanTO.ParamLabel = "Level Mean";
            this.pam4Eye3MeanTO.RadioGroupName = null;
            this.pam4Eye3MeanTO.RadioSelected = false;
            this.pam4Eye3MeanTO.Rollover = false;
            this.pam4Eye3MeanTO.ShowChecked = false;
            this.pam4Eye3MeanTO.ShowHasSubMenu = false;
            this.pam4Eye3MeanTO.ShowRadio = true;
            this.pam4Eye3MeanTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3MeanTO.SubMenuName = null;
            this.pam4Eye3MeanTO.TableName = "Eye2";
            this.pam4Eye3MeanTO.Text = "Level Mean";
            this.pam4Eye3MeanTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3MeanTO.ToggleSel1 = "OFF";
            this.pam4Eye3MeanTO.ToggleSel2 = "ON";
            this.pam4Eye3MeanTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3MeanTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3MeanTO.Click += new System.EventHandler(this.pam4EyeMeanTO_Click);
            // 
            // pam4Eye3MeanTOSeparator
            // 
            this.pam4Eye3MeanTOSeparator.Name = "pam4Eye3MeanTOSeparator";
            this.pam4Eye3MeanTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3AmplitudeTO.ActiveItem = false;
            this.pam4Eye3AmplitudeTO.AutoSize = false;
            this.pam4Eye3AmplitudeTO.HasAssociatedTable = false;
            this.pam4Eye3AmplitudeTO.Name = "pam4Eye3AmplitudeTO";
            this.pam4Eye3AmplitudeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3AmplitudeTO.ParamLabel = "Amplitude";
            this.pam4Eye3AmplitudeTO.RadioGroupName = null;
            this.pam4Eye3AmplitudeTO.RadioSelected = false;
            this.pam4Eye3AmplitudeTO.Rollover = false;
            this.pam4Eye3AmplitudeTO.ShowChecked = false;
            this.pam4Eye3AmplitudeTO.ShowHasSubMenu = false;
            this.pam4Eye3AmplitudeTO.ShowRadio = true;
            this.pam4Eye3AmplitudeTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3AmplitudeTO.SubMenuName = null;
            this.pam4Eye3AmplitudeTO.TableName = "Eye2";
            this.pam4Eye3AmplitudeTO.Text = "Amplitude";
            this.pam4Eye3AmplitudeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3AmplitudeTO.ToggleSel1 = "OFF";
            this.pam4Eye3AmplitudeTO.ToggleSel2 = "ON";
            this.pam4Eye3AmplitudeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3AmplitudeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3AmplitudeTO.Click += new System.EventHandler(this.pam4EyeAmplitudeTO_Click);
            // 
            // pam4Eye3AmplitudeTOSeparator
            // 
            this.pam4Eye3AmplitudeTOSeparator.Name = "pam4Eye3AmplitudeTOSeparator";
            this.pam4Eye3AmplitudeTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3HeightTO.ActiveItem = false;
            this.pam4Eye3HeightTO.AutoSize = false;
            this.pam4Eye3HeightTO.HasAssociatedTable = false;
            this.pam4Eye3HeightTO.Name = "pam4Eye3HeightTO";
            this.pam4Eye3HeightTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3HeightTO.ParamLabel = "Height";
            this.pam4Eye3HeightTO.RadioGroupName = null;
            this.pam4Eye3HeightTO.RadioSelected = false;
            this.pam4Eye3HeightTO.Rollover = false;
            this.pam4Eye3HeightTO.ShowChecked = false;
            this.pam4Eye3HeightTO.ShowHasSubMenu = false;
            this.pam4Eye3HeightTO.ShowRadio = true;
            this.pam4Eye3HeightTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3HeightTO.SubMenuName = null;
            this.pam4Eye3HeightTO.TableName = "Eye2";
            this.pam4Eye3HeightTO.Text = "Height";
            this.pam4Eye3HeightTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3HeightTO.ToggleSel1 = "OFF";
            this.pam4Eye3HeightTO.ToggleSel2 = "ON";
            this.pam4Eye3HeightTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3HeightTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3HeightTO.Click += new System.EventHandler(this.pam4EyeHeightTO_Click);
            // 
            // pam4Eye3HeightTOSeparator
            // 
            this.pam4Eye3HeightTOSeparator.Name = "pam4Eye3HeightTOSeparator";
            this.pam4Eye3HeightTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3OpeningFactorTO.ActiveItem = false;
            this.pam4Eye3OpeningFactorTO.AutoSize = false;
            this.pam4Eye3OpeningFactorTO.HasAssociatedTable = false;
            this.pam4Eye3OpeningFactorTO.Name = "pam4Eye3OpeningFactorTO";
            this.pam4Eye3OpeningFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3OpeningFactorTO.ParamLabel = "Opening Factor";
            this.pam4Eye3OpeningFactorTO.RadioGroupName = null;
            this.pam4Eye3OpeningFactorTO.RadioSelected = false;
            this.pam4Eye3OpeningFactorTO.Rollover = false;
            this.pam4Eye3OpeningFactorTO.ShowChecked = false;
            this.pam4Eye3OpeningFactorTO.ShowHasSubMenu = false;
            this.pam4Eye3OpeningFactorTO.ShowRadio = true;
            this.pam4Eye3OpeningFactorTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3OpeningFactorTO.SubMenuName = null;
            this.pam4Eye3OpeningFactorTO.TableName = "Eye2";
            this.pam4Eye3OpeningFactorTO.Text = "Opening Factor";
            this.pam4Eye3OpeningFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3OpeningFactorTO.ToggleSel1 = "OFF";
            this.pam4Eye3OpeningFactorTO.ToggleSel2 = "ON";
            this.pam4Eye3OpeningFactorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3OpeningFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3OpeningFactorTO.Click += new System.EventHandler(this.pam4EyeOpeningFactorTO_Click);
            // 
            // pam4Eye3OpeningFactorTOSeparator
            // 
            this.pam4Eye3OpeningFactorTOSeparator.Name = "pam4Eye3OpeningFactorTOSeparator";
            this.pam4Eye3OpeningFactorTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3SigNoiseTO.ActiveItem = false;
            this.pam4Eye3SigNoiseTO.AutoSize = false;
            this.pam4Eye3SigNoiseTO.HasAssociatedTable = false;
            this.pam4Eye3SigNoiseTO.Name = "pam4Eye3SigNoiseTO";
            this.pam4Eye3SigNoiseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3SigNoiseTO.ParamLabel = "Signal to Noise";
            this.pam4Eye3SigNoiseTO.RadioGroupName = null;
            this.pam4Eye3SigNoiseTO.RadioSelected = false;
            this.pam4Eye3SigNoiseTO.Rollover = false;
            this.pam4Eye3SigNoiseTO.ShowChecked = false;
            this.pam4Eye3SigNoiseTO.ShowHasSubMenu = false;
            this.pam4Eye3SigNoiseTO.ShowRadio = true;
            this.pam4Eye3SigNoiseTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3SigNoiseTO.SubMenuName = null;
            this.pam4Eye3SigNoiseTO.TableName = "Eye2";
            this.pam4Eye3SigNoiseTO.Text = "Signal to Noise";
            this.pam4Eye3SigNoiseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3SigNoiseTO.ToggleSel1 = "OFF";
            this.pam4Eye3SigNoiseTO.ToggleSel2 = "ON";
            this.pam4Eye3SigNoiseTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3SigNoiseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3SigNoiseTO.Click += new System.EventHandler(this.pam4EyeSigNoiseTO_Click);
            // 
            // pam4Eye3SigNoiseTOSeparator
            // 
            this.pam4Eye3SigNoiseTOSeparator.Name = "pam4Eye3SigNoiseTOSeparator";
            this.pam4Eye3SigNoiseTOSeparator.Size = new System.Drawing.Size(179, 6);

            this.pam4Eye3CrossPercentageTO.ActiveItem = false;
            this.pam4Eye3CrossPercentageTO.AutoSize = false;
            this.pam4Eye3CrossPercentageTO.HasAssociatedTable = false;
            this.pam4Eye3CrossPercentageTO.Name = "pam4Eye3CrossPercentageTO";
            this.pam4Eye3CrossPercentageTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pam4Eye3CrossPercentageTO.ParamLabel = "Crossing  Percentage";
            this.pam4Eye3CrossPercentageTO.RadioGroupName = null;
            this.pam4Eye3CrossPercentageTO.RadioSelected = false;
            this.pam4Eye3CrossPercentageTO.Rollover = false;
            this.pam4Eye3CrossPercentageTO.ShowChecked = false;
            this.pam4Eye3CrossPercentageTO.ShowHasSubMenu = false;
            this.pam4Eye3CrossPercentageTO.ShowRadio = true;
            this.pam4Eye3CrossPercentageTO.Size = new System.Drawing.Size(198, 58);
            this.pam4Eye3CrossPercentageTO.SubMenuName = null;
            this.pam4Eye3CrossPercentageTO.TableName = "Eye2";
            this.pam4Eye3CrossPercentageTO.Text = "Crossing  Percentage";
            this.pam4Eye3CrossPercentageTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.pam4Eye3CrossPercentageTO.ToggleSel1 = "OFF";
            this.pam4Eye3CrossPercentageTO.ToggleSel2 = "ON";
            this.pam4Eye3CrossPercentageTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.pam4Eye3CrossPercentageTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.pam4Eye3CrossPercentageTO.Click += new System.EventHandler(this.pam4EyeCrossPercentageTO_Click);
            // 
            // pam4eye3CrossPercentageTOSeparator
            // 
            this.pam4Eye3CrossPercentageTOSeparator.Name = "pam4eye3CrossPercentageTOSeparator";
            this.pam4Eye3CrossPercentageTOSeparator.Size = new System.Drawing.Size(179, 6);

            // 
            // MarkerEyeAmpSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerEyeAmpSetupMenu";
            this.Name = "MarkerEyeAmpSetupMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Amplitude Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Component container that Dispose checks for null before releasing.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Backing fields for the PAM2 toggles. Each is meant to be written only through its Is*
        /// property, so the field and the toggle change together.
        /// </summary>
        private bool isZeroLevel = false;
        private bool isOneLevel = false;
        private bool isMeanLevel = false;
        private bool isAmplitude = false;
        private bool isHeight = false;
        private bool isOpenFactor = false;
        private bool isSNR = false;
        private bool isCrossPercentage = false;
        /// <summary>
        /// Holds one local status object per PAM4 eye, at index 0 to 2, named "Eye0" to "Eye2" by
        /// the constructor. Readonly fixes only the list reference; the PAM4 handlers change the
        /// entries' flags after construction.
        /// </summary>
        private readonly List<Pam4EyeAmpParamStatus> pam4EyeAmpStatisticInfoList = null;

        /// <summary>
        /// The setter keeps the field and the toggle in step: true puts eyeLevel0TO on Selection2
        /// (the ToggleSel2 text, ON) and false on Selection1 (OFF). It changes only the field and
        /// the toggle; writing the flag back to the trace is left to the Click handlers.
        /// </summary>
        private bool IsZeroLevel
        {
            get { return isZeroLevel; }
            set
            {
                isZeroLevel = value;
                if (value) eyeLevel0TO.ToggleValue = ToggleSel.Selection2;
                else eyeLevel0TO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same field-and-toggle pairing for the '1' Level toggle, eyeLevel1TO.
        /// </summary>
        private bool IsOneLevel
        {
            get { return isOneLevel; }
            set
            {
                isOneLevel = value;
                if (value) eyeLevel1TO.ToggleValue = ToggleSel.Selection2;
                else eyeLevel1TO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Level Mean toggle, eyeMeanTO.
        /// </summary>
        private bool IsMeanLevel
        {
            get { return isMeanLevel; }
            set
            {
                isMeanLevel = value;
                if (value) eyeMeanTO.ToggleValue = ToggleSel.Selection2;
                else eyeMeanTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Amplitude toggle.
        /// </summary>
        private bool IsAmplitude
        {
            get { return isAmplitude; }
            set
            {
                isAmplitude = value;
                if (value) eyeAmplitudeTO.ToggleValue = ToggleSel.Selection2;
                else eyeAmplitudeTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Height toggle.
        /// </summary>
        private bool IsHeight
        {
            get { return isHeight; }
            set
            {
                isHeight = value;
                if (value) eyeHeightTO.ToggleValue = ToggleSel.Selection2;
                else eyeHeightTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Opening Factor toggle.
        /// </summary>
        private bool IsOpenFactor
        {
            get { return isOpenFactor; }
            set
            {
                isOpenFactor = value;
                if (value) eyeOpeningFactorTO.ToggleValue = ToggleSel.Selection2;
                else eyeOpeningFactorTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Signal to Noise toggle.
        /// </summary>
        private bool IsSNR
        {
            get { return isSNR; }
            set
            {
                isSNR = value;
                if (value) eyeSigNoiseTO.ToggleValue = ToggleSel.Selection2;
                else eyeSigNoiseTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same pairing for the Crossing Percentage toggle.
        /// </summary>
        private bool IsCrossPercentage
        {
            get { return isCrossPercentage; }
            set
            {
                isCrossPercentage = value;
                if (value) eyeCrossPercentageTO.ToggleValue = ToggleSel.Selection2;
                else eyeCrossPercentageTO.ToggleValue = ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// InitializeComponent must run first so that every toggle exists before any Is* setter or
        /// event handler touches one. The per-eye status objects are created afterwards.
        /// </summary>
        public MarkerEyeAmpSetupMenu()
        {
            InitializeComponent();
            pam4EyeAmpStatisticInfoList = new List<Pam4EyeAmpParamStatus>();

            // Exactly three entries, matching the three PAM4 blocks and the "Eye0", "Eye1" and
            // "Eye2" cases in every PAM4 handler. For example, i = 2 gives EyeName "Eye2" at index
            // 2.
            for (int i = 0; i < 3; i++)
            {
                Pam4EyeAmpParamStatus pam4EyeAmpStatistic = new Pam4EyeAmpParamStatus();
                pam4EyeAmpStatistic.EyeName = "Eye" + i;
                pam4EyeAmpStatisticInfoList.Add(pam4EyeAmpStatistic);
            }
        }

        //Updates menu with current user settings
        protected override void updateLocalVariables()
        {
            // Only PAM2 and PAM4 are handled. For any other format neither the toggles, the local
            // objects nor TopicString change.
            if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM2)
            {
                // Each assignment goes through an Is* setter, so the toggle follows the trace's
                // flag. For example, IsZeroLevelDisplay true puts eyeLevel0TO on Selection2.
                IsZeroLevel = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplay;
                IsOneLevel = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsOneLevelDisplay;
                IsMeanLevel = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplay;
                IsAmplitude = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplay;
                IsHeight = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplay;
                IsOpenFactor = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplay;
                IsSNR = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplay;
                IsCrossPercentage = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplay;
                // Each handled format sets its own TopicString value.
                TopicString = "AmplitudeSetupMenu";
            }
            else if(ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
            {
                // An empty list skips the copy and leaves the local status objects holding their
                // previous values.
                if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                {
                    // The loop runs to the trace's count but indexes the three-entry local list,
                    // so the trace must hold at most three PAM4 entries; a fourth would throw
                    // ArgumentOutOfRangeException. Entries are matched by position through
                    // ElementAt(i), so the i-th trace entry is treated as eye i.
                    for (int i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                    {
                        // This branch writes to the local status objects rather than to the
                        // toggles. The toggles are set by the MarkerEyeAmpSetupMenu_* handlers
                        // when those objects raise their change events.
                        pam4EyeAmpStatisticInfoList[i].IsPam4EyeZeroLevel = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsZeroLevelDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4EyeOneLevel = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsOneLevelDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4MeanLevel = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsMeanLevelDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4Amplitude = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeAmplitudeDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4Height = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeHeightDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4OpenFactor = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeOpenFactorDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsPam4SNR = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeSNRatioDisplay;
                        pam4EyeAmpStatisticInfoList[i].IsEyeCrossPercentage = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeCrossingPercentageDisplay;
                    }
                }

                TopicString = "AmplitudeSetupMenuPAM4";
            }
        }

        //Subscribes to events. subscribe = true to subscribe, false to unsubscribe
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are made or removed first, before this menu adds or removes its
            // own.
            base.SubscribeEvents(subscribe);

            if (subscribe) //Subscriptions
            {
                // Subscribed whether or not the eye option is available, so that a change of
                // active trace can always send the user back to MarkerMenu.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new System.EventHandler(this.TraceCollection_ActiveTraceChangeEvent);

                // Without the eye diagram option nothing below runs: no statistic events are
                // attached, and the values and visibility are not refreshed.
                if (ActiveTrace.EyeDiagramOptionAvailable)
                {
                    ActiveTrace.EyeDiagram.EyeDiagramIsOnChangedEvent += new EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>>(this.EyeDiagram_EyeDiagramIsOnChangedEvent);

                    // The format at subscription time decides which handler set is attached. PAM2
                    // wires the single EyeStatisticInfo straight to handlers that call the Is*
                    // setters.
                    if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM2)
                    {
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsZeroLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsOneLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsOneLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsMeanLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeHeightDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent);
                    }
                    else if(ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                    {
                        if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                        {
                            // Each PAM4 eye gets two links. The trace's per-eye info feeds the
                            // Pam4EyeStatisticInfo_* handlers, which update the local object. The
                            // local object at the same index feeds the MarkerEyeAmpSetupMenu_*
                            // handlers, which set the toggles. One handler serves all eyes, and
                            // the eye name in Arg2 routes it.
                            for (int i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                            {
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsZeroLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsZeroLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsOneLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsOneLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsMeanLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsMeanLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeAmplitudeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeHeightDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeHeightDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeOpenFactorDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeSNRatioDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeCrossingPercentageDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent);

                                // Indexing the local list by i again requires i to be below 3, the
                                // size of that list.
                                pam4EyeAmpStatisticInfoList[i].IsZeroLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsZeroLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsOneLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsOneLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsMeanLevelDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsMeanLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeAmplitudeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeAmplitudeDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeHeightDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeHeightDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeOpenFactorDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeOpenFactorDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeSNRatioDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeSNRatioDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeCrossingPercentageDisplayChangeEvent += new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeCrossingPercentageDisplayChangeEvent);
                            }
                        }
                    }

                    // Runs only after every handler is attached, so any change events raised while
                    // the PAM4 values are copied reach the toggle handlers. Visibility is set for
                    // the current format afterwards.
                    updateLocalVariables();
                    // SetMenuItems is called only here, so the visible group stays as set until
                    // SubscribeEvents runs again.
                    SetMenuItems(CurrentApp.TraceCollection.ActiveTrace.EyeDiagram.EyeParams.SignalingFormat);
                }
            }
            else //Unsubscriptions
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new System.EventHandler(this.TraceCollection_ActiveTraceChangeEvent);

                // The same availability check as in the subscribe branch decides whether the eye
                // events are removed.
                if (ActiveTrace.EyeDiagramOptionAvailable)
                {
                    ActiveTrace.EyeDiagram.EyeDiagramIsOnChangedEvent -= new EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>>(this.EyeDiagram_EyeDiagramIsOnChangedEvent);

                    // The branch is chosen from the format at the time of unsubscribing, so the
                    // handlers removed are the set that belongs to that format.
                    if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM2)
                    {
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsZeroLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsOneLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsOneLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsMeanLevelDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeHeightDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent);
                    }
                    else if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                    {
                        if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                        {
                            // Mirrors the PAM4 subscription loop and removes both links for each
                            // eye by position, with the same limit of three local entries.
                            for (int i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                            {
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsZeroLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsZeroLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsOneLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsOneLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsMeanLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsMeanLevelDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeAmplitudeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeHeightDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeHeightDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeOpenFactorDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeSNRatioDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeCrossingPercentageDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.Pam4EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent);

                                pam4EyeAmpStatisticInfoList[i].IsZeroLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsZeroLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsOneLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsOneLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsMeanLevelDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsMeanLevelDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeAmplitudeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeAmplitudeDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeHeightDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeHeightDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeOpenFactorDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeOpenFactorDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeSNRatioDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeSNRatioDisplayChangeEvent);
                                pam4EyeAmpStatisticInfoList[i].IsEyeCrossingPercentageDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<bool, string>>(this.MarkerEyeAmpSetupMenu_IsEyeCrossingPercentageDisplayChangeEvent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows one item group and hides the other by name. The test is a case-sensitive
        /// Contains("pam4") on each item's Name, so the Name string, not the field, decides the
        /// group. For PAM4, "pam4Eye2StatisticsLabel" becomes visible and "eyeMeanTO" is hidden;
        /// for PAM2 or any other format it is the reverse.
        /// </summary>
        private void SetMenuItems(MTEnum.SignalingFormat SignalingFormt)
        {
            bool pam4 = false;

            if(SignalingFormt == MTEnum.SignalingFormat.PAM4)
            {
                pam4 = true;
            }

            // Only items added to rMenuStrip are visited. A new item must be added there, with a
            // Name that does or does not contain "pam4", to join a group.
            foreach (ToolStripItem tsi in rMenuStrip.Items)
            {
                if(tsi.Name.Contains("pam4"))
                {
                    tsi.Visible = pam4;
                }
                else
                {
                    tsi.Visible = !pam4;
                }
            }
        }

        /// <summary>
        /// PAM2 handlers: Arg1 carries the new display flag and goes through the matching Is*
        /// setter, which updates both the field and the toggle. The string in Arg2 is not read on
        /// this path.
        /// </summary>
        private void EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsCrossPercentage = e.Arg1;
        }

        /// <summary>
        /// Mirrors the trace's signal-to-noise display flag into IsSNR and its toggle.
        /// </summary>
        private void EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsSNR = e.Arg1;
        }

        /// <summary>
        /// Mirrors the opening-factor display flag into IsOpenFactor.
        /// </summary>
        private void EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsOpenFactor = e.Arg1;
        }

        /// <summary>
        /// Mirrors the eye-height display flag into IsHeight.
        /// </summary>
        private void EyeStatisticInfo_IsEyeHeightDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsHeight = e.Arg1;
        }

        /// <summary>
        /// Mirrors the amplitude display flag into IsAmplitude.
        /// </summary>
        private void EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsAmplitude = e.Arg1;
        }

        /// <summary>
        /// Mirrors the mean-level display flag into IsMeanLevel.
        /// </summary>
        private void EyeStatisticInfo_IsMeanLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsMeanLevel = e.Arg1;
        }

        /// <summary>
        /// Mirrors the one-level display flag into IsOneLevel.
        /// </summary>
        private void EyeStatisticInfo_IsOneLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsOneLevel = e.Arg1;
        }

        /// <summary>
        /// Mirrors the zero-level display flag into IsZeroLevel.
        /// </summary>
        private void EyeStatisticInfo_IsZeroLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            IsZeroLevel = e.Arg1;
        }

        /// <summary>
        /// Arg1 false means the eye diagram was turned off. The mode in Arg2 is ignored, and
        /// turning the diagram on does nothing here.
        /// </summary>
        private void EyeDiagram_EyeDiagramIsOnChangedEvent(object sender, TwoParamEventArgs<bool, MTEnum.TDModeEnum> e)
        {
            //Go back to Marker menu when Eye is off
            if (e.Arg1 == false)
            {
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
        }

        /// <summary>
        /// The cast is outside any try block, so the event must carry
        /// ThreeParamEventArgs&lt;MTEnum.TraceEnum&gt;; any other argument type throws
        /// InvalidCastException.
        /// </summary>
        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.TraceEnum> tArgs = (ThreeParamEventArgs<MTEnum.TraceEnum>)e;
            // ParamValue selects the new active trace from the collection, and only its
            // EyeDiagramOn flag is checked. A trace with the eye diagram on leaves this menu and
            // its current subscriptions as they are.
            ITrace newActiveTrace = CurrentApp.TraceCollection[tArgs.ParamValue];

            //Go back to Marker menu when Eye is off
            if (newActiveTrace.EyeDiagramOn == false)
            {
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
        }

        /// <summary>
        /// PAM2 click pattern, shared by the handlers below: the toggle's value as it stands when
        /// Click runs decides the flag. Selection1 writes false and any other value writes true.
        /// </summary>
        private void eyeLevel0TO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                // A sender that is not a ToggleRMenuItem makes this cast throw, and the catch logs
                // the exception.
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeLevel0TO_Click", ex);
            }
            finally
            {
                // SendCommit is set in finally, so it is raised even when the write threw and was
                // logged.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsOneLevelDisplay on the trace's EyeStatisticInfo from the '1' Level toggle.
        /// </summary>
        private void eyeLevel1TO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsOneLevelDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsOneLevelDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeLevel1TO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsMeanLevelDisplay from the Level Mean toggle.
        /// </summary>
        private void eyeMeanTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeMeanTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsEyeAmplitudeDisplay from the Amplitude toggle.
        /// </summary>
        private void eyeAmplitudeTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeAmplitudeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsEyeHeightDisplay from the Height toggle.
        /// </summary>
        private void eyeHeightTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeHeightTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsEyeOpenFactorDisplay from the Opening Factor toggle.
        /// </summary>
        private void eyeOpeningFactorTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeOpeningFactorTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsEyeSNRatioDisplay from the Signal to Noise toggle.
        /// </summary>
        private void eyeSigNoiseTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeSigNoiseTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes IsEyeCrossingPercentageDisplay from the Crossing Percentage toggle.
        /// </summary>
        private void eyeCrossPercentageTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                iVal = ((ToggleRMenuItem)sender).ToggleValue;
                if(iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplay = false;
                else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeCrossPercentageTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// pam4
        /// </summary>
        private void Pam4EyeStatisticInfo_IsZeroLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            // The eye name in Arg2 picks the local status object: "Eye0" gives index 0, "Eye1"
            // gives 1 and "Eye2" gives 2. Any other name falls through every case and changes
            // nothing, and the sender is not read.
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4EyeZeroLevel= e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4EyeZeroLevel = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4EyeZeroLevel = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the signal-to-noise flag for the named eye into its local object.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeSNRatioDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4SNR = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4SNR = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4SNR = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the crossing-percentage flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeCrossingPercentageDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsEyeCrossPercentage = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsEyeCrossPercentage = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsEyeCrossPercentage = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the opening-factor flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeOpenFactorDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4OpenFactor = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4OpenFactor = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4OpenFactor = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the height flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeHeightDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4Height = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4Height = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4Height = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the amplitude flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeAmplitudeDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4Amplitude = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4Amplitude = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4Amplitude = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the mean-level flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsMeanLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4MeanLevel = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4MeanLevel = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4MeanLevel = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Copies the one-level flag for the named eye.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsOneLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4EyeAmpStatisticInfoList[0].IsPam4EyeOneLevel = e.Arg1;
                    break;
                case "Eye1":
                    pam4EyeAmpStatisticInfoList[1].IsPam4EyeOneLevel = e.Arg1;
                    break;
                case "Eye2":
                    pam4EyeAmpStatisticInfoList[2].IsPam4EyeOneLevel = e.Arg1;
                    break;
            }
        }

        /// <summary>
        /// Toggle-side handlers: the eye name picks the block, shifted by one in the field names,
        /// so "Eye0" sets pam4Eye1*. Arg1 true sets Selection2 and false sets Selection1, and an
        /// unknown name sets nothing.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsEyeSNRatioDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1SigNoiseTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2SigNoiseTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3SigNoiseTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Sets the Crossing Percentage toggle of the block for the named eye.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsEyeCrossingPercentageDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1CrossPercentageTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2CrossPercentageTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3CrossPercentageTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Sets the Opening Factor toggle of the block for the named eye.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsEyeOpenFactorDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1OpeningFactorTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2OpeningFactorTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3OpeningFactorTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Sets the Height toggle of the block for the named eye.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsEyeHeightDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1HeightTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2HeightTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3HeightTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Sets the Amplitude toggle of the block for the named eye.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsEyeAmplitudeDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1AmplitudeTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2AmplitudeTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3AmplitudeTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Sets the Level Mean toggle of the block for the named eye.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsMeanLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1MeanTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2MeanTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3MeanTO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// The one-level flag maps to each eye's upper-level toggle: Eye0 goes to pam4Eye1Level1TO,
        /// Eye1 to pam4Eye2Level2TO and Eye2 to pam4Eye3Level3TO.
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsOneLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1Level1TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2Level2TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3Level3TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// The zero-level flag maps to each eye's lower-level toggle: Eye0 goes to
        /// pam4Eye1Level0TO, Eye1 to pam4Eye2Level1TO ('1' Level) and Eye2 to pam4Eye3Level2TO ('2'
        /// Level).
        /// </summary>
        private void MarkerEyeAmpSetupMenu_IsZeroLevelDisplayChangeEvent(object sender, TwoParamEventArgs<bool, string> e)
        {
            switch (e.Arg2)
            {
                case "Eye0":
                    pam4Eye1Level0TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye1":
                    pam4Eye2Level1TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
                case "Eye2":
                    pam4Eye3Level2TO.ToggleValue = (e.Arg1 == true) ? ToggleSel.Selection2 : ToggleSel.Selection1;
                    break;
            }
        }

        /// <summary>
        /// Shared by the three lower-level toggles, with the toggle's TableName from
        /// InitializeComponent picking the eye. For example, clicking pam4Eye2Level1TO (TableName
        /// "Eye1") while it is on Selection2 sets IsZeroLevelDisplay true on ElementAt(1).
        /// </summary>
        private void pam4EyeZeroLevel_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                // A TableName other than "Eye0", "Eye1" or "Eye2" writes nothing, but SendCommit
                // is still set in finally.
                switch (tbtn.TableName)
                {
                    case "Eye0":
                        // ElementAt picks by enumeration position, so the entry for Eye0 must come
                        // first. With fewer entries than the index, ElementAt throws, and the
                        // catch logs it.
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsZeroLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsZeroLevelDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsZeroLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsZeroLevelDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsZeroLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsZeroLevelDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeLowLevel_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by the three upper-level toggles (Level1, Level2 and Level3 of blocks one to
        /// three). It writes IsOneLevelDisplay on the eye named by the clicked toggle's TableName.
        /// </summary>
        private void pam4EyeOneLevel_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                // The same name-to-position mapping applies: "Eye1" writes to ElementAt(1).
                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsOneLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsOneLevelDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsOneLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsOneLevelDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsOneLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsOneLevelDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeHighLevel_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Level Mean toggles. TableName picks the eye, and Selection1 writes
        /// false, anything else true.
        /// </summary>
        private void pam4EyeMeanTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsMeanLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsMeanLevelDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsMeanLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsMeanLevelDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsMeanLevelDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsMeanLevelDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeMeanTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Amplitude toggles and routed by TableName like the level handlers.
        /// </summary>
        private void pam4EyeAmplitudeTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeAmplitudeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeAmplitudeDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeAmplitudeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeAmplitudeDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeAmplitudeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeAmplitudeDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeAmplitudeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Height toggles and routed by TableName.
        /// </summary>
        private void pam4EyeHeightTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeHeightDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeHeightDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeHeightDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeHeightDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeHeightDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeHeightDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeHeightTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Opening Factor toggles and routed by TableName.
        /// </summary>
        private void pam4EyeOpeningFactorTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeOpenFactorDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeOpenFactorDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeOpenFactorDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeOpenFactorDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeOpenFactorDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeOpenFactorDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeOpeningFactorTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Signal to Noise toggles and routed by TableName.
        /// </summary>
        private void pam4EyeSigNoiseTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeSNRatioDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeSNRatioDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeSNRatioDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeSNRatioDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeSNRatioDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeSNRatioDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeSigNoiseTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three Crossing Percentage toggles. TableName picks the trace entry by
        /// position, and SendCommit is set in finally whatever happens.
        /// </summary>
        private void pam4EyeCrossPercentageTO_Click(object sender, EventArgs e)
        {
            ToggleSel iVal;
            try
            {
                ToggleRMenuItem tbtn = (ToggleRMenuItem)sender;
                iVal = tbtn.ToggleValue;

                switch (tbtn.TableName)
                {
                    case "Eye0":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeCrossingPercentageDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeCrossingPercentageDisplay = true;
                        break;
                    case "Eye1":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeCrossingPercentageDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeCrossingPercentageDisplay = true;
                        break;
                    case "Eye2":
                        if (iVal == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeCrossingPercentageDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeCrossingPercentageDisplay = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeCrossPercentageTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
    }
}
