/*
 * Lets the user pick one mixed-mode response (SDD, SDC, SCD or SCC) and one port pair (1:2 or 2:1)
 * for the active trace's MFGC settings. When the dialog becomes visible, it hooks two change
 * events and copies the stored response and pair into the radio buttons. When it is hidden, it
 * unhooks them. The Response and Pair properties translate between the checked buttons and the
 * enum values, and OK writes both back before closing.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using MTEnum = AC_MiddleTierPublic.MTEnum;
    using SolriFen.Utilities;
    using AC_MiddleTierPublic.PostProcessing;

    public partial class MFGCMixedModeTwoPortDlg : BaseDialogControl
    {
        public MFGCMixedModeTwoPortDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PP12 is returned only when the 1:2 button is checked, and PP21 is returned in every
        /// other case. On set, any value other than PP21 checks the 1:2 button.
        /// </summary>
        private MTEnum.MixedModePortPairEnum Pair
        {
            get
            {
                return ((PortPair12Sel.Checked) ? MTEnum.MixedModePortPairEnum.PP12 : MTEnum.MixedModePortPairEnum.PP21);
            }
            set
            {
                if (value == MTEnum.MixedModePortPairEnum.PP21)
                {
                    PortPair21Sel.Checked = true;
                }
                else PortPair12Sel.Checked = true;
            }
        }

        private MTEnum.MixedModeEnum Response
        {
            get
            {
                // The chain below always overwrites this start value. It tests SCC, then SDC, then
                // SCD, and falls back to SDD_11 when none of those is checked, even if no button
                // is checked at all.
                MTEnum.MixedModeEnum mode = MTEnum.MixedModeEnum.SCC_21;
                if (SCCSel.Checked) mode = MTEnum.MixedModeEnum.SCC_21;
                else if (SDCSel.Checked) mode = MTEnum.MixedModeEnum.SDC_31;
                else if (SCDSel.Checked) mode = MTEnum.MixedModeEnum.SCD_41;
                else mode = MTEnum.MixedModeEnum.SDD_11;
                return mode;

            }
            set
            {
                SetResponse(value);
            }
        }
        /// <summary>
        /// This reads through CurrentApp on every access, so it depends on SubscribeEvents(true)
        /// having assigned CurrentApp first.
        /// </summary>
        private IMFGC MFGCParams
        {
            get
            {
                return this.CurrentApp.TraceCollection.ActiveTrace.MFGC;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnVisibleChanged(e);
                // Without channels, SubscribeEvents would have no active channel to read, so
                // nothing is hooked or unhooked.
                if (this.Channels != null)
                {
                    SubscribeEvents(this.Visible);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in OnVisibleChanged of MFGCMixedModeTwoPortDlg", ex);
            }
        }

        /// <summary>
        /// This method subscribes events if the dialog is shown, else it removes the dialog from the subscribed events.
        /// This method gets called when the visibility of the dialog is set to true or false.
        /// </summary>
        /// <param name="subscribe">True to subscribe, False to unsubscribe</param>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            try
            {
                if (subscribe)
                {
                    // This must come before the next lines, because MFGCParams resolves through
                    // CurrentApp.
                    CurrentApp = this.Channels.ActiveChannel.CurrentApplication;

                    MFGCParams.MixedModePortSettings.OneDifferentialSetup.ResponseTypeChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.MixedModeEnum>>(OneDifferentialSetup_ResponseTypeChangedEvent);
                    MFGCParams.UpdateMixedModePortEvent += new EventHandler(MFGCParams_UpdateMixedModePortEvent);
                    // The stored values are loaded after hooking, so later changes reach the
                    // buttons through the two handlers.
                    updateLocalVariables();
                }
                else
                {
                    // A freshly built delegate still removes the earlier one, because delegate
                    // equality compares the target and the method.
                    MFGCParams.MixedModePortSettings.OneDifferentialSetup.ResponseTypeChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.MixedModeEnum>>(OneDifferentialSetup_ResponseTypeChangedEvent);
                    MFGCParams.UpdateMixedModePortEvent -= new EventHandler(MFGCParams_UpdateMixedModePortEvent);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in SubscribeEvents of MFGCMixedModeTwoPortDlg", ex);
            }
        }

        private void MFGCParams_UpdateMixedModePortEvent(object sender, EventArgs e)
        {
            MethodInvoker method = delegate
            {
                Pair = MFGCParams.MixedModePortSettings.OneDifferentialSetup.Pair1;
            };
            // Invoke runs the update on the thread that owns the dialog's handle and waits for it,
            // so the buttons change on the UI thread whichever thread raises the event.
            this.Invoke(method);
        }


        private void SetResponse(MTEnum.MixedModeEnum resp)
        {
            switch (resp)
            {
                case MTEnum.MixedModeEnum.SCC_21:
                    SCCSel.Checked = true;
                    break;
                case MTEnum.MixedModeEnum.SDC_31:
                    SDCSel.Checked = true;
                    break;
                case MTEnum.MixedModeEnum.SCD_41:
                    SCDSel.Checked = true;
                    break;
                case MTEnum.MixedModeEnum.SDD_11:
                // Unlisted values fall through to SDD, the same fallback the Response getter uses.
                default:
                    SDDSel.Checked = true;
                    break;

            }
        }
        private void updateLocalVariables()
        {
            try
            {
                // Response is set before Pair. An exception from the first skips the second, so
                // the buttons can be left partly updated.
                Response = MFGCParams.MixedModePortSettings.OneDifferentialSetup.ResponseType;
                Pair = MFGCParams.MixedModePortSettings.OneDifferentialSetup.Pair1;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in updateLocalVariables of MFGCMixedModeTwoPortDlg", ex);
            }
        }

        private void OneDifferentialSetup_ResponseTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.MixedModeEnum> e)
        {
            Response = e.Arg1;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void configBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ((AC_MiddleTierPublic.IMFGCMixedModePortSetting)MFGCParams.MixedModePortSettings).ResponseType = Response;
                // The response is written before the port pair is assigned. If either write
                // throws, the dialog stays open and the error is shown and logged.
                MFGCParams.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(Pair);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An exception occured", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ELWrapper.WriteErrorToEventLog("Exception Caught in configBtn_Click of MFGCMixedModeTwoPortDlg ", ex);
            }
            finally
            {
                // This runs whether or not the writes succeeded, so SendCommit is true even after
                // an error.
                SendCommit = true;
            }
        }
    }
}
