/*
 * Drives the TR calibration menu: a cal on/off toggle plus Calibrate, Thru Update and Cal Kit
 * submenu entries, kept in step with TrApp.RFCalibrator and troubleshooting mode. Three private
 * flag properties each store a backing field and push the new value onto menu items.
 * updateLocalVariables pulls current state through those properties; SubscribeEvents hooks three
 * change events and refreshes immediately on subscribe. Clicking the toggle writes CalStatus back
 * to the calibrator, showing a message box for two known error codes.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// RF calibration menu for TR instruments.
    /// </summary>
    public partial class RFCalTRMenu : BaseRFCal
    {
  
        public RFCalTRMenu()
        {
            InitializeComponent();
            // Two-line caption so the longer label wraps inside the item.
            calKitSub.ParamLabel = "Cal Kit/AutoCal" + Environment.NewLine + "Characterization";
            thruUpdateSub.Visible = true;
            thruUpdateFuncSeparator.Visible = true;
            calKitSub.Visible = true;
            calKitSubSeparator.Visible = true;
            calGrpSeparator.Visible = true;
            // Cal Options stays hidden, though InTroubleshooting still switches its Enabled state.
            calOptionsSub.Visible = false;
            calOptionsSubSeparator.Visible = false;
           
        }

        private bool AllowThruUpdate
        {
            get { return allowThruUpdate; }
            // This setter ignores troubleshooting mode, so callers must disable thruUpdateSub
            // again afterwards when troubleshooting is active.
            set
            {
                allowThruUpdate = value;
                if (allowThruUpdate)
                {
                    thruUpdateSub.Enabled = true;
                }
                else
                {
                    thruUpdateSub.Enabled = false;
                }
            }
        }

        private bool ApplyCalFlag
        {
            get { return applyCalFlag; }
            set
            {
                applyCalFlag = value;
                // Selection2 is the designer's "ON" choice (ToggleSel2) and Selection1 is "OFF".
                if (applyCalFlag)
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        private bool InTroubleshooting
        {
            get { return inTroubleshooting; }
            set
            {
                inTroubleshooting = value;
                if (value)
                {
                    calibrateSub.Enabled = false;
                    calOptionsSub.Enabled = false;
                    thruUpdateSub.Enabled = false;
                    calKitSub.Enabled = false;
                }
                else
                {
                    calibrateSub.Enabled = true;
                    calOptionsSub.Enabled = true;
                    calKitSub.Enabled = true;
                    // On leaving troubleshooting, Thru Update is re-enabled only if the calibrator
                    // allowed it.
                    if (allowThruUpdate) thruUpdateSub.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Assign through the properties rather than these fields, or the menu items fall out of
        /// sync.
        /// </summary>
        private bool applyCalFlag = false;
        private bool allowThruUpdate = false;
        private bool inTroubleshooting = false;

        protected override void updateLocalVariables()
        {
            PrevMenuName = "MainMenu";
            ApplyCalFlag = TrApp.RFCalibrator.CalStatus;
            applyCalTO.ActiveItem = true;
            // AllowThruUpdate must be set before InTroubleshooting: with allow = true and
            // troubleshooting = true, the first setter enables Thru Update and the second disables
            // it, leaving it disabled as required.
            AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();
            InTroubleshooting = SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode;
            // The toggle is locked while the calibrator is in its RF cal state.
            if (TrApp.RFCalibrator.InRFCalState)
                applyCalTO.Enabled = false;
            else
                applyCalTO.Enabled = true;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                TrApp.RFCalibrator.CalStatusEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
                TrApp.RFCalibrator.CheckAllowThruUpdateEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CheckAllowThruUpdateEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                // Refresh right after subscribing so changes made while unsubscribed are shown.
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate instance works because C# delegates compare equal by
                // target and method.
                TrApp.RFCalibrator.CalStatusEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
                TrApp.RFCalibrator.CheckAllowThruUpdateEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(RFCalibrator_CheckAllowThruUpdateEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            }
        }

        private void TroubleShooting_InTroubleShootingModeChange(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            InTroubleshooting = e.Arg1;
        }

        private void RFCalibrator_CheckAllowThruUpdateEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
           // Re-queries the calibrator instead of using the event arguments, then reapplies the
           // troubleshooting lock that the setter does not check.
           AllowThruUpdate = TrApp.RFCalibrator.AllowThruUpdate();
           if (inTroubleshooting)
               thruUpdateSub.Enabled = false;
        }

        private void RFCalibrator_CalStatusEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            ApplyCalFlag = e.ParamValue;
        }

        private void applyCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection2 turns calibration on; any other value turns it off.
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection2)
                {
                    TrApp.RFCalibrator.CalStatus = true;
                }else
                {
                    TrApp.RFCalibrator.CalStatus = false;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Error codes other than these two are caught but produce no message.
                if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.NotAllowed )
                {
                    MessageBox.Show(this, ex.Message, "Not Allowed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }else if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.NoCalExist)
                {
                    MessageBox.Show(this, ex.Message, "No Cal Exists", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions only reach the console.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Set in finally so it runs on success and after either catch.
                SendCommit = true;
            }
        }

       
       

       
    }
}
