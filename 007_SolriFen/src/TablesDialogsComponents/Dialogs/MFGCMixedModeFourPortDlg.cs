/*
 * A dialog for a four-port mixed-mode setup that lets the user pick one response from three
 * radio-button groups: two differential pairs, one differential with one singleton, or one
 * differential with two singletons. Only the group for the current mixed-mode type is shown, and
 * the dialog remembers one response per type so that switching types brings back the earlier pick.
 * While the dialog is visible, it loads its state from the port setting and listens to change
 * events from that setting and from MFGC. When it is hidden, it stops listening. Those events are
 * marshalled to the UI thread and ignored while the dialog is writing its own values. OK applies
 * the port selection, writes the remembered response for the current type back to the setting,
 * marks the commit and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The base dialog supplies the port values (PortIVal, PortJVal, PortXVal, PortYVal),
    /// MixedModeType and the mixedModeType field, the type radio buttons, PortSetting and the
    /// Apply4PortSelection/SendCommit flow.
    /// </summary>
    public class MFGCMixedModeFourPortDlg : MFGCMixedModePortConfigBaseDlg
    {
        /// <summary>
        /// Backing store for MixedModeResponseType; it is written only through that property's
        /// setter, which also checks the matching radio button.
        /// </summary>
        MTEnum.MixedModeEnum mixedModeResponseType = MTEnum.MixedModeEnum.SC1C1;

        /// <summary>
        /// Reads or writes one of the three remembered responses, chosen by the base field
        /// mixedModeType. For example, with mixedModeType equal to OneDiffTwoSingleton, setting
        /// SXX2 stores it in lastSelectedOneDiffTwoSingleton. For any other type the getter returns
        /// SC1C1 and the setter drops the value.
        /// </summary>
        private MTEnum.MixedModeEnum LastSelectedMixedMode
        {
            get
            {
                // Fallback result when mixedModeType matches none of the three cases below.
                MTEnum.MixedModeEnum tempMode = MTEnum.MixedModeEnum.SC1C1;
                switch (mixedModeType)
                {
                    case MTEnum.MixedModeType.TwoDiff:
                        tempMode = lastSelectedTwoDiff; break;
                    case MTEnum.MixedModeType.OneDiffOneSingleton:
                        tempMode = lastSelectedOneDiffOneSingleton; break;
                    case MTEnum.MixedModeType.OneDiffTwoSingleton:
                        tempMode = lastSelectedOneDiffTwoSingleton; break;
                    default:
                        break;
                }
                return tempMode;
            }
            set
            {
                // A type outside the three cases leaves all remembered responses unchanged.
                switch (mixedModeType)
                {
                    case MTEnum.MixedModeType.TwoDiff:
                        lastSelectedTwoDiff = value; break;
                    case MTEnum.MixedModeType.OneDiffOneSingleton:
                        lastSelectedOneDiffOneSingleton = value; break;
                    case MTEnum.MixedModeType.OneDiffTwoSingleton:
                        lastSelectedOneDiffTwoSingleton = value; break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Each default belongs to its own group: SC1C1 to the two-differential buttons, SCC2 to
        /// the two-singleton buttons and SCC to the one-singleton buttons.
        /// UpdateSelectionDueToTraceNumChange overwrites all three from the port setting.
        /// </summary>
        MTEnum.MixedModeEnum lastSelectedTwoDiff = MTEnum.MixedModeEnum.SC1C1;
        MTEnum.MixedModeEnum lastSelectedOneDiffTwoSingleton = MTEnum.MixedModeEnum.SCC2;
        MTEnum.MixedModeEnum lastSelectedOneDiffOneSingleton = MTEnum.MixedModeEnum.SCC;

        /// <summary>
        /// The setter stores the value and checks the one radio button that stands for it. The
        /// !Checked guard sets Checked only when it is not already set. When a button becomes
        /// checked, its CheckedChanged handler also writes LastSelectedMixedMode, so showing a
        /// value records it as the last pick for the current mixedModeType. A value with no case is
        /// stored, but no button is checked.
        /// </summary>
        private MTEnum.MixedModeEnum MixedModeResponseType
        {
            get { return mixedModeResponseType; }
            set
            {
                mixedModeResponseType = value;
                switch (value)
                {
                    #region Two diff selections
                    case MTEnum.MixedModeEnum.SD1D1:
                        if (!sd1d1.Checked)
                            sd1d1.Checked = true; break;
                    case MTEnum.MixedModeEnum.SCC2:
                        if (!sccTwoSingletons.Checked)
                            sccTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC1C1:
                        if (!sc1c1.Checked)
                            sc1c1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC1C2:
                        if (!sc1c2.Checked)
                            sc1c2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC1D1:
                        if (!sc1d1.Checked)
                            sc1d1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC1D2:
                        if (!sc1d2.Checked)
                            sc1d2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC2C1:
                        if (!sc2c1.Checked)
                            sc2c1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC2C2:
                        if (!sc2c2.Checked)
                            sc2c2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC2D1:
                        if (!sc2d1.Checked)
                            sc2d1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SC2D2:
                        if (!sc2d2.Checked)
                            sc2d2.Checked = true;
                        break;
                    #endregion

                    #region oneDiffOneSingleton
                    // The cases from here on check buttons in all three groups. Values with no
                    // suffix (SCC, SCD, SCX, SDC, SDD, SDX, SXC, SXD, SXX) go to the one-singleton
                    // box. Values ending in 2 go to the two-singleton box. SDnCn/SDnDn values go
                    // to the two-differential box.
                    case MTEnum.MixedModeEnum.SCC:
                        if (!sccOneSingleton.Checked)
                            sccOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SCD:
                        if (!scdOneSingleton.Checked)
                            scdOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SCD2:
                        if (!scdTwoSingletons.Checked)
                            scdTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SCX:
                        if (!scxOneSingleton.Checked)
                            scxOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SCX2:
                        if (!scxTwoSingletons.Checked)
                            scxTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SCY2:
                        if (!scyTwoSingletons.Checked)
                            scyTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD1C1:
                        if (!sd1c1.Checked)
                            sd1c1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD1C2:
                        if (!sd1c2.Checked)
                            sd1c2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD1D2:
                        if (!sd1d2.Checked)
                            sd1d2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD2C1:
                        if (!sd2c1.Checked)
                            sd2c1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD2C2:
                        if (!sd2c2.Checked)
                            sd2c2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD2D1:
                        if (!sd2d1.Checked)
                            sd2d1.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SD2D2:
                        if (!sd2d2.Checked)
                            sd2d2.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDC:
                        if (!sdcOneSingleton.Checked)
                            sdcOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDC2:
                        if (!sdcTwoSingletons.Checked)
                            sdcTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDD:
                        if (!sddOneSingleton.Checked)
                            sddOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDD2:
                        if (!sddTwoSingletons.Checked)
                            sddTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDX:
                        if (!sdxOneSingleton.Checked)
                            sdxOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDX2:
                        if (!sdxTwoSingletons.Checked)
                            sdxTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SDY2:
                        if (!sdyTwoSingletons.Checked)
                            sdyTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXC:
                        if (!sxcOneSingleton.Checked)
                            sxcOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXC2:
                        if (!sxcTwoSingletons.Checked)
                            sxcTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXD:
                        if (!sxdOneSingleton.Checked)
                            sxdOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXD2:
                        if (!sxdTwoSingletons.Checked)
                            sxdTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXX:
                        if (!sxxOneSingleton.Checked)
                            sxxOneSingleton.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXX2:
                        if (!sxxTwoSingletons.Checked)
                            sxxTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SXY2:
                        if (!sxyTwoSingletons.Checked)
                            sxyTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SYC2:
                        if (!sycTwoSingletons.Checked)
                            sycTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SYD2:
                        if (!sydTwoSingletons.Checked)
                            sydTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SYX2:
                        if (!syxTwoSingletons.Checked)
                            syxTwoSingletons.Checked = true;
                        break;
                    case MTEnum.MixedModeEnum.SYY2:
                        if (!syyTwoSingletons.Checked)
                            syyTwoSingletons.Checked = true;
                        break;
                    #endregion
                }
            }
        }

        /// <summary>
        /// True only inside applyResponse_Click, and reset to false in SubscribeEvents. Every event
        /// handler returns at once while it is set, so change events raised while the dialog writes
        /// its own response type do not rewrite the UI partway through.
        /// </summary>
        private bool inSendingToMT = false;

        /// <summary>
        /// Returns the base PortSetting as the mixed-mode interface. This gives access to
        /// ResponseType, the three per-type setups and the change events this dialog subscribes to.
        /// </summary>
        private IMFGCMixedModePortSetting MFGCPortSetting
        {
            get
            {
                return PortSetting;
            }
        }

        /*
         * set local variables and UI controls to match MT value, and display the UI
        */
        private void UpdateSelectionDueToTraceNumChange()
        {
            // This runs first because checking a radio here fires CheckedChanged, which writes one
            // of the remembered fields. The three assignments after it then overwrite every
            // remembered field with the setting's values, so the setting wins over that side
            // effect.
            MixedModeResponseType = MFGCPortSetting.ResponseType;
            lastSelectedOneDiffOneSingleton = MFGCPortSetting.OneDiffOneSingletonSetup.ResponseType;
            lastSelectedOneDiffTwoSingleton = MFGCPortSetting.OneDiffTwoSingletonsSetup.ResponseType;
            lastSelectedTwoDiff = MFGCPortSetting.TwoDifferentialSetup.ResponseType;
        }

        /*
        * Ensures that the selected port is not 4-port
        */
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            // Maps FourPort to Port1 and returns any other port unchanged. For example, Port3
            // stays Port3.
            MTEnum.PortNumberEnum port = p;

            if (p == MTEnum.PortNumberEnum.FourPort)
                port = MTEnum.PortNumberEnum.Port1;

            return port;
        }



        /// <summary>
        /// Only builds the controls. Loading values and subscribing wait until the dialog becomes
        /// visible, in OnVisibleChanged.
        /// </summary>
        public MFGCMixedModeFourPortDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Becoming visible subscribes and reloads the state; becoming hidden unsubscribes, so a
        /// hidden dialog does not react to setting changes.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null) // guard against calls in design mode
                SubscribeEvents(Visible);
        }

        /* 
        * Sets visibility according to attributes of trace which are then use to update UI
        */
        protected void UpdateBaseLocalVariables()
        {
            /***************************** extract all vars needed here *********************************/
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                MaxPort = MTEnum.PortNumberEnum.Port4;
            else
                MaxPort = MTEnum.PortNumberEnum.Port2;

            // The order matters here. MaxPort and the active trace number are set first. Then the
            // port selection and the remembered responses are read from the setting. Only after
            // that are visibility and the checked radio updated from them.
            TraceSelectedNum = CurrentApp.TraceCollection.ActiveTraceNum;
            UpdateActiveChannelPortSelection();

            UpdateSelectionDueToTraceNumChange();

            /******************************** setup visibility **********************************************/
            base.SetVisiblePortSelectionsBaseOnType();
            // The base call above only handles the base controls. The override switches response
            // group boxes and restores the remembered response for the current type inside this
            // call.
            UpdateMixedModeSelection();  // update some dependent selections on this dialog
        }

        /// <summary>
        /// CurrentApp and TrReflection are refreshed from the active channel on both subscribe and
        /// unsubscribe. This means Channels.ActiveChannel must be non-null whenever visibility
        /// changes outside design mode.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            inSendingToMT = false;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            TrReflection = Channels.ActiveChannel.TransmisionReflection;

            if (subscribe)
            {
                // The state is loaded before the handlers are attached, so work done during
                // loading does not come back through them.
                UpdateBaseLocalVariables();

                MFGCPortSetting.ResponseTypeChangedEvent += MFGCPortSetting_ResponseTypeChangedEvent;
                MFGCPortSetting.MixedModeTypeChangedEvent += MFGCPortSetting_MixedModeTypeChangedEvent;
                MFGC.UpdateMixedModePortEvent += MFGC_UpdateMixedModePortEvent;
            }
            else  // unsubscribe
            {
                // Removal uses the same method groups that were added, so each show/hide pair
                // leaves the event lists as they were.
                MFGCPortSetting.ResponseTypeChangedEvent -= MFGCPortSetting_ResponseTypeChangedEvent;
                MFGCPortSetting.MixedModeTypeChangedEvent -= MFGCPortSetting_MixedModeTypeChangedEvent;
                MFGC.UpdateMixedModePortEvent -= MFGC_UpdateMixedModePortEvent;
            }
        }

        /*
         * Update selcted port based on MT value
         */
        void MFGC_UpdateMixedModePortEvent(object sender, EventArgs e)
        {
            // The event may arrive off the UI thread. If so, UpdatePortSelection is run on the UI
            // thread with a blocking Invoke; otherwise it is called directly.
            if (inSendingToMT)
                return;

            MethodInvoker updatePortSelection = null;
            if (InvokeRequired)
            {                
                if (updatePortSelection == null)
                    updatePortSelection = delegate()
                    {
                        UpdatePortSelection();
                    };

                Invoke(updatePortSelection);
            }
            else
                UpdatePortSelection();
        }

        /*
         * Update the mixed mode type based on MT value
         */
        void MFGCPortSetting_MixedModeTypeChangedEvent(object sender, OneParamEventArg<MTEnum.MixedModeType> e)
        {
            // Unlike the port event, this always goes through Invoke without checking
            // InvokeRequired. The type change is handled in HandleMixeModeTypeChanged on the UI
            // thread.
            if (inSendingToMT)
                return;

            MethodInvoker tempMethod = new MethodInvoker(delegate()
            {
                HandleMixeModeTypeChanged(e);
            });
            Invoke(tempMethod);
        }


        void HandleMixeModeTypeChanged(OneParamEventArg<MTEnum.MixedModeType> e)
        {
            // The flag is checked again because the delegate runs later on the UI thread, and by
            // then an apply may have started.
            if (inSendingToMT)
                return;

            // First the new type is stored, then the port selection is refreshed, and last
            // UpdateMixedModeSelection shows the matching group and checks that type's remembered
            // response.
            MixedModeType = e.Arg1;
            UpdatePortSelection();
            UpdateMixedModeSelection();
        }

        /*
         * Update the mixed mode response type based on MT value
         */
        void MFGCPortSetting_ResponseTypeChangedEvent(object sender, OneParamEventArg<MTEnum.MixedModeEnum> e)
        {
            if (inSendingToMT)
                return;

            MethodInvoker tempMethod = new MethodInvoker(delegate()
            {
                // The value is read from the setting rather than from e.Arg1. Assigning it checks
                // the matching radio, whose handler then records it as the last pick for the
                // current mixedModeType.
                MixedModeResponseType = MFGCPortSetting.ResponseType;
            });

            Invoke(tempMethod);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closes without writing to the setting and without setting SendCommit.
            Close();
        }

        private void UpdateStatusLabel()
        {
            // Re-enables the form and asks for a repaint.
            Enabled = true;
            Invalidate();
        }

        protected override void PortPairType_Click(object sender, EventArgs e)
        {
            // The base class handles the type click first. After that, the visible response group
            // and checked radio are brought in line with the type.
            base.PortPairType_Click(sender, e);
            UpdateMixedModeSelection();
        }

 
        /*
         * Updates the mixed mode port selection
         */
        private void UpdateMixedModeSelection()
        {
            // The group box is switched first, so the radio checked below is in the visible group.
            SetVisiblePortSelectionsBaseOnType();

            // The choice uses the MixedModeType property. TwoDiff and any other type fall through
            // to the two-differential memory. For example, switching to OneDiffOneSingleton before
            // any pick restores SCC and checks sccOneSingleton.
            if (MixedModeType == MTEnum.MixedModeType.OneDiffOneSingleton)
            {
                MixedModeResponseType = lastSelectedOneDiffOneSingleton;
            }
            else if (MixedModeType == MTEnum.MixedModeType.OneDiffTwoSingleton)
            {
                MixedModeResponseType = lastSelectedOneDiffTwoSingleton;
            }
            else
            {
                MixedModeResponseType = lastSelectedTwoDiff;
            }
        }

        /* 
         * Display either one diff, one singleton or 2 singleton port choices
         */
        protected override void SetVisiblePortSelectionsBaseOnType()
        {
            // The choice comes from the base type radios. Exactly one of the three response boxes
            // ends up visible. This matters because all three are docked Fill in the same panel
            // and would otherwise overlap.
            base.SetVisiblePortSelectionsBaseOnType();

            // diffAndSingletonRadioBtn selects the two-singleton box. The early return keeps the
            // checks below from running.
            if (diffAndSingletonRadioBtn.Checked)
            {
                selectResponseOneSingleton.Visible = false;
                selectResponseTwoSingletons.Visible = true;
                selectResponseTwoDiff.Visible = false;
                return;
            }

            if (diffAndOneSingletonRadioBtn.Checked)
            {
                selectResponseOneSingleton.Visible = true;
                selectResponseTwoSingletons.Visible = false;
                selectResponseTwoDiff.Visible = false;
            }
            else // 2 diff
            {
                selectResponseOneSingleton.Visible = false;
                selectResponseTwoSingletons.Visible = false;
                selectResponseTwoDiff.Visible = true;
            }
        }

        #region Buttons
        private void twoDiffResponseSelect_CheckedChanged(object sender, EventArgs e)
        {
            // This handler serves all sixteen two-differential buttons. CheckedChanged fires for
            // the button being unchecked as well as the one being checked, so only the newly
            // checked sender is recorded. The mapping matches on the control's Name string: a
            // renamed control falls to default and records nothing.
            ButtonRadio b = (ButtonRadio)sender;
            if (b.Checked)
            {
                // The Name strings must match the names assigned in InitializeComponent exactly,
                // in lower case.
                switch (((ButtonRadio)sender).Name)
                {
                    case "sc1c1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1C1;
                        break;
                    case "sc1c2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1C2;
                        break;
                    case "sc1d1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1D1;
                        break;
                    case "sc1d2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1D2;
                        break;
                    case "sc2c1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2C1;
                        break;
                    case "sc2c2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2C2;
                        break;
                    case "sc2d1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2D1;
                        break;
                    case "sc2d2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2D2;
                        break;
                    case "sd1c1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1C1;
                        break;
                    case "sd1c2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1C2;
                        break;
                    case "sd1d1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1D1;
                        break;
                    case "sd1d2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1D2;
                        break;
                    case "sd2c1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2C1;
                        break;
                    case "sd2c2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2C2;
                        break;
                    case "sd2d1":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2D1;
                        break;
                    case "sd2d2":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2D2;
                        break;
                    default:
                        break;
                }
            }
        }

        private void twoSingletonsResponseSelect_CheckedChanged(object sender, EventArgs e)
        {

            // This handler serves the two-singleton box, recording only the newly checked button.
            // Every name maps to the 2-suffixed value with the same letters, for example
            // "sxdTwoSingletons" to SXD2.
            ButtonRadio b = (ButtonRadio)sender;
            if (b.Checked)
            {
                switch (((ButtonRadio)sender).Name)
                {
                    case "sxxTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXX2;
                        break;
                    case "sxyTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXY2;
                        break;
                    case "syxTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYX2;
                        break;
                    case "syyTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYY2;
                        break;
                    case "sxdTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXD2;
                        break;
                    case "sxcTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXC2;
                        break;
                    case "sydTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYD2;
                        break;
                    case "sycTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYC2;
                        break;
                    case "sdxTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDX2;
                        break;
                    case "sdyTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDY2;
                        break;
                    case "scxTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCX2;
                        break;
                    case "scyTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCY2;
                        break;
                    case "sccTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCC2;
                        break;
                    case "scdTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCD2;
                        break;
                    case "sdcTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDC2;
                        break;
                    case "sddTwoSingletons":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDD2;
                        break;
                    default:
                        break;
                }
            }
        }

        /*
         * Select chosen mixed mode type based on user click
         */
        private void oneSingletonResponseSelect_CheckedChanged(object sender, EventArgs e)
        {
            // This handler serves the one-singleton box. The names "sxy", "syx", "syy", "scy",
            // "sdy", "syc" and "syd" map to 2-suffixed values. Those buttons are created with
            // Enabled false in InitializeComponent, and sycOneSingleton has no CheckedChanged
            // handler attached there.
            ButtonRadio b = (ButtonRadio)sender;
            if (b.Checked)
            {
                switch (b.Name)
                {
                    case "sxxOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXX;
                        break;
                    case "sxyOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXY2;
                        break;
                    case "syxOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYX2;
                        break;
                    case "syyOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYY2;
                        break;
                    case "sxdOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXD;
                        break;
                    case "sxcOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SXC;
                        break;
                    case "sydOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYD2;
                        break;
                    case "sycOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SYC2;
                        break;
                    case "sdxOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDX;
                        break;
                    case "sdyOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDY2;
                        break;
                    case "scxOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCX;
                        break;
                    case "scyOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCY2;
                        break;
                    case "sccOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCC;
                        break;
                    case "scdOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SCD;
                        break;
                    case "sdcOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDC;
                        break;
                    case "sddOneSingleton":
                        LastSelectedMixedMode = MTEnum.MixedModeEnum.SDD;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        private bool ValidatePortSelectionForTwoPairs()
        {
            bool validPortSelection = true;

            // check for validation
            validPortSelection = !CheckPortIsEqual(PortIVal, PortJVal)
                && !CheckPortIsEqual(PortIVal, PortYVal)
                && !CheckPortIsEqual(PortIVal, PortXVal);

            if (validPortSelection)
            {
                validPortSelection = !CheckPortIsEqual(PortJVal, PortXVal)
                    && !CheckPortIsEqual(PortJVal, PortYVal);
                if (validPortSelection)
                    validPortSelection = !CheckPortIsEqual(PortXVal, PortYVal);
            }

            // The message box is shown at most once per call, whichever pair failed first.
            if (!validPortSelection)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return validPortSelection;
        }

        private void applyResponse_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised before anything is written and is lowered in finally. This
                // holds on success, when Apply4PortSelection returns false, and when an exception
                // is thrown.
                inSendingToMT = true;

                // If Apply4PortSelection returns false, nothing more is written, SendCommit is
                // left alone and the dialog stays open.
                if (Apply4PortSelection())
                {
                    // Writes the remembered response for the current mixedModeType. That is the
                    // last button the user checked in the group for that type, or the value loaded
                    // from the setting.
                    MFGCPortSetting.ResponseType = LastSelectedMixedMode;
                    // SendCommit is set only after the response type has been written, just before
                    // closing.
                    SendCommit = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and not rethrown, so the dialog stays open and the
                // finally block still clears the flag.
                WriteErrorToEventLog("Exception caught in applyResponseClick of MFGCMixedModeFourPortDlg.", ex);
            }
            finally
            {
                inSendingToMT = false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it
        /// exists; base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It resizes the inherited controls, adds three response group boxes that
        /// all fill selectResponsePanel, and wires each group's radios to that group's
        /// CheckedChanged handler. It also wires OK to applyResponse_Click and Cancel to
        /// cancelBtn_Click. Layout is suspended while the controls are set up and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelBtn = new System.Windows.Forms.Button();
            this.selectResponsePanel = new System.Windows.Forms.Panel();
            this.selectResponseOneSingleton = new System.Windows.Forms.GroupBox();
            this.sccOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sddOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdcOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scdOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sycOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxdOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxcOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sydOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.oneSingletonNote = new System.Windows.Forms.Label();
            this.selectResponseTwoSingletons = new System.Windows.Forms.GroupBox();
            this.sccTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sddTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdcTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scdTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sycTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxdTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxcTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sydTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.oneDiff2SingletonNote = new System.Windows.Forms.Label();
            this.selectResponseTwoDiff = new System.Windows.Forms.GroupBox();
            this.sd2c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.applyResponse1Diff2Singletons = new System.Windows.Forms.Button();
            this.PortGrpBox.SuspendLayout();
            this.defineTypeGrpBox.SuspendLayout();
            this.portGroupBox.SuspendLayout();
            this.dutPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).BeginInit();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectResponsePanel.SuspendLayout();
            this.selectResponseOneSingleton.SuspendLayout();
            this.selectResponseTwoSingletons.SuspendLayout();
            this.selectResponseTwoDiff.SuspendLayout();
            this.SuspendLayout();
            // 
            // PortGrpBox
            // 
            this.PortGrpBox.Size = new System.Drawing.Size(480, 320);
            // 
            // defineTypeGrpBox
            // 
            this.defineTypeGrpBox.Size = new System.Drawing.Size(459, 88);
            // 
            // portGroupBox
            // 
            this.portGroupBox.Size = new System.Drawing.Size(459, 203);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.applyResponse1Diff2Singletons);
            this.scrollablePanel.Controls.Add(this.selectResponsePanel);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollablePanel.Size = new System.Drawing.Size(510, 683);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelBtn, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectResponsePanel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.PortGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyResponse1Diff2Singletons, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(510, 683);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(510, 708);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(250, 630);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(104, 38);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // selectResponsePanel
            // 
            this.selectResponsePanel.Controls.Add(this.selectResponseOneSingleton);
            this.selectResponsePanel.Controls.Add(this.selectResponseTwoSingletons);
            this.selectResponsePanel.Controls.Add(this.selectResponseTwoDiff);
            this.selectResponsePanel.Location = new System.Drawing.Point(8, 342);
            this.selectResponsePanel.Name = "selectResponsePanel";
            this.selectResponsePanel.Size = new System.Drawing.Size(483, 271);
            this.selectResponsePanel.TabIndex = 18;
            // 
            // selectResponseOneSingleton
            // 
            this.selectResponseOneSingleton.Controls.Add(this.sccOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sddOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdcOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scdOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sycOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxdOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxcOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sydOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.syyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.syxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.oneSingletonNote);
            this.selectResponseOneSingleton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseOneSingleton.Location = new System.Drawing.Point(0, 0);
            this.selectResponseOneSingleton.Name = "selectResponseOneSingleton";
            this.selectResponseOneSingleton.Size = new System.Drawing.Size(483, 271);
            this.selectResponseOneSingleton.TabIndex = 21;
            this.selectResponseOneSingleton.TabStop = false;
            this.selectResponseOneSingleton.Text = "Select Response (1 Differential, 1 Singleton)";
            // 
            // sccOneSingleton
            // 
            this.sccOneSingleton.AutoSize = true;
            this.sccOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sccOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sccOneSingleton.FillRect = false;
            this.sccOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sccOneSingleton.Location = new System.Drawing.Point(350, 208);
            this.sccOneSingleton.Name = "sccOneSingleton";
            this.sccOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sccOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sccOneSingleton.TabIndex = 33;
            this.sccOneSingleton.TabStop = true;
            this.sccOneSingleton.Text = "SCC";
            this.sccOneSingleton.UseVisualStyleBackColor = true;
            this.sccOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sddOneSingleton
            // 
            this.sddOneSingleton.AutoSize = true;
            this.sddOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sddOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sddOneSingleton.FillRect = false;
            this.sddOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sddOneSingleton.Location = new System.Drawing.Point(243, 152);
            this.sddOneSingleton.Name = "sddOneSingleton";
            this.sddOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sddOneSingleton.Size = new System.Drawing.Size(104, 50);
            this.sddOneSingleton.TabIndex = 32;
            this.sddOneSingleton.TabStop = true;
            this.sddOneSingleton.Text = "SDD";
            this.sddOneSingleton.UseVisualStyleBackColor = true;
            this.sddOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdcOneSingleton
            // 
            this.sdcOneSingleton.AutoSize = true;
            this.sdcOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdcOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sdcOneSingleton.FillRect = false;
            this.sdcOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdcOneSingleton.Location = new System.Drawing.Point(350, 152);
            this.sdcOneSingleton.Name = "sdcOneSingleton";
            this.sdcOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdcOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sdcOneSingleton.TabIndex = 31;
            this.sdcOneSingleton.TabStop = true;
            this.sdcOneSingleton.Text = "SDC";
            this.sdcOneSingleton.UseVisualStyleBackColor = true;
            this.sdcOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scdOneSingleton
            // 
            this.scdOneSingleton.AutoSize = true;
            this.scdOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scdOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.scdOneSingleton.FillRect = false;
            this.scdOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdOneSingleton.Location = new System.Drawing.Point(243, 208);
            this.scdOneSingleton.Name = "scdOneSingleton";
            this.scdOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scdOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.scdOneSingleton.TabIndex = 30;
            this.scdOneSingleton.TabStop = true;
            this.scdOneSingleton.Text = "SCD";
            this.scdOneSingleton.UseVisualStyleBackColor = true;
            this.scdOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scyOneSingleton
            // 
            this.scyOneSingleton.AutoSize = true;
            this.scyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scyOneSingleton.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.scyOneSingleton.Enabled = false;
            this.scyOneSingleton.FillRect = false;
            this.scyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scyOneSingleton.Location = new System.Drawing.Point(132, 208);
            this.scyOneSingleton.Name = "scyOneSingleton";
            this.scyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scyOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.scyOneSingleton.TabIndex = 29;
            this.scyOneSingleton.TabStop = true;
            this.scyOneSingleton.Text = "SCY";
            this.scyOneSingleton.UseVisualStyleBackColor = true;
            this.scyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdxOneSingleton
            // 
            this.sdxOneSingleton.AutoSize = true;
            this.sdxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdxOneSingleton.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sdxOneSingleton.FillRect = false;
            this.sdxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdxOneSingleton.Location = new System.Drawing.Point(29, 152);
            this.sdxOneSingleton.Name = "sdxOneSingleton";
            this.sdxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdxOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sdxOneSingleton.TabIndex = 28;
            this.sdxOneSingleton.TabStop = true;
            this.sdxOneSingleton.Text = "SDX";
            this.sdxOneSingleton.UseVisualStyleBackColor = true;
            this.sdxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdyOneSingleton
            // 
            this.sdyOneSingleton.AutoSize = true;
            this.sdyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdyOneSingleton.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sdyOneSingleton.Enabled = false;
            this.sdyOneSingleton.FillRect = false;
            this.sdyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdyOneSingleton.Location = new System.Drawing.Point(131, 152);
            this.sdyOneSingleton.Name = "sdyOneSingleton";
            this.sdyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdyOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sdyOneSingleton.TabIndex = 27;
            this.sdyOneSingleton.TabStop = true;
            this.sdyOneSingleton.Text = "SDY";
            this.sdyOneSingleton.UseVisualStyleBackColor = true;
            this.sdyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scxOneSingleton
            // 
            this.scxOneSingleton.AutoSize = true;
            this.scxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scxOneSingleton.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.scxOneSingleton.FillRect = false;
            this.scxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scxOneSingleton.Location = new System.Drawing.Point(29, 208);
            this.scxOneSingleton.Name = "scxOneSingleton";
            this.scxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scxOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.scxOneSingleton.TabIndex = 26;
            this.scxOneSingleton.TabStop = true;
            this.scxOneSingleton.Text = "SCX";
            this.scxOneSingleton.UseVisualStyleBackColor = true;
            this.scxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sycOneSingleton
            // 
            this.sycOneSingleton.AutoSize = true;
            this.sycOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sycOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sycOneSingleton.Enabled = false;
            this.sycOneSingleton.FillRect = false;
            this.sycOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sycOneSingleton.Location = new System.Drawing.Point(351, 93);
            this.sycOneSingleton.Name = "sycOneSingleton";
            this.sycOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sycOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sycOneSingleton.TabIndex = 25;
            this.sycOneSingleton.TabStop = true;
            this.sycOneSingleton.Text = "SYC";
            this.sycOneSingleton.UseVisualStyleBackColor = true;
            // 
            // sxdOneSingleton
            // 
            this.sxdOneSingleton.AutoSize = true;
            this.sxdOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxdOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sxdOneSingleton.FillRect = false;
            this.sxdOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxdOneSingleton.Location = new System.Drawing.Point(244, 37);
            this.sxdOneSingleton.Name = "sxdOneSingleton";
            this.sxdOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxdOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sxdOneSingleton.TabIndex = 24;
            this.sxdOneSingleton.TabStop = true;
            this.sxdOneSingleton.Text = "SXD";
            this.sxdOneSingleton.UseVisualStyleBackColor = true;
            this.sxdOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxcOneSingleton
            // 
            this.sxcOneSingleton.AutoSize = true;
            this.sxcOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxcOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sxcOneSingleton.FillRect = false;
            this.sxcOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxcOneSingleton.Location = new System.Drawing.Point(351, 37);
            this.sxcOneSingleton.Name = "sxcOneSingleton";
            this.sxcOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxcOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.sxcOneSingleton.TabIndex = 23;
            this.sxcOneSingleton.TabStop = true;
            this.sxcOneSingleton.Text = "SXC";
            this.sxcOneSingleton.UseVisualStyleBackColor = true;
            this.sxcOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sydOneSingleton
            // 
            this.sydOneSingleton.AutoSize = true;
            this.sydOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sydOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sydOneSingleton.Enabled = false;
            this.sydOneSingleton.FillRect = false;
            this.sydOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sydOneSingleton.Location = new System.Drawing.Point(244, 93);
            this.sydOneSingleton.Name = "sydOneSingleton";
            this.sydOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sydOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sydOneSingleton.TabIndex = 22;
            this.sydOneSingleton.TabStop = true;
            this.sydOneSingleton.Text = "SYD";
            this.sydOneSingleton.UseVisualStyleBackColor = true;
            this.sydOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // syyOneSingleton
            // 
            this.syyOneSingleton.AutoSize = true;
            this.syyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syyOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.syyOneSingleton.Enabled = false;
            this.syyOneSingleton.FillRect = false;
            this.syyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syyOneSingleton.Location = new System.Drawing.Point(133, 93);
            this.syyOneSingleton.Name = "syyOneSingleton";
            this.syyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syyOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.syyOneSingleton.TabIndex = 21;
            this.syyOneSingleton.TabStop = true;
            this.syyOneSingleton.Text = "SYY";
            this.syyOneSingleton.UseVisualStyleBackColor = true;
            this.syyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxxOneSingleton
            // 
            this.sxxOneSingleton.AutoSize = true;
            this.sxxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxxOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.sxxOneSingleton.FillRect = false;
            this.sxxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxxOneSingleton.Location = new System.Drawing.Point(29, 37);
            this.sxxOneSingleton.Name = "sxxOneSingleton";
            this.sxxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxxOneSingleton.Size = new System.Drawing.Size(100, 50);
            this.sxxOneSingleton.TabIndex = 20;
            this.sxxOneSingleton.TabStop = true;
            this.sxxOneSingleton.Text = "SXX";
            this.sxxOneSingleton.UseVisualStyleBackColor = true;
            this.sxxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxyOneSingleton
            // 
            this.sxyOneSingleton.AutoSize = true;
            this.sxyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxyOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.sxyOneSingleton.Enabled = false;
            this.sxyOneSingleton.FillRect = false;
            this.sxyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxyOneSingleton.Location = new System.Drawing.Point(133, 37);
            this.sxyOneSingleton.Name = "sxyOneSingleton";
            this.sxyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxyOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.sxyOneSingleton.TabIndex = 19;
            this.sxyOneSingleton.TabStop = true;
            this.sxyOneSingleton.Text = "SXY";
            this.sxyOneSingleton.UseVisualStyleBackColor = true;
            this.sxyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // syxOneSingleton
            // 
            this.syxOneSingleton.AutoSize = true;
            this.syxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syxOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.syxOneSingleton.Enabled = false;
            this.syxOneSingleton.FillRect = false;
            this.syxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syxOneSingleton.Location = new System.Drawing.Point(29, 93);
            this.syxOneSingleton.Name = "syxOneSingleton";
            this.syxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syxOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.syxOneSingleton.TabIndex = 18;
            this.syxOneSingleton.TabStop = true;
            this.syxOneSingleton.Text = "SYX";
            this.syxOneSingleton.UseVisualStyleBackColor = true;
            this.syxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // oneSingletonNote
            // 
            this.oneSingletonNote.AutoSize = true;
            this.oneSingletonNote.Location = new System.Drawing.Point(7, 18);
            this.oneSingletonNote.Name = "oneSingletonNote";
            this.oneSingletonNote.Size = new System.Drawing.Size(168, 16);
            this.oneSingletonNote.TabIndex = 16;
            this.oneSingletonNote.Text = "Note: X is the singleton port";
            // 
            // selectResponseTwoSingletons
            // 
            this.selectResponseTwoSingletons.Controls.Add(this.sccTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sddTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdcTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scdTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sycTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxdTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxcTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sydTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.syyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.syxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.oneDiff2SingletonNote);
            this.selectResponseTwoSingletons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseTwoSingletons.Location = new System.Drawing.Point(0, 0);
            this.selectResponseTwoSingletons.Name = "selectResponseTwoSingletons";
            this.selectResponseTwoSingletons.Size = new System.Drawing.Size(483, 271);
            this.selectResponseTwoSingletons.TabIndex = 20;
            this.selectResponseTwoSingletons.TabStop = false;
            this.selectResponseTwoSingletons.Text = "Select Response (1 Differential, 2 Singletons)";
            // 
            // sccTwoSingletons
            // 
            this.sccTwoSingletons.AutoSize = true;
            this.sccTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sccTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sccTwoSingletons.FillRect = false;
            this.sccTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sccTwoSingletons.Location = new System.Drawing.Point(352, 207);
            this.sccTwoSingletons.Name = "sccTwoSingletons";
            this.sccTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sccTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sccTwoSingletons.TabIndex = 33;
            this.sccTwoSingletons.TabStop = true;
            this.sccTwoSingletons.Text = "SCC";
            this.sccTwoSingletons.UseVisualStyleBackColor = true;
            this.sccTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sddTwoSingletons
            // 
            this.sddTwoSingletons.AutoSize = true;
            this.sddTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sddTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sddTwoSingletons.FillRect = false;
            this.sddTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sddTwoSingletons.Location = new System.Drawing.Point(245, 151);
            this.sddTwoSingletons.Name = "sddTwoSingletons";
            this.sddTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sddTwoSingletons.Size = new System.Drawing.Size(104, 50);
            this.sddTwoSingletons.TabIndex = 32;
            this.sddTwoSingletons.TabStop = true;
            this.sddTwoSingletons.Text = "SDD";
            this.sddTwoSingletons.UseVisualStyleBackColor = true;
            this.sddTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdcTwoSingletons
            // 
            this.sdcTwoSingletons.AutoSize = true;
            this.sdcTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdcTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sdcTwoSingletons.FillRect = false;
            this.sdcTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdcTwoSingletons.Location = new System.Drawing.Point(352, 151);
            this.sdcTwoSingletons.Name = "sdcTwoSingletons";
            this.sdcTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdcTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sdcTwoSingletons.TabIndex = 31;
            this.sdcTwoSingletons.TabStop = true;
            this.sdcTwoSingletons.Text = "SDC";
            this.sdcTwoSingletons.UseVisualStyleBackColor = true;
            this.sdcTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scdTwoSingletons
            // 
            this.scdTwoSingletons.AutoSize = true;
            this.scdTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scdTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.scdTwoSingletons.FillRect = false;
            this.scdTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdTwoSingletons.Location = new System.Drawing.Point(245, 207);
            this.scdTwoSingletons.Name = "scdTwoSingletons";
            this.scdTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scdTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.scdTwoSingletons.TabIndex = 30;
            this.scdTwoSingletons.TabStop = true;
            this.scdTwoSingletons.Text = "SCD";
            this.scdTwoSingletons.UseVisualStyleBackColor = true;
            this.scdTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scyTwoSingletons
            // 
            this.scyTwoSingletons.AutoSize = true;
            this.scyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scyTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.scyTwoSingletons.FillRect = false;
            this.scyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scyTwoSingletons.Location = new System.Drawing.Point(131, 209);
            this.scyTwoSingletons.Name = "scyTwoSingletons";
            this.scyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scyTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.scyTwoSingletons.TabIndex = 29;
            this.scyTwoSingletons.TabStop = true;
            this.scyTwoSingletons.Text = "SCY";
            this.scyTwoSingletons.UseVisualStyleBackColor = true;
            this.scyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdxTwoSingletons
            // 
            this.sdxTwoSingletons.AutoSize = true;
            this.sdxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdxTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sdxTwoSingletons.FillRect = false;
            this.sdxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdxTwoSingletons.Location = new System.Drawing.Point(27, 153);
            this.sdxTwoSingletons.Name = "sdxTwoSingletons";
            this.sdxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdxTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sdxTwoSingletons.TabIndex = 28;
            this.sdxTwoSingletons.TabStop = true;
            this.sdxTwoSingletons.Text = "SDX";
            this.sdxTwoSingletons.UseVisualStyleBackColor = true;
            this.sdxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdyTwoSingletons
            // 
            this.sdyTwoSingletons.AutoSize = true;
            this.sdyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdyTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sdyTwoSingletons.FillRect = false;
            this.sdyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdyTwoSingletons.Location = new System.Drawing.Point(131, 153);
            this.sdyTwoSingletons.Name = "sdyTwoSingletons";
            this.sdyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdyTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sdyTwoSingletons.TabIndex = 27;
            this.sdyTwoSingletons.TabStop = true;
            this.sdyTwoSingletons.Text = "SDY";
            this.sdyTwoSingletons.UseVisualStyleBackColor = true;
            this.sdyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scxTwoSingletons
            // 
            this.scxTwoSingletons.AutoSize = true;
            this.scxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scxTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.scxTwoSingletons.FillRect = false;
            this.scxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scxTwoSingletons.Location = new System.Drawing.Point(27, 209);
            this.scxTwoSingletons.Name = "scxTwoSingletons";
            this.scxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scxTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.scxTwoSingletons.TabIndex = 26;
            this.scxTwoSingletons.TabStop = true;
            this.scxTwoSingletons.Text = "SCX";
            this.scxTwoSingletons.UseVisualStyleBackColor = true;
            this.scxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sycTwoSingletons
            // 
            this.sycTwoSingletons.AutoSize = true;
            this.sycTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sycTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sycTwoSingletons.FillRect = false;
            this.sycTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sycTwoSingletons.Location = new System.Drawing.Point(352, 91);
            this.sycTwoSingletons.Name = "sycTwoSingletons";
            this.sycTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sycTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sycTwoSingletons.TabIndex = 25;
            this.sycTwoSingletons.TabStop = true;
            this.sycTwoSingletons.Text = "SYC";
            this.sycTwoSingletons.UseVisualStyleBackColor = true;
            this.sycTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxdTwoSingletons
            // 
            this.sxdTwoSingletons.AutoSize = true;
            this.sxdTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxdTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sxdTwoSingletons.FillRect = false;
            this.sxdTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxdTwoSingletons.Location = new System.Drawing.Point(245, 35);
            this.sxdTwoSingletons.Name = "sxdTwoSingletons";
            this.sxdTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxdTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sxdTwoSingletons.TabIndex = 24;
            this.sxdTwoSingletons.TabStop = true;
            this.sxdTwoSingletons.Text = "SXD";
            this.sxdTwoSingletons.UseVisualStyleBackColor = true;
            this.sxdTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxcTwoSingletons
            // 
            this.sxcTwoSingletons.AutoSize = true;
            this.sxcTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxcTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sxcTwoSingletons.FillRect = false;
            this.sxcTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxcTwoSingletons.Location = new System.Drawing.Point(352, 35);
            this.sxcTwoSingletons.Name = "sxcTwoSingletons";
            this.sxcTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxcTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.sxcTwoSingletons.TabIndex = 23;
            this.sxcTwoSingletons.TabStop = true;
            this.sxcTwoSingletons.Text = "SXC";
            this.sxcTwoSingletons.UseVisualStyleBackColor = true;
            this.sxcTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sydTwoSingletons
            // 
            this.sydTwoSingletons.AutoSize = true;
            this.sydTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sydTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sydTwoSingletons.FillRect = false;
            this.sydTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sydTwoSingletons.Location = new System.Drawing.Point(245, 91);
            this.sydTwoSingletons.Name = "sydTwoSingletons";
            this.sydTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sydTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sydTwoSingletons.TabIndex = 22;
            this.sydTwoSingletons.TabStop = true;
            this.sydTwoSingletons.Text = "SYD";
            this.sydTwoSingletons.UseVisualStyleBackColor = true;
            this.sydTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // syyTwoSingletons
            // 
            this.syyTwoSingletons.AutoSize = true;
            this.syyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syyTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.syyTwoSingletons.FillRect = false;
            this.syyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syyTwoSingletons.Location = new System.Drawing.Point(131, 93);
            this.syyTwoSingletons.Name = "syyTwoSingletons";
            this.syyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syyTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.syyTwoSingletons.TabIndex = 21;
            this.syyTwoSingletons.TabStop = true;
            this.syyTwoSingletons.Text = "SYY";
            this.syyTwoSingletons.UseVisualStyleBackColor = true;
            this.syyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxxTwoSingletons
            // 
            this.sxxTwoSingletons.AutoSize = true;
            this.sxxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxxTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.sxxTwoSingletons.FillRect = false;
            this.sxxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxxTwoSingletons.Location = new System.Drawing.Point(27, 37);
            this.sxxTwoSingletons.Name = "sxxTwoSingletons";
            this.sxxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxxTwoSingletons.Size = new System.Drawing.Size(100, 50);
            this.sxxTwoSingletons.TabIndex = 20;
            this.sxxTwoSingletons.TabStop = true;
            this.sxxTwoSingletons.Text = "SXX";
            this.sxxTwoSingletons.UseVisualStyleBackColor = true;
            this.sxxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxyTwoSingletons
            // 
            this.sxyTwoSingletons.AutoSize = true;
            this.sxyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxyTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.sxyTwoSingletons.FillRect = false;
            this.sxyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxyTwoSingletons.Location = new System.Drawing.Point(131, 37);
            this.sxyTwoSingletons.Name = "sxyTwoSingletons";
            this.sxyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxyTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.sxyTwoSingletons.TabIndex = 19;
            this.sxyTwoSingletons.TabStop = true;
            this.sxyTwoSingletons.Text = "SXY";
            this.sxyTwoSingletons.UseVisualStyleBackColor = true;
            this.sxyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // syxTwoSingletons
            // 
            this.syxTwoSingletons.AutoSize = true;
            this.syxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syxTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.syxTwoSingletons.FillRect = false;
            this.syxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syxTwoSingletons.Location = new System.Drawing.Point(27, 93);
            this.syxTwoSingletons.Name = "syxTwoSingletons";
            this.syxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syxTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.syxTwoSingletons.TabIndex = 18;
            this.syxTwoSingletons.TabStop = true;
            this.syxTwoSingletons.Text = "SYX";
            this.syxTwoSingletons.UseVisualStyleBackColor = true;
            this.syxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // oneDiff2SingletonNote
            // 
            this.oneDiff2SingletonNote.AutoSize = true;
            this.oneDiff2SingletonNote.Location = new System.Drawing.Point(6, 18);
            this.oneDiff2SingletonNote.Name = "oneDiff2SingletonNote";
            this.oneDiff2SingletonNote.Size = new System.Drawing.Size(293, 16);
            this.oneDiff2SingletonNote.TabIndex = 16;
            this.oneDiff2SingletonNote.Text = "Note: X is the 1st singleton, Y is the 2nd singleton";
            // 
            // selectResponseTwoDiff
            // 
            this.selectResponseTwoDiff.Controls.Add(this.sd2c2);
            this.selectResponseTwoDiff.Controls.Add(this.sd1c2);
            this.selectResponseTwoDiff.Controls.Add(this.sd2c1);
            this.selectResponseTwoDiff.Controls.Add(this.sd1c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc2c2);
            this.selectResponseTwoDiff.Controls.Add(this.sc1c2);
            this.selectResponseTwoDiff.Controls.Add(this.sc2c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc1c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc2d2);
            this.selectResponseTwoDiff.Controls.Add(this.sc1d2);
            this.selectResponseTwoDiff.Controls.Add(this.sc2d1);
            this.selectResponseTwoDiff.Controls.Add(this.sc1d1);
            this.selectResponseTwoDiff.Controls.Add(this.sd2d2);
            this.selectResponseTwoDiff.Controls.Add(this.sd1d2);
            this.selectResponseTwoDiff.Controls.Add(this.sd2d1);
            this.selectResponseTwoDiff.Controls.Add(this.sd1d1);
            this.selectResponseTwoDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseTwoDiff.Location = new System.Drawing.Point(0, 0);
            this.selectResponseTwoDiff.Name = "selectResponseTwoDiff";
            this.selectResponseTwoDiff.Size = new System.Drawing.Size(483, 271);
            this.selectResponseTwoDiff.TabIndex = 19;
            this.selectResponseTwoDiff.TabStop = false;
            this.selectResponseTwoDiff.Text = "Select Response (2 Differential)";
            // 
            // sd2c2
            // 
            this.sd2c2.AutoSize = true;
            this.sd2c2.BackGroundColor = System.Drawing.Color.Red;
            this.sd2c2.BorderColor = System.Drawing.Color.Red;
            this.sd2c2.FillRect = false;
            this.sd2c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2c2.Location = new System.Drawing.Point(361, 91);
            this.sd2c2.Name = "sd2c2";
            this.sd2c2.Padding = new System.Windows.Forms.Padding(15);
            this.sd2c2.Size = new System.Drawing.Size(103, 50);
            this.sd2c2.TabIndex = 7;
            this.sd2c2.TabStop = true;
            this.sd2c2.Text = "SD2C2";
            this.sd2c2.UseVisualStyleBackColor = true;
            this.sd2c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1c2
            // 
            this.sd1c2.AutoSize = true;
            this.sd1c2.BackGroundColor = System.Drawing.Color.Red;
            this.sd1c2.BorderColor = System.Drawing.Color.Red;
            this.sd1c2.FillRect = false;
            this.sd1c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1c2.Location = new System.Drawing.Point(361, 35);
            this.sd1c2.Name = "sd1c2";
            this.sd1c2.Padding = new System.Windows.Forms.Padding(15);
            this.sd1c2.Size = new System.Drawing.Size(103, 50);
            this.sd1c2.TabIndex = 6;
            this.sd1c2.TabStop = true;
            this.sd1c2.Text = "SD1C2";
            this.sd1c2.UseVisualStyleBackColor = true;
            this.sd1c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2c1
            // 
            this.sd2c1.AutoSize = true;
            this.sd2c1.BackGroundColor = System.Drawing.Color.Red;
            this.sd2c1.BorderColor = System.Drawing.Color.Red;
            this.sd2c1.FillRect = false;
            this.sd2c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2c1.Location = new System.Drawing.Point(252, 91);
            this.sd2c1.Name = "sd2c1";
            this.sd2c1.Padding = new System.Windows.Forms.Padding(15);
            this.sd2c1.Size = new System.Drawing.Size(103, 50);
            this.sd2c1.TabIndex = 5;
            this.sd2c1.TabStop = true;
            this.sd2c1.Text = "SD2C1";
            this.sd2c1.UseVisualStyleBackColor = true;
            this.sd2c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1c1
            // 
            this.sd1c1.AutoSize = true;
            this.sd1c1.BackGroundColor = System.Drawing.Color.Red;
            this.sd1c1.BorderColor = System.Drawing.Color.Red;
            this.sd1c1.FillRect = false;
            this.sd1c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1c1.Location = new System.Drawing.Point(252, 35);
            this.sd1c1.Name = "sd1c1";
            this.sd1c1.Padding = new System.Windows.Forms.Padding(15);
            this.sd1c1.Size = new System.Drawing.Size(103, 50);
            this.sd1c1.TabIndex = 4;
            this.sd1c1.TabStop = true;
            this.sd1c1.Text = "SD1C1";
            this.sd1c1.UseVisualStyleBackColor = true;
            this.sd1c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2c2
            // 
            this.sc2c2.AutoSize = true;
            this.sc2c2.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc2c2.BorderColor = System.Drawing.Color.Yellow;
            this.sc2c2.FillRect = false;
            this.sc2c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2c2.Location = new System.Drawing.Point(362, 212);
            this.sc2c2.Name = "sc2c2";
            this.sc2c2.Padding = new System.Windows.Forms.Padding(15);
            this.sc2c2.Size = new System.Drawing.Size(102, 50);
            this.sc2c2.TabIndex = 15;
            this.sc2c2.TabStop = true;
            this.sc2c2.Text = "SC2C2";
            this.sc2c2.UseVisualStyleBackColor = true;
            this.sc2c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1c2
            // 
            this.sc1c2.AutoSize = true;
            this.sc1c2.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc1c2.BorderColor = System.Drawing.Color.Yellow;
            this.sc1c2.FillRect = false;
            this.sc1c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1c2.Location = new System.Drawing.Point(362, 156);
            this.sc1c2.Name = "sc1c2";
            this.sc1c2.Padding = new System.Windows.Forms.Padding(15);
            this.sc1c2.Size = new System.Drawing.Size(102, 50);
            this.sc1c2.TabIndex = 14;
            this.sc1c2.TabStop = true;
            this.sc1c2.Text = "SC1C2";
            this.sc1c2.UseVisualStyleBackColor = true;
            this.sc1c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2c1
            // 
            this.sc2c1.AutoSize = true;
            this.sc2c1.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc2c1.BorderColor = System.Drawing.Color.Yellow;
            this.sc2c1.FillRect = false;
            this.sc2c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2c1.Location = new System.Drawing.Point(252, 212);
            this.sc2c1.Name = "sc2c1";
            this.sc2c1.Padding = new System.Windows.Forms.Padding(15);
            this.sc2c1.Size = new System.Drawing.Size(102, 50);
            this.sc2c1.TabIndex = 13;
            this.sc2c1.TabStop = true;
            this.sc2c1.Text = "SC2C1";
            this.sc2c1.UseVisualStyleBackColor = true;
            this.sc2c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1c1
            // 
            this.sc1c1.AutoSize = true;
            this.sc1c1.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc1c1.BorderColor = System.Drawing.Color.Yellow;
            this.sc1c1.FillRect = false;
            this.sc1c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1c1.Location = new System.Drawing.Point(252, 156);
            this.sc1c1.Name = "sc1c1";
            this.sc1c1.Padding = new System.Windows.Forms.Padding(15);
            this.sc1c1.Size = new System.Drawing.Size(102, 50);
            this.sc1c1.TabIndex = 12;
            this.sc1c1.TabStop = true;
            this.sc1c1.Text = "SC1C1";
            this.sc1c1.UseVisualStyleBackColor = true;
            this.sc1c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2d2
            // 
            this.sc2d2.AutoSize = true;
            this.sc2d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc2d2.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sc2d2.FillRect = false;
            this.sc2d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2d2.Location = new System.Drawing.Point(134, 212);
            this.sc2d2.Name = "sc2d2";
            this.sc2d2.Padding = new System.Windows.Forms.Padding(15);
            this.sc2d2.Size = new System.Drawing.Size(103, 50);
            this.sc2d2.TabIndex = 11;
            this.sc2d2.TabStop = true;
            this.sc2d2.Text = "SC2D2";
            this.sc2d2.UseVisualStyleBackColor = true;
            this.sc2d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1d2
            // 
            this.sc1d2.AutoSize = true;
            this.sc1d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc1d2.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sc1d2.FillRect = false;
            this.sc1d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1d2.Location = new System.Drawing.Point(134, 156);
            this.sc1d2.Name = "sc1d2";
            this.sc1d2.Padding = new System.Windows.Forms.Padding(15);
            this.sc1d2.Size = new System.Drawing.Size(103, 50);
            this.sc1d2.TabIndex = 10;
            this.sc1d2.TabStop = true;
            this.sc1d2.Text = "SC1D2";
            this.sc1d2.UseVisualStyleBackColor = true;
            this.sc1d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2d1
            // 
            this.sc2d1.AutoSize = true;
            this.sc2d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc2d1.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sc2d1.FillRect = false;
            this.sc2d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2d1.Location = new System.Drawing.Point(23, 212);
            this.sc2d1.Name = "sc2d1";
            this.sc2d1.Padding = new System.Windows.Forms.Padding(15);
            this.sc2d1.Size = new System.Drawing.Size(103, 50);
            this.sc2d1.TabIndex = 9;
            this.sc2d1.TabStop = true;
            this.sc2d1.Text = "SC2D1";
            this.sc2d1.UseVisualStyleBackColor = true;
            this.sc2d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1d1
            // 
            this.sc1d1.AutoSize = true;
            this.sc1d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc1d1.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.sc1d1.FillRect = false;
            this.sc1d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1d1.Location = new System.Drawing.Point(23, 156);
            this.sc1d1.Name = "sc1d1";
            this.sc1d1.Padding = new System.Windows.Forms.Padding(15);
            this.sc1d1.Size = new System.Drawing.Size(103, 50);
            this.sc1d1.TabIndex = 8;
            this.sc1d1.TabStop = true;
            this.sc1d1.Text = "SC1D1";
            this.sc1d1.UseVisualStyleBackColor = true;
            this.sc1d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2d2
            // 
            this.sd2d2.AutoSize = true;
            this.sd2d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd2d2.BorderColor = System.Drawing.Color.Blue;
            this.sd2d2.FillRect = false;
            this.sd2d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2d2.Location = new System.Drawing.Point(133, 91);
            this.sd2d2.Name = "sd2d2";
            this.sd2d2.Padding = new System.Windows.Forms.Padding(15);
            this.sd2d2.Size = new System.Drawing.Size(104, 50);
            this.sd2d2.TabIndex = 3;
            this.sd2d2.TabStop = true;
            this.sd2d2.Text = "SD2D2";
            this.sd2d2.UseVisualStyleBackColor = true;
            this.sd2d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1d2
            // 
            this.sd1d2.AutoSize = true;
            this.sd1d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd1d2.BorderColor = System.Drawing.Color.Blue;
            this.sd1d2.FillRect = false;
            this.sd1d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1d2.Location = new System.Drawing.Point(133, 35);
            this.sd1d2.Name = "sd1d2";
            this.sd1d2.Padding = new System.Windows.Forms.Padding(15);
            this.sd1d2.Size = new System.Drawing.Size(104, 50);
            this.sd1d2.TabIndex = 2;
            this.sd1d2.TabStop = true;
            this.sd1d2.Text = "SD1D2";
            this.sd1d2.UseVisualStyleBackColor = true;
            this.sd1d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2d1
            // 
            this.sd2d1.AutoSize = true;
            this.sd2d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd2d1.BorderColor = System.Drawing.Color.Blue;
            this.sd2d1.FillRect = false;
            this.sd2d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2d1.Location = new System.Drawing.Point(23, 91);
            this.sd2d1.Name = "sd2d1";
            this.sd2d1.Padding = new System.Windows.Forms.Padding(15);
            this.sd2d1.Size = new System.Drawing.Size(104, 50);
            this.sd2d1.TabIndex = 1;
            this.sd2d1.TabStop = true;
            this.sd2d1.Text = "SD2D1";
            this.sd2d1.UseVisualStyleBackColor = true;
            this.sd2d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1d1
            // 
            this.sd1d1.AutoSize = true;
            this.sd1d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd1d1.BorderColor = System.Drawing.Color.Blue;
            this.sd1d1.FillRect = false;
            this.sd1d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1d1.Location = new System.Drawing.Point(23, 35);
            this.sd1d1.Name = "sd1d1";
            this.sd1d1.Padding = new System.Windows.Forms.Padding(15);
            this.sd1d1.Size = new System.Drawing.Size(104, 50);
            this.sd1d1.TabIndex = 0;
            this.sd1d1.TabStop = true;
            this.sd1d1.Text = "SD1D1";
            this.sd1d1.UseVisualStyleBackColor = true;
            this.sd1d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // applyResponse1Diff2Singletons
            // 
            this.applyResponse1Diff2Singletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyResponse1Diff2Singletons.Location = new System.Drawing.Point(138, 630);
            this.applyResponse1Diff2Singletons.Margin = new System.Windows.Forms.Padding(4);
            this.applyResponse1Diff2Singletons.Name = "applyResponse1Diff2Singletons";
            this.applyResponse1Diff2Singletons.Size = new System.Drawing.Size(104, 38);
            this.applyResponse1Diff2Singletons.TabIndex = 35;
            this.applyResponse1Diff2Singletons.Text = "OK";
            this.applyResponse1Diff2Singletons.UseVisualStyleBackColor = true;
            this.applyResponse1Diff2Singletons.Click += new System.EventHandler(this.applyResponse_Click);
            // 
            // MFGCMixedModeFourPortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 708);
            this.DialogName = "MFGCMixedModeFourPortDlg";
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MFGCMixedModeFourPortDlg";
            this.ShowIcon = false;
            this.Text = "Compression Param Mixed Mode";
            this.PortGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.PerformLayout();
            this.portGroupBox.ResumeLayout(false);
            this.portGroupBox.PerformLayout();
            this.dutPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).EndInit();
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectResponsePanel.ResumeLayout(false);
            this.selectResponseOneSingleton.ResumeLayout(false);
            this.selectResponseOneSingleton.PerformLayout();
            this.selectResponseTwoSingletons.ResumeLayout(false);
            this.selectResponseTwoSingletons.PerformLayout();
            this.selectResponseTwoDiff.ResumeLayout(false);
            this.selectResponseTwoDiff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Closes the dialog without applying; see cancelBtn_Click.
        /// </summary>
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox selectResponseTwoDiff;
        /// <summary>
        /// Radios in the two-differential box. Each field name equals its Name string, which
        /// twoDiffResponseSelect_CheckedChanged matches.
        /// </summary>
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd2d2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd1d2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd2d1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd1d1;
        private System.Windows.Forms.Panel selectResponsePanel;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd2c2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd1c2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd2c1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sd1c1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc2c2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc1c2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc2c1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc1c1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc2d2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc1d2;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc2d1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sc1d1;
        private System.Windows.Forms.GroupBox selectResponseTwoSingletons;
        private System.Windows.Forms.Label oneDiff2SingletonNote;
        /// <summary>
        /// Radios in the two-singleton box. Their Name strings drive
        /// twoSingletonsResponseSelect_CheckedChanged.
        /// </summary>
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio syxTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio syyTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxxTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxyTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sccTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sddTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdcTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scdTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scyTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdxTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdyTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scxTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sycTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxdTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxcTwoSingletons;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sydTwoSingletons;
        private System.Windows.Forms.GroupBox selectResponseOneSingleton;
        /// <summary>
        /// Radios in the one-singleton box. Their Name strings drive
        /// oneSingletonResponseSelect_CheckedChanged.
        /// </summary>
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sccOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sddOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdcOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scdOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scyOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdxOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sdyOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio scxOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sycOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxdOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxcOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sydOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio syyOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxxOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio sxyOneSingleton;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio syxOneSingleton;
        private System.Windows.Forms.Label oneSingletonNote;
        /// <summary>
        /// This is the OK button for all three response groups; its Click runs applyResponse_Click.
        /// </summary>
        private System.Windows.Forms.Button applyResponse1Diff2Singletons;
    }
}
