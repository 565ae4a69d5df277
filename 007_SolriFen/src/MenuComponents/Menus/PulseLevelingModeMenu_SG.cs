/*
 * Lets the user pick a pulse leveling mode (real-time CW, per-sweep pulsed or per-point pulsed)
 * and applies it to the current application's pulse setup. The menu binds only when it applies to
 * the Quasi measurement application; otherwise it hands control back to the application menu. The
 * subscribeEvent flag records whether the change handler is attached, so it is removed at most
 * once.
 */
using AC_MiddleTierPublic;
using System;

namespace SolriFen.MenuComponents.Menus
{
    public partial class PulseLevelingModeMenu : BaseMenuControl
    {     
        /// <summary>
        /// This is true only between a successful subscribe and the next UnsubscribeIfNeedTo, so a
        /// handler that was never added is never removed.
        /// </summary>
        private bool subscribeEvent = false;
        public PulseLevelingModeMenu()
        {
            InitializeComponent();
            //For fixed button size with text for buttons that greater than 3 lines.
            RealTimeCWModeSel.ParamLabel = "Real-time CW";
            // The sweep and point labels are split over two lines so the text fits the fixed
            // button size.
            PerSweepModeSel.ParamLabel = "Per Sweep" + System.Environment.NewLine + "Pulsed";
            PerPointModeSel.ParamLabel = "Per Point" + System.Environment.NewLine + "Pulsed";                      
        }
        private IPulse PulseSetup
        {
            get
            {
                return CurrentApp.PulseSetup;
            }
        }
        /// <summary>
        /// Only the item matching the mode is marked active; a value outside the three listed modes
        /// leaves every item untouched.
        /// </summary>
        private void SetParam(MTEnum.PulseLevelingMode val)
        {       
            switch (val)
            {
                case MTEnum.PulseLevelingMode.RealTimeCW:
                    RealTimeCWModeSel.ActiveItem = true;
                    break;
                case MTEnum.PulseLevelingMode.PerSweepPulsed:
                    PerSweepModeSel.ActiveItem = true;
                    break;
                case MTEnum.PulseLevelingMode.PerPointPulsed:
                    PerPointModeSel.ActiveItem = true;
                    break;              
            }   
            
        }
        /// <summary>
        /// Any item name other than the first two maps to PerPointPulsed. The finally block commits
        /// and returns to the previous menu whether or not the setup accepted the change.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {     
            try
            {
                MTEnum.PulseLevelingMode lvlMode;

                string itemName = item.Name;

                switch (itemName)
                {
                    case "RealTimeCWModeSel":
                        lvlMode = MTEnum.PulseLevelingMode.RealTimeCW;
                        break;
                    case "PerSweepModeSel":
                        lvlMode = MTEnum.PulseLevelingMode.PerSweepPulsed;
                        break;
                    default:
                        lvlMode = MTEnum.PulseLevelingMode.PerPointPulsed;
                        break;
                }                
                PulseSetup.LevelingMode = lvlMode;      
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                // Can't set this way, display message to user
                // Only display if the state was valid, 
                if (! (PulseSetup.LastConfigureAndValidateStatus.OveralStat ==MTEnum.PulseValidStatus.SetupNotValidForLeveling))
                {
                    // The message reuses the setup's last validation text and replaces its leading
                    // phrase, so the user sees which settings the change would make invalid.
                    string s = "Change will cause an invalid setup. Reverting back.... " + System.Environment.NewLine;
                    s += "Please modify other settings in pulse config dialog or system frequency." + System.Environment.NewLine + System.Environment.NewLine;
                    s += PulseSetup.LastConfigureAndValidateSetupResult.Replace("There is an invalid setup.", "Change will cause the following to be invalid:");
                    System.Windows.Forms.MessageBox.Show(this, s, "Invalid Setup", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in HandleSubClick of PulseLevelingModeMenu.", e);
            }

            finally
            {
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }     
        /// <summary>
        /// The item matching the current mode is marked first, and then the base class refresh
        /// runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetParam(PulseSetup.LevelingMode);

            base.updateLocalVariables();
        }
        /// <summary>
        /// The menu applies only when the current application is the Quasi measurement.
        /// </summary>
        private bool IsMenuApplicable()
        {
            return IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.Quasi);
        }
        /// <summary>
        /// An applicable menu is refreshed, the handler is attached and the flag is set. Otherwise
        /// the menu switches away to the application menu. On unsubscribe, the handler is removed
        /// only if the flag shows it was added.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsMenuApplicable())
                { 
                    updateLocalVariables();
                    PulseSetup.PulseLevelingModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PulseLevelingMode>>(PulseSetup_PulseLevelingModeChangeEvent);                 
                    subscribeEvent = true;
                }
                else
                    UnsubscribeEventAndChangeToAppMenu(); 
               
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }
        /// <summary>
        /// Arg1 carries the new mode, and the item selection follows it without writing back to the
        /// setup.
        /// </summary>
        void PulseSetup_PulseLevelingModeChangeEvent(object sender, OneParamEventArg<MTEnum.PulseLevelingMode> e)
        {
            SetParam(e.Arg1);
        }
        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent)
            {
                PulseSetup.PulseLevelingModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.PulseLevelingMode>>(PulseSetup_PulseLevelingModeChangeEvent);
                subscribeEvent = false;
            }
        }      
    }
}
