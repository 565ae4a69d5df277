/*
 * Drives a single-item response menu for the active trace while the application's IMD view is on.
 * When events are subscribed, the code checks whether the IMD view is on. If it is off, the
 * control leaves for the "ResponseMenuTr" menu. If it is on, the control hooks the on/off and
 * sweep-mode events of the active channel's IMD setup and reads that setup's state. The sweep mode
 * decides whether the "IMD Config" item is enabled, and an off notification unhooks both handlers
 * and leaves the menu. Clicking the item opens the IMD configuration dialog for the active trace
 * and then rereads the state.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public partial class ResponseMenuTrIMD : BaseMenuControl
    {
        #region private variables
        /// <summary>
        /// Starts as LogarithmicFixedOffset but is meant to be set through IMDMode, so the item's
        /// Enabled state follows every change.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum imdMode = AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.LogarithmicFixedOffset;
        private AC_MiddleTierPublic.IIMDView applyIMDView = null;
        /// <summary>
        /// Records whether the two handlers are attached, so unsubscribeEventsIfNeeded detaches
        /// only after an attach.
        /// </summary>
        private bool subscribedToEvents = false;
        #endregion

        #region Constructors
        public ResponseMenuTrIMD()
        {
            InitializeComponent();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Detaches both handlers when the flag is set, then clears it, so a later subscribe starts
        /// from a clean state.
        /// </summary>
        private void unsubscribeEventsIfNeeded()
        {
            if (subscribedToEvents)
            {
                // A new delegate built from the same method and instance compares equal to the one
                // added, which is why removing it this way detaches the handler added in
                // SubscribeEvents.
                SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum].IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(ResponseMenuTrIMD_IsOnChangedEvent);
                ActiveChannel.CurrentApplication.IMDViewSetup.IMDViewModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum>>(IMDViewSetup_IMDViewModeChangedEvent);
                subscribedToEvents = false;
            }
        }
        #endregion

        #region protected methods
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The view being off on entry means this menu does not apply, so any earlier
                // handlers are dropped before switching away.
                if (!CurrentApp.IMDViewIsOn)
                {
                    unsubscribeEventsIfNeeded();
                    ChangeToResponseMenuTR();
                }
                else
                {
                    SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum].IsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(ResponseMenuTrIMD_IsOnChangedEvent);
                    ActiveChannel.CurrentApplication.IMDViewSetup.IMDViewModeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum>>(IMDViewSetup_IMDViewModeChangedEvent);
                    // The handlers are attached before the state is read, so a mode change after
                    // this point still reaches IMDMode.
                    updateLocalVariables();
                    subscribedToEvents = true;
                }
            }
            else
            {
                // Unlike unsubscribeEventsIfNeeded, this path removes both handlers without
                // checking the flag.
                SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum].IsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(ResponseMenuTrIMD_IsOnChangedEvent);
                ActiveChannel.CurrentApplication.IMDViewSetup.IMDViewModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum>>(IMDViewSetup_IMDViewModeChangedEvent);
                subscribedToEvents = false;
            }
        }

        void IMDViewSetup_IMDViewModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum> e)
        {
            // Routed through the property so the item's Enabled state changes with the sweep mode.
            IMDMode = e.ParamValue;
        }

        void ResponseMenuTrIMD_IsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            bool newState = e.ParamValue;
            // Only a switch to off acts here, and turning the view on is ignored. Handlers are
            // detached before the menu changes so this control stops reacting.
            if(!newState)
            {
                SubscribeEvents(false);
                ChangeToResponseMenuTR();
            }
        }
        #endregion

        #region privates
        private void ChangeToResponseMenuTR()
        {
            // After the switch, the forward link is cleared and the back link points to
            // "MainMenu".
            changeMenu("ResponseMenuTr");
            nextMenuName = string.Empty;
            prevMenuName = "MainMenu";
        }
        #endregion

        #region IMD mode control
        private AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum IMDMode
        {
            get { return imdMode; }
            set
            {
                imdMode = value;
                // Only LogarithmicFixedOffset enables the item. SMARTFlexifrequency, CWFixedOffset
                // and any other value disable it.
                switch (imdMode)
                {
                    case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SMARTFlexifrequency:
                        IMDResponseConfigSel.Enabled = false;
                        break;

                    case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.LogarithmicFixedOffset:
                        IMDResponseConfigSel.Enabled = true;
                        break;

                    case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.CWFixedOffset:
                    default:
                        IMDResponseConfigSel.Enabled = false;
                        break;
                }
            }
        }
        #endregion

        #region protected methods
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // Caches the IMD setup of the active channel, then applies its sweep mode and shows
            // the name of the response setup at the active trace index.
            applyIMDView = SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum];
            IMDMode = applyIMDView.SweepMode;

            IMDResponseConfigSel.Selection = SystemControl.IMDViewController.IMDViewSetups[ActiveChanNum].ResponseSetups[ActiveTraceNum].Name;
        }
        #endregion

        #region Protected Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Items Clicked
        private void IMDResponseConfig_Click(object sender, EventArgs e)
        {
            // Any exception in this sequence is logged rather than propagated.
            try
            {
                ((TablesDialogsComponents.IMDConfig)TableDialogController.DialogControl.DialogCollection["IMDConfigDlg"]).CalledFromResponseMenu = true;
                ((TablesDialogsComponents.IMDConfig)TableDialogController.DialogControl.DialogCollection["IMDConfigDlg"]).ActiveTraceNum = ActiveTraceNum;
                ((TablesDialogsComponents.IMDTraceSelectDlg)TableDialogController.DialogControl.DialogCollection["IMDTraceSelectDlg"]).ActiveTraceNum = ActiveTraceNum;
                // Both dialogs receive the active trace index and the response-menu flag before
                // the dialog change. The flag is cleared afterwards, and the selection text is
                // reread in case the configuration changed.
                TableDialogController.ChangeDialog("IMDConfigDlg");
                ((TablesDialogsComponents.IMDConfig)TableDialogController.DialogControl.DialogCollection["IMDConfigDlg"]).CalledFromResponseMenu = false;
                updateLocalVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurred in IMDViewconfigSub_Click.", ex);
            }
        }
        #endregion
    }
}
