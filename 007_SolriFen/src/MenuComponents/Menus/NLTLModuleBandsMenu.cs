/*
 * Shows a radio-style list of five receiver configurations (E-Band, W-Band and three broadband
 * ranges) and keeps it in step with the active channel's modular setup. On subscribe,
 * updateLocalVariables rewrites the labels from the switched source frequency and enables the
 * broadband items by installed option. It then maps the setup's current configuration onto one of
 * the five choices and writes it back if the mapping changed it. Change events from the setup or
 * from the IMD view keep the selection current. A click maps the item name to a configuration,
 * sends it to the setup and returns to the previous menu.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public partial class NLTLModuleBandsMenu : BaseMenuControl
    {
        // Private Data Members
        private MTEnum.ModularRcvrConfig rcvrConfig = MTEnum.ModularRcvrConfig.Broadband;
        /// <summary>
        /// The setter stores any value but marks an item only for the five listed configurations;
        /// other values, such as OnePortBB_54_220, are stored without changing any item.
        /// RadioSelected is set only when it is not already set.
        /// </summary>
        private MTEnum.ModularRcvrConfig RcvrConfig
        {
            get
            {
                return rcvrConfig;
            }
            set
            {
                rcvrConfig = value;

                switch (rcvrConfig)
                {
                    case MTEnum.ModularRcvrConfig.EBand:
                        if (!this.eBandSel.RadioSelected)
                        {
                            this.eBandSel.RadioSelected = true;
                        }
                        break;

                    case MTEnum.ModularRcvrConfig.WBand:
                        if (!this.wBandSel.RadioSelected)
                        {
                            this.wBandSel.RadioSelected = true;
                        }
                        break;

                    case MTEnum.ModularRcvrConfig.Broadband_54_145:
                        if (!this.broadBandExtBandedSel.RadioSelected)
                        {
                            this.broadBandExtBandedSel.RadioSelected = true;
                        }
                        break;

                    case MTEnum.ModularRcvrConfig.Broadband_54_220:
                        if (!this.broadBand220ExtBandedSel.RadioSelected)
                        {
                            this.broadBand220ExtBandedSel.RadioSelected = true;
                        }
                        break;

                    case MTEnum.ModularRcvrConfig.Broadband_54_175:
                        if (!this.broadBand175ExtBandedSel.RadioSelected)
                        {
                            this.broadBand175ExtBandedSel.RadioSelected = true;
                        }
                        break;
                }
            }
        }

        public NLTLModuleBandsMenu()
        {
            InitializeComponent();
            // These two-line labels replace the designer text and add each band's fixed range;
            // updateTextLabelsForCondorSwitched overwrites them whenever updateLocalVariables
            // runs.
            this.eBandSel.ParamLabel = "E-Band" + System.Environment.NewLine + "56GHz to 95GHz";
            this.wBandSel.ParamLabel = "W-Band" + System.Environment.NewLine + "65GHz to 110GHz";
            this.broadBandExtBandedSel.ParamLabel = "54GHz to 145GHz";
            this.broadBand220ExtBandedSel.ParamLabel = "54GHz to 220GHz";
            this.broadBand175ExtBandedSel.ParamLabel = "54GHz to 175GHz";
        }

        /// <summary>
        /// A band's lower bound becomes the switched source frequency only when that frequency is
        /// above the band's fixed bound. For example, a frequency above 56 GHz but not above 65 GHz
        /// changes only the E-Band label, and W-Band keeps "65GHz". The broadband test uses
        /// 54000000001.0, so a frequency of exactly 54 GHz keeps the fixed "54GHz" text.
        /// </summary>
        private void updateTextLabelsForCondorSwitched()
        {
            string cond = SystemControl.CondorSrcSwitchedFreqInGHz.ToString() + "GHz";

            string eBandLBound = "56GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 56000000000.0)
            {
                eBandLBound = cond;
            }
            this.eBandSel.ParamLabel = "E-Band" + System.Environment.NewLine + eBandLBound + " to 95GHz";

            string wBandLBound = "65GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 65000000000.0)
            {
                wBandLBound = cond;
            }
            this.wBandSel.ParamLabel = "W-Band" + System.Environment.NewLine + wBandLBound + " to 110GHz";

            string broadbandBound = "54GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 54000000001.0)
            {
                broadbandBound = cond;
            }

            this.broadBandExtBandedSel.ParamLabel = broadbandBound + " to 145GHz";
            this.broadBand220ExtBandedSel.ParamLabel = broadbandBound + " to 220GHz";
            this.broadBand175ExtBandedSel.ParamLabel = broadbandBound + " to 175GHz";
        }

        /// <summary>
        /// This is resolved through the active channel on every access, so it always reflects
        /// whichever channel is active at the moment of the call.
        /// </summary>
        private IModularSetup ModSetup
        {
            get
            {
                return Channels.ActiveChannel.CurrentApplication.ModularSetup;
            }
        }

        /// <summary>
        /// The 175 GHz choice and its separator are shown only when the DebugUI setting is true;
        /// this runs at the end of every refresh.
        /// </summary>
        private void SetBroadband175Visibility()
        {
            bool b175Visible = Properties.Settings.Default.DebugUI;
            broadBand175ExtBandedSel.Visible = b175Visible;
            broadBand175ExtBandedSelSeparator.Visible = b175Visible;
        }
        protected override void updateLocalVariables()
        {
            updateTextLabelsForCondorSwitched();

            // With option 086 all three broadband items are disabled, and with 080 or 084 alone
            // they are enabled. When none of the three options is present, Enabled and separator
            // visibility are left unchanged.
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 || 
                SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                this.broadBand220ExtBandedSelSeparator.Visible = true;
                if (SystemControl.Configuration.OptionsAvailable.ModularBB_086 == true)
                {
                    this.broadBandExtBandedSel.Enabled = false;
                    this.broadBand220ExtBandedSel.Enabled = false;
                    this.broadBand175ExtBandedSel.Enabled = false;
                }
                else
                {
                    this.broadBandExtBandedSel.Enabled = true;
                    this.broadBand220ExtBandedSel.Enabled = true;
                    this.broadBand175ExtBandedSel.Enabled = true;
                }
            }

            // The one-port, two-port and four-port broadband values fold into the 220, 175 and 145
            // GHz choices. Any other value falls back to E-Band when option 086 is present, since
            // its broadband items are disabled; otherwise it falls back to 54–145 GHz.
            switch (ModSetup.RcvrConfig)
            {
                case MTEnum.ModularRcvrConfig.OnePortBB_54_220:
                case MTEnum.ModularRcvrConfig.Broadband_54_220:
                    RcvrConfig = MTEnum.ModularRcvrConfig.Broadband_54_220;
                    break;

                case MTEnum.ModularRcvrConfig.TwoPortBB:
                case MTEnum.ModularRcvrConfig.Broadband_54_175:
                    RcvrConfig = MTEnum.ModularRcvrConfig.Broadband_54_175;
                    break;

                case MTEnum.ModularRcvrConfig.FourPortBB:
                case MTEnum.ModularRcvrConfig.Broadband_54_145:
                    RcvrConfig = MTEnum.ModularRcvrConfig.Broadband_54_145;
                    break;

                case MTEnum.ModularRcvrConfig.EBand:
                    RcvrConfig = MTEnum.ModularRcvrConfig.EBand;
                    break;

                case MTEnum.ModularRcvrConfig.WBand:
                    RcvrConfig = MTEnum.ModularRcvrConfig.WBand;
                    break;
                default:
                    if (SystemControl.Configuration.OptionsAvailable.ModularBB_086 == true)
                    {
                        RcvrConfig = MTEnum.ModularRcvrConfig.EBand;
                    }
                    else
                    {
                        RcvrConfig = MTEnum.ModularRcvrConfig.Broadband_54_145;
                    }
                    break;
            }
            // The value is written back only when the mapping changed it, for example TwoPortBB
            // becoming Broadband_54_175. A commit is flagged only in that case.
            if (ModSetup.RcvrConfig != RcvrConfig)
            {
                ModSetup.RcvrConfig = RcvrConfig;
                this.SendCommit = true;
            }

            SetBroadband175Visibility();
        }
        /// <summary>
        /// State is refreshed before the handlers are attached. The IMD handler is attached or
        /// removed only when the application has an IMD view setup. Removing a handler through a
        /// new delegate works because delegates with the same target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                ModSetup.RcvrConfigChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                if (CurrentApp.IMDViewSetup != null)
                    CurrentApp.IMDViewSetup.IsOnChangedEvent +=new EventHandler<ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);

            }
            else
            {
                ModSetup.RcvrConfigChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                if (CurrentApp.IMDViewSetup != null)
                    CurrentApp.IMDViewSetup.IsOnChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
            }
        }

        /// <summary>
        /// Turning the IMD view on or off re-runs the full refresh, which can also write a
        /// normalized configuration back to the setup.
        /// </summary>
        void IMDViewSetup_IsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// Only the field and item selection are updated here, with no mapping or write-back, so a
        /// configuration outside the five choices selects no item.
        /// </summary>
        void ModSetup_RcvrConfigChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ModularRcvrConfig> e)
        {
            RcvrConfig = e.ParamValue;
        }

        /// <summary>
        /// Only radio sub-items are handled here, and everything else goes to the base class.
        /// config starts as the current value, so an unrecognized name rewrites the current
        /// configuration. A VNAArgumentException means the setup rejected the value, and the user
        /// is told why. The finally block flags a commit and leaves the menu on every path,
        /// including failures.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                string itemName = item.Name;
                MTEnum.ModularRcvrConfig config = RcvrConfig;
                try
                {
                    switch (itemName)
                    {
                        case "broadBandExtBandedSel":
                            config = MTEnum.ModularRcvrConfig.Broadband_54_145;
                            break;
                        case "broadBand220ExtBandedSel":
                            config = MTEnum.ModularRcvrConfig.Broadband_54_220;
                            break;
                        case "broadBand175ExtBandedSel":
                            config = MTEnum.ModularRcvrConfig.Broadband_54_175;
                            break;
                        case "eBandSel":
                            config = MTEnum.ModularRcvrConfig.EBand;
                            break;
                        case "wBandSel":
                            config = MTEnum.ModularRcvrConfig.WBand;
                            break;
                    }
                    ModSetup.RcvrConfig = config;
                }
                catch (VNAArgumentException VNAex)
                {
                    this.SendCommit = true;
                    System.Windows.Forms.MessageBox.Show(this,(VNAex).Message, "Not Allowed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Exception caught in NLTLModuleBandsMenu.cs", e);
                }
                finally
                {
                    this.SendCommit = true;
                    this.ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }
    }
}
