/*
 * Lets the user choose between two receiver configurations, OML and VDI, for the active channel's
 * modular setup, and keeps the radio items, the setup's value and item availability in step.
 * Subscribing first refreshes the items from the setup, then listens for setup changes and IMD
 * view on/off changes. Setup changes only move the radio selection through the RcvrConfig
 * property, while IMD view changes rerun the full refresh. A click writes the chosen configuration
 * to the setup, then always requests a commit and returns to the previous menu.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public partial class mmWaveGuideBandsMenu : BaseMenuControl
    {
        public mmWaveGuideBandsMenu()
        {
            InitializeComponent();
        }

        #region Local Attributes
        /// <summary>
        /// Resolved through the active channel on every access, so it follows whichever channel and
        /// application are current.
        /// </summary>
        private AC_MiddleTierPublic.IModularSetup ModSetup
        {
            get
            {
                return Channels.ActiveChannel.CurrentApplication.ModularSetup;
            }
        }

        /// <summary>
        /// Starts as None; the setter below leaves the radio items untouched for None or any value
        /// other than VDI and OML.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ModularRcvrConfig rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.None;

        private AC_MiddleTierPublic.MTEnum.ModularRcvrConfig RcvrConfig
        {
            get { return rcvrConfig; }
            // Only ever turns an item on; it never deselects the other item itself.
            set
            {
                rcvrConfig = value;
                switch (rcvrConfig)
                {
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.VDI:
                        if (!mmVDISel.RadioSelected)
                            mmVDISel.RadioSelected = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.OML:
                        if (!mmOMLSel.RadioSelected)
                            mmOMLSel.RadioSelected = true;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Resets enabled state and tooltips first so an earlier IMD-view lockout does not linger
        /// when the view is off. OML is the default, so any setup value other than VDI is
        /// normalised to OML. For example, a setup holding None selects OML, RcvrConfig becomes
        /// OML, and the mismatch writes OML back and sets SendCommit.
        /// </summary>
        protected override void updateLocalVariables()
        {
            mmOMLSel.Enabled = true;
            mmVDISel.Enabled = true;
            mmOMLSel.ToolTipText = SolriFen.GUIConstants.NoToolTipText;
            mmVDISel.ToolTipText = SolriFen.GUIConstants.NoToolTipText;

            mmOMLSel.RadioSelected = true;
            if (ModSetup.RcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.VDI)
                mmVDISel.RadioSelected = true;

            if (mmVDISel.RadioSelected)
                RcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.VDI;
            else if (mmOMLSel.RadioSelected)
                RcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.OML;

            if (ModSetup.RcvrConfig != RcvrConfig)
            {
                ModSetup.RcvrConfig = RcvrConfig;
                SendCommit = true;
            }
            
            // Runs last so the lockout overrides the re-enabling done at the top.
            if (CurrentApp.IMDViewSetup != null && CurrentApp.IMDViewSetup.IsOn)
            {
                mmOMLSel.Enabled = false;
                mmVDISel.Enabled = false;
                mmOMLSel.ToolTipText = SolriFen.GUIConstants.NotAvailableToolTipText + SolriFen.GUIConstants.IMDView;
                mmVDISel.ToolTipText = SolriFen.GUIConstants.NotAvailableToolTipText + SolriFen.GUIConstants.IMDView;
            }
        }

        /// <summary>
        /// Refreshes before attaching handlers so the menu shows the current state as soon as it is
        /// subscribed.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            //always call the base behavior - subscribes to menu events
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();

                ModSetup.RcvrConfigChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                if (CurrentApp.IMDViewSetup != null)
                    CurrentApp.IMDViewSetup.IsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
            }
            else
            {
                ModSetup.RcvrConfigChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                // IMDViewSetup may be null, so that handler is attached and detached only when the
                // setup exists.
                if (CurrentApp.IMDViewSetup != null)
                    CurrentApp.IMDViewSetup.IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
            }
        }

        /// <summary>
        /// A full refresh is needed because the IMD view state decides whether both items are
        /// enabled.
        /// </summary>
        void IMDViewSetup_IsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// Only syncs the radio selection; it does not write back to the setup or request a commit.
        /// </summary>
        void ModSetup_RcvrConfigChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ModularRcvrConfig> e)
        {
            RcvrConfig = e.ParamValue;
        }
        /// <summary>
        /// Only radio SubRMenuItems are handled here, matched by the item names set in the
        /// designer; every other item goes to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if ((item is SubRMenuItem) && item.IsRadio)
            {
                string name = item.Name;
                // A name that matches neither case leaves the current configuration, which is then
                // written back unchanged.
                AC_MiddleTierPublic.MTEnum.ModularRcvrConfig rcvrConfig = RcvrConfig;
                try
                {
                    switch (name)
                    {
                        case "mmVDISel":
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.VDI;
                            break;
                        case "mmOMLSel":
                            rcvrConfig = AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.OML;
                            break;
                    }
                    // The setup can reject the value with a VNAArgumentException, which is shown
                    // to the user; any other exception is only logged.
                    ModSetup.RcvrConfig = rcvrConfig;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException exc)
                {
                    SendCommit = true;
                    MessageBox.Show(this, exc.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exc)
                {
                    WriteErrorToEventLog("Exception caught in mmWaveGuideBandsMenu.cs", exc);
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }
        private SubRMenuItem mmOMLSel;
        private ToolStripSeparator mmOMLSelSeparator;
        private SubRMenuItem mmVDISel;
    }
}
