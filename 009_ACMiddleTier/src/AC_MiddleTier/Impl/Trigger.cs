using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The standard trigger of the models without the enhanced (backplane) trigger lines: the
    /// trigger mode, types and rules of TriggerEnhanced, which holds them in full, and the
    /// trigger output enable that the pulse setup turns on.
    /// </summary>
    internal class Trigger : TriggerEnhanced
    {
        private bool enableTriggerOut;

        public event EventHandler<OneParamEventArg<bool>> EnableTriggerOutChangeEvent;

        public Trigger(SystemControl sysControl)
            : base(sysControl)
        {
        }

        public bool EnableTriggerOut
        {
            get { return enableTriggerOut; }
            set { SetEnableTriggerOut(value, true); }
        }

        /// <summary>
        /// Turns the trigger output on or off; the system measurement config goes to the hardware,
        /// and with notify the clients are told.
        /// </summary>
        internal void SetEnableTriggerOut(bool enable, bool notify)
        {
            if (enableTriggerOut == enable)
                return;
            enableTriggerOut = enable;
            SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
            SysCtrl.ActionClass.SettingChanges();
            if (notify && EnableTriggerOutChangeEvent != null)
                EnableTriggerOutChangeEvent(this, new OneParamEventArg<bool>(enableTriggerOut));
        }
    }
}
